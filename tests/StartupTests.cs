using System;
using System.IO;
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
            Directory.Delete(root, true);
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            string group = null;
            AppHarness.Run(main =>
            {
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
    }
}
