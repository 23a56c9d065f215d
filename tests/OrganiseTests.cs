/*
 * Runs the program through AppHarness and organises groups, channels, watches and archives from
 * its menus, right-click menus and left pane. The tests check both the panes in memory and the XML
 * files on disk. Each test starts on a fresh data root, and Group writes summaries and channel
 * files directly; only DeletedChannelLeavesTheScheduleToTheOthers serves a feed, with FeedServer.
 * Click finds an entry's rectangle in the task panel's rows and sends mouse-down and mouse-up to
 * it. RightClick posts work through BeginInvoke that waits for the popup menu, records its enabled
 * ids and runs the chosen command. Paths are built with backslashes, as the program's own path
 * fields are, and Disk converts them for the file system.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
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
    // Organising groups, channels, watches and archives from the program's menus and its left pane, run in the program.
    public class OrganiseTests
    {
        /// <summary>
        /// Name of the main command-bar field, passed to Execute together with a command id.
        /// </summary>
        const string Main = "axCommandBarsiFetchMain";

        static string Disk(string path)
        {
            // Where the separator is '/', each backslash becomes '/'; where it is a backslash, the
            // path is unchanged.
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }

        static XmlDocument Load(string path)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Disk(path));
            return doc;
        }

        static string Titles(string path, string xpath = "//channel/item/title")
        {
            return string.Join("|", Load(path).SelectNodes(xpath).Cast<XmlNode>().Select(n => n.InnerText));
        }

        // A group whose summary lists the channels {title, url, frequency}, each with a channel file holding the items.
        static string Group(string name, string[] items, params string[] channels)
        {
            // channels is a flat list read three at a time, so {"Alpha", url, "180", "Beta", url,
            // "180"} makes two channels; an incomplete last triple throws
            // IndexOutOfRangeException.
            string path = TestData.NewGroup(name), xml = "";
            for (int i = 0; i < channels.Length; i += 3)
            {
                // Each entry stores its frequency in minutes ('m'), 200 max articles and
                // lastModified set to now. DeletedChannelLeavesTheScheduleToTheOthers passes
                // frequency 0 so that Beta is fetched while the program runs.
                xml += "<channel><title>" + channels[i] + "</title><articleUrl>" + channels[i + 1] + "</articleUrl><count numTotal=\"0\" />"
                    + "<autoUpdate frequency=\"" + channels[i + 2] + "\" frequencyType=\"m\" /><autoPurge maxArticles=\"200\" /><lastModified>"
                    + DateTime.Now + "</lastModified></channel>";
                // Every channel file gets the same items, all unread and unflagged, in the order
                // given.
                File.WriteAllText(Disk(path + "\\" + channels[i] + ".ifh"), "<ifetch version=\"1.0\"><channel><title>" + channels[i] + "</title><image><title /><link /><url /></image>"
                    + string.Concat(items.Select(t => "<item><status read=\"0\" flag=\"0\" /><title>" + t + "</title><link>http://127.0.0.1/" + t
                    + "</link><pubDate>" + DateTime.Now + "</pubDate><description>x</description><author /><source /><category /></item>"))
                    + "</channel></ifetch>");
            }
            // The summary is written after the loop so that it lists every channel; with no
            // triples it is only the empty root element.
            File.WriteAllText(Disk(path + "\\summary.xml"), "<ifetchChannelSummary>" + xml + "</ifetchChannelSummary>");
            return path;
        }

        static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        static string[] Pane(FormMain main, string group)
        {
            XtremeSuiteControls.ITaskPanelGroup g = (XtremeSuiteControls.ITaskPanelGroup)Field(main, group);
            // Task panel items are indexed from 1, so captions are read from index 1 up to Count.
            return Enumerable.Range(1, g.Items.Count).Select(i => g.Items[i].Caption).ToArray();
        }

        static AxXtremeReportControl.AxReportControl Report(FormMain main)
        {
            return (AxXtremeReportControl.AxReportControl)Field(main, "axReportControliFetch");
        }

        // Clicks an entry (item or group header) of the left pane with the mouse button, as the task panel receives it.
        static void Click(FormMain main, string caption, MouseButtons button)
        {
            Control panel = (Control)((AxXtremeSuiteControls.AxTaskPanel)Field(main, "axTaskPaneliFetch")).GetOcx();
            // The panel's rows pair each drawn rectangle with its node; the rectangle of the first
            // node whose caption matches is used.
            Rectangle r = ((IEnumerable)Field(panel, "rows")).Cast<KeyValuePair<Rectangle, StandIns.TaskPanelNode>>()
                .First(n => ((XtremeSuiteControls.ITaskPanelItem)n.Value).Caption == caption).Key;
            // The point is 5 pixels inside the entry's top-left corner, so it lands on that entry.
            MouseEventArgs e = new MouseEventArgs(button, 1, r.X + 5, r.Y + 5, 0);
            // Down and then up with the same arguments, as a real click arrives.
            Call(panel, "OnMouseDown", e);
            Call(panel, "OnMouseUp", e);
        }

        // Right-clicks an entry of the left pane and, once its menu is up, clicks the command with the id; returns the enabled ids.
        static string RightClick(FormMain main, string caption, int id)
        {
            XtremeCommandBars.CommandBar popup = (XtremeCommandBars.CommandBar)Field(main, "cbPopUpChannel");
            ToolStripDropDown menu = (ToolStripDropDown)Field(popup, "Strip");
            string enabled = null;
            Action pick = null;
            // Click does not return while the menu is up, so this work is posted ahead with
            // BeginInvoke and posts itself again until the menu is visible. That way enabled is
            // already set by the time Click returns.
            pick = () =>
            {
                if (!menu.Visible)
                {
                    main.BeginInvoke(pick);
                    return;
                }
                // Popup controls 1 to 6 are read; the ids of the enabled ones are joined, giving
                // for example "5,32,39" on a watch entry.
                XtremeCommandBars.CommandBarControl[] items = Enumerable.Range(1, 6).Select(i => popup.Controls[i]).ToArray();
                enabled = string.Join(",", items.Where(c => c.Enabled).Select(c => c.Id));
                menu.Close();
                items.First(c => c.Id == id).Execute();
            };
            main.BeginInvoke(pick);
            Click(main, caption, MouseButtons.Right);
            return enabled;
        }

        // Picks a group in the group combo as the user does.
        static void Choose(FormMain main, string group)
        {
            ToolStripComboBox combo = ((Control)((AxXtremeCommandBars.AxCommandBars)Field(main, "axCommandBarsGroup")).GetOcx()).Controls.OfType<ToolStrip>()
                .SelectMany(s => s.Items.OfType<ToolStripComboBox>()).First();
            // Setting SelectedIndex triggers the combo's selection change as a user pick does; a
            // name that is not in the list gives -1, which clears the selection.
            combo.SelectedIndex = combo.Items.IndexOf(group);
        }

        [Fact]
        public void GroupIsCreatedSwitchedRenamedAndDeleted()
        {
            // The returned path is not needed; the call prepares a new empty data root for the
            // groups below.
            TestData.NewRoot();
            Group("News", new[] { "a" }, "Daily", "http://127.0.0.1:1/d.xml", "180");
            Group("Tech", new[] { "b" }, "Kernel", "http://127.0.0.1:1/k.xml", "180");
            List<string> messages = new List<string>();
            Run(main =>
            {
                // Three presses in one dialog: an empty name, an existing name, then a new name
                // containing a colon; the first two raise the messages answered below.
                Answer(f =>
                {
                    FormGroup form = (FormGroup)f;
                    form.AcceptButton.PerformClick();
                    form.textBoxGroup.Text = "News";
                    form.AcceptButton.PerformClick();
                    form.textBoxGroup.Text = "Dev: Tools";
                    form.AcceptButton.PerformClick();
                });
                // Both messages are answered with OK and their texts collected, then checked after
                // Run for 'Please enter' and 'already exists'.
                AnswerMessage(DialogResult.OK, messages);
                AnswerMessage(DialogResult.OK, messages);
                Execute(main, Main, ID.FILE_NEW_GROUP);
                Assert.Equal("Dev: Tools", FormMain.strGroupName);
                // The new group has no channels yet, so the channel pane is empty.
                Assert.Empty(Pane(main, "tpgChannel"));

                Choose(main, "Tech");
                Assert.Equal(new[] { "Kernel" }, Pane(main, "tpgChannel"));

                Answer(f =>
                {
                    ((FormEditGroup)f).textBoxGroup.Text = "Linux";
                    f.AcceptButton.PerformClick();
                });
                Execute(main, Main, ID.EDIT_RENAMEGROUP);
                Assert.Equal("Linux", FormMain.strGroupName);
                // Kernel's channel file holds one item, b, so opening it after the rename fills
                // the report with one record.
                Click(main, "Kernel", MouseButtons.Left);
                Assert.Equal(1, Report(main).Records.Count);

                // No keeps the group; Yes then deletes Linux, and the program moves to another
                // group.
                AnswerMessage(DialogResult.No);
                Execute(main, Main, ID.EDIT_DELETE_GROUP);
                AnswerMessage(DialogResult.Yes);
                Execute(main, Main, ID.EDIT_DELETE_GROUP);
                Assert.NotEqual("Linux", FormMain.strGroupName);
            });
            Assert.Contains("Please enter", messages[0]);
            Assert.Contains("already exists", messages[1]);
            // The folder on disk has a different name from the group name shown, while
            // FormMain.strGroupName kept "Dev: Tools".
            Assert.NotNull(Load(ClassInit.strGroupPath + "\\Dev&#C3; Tools\\summary.xml").SelectSingleNode("/ifetchChannelSummary"));
            // Only the new group and News remain: Tech was renamed to Linux, and Linux was
            // deleted.
            Assert.Equal(new[] { "Dev&#C3; Tools", "News" }, Directory.GetDirectories(Disk(ClassInit.strGroupPath)).Select(Path.GetFileName).OrderBy(n => n));
        }

        [Fact]
        public void ChannelPropertiesRenameTheChannelForTheActionsThatFollow()
        {
            TestData.NewRoot();
            string group = Group("News", new[] { "a" }, "Alpha", "http://127.0.0.1:1/a.xml", "180", "Beta", "http://127.0.0.1:1/b.xml", "180");
            List<string> messages = new List<string>();
            Run(main =>
            {
                // Beta is opened first, so the properties command edits Beta.
                Click(main, "Beta", MouseButtons.Left);
                // Three tries in one dialog: Alpha's title and then Alpha's URL are each refused
                // with a message, and the third renames the channel to Beta Two with a new URL,
                // interval and limit.
                Answer(f =>
                {
                    Find<TextBox>(f, "textBoxChannel").Text = "Alpha";
                    Find<TextBox>(f, "textBoxURL").Text = "http://127.0.0.1:1/c.xml";
                    f.AcceptButton.PerformClick();
                    Find<TextBox>(f, "textBoxChannel").Text = "Gamma";
                    Find<TextBox>(f, "textBoxURL").Text = "http://127.0.0.1:1/a.xml";
                    f.AcceptButton.PerformClick();
                    Find<TextBox>(f, "textBoxChannel").Text = "Beta Two";
                    Find<TextBox>(f, "textBoxURL").Text = "http://127.0.0.1:1/b2.xml";
                    Find<ComboBox>(f, "comboBoxType").SelectedIndex = 1;
                    ((FormProperties)f).comboBoxInterval.Text = "2";
                    Find<TextBox>(f, "textBoxArticles").Text = "50";
                    f.AcceptButton.PerformClick();
                });
                AnswerMessage(DialogResult.OK, messages);
                AnswerMessage(DialogResult.OK, messages);
                Execute(main, Main, ID.EDIT_CHANNELPROP);
                Assert.Equal(new[] { "Alpha", "Beta Two" }, Pane(main, "tpgChannel"));

                XmlNode entry = Load(group + "\\summary.xml").SelectSingleNode("//channel[title='Beta Two']");
                Assert.Equal("http://127.0.0.1:1/b2.xml", entry["articleUrl"].InnerText);
                // Frequency, frequency type and max articles are joined: 2, h and 50; type index 1
                // with interval 2 is stored as "2" with type "h".
                Assert.Equal("2h50", entry["autoUpdate"].GetAttribute("frequency") + entry["autoUpdate"].GetAttribute("frequencyType")
                    + entry["autoPurge"].GetAttribute("maxArticles"));
                Assert.True(File.Exists(Disk(group + "\\Beta Two.ifh")));

                // a channel whose data file is not there yet (never updated) is renamed too
                File.Delete(Disk(group + "\\Beta Two.ifh"));
                Answer(f =>
                {
                    Find<TextBox>(f, "textBoxChannel").Text = "Beta Three";
                    f.AcceptButton.PerformClick();
                    // If the rename does not end the dialog with OK, the form is closed so Execute
                    // returns and the pane assert can report the failure.
                    if (f.DialogResult != DialogResult.OK)
                        f.Close();
                });
                Execute(main, Main, ID.EDIT_CHANNELPROP);
                Assert.Equal(new[] { "Alpha", "Beta Three" }, Pane(main, "tpgChannel"));

                // Yes confirms deleting the open channel, Beta Three; afterwards only Alpha is
                // left in the summary and on disk.
                AnswerMessage(DialogResult.Yes);
                Execute(main, Main, ID.EDIT_DELETE_CHANNEL);
            });
            Assert.Contains("already exist", messages[0]);
            Assert.Contains("already exist", messages[1]);
            Assert.Equal("Alpha", Titles(group + "\\summary.xml", "//channel/title"));
            Assert.Equal(new[] { "Alpha.ifh" }, Directory.GetFiles(Disk(group), "*.ifh").Select(Path.GetFileName));
        }

        [Fact]
        public void ChannelIsCopiedThenMovedToAnotherGroupFromItsMenu()
        {
            TestData.NewRoot();
            // The source group's name contains a colon, so copy and move start from a folder whose
            // name differs from the group name.
            string source = Group("Dev: Tools", new[] { "a" }, "Alpha", "http://127.0.0.1:1/a.xml", "180");
            string copy = TestData.NewGroup("News"), move = TestData.NewGroup("Old");
            // Same already holds a channel titled Alpha, with another URL, so copying Alpha there
            // is refused.
            string same = Group("Same", new[] { "b" }, "Alpha", "http://127.0.0.1:1/other.xml", "180");
            List<string> messages = new List<string>();
            Run(main =>
            {
                Choose(main, "Dev: Tools");
                string[] offered = null;
                // Same is tried first and refused with a message; News is picked next, and the
                // copy goes through.
                Answer(f =>
                {
                    ListView list = Find<ListView>(f, "listViewGroup");
                    offered = list.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t).ToArray();
                    list.Items.Cast<ListViewItem>().First(i => i.Text == "Same").Selected = true;
                    f.AcceptButton.PerformClick();
                    list.SelectedItems.Clear();
                    list.Items.Cast<ListViewItem>().First(i => i.Text == "News").Selected = true;
                    f.AcceptButton.PerformClick();
                });
                AnswerMessage(DialogResult.OK, messages);
                // RightClick opens Alpha's menu, runs command 251 and so the copy/move dialog
                // answered above, then returns the ids that were enabled in that menu.
                Assert.Equal("4,73,251,36,29,35", RightClick(main, "Alpha", 251));
                // The source group itself is not offered as a target.
                Assert.Equal(new[] { "News", "Old", "Same" }, offered);
                Assert.Contains("already exist", messages.Single());
                Assert.Equal("Alpha", Titles(same + "\\summary.xml", "//channel/title"));
                Assert.Equal("Alpha", Titles(copy + "\\summary.xml", "//channel/title"));
                // The copy also gets the channel file, with its item a.
                Assert.Equal("a", Titles(copy + "\\Alpha.ifh"));

                File.WriteAllText(Disk(move + "\\Alpha.ifh"), "<ifetch><channel /></ifetch>");  // left over, listed in no summary
                Answer(f =>
                {
                    ((FormCopyMove)f).radioButtonMove.Checked = true;
                    Find<ListView>(f, "listViewGroup").Items.Cast<ListViewItem>().First(i => i.Text == "Old").Selected = true;
                    f.AcceptButton.PerformClick();
                    // If the move does not end the dialog with OK, the form is closed so
                    // RightClick can return.
                    if (f.DialogResult != DialogResult.OK)
                        f.Close();
                });
                RightClick(main, "Alpha", 251);
                // After the move the source group has no channels, and arrListInterval is emptied
                // along with the pane.
                Assert.Empty(Pane(main, "tpgChannel"));
                Assert.Empty((ArrayList)Field(main, "arrListInterval"));
            });
            Assert.Equal("Alpha", Titles(move + "\\summary.xml", "//channel/title"));
            Assert.Equal("a", Titles(move + "\\Alpha.ifh"));
            // No channel titles are left in the source summary, so Titles gives an empty string.
            Assert.Equal("", Titles(source + "\\summary.xml", "//channel/title"));
            Assert.False(File.Exists(Disk(source + "\\Alpha.ifh")));
        }

        [Fact]
        public void DeletedChannelLeavesTheScheduleToTheOthers()
        {
            TestData.NewRoot();
            using (FeedServer server = new FeedServer())
            {
                server.Pages["/b.xml"] = TestData.Rss("Beta", server.BaseUrl, "First");
                // Both channels have frequency 0; only Beta's page is served, while Alpha's
                // address gets no page.
                string beta = Group("News", new[] { "a" }, "Alpha", server.BaseUrl + "/a.xml", "0", "Beta", server.BaseUrl + "/b.xml", "0") + "\\Beta.ifh";
                // pumps the UI thread (the update threads marshal their UI work onto it) until the channel file holds the text
                Func<string, bool> holds = text =>
                {
                    // Polls for up to 20 seconds, 20 ms apart, then checks once more so the result
                    // reflects the final state of the file.
                    for (DateTime end = DateTime.Now.AddSeconds(20); !File.ReadAllText(Disk(beta)).Contains(text) && DateTime.Now < end; Thread.Sleep(20))
                        Application.DoEvents();
                    return File.ReadAllText(Disk(beta)).Contains(text);
                };
                Run(main =>
                {
                    Assert.True(holds("First"));
                    // No keeps Alpha, and the pane still lists both channels; Yes then deletes it.
                    AnswerMessage(DialogResult.No);
                    Assert.Equal("4,73,251,36,29,35", RightClick(main, "Alpha", ID.EDIT_DELETE_CHANNEL));
                    Assert.Equal(new[] { "Alpha", "Beta" }, Pane(main, "tpgChannel"));
                    AnswerMessage(DialogResult.Yes);
                    RightClick(main, "Alpha", ID.EDIT_DELETE_CHANNEL);
                    Assert.Equal(new[] { "Beta" }, Pane(main, "tpgChannel"));

                    // the update timer's tick updates the channels still due
                    server.Pages["/b.xml"] = TestData.Rss("Beta", server.BaseUrl, "Fresh", "First");
                    // Called directly, without waiting for the timer; Beta, now the only channel,
                    // gets the new page containing Fresh.
                    Call(main, "FnUpdateInterval");
                    Assert.True(holds("Fresh"));
                });
                Assert.Equal("Beta", Titles(beta.Replace("Beta.ifh", "summary.xml"), "//channel/title"));
                // Alpha's channel file is gone: this is Beta's path with Beta replaced by Alpha.
                Assert.False(File.Exists(Disk(beta.Replace("Beta", "Alpha"))));
            }
        }

        [Fact]
        public void WatchIsCreatedFromStoredArticlesEditedAndDeletedFromItsMenu()
        {
            TestData.NewRoot();
            Group("News", new[] { "Mono released", "GTK themes", "Weather" }, "Alpha", "http://127.0.0.1:1/a.xml", "180");
            // Copy holds the same articles in a channel of the same name, yet the watch file
            // asserted below holds each matching title only once.
            Group("Copy", new[] { "Mono released", "GTK themes", "Weather" }, "Alpha", "http://127.0.0.1:1/a.xml", "180");
            string summary = ClassInit.strWatchPath + "\\summary.xml";
            Run(main =>
            {
                Answer(f =>
                {
                    ((FormWatch)f).textBoxTitle.Text = "Toolkits";
                    Find<TextBox>(f, "textBoxKeywords").Text = "mono, gtk";
                    Find<CheckBox>(f, "checkBoxDescription").Checked = false;
                    f.AcceptButton.PerformClick();
                });
                // Only one command is enabled on the Watches header, and running it opens the
                // watch dialog answered above.
                Assert.Equal("5", RightClick(main, "Watches", ID.FILE_NEW_WATCH));
                Assert.Equal(new[] { "Toolkits" }, Pane(main, "tpgWatch"));
                // The order of items in the watch file is not fixed, so titles are sorted before
                // comparing; Weather matches neither keyword.
                Assert.Equal("GTK themes|Mono released", string.Join("|", Titles(ClassInit.strWatchPath + "\\Toolkits.ifh").Split('|').OrderBy(t => t)));

                Answer(f =>
                {
                    Find<TextBox>(f, "textBoxKeywords").Text = "weather";
                    f.AcceptButton.PerformClick();
                });
                // The watch's own menu has three enabled ids; the edit replaces the keywords in
                // the summary with "weather".
                Assert.Equal("5,32,39", RightClick(main, "Toolkits", ID.EDIT_WATCHPROP));
                Assert.Equal("weather", Load(summary).SelectSingleNode("//channel[title='Toolkits']/keywords").InnerText);

                AnswerMessage(DialogResult.Yes);
                RightClick(main, "Toolkits", ID.EDIT_DELETE_WATCH);
                Assert.Empty(Pane(main, "tpgWatch"));
            });
            // Deleting removes both the summary entry and the watch file.
            Assert.Null(Load(summary).SelectSingleNode("//channel"));
            Assert.False(File.Exists(Disk(ClassInit.strWatchPath + "\\Toolkits.ifh")));
        }

        [Fact]
        public void ArchiveIsCreatedRenamedAndDeletedFromItsMenu()
        {
            TestData.NewRoot();
            string summary = ClassInit.strArchivePath + "\\summary.xml";
            Run(main =>
            {
                Answer(f =>
                {
                    ((FormArchive)f).textBoxArchive.Text = "Keep";
                    f.AcceptButton.PerformClick();
                });
                // Only one command is enabled on the My Archives header, and it creates Keep
                // through the dialog answered above.
                Assert.Equal("6", RightClick(main, "My Archives", ID.FILE_NEW_ARCHIVE));
                Assert.Equal(new[] { "Keep" }, Pane(main, "tpgArchive"));

                // an article kept there, open and selected, stays selected when the archive's menu opens
                XmlDocument keep = Load(ClassInit.strArchivePath + "\\Keep.ifh");
                // An article is appended to the archive file directly, then the archive is opened,
                // so the report has a row to select.
                keep.SelectSingleNode("//channel").InnerXml += "<item><status read=\"1\" flag=\"0\" /><title>Kept</title><link>http://127.0.0.1/k</link>"
                    + "<pubDate>" + DateTime.Now + "</pubDate><description>x</description><author /><source /><category /></item>";
                keep.Save(Disk(ClassInit.strArchivePath + "\\Keep.ifh"));
                Click(main, "Keep", MouseButtons.Left);
                // The row stays selected across the menu and the rename, checked below as exactly
                // one selected row.
                Report(main).Rows[0].Selected = true;

                Answer(f =>
                {
                    ((FormArchive)f).textBoxArchive.Text = "Saved";
                    f.AcceptButton.PerformClick();
                });
                Assert.Equal("6,33,40", RightClick(main, "Keep", ID.EDIT_ARCHIVEPROP));
                Assert.Equal(1, Report(main).SelectedRows.Count);
                Assert.Equal(new[] { "Saved" }, Pane(main, "tpgArchive"));
                // The union XPath returns the channel title and then the item title in document
                // order, so Saved|Kept shows the renamed file kept its article.
                Assert.Equal("Saved|Kept", Titles(ClassInit.strArchivePath + "\\Saved.ifh", "//channel/title | //item/title"));

                AnswerMessage(DialogResult.Yes);
                // Deleting from the main menu acts on the archive that is open, now Saved.
                Execute(main, Main, ID.EDIT_DELETE_ARCHIVE);
                Assert.Empty(Pane(main, "tpgArchive"));
            });
            Assert.Null(Load(summary).SelectSingleNode("//channel"));
            // No archive file is left after the delete.
            Assert.Empty(Directory.GetFiles(Disk(ClassInit.strArchivePath), "*.ifh"));
        }
    }
}
