/*
 * Restores a user's cached chat history from an encrypted zip archive. The source is decrypted
 * with the passphrase into a byte array and opened as a zip in memory. The manifest's format,
 * version and user id are checked before any conversation or message is upserted into the
 * repository. When an attachment store is supplied, the attachment and thumbnail files listed in
 * the archive are copied into it under conversation local ids. Counts and byte totals go into the
 * result alongside figures taken from the manifest.
 */
using System.IO.Compression;
using System.Text.Json;

namespace LanroVex.LocalCache;

public sealed class HistoryImportService
{
    public async Task<HistoryArchiveResult> ImportAsync(
        MessageCacheRepository repository,
        int userId,
        Stream source,
        string passphrase,
        IAttachmentArchiveStore? attachmentStore = null,
        CancellationToken cancellationToken = default)
    {
        var decrypted = await HistoryArchiveCrypto.DecryptFromAsync(source, passphrase, cancellationToken);
        // The whole decrypted archive stays in memory while it is read, so memory use grows with
        // archive size.
        using var memory = new MemoryStream(decrypted);
        using var zip = new ZipArchive(memory, ZipArchiveMode.Read, leaveOpen: false);

        var manifest = await ReadJsonEntryAsync<HistoryArchiveManifest>(zip, "manifest.json", cancellationToken)
                       ?? throw new InvalidDataException("The history archive manifest is missing.");
        if (manifest.Format != "lanrovex.history" || manifest.Version != 1)
            throw new InvalidDataException("This history archive version is not supported.");
        // The int is compared as ordinal text, so userId 42 matches a manifest "42" but not "042".
        if (!string.Equals(manifest.UserId, userId.ToString(), StringComparison.Ordinal))
            throw new InvalidDataException("This history archive belongs to a different account.");

        // An absent conversations or messages entry yields an empty list, so the import continues
        // with a count of zero.
        var conversations = await ReadJsonEntryAsync<List<CachedConversation>>(zip, "conversations.json", cancellationToken)
                            ?? [];
        var messages = await ReadJsonEntryAsync<List<CachedMessage>>(zip, "messages.json", cancellationToken)
                       ?? [];
        repository.UpsertConversations(conversations);
        repository.UpsertMessages(messages);

        var imported = 0;
        long importedBytes = 0;
        var thumbnailsImported = 0;
        long thumbnailBytesImported = 0;

        if (attachmentStore is not null)
        {
            // The store files each attachment under the local id of the conversation whose message
            // first references it.
            var conversationIds = new Dictionary<int, int>();
            // TryAdd keeps the conversation of the first message that references an attachment id.
            // EnsureConversation still runs for every attachment, because the argument is
            // evaluated before TryAdd checks the key.
            foreach (var message in messages)
                foreach (var attachment in message.Attachments ?? Array.Empty<CachedAttachment>())
                    conversationIds.TryAdd(attachment.ServerAttachmentId,
                        repository.EnsureConversation(message.ConversationType, message.OtherUserId, message.GroupId));

            var attachments = await ReadJsonEntryAsync<List<AttachmentArchiveEntry>>(zip, "attachments.json", cancellationToken)
                              ?? [];
            foreach (var item in attachments)
            {
                // A listed file with no matching zip entry is skipped and left out of the imported
                // count and byte total.
                var entry = zip.GetEntry(item.Path);
                if (entry is null)
                    continue;

                await using var input = entry.Open();
                await using var output = attachmentStore.CreateAttachmentWrite(conversationIds[item.AttachmentId], item.AttachmentId);
                await input.CopyToAsync(output, cancellationToken);
                imported++;
                // ZipArchiveEntry.Length is the uncompressed size, so the byte totals count data
                // as it is written to the store.
                importedBytes += entry.Length;
            }

            var thumbnails = await ReadJsonEntryAsync<List<ThumbnailArchiveEntry>>(zip, "thumbnails.json", cancellationToken)
                             ?? [];
            foreach (var item in thumbnails)
            {
                var entry = zip.GetEntry(item.Path);
                if (entry is null)
                    continue;

                await using var input = entry.Open();
                await using var output = attachmentStore.CreateThumbnailWrite(conversationIds[item.AttachmentId], item.AttachmentId);
                await input.CopyToAsync(output, cancellationToken);
                thumbnailsImported++;
                thumbnailBytesImported += entry.Length;
            }
        }

        // The attachment metadata count and the missing-file count are copied from the manifest
        // rather than measured during this import.
        return new HistoryArchiveResult(
            manifest.Format,
            manifest.Version,
            manifest.CreatedAtUtc,
            manifest.UserId,
            conversations.Count,
            messages.Count,
            manifest.AttachmentMetadataCount,
            imported,
            manifest.MissingAttachmentFileCount,
            importedBytes,
            thumbnailsImported,
            thumbnailBytesImported);
    }

    /// <summary>
    /// Returns default, which is null for these reference types, when the entry is absent. JSON
    /// options are shared with HistoryArchiveCrypto.
    /// </summary>
    private static async Task<T?> ReadJsonEntryAsync<T>(ZipArchive zip, string path, CancellationToken cancellationToken)
    {
        var entry = zip.GetEntry(path);
        if (entry is null)
            return default;

        await using var stream = entry.Open();
        return await JsonSerializer.DeserializeAsync<T>(
            stream,
            HistoryArchiveCrypto.JsonOptions,
            cancellationToken);
    }
}
