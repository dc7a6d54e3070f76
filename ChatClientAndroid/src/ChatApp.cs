/*
 * Builds one signed-in session. StartAsync logs in, sets the token on the ApiClient, initializes
 * Signal, opens the local cache database and fetches the groups. The constructor then wires the
 * cache repository, group crypto, sender and attachment store around that same ApiClient, server
 * URL and user id. The group list lives in _groups and backs FindGroup, which GroupCryptoService
 * receives as a lookup, so every group lookup sees the result of the latest GetGroupsAsync.
 * Dispose disposes only the database.
 */
using LanroVex.LocalCache;

namespace ChatClientAndroid;

/// <summary>
/// What the app's activity sets up once signed in: the Signal sessions (publishing this device's
/// bundle), group crypto, the group message sender and the encrypted local cache of this login.
/// </summary>
internal sealed class ChatApp : IDisposable
{
    /// <summary>
    /// Replaced as a whole by each GetGroupsAsync, never edited in place.
    /// </summary>
    private List<GroupItem> _groups = new();

    private ChatApp(ApiClient api, string serverUrl, LoginResponse login, SignalE2eeService signal, LocalCacheDatabase database)
    {
        Api = api;
        ServerUrl = serverUrl;
        Login = login;
        Signal = signal;
        Database = database;
        Cache = new MessageCacheRepository(database);
        // FindGroup is passed as a delegate, so Crypto reads the current _groups at call time
        // rather than a copy taken here.
        Crypto = new GroupCryptoService(api, serverUrl, login.UserId, signal, FindGroup);
        Sender = new GroupMessageSender(api, serverUrl, login.UserId, login.UserName, signal, Cache, Crypto);
        Attachments = new AttachmentArchiveStore(login.UserId);
    }

    public ApiClient Api { get; }
    public string ServerUrl { get; }
    public LoginResponse Login { get; }
    public SignalE2eeService Signal { get; }
    public LocalCacheDatabase Database { get; }
    public MessageCacheRepository Cache { get; }
    public GroupCryptoService Crypto { get; }
    public GroupMessageSender Sender { get; }
    public AttachmentArchiveStore Attachments { get; }

    public static async Task<ChatApp> StartAsync(string serverUrl, string email, string password)
    {
        var api = new ApiClient();
        var login = await api.PostAsync<LoginResponse>(serverUrl, "/api/auth/login", new LoginRequest(email, password));
        // The token has to be set before InitializeAsync, whose prekey publish goes through this
        // same ApiClient and so carries the bearer header.
        api.Token = login.Token;
        var signal = new SignalE2eeService(api, serverUrl, login.UserId);
        await signal.InitializeAsync();
        var cacheDir = Path.Combine(Android.App.Application.Context.FilesDir!.AbsolutePath, "cache");
        // The database is opened with the email and a directory under FilesDir/cache;
        // CacheKeyProvider supplies its data key.
        var app = new ChatApp(api, serverUrl, login, signal, LocalCacheDatabase.Open(email, cacheDir, new CacheKeyProvider()));
        // Filling _groups here lets FindGroup resolve groups as soon as StartAsync returns.
        await app.GetGroupsAsync();
        return app;
    }

    public async Task<List<GroupItem>> GetGroupsAsync() =>
        _groups = await Api.GetAsync<List<GroupItem>>(ServerUrl, "/api/groups");

    public GroupItem? FindGroup(int groupId) => _groups.FirstOrDefault(group => group.GroupId == groupId);

