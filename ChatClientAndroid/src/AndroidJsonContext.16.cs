/*
 * Declares a System.Text.Json source-generation context: the generator reads the attributes on
 * this partial class and emits serialization metadata at compile time for each listed type,
 * together with a static Default instance. Callers pass this context, or one of its per-type
 * JsonTypeInfo properties, to JsonSerializer so that no reflection-built metadata is needed. Each
 * type listed in an attribute becomes a root type. Types reachable through the properties of a
 * root type also get metadata. A type the generator never reaches has no JsonTypeInfo in this
 * context, so serializing it through this context fails at runtime.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace ChatClientAndroid

{

    // The camel-case policy maps each .NET property name to JSON by lowercasing its first letter,
    // so LoginRequest.Email is written as "email". Case-insensitive matching then lets incoming
    // keys such as "Email" or "EMAIL" bind to that same property. Some element types are listed
    // both alone and inside List<T>, because each shape a caller serializes or deserializes as its
    // root needs its own entry. string, int, long, bool and Dictionary<string, string> are listed
    // for the same reason. A new request or response type must get its own attribute here before
    // it can be used through this context.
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
