/*
 * Routes toolbar commands and report-control events for the main window's article list to FormMain
 * helpers. axCommandBarsToolBar_Execute dispatches by command id, first updating check marks,
 * tooltips and the form's bool view fields, then calling the matching Fn method. It also maps ids
 * from 1000 upward to archives. The popup and right-click handlers enable or disable menu entries
 * from the current group, channel, watch and archive names, and copy the ClassVarColumns flags
 * into the column submenu. Selection changes filter dsChannel by a row's title and link, then
 * either navigate straight to the article or write preview.htm for the browser pane.
 */
#region System Namespaces

using System;
using System.Data;
using System.Windows.Forms;

#endregion //End of System Namespaces

namespace i_Fetch
{
    public partial class FormMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Switches on the clicked control's id. Several ids share one method and differ only in a
        /// bool: true creates a new watch or archive or updates one channel, false edits its
        /// properties or updates the whole group. Ids from the Copy To Archive submenu are not
        /// cases here and are handled after the switch.
        /// </summary>
        private void axCommandBarsToolBar_Execute(object sender, AxXtremeCommandBars._DCommandBarsEvents_ExecuteEvent e)
        {
            switch (e.control.Id)
            {
                case ID.FILE_NEW_GROUP:
                    this.FnCreateNewGroup();
                    break;
                case ID.FILE_NEW_CHANNEL:
                    this.FnCreateNewChannel();
                    break;
                case ID.GROUPBY:
                    this.FnChangeGroupBy();
                    break;
                case ID.EDIT_MARKREADUNREAD_TOGGLEARTICLE:
                    this.FnToggleFlagRead("read");
                    break;
                case ID.EDIT_TOGGLEFLAG:
                    this.FnToggleFlagRead("flag");
                    break;
                case ID.COPYMOVECHANNEL:
                    this.FnCopyMoveChannel();
                    break;
                // Each column toggle flips the shared ClassVarColumns flag and the button's check
                // mark together, then passes the new check state to FnShowColumns, so the flag,
                // the menu and the report column change in one step.
                case ID.VIEW_COLUMNS_READ:
                    ClassVarColumns.booRead = !ClassVarColumns.booRead;
                    e.control.Checked = !e.control.Checked;
                    this.FnShowColumns(ID.VIEW_COLUMNS_READ, e.control.Checked);
                    break;
                case ID.VIEW_COLUMNS_PUBLISHED:
                    ClassVarColumns.booPublished = !ClassVarColumns.booPublished;
                    e.control.Checked = !e.control.Checked;
                    this.FnShowColumns(ID.VIEW_COLUMNS_PUBLISHED, e.control.Checked);
                    break;
                case ID.VIEW_COLUMNS_FLAG:
                    ClassVarColumns.booFlagged = !ClassVarColumns.booFlagged;
                    e.control.Checked = !e.control.Checked;
                    this.FnShowColumns(ID.VIEW_COLUMNS_FLAG, e.control.Checked);
                    break;
                case ID.VIEW_COLUMNS_AUTHOR:
                    ClassVarColumns.booAuthor = !ClassVarColumns.booAuthor;
                    e.control.Checked = !e.control.Checked;
                    this.FnShowColumns(ID.VIEW_COLUMNS_AUTHOR, e.control.Checked);
                    break;
                case ID.VIEW_COLUMNS_SOURCE:
                    ClassVarColumns.booSource = !ClassVarColumns.booSource;
                    e.control.Checked = !e.control.Checked;
                    this.FnShowColumns(ID.VIEW_COLUMNS_SOURCE, e.control.Checked);
                    break;
                case ID.VIEW_COLUMNS_CATEGORY:
                    ClassVarColumns.booCategory = !ClassVarColumns.booCategory;
                    e.control.Checked = !e.control.Checked;
                    this.FnShowColumns(ID.VIEW_COLUMNS_CATEGORY, e.control.Checked);
                    break;
                case ID.EDIT_CHANNELPROP:
                    this.FnProperties();
                    break;
                case ID.EDIT_COPYCHANNELLINK:
                    this.FnCopyChannelLink();
                    break;
                case ID.EDIT_COPYARTICLELINK:
                    this.FnCopyArticleLink();
                    break;
                case ID.EDIT_WATCHPROP:
                    this.FnCreateNewWatch(false);
                    break;
                case ID.FILE_NEW_WATCH:
                    this.FnCreateNewWatch(true);
                    break;
                case ID.FILE_NEW_ARCHIVE:
                    this.FnCreateNewArchive(true);
                    break;
                case ID.EDIT_ARCHIVEPROP:
                    this.FnCreateNewArchive(false);
                    break;
                case ID.TOOLS_UPDATE_CHANNEL:
                    this.FnUpdateChannelGroup(true);
                    break;
                case ID.TOOLS_UPDATE_GROUP:
                    this.FnUpdateChannelGroup(false);
                    break;
                case ID.EDIT_DELETE_ARTICLES:
                    this.FnDeleteArticle();
                    break;
                case ID.EDIT_DELETE_CHANNEL:
                    this.FnDeleteChannel();
                    break;
                case ID.EDIT_DELETE_WATCH:
                    this.FnDeleteWatch();
                    break;
                case ID.EDIT_DELETE_ARCHIVE:
                    this.FnDeleteArchive();
                    break;
                // The check is flipped first and the tooltip is derived from the new state, so it
                // offers the opposite action: checked means shown and the tooltip says Hide. The
                // bool field keeps the state for the rest of the form.
                case ID.VIEW_SHOWCHANNEL:
                    e.control.Checked = !e.control.Checked;

                    if (e.control.Checked)
                    {
                        e.control.TooltipText = "Hide Navigation Panel";
                    }
                    else
                    {
                        e.control.TooltipText = "Show Navigation Panel";
                    }

                    this.booShowChannelBar = e.control.Checked;
                    this.FnShowChannel(e.control.Checked);
                    break;
                case ID.VIEW_SHOWFILTER:
                    e.control.Checked = !e.control.Checked;

                    if (e.control.Checked)
                    {
                        e.control.TooltipText = "Hide Filter bar";
                    }
                    else
                    {
                        e.control.TooltipText = "Show Filter bar";
                    }

                    this.booShowFilter = e.control.Checked;
                    this.FnShowFilter(e.control.Checked);
                    break;
                case ID.VIEW_SHOWDES:
                    e.control.Checked = !e.control.Checked;
                    if (e.control.Checked)
                    {
                        e.control.TooltipText = "Hide article description";
                    }
                    else
                    {
                        e.control.TooltipText = "Show article description";
                    }

                    this.booShowDescription = e.control.Checked;
                    this.FnShowDescription(e.control.Checked);
                    break;
                case ID.VIEW_COLLEXPAND:
                    e.control.Checked = !e.control.Checked;
                    this.booExpanded = e.control.Checked;
                    this.FnExpandCollapse(e.control.Checked);
                    break;
                // The hide-read and hide-unflagged toggles only set their flag before calling
                // FnHideUnflaggedRead, which takes no argument and so has to find the new state in
                // these fields.
                case ID.VIEW_HIDEREAD:
                    e.control.Checked = !e.control.Checked;

                    if (e.control.Checked)
                    {
                        e.control.TooltipText = "Show read articles";
                    }
                    else
                    {
                        e.control.TooltipText = "Hide read articles";
                    }

                    this.booHideRead = e.control.Checked;
                    this.FnHideUnflaggedRead();
                    break;
                case ID.VIEW_HIDEUNFLAGGED:
                    e.control.Checked = !e.control.Checked;
                    if (e.control.Checked)
                    {
                        e.control.TooltipText = "Show unflagged articles";
                    }
                    else
                    {
                        e.control.TooltipText = "Hide unflagged articles";
                    }

                    this.booHideUnFlagged = e.control.Checked;
                    FnHideUnflaggedRead();
                    break;
                case ID.TOOLS_EMAILARTICLE:
                    FnEmailArticle();
                    break;
            }


            // Ids from 1000 up come from the archive buttons that axReportControliFetch_RowRClick
            // adds as 1000 + position. Subtracting 1000 gives the archive's 1-based position in
            // tpgArchive: the third archive has id 1003 and is passed as 3.
            if (e.control.Id >= 1000)
            {
                this.FnCopyToArchive(e.control.Id - 1000);
            }

        }

