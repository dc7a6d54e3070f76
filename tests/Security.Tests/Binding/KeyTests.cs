/*
 * Exercises key material from the bound library. Identity pairs serialize and restore, EC
 * signatures verify only for their own message and key, and agreement gives both sides one secret.
 * Public keys compare consistently, and the three prekey record kinds round-trip through their
 * bytes with ids, timestamps and signatures intact. Malformed key bytes throw at construction.
 */
using System.Text;
using Org.Signal.Libsignal.Protocol;
using Org.Signal.Libsignal.Protocol.Ecc;
using Org.Signal.Libsignal.Protocol.Kem;
using Org.Signal.Libsignal.Protocol.State;
using Xunit;

namespace Security.Tests.Binding;

public class KeyTests
{
    [Fact]
    public void IdentityKeyPair_generates_and_round_trips_through_serialize()
    {
        var pair = IdentityKeyPair.Generate();
        var restored = new IdentityKeyPair(pair.Serialize());

        // Both halves are compared through their serialized bytes, since the restored pair is a
        // new object.
        Assert.Equal(pair.PublicKey.Serialize(), restored.PublicKey.Serialize());
        Assert.Equal(pair.PrivateKey.Serialize(), restored.PrivateKey.Serialize());
        Assert.Equal(pair.PublicKey.Serialize(), new IdentityKey(pair.PublicKey.Serialize()).Serialize());
        // Two generated identities differ, so each Generate call yields new key material.
        Assert.NotEqual(pair.PublicKey.Serialize(), IdentityKeyPair.Generate().PublicKey.Serialize());
    }

    [Fact]
    public void Signatures_verify_only_for_their_message_and_key()
    {
        var pair = ECKeyPair.Generate();
        var message = Encoding.UTF8.GetBytes("hello");
        var signature = pair.PrivateKey.CalculateSignature(message);

        Assert.True(pair.PublicKey.VerifySignature(message, signature));
        // Changing the case of one letter alters one byte of the message, and that is enough for
        // verification to return false.
        Assert.False(pair.PublicKey.VerifySignature(Encoding.UTF8.GetBytes("hellO"), signature));
        Assert.False(ECKeyPair.Generate().PublicKey.VerifySignature(message, signature));
    }

    [Fact]
    public void Agreement_gives_both_sides_the_same_secret_and_keys_compare()
    {
        var alice = ECKeyPair.Generate();
        var bob = ECKeyPair.Generate();

        var secret = alice.PrivateKey.CalculateAgreement(bob.PublicKey);
        Assert.Equal(secret, bob.PrivateKey.CalculateAgreement(alice.PublicKey));
        // A third key gives a different secret, so the shared value depends on both keys of the
        // pair.
        Assert.NotEqual(secret, alice.PrivateKey.CalculateAgreement(ECKeyPair.Generate().PublicKey));

        // A key rebuilt from its own bytes compares as 0.
        Assert.Equal(0, alice.PublicKey.CompareTo(new ECPublicKey(alice.PublicKey.Serialize())));
        // CompareTo is antisymmetric: swapping the operands flips the sign. The next line checks
        // that distinct keys never compare as 0.
        Assert.Equal(-alice.PublicKey.CompareTo(bob.PublicKey), bob.PublicKey.CompareTo(alice.PublicKey));
        Assert.NotEqual(0, alice.PublicKey.CompareTo(bob.PublicKey));
    }

    [Fact]
    public void Prekey_records_serialize_and_read_back()
    {
        var identity = IdentityKeyPair.Generate();
        var preKey = new PreKeyRecord(7, ECKeyPair.Generate());
        var signedPair = ECKeyPair.Generate();
        var signed = new SignedPreKeyRecord(3, 1234, signedPair, identity.PrivateKey.CalculateSignature(signedPair.PublicKey.Serialize()));
        var kemPair = KEMKeyPair.Generate(KEMKeyType.Kyber1024);
        var kyber = new KyberPreKeyRecord(9, 5678, kemPair, identity.PrivateKey.CalculateSignature(kemPair.PublicKey.Serialize()));

        var preKeyBack = new PreKeyRecord(preKey.Serialize());
        Assert.Equal(7, preKeyBack.Id);
        Assert.Equal(preKey.KeyPair.PublicKey.Serialize(), preKeyBack.KeyPair.PublicKey.Serialize());

        var signedBack = new SignedPreKeyRecord(signed.Serialize());
        // Timestamps are longs, so 1234L makes the tuple types match for Assert.Equal.
        Assert.Equal((3, 1234L), (signedBack.Id, signedBack.Timestamp));
        // identity.PublicKey is the IdentityKey, and its PublicKey is the EC key that checks the
        // signature made over the prekey's serialized public key. This shows the signature
        // survives the round trip.
        Assert.True(identity.PublicKey.PublicKey.VerifySignature(signedBack.KeyPair.PublicKey.Serialize(), signedBack.GetSignature()));

        var kyberBack = new KyberPreKeyRecord(kyber.Serialize());
        Assert.Equal((9, 5678L), (kyberBack.Id, kyberBack.Timestamp));
        Assert.Equal(kemPair.PublicKey.Serialize(), kyberBack.KeyPair.PublicKey.Serialize());
        Assert.True(identity.PublicKey.PublicKey.VerifySignature(kyberBack.KeyPair.PublicKey.Serialize(), kyberBack.GetSignature()));
    }

    [Fact]
    public void Malformed_key_bytes_are_refused()
    {
        // Four bytes are too few for a serialized EC public key, so the constructor throws instead
        // of returning a key.
        Assert.ThrowsAny<Exception>(() => new ECPublicKey(new byte[] { 5, 1, 2, 3 }));
        Assert.ThrowsAny<Exception>(() => new IdentityKeyPair(new byte[] { 1, 2, 3 }));
    }
}
