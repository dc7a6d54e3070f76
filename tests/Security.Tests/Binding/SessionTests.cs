/*
 * Runs whole sessions between in-memory devices: one side processes the other's bundle, then a
 * SessionCipher on each side encrypts and decrypts. The tests check message types before and after
 * the first reply, and that one bundle serves several senders. They also check that tampered or
 * replayed ciphertext throws, that a forged bundle or a changed identity is refused, and that a
 * device can message itself.
 */
using System.Text;
using Org.Signal.Libsignal.Protocol;
using Org.Signal.Libsignal.Protocol.Ecc;
using Org.Signal.Libsignal.Protocol.Message;
using Org.Signal.Libsignal.Protocol.State;
using Xunit;

namespace Security.Tests.Binding;

public class SessionTests
{
    private static byte[] Text(string s) => Encoding.UTF8.GetBytes(s);

    /// <summary>
    /// Type 3 is a prekey message, which still carries the session setup and is decrypted with the
    /// post-quantum ratchet flag. Any other type is parsed as a plain SignalMessage. Serializing
    /// and reparsing gives the receiver only the bytes, as it would get them off the wire.
    /// </summary>
    private static string Decrypt(SessionCipher cipher, ICiphertextMessage message) => Encoding.UTF8.GetString(message.Type == 3
        ? cipher.Decrypt(new PreKeySignalMessage(message.Serialize()), UsePqRatchet.Yes)
        : cipher.Decrypt(new SignalMessage(message.Serialize())));

    [Fact]
    public void A_session_from_a_bundle_carries_messages_both_ways()
    {
        var alice = new Device("alice", 100);
        var bob = new Device("bob", 200);
        alice.StartSessionWith(bob);
        Assert.True(alice.Store.ContainsSession(bob.Address));

        var aliceCipher = new SessionCipher(alice.Store, bob.Address);
        var bobCipher = new SessionCipher(bob.Store, alice.Address);

        var first = aliceCipher.Encrypt(Text("hi bob"))!;
        var second = aliceCipher.Encrypt(Text("still there?"))!;
        // Until bob replies, each message alice sends is still a prekey message (type 3).
        Assert.Equal((3, 3), (first.Type, second.Type));
        Assert.Equal("hi bob", Decrypt(bobCipher, first));
        Assert.Equal("still there?", Decrypt(bobCipher, second));
        // Decrypting the prekey message gives bob alice's registration id, the 100 set in her
        // Device.
        Assert.Equal(100, bobCipher.RemoteRegistrationId);

        var reply = bobCipher.Encrypt(Text("hi alice"))!;
        // Bob's reply is a plain message (type 2), because he already holds the session set up by
        // alice's prekey message.
        Assert.Equal(2, reply.Type);
        Assert.Equal("hi alice", Decrypt(aliceCipher, reply));

        var after = aliceCipher.Encrypt(Text("good"))!;
        // Once alice has decrypted bob's reply, her next message is a plain type 2 as well.
        Assert.Equal(2, after.Type);
        Assert.Equal("good", Decrypt(bobCipher, after));
        Assert.Equal("again", Decrypt(aliceCipher, bobCipher.Encrypt(Text("again"))!));
    }

    [Fact]
    public void One_bundle_serves_every_sender_and_a_peer_that_never_answers()
    {
        var bob = new Device("bob", 200);
        var bobStore = bob.Store;
        foreach (var sender in new[] { new Device("alice", 100), new Device("carol", 300) })
        {
            sender.StartSessionWith(bob);
            var cipher = new SessionCipher(sender.Store, bob.Address);
            var bobCipher = new SessionCipher(bobStore, sender.Address);
            // Bob never replies, so every message from each sender stays type 3, and each one is
            // decrypted from the same published bundle.
            for (var i = 0; i < 3; i++)
            {
                var message = cipher.Encrypt(Text($"{sender.Address.Name} {i}"))!;
                Assert.Equal(3, message.Type);
                Assert.Equal($"{sender.Address.Name} {i}", Decrypt(bobCipher, message));
            }
        }
    }

