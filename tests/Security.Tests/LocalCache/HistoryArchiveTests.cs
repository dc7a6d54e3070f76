/*
 * Round-trip tests for the encrypted history archive: a repository holding one group conversation
 * is exported with a passphrase, then imported into a fresh repository and attachment store, and
 * the counts, rows and file bytes are compared. Files travel through IAttachmentArchiveStore keyed
 * by conversation id, so the import writes them under whatever id the new repository assigns.
 * Other tests check how export counts files that are absent, and that import rejects a tampered
 * byte, an archive made for another user id and an unknown format name.
 */
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text.Json;
using LanroVex.LocalCache;
using Xunit;

namespace Security.Tests.LocalCache;

public class HistoryArchiveTests
{
    /// <summary>
    /// Both attachments and thumbnails are exported, so every count in the results below includes
    /// thumbnails.
    /// </summary>
    private static readonly HistoryArchiveOptions Everything = new(IncludeAttachments: true, IncludeThumbnails: true);

    /// <summary>
    /// Each call opens a database in its own new temp folder with a new random key, so no test sees
    /// another test's rows.
    /// </summary>
    private static MessageCacheRepository NewRepository() =>
        new(LocalCacheDatabase.Open("user", TempDir.New(), new FixedKeyProvider()));

    /// <summary>
    /// Builds three group messages at minutes 1, 2 and 3; only "photo" (attachment 40, size 3) and
    /// "doc" (attachment 41, size 2) carry attachments, which gives the two attachment metadata
    /// rows counted below.
    /// </summary>
    private static MessageCacheRepository RepositoryWithHistory()
    {
        var repo = NewRepository();
        // Group id 5 matches the default group id of GroupMessage, so all three messages land in
        // this titled conversation.
        repo.EnsureConversation(ConversationType.Group, null, 5, "Team");
        repo.UpsertMessages([
            MessageCacheRepositoryTests.GroupMessage(1, "hello", 1),
            MessageCacheRepositoryTests.GroupMessage(2, "photo", 2, [new CachedAttachment(40, "p.jpg", "image/jpeg", 3)]),
            MessageCacheRepositoryTests.GroupMessage(3, "doc", 3, [new CachedAttachment(41, "d.pdf", "application/pdf", 2)])]);
        return repo;
    }

    private static async Task<MemoryStream> ExportAsync(MessageCacheRepository repo, IAttachmentArchiveStore? store, int userId = 1)
    {
        var archive = new MemoryStream();
        await new HistoryExportService().ExportAsync(repo, userId, archive, "correct horse", Everything, store);
        // Rewinds so the import reads the archive from its first byte.
        archive.Position = 0;
        return archive;
    }

    [Fact]
    public async Task Export_then_import_brings_back_conversations_messages_and_files()
    {
        // Files are kept by conversation id, which is not the user id (7).
        var repo = RepositoryWithHistory();
        var sourceId = Assert.Single(repo.GetRecentConversations(10)).ConversationId;
        var source = new FolderArchiveStore(TempDir.New());
        // Attachment 40 gets 3 bytes and a 1-byte thumbnail; attachment 41 gets 2 bytes and no
        // thumbnail, which is why one thumbnail is expected.
        await File.WriteAllBytesAsync(source.PathOf("a", sourceId, 40), [1, 2, 3]);
        await File.WriteAllBytesAsync(source.PathOf("t", sourceId, 40), [9]);
        await File.WriteAllBytesAsync(source.PathOf("a", sourceId, 41), [4, 5]);

        var archive = new MemoryStream();
        var exported = await new HistoryExportService().ExportAsync(repo, 7, archive, "correct horse", Everything, source);
        // AttachmentBytes is 5 = 3 + 2 from the two attachment files; the 1-byte thumbnail is
        // counted only in ThumbnailFileCount.
        Assert.Equal((3, 2, 2, 0, 5L, 1), (exported.MessageCount, exported.AttachmentMetadataCount, exported.AttachmentFileCount,
            exported.MissingAttachmentFileCount, exported.AttachmentBytes, exported.ThumbnailFileCount));

        var target = new FolderArchiveStore(TempDir.New());
        var fresh = NewRepository();
        archive.Position = 0;
        // A separate target store shows the files come from the archive itself, not from the
        // source folder.
        var imported = await new HistoryImportService().ImportAsync(fresh, 7, archive, "correct horse", target);

        // The user id comes back as the string "7", the id passed to both export and import.
        Assert.Equal(("lanrovex.history", "7", 1, 3, 2, 1), (imported.Format, imported.UserId, imported.ConversationCount,
            imported.MessageCount, imported.AttachmentFileCount, imported.ThumbnailFileCount));
        var conversation = Assert.Single(fresh.GetRecentConversations(10));
        Assert.Equal("Team", conversation.Title);
        var messages = fresh.GetMessages(conversation.ConversationId, 10);
        // Messages read back newest first, so "photo" sits at index 1.
        Assert.Equal(["doc", "photo", "hello"], messages.Select(m => m.Body));
        Assert.Equal("p.jpg", messages[1].Attachments![0].FileName);
        // Paths use the conversation id given by the fresh repository, which need not equal
        // sourceId.
        Assert.Equal([1, 2, 3], await File.ReadAllBytesAsync(target.PathOf("a", conversation.ConversationId, 40)));
        Assert.Equal([4, 5], await File.ReadAllBytesAsync(target.PathOf("a", conversation.ConversationId, 41)));
        Assert.Equal([9], await File.ReadAllBytesAsync(target.PathOf("t", conversation.ConversationId, 40)));
    }

