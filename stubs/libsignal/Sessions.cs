// Stand-in for the Java library libsignal: sessions and their messages, Java-side. Its own plain
// cryptography, not the Signal protocol: the sender's identity key, an ephemeral base key, the
// receiver's identity, signed prekey, one-time prekey and KEM prekey agree a session secret (HKDF);
// each direction has a chain key, message n is sealed with AES-256-GCM under HKDF(chain key, n).
// The receiver keeps its prekeys, so one published bundle serves every sender and every message.
using System.Security.Cryptography;
using System.Text.Json;
using org.signal.libsignal.protocol.ecc;
using org.signal.libsignal.protocol.kem;
using org.signal.libsignal.protocol.message;
using org.signal.libsignal.protocol.state;

namespace org.signal.libsignal.protocol
{
    public class InvalidMessageException(string message) : Exception(message);

    public class SessionBuilder
    {
        private readonly SessionStore sessionStore;
        private readonly IdentityKeyStore identityKeyStore;
        private readonly SignalProtocolAddress remoteAddress;

        public SessionBuilder(SignalProtocolStore store, SignalProtocolAddress remoteAddress)
        {
            sessionStore = store;
            identityKeyStore = store;
            this.remoteAddress = remoteAddress;
        }

        /// <summary>
        /// The usePqRatchet argument is never read in this stub; in libsignal it decides whether
        /// the new session also runs the post-quantum ratchet, while here every session is set up
        /// the same way whichever value is passed.
        /// </summary>
        public void process(PreKeyBundle bundle, UsePqRatchet usePqRatchet)
        {
            var theirIdentity = bundle.getIdentityKey();
            if (!identityKeyStore.isTrustedIdentity(remoteAddress, theirIdentity, IdentityKeyStore.Direction.SENDING))
                throw new UntrustedIdentityException(remoteAddress.getName());
            if (!theirIdentity.getPublicKey().verifySignature(bundle.getSignedPreKey().serialize(), bundle.getSignedPreKeySignature()))
                throw new InvalidKeyException("Invalid signature on the signed prekey.");
            if (!theirIdentity.getPublicKey().verifySignature(bundle.getKyberPreKey().serialize(), bundle.getKyberPreKeySignature()))
                throw new InvalidKeyException("Invalid signature on the kyber prekey.");

            var ours = identityKeyStore.getIdentityKeyPair();
            var baseKey = ECKeyPair.generate();
            var (kyberCiphertext, kyberSecret) = bundle.getKyberPreKey().Encapsulate();
            var secret = SessionState.Agree(
                ours.getPrivateKey().calculateAgreement(bundle.getSignedPreKey()),
                baseKey.getPrivateKey().calculateAgreement(theirIdentity.getPublicKey()),
                baseKey.getPrivateKey().calculateAgreement(bundle.getSignedPreKey()),
                bundle.getPreKey() is { } preKey ? baseKey.getPrivateKey().calculateAgreement(preKey) : [],
                kyberSecret);

            var state = SessionState.Create(secret, initiator: true, baseKey.getPublicKey(), ours.getPublicKey(), theirIdentity, bundle.getRegistrationId());
            state.Pending = new PendingPreKey(identityKeyStore.getLocalRegistrationId(), bundle.getPreKey() is null ? -1 : bundle.getPreKeyId(),
                bundle.getSignedPreKeyId(), bundle.getKyberPreKeyId(), kyberCiphertext, baseKey.getPublicKey().serialize());

            var record = sessionStore.loadSession(remoteAddress);
            record.Promote(state);
            identityKeyStore.saveIdentity(remoteAddress, theirIdentity);
            sessionStore.storeSession(remoteAddress, record);
        }
    }

    public class SessionCipher
    {
        private readonly SessionStore sessionStore;
        private readonly PreKeyStore preKeyStore;
        private readonly SignedPreKeyStore signedPreKeyStore;
        private readonly KyberPreKeyStore kyberPreKeyStore;
        private readonly IdentityKeyStore identityKeyStore;
        private readonly SignalProtocolAddress remoteAddress;

