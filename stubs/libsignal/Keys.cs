// Stand-in for the Java library libsignal: its key classes, Java-side (Java package, class and member
// names). Real cryptography from .NET: EC P-256 keys for agreement and signatures. Not Curve25519,
// and not the Signal protocol.
using System.Security.Cryptography;

namespace org.signal.libsignal.protocol
{
    public class InvalidKeyException(string message) : Exception(message);

    /// <summary>Length-prefixed fields, the serialized form of every record here.</summary>
    internal static class Fields
    {
        public static byte[] Write(params byte[][] fields)
        {
            using var buffer = new MemoryStream();
            using var writer = new BinaryWriter(buffer);
            foreach (var field in fields) { writer.Write(field.Length); writer.Write(field); }
            writer.Flush();
            return buffer.ToArray();
        }

        public static byte[][] Read(byte[] serialized, int count)
        {
            try
            {
                using var reader = new BinaryReader(new MemoryStream(serialized));
                var fields = new byte[count][];
                for (var i = 0; i < count; i++) fields[i] = reader.ReadBytes(reader.ReadInt32());
                if (fields.Any(f => f.Length == 0) || reader.BaseStream.Position != serialized.Length) throw new EndOfStreamException();
                return fields;
            }
            catch (Exception e) when (e is EndOfStreamException or IOException or ArgumentException)
            {
                throw new InvalidKeyException("Malformed serialized record.");
            }
        }

        public static byte[] Int(long value) => BitConverter.GetBytes(value);
        public static long Long(byte[] field) => BitConverter.ToInt64(field);
    }

    public class IdentityKey
    {
        private static readonly byte[] AlternatePrefix = "libsignal-stand-in alternate identity"u8.ToArray();

        public IdentityKey(ecc.ECPublicKey publicKey) => this.publicKey = publicKey;
        public IdentityKey(byte[] bytes) : this(new ecc.ECPublicKey(bytes)) { }

        private readonly ecc.ECPublicKey publicKey;
        public ecc.ECPublicKey getPublicKey() => publicKey;
        public byte[] serialize() => publicKey.serialize();
        public string getFingerprint() => Convert.ToHexStringLower(serialize());

        public bool verifyAlternateIdentity(IdentityKey other, byte[] signature) =>
            publicKey.verifySignature([.. AlternatePrefix, .. other.serialize()], signature);

        internal static byte[] SignAlternate(ecc.ECPrivateKey key, IdentityKey other) => key.calculateSignature([.. AlternatePrefix, .. other.serialize()]);

        public override bool Equals(object? obj) => obj is IdentityKey other && publicKey.Equals(other.publicKey);
        public override int GetHashCode() => publicKey.GetHashCode();
    }

    public class IdentityKeyPair
    {
        private readonly IdentityKey publicKey;
        private readonly ecc.ECPrivateKey privateKey;

        public IdentityKeyPair(IdentityKey publicKey, ecc.ECPrivateKey privateKey)
        {
            this.publicKey = publicKey;
            this.privateKey = privateKey;
        }

        /// <summary>
        /// Reads two length-prefixed fields, public key then private key, not the protobuf record
        /// that real libsignal uses, so the two serialized forms do not interchange.
        /// </summary>
        public IdentityKeyPair(byte[] serialized)
        {
            var fields = Fields.Read(serialized, 2);
            publicKey = new IdentityKey(fields[0]);
            privateKey = new ecc.ECPrivateKey(fields[1]);
        }

        public static IdentityKeyPair generate()
        {
            var pair = ecc.ECKeyPair.generate();
            return new IdentityKeyPair(new IdentityKey(pair.getPublicKey()), pair.getPrivateKey());
        }

        public IdentityKey getPublicKey() => publicKey;
        public ecc.ECPrivateKey getPrivateKey() => privateKey;
        public byte[] serialize() => Fields.Write(publicKey.serialize(), privateKey.serialize());
        public byte[] signAlternateIdentity(IdentityKey other) => IdentityKey.SignAlternate(privateKey, other);
    }
}

namespace org.signal.libsignal.protocol.ecc
{
    internal static class Curve
    {
        public const byte DjbType = 0x05;
        public static readonly ECCurve P256 = ECCurve.NamedCurves.nistP256;

        public static ECParameters Private(byte[] d)
        {
            using var key = ECDiffieHellman.Create(new ECParameters { Curve = P256, D = d });
            return key.ExportParameters(true);
        }
    }

    public class ECPublicKey : IComparable<ECPublicKey>
    {
        private readonly byte[] point;

        public ECPublicKey(byte[] serialized)
        {
            // Only 65 bytes pass, the 0x05 type byte and a 64-byte P-256 point (X then Y); a real
            // libsignal key of this type serializes to 33 bytes.
            if (serialized.Length != 65 || serialized[0] != Curve.DjbType)
                throw new InvalidKeyException("Bad public key.");
            point = serialized[1..];
            try { using var check = ECDiffieHellman.Create(Parameters); }
            catch (CryptographicException) { throw new InvalidKeyException("The point is not on the curve."); }
        }

        internal ECPublicKey(ECPoint q) => point = [.. q.X!, .. q.Y!];

        internal ECParameters Parameters => new() { Curve = Curve.P256, Q = new ECPoint { X = point[..32], Y = point[32..] } };

        public static ECPublicKey fromPublicKeyBytes(byte[] bytes) => new([Curve.DjbType, .. bytes]);
        public byte[] serialize() => [Curve.DjbType, .. point];
        public byte[] getPublicKeyBytes() => (byte[])point.Clone();

