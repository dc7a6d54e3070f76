/*
 * Keeps two views of this device's Signal state: libsignal's InMemorySignalProtocolStore, which
 * does the crypto, and the SignalStore record mirrored to a JSON file. InitializeAsync must run
 * first, since both fields start null; it rebuilds the memory store from the file or from new
 * keys. EncryptMulti and Decrypt then work through SessionCipher. Each copies the sessions and
 * identities it touched back into the record with Remember and rewrites the whole file with Save.
 */
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using Org.Signal.Libsignal.Protocol;
using Org.Signal.Libsignal.Protocol.Ecc;
using Org.Signal.Libsignal.Protocol.Kem;
using Org.Signal.Libsignal.Protocol.Message;
using Org.Signal.Libsignal.Protocol.State;
using Org.Signal.Libsignal.Protocol.State.Impl;

namespace ChatClientAndroid;

/// <summary>
/// This device's Signal sessions with every member device. Its identity, registration and device
/// ids and prekeys are made once and kept, with the sessions, as SignalStore JSON under FilesDir
/// (signal/{userId}.json); its prekey bundle is published to the server on start.
/// </summary>
internal sealed class SignalE2eeService
{
    /// <summary>
    /// One prekey of each kind is kept under id 1 and republished on every start; CreateKeys and
    /// InitializeAsync both use these ids.
    /// </summary>
    private const int PreKeyId = 1;
    private const int SignedPreKeyId = 1;
    private const int KyberPreKeyId = 1;

    private readonly ApiClient _api;
    private readonly string _serverUrl;
    private readonly string _storePath;
    /// <summary>
    /// Set by InitializeAsync, which must run before any other member.
    /// </summary>
    private SignalStore _saved = null!;
    private InMemorySignalProtocolStore _store = null!;

    public SignalE2eeService(ApiClient api, string serverUrl, int myUserId)
    {
        _api = api;
        _serverUrl = serverUrl;
        var dir = Path.Combine(Android.App.Application.Context.FilesDir!.AbsolutePath, "signal");
        Directory.CreateDirectory(dir);
        _storePath = Path.Combine(dir, $"{myUserId}.json");
    }

    /// <summary>Loads this device's keys, or makes them on first start, and publishes its bundle.</summary>
    public async Task InitializeAsync()
    {
        _saved = File.Exists(_storePath)
            ? JsonSerializer.Deserialize(File.ReadAllText(_storePath), SignalJsonContext.Default.SignalStore)!
            : CreateKeys();
        // The registration id is kept as uint but libsignal takes int; CreateKeys draws it from 1
        // to 16379, so the cast keeps the value.
        _store = new InMemorySignalProtocolStore(new IdentityKeyPair(Bytes(_saved.IdentityKeyPair)), (int)_saved.RegistrationId);
        _store.StorePreKey(PreKeyId, new PreKeyRecord(Bytes(_saved.PreKey)));
        _store.StoreSignedPreKey(SignedPreKeyId, new SignedPreKeyRecord(Bytes(_saved.SignedPreKey)));
        _store.StoreKyberPreKey(KyberPreKeyId, new KyberPreKeyRecord(Bytes(_saved.KyberPreKey)));
        // Identity and session keys are "user.device" strings that Address parses back into
        // protocol addresses.
        foreach (var (address, identity) in _saved.Identities)
            _store.SaveIdentity(Address(address), new IdentityKey(Bytes(identity)));
        foreach (var (address, session) in _saved.Sessions)
            _store.StoreSession(Address(address), new SessionRecord(Bytes(session)));
        // Saving before the publish writes a first start's new keys to disk even if the publish
        // below throws.
        Save();

        var signed = new SignedPreKeyRecord(Bytes(_saved.SignedPreKey));
        var kyber = new KyberPreKeyRecord(Bytes(_saved.KyberPreKey));
        // Only public material goes to the server: the identity, prekey, signed prekey and Kyber
        // prekey public keys, with the two signatures; the response is not used.
        await _api.PostAsync<SignalPreKeyBundleResponse>(_serverUrl, "/api/e2ee/signal-prekey", new PublishSignalPreKeyPayload(
            _saved.RegistrationId,
            _saved.DeviceId,
            PreKeyId,
            SignedPreKeyId,
            KyberPreKeyId,
            Base64(_store.IdentityKeyPair.PublicKey.Serialize()),
            Base64(new PreKeyRecord(Bytes(_saved.PreKey)).KeyPair.PublicKey.Serialize()),
            Base64(signed.KeyPair.PublicKey.Serialize()),
            Base64(signed.GetSignature()),
            Base64(kyber.KeyPair.PublicKey.Serialize()),
            Base64(kyber.GetSignature())));
    }

    public uint GetDeviceId() => _saved.DeviceId;

    /// <summary>
    /// One copy of plaintext per bundle, each through the session with that device (built from its
    /// bundle when there is none yet). A device whose bundle can't be used gets no copy.
    /// </summary>
    public List<DeviceEncryptedContent> EncryptMulti(string myUserId, int recipientUserId, List<SignalPreKeyBundleResponse> bundles, string plaintext)
    {
        var contents = new List<DeviceEncryptedContent>();
        foreach (var bundle in bundles)
        {
            var address = new SignalProtocolAddress(recipientUserId.ToString(), (int)bundle.DeviceId);
            try
            {
                // A session is built from the bundle only the first time; after that the stored
                // session is used and the bundle's keys are not read.
                if (!_store.ContainsSession(address))
                    new SessionBuilder(_store, address).Process(ToPreKeyBundle(bundle), UsePqRatchet.Yes);
                // Type is 3 while the session still carries its prekey setup and 2 afterwards,
                // which is the value Decrypt switches on.
                var message = new SessionCipher(_store, address).Encrypt(Encoding.UTF8.GetBytes(plaintext))!;
                contents.Add(new DeviceEncryptedContent(bundle.DeviceId, JsonSerializer.Serialize(
                    new SignalCipherEnvelope(message.Type, Base64(message.Serialize())), SignalJsonContext.Default.SignalCipherEnvelope)));
            }
            catch (Exception)
            {
                continue;
            }
            Remember(address);
        }
        // One Save after the loop writes every session remembered in it; it runs even when bundles
        // is empty.
        Save();
        return contents;
    }

