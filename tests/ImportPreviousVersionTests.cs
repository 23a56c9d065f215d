/*
 * Runs the whole program through AppHarness and imports data from an old version's database: first
 * from a file that is not a database, then from a SQLite file built from OldTables. The import is
 * pointed, through a file dialog, at the old program's exe, so each case makes a folder holding an
 * empty iFetch.exe with i-fetch.mdb beside it. A FeedServer serves the one old channel's feed, so
 * choosing its group fetches a new article next to the imported ones. The constructor points
 * XDG_DATA_HOME at a temp folder, and Dispose restores it and deletes both the data root and that
 * folder.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using i_Fetch;
using Xunit;
using static iFetch.Tests.AppHarness;

namespace iFetch.Tests
{
    public class ImportPreviousVersionTests : IDisposable
    {
        readonly string root = TestData.NewRoot();
        /// <summary>
        /// A separate temp folder for the old-version installs and the redirected data home;
        /// Dispose deletes it after root.
        /// </summary>
        readonly string outside = Path.Combine(Path.GetTempPath(), "ifetch-import-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Saved so Dispose can put the variable back; it is null if the variable was unset, and
        /// setting null removes the variable again.
        /// </summary>
        readonly string xdgDataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");

        // The old version's tables, with the columns the import reads by position.
        static readonly string[] OldTables =
        {
            "create table rss_option (interval INT, interval_type TEXT, max_articles INT, del_articles BIT, del_all_articles BIT, del_all BIT, mark BIT, bro1 BIT, bro2 BIT, tray TEXT)",
            "insert into rss_option values (45, 'm', 120, 1, 0, 1, 0, 1, 0, 'true')",
            "create table rss_category (rca_num_id INT, name TEXT)",
            "insert into rss_category values (1, 'News'), (2, 'Empty')",
            "create table rss_category_item (rci_num_id INT, rca_num_id INT, title TEXT, url TEXT, description TEXT, max_articles INT)",
            "insert into rss_category_item values (10, 1, 'Daily', 'http://127.0.0.1/daily.xml', '', 30)",
            "create table rss_master (rsm_num_id INT, rci_num_id INT, title TEXT, link TEXT, description TEXT, pubdate DATETIME)",
            "insert into rss_master values (100, 10, 'Daily', 'http://127.0.0.1/', 'Daily news', '2006-05-01 10:00:00')",
            "create table rss_detail (rsd_num_id INT, rsm_num_id INT, rsd_str_title TEXT, rsd_str_description TEXT, link TEXT, author TEXT, rsd_str_pubdate DATETIME, category TEXT, source TEXT, flag BIT, rsd_str_delflag BIT, guid TEXT, read BIT)",
            "insert into rss_detail values (1000, 100, 'RSS grows', 'about feeds', 'http://127.0.0.1/a1', 'ann', '2006-05-01 09:00:00', 'tech', 'Daily', 1, 0, '', 0)",
            "insert into rss_detail values (1001, 100, 'Weather', 'sunny news', 'http://127.0.0.1/a2', 'bob', '2006-05-02 09:00:00', 'misc', 'Daily', 0, 0, '', 1)",
            "insert into rss_detail values (1002, 100, 'Sports', 'ball games', 'http://127.0.0.1/a3', 'cy', '2006-05-03 09:00:00', 'misc', 'Daily', 0, 0, '', 1)",
            "create table rss_newsbin (rnb_num_id INT, name TEXT)",
            "insert into rss_newsbin values (7, 'Keep')",
            "create table rss_newsbin_detail (rnb_num_id INT, rsd_num_id INT)",
            "insert into rss_newsbin_detail values (7, 1001)",
            "create table rss_watch (rsw_num_id INT, name TEXT, keywords TEXT, in_title BIT, in_description BIT, match_all BIT)",
            "insert into rss_watch values (1, 'Hot', 'rss,news', 1, 1, 0)",
        };

        /// <summary>
        /// xUnit builds a new instance for each test, so every test imports into its own temp data
        /// home.
        /// </summary>
        public ImportPreviousVersionTests()
        {
            // FormImportProgress builds its new tree under LocalApplicationData, which Mono takes from here.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", outside + "/share");
        }

        public void Dispose()
        {
            // Restored before the deletes; both deletes swallow errors, so a folder that cannot be
            // removed stays behind but never fails the test.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", xdgDataHome);
            try { Directory.Delete(root, true); } catch { }
            try { Directory.Delete(outside, true); } catch { }
        }

        [Fact]
        public void ImportReplacesTheDataWithTheOldDatabaseAndKeepsItWhenTheFileIsNoDatabase()
        {
            // A group that the import has to replace: it survives the failed import and is gone
            // after the good one, when only Empty and News remain.
            TestData.NewGroup("Mine");
            string bad = OldVersion("bad");
            // The import must reject this file through exactly one dialog, counted in reported,
            // and leave the existing Mine group in place.
            File.WriteAllText(bad + "/i-fetch.mdb", "Not a database: just text that is long enough to be read as a database header.");
            string good = OldVersion("good");
            FeedServer server = new FeedServer();
            // The feed gets a pubDate of now in RFC 1123 form ("R"), inserted right after the
            // channel description.
            server.Pages["/daily.xml"] = TestData.Rss("Daily", server.BaseUrl, "Fresh").Replace("Test feed</description>", "Test feed</description><pubDate>"
                + DateTime.Now.ToString("R") + "</pubDate>");
            // Every old channel's URL is then pointed at this server, so the imported channel has
            // a reachable address.
            MakeDatabase(good + "/i-fetch.mdb", server.BaseUrl + "/daily.xml");
            int reported = 0;

            Run(main => Import(main, bad + "/iFetch.exe", f => { reported++; f.DialogResult = DialogResult.OK; }));
            Assert.Equal(1, reported);
            Assert.True(Directory.Exists(Path.Combine(root, "Groups", "Mine")));

            Run(main =>
            {
                Import(main, good + "/iFetch.exe");
                // The combo's two entries are the imported groups Empty and News, and the watch
                // pane holds the one old watch, Hot.
                Assert.Equal(2, ((XtremeCommandBars.ICommandBarComboBox)Field(main, "cbComboGroup")).ListCount);
                Assert.Equal(1, ((XtremeSuiteControls.ITaskPanelGroup)Field(main, "tpgWatch")).Items.Count);
                // choosing the group updates its channels that were never updated (the harness waits for the update)
                ToolStripComboBox combo = ((Control)((AxXtremeCommandBars.AxCommandBars)Field(main, "axCommandBarsGroup")).GetOcx()).Controls.OfType<ToolStrip>()
                    .SelectMany(t => t.Items.OfType<ToolStripComboBox>()).First();
                combo.SelectedIndex = combo.Items.IndexOf("News");
            });
            // Disposed only after Run returns, because choosing News starts an update that fetches
            // from this server while the program is still running.
            server.Dispose();

            // Both old categories become groups, including Empty, which has no channels; Mine is
            // gone, and Names sorts the folder names for the comparison.
            Assert.Equal(new[] { "Empty", "News" }, Names(Directory.GetDirectories(Path.Combine(root, "Groups"))));
            XmlDocument daily = Load("Groups", "News", "Daily.ifh");
            // Four items: the three old rss_detail rows plus Fresh, fetched from the server.
            Assert.Equal(4, daily.SelectNodes("//item").Count);
            Assert.NotNull(daily.SelectSingleNode("//item[title='Fresh']"));
            // The old flag and read bits carry over: 'RSS grows' was flagged and 'Weather' was
            // read.
            Assert.Equal("1", daily.SelectSingleNode("//item[title='RSS grows']/status/@flag").Value);
            Assert.Equal("1", daily.SelectSingleNode("//item[title='Weather']/status/@read").Value);
            XmlNode entry = Load("Groups", "News", "summary.xml").SelectSingleNode("//channel[title='Daily']");
            Assert.Equal(server.BaseUrl + "/daily.xml", entry["articleUrl"].InnerText);
            // The 30 comes from the channel's own rss_category_item row, not from the global 120
            // in rss_option.
            Assert.Equal("30", entry["autoPurge"].GetAttribute("maxArticles"));
            Assert.NotEqual("", entry["lastModified"].InnerText);
            // The rss_newsbin_detail row links article 1001, which is 'Weather', into the archive
            // Keep.
            Assert.Equal("Weather", Load("Archives", "Keep.ifh").SelectSingleNode("//item/title").InnerText);
            // The old comma-separated keywords 'rss,news' are stored with the apostrophe
            // separator.
            Assert.Equal("rss'news", Load("Watches", "summary.xml").SelectSingleNode("//channel[title='Hot']/keywords").InnerText);
            // Two articles match Hot, which needs any one keyword (match_all 0): 'RSS grows'
            // through 'rss' in its title and 'Weather' through 'news' in its description.
            // 'Sports', described as 'ball games', has neither.
            Assert.Equal(2, Load("Watches", "Hot.ifh").SelectNodes("//item").Count);
            // The 45 in rss_option's interval column ends up as the new-channel interval in
            // preferences.xml.
            Assert.Equal("45", Load("Misc", "preferences.xml").SelectSingleNode("//newChannel/@intervalTime").Value);
        }

        /// <summary>File > Import From Previous Version, answered as a person would: Yes to the warning, OK to "could
        /// not locate", the old program's folder and then the program in the file dialog; then the import runs, and
        /// the dialogs it may show get the answers given.</summary>
        static void Import(FormMain main, string exe, params Action<Form>[] during)
        {
            // Answers are queued in the order the dialogs appear: the warning, the
            // could-not-locate notice, then the file dialog.
            AnswerMessage(DialogResult.Yes);
            AnswerMessage(DialogResult.OK);
            Answer(f =>
            {
                // Mono's dialog refuses a file while the folder it shows (remembered from an earlier run) is gone.
                foreach (string name in new[] { Path.GetDirectoryName(exe), exe })
                {
                    // Only a control whose exact type is ComboBox and whose style is DropDown, the
                    // editable file-name box, gets the text; other combos in the dialog are left
                    // alone. The folder is typed and opened first, then the exe.
                    foreach (Control c in All(f))
                        if (c.GetType() == typeof(ComboBox) && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown)
                            c.Text = name;
                    foreach (Control c in All(f))
                        if (c is Button && c.Text == "Open")
                            ((Button)c).PerformClick();
                }
            });
            // The form shown after the file dialog is given an empty answer; the answers in during
            // follow for the dialogs the import itself raises.
            Answer(f => { });
            foreach (Action<Form> answer in during)
                Answer(answer);
            // The command is executed last, after every answer is queued, because the dialogs it
            // opens are modal and it does not return until they close.
            Execute(main, "axCommandBarsiFetchMain", ID.FILE_IMPORTACCESS);
        }

        string OldVersion(string name)
        {
            string dir = outside + "/" + name;
            Directory.CreateDirectory(dir);
            // The exe is an empty file: the file dialog only needs something to select, and the
            // database sits in the same folder.
            File.WriteAllText(dir + "/iFetch.exe", "");
            return dir;
        }

        static void MakeDatabase(string path, string feed)
        {
            // The SQLite provider is loaded by assembly-qualified name and used through the base
            // DbConnection and DbCommand types; true makes a missing assembly throw instead of
            // returning null.
            Type sqlite = Type.GetType("Mono.Data.Sqlite.SqliteConnection, Mono.Data.Sqlite, Version=4.0.0.0, Culture=neutral, PublicKeyToken=0738eb9f132ed756", true);
            using (DbConnection con = (DbConnection)Activator.CreateInstance(sqlite, "Data Source=" + path))
            {
                con.Open();
                foreach (string sql in OldTables)
                    using (DbCommand cmd = con.CreateCommand())
                    {
                        cmd.CommandText = sql;
                        cmd.ExecuteNonQuery();
                    }
                using (DbCommand cmd = con.CreateCommand())
                {
                    // The feed URL depends on the server's port, known only at run time, so it is
                    // set with a parameterised update and not in OldTables.
                    cmd.CommandText = "update rss_category_item set url = @url";
                    DbParameter url = cmd.CreateParameter();
                    url.ParameterName = "@url";
                    url.Value = feed;
                    cmd.Parameters.Add(url);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        static List<Control> All(Control parent)
        {
            // Depth first: each control is followed by all of its descendants before its next
            // sibling.
            List<Control> all = new List<Control>();
            foreach (Control c in parent.Controls)
            {
                all.Add(c);
                all.AddRange(All(c));
            }
            return all;
        }

        static string[] Names(string[] paths)
        {
            string[] names = Array.ConvertAll(paths, p => Path.GetFileName(p));
            // Sorted because Directory.GetDirectories returns the folders in no guaranteed order.
            Array.Sort(names);
            return names;
        }

        XmlDocument Load(params string[] parts)
        {
            XmlDocument doc = new XmlDocument();
            // The parts are joined under root, so ("Groups", "News", "Daily.ifh") gives
            // root/Groups/News/Daily.ifh.
            doc.Load(Path.Combine(root, Path.Combine(parts)));
            return doc;
        }
    }
}
