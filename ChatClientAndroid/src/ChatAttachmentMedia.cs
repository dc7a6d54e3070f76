/*
 * Maps a file name's extension to a MIME type, ignoring case.
 */
namespace ChatClientAndroid;

internal static class ChatAttachmentMedia
{
    /// <summary>
    /// OrdinalIgnoreCase makes "photo.JPG" map to image/jpeg; a name without an extension looks up
    /// an empty key and falls to the default.
    /// </summary>
    private static readonly Dictionary<string, string> ContentTypes = new(StringComparer.OrdinalIgnoreCase)
    {
        [".jpg"] = "image/jpeg",
        [".jpeg"] = "image/jpeg",
        [".png"] = "image/png",
        [".gif"] = "image/gif",
        [".webp"] = "image/webp",
        [".pdf"] = "application/pdf",
        [".txt"] = "text/plain",
        [".zip"] = "application/zip",
        [".mp3"] = "audio/mpeg",
        [".mp4"] = "video/mp4",
    };

    /// <summary>By the file name's extension; anything else is application/octet-stream.</summary>
    public static string GetContentType(string fileName) =>
        ContentTypes.GetValueOrDefault(Path.GetExtension(fileName), "application/octet-stream");
}
