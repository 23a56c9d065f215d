/*
 * Loads a small HTML page that carries an RSS alternate link into a real web browser control and
 * waits for the document to complete. It then calls ClassAutoDiscover's private FnSearchRSS by
 * reflection on a worker thread. The test expects the feed URL followed by a newline, and the
 * browser still showing the page.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using i_Fetch;
using Xunit;

namespace iFetch.Tests
{
    public class BrowserTests
    {
        [Fact]
        public void AutoDiscoveryFindsTheFeedOfAPageTheBrowserLoaded()
        {
            // A folder with a unique name under the temp path; it is deleted at the end.
            string dir = Path.Combine(Path.GetTempPath(), "ifetch-browser-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // The path uses a backslash, and the test expects LocationURL to return it unchanged.
            string page = dir + "\\preview.htm";
            File.WriteAllText(page, "<html><head><title>News</title>\n<link rel=\"alternate\" type=\"application/rss+xml\" title=\"News\" href=\"http://127.0.0.1/News.xml\">\n</head><body>Hello</body></html>");
            using (Form form = new Form())
            {
                AxSHDocVw.AxWebBrowser browser = new AxSHDocVw.AxWebBrowser();
                ((ISupportInitialize)browser).BeginInit();
                form.Controls.Add(browser);
                ((ISupportInitialize)browser).EndInit();
                bool complete = false;
                browser.DocumentComplete += delegate { complete = true; };
                form.Show();

                object none = null;
                browser.Navigate(page, ref none, ref none, ref none, ref none);
                // Pumps messages for up to ten seconds, since DocumentComplete is raised through
                // the message loop.
                for (DateTime end = DateTime.Now.AddSeconds(10); !complete && DateTime.Now < end; Thread.Sleep(10))
                    Application.DoEvents();
                Assert.True(complete);

                // The app scans the document from a worker thread (FnAutoDiscover).
                string found = null;
                MethodInfo search = typeof(ClassAutoDiscover).GetMethod("FnSearchRSS", BindingFlags.NonPublic | BindingFlags.Instance);
                Thread worker = new Thread(() => found = (string)search.Invoke(new ClassAutoDiscover((mshtml.HTMLDocument)browser.Document), null));
                worker.Start();
                worker.Join();
                Assert.Equal("http://127.0.0.1/News.xml" + Environment.NewLine, found);
                Assert.Equal(page, browser.LocationURL);
            }
            Directory.Delete(dir, true);
        }
    }
}
