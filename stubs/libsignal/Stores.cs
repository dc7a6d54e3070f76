// Stand-in for the Java library libsignal: the store interfaces, the in-memory store, addresses,
// service ids and the small enums, Java-side.
using org.signal.libsignal.protocol.groups.state;

namespace org.signal.libsignal.protocol
{
    public class UntrustedIdentityException(string name) : Exception($"Untrusted identity key for {name}.");
    public class InvalidKeyIdException(string message) : Exception(message);
    public class NoSessionException(string message) : Exception(message);
    public class InvalidServiceIdException(string message) : Exception(message);

    public sealed class UsePqRatchet
    {
        public static readonly UsePqRatchet YES = new("YES");
        public static readonly UsePqRatchet NO = new("NO");
        private readonly string name;
        private UsePqRatchet(string name) => this.name = name;
        public override string ToString() => name;
    }

    public class SignalProtocolAddress
    {
        private readonly string name;
        private readonly int deviceId;

        public SignalProtocolAddress(string name, int deviceId) { this.name = name; this.deviceId = deviceId; }
        public SignalProtocolAddress(ServiceId serviceId, int deviceId) : this(serviceId.toServiceIdString(), deviceId) { }

        public string getName() => name;
        public int getDeviceId() => deviceId;
        public override string ToString() => $"{name}.{deviceId}";
        public override bool Equals(object? obj) => obj is SignalProtocolAddress other && other.name == name && other.deviceId == deviceId;
        public override int GetHashCode() => HashCode.Combine(name, deviceId);
    }

    /// <summary>An ACI is a bare UUID; a PNI is written "PNI:" + UUID and its binary form starts with 0x01.</summary>
    public abstract class ServiceId : IComparable<ServiceId>
    {
        public sealed class Kind
        {
            public static readonly Kind ACI = new("ACI", 0x00, "");
            public static readonly Kind PNI = new("PNI", 0x01, "PNI:");
            private readonly string name;
            internal readonly byte Byte;
            internal readonly string Prefix;
            private Kind(string name, byte b, string prefix) { this.name = name; Byte = b; Prefix = prefix; }
            internal static Kind[] All => [ACI, PNI];
            public override string ToString() => name;
        }

        public sealed class Aci(Guid uuid) : ServiceId(uuid, Kind.ACI);
        public sealed class Pni(Guid uuid) : ServiceId(uuid, Kind.PNI);

        private readonly Guid uuid;
        private readonly Kind kind;
        private ServiceId(Guid uuid, Kind kind) { this.uuid = uuid; this.kind = kind; }

        private static ServiceId Of(Kind kind, Guid uuid) => kind == Kind.PNI ? new Pni(uuid) : new Aci(uuid);

        public static ServiceId parseFromString(string text)
        {
            var kind = text.StartsWith(Kind.PNI.Prefix, StringComparison.Ordinal) ? Kind.PNI : Kind.ACI;
            if (text.Length != kind.Prefix.Length + 36 || !Guid.TryParseExact(text[kind.Prefix.Length..], "D", out var uuid))
                throw new InvalidServiceIdException($"Not a service id: {text}");
            return Of(kind, uuid);
        }

        public static ServiceId parseFromBinary(byte[] bytes) => bytes.Length switch
        {
            16 => new Aci(new Guid(bytes, bigEndian: true)),
            17 => parseFromFixedWidthBinary(bytes),
            _ => throw new InvalidServiceIdException("A service id is 16 or 17 bytes."),
        };

        public static ServiceId parseFromFixedWidthBinary(byte[] bytes) =>
            bytes.Length == 17 && Kind.All.FirstOrDefault(k => k.Byte == bytes[0]) is { } kind
                ? Of(kind, new Guid(bytes.AsSpan(1), bigEndian: true))
                : throw new InvalidServiceIdException("Not a fixed-width service id.");

        public Kind getKind() => kind;
        public Guid getRawUUID() => uuid;
        public string toServiceIdString() => kind.Prefix + uuid.ToString("D");
        public byte[] toServiceIdFixedWidthBinary() => [kind.Byte, .. uuid.ToByteArray(bigEndian: true)];
        public byte[] toServiceIdBinary() => kind == Kind.ACI ? uuid.ToByteArray(bigEndian: true) : toServiceIdFixedWidthBinary();
        public int compareTo(ServiceId other) => CompareTo(other);
        public int CompareTo(ServiceId? other) => Math.Sign(((ReadOnlySpan<byte>)toServiceIdFixedWidthBinary()).SequenceCompareTo(other!.toServiceIdFixedWidthBinary()));
        public override string ToString() => toServiceIdString();
        public override bool Equals(object? obj) => obj is ServiceId other && other.kind == kind && other.uuid == uuid;
        public override int GetHashCode() => HashCode.Combine(kind.Byte, uuid);
    }
}

