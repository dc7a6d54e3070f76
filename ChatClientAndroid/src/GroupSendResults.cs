/*
 * Immutable records pair a send response with its encrypted message, plus file details for
 * attachments.
 */
namespace ChatClientAndroid;

internal sealed record GroupTextSendResult(SendMessageResponse Response, string EncryptedMessage);

/// <summary>
/// Record equality compares OriginalBytes by array reference, not by content.
/// </summary>
internal sealed record GroupAttachmentSendResult(
    SendMessageResponse Response,
    byte[] OriginalBytes,
    string FileName,
    string? Caption,
    string EncryptedMessage);