        public SessionCipher(SignalProtocolStore store, SignalProtocolAddress remoteAddress)
        {
            (sessionStore, preKeyStore, signedPreKeyStore, kyberPreKeyStore, identityKeyStore) = (store, store, store, store, store);
            this.remoteAddress = remoteAddress;
        }

        public CiphertextMessage encrypt(byte[] paddedMessage)
        {
            var record = sessionStore.loadSession(remoteAddress);
            var state = record.Current ?? throw new NoSessionException($"No session for {remoteAddress}");
            if (!identityKeyStore.isTrustedIdentity(remoteAddress, state.RemoteIdentity, IdentityKeyStore.Direction.SENDING))
                throw new UntrustedIdentityException(remoteAddress.getName());

            var message = state.Seal(paddedMessage);
            sessionStore.storeSession(remoteAddress, record);
            if (state.Pending is not { } pending) return message;
            return new PreKeySignalMessage(pending.RegistrationId, pending.PreKeyId, pending.SignedPreKeyId, pending.KyberPreKeyId,
                pending.KyberCiphertext, new ECPublicKey(pending.BaseKey), state.LocalIdentity, message);
        }

        /// <summary>
        /// As in process, usePqRatchet is ignored here, unlike libsignal, where it chooses whether
        /// the session built from this message runs the post-quantum ratchet.
        /// </summary>
        public byte[] decrypt(PreKeySignalMessage ciphertext, UsePqRatchet usePqRatchet)
        {
            var theirIdentity = ciphertext.getIdentityKey();
            if (!identityKeyStore.isTrustedIdentity(remoteAddress, theirIdentity, IdentityKeyStore.Direction.RECEIVING))
                throw new UntrustedIdentityException(remoteAddress.getName());

            var record = sessionStore.loadSession(remoteAddress);
            // A prekey message comes from a session's initiator, so only a receiving state fits it (a
            // device that writes to itself holds both).
            var state = record.Find(SessionState.IdOf(ciphertext.getBaseKey())).FirstOrDefault(s => !s.Initiator);
            if (state is null)
            {
                var ours = identityKeyStore.getIdentityKeyPair();
                var signedPreKey = signedPreKeyStore.loadSignedPreKey(ciphertext.getSignedPreKeyId()).getKeyPair().getPrivateKey();
                var kyberPreKey = kyberPreKeyStore.loadKyberPreKey(ciphertext.KyberPreKeyId);
                var baseKey = ciphertext.getBaseKey();
                var secret = SessionState.Agree(
                    signedPreKey.calculateAgreement(theirIdentity.getPublicKey()),
                    ours.getPrivateKey().calculateAgreement(baseKey),
                    signedPreKey.calculateAgreement(baseKey),
                    ciphertext.PreKeyId < 0 ? [] : preKeyStore.loadPreKey(ciphertext.PreKeyId).getKeyPair().getPrivateKey().calculateAgreement(baseKey),
                    kyberPreKey.getKeyPair().getSecretKey().Decapsulate(ciphertext.KyberCiphertext));
                state = SessionState.Create(secret, initiator: false, baseKey, ours.getPublicKey(), theirIdentity, ciphertext.getRegistrationId());
                var plaintext = state.Open(ciphertext.getWhisperMessage());
                record.Promote(state);
                kyberPreKeyStore.markKyberPreKeyUsed(ciphertext.KyberPreKeyId);
                identityKeyStore.saveIdentity(remoteAddress, theirIdentity);
                sessionStore.storeSession(remoteAddress, record);
                return plaintext;
            }

            var result = state.Open(ciphertext.getWhisperMessage());
            sessionStore.storeSession(remoteAddress, record);
            return result;
        }

