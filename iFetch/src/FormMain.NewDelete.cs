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
        #region axCommandBars Events 2

        private void axCommandBarsiFetchMain_InitCommandsPopup(object sender, AxXtremeCommandBars._DCommandBarsEvents_InitCommandsPopupEvent e)
        {
            switch (((ICommandBarControl)((ICommandBarControls)((ICommandBar)e.commandBar).Controls)[1]).Id)
            {
                case ID.FILE_NEW:
                    CommandBarPopup barPopupFeed = (CommandBarPopup)((ICommandBarControls)((ICommandBar)e.commandBar).Controls)[1];

                    if (strGroupName == "" || strGroupName == null)
                    {
                        ((ICommandBarControl)((ICommandBarControls)((ICommandBar)((ICommandBarPopup)barPopupFeed).CommandBar).Controls)[2]).Enabled = false;
                        ((ICommandBarControl)((ICommandBarControls)((ICommandBar)e.commandBar).Controls)[3]).Enabled = false;
                        ((ICommandBarControl)((ICommandBarControls)((ICommandBar)e.commandBar).Controls)[4]).Enabled = false;
                    }
                    else
                    {
                        ((ICommandBarControl)((ICommandBarControls)((ICommandBar)((ICommandBarPopup)barPopupFeed).CommandBar).Controls)[2]).Enabled = true;
                        ((ICommandBarControl)((ICommandBarControls)((ICommandBar)e.commandBar).Controls)[3]).Enabled = true;
                        ((ICommandBarControl)((ICommandBarControls)((ICommandBar)e.commandBar).Controls)[4]).Enabled = true;
                    }

                    if (strChannelName == "")
                        ((ICommandBarControl)((ICommandBarControls)((ICommandBar)e.commandBar).Controls)[6]).Enabled = false;
                    else
                        ((ICommandBarControl)((ICommandBarControls)((ICommandBar)e.commandBar).Controls)[6]).Enabled = true;

                    break;

                case ID.VIEW_BROWSEPOS:
                    CommandBarPopup barPopupArticle = (CommandBarPopup)((ICommandBarControls)((ICommandBar)e.commandBar).Controls)[1];

                    ((ICommandBarControl)((ICommandBarControls)((ICommandBar)((ICommandBarPopup)barPopupArticle).CommandBar).Controls)[3]).Checked = booMaxBrowser;

                    if (((ICommandBarControl)((ICommandBarControls)((ICommandBar)((ICommandBarPopup)barPopupArticle).CommandBar).Controls)[3]).Checked == true)
                        ((ICommandBarControl)((ICommandBarControls)((ICommandBar)((ICommandBarPopup)barPopupArticle).CommandBar).Controls)[4]).Enabled = false;
                    else
                        ((ICommandBarControl)((ICommandBarControls)((ICommandBar)((ICommandBarPopup)barPopupArticle).CommandBar).Controls)[4]).Enabled = true;

                    if (((ICommandBarControl)((ICommandBarControls)((ICommandBar)((ICommandBarPopup)barPopupArticle).CommandBar).Controls)[4]).Checked == true)
                        ((ICommandBarControl)((ICommandBarControls)((ICommandBar)((ICommandBarPopup)barPopupArticle).CommandBar).Controls)[3]).Enabled = false;
                    else
                        ((ICommandBarControl)((ICommandBarControls)((ICommandBar)((ICommandBarPopup)barPopupArticle).CommandBar).Controls)[3]).Enabled = true;

                    ((ICommandBarControl)((ICommandBarControls)((ICommandBar)e.commandBar).Controls)[2]).Checked = booShowChannelBar;
                    ((ICommandBarControl)((ICommandBarControls)((ICommandBar)e.commandBar).Controls)[3]).Checked = booShowFilter;
                    ((ICommandBarControl)((ICommandBarControls)((ICommandBar)e.commandBar).Controls)[4]).Checked = booShowDescription;
                    ((ICommandBarControl)((ICommandBarControls)((ICommandBar)e.commandBar).Controls)[5]).Checked = booExpanded;
                    ((ICommandBarControl)((ICommandBarControls)((ICommandBar)e.commandBar).Controls)[6]).Checked = booHideRead;
                    ((ICommandBarControl)((ICommandBarControls)((ICommandBar)e.commandBar).Controls)[7]).Checked = booHideUnFlagged;

                    CommandBarPopup barPopupColumn = (CommandBarPopup)((ICommandBarControls)((ICommandBar)e.commandBar).Controls)[10];
                    ((ICommandBarControl)((ICommandBarControls)((ICommandBar)((ICommandBarPopup)barPopupColumn).CommandBar).Controls)[1]).Checked = ClassVarColumns.booRead;
                    ((ICommandBarControl)((ICommandBarControls)((ICommandBar)((ICommandBarPopup)barPopupColumn).CommandBar).Controls)[2]).Checked = ClassVarColumns.booPublished;
                    ((ICommandBarControl)((ICommandBarControls)((ICommandBar)((ICommandBarPopup)barPopupColumn).CommandBar).Controls)[3]).Checked = ClassVarColumns.booFlagged;
                    ((ICommandBarControl)((ICommandBarControls)((ICommandBar)((ICommandBarPopup)barPopupColumn).CommandBar).Controls)[4]).Checked = ClassVarColumns.booAuthor;
                    ((ICommandBarControl)((ICommandBarControls)((ICommandBar)((ICommandBarPopup)barPopupColumn).CommandBar).Controls)[5]).Checked = ClassVarColumns.booSource;
                    ((ICommandBarControl)((ICommandBarControls)((ICommandBar)((ICommandBarPopup)barPopupColumn).CommandBar).Controls)[6]).Checked = ClassVarColumns.booCategory;

                    break;

                case ID.EDIT_MARKREADUNREAD:
                    CommandBarPopup barPopupTools = (CommandBarPopup)((ICommandBarControls)((ICommandBar)e.commandBar).Controls)[3];
                    CommandBarPopup barPopupNew = (CommandBarPopup)((ICommandBarControls)((ICommandBar)e.commandBar).Controls)[1];

                    if (strGroupName == "" || strGroupName == null)
                    {
                        ((ICommandBarControl)((ICommandBarControls)((ICommandBar)((ICommandBarPopup)barPopupTools).CommandBar).Controls)[1]).Enabled = false;
                        ((ICommandBarControl)((ICommandBarControls)((ICommandBar)e.commandBar).Controls)[4]).Enabled = false;
                    }
                    else
                    {
                        ((ICommandBarControl)((ICommandBarControls)((ICommandBar)((ICommandBarPopup)barPopupTools).CommandBar).Controls)[1]).Enabled = true;
                        ((ICommandBarControl)((ICommandBarControls)((ICommandBar)e.commandBar).Controls)[4]).Enabled = true;
                    }

                    if (strChannelName == "" || strChannelName == null)
                    {
                        ((ICommandBarControl)((ICommandBarControls)((ICommandBar)((ICommandBarPopup)barPopupNew).CommandBar).Controls)[1]).Enabled = false;
                        ((ICommandBarControl)((ICommandBarControls)((ICommandBar)((ICommandBarPopup)barPopupNew).CommandBar).Controls)[2]).Enabled = false;
                        ((ICommandBarControl)((ICommandBarControls)((ICommandBar)((ICommandBarPopup)barPopupTools).CommandBar).Controls)[2]).Enabled = false;
                        ((ICommandBarControl)((ICommandBarControls)((ICommandBar)e.commandBar).Controls)[5]).Enabled = false;
                        ((ICommandBarControl)((ICommandBarControls)((ICommandBar)e.commandBar).Controls)[6]).Enabled = false;
                    }
                    else
                    {
                        ((ICommandBarControl)((ICommandBarControls)((ICommandBar)((ICommandBarPopup)barPopupNew).CommandBar).Controls)[1]).Enabled = true;
                        ((ICommandBarControl)((ICommandBarControls)((ICommandBar)((ICommandBarPopup)barPopupNew).CommandBar).Controls)[2]).Enabled = true;
                        ((ICommandBarControl)((ICommandBarControls)((ICommandBar)((ICommandBarPopup)barPopupTools).CommandBar).Controls)[2]).Enabled = true;
                        ((ICommandBarControl)((ICommandBarControls)((ICommandBar)e.commandBar).Controls)[5]).Enabled = true;
                        ((ICommandBarControl)((ICommandBarControls)((ICommandBar)e.commandBar).Controls)[6]).Enabled = true;
                    }

                    if (strChannelName == "" && strWatchName == "" && strArchiveName == "")
                        ((ICommandBarControl)((ICommandBarControls)((ICommandBar)((ICommandBarPopup)barPopupTools).CommandBar).Controls)[4]).Enabled = false;
                    else
                        ((ICommandBarControl)((ICommandBarControls)((ICommandBar)((ICommandBarPopup)barPopupTools).CommandBar).Controls)[4]).Enabled = true;

                    if (strWatchName == "" && strArchiveName == "" && strChannelName == "")
                    {
                        ((ICommandBarControl)((ICommandBarControls)((ICommandBar)((ICommandBarPopup)barPopupNew).CommandBar).Controls)[3]).Enabled = false;
                        ((ICommandBarControl)((ICommandBarControls)((ICommandBar)e.commandBar).Controls)[2]).Enabled = false;
                        ((ICommandBarControl)((ICommandBarControls)((ICommandBar)((ICommandBarPopup)barPopupTools).CommandBar).Controls)[3]).Enabled = false;
                        ((ICommandBarControl)((ICommandBarControls)((ICommandBar)e.commandBar).Controls)[7]).Enabled = false;
                        ((ICommandBarControl)((ICommandBarControls)((ICommandBar)e.commandBar).Controls)[8]).Enabled = false;
                    }
                    else if (axReportControliFetch.SelectedRows.Count == 0)
                    {
                        ((ICommandBarControl)((ICommandBarControls)((ICommandBar)((ICommandBarPopup)barPopupNew).CommandBar).Controls)[3]).Enabled = false;
                        ((ICommandBarControl)((ICommandBarControls)((ICommandBar)e.commandBar).Controls)[2]).Enabled = false;
                        ((ICommandBarControl)((ICommandBarControls)((ICommandBar)((ICommandBarPopup)barPopupTools).CommandBar).Controls)[3]).Enabled = false;
                        ((ICommandBarControl)((ICommandBarControls)((ICommandBar)e.commandBar).Controls)[7]).Enabled = false;
                        ((ICommandBarControl)((ICommandBarControls)((ICommandBar)e.commandBar).Controls)[8]).Enabled = false;
                    }
                    else
                    {
                        ((ICommandBarControl)((ICommandBarControls)((ICommandBar)((ICommandBarPopup)barPopupNew).CommandBar).Controls)[3]).Enabled = true;
                        ((ICommandBarControl)((ICommandBarControls)((ICommandBar)e.commandBar).Controls)[2]).Enabled = true;
                        ((ICommandBarControl)((ICommandBarControls)((ICommandBar)((ICommandBarPopup)barPopupTools).CommandBar).Controls)[3]).Enabled = true;
                        ((ICommandBarControl)((ICommandBarControls)((ICommandBar)e.commandBar).Controls)[7]).Enabled = true;
                        ((ICommandBarControl)((ICommandBarControls)((ICommandBar)e.commandBar).Controls)[8]).Enabled = true;
                    }

                    if (strWatchName == "")
                        ((ICommandBarControl)((ICommandBarControls)((ICommandBar)((ICommandBarPopup)barPopupTools).CommandBar).Controls)[5]).Enabled = false;
                    else
                        ((ICommandBarControl)((ICommandBarControls)((ICommandBar)((ICommandBarPopup)barPopupTools).CommandBar).Controls)[5]).Enabled = true;

                    if (strArchiveName == "")
                        ((ICommandBarControl)((ICommandBarControls)((ICommandBar)((ICommandBarPopup)barPopupTools).CommandBar).Controls)[6]).Enabled = false;
                    else
                        ((ICommandBarControl)((ICommandBarControls)((ICommandBar)((ICommandBarPopup)barPopupTools).CommandBar).Controls)[6]).Enabled = true;

                    ((ICommandBarControls)((ICommandBar)((ICommandBarPopup)((CommandBarPopup)((ICommandBarControls)((ICommandBarControl)((ICommandBarControls)((ICommandBar)e.commandBar).Controls)[1]).Controls)[8])).CommandBar).Controls).DeleteAll();
                    FnPopulateArchiveMenu(((ICommandBarControls)((ICommandBar)e.commandBar).Controls)[1]);

                    break;

                case ID.TOOLS_UPDATE:
                    CommandBarPopup barPopupChannel = (CommandBarPopup)((ICommandBarControls)((ICommandBar)e.commandBar).Controls)[1];
                    CommandBarPopup barPopupAutoDiscover = (CommandBarPopup)((ICommandBarControls)((ICommandBar)e.commandBar).Controls)[5];

                    if (strGroupName == "" || strGroupName == null)
                    {
                        ((ICommandBarControl)((ICommandBarControls)((ICommandBar)((ICommandBarPopup)barPopupChannel).CommandBar).Controls)[2]).Enabled = false;
                    }
                    else
                    {
                        ((ICommandBarControl)((ICommandBarControls)((ICommandBar)((ICommandBarPopup)barPopupChannel).CommandBar).Controls)[2]).Enabled = true;
                    }

                    if (strChannelName == "")
                    {
                        ((ICommandBarControl)((ICommandBarControls)((ICommandBar)((ICommandBarPopup)barPopupChannel).CommandBar).Controls)[1]).Enabled = false;
                    }
                    else
                    {
                        ((ICommandBarControl)((ICommandBarControls)((ICommandBar)((ICommandBarPopup)barPopupChannel).CommandBar).Controls)[1]).Enabled = true;
                    }

                    if (axReportControliFetch.SelectedRows.Count == 0)
                    {
                        ((ICommandBarControl)((ICommandBarControls)((ICommandBar)e.commandBar).Controls)[3]).Enabled = false;
                        ((ICommandBarControl)((ICommandBarControls)((ICommandBar)e.commandBar).Controls)[4]).Enabled = false;
                    }
                    else
                    {
                        ((ICommandBarControl)((ICommandBarControls)((ICommandBar)e.commandBar).Controls)[3]).Enabled = true;
                        ((ICommandBarControl)((ICommandBarControls)((ICommandBar)e.commandBar).Controls)[4]).Enabled = false;
                    }

                    ((ICommandBarControls)((ICommandBar)((ICommandBarPopup)barPopupAutoDiscover).CommandBar).Controls).DeleteAll();
                    ((ICommandBarControls)((ICommandBar)((ICommandBarPopup)barPopupAutoDiscover).CommandBar).Controls).Add(XTPControlType.xtpControlButton, ID.TOOLS_AUTODISCOVERY_ITEM, "Clear All Discovered Feeds", null, null);

                    for (int i = 0; i < contextMenuAutoDiscover.MenuItems.Count; i++)
                    {
                        if (i == 2)
                        {
                            CommandBarButton barButton = (CommandBarButton)((ICommandBarControls)((ICommandBar)((ICommandBarPopup)barPopupAutoDiscover).CommandBar).Controls).Add(XTPControlType.xtpControlButton, ID.TOOLS_AUTODISCOVERY_ITEM, contextMenuAutoDiscover.MenuItems[i].Text, null, null);
                            barButton.BeginGroup = true;
                        }
                        else if (i > 2)
                            ((ICommandBarControls)((ICommandBar)((ICommandBarPopup)barPopupAutoDiscover).CommandBar).Controls).Add(XTPControlType.xtpControlButton, ID.TOOLS_AUTODISCOVERY_ITEM, contextMenuAutoDiscover.MenuItems[i].Text, null, null);
                        
                    }

                    break;
            }
        }
        #endregion
        
        #region Add/Delete/Edit Methods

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

        private void FnCreateNewChannel()
        {
            if (strGroupPath == null)
            {
                MessageBox.Show("Please select a Group ! ", "i-Fetch", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (!Directory.Exists(strGroupPath))
            {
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
                        cbComboGroup.ListIndex = 1;
                        FnGroupChange();
                    }
                    else
                    {
                        // Clear Groups from Task Panel Bar
                        tpgChannel.Group.Items.Clear();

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
                    classWriteXml.FnDeleteSummary(strGroupPath + @"\summary.xml", strChannelName);

                    File.Delete(strGroupPath + @"\" + ClassFileName.FnEncryptFileName(strChannelName) + @".ifh");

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

                    strChannelName = "";
                }
                catch
                {
                    MessageBox.Show("Could not delete channel ! ", "i-Fetch", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

        }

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