        /// <summary>
        /// Identifies which popup is opening by the id of its first control (controls are counted
        /// from 1) and adjusts that menu before it appears. Menus whose first control matches
        /// neither case are left as they are.
        /// </summary>
        private void axCommandBarsToolBar_InitCommandsPopup(object sender, AxXtremeCommandBars._DCommandBarsEvents_InitCommandsPopupEvent e)
        {
            switch (e.commandBar.Controls[1].Id)
            {
                case ID.FILE_NEW_GROUP:
                    // The second entry of this menu is enabled only while a group is selected, so
                    // both null and empty disable it.
                    if (strGroupName == "" || strGroupName == null)
                    {
                        e.commandBar.Controls[2].Enabled = false;
                    }
                    else
                    {
                        e.commandBar.Controls[2].Enabled = true;
                    }

                    if (strChannelName != "")
                    {
                        e.commandBar.Controls[5].IconId = 35;
                    }
                    break;
                // In this menu the first entry needs a selected channel and the second a selected
                // group, the same conditions under which FnUpdateChannelGroup goes on instead of
                // returning.
                case ID.TOOLS_UPDATE_CHANNEL:
                    if (strGroupName == "" || strGroupName == null)
                    {
                        e.commandBar.Controls[2].Enabled = false;
                    }
                    else
                    {
                        e.commandBar.Controls[2].Enabled = true;
                    }

                    if (strChannelName == "")
                    {
                        e.commandBar.Controls[1].Enabled = false;
                    }
                    else
                    {
                        e.commandBar.Controls[1].Enabled = true;
                    }

                    break;
            }


        }

