// Stand-in for the chat server that the client talks to: ASP.NET Core minimal API on 127.0.0.1, state
// in memory, users and groups seeded from seed.json. It does the server's real work: bearer-token
// auth, group membership, key versions with one copy per member device, missing devices, prekey
// bundles, messages and attachments.
using System.Text.Json;
using ChatServer;

ChatServerApp.Build(args).Run();

namespace ChatServer
{

    public static class ChatServerApp
    {
        public const string GroupProtocol = "chatcore-group-aes-gcm-v1";

        public static WebApplication Build(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            var app = builder.Build();
            var state = new ServerState(JsonSerializer.Deserialize<Seed>(
                File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "seed.json")), JsonSerializerOptions.Web)!);

            app.MapPost("/api/auth/login", (LoginRequest request) =>
            {
                lock (state)
                {
                    var user = state.Seed.Users.FirstOrDefault(u =>
                        string.Equals(u.Email, request.Email, StringComparison.OrdinalIgnoreCase) && u.Password == request.Password);
                    if (user is null) return Results.Text("Invalid email or password.", statusCode: 401);
                    var token = Guid.NewGuid().ToString("N");
                    state.Tokens[token] = user.Id;
                    return Results.Ok(new LoginResponse(token, user.Id, user.Name));
                }
            });

            var api = app.MapGroup("/api").AddEndpointFilter(async (context, next) =>
            {
                var header = context.HttpContext.Request.Headers.Authorization.ToString();
                lock (state)
                {
                    if (!header.StartsWith("Bearer ") || !state.Tokens.TryGetValue(header["Bearer ".Length..], out var userId))
                        return Results.Text("Not signed in.", statusCode: 401);
                    context.HttpContext.Items["user"] = userId;
                }
                return await next(context);
            });

            api.MapGet("/groups", (HttpContext http) =>
            {
                lock (state)
                    return Results.Ok(state.Seed.Groups.Where(g => g.Members.Contains(Me(http))).Select(g => new GroupItem(g.Id, g.Name)).ToList());
            });

            api.MapGet("/groups/{groupId:int}/members", (int groupId, HttpContext http) =>
            {
                lock (state)
                    return state.Member(groupId, Me(http), out var group) ?? Results.Ok(group!.Members.Select(id => new GroupMemberItem(id)).ToList());
            });

            api.MapGet("/groups/{groupId:int}/key/current-version", (int groupId, HttpContext http) =>
            {
                lock (state) return state.Member(groupId, Me(http), out _) ?? Results.Ok(state.CurrentVersion(groupId));
            });

            api.MapGet("/groups/{groupId:int}/key", (int groupId, uint deviceId, int keyVersion, HttpContext http) =>
            {
                lock (state)
                {
                    if (state.Member(groupId, Me(http), out _) is { } refused) return refused;
                    return state.Keys.TryGetValue((groupId, keyVersion), out var copies) && copies.TryGetValue((Me(http), deviceId), out var copy)
                        ? Results.Ok(new GroupKeyResponse(copy.SenderUserId, copy.SenderDeviceId, copy.Content))
                        : Results.Text("Group key not found.", statusCode: 404);
                }
            });

            api.MapPut("/groups/{groupId:int}/key", (int groupId, UpsertGroupKeyRequest request, HttpContext http) =>
            {
                lock (state)
                {
                    if (state.Member(groupId, Me(http), out var group) is { } refused) return refused;
                    if (request.KeyVersion <= 0 || state.Keys.ContainsKey((groupId, request.KeyVersion)))
                        return Results.Text($"Group key version {request.KeyVersion} already exists.", statusCode: 409);
                    state.Keys[(groupId, request.KeyVersion)] = new();
                    state.AddCopies(group!, request, Me(http));
                    // Devices known now that got no copy were left out on purpose: they are not missing it.
                    state.LeftOut[(groupId, request.KeyVersion)] = state.Bundles.Keys
                        .Where(d => group!.Members.Contains(d.UserId) && !state.Keys[(groupId, request.KeyVersion)].ContainsKey(d)).ToHashSet();
                    return Results.Ok();
                }
            });

