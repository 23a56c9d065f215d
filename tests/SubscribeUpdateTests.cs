/*
 * Drives the running program through AppHarness against a local FeedServer and checks its files,
 * its controls and its message boxes. Small helpers read private fields of the form: the status
 * panel, the channel list, the report rows, the popup captions and the state of the update
 * threads. Until pumps the UI thread while polling, and Titles reads an archive's item titles so
 * their order can be compared. Subscribe and Watch build channels and watches on disk before a
 * run, so tests start from known archives.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using i_Fetch;
using Xunit;
using static iFetch.Tests.AppHarness;

namespace iFetch.Tests
{
    // Subscribing, updating (by hand, by the timer), watches, feed formats and the session log, run in the program.
    public class SubscribeUpdateTests
    {
        /// <summary>
        /// Names of the two command bars through which Execute sends menu and toolbar commands.
        /// </summary>
        const string Main = "axCommandBarsiFetchMain", Bar = "axCommandBarsToolBar";

        static string Disk(string path)
        {
            // The program builds paths with backslashes; files are read with the platform's
            // separator.
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }

        static string Titles(string ifh)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Disk(ifh));
            // Titles are joined by | in document order; the asserts show a first read storing the
            // feed's items reversed, so a feed of First, Second becomes Second|First, and later
            // updates appending new items after the old ones.
            return string.Join("|", doc.SelectNodes("//channel/item/title").Cast<XmlNode>().Select(n => n.InnerText));
        }

        // Pumps the UI thread (the update threads marshal their UI work onto it) until the condition holds.
        static void Until(Func<bool> done)
        {
            // A file an update thread is still writing may fail to open or parse; that counts as
            // not ready instead of failing the test.
            Func<bool> ready = () => { try { return done(); } catch (IOException) { return false; } catch (XmlException) { return false; } };
            // Polls every 20 ms for at most 20 seconds, then fails with timed out if the condition
            // still does not hold.
            DateTime end = DateTime.Now.AddSeconds(20);
            bool ok;
            while (!(ok = ready()) && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(ok, "timed out");
        }

        static string Status(FormMain main)
        {
            return ((StatusBarPanel)Field(main, "statusBarPanelConnect")).Text;
        }

        static string[] Channels(FormMain main)
        {
            XtremeSuiteControls.ITaskPanelGroup g = (XtremeSuiteControls.ITaskPanelGroup)Field(main, "tpgChannel");
            // Task panel items are indexed from 1, so Range(1, Count) walks all of them.
            return Enumerable.Range(1, g.Items.Count).Select(i => g.Items[i].Caption).ToArray();
        }

        static int Rows(FormMain main)
        {
            // Rows of the report, which lists the articles of the open channel.
            return ((AxXtremeReportControl.AxReportControl)Field(main, "axReportControliFetch")).Records.Count;
        }

        // Answers the next message box with OK and keeps its text (Mono's message box draws it: no control holds it).
        static void Ok(List<string> texts)
        {
            Answer(f =>
            {
                texts.Add((string)Field(f, "msgbox_text"));
                f.DialogResult = DialogResult.OK;
            });
        }

        // A subscribed channel: its summary entry and its .ifh with the feed's articles.
        static string Subscribe(string group, string name, string url, int max = 200)
        {
            new ClassWriteXml().FnAddChannelToSummary(group + "\\summary.xml", name, url, max);
            // Constructing ClassReadChannel reads the feed and writes the .ifh; max caps how many
            // articles are kept, as the RSS test with 2 shows.
            new ClassReadChannel(group + "\\" + name + ".ifh", url, name, max, null, group);
            return group + "\\" + name + ".ifh";
        }

        // A watch as FormWatch writes it (keywords separated by ').
        static string Watch(string name, string keywords, bool title, bool description, bool all)
        {
            ClassWriteXml cwx = new ClassWriteXml();
            string summary = ClassInit.strWatchPath + "\\summary.xml", path = ClassInit.strWatchPath + "\\" + name + ".ifh";
            // The watch summary is created only for the first watch, so later watches are added to
            // the same file.
            if (!File.Exists(Disk(summary)))
                cwx.FnCreateSummary(summary);
            XmlDocument doc = new XmlDocument();
            doc.Load(Disk(summary));
            cwx.FnAddWatchToSummary(doc, name, keywords, title, description, all);
            doc.Save(Disk(summary));
            cwx.FnCreateWatchArchiveXml(name, path);
            return path;
        }

        static void Open(FormMain main, int index)
        {
            XtremeSuiteControls.ITaskPanelGroup g = (XtremeSuiteControls.ITaskPanelGroup)Field(main, "tpgChannel");
            // Raises the task panel's ItemClick handler for the channel at that 1-based index, as
            // a click would.
            Call(main, "axTaskPaneliFetch_ItemClick", null,
                new AxXtremeSuiteControls._DTaskPanelEvents_ItemClickEvent((XtremeSuiteControls.TaskPanelGroupItem)g.Items[index]));
        }

        static string Popup(FormMain main)
        {
            object ocx = ((AxXtremeSuiteControls.AxPopupControl)Field(main, "axPopupControliFetch")).GetOcx();
            // Captions of the popup's items, read from the control's underlying object and joined
            // by |.
            return string.Join("|", ((System.Collections.IEnumerable)Field(ocx, "Items")).Cast<object>().Select(i => (string)Field(i, "Caption")));
        }

        static bool Idle(FormMain main, string thread)
        {
            // A thread counts as idle when it has finished or never started; the flags are tested
            // bitwise.
            return (((Thread)Field(main, thread)).ThreadState & (ThreadState.Stopped | ThreadState.Unstarted)) != 0;
        }

        [Fact]
        public void NewChannelSubscribesAndRefusesAnEmptyOrDeadUrl()
        {
            TestData.NewRoot();
            string group = TestData.NewGroup("News");
            List<string> messages = new List<string>();
            using (FeedServer server = new FeedServer())
            {
                server.Pages["/feed.xml"] = TestData.Rss("Local", server.BaseUrl, "First", "Second");
                server.Pages["/favicon.ico"] = "icon";
                Run(main =>
                {
                    // clicked after the answer returns, so that the message boxes the clicks open get answered too
                    Answer(f => f.BeginInvoke((MethodInvoker)delegate
                    {
                        FormChannel form = (FormChannel)f;
                        form.textBoxChannel.Text = "Local feed";
                        form.textBoxURL.Text = "http://";
                        form.AcceptButton.PerformClick();
                        // The second message, Could not read, comes from this unreachable URL.
                        form.textBoxURL.Text = "http://127.0.0.1:1/none.xml";
                        form.AcceptButton.PerformClick();
                        form.textBoxURL.Text = server.BaseUrl + "/feed.xml";
                        form.AcceptButton.PerformClick();
                    }));
                    // One answer for each of the two refused URLs.
                    Ok(messages);
                    Ok(messages);
                    Execute(main, Main, ID.FILE_NEW_CHANNEL);
                    Assert.Equal(new[] { "Local feed" }, Channels(main));
                    Assert.Equal(2, Rows(main));
                    Assert.Equal("2 articles added ! ", Status(main));
                    // the new channel is on the update schedule
                    Assert.Equal("Local feed", ((ClassInterval)Assert.Single((System.Collections.ArrayList)Field(main, "arrListInterval"))).GetChannelTitle);
                });
            }
            Assert.Contains("Please enter", messages[0]);
            Assert.Contains("Could not read", messages[1]);
            Assert.Equal("Second|First", Titles(group + "\\Local feed.ifh"));
            // Splitting on <channel> and skipping the text before the first gives one part per
            // entry: exactly one, so neither refused URL was added.
            Assert.Single(File.ReadAllText(Disk(group + "\\summary.xml")).Split(new[] { "<channel>" }, 0).Skip(1));
            // The favicon comes from the server's /favicon.ico.
            Assert.True(File.Exists(Disk(group + "\\favicons\\Local feed.ico")));
        }

        [Fact]
        public void UpdateChannelAndGroupAddNewArticlesFillWatchesAndTell()
        {
            TestData.NewRoot();
            string group = TestData.NewGroup("News");
            // Hot matches the keyword hot in titles only.
            string hot = Watch("Hot", "hot", true, false, false);
            using (FeedServer server = new FeedServer())
            {
                server.Pages["/one"] = TestData.Rss("One", server.BaseUrl, "a1");
                server.Pages["/two"] = TestData.Rss("Two", server.BaseUrl, "b1");
                string one = Subscribe(group, "One", server.BaseUrl + "/one"), two = Subscribe(group, "Two", server.BaseUrl + "/two");
                // The feeds gain articles after subscribing, so the updates find something new:
                // One gains hot1, Two gains b3 and hot2.
                server.Pages["/one"] = TestData.Rss("One", server.BaseUrl, "hot1", "a1");
                server.Pages["/two"] = TestData.Rss("Two", server.BaseUrl, "b3", "hot2", "b1");
                Run(main =>
                {
                    Open(main, 1);
                    Assert.Equal(1, Rows(main));
                    // Updating the channel touches only the open one, One; Two's archive still
                    // holds b1 alone.
                    Execute(main, Bar, ID.TOOLS_UPDATE_CHANNEL);
                    Until(() => Idle(main, "thForceUpdate"));
                    Assert.Equal(2, Rows(main));
                    Assert.Equal("1 articles updated !", Status(main));
                    Assert.Contains("One has 1 new article(s)", Popup(main));
                    Assert.Equal("b1", Titles(two));

                    // The group update then finds nothing new in One and two articles in Two,
                    // hence 2 articles updated.
                    Execute(main, Main, ID.TOOLS_UPDATE_GROUP);
                    Until(() => Idle(main, "thForceUpdate"));
                    Assert.Equal(2, Rows(main));
                    Assert.Equal("2 articles updated !", Status(main));
                    Assert.Contains("Two has 2 new article(s)", Popup(main));
                });
                Assert.Equal("a1|hot1", Titles(one));
                Assert.Equal("b1|hot2|b3", Titles(two));
                // The watch collects the hot article of each channel in the order the updates
                // found them.
                Assert.Equal("hot1|hot2", Titles(hot));
            }
        }

        [Fact]
        public void UpdateTimerUpdatesTheChannelsWhoseIntervalHasPassed()
        {
            TestData.NewRoot();
            string group = TestData.NewGroup("News");
            using (FeedServer server = new FeedServer())
            {
                server.Pages["/late"] = TestData.Rss("Late", server.BaseUrl, "l1");
                string late = Subscribe(group, "Late", server.BaseUrl + "/late");
                server.Pages["/late"] = TestData.Rss("Late", server.BaseUrl, "l2", "l1");
                // Due has a summary entry but no archive; its first reading creates Due.ifh, which
                // the first Until waits for.
                new ClassWriteXml().FnAddChannelToSummary(group + "\\summary.xml", "Due", server.BaseUrl + "/due", 200);
                server.Pages["/due"] = TestData.Rss("Due", server.BaseUrl, "d1");
                string due = group + "\\Due.ifh";
                Run(main =>
                {
                    // the start-up update takes the due channel; then the timer ticks every 50 ms
                    ((System.Timers.Timer)Field(main, "timerUpdate")).Interval = 50;
                    Until(() => File.Exists(Disk(due)) && Idle(main, "thAutoUpdate"));
                    server.Pages["/due"] = TestData.Rss("Due", server.BaseUrl, "d2", "d1");
                    System.Collections.ArrayList intervals = (System.Collections.ArrayList)Field(main, "arrListInterval");
                    ((ClassInterval)intervals[1]).GetLastUpdatedDate = DateTime.Now.AddMinutes(-181);
                    Until(() => Titles(due) == "d1|d2" && Idle(main, "thAutoUpdate"));
                });
                Assert.Equal("l1", Titles(late));
            }
        }

        [Fact]
        public void SessionLogWritesTheUpdatesOfTheSession()
        {
            TestData.NewRoot();
            string group = TestData.NewGroup("News");
            List<string> messages = new List<string>();
            using (FeedServer server = new FeedServer())
            {
                new ClassWriteXml().FnAddChannelToSummary(group + "\\summary.xml", "Due", server.BaseUrl + "/due", 200);
                server.Pages["/due"] = TestData.Rss("Due", server.BaseUrl, "d2", "d1");
                Run(main =>
                {
                    // The start-up update of Due adds one entry to the session's article log.
                    Until(() => ((System.Collections.ArrayList)Field(main, "arrListArticlesLog")).Count == 1);
                    Ok(messages);
                    // The log command writes the session log file, and a message containing Could
                    // not open follows, answered by Ok.
                    Execute(main, Main, ID.TOOLS_LOG);
                });
            }
            string[] lines = File.ReadAllLines(Disk(ClassInit.strArticleLogFilePath));
            Assert.StartsWith("Channel Group Name", lines[0]);
            // Three lines, with the header first and Due's row, in fixed-width columns, third.
            Assert.Equal(3, lines.Length);
            Assert.StartsWith("News                        Due                                     2 articles updated !", lines[2]);
            Assert.Contains("Could not open", messages[0]);
        }

        [Fact]
        public void RdfAtomAndRssAreReadWithTheirFieldsTheNewestKeptAndTheFavicon()
        {
            TestData.NewRoot();
            string group = TestData.NewGroup("News");
            // Both keywords, rdf and second, must appear, searched in descriptions only: r2's
            // second rdf matches, r1's first rdf does not.
            string watch = Watch("Both", "rdf'second", false, true, true);
            using (FeedServer server = new FeedServer())
            {
                string b = server.BaseUrl;
                server.Pages["/favicon.ico"] = "icon";
                // RSS 1.0 in RDF with Dublin Core: r1 has creator and source, r2 has neither, and
                // r1 is dated an hour after r2.
                server.Pages["/rdf"] = "<rdf:RDF xmlns:rdf='http://www.w3.org/1999/02/22-rdf-syntax-ns#' xmlns='http://purl.org/rss/1.0/' " +
                    "xmlns:dc='http://purl.org/dc/elements/1.1/'><channel><title>R</title><link>" + b + "/</link><description>d</description></channel>" +
                    "<item><title>r1</title><link>" + b + "/r1</link><description>first rdf</description><dc:date>2026-01-01T10:00:00Z</dc:date>" +
                    "<dc:creator>carl</dc:creator><dc:source>Origin</dc:source></item><item><title>r2</title><link>" + b + "/r2</link>" +
                    "<description>second rdf</description><dc:date>2026-01-01T09:00:00Z</dc:date></item></rdf:RDF>";
                // Atom 0.3: one entry with an alternate link, content and an author name.
                server.Pages["/atom"] = "<feed version='0.3' xmlns='http://purl.org/atom/ns#'><title>A</title><link rel='alternate' href='" + b +
                    "/'/><entry><title>t1</title><link rel='alternate' href='" + b + "/t1'/><created>2026-01-01T08:00:00Z</created>" +
                    "<content>atom body</content><author><name>eve</name></author></entry></feed>";
                string s = TestData.Rss("S", b, "s3", "s2", "s1");
                int first = s.IndexOf("</item>");
                // The source element goes into the first item, s3, just before its closing tag.
                server.Pages["/rss"] = s.Substring(0, first) + "<source>Wire</source>" + s.Substring(first);
                // S is capped at 2 articles, so of s3, s2 and s1 only s3 and s2 stay.
                string rdf = Subscribe(group, "R", b + "/rdf"), atom = Subscribe(group, "A", b + "/atom"), rss = Subscribe(group, "S", b + "/rss", 2);

                Assert.Equal("r2|r1", Titles(rdf));
                XmlDocument doc = new XmlDocument();
                doc.Load(Disk(rdf));
                Assert.Equal("carl|Origin", doc.SelectSingleNode("//item[title='r1']/author").InnerText + "|" + doc.SelectSingleNode("//item[title='r1']/source").InnerText);
                // An item without its own source takes the channel title.
                Assert.Equal("R", doc.SelectSingleNode("//item[title='r2']/source").InnerText);
                doc.Load(Disk(atom));
                // Atom fields map to the item's link, description from content, author from the
                // name, and source from the feed title.
                Assert.Equal(b + "/t1|atom body|eve|A", string.Join("|", new[] { "link", "description", "author", "source" }
                    .Select(f => doc.SelectSingleNode("//item[title='t1']/" + f).InnerText)));
                Assert.Equal("s2|s3", Titles(rss));
                doc.Load(Disk(rss));
                Assert.Equal("S|Wire", doc.SelectSingleNode("//item[title='s2']/source").InnerText + "|" + doc.SelectSingleNode("//item[title='s3']/source").InnerText);
                Assert.Equal("r2", Titles(watch));
                // Each of the three channels got a favicon from the server.
                Assert.True(new[] { "R", "A", "S" }.All(n => File.Exists(Disk(group + "\\favicons\\" + n + ".ico"))));
            }
        }
    }
}
