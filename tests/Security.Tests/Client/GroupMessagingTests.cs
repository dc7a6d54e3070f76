/*
 * Covers group messages end to end through signed-in clients. A text with a reply preview decrypts
 * for each member and lands in the sender's local cache. A reply builds its preview from a cached
 * message, and image and file attachments are uploaded encrypted and decrypt to their bytes.
 * Malformed or mismatched content yields null instead of throwing, and IsGroupEncrypted needs both
 * the flag and the protocol name.
 */
using ChatClientAndroid;
using LanroVex.LocalCache;
using Xunit;

namespace Security.Tests.Client;

[Collection(nameof(ChatWorld))]
public class GroupMessagingTests
{
    [Fact]
    public async Task A_group_text_is_shared_with_every_member_and_cached_by_its_sender()
    {
        await using var world = await ChatWorld.StartAsync();
        var alice = await world.SignInAsync("alice");
        var bob = await world.SignInAsync("bob");
        var carol = await world.SignInAsync("carol");
        // The preview travels inside the encrypted message and comes back equal at bob's end.
        var reply = new ReplyPreview(7, "bob", "earlier");

        var sent = await alice.Sender.SendTextAsync(alice.FindGroup(1)!, "hello", reply);

        // The first send in a group sets key version 1.
        Assert.Equal(1, await alice.Api.GetAsync<int>(world.Url, "/api/groups/1/key/current-version"));
        var atBob = await bob.Crypto.TryDecryptMessageAsync(1, sent.EncryptedMessage);
        Assert.Equal(("hello", reply), (atBob!.Text, atBob.ReplyTo));
        Assert.Equal("hello", (await carol.Crypto.TryDecryptMessageAsync(1, sent.EncryptedMessage))!.Text);
        // ReadGroupAsync formats a message as sender and text, with a reply shown as "(re #id
        // sender: text)".
        Assert.Equal(["alice: hello (re #7 bob: earlier)"], await bob.ReadGroupAsync(bob.FindGroup(1)!));

        // The sender caches its own message under the group's conversation, with the server id,
        // body and its own user id.
        var cached = Assert.Single(alice.Cache.GetMessages(alice.Cache.EnsureConversation(ConversationType.Group, null, 1), 10));
        Assert.Equal((sent.Response.MessageId, "hello", (int?)alice.Login.UserId), (cached.ServerMessageId, cached.Body, cached.SenderId));
    }

    [Fact]
    public async Task A_reply_carries_the_cached_message_as_its_preview()
    {
        await using var world = await ChatWorld.StartAsync();
        var alice = await world.SignInAsync("alice");
        var bob = await world.SignInAsync("bob");
        var hello = await alice.Sender.SendTextAsync(alice.FindGroup(2)!, "hello");
        // Bob reads the group first, so hello is in his cache for ReplyAsync to build the preview
        // from.
        await bob.ReadGroupAsync(bob.FindGroup(2)!);

        var answer = await bob.ReplyAsync(bob.FindGroup(2)!, hello.Response.MessageId, "sure");

        // Index 1 is bob's reply, which follows hello in alice's view of the group.
        Assert.Equal($"bob: sure (re #{hello.Response.MessageId} alice: hello)", (await alice.ReadGroupAsync(alice.FindGroup(2)!))[1]);
        // An id past the latest message is not in bob's cache, so the reply is refused with
        // InvalidOperationException.
        await Assert.ThrowsAsync<InvalidOperationException>(() => bob.ReplyAsync(bob.FindGroup(2)!, answer.Response.MessageId + 1, "no"));
    }

