/*
 * Runs a console loop over one ChatApp. Main checks for three arguments and signs in, then reads
 * lines until end of input or "quit". Each line is split into at most three words and handed to
 * RunAsync, which dispatches on the first word. Parse, index and argument errors print the usage
 * text, and any other exception prints its message, so a bad command doesn't end the loop. The
 * app, and with it the cache database, is disposed when the loop ends.
 */
using LanroVex.LocalCache;

namespace ChatClientAndroid;

/// <summary>
/// Stands in for the app's activity: signs in, sets the app going and takes one typed command a line.
/// </summary>
internal static class Program
{
    private const string Usage = "commands: groups | send <groupId> <text> | image <groupId> <path> [caption] | file <groupId> <path> [caption] | "
        + "reply <groupId> <messageId> <text> | read <groupId> | rotate <groupId> [userId ...] | forget <groupId> | chats | history <groupId> [beforeMessageId] | "
        + "delete <messageId ...> | clear | export <path> <passphrase> | import <path> <passphrase> | quit";

    public static async Task<int> Main(string[] args)
    {
        // Exit code 2 marks wrong arguments, 1 a failed sign-in and 0 a normal end.
        if (args.Length != 3)
        {
            Console.Error.WriteLine("usage: ChatClientAndroid <serverUrl> <email> <password>");
            return 2;
        }

        ChatApp app;
        try
        {
            app = await ChatApp.StartAsync(args[0], args[1], args[2]);
        }
        catch (Exception e) when (e is InvalidOperationException or HttpRequestException)
        {
            Console.Error.WriteLine($"Sign-in failed: {e.Message}");
            return 1;
        }

        using (app)
        {
            Console.WriteLine($"Signed in as {app.Login.UserName} (device {app.Signal.GetDeviceId()}).");
            // Trimming lets " quit " end the loop; a null from ReadLine at end of input ends it
            // too.
            while (Console.ReadLine() is { } line && line.Trim() != "quit")
            {
                try
                {
                    // Splitting into at most three parts keeps everything after the second word
                    // whole: "send 4 hello there" gives ["send", "4", "hello there"].
                    await RunAsync(app, line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries));
                }
                catch (Exception e) when (e is FormatException or IndexOutOfRangeException or ArgumentException)
                {
                    Console.WriteLine(Usage);
                }
                catch (Exception e)
                {
                    Console.WriteLine($"error: {e.Message}");
                }
            }
        }
        return 0;
    }

    private static async Task RunAsync(ChatApp app, string[] words)
    {
        // Resolves words[1] against the groups ChatApp last fetched, and makes sure a cached
        // conversation with the group's name exists before the command runs.
        GroupItem Group()
        {
            var group = app.FindGroup(int.Parse(words[1])) ?? throw new InvalidOperationException("Unknown group.");
            app.Cache.EnsureConversation(ConversationType.Group, null, group.GroupId, group.Name);
            return group;
        }
        // Splits the third part once more: "image 4 a.png my caption" gives ["a.png", "my
        // caption"]. A missing part gives an empty array, whose [0] throws and prints the usage.
        string[] Rest() => words.Length > 2 ? words[2].Split(' ', 2) : [];

        switch (words.FirstOrDefault())
        {
            case "groups":
                foreach (var group in await app.GetGroupsAsync()) Console.WriteLine($"{group.GroupId} {group.Name}");
                break;
            case "send":
                // words[2] is the whole remaining text, spaces included.
                Console.WriteLine($"sent #{(await app.Sender.SendTextAsync(Group(), words[2])).Response.MessageId}");
                break;
            case "image":
                Console.WriteLine($"sent #{(await app.Sender.SendImageAsync(Group(), Rest()[0], Rest().ElementAtOrDefault(1))).Response.MessageId}");
                break;
            case "file":
                // The file is sent under its bare name, without the directory.
                Console.WriteLine($"sent #{(await app.Sender.SendFileAsync(Group(), Rest()[0], Path.GetFileName(Rest()[0]), Rest().ElementAtOrDefault(1))).Response.MessageId}");
                break;
            case "reply":
                Console.WriteLine($"sent #{(await app.ReplyAsync(Group(), int.Parse(Rest()[0]), Rest()[1])).Response.MessageId}");
                break;
            case "read":
                foreach (var text in await app.ReadGroupAsync(Group())) Console.WriteLine(text);
                break;
            case "rotate":
                // Skip(2) takes the one remaining part and splits it again, so "rotate 4 7 9"
                // excludes users 7 and 9; with no ids the array is empty.
                await app.Crypto.RotateGroupKeyExcludingAsync(Group(), words.Skip(2).SelectMany(w => w.Split(' ')).Select(int.Parse).ToArray());
                Console.WriteLine("rotated");
                break;
            case "forget":
                app.Crypto.ClearGroupKeyCache(Group().GroupId);
                break;
            case "chats":
                foreach (var chat in app.Cache.GetRecentConversations(20))
                    Console.WriteLine($"group {chat.GroupId} {chat.Title}: {chat.LastPreview}");
                break;
            case "history":
                // Group() has already ensured the conversation with its name; the local id
                // returned here selects the cached messages.
                var conversationId = app.Cache.EnsureConversation(ConversationType.Group, null, Group().GroupId);
                // An optional third word is passed as the before-id for paging back; without it
                // null is passed.
                foreach (var message in app.Cache.GetMessages(conversationId, 20, words.Length > 2 ? int.Parse(words[2]) : null))
                    Console.WriteLine($"#{message.ServerMessageId} {message.SenderNameSnapshot}: "
                        + string.Join(" ", (message.Attachments ?? []).Select(a => $"[{a.FileName}]").Append(message.Body ?? (message.IsEncrypted ? "[encrypted message]" : ""))).Trim()
                        + ChatApp.ReplySuffix(message.ReplyTo));
                break;
            case "delete":
                // Every part after "delete" is split again, so "delete 3 5 8" removes ids 3, 5 and
                // 8.
                app.Cache.RemoveMessages(words.Skip(1).SelectMany(w => w.Split(' ')).Select(int.Parse));
                break;
            case "clear":
                app.Cache.ClearAll();
                break;
            case "export":
                // The passphrase is the whole rest of the line, so it may contain spaces, while
                // the path can't; import reads its words the same way.
                var passphrase = words[2];
                // File.Create truncates an existing file, so its old contents are gone before the
                // export starts.
                await using (var output = File.Create(words[1]))
                {
                    var exported = await new HistoryExportService().ExportAsync(app.Cache, app.Login.UserId, output, passphrase,
                        new HistoryArchiveOptions(IncludeAttachments: true, IncludeThumbnails: true), app.Attachments);
                    Console.WriteLine($"exported {exported.ConversationCount} chats, {exported.MessageCount} messages, {exported.AttachmentFileCount} files");
                }
                break;
            case "import":
                await using (var input = File.OpenRead(words[1]))
                {
                    var imported = await new HistoryImportService().ImportAsync(app.Cache, app.Login.UserId, input, words[2], app.Attachments);
                    Console.WriteLine($"imported {imported.ConversationCount} chats, {imported.MessageCount} messages, {imported.AttachmentFileCount} files");
                }
                break;
            default:
                Console.WriteLine(Usage);
                break;
        }
    }
}
