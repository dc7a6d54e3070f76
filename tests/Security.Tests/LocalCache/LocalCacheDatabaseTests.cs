/*
 * Checks that LocalCacheDatabase stores each login's cache as an encrypted file in a per-login
 * folder. One test writes a row, closes the database, inspects the raw header, reopens with the
 * same key provider and then tries a provider holding a different key. The other checks how a
 * login with a path separator maps to a folder name.
 */
using System.Text;
using LanroVex.LocalCache;
using Microsoft.Data.Sqlite;
using Xunit;

namespace Security.Tests.LocalCache;

public class LocalCacheDatabaseTests
{
    [Fact]
    public void Open_makes_an_encrypted_file_that_only_its_key_reopens()
    {
        var dir = TempDir.New();
        var keys = new FixedKeyProvider();
        using (var db = LocalCacheDatabase.Open("alice@example.com", dir, keys))
            new MessageCacheRepository(db).EnsureConversation(ConversationType.Group, null, 7, "Team");

        var file = Path.Combine(dir, "alice@example.com", "messages.db");
        Assert.True(File.Exists(file));
        var header = new byte[16];
        using (var stream = File.OpenRead(file)) stream.ReadExactly(header);
        // A plain SQLite file starts with this 16-byte header, so a different header shows the
        // file is not stored in the clear.
        Assert.NotEqual("SQLite format 3\0", Encoding.ASCII.GetString(header));

        using (var db = LocalCacheDatabase.Open("alice@example.com", dir, keys))
        {
            using var cmd = db.Connection.CreateCommand();
            cmd.CommandText = "PRAGMA user_version;";
            // user_version 2 is the schema version the reopened database reports.
            Assert.Equal(2L, cmd.ExecuteScalar());
            // Returning id 1, the id of the conversation written before closing, shows the row
            // survived the reopen.
            Assert.Equal(1, new MessageCacheRepository(db).EnsureConversation(ConversationType.Group, null, 7));
        }

        // A new FixedKeyProvider holds a different random key, so opening must throw; Dispose runs
        // only if the open unexpectedly succeeds.
        Assert.ThrowsAny<SqliteException>(() => LocalCacheDatabase.Open("alice@example.com", dir, new FixedKeyProvider()).Dispose());
    }

    [Fact]
    public void Open_puts_a_login_with_path_characters_in_one_sanitized_folder()
    {
        var dir = TempDir.New();
        using var db = LocalCacheDatabase.Open("a/b", dir, new FixedKeyProvider());
        // The slash becomes an underscore, giving one folder instead of a nested "a" and "b".
        Assert.True(File.Exists(Path.Combine(dir, "a_b", "messages.db")));
    }
}
