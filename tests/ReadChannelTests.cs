/*
 * Runs ClassReadChannel twice on one channel against a local FeedServer and checks that the first
 * read stores every article, while the second stores only the one it has not seen, appended to the
 * same archive file.
 */
using System.IO;
using System.Xml;
using i_Fetch;
using Xunit;

namespace iFetch.Tests
{
    public class ReadChannelTests
    {
        [Fact]
        public void UpdateWritesTheFeedsArticlesAndThenOnlyTheNewOnes()
        {
            TestData.NewRoot();
            string group = TestData.NewGroup("News");
            // The archive name goes through ClassFileName.FnEncryptFileName, and the path keeps
            // the backslashes the program builds paths with.
            string file = group + "\\" + ClassFileName.FnEncryptFileName("Local") + ".ifh";
            using (FeedServer server = new FeedServer())
            {
                server.Pages["/rss"] = TestData.Rss("Local", server.BaseUrl, "one", "two", "three");
                new ClassWriteXml().FnAddChannelToSummary(group + "\\summary.xml", "Local", server.BaseUrl + "/rss", 50);

                ClassReadChannel first = new ClassReadChannel(file, server.BaseUrl + "/rss", "Local", 50, null, group);
                Assert.Equal(3, first.intArticleCount);

                server.Pages["/rss"] = TestData.Rss("Local", server.BaseUrl, "zero", "one", "two", "three");
                ClassReadChannel second = new ClassReadChannel(file, server.BaseUrl + "/rss", "Local", 50, null, group);
                Assert.Equal(1, second.intArticleCount);
            }
            XmlDocument doc = new XmlDocument();
            // Backslashes become the platform separator before the file is loaded.
            doc.Load(file.Replace('\\', Path.DirectorySeparatorChar));
            Assert.Equal(4, doc.SelectNodes("//item").Count);
            Assert.NotNull(doc.SelectSingleNode("//item[title='zero']"));
        }
    }
}
