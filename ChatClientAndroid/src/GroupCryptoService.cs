/*
 * Keeps a symmetric key for each group and key version, and uses it to encrypt and decrypt group
 * messages and attachments. Keys live in two in-memory dictionaries that are mirrored to a
 * per-user JSON file; every store or clear rewrites that file. A key comes from the cache, from
 * the server's copy encrypted for this device with Signal, or from a new version that this device
 * generates and distributes to each member device. Outgoing content is serialized to a JSON
 * payload, encrypted with the key and wrapped in an envelope that carries the key version, so
 * decryption can select the matching key later.
 */
using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;

namespace ChatClientAndroid;

internal sealed class GroupCryptoService
{
    private readonly ApiClient _api;
    private readonly string _serverUrl;
    private readonly int _myUserId;
    private readonly SignalE2eeService? _signal;
    private readonly Func<int, GroupItem?> _resolveGroup;
    /// <summary>
    /// Keys are indexed by group and version, so messages encrypted under an older version still
    /// decrypt after a rotation.
    /// </summary>
    private readonly Dictionary<(int GroupId, int KeyVersion), GroupKeyMaterial> _groupKeys = new();
    /// <summary>
    /// Holds the highest version stored for each group; storing version 2 and then version 1 leaves
    /// 2 here.
    /// </summary>
    private readonly Dictionary<int, int> _latestGroupKeyVersions = new();
    private readonly string _groupKeyCachePath;

    public GroupCryptoService(
        ApiClient api,
        string serverUrl,
        int myUserId,
        SignalE2eeService? signal,
        Func<int, GroupItem?> resolveGroup)
    {
        _api = api;
        _serverUrl = serverUrl;
        _myUserId = myUserId;
        _signal = signal;
        _resolveGroup = resolveGroup;
        var root = Android.App.Application.Context.FilesDir!.AbsolutePath;
        var dir = Path.Combine(root, "group-keys");
        Directory.CreateDirectory(dir);
        // The cache file is named after the user id, so each account on the device has its own
        // file; user 42 uses group-keys/42.json under the app files directory.
        _groupKeyCachePath = Path.Combine(dir, $"{_myUserId}.json");
        // Loading in the constructor makes the persisted keys available before the first encrypt
        // or decrypt call.
        LoadPersistedGroupKeys();
    }

    private void StoreGroupKey(int groupId, GroupKeyMaterial material)
    {
        // Storing a version that already exists replaces its key, and the Max call below never
        // lowers the latest version.
        _groupKeys[(groupId, material.KeyVersion)] = material;
        _latestGroupKeyVersions[groupId] = Math.Max(
            _latestGroupKeyVersions.TryGetValue(groupId, out var existing) ? existing : 0,
            material.KeyVersion);
        SavePersistedGroupKeys();
    }

    private void LoadPersistedGroupKeys()
    {
        // With no file yet, the service starts with empty caches.
        if (!File.Exists(_groupKeyCachePath)) return;
        try
        {
            var entries = JsonSerializer.Deserialize(
                File.ReadAllText(_groupKeyCachePath, Encoding.UTF8),
                AndroidJsonContext.Default.ListGroupKeyCacheEntry) ?? new List<GroupKeyCacheEntry>();
            foreach (var entry in entries)
            {
                // Malformed entries are skipped one by one instead of failing the whole load.
                if (entry.GroupId <= 0 || entry.KeyVersion <= 0 || string.IsNullOrWhiteSpace(entry.Key))
                    continue;
                var material = new GroupKeyMaterial(entry.KeyVersion, Convert.FromBase64String(entry.Key));
                _groupKeys[(entry.GroupId, entry.KeyVersion)] = material;
                _latestGroupKeyVersions[entry.GroupId] = Math.Max(
                    _latestGroupKeyVersions.TryGetValue(entry.GroupId, out var existing) ? existing : 0,
                    entry.KeyVersion);
            }
        }
        catch
        {
            // Any failure, such as invalid JSON or base64, also discards the entries already
            // loaded, so no half-read cache stays in memory; missing keys are then fetched or
            // created on demand.
            _groupKeys.Clear();
            _latestGroupKeyVersions.Clear();
        }
    }