        public bool verifySignature(byte[] message, byte[] signature)
        {
            using var ecdsa = ECDsa.Create(Parameters);
            return ecdsa.VerifyData(message, signature, HashAlgorithmName.SHA256);
        }

        public int compareTo(ECPublicKey another) => CompareTo(another);
        public int CompareTo(ECPublicKey? other) => Math.Sign(((ReadOnlySpan<byte>)point).SequenceCompareTo(other!.point));
        public override bool Equals(object? obj) => obj is ECPublicKey other && point.AsSpan().SequenceEqual(other.point);
        public override int GetHashCode() => BitConverter.ToInt32(point, 1);
    }

    public class ECPrivateKey
    {
        private readonly byte[] d;

        public ECPrivateKey(byte[] serialized)
        {
            if (serialized.Length != 32) throw new InvalidKeyException("Bad private key.");
            d = (byte[])serialized.Clone();
        }

        public static ECPrivateKey generate()
        {
            using var key = ECDiffieHellman.Create(Curve.P256);
            return new ECPrivateKey(key.ExportParameters(true).D!);
        }

        public byte[] serialize() => (byte[])d.Clone();
        public ECPublicKey publicKey() => new(Curve.Private(d).Q);

        public byte[] calculateSignature(byte[] message)
        {
            using var ecdsa = ECDsa.Create(Curve.Private(d));
            return ecdsa.SignData(message, HashAlgorithmName.SHA256);
        }

        public byte[] calculateAgreement(ECPublicKey publicKey)
        {
            using var mine = ECDiffieHellman.Create(Curve.Private(d));
            using var theirs = ECDiffieHellman.Create(publicKey.Parameters);
            return mine.DeriveRawSecretAgreement(theirs.PublicKey);
        }
    }

    public class ECKeyPair(ECPublicKey publicKey, ECPrivateKey privateKey)
    {
        public static ECKeyPair generate()
        {
            var privateKey = ECPrivateKey.generate();
            return new ECKeyPair(privateKey.publicKey(), privateKey);
        }

        public ECPublicKey getPublicKey() => publicKey;
        public ECPrivateKey getPrivateKey() => privateKey;
    }
}

namespace org.signal.libsignal.protocol.kem
{
    /// <summary>The only key type: named KYBER_1024 as in the real library, here a DH-based KEM over P-256.</summary>
    public sealed class KEMKeyType
    {
        public static readonly KEMKeyType KYBER_1024 = new("KYBER_1024", 8);

        private readonly string name;
        private readonly int type;
        private KEMKeyType(string name, int type) { this.name = name; this.type = type; }

        public int getType() => type;
        public override string ToString() => name;
    }

    public class KEMPublicKey
    {
        internal readonly ecc.ECPublicKey Key;

        public KEMPublicKey(byte[] serialized)
        {
            // A key here is the type byte plus a 64-byte P-256 point, 65 bytes in all, far fewer
            // than a real Kyber-1024 public key, which holds 1568 bytes after the type byte.
            if (serialized.Length == 0 || serialized[0] != KEMKeyType.KYBER_1024.getType()) throw new InvalidKeyException("Bad KEM public key.");
            Key = ecc.ECPublicKey.fromPublicKeyBytes(serialized[1..]);
        }

        internal KEMPublicKey(ecc.ECPublicKey key) => Key = key;

        public byte[] serialize() => [(byte)KEMKeyType.KYBER_1024.getType(), .. Key.getPublicKeyBytes()];

        /// <summary>A fresh ephemeral key: its public key is the ciphertext, the agreement the shared secret.</summary>
        internal (byte[] Ciphertext, byte[] Secret) Encapsulate()
        {
            var ephemeral = ecc.ECKeyPair.generate();
            var ciphertext = ephemeral.getPublicKey().serialize();
            return (ciphertext, KEMSecretKey.Derive(ephemeral.getPrivateKey().calculateAgreement(Key), ciphertext));
        }

        public override bool Equals(object? obj) => obj is KEMPublicKey other && Key.Equals(other.Key);
        public override int GetHashCode() => Key.GetHashCode();
    }

    public class KEMSecretKey
    {
        internal readonly ecc.ECPrivateKey Key;

        /// <summary>
        /// Takes a 32-byte P-256 private scalar, where a real Kyber-1024 secret key is thousands of
        /// bytes long.
        /// </summary>
        public KEMSecretKey(byte[] bytes) => Key = new ecc.ECPrivateKey(bytes);
        internal KEMSecretKey(ecc.ECPrivateKey key) => Key = key;

        public byte[] serialize() => Key.serialize();

        internal byte[] Decapsulate(byte[] ciphertext) => Derive(Key.calculateAgreement(new ecc.ECPublicKey(ciphertext)), ciphertext);

        internal static byte[] Derive(byte[] agreement, byte[] ciphertext) =>
            HKDF.DeriveKey(HashAlgorithmName.SHA256, agreement, 32, ciphertext, "libsignal-stand-in kem"u8.ToArray());
    }

    public class KEMKeyPair(KEMPublicKey publicKey, KEMSecretKey secretKey)
    {
        /// <summary>
        /// type is ignored and a P-256 pair is always made, while the real method generates a key
        /// of the requested type.
        /// </summary>
        public static KEMKeyPair generate(KEMKeyType type)
        {
            var pair = ecc.ECKeyPair.generate();
            return new KEMKeyPair(new KEMPublicKey(pair.getPublicKey()), new KEMSecretKey(pair.getPrivateKey()));
        }

        public KEMPublicKey getPublicKey() => publicKey;
        public KEMSecretKey getSecretKey() => secretKey;
    }
}