            api.MapGet("/groups/{groupId:int}/key/missing-devices", (int groupId, HttpContext http) =>
            {
                lock (state)
                {
                    if (state.Member(groupId, Me(http), out var group) is { } refused) return refused;
                    var version = (groupId, state.CurrentVersion(groupId));
                    var copies = state.Keys.GetValueOrDefault(version);
                    return Results.Ok(copies is null ? [] : state.Bundles.Values
                        .Where(b => group!.Members.Contains(b.UserId) && !copies.ContainsKey((b.UserId, b.DeviceId))
                                    && !state.LeftOut[version].Contains((b.UserId, b.DeviceId))).ToList());
                }
            });

            api.MapPut("/groups/{groupId:int}/key/device-contents", (int groupId, UpsertGroupKeyRequest request, HttpContext http) =>
            {
                lock (state)
                {
                    if (state.Member(groupId, Me(http), out var group) is { } refused) return refused;
                    if (!state.Keys.ContainsKey((groupId, request.KeyVersion))) return Results.Text("Group key not found.", statusCode: 404);
                    state.AddCopies(group!, request, Me(http));
                    return Results.Ok();
                }
            });

            api.MapPost("/e2ee/signal-prekey", (PublishSignalPreKeyPayload p, HttpContext http) =>
            {
                lock (state)
                {
                    var bundle = new SignalPreKeyBundleResponse(Me(http), p.RegistrationId, p.DeviceId, p.PreKeyId, p.SignedPreKeyId, p.KyberPreKeyId,
                        p.IdentityKey, p.PreKey, p.SignedPreKey, p.SignedPreKeySignature, p.KyberPreKey, p.KyberPreKeySignature, DateTime.UtcNow);
                    state.Bundles[(Me(http), p.DeviceId)] = bundle;
                    return Results.Ok(bundle);
                }
            });

            api.MapGet("/e2ee/signal-prekey/{userId:int}", (int userId) =>
            {
                lock (state) return Results.Ok(state.Bundles.Values.Where(b => b.UserId == userId).ToList());
            });

            api.MapPost("/messages/send", (SendGroupMessage request, HttpContext http) =>
            {
                lock (state)
                    return state.Member(request.GroupId, Me(http), out _)
                           ?? Results.Ok(state.AddMessage(request.GroupId, Me(http), request.MessageContent, request.IsEncrypted, request.SenderDeviceId, null));
            });

            api.MapPost("/messages/send-attachment", async (HttpRequest request, HttpContext http) =>
            {
                var form = await request.ReadFormAsync();
                if (form.Files.Count == 0 || !int.TryParse(form["groupId"], out var groupId)) return Results.Text("A group and a file are required.", statusCode: 400);
                var file = form.Files[0];
                using var bytes = new MemoryStream();
                await file.CopyToAsync(bytes);
                lock (state)
                {
                    if (state.Member(groupId, Me(http), out _) is { } refused) return refused;
                    var attachment = new StoredAttachment(state.Attachments.Count + 1, groupId, file.FileName, file.ContentType, bytes.ToArray());
                    state.Attachments[attachment.Id] = attachment;
                    return Results.Ok(state.AddMessage(groupId, Me(http), form["messageContent"].ToString(),
                        bool.TryParse(form["isEncrypted"], out var encrypted) && encrypted, long.TryParse(form["senderDeviceId"], out var device) ? device : 1, attachment));
                }
            });

            api.MapGet("/messages/group/{groupId:int}", (int groupId, HttpContext http) =>
            {
                lock (state) return state.Member(groupId, Me(http), out _) ?? Results.Ok(state.Messages.Where(m => m.GroupId == groupId).Select(m => m.Item).ToList());
            });

            api.MapGet("/attachments/{attachmentId:int}", (int attachmentId, HttpContext http) =>
            {
                lock (state)
                {
                    if (!state.Attachments.TryGetValue(attachmentId, out var attachment)) return Results.Text("Attachment not found.", statusCode: 404);
                    return state.Member(attachment.GroupId, Me(http), out _) ?? Results.Bytes(attachment.Bytes, "application/octet-stream");
                }
            });