    /// <summary>
    /// Decrypts a copy sent by (senderUserId, senderDeviceId). With the sender's bundle, the identity
    /// key that the server publishes for that device is trusted first.
    /// </summary>
    public string Decrypt(string myUserId, int senderUserId, string content, int senderDeviceId, SignalPreKeyBundleResponse? senderBundle)
    {
        var address = new SignalProtocolAddress(senderUserId.ToString(), senderDeviceId);
        // Done before decrypting so the cipher sees the bundle's identity for this address;
        // without a bundle the stored identity stands.
        if (senderBundle != null)
            _store.SaveIdentity(address, new IdentityKey(Bytes(senderBundle.IdentityKey)));
        var envelope = JsonSerializer.Deserialize(content, SignalJsonContext.Default.SignalCipherEnvelope)
            ?? throw new InvalidOperationException("Empty Signal message.");
        var cipher = new SessionCipher(_store, address);
        // Type 3 takes the PreKeySignalMessage path, which can set up a new session; any other
        // type is parsed as a plain SignalMessage.
        var plaintext = envelope.Type == 3
            ? cipher.Decrypt(new PreKeySignalMessage(Bytes(envelope.Body)), UsePqRatchet.Yes)
            : cipher.Decrypt(new SignalMessage(Bytes(envelope.Body)));
        // The session advanced by decryption is copied back and saved; an exception above leaves
        // the file as it was.
        Remember(address);
        Save();
        return Encoding.UTF8.GetString(plaintext);
    }

    private SignalStore CreateKeys()
    {
        var identity = IdentityKeyPair.Generate();
        var signedPair = ECKeyPair.Generate();
        // Both prekeys are signed with the identity private key over their serialized public keys,
        // and these are the signatures the bundle later carries.
        var kemPair = KEMKeyPair.Generate(KEMKeyType.Kyber1024);
        // One Unix-millisecond timestamp dates both the signed and the Kyber prekey.
        var now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        // GetInt32's upper bound is exclusive, so the registration id falls in 1..16379 and the
        // device id in 1..int.MaxValue - 1.
        return new SignalStore(
            Base64(identity.Serialize()),
            (uint)RandomNumberGenerator.GetInt32(1, 16380),
            (uint)RandomNumberGenerator.GetInt32(1, int.MaxValue),
            Base64(new PreKeyRecord(PreKeyId, ECKeyPair.Generate()).Serialize()),
            Base64(new SignedPreKeyRecord(SignedPreKeyId, now, signedPair,
                identity.PrivateKey.CalculateSignature(signedPair.PublicKey.Serialize())).Serialize()),
            Base64(new KyberPreKeyRecord(KyberPreKeyId, now, kemPair,
                identity.PrivateKey.CalculateSignature(kemPair.PublicKey.Serialize())).Serialize()),
            new Dictionary<string, string>(),
            new Dictionary<string, string>());
    }

    private void Remember(SignalProtocolAddress address)
    {
        // Keys take the form "name.deviceId": user 7, device 2 becomes "7.2".
        var key = $"{address.Name}.{address.DeviceId}";
        if (_store.ContainsSession(address))
            _saved.Sessions[key] = Base64(_store.LoadSession(address).Serialize());
        // An identity is recorded only when the store holds one for the address.
        if (_store.GetIdentity(address) is { } identity)
            _saved.Identities[key] = Base64(identity.Serialize());
    }

    /// <summary>
    /// Rewrites the whole JSON file on every call.
    /// </summary>
    private void Save() =>
        File.WriteAllText(_storePath, JsonSerializer.Serialize(_saved, SignalJsonContext.Default.SignalStore));

    /// <summary>
    /// Ids stored as uint are cast to the int that PreKeyBundle takes, and every key and signature
    /// is decoded from base64.
    /// </summary>
    private static PreKeyBundle ToPreKeyBundle(SignalPreKeyBundleResponse bundle) => new(
        (int)bundle.RegistrationId,
        (int)bundle.DeviceId,
        (int)bundle.PreKeyId,
        new ECPublicKey(Bytes(bundle.PreKey)),
        (int)bundle.SignedPreKeyId,
        new ECPublicKey(Bytes(bundle.SignedPreKey)),
        Bytes(bundle.SignedPreKeySignature),
        new IdentityKey(Bytes(bundle.IdentityKey)),
        (int)bundle.KyberPreKeyId,
        new KEMPublicKey(Bytes(bundle.KyberPreKey)),
        Bytes(bundle.KyberPreKeySignature));

    private static SignalProtocolAddress Address(string key)
    {
        // Splitting at the last dot lets a name containing dots still parse: "a.b.3" gives name
        // "a.b" and device 3.
        var dot = key.LastIndexOf('.');
        return new SignalProtocolAddress(key[..dot], int.Parse(key[(dot + 1)..]));
    }

    private static string Base64(byte[] bytes) => Convert.ToBase64String(bytes);

    private static byte[] Bytes(string base64) => Convert.FromBase64String(base64);
}
