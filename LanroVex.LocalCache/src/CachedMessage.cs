namespace LanroVex.LocalCache
{
    /// <summary>
    /// One row in a conversation timeline, as stored locally.
    /// </summary>
    public sealed record CachedMessage
    {
        /// <summary>
        /// No argument is validated here, so the ConversationType, OtherUserId and GroupId
        /// combination and a non-null Body rest on the caller. Omitted optionals yield a live, sent
        /// message with no attachments and no reply link.
        /// </summary>
        public CachedMessage(int serverMessageId, ConversationType conversationType, int? otherUserId, int? groupId, int? senderId,
            string? senderNameSnapshot, string body, bool isEncrypted, string? encryptionProtocol, long senderDeviceId,
            DateTime? sentAt, bool? isRead, DateTime? readAt, IReadOnlyList<CachedAttachment>? attachments = null, bool isDeleted = false,
            CachedMessageStatus status = CachedMessageStatus.Sent, CachedReplyPreview? replyTo = null)
        {
            ServerMessageId = serverMessageId;
            ConversationType = conversationType;
            OtherUserId = otherUserId;
            GroupId = groupId;
            SenderId = senderId;
            SenderNameSnapshot = senderNameSnapshot;
            Body = body;
            IsEncrypted = isEncrypted;
            EncryptionProtocol = encryptionProtocol;
            SenderDeviceId = senderDeviceId;
            SentAt = sentAt;
            IsRead = isRead;
            ReadAt = readAt;
            // The list is stored as given, and record equality compares it by reference, so equal
            // attachments in separate lists make two messages unequal.
            Attachments = attachments;
            IsDeleted = isDeleted;
            Status = status;
            ReplyTo = replyTo;
        }

        public int ServerMessageId { get; }
        public ConversationType ConversationType { get; }
        public int? OtherUserId { get; }
        public int? GroupId { get; }
        public int? SenderId { get; }
        /// <summary>
        /// This is the name held when the row was written, kept alongside SenderId.
        /// </summary>
        public string? SenderNameSnapshot { get; }
        public string Body { get; }
        public bool IsEncrypted { get; }
        public string? EncryptionProtocol { get; }
        public long SenderDeviceId { get; }
        public DateTime? SentAt { get; }
        /// <summary>
        /// This is nullable separately from ReadAt, so no read state stays distinct from unread.
        /// </summary>
        public bool? IsRead { get; }
        public DateTime? ReadAt { get; }

        /// <summary>
        /// Attachments stored alongside the message; null when there are none.
        /// </summary>
        public IReadOnlyList<CachedAttachment>? Attachments { get; init; }

        /// <summary>
        /// True when this is a tombstone rather than a real message.
        /// </summary>
        public bool IsDeleted { get; }

        /// <summary>
        /// Delivery state of the message.
        /// </summary>
        public CachedMessageStatus Status { get; }

        /// <summary>
        /// A snapshot of the message this one replies to - null for an ordinary
        /// message with no reply link.
        /// </summary>
        public CachedReplyPreview? ReplyTo { get; }
    }
}
