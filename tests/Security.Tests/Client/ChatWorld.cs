/*
 * Starts a fresh chat server on a loopback port and points the client's files directory at a
 * per-process temp folder. It signs in clients that are disposed together with the server. Test
 * classes join one collection with parallelization off, because every world shares that folder and
 * the process-wide environment variable.
 */
using System.Runtime.CompilerServices;
using ChatClientAndroid;
using ChatServer;
using Microsoft.AspNetCore.Builder;
using Xunit;

namespace Security.Tests.Client;

[CollectionDefinition(nameof(ChatWorld), DisableParallelization = true)]
public sealed class ChatWorldCollection;

/// <summary>A fresh chat server stand-in on a loopback port, and an empty FilesDir for the clients.</summary>
internal sealed class ChatWorld : IAsyncDisposable
{
    public static readonly string FilesDir = Path.Combine(Path.GetTempPath(), $"security-tests-files-{Environment.ProcessId}");

    /// <summary>
    /// Runs when the test assembly loads, before any client code can read ANDROID_FILES_DIR.
    /// </summary>
    [ModuleInitializer]
    internal static void UseTestFilesDir() => Environment.SetEnvironmentVariable("ANDROID_FILES_DIR", FilesDir);

    private readonly WebApplication _server;
    private readonly List<ChatApp> _apps = new();

    private ChatWorld(WebApplication server) => _server = server;

    public string Url => _server.Urls.First();

    public static async Task<ChatWorld> StartAsync()
    {
        // Each world starts from an empty folder, so files from an earlier test do not carry over.
        if (Directory.Exists(FilesDir)) Directory.Delete(FilesDir, recursive: true);
        // Port 0 lets the OS pick a free port, and Url reads back the first bound address after
        // start.
        var server = ChatServerApp.Build(["--urls", "http://127.0.0.1:0", "--Logging:LogLevel:Default=Warning"]);
        await server.StartAsync();
        return new ChatWorld(server);
    }

    public async Task<ChatApp> SignInAsync(string name)
    {
        // Credentials derive from the name, so signing in with the same name again reaches the
        // same account.
        var app = await ChatApp.StartAsync(Url, $"{name}@example.com", $"{name}-pass");
        _apps.Add(app);
        return app;
    }

    public async ValueTask DisposeAsync()
    {
        // Clients are disposed before the server stops.
        foreach (var app in _apps) app.Dispose();
        await _server.StopAsync();
        await _server.DisposeAsync();
    }
}