        /// <summary>
        /// The state is picked by a session id that this stub's SignalMessage carries; libsignal's
        /// SignalMessage has no such id, and libsignal instead tries the current state and then
        /// each archived one until one decrypts.
        /// </summary>
        public byte[] decrypt(SignalMessage ciphertext)
        {
            var record = sessionStore.loadSession(remoteAddress);
            var states = record.Find(ciphertext.SessionId);
            if (states.Count == 0) throw new NoSessionException($"No session for {remoteAddress}");
            if (!identityKeyStore.isTrustedIdentity(remoteAddress, states[0].RemoteIdentity, IdentityKeyStore.Direction.RECEIVING))
                throw new UntrustedIdentityException(remoteAddress.getName());
            foreach (var state in states)
            {
                if (!state.TryOpen(ciphertext, out var plaintext)) continue;
                // The peer has answered: from now on plain SignalMessages go to it.
                state.Pending = null;
                sessionStore.storeSession(remoteAddress, record);
                return plaintext;
            }
            throw new InvalidMessageException("The message failed authentication.");
        }

        public int getRemoteRegistrationId() => sessionStore.loadSession(remoteAddress).Current?.RemoteRegistrationId
            ?? throw new NoSessionException($"No session for {remoteAddress}");
    }

    internal sealed record PendingPreKey(int RegistrationId, int PreKeyId, int SignedPreKeyId, int KyberPreKeyId, byte[] KyberCiphertext, byte[] BaseKey);

    internal sealed class SessionState
    {
        public byte[] SessionId { get; set; } = [];
        public bool Initiator { get; set; }
        public byte[] SendChain { get; set; } = [];
        public byte[] ReceiveChain { get; set; } = [];
        public int SendCounter { get; set; }
        public List<int> Received { get; set; } = [];
        public byte[] LocalIdentityKey { get; set; } = [];
        public byte[] RemoteIdentityKey { get; set; } = [];
        public int RemoteRegistrationId { get; set; }
        public PendingPreKey? Pending { get; set; }

        public IdentityKey LocalIdentity => new(LocalIdentityKey);
        public IdentityKey RemoteIdentity => new(RemoteIdentityKey);

        public static byte[] IdOf(ECPublicKey baseKey) => SHA256.HashData(baseKey.serialize())[..8];

        public static byte[] Agree(params byte[][] parts) =>
            HKDF.DeriveKey(HashAlgorithmName.SHA256, parts.SelectMany(p => p).ToArray(), 64, [], "libsignal-stand-in session"u8.ToArray());

        public static SessionState Create(byte[] secret, bool initiator, ECPublicKey baseKey, IdentityKey local, IdentityKey remote, int remoteRegistrationId) => new()
        {
            SessionId = IdOf(baseKey),
            Initiator = initiator,
            SendChain = initiator ? secret[..32] : secret[32..],
            ReceiveChain = initiator ? secret[32..] : secret[..32],
            LocalIdentityKey = local.serialize(),
            RemoteIdentityKey = remote.serialize(),
            RemoteRegistrationId = remoteRegistrationId,
        };

        private static (byte[] Key, byte[] Nonce) MessageKey(byte[] chain, int counter)
        {
            var material = HKDF.DeriveKey(HashAlgorithmName.SHA256, chain, 44, [], BitConverter.GetBytes(counter));
            return (material[..32], material[32..]);
        }

        public SignalMessage Seal(byte[] plaintext)
        {
            var counter = SendCounter++;
            var (key, nonce) = MessageKey(SendChain, counter);
            var body = new byte[plaintext.Length + 16];
            using var aes = new AesGcm(key, 16);
            aes.Encrypt(nonce, plaintext, body.AsSpan(0, plaintext.Length), body.AsSpan(plaintext.Length),
                SignalMessage.AssociatedData(SessionId, counter, LocalIdentityKey, RemoteIdentityKey));
            return new SignalMessage(SessionId, counter, body);
        }

        public bool TryOpen(SignalMessage message, out byte[] plaintext)
        {
            try { plaintext = Open(message); return true; }
            catch (InvalidMessageException) { plaintext = []; return false; }
        }