        /// <summary>
        /// A header click shows the article popup as a column chooser. Entries 1 to 4 and 6 act on
        /// articles and are disabled. The check marks in submenu 5 are refreshed from
        /// ClassVarColumns, since the toolbar may have changed them since the menu was last shown.
        /// </summary>
        private void axReportControliFetch_ColumnClick(object sender, AxXtremeReportControl._DReportControlEvents_ColumnClickEvent e)
        {
            cbPopUpArticles.Controls[1].Enabled = false;
            cbPopUpArticles.Controls[2].Enabled = false;
            cbPopUpArticles.Controls[3].Enabled = false;
            cbPopUpArticles.Controls[4].Enabled = false;
            cbPopUpArticles.Controls[6].Enabled = false;

            XtremeCommandBars.CommandBarPopup objPopup = (XtremeCommandBars.CommandBarPopup)cbPopUpArticles.Controls[5];

            objPopup.CommandBar.Controls[1].Checked = ClassVarColumns.booRead;
            objPopup.CommandBar.Controls[2].Checked = ClassVarColumns.booPublished;
            objPopup.CommandBar.Controls[3].Checked = ClassVarColumns.booFlagged;
            objPopup.CommandBar.Controls[4].Checked = ClassVarColumns.booAuthor;
            objPopup.CommandBar.Controls[5].Checked = ClassVarColumns.booSource;
            objPopup.CommandBar.Controls[6].Checked = ClassVarColumns.booCategory;

            this.cbPopUpArticles.ShowPopup(null, null, null);

        }

        /// <summary>
        /// Key code 46 is the Windows Delete key; it deletes the selected articles through the same
        /// path as the menu command, including the confirmation prompt.
        /// </summary>
        private void axReportControliFetch_KeyDownEvent(object sender, AxXtremeReportControl._DReportControlEvents_KeyDownEvent e)
        {
            if (e.keyCode == 46)
            {
                FnDeleteArticle();
            }
        }

        private void axReportControliFetch_MouseDownEvent(object sender, AxXtremeReportControl._DReportControlEvents_MouseDownEvent e)
        {
            try
            {
                // The hit test takes button 1, a point more than 20 below the control's top, and
                // an x between the first column's width and the sum of the first two widths. With
                // widths 18 and 20, x from 19 to 37 falls on the second column and toggles the
                // selected article's flag.
                if (e.button == 1 && e.y > this.axReportControliFetch.Top + 20 && e.x > axReportControliFetch.Columns[0].Width && e.x < axReportControliFetch.Columns[0].Width + axReportControliFetch.Columns[1].Width)
                {
                    FnToggleFlagRead("flag");
                }
            }
            catch (Exception oEx)
            {
                Console.WriteLine(oEx.Message);
            }
        }

