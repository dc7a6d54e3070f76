/*
 * Keeps a local SQLite cache of conversations, messages and attachment metadata on the connection
 * that LocalCacheDatabase supplies. Every public method takes one lock. The batch writers also
 * open a transaction and record it in _currentTx, and NewCommand attaches it to each new command,
 * so helpers such as EnsureConversation, ReplaceAttachments and LastInsertRowId join that
 * transaction. A message upsert first resolves or creates its conversation row, then writes the
 * message, replaces its attachments and advances the conversation summary. Reads build rows
 * through MapMessage and ReadDate, then merge in attachments loaded by one batched query keyed by
 * server message id. Dates are stored as UTC round-trip strings by IsoOrNull and parsed back by
 * ReadDate.
 */
using System.Globalization;
using Microsoft.Data.Sqlite;

namespace LanroVex.LocalCache;

/// <summary>
/// CRUD repository for the local message cache.
///
/// <para>
/// All public methods are <c>lock</c>-guarded to ensure correct multi-thread access.
/// Bulk upserts use a single transaction. Reads return materialized lists to avoid
/// holding the connection across consumer-side enumeration.
/// </para>
/// </summary>
public sealed class MessageCacheRepository
{
    /// <summary>
    /// Owns the shared connection that every command built by this repository runs on.
    /// </summary>
    private readonly LocalCacheDatabase _db;
    /// <summary>
    /// Set by the batch writers for the life of their transaction and cleared in a finally block.
    /// NewCommand copies it onto each command because Microsoft.Data.Sqlite refuses to execute a
    /// command that lacks the pending transaction on a connection that has one. RemoveMessages
    /// leaves it null and attaches its transaction by hand.
    /// </summary>
    private SqliteTransaction? _currentTx;
    /// <summary>
    /// Monitor locks are reentrant, so a locked method such as UpsertConversations can call
    /// EnsureConversation, which takes the same lock, without deadlocking. The lock also stops
    /// another thread from inserting between an INSERT and the last_insert_rowid read that follows
    /// it.
    /// </summary>
    private readonly object _gate = new();

    public MessageCacheRepository(LocalCacheDatabase db)
    {
        _db = db;
    }

    private SqliteConnection Conn => _db.Connection;

    /// <summary>
    /// Create a <see cref="SqliteCommand"/> that is already enlisted in the current
    /// transaction (if one is active).  Callers must dispose the command.
    /// </summary>
    private SqliteCommand NewCommand()
    {
        var cmd = _db.Connection.CreateCommand();
        // The transaction is read when the command is created, so the command only joins a batch
        // that is already under way at that moment.
        cmd.Transaction = _currentTx;
        return cmd;
    }

    // ── Conversation ────────────────────────────────────────────────────────

