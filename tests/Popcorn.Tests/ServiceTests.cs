/*
 * Runs a local stub of the Popcorn service on a free loopback port, serving copies of Popcorn.exe
 * and PopcornUpdater.exe from a temporary folder. Every default web request in the test process is
 * routed to the stub as a proxy. xUnit builds one ServiceFixture for all ServiceTests and disposes
 * it afterwards, closing the listener and deleting the folder. The tests call Updater and FB as
 * they are and compare the results with the served files, a feed log and the stub's history file.
 */
namespace Popcorn.Tests
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Reflection;
    using System.Threading;
    using System.Web.Services.Protocols;
    using Xunit;

    /// <summary>
    /// The Popcorn service stand-in on a free port of this machine, reached as Popcorn reaches it:
    /// through the proxy, under the service's own host name.
    /// </summary>
    public class ServiceFixture : IDisposable
    {
        private readonly HttpListener listener;

        public ServiceFixture()
        {
            // A random folder name keeps separate runs from sharing or deleting each other's
            // files.
            Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            // The updater sits in its own subfolder, the path ServedUpdater returns.
            Directory.CreateDirectory(Path.Combine(Folder, "PopcornUpdater"));
            File.Copy(Path.Combine(Bin, "Popcorn.exe"), Path.Combine(Folder, "Popcorn.exe"));
            File.Copy(Path.Combine(Bin, "PopcornUpdater.exe"), ServedUpdater);

            // Port 0 lets the system pick a free port; the probe is stopped so the stub can bind
            // that same port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            // The listener is kept only so Dispose can close it.
            listener = PopcornServiceStub.Program.Start(port, Folder);
            // Requests keep the service's host name in the URL but reach the stub, which serves as
            // the proxy.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
        }

        /// <summary>
        /// The test output directory, where the built executables are copied from.
        /// </summary>
        public static string Bin
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        public string Folder { get; private set; }

        public string ServedUpdater
        {
            get { return Path.Combine(Folder, "PopcornUpdater", "PopcornUpdater.exe"); }
        }

        public void Dispose()
        {
            listener.Close();
            // Recursive, so the served copies and the stub's history.txt go with the folder.
            Directory.Delete(Folder, true);
        }
    }

    public class ServiceTests : IClassFixture<ServiceFixture>
    {
        private readonly ServiceFixture service;

        public ServiceTests(ServiceFixture service)
        {
            this.service = service;
        }

        [Fact]
        public void Updater_GetsTheVersionsOfTheServedFiles()
        {
            // GetAssemblyName reads the version from the file's metadata without loading the
            // assembly.
            var popcorn = AssemblyName.GetAssemblyName(Path.Combine(service.Folder, "Popcorn.exe")).Version;
            var updater = AssemblyName.GetAssemblyName(service.ServedUpdater).Version;

            Assert.Equal(popcorn.ToString(), Updater.GetPopcornVersion().ToString());
            Assert.Equal(updater.ToString(), Updater.GetUpdaterVersion().ToString());
        }

        [Fact]
        public void DownloadUpdater_WritesTheServedUpdaterBesidePopcorn()
        {
            // Under the test host, Application.ExecutablePath is the host's: the file lands beside it.
            try
            {
                Updater.DownloadUpdater();

                Assert.Equal(File.ReadAllBytes(service.ServedUpdater), File.ReadAllBytes(Updater.UpdaterFile));
            }
            finally
            {
                // Runs even when the download or comparison fails, so no copy is left beside the
                // host.
                File.Delete(Updater.UpdaterFile);
            }
        }

        [Fact]
        public void PostVideo_RecordsThePostWithTheServiceThenPostsIt()
        {
            var feed = Path.Combine(Path.GetTempPath(), "facebook-feed.log");
            var video = new PopcornVideo(new Google.YouTube.Video { VideoId = "mQ4rTz81LkA", Title = "Marla Quince - Copper Tide", Description = "From the album Salt Letters." });
            var posted = new ManualResetEventSlim();
            FBEventArgs result = null;
            // The post completes on another thread; the handler keeps the arguments and signals
            // the wait.
            EventHandler<FBEventArgs> handler = (sender, e) => { result = e; posted.Set(); };

            FB.Activate();
            FB.ActivateClient("token-of-a-signed-in-user");
            FB.FB_Posted += handler;
            try
            {
                FB.PostVideo("Marla Quince", video, string.Empty);

                // Bounded, so a post that never completes fails the test rather than hanging it.
                Assert.True(posted.Wait(TimeSpan.FromSeconds(30)));
            }
            finally
            {
                // FB_Posted is reached through the type, so the handler would otherwise stay
                // attached for later tests.
                FB.FB_Posted -= handler;
            }

            Assert.False(result.Error);
            Assert.Equal("Posted!", result.Message);
            // The newest feed line is taken as the one this post wrote.
            var line = File.ReadLines(feed).Last();
            Assert.Contains("http://www.youtube.com/watch?v=mQ4rTz81LkA", line);
            Assert.Contains("Now watching: Marla Quince", line);
            var record = File.ReadLines(Path.Combine(service.Folder, "history.txt")).Last();
            // The stub records the user id, source and video URL, separated by tabs.
            Assert.Contains(FB.UserId + "\tYouTube\thttp://www.youtube.com/watch?v=mQ4rTz81LkA", record);
        }

        [Fact]
        public void AnUnknownCommand_EndsInTheClientsException()
        {
            using (var svc = new servicePopcorn.PopcornService())
            {
                var request = new servicePopcorn.PopcornMessage();
                // Encrypted as real commands are, so the stub decodes it and only then rejects it
                // as unknown.
                request.Command = PopcornLib.Cryptic.Encrypt("NOSUCHCOMMAND");
                request.Contents = string.Empty;

                Assert.ThrowsAny<SoapException>(() => svc.SendRequest(request));
            }
        }
    }
}
