/*
 * Tests group key handling across several signed-in clients. Rotating a group key raises its
 * server version while older messages stay readable, and a rotation can leave out one member. A
 * member who publishes a bundle after a send receives the key when the next message goes out. Keys
 * kept on disk let a client decrypt without signing in until that cache is cleared.
 */
using ChatClientAndroid;
using Xunit;

namespace Security.Tests.Client;

[Collection(nameof(ChatWorld))]
public class GroupKeyTests
{
    /// <summary>
    /// Returns null when the reader cannot decrypt, so tests can assert on both readable and
    /// unreadable messages.
    /// </summary>
    private static async Task<string?> TextAsync(ChatApp reader, int groupId, GroupTextSendResult sent) =>
        (await reader.Crypto.TryDecryptMessageAsync(groupId, sent.EncryptedMessage))?.Text;

    [Fact]
    public async Task Rotation_makes_a_new_version_and_earlier_messages_still_decrypt()
    {
        await using var world = await ChatWorld.StartAsync();
        var alice = await world.SignInAsync("alice");
        var bob = await world.SignInAsync("bob");
        var carol = await world.SignInAsync("carol");
        var group = alice.FindGroup(1)!;

        var first = await alice.Sender.SendTextAsync(group, "one");
        await alice.Crypto.RotateGroupKeyAsync(group);
        // One rotation moves the current version from 1 to 2.
        Assert.Equal(2, await alice.Api.GetAsync<int>(world.Url, "/api/groups/1/key/current-version"));
        var second = await alice.Sender.SendTextAsync(group, "two");
        // The envelope is JSON that names the key version it was sealed with.
        Assert.Contains("\"keyVersion\":2", second.EncryptedMessage);
        Assert.Equal(("one", "two"), (await TextAsync(bob, 1, first), await TextAsync(bob, 1, second)));

        await alice.Crypto.RotateGroupKeyExcludingAsync(group, carol.Login.UserId);
        var third = await alice.Sender.SendTextAsync(group, "not for carol");
        Assert.Equal("not for carol", await TextAsync(bob, 1, third));
        // Carol, left out of the newest key, cannot read the new message.
        Assert.Null(await TextAsync(carol, 1, third));
        // Carol still reads a version 2 message.
        Assert.Equal("two", await TextAsync(carol, 1, second));
    }

    [Fact]
    public async Task A_member_who_publishes_later_gets_the_key_on_the_next_send()
    {
        await using var world = await ChatWorld.StartAsync();
        var alice = await world.SignInAsync("alice");
        var group = alice.FindGroup(1)!;
        var early = await alice.Sender.SendTextAsync(group, "before bob");

        var bob = await world.SignInAsync("bob");
        // Bob published his bundle only after the first send, so he cannot read the early message
        // yet.
        Assert.Null(await TextAsync(bob, 1, early));
        var later = await alice.Sender.SendTextAsync(group, "after bob");

        // No rotation happened, so the version stays 1. Bob reads even the early message, because
        // the existing key reached him with the later send.
        Assert.Equal(1, await alice.Api.GetAsync<int>(world.Url, "/api/groups/1/key/current-version"));
        Assert.Equal(("before bob", "after bob"), (await TextAsync(bob, 1, early), await TextAsync(bob, 1, later)));
    }

    [Fact]
    public async Task Keys_survive_a_restart_and_a_cleared_cache_fetches_them_again()
    {
        await using var world = await ChatWorld.StartAsync();
        var alice = await world.SignInAsync("alice");
        var bob = await world.SignInAsync("bob");
        var sent = await alice.Sender.SendTextAsync(alice.FindGroup(2)!, "kept");
        Assert.Equal("kept", await TextAsync(bob, 2, sent));

        // A service without a sign-in can only use the keys kept in group-keys/{user}.json.
        var offline = new GroupCryptoService(new ApiClient(), world.Url, bob.Login.UserId, bob.Signal, bob.FindGroup);
        Assert.Equal("kept", (await offline.TryDecryptMessageAsync(2, sent.EncryptedMessage))!.Text);
        Assert.True(File.Exists(Path.Combine(ChatWorld.FilesDir, "group-keys", $"{bob.Login.UserId}.json")));

        offline.ClearGroupKeyCache(2);
        // Clearing the offline service's cache leaves it no key. Bob's signed-in service, checked
        // next, still decrypts.
        Assert.Null(await offline.TryDecryptMessageAsync(2, sent.EncryptedMessage));
        Assert.Equal("kept", await TextAsync(bob, 2, sent));

        alice.Crypto.ClearGroupKeyCache(2);
        // Alice's signed-in service reads the message again after its cache is cleared.
        Assert.Equal("kept", await TextAsync(alice, 2, sent));
    }
}
