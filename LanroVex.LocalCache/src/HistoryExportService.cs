/*
 * Builds a passphrase-encrypted history archive from one snapshot of the message cache.
 * ExportAsync writes conversations and messages as JSON entries into an in-memory zip, then
 * optionally copies each distinct attachment and its thumbnail from an attachment store, recording
 * the found ones and the missing ones. It writes a manifest and the per-file listings after the
 * binary entries, so their counts are already known. The finished zip is then encrypted into the
 * destination stream, and the same counts are returned to the caller.
 */
using System.IO.Compression;
using System.Text.Json;

namespace LanroVex.LocalCache;

public sealed class HistoryExportService
{
    /// <summary>
    /// The caller keeps ownership of destination, which is only written to. The passphrase goes
    /// straight to HistoryArchiveCrypto.
    /// </summary>
    public async Task<HistoryArchiveResult> ExportAsync(
        MessageCacheRepository repository,
        int userId,
        Stream destination,
        string passphrase,
        HistoryArchiveOptions options,
        IAttachmentArchiveStore? attachmentStore = null,
        CancellationToken cancellationToken = default)
    {
        // Every count in both the manifest and the result comes from this single snapshot, so the
        // two always agree with each other and with the JSON entries.
        var snapshot = repository.GetExportSnapshot();
        // One timestamp is captured so that the manifest and the returned result carry the same
        // creation time.
        var exportedAt = DateTime.UtcNow;
        // Counts every attachment reference, including repeats and ids of zero or less. It can
        // therefore exceed AttachmentFileCount plus MissingAttachmentFileCount: three messages sharing
        // one id add 3 here but at most 1 file.
        var totalAttachments = snapshot.Messages.Sum(m => m.Attachments?.Count ?? 0);

        var attachmentEntries = new List<AttachmentArchiveEntry>();
        var missingAttachments = new List<MissingAttachmentArchiveEntry>();
        var thumbnailEntries = new List<ThumbnailArchiveEntry>();

        // The zip is built entirely in memory because encryption takes the complete archive as a
        // byte array.
        using var plainArchive = new MemoryStream();
        // leaveOpen keeps the memory stream usable after the zip is disposed. The zip writes its
        // central directory only when this block ends, so encryption must come after it.
        using (var zip = new ZipArchive(plainArchive, ZipArchiveMode.Create, leaveOpen: true))
        {
            await WriteJsonEntryAsync(zip, "conversations.json", snapshot.Conversations, cancellationToken);
            await WriteJsonEntryAsync(zip, "messages.json", snapshot.Messages, cancellationToken);

            if (options.IncludeAttachments && attachmentStore is not null)
            {
                // The store files each attachment under the local id of the conversation whose
                // message first references it.
                var conversationIds = new Dictionary<int, int>();
                // EnsureConversation runs for every attachment reference, repeats included,
                // because the argument is evaluated before TryAdd checks the key. Ids of zero or
                // less are mapped too, although they are never exported.
                foreach (var message in snapshot.Messages)
                    foreach (var attachment in message.Attachments ?? Array.Empty<CachedAttachment>())
                        conversationIds.TryAdd(attachment.ServerAttachmentId,
                            repository.EnsureConversation(message.ConversationType, message.OtherUserId, message.GroupId));

                // This keeps the first reference's metadata for each positive id, in order of
                // first appearance: ids 5, 5, 0, 7 give 5 then 7.
                var uniqueAttachments = snapshot.Messages
                    .SelectMany(m => m.Attachments ?? Array.Empty<CachedAttachment>())
                    .Where(a => a.ServerAttachmentId > 0)
                    .GroupBy(a => a.ServerAttachmentId)
                    .Select(g => g.First());

                foreach (var attachment in uniqueAttachments)
                {
                    var entryPath = $"attachments/{attachment.ServerAttachmentId}.bin";
                    // TryWriteBinaryEntryAsync takes over the opened stream and disposes it.
                    var exportedSize = await TryWriteBinaryEntryAsync(
                        zip,
                        entryPath,
                        attachmentStore.OpenAttachmentRead(conversationIds[attachment.ServerAttachmentId], attachment.ServerAttachmentId),
                        cancellationToken);
                    // A zero size, from a null or an empty stream, puts the attachment in the
                    // missing list.
                    if (exportedSize > 0)
                    {
                        attachmentEntries.Add(new AttachmentArchiveEntry(
                            attachment.ServerAttachmentId,
                            entryPath,
                            attachment.FileName,
                            attachment.ContentType,
                            attachment.FileSize,
                            exportedSize));
                    }
                    else
                    {
                        missingAttachments.Add(new MissingAttachmentArchiveEntry(
                            attachment.ServerAttachmentId,
                            attachment.FileName,
                            attachment.ContentType,
                            attachment.FileSize,
                            "not-present-in-local-cache"));
                    }

                    // A thumbnail is tried even when its attachment was missing. A thumbnail with
                    // no bytes is simply left out and gets no missing entry.
                    if (options.IncludeThumbnails)
                    {
                        var thumbnailPath = $"thumbnails/{attachment.ServerAttachmentId}.jpg";
                        var thumbnailSize = await TryWriteBinaryEntryAsync(
                            zip,
                            thumbnailPath,
                            attachmentStore.OpenThumbnailRead(conversationIds[attachment.ServerAttachmentId], attachment.ServerAttachmentId),
                            cancellationToken);
                        if (thumbnailSize > 0)
                        {
                            thumbnailEntries.Add(new ThumbnailArchiveEntry(
                                attachment.ServerAttachmentId,
                                thumbnailPath,
                                thumbnailSize));
                        }
                    }
                }
            }
            else if (options.IncludeAttachments)
            {
                foreach (var attachment in snapshot.Messages
                             .SelectMany(m => m.Attachments ?? Array.Empty<CachedAttachment>())
                             .Where(a => a.ServerAttachmentId > 0)
                             .GroupBy(a => a.ServerAttachmentId)
                             .Select(g => g.First()))
                {
                    missingAttachments.Add(new MissingAttachmentArchiveEntry(
                        attachment.ServerAttachmentId,
                        attachment.FileName,
                        attachment.ContentType,
                        attachment.FileSize,
                        "attachment-store-unavailable"));
                }
            }

            // The format name and version here are repeated as literals in the returned result, so
            // any change to them must be made in both places.
            var manifest = new HistoryArchiveManifest(
                Format: "lanrovex.history",
                Version: 1,
                CreatedAtUtc: exportedAt,
                UserId: userId.ToString(),
                IncludesAttachments: options.IncludeAttachments,
                ConversationCount: snapshot.Conversations.Count,
                MessageCount: snapshot.Messages.Count,
                AttachmentMetadataCount: totalAttachments,
                AttachmentFileCount: attachmentEntries.Count,
                MissingAttachmentFileCount: missingAttachments.Count,
                AttachmentBytes: attachmentEntries.Sum(a => a.ExportedSize),
                ThumbnailFileCount: thumbnailEntries.Count,
                ThumbnailBytes: thumbnailEntries.Sum(t => t.ExportedSize));
            await WriteJsonEntryAsync(zip, "manifest.json", manifest, cancellationToken);
            await WriteJsonEntryAsync(zip, "attachments.json", attachmentEntries, cancellationToken);
            await WriteJsonEntryAsync(zip, "missing-attachments.json", missingAttachments, cancellationToken);
            await WriteJsonEntryAsync(zip, "thumbnails.json", thumbnailEntries, cancellationToken);
        }

        plainArchive.Position = 0;
        // ToArray copies the whole buffer, so for a moment the plain archive is held twice in
        // memory.
        await HistoryArchiveCrypto.EncryptToAsync(plainArchive.ToArray(), destination, passphrase, cancellationToken);

        return new HistoryArchiveResult(
            "lanrovex.history",
            1,
            exportedAt,
            userId.ToString(),
            snapshot.Conversations.Count,
            snapshot.Messages.Count,
            totalAttachments,
            attachmentEntries.Count,
            missingAttachments.Count,
            attachmentEntries.Sum(a => a.ExportedSize),
            thumbnailEntries.Count,
            thumbnailEntries.Sum(t => t.ExportedSize));
    }

