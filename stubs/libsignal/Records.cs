// Stand-in for the Java library libsignal: the prekey and session record classes, Java-side.
using org.signal.libsignal.protocol.ecc;
using org.signal.libsignal.protocol.kem;

namespace org.signal.libsignal.protocol.state
{
    public class PreKeyRecord
    {
        private readonly int id;
        private readonly ECKeyPair keyPair;

        public PreKeyRecord(int id, ECKeyPair keyPair) { this.id = id; this.keyPair = keyPair; }

        /// <summary>
        /// Reads this stub's own field layout as written by serialize below, not the protobuf
        /// record that libsignal stores, so bytes saved by the real library will not load here and
        /// bytes saved here will not load there.
        /// </summary>
        public PreKeyRecord(byte[] serialized)
        {
            var f = Fields.Read(serialized, 3);
            id = (int)Fields.Long(f[0]);
            keyPair = new ECKeyPair(new ECPublicKey(f[1]), new ECPrivateKey(f[2]));
        }

        public int getId() => id;
        public ECKeyPair getKeyPair() => keyPair;
        public byte[] serialize() => Fields.Write(Fields.Int(id), keyPair.getPublicKey().serialize(), keyPair.getPrivateKey().serialize());
    }

    public class SignedPreKeyRecord
    {
        private readonly int id;
        private readonly long timestamp;
        private readonly ECKeyPair keyPair;
        private readonly byte[] signature;

        public SignedPreKeyRecord(int id, long timestamp, ECKeyPair keyPair, byte[] signature)
        {
            this.id = id; this.timestamp = timestamp; this.keyPair = keyPair; this.signature = (byte[])signature.Clone();
        }

        public SignedPreKeyRecord(byte[] serialized)
        {
            var f = Fields.Read(serialized, 5);
            (id, timestamp) = ((int)Fields.Long(f[0]), Fields.Long(f[1]));
            keyPair = new ECKeyPair(new ECPublicKey(f[2]), new ECPrivateKey(f[3]));
            signature = f[4];
        }

        public int getId() => id;
        public long getTimestamp() => timestamp;
        public ECKeyPair getKeyPair() => keyPair;
        public byte[] getSignature() => (byte[])signature.Clone();
        public byte[] serialize() => Fields.Write(Fields.Int(id), Fields.Int(timestamp), keyPair.getPublicKey().serialize(),
            keyPair.getPrivateKey().serialize(), signature);
    }

    public class KyberPreKeyRecord
    {
        private readonly int id;
        private readonly long timestamp;
        private readonly KEMKeyPair keyPair;
        private readonly byte[] signature;

        public KyberPreKeyRecord(int id, long timestamp, KEMKeyPair keyPair, byte[] signature)
        {
            this.id = id; this.timestamp = timestamp; this.keyPair = keyPair; this.signature = (byte[])signature.Clone();
        }

        public KyberPreKeyRecord(byte[] serialized)
        {
            var f = Fields.Read(serialized, 5);
            (id, timestamp) = ((int)Fields.Long(f[0]), Fields.Long(f[1]));
            keyPair = new KEMKeyPair(new KEMPublicKey(f[2]), new KEMSecretKey(f[3]));
            signature = f[4];
        }

        public int getId() => id;
        public long getTimestamp() => timestamp;
        public KEMKeyPair getKeyPair() => keyPair;
        public byte[] getSignature() => (byte[])signature.Clone();
        public byte[] serialize() => Fields.Write(Fields.Int(id), Fields.Int(timestamp), keyPair.getPublicKey().serialize(),
            keyPair.getSecretKey().serialize(), signature);
    }
}
