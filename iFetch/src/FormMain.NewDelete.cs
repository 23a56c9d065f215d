/*
 * Keeps the main menus in step with what is selected, and creates and deletes groups, channels,
 * watches and archives. When a popup opens, the command bar handler enables, checks or rebuilds
 * entries from the shared selection fields (strGroupName, strChannelName, strWatchName,
 * strArchiveName), the report's selected rows and the view flags. The create methods open a modal
 * dialog and, on OK, update the task panel or group combo. Deleting a channel or archive first
 * removes its entry from the folder's summary.xml, then deletes its .ifh file, then refreshes the
 * panel and clears the matching name field so later menu openings disable the items that need it.
 */
using System;
using System.IO;
using System.Media;
using System.Windows.Forms;
using mshtml;
using XtremeCommandBars;
using XtremeReportControl;
using XtremeSuiteControls;

namespace i_Fetch
{
	public partial class FormMain : Form
	{
        #region axCommandBars Events

        /// <summary>
        /// Runs each time a popup is about to open. The menu is identified by the Id of its first
        /// control, and every entry is then reached by a fixed 1-based position. Reordering items
        /// in a menu shifts these indexes, so they must be changed together.
        /// </summary>
        private void axCommandBarsiFetchMain_InitCommandsPopup(object sender, AxXtremeCommandBars._DCommandBarsEvents_InitCommandsPopupEvent e)
        {
            switch (e.commandBar.Controls[1].Id)
            {
                case ID.FILE_NEW:
                    // File menu: New-submenu entry 2 and top-level entries 3 and 4 need a group,
                    // and entry 6 needs a channel.
                    CommandBarPopup barPopupFeed = (CommandBarPopup)e.commandBar.Controls[1];

                    if (strGroupName == "" || strGroupName == null)
                    {
                        barPopupFeed.CommandBar.Controls[2].Enabled = false;
                        e.commandBar.Controls[3].Enabled = false;
                        e.commandBar.Controls[4].Enabled = false;
                    }
                    else
                    {
                        barPopupFeed.CommandBar.Controls[2].Enabled = true;
                        e.commandBar.Controls[3].Enabled = true;
                        e.commandBar.Controls[4].Enabled = true;
                    }

                    if (strChannelName == "")
                        e.commandBar.Controls[6].Enabled = false;
                    else
                        e.commandBar.Controls[6].Enabled = true;

                    break;

                // View menu: the check marks are copied from the form's view flags on every
                // opening, so the menu always shows the current layout.
                case ID.VIEW_BROWSEPOS:
                    CommandBarPopup barPopupArticle = (CommandBarPopup)e.commandBar.Controls[1];

                    // Submenu entries 3 and 4 exclude each other. For example, booMaxBrowser true
                    // checks entry 3, which disables entry 4; entry 3 then stays enabled as long
                    // as entry 4 is unchecked.
                    barPopupArticle.CommandBar.Controls[3].Checked = booMaxBrowser;

                    if (barPopupArticle.CommandBar.Controls[3].Checked == true)
                        barPopupArticle.CommandBar.Controls[4].Enabled = false;
                    else
                        barPopupArticle.CommandBar.Controls[4].Enabled = true;

                    if (barPopupArticle.CommandBar.Controls[4].Checked == true)
                        barPopupArticle.CommandBar.Controls[3].Enabled = false;
                    else
                        barPopupArticle.CommandBar.Controls[3].Enabled = true;

                    e.commandBar.Controls[2].Checked = booShowChannelBar;
                    e.commandBar.Controls[3].Checked = booShowFilter;
                    e.commandBar.Controls[4].Checked = booShowDescription;
                    e.commandBar.Controls[5].Checked = booExpanded;
                    e.commandBar.Controls[6].Checked = booHideRead;
                    e.commandBar.Controls[7].Checked = booHideUnFlagged;

                    // Column check marks come from the static ClassVarColumns flags, not from the
                    // report control's columns.
                    CommandBarPopup barPopupColumn = (CommandBarPopup)e.commandBar.Controls[10];
                    barPopupColumn.CommandBar.Controls[1].Checked = ClassVarColumns.booRead;
                    barPopupColumn.CommandBar.Controls[2].Checked = ClassVarColumns.booPublished;
                    barPopupColumn.CommandBar.Controls[3].Checked = ClassVarColumns.booFlagged;
                    barPopupColumn.CommandBar.Controls[4].Checked = ClassVarColumns.booAuthor;
                    barPopupColumn.CommandBar.Controls[5].Checked = ClassVarColumns.booSource;
                    barPopupColumn.CommandBar.Controls[6].Checked = ClassVarColumns.booCategory;

                    break;

                // Edit menu: each group of entries is enabled according to which of group,
                // channel, watch or archive is currently selected.
                case ID.EDIT_MARKREADUNREAD:
                    CommandBarPopup barPopupTools = (CommandBarPopup)e.commandBar.Controls[3];
                    CommandBarPopup barPopupNew = (CommandBarPopup)e.commandBar.Controls[1];

                    if (strGroupName == "" || strGroupName == null)
                    {
                        barPopupTools.CommandBar.Controls[1].Enabled = false;
                        e.commandBar.Controls[4].Enabled = false;
                    }
                    else
                    {
                        barPopupTools.CommandBar.Controls[1].Enabled = true;
                        e.commandBar.Controls[4].Enabled = true;
                    }

                    if (strChannelName == "" || strChannelName == null)
                    {
                        barPopupNew.CommandBar.Controls[1].Enabled = false;
                        barPopupNew.CommandBar.Controls[2].Enabled = false;
                        barPopupTools.CommandBar.Controls[2].Enabled = false;
                        e.commandBar.Controls[5].Enabled = false;
                        e.commandBar.Controls[6].Enabled = false;
                    }
                    else
                    {
                        barPopupNew.CommandBar.Controls[1].Enabled = true;
                        barPopupNew.CommandBar.Controls[2].Enabled = true;
                        barPopupTools.CommandBar.Controls[2].Enabled = true;
                        e.commandBar.Controls[5].Enabled = true;
                        e.commandBar.Controls[6].Enabled = true;
                    }

                    // Tools entry 4 needs any selected source: a channel, a watch or an archive.
                    if (strChannelName == "" && strWatchName == "" && strArchiveName == "")
                        barPopupTools.CommandBar.Controls[4].Enabled = false;
                    else
                        barPopupTools.CommandBar.Controls[4].Enabled = true;

                    // Article commands need both a selected source and at least one selected
                    // report row. The first two branches disable the same five entries.
                    if (strWatchName == "" && strArchiveName == "" && strChannelName == "")
                    {
                        barPopupNew.CommandBar.Controls[3].Enabled = false;
                        e.commandBar.Controls[2].Enabled = false;
                        barPopupTools.CommandBar.Controls[3].Enabled = false;
                        e.commandBar.Controls[7].Enabled = false;
                        e.commandBar.Controls[8].Enabled = false;
                    }
                    else if (axReportControliFetch.SelectedRows.Count == 0)
                    {
                        barPopupNew.CommandBar.Controls[3].Enabled = false;
                        e.commandBar.Controls[2].Enabled = false;
                        barPopupTools.CommandBar.Controls[3].Enabled = false;
                        e.commandBar.Controls[7].Enabled = false;
                        e.commandBar.Controls[8].Enabled = false;
                    }
                    else
                    {
                        barPopupNew.CommandBar.Controls[3].Enabled = true;
                        e.commandBar.Controls[2].Enabled = true;
                        barPopupTools.CommandBar.Controls[3].Enabled = true;
                        e.commandBar.Controls[7].Enabled = true;
                        e.commandBar.Controls[8].Enabled = true;
                    }

                    if (strWatchName == "")
                        barPopupTools.CommandBar.Controls[5].Enabled = false;
                    else
                        barPopupTools.CommandBar.Controls[5].Enabled = true;

                    if (strArchiveName == "")
                        barPopupTools.CommandBar.Controls[6].Enabled = false;
                    else
                        barPopupTools.CommandBar.Controls[6].Enabled = true;

                    ((CommandBarPopup)e.commandBar.Controls[1].Controls[8]).CommandBar.Controls.DeleteAll();
                    // The archive submenu was emptied by the previous statement, so this call
                    // rebuilds it from the current archive list instead of appending duplicates on
                    // every opening.
                    FnPopulateArchiveMenu(e.commandBar.Controls[1]);

                    break;

                case ID.TOOLS_UPDATE:
                    // Tools menu: channel entries depend on the group and channel selection, and
                    // entries 3 and 4 depend on the report's row selection.
                    CommandBarPopup barPopupChannel = (CommandBarPopup)e.commandBar.Controls[1];
                    CommandBarPopup barPopupAutoDiscover = (CommandBarPopup)e.commandBar.Controls[5];

                    if (strGroupName == "" || strGroupName == null)
                    {
                        barPopupChannel.CommandBar.Controls[2].Enabled = false;
                    }
                    else
                    {
                        barPopupChannel.CommandBar.Controls[2].Enabled = true;
                    }

                    if (strChannelName == "")
                    {
                        barPopupChannel.CommandBar.Controls[1].Enabled = false;
                    }
                    else
                    {
                        barPopupChannel.CommandBar.Controls[1].Enabled = true;
                    }

                    if (axReportControliFetch.SelectedRows.Count == 0)
                    {
                        e.commandBar.Controls[3].Enabled = false;
                        e.commandBar.Controls[4].Enabled = false;
                    }
                    else
                    {
                        e.commandBar.Controls[3].Enabled = true;
                        e.commandBar.Controls[4].Enabled = false;
                    }

                    // The auto-discover submenu is rebuilt from contextMenuAutoDiscover. Its
                    // entries 0 and 1 are the "Clear All" item and the "-" separator that
                    // FnClearContextMenu creates, so the loop copies only from index 2. The fixed
                    // Clear button added here takes the place of entry 0.
                    barPopupAutoDiscover.CommandBar.Controls.DeleteAll();
                    barPopupAutoDiscover.CommandBar.Controls.Add(XTPControlType.xtpControlButton, ID.TOOLS_AUTODISCOVERY_ITEM, "Clear All Discovered Feeds", null, null);

                    for (int i = 0; i < contextMenuAutoDiscover.MenuItems.Count; i++)
                    {
                        // The first discovered feed starts a new group, which draws the separator.
                        // All buttons share ID.TOOLS_AUTODISCOVERY_ITEM, so they differ only by
                        // caption.
                        if (i == 2)
                        {
                            CommandBarButton barButton = (CommandBarButton)barPopupAutoDiscover.CommandBar.Controls.Add(XTPControlType.xtpControlButton, ID.TOOLS_AUTODISCOVERY_ITEM, contextMenuAutoDiscover.MenuItems[i].Text, null, null);
                            barButton.BeginGroup = true;
                        }
                        else if (i > 2)
                            barPopupAutoDiscover.CommandBar.Controls.Add(XTPControlType.xtpControlButton, ID.TOOLS_AUTODISCOVERY_ITEM, contextMenuAutoDiscover.MenuItems[i].Text, null, null);
                        
                    }

                    break;
            }
        }
        #endregion
        
