/*
 * Runs a local HTTP server that plays the update service and checks what a start does with its
 * answer. The package should be downloaded into the cache and announced only when the offered
 * version is newer and the download succeeds. Each case uses two starts on one data folder; the
 * first only points the update address at the server.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using Microsoft.Maui.Storage;
using Xunit;

namespace quaderia.Tests;

public class UpdateCheckTests
{
    static readonly byte[] Apk = Encoding.UTF8.GetBytes("the newest package");

    static int FreePort()
    {
        // Port 0 lets the system pick a free port, which is read back and then released for the
        // HTTP listener.
        var socket = new TcpListener(IPAddress.Loopback, 0);
        socket.Start();
        int port = ((IPEndPoint)socket.LocalEndpoint).Port;
        socket.Stop();
        return port;
    }

    /// <summary>A later start whose update address points at a server on this machine, serving the given version.</summary>
    static (string Cache, IReadOnlyList<string> Events) StartWithServer(string version, bool apk = true)
    {
        int port = FreePort();
        string root = $"http://127.0.0.1:{port}/";
        using var server = new HttpListener();
        // With no version the listener never starts, so the app's request is refused.
        if (version != null)
        {
            server.Prefixes.Add(root);
            server.Start();
            _ = Task.Run(async () =>
            {
                while (server.IsListening)
                {
                    var context = await server.GetContextAsync();
                    // version.json returns the version and a package address on the same server.
                    // Any other path is served as the package, or as an empty 404 when apk is
                    // false.
                    var body = context.Request.Url.AbsolutePath == "/version.json"
                        ? Encoding.UTF8.GetBytes($"{{\"version\":\"{version}\",\"apkUrl\":\"{root}quaderia.apk\"}}")
                        : Apk;
                    if (!apk && body == Apk)
                    {
                        context.Response.StatusCode = 404;
                        body = Array.Empty<byte>();
                    }
                    context.Response.OutputStream.Write(body);
                    context.Response.Close();
                }
            });
        }
        string dataDir = Phone.NewDataDir();
        using (var first = Phone.Start(dataDir))
        {
            first.OnUi(() => { Preferences.Set("UpdateUrl", root + "version.json"); return 0; });
        }
        using var phone = Phone.Start(dataDir);
        // The check runs in the background, so the helper waits for a first event or the time
        // limit; in the quiet cases the wait simply runs out.
        phone.WaitUntil(() => phone.Events.Count > 0, 1000);
        return (phone.OnUi(() => FileSystem.CacheDirectory), phone.Events);
    }

    [Fact]
    public void NewerVersionIsDownloadedAndAnnounced()
    {
        var (cache, events) = StartWithServer("2.0.0");
        Assert.Equal(Apk, File.ReadAllBytes(Path.Combine(cache, "quaderia.apk")));
        Assert.Contains(events, e => e.StartsWith("[alert] App Update Available: "));
    }

    [Fact]
    public void FailedDownloadAnnouncesNothing()
    {
        var (cache, events) = StartWithServer("2.0.0", apk: false);
        Assert.False(File.Exists(Path.Combine(cache, "quaderia.apk")));
        Assert.Empty(events);
    }

    [Fact]
    public void InstalledVersionDownloadsNothing()
    {
        var (cache, events) = StartWithServer("1.0.0");
        Assert.False(File.Exists(Path.Combine(cache, "quaderia.apk")));
        Assert.Empty(events);
    }

    [Fact]
    public void NoServerDownloadsNothing()
    {
        var (cache, events) = StartWithServer(null);
        Assert.False(File.Exists(Path.Combine(cache, "quaderia.apk")));
        Assert.Empty(events);
    }
}