        public byte[] Open(SignalMessage message)
        {
            if (!message.SessionId.AsSpan().SequenceEqual(SessionId)) throw new InvalidMessageException("The message belongs to another session.");
            // A repeated counter throws InvalidMessageException here, while libsignal throws its
            // separate DuplicateMessageException, so a caller cannot tell a replay from a damaged
            // message by the exception type.
            if (Received.Contains(message.getCounter())) throw new InvalidMessageException("Duplicate message.");
            var body = message.getBody();
            if (body.Length < 16) throw new InvalidMessageException("Message too short.");
            var (key, nonce) = MessageKey(ReceiveChain, message.getCounter());
            var plaintext = new byte[body.Length - 16];
            try
            {
                using var aes = new AesGcm(key, 16);
                aes.Decrypt(nonce, body.AsSpan(0, plaintext.Length), body.AsSpan(plaintext.Length), plaintext,
                    SignalMessage.AssociatedData(SessionId, message.getCounter(), RemoteIdentityKey, LocalIdentityKey));
            }
            catch (CryptographicException)
            {
                throw new InvalidMessageException("The message failed authentication.");
            }
            Received.Add(message.getCounter());
            return plaintext;
        }
    }
}

namespace org.signal.libsignal.protocol.state
{
    /// <summary>The sessions with one remote device: the current one first, then up to four earlier ones.</summary>
    public class SessionRecord
    {
        private readonly List<SessionState> states;

        public SessionRecord() => states = [];

        public SessionRecord(byte[] serialized)
        {
            try { states = JsonSerializer.Deserialize<List<SessionState>>(serialized) ?? throw new JsonException(); }
            catch (JsonException) { throw new InvalidMessageException("Malformed session record."); }
        }

        internal SessionState? Current => states.FirstOrDefault();
        internal bool HasCurrentState => states.Count > 0;
        internal List<SessionState> Find(byte[] sessionId) => states.Where(s => s.SessionId.AsSpan().SequenceEqual(sessionId)).ToList();

        internal void Promote(SessionState state)
        {
            states.RemoveAll(s => s.SessionId.AsSpan().SequenceEqual(state.SessionId) && s.Initiator == state.Initiator);
            states.Insert(0, state);
            if (states.Count > 5) states.RemoveRange(5, states.Count - 5);
        }

        /// <summary>
        /// Writes the states as JSON, not the protobuf that libsignal's SessionRecord uses, so a
        /// stored record can be read back only by this stub.
        /// </summary>
        public byte[] serialize() => JsonSerializer.SerializeToUtf8Bytes(states);
    }

    public class PreKeyBundle(int registrationId, int deviceId, int preKeyId, ECPublicKey? preKeyPublic, int signedPreKeyId,
        ECPublicKey signedPreKeyPublic, byte[] signedPreKeySignature, IdentityKey identityKey, int kyberPreKeyId,
        KEMPublicKey kyberPreKeyPublic, byte[] kyberPreKeySignature)
    {
        public int getRegistrationId() => registrationId;
        public int getDeviceId() => deviceId;
        public int getPreKeyId() => preKeyId;
        public ECPublicKey? getPreKey() => preKeyPublic;
        public int getSignedPreKeyId() => signedPreKeyId;
        public ECPublicKey getSignedPreKey() => signedPreKeyPublic;
        public byte[] getSignedPreKeySignature() => signedPreKeySignature;
        public IdentityKey getIdentityKey() => identityKey;
        public int getKyberPreKeyId() => kyberPreKeyId;
        public KEMPublicKey getKyberPreKey() => kyberPreKeyPublic;
        public byte[] getKyberPreKeySignature() => kyberPreKeySignature;
    }
}

namespace org.signal.libsignal.protocol.message
{
    public interface CiphertextMessage
    {
        public const int CURRENT_VERSION = 4;
        public const int WHISPER_TYPE = 2;
        public const int PREKEY_TYPE = 3;

        byte[] serialize();
        int getType();
    }

    public class SignalMessage : CiphertextMessage
    {
        internal readonly byte[] SessionId;
        private readonly int counter;
        private readonly byte[] body;

