/*
 * Declares a compile-time System.Text.Json serializer context for the chat client's HTTP request
 * and response bodies, WebSocket envelopes, encryption payloads and cached group keys. The JSON
 * source generator fills in the partial class, so these types can be serialized without
 * reflection-based metadata at runtime. Callers pass the context, or one of its generated
 * type-info properties, to JsonSerializer. A type that is not reachable from the registered roots
 * has no metadata here, so serializing or deserializing it through this context fails. Adding a
 * new wire type therefore means adding an attribute below.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace ChatClientAndroid
{
    // Writing uses camelCase property names, so a property called UserName is written as
    // "userName". Reading matches names case-insensitively, so "UserName" and "username" both bind
    // to that property. Each JsonSerializable attribute registers a root type, and types reachable
    // through its properties get metadata too. A list and its element type, such as GroupItem and
    // List<GroupItem>, are registered separately, so each can be passed to JsonSerializer as a
    // top-level value. Dictionary<string, string> and the string, int, long and bool entries cover
    // top-level bodies that are a bare map or primitive rather than an object.
    [JsonSourceGenerationOptions(
        PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
        PropertyNameCaseInsensitive = true)]
    [JsonSerializable(typeof(LoginRequest))]
    [JsonSerializable(typeof(RegisterRequest))]
    [JsonSerializable(typeof(EmailOnlyRequest))]
    [JsonSerializable(typeof(ResetPasswordRequest))]
    [JsonSerializable(typeof(GoogleLoginRequest))]
    [JsonSerializable(typeof(LoginResponse))]
    [JsonSerializable(typeof(RefreshSessionRequest))]
    [JsonSerializable(typeof(RefreshSessionResponse))]
    [JsonSerializable(typeof(RegisterPushDeviceRequest))]
    [JsonSerializable(typeof(RemovePushDeviceRequest))]
    [JsonSerializable(typeof(AndroidClientVersionResponse))]
    [JsonSerializable(typeof(List<ContactItem>))]
    [JsonSerializable(typeof(List<MessageItem>))]
    [JsonSerializable(typeof(List<int>))]
    [JsonSerializable(typeof(List<GroupItem>))]
    [JsonSerializable(typeof(GroupItem))]
    [JsonSerializable(typeof(List<GroupMemberItem>))]
    [JsonSerializable(typeof(List<IncomingGroupRequestItem>))]
    [JsonSerializable(typeof(List<OutgoingGroupRequestItem>))]
    [JsonSerializable(typeof(List<IncomingGroupInvitationItem>))]
    [JsonSerializable(typeof(List<OutgoingGroupInvitationItem>))]
    [JsonSerializable(typeof(OutgoingGroupInvitationItem))]
    [JsonSerializable(typeof(List<ActivityItem>))]
    [JsonSerializable(typeof(SendMessageRequest))]
    [JsonSerializable(typeof(SendMessageResponse))]
    [JsonSerializable(typeof(DirectEncryptedMessagePayload))]
    [JsonSerializable(typeof(AttachmentMetadata))]
    [JsonSerializable(typeof(ReplyPreview))]
    [JsonSerializable(typeof(PublishSignalPreKeyPayload))]
    [JsonSerializable(typeof(SignalPreKeyBundleResponse))]
    [JsonSerializable(typeof(List<SignalPreKeyBundleResponse>))]
    [JsonSerializable(typeof(List<SecureMessagingDeviceResponse>))]
    [JsonSerializable(typeof(DeviceEncryptedContent))]
    [JsonSerializable(typeof(List<DeviceEncryptedContent>))]
    [JsonSerializable(typeof(UserProfileResponse))]
    [JsonSerializable(typeof(UpdateUserNameRequest))]
    [JsonSerializable(typeof(UpdateUserNameResponse))]
    [JsonSerializable(typeof(AccountDeleteResponse))]
    [JsonSerializable(typeof(DeleteAccountRequest))]
    [JsonSerializable(typeof(ContactActionResponse))]
    [JsonSerializable(typeof(PatchContactFlagsRequest))]
    [JsonSerializable(typeof(AddContactRequest))]
    [JsonSerializable(typeof(SendContactInviteRequest))]
    [JsonSerializable(typeof(GoogleContactImportItem))]
    [JsonSerializable(typeof(List<GoogleContactImportItem>))]
    [JsonSerializable(typeof(SendGroupMessageRequest))]
    [JsonSerializable(typeof(SendEncryptedGroupMessageRequest))]
    [JsonSerializable(typeof(GroupActionResponse))]
    [JsonSerializable(typeof(GroupActivityChanged))]
    [JsonSerializable(typeof(InviteUserToGroupRequest))]
    [JsonSerializable(typeof(EmptyRequest))]
    [JsonSerializable(typeof(GroupKeyResponse))]
    [JsonSerializable(typeof(ClientSettingsResponse))]
    [JsonSerializable(typeof(GroupKeyDeviceContentRequest))]
    [JsonSerializable(typeof(List<GroupKeyDeviceContentRequest>))]
    [JsonSerializable(typeof(UpsertGroupKeyRequest))]
    [JsonSerializable(typeof(GroupKeyPayload))]
    [JsonSerializable(typeof(GroupKeyCacheEntry))]
    [JsonSerializable(typeof(List<GroupKeyCacheEntry>))]
    [JsonSerializable(typeof(GroupEncryptedEnvelope))]
    [JsonSerializable(typeof(GroupEncryptedMessagePayload))]
    [JsonSerializable(typeof(GroupAttachmentMetadata))]
    [JsonSerializable(typeof(WebSocketEnvelope))]
    [JsonSerializable(typeof(Dictionary<string, string>))]
    [JsonSerializable(typeof(UserPresenceChanged))]
    [JsonSerializable(typeof(ReadReceipt))]
    [JsonSerializable(typeof(MessageDeletedEnvelope))]
    [JsonSerializable(typeof(TypingIndicator))]
    [JsonSerializable(typeof(CallSignal))]
    [JsonSerializable(typeof(string))]
    [JsonSerializable(typeof(int))]
    [JsonSerializable(typeof(long))]
    [JsonSerializable(typeof(bool))]
    internal sealed partial class AndroidJsonContext : JsonSerializerContext
    {
    }
}