    private void SavePersistedGroupKeys()
    {
        try
        {
            // Sorting by group and then by version makes the written file identical for the same
            // set of keys.
            var entries = _groupKeys
                .Select(item => new GroupKeyCacheEntry(
                    item.Key.GroupId,
                    item.Key.KeyVersion,
                    Convert.ToBase64String(item.Value.Key)))
                .OrderBy(item => item.GroupId)
                .ThenBy(item => item.KeyVersion)
                .ToList();
            var json = JsonSerializer.Serialize(entries, AndroidJsonContext.Default.ListGroupKeyCacheEntry);
            // The whole file is rewritten each time, and write errors are ignored, so the
            // in-memory keys stay usable even when persistence fails.
            File.WriteAllText(_groupKeyCachePath, json, Encoding.UTF8);
        }
        catch
        {
        }
    }

    /// <summary>
    /// The message must be flagged encrypted and the protocol must match regardless of case: (true,
    /// "CHATCORE-GROUP-AES-GCM-V1") gives true, while (true, null) or (false, a matching protocol)
    /// gives false.
    /// </summary>
    public static bool IsGroupEncrypted(bool isEncrypted, string? protocol) =>
        isEncrypted && string.Equals(protocol, "chatcore-group-aes-gcm-v1", StringComparison.OrdinalIgnoreCase);

    public async Task<GroupAttachmentEncryptionResult> EncryptAttachmentAsync(GroupItem group, byte[] bytes, string fileName, string contentType, string? caption, ReplyPreview? replyTo = null)
    {
        var material = await GetOrCreateGroupKeyAsync(group);
        // The file bytes and the caption share the group's current key, but the file gets its own
        // nonce and tag. These go only into the encrypted message metadata, along with the
        // plaintext length.
        var (cipher, nonce, tag) = AttachmentCrypto.EncryptWithKey(bytes, material.Key);
        var attachment = new GroupAttachmentMetadata(nonce, tag, fileName, contentType, bytes.Length);
        var encryptedMessage = EncryptMessageContent(caption, attachment, material, replyTo);
        return new GroupAttachmentEncryptionResult(cipher, encryptedMessage);
    }

    public async Task<string> EncryptMessageContentAsync(GroupItem group, string? text, GroupAttachmentMetadata? attachment = null, ReplyPreview? replyTo = null)
    {
        var material = await GetOrCreateGroupKeyAsync(group);
        return EncryptMessageContent(text, attachment, material, replyTo);
    }

    /// <summary>
    /// Every failure returns null instead of throwing: content that is not an envelope, an
    /// unresolved group, a key that cannot be obtained, or a failed decryption or parse.
    /// </summary>
    public async Task<GroupEncryptedMessagePayload?> TryDecryptMessageAsync(int groupId, string messageContent)
    {
        try
        {
            var envelope = JsonSerializer.Deserialize(
                messageContent,
                AndroidJsonContext.Default.GroupEncryptedEnvelope);
            if (envelope == null)
                return null;
            var group = _resolveGroup(groupId);
            // The resolver must return the group with the same id; any other group is treated as
            // unknown.
            if (group == null || group.GroupId != groupId)
                return null;
            // The envelope's own key version is used, not the latest one, so older messages fetch
            // their specific version when it is not cached.
            var material = await GetOrCreateGroupKeyAsync(group, envelope.KeyVersion);
            var decrypted = AttachmentCrypto.DecryptWithKey(
                Convert.FromBase64String(envelope.Ciphertext),
                material.Key,
                envelope.Nonce,
                envelope.Tag);
            return JsonSerializer.Deserialize(
                Encoding.UTF8.GetString(decrypted),
                AndroidJsonContext.Default.GroupEncryptedMessagePayload);
        }
        catch
        {
            return null;
        }
    }

