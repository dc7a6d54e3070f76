/*
 * Builds a test device from an in-memory protocol store with a fresh identity. The store holds one
 * one-time EC prekey (id 11), one signed EC prekey (id 22) and one signed Kyber1024 prekey (id
 * 33), and the device has a bundle that publishes their public halves. A peer starts a session by
 * processing this bundle with the post-quantum ratchet on. The ids in the bundle must match the
 * stored ones so that decryption finds the private keys.
 */
using Org.Signal.Libsignal.Protocol;
using Org.Signal.Libsignal.Protocol.Ecc;
using Org.Signal.Libsignal.Protocol.Kem;
using Org.Signal.Libsignal.Protocol.State;
using Org.Signal.Libsignal.Protocol.State.Impl;

namespace Security.Tests.Binding;

/// <summary>A device's store with its identity and one prekey of each kind, and the bundle it publishes.</summary>
internal sealed class Device
{
    public Device(string name, int registrationId)
    {
        Address = new SignalProtocolAddress(name, 1);
        Identity = IdentityKeyPair.Generate();
        Store = new InMemorySignalProtocolStore(Identity, registrationId);
        var preKey = new PreKeyRecord(11, ECKeyPair.Generate());
        var signedPair = ECKeyPair.Generate();
        // Each signed prekey carries the identity key's signature over its serialized public key,
        // which is what a bundle's signature checks compare against.
        var signed = new SignedPreKeyRecord(22, 1000, signedPair, Identity.PrivateKey.CalculateSignature(signedPair.PublicKey.Serialize()));
        var kemPair = KEMKeyPair.Generate(KEMKeyType.Kyber1024);
        var kyber = new KyberPreKeyRecord(33, 1000, kemPair, Identity.PrivateKey.CalculateSignature(kemPair.PublicKey.Serialize()));
        Store.StorePreKey(preKey.Id, preKey);
        Store.StoreSignedPreKey(signed.Id, signed);
        Store.StoreKyberPreKey(kyber.Id, kyber);
        Bundle = new PreKeyBundle(registrationId, 1, preKey.Id, preKey.KeyPair.PublicKey, signed.Id, signedPair.PublicKey, signed.GetSignature(),
            Identity.PublicKey, kyber.Id, kemPair.PublicKey, kyber.GetSignature());
    }

    public SignalProtocolAddress Address { get; }
    public IdentityKeyPair Identity { get; }
    public InMemorySignalProtocolStore Store { get; }
    public PreKeyBundle Bundle { get; }

    public void StartSessionWith(Device peer) => new SessionBuilder(Store, peer.Address).Process(peer.Bundle, UsePqRatchet.Yes);
}
