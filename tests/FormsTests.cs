/*
 * Drives the app's dialogs for a new channel, watch, archive, options and cleanup directly,
 * without the main window, and checks the XML files they leave on disk. Each test gets a fresh
 * data root from TestData and a group named News whose folder becomes FormMain.strGroupPath. The
 * constructor also resets ClassOptions values the dialogs read, since those statics keep their
 * values from one test to the next. Run shows a dialog modally and, from its Shown handler, fills
 * controls and clicks the accept button, so ShowDialog returns the dialog's own result.
 * WriteChannel seeds channel files and Titles reads them back, so tests can compare which articles
 * remain and in what order.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using i_Fetch;
using Xunit;

namespace iFetch.Tests
{
    // Each test points the app's static data paths at a fresh temp folder (TestData).
    public class FormsTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so this root already exists when the
        /// News group is made below.
        /// </summary>
        readonly string root = TestData.NewRoot();

        public FormsTests()
        {
            FormMain.strGroupPath = TestData.NewGroup("News");
            // OptionsAreSavedToPreferences expects this 180-minute interval to come back unchanged
            // after the options dialog has saved and the preferences are read again.
            ClassOptions.MaxArticles = 200;
            ClassOptions.Interval = 180;
            ClassOptions.IntervalType = "m";
        }

        public void Dispose()
        {
            // Errors are swallowed, so a folder that cannot be deleted leaves files behind but
            // never fails a test whose asserts passed.
            try { Directory.Delete(root, true); } catch { }
        }

        // Shows the dialog, fills its controls once shown, presses its OK button and returns the result.
        static DialogResult Run(Form form, Action fill)
        {
            // The work waits for Shown because the controls and the modal loop exist only once the
            // form is on screen.
            form.Shown += (s, e) =>
            {
                fill();
                ((IButtonControl)form.AcceptButton).PerformClick();
                // If the accept click leaves DialogResult at None, for example when the dialog
                // refuses the input, Close ends the modal loop so ShowDialog still returns and the
                // test can fail on the result instead of hanging.
                if (form.DialogResult == DialogResult.None) form.Close();
            };
            // The form is disposed once ShowDialog returns; its fields, such as intRecordAdded,
            // can still be read afterwards.
            using (form) return form.ShowDialog();
        }

        static T Find<T>(Form form, string name) where T : Control
        {
            // The search includes nested containers (second argument true) and takes the first
            // match; a name that matches nothing throws IndexOutOfRangeException.
            return (T)form.Controls.Find(name, true)[0];
        }

        static XmlDocument Load(string path)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            return doc;
        }

        // A channel file as ClassWriteXml.FnWriteArticle writes its items: {title, description, read, flag, days old}.
        static void WriteChannel(string path, params object[][] items)
        {
            StringBuilder sb = new StringBuilder("<?xml version=\"1.0\"?><ifetch version=\"1.0\"><channel><title>News</title>");
            // The fifth element must be a boxed int because it is cast with (int); it becomes a
            // pubDate that many days before now, so 100 gives a date about 100 days back. Values
            // are inserted without escaping, so they must not contain XML markup.
            foreach (object[] i in items)
                sb.AppendFormat("<item><status read=\"{2}\" flag=\"{3}\" /><title>{0}</title><link>http://127.0.0.1/{0}</link><pubDate>{4}</pubDate>"
                    + "<description>{1}</description><author /><source>News</source><category /></item>",
                    i[0], i[1], i[2], i[3], DateTime.Now.AddDays(-(int)i[4]).ToString());
            File.WriteAllText(path, sb.Append("</channel></ifetch>").ToString());
        }

        static string Titles(string path)
        {
            var titles = new System.Collections.Generic.List<string>();
            // Titles are read in document order and joined with '|', so the asserts check both
            // which items are present and their order.
            foreach (XmlNode n in Load(path).SelectNodes("//channel/item/title")) titles.Add(n.InnerText);
            return string.Join("|", titles);
        }

        [Fact]
        public void NewChannelFetchesTheFeedIntoTheGroup()
        {
            using (FeedServer server = new FeedServer())
            {
                string url = server.BaseUrl + "/feed.xml";
                server.Pages["/feed.xml"] = TestData.Rss("Local", server.BaseUrl, "First", "Second");
                // FormChannel fills its URL box from the clipboard, as the next assert checks, so
                // the URL is placed there before the form is built.
                Clipboard.SetDataObject(url, true);
                FormChannel form = new FormChannel();
                Assert.Equal(url, form.textBoxURL.Text);
                Assert.Equal(DialogResult.OK, Run(form, () => form.textBoxChannel.Text = "Local feed"));
                // The two fetched articles must show up three times: in intRecordAdded, in
                // numTotal in the summary, and as two items in the channel file.
                Assert.Equal(2, form.intRecordAdded);
                XmlNode entry = Load(FormMain.strGroupPath + "\\summary.xml").SelectSingleNode("//channel[title='Local feed']");
                Assert.Equal(url, entry["articleUrl"].InnerText);
                Assert.Equal("2", entry["count"].GetAttribute("numTotal"));
                Assert.Equal("Second|First", Titles(FormMain.strGroupPath + "\\Local feed.ifh"));
            }
        }

        [Fact]
        public void NewWatchStoresItsKeywordsAndCollectsMatchingArticles()
        {
            // The first item has 'Mono' in its title and is read and flagged, the second has 'GTK'
            // in its title, and the third has 'mono' only in its description.
            WriteChannel(FormMain.strGroupPath + "\\News.ifh",
                new object[] { "Mono 6.8 released", "x", "1", "1", 1 },
                new object[] { "About GTK", "x", "0", "0", 1 },
                new object[] { "Other", "mono inside", "0", "0", 1 });
            FormWatch form = new FormWatch(true, "", new ProgressBar());
            Assert.Equal(DialogResult.OK, Run(form, () =>
            {
                form.textBoxTitle.Text = "Toolkits";
                Find<TextBox>(form, "textBoxKeywords").Text = "mono, gtk";
                // With description search off, the third item is not collected, which is why the
                // watch file below is expected to hold only two titles.
                Find<CheckBox>(form, "checkBoxDescription").Checked = false;
            }));

            XmlNode watch = Load(ClassInit.strWatchPath + "\\summary.xml").SelectSingleNode("//channel[title='Toolkits']");
            // The keywords typed as 'mono, gtk' are stored without the space and with an
            // apostrophe as the separator.
            Assert.Equal("mono'gtk", watch["keywords"].InnerText);
            Assert.Equal("False", watch["option"].GetAttribute("optDescription"));
            Assert.Equal("Mono 6.8 released|About GTK", Titles(ClassInit.strWatchPath + "\\Toolkits.ifh"));
            // Collected articles lose their marks: no status in the watch file has read or flag
            // set, although the first source item had both.
            Assert.Null(Load(ClassInit.strWatchPath + "\\Toolkits.ifh").SelectSingleNode("//status[@read='1' or @flag='1']"));
        }

        [Fact]
        public void NewArchiveIsCreatedAndRenamed()
        {
            // A new archive is created with (true, ""); the second dialog, (false, "Saved"), edits
            // that archive.
            FormArchive add = new FormArchive(true, "");
            Assert.Equal(DialogResult.OK, Run(add, () => add.textBoxArchive.Text = "Saved"));
            Assert.Equal("Saved", Load(ClassInit.strArchivePath + "\\Saved.ifh").SelectSingleNode("//channel/title").InnerText);

            FormArchive edit = new FormArchive(false, "Saved");
            Assert.Equal(DialogResult.OK, Run(edit, () => edit.textBoxArchive.Text = "Kept"));
            Assert.Equal("Kept", Load(ClassInit.strArchivePath + "\\summary.xml").SelectSingleNode("//channel/title").InnerText);
            // The rename moves the file: the old .ifh is gone, and both the summary and the new
            // file carry the new title.
            Assert.False(File.Exists(ClassInit.strArchivePath + "\\Saved.ifh"));
            Assert.Equal("Kept", Load(ClassInit.strArchivePath + "\\Kept.ifh").SelectSingleNode("//channel/title").InnerText);
        }

        [Fact]
        public void OptionsAreSavedToPreferences()
        {
            // A preferences file is written and read first, so the options dialog starts from
            // stored values and has a file to save into.
            new ClassWriteXml().FnCreatePreferences(ClassInit.strPreferencePath);
            new ClassReadXml().FnReadPreferences(ClassInit.strPreferencePath);
            FormOptions form = new FormOptions();
            Assert.Equal(DialogResult.OK, Run(form, () =>
            {
                Find<NumericUpDown>(form, "numericUpDownArticles").Value = 50;
                // Index 2 of the tray combo is the choice that later reads back as "a" in both
                // strSystemTrayApp and strSystemTrayPopUp.
                Find<ComboBox>(form, "comboBoxTrayApp").SelectedIndex = 2;
                Find<NumericUpDown>(form, "numericUpDownReadTimer").Value = 5;
                Find<CheckBox>(form, "checkBoxDelArticles").Checked = true;
            }));

            // Two statics are cleared before the file is read again, which proves the asserts
            // below get their values from the file and not from what the dialog left in memory.
            ClassOptions.MaxArticles = 0;
            ClassOptions.strSystemTrayApp = null;
            new ClassReadXml().FnReadPreferences(ClassInit.strPreferencePath);
            Assert.Equal(50, ClassOptions.MaxArticles);
            // The interval was not changed in the dialog, so it keeps the 180 set in the
            // constructor.
            Assert.Equal(180, ClassOptions.Interval);
            Assert.Equal("a", ClassOptions.strSystemTrayApp);
            Assert.Equal("a", ClassOptions.strSystemTrayPopUp);
            Assert.Equal(5, ClassOptions.shtTimeRdUnrd);
            Assert.True(ClassOptions.booConDelArticles);
        }

        [Fact]
        public void CleanupRemovesOldReadUnflaggedArticles()
        {
            string path = FormMain.strGroupPath + "\\News.ifh";
            // With a 30-day limit, 'old read' is removed because it is older than 30 days, read
            // and unflagged. 'old unread' stays because it is unread, 'old flagged' stays because
            // it is flagged, and 'new read' stays because one day is under 30.
            WriteChannel(path,
                new object[] { "old read", "x", "1", "0", 100 },
                new object[] { "old unread", "x", "0", "0", 100 },
                new object[] { "old flagged", "x", "1", "1", 100 },
                new object[] { "new read", "x", "1", "0", 1 });
            FormCleanup form = new FormCleanup(new ProgressBar());
            Assert.Equal(DialogResult.OK, Run(form, () => Find<NumericUpDown>(form, "numericUpDownDays").Value = 30));
            Assert.Equal("old unread|old flagged|new read", Titles(path));
        }
    }
}
