/*
 * Holds one attachment's identifier, path and exported size, all set once by the constructor and
 * read-only afterwards.
 */
using System.Text.Json;

namespace LanroVex.LocalCache;

/// <summary>
/// Being a record, two entries with equal values in all three properties compare as equal.
/// </summary>
public sealed record ThumbnailArchiveEntry
{
    public ThumbnailArchiveEntry(int attachmentId, string path, long exportedSize)
    {
        AttachmentId = attachmentId;
        Path = path;
        ExportedSize = exportedSize;
    }

    public int AttachmentId { get; }
    public string Path { get; }
    public long ExportedSize { get; }
}
