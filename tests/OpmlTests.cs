/*
 * Exercises OPML import and export, plus the channel and HTML export commands, inside the running
 * program through AppHarness. Seed data comes from TestData groups and FnAddChannelToSummary.
 * Answers for the program's dialogs are queued with AppHarness.Answer before the menu command is
 * executed, and Save drives the save-file dialog. Wait pumps UI messages while background updates
 * write channel files; Items reads those files and returns -1 while one cannot be loaded. Exported
 * files and test OPML go to outDir, a temp folder deleted along with the data root in Dispose.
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

namespace iFetch.Tests
{
    public class OpmlTests : IDisposable
    {
        readonly string root = TestData.NewRoot();
        readonly string outDir = Path.Combine(Path.GetTempPath(), "ifetch-opml-" + Guid.NewGuid().ToString("N"));

        public OpmlTests()
        {
            Directory.CreateDirectory(outDir);
            // The same limit and interval as the other test classes, set again because
            // ClassOptions is static and keeps whatever an earlier test left.
            ClassOptions.MaxArticles = 200;
            ClassOptions.Interval = 180;
            ClassOptions.IntervalType = "m";
        }

        public void Dispose()
        {
            try { Directory.Delete(root, true); Directory.Delete(outDir, true); } catch { }
        }

        static IEnumerable<Control> All(Control c)
        {
            // Yields each control followed by all of its descendants, depth first, evaluated
            // lazily as the caller enumerates.
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        }

        // Answers Mono's save dialog as a person would: Personal folder in the side bar (the start folder may not
        // exist), the full path in the file-name box, Save.
        static Action<Form> Save(string path)
        {
            return f =>
            {
                AppHarness.Call(All(f).First(c => c.Text == "Personal"), "PerformClick");
                // The editable file-name box is the first DropDown-style combo; a full path typed
                // there decides where the file goes, whatever folder the dialog shows.
                All(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                ((Button)f.AcceptButton).PerformClick();
            };
        }

        static T Get<T>(Form f, string name)
        {
            return (T)AppHarness.Field(f, name);
        }

        static void Channel(string group, string title, string url)
        {
            new ClassWriteXml().FnAddChannelToSummary(ClassInit.strGroupPath + "\\" + group + "\\summary.xml", title, url, 200);
        }

        static XmlDocument Load(string path)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            return doc;
        }

        static string Titles(string summary)
        {
            return string.Join("|", Load(summary).SelectNodes("//channel/title").Cast<XmlNode>().Select(n => n.InnerText));
        }

        static int Items(string ifh)
        {
            // -1 marks a file that cannot be loaded yet, for example before the update has created
            // it, so Wait keeps polling instead of throwing.
            try { return Load(ifh).SelectNodes("//item").Count; } catch { return -1; }
        }

        static void Wait(Func<bool> done)
        {
            // At most 500 rounds of 20 ms, about 10 seconds; on timeout it returns quietly, and
            // callers check the result afterwards where it matters.
            for (int i = 0; i < 500 && !done(); i++)
            {
                // Pending UI messages are processed between checks, because the wait runs on the
                // thread that owns the program's window.
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        [Fact]
        public void ImportFromFileAndUrlCreatesTheTickedGroupsAndChannels()
        {
            using (FeedServer server = new FeedServer())
            {
                string b = server.BaseUrl, file = outDir + "/list.opml";
                TestData.NewGroup("News");
                // Local is already registered in News, so the import is expected to list it under
                // that existing group.
                Channel("News", "Local", b + "/local.xml");
                // Outlines named by text only, as the OPML spec has it; Local already is in News.
                File.WriteAllText(file, "<?xml version=\"1.0\"?><!DOCTYPE opml><opml version=\"2.0\"><head><title>News</title></head><body>" +
                    "<outline text=\"Local\" title=\"Local\" type=\"rss\" xmlUrl=\"" + b + "/local.xml\"/><outline text=\"Tech\">" +
                    "<outline text=\"Code\" type=\"rss\" xmlUrl=\"" + b + "/code.xml\"/><outline text=\"Blog\" title=\"Blog\" xmlUrl=\"" + b + "/blog.xml\"/>" +
                    "</outline></body></opml>");
                // An OPML 1.1 list whose outline has a title but no text attribute, served over
                // HTTP to test import from a URL.
                server.Pages["/web.opml"] = "<opml version=\"1.1\"><head><title>Web</title></head><body><outline title=\"Daily\" xmlUrl=\"" + b + "/daily.xml\"/></body></opml>";
                server.Pages["/daily.xml"] = TestData.Rss("Daily", b, "Morning", "Evening");
                // The results are captured here and asserted only after Run returns.
                string message = null, rows = null, groups = null;
                AppHarness.Run(main =>
                {
                    AppHarness.Answer(f =>
                    {
                        // A missing file goes first: the import must show the invalid-path
                        // message, which the message answer queued below closes.
                        Get<TextBox>(f, "textBoxName").Text = outDir + "/none.opml";
                        Get<Button>(f, "buttonImport").PerformClick();
                        Get<TextBox>(f, "textBoxName").Text = file;
                        Get<Button>(f, "buttonImport").PerformClick();
                        ListView list = Get<ListView>(f, "listViewResult");
                        // Rows read as title>group: Local keeps its group News, while Code and
                        // Blog take their parent outline Tech.
                        rows = string.Join("|", list.Items.Cast<ListViewItem>().Select(i => i.Text + ">" + i.SubItems[1].Text));
                        // Row 1 is Code; moving it to group Dev leaves Blog in Tech, as the
                        // summaries asserted below show.
                        list.Items[1].Selected = true;
                        Get<TextBox>(f, "textBoxGroupName").Text = "Dev";
                        Get<Button>(f, "buttonChangeGroup").PerformClick();
                        Get<Button>(f, "buttonSelectAll").PerformClick();
                        Get<Button>(f, "buttonImport").PerformClick();
                    });
                    // msgbox_text is read from the message form before it is closed with OK.
                    AppHarness.Answer(f => { message = (string)AppHarness.Field(f, "msgbox_text"); f.DialogResult = DialogResult.OK; });
                    AppHarness.Execute(main, "axCommandBarsiFetchMain", ID.FILE_IMPORTOPML);

                    AppHarness.Answer(f =>
                    {
                        Get<TextBox>(f, "textBoxName").Text = b + "/web.opml";
                        Get<Button>(f, "buttonImport").PerformClick();
                        Get<Button>(f, "buttonSelectAll").PerformClick();
                        Get<Button>(f, "buttonImport").PerformClick();
                    });
                    AppHarness.Execute(main, "axCommandBarsiFetchMain", ID.FILE_IMPORTOPML);
                    XtremeCommandBars.ICommandBarComboBox combo = (XtremeCommandBars.ICommandBarComboBox)AppHarness.Field(main, "cbComboGroup");
                    // A positive FindItem result counts a name as present; a total of 4 entries
                    // means Dev, News, Tech and Web with nothing else.
                    groups = combo.ListCount + ":" + string.Join(",", new[] { "Dev", "News", "Tech", "Web" }.Where(g => combo.FindItem(g) > 0));
                    // The new channels are due: choosing their group fetches their articles.
                    combo.Text = "Web";
                    AppHarness.Execute(main, "axCommandBarsGroup", ID.GROUPBOX);
                    // Waits for Daily's two articles, Morning and Evening, to be written.
                    Wait(() => Items(root + "/Groups/Web/Daily.ifh") == 2);
                });
                // The message is compared exactly, including its trailing space.
                Assert.Equal("Invalid Opml file path ! ", message);
                Assert.Equal("Local>News|Code>Tech|Blog>Tech", rows);
                Assert.Equal("4:Dev,News,Tech,Web", groups);
                Assert.Equal("Local", Titles(root + "/Groups/News/summary.xml"));
                Assert.Equal("Code", Titles(root + "/Groups/Dev/summary.xml"));
                Assert.Equal("Blog", Titles(root + "/Groups/Tech/summary.xml"));
                // Blog had only title and xmlUrl, with no type attribute, and is still imported
                // with its URL.
                Assert.Equal(b + "/blog.xml", Load(root + "/Groups/Tech/summary.xml").SelectSingleNode("//articleUrl").InnerText);
                Assert.Equal(2, Items(root + "/Groups/Web/Daily.ifh"));
            }
        }

        [Fact]
        public void ExportGroupAndAllGroupsWriteOpmlThatImportsAgain()
        {
            TestData.NewGroup("News");
            TestData.NewGroup("Tech");
            Channel("News", "Local", "http://127.0.0.1:9/local.xml");
            Channel("Tech", "Blog", "http://127.0.0.1:9/blog.xml");
            Channel("Tech", "Code", "http://127.0.0.1:9/code.xml");
            string one = outDir + "/group.opml", all = outDir + "/all.opml", rows = null;
            // The save dialog is a field of the main window: one export per start, so each gets a fresh dialog.
            AppHarness.Run(main =>
            {
                AppHarness.Answer(Save(one));
                // Exports the group the program opens on; the asserts below expect it to be News.
                AppHarness.Execute(main, "axCommandBarsiFetchMain", ID.FILE_EXPORTGROUPOPML);
            });
            AppHarness.Run(main =>
            {
                AppHarness.Answer(Save(all));
                // All groups go into one file, with each group as an outline titled by its name
                // and its channels nested inside.
                AppHarness.Execute(main, "axCommandBarsiFetchMain", ID.FILE_EXPORALLGROUPOPML);
                AppHarness.Answer(f =>
                {
                    Get<TextBox>(f, "textBoxName").Text = all;
                    Get<Button>(f, "buttonImport").PerformClick();
                    // Rows read as title>group>url and are sorted, so the order of groups in the
                    // file does not matter.
                    rows = string.Join("|", Get<ListView>(f, "listViewResult").Items.Cast<ListViewItem>().Select(i => i.Text + ">" + i.SubItems[1].Text + ">" + i.SubItems[2].Text).OrderBy(r => r));
                    // Closed without a second Import, so nothing is created; only the parsed list
                    // is checked.
                    f.Close();
                });
                AppHarness.Execute(main, "axCommandBarsiFetchMain", ID.FILE_IMPORTOPML);
            });
            XmlDocument group = Load(one);
            Assert.Equal("News", group.SelectSingleNode("/opml/head/title").InnerText);
            // In the single-group export, channel outlines carry the channel title in text and its
            // feed address in xmlUrl.
            Assert.Equal("http://127.0.0.1:9/local.xml", group.SelectSingleNode("/opml/body/outline[@text='Local']/@xmlUrl").Value);
            Assert.Equal("Blog|Code", string.Join("|", Load(all).SelectNodes("/opml/body/outline[@title='Tech']/outline/@text").Cast<XmlNode>().Select(n => n.Value)));
            Assert.Equal("Blog>Tech>http://127.0.0.1:9/blog.xml|Code>Tech>http://127.0.0.1:9/code.xml|Local>News>http://127.0.0.1:9/local.xml", rows);
        }

        // A channel of News whose articles the start-up update fetched, opened as a click on it does.
        void WithOpenChannel(Action<FormMain> body)
        {
            // The server is disposed only after Run returns, because the start-up update fetches
            // from it while the program is running.
            using (FeedServer server = new FeedServer())
            {
                server.Pages["/local.xml"] = TestData.Rss("Local", server.BaseUrl, "First", "Second");
                TestData.NewGroup("News");
                Channel("News", "Local", server.BaseUrl + "/local.xml");
                AppHarness.Run(main =>
                {
                    // Waits until the start-up update has written both articles before the channel
                    // is opened.
                    Wait(() => Items(root + "/Groups/News/Local.ifh") == 2);
                    XtremeSuiteControls.ITaskPanelGroup channels = (XtremeSuiteControls.ITaskPanelGroup)AppHarness.Field(main, "tpgChannel");
                    // Pane items are indexed from 1, so Items[1] is the first and only channel,
                    // Local.
                    AppHarness.Call(main, "FnChangeItem", channels.Items[1]);
                    body(main);
                });
            }
        }

        [Fact]
        public void ExportChannelSavesItsArticles()
        {
            string saved = outDir + "/local.rss";
            WithOpenChannel(main =>
            {
                AppHarness.Answer(Save(saved));
                AppHarness.Execute(main, "axCommandBarsiFetchMain", ID.FILE_EXPORTRSS);
            });
            // The exported file must match the stored channel file character for character.
            Assert.Equal(File.ReadAllText(root + "/Groups/News/Local.ifh"), File.ReadAllText(saved));
            Assert.Equal(2, Items(saved));
        }

        [Fact]
        public void SaveAsHtmlSavesThePageShownInTheBrowser()
        {
            string saved = outDir + "/page.html";
            WithOpenChannel(main =>
            {
                AppHarness.Answer(Save(saved));
                AppHarness.Execute(main, "axCommandBarsiFetchMain", ID.FILE_SAVEHTML);
            });
            string html = File.ReadAllText(saved);
            // The saved page equals the preview file the program renders for the browser, so both
            // articles appear in it.
            Assert.Equal(File.ReadAllText(root + "/Misc/preview.htm"), html);
            Assert.Contains("First", html);
            Assert.Contains("Second", html);
        }
    }
}
