/*
 * Drives the whole program through its own panes, menus and bars to check how it handles articles,
 * and reads each result both from the grid rows and from the channel XML on disk. Each test first
 * calls Setup, which prepares a data root, serves three feeds from a local server, lets
 * ClassReadChannel write the channel files and then patches them. Run then hosts the main form,
 * and the test body clicks, sends keys and executes command ids on it. Steps that finish later are
 * polled with Until, which keeps pumping messages, rather than waited for a fixed time. The X
 * helpers send real pointer and key input for the menu test that needs it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using i_Fetch;
using StandIns;
using Xunit;
using static iFetch.Tests.AppHarness;
using Cb = XtremeCommandBars;

namespace iFetch.Tests
{
    // Reading, marking, flagging, deleting, copying, searching and arranging articles, run in the program from its
    // left pane, list, menus and bars, on channel files that the program's ClassReadChannel made from a local feed.
    public class ArticlesTests
    {
        /// <summary>
        /// FormMain field names of the main menu bar, the tool bars and the filter bar; Execute,
        /// Find and Ocx use them to pick which command bars a command id goes to.
        /// </summary>
        const string Main = "axCommandBarsiFetchMain", Bar = "axCommandBarsToolBar", Filter = "axCommandBarsFilter";
        /// <summary>
        /// link is the feed server's base URL; the tests keep using it after the server is gone, to
        /// build the article and channel links they expect. Local is the path of the Local channel
        /// file. Both are static, so every call to Setup overwrites them.
        /// </summary>
        static string link, Local;

        // Items "title|author|category|days old"; each links to <server>/<first word of its title>.
        static string Feed(string title, params string[] items) => "<rss version=\"2.0\"><channel><title>" + title + "</title><link>" + link
            + "/</link><description>" + title + " feed</description>" + string.Concat(items.Select(s => s.Split('|')).Select(i => "<item><title>"
            + i[0] + "</title><link>" + link + "/" + i[0].Split(' ')[0] + "</link><description>About " + i[0] + "</description><pubDate>"
            + DateTime.Now.AddDays(-int.Parse(i[3])).ToString("R") + "</pubDate><author>" + i[1] + "</author><category>" + i[2]
            + "</category></item>")) + "</channel></rss>";

        // Group News: Local (Alpha, Beta read and flagged, Gamma) and Other (Delta); group Misc: Far (Epsilon); watch Seen
        // (a copy of Far's file); empty archive Saved.
        static void Setup()
        {
            // Runs before any file work, since every path below comes from ClassInit's group,
            // watch, archive and misc paths.
            TestData.NewRoot();
            // The server is only needed while ClassReadChannel fetches; after the using block the
            // tests read only the files on disk.
            using (FeedServer server = new FeedServer())
            {
                link = server.BaseUrl;
                // The last field sets each pubDate: Alpha is dated now, Beta 99 days back and
                // Gamma 100, which later gives the Date grouping its Today and Older groups.
                server.Pages["/local"] = Feed("Local", "Alpha mono|ann|x|0", "Beta|bob|y|99", "Gamma mono|ann|x|100");
                server.Pages["/other"] = Feed("Other", "Delta mono|cy|x|2");
                server.Pages["/far"] = Feed("Far", "Epsilon mono|cy|x|3");
                // Each pair is a group and a channel; the feed path is the lower-cased channel
                // name, so Local is fetched from /local.
                foreach (string[] c in new[] { new[] { "News", "Local" }, new[] { "News", "Other" }, new[] { "Misc", "Far" } })
                {
                    string group = ClassInit.strGroupPath + "\\" + c[0], url = link + "/" + c[1].ToLower();
                    // News comes up twice, so its folder is only created the first time.
                    if (!Directory.Exists(group))
                        TestData.NewGroup(c[0]);
                    // The channel is listed in its group's summary.xml first, and then its .ifh
                    // file is written by the program's own reader, so the tests work on files in
                    // the form the program produces.
                    new ClassWriteXml().FnAddChannelToSummary(group + "\\summary.xml", c[1], url, 50);
                    new ClassReadChannel(group + "\\" + c[1] + ".ifh", url, c[1], 50, null, group);
                }
            }
            Local = ClassInit.strGroupPath + "\\News\\Local.ifh";
            XmlDocument doc = Load(Local);
            // Sets every attribute of Beta's status element to "1", which is why Items reports
            // Beta as "11" (read and flagged) from the start.
            foreach (XmlAttribute a in doc.SelectSingleNode("//item[title='Beta']/status").Attributes)
                a.Value = "1";
            doc.Save(Local);
            // The watch Seen is a plain copy of Far's channel file, so it lists only Epsilon mono.
            File.Copy(ClassInit.strGroupPath + "\\Misc\\Far.ifh", ClassInit.strWatchPath + "\\Seen.ifh");
            new ClassWriteXml().FnCreateWatchArchiveXml("Saved", ClassInit.strArchivePath + "\\Saved.ifh");
            // The watch and archive folders each get a hand-written summary.xml that names their
            // single entry.
            foreach (string[] s in new[] { new[] { ClassInit.strWatchPath, "Seen" }, new[] { ClassInit.strArchivePath, "Saved" } })
                File.WriteAllText(s[0] + "\\summary.xml", "<ifetchChannelSummary><channel><title>" + s[1] + "</title></channel></ifetchChannelSummary>");
        }

        static XmlDocument Load(string path)
        {
            XmlDocument d = new XmlDocument();
            d.Load(path);
            return d;
        }

        // "title:<read><flag>" of each item of the file.
        static string Items(string path) => string.Join(" ", Load(path).SelectNodes("//item").Cast<XmlElement>().Select(n =>
            n["title"].InnerText + ":" + n["status"].GetAttribute("read") + n["status"].GetAttribute("flag")));

        /// <summary>
        /// Polls up to 500 times, 20 ms apart, calling DoEvents each time so that timers and posted
        /// UI work can run: about ten seconds in all. The condition is checked once more after the
        /// loop, so a condition that came true on the last pass still passes.
        /// </summary>
        static void Until(Func<bool> done)
        {
            for (int i = 0; i < 500 && !done(); i++, Thread.Sleep(20))
                Application.DoEvents();
            Assert.True(done(), "timed out");
        }

        /// <summary>
        /// Reads the FormMain field by name and calls its GetOcx, which gives the control object
        /// behind the wrapper; the cast throws if that object is of another type.
        /// </summary>
        static T Ocx<T>(FormMain main, string field) => (T)Call(Field(main, field), "GetOcx");

        static ReportGrid Grid(FormMain main) => Ocx<ReportGrid>(main, "axReportControliFetch");

        static Cb.CommandBarComboBox Combo(FormMain main, string field) => (Cb.CommandBarComboBox)Field(main, field);

        /// <summary>
        /// A single click raises the protected OnMouseDown and then OnMouseUp. A double click
        /// raises only OnMouseDoubleClick, so a caller that also wants the first click makes a
        /// single click beforehand.
        /// </summary>
        static void Click(Control c, Point p, MouseButtons button = MouseButtons.Left, int clicks = 1)
        {
            foreach (string on in clicks == 1 ? new[] { "OnMouseDown", "OnMouseUp" } : new[] { "OnMouseDoubleClick" })
                Call(c, on, new MouseEventArgs(button, clicks, p.X, p.Y, 0));
        }

        /// <summary>
        /// Looks through the laid-out rows of the left pane for a group item with that caption and
        /// clicks 30 right and 3 down from its top-left corner, inside the row. First throws when
        /// no such item is shown, and channels, watches and archives are all matched by caption
        /// alone.
        /// </summary>
        static void Open(FormMain main, string caption)
        {
            TaskPanel panel = Ocx<TaskPanel>(main, "axTaskPaneliFetch");
            var rows = (List<KeyValuePair<Rectangle, TaskPanelNode>>)Field(panel, "rows");
            Click(panel, rows.First(r => r.Value is TaskPanelGroupItem && r.Value.Caption == caption).Key.Location + new Size(30, 3));
        }

        static ReportGridRows Rows(FormMain main) => (ReportGridRows)Grid(main).Rows;

        /// <summary>
        /// Group rows are skipped, and the match is made on record column 3, which holds the title.
        /// First throws when the title is not listed, for example after it was filtered out or
        /// deleted.
        /// </summary>
        static ReportGridRow Row(FormMain main, string title) => Rows(main).First(r => !r.GroupRow && r.Record[3].Value.ToString() == title);

        // A point on the row of that title (in the title column by default).
        static Point At(FormMain main, string title, int x = 60) => new Point(x, 22 + (int)Field(Row(main, title), "Top"));

        /// <summary>
        /// Titles in display order without group rows; most of the assertions compare against this
        /// after filtering or deleting.
        /// </summary>
        static string[] Titles(FormMain main) => Rows(main).Where(r => !r.GroupRow).Select(r => r.Record[3].Value.ToString()).ToArray();

        /// <summary>
        /// The last entry of the browser control's history list, that is, the address it was most
        /// recently asked to show.
        /// </summary>
        static string Browsed(FormMain main) => ((List<string>)Field(Ocx<object>(main, "axWebBrowseriFetch"), "history")).Last();

        /// <summary>
        /// The program writes what it previews into preview.htm under its misc path and browses
        /// that file; the tests read the file straight from disk.
        /// </summary>
        static string Preview() => File.ReadAllText(ClassInit.strMiscPath + "\\preview.htm");

        // Right-clicks the row (with no title: clicks the Author header); while the menu is up, runs the choice and closes it.
        static void Popup(FormMain main, string title, Action choice)
        {
            // The timer is started before the click so that the choice runs from a tick once the
            // menu shows, whether or not the click returns while the menu is up.
            ToolStripDropDown menu = (ToolStripDropDown)Field(Field(main, "cbPopUpArticles"), "Strip");
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 50, Enabled = true };
            t.Tick += delegate
            {
                if (menu.Visible)
                {
                    // Stopping the timer before running the choice keeps a later tick from running
                    // it a second time.
                    t.Stop();
                    choice();
                    menu.Close();
                }
            };
            // With no title, the point (400, 5) lies in the header strip above the rows, and the
            // click there is a left one rather than a right one.
            Click(Grid(main), title == null ? new Point(400, 5) : At(main, title), title == null ? MouseButtons.Left : MouseButtons.Right);
        }

        /// <summary>
        /// Native calls into Xlib and its XTest extension; they need an X server to be running for
        /// the process.
        /// </summary>
        [DllImport("libX11.so.6")] static extern IntPtr XOpenDisplay(string name);
        [DllImport("libX11.so.6")] static extern int XCloseDisplay(IntPtr display);
        [DllImport("libXtst.so.6")] static extern int XTestFakeMotionEvent(IntPtr display, int screen, int x, int y, ulong delay);
        [DllImport("libXtst.so.6")] static extern int XTestFakeButtonEvent(IntPtr display, uint button, bool press, ulong delay);
        [DllImport("libXtst.so.6")] static extern int XTestFakeKeyEvent(IntPtr display, uint keycode, bool press, ulong delay);
        [DllImport("libX11.so.6")] static extern byte XKeysymToKeycode(IntPtr display, ulong keysym);

        // Input through the X server, as a user's mouse and keyboard give it.
        static void X(Action<IntPtr> input)
        {
            // A null name makes Xlib use the DISPLAY environment variable. Closing the display
            // after the input flushes the queued fake events to the server.
            IntPtr x = XOpenDisplay(null);
            input(x);
            XCloseDisplay(x);
        }

        // A click of the X pointer (button 1 left, 3 right) at a point of the screen.
        static void XClick(Point p, uint button) => X(x =>
        {
            // Screen -1 stands for the pointer's current screen. Each event is sent with no delay:
            // the move, then the press, then the release.
            XTestFakeMotionEvent(x, -1, p.X, p.Y, 0);
            XTestFakeButtonEvent(x, button, true, 0);
            XTestFakeButtonEvent(x, button, false, 0);
        });

        // Right-clicks the row with the X pointer; once its menu is up, acts on it. True when the act closed the menu.
        static bool XPopup(FormMain main, string title, Action<ToolStripDropDown> act)
        {
            // up counts the ticks on which the menu is visible. On the third such tick (about 300
            // ms in) act runs; if the menu is still open when up reaches 30, the timer closes it,
            // and the method then returns false.
            ToolStripDropDown menu = (ToolStripDropDown)Field(Field(main, "cbPopUpArticles"), "Strip");
            int up = 0;
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 100, Enabled = true };
            t.Tick += delegate
            {
                // Because of &&, up is only incremented while the menu is visible, so it stays 0
                // until the menu appears. After act it goes on counting only if the menu stayed
                // open.
                if (menu.Visible && ++up == 3)
                    act(menu);
                else if (up == 30)
                    menu.Close();
            };
            // The row point is turned into screen coordinates because XTest moves the real pointer
            // across the whole screen.
            XClick(Grid(main).PointToScreen(At(main, title)), 3);
            // Waits until the menu has been up long enough for act and is gone again, whether act
            // closed it or the timer did.
            Until(() => up >= 3 && !menu.Visible);
            // The menu object is the same on every call, so the timer is disposed to keep it from
            // acting on the next popup.
            t.Dispose();
            return up < 30;
        }

        // Opens a menu as a user does (its InitCommandsPopup runs) and closes it.
        static void OpenMenu(FormMain main, string caption)
        {
            // The MenuStrip is found among the child controls of the main command bars' control;
            // the caption includes the & mnemonic marker, as in "&Edit".
            ToolStripMenuItem item = Ocx<Control>(main, Main).Controls.OfType<MenuStrip>().First().Items
                .OfType<ToolStripMenuItem>().First(i => i.Text == caption);
            // Showing the drop-down runs the popup's initialisation, which sets the items' state;
            // the tests read that state, such as Checked, after the menu is hidden again.
            item.ShowDropDown();
            item.HideDropDown();
        }

        [Fact]
        public void OpeningAChannelWatchOrArchiveFillsTheListAndThePreview()
        {
            Setup();
            string other = ClassInit.strGroupPath + "\\News\\Other.ifh";
            XmlDocument doc = Load(other);
            // An unparsable pubDate: the date column later shows the raw text "soon".
            doc.SelectSingleNode("//item/pubDate").InnerText = "soon";
            doc.Save(other);
            Run(main =>
            {
                Open(main, "Local");
                Assert.Equal(new[] { "Alpha mono", "Beta", "Gamma mono" }, Titles(main));
                var b = Row(main, "Beta").Record;
                var a = Row(main, "Alpha mono").Record;
                // Beta was made read and flagged in Setup and Alpha is neither, so the two arrays
                // compare the two states cell by cell: title boldness, the icons of columns 2 and
                // 1, title colour, author and the day of the date.
                Assert.Equal(new object[] { false, 3, 4, 255u, "bob", true, 1, 5, 0u, DateTime.Today },
                    new object[] { b[3].Bold, b[2].Icon, b[1].Icon, b[3].ForeColor, b[5].Value, a[3].Bold, a[2].Icon, a[1].Icon, a[3].ForeColor, ((DateTime)a[4].Value).Date });
                // Opening a channel previews the whole channel, so the page holds the feed
                // description and the descriptions of its items, Gamma's among them.
                Assert.EndsWith("preview.htm", Browsed(main));
                Assert.Contains("Local feed", Preview());
                Assert.Contains("About Gamma mono", Preview());
                Open(main, "Other");
                var d = Row(main, "Delta mono").Record;
                // intTotalDisplayedArticles counts the rows shown, which is 1 for Other.
                Assert.Equal(new object[] { "soon", "cy", 1 }, new object[] { d[4].Value, d[5].Value, Field(main, "intTotalDisplayedArticles") });
                Open(main, "Seen");
                Assert.Equal(new[] { "Epsilon mono" }, Titles(main));
                Assert.Contains("About Epsilon mono", Preview());
                // The archive Saved was created empty in Setup.
                Open(main, "Saved");
                Assert.Empty(Titles(main));
            });
        }

        [Fact]
        public void SelectingAnArticlePreviewsItMarksItReadAndADoubleClickOpensItsPage()
        {
            Setup();
            Run(main =>
            {
                Open(main, "Local");
                // Selecting Gamma replaces the channel preview with that one article, so Alpha's
                // text is gone from the page.
                Click(Grid(main), At(main, "Gamma mono"));
                Assert.Contains("About Gamma mono", Preview());
                Assert.DoesNotContain("Alpha", Preview());
                // Marking an article read is not immediate, so the test polls until the title is
                // no longer bold. The file then shows Gamma's read bit set ("10") while Alpha is
                // still "00".
                Until(() => !Row(main, "Gamma mono").Record[3].Bold);
                Assert.Equal("Gamma mono:10 Beta:11 Alpha mono:00", Items(Local));
                Click(Grid(main), At(main, "Alpha mono"));
                // The double click follows a single click because Click's double-click form raises
                // only OnMouseDoubleClick; it browses to the item's link, the server address plus
                // /Alpha.
                Click(Grid(main), At(main, "Alpha mono"), MouseButtons.Left, 2);
                Assert.Equal(link + "/Alpha", Browsed(main));
                // With this option on, a single click browses the article link instead of the
                // preview. The option is static, so it is turned off again straight away for the
                // later steps and tests.
                ClassOptions.booAlwaysGoDirectToLink = true;
                Click(Grid(main), At(main, "Beta"));
                ClassOptions.booAlwaysGoDirectToLink = false;
                Assert.Equal(link + "/Beta", Browsed(main));
            });
        }

        [Fact]
        public void ArticlesAndTheChannelAreMarkedReadOrUnreadAndFlagged()
        {
            Setup();
            Run(main =>
            {
                Open(main, "Local");
                Click(Grid(main), At(main, "Alpha mono"));
                // The toggle acts on the selected Alpha and flips its read bit in the file from 0
                // to 1.
                Execute(main, Main, ID.EDIT_MARKREADUNREAD_TOGGLEARTICLE);
                Assert.Equal("Gamma mono:00 Beta:11 Alpha mono:10", Items(Local));
                // The flag shows as the same title colour that the flagged Beta had in the first
                // test.
                Execute(main, Main, ID.EDIT_TOGGLEFLAG);
                Assert.Equal(255u, Row(main, "Alpha mono").Record[3].ForeColor);
                // A click at x = 20, left of the title column, sets Gamma's flag without marking
                // it read: Gamma becomes "01".
                Click(Grid(main), At(main, "Gamma mono", 20));
                Assert.Equal("Gamma mono:01 Beta:11 Alpha mono:11", Items(Local));
                // Marking the channel read sets every read bit; marking it unread then clears them
                // all, and the flags stay as they were.
                Execute(main, Main, ID.EDIT_MARKREADUNREAD_CHANNELREAD);
                Assert.Equal("Gamma mono:11 Beta:11 Alpha mono:11", Items(Local));
                Execute(main, Main, ID.EDIT_MARKREADUNREAD_CHANNELUNREAD);
                Assert.Equal("Gamma mono:01 Beta:01 Alpha mono:01", Items(Local));
                // Every record is bold again and has icon 1 in column 2, as the unread Alpha had
                // in the first test.
                Assert.All((ReportGridRecords)Grid(main).Records, r => Assert.True(r[3].Bold && r[2].Icon == 1));
            });
        }

        [Fact]
        public void TheArticleMenuTakesTheFirstClickAndEscapeClosesIt()
        {
            Setup();
            Run(main =>
            {
                Open(main, "Local");
                // The menu opens from a real right click, and the first real left click on Toggle
                // Article Flag must act on the item; XPopup returns true only when that click
                // itself closed the menu.
                Assert.True(XPopup(main, "Alpha mono", menu =>
                {
                    Rectangle item = menu.Items.Cast<ToolStripItem>().First(i => i.Text == "Toggle Article Flag").Bounds;
                    // Clicks the centre of the item, converted to screen coordinates.
                    XClick(menu.PointToScreen(item.Location + new Size(item.Width / 2, item.Height / 2)), 1);
                }));
                Assert.Equal(255u, Row(main, "Alpha mono").Record[3].ForeColor);
                // Alpha ends up "11", read as well as flagged. The wait allows for a file write
                // that lands after the menu has closed.
                Until(() => Items(Local) == "Gamma mono:00 Beta:11 Alpha mono:11");
                // Escape has to close the menu before the timer's fallback close; Gamma ends up
                // read from being right-clicked, and its flag is untouched.
                Assert.True(XPopup(main, "Gamma mono", menu => X(x =>
                {
                    XTestFakeKeyEvent(x, XKeysymToKeycode(x, 0xff1b), true, 0);  // Escape
                    XTestFakeKeyEvent(x, XKeysymToKeycode(x, 0xff1b), false, 0);
                })));
                Until(() => Items(Local) == "Gamma mono:10 Beta:11 Alpha mono:11");
            });
        }

        [Fact]
        public void SelectedArticlesAreDeletedAfterTheConfirmationAndAllArticlesOfTheChannel()
        {
            Setup();
            List<string> asked = new List<string>();
            Run(main =>
            {
                // The confirmation option is static, so it is set inside the run and cleared again
                // after it.
                ClassOptions.booConDelArticles = true;
                Open(main, "Local");
                Click(Grid(main), At(main, "Alpha mono"));
                // Shift+Down from the selected Alpha extends the selection to the next row, Beta.
                Call(Grid(main), "OnKeyDown", new KeyEventArgs(Keys.Down | Keys.Shift));
                // The answer No keeps all three rows; asked gathers the prompts, and the test
                // expects two of them by the end.
                AnswerMessage(DialogResult.No, asked);
                Execute(main, Main, ID.EDIT_DELETE_ARTICLES);
                Assert.Equal(3, Titles(main).Length);
                AnswerMessage(DialogResult.Yes, asked);
                // Delete from the keyboard, answered Yes, removes the same two-row selection, both
                // from the list and from the file.
                Call(Grid(main), "OnKeyDown", new KeyEventArgs(Keys.Delete));
                Assert.Equal(new[] { "Gamma mono" }, Titles(main));
                Assert.Equal("Gamma mono:00", Items(Local));
                Execute(main, Main, ID.EDIT_DELETE_ALLARTICLES);
                Assert.Empty(Titles(main));
            });
            ClassOptions.booConDelArticles = false;
            // Checked after the form is gone: no items are left in the Local file.
            Assert.Equal("", Items(Local));
            Assert.Equal(2, asked.Count);
        }

        [Fact]
        public void ArticlesAreCopiedToAnArchiveFromTheEditMenuAndTheArticleMenu()
        {
            Setup();
            Run(main =>
            {
                Open(main, "Local");
                Click(Grid(main), At(main, "Beta"));
                OpenMenu(main, "&Edit");
                // Beta is selected, and the Edit menu is opened before command 1001 runs so that
                // its popup initialisation has happened.
                Find(main, Main, 1001).Execute();
                // The same command id run from the article popup acts on Gamma.
                Popup(main, "Gamma mono", () => Execute(main, Bar, 1001));
                // The archive dialog that comes up next is answered with the new name Fresh. In
                // the end Fresh is listed but empty, and Saved holds Beta and Gamma, both with
                // read and flag cleared.
                Answer(f =>
                {
                    ((FormArchive)f).textBoxArchive.Text = "Fresh";
                    f.AcceptButton.PerformClick();
                });
                Cb.CommandBar menu = (Cb.CommandBar)Field(main, "cbPopUpArticles");
                Popup(main, "Alpha mono", () => ((Cb.CommandBarPopup)menu.Controls[8]).CommandBar.Controls[2].Execute());
                Open(main, "Fresh");
                Assert.Empty(Titles(main));
            });
            Assert.Equal("Beta:00 Gamma mono:00", Items(ClassInit.strArchivePath + "\\Saved.ifh"));
        }

        [Fact]
        public void LinksAreCopiedAndTheArticleIsEmailedAlsoAfterASearch()
        {
            Setup();
            List<string> failed = new List<string>();
            string cwd = Environment.CurrentDirectory, dir = TestData.Root + "/cwd", handed = TestData.Root + "/handed";
            // Builds the mailto text expected for an article: its title as the subject, its
            // description, two URL-encoded line breaks and its link.
            Func<string, string> mail = t => "mailto:?subject=" + t + "&body=About " + t + "%0d%0a%0d%0aRead More: " + link + "/" + t.Split(' ')[0];
            // With no mail client here, the link handed on is run as a program of that name: write one that notes it.
            foreach (string m in new[] { dir + "/" + mail("Alpha mono"), dir + "/" + mail("Delta mono") })
            {
                Directory.CreateDirectory(Path.GetDirectoryName(m));
                // Each script sits at the path given by its mailto text under dir, so the link
                // resolves to it relative to the current directory; when run, the script appends
                // its own $0 to handed.
                File.WriteAllText(m, "#!/bin/sh\necho \"$0\" >> " + handed + "\n");
                System.Diagnostics.Process.Start("chmod", "+x '" + m + "'").WaitForExit();
            }
            // The current directory makes that relative path point into dir; finally puts it back
            // even when Run throws.
            Environment.CurrentDirectory = dir;
            try
            {
                Run(main =>
                {
                    Open(main, "Other");
                    Execute(main, Main, ID.EDIT_COPYCHANNELLINK);
                    Assert.Equal(link + "/other", Clipboard.GetText());
                    Open(main, "Local");
                    Click(Grid(main), At(main, "Alpha mono"));
                    Execute(main, Main, ID.EDIT_COPYARTICLELINK);
                    Assert.Equal(link + "/Alpha", Clipboard.GetText());
                    // Two OK answers are queued so that any message boxes from the mail steps are
                    // answered and recorded in failed, which must stay empty.
                    AnswerMessage(DialogResult.OK, failed);
                    AnswerMessage(DialogResult.OK, failed);
                    Execute(main, Main, ID.TOOLS_EMAILARTICLE);
                    // The handler is not waited on, so the test waits until the first script has
                    // written handed.
                    Until(() => File.Exists(handed));
                    // Scope 2 with the text delta lists Delta from the Other channel even though
                    // Local is open; the second mail is then sent from the popup on that row.
                    Combo(main, "cbComboFilterOptions").ListIndex = 2;
                    Combo(main, "cbComboFilter").Text = "delta";
                    Execute(main, Filter, ID.GOSEARCH);
                    Popup(main, "Delta mono", () => Execute(main, Bar, ID.TOOLS_EMAILARTICLE));
                    // Stops at two handed lines or at the first failure message, whichever comes
                    // first.
                    Until(() => File.ReadAllLines(handed).Length == 2 || failed.Count > 0);
                });
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
            }
            Assert.Empty(failed);
            // Each line is the script path as the shell passed it in $0; stripping dir and the
            // slash after it leaves the mailto text, in the order the two articles were mailed.
            Assert.Equal(new[] { mail("Alpha mono"), mail("Delta mono") }, File.ReadAllLines(handed).Select(l => l.Substring(dir.Length + 1)));
        }

        [Fact]
        public void SearchLooksInEachScopeAndIgnoresAnEmptyText()
        {
            Setup();
            Run(main =>
            {
                Cb.CommandBarComboBox scope = Combo(main, "cbComboFilterOptions"), text = Combo(main, "cbComboFilter");
                Open(main, "Local");
                // Matching ignores case: MONO finds the two Local titles that contain mono.
                text.Text = "MONO";
                // After filtering, the preview still holds Gamma's description.
                Execute(main, Filter, ID.FILTER);
                Assert.Equal(new[] { "Alpha mono", "Gamma mono" }, Titles(main));
                Assert.Contains("About Gamma mono", Preview());
                // Each scope index is executed in turn with the text still MONO: 2 gives the
                // matches of the News group's two channels, 3 adds Epsilon, 4 gives Epsilon alone
                // and 5 gives nothing.
                Assert.Equal(new[] { "Alpha mono|Delta mono|Gamma mono", "Alpha mono|Delta mono|Epsilon mono|Gamma mono", "Epsilon mono", "" },
                    new[] { 2, 3, 4, 5 }.Select(i => { scope.ListIndex = i; Execute(main, Filter, ID.FILTEROPTIONS); return string.Join("|", Titles(main)); }));
                // Local is reopened, and then a search with scope 2 lists the group's three
                // matches again, so Delta can be selected.
                Open(main, "Local");
                scope.ListIndex = 2;
                Execute(main, Filter, ID.GOSEARCH);
                Click(Grid(main), At(main, "Delta mono"));
                Assert.Contains("About Delta mono", Preview());
                Assert.DoesNotContain("About Alpha", Preview());
                // A text of only a space is ignored, so the search leaves the list at its three
                // rows.
                text.Text = " ";
                Execute(main, Filter, ID.GOSEARCH);
                Assert.Equal(3, Titles(main).Length);
            });
        }

        [Fact]
        public void TheListIsGroupedCollapsedFilteredAndItsColumnsChosen()
        {
            Setup();
            Run(main =>
            {
                Open(main, "Local");
                // Group-by indexes 1 to 8 give these group-row captions; index 1 gives no group
                // rows.
                Assert.Equal(new[] { "", "Author: ann|Author: bob", "Category: x|Category: y", "Date: Today|Date: Older", "Source: Local",
                    "Flagged|UnFlagged", "Title: Alpha mono|Title: Beta|Title: Gamma mono", "Read|UnRead" }, Enumerable.Range(1, 8).Select(i =>
                    {
                        // Setting ListIndex from code is followed by an explicit GROUPBY, because
                        // in CommandBarsTests setting a combo's index from code does not reach the
                        // Execute handler.
                        Combo(main, "cbComboGroupBy").ListIndex = i;
                        Execute(main, Bar, ID.GROUPBY);
                        return string.Join("|", Rows(main).Where(r => r.GroupRow).Select(r => Field(r, "Caption")));
                    }));
                // The list is still grouped by Read from the last pass, so collapsing leaves only
                // its two group rows.
                Execute(main, Main, ID.VIEW_COLLEXPAND);
                Assert.Equal(2, Rows(main).Count);
                // The toolbar's copy of the command expands them again.
                Execute(main, Bar, ID.VIEW_COLLEXPAND);
                // Hiding read articles leaves the unread Alpha and Gamma; hiding the unflagged
                // ones as well leaves nothing, since Beta, the only flagged article, is read.
                Execute(main, Main, ID.VIEW_HIDEREAD);
                Assert.Equal(new[] { "Alpha mono", "Gamma mono" }, Titles(main));
                Execute(main, Main, ID.VIEW_HIDEUNFLAGGED);
                Assert.Empty(Titles(main));
                Cb.CommandBar toolbar = Ocx<Cb.CommandBars>(main, Bar)[2];
                Assert.Equal(new[] { false, true, true }, new[] { 7, 8, 9 }.Select(i => toolbar.Controls[i].Checked));
                Execute(main, Main, ID.VIEW_SHOWDES);
                // Showing descriptions switches the grid into preview mode.
                Assert.True(Grid(main).PreviewMode);
                Execute(main, Main, ID.VIEW_COLUMNS_CATEGORY);
                // Author is toggled from the popup of the column header rather than from the main
                // menu.
                Popup(main, null, () => Execute(main, Bar, ID.VIEW_COLUMNS_AUTHOR));
                Assert.Equal(new[] { true, false }, new[] { 7, 5 }.Select(i => Grid(main).Columns.get_Column(i).Visible));
                OpenMenu(main, "&View");
                // The View menu is opened first so that the check marks of its Columns popup
                // reflect the columns as they are now.
                Cb.CommandBarControls columns = ((Cb.CommandBarPopup)Find(main, Main, ID.VIEW_COLUMNS)).CommandBar.Controls;
                Assert.Equal(new[] { true, true, false, false, true }, new[] { 2, 3, 4, 5, 6 }.Select(i => columns[i].Checked));
                // Both columns are toggled back to how they were before the test changed them.
                Execute(main, Main, ID.VIEW_COLUMNS_CATEGORY);
                Execute(main, Main, ID.VIEW_COLUMNS_AUTHOR);
            });
        }
    }
}