    public async Task<byte[]?> TryDecryptAttachmentAsync(int groupId, string messageContent, byte[] downloaded)
    {
        // The attachment nonce and tag exist only inside the encrypted message, so the message
        // must be decrypted first; null means either a failure or no attachment.
        var payload = await TryDecryptMessageAsync(groupId, messageContent);
        if (payload?.Attachment == null)
            return null;
        // The envelope is parsed again to read its key version. That key is normally cached by
        // now, because FetchGroupKeyAsync stores every key it fetches.
        var envelope = JsonSerializer.Deserialize(
            messageContent,
            AndroidJsonContext.Default.GroupEncryptedEnvelope);
        var group = _resolveGroup(groupId);
        if (envelope == null || group == null)
            return null;
        var material = await GetOrCreateGroupKeyAsync(group, envelope.KeyVersion);
        try
        {
            return AttachmentCrypto.DecryptWithKey(downloaded, material.Key, payload.Attachment.Nonce, payload.Attachment.Tag);
        }
        catch (CryptographicException)
        {
            // A corrupted or truncated download fails the authentication tag.
            return null;
        }
    }

    public void ClearGroupKeyCache(int groupId)
    {
        // The matching keys are copied to a list first, because removing entries from the
        // dictionary while enumerating its Keys would throw.
        foreach (var key in _groupKeys.Keys.Where(key => key.GroupId == groupId).ToList())
            _groupKeys.Remove(key);
        _latestGroupKeyVersions.Remove(groupId);
        SavePersistedGroupKeys();
    }

    /// <summary>
    /// With an explicit version, the key comes from the cache or the server and is never rotated.
    /// Without one, the server's current version decides: 0 creates a new key, a cached version is
    /// reused, otherwise the key is fetched, and a "Group key not found" error leads to a rotation.
    /// </summary>
    private async Task<GroupKeyMaterial> GetOrCreateGroupKeyAsync(GroupItem group, int? keyVersion = null)
    {
        if (_signal == null)
            throw new InvalidOperationException("Secure group chat is not ready on this device.");

        if (keyVersion != null)
        {
            if (_groupKeys.TryGetValue((group.GroupId, keyVersion.Value), out var cached))
                return cached;
            return await FetchGroupKeyAsync(group, keyVersion.Value);
        }

        var serverVersion = await GetServerGroupKeyVersionAsync(group.GroupId);
        // GetServerGroupKeyVersionAsync also returns 0 when the request fails, so an unreachable
        // server leads this device to clear its keys and attempt a new version as well.
        if (serverVersion == 0)
        {
            ClearGroupKeyCache(group.GroupId);
            return await RotateGroupKeyCoreAsync(group);
        }

        if (_groupKeys.TryGetValue((group.GroupId, serverVersion), out var existing))
            return existing;
        try
        {
            return await FetchGroupKeyAsync(group, serverVersion);
        }
        catch (InvalidOperationException ex) when (ex.Message.Contains("Group key not found", StringComparison.OrdinalIgnoreCase))
        {
            ClearGroupKeyCache(group.GroupId);
            return await RotateGroupKeyCoreAsync(group);
        }
    }

