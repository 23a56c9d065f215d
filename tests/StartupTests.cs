/*
 * Starts the program through AppHarness on a fresh data root and checks what start-up leaves on
 * disk: imported sample channels, preferences and a log entry. A second test seeds a log dated
 * eleven days back and expects ClassLog to post it to a local FeedServer and begin a new log.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Xml;
using i_Fetch;
using Xunit;

namespace iFetch.Tests
{
    public class StartupTests
    {
        [Fact]
        public void FirstStartImportsTheSamplesAndWritesPreferencesAndTheLayout()
        {
            string root = TestData.NewRoot();
            // Deleting the root makes this run a first start.
            Directory.Delete(root, true);
            // The run begins from the test assembly's directory.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            string group = null;
            AppHarness.Run(main =>
            {
                // Captured inside the run and asserted after it returns.
                group = FormMain.strGroupName;
                Assert.True(File.Exists(Path.Combine(root, "Misc", "preferences.xml")));
                AppHarness.Call(main, "FnWriteSettingsInXml");
            });
            Assert.Equal("Sample Channels", group);
            XmlDocument summary = new XmlDocument();
            summary.Load(Path.Combine(root, "Groups", "Sample Channels", "summary.xml"));
            Assert.Equal(2, summary.SelectNodes("//channel").Count);
            XmlDocument prefs = new XmlDocument();
            prefs.Load(Path.Combine(root, "Misc", "preferences.xml"));
            Assert.NotNull(prefs.SelectSingleNode("//settings"));
            string log = File.ReadAllText(Path.Combine(root, "Misc", "i-fetch_log.txt"));
            Assert.Contains("Application Start", log);
        }

        [Fact]
        public void ASessionLogOlderThanTenDaysIsPostedToTheSetAddressAndStartedAnew()
        {
            string root = TestData.NewRoot();
            string log = Path.Combine(root, "Misc", "i-fetch_log.txt");
            // The first line is the session date, eleven days old; the file is written as UTF-16.
            File.WriteAllText(log, DateTime.Now.AddDays(-11).ToString() + "\r\nApplication Start : old session\r\n", Encoding.Unicode);
            using (FeedServer server = new FeedServer(18731))  // the logUploadUrl of the tests' App.config
            {
                new ClassLog().FnWriteAppStart();
                // The post is waited for up to 50 times 100 ms, five seconds in all.
                for (int i = 0; i < 50 && server.Posts.Count == 0; i++)
                    Thread.Sleep(100);
                Assert.Single(server.Posts);
                Assert.Contains("old session", server.Posts[0]);
            }
            string[] lines = File.ReadAllLines(log);
            // The log now starts with today's date and holds nothing from the old session.
            Assert.Equal(DateTime.Now.Date, Convert.ToDateTime(lines[0]).Date);
            Assert.DoesNotContain("old session", string.Join("\n", lines));
        }
    }
}