            return app;
        }

        private static int Me(HttpContext http) => (int)http.Items["user"]!;
    }

    public sealed class ServerState(Seed seed)
    {
        public Seed Seed { get; } = seed;
        public Dictionary<string, int> Tokens { get; } = new();
        public Dictionary<(int UserId, uint DeviceId), SignalPreKeyBundleResponse> Bundles { get; } = new();
        public Dictionary<(int GroupId, int KeyVersion), Dictionary<(int UserId, uint DeviceId), KeyCopy>> Keys { get; } = new();
        public Dictionary<(int GroupId, int KeyVersion), HashSet<(int UserId, uint DeviceId)>> LeftOut { get; } = new();
        public List<StoredMessage> Messages { get; } = new();
        public Dictionary<int, StoredAttachment> Attachments { get; } = new();

        /// <summary>Null when the user belongs to the group; else the refusal to answer with.</summary>
        public IResult? Member(int groupId, int userId, out SeedGroup? group)
        {
            group = Seed.Groups.FirstOrDefault(g => g.Id == groupId);
            if (group is null) return Results.Text("Group not found.", statusCode: 404);
            return group.Members.Contains(userId) ? null : Results.Text("You are not a member of this group.", statusCode: 403);
        }

        public int CurrentVersion(int groupId) => Keys.Keys.Where(k => k.GroupId == groupId).Select(k => k.KeyVersion).DefaultIfEmpty(0).Max();

        public void AddCopies(SeedGroup group, UpsertGroupKeyRequest request, int senderUserId)
        {
            var copies = Keys[(group.Id, request.KeyVersion)];
            foreach (var content in request.Contents.Where(c => group.Members.Contains(c.UserId)))
                copies[(content.UserId, content.DeviceId)] = new KeyCopy(content.Content, senderUserId, request.SenderDeviceId);
        }

        public SendMessageResponse AddMessage(int groupId, int senderId, string content, bool isEncrypted, long senderDeviceId, StoredAttachment? attachment)
        {
            var sender = Seed.Users.First(u => u.Id == senderId);
            var item = new MessageItem(Messages.Count + 1, senderId, null, sender.Name, content, isEncrypted, isEncrypted ? ChatServerApp.GroupProtocol : null,
                senderDeviceId, DateTime.UtcNow,
                attachment is null ? [] : [new MessageAttachmentItem(attachment.Id, attachment.FileName, attachment.ContentType, attachment.Bytes.Length)],
                null, null, true);
            Messages.Add(new StoredMessage(groupId, item));
            return new SendMessageResponse(item.MessageId, item.SentAt!.Value);
        }
    }

    public sealed record Seed(List<SeedUser> Users, List<SeedGroup> Groups);
    public sealed record SeedUser(int Id, string Email, string Password, string Name);
    public sealed record SeedGroup(int Id, string Name, List<int> Members);
    public sealed record KeyCopy(string Content, int SenderUserId, uint SenderDeviceId);
    public sealed record StoredMessage(int GroupId, MessageItem Item);
    public sealed record StoredAttachment(int Id, int GroupId, string FileName, string ContentType, byte[] Bytes);

    public sealed record LoginRequest(string Email, string Password);
    public sealed record LoginResponse(string Token, int UserId, string UserName);
    public sealed record GroupItem(int GroupId, string Name);
    public sealed record GroupMemberItem(int UserId);
    public sealed record GroupKeyResponse(int SenderUserId, uint SenderDeviceId, string Content);
    public sealed record GroupKeyDeviceContentRequest(int UserId, uint DeviceId, string Content);
    public sealed record UpsertGroupKeyRequest(int KeyVersion, uint SenderDeviceId, List<GroupKeyDeviceContentRequest> Contents);
    public sealed record PublishSignalPreKeyPayload(uint RegistrationId, uint DeviceId, uint PreKeyId, uint SignedPreKeyId, uint KyberPreKeyId,
        string IdentityKey, string PreKey, string SignedPreKey, string SignedPreKeySignature, string KyberPreKey, string KyberPreKeySignature);
    public sealed record SignalPreKeyBundleResponse(int UserId, uint RegistrationId, uint DeviceId, uint PreKeyId, uint SignedPreKeyId, uint KyberPreKeyId,
        string IdentityKey, string PreKey, string SignedPreKey, string SignedPreKeySignature, string KyberPreKey, string KyberPreKeySignature, DateTime UpdatedAt);
    public sealed record SendGroupMessage(int GroupId, string MessageContent, bool IsEncrypted, long SenderDeviceId);
    public sealed record SendMessageResponse(int MessageId, DateTime SentAt);
    public sealed record MessageAttachmentItem(int AttachmentId, string FileName, string ContentType, long FileSize);
    public sealed record MessageItem(int MessageId, int? SenderId, int? RecipientId, string SenderName, string MessageContent, bool IsEncrypted,
        string? EncryptionProtocol, long SenderDeviceId, DateTime? SentAt, List<MessageAttachmentItem> Attachments, bool? IsRead, DateTime? ReadAt,
        bool ContentAvailable);
}
