/*
 * Serves two files from a device folder through a local pyftpdlib FTP server, runs Init and
 * GetFile on WGLF3ObjectStandIn, then checks that both files reached the download folder with
 * their contents.
 */
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using WGLF3Lib;
using Xunit;

public class WGLF3ObjectTests
{
    [Fact]
    public void GetFileBringsTheDevicesFilesIntoTheDownloadFolder()
    {
        var root = Directory.CreateTempSubdirectory().FullName;
        var device = Directory.CreateDirectory(Path.Combine(root, "device")).FullName;
        var download = Directory.CreateDirectory(Path.Combine(root, "download")).FullName;
        var temp = Directory.CreateDirectory(Path.Combine(root, "temp")).FullName;
        File.WriteAllText(Path.Combine(device, "a.dat"), "first");
        File.WriteAllText(Path.Combine(device, "b.dat"), "second");
        // Port 0 lets the OS pick a free port, which is read and then released for the FTP server.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        using var server = Process.Start("/usr/bin/python3", $"-m pyftpdlib -i 127.0.0.1 -p {port} -d {device} -u user -P pwd");
        try
        {
            // Polls up to 50 times, 100 ms apart, until the server accepts a connection; if it
            // never does, the loop just ends.
            for (var i = 0; i < 50; i++)
            {
                try { new TcpClient("127.0.0.1", port).Dispose(); break; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            WGLF3Object wglf3 = new WGLF3ObjectStandIn();
            wglf3.Init("127.0.0.1", 0, (uint)port, "user", "pwd", download, temp, "", "", "", 0, 0);
            wglf3.GetFile();
            Assert.Equal("first", File.ReadAllText(Path.Combine(download, "a.dat")));
            Assert.Equal("second", File.ReadAllText(Path.Combine(download, "b.dat")));
        }
        finally
        {
            // Runs even when an assertion throws, so the server process is stopped.
            server.Kill();
        }
    }
}