    private async Task<GroupKeyMaterial> FetchGroupKeyAsync(GroupItem group, int keyVersion)
    {
        if (_signal == null)
            throw new InvalidOperationException("Secure group chat is not ready on this device.");

        // The server returns the copy of the group key that was encrypted for this device at the
        // requested version.
        var path = $"/api/groups/{group.GroupId}/key?deviceId={_signal.GetDeviceId()}&keyVersion={keyVersion}";
        var response = await _api.GetAsync<GroupKeyResponse>(_serverUrl, path);
        string payloadJson;
        try
        {
            // The first attempt passes no prekey bundle and relies on an existing Signal session
            // with the sender.
            payloadJson = _signal.Decrypt(
                _myUserId.ToString(),
                response.SenderUserId,
                response.Content,
                (int)response.SenderDeviceId,
                null);
        }
        catch
        {
            // If that fails, the sender's prekey bundles are fetched and the decryption is retried
            // with the bundle for the sender's device, or else the first bundle. With no bundles,
            // the original exception is rethrown.
            var senderBundles = await _api.GetAsync<List<SignalPreKeyBundleResponse>>(
                _serverUrl,
                $"/api/e2ee/signal-prekey/{response.SenderUserId}");
            var senderBundle = senderBundles.FirstOrDefault(bundle => bundle.DeviceId == (uint)response.SenderDeviceId)
                ?? senderBundles.FirstOrDefault();
            if (senderBundle == null)
                throw;
            payloadJson = _signal.Decrypt(
                _myUserId.ToString(),
                response.SenderUserId,
                response.Content,
                (int)response.SenderDeviceId,
                senderBundle);
        }
        var payload = JsonSerializer.Deserialize(payloadJson, AndroidJsonContext.Default.GroupKeyPayload)
            ?? throw new InvalidOperationException("Could not read group key.");
        // The key is stored under the version inside the decrypted payload, not the version that
        // was requested.
        var material = new GroupKeyMaterial(payload.KeyVersion, Convert.FromBase64String(payload.Key));
        StoreGroupKey(group.GroupId, material);
        return material;
    }

    private async Task<GroupKeyMaterial> RotateGroupKeyCoreAsync(GroupItem group, HashSet<int>? excludedUserIds = null)
    {
        if (_signal == null)
            throw new InvalidOperationException("Secure group chat is not ready on this device.");

        var currentVersion = await GetServerGroupKeyVersionAsync(group.GroupId);
        // The new version is one above the server's: 3 becomes 4, and 0 (no key, or a failed
        // query) becomes 1.
        var nextVersion = currentVersion + 1;

        var key = AttachmentCrypto.NewKey();
        var payload = new GroupKeyPayload(group.GroupId, nextVersion, Convert.ToBase64String(key));
        var payloadJson = JsonSerializer.Serialize(payload, AndroidJsonContext.Default.GroupKeyPayload);
        var members = await _api.GetAsync<List<GroupMemberItem>>(_serverUrl, $"/api/groups/{group.GroupId}/members");
        var contents = new List<GroupKeyDeviceContentRequest>();
        // Excluded users get no copy of the new key, so they cannot read messages encrypted under
        // that version.
        foreach (var member in members.Where(member => excludedUserIds?.Contains(member.UserId) != true))
        {
            var bundles = await _api.GetAsync<List<SignalPreKeyBundleResponse>>(_serverUrl, $"/api/e2ee/signal-prekey/{member.UserId}");
            foreach (var content in _signal.EncryptMulti(_myUserId.ToString(), member.UserId, bundles, payloadJson))
            {
                contents.Add(new GroupKeyDeviceContentRequest(member.UserId, content.DeviceId, content.Content));
            }
        }

        // When no device could be encrypted for, the method fails before anything is uploaded.
        if (contents.Count == 0)
            throw new InvalidOperationException("No group member devices are ready for secure chat.");

        try
        {
            await _api.PutAsync(
                _serverUrl,
                $"/api/groups/{group.GroupId}/key",
                new UpsertGroupKeyRequest(nextVersion, _signal.GetDeviceId(), contents));
        }
        catch
        {
            // If the upload fails but the server now has a version at or above ours, that key is
            // adopted instead. With nextVersion 4 and a server reporting 4 after a concurrent
            // rotation, version 4 is fetched from the server and the local key is dropped.
            var refreshedVersion = await GetServerGroupKeyVersionAsync(group.GroupId);
            if (refreshedVersion >= nextVersion)
                return await FetchGroupKeyAsync(group, refreshedVersion);
            throw;
        }
        // The local key is cached only after the server has accepted it.
        var material = new GroupKeyMaterial(nextVersion, key);
        StoreGroupKey(group.GroupId, material);
        return material;
    }

    public Task RotateGroupKeyAsync(GroupItem group)
    {
        return RotateGroupKeyCoreAsync(group);
    }