    [Fact]
    public async Task Export_lists_attachments_as_missing_without_a_store_or_without_their_file()
    {
        // Without a store, both attachments with metadata count as missing and no file is counted.
        var withoutStore = await new HistoryExportService().ExportAsync(RepositoryWithHistory(), 1, new MemoryStream(), "p", Everything);
        Assert.Equal((0, 2), (withoutStore.AttachmentFileCount, withoutStore.MissingAttachmentFileCount));

        var store = new FolderArchiveStore(TempDir.New());
        // Only attachment 40 has a file, under conversation id 1, the id the first conversation of
        // a fresh database receives; attachment 41 counts as missing and no thumbnail is counted.
        await File.WriteAllBytesAsync(store.PathOf("a", 1, 40), [1]);
        var partial = await new HistoryExportService().ExportAsync(RepositoryWithHistory(), 1, new MemoryStream(), "p", Everything, store);
        Assert.Equal((1, 1, 0), (partial.AttachmentFileCount, partial.MissingAttachmentFileCount, partial.ThumbnailFileCount));
    }

    [Fact]
    public async Task Import_refuses_a_changed_byte_and_another_account()
    {
        var archive = await ExportAsync(RepositoryWithHistory(), null);
        var fresh = NewRepository();

        var changed = archive.ToArray();
        // Flipping the lowest bit of the last byte must fail decryption; ThrowsAnyAsync also
        // accepts subclasses of CryptographicException.
        changed[^1] ^= 1;
        await Assert.ThrowsAnyAsync<CryptographicException>(() =>
            new HistoryImportService().ImportAsync(fresh, 1, new MemoryStream(changed), "correct horse"));

        // The archive was exported for user id 1, so importing it as user id 2 must be refused.
        var error = await Assert.ThrowsAsync<InvalidDataException>(() =>
            new HistoryImportService().ImportAsync(fresh, 2, new MemoryStream(archive.ToArray()), "correct horse"));
        Assert.Contains("different account", error.Message);
        // Neither failed import may leave messages in the target repository.
        Assert.Empty(fresh.GetExportSnapshot().Messages);
    }

    [Fact]
    public async Task Import_refuses_an_archive_of_another_format()
    {
        using var zipBytes = new MemoryStream();
        // leaveOpen keeps zipBytes usable after the ZipArchive is disposed; disposing it at the
        // end of this block finishes the zip before ToArray reads it.
        using (var zip = new ZipArchive(zipBytes, ZipArchiveMode.Create, leaveOpen: true))
        {
            await using var entry = zip.CreateEntry("manifest.json").Open();
            JsonSerializer.Serialize(entry, new HistoryArchiveManifest("other.history", 1, DateTime.UtcNow, "1", false, 0, 0, 0, 0, 0, 0, 0, 0),
                HistoryArchiveCrypto.JsonOptions);
        }
        var archive = new MemoryStream();
        // Encrypting with the same passphrase lets decryption succeed, so the format name is the
        // only check that can fail.
        await HistoryArchiveCrypto.EncryptToAsync(zipBytes.ToArray(), archive, "p");
        archive.Position = 0;

        var error = await Assert.ThrowsAsync<InvalidDataException>(() => new HistoryImportService().ImportAsync(NewRepository(), 1, archive, "p"));
        Assert.Contains("not supported", error.Message);
    }
}
