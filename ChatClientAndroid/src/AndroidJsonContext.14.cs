/*
 * Generates compile-time System.Text.Json serialization metadata for the chat client's API
 * requests, responses, WebSocket envelopes, encryption payloads and cached group keys, plus a few
 * primitives and collections. Each JsonSerializable attribute makes the source generator emit type
 * info for that exact type into the generated half of the partial class. Callers use the resulting
 * AndroidJsonContext.Default members instead of reflection-based metadata, which is the usual
 * setup when trimming removes reflection data. A type with no generated metadata here, directly or
 * through a listed type's members, cannot be handled through this context. Top-level generic
 * shapes such as List<T> or Dictionary<string, string> are registered separately from their
 * element types. The string, int, long and bool entries cover bodies that are bare JSON values
 * rather than objects.
 */
using LanroVex.ApiModels;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace ChatClientAndroid
{
    // These options apply to every listed type. CamelCase means a property such as UserName is
    // written as "userName". Case-insensitive matching lets reads also accept "UserName" or
    // "username" from the server. The class body stays empty because the generator supplies the
    // other half of this partial class.
    [JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, PropertyNameCaseInsensitive = true)]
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
