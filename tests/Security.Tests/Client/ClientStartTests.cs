/*
 * Drives the client's sign-in and console entry point against a fresh world. Sign-in finds the
 * groups, publishes one prekey bundle, and writes a message cache and Signal state under the files
 * directory. Signing in again keeps the device id, and a wrong password makes Main return 1. A
 * failing command prints an error, and later commands still run.
 */
using ChatClientAndroid;
using Xunit;

namespace Security.Tests.Client;

[Collection(nameof(ChatWorld))]
public class ClientStartTests
{
    [Fact]
    public async Task Sign_in_sets_up_the_client_and_publishes_its_bundle()
    {
        await using var world = await ChatWorld.StartAsync();
        var alice = await world.SignInAsync("alice");

        Assert.Equal("alice", alice.Login.UserName);
        Assert.NotNull(alice.FindGroup(1));
        // The 1 in this path matches the signal/1.json file checked below, and exactly one bundle
        // is listed, for this device.
        var bundles = await alice.Api.GetAsync<List<SignalPreKeyBundleResponse>>(world.Url, "/api/e2ee/signal-prekey/1");
        Assert.Equal(alice.Signal.GetDeviceId(), Assert.Single(bundles).DeviceId);
        Assert.True(File.Exists(Path.Combine(ChatWorld.FilesDir, "cache", "alice@example.com", "messages.db")));
        Assert.True(File.Exists(Path.Combine(ChatWorld.FilesDir, "signal", "1.json")));
    }

    [Fact]
    public async Task A_restart_keeps_the_device_and_a_refused_login_stops_the_program()
    {
        await using var world = await ChatWorld.StartAsync();
        var first = await world.SignInAsync("bob");
        var again = await world.SignInAsync("bob");
        Assert.Equal(first.Signal.GetDeviceId(), again.Signal.GetDeviceId());

        // Main returns an exit code, and 1 means the login was refused.
        Assert.Equal(1, await ChatClientAndroid.Program.Main([world.Url, "bob@example.com", "wrong"]));
    }

    [Fact]
    public async Task A_refused_command_prints_its_error_and_the_client_reads_on()
    {
        await using var world = await ChatWorld.StartAsync();
        var notAnArchive = Path.Combine(Directory.CreateDirectory(ChatWorld.FilesDir).FullName, "notes.txt");
        await File.WriteAllTextAsync(notAnArchive, "plain text");
        var output = new StringWriter();
        // Console input and output are swapped for the run and restored in finally, so later tests
        // use the real console even if Main throws.
        var (input, console) = (Console.In, Console.Out);
        // The scripted input runs a failing import, then lists groups, then quits, so Main ends on
        // its own.
        Console.SetIn(new StringReader($"import {notAnArchive} secret\ngroups\nquit\n"));
        Console.SetOut(output);
        try
        {
            Assert.Equal(0, await ChatClientAndroid.Program.Main([world.Url, "alice@example.com", "alice-pass"]));
        }
        finally
        {
            Console.SetIn(input);
            Console.SetOut(console);
        }

        // Line endings are normalized so the expected text matches on any platform. The groups
        // output right after the error shows that the client read on.
        Assert.Contains("error: This is not a history archive.\n1 Everyone\n", output.ToString().ReplaceLineEndings("\n"));
    }
}
