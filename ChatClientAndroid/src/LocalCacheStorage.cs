using System.Security.Cryptography;
using System.Text;
using LanroVex.LocalCache;

namespace ChatClientAndroid;

/// <summary>
/// The cache's data keys, one per user and device pair, each 32 random bytes in a file under
/// FilesDir/cache-keys, made on first use.
/// </summary>
internal sealed class CacheKeyProvider : ICacheKeyProvider
{
    public byte[] GetOrCreateDataKey(string userId, string deviceId)
    {
        var dir = Path.Combine(Android.App.Application.Context.FilesDir!.AbsolutePath, "cache-keys");
        Directory.CreateDirectory(dir);
        var path = Path.Combine(dir, Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes($"{userId}\n{deviceId}"))) + ".key");
        if (!File.Exists(path))
            File.WriteAllBytes(path, RandomNumberGenerator.GetBytes(32));
        return File.ReadAllBytes(path);
    }
}

/// <summary>
/// Downloaded attachments and their thumbnails as files under
/// FilesDir/attachments/{userId}/{conversationId}, the local id of the cached conversation. A file
/// that isn't there reads as an empty stream.
/// </summary>
internal sealed class AttachmentArchiveStore : IAttachmentArchiveStore
{
    private readonly int _userId;

    public AttachmentArchiveStore(int userId)
    {
        _userId = userId;
    }

    public string PathOf(int conversationId, int attachmentId, bool thumbnail = false)
    {
        var dir = Path.Combine(Android.App.Application.Context.FilesDir!.AbsolutePath, "attachments", _userId.ToString(), conversationId.ToString());
        Directory.CreateDirectory(dir);
        return Path.Combine(dir, thumbnail ? $"{attachmentId}.thumb.jpg" : $"{attachmentId}.bin");
    }

    public Stream OpenAttachmentRead(int conversationId, int attachmentId) => OpenRead(PathOf(conversationId, attachmentId));

    public Stream CreateAttachmentWrite(int conversationId, int attachmentId) => File.Create(PathOf(conversationId, attachmentId));

    public Stream OpenThumbnailRead(int conversationId, int attachmentId) => OpenRead(PathOf(conversationId, attachmentId, thumbnail: true));

    public Stream CreateThumbnailWrite(int conversationId, int attachmentId) => File.Create(PathOf(conversationId, attachmentId, thumbnail: true));

    private static Stream OpenRead(string path) => File.Exists(path) ? File.OpenRead(path) : Stream.Null;
}
