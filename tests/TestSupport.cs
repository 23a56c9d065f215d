using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using i_Fetch;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace iFetch.Tests
{
    /// <summary>A fresh data root in a temp folder, with ClassInit's paths pointed at it as the app builds them.</summary>
    public static class TestData
    {
        public static string Root;

        public static string NewRoot()
        {
            Root = Path.Combine(Path.GetTempPath(), "ifetch-test-" + Guid.NewGuid().ToString("N"));
            Point(Root);
            foreach (string d in new[] { ClassInit.strGroupPath, ClassInit.strArchivePath, ClassInit.strWatchPath, ClassInit.strMiscPath })
                Directory.CreateDirectory(d);
            InstallArt();
            return Root;
        }

        /// <summary>Points ClassInit's static paths at the root, as its constructor builds them.</summary>
        public static void Point(string root)
        {
            ClassInit.strLocalPath = root;
            ClassInit.strGroupPath = root + "\\Groups";
            ClassInit.strArchivePath = root + "\\Archives";
            ClassInit.strWatchPath = root + "\\Watches";
            ClassInit.strMiscPath = root + "\\Misc";
            ClassInit.strPreferencePath = ClassInit.strMiscPath + "\\preferences.xml";
            ClassInit.strLogFilePath = ClassInit.strMiscPath + "\\i-fetch_log.txt";
            ClassInit.strArticleLogFilePath = ClassInit.strMiscPath + "\\articleLog.txt";
        }

        /// <summary>
        /// The app loads its art from Application.StartupPath, which under the test host is the host's folder:
        /// copy the images and icon that the build put beside the tests there.
        /// </summary>
        private static void InstallArt()
        {
            string from = AppDomain.CurrentDomain.BaseDirectory, to = System.Windows.Forms.Application.StartupPath;
            if (File.Exists(Path.Combine(to, "i-Fetch.ico")))
                return;
            Directory.CreateDirectory(Path.Combine(to, "images"));
            foreach (string f in Directory.GetFiles(Path.Combine(from, "images")))
                File.Copy(f, Path.Combine(to, "images", Path.GetFileName(f)), true);
            File.Copy(Path.Combine(from, "i-Fetch.ico"), Path.Combine(to, "i-Fetch.ico"), true);
        }

        /// <summary>Creates a group folder with an empty summary and returns its path.</summary>
        public static string NewGroup(string name)
        {
            string path = ClassInit.strGroupPath + "\\" + ClassFileName.FnEncryptFileName(name);
            Directory.CreateDirectory(path);
            new ClassWriteXml().FnCreateSummary(path + "\\summary.xml");
            return path;
        }

        /// <summary>An RSS 2.0 feed with the given item titles, newest first, one hour apart; links under the base address.</summary>
        public static string Rss(string title, string baseUrl, params string[] items)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\"?><rss version=\"2.0\"><channel><title>" + title + "</title><link>" + baseUrl +
                "/</link><description>Test feed</description>");
            for (int i = 0; i < items.Length; i++)
                sb.Append("<item><title>" + items[i] + "</title><link>" + baseUrl + "/" + items[i] + "</link><description>About " + items[i] +
                    "</description><pubDate>" + new DateTime(2026, 1, 1).AddHours(items.Length - i).ToString("R") + "</pubDate><author>ann</author></item>");
            return sb.Append("</channel></rss>").ToString();
        }
    }

    /// <summary>An HTTP server on 127.0.0.1 serving the pages a test puts into it.</summary>
    public sealed class FeedServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        public readonly Dictionary<string, string> Pages = new Dictionary<string, string>();
        public readonly List<string> Posts = new List<string>();
        public readonly string BaseUrl;

        public FeedServer() : this(FreePort())
        {
        }

        public FeedServer(int port)
        {
            BaseUrl = "http://127.0.0.1:" + port;
            listener.Prefixes.Add(BaseUrl + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext c;
                try { c = listener.GetContext(); }
                catch (Exception) { return; }
                if (c.Request.HttpMethod == "POST")
                    lock (Posts)
                        Posts.Add(new StreamReader(c.Request.InputStream).ReadToEnd());
                string body;
                lock (Pages)
                    Pages.TryGetValue(c.Request.Url.AbsolutePath, out body);
                c.Response.StatusCode = body == null && c.Request.HttpMethod != "POST" ? 404 : 200;
                byte[] b = Encoding.UTF8.GetBytes(body ?? "");
                c.Response.ContentType = "text/xml";
                c.Response.OutputStream.Write(b, 0, b.Length);
                c.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