    /// <summary>
    /// Fetches the group's messages, decrypts them and their attachments (kept in the attachment
    /// store), caches them, and returns one line each.
    /// </summary>
    public async Task<List<string>> ReadGroupAsync(GroupItem group)
    {
        var lines = new List<string>();
        var messages = await Api.GetAsync<List<MessageItem>>(ServerUrl, $"/api/messages/group/{group.GroupId}");
        var conversationId = Cache.EnsureConversation(ConversationType.Group, null, group.GroupId, group.Name);
        foreach (var message in messages)
        {
            // When the message counts as group encrypted, its text comes from the decrypted
            // payload; a failed decrypt leaves both payload and text null.
            var encrypted = GroupCryptoService.IsGroupEncrypted(message.IsEncrypted, message.EncryptionProtocol);
            var payload = encrypted ? await Crypto.TryDecryptMessageAsync(group.GroupId, message.MessageContent) : null;
            var text = encrypted ? payload?.Text : message.MessageContent;
            var attachments = new List<CachedAttachment>();
            foreach (var item in message.Attachments ?? [])
            {
                var bytes = await Api.GetBytesAsync(ServerUrl, $"/api/attachments/{item.AttachmentId}");
                // Each attachment is downloaded even when the message can't be decrypted; when the
                // decrypted bytes come back null nothing is written, and the cached entry gets no
                // local path.
                var plain = encrypted ? await Crypto.TryDecryptAttachmentAsync(group.GroupId, message.MessageContent, bytes) : bytes;
                if (plain != null)
                {
                    await using var file = Attachments.CreateAttachmentWrite(conversationId, item.AttachmentId);
                    await file.WriteAsync(plain);
                }
                // Name and type prefer the decrypted payload's metadata over the server item; size
                // is the plaintext length when bytes are at hand, else the server's FileSize; the
                // last argument records whether the file was stored.
                attachments.Add(new CachedAttachment(item.AttachmentId, payload?.Attachment?.FileName ?? item.FileName,
                    payload?.Attachment?.ContentType ?? item.ContentType, plain?.Length ?? item.FileSize,
                    plain == null ? null : Attachments.PathOf(conversationId, item.AttachmentId), plain != null));
            }

            // A plain message is always readable, an encrypted one only when its payload
            // decrypted; an unreadable message is cached flagged encrypted and keeps the server's
            // protocol name.
            var readable = !encrypted || payload != null;
            var replyTo = payload?.ReplyTo is { } reply ? new CachedReplyPreview(reply.MessageId, reply.SenderName, reply.Text) : null;
            Cache.UpsertMessage(new CachedMessage(
                serverMessageId: message.MessageId,
                conversationType: ConversationType.Group,
                otherUserId: null,
                groupId: group.GroupId,
                senderId: message.SenderId,
                senderNameSnapshot: message.SenderName,
                body: text!,
                isEncrypted: !readable,
                encryptionProtocol: readable ? null : message.EncryptionProtocol,
                senderDeviceId: message.SenderDeviceId,
                sentAt: message.SentAt,
                isRead: message.IsRead,
                readAt: message.ReadAt,
                attachments: attachments.Count == 0 ? null : attachments,
                replyTo: replyTo));
            // Example: alice sending photo.jpg with caption "hi" in reply to #1 by bob saying
            // "hello" gives "alice: [photo.jpg] hi (re #1 bob: hello)".
            lines.Add(!readable ? $"{message.SenderName}: [cannot decrypt]"
                : $"{message.SenderName}: {string.Join(" ", attachments.Select(a => $"[{a.FileName}]").Append(text ?? "")).Trim()}{ReplySuffix(replyTo)}");
        }
        return lines;
    }

    /// <summary>
    /// Sends text in reply to a message of the group as this user's cache holds it: its id, sender
    /// and text travel as the preview.
    /// </summary>
    public Task<GroupTextSendResult> ReplyAsync(GroupItem group, int messageId, string text)
    {
        var conversationId = Cache.EnsureConversation(ConversationType.Group, null, group.GroupId, group.Name);
        // This asks for one message before messageId + 1, and the id check keeps only an exact
        // match. If messageId isn't cached, a neighbouring message that comes back is rejected and
        // the call throws instead of replying to the wrong message.
        var original = Cache.GetMessages(conversationId, 1, messageId + 1).FirstOrDefault(message => message.ServerMessageId == messageId)
            ?? throw new InvalidOperationException($"Message #{messageId} is not in this chat's cache.");
        return Sender.SendTextAsync(group, text, new ReplyPreview(original.ServerMessageId, original.SenderNameSnapshot, original.Body));
    }

    /// <summary>What a line shows after a reply's text, e.g. " (re #1 alice: hello)".</summary>
    public static string ReplySuffix(CachedReplyPreview? reply) =>
        reply == null ? "" : $" (re #{reply.MessageId} {reply.SenderName}: {reply.Text})";

    public void Dispose() => Database.Dispose();
}
