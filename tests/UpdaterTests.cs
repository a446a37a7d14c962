/*
 * Tests UpgradeTasker by serving a single HTTP reply from a loopback HttpListener, starting an
 * upgrade against its URL and waiting for OnComplete. Zip builds packages in memory, and Run turns
 * the event into a blocking call with a 20 s limit. The cases cover a whole package unpacked under
 * the save directory, a cut package that must raise exactly one Error, and a short HTML reply that
 * comes back as Info text without a directory being made.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using ICSharpCode.SharpZipLib.Zip;
using SurfingIntercomPlatformUpdate.Taskers;
using Xunit;

namespace Tests
{
    public class UpdaterTests
    {
        // Serves one reply on a loopback port and returns its URL.
        static string Serve(byte[] body, string contentType)
        {
            // Port 0 makes the OS pick a free port, and the probe is stopped at once so
            // HttpListener can bind that same port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var http = new HttpListener();
            http.Prefixes.Add("http://127.0.0.1:" + port + "/");
            http.Start();
            // GetContext is called once, so exactly one request gets an answer.
            ThreadPool.QueueUserWorkItem(_ =>
            {
                var ctx = http.GetContext();
                ctx.Response.ContentType = contentType;
                ctx.Response.ContentLength64 = body.Length;
                ctx.Response.OutputStream.Write(body, 0, body.Length);
                ctx.Response.Close();
            });
            // HttpListener takes any path under the prefix, so this path only shapes the URL the
            // tasker sees.
            return "http://127.0.0.1:" + port + "/pkg/update.zip";
        }

        /// <summary>
        /// Arguments alternate entry name and UTF-8 text, so they must come in pairs or
        /// namesAndTexts[i + 1] runs past the end.
        /// </summary>
        static byte[] Zip(params string[] namesAndTexts)
        {
            var ms = new MemoryStream();
            // Disposing the zip stream writes the archive's central directory at the end; ToArray
            // still works on the MemoryStream after it is closed.
            using (var zip = new ZipOutputStream(ms))
            {
                for (int i = 0; i < namesAndTexts.Length; i += 2)
                {
                    zip.PutNextEntry(new ZipEntry(namesAndTexts[i]));
                    byte[] data = Encoding.UTF8.GetBytes(namesAndTexts[i + 1]);
                    zip.Write(data, 0, data.Length);
                }
            }
            return ms.ToArray();
        }

        static CompleteType Run(string url, string saveDir, out string info)
        {
            var done = new ManualResetEvent(false);
            CompleteType type = CompleteType.Error;
            string text = null;
            var task = new UpgradeTasker(url);
            // type and text are written on the tasker's thread and read only after WaitOne
            // returns.
            task.OnComplete += (t, flag, ex, i) => { type = t; text = i; done.Set(); };
            task.BeginUpgradeTaskAsync(new Hashtable(), saveDir, string.Empty);
            // A missing event fails the test after 20 s instead of hanging it.
            Assert.True(done.WaitOne(20000));
            info = text;
            return type;
        }

        [Fact]
        public void PackageIsUnpackedIntoSaveDir()
        {
            // The save directory and its lib subfolder do not exist beforehand, so success also
            // shows they get created.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "temp");
            string url = Serve(Zip("TYDJ.exe", "new exe", "lib/x.dll", "dll"), "application/zip");
            string info;
            Assert.Equal(CompleteType.Success, Run(url, dir, out info));
            Assert.Equal("new exe", File.ReadAllText(Path.Combine(dir, "TYDJ.exe")));
            Assert.Equal("dll", File.ReadAllText(Path.Combine(dir, "lib", "x.dll")));
        }

        [Fact]
        public void ACutPackageIsOneErrorAndNoSuccess()
        {
            var text = new StringBuilder();
            // 300 GUIDs make 10800 characters that compress poorly, so halving the archive cuts
            // into the entry data and drops the central directory.
            for (int i = 0; i < 300; i++)
                text.Append(Guid.NewGuid());
            byte[] zip = Zip("TYDJ.exe", text.ToString());
            Array.Resize(ref zip, zip.Length / 2);
            // A collection, not a single flag, lets the test see a second completion.
            var types = new BlockingCollection<CompleteType>();
            var task = new UpgradeTasker(Serve(zip, "application/zip"));
            task.OnComplete += (t, flag, ex, i) => types.Add(t);
            task.BeginUpgradeTaskAsync(new Hashtable(), Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")), string.Empty);
            CompleteType type;
            Assert.True(types.TryTake(out type, 20000));
            Assert.Equal(CompleteType.Error, type);
            // Waiting one more second proves no Success or second Error follows the Error.
            Assert.False(types.TryTake(out type, 1000));
        }

        [Fact]
        public void TwoByteHtmlReplyIsAStatus()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            // The two ASCII bytes are sent as text/html, and the tasker must hand them back as
            // Info text without unpacking or creating the directory.
            string url = Serve(Encoding.ASCII.GetBytes("-1"), "text/html; charset=utf-8");
            string info;
            Assert.Equal(CompleteType.Info, Run(url, dir, out info));
            Assert.Equal("-1", info);
            Assert.False(Directory.Exists(dir));
        }
    }
}
