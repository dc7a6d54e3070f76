/*
 * Test doubles shared by the local cache tests: a key provider holding one random 32-byte key, a
 * folder-backed attachment store and a temp-folder helper. Two provider instances hold different
 * keys, which is how the database tests open a file with the wrong key. The store names each file
 * by kind, conversation id and attachment id in one flat folder.
 */
using LanroVex.LocalCache;

namespace Security.Tests.LocalCache;

/// <summary>One fixed key per provider: the key a caller hands in.</summary>
internal sealed class FixedKeyProvider : ICacheKeyProvider
{
    /// <summary>
    /// Drawn once per instance, so reusing one provider reopens a database and a new provider gets
    /// a new key.
    /// </summary>
    public byte[] Key { get; } = System.Security.Cryptography.RandomNumberGenerator.GetBytes(32);
    /// <summary>
    /// Ignores both ids and returns a clone, so a caller that changes or clears the array leaves
    /// Key intact.
    /// </summary>
    public byte[] GetOrCreateDataKey(string userId, string deviceId) => (byte[])Key.Clone();
}

/// <summary>Attachments and thumbnails as files in one folder, named by conversation and attachment id.</summary>
internal sealed class FolderArchiveStore(string dir) : IAttachmentArchiveStore
{
    /// <summary>
    /// "a" marks attachment files and "t" thumbnails, e.g. a-1-40 for attachment 40 of conversation
    /// 1.
    /// </summary>
    public string PathOf(string kind, int conversationId, int attachmentId) => Path.Combine(dir, $"{kind}-{conversationId}-{attachmentId}");
    /// <summary>
    /// An absent file reads as an empty Stream.Null instead of throwing; the export tests count
    /// such attachments as missing.
    /// </summary>
    private Stream Read(string kind, int conversationId, int id) =>
        File.Exists(PathOf(kind, conversationId, id)) ? File.OpenRead(PathOf(kind, conversationId, id)) : Stream.Null;
    /// <summary>
    /// Recreates the folder first; File.Create overwrites any existing file.
    /// </summary>
    private Stream Write(string kind, int conversationId, int id) { Directory.CreateDirectory(dir); return File.Create(PathOf(kind, conversationId, id)); }
    public Stream OpenAttachmentRead(int conversationId, int attachmentId) => Read("a", conversationId, attachmentId);
    public Stream CreateAttachmentWrite(int conversationId, int attachmentId) => Write("a", conversationId, attachmentId);
    public Stream OpenThumbnailRead(int conversationId, int attachmentId) => Read("t", conversationId, attachmentId);
    public Stream CreateThumbnailWrite(int conversationId, int attachmentId) => Write("t", conversationId, attachmentId);
}

internal static class TempDir
{
    /// <summary>
    /// Each call makes a new uniquely named folder; nothing here deletes it.
    /// </summary>
    public static string New() => Directory.CreateTempSubdirectory("security-tests-").FullName;
}