        /// <summary>
        /// Builds and shows the article context menu for the right-clicked row.
        /// </summary>
        private void axReportControliFetch_RowRClick(object sender, AxXtremeReportControl._DReportControlEvents_RowRClickEvent e)
        {
            try
            {
                // Entries 1 to 3 need an open channel, watch or archive.
                if (strChannelName == "" && strWatchName == "" && strArchiveName == "")
                {
                    cbPopUpArticles.Controls[1].Enabled = false;
                    cbPopUpArticles.Controls[2].Enabled = false;
                    cbPopUpArticles.Controls[3].Enabled = false;
                }
                else
                {
                    cbPopUpArticles.Controls[1].Enabled = true;
                    cbPopUpArticles.Controls[2].Enabled = true;
                    cbPopUpArticles.Controls[3].Enabled = true;
                }

                // Entries 4 and 6 are re-enabled here because a header click disables them.
                cbPopUpArticles.Controls[4].Enabled = true;
                cbPopUpArticles.Controls[6].Enabled = true;


                // The clicked row is selected and the selection handler is called directly, so the
                // preview matches the row the menu will act on.
                e.row.Selected = true;
                axReportControliFetch_SelectionChanged(sender, null);

                XtremeCommandBars.CommandBarPopup objPopup;

                // The Copy To Archive submenu is added anew on each right-click, one button per
                // archive with id 1000 + its position, so it lists the archives as they are at the
                // time of the click.
                objPopup = (XtremeCommandBars.CommandBarPopup)cbPopUpArticles.Controls.Add(
                    XtremeCommandBars.XTPControlType.xtpControlButtonPopup, 300,
                    "Copy To Archive", null, null);

                objPopup.BeginGroup = true;

                for (int i = 1; i <= tpgArchive.Items.Count; i++)
                {
                    objPopup.CommandBar.Controls.Add(XtremeCommandBars.XTPControlType.xtpControlButton, 1000 + i, tpgArchive.Items[i].Caption, null, null);
                }

                XtremeCommandBars.CommandBarButton objButton = (XtremeCommandBars.CommandBarButton)objPopup.CommandBar.Controls.Add(
                    XtremeCommandBars.XTPControlType.xtpControlButton, ID.FILE_NEW_ARCHIVE,
                    "Create New Archive", null, null);

                objButton.BeginGroup = true;

                // The column submenu's check marks are synced the same way as in the column-click
                // handler.
                objPopup = (XtremeCommandBars.CommandBarPopup)cbPopUpArticles.Controls[5];

                objPopup.CommandBar.Controls[1].Checked = ClassVarColumns.booRead;
                objPopup.CommandBar.Controls[2].Checked = ClassVarColumns.booPublished;
                objPopup.CommandBar.Controls[3].Checked = ClassVarColumns.booFlagged;
                objPopup.CommandBar.Controls[4].Checked = ClassVarColumns.booAuthor;
                objPopup.CommandBar.Controls[5].Checked = ClassVarColumns.booSource;
                objPopup.CommandBar.Controls[6].Checked = ClassVarColumns.booCategory;

                this.cbPopUpArticles.ShowPopup(null, null, null);


                // The submenu added above is expected at position 8 and is removed once ShowPopup
                // returns, so the next right-click does not add a second copy.
                cbPopUpArticles.Controls[8].Delete();
            }
            catch (Exception oEx)
            {
                Console.WriteLine(oEx.Message);
            }

        }

        /// <summary>
        /// A double-click opens the link stored in the selected record's Tag. With no row selected
        /// the index access throws, and the error is only logged.
        /// </summary>
        private void axReportControliFetch_RowDblClick(object sender, AxXtremeReportControl._DReportControlEvents_RowDblClickEvent e)
        {
            try
            {
                string strNavUrl = axReportControliFetch.SelectedRows[0].Record.Tag.ToString();

                FnNavigate(strNavUrl);
            }
            catch (Exception oEx)
            {
                Console.WriteLine(oEx.Message);
            }
        }

