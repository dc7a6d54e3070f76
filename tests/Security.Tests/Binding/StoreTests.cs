/*
 * Checks the in-memory protocol store that the session tests rely on. It covers identity trust and
 * replacement per address, and loading and removing each prekey kind. It also covers restoring a
 * session from its serialized record into a new store, listing and deleting sessions by name and
 * device, and keeping sender keys by sender and distribution id.
 */
using System.Text;
using Java.Util;
using Org.Signal.Libsignal.Protocol;
using Org.Signal.Libsignal.Protocol.Groups.State;
using Org.Signal.Libsignal.Protocol.Message;
using Org.Signal.Libsignal.Protocol.State;
using Org.Signal.Libsignal.Protocol.State.Impl;
using Xunit;

namespace Security.Tests.Binding;

public class StoreTests
{
    [Fact]
    public void Identities_are_saved_trusted_and_replaced_per_address()
    {
        var store = new InMemorySignalProtocolStore(IdentityKeyPair.Generate(), 5);
        var address = new SignalProtocolAddress("bob", 1);
        var first = IdentityKeyPair.Generate().PublicKey;
        var second = IdentityKeyPair.Generate().PublicKey;

        Assert.Equal(5, store.LocalRegistrationId);
        Assert.Null(store.GetIdentity(address));
        // With nothing saved yet for the address, any key is trusted.
        Assert.True(store.IsTrustedIdentity(address, first, IIdentityKeyStore.Direction.Receiving));
        Assert.Equal(IIdentityKeyStore.IdentityChange.NewOrUnchanged, store.SaveIdentity(address, first));
        // Saving the same key again reports NewOrUnchanged, not ReplacedExisting.
        Assert.Equal(IIdentityKeyStore.IdentityChange.NewOrUnchanged, store.SaveIdentity(address, first));
        Assert.Equal(first.Serialize(), store.GetIdentity(address)!.Serialize());
        // Once a key is saved, a different key is untrusted until SaveIdentity replaces it.
        // SaveIdentity then reports ReplacedExisting, and the new key becomes trusted.
        Assert.False(store.IsTrustedIdentity(address, second, IIdentityKeyStore.Direction.Sending));
        Assert.Equal(IIdentityKeyStore.IdentityChange.ReplacedExisting, store.SaveIdentity(address, second));
        Assert.True(store.IsTrustedIdentity(address, second, IIdentityKeyStore.Direction.Sending));
    }

    [Fact]
    public void Prekeys_are_stored_loaded_and_removed_and_a_missing_one_throws()
    {
        var bob = new Device("bob", 2);
        Assert.True(bob.Store.ContainsPreKey(11));
        Assert.Equal(11, bob.Store.LoadPreKey(11).Id);
        bob.Store.RemovePreKey(11);
        Assert.False(bob.Store.ContainsPreKey(11));
        // Loading a removed prekey id throws instead of returning null.
        Assert.ThrowsAny<Exception>(() => bob.Store.LoadPreKey(11));

        Assert.Equal(22, Assert.Single(bob.Store.LoadSignedPreKeys()).Id);
        bob.Store.RemoveSignedPreKey(22);
        Assert.False(bob.Store.ContainsSignedPreKey(22));

        Assert.Equal(33, Assert.Single(bob.Store.LoadKyberPreKeys()).Id);
        Assert.False(bob.Store.HasKyberPreKeyBeenUsed(33));
        // Marking the Kyber prekey used only records that it was used; the record stays in the
        // store.
        bob.Store.MarkKyberPreKeyUsed(33);
        Assert.True(bob.Store.HasKyberPreKeyBeenUsed(33));
        Assert.True(bob.Store.ContainsKyberPreKey(33));
    }

    [Fact]
    public void A_session_survives_a_restart_through_its_serialized_record()
    {
        var alice = new Device("alice", 1);
        var bob = new Device("bob", 2);
        alice.StartSessionWith(bob);
        // The session is saved before alice sends anything, so the restored store's first message
        // is still a prekey message and bob decrypts it as one.
        var saved = alice.Store.LoadSession(bob.Address).Serialize();

        // The restarted store reuses alice's identity and registration id, and only the session
        // record carries over.
        var restarted = new InMemorySignalProtocolStore(alice.Identity, 1);
        restarted.StoreSession(bob.Address, new SessionRecord(saved));
        var message = new SessionCipher(restarted, bob.Address).Encrypt(Encoding.UTF8.GetBytes("after restart"))!;
        Assert.Equal("after restart", Encoding.UTF8.GetString(
            new SessionCipher(bob.Store, alice.Address).Decrypt(new PreKeySignalMessage(message.Serialize()), UsePqRatchet.Yes)));
    }

    [Fact]
    public void Sessions_are_listed_per_device_and_deleted()
    {
        var alice = new Device("alice", 1);
        var bob = new Device("bob", 2);
        var bobTablet = new SignalProtocolAddress("bob", 2);
        alice.StartSessionWith(bob);
        // The same bundle, processed for bob's device 2, gives alice a second session, stored
        // under the address passed to SessionBuilder.
        new SessionBuilder(alice.Store, bobTablet).Process(bob.Bundle, UsePqRatchet.Yes);

        // Sub-device sessions leave out device 1, so only the tablet's id 2 is listed.
        Assert.Equal([2], alice.Store.GetSubDeviceSessions("bob")!.Select(id => id.IntValue()));
        Assert.Equal(2, alice.Store.LoadExistingSessions([bob.Address, bobTablet]).Count);
        // Asking for an address that has no session throws rather than returning a shorter list.
        Assert.ThrowsAny<Exception>(() => alice.Store.LoadExistingSessions([new SignalProtocolAddress("carol", 1)]));

        alice.Store.DeleteSession(bobTablet);
        Assert.False(alice.Store.ContainsSession(bobTablet));
        Assert.True(alice.Store.ContainsSession(bob.Address));
        // DeleteAllSessions removes the remaining session stored under the name bob.
        alice.Store.DeleteAllSessions("bob");
        Assert.False(alice.Store.ContainsSession(bob.Address));
    }

    [Fact]
    public void Sender_keys_are_kept_per_sender_and_distribution()
    {
        var store = new InMemorySignalProtocolStore(IdentityKeyPair.Generate(), 1);
        var sender = new SignalProtocolAddress("bob", 1);
        var distribution = UUID.RandomUUID();
        // The store keeps the record and returns the same three bytes when it is serialized again.
        store.StoreSenderKey(sender, distribution, new SenderKeyRecord(new byte[] { 1, 2, 3 }));

        Assert.Equal(new byte[] { 1, 2, 3 }, store.LoadSenderKey(sender, distribution).Serialize());
        // The same sender with another distribution id finds nothing, and the result is null.
        Assert.Null(store.LoadSenderKey(sender, UUID.RandomUUID()));
    }
}
