/*
 * Declares one System.Text.Json serialization context. It fixes at build time which request,
 * response, payload, cache and web-socket envelope types can be turned to and from JSON, and the
 * naming rules they follow. Serializing through this context only works for types registered in
 * the attribute list below. Adding a new wire or storage type therefore means adding a
 * JsonSerializable entry for it. A top-level List<T> counts as its own registered type, separate
 * from T.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace ChatClientAndroid
{
    // CamelCase writes a property such as DisplayName as "displayName". Case-insensitive matching
    // on read lets "displayName", "DisplayName" or "DISPLAYNAME" all bind to that same property.
    // Each JsonSerializable entry adds one root type. Where both T and List<T> appear, as with
    // GroupItem and List<GroupItem>, either can be the root value. The string, int, long and bool
    // entries cover bodies that are a bare scalar. The class body is empty and must stay partial,
    // because JsonSerializable source generation adds its members.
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
