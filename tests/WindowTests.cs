/*
 * Runs the whole program through AppHarness.Run and tests window layout, the browser pane, feed
 * auto-discovery, options, cleanup, tray and help. Most actions go through the main menu, clicking
 * ToolStrip items by caption, or through commands executed on the browser command bar. Checks read
 * the form's controls by field name and the preferences file that FnWriteSettingsInXml writes.
 * Calling Run again on the same data root starts the program anew from what was saved, so one test
 * can cover save and restore. The static constructor puts shell scripts on PATH that append each
 * call to one temp file, and HandedBy reads the lines an action added.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using i_Fetch;
using Xunit;
using static iFetch.Tests.AppHarness;
using PopupState = XtremeSuiteControls.XTPPopupState;

namespace iFetch.Tests
{
    // Window layout, browser pane, auto-discovery, options, cleanup, tray, help and language, run in the program
    // from its menus and bars. Where the program hands an address to the system, a stand-in on PATH writes down
    // what it was given: iexplore.exe, and for the mailto link a program of that name (Mono's shell-execute
    // looks a link up on PATH as a program and has no other handler for it).
    public class WindowTests
    {
        /// <summary>
        /// Field name of the browser command bars, passed to Execute and Find.
        /// </summary>
        const string IE = "axCommandBarsIE";
        /// <summary>
        /// Log file the PATH scripts append to; the GUID keeps it apart from other runs.
        /// </summary>
        static readonly string handed = Path.Combine(Path.GetTempPath(), "ifetch-handed-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Runs once before the first test, so every test shares the same scripts and PATH.
        /// </summary>
        static WindowTests()
        {
            string bin = handed + "-bin";
            Directory.CreateDirectory(bin);
            foreach (string name in new[] { "iexplore.exe", "mailto:ifetch@vendor.example" })
            {
                // Each script appends its own name followed by its arguments as one line. A colon
                // is an ordinary file name character on Linux.
                File.WriteAllText(Path.Combine(bin, name), "#!/bin/sh\necho \"" + name + " $*\" >> " + handed + "\n");
                // Waits for chmod so the script is executable before any test can start it.
                System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, name)).WaitForExit();
            }
            // Prepending makes these scripts win over any real program of the same name.
            Environment.SetEnvironmentVariable("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));
        }

        /// <summary>
        /// Pumps messages every 20 ms for up to ten seconds. The final check passes if the
        /// condition came true just at the deadline.
        /// </summary>
        static void Until(Func<bool> done)
        {
            for (DateTime end = DateTime.Now.AddSeconds(10); !done() && DateTime.Now < end; Thread.Sleep(20))
                Application.DoEvents();
            Assert.True(done(), "timed out");
        }

        /// <summary>
        /// Casts the named field's value; a wrong T throws InvalidCastException.
        /// </summary>
        static T F<T>(FormMain main, string name)
        {
            return (T)Field(main, name);
        }

        // Clicks a main-menu item by its captions, opening each menu on the way as a user does.
        static void Menu(FormMain main, params string[] path)
        {
            // The main command bars' control hosts the main menu as its first MenuStrip.
            Control bars = (Control)F<AxXtremeCommandBars.AxCommandBars>(main, "axCommandBarsiFetchMain").GetOcx();
            ToolStripItemCollection items = bars.Controls.OfType<MenuStrip>().First().Items;
            ToolStripMenuItem top = null;
            foreach (string caption in path)
            {
                // Captions must match exactly, ampersand mnemonics included, which is why paths
                // start with "&View"; First throws if no item matches.
                ToolStripMenuItem item = items.OfType<ToolStripMenuItem>().First(i => i.Text == caption);
                // Only the last caption is clicked; earlier ones are opened as submenus, as a user
                // would.
                if (caption == path[path.Length - 1])
                    item.PerformClick();
                else
                    item.ShowDropDown();
                // Remembers the top-level item so the whole chain can be closed afterwards.
                top = top ?? item;
                items = item.DropDownItems;
            }
            // Leaves no menu open for the next Menu call.
            top.HideDropDown();
        }

        // What the stand-ins on PATH were handed while the action ran.
        static string[] HandedBy(int count, Action action)
        {
            // Before any script has run the file does not exist, and that counts as no lines.
            Func<string[]> lines = () => File.Exists(handed) ? File.ReadAllLines(handed) : new string[0];
            int before = lines().Length;
            action();
            // Waits for at least count new lines and returns all lines added since, which may be
            // more than count.
            Until(() => lines().Length >= before + count);
            return lines().Skip(before).ToArray();
        }

        static XmlDocument Prefs()
        {
            XmlDocument doc = new XmlDocument();
            // The app builds paths with backslashes, so they are turned into '/' for the Linux
            // file system.
            doc.Load(ClassInit.strPreferencePath.Replace('\\', '/'));
            return doc;
        }

        static string Pref(string xpath)
        {
            // Returns the text of the first node the XPath selects.
            return Prefs().SelectSingleNode(xpath).InnerText;
        }

        [Fact]
        public void LayoutIsChangedFromTheMenusSavedAndRestored()
        {
            TestData.NewRoot();
            TestData.NewGroup("News");
            Run(main =>
            {
                Control list = F<Control>(main, "panelTreeFilter"), browser = F<Control>(main, "panelIE");
                // With the browser at the right, its left edge sits 4 pixels past the list, the
                // splitter's width.
                Menu(main, "&View", "Layout", "Browser At Right");
                Assert.Equal(list.Right + 4, browser.Left);
                Menu(main, "&View", "Layout", "Hide Browser");
                Assert.False(browser.Visible);
                // Hide Browser toggles, so a second click shows the browser again in the place it
                // had.
                Menu(main, "&View", "Layout", "Hide Browser");
                Assert.True(browser.Visible);
                Assert.Equal(list.Right + 4, browser.Left);
                Menu(main, "&View", "Show Navigation Panel");
                Menu(main, "&View", "Show Filter Bar");
                Menu(main, "&View", "Layout", "Hide Browser");
                // Saves settings into the preferences file before this run ends, so the next Run
                // starts from them.
                Call(main, "FnWriteSettingsInXml");
            });
            // The two View toggles turned the navigation panel and filter bar off, and the third
            // Hide Browser hid the browser again; these are the four saved values in that order.
            Assert.Equal("False|True|False|False", string.Join("|", new[] { "browserpos", "hidebrowser", "showchannelbar", "showfilterbar" }.Select(n => Pref("//settings/" + n))));
            Run(main =>
            {
                // The second run restores all three panels hidden.
                Assert.False(F<Control>(main, "panelIE").Visible || F<Control>(main, "panelLeft").Visible || F<Control>(main, "panelFilter").Visible);
                Menu(main, "&View", "Show Navigation Panel");
                Menu(main, "&View", "Layout", "Hide Browser");
                Menu(main, "&View", "Layout", "Browser At Bottom");
                // Maximize is executed as a command on the browser bar rather than through the
                // menu, and it hides the list.
                Execute(main, IE, ID.VIEW_BROWSEPOS_MAX);
                Assert.False(F<Control>(main, "panelTreeFilter").Visible);
                Call(main, "FnWriteSettingsInXml");
            });
            Run(main =>
            {
                Control list = F<Control>(main, "panelTreeFilter"), browser = F<Control>(main, "panelIE");
                Assert.True(F<Control>(main, "panelLeft").Visible && browser.Visible && !list.Visible);
                // The third run restores maximize, including the command's checked state.
                Assert.True(Find(main, IE, ID.VIEW_BROWSEPOS_MAX).Checked);
                // Clicking Maximize Browser again undoes it: the list comes back docked at the top
                // with the browser 4 pixels below.
                Menu(main, "&View", "Layout", "Maximize Browser");
                Assert.Equal(DockStyle.Top, list.Dock);
                Assert.Equal(list.Bottom + 4, browser.Top);
            });
        }

        [Fact]
        public void RestartShowsThePaneSizesThatWereSaved()
        {
            TestData.NewRoot();
            // Both lambdas give the left panel width and the list width as "a|b", so restored
            // sizes can be compared with saved ones as strings.
            Func<FormMain, string> sizes = main => F<Control>(main, "panelLeft").Width + "|" + F<Control>(main, "panelTreeFilter").Width;
            Func<string> saved = () => Pref("//settings/taskpanelwidth") + "|" + Pref("//settings/reportpanelwidth");
            Run(main =>
            {
                // Only the list height is changed; the next run must restore exactly 245.
                F<Control>(main, "panelTreeFilter").Height = 245;
                Call(main, "FnWriteSettingsInXml");
            });
            Run(main =>
            {
                Assert.Equal(245, F<Control>(main, "panelTreeFilter").Height);
                Menu(main, "&View", "Layout", "Browser At Right");
                Call(main, "FnWriteSettingsInXml");
            });
            // Sizes saved after the switch to the right layout; the third run must show them and
            // save them back unchanged.
            string first = saved();
            Run(main =>
            {
                Assert.Equal(first, sizes(main));
                Call(main, "FnWriteSettingsInXml");
            });
            Assert.Equal(first, saved());
        }

        // The browser shown again after it was moved while hidden: at the right beside the list, with a thin
        // splitter, and the address and scope combos on their bars.
        [Fact]
        public void BrowserMovedWhileHiddenComesBackInItsPlace()
        {
            TestData.NewRoot();
            Run(main =>
            {
                Control list = F<Control>(main, "panelTreeFilter"), splitter = F<Control>(main, "splitterHori"), browser = F<Control>(main, "panelIE");
                // Reads the private combo field of a command bar combo and checks that its
                // ToolStrip item is not pushed onto the overflow.
                Func<string, bool> onBar = name => !((ToolStripItem)Field(F<object>(main, name), "combo")).IsOnOverflow;
                Action movedWhileHidden = () =>
                {
                    Menu(main, "&View", "Layout", "Hide Browser");
                    Menu(main, "&View", "Layout", "Browser At Right");
                    Menu(main, "&View", "Layout", "Hide Browser");
                    // After moving while hidden: the list is 400 wide, the splitter 4, and the
                    // browser fills from the splitter to the parent's right edge.
                    Assert.Equal(new[] { 400, 4, list.Right + 4, browser.Parent.ClientSize.Width }, new[] { list.Width, splitter.Width, browser.Left, browser.Right });
                    Assert.True(onBar("cbComboAddress") && onBar("cbComboFilterOptions"));
                };
                movedWhileHidden();
                // Moving to the bottom while visible must also keep both combos on their bars.
                Menu(main, "&View", "Layout", "Browser At Bottom");
                Assert.True(onBar("cbComboAddress") && onBar("cbComboFilterOptions"));
                // Repeats the hidden move, this time starting from the bottom layout.
                movedWhileHidden();
                Menu(main, "&View", "Layout", "Hide Browser");
                Menu(main, "&View", "Layout", "Browser At Bottom");
                Menu(main, "&View", "Layout", "Hide Browser");
                // At the bottom the splitter runs horizontally, 4 pixels high, with the browser
                // just below the list.
                Assert.Equal(new[] { 4, list.Bottom + 4 }, new[] { splitter.Height, browser.Top });
            });
        }

        [Fact]
        public void BrowserPaneNavigatesFromTheAddressBarAndTheBrowserMenu()
        {
            TestData.NewRoot();
            using (FeedServer server = new FeedServer())
            {
                string a = server.BaseUrl + "/a.html", b = server.BaseUrl + "/b.html";
                server.Pages["/a.html"] = "<html><body>Page A</body></html>";
                server.Pages["/b.html"] = "<html><body>Page B</body></html>";
                Run(main =>
                {
                    var web = F<AxSHDocVw.AxWebBrowser>(main, "axWebBrowseriFetch");
                    var address = F<XtremeCommandBars.CommandBarComboBox>(main, "cbComboAddress");
                    var progress = F<ProgressBar>(main, "progressBariFetch");
                    // A page counts as shown only when the location, a hidden progress bar and the
                    // address text all agree.
                    Action<string> shows = url => Until(() => web.LocationURL == url && !progress.Visible && address.Text == url);
                    var status = F<StatusBarPanel>(main, "statusBarPanelAddress");
                    address.Text = a;
                    // Navigating shows the progress bar and the address in the status bar at once;
                    // the status text is cleared when loading ends.
                    Execute(main, IE, ID.ADDRESS_BAR);
                    Assert.True(progress.Visible);
                    Assert.Contains(a, status.Text);
                    shows(a);
                    Assert.Equal("", status.Text);
                    address.Text = b.Substring("http://".Length);  // typed without a scheme: a web address all the same
                    Execute(main, IE, ID.GOIE);
                    shows(b);
                    Menu(main, "&Browser", "Back");
                    shows(a);
                    Execute(main, IE, ID.BROWSE_FORWARD);
                    shows(b);
                    server.Pages["/b.html"] = "<html><body>Page B again</body></html>";
                    Menu(main, "&Browser", "Refresh");
                    // The page content is changed before Refresh, so seeing the new text proves
                    // the page was fetched again.
                    Until(() => ((mshtml.HTMLDocument)web.Document).documentElement.outerHTML.Contains("again"));
                    // The external browser is handed the current address, b after the forward
                    // step.
                    Assert.Equal(new[] { "iexplore.exe " + b }, HandedBy(1, () => Menu(main, "&Browser", "Show in External Browser")));

                    // a server that never answers: Stop ends the wait and the page stays
                    System.Net.Sockets.TcpListener silent = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
                    // The listener accepts connections but never reads or answers, so the
                    // navigation cannot finish.
                    silent.Start();
                    address.Text = "http://127.0.0.1:" + ((System.Net.IPEndPoint)silent.LocalEndpoint).Port + "/slow.html";
                    Execute(main, IE, ID.GOIE);
                    Assert.True(progress.Visible);
                    Execute(main, IE, ID.BROWSE_STOP);
                    Assert.False(progress.Visible);
                    // Gives any late navigation time to land before checking that the previous
                    // page is still shown.
                    Thread.Sleep(300);
                    Assert.Equal(b, web.LocationURL);
                    silent.Stop();
                    Menu(main, "&Browser", "Browse Home");
                    // Browse Home ends on about:blank with an empty address box.
                    Until(() => web.LocationURL == "about:blank" && address.Text == "");
                });
            }
        }

        [Fact]
        public void DiscoveredFeedsAreListedOfferedAndCleared()
        {
            TestData.NewRoot();
            TestData.NewGroup("News");
            using (FeedServer server = new FeedServer())
            {
                string page = server.BaseUrl + "/dir/page.html";
                // The three links are relative, root-relative and absolute https; the menu must
                // list them resolved against the page's folder and host.
                server.Pages["/dir/page.html"] = "<html><head>\n<link rel=\"alternate\" type=\"application/rss+xml\" href=\"Feeds/Garden.xml\">\n" +
                    "<link rel=\"alternate\" type=\"application/atom+xml\" href=\"/atom.xml\">\n" +
                    "<link rel=\"alternate\" type=\"application/rss+xml\" href=\"https://127.0.0.1/secure.xml\">\n</head><body>Feeds</body></html>";
                Run(main =>
                {
                    var found = F<ContextMenu>(main, "contextMenuAutoDiscover");
                    var popup = F<AxXtremeSuiteControls.AxPopupControl>(main, "axPopupControlAutoDiscovery");
                    F<XtremeCommandBars.CommandBarComboBox>(main, "cbComboAddress").Text = page;
                    Execute(main, IE, ID.ADDRESS_BAR);
                    // Five entries: Clear All and a separator, which are all that remain after
                    // clearing, plus the three feeds.
                    Until(() => found.MenuItems.Count == 5);
                    Assert.Equal(new[] { server.BaseUrl + "/dir/Feeds/Garden.xml", server.BaseUrl + "/atom.xml", "https://127.0.0.1/secure.xml" },
                        found.MenuItems.Cast<MenuItem>().Skip(2).Select(m => m.Text));
                    var picture = F<PictureBox>(main, "pictureBoxAutoDiscover");
                    // The icon must be shown, and InvokeRequired must be false when it is read on
                    // this UI thread.
                    Assert.True(picture.Visible && !picture.InvokeRequired);
                    Assert.NotEqual(PopupState.xtpPopupStateClosed, popup.CtlState);

                    // the same page again finds nothing new, so the popup stays closed
                    popup.Close();
                    Until(() => popup.CtlState == PopupState.xtpPopupStateClosed);
                    Menu(main, "&Browser", "Refresh");
                    // Waits until the page has loaded and the discovery thread has stopped, so the
                    // closed-popup check cannot run before discovery.
                    Until(() => !F<ProgressBar>(main, "progressBariFetch").Visible && F<Thread>(main, "thAutoDiscover").ThreadState == ThreadState.Stopped);
                    Assert.Equal(PopupState.xtpPopupStateClosed, popup.CtlState);
                    // Feeds already listed are not added again.
                    Assert.Equal(5, found.MenuItems.Count);

                    string offered = null;
                    // The dialog the click opens is cast to FormChannel; its URL box is read and
                    // the dialog is cancelled, so no channel is added.
                    Answer(f => { offered = ((FormChannel)f).textBoxURL.Text; f.DialogResult = DialogResult.Cancel; });
                    // Index 3 is the second feed, after Clear All, the separator and the first
                    // feed.
                    found.MenuItems[3].PerformClick();
                    Assert.Equal(server.BaseUrl + "/atom.xml", offered);
                    Answer(f => { offered = ((FormChannel)f).textBoxURL.Text; f.DialogResult = DialogResult.Cancel; });
                    // The same feeds appear under Tools, Auto-discovery, with their addresses as
                    // captions.
                    Menu(main, "&Tools", "Auto-discovery", "https://127.0.0.1/secure.xml");
                    Assert.Equal("https://127.0.0.1/secure.xml", offered);
                    Menu(main, "&Tools", "Auto-discovery", "Clear All Discovered Feeds");
                    Assert.Equal(new[] { "Clear All Discovered Feeds", "-" }, found.MenuItems.Cast<MenuItem>().Select(m => m.Text));
                    Assert.False(picture.Visible);
                    // Called directly with one relative link, line-ended, and an https page; the
                    // result keeps the page's scheme and folder.
                    main.FnProcessFeeds("feeds/rss.xml\r\n", "https://127.0.0.1/dir/page.html");
                    Assert.Equal("https://127.0.0.1/dir/feeds/rss.xml", found.MenuItems[2].Text);
                });
            }
        }

        [Fact]
        public void OptionsFromTheToolsMenuAreSavedAndApplied()
        {
            TestData.NewRoot();
            Run(main =>
            {
                // The answer is set up before the menu click, since the dialog opens within that
                // click.
                Answer(f =>
                {
                    ((NumericUpDown)f.Controls.Find("numericUpDownReadTimer", true)[0]).Value = 5;
                    ((ComboBox)f.Controls.Find("comboBoxTrayApp", true)[0]).SelectedIndex = 2;
                    ((IButtonControl)f.AcceptButton).PerformClick();
                });
                Assert.False(F<JCMLib.NotifyIconEx>(main, "notifyIconiFetch").Visible);
                Menu(main, "&Tools", "Options...");
                // A read timer of 5 in the dialog becomes a 5000 ms interval.
                Assert.Equal(5000, F<System.Windows.Forms.Timer>(main, "timerRead").Interval);
                Assert.True(F<JCMLib.NotifyIconEx>(main, "notifyIconiFetch").Visible);
            });
            // Tray choice 2 is saved as "a", and the read interval is saved in the dialog's units.
            Assert.Equal("a|5", Pref("//systemTray/systemTray/@app") + "|" + Pref("//readUnread/readUnread/@interval"));
        }

        [Fact]
        public void CleanupWizardRemovesOldArticlesAndReloadsTheOpenChannel()
        {
            TestData.NewRoot();
            string group = TestData.NewGroup("News");
            new ClassWriteXml().FnAddChannelToSummary(group + "\\summary.xml", "Daily", "http://127.0.0.1:1/daily.xml", 200);
            // Item template: {0} is the title and link tail, {1} the read flag, {2} the
            // publication date.
            string item = "<item><status read=\"{1}\" flag=\"0\" /><title>{0}</title><link>http://127.0.0.1:1/{0}</link><pubDate>{2}</pubDate>" +
                "<description>x</description><author>ann</author><source>Daily</source><category /></item>";
            // The channel file holds two read items, one 100 days old and one a day old.
            File.WriteAllText(group.Replace('\\', '/') + "/Daily.ifh", "<?xml version=\"1.0\"?><ifetch version=\"1.0\"><channel><title>Daily</title>" +
                "<description>d</description><link>http://127.0.0.1:1/</link><pubDate /><generator /><image><title /><link /><url /><width /><height /></image>" +
                string.Format(item, "old", 1, DateTime.Now.AddDays(-100)) + string.Format(item, "new", 1, DateTime.Now.AddDays(-1)) + "</channel></ifetch>");
            Run(main =>
            {
                var report = F<AxXtremeReportControl.AxReportControl>(main, "axReportControliFetch");
                // Opening the channel's first item in the channel group loads both records into
                // the report.
                Call(main, "FnChangeItem", F<XtremeSuiteControls.ITaskPanelGroup>(main, "tpgChannel").Items[1]);
                Assert.Equal(2, report.Records.Count);
                // With 30 days, the 100-day-old item is removed and the day-old one is kept.
                Answer(f =>
                {
                    ((NumericUpDown)f.Controls.Find("numericUpDownDays", true)[0]).Value = 30;
                    ((IButtonControl)f.AcceptButton).PerformClick();
                });
                Menu(main, "&Tools", "Cleanup Wizard...");
                // The open channel is reloaded after cleanup, showing only the remaining record.
                Assert.Equal(1, report.Records.Count);
            });
            Assert.DoesNotContain("old", File.ReadAllText(group.Replace('\\', '/') + "/Daily.ifh"));
        }

        // Without a window manager under Xvfb a window cannot be minimised: do what the window manager does,
        // mark the window minimised in Mono's X11 state and raise Resize.
        static void Minimise(Form form)
        {
            // Reaches the internal Hwnd type of the Windows Forms assembly and sets the window
            // state on the Hwnd found for the form's handle. OnResize is then raised by
            // reflection.
            Type hwnd = typeof(Control).Assembly.GetType("System.Windows.Forms.Hwnd");
            hwnd.GetField("cached_window_state", Any).SetValue(hwnd.GetMethod("ObjectFromHandle").Invoke(null, new object[] { form.Handle }), FormWindowState.Minimized);
            Call(form, "OnResize", EventArgs.Empty);
        }

        [Fact]
        public void MinimisingHidesTheWindowToTheTrayAndRestoreShowsIt()
        {
            TestData.NewRoot();
            Run(main =>
            {
                Minimise(main);
                // Minimising hides the form and shows the tray icon.
                Assert.True(!main.Visible && F<JCMLib.NotifyIconEx>(main, "notifyIconiFetch").Visible);
                // The tray menu's Restore undoes both.
                F<MenuItem>(main, "menuItemRestore").PerformClick();
                Assert.True(main.Visible && !F<JCMLib.NotifyIconEx>(main, "notifyIconiFetch").Visible);
            });
        }

        [Fact]
        public void HelpMenuShowsAboutAndTheHelpMessageAndHandsOnItsLinks()
        {
            TestData.NewRoot();
            // The program starts with de-DE as its saved language; the test ends by choosing
            // English and checks that en-US is saved.
            new ClassWriteXml().FnCreatePreferences(ClassInit.strPreferencePath);
            XmlDocument prefs = Prefs();
            prefs.DocumentElement.InnerXml += "<settings><language>de-DE</language></settings>";
            prefs.Save(ClassInit.strPreferencePath.Replace('\\', '/'));
            var texts = new System.Collections.Generic.List<string>();
            Run(main =>
            {
                Form about = null;
                // Clicking the splash picture must close the About form with OK.
                Answer(f => { about = f; Call(f, "pictureBoxSplash_Click", f, EventArgs.Empty); });
                Menu(main, "&Help", "About i-Fetch");
                Assert.IsType<FormSplash>(about);
                Assert.Equal(DialogResult.OK, about.DialogResult);
                // The help file is not present here, so the help item shows a message; its text is
                // collected and checked after the run.
                AnswerMessage(DialogResult.OK, texts);
                Menu(main, "&Help", "i-Fetch Help");
                // The three scripts may finish in any order, so the lines are sorted ordinally
                // before comparing. The last line ends in a space because that program gets no
                // arguments.
                Assert.Equal(new[] { "iexplore.exe http://www.vendor.example/products/ifetch/help/index.htm", "iexplore.exe www.vendor.example",
                    "mailto:ifetch@vendor.example " }, HandedBy(3, () =>
                    {
                        Menu(main, "&Help", "Online Help");
                        Menu(main, "&Help", "Visit EvbeTix");
                        Menu(main, "&Help", "Send Feedback");
                    }).OrderBy(l => l, StringComparer.Ordinal));
                Menu(main, "&Tools", "Language", "English");
                Call(main, "FnWriteSettingsInXml");
            });
            // Exactly one message box appeared during the run.
            Assert.Contains("Unable to load the help file", texts.Single());
            Assert.Equal("en-US", Pref("//settings/language"));
        }
    }
}