namespace org.signal.libsignal.protocol.groups.state
{
    /// <summary>A sender key's state, kept as the bytes it was made from.</summary>
    public class SenderKeyRecord
    {
        private readonly byte[] serialized;
        /// <summary>
        /// Accepts any bytes without parsing them, unlike libsignal's SenderKeyRecord, which parses
        /// its input and throws InvalidMessageException on malformed data.
        /// </summary>
        public SenderKeyRecord(byte[] serialized) => this.serialized = (byte[])serialized.Clone();
        public byte[] serialize() => (byte[])serialized.Clone();
    }

    public interface SenderKeyStore
    {
        void storeSenderKey(SignalProtocolAddress sender, Guid distributionId, SenderKeyRecord record);
        SenderKeyRecord? loadSenderKey(SignalProtocolAddress sender, Guid distributionId);
    }
}

namespace org.signal.libsignal.protocol.state
{
    public interface IdentityKeyStore
    {
        public sealed class Direction
        {
            public static readonly Direction SENDING = new("SENDING");
            public static readonly Direction RECEIVING = new("RECEIVING");
            private readonly string name;
            private Direction(string name) => this.name = name;
            public override string ToString() => name;
        }

        public sealed class IdentityChange
        {
            public static readonly IdentityChange NEW_OR_UNCHANGED = new("NEW_OR_UNCHANGED");
            public static readonly IdentityChange REPLACED_EXISTING = new("REPLACED_EXISTING");
            private readonly string name;
            private IdentityChange(string name) => this.name = name;
            public override string ToString() => name;
        }

        IdentityKeyPair getIdentityKeyPair();
        int getLocalRegistrationId();
        IdentityChange saveIdentity(SignalProtocolAddress address, IdentityKey identityKey);
        bool isTrustedIdentity(SignalProtocolAddress address, IdentityKey identityKey, Direction direction);
        IdentityKey? getIdentity(SignalProtocolAddress address);
    }

    public interface PreKeyStore
    {
        PreKeyRecord loadPreKey(int preKeyId);
        void storePreKey(int preKeyId, PreKeyRecord record);
        bool containsPreKey(int preKeyId);
        void removePreKey(int preKeyId);
    }

    public interface SignedPreKeyStore
    {
        SignedPreKeyRecord loadSignedPreKey(int signedPreKeyId);
        List<SignedPreKeyRecord> loadSignedPreKeys();
        void storeSignedPreKey(int signedPreKeyId, SignedPreKeyRecord record);
        bool containsSignedPreKey(int signedPreKeyId);
        void removeSignedPreKey(int signedPreKeyId);
    }

    public interface KyberPreKeyStore
    {
        KyberPreKeyRecord loadKyberPreKey(int kyberPreKeyId);
        List<KyberPreKeyRecord> loadKyberPreKeys();
        void storeKyberPreKey(int kyberPreKeyId, KyberPreKeyRecord record);
        bool containsKyberPreKey(int kyberPreKeyId);
        void markKyberPreKeyUsed(int kyberPreKeyId);
    }

    public interface SessionStore
    {
        SessionRecord loadSession(SignalProtocolAddress address);
        List<SessionRecord> loadExistingSessions(List<SignalProtocolAddress> addresses);
        List<int> getSubDeviceSessions(string name);
        void storeSession(SignalProtocolAddress address, SessionRecord record);
        bool containsSession(SignalProtocolAddress address);
        void deleteSession(SignalProtocolAddress address);
        void deleteAllSessions(string name);
    }

    public interface SignalProtocolStore : IdentityKeyStore, PreKeyStore, SignedPreKeyStore, SessionStore, KyberPreKeyStore, SenderKeyStore;
}

namespace org.signal.libsignal.protocol.state.impl
{
    using Direction = IdentityKeyStore.Direction;
    using IdentityChange = IdentityKeyStore.IdentityChange;

    /// <summary>Every store in memory. Records are kept serialized, so a loaded record is a copy.</summary>
    public class InMemorySignalProtocolStore(IdentityKeyPair identityKeyPair, int registrationId) : SignalProtocolStore
    {
        private readonly Dictionary<SignalProtocolAddress, IdentityKey> identities = new();
        private readonly Dictionary<int, byte[]> preKeys = new();
        private readonly Dictionary<int, byte[]> signedPreKeys = new();
        private readonly Dictionary<int, byte[]> kyberPreKeys = new();
        private readonly HashSet<int> usedKyberPreKeys = new();
        private readonly Dictionary<SignalProtocolAddress, byte[]> sessions = new();
        private readonly Dictionary<(SignalProtocolAddress, Guid), byte[]> senderKeys = new();

