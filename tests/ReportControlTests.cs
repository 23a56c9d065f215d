using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using AxXtremeReportControl;
using XtremeReportControl;
using Xunit;

namespace iFetch.Tests
{
    public class ReportControlTests
    {
        private static void AddArticle(AxReportControl ax, string title, bool flagged, DateTime published)
        {
            ReportRecord record = ax.Records.Add();
            record.PreviewText = "About " + title;
            record.Tag = "http://127.0.0.1/" + title;
            record.AddItem("");
            record.AddItem(flagged ? "flag" : "unflag").GroupCaption = flagged ? "Flagged" : "UnFlagged";
            record.AddItem("unread").GroupCaption = "UnRead";
            record.AddItem(title).Bold = true;
            ReportRecordItem date = record.AddItem("");
            date.Value = published;
            date.Format = "%m/%d/%Y %I:%M %p";
            record.AddItem("author");
            record.AddItem("source");
            record.AddItem("category");
        }

        private static void Call(Control c, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { e });
        }

        [Fact]
        public void ArticleListSortsGroupsAndSelectsByClick()
        {
            using (Form form = new Form { Size = new Size(640, 400) })
            {
                AxReportControl ax = new AxReportControl();
                ((ISupportInitialize)ax).BeginInit();
                ax.Dock = DockStyle.Fill;
                form.Controls.Add(ax);
                ((ISupportInitialize)ax).EndInit();
                new i_Fetch.ClassInitComponents().FnInitFormMainViewControl(ax);
                int changes = 0, mouseY = -1;
                ax.SelectionChanged += delegate { changes++; };
                ax.MouseDownEvent += (s, e) => mouseY = e.y;

                AddArticle(ax, "Old", false, new DateTime(2020, 1, 1));
                AddArticle(ax, "Flagged", true, new DateTime(2020, 1, 2));
                AddArticle(ax, "New", false, new DateTime(2020, 1, 3));
                ReportColumn date = ax.Columns.get_Column(4);
                ax.SortOrder.Add(date);
                date.SortAscending = false;
                ax.GroupsOrder.Add(ax.Columns.get_Column(1));
                ax.Populate();

                Assert.Equal(5, ax.Rows.Count);
                Assert.True(ax.Rows[0].GroupRow);
                Assert.Equal("Flagged", ax.Rows[1].Record[3].Value);
                Assert.True(ax.Rows[2].GroupRow);
                Assert.Equal("New", ax.Rows[3].Record[3].Value);
                Assert.Equal("Old", ax.Rows[4].Record[3].Value);
                Assert.Equal(2, ax.Rows[2].Childs.Count);

                form.Show();
                Application.DoEvents();
                Control grid = (Control)ax.GetOcx();
                object row = ax.Rows[4];
                int y = 20 + (int)row.GetType().GetField("Top", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(row) + 3;
                Call(grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 300, y, 0));
                Call(grid, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 300, y, 0));

                Assert.Equal(1, changes);
                Assert.Equal(y, mouseY);
                Assert.Equal(1, ax.SelectedRows.Count);
                Assert.Equal("Old", ax.SelectedRows[0].Record[3].Value);
                Assert.Equal("http://127.0.0.1/Old", ax.SelectedRows.get_Row(0).Record.Tag);
            }
        }
    }
}