    /// <summary>
    /// Each entry stream is disposed before the method returns. A zip in create mode allows only
    /// one open entry at a time, so the next CreateEntry depends on this.
    /// </summary>
    private static async Task WriteJsonEntryAsync<T>(ZipArchive zip, string path, T value, CancellationToken cancellationToken)
    {
        var entry = zip.CreateEntry(path, CompressionLevel.Optimal);
        await using var stream = entry.Open();
        await JsonSerializer.SerializeAsync(stream, value, HistoryArchiveCrypto.JsonOptions, cancellationToken);
    }

    /// <summary>
    /// Returns the number of bytes written, or 0 when nothing was exported. A non-seekable source
    /// that turns out to be empty still leaves an empty entry in the zip, yet it returns 0.
    /// </summary>
    private static async Task<long> TryWriteBinaryEntryAsync(
        ZipArchive zip,
        string path,
        Stream? source,
        CancellationToken cancellationToken)
    {
        if (source is null)
            return 0;

        // From here the source is disposed on every path, including the early return for an empty
        // seekable stream.
        await using var ownedSource = source;

        if (source.CanSeek && source.Length == 0)
            return 0;

        // Attachment bytes are stored without compression, while the JSON entries use Optimal.
        var entry = zip.CreateEntry(path, CompressionLevel.NoCompression);
        await using var stream = entry.Open();
        await source.CopyToAsync(stream, cancellationToken);
        // Size is the count of bytes written into the entry, seekable source or not, so a seekable
        // source already partway through counts only the remaining bytes.
        return stream.Position;
    }
}
