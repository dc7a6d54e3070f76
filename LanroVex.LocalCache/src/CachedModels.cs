/*
 * Immutable records for locally cached conversations, attachments and reply previews; they compare
 * by value and change through with-expressions.
 */
using System;

namespace LanroVex.LocalCache;

public sealed record CachedReplyPreview(int MessageId, string? SenderName, string? Text);
/// <summary>
/// Omitting the last two arguments records an attachment as not yet downloaded, with no local path.
/// </summary>
public sealed record CachedAttachment(
    int ServerAttachmentId, string? FileName, string? ContentType, long FileSize,
    string? LocalPath = null, bool Downloaded = false);

public sealed record CachedConversation(
    int ConversationId,
    ConversationType ConversationType,
    int? OtherUserId,
    int? GroupId,
    string? Title,
    string? AvatarRef,
    int UnreadCount,
    string? LastPreview,
    DateTime? LastMessageAt,
    long LastSyncedMessageId,
    SyncState SyncState,
    DateTime? LastSyncAt,
    string? LastSyncError);
