/*
 * Holds only positional records with no behaviour. ApiClient writes and reads the API bodies
 * through AndroidJsonContext, and SignalE2eeService stores SignalStore and SignalCipherEnvelope
 * through SignalJsonContext. Being records, two instances with equal fields compare equal.
 */
namespace ChatClientAndroid;

// Requests and responses of the chat server's REST API, in the shapes the client code uses.

public sealed record LoginRequest(string Email, string Password);

/// <summary>
/// ChatApp puts Token on ApiClient.Token, and UserId and UserName seed the crypto service, the
/// sender and the attachment store.
/// </summary>
public sealed record LoginResponse(string Token, int UserId, string UserName);

public sealed record RefreshSessionRequest(string RefreshToken);

public sealed record RefreshSessionResponse(string AccessToken, string RefreshToken);

public sealed record RegisterPushDeviceRequest(string Token, string Platform, string? DeviceName);

/// <summary>
/// Only these two fields are read; FindGroup matches on GroupId.
/// </summary>
public sealed record GroupItem(int GroupId, string Name);

public sealed record GroupMemberItem(int UserId);

public sealed record OutgoingGroupInvitationItem(
    int InvitationId,
    int GroupId,
    string GroupName,
    int InviteeUserId,
    string InviteeName,
    string InviteeEmail,
    DateTime InvitedAt,
    string Message);

/// <summary>
/// ReadGroupAsync uses FileName and ContentType only when no decrypted metadata overrides them, and
/// uses FileSize only when no plain bytes were obtained.
/// </summary>
public sealed record MessageAttachmentItem(int AttachmentId, string FileName, string ContentType, long FileSize);

/// <summary>
/// When the message counts as group encrypted, MessageContent is handed as is to both group decrypt
/// calls. ContentAvailable is optional in the constructor, so code building a MessageItem may leave
/// it out and get true.
/// </summary>
public sealed record MessageItem(
    int MessageId,
    int? SenderId,
    int? RecipientId,
    string? SenderName,
    string MessageContent,
    bool IsEncrypted,
    string? EncryptionProtocol,
    long SenderDeviceId,
    DateTime? SentAt,
    List<MessageAttachmentItem>? Attachments,
    bool? IsRead,
    DateTime? ReadAt,
    bool ContentAvailable = true);

/// <summary>
/// ReplyAsync fills this from the cached original, whose sender name and text may be null.
/// </summary>
public sealed record ReplyPreview(int MessageId, string? SenderName, string? Text);

public sealed record SendEncryptedGroupMessageRequest(int GroupId, string MessageContent, bool IsEncrypted, long SenderDeviceId);

public sealed record SendMessageResponse(int MessageId, DateTime SentAt);

/// <summary>
/// The three ids carry the constants 1 that SignalE2eeService uses. Every key and signature field
/// is base64 of public key material or a signature.
/// </summary>
public sealed record PublishSignalPreKeyPayload(
    uint RegistrationId,
    uint DeviceId,
    uint PreKeyId,
    uint SignedPreKeyId,
    uint KyberPreKeyId,
    string IdentityKey,
    string PreKey,
    string SignedPreKey,
    string SignedPreKeySignature,
    string KyberPreKey,
    string KyberPreKeySignature);

/// <summary>One recipient device's Signal-encrypted copy: a SignalCipherEnvelope as JSON.</summary>
public sealed record DeviceEncryptedContent(uint DeviceId, string Content);

public sealed record GroupKeyResponse(int SenderUserId, long SenderDeviceId, string Content);

public sealed record GroupKeyDeviceContentRequest(int UserId, uint DeviceId, string Content);

public sealed record UpsertGroupKeyRequest(int KeyVersion, uint SenderDeviceId, List<GroupKeyDeviceContentRequest> Contents);

/// <summary>
/// GroupKeyPayload and GroupKeyCacheEntry have the same fields but are distinct types, so record
/// equality never matches across them.
/// </summary>
public sealed record GroupKeyPayload(int GroupId, int KeyVersion, string Key);

public sealed record GroupKeyCacheEntry(int GroupId, int KeyVersion, string Key);

/// <summary>Nonce, tag and ciphertext are base64; the key version travels in clear.</summary>
public sealed record GroupEncryptedEnvelope(int KeyVersion, string Nonce, string Tag, string Ciphertext);

/// <summary>
/// ReadGroupAsync shows Text as the line's text, lets Attachment's name and type override the
/// server's, and caches ReplyTo as the reply preview.
/// </summary>
public sealed record GroupEncryptedMessagePayload(string? Text, GroupAttachmentMetadata? Attachment, ReplyPreview? ReplyTo);

public sealed record GroupAttachmentMetadata(string Nonce, string Tag, string FileName, string ContentType, long FileSize);

/// <summary>A serialized Signal message: Type 3 is a PreKeySignalMessage, 2 a SignalMessage; Body is base64.</summary>
public sealed record SignalCipherEnvelope(int Type, string Body);

/// <summary>
/// This device's Signal state as kept under FilesDir: its identity, registration and device ids, the
/// prekeys it published, and per "user.device" address the session and the peer's identity (base64).
/// </summary>
public sealed record SignalStore(
    string IdentityKeyPair,
    uint RegistrationId,
    uint DeviceId,
    string PreKey,
    string SignedPreKey,
    string KyberPreKey,
    Dictionary<string, string> Sessions,
    Dictionary<string, string> Identities);

// Types that only the JSON contexts name; no code here builds or reads them.
public sealed record SenderArchiveEnvelope;
public sealed record RegisterRequest;
public sealed record EmailOnlyRequest;
public sealed record ResetPasswordRequest;
public sealed record GoogleLoginRequest;
public sealed record RemovePushDeviceRequest;
public sealed record AndroidClientVersionResponse;
public sealed record ContactItem;
public sealed record IncomingGroupRequestItem;
public sealed record OutgoingGroupRequestItem;
public sealed record IncomingGroupInvitationItem;
public sealed record ActivityItem;
public sealed record SendMessageRequest;
public sealed record DirectEncryptedMessagePayload;
public sealed record AttachmentMetadata;
public sealed record UpdateUserNameResponse;
public sealed record AccountDeleteResponse;
public sealed record DeleteAccountRequest;
public sealed record ContactActionResponse;
public sealed record PatchContactFlagsRequest;
public sealed record AddContactRequest;
public sealed record SendContactInviteRequest;
public sealed record GoogleContactImportItem;
public sealed record SendGroupMessageRequest;
public sealed record GroupActionResponse;
public sealed record GroupActivityChanged;
public sealed record InviteUserToGroupRequest;
public sealed record EmptyRequest;
public sealed record ClientSettingsResponse;
public sealed record WebSocketEnvelope;
public sealed record UserPresenceChanged;
public sealed record ReadReceipt;
public sealed record MessageDeletedEnvelope;
public sealed record TypingIndicator;
public sealed record CallSignal;
