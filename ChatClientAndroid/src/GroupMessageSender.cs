/*
 * Sends group text, images and files. Content is first encrypted through GroupCryptoService, which
 * may create the group key. Key coverage for devices that still lack the key is then topped up,
 * and finally the message is posted through the API or the attachment uploader. Text messages with
 * a server id are also written to the local cache as plaintext.
 */
using LanroVex.LocalCache;

namespace ChatClientAndroid;

internal sealed class GroupMessageSender
{
    private readonly ApiClient _api;
    private readonly string _serverUrl;
    private readonly int _myUserId;
    private readonly string _myUserName;
    private readonly SignalE2eeService? _signal;
    private readonly MessageCacheRepository? _cacheRepo;
    private readonly GroupCryptoService _crypto;
    private readonly ChatAttachmentUploadService _attachmentUploader;

    public GroupMessageSender(
        ApiClient api,
        string serverUrl,
        int myUserId,
        string myUserName,
        SignalE2eeService? signal,
        MessageCacheRepository? cacheRepo,
        GroupCryptoService crypto)
    {
        _api = api;
        _serverUrl = serverUrl;
        _myUserId = myUserId;
        _myUserName = myUserName;
        _signal = signal;
        _cacheRepo = cacheRepo;
        _crypto = crypto;
        // The uploader is built from the same API client, server URL and user id as the sender.
        _attachmentUploader = new ChatAttachmentUploadService(api, serverUrl, myUserId);
    }

    public async Task<GroupTextSendResult> SendTextAsync(GroupItem group, string text, ReplyPreview? replyTo = null)
    {
        var encryptedMessage = await _crypto.EncryptMessageContentAsync(group, text, replyTo: replyTo);
        // Coverage runs after encryption so that a key exists to distribute; its errors are
        // swallowed and never block the send.
        await _crypto.EnsureGroupKeyCoverageAsync(group);
        var response = await _api.PostAsync<SendMessageResponse>(_serverUrl, "/api/messages/send", new SendEncryptedGroupMessageRequest(
            group.GroupId,
            encryptedMessage,
            true,
            _signal?.GetDeviceId() ?? 1));
        // Only messages with a server id are cached. The cache holds the plaintext, so
        // isEncrypted is false.
        if (response.MessageId > 0)
            CacheSentMessage(group.GroupId, response.MessageId, text, response.SentAt, null, replyTo);
        return new GroupTextSendResult(response, encryptedMessage);
    }

    public async Task<GroupAttachmentSendResult> SendImageAsync(GroupItem group, string imagePath, string? caption, ReplyPreview? replyTo = null)
    {
        var bytes = await File.ReadAllBytesAsync(imagePath);
        // The name has one-second resolution, and every image is labeled as a JPEG whatever its
        // source format.
        var fileName = $"photo_{DateTime.UtcNow:yyyyMMdd_HHmmss}.jpg";
        // A blank caption becomes an empty string, and any other caption is trimmed.
        var captionText = string.IsNullOrWhiteSpace(caption) ? string.Empty : caption.Trim();
        return await SendAttachmentAsync(group, bytes, fileName, "image/jpeg", captionText, replyTo);
    }

    public async Task<GroupAttachmentSendResult> SendFileAsync(GroupItem group, string filePath, string fileName, string? caption, ReplyPreview? replyTo = null)
    {
        var bytes = await File.ReadAllBytesAsync(filePath);
        var captionText = string.IsNullOrWhiteSpace(caption) ? string.Empty : caption.Trim();
        return await SendAttachmentAsync(
            group,
            bytes,
            fileName,
            ChatAttachmentMedia.GetContentType(fileName),
            captionText,
            replyTo);
    }

    private async Task<GroupAttachmentSendResult> SendAttachmentAsync(GroupItem group, byte[] bytes, string fileName, string contentType, string caption, ReplyPreview? replyTo = null)
    {
        // Encryption yields the file ciphertext to upload and the encrypted message that holds its
        // nonce, tag and caption.
        var encrypted = await _crypto.EncryptAttachmentAsync(group, bytes, fileName, contentType, caption, replyTo);
        await _crypto.EnsureGroupKeyCoverageAsync(group);
        var response = await _attachmentUploader.SendAsync(
            [
                new("messageContent", encrypted.EncryptedMessage),
                new("groupId", group.GroupId.ToString()),
                new("isEncrypted", "true")
            ],
            encrypted.Cipher,
            bytes,
            fileName,
            _signal?.GetDeviceId() ?? 1);
        // The plaintext bytes, name and caption (null when empty) are returned to the caller;
        // attachment sends are not written to the message cache here.
        return new GroupAttachmentSendResult(
            response,
            bytes,
            fileName,
            string.IsNullOrWhiteSpace(caption) ? null : caption,
            encrypted.EncryptedMessage);
    }

    /// <summary>
    /// Without a repository, nothing is cached. Cache errors are ignored, because the message has
    /// already been sent. The entry is marked read because the current user sent it.
    /// </summary>
    private void CacheSentMessage(int groupId, int messageId, string? body, DateTime? sentAt, CachedAttachment? attachment, ReplyPreview? replyTo = null)
    {
        if (_cacheRepo == null)
            return;

        try
        {
            _cacheRepo.UpsertMessage(new CachedMessage(
                serverMessageId: messageId,
                conversationType: ConversationType.Group,
                otherUserId: null,
                groupId: groupId,
                senderId: _myUserId,
                senderNameSnapshot: _myUserName,
                body: body,
                isRead: true,
                encryptionProtocol: null,
                senderDeviceId: _signal?.GetDeviceId() ?? 1,
                sentAt: sentAt,
                isDeleted: false,
                readAt: null,
                attachments: attachment == null ? null : [attachment],
                isEncrypted: false,
                status: CachedMessageStatus.Sent,
                replyTo: replyTo == null
                    ? null
                    : new CachedReplyPreview(replyTo.MessageId, replyTo.SenderName, replyTo.Text)));
        }
        catch
        {
        }
    }
}