    [Fact]
    public void A_tampered_or_replayed_message_fails()
    {
        var alice = new Device("alice", 100);
        var bob = new Device("bob", 200);
        alice.StartSessionWith(bob);
        var message = new SessionCipher(alice.Store, bob.Address).Encrypt(Text("secret"))!.Serialize();
        var bobCipher = new SessionCipher(bob.Store, alice.Address);

        var tampered = (byte[])message.Clone();
        // This flips one bit in the last bytes of a copy. The original stays intact for the later
        // decrypts.
        tampered[^3] ^= 0x40;
        Assert.ThrowsAny<Exception>(() => bobCipher.Decrypt(new PreKeySignalMessage(tampered), UsePqRatchet.Yes));

        // The failed tampered attempt must leave bob able to decrypt the genuine message.
        Assert.Equal("secret", Encoding.UTF8.GetString(bobCipher.Decrypt(new PreKeySignalMessage(message), UsePqRatchet.Yes)));
        // Decrypting the same bytes a second time throws, because the first decrypt used up that
        // message key.
        Assert.ThrowsAny<Exception>(() => bobCipher.Decrypt(new PreKeySignalMessage(message), UsePqRatchet.Yes));
    }

    [Fact]
    public void A_bundle_with_a_bad_signature_or_a_changed_identity_is_refused()
    {
        var alice = new Device("alice", 100);
        var bob = new Device("bob", 200);
        var b = bob.Bundle;
        // The forged bundle reuses bob's registration id, prekey ids and identity. Its prekeys are
        // fresh, its signed-prekey signature covers unrelated bytes, and its Kyber signature is
        // filler bytes, so the signature checks fail.
        var forged = new PreKeyBundle(200, 1, 11, ECKeyPair.Generate().PublicKey, 22, ECKeyPair.Generate().PublicKey,
            bob.Identity.PrivateKey.CalculateSignature(Text("something else")), bob.Identity.PublicKey, 33,
            Org.Signal.Libsignal.Protocol.Kem.KEMKeyPair.Generate(Org.Signal.Libsignal.Protocol.Kem.KEMKeyType.Kyber1024).PublicKey, new byte[64]);
        Assert.ThrowsAny<Exception>(() => new SessionBuilder(alice.Store, bob.Address).Process(forged, UsePqRatchet.Yes));
        // A refused bundle leaves no partial session behind.
        Assert.False(alice.Store.ContainsSession(bob.Address));

        alice.StartSessionWith(bob);
        // The impostor has bob's name, registration id and device but a new identity. Alice saved
        // bob's real identity when she started the first session, so the impostor's bundle is
        // refused.
        var impostor = new Device("bob", 200);
        Assert.ThrowsAny<Exception>(() => new SessionBuilder(alice.Store, bob.Address).Process(impostor.Bundle, UsePqRatchet.Yes));
        // The impostor's key is also not trusted for sending to bob's address.
        Assert.False(alice.Store.IsTrustedIdentity(bob.Address, impostor.Identity.PublicKey, IIdentityKeyStore.Direction.Sending));
    }

    [Fact]
    public void Encrypt_without_a_session_fails()
    {
        var alice = new Device("alice", 100);
        // Encrypting to an address that has no stored session throws instead of returning null.
        Assert.ThrowsAny<Exception>(() => new SessionCipher(alice.Store, new SignalProtocolAddress("nobody", 1)).Encrypt(Text("x")));
    }

    [Fact]
    public void A_device_can_write_to_itself_through_its_own_bundle()
    {
        var alice = new Device("alice", 100);
        // Processing its own bundle gives the device a session with its own address. One store
        // then plays both sides, and the second round trip shows that the shared state stays
        // usable.
        alice.StartSessionWith(alice);
        var cipher = new SessionCipher(alice.Store, alice.Address);

        Assert.Equal("note to self", Decrypt(cipher, cipher.Encrypt(Text("note to self"))!));
        Assert.Equal("again", Decrypt(cipher, cipher.Encrypt(Text("again"))!));
    }
}