    public Task RotateGroupKeyExcludingAsync(GroupItem group, params int[] excludedUserIds)
    {
        return RotateGroupKeyCoreAsync(group, excludedUserIds.ToHashSet());
    }

    /// <summary>
    /// Gives the current key, on a best-effort basis, to member devices the server reports as
    /// lacking it. It returns silently without Signal, without a key version, when the key is
    /// unavailable, or on any error.
    /// </summary>
    public async Task EnsureGroupKeyCoverageAsync(GroupItem group)
    {
        if (_signal == null)
            return;

        try
        {
            var currentVersion = await GetServerGroupKeyVersionAsync(group.GroupId);
            if (currentVersion == 0)
                return;
            GroupKeyMaterial material;
            try
            {
                // Passing the version explicitly means this call never rotates the key.
                material = await GetOrCreateGroupKeyAsync(group, currentVersion);
            }
            catch
            {
                return;
            }
            var missingBundles = await _api.GetAsync<List<SignalPreKeyBundleResponse>>(
                _serverUrl,
                $"/api/groups/{group.GroupId}/key/missing-devices");
            if (missingBundles.Count == 0)
                return;
            var payload = JsonSerializer.Serialize(
                new GroupKeyPayload(group.GroupId, currentVersion, Convert.ToBase64String(material.Key)),
                AndroidJsonContext.Default.GroupKeyPayload);
            var contents = new List<GroupKeyDeviceContentRequest>();
            // Bundles are grouped by user, because EncryptMulti takes one recipient user id
            // together with that user's bundles.
            foreach (var userGroup in missingBundles.GroupBy(bundle => bundle.UserId))
            {
                foreach (var content in _signal.EncryptMulti(_myUserId.ToString(), userGroup.Key, userGroup.ToList(), payload))
                {
                    contents.Add(new GroupKeyDeviceContentRequest(userGroup.Key, content.DeviceId, content.Content));
                }
            }
            if (contents.Count == 0)
                return;
            await _api.PutAsync(
                _serverUrl,
                $"/api/groups/{group.GroupId}/key/device-contents",
                new UpsertGroupKeyRequest(currentVersion, _signal.GetDeviceId(), contents));
        }
        catch
        {
        }
    }

    /// <summary>
    /// Any error counts as version 0, the same as a group with no key.
    /// </summary>
    private async Task<int> GetServerGroupKeyVersionAsync(int groupId)
    {
        try
        {
            return await _api.GetAsync<int>(_serverUrl, $"/api/groups/{groupId}/key/current-version");
        }
        catch
        {
            return 0;
        }
    }

    private static string EncryptMessageContent(string? text, GroupAttachmentMetadata? attachment, GroupKeyMaterial material, ReplyPreview? replyTo = null)
    {
        // Blank or whitespace text is stored as null, so an attachment without a caption carries
        // no text.
        var payload = new GroupEncryptedMessagePayload(
            string.IsNullOrWhiteSpace(text) ? null : text,
            attachment,
            replyTo);
        var json = JsonSerializer.Serialize(payload, AndroidJsonContext.Default.GroupEncryptedMessagePayload);
        var (ciphertext, nonce, tag) = AttachmentCrypto.EncryptWithKey(Encoding.UTF8.GetBytes(json), material.Key);
        // The key version travels in the clear, next to the nonce and tag, so receivers can select
        // the key before decrypting.
        var envelope = new GroupEncryptedEnvelope(
            material.KeyVersion,
            nonce,
            tag,
            Convert.ToBase64String(ciphertext));
        return JsonSerializer.Serialize(envelope, AndroidJsonContext.Default.GroupEncryptedEnvelope);
    }

    private sealed record GroupKeyMaterial(int KeyVersion, byte[] Key);
}

/// <summary>
/// Pairs the encrypted file bytes to upload with the encrypted message JSON that describes them.
/// </summary>
internal sealed record GroupAttachmentEncryptionResult(byte[] Cipher, string EncryptedMessage);