    /// <summary>
    /// Upsert a DM or group conversation header so messages can be
    /// stored with a valid conversation_id foreign key.
    /// Returns the conversation_id.
    /// </summary>
    public int EnsureConversation(
        ConversationType conversationType,
        int? otherUserId,
        int? groupId,
        string? title = null)
    {
        // Looks up an existing row first and inserts only on a miss, so repeated calls with the
        // same peer or group return the same local id.
        lock (_gate)
        {
            // DM: look up by other_user_id alone
            // Group: look up by group_id alone
            using (var cmd = NewCommand())
            {
                // Any type other than Direct takes the group path and ignores otherUserId in the
                // lookup.
                if (conversationType == ConversationType.Direct)
                {
                    cmd.CommandText =
                        "SELECT conversation_id FROM conversations WHERE conversation_type=0 AND other_user_id=$o;";
                    // With a null id the comparison becomes other_user_id=NULL, which is never
                    // true in SQL, so no row is found and the insert path runs. The group branch
                    // behaves the same way for a null groupId.
                    cmd.Parameters.AddWithValue("$o", (object?)otherUserId ?? DBNull.Value);
                }
                else
                {
                    cmd.CommandText =
                        "SELECT conversation_id FROM conversations WHERE conversation_type=1 AND group_id=$g;";
                    cmd.Parameters.AddWithValue("$g", (object?)groupId ?? DBNull.Value);
                }

                var existing = cmd.ExecuteScalar();
                // ExecuteScalar returns null when no row matches, and DBNull when the column value
                // is NULL; both count as a miss.
                if (existing is not null && existing != DBNull.Value)
                {
                    var id = Convert.ToInt32(existing);
                    // Update title if a new one was provided
                    if (!string.IsNullOrWhiteSpace(title))
                    {
                        using var update = NewCommand();
                        // Only fills a blank title and never replaces a set one. A stored empty
                        // title plus the argument "Team" becomes "Team", while a stored "Ops"
                        // stays "Ops".
                        update.CommandText =
                            "UPDATE conversations SET title=$title WHERE conversation_id=$cid " +
                            "AND (title IS NULL OR title='');";
                        update.Parameters.AddWithValue("$title", title);
                        update.Parameters.AddWithValue("$cid", id);
                        update.ExecuteNonQuery();
                    }
                    return id;
                }
            }

            // Insert new conversation
            using (var ins = NewCommand())
            {
                // Both id columns are written as given, NULL where absent, together with the
                // enum's integer value as the type.
                ins.CommandText =
                    "INSERT INTO conversations(conversation_type, other_user_id, group_id, title)" +
                    "                                   VALUES($t,$o,$g,$title);";
                ins.Parameters.AddWithValue("$t", (int)conversationType);
                ins.Parameters.AddWithValue("$o", (object?)otherUserId ?? DBNull.Value);
                ins.Parameters.AddWithValue("$g", (object?)groupId ?? DBNull.Value);
                ins.Parameters.AddWithValue("$title", (object?)title ?? DBNull.Value);
                ins.ExecuteNonQuery();
            }

            // Get new row id
            return LastInsertRowId();
        }
    }

    public void UpsertConversations(IEnumerable<CachedConversation> conversations)
    {
        lock (_gate)
        {
            // One transaction covers the whole batch. If any statement throws, Commit is skipped
            // and disposing the transaction rolls back every row written so far.
            using var tx = Conn.BeginTransaction();
            _currentTx = tx;
            try
            {
                foreach (var conversation in conversations)
                {
                    // Runs inside this batch's transaction through _currentTx, so a conversation
                    // it inserts is rolled back with the rest if the batch fails.
                    var localId = EnsureConversation(
                        conversation.ConversationType,
                        conversation.OtherUserId,
                        conversation.GroupId,
                        conversation.Title);
                    using var cmd = NewCommand();
                    cmd.Transaction = tx;
                    // Unlike EnsureConversation, this overwrites the title and every summary field
                    // with the incoming values, nulls included. Only the sync cursor moves one
                    // way, through SQLite's two-argument MAX: a stored 120 and an incoming 90
                    // keeps 120.
                    cmd.CommandText =
                        "UPDATE conversations " +
                        "SET title=$title, avatar_ref=$avatar, unread_count=$unread, " +
                        "last_preview=$preview, last_message_at=$lastMessageAt, " +
                        "last_synced_message_id=MAX(last_synced_message_id, $cursor), " +
                        "sync_state=$syncState, last_sync_at=$lastSyncAt, " +
                        "last_sync_error=$lastSyncError " +
                        "WHERE conversation_id=$cid;";
                    cmd.Parameters.AddWithValue("$title", conversation.Title ?? (object)DBNull.Value);
                    cmd.Parameters.AddWithValue("$avatar", conversation.AvatarRef ?? (object)DBNull.Value);
                    cmd.Parameters.AddWithValue("$unread", conversation.UnreadCount);
                    cmd.Parameters.AddWithValue("$preview", conversation.LastPreview ?? (object)DBNull.Value);
                    cmd.Parameters.AddWithValue("$lastMessageAt", IsoOrNull(conversation.LastMessageAt));
                    cmd.Parameters.AddWithValue("$cursor", conversation.LastSyncedMessageId);
                    cmd.Parameters.AddWithValue("$syncState", (int)conversation.SyncState);
                    cmd.Parameters.AddWithValue("$lastSyncAt", IsoOrNull(conversation.LastSyncAt));
                    cmd.Parameters.AddWithValue("$lastSyncError", conversation.LastSyncError ?? (object)DBNull.Value);
                    cmd.Parameters.AddWithValue("$cid", localId);
                    cmd.ExecuteNonQuery();
                }
                tx.Commit();
            }
            finally
            {
                // Clearing the field in finally means that, after a failure, later commands are
                // not enlisted in a transaction that has already been disposed.
                _currentTx = null;
            }
        }
    }

