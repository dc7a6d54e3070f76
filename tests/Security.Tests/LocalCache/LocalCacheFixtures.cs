using LanroVex.LocalCache;

namespace Security.Tests.LocalCache;

/// <summary>One fixed key per provider: the key a caller hands in.</summary>
internal sealed class FixedKeyProvider : ICacheKeyProvider
{
    public byte[] Key { get; } = System.Security.Cryptography.RandomNumberGenerator.GetBytes(32);
    public byte[] GetOrCreateDataKey(string userId, string deviceId) => (byte[])Key.Clone();
}

/// <summary>Attachments and thumbnails as files in one folder.</summary>
internal sealed class FolderArchiveStore(string dir) : IAttachmentArchiveStore
{
    public string PathOf(string kind, int attachmentId) => Path.Combine(dir, $"{kind}-{attachmentId}");
    private Stream Read(string kind, int id) => File.Exists(PathOf(kind, id)) ? File.OpenRead(PathOf(kind, id)) : Stream.Null;
    private Stream Write(string kind, int id) { Directory.CreateDirectory(dir); return File.Create(PathOf(kind, id)); }
    public Stream OpenAttachmentRead(int conversationId, int attachmentId) => Read("a", attachmentId);
    public Stream CreateAttachmentWrite(int conversationId, int attachmentId) => Write("a", attachmentId);
    public Stream OpenThumbnailRead(int conversationId, int attachmentId) => Read("t", attachmentId);
    public Stream CreateThumbnailWrite(int conversationId, int attachmentId) => Write("t", attachmentId);
}

internal static class TempDir
{
    public static string New() => Directory.CreateTempSubdirectory("security-tests-").FullName;
}
