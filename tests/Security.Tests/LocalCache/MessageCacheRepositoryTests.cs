/*
 * Tests for MessageCacheRepository over a fresh encrypted database: paging newest first,
 * attachments and reply previews, merging a later upsert that lacks data, conversation summaries,
 * conversation identity and deletion. GroupMessage is also used by the history archive tests to
 * build their messages. Upserting a message without first calling EnsureConversation still creates
 * its conversation, as several tests rely on.
 */
using LanroVex.LocalCache;
using Xunit;

namespace Security.Tests.LocalCache;

public class MessageCacheRepositoryTests
{
    private static MessageCacheRepository NewRepository() =>
        new(LocalCacheDatabase.Open("user", TempDir.New(), new FixedKeyProvider()));

    /// <summary>
    /// Timestamps fall on one fixed UTC day at 10:minute, so minute orders messages in time;
    /// groupId defaults to 5. The null-forgiving operator lets tests pass a null body.
    /// </summary>
    internal static CachedMessage GroupMessage(int id, string? body, int minute, IReadOnlyList<CachedAttachment>? attachments = null,
        CachedReplyPreview? replyTo = null, int groupId = 5) =>
        new(id, ConversationType.Group, null, groupId, 2, "bob", body!, false, null, 1,
            new DateTime(2026, 1, 1, 10, minute, 0, DateTimeKind.Utc), null, null, attachments, replyTo: replyTo);

    [Fact]
    public void Stored_messages_read_back_newest_first_with_attachments_reply_and_paging()
    {
        var repo = NewRepository();
        var cid = repo.EnsureConversation(ConversationType.Group, null, 5, "Team");
        repo.UpsertMessage(GroupMessage(10, "first", 1, [new CachedAttachment(100, "a.pdf", "application/pdf", 3, "/x/a.pdf", true)]));
        repo.UpsertMessages([GroupMessage(11, "second", 2, replyTo: new CachedReplyPreview(10, "bob", "first")), GroupMessage(12, "third", 3)]);

        // A limit of 2 over ids 10, 11 and 12 returns the two newest, 12 then 11.
        var page = repo.GetMessages(cid, 2);
        Assert.Equal([12, 11], page.Select(m => m.ServerMessageId));
        Assert.Equal(new CachedReplyPreview(10, "bob", "first"), page[1].ReplyTo);

        // beforeServerMessageId 11 returns only older messages, so just id 10 remains, with its
        // local path and flag preserved.
        var older = Assert.Single(repo.GetMessages(cid, 5, beforeServerMessageId: 11));
        Assert.Equal("first", older.Body);
        Assert.Equal(new CachedAttachment(100, "a.pdf", "application/pdf", 3, "/x/a.pdf", true), Assert.Single(older.Attachments!));

        var conversation = Assert.Single(repo.GetRecentConversations(10));
        // The summary follows the newest message: preview "third" and cursor 12.
        Assert.Equal((cid, "Team", "third", 12L), (conversation.ConversationId, conversation.Title, conversation.LastPreview, conversation.LastSyncedMessageId));
    }

    [Fact]
    public void A_later_upsert_with_null_text_keeps_the_cached_body_and_attachments()
    {
        var repo = NewRepository();
        repo.UpsertMessage(GroupMessage(10, "hello", 1, [new CachedAttachment(100, "a.jpg", "image/jpeg", 3)], new CachedReplyPreview(9, "al", "hi")));
        // The same id with a null body and no attachments or reply must not wipe what was stored
        // first.
        repo.UpsertMessage(GroupMessage(10, null, 1));

        // EnsureConversation returns the conversation the upsert created for group 5.
        var message = Assert.Single(repo.GetMessages(repo.EnsureConversation(ConversationType.Group, null, 5), 10));
        Assert.Equal("hello", message.Body);
        Assert.Equal(new CachedReplyPreview(9, "al", "hi"), message.ReplyTo);
        Assert.Single(message.Attachments!);
    }

    [Fact]
    public void A_late_older_message_does_not_move_the_conversation_summary_back()
    {
        var repo = NewRepository();
        repo.UpsertMessage(GroupMessage(20, "new", 5));
        // Message 19 at minute 1 arrives after message 20 at minute 5; the summary must keep
        // showing the newer one.
        repo.UpsertMessage(GroupMessage(19, "old", 1));
        Assert.Equal("new", Assert.Single(repo.GetRecentConversations(10)).LastPreview);
    }

    [Fact]
    public void EnsureConversation_keeps_one_row_per_peer_or_group_and_fills_only_a_missing_title()
    {
        var repo = NewRepository();
        var direct = repo.EnsureConversation(ConversationType.Direct, 3, null);
        // Same type and peer give the same id; the first call had no title, so "Carol" fills it
        // and the later "Other" is ignored.
        Assert.Equal(direct, repo.EnsureConversation(ConversationType.Direct, 3, null, "Carol"));
        Assert.Equal(direct, repo.EnsureConversation(ConversationType.Direct, 3, null, "Other"));
        // Group 3 gets its own row although the direct peer is also 3, so the type is part of the
        // match.
        var group = repo.EnsureConversation(ConversationType.Group, null, 3);
        Assert.NotEqual(direct, group);
        Assert.Equal("Carol", repo.GetExportSnapshot().Conversations.Single(c => c.ConversationId == direct).Title);
    }

    [Fact]
    public void UpsertConversations_overwrites_the_header_but_never_moves_the_cursor_back()
    {
        var repo = NewRepository();
        repo.UpsertMessage(GroupMessage(30, "x", 1));
        var time = new DateTime(2026, 2, 1, 0, 0, 0, DateTimeKind.Utc);
        // The conversation id 0 does not create a new row: the header is matched to the existing
        // group 5 conversation.
        repo.UpsertConversations([new CachedConversation(0, ConversationType.Group, null, 5, "Renamed", "av", 4, "p", time, 2, SyncState.GapDetected, time, "err")]);

        var conversation = Assert.Single(repo.GetExportSnapshot().Conversations);
        // Title, unread count, sync state and error are replaced, but the cursor stays at 30, set
        // by message 30.
        Assert.Equal(("Renamed", 4, 30L, SyncState.GapDetected, "err"),
            (conversation.Title, conversation.UnreadCount, conversation.LastSyncedMessageId, conversation.SyncState, conversation.LastSyncError));
    }

    [Fact]
    public void RemoveMessages_and_ClearAll_delete_rows_and_their_attachments()
    {
        var repo = NewRepository();
        repo.UpsertMessages([GroupMessage(1, "a", 1, [new CachedAttachment(7, "f", null, 1)]), GroupMessage(2, "b", 2)]);
        // Zero, a negative id and a repeated id are accepted without error; only message 1 is
        // removed.
        repo.RemoveMessages([1, 0, -3, 1]);
        Assert.Equal([2], repo.GetExportSnapshot().Messages.Select(m => m.ServerMessageId));

        // ClearAll empties conversations as well as messages.
        repo.ClearAll();
        var snapshot = repo.GetExportSnapshot();
        Assert.Empty(snapshot.Messages);
        Assert.Empty(snapshot.Conversations);
    }
}
