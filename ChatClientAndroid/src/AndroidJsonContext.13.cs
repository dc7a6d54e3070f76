/*
 * Declares a compile-time System.Text.Json serializer context for the client's request, response,
 * message and envelope types. The source generator emits serialization code for every type listed
 * in the attributes, so serializing them does not need runtime reflection. Callers pass the
 * context, or one of its generated per-type properties, to JsonSerializer. Each listed type, as a
 * whole value, is tied to one naming policy.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace ChatClientAndroid
{
    // Each attribute registers a root type, and the generator also covers the types reachable
    // through its properties. A type can only be serialized through this context if it is
    // registered here or reachable from a registered type. A collection sent or received as a
    // whole value, such as List<ContactItem>, needs its own entry, which is why lists appear next
    // to their item types. The generated properties follow the type shape, for example
    // Default.ListContactItem or Default.DictionaryStringString. The entries for string, int, long
    // and bool cover bodies that are a bare JSON value. When writing, the camel-case policy turns
    // a property UserName into "userName". When reading, case-insensitive matching also accepts
    // "UserName" or "USERNAME". The class must stay partial because the generator supplies its
    // other half, which holds the Default instance and the metadata members.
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
    [JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, PropertyNameCaseInsensitive = true)]
    internal sealed partial class AndroidJsonContext : JsonSerializerContext
    {
    }
}
