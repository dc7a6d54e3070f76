/*
 * Declares immutable positional records holding secure-messaging key bundles, device listings,
 * user profiles and a user-name change request; they carry values only, with no logic.
 */
using System.Net.Http.Json;
using System.Text.Json;

namespace ChatClientAndroid;

/// <summary>
/// Each pre-key id pairs with its key string, and the key and signature material is held as strings
/// rather than bytes.
/// </summary>
public sealed record SignalPreKeyBundleResponse(
    int UserId,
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
    string KyberPreKeySignature,
    DateTime UpdatedAt);

public sealed record SecureMessagingDeviceResponse(
    uint DeviceId,
    string ClientType,
    string? DeviceName,
    string? Platform,
    string? AppVersion,
    DateTime LastSeenAt);

/// <summary>
/// Nothing here derives CanChangeUserName or NextUserNameChangeAt from UserNameUpdatedAt; all three
/// are stored as given.
/// </summary>
public sealed record UserProfileResponse(
    int UserId,
    string UserName,
    string Email,
    DateTime? UserNameUpdatedAt,
    bool CanChangeUserName,
    DateTime? NextUserNameChangeAt);

public sealed record UpdateUserNameRequest(
    string UserName);