    [Fact]
    public async Task Images_and_files_decrypt_to_their_original_bytes()
    {
        await using var world = await ChatWorld.StartAsync();
        var alice = await world.SignInAsync("alice");
        var bob = await world.SignInAsync("bob");
        var image = Path.Combine(ChatWorld.FilesDir, "picture.jpg");
        var document = Path.Combine(ChatWorld.FilesDir, "notes.pdf");
        // The image is 5000 bytes counting 0 to 255 over and over, so the decrypted bytes are
        // checked for order and not only for length.
        await File.WriteAllBytesAsync(image, Enumerable.Range(0, 5000).Select(i => (byte)i).ToArray());
        await File.WriteAllTextAsync(document, "plans");

        // The caption is trimmed before sending, so bob reads "look".
        var sentImage = await alice.Sender.SendImageAsync(alice.FindGroup(2)!, image, "  look  ");
        var sentFile = await alice.Sender.SendFileAsync(alice.FindGroup(2)!, document, "notes.pdf", null);
        Assert.Equal("look", (await bob.Crypto.TryDecryptMessageAsync(2, sentImage.EncryptedMessage))!.Text);

        var messages = await bob.Api.GetAsync<List<MessageItem>>(world.Url, "/api/messages/group/2");
        foreach (var (sent, original, contentType) in new[] { (sentImage, image, "image/jpeg"), (sentFile, document, "application/pdf") })
        {
            var item = messages.Single(m => m.MessageId == sent.Response.MessageId);
            var downloaded = await bob.Api.GetBytesAsync(world.Url, $"/api/attachments/{Assert.Single(item.Attachments!).AttachmentId}");
            // The bytes stored on the server differ from the file, so the attachment was uploaded
            // encrypted. The message content then supplies what is needed to decrypt it.
            Assert.NotEqual(await File.ReadAllBytesAsync(original), downloaded);
            Assert.Equal(await File.ReadAllBytesAsync(original), await bob.Crypto.TryDecryptAttachmentAsync(2, item.MessageContent, downloaded));
            Assert.Equal(contentType, (await bob.Crypto.TryDecryptMessageAsync(2, item.MessageContent))!.Attachment!.ContentType);

            // After one flipped bit the attachment no longer decrypts, and the result is null
            // rather than altered bytes.
            downloaded[0] ^= 1;
            Assert.Null(await bob.Crypto.TryDecryptAttachmentAsync(2, item.MessageContent, downloaded));
        }
    }

    [Fact]
    public async Task Content_that_is_not_a_group_message_reads_as_null()
    {
        await using var world = await ChatWorld.StartAsync();
        var alice = await world.SignInAsync("alice");
        var sent = await alice.Sender.SendTextAsync(alice.FindGroup(2)!, "hi");
        var envelope = System.Text.Json.JsonSerializer.Deserialize<GroupEncryptedEnvelope>(sent.EncryptedMessage,
            System.Text.Json.JsonSerializerOptions.Web)!;

        // Text that is not JSON yields null rather than throwing.
        Assert.Null(await alice.Crypto.TryDecryptMessageAsync(2, "not json"));
        // The same envelope read as group 99 yields null.
        Assert.Null(await alice.Crypto.TryDecryptMessageAsync(99, sent.EncryptedMessage));
        // An envelope naming a key version that was never created yields null.
        Assert.Null(await alice.Crypto.TryDecryptMessageAsync(2, System.Text.Json.JsonSerializer.Serialize(envelope with { KeyVersion = 5 },
            System.Text.Json.JsonSerializerOptions.Web)));
        // A changed tag fails to decrypt.
        Assert.Null(await alice.Crypto.TryDecryptMessageAsync(2, System.Text.Json.JsonSerializer.Serialize(envelope with { Tag = envelope.Nonce + "AAAA" },
            System.Text.Json.JsonSerializerOptions.Web)));
        // Attachment decryption also yields null for bytes that do not belong to the message.
        Assert.Null(await alice.Crypto.TryDecryptAttachmentAsync(2, sent.EncryptedMessage, [1, 2, 3]));
    }

    /// <summary>
    /// The protocol name matches regardless of case. A false flag or a null protocol gives false.
    /// </summary>
    [Theory]
    [InlineData(true, "chatcore-group-aes-gcm-v1", true)]
    [InlineData(true, "CHATCORE-GROUP-AES-GCM-V1", true)]
    [InlineData(false, "chatcore-group-aes-gcm-v1", false)]
    [InlineData(true, null, false)]
    public void IsGroupEncrypted_needs_the_flag_and_the_protocol(bool isEncrypted, string? protocol, bool expected) =>
        Assert.Equal(expected, GroupCryptoService.IsGroupEncrypted(isEncrypted, protocol));
}
