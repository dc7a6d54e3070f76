using System;
using System.IO;
using Microsoft.Data.Sqlite;

namespace LanroVex.LocalCache
{
    /// <summary>
    /// Encrypted SQLite conversation cache (SQLCipher + WAL).
    /// One instance per connected user, stored at
    /// {appDataDir}/{sanitized_login}/messages.db.
    /// </summary>
    public sealed class LocalCacheDatabase : IDisposable
    {
        /// <summary>Underlying connection.</summary>
        public SqliteConnection Connection { get; }

        /// <summary>
        /// Private so that instances come only from Open, which keys, configures and migrates the
        /// connection first.
        /// </summary>
        private LocalCacheDatabase(SqliteConnection connection) => Connection = connection;

        public static LocalCacheDatabase Open(string login, string appDataDir, ICacheKeyProvider keyProvider)
        {
            // Each character that Path.GetInvalidFileNameChars reports is replaced with an
            // underscore, so the login can be used as a single folder name under appDataDir.
            string safe = SanitizeFileName(login);
            string dir = Path.Combine(appDataDir, safe);
            Directory.CreateDirectory(dir);

            string dbPath = Path.Combine(dir, "messages.db");
            // The provider receives the user's folder as well as the login, so it can keep key
            // material alongside the database.
            byte[] key = keyProvider.GetOrCreateDataKey(login, dir);
            // Uppercase hex with two characters per byte, so a 32-byte key becomes 64 characters
            // inside the x'...' literal below.
            string keyHex = Convert.ToHexString(key);

            // With pooling off, closing the connection releases the database file instead of
            // parking it in a pool.
            var builder = new SqliteConnectionStringBuilder
            {
                DataSource = dbPath,
                Mode = SqliteOpenMode.ReadWriteCreate,
                // The key is passed via PRAGMA, not the connection string.
                Pooling = false,
            };
            var connection = new SqliteConnection(builder.ToString());
            try
            {
                connection.Open();

                using (SqliteCommand keyCmd = connection.CreateCommand())
                {
                    // The x'...' form hands SQLCipher raw key bytes rather than a passphrase to
                    // derive from. It must run before any statement reads the file.
                    keyCmd.CommandText = $"PRAGMA key = \"x'{keyHex}'\";";
                    keyCmd.ExecuteNonQuery();
                }
                Array.Clear(key, 0, key.Length);

                using (SqliteCommand pragma = connection.CreateCommand())
                {
                    // foreign_keys is a per-connection setting, so it is set on every open. The
                    // attachments cascade delete depends on it.
                    pragma.CommandText = "PRAGMA journal_mode=WAL; PRAGMA foreign_keys=ON;";
                    pragma.ExecuteNonQuery();
                }

                var cache = new LocalCacheDatabase(connection);
                cache.Migrate();
                return cache;
            }
            catch
            {
                // A wrong key, a corrupt file or a failed migration leaves no open connection.
                connection.Dispose();
                // A bare throw rethrows the original exception with its stack trace.
                throw;
            }
        }

        // ---------------- Schema & migrations ----------------

        private void Migrate()
        {
            int version;
            using (SqliteCommand v = Connection.CreateCommand())
            {
                v.CommandText = "PRAGMA user_version;";
                // A newly created database reports 0 here.
                version = Convert.ToInt32(v.ExecuteScalar());
            }
            if (version >= 2) return;

            using SqliteTransaction tx = Connection.BeginTransaction();
            // Steps run cumulatively. Version 0 applies V1 then V2, and version 1 applies only V2.
            // Because every step shares tx, a failure commits nothing and user_version stays
            // unchanged.
            if (version < 1) ApplyV1(tx);
            if (version < 2) ApplyV2(tx);
            using (SqliteCommand cmd = Connection.CreateCommand())
            {
                cmd.Transaction = tx;
                // The version bump sits in the same transaction as the schema changes, so the two
                // cannot disagree.
                cmd.CommandText = "PRAGMA user_version = 2;";
                cmd.ExecuteNonQuery();
            }
            tx.Commit();
        }

        // Additive: new nullable reply-preview columns.
        private void ApplyV2(SqliteTransaction tx)
        {
            // Assumes the messages table from V1 already exists. The new columns are nullable, so
            // existing rows stay valid.
            Execute(tx, "ALTER TABLE messages ADD COLUMN reply_to_message_id INTEGER;");
            Execute(tx, "ALTER TABLE messages ADD COLUMN reply_sender_name TEXT;");
            Execute(tx, "ALTER TABLE messages ADD COLUMN reply_text TEXT;");
        }

