/*
 * Plain records used by the history archive export and import: options picking optional content,
 * the manifest stored with an archive, the counts reported back, per-attachment entries and an
 * in-memory snapshot of the cache.
 */
namespace LanroVex.LocalCache;

public sealed record HistoryArchiveOptions(bool IncludeAttachments, bool IncludeThumbnails);

/// <summary>
/// Written as manifest.json by the export and checked by the import.
/// </summary>
public sealed record HistoryArchiveManifest(
    string Format,
    int Version,
    DateTime CreatedAtUtc,
    string UserId,
    bool IncludesAttachments,
    int ConversationCount,
    int MessageCount,
    int AttachmentMetadataCount,
    int AttachmentFileCount,
    int MissingAttachmentFileCount,
    long AttachmentBytes,
    int ThumbnailFileCount,
    long ThumbnailBytes);

/// <summary>
/// Carries the manifest's counts back to the caller, without the IncludesAttachments flag.
/// </summary>
public sealed record HistoryArchiveResult(
    string Format,
    int Version,
    DateTime CreatedAtUtc,
    string UserId,
    int ConversationCount,
    int MessageCount,
    int AttachmentMetadataCount,
    int AttachmentFileCount,
    int MissingAttachmentFileCount,
    long AttachmentBytes,
    int ThumbnailFileCount,
    long ThumbnailBytes);

public sealed record AttachmentArchiveEntry(
    int AttachmentId, string Path, string? FileName, string? ContentType, long FileSize, long ExportedSize);

/// <summary>
/// Lists an attachment whose file was not exported, with Reason holding why.
/// </summary>
public sealed record MissingAttachmentArchiveEntry(
    int AttachmentId, string? FileName, string? ContentType, long FileSize, string Reason);

public sealed record LocalCacheSnapshot(List<CachedConversation> Conversations, List<CachedMessage> Messages);
