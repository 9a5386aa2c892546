using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using ServiceStack.Text;
using VeldaBex.Concert;
using VeldaBex.Concert.Updating;
using Xunit;

namespace VeldaBex.Tests.Launch
{
    /// <summary>
    /// Runs the launcher's Updater against files served on 127.0.0.1. The Updater reads its URL
    /// once per process, from Upgrade.config in the base folder, so all its tests share one server.
    /// </summary>
    public class UpdaterTests
    {
        private static readonly string Base = ConcertApplicationContext.ApplicationBase;
        private static readonly UpdateServer Server = UpdateServer.Start();

        [Fact]
        public void Execute_WithTheInstalledVersionsOnTheServer_FinishesWithoutDownloading()
        {
            string packages = "{ApplicationInfo:{Name:ApplicationInfo,Version:1.0.0.0},Sample:{Name:Sample,Version:1.0.0.0,Path:Sample.zip}}";
            Server.Files.Clear();
            Server.Requests.Clear();
            Server.Files["packages.data"] = Encoding.UTF8.GetBytes(packages);
            Server.Files["ApplicationInfo.data"] = Encoding.UTF8.GetBytes("{CurrentVersion:1.0.0.0}");
            File.WriteAllText(Path.Combine(Base, "packages.data"), packages);

            Updater updater = new Updater();
            bool finished = false;
            updater.UpdatingFinished += () => finished = true;
            Assert.True(Task.Run(() => updater.Execute()).Wait(TimeSpan.FromSeconds(60)));

            Assert.True(finished);
            Assert.DoesNotContain(Server.Requests, path => path.EndsWith(".zip"));
        }

        [Fact]
        public void Execute_WithANewerPackage_DownloadsOnlyThatPackageAndInstallsIt()
        {
            Server.Files.Clear();
            Server.Requests.Clear();
            Server.Files["packages.data"] = Encoding.UTF8.GetBytes("{ApplicationInfo:{Name:ApplicationInfo,Version:1.0.1.0},Other:{Name:Other,Version:1.0.0.0,Path:Other.zip},Sample:{Name:Sample,Version:1.0.1.0,Path:Sample.zip}}");
            Server.Files["ApplicationInfo.data"] = Encoding.UTF8.GetBytes("{CurrentVersion:1.0.1.0}");
            Server.Files["NewVersionDetail.txt"] = Encoding.UTF8.GetBytes("1.0.1.0");
            foreach (string bit in new[] { "32", "64" })
            {
                Server.Files[bit + "/Sample.zip"] = Zip("Sample/Sample.txt", "1.0.1.0");
                Server.Files[bit + "/Other.zip"] = Zip("Other/Other.txt", "1.0.0.0");
            }
            File.WriteAllText(Path.Combine(Base, "packages.data"), "{ApplicationInfo:{Name:ApplicationInfo,Version:1.0.0.0},Other:{Name:Other,Version:1.0.0.0,Path:Other.zip},Sample:{Name:Sample,Version:1.0.0.0,Path:Sample.zip}}");
            if (Directory.Exists(Path.Combine(Base, "Sample")))
            {
                Directory.Delete(Path.Combine(Base, "Sample"), true);
            }

            // With no UpdatingFinished handler the Updater installs and returns instead of
            // starting the restarter and ending the process.
            Updater updater = new Updater();
            Assert.True(Task.Run(() => updater.Execute()).Wait(TimeSpan.FromSeconds(60)));

            Assert.Equal("1.0.1.0", File.ReadAllText(Path.Combine(Base, "Sample", "Sample.txt")));
            Assert.Contains(Server.Requests, path => path == "/" + (IntPtr.Size * 8) + "/Sample.zip");
            Assert.DoesNotContain(Server.Requests, path => path.EndsWith("/Other.zip"));
            using (Stream stream = File.OpenRead(Path.Combine(Base, "packages.data")))
            {
                Assert.Equal(new Version(1, 0, 1, 0), TypeSerializer.DeserializeFromStream<Dictionary<string, Package>>(stream)["Sample"].Version);
            }
        }

        private static byte[] Zip(string entryName, string text)
        {
            using (MemoryStream memory = new MemoryStream())
            {
                using (ZipArchive archive = new ZipArchive(memory, ZipArchiveMode.Create, true))
                using (StreamWriter writer = new StreamWriter(archive.CreateEntry(entryName).Open()))
                {
                    writer.Write(text);
                }
                return memory.ToArray();
            }
        }

        private class UpdateServer
        {
            public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
            public readonly List<string> Requests = new List<string>();
            private HttpListener listener;

            public static UpdateServer Start()
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();

                string url = "http://127.0.0.1:" + port + "/";
                File.WriteAllText(Path.Combine(Base, "Upgrade.config"), "<?xml version=\"1.0\"?><configuration><appSettings><add key=\"UpdatingUrl\" value=\"" + url + "\" /></appSettings></configuration>");
                UpdateServer server = new UpdateServer { listener = new HttpListener() };
                server.listener.Prefixes.Add(url);
                server.listener.Start();
                new Thread(server.Serve) { IsBackground = true }.Start();
                return server;
            }

            private void Serve()
            {
                while (true)
                {
                    HttpListenerContext context = this.listener.GetContext();
                    string path = context.Request.Url.AbsolutePath;
                    byte[] body;
                    lock (this.Requests)
                    {
                        this.Requests.Add(path);
                        this.Files.TryGetValue(path.TrimStart('/'), out body);
                    }
                    context.Response.StatusCode = body == null ? 404 : 200;
                    if (body != null)
                    {
                        context.Response.ContentLength64 = body.Length;
                        context.Response.OutputStream.Write(body, 0, body.Length);
                    }
                    context.Response.Close();
                }
            }
        }
    }
}