        #region Add/Delete/Edit Methods

        /// <summary>
        /// Opens the group dialog and, on OK, adds the returned name to the combo, shows it through
        /// ClassFileName.FnDecryptFileName, and calls FnGroupChange to load it. Exceptions are
        /// shown and caught before Dispose, so the dialog is released either way.
        /// </summary>
        private void FnCreateNewGroup()
        {
            // Show the Group dialog box
            FormGroup frmGroup = new FormGroup();
            try
            {
                if (frmGroup.ShowDialog() == DialogResult.OK)
                {
                    cbComboGroup.AddItem(frmGroup.strGroupName, null);
                    cbComboGroup.Text = ClassFileName.FnDecryptFileName(frmGroup.strGroupName);
                    FnGroupChange();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            frmGroup.Dispose();
            frmGroup = null;
        }

        /// <summary>
        /// Refuses to run until strGroupPath is set and names an existing directory. After a
        /// successful dialog, it reports the added article count, reloads channels from
        /// summary.xml, logs the count and selects the last channel. Errors only reach the console.
        /// </summary>
        private void FnCreateNewChannel()
        {
            if (strGroupPath == null)
            {
                MessageBox.Show("Please select a Group ! ", "i-Fetch", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (!Directory.Exists(strGroupPath))
            {
                // FnDeleteGroup resets strGroupPath to "" rather than null, so after the last
                // group is deleted the call stops here, because Directory.Exists("") is false.
                MessageBox.Show("Selected group does not exists ! ", "i-Fetch", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            FormChannel frmChannel = new FormChannel();

            try
            {
                if (frmChannel.ShowDialog() == DialogResult.OK)
                {
                    statusBarPanelConnect.Text = frmChannel.intRecordAdded + " articles added ! ";

                    FnPopulateChannels(false);

                    arrListArticlesLog.Add(new ClassArticlesLog(strGroupName, frmChannel.textBoxChannel.Text.Trim(),
                        frmChannel.intRecordAdded + " articles added ! ", DateTime.Now));

                    // Task panel items are 1-based (FnPopulateArchiveMenu loops from 1 to Count),
                    // so Items[Count] is the last channel, which is the last one listed in
                    // summary.xml after the reload.
                    FnChangeItem(tpgChannel.Items[tpgChannel.Items.Count]);

                    timerClearStatus.Start();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            frmChannel.Dispose();
            frmChannel = null;
        }

        /// <summary>
        /// booAddEdit true adds a watch link with icon 5 when the dialog returns OK. In edit mode
        /// nothing in the panel changes here. There is no catch, so dialog exceptions reach the
        /// caller.
        /// </summary>
        private void FnCreateNewWatch(bool booAddEdit)
        {
            FormWatch frmWatch = new FormWatch(booAddEdit, strWatchName, progressBariFetch);

            if (frmWatch.ShowDialog() == DialogResult.OK)
            {
                if(booAddEdit)
                    tpgWatch.Items.Add(-1, frmWatch.textBoxTitle.Text.Trim(), XTPTaskPanelItemType.xtpTaskItemTypeLink, (short)5);
            }

            frmWatch.Dispose();
            frmWatch = null;
        }

        /// <summary>
        /// In add mode an archive link with icon 6 is appended. In edit mode the item at
        /// intArchiveIndex is renamed, and strArchiveName is updated in the same statement so later
        /// deletes use the new name.
        /// </summary>
        private void FnCreateNewArchive(bool booAddEdit)
        {
            FormArchive frmArchive = new FormArchive(booAddEdit, strArchiveName);

            try
            {
                if (frmArchive.ShowDialog() == DialogResult.OK)
                {
                    if (booAddEdit)
                        tpgArchive.Items.Add(-1, frmArchive.textBoxArchive.Text.Trim(), XTPTaskPanelItemType.xtpTaskItemTypeLink, (short)6);
                    else
                        tpgArchive.Items[intArchiveIndex].Caption = strArchiveName = frmArchive.textBoxArchive.Text.Trim();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            frmArchive.Dispose();
            frmArchive = null;
        }

        /// <summary>
        /// Deletes the group's directory recursively, together with every channel file inside it.
        /// It then drops the group from the combo and either selects another group or clears the
        /// channel panel and resets the name and path fields.
        /// </summary>
        private void FnDeleteGroup()
        {
            if (cbComboGroup.Text == "") 
                return;

            DialogResult dlgResult = MessageBox.Show("Do you really want to delete the selected group ? ", "Delete Group", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (dlgResult == DialogResult.Yes)
            {
                try
                {
                    Directory.Delete(strGroupPath, true);

                    cbComboGroup.RemoveItem(cbComboGroup.ListIndex);
                    cbComboGroup.Text = "";

                    if (cbComboGroup.ListCount > 0)
                    {
                        // Whenever groups remain, list index 1 is selected and FnGroupChange
                        // reloads that group's channels and state.
                        cbComboGroup.ListIndex = 1;
                        FnGroupChange();
                    }
                    else
                    {
                        // Clear Groups from Task Panel Bar
                        tpgChannel.Group.Items.Clear();

                        // Empty strings make the menu handlers disable every group-dependent
                        // entry.
                        strGroupName = "";
                        strGroupPath = "";

                        // Clear all fields
                        FnClearControl();
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                    MessageBox.Show("Could not delete the selected group ! ", "i-Fetch", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Confirmation is asked only when ClassOptions.booConDelAll is set. Otherwise dlgResult
        /// stays Yes and the channel is deleted without a prompt.
        /// </summary>
        private void FnDeleteChannel()
        {
            if (strChannelName == "")
                return;

            DialogResult dlgResult = DialogResult.Yes;

            if (ClassOptions.booConDelAll)
                dlgResult = MessageBox.Show("Do you really want to delete the selected channel ? ", "i-Fetch", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (dlgResult == DialogResult.Yes)
            {
                try
                {
                    // The summary entry is removed before the .ifh file. If either step throws,
                    // the panel is not refreshed and strChannelName keeps its value.
                    classWriteXml.FnDeleteSummary(strGroupPath + @"\summary.xml", strChannelName);

                    // The path is built as group folder + "\" + FnEncryptFileName(name) + ".ifh";
                    // the favicon uses the same encoded name under "favicons" with ".ico".
                    File.Delete(strGroupPath + @"\" + ClassFileName.FnEncryptFileName(strChannelName) + @".ifh");

                    // The inner try keeps a missing or locked favicon from stopping the panel
                    // refresh.
                    try
                    {
                        File.Delete(strGroupPath + @"\favicons\" + ClassFileName.FnEncryptFileName(strChannelName) + @".ico");
                    }
                    catch
                    {
                        Console.WriteLine("Could not delete the channel favicon");
                    }

                    FnPopulateChannels(false);
                    FnClearControl();

                    // Cleared after the refresh so the next menu opening disables the channel
                    // entries.
                    strChannelName = "";
                }
                catch
                {
                    MessageBox.Show("Could not delete channel ! ", "i-Fetch", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

        }

        /// <summary>
        /// Works like FnDeleteChannel, but for archives kept under ClassInit.strArchivePath. The
        /// panel item at intArchiveIndex is removed directly instead of reloading the whole list.
        /// </summary>
        private void FnDeleteArchive()
        {
            if (strArchiveName == "")
                return;

            DialogResult dlgResult = DialogResult.Yes;

            if (ClassOptions.booConDelAll)
                dlgResult = MessageBox.Show("Do you really want to delete the selected archive ? ", "i-Fetch", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (dlgResult == DialogResult.Yes)
            {
                try
                {
                    classWriteXml.FnDeleteSummary(ClassInit.strArchivePath + @"\summary.xml", strArchiveName);

                    File.Delete(ClassInit.strArchivePath + @"\" + ClassFileName.FnEncryptFileName(strArchiveName) + @".ifh");

                    tpgArchive.Items[intArchiveIndex].Remove();
                    FnClearControl();

                    strArchiveName = "";
                }
                catch
                {
                    MessageBox.Show("Could not delete the Archive !", "i-Fetch", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        #endregion
	}
}