    public List<CachedConversation> GetRecentConversations(int take)
    {
        lock (_gate)
        {
            var result = new List<CachedConversation>();
            using var cmd = NewCommand();
            // The inner join picks each conversation's newest message by server_message_id, so a
            // conversation with no cached message is left out. The preview falls back from the
            // stored preview to that message's body, then to a placeholder when it is encrypted.
            // Ties on activity time are broken by the higher conversation_id.
            cmd.CommandText = """
                SELECT c.conversation_id, c.conversation_type, c.other_user_id, c.group_id, c.title,
                       c.avatar_ref, c.unread_count,
                       COALESCE(NULLIF(c.last_preview, ''), NULLIF(m.body, ''), CASE WHEN m.is_encrypted=1 THEN '[encrypted message]' ELSE '' END) AS preview,
                       COALESCE(c.last_message_at, m.sent_at) AS activity_at,
                       MAX(c.last_synced_message_id, m.server_message_id),
                       c.sync_state, c.last_sync_at, c.last_sync_error
                FROM conversations c
                JOIN messages m ON m.message_id = (
                    SELECT latest.message_id
                    FROM messages latest
                    WHERE latest.conversation_id = c.conversation_id
                    ORDER BY latest.server_message_id DESC
                    LIMIT 1)
                WHERE COALESCE(c.last_message_at, m.sent_at) IS NOT NULL
                ORDER BY activity_at DESC, c.conversation_id DESC
                LIMIT $take;
                """;
            // SQLite treats a negative LIMIT as no upper bound, so only a value of zero or more
            // caps the result.
            cmd.Parameters.AddWithValue("$take", take);
            using var r = cmd.ExecuteReader();
            // Columns are read by position and must match the SELECT order. Index 9 is the larger
            // of the stored cursor and the newest server message id.
            while (r.Read())
                result.Add(new CachedConversation(r.GetInt32(0), (ConversationType)r.GetInt32(1),
                    r.IsDBNull(2) ? null : r.GetInt32(2), r.IsDBNull(3) ? null : r.GetInt32(3), r.IsDBNull(4) ? null : r.GetString(4),
                    r.IsDBNull(5) ? null : r.GetString(5), r.GetInt32(6),
                    r.IsDBNull(7) ? null : r.GetString(7), ReadDate(r, 8), r.GetInt64(9), (SyncState)r.GetInt32(10),
                    ReadDate(r, 11), r.IsDBNull(12) ? null : r.GetString(12)));
            return result;
        }
    }

    // ── Messages ─────────────────────────────────────────────────────────────

    /// <summary>
    /// Upsert a batch of <see cref="CachedMessage"/> rows in a single atomic transaction.
    /// Conflict on <c>server_message_id</c> → update all mutable fields.
    /// </summary>
    public void UpsertMessages(IEnumerable<CachedMessage> messages)
    {
        // The whole batch commits or rolls back together, because an exception skips Commit and
        // disposing the transaction undoes the partial writes.
        lock (_gate)
        {
            using var tx = Conn.BeginTransaction();
            _currentTx = tx;
            try
            {
                // Each message resolves its conversation, writes its row, attachments and summary
                // through UpsertOne, all in this transaction.
                foreach (var msg in messages)
                    UpsertOne(tx, msg);

                tx.Commit();
            }
            finally
            {
                _currentTx = null;
            }
        }
    }

    /// <summary>Convenience overload for a single message (used by incremental sync).</summary>
    public void UpsertMessage(CachedMessage message)
    {
        // Uses its own transaction so that UpsertOne, which expects one, keeps the message,
        // attachment and summary writes atomic even for a single message.
        lock (_gate)
        {
            using var tx = Conn.BeginTransaction();
            _currentTx = tx;
            try
            {
                UpsertOne(tx, message);
                tx.Commit();
            }
            finally
            {
                _currentTx = null;
            }
        }
    }