        /// <summary>
        /// Shows the selected article, or every article under a selected group row, in the browser
        /// pane. Rows are looked up in table 3 of dsChannel while a channel, watch or archive is
        /// open, and in table 0 otherwise.
        /// </summary>
        private void axReportControliFetch_SelectionChanged(object sender, System.EventArgs e)
        {
            DataView dvChannel = null;

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                if (strChannelName != "" || strWatchName != "" || strArchiveName != "")
                {
                    // FnReadUnread runs before the preview is built, and only when a channel,
                    // watch or archive is open.
                    FnReadUnread();
                    dvChannel = new DataView(dsChannel.Tables[3]);
                }
                else
                {
                    dvChannel = new DataView(dsChannel.Tables[0]);
                }

                int intRowCount = 0;

                XtremeReportControl.ReportRecord record;
                // A group row contributes all its children. A plain row contributes one record and
                // is also checked against the go-direct options.
                if (axReportControliFetch.SelectedRows[0].GroupRow == true)
                {
                    intRowCount = axReportControliFetch.SelectedRows[0].Childs.Count;
                }
                else
                {
                    intRowCount = 1;

                    record = axReportControliFetch.SelectedRows[0].Record;


                    // Rows are matched on title and link. The title from item 3 goes through
                    // ClassFileName.FnRemoveSingleCode before it is placed inside the quoted
                    // filter, and the link comes from the record's Tag. Column 2 of the first
                    // match is the address used below; with no match, dvChannel[0] throws into the
                    // outer catch.
                    dvChannel.RowFilter = "title='" + ClassFileName.FnRemoveSingleCode(record[3].Value.ToString())
                        + "' and link='" + record.Tag + "' ";

                    // booGoDirectToLink skips the preview only for a record with no description
                    // text, while booAlwaysGoDirectToLink skips it for any single record. Both
                    // return before a preview file is written.
                    if (ClassOptions.booGoDirectToLink && axReportControliFetch.SelectedRows[0].Record.PreviewText == "")
                    {
                        FnNavigate(dvChannel[0][2].ToString());
                        return;
                    }

                    if (ClassOptions.booAlwaysGoDirectToLink)
                    {
                        FnNavigate(dvChannel[0][2].ToString());
                        return;
                    }
                }

                //Create new html document by page inheriting
                ClassHtmlWriter objClassHtmlWriter = new ClassHtmlWriter(
                    ClassInit.strMiscPath + "\\preview.htm");

                try
                {
                    objClassHtmlWriter.FnWriteHeader();

                    // Each record is looked up in a fresh view and written as one block between
                    // header and footer, so a group of five articles gives one page with five
                    // entries.
                    for (int intCounter = 0; intCounter < intRowCount; intCounter++)
                    {
                        // A count of 1 can come from a plain row or from a group row with a single
                        // child, so the row type is tested again here.
                        if (intRowCount == 1)
                        {
                            if (axReportControliFetch.SelectedRows[0].GroupRow == true)
                            {
                                record = axReportControliFetch.SelectedRows[0].Childs[intCounter].Record;
                            }
                            else
                            {
                                record = axReportControliFetch.SelectedRows[0].Record;
                            }
                        }
                        else
                        {
                            record = axReportControliFetch.SelectedRows[0].Childs[intCounter].Record;
                        }

                        dvChannel = null;

                        if (strChannelName != "" || strWatchName != "" || strArchiveName != "")
                        {
                            dvChannel = new DataView(dsChannel.Tables[3]);
                        }
                        else
                        {
                            dvChannel = new DataView(dsChannel.Tables[0]);
                        }

                        dvChannel.RowFilter = "title='" + ClassFileName.FnRemoveSingleCode(record[3].Value.ToString())
                            + "' and link='" + record.Tag + "' ";


                        objClassHtmlWriter.FnWriteDataOne(dvChannel);
                    }

                    objClassHtmlWriter.FnWriteFooter();

                    // The finished file is opened in the browser pane. If writing fails, the user
                    // gets a message and no navigation happens.
                    FnNavigate(ClassInit.strMiscPath + "\\preview.htm");
                }
                catch (Exception oEx)
                {
                    Console.WriteLine(oEx.Message);
                    MessageBox.Show("Could not create the preview page", "i-Fetch", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                finally
                {
                    objClassHtmlWriter = null;
                }

                dvChannel.Dispose();


            }
            catch (Exception oEx)
            {
                Console.WriteLine(oEx.Message);
            }
            finally
            {
                dvChannel = null;
                Cursor.Current = Cursors.Default;
            }

        }

    }
}