        public IdentityKeyPair getIdentityKeyPair() => identityKeyPair;
        public int getLocalRegistrationId() => registrationId;

        public IdentityChange saveIdentity(SignalProtocolAddress address, IdentityKey identityKey)
        {
            var replaced = identities.TryGetValue(address, out var existing) && !existing.Equals(identityKey);
            identities[address] = identityKey;
            return replaced ? IdentityChange.REPLACED_EXISTING : IdentityChange.NEW_OR_UNCHANGED;
        }

        public bool isTrustedIdentity(SignalProtocolAddress address, IdentityKey identityKey, Direction direction) =>
            !identities.TryGetValue(address, out var existing) || existing.Equals(identityKey);

        public IdentityKey? getIdentity(SignalProtocolAddress address) => identities.GetValueOrDefault(address);

        public PreKeyRecord loadPreKey(int preKeyId) =>
            preKeys.TryGetValue(preKeyId, out var r) ? new PreKeyRecord(r) : throw new InvalidKeyIdException($"No such prekey: {preKeyId}");
        public void storePreKey(int preKeyId, PreKeyRecord record) => preKeys[preKeyId] = record.serialize();
        public bool containsPreKey(int preKeyId) => preKeys.ContainsKey(preKeyId);
        public void removePreKey(int preKeyId) => preKeys.Remove(preKeyId);

        public SignedPreKeyRecord loadSignedPreKey(int signedPreKeyId) =>
            signedPreKeys.TryGetValue(signedPreKeyId, out var r) ? new SignedPreKeyRecord(r) : throw new InvalidKeyIdException($"No such signed prekey: {signedPreKeyId}");
        public List<SignedPreKeyRecord> loadSignedPreKeys() => signedPreKeys.Values.Select(r => new SignedPreKeyRecord(r)).ToList();
        public void storeSignedPreKey(int signedPreKeyId, SignedPreKeyRecord record) => signedPreKeys[signedPreKeyId] = record.serialize();
        public bool containsSignedPreKey(int signedPreKeyId) => signedPreKeys.ContainsKey(signedPreKeyId);
        public void removeSignedPreKey(int signedPreKeyId) => signedPreKeys.Remove(signedPreKeyId);

        public KyberPreKeyRecord loadKyberPreKey(int kyberPreKeyId) =>
            kyberPreKeys.TryGetValue(kyberPreKeyId, out var r) ? new KyberPreKeyRecord(r) : throw new InvalidKeyIdException($"No such kyber prekey: {kyberPreKeyId}");
        public List<KyberPreKeyRecord> loadKyberPreKeys() => kyberPreKeys.Values.Select(r => new KyberPreKeyRecord(r)).ToList();
        public void storeKyberPreKey(int kyberPreKeyId, KyberPreKeyRecord record) => kyberPreKeys[kyberPreKeyId] = record.serialize();
        public bool containsKyberPreKey(int kyberPreKeyId) => kyberPreKeys.ContainsKey(kyberPreKeyId);
        public void markKyberPreKeyUsed(int kyberPreKeyId) => usedKyberPreKeys.Add(kyberPreKeyId);
        public bool hasKyberPreKeyBeenUsed(int kyberPreKeyId) => usedKyberPreKeys.Contains(kyberPreKeyId);

        public SessionRecord loadSession(SignalProtocolAddress address) =>
            sessions.TryGetValue(address, out var r) ? new SessionRecord(r) : new SessionRecord();
        public List<SessionRecord> loadExistingSessions(List<SignalProtocolAddress> addresses) =>
            addresses.Select(a => sessions.TryGetValue(a, out var r) ? new SessionRecord(r) : throw new NoSessionException($"No session for {a}")).ToList();
        public List<int> getSubDeviceSessions(string name) =>
            sessions.Keys.Where(a => a.getName() == name && a.getDeviceId() != 1).Select(a => a.getDeviceId()).ToList();
        public void storeSession(SignalProtocolAddress address, SessionRecord record) => sessions[address] = record.serialize();
        public bool containsSession(SignalProtocolAddress address) => sessions.TryGetValue(address, out var r) && new SessionRecord(r).HasCurrentState;
        public void deleteSession(SignalProtocolAddress address) => sessions.Remove(address);
        public void deleteAllSessions(string name)
        {
            foreach (var address in sessions.Keys.Where(a => a.getName() == name).ToList()) sessions.Remove(address);
        }

        public void storeSenderKey(SignalProtocolAddress sender, Guid distributionId, SenderKeyRecord record) =>
            senderKeys[(sender, distributionId)] = record.serialize();
        public SenderKeyRecord? loadSenderKey(SignalProtocolAddress sender, Guid distributionId) =>
            senderKeys.TryGetValue((sender, distributionId), out var r) ? new SenderKeyRecord(r) : null;
    }
}