        internal SignalMessage(byte[] sessionId, int counter, byte[] body) { SessionId = sessionId; this.counter = counter; this.body = body; }

        /// <summary>
        /// Parses this stub's own field list, not libsignal's wire format of a version byte, a
        /// protobuf body and a truncated MAC, so messages from the real library do not parse here
        /// and the reverse.
        /// </summary>
        public SignalMessage(byte[] serialized)
        {
            try
            {
                var f = Fields.Read(serialized, 4);
                if (f[0].Length != 1 || f[0][0] != CiphertextMessage.CURRENT_VERSION) throw new InvalidMessageException("Unknown message version.");
                (SessionId, counter, body) = (f[1], (int)Fields.Long(f[2]), f[3]);
            }
            catch (InvalidKeyException) { throw new InvalidMessageException("Malformed message."); }
        }

        internal static byte[] AssociatedData(byte[] sessionId, int counter, byte[] senderIdentity, byte[] receiverIdentity) =>
            [.. sessionId, .. BitConverter.GetBytes(counter), .. senderIdentity, .. receiverIdentity];

        public int getCounter() => counter;
        public byte[] getBody() => (byte[])body.Clone();
        public int getType() => CiphertextMessage.WHISPER_TYPE;
        public byte[] serialize() => Fields.Write([CiphertextMessage.CURRENT_VERSION], SessionId, Fields.Int(counter), body);
    }

    public class PreKeySignalMessage : CiphertextMessage
    {
        private readonly int registrationId;
        internal readonly int PreKeyId;
        private readonly int signedPreKeyId;
        internal readonly int KyberPreKeyId;
        internal readonly byte[] KyberCiphertext;
        private readonly ECPublicKey baseKey;
        private readonly IdentityKey identityKey;
        private readonly SignalMessage message;

        internal PreKeySignalMessage(int registrationId, int preKeyId, int signedPreKeyId, int kyberPreKeyId, byte[] kyberCiphertext,
            ECPublicKey baseKey, IdentityKey identityKey, SignalMessage message)
        {
            (this.registrationId, PreKeyId, this.signedPreKeyId, KyberPreKeyId, KyberCiphertext) = (registrationId, preKeyId, signedPreKeyId, kyberPreKeyId, kyberCiphertext);
            (this.baseKey, this.identityKey, this.message) = (baseKey, identityKey, message);
        }

        /// <summary>
        /// Uses the same stub-only field layout as SignalMessage; libsignal writes a version byte
        /// followed by a protobuf here, so the two formats do not interoperate.
        /// </summary>
        public PreKeySignalMessage(byte[] serialized)
        {
            try
            {
                var f = Fields.Read(serialized, 9);
                if (f[0].Length != 1 || f[0][0] != CiphertextMessage.CURRENT_VERSION) throw new InvalidMessageException("Unknown message version.");
                (registrationId, PreKeyId, signedPreKeyId, KyberPreKeyId) = ((int)Fields.Long(f[1]), (int)Fields.Long(f[2]), (int)Fields.Long(f[3]), (int)Fields.Long(f[4]));
                (KyberCiphertext, baseKey, identityKey, message) = (f[5], new ECPublicKey(f[6]), new IdentityKey(f[7]), new SignalMessage(f[8]));
            }
            catch (InvalidKeyException) { throw new InvalidMessageException("Malformed prekey message."); }
        }

        public int getRegistrationId() => registrationId;
        public int getSignedPreKeyId() => signedPreKeyId;
        public ECPublicKey getBaseKey() => baseKey;
        public IdentityKey getIdentityKey() => identityKey;
        public SignalMessage getWhisperMessage() => message;
        public int getType() => CiphertextMessage.PREKEY_TYPE;
        public byte[] serialize() => Fields.Write([CiphertextMessage.CURRENT_VERSION], Fields.Int(registrationId), Fields.Int(PreKeyId),
            Fields.Int(signedPreKeyId), Fields.Int(KyberPreKeyId), KyberCiphertext, baseKey.serialize(), identityKey.serialize(), message.serialize());
    }
}