    public void RemoveMessages(IEnumerable<int> serverMessageIds)
    {
        // Drops non-positive ids and duplicates before locking. For example, input 5, 5, -1, 0, 7
        // deletes only 5 and 7, and an input left empty returns without touching the database.
        var ids = serverMessageIds.Where(id => id > 0).Distinct().ToList();
        if (ids.Count == 0) return;

        lock (_gate)
        {
            using var tx = Conn.BeginTransaction();
            foreach (var id in ids)
            {
                using var cmd = NewCommand();
                // _currentTx is not set in this method, so NewCommand leaves Transaction null and
                // it must be assigned here.
                cmd.Transaction = tx;
                cmd.CommandText = "DELETE FROM messages WHERE server_message_id=$sid;";
                cmd.Parameters.AddWithValue("$sid", id);
                cmd.ExecuteNonQuery();
            }
            tx.Commit();
        }
    }

    // Must be called inside a transaction (via a SqliteCommand that belongs to it)
    private void UpsertOne(SqliteTransaction tx, CachedMessage m)
    {
        // No title is passed here, so an existing conversation's title is left untouched and a new
        // one is created with a NULL title.
        var cid = EnsureConversation(m.ConversationType, m.OtherUserId, m.GroupId);

        using (var cmd = NewCommand())
        {
            cmd.Transaction = tx;
            // On conflict, the nullable text columns use COALESCE so a later sync that sends null
            // (for example, an encrypted body not yet decrypted) never erases a value already
            // cached. Read and deleted flags, sent_at and status, by contrast, always take the
            // incoming value.
            cmd.CommandText = """
                INSERT INTO messages(
                    server_message_id, conversation_id, conversation_type, other_user_id, group_id,
                    sender_id, sender_name_snapshot, body, is_encrypted, encryption_protocol,
                    sender_device_id, sent_at, is_read, read_at, is_deleted, deleted_at, status,
                    reply_to_message_id, reply_sender_name, reply_text)
                VALUES(
                    $sid, $cid, $ctype, $other, $group,
                    $sender, $sname, $body, $enc, $proto,
                    $device, $sent, $read, $readat, $deleted, $deletedat, $status,
                    $replyid, $replysender, $replytext)
                ON CONFLICT(server_message_id) DO UPDATE SET
                    is_read             = excluded.is_read,
                    read_at             = excluded.read_at,
                    is_deleted          = excluded.is_deleted,
                    deleted_at          = excluded.deleted_at,
                    sent_at             = excluded.sent_at,
                    status              = excluded.status,
                    -- refresh body only if a decrypted value now exists (don't overwrite with null)
                    body                = COALESCE(excluded.body, messages.body),
                    sender_name_snapshot = COALESCE(excluded.sender_name_snapshot, messages.sender_name_snapshot),
                    reply_to_message_id = COALESCE(excluded.reply_to_message_id, messages.reply_to_message_id),
                    reply_sender_name = COALESCE(excluded.reply_sender_name, messages.reply_sender_name),
                    reply_text = COALESCE(excluded.reply_text, messages.reply_text);
                """;
            // Nullable values are sent as DBNull so they reach SQL as NULL. That NULL is what lets
            // the COALESCE clauses below keep the earlier cached values.
            cmd.Parameters.AddWithValue("$sid", m.ServerMessageId);
            cmd.Parameters.AddWithValue("$cid", cid);
            cmd.Parameters.AddWithValue("$ctype", (int)m.ConversationType);
            cmd.Parameters.AddWithValue("$other", (object?)m.OtherUserId ?? DBNull.Value);
            cmd.Parameters.AddWithValue("$group", (object?)m.GroupId ?? DBNull.Value);
            cmd.Parameters.AddWithValue("$sender", (object?)m.SenderId ?? DBNull.Value);
            cmd.Parameters.AddWithValue("$sname", m.SenderNameSnapshot ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue("$body", m.Body ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue("$enc", m.IsEncrypted ? 1 : 0);
            cmd.Parameters.AddWithValue("$proto", m.EncryptionProtocol ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue("$device", m.SenderDeviceId);
            cmd.Parameters.AddWithValue("$sent", IsoOrNull(m.SentAt));
            // A null IsRead is stored as NULL. Because the conflict clause copies excluded.is_read
            // without COALESCE, an update with an unknown read state clears the stored flag.
            cmd.Parameters.AddWithValue("$read", m.IsRead.HasValue ? (object)(m.IsRead.Value ? 1 : 0) : DBNull.Value);
            cmd.Parameters.AddWithValue("$readat", IsoOrNull(m.ReadAt));
            cmd.Parameters.AddWithValue("$deleted", m.IsDeleted ? 1 : 0);
            cmd.Parameters.AddWithValue("$deletedat", DBNull.Value);
            cmd.Parameters.AddWithValue("$status", (int)m.Status);
            cmd.Parameters.AddWithValue("$replyid", (object?)m.ReplyTo?.MessageId ?? DBNull.Value);
            cmd.Parameters.AddWithValue("$replysender", m.ReplyTo?.SenderName ?? (object)DBNull.Value);
            cmd.Parameters.AddWithValue("$replytext", m.ReplyTo?.Text ?? (object)DBNull.Value);
            cmd.ExecuteNonQuery();
        }

        // Attachments are replaced only when the message carries some. A null or empty list leaves
        // any cached attachments in place.
        if (m.Attachments is not null && m.Attachments.Count > 0)
            ReplaceAttachments(tx, m.ServerMessageId, m.Attachments);

        // Update conversation summary
        using (var upd = NewCommand())
        {
            upd.Transaction = tx;
            // The summary advances only when the stored time is NULL, or when the incoming time is
            // present and not earlier than it. IsoOrNull writes UTC in one fixed layout, so text
            // comparison follows time order, and an older message synced late leaves the preview
            // alone. An applied update also resets sync_state to 0 and clears the error.
            upd.CommandText = """
                UPDATE conversations
                SET last_preview=$preview,
                    last_message_at=$sent,
                    last_synced_message_id=MAX(last_synced_message_id, $sid),
                    last_sync_at=$syncAt,
                    sync_state=0,
                    last_sync_error=NULL
                WHERE conversation_id=$cid
                  AND (last_message_at IS NULL OR ($sent IS NOT NULL AND last_message_at <= $sent));
                """;
            upd.Parameters.AddWithValue("$preview", BuildPreview(m));
            upd.Parameters.AddWithValue("$sent", IsoOrNull(m.SentAt));
            upd.Parameters.AddWithValue("$sid", m.ServerMessageId);
            // Records the current UTC time as the last sync time.
            upd.Parameters.AddWithValue("$syncAt", IsoOrNull(DateTime.UtcNow));
            upd.Parameters.AddWithValue("$cid", cid);
            upd.ExecuteNonQuery();
        }
    }

    private static string BuildPreview(CachedMessage message)
    {
        // Bodies longer than 160 characters are cut to their first 160, so a 200-character body
        // gives 160 and a 40-character body is kept whole. A body of only whitespace falls through
        // to the attachment and encrypted cases.
        if (!string.IsNullOrWhiteSpace(message.Body))
            return message.Body.Length <= 160 ? message.Body : message.Body[..160];
        // Uses the first attachment's file name, or the word "Attachment" when that name is null
        // or empty.
        if (message.Attachments is { Count: > 0 })
            return string.IsNullOrEmpty(message.Attachments[0].FileName) ? "Attachment" : message.Attachments[0].FileName!;
        // An empty string rather than null, so last_preview becomes empty and
        // GetRecentConversations' NULLIF fallback still applies.
        return message.IsEncrypted ? "[encrypted message]" : string.Empty;
    }

    private void ReplaceAttachments(SqliteTransaction tx, int serverMessageId, IReadOnlyList<CachedAttachment> attachments)
    {
        // Need local message_id
        int localMsgId;
        // Attachment rows key on the local message_id, so the server id is resolved first. The
        // message was just upserted in this transaction, and if no row turns up the method returns
        // without changing anything.
        using (var get = NewCommand())
        {
            get.Transaction    = tx;
            get.CommandText = "SELECT message_id FROM messages WHERE server_message_id=$sid;";
            get.Parameters.AddWithValue("$sid", serverMessageId);
            var scalar = get.ExecuteScalar();
            if (scalar is null || scalar == DBNull.Value) return;
            localMsgId = Convert.ToInt32(scalar);
        }

        // Deleting before inserting makes the stored attachment set equal the incoming list, so a
        // re-sync does not duplicate rows.
        using (var del = NewCommand())
        {
            del.Transaction    = tx;
            del.CommandText = "DELETE FROM attachments WHERE message_id=$mid;";
            del.Parameters.AddWithValue("$mid", localMsgId);
            del.ExecuteNonQuery();
        }

        foreach (var att in attachments)
        {
            using var ins = NewCommand();
            ins.Transaction    = tx;
            ins.CommandText = """
                INSERT INTO attachments(
                    server_attachment_id, message_id, file_name, content_type, file_size, local_path, downloaded)
                VALUES($said,$mid,$name,$type,$size,$path,$dl);
                """;
            // Rows are inserted in list order, and LoadAttachments reads them back in that same
            // order through attachment_id.
            ins.Parameters.AddWithValue("$said", att.ServerAttachmentId);
            ins.Parameters.AddWithValue("$mid", localMsgId);
            ins.Parameters.AddWithValue("$name", att.FileName ?? (object)DBNull.Value);
            ins.Parameters.AddWithValue("$type", att.ContentType ?? (object)DBNull.Value);
            ins.Parameters.AddWithValue("$size", att.FileSize);
            ins.Parameters.AddWithValue("$path", att.LocalPath ?? (object)DBNull.Value);
            ins.Parameters.AddWithValue("$dl", att.Downloaded ? 1 : 0);
            ins.ExecuteNonQuery();
        }
    }

    // ── Query ────────────────────────────────────────────────────────────────

    /// <summary>
    /// Return messages for a conversation, newest first.
    /// </summary>
    /// <param name="conversationId">Local conversation id (from <see cref="EnsureConversation"/>).</param>
    /// <param name="limit">Maximum rows to return.</param>
    /// <param name="beforeServerMessageId">If set, return only messages older than this id.</param>
    public List<CachedMessage> GetMessages(
        int conversationId,
        int limit,
        int? beforeServerMessageId = null)
    {
        lock (_gate)
        {
            var result = new List<CachedMessage>();
            var attachmentsByMessage = new Dictionary<int, List<CachedAttachment>>();

            using (var cmd = NewCommand())
            {
                // Pages backwards by server id. With limit 50 and beforeServerMessageId 1000, it
                // returns up to 50 messages with ids below 1000, newest first; the next page
                // passes the smallest id returned. A null before-id starts from the newest
                // message.
                cmd.CommandText = """
                    SELECT m.server_message_id, m.conversation_type, m.other_user_id, m.group_id,
                           m.sender_id, m.sender_name_snapshot, m.body, m.is_encrypted, m.encryption_protocol,
                           m.sender_device_id, m.sent_at, m.is_read, m.read_at, m.is_deleted, m.status,
                           m.reply_to_message_id, m.reply_sender_name, m.reply_text
                    FROM messages m
                    WHERE m.conversation_id=$cid
                      AND ($before IS NULL OR m.server_message_id < $before)
                    ORDER BY m.server_message_id DESC
                    LIMIT $limit;
                    """;
                cmd.Parameters.AddWithValue("$cid", conversationId);
                cmd.Parameters.AddWithValue("$before", (object?)beforeServerMessageId ?? DBNull.Value);
                cmd.Parameters.AddWithValue("$limit", limit);

                using var reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    // MapMessage reads by position, so this SELECT must keep the same 18 columns
                    // in the same order as the one in GetExportSnapshot.
                    result.Add(MapMessage(reader));
                }
            }

            // Skips the attachment query when no message matched.
            if (result.Count > 0)
                LoadAttachments(result.Select(r => r.ServerMessageId), attachmentsByMessage);

            // CachedMessage is a record, so with creates a copy that carries the loaded list.
            // Messages that have no attachment rows are returned as mapped.
            return result
                .Select(r => attachmentsByMessage.TryGetValue(r.ServerMessageId, out var atts)
                    ? r with { Attachments = atts }
                    : r)
                .ToList();
        }
    }

    // Batch-load attachments for a list of server message ids
    private void LoadAttachments(
        IEnumerable<int> serverIds,
        Dictionary<int, List<CachedAttachment>> map)
    {
        // Load each attachment and map it to its server_message_id via the join
        using var cmd = NewCommand();
        // The ids are integers joined into the IN list, for example 12,15,19. Ordering by
        // attachment_id keeps each message's attachments in insertion order.
        cmd.CommandText =
            "SELECT m.server_message_id, a.server_attachment_id, a.file_name, a.content_type, " +
            "a.file_size, a.local_path, a.downloaded " +
            "FROM attachments a " +
            "JOIN messages m ON m.message_id = a.message_id " +
            "WHERE m.server_message_id IN (" + string.Join(",", serverIds) + ") " +
            "ORDER BY a.attachment_id;";
        using var r = cmd.ExecuteReader();
        while (r.Read())
        {
            var serverMsgId = r.GetInt32(0);
            // Groups rows by server message id, creating a list the first time an id is seen.
            if (!map.TryGetValue(serverMsgId, out var list))
                map[serverMsgId] = list = new List<CachedAttachment>();

            // A NULL server attachment id is read as 0. file_size and downloaded are read without
            // a null check.
            list.Add(new CachedAttachment(
                r.IsDBNull(1) ? 0 : r.GetInt32(1),
                r.IsDBNull(2) ? null : r.GetString(2),
                r.IsDBNull(3) ? null : r.GetString(3),
                r.GetInt64(4),
                r.IsDBNull(5) ? null : r.GetString(5),
                r.GetInt32(6) != 0));
        }
    }

    /// <summary>
    /// Return a complete diagnostic snapshot. Callers must protect and retain the
    /// resulting plaintext; this method is intended only for an authenticated
    /// user export flow.
    /// </summary>
    public LocalCacheSnapshot GetExportSnapshot()
    {
        lock (_gate)
        {
            var conversations = new List<CachedConversation>();
            using (var cmd = NewCommand())
            {
                // The ordering groups conversations by type, then by peer or group id, with the
                // local id as a final tie-break, so repeated exports list them the same way.
                cmd.CommandText = """
                    SELECT conversation_id, conversation_type, other_user_id, group_id, title,
                           avatar_ref, unread_count, last_preview, last_message_at,
                           last_synced_message_id, sync_state, last_sync_at, last_sync_error
                    FROM conversations
                    ORDER BY conversation_type, COALESCE(other_user_id, group_id), conversation_id;
                    """;
                using var r = cmd.ExecuteReader();
                while (r.Read())
                    conversations.Add(new CachedConversation(
                        r.GetInt32(0),
                        (ConversationType)r.GetInt32(1),
                        r.IsDBNull(2) ? null : r.GetInt32(2),
                        r.IsDBNull(3) ? null : r.GetInt32(3),
                        r.IsDBNull(4) ? null : r.GetString(4),
                        r.IsDBNull(5) ? null : r.GetString(5),
                        r.GetInt32(6),
                        r.IsDBNull(7) ? null : r.GetString(7),
                        ReadDate(r, 8),
                        r.GetInt64(9),
                        (SyncState)r.GetInt32(10),
                        ReadDate(r, 11),
                        r.IsDBNull(12) ? null : r.GetString(12)));
            }

            var messages = new List<CachedMessage>();
            using (var cmd = NewCommand())
            {
                // Reads every cached message with the same column order MapMessage expects,
                // grouped by conversation and ascending by server id.
                cmd.CommandText = """
                    SELECT server_message_id, conversation_type, other_user_id, group_id,
                           sender_id, sender_name_snapshot, body, is_encrypted,
                           encryption_protocol, sender_device_id, sent_at, is_read, read_at,
                           is_deleted, status, reply_to_message_id, reply_sender_name, reply_text
                    FROM messages
                    ORDER BY conversation_id, server_message_id;
                    """;
                using var r = cmd.ExecuteReader();
                while (r.Read())
                    messages.Add(MapMessage(r));
            }

            // One LoadAttachments call covers every message, so a large cache puts every id into a
            // single IN list.
            if (messages.Count > 0)
            {
                var attachmentsByMessage = new Dictionary<int, List<CachedAttachment>>();
                LoadAttachments(messages.Select(m => m.ServerMessageId), attachmentsByMessage);
                messages = messages
                    .Select(m => attachmentsByMessage.TryGetValue(m.ServerMessageId, out var attachments)
                        ? m with { Attachments = attachments }
                        : m)
                    .ToList();
            }

            return new LocalCacheSnapshot(conversations, messages);
        }
    }

    /// <summary>Clear all cached data (messages, conversations, attachment metadata).</summary>
    public void ClearAll()
    {
        lock (_gate)
        {
            // All tables are emptied in one transaction, so a failure partway leaves the cache as
            // it was.
            using var tx = Conn.BeginTransaction();
            _currentTx = tx;
            try
            {
                // Attachments point at messages by message_id and messages carry a
                // conversation_id, so rows that reference others are deleted before the rows they
                // reference.
                foreach (var table in new[] { "attachments", "messages", "conversations", "sync_log" })
                {
                    using var cmd = NewCommand();
                    // Interpolation only ever inserts the fixed table names from the array above.
                    cmd.CommandText = $"DELETE FROM {table};";
                    cmd.ExecuteNonQuery();
                }
                tx.Commit();
            }
            finally
            {
                _currentTx = null;
            }
        }
    }

    // ── Helpers ──────────────────────────────────────────────────────────────

    private static CachedMessage MapMessage(SqliteDataReader r) =>
        new CachedMessage(
            r.GetInt32(0),
            (ConversationType)r.GetInt32(1),
            r.IsDBNull(2) ? null : r.GetInt32(2),
            r.IsDBNull(3) ? null : r.GetInt32(3),
            r.IsDBNull(4) ? null : r.GetInt32(4),
            r.IsDBNull(5) ? null : r.GetString(5),
            r.IsDBNull(6) ? null : r.GetString(6),
            r.GetInt32(7) != 0,
            r.IsDBNull(8) ? null : r.GetString(8),
            r.GetInt64(9),
            ReadDate(r, 10),
            r.IsDBNull(11) ? null : r.GetInt32(11) != 0,
            ReadDate(r, 12),
            null,
            r.GetInt32(13) != 0,
            (CachedMessageStatus)r.GetInt32(14),
            r.IsDBNull(15)
                ? null
                : new CachedReplyPreview(
                    r.GetInt32(15),
                    r.IsDBNull(16) ? string.Empty : r.GetString(16),
                    r.IsDBNull(17) ? string.Empty : r.GetString(17)));

    /// <summary>
    /// last_insert_rowid is per connection. This is correct only because it runs straight after the
    /// insert, under the lock that blocks other writers on the shared connection.
    /// </summary>
    private int LastInsertRowId()
    {
        using var cmd = NewCommand();
        cmd.CommandText = "SELECT last_insert_rowid();";
        // Convert.ToInt32 throws OverflowException if the rowid exceeds int.MaxValue.
        return Convert.ToInt32(cmd.ExecuteScalar());
    }

    /// <summary>
    /// Local times are converted to UTC, while Unspecified times are relabelled as UTC without any
    /// shift. The "o" format then gives a fixed-layout string ending in Z that orders correctly as
    /// text.
    /// </summary>
    private static object IsoOrNull(DateTime? dt)
    {
        if (!dt.HasValue)
            return DBNull.Value;

        var value = dt.Value;
        var utc = value.Kind switch
        {
            DateTimeKind.Utc => value,
            DateTimeKind.Local => value.ToUniversalTime(),
            _ => DateTime.SpecifyKind(value, DateTimeKind.Utc)
        };
        return utc.ToString("o", CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// RoundtripKind turns a Z-suffixed value back into a Utc-kind DateTime. Text that cannot be
    /// parsed makes DateTime.Parse throw a FormatException.
    /// </summary>
    private static DateTime? ReadDate(SqliteDataReader r, int col) =>
        r.IsDBNull(col)
            ? null
            : DateTime.Parse(r.GetString(col), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
}