        private void ApplyV1(SqliteTransaction tx)
        {
            Execute(tx, @"CREATE TABLE conversations (
    conversation_id        INTEGER PRIMARY KEY AUTOINCREMENT,
    conversation_type      INTEGER NOT NULL,          -- 0=direct, 1=group
    other_user_id          INTEGER,                   -- direct: the peer
    group_id               INTEGER,                   -- group
    title                  TEXT,
    avatar_ref             TEXT,
    unread_count           INTEGER NOT NULL DEFAULT 0,
    last_preview           TEXT,
    last_message_at        TEXT,
    last_synced_message_id INTEGER NOT NULL DEFAULT 0, -- per-conversation cursor
    sync_state             INTEGER NOT NULL DEFAULT 0, -- 0=ok,1=syncing,2=gap,3=repair
    last_sync_at           TEXT,
    last_sync_error        TEXT
);");
            // These partial unique indexes allow one conversation row per direct peer and one per
            // group. The two kinds are kept apart by conversation_type.
            Execute(tx, @"CREATE UNIQUE INDEX ux_conversations_direct ON conversations(other_user_id) WHERE conversation_type=0;");
            Execute(tx, @"CREATE UNIQUE INDEX ux_conversations_group  ON conversations(group_id)      WHERE conversation_type=1;");

            Execute(tx, @"CREATE TABLE messages (
    message_id           INTEGER PRIMARY KEY AUTOINCREMENT,   -- local rowid
    server_message_id    INTEGER NOT NULL UNIQUE,             -- merge key
    conversation_id      INTEGER NOT NULL REFERENCES conversations(conversation_id),
    conversation_type    INTEGER NOT NULL,
    other_user_id        INTEGER,
    group_id             INTEGER,
    sender_id            INTEGER,
    sender_name_snapshot TEXT,                                -- name frozen at send time
    body                 TEXT,                                -- decrypted plaintext
    is_encrypted         INTEGER NOT NULL DEFAULT 0,
    encryption_protocol  TEXT,
    sender_device_id     INTEGER NOT NULL DEFAULT 1,
    sent_at              TEXT,
    is_read              INTEGER,
    read_at              TEXT,
    is_deleted           INTEGER NOT NULL DEFAULT 0,
    deleted_at           TEXT,
    status               INTEGER NOT NULL DEFAULT 1,          -- 0=sending,1=sent,2=failed
    client_message_id    TEXT                                 -- reserved (optimistic/offline send)
);");
            // Matches reading one conversation's messages in send order, with server_message_id
            // breaking ties on equal sent_at.
            Execute(tx, "CREATE INDEX ix_messages_conversation ON messages(conversation_id, sent_at, server_message_id);");

            Execute(tx, @"CREATE TABLE attachments (
    attachment_id        INTEGER PRIMARY KEY AUTOINCREMENT,   -- local PK
    server_attachment_id INTEGER,                             -- server AttachmentId
    message_id           INTEGER NOT NULL REFERENCES messages(message_id) ON DELETE CASCADE,
    file_name            TEXT,
    content_type         TEXT,
    file_size            INTEGER NOT NULL DEFAULT 0,
    local_path           TEXT,
    downloaded           INTEGER NOT NULL DEFAULT 0
);");
            // Indexes the foreign key so that looking up or cascade-deleting a message's
            // attachments does not scan the table.
            Execute(tx, "CREATE INDEX ix_attachments_message ON attachments(message_id);");

            Execute(tx, @"CREATE TABLE sync_log (
    id              INTEGER PRIMARY KEY AUTOINCREMENT,
    conversation_id INTEGER,          -- null = global
    kind            TEXT NOT NULL,
    detail          TEXT,
    created_at      TEXT NOT NULL,
    resolved_at     TEXT
);");
        }

        private void Execute(SqliteTransaction tx, string sql)
        {
            using SqliteCommand cmd = Connection.CreateCommand();
            // Microsoft.Data.Sqlite requires each command to carry the connection's active
            // transaction, so tx is attached before executing.
            cmd.Transaction = tx;
            cmd.CommandText = sql;
            cmd.ExecuteNonQuery();
        }

        private static string SanitizeFileName(string value)
        {
            foreach (char c in Path.GetInvalidFileNameChars()) value = value.Replace(c, '_');
            return value;
        }

        public void Dispose()
        {
            // A failing Close is swallowed so that Dispose still reaches Connection.Dispose.
            try { Connection.Close(); } catch { }
            Connection.Dispose();
        }
    }
}
