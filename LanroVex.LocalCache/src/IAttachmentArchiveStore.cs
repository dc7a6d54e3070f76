/*
 * Stream access for attachments and their thumbnails, each addressed by a pair of conversation id
 * and attachment id.
 */
using System.IO;

namespace LanroVex.LocalCache;

public interface IAttachmentArchiveStore
{
    Stream OpenAttachmentRead(int conversationId, int attachmentId);
    Stream CreateAttachmentWrite(int conversationId, int attachmentId);
    Stream OpenThumbnailRead(int conversationId, int attachmentId);
    Stream CreateThumbnailWrite(int conversationId, int attachmentId);
}
