/*
 * Holds the main form's command and timer handlers: saving layout and view settings to the
 * preferences XML, marking a whole channel, watch or archive file read or unread, hiding read or
 * unflagged rows, copying links, exporting, emailing an article and importing older data. Commands
 * act on whatever is currently selected: strSelectType with strChannelName, strWatchName or
 * strArchiveName picks the .ifh file, and intChannelIndex picks the channel panel item.
 * FnHideUnflaggedRead sets intTotalHiddenArticles, which FnDisplayStatusText then reads. In report
 * records, column 1 holds "flag"/"unflag", column 2 holds "read"/"unread" with an icon, column 3
 * holds the title (bold while unread), and Tag holds the article link. Most failures are caught
 * and either written to the console or shown in a message box; they are not rethrown.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Resources;
using System.Xml.Xsl;
using System.Diagnostics;
using System.Timers;
using System.Data;
using XtremeCommandBars;
using XtremeReportControl;
using XtremeSuiteControls;

namespace i_Fetch
{
    public partial class FormMain : System.Windows.Forms.Form
    {

        /// <summary>
        /// The member names are compared through ToString against strSelectType, so they must match
        /// the strings stored in that field.
        /// </summary>
        private enum eSelectType { Channel, Archive, Watch }
        /// <summary>
        /// The values are icon indexes assigned to report items, for example unread uses 1 and read
        /// uses 3.
        /// </summary>
        private enum eIcon { iFetchIconUnread = 1, iFetchIconRead = 3, iFetchIconFlag = 4, iFetchIconUnflag = 5 }
        private enum eGroupBy { GroupByFlagged = 6, GroupByRead = 8 }

        /// <summary>
        /// Builds a new settings element from the current form state and appends it under the root.
        /// If two elements then exist, it removes the first one found, so the new one replaces the
        /// old. Booleans are written as "True"/"False" by bool.ToString. The group-by and filter
        /// combos are saved by ListIndex, but the group combo is saved by its text.
        /// </summary>
        private void FnWriteSettingsInXml()
        {
            XmlDocument xmlDocPrefFile = new XmlDocument();
            try
            {
                // The existing file is loaded so that other content under the root survives the
                // save. If the file is missing or malformed, the catch prints a message and
                // nothing is written.
                xmlDocPrefFile.Load(ClassInit.strPreferencePath);

                XmlNode xmlNodeSetting = xmlDocPrefFile.CreateElement("settings");

                XmlNode xmlNodeSubs = xmlDocPrefFile.CreateElement("browserpos");
                xmlNodeSubs.InnerText = booBrowserHori.ToString();
                xmlNodeSetting.AppendChild(xmlNodeSubs);

                xmlNodeSubs = xmlDocPrefFile.CreateElement("taskpanelwidth");
                xmlNodeSubs.InnerText = panelLeft.Width.ToString();
                xmlNodeSetting.AppendChild(xmlNodeSubs);

                xmlNodeSubs = xmlDocPrefFile.CreateElement("reportpanelheight");
                xmlNodeSubs.InnerText = panelTreeFilter.Height.ToString();
                xmlNodeSetting.AppendChild(xmlNodeSubs);

                xmlNodeSubs = xmlDocPrefFile.CreateElement("reportpanelwidth");
                xmlNodeSubs.InnerText = panelTreeFilter.Width.ToString(); ;
                xmlNodeSetting.AppendChild(xmlNodeSubs);

                xmlNodeSubs = xmlDocPrefFile.CreateElement("maxbrowser");
                xmlNodeSubs.InnerText = booMaxBrowser.ToString();
                xmlNodeSetting.AppendChild(xmlNodeSubs);

                xmlNodeSubs = xmlDocPrefFile.CreateElement("hidebrowser");
                // This value is the checked state of a menu item reached by fixed indexes: menu
                // bar control 3, then its popup's control 1, then that popup's item 4. Reordering
                // the menu changes which item's state gets saved.
                xmlNodeSubs.InnerText = ((CommandBarPopup)((CommandBarPopup)axCommandBarsiFetchMain.ActiveMenuBar.Controls[3]).CommandBar.Controls[1]).CommandBar.Controls[4].Checked.ToString();
                xmlNodeSetting.AppendChild(xmlNodeSubs);

                xmlNodeSubs = xmlDocPrefFile.CreateElement("showchannelbar");
                xmlNodeSubs.InnerText = booShowChannelBar.ToString();
                xmlNodeSetting.AppendChild(xmlNodeSubs);

                xmlNodeSubs = xmlDocPrefFile.CreateElement("showfilterbar");
                xmlNodeSubs.InnerText = booShowFilter.ToString();
                xmlNodeSetting.AppendChild(xmlNodeSubs);

                xmlNodeSubs = xmlDocPrefFile.CreateElement("showitemdes");
                xmlNodeSubs.InnerText = booShowDescription.ToString();
                xmlNodeSetting.AppendChild(xmlNodeSubs);

                xmlNodeSubs = xmlDocPrefFile.CreateElement("expanded");
                xmlNodeSubs.InnerText = booExpanded.ToString();
                xmlNodeSetting.AppendChild(xmlNodeSubs);

                xmlNodeSubs = xmlDocPrefFile.CreateElement("hideread");
                xmlNodeSubs.InnerText = booHideRead.ToString();
                xmlNodeSetting.AppendChild(xmlNodeSubs);

                xmlNodeSubs = xmlDocPrefFile.CreateElement("hideunflagged");
                xmlNodeSubs.InnerText = booHideUnFlagged.ToString();
                xmlNodeSetting.AppendChild(xmlNodeSubs);

                xmlNodeSubs = xmlDocPrefFile.CreateElement("colpublished");
                xmlNodeSubs.InnerText = ClassVarColumns.booPublished.ToString();
                xmlNodeSetting.AppendChild(xmlNodeSubs);

                xmlNodeSubs = xmlDocPrefFile.CreateElement("colflagged");
                xmlNodeSubs.InnerText = ClassVarColumns.booFlagged.ToString();
                xmlNodeSetting.AppendChild(xmlNodeSubs);

                xmlNodeSubs = xmlDocPrefFile.CreateElement("colauthor");
                xmlNodeSubs.InnerText = ClassVarColumns.booAuthor.ToString();
                xmlNodeSetting.AppendChild(xmlNodeSubs);

                xmlNodeSubs = xmlDocPrefFile.CreateElement("colsource");
                xmlNodeSubs.InnerText = ClassVarColumns.booSource.ToString();
                xmlNodeSetting.AppendChild(xmlNodeSubs);

                xmlNodeSubs = xmlDocPrefFile.CreateElement("colcategory");
                xmlNodeSubs.InnerText = ClassVarColumns.booCategory.ToString();
                xmlNodeSetting.AppendChild(xmlNodeSubs);

                xmlNodeSubs = xmlDocPrefFile.CreateElement("selgroup");
                xmlNodeSubs.InnerText = cbComboGroup.Text;
                xmlNodeSetting.AppendChild(xmlNodeSubs);

                xmlNodeSubs = xmlDocPrefFile.CreateElement("selchannel");
                xmlNodeSubs.InnerText = intChannelIndex.ToString();
                xmlNodeSetting.AppendChild(xmlNodeSubs);

                xmlNodeSubs = xmlDocPrefFile.CreateElement("selgroupby");
                xmlNodeSubs.InnerText = cbComboGroupBy.ListIndex.ToString();
                xmlNodeSetting.AppendChild(xmlNodeSubs);

                xmlNodeSubs = xmlDocPrefFile.CreateElement("selfilteroption");
                xmlNodeSubs.InnerText = cbComboFilterOptions.ListIndex.ToString();
                xmlNodeSetting.AppendChild(xmlNodeSubs);

                xmlNodeSubs = xmlDocPrefFile.CreateElement("language");
                xmlNodeSubs.InnerText = strCulture;
                xmlNodeSetting.AppendChild(xmlNodeSubs);

                // The new element is appended before the duplicate check so that it is last in
                // document order. SelectSingleNode then returns the older element, which is the
                // one removed. Only one element is removed per call.
                xmlDocPrefFile.DocumentElement.AppendChild(xmlNodeSetting);
                if (xmlDocPrefFile.SelectNodes("//settings").Count > 1)
                    xmlDocPrefFile.DocumentElement.RemoveChild(xmlDocPrefFile.SelectSingleNode("//settings"));

                xmlDocPrefFile.Save(ClassInit.strPreferencePath);
            }
            catch
            {
                Console.WriteLine("Could not write settings to Xml file");
            }
            finally
            {
                xmlDocPrefFile = null;
            }


        }

        /// <summary>
        /// Stops itself first, so each start of the timer marks the article read exactly once.
        /// </summary>
        private void timerRead_Tick(object sender, System.EventArgs e)
        {

            timerRead.Stop();

            FnToggleFlagRead("read");
        }

        /// <summary>
        /// Does nothing when no row is selected. The link comes from the first selected record's
        /// Tag after it passes through FnIncludeSingleCode.
        /// </summary>
        public void FnCopyArticleLink()
        {
            if (axReportControliFetch.SelectedRows.Count == 0)
                return;
            try
            {
                Clipboard.SetDataObject(ClassFileName.FnIncludeSingleCode(axReportControliFetch.SelectedRows[0].Record.Tag.ToString()));
            }
            catch
            {
                MessageBox.Show("Could not copy the article link", "i-Fetch", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// An empty channel name means no channel is selected. The copied value is the Tag of the
        /// channel panel item at intChannelIndex.
        /// </summary>
        public void FnCopyChannelLink()
        {
            if (strChannelName == "")
                return;
            try
            {
                Clipboard.SetDataObject(tpgChannel.Items[intChannelIndex].Tag);
            }
            catch
            {
                MessageBox.Show("Could not copy channel link ! ", "i-Fetch", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// cRead is '1' for read and anything else for unread. The character is written into every
        /// item of the selected .ifh file first, and the grid is updated only after that save
        /// succeeds.
        /// </summary>
        private void FnMarkChannelReadUnread(char cRead)
        {
            try
            {
                XmlDocument xmlDocument = new XmlDocument();
                string strFilePath = null;


                // The file path is the encrypted name plus ".ifh", placed in the folder that
                // matches the selection type. If strSelectType matches none of the three types,
                // the path stays null, Load throws, and the method returns.
                if (strSelectType == eSelectType.Channel.ToString())
                    strFilePath = (strGroupPath + @"\" + ClassFileName.FnEncryptFileName(strChannelName) + ".ifh");
                else if (strSelectType == eSelectType.Watch.ToString())
                    strFilePath = (ClassInit.strWatchPath + @"\" + ClassFileName.FnEncryptFileName(strWatchName) + ".ifh");
                else if (strSelectType == eSelectType.Archive.ToString())
                    strFilePath = (ClassInit.strArchivePath + @"\" + ClassFileName.FnEncryptFileName(strArchiveName) + ".ifh");
                //load the file
                try
                {
                    xmlDocument.Load(strFilePath);
                }
                catch (Exception ex)
                {
                    xmlDocument = null;
                    Console.WriteLine(ex.Message);
                    return;
                }

                try
                {
                    // The leading "//" searches the whole document, so items are found anywhere
                    // below any channel element.
                    XmlNodeList lstNode = xmlDocument.DocumentElement.SelectNodes("//channel//item");

                    foreach (XmlNode xmlNode in lstNode)
                    {
                        // Each item's first child node must carry the read flag as its first
                        // attribute. An item missing that attribute throws before Save is reached,
                        // so the file is left untouched.
                        xmlNode.ChildNodes.Item(0).Attributes.Item(0).Value = cRead.ToString();
                    }
                    lstNode = null;
                    xmlDocument.Save(strFilePath);
                }
                catch
                {
                    if (cRead == '1')
                        MessageBox.Show("Unable to mark the channel as read ! ", "i-Fetch", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                        MessageBox.Show("Unable to mark the channel as unread ! ", "i-Fetch", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                finally
                {
                    xmlDocument = null;
                }
                // Every non-group row is updated to match the file. Group header rows are skipped
                // because they have no article record.
                if (cRead == '1') //1 means read
                {
                    for (int intCounter = 0; intCounter < axReportControliFetch.Rows.Count; intCounter++)
                    {
                        if (!axReportControliFetch.Rows[intCounter].GroupRow)
                        {
                            axReportControliFetch.Rows[intCounter].Record[2].Icon = (int)eIcon.iFetchIconRead;
                            axReportControliFetch.Rows[intCounter].Record[3].Bold = false;
                            axReportControliFetch.Rows[intCounter].Record[2].Value = "read";
                        }
                    }
                }
                else
                {
                    for (int intCounter = 0; intCounter < axReportControliFetch.Rows.Count; intCounter++)
                    {
                        if (!axReportControliFetch.Rows[intCounter].GroupRow)
                        {
                            axReportControliFetch.Rows[intCounter].Record[2].Icon = (int)eIcon.iFetchIconUnread;
                            axReportControliFetch.Rows[intCounter].Record[3].Bold = true;
                            axReportControliFetch.Rows[intCounter].Record[2].Value = "unread";
                        }
                    }
                }
                // Redraw is needed so the icon and bold changes appear on screen.
                axReportControliFetch.Redraw();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Opens the copy/move dialog with the channel's .ifh path, the group's summary.xml, the
        /// channel name and its URL. After a confirmed move, the channel list is reloaded and the
        /// selection is cleared, because the channel is no longer in this group. A copy leaves the
        /// list unchanged.
        /// </summary>
        private void FnCopyMoveChannel()
        {
            try
            {
                string strChannelUrl = tpgChannel.Items[intChannelIndex].Tag.ToString();
                string strSourcePath = strGroupPath + @"\" + ClassFileName.FnEncryptFileName(strChannelName) + ".ifh";
                String strDestPath = strGroupPath + @"\summary.xml";

                FormCopyMove formCopyMoveChannel = new FormCopyMove(strSourcePath, strDestPath, strChannelName, strChannelUrl);

                try
                {
                    if (formCopyMoveChannel.ShowDialog() == DialogResult.OK)
                    {
                        if (formCopyMoveChannel.radioButtonMove.Checked)
                        {
                            FnPopulateChannels(false);
                            strChannelName = "";
                        }
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
                // The dialog is disposed even when ShowDialog or the reload throws, because that
                // inner catch swallows the exception.
                formCopyMoveChannel.Dispose();
                formCopyMoveChannel = null;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Records a search string in the filter combo's drop-down history.
        /// </summary>
        private void FnMakeSearchReg(string strSearchText)
        {
            try
            {

                // Note that this check is made on the combo's current text, not on strSearchText.
                // Any apostrophe there skips adding the item.
                if (cbComboFilter.Text.IndexOf("'") != -1)
                    return;

                //for a unique string
                if (cbComboFilter.FindItem(strSearchText) == 0)
                {
                    cbComboFilter.AddItem(strSearchText, null);

                }

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }



        }

        /// <summary>
        /// Each elapsed interval runs FnUpdateInterval.
        /// </summary>
        private void timerUpdate_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            FnUpdateInterval();

        }

        /// <summary>
        /// The tooltip is reset even if clearing the menu failed.
        /// </summary>
        private void menuItemClearFeed_click(object sender, System.EventArgs e)
        {
            try
            {
                FnClearContextMenu();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            statusBarPanelAutoDiscover.ToolTipText = "Auto-Discover Feeds";
        }

        private void pictureBoxAutoDiscover_Click(object sender, System.EventArgs e)
        {
            // The menu opens 10 pixels to the right of the picture box's top-left corner.
            Point point = new Point(10, 0);
            contextMenuAutoDiscover.Show(pictureBoxAutoDiscover, point);
        }

        /// <summary>
        /// Acts as a one-shot: it stops itself and blanks the connection status text.
        /// </summary>
        private void timerClearStatus_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            timerClearStatus.Stop();
            statusBarPanelConnect.Text = "";
        }

        private void FnDisplayStatusText()
        {
            // The address panel is blanked when no channel, watch, archive or search is active.
            if (strChannelName == "" && strWatchName == "" && strArchiveName == "" && strSearchString == "")
            {
                statusBarPanelAddress.Text = "";
                return;
            }
            // intTotalDisplayedArticles includes hidden articles. For example, 25 displayed with 5
            // hidden shows " 20 article(s) displayed - 5 hidden".
            if (intTotalHiddenArticles == 0)
            {
                statusBarPanelAddress.Text = " " + intTotalDisplayedArticles + " article(s) displayed";
            }
            else
            {
                statusBarPanelAddress.Text = " " + (intTotalDisplayedArticles - intTotalHiddenArticles) + " article(s) displayed - " +
                    intTotalHiddenArticles + " hidden";
            }
        }

        /// <summary>
        /// Pending log entries are handed to ClassLog and then the list is emptied, so the same
        /// entries are not written again next time. Notepad is opened on the log file even if
        /// writing the entries failed.
        /// </summary>
        private void FnDisplayLogFile()
        {

            try
            {
                ClassLog classLog = new ClassLog();
                classLog.FnPrepareArticleLog(arrListArticlesLog);
                arrListArticlesLog.RemoveRange(0, arrListArticlesLog.Count);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            try
            {
                Process.Start("notepad.exe", ClassInit.strArticleLogFilePath);
            }
            catch
            {
                MessageBox.Show("Could not open nodepad application !", "i-Fetch", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Copies the selected channel's .ifh file byte for byte to the chosen path, overwriting
        /// any existing file there. The .rss extension is added when the user types none.
        /// </summary>
        private void FnExportChannelToRss()
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.DefaultExt = ".rss";
            saveFileDialog.Filter = "RSS files (*.rss)|*.rss|All files (*.*)|*.*";
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.AddExtension = true;
            try
            {

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {

                    File.Copy(strGroupPath + @"\" + ClassFileName.FnEncryptFileName(strChannelName) + ".ifh",
                        (saveFileDialog.FileName), true);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "i-Fetch");
            }
            finally
            {
                saveFileDialog.Dispose();
                saveFileDialog = null;
            }

        }

        /// <summary>
        /// Recomputes the visibility of every record from booHideUnFlagged and booHideRead,
        /// counting the hidden ones from zero. With both flags set, a record is hidden if it is
        /// unflagged or read. For example, a flagged but read article is still hidden.
        /// </summary>
        private void FnHideUnflaggedRead()
        {
            intTotalHiddenArticles = 0;
            ReportRecord record;


            try
            {
                if (booHideUnFlagged && booHideRead)
                {
                    for (int intCounter = 0; intCounter < axReportControliFetch.Records.Count; intCounter++)
                    {

                        record = axReportControliFetch.Records[intCounter];

                        if (record[1].Value.ToString() == "unflag" || record[2].Value.ToString() == "read")
                        {
                            record.Visible = false;
                            intTotalHiddenArticles++;
                        }
                        else
                            record.Visible = true;

                    }
                }
                else if (booHideUnFlagged && !booHideRead)
                {
                    for (int intCounter = 0; intCounter < axReportControliFetch.Records.Count; intCounter++)
                    {

                        record = axReportControliFetch.Records[intCounter];
                        if (record[1].Value.ToString() == "unflag")
                        {
                            record.Visible = false;
                            intTotalHiddenArticles++;
                        }
                        else
                            record.Visible = true;

                    }
                }
                else if (!booHideUnFlagged && booHideRead)
                {
                    for (int intCounter = 0; intCounter < axReportControliFetch.Records.Count; intCounter++)
                    {

                        record = axReportControliFetch.Records[intCounter];
                        if (record[2].Value.ToString() == "read")
                        {
                            record.Visible = false;
                            intTotalHiddenArticles++;
                        }
                        else
                            record.Visible = true;

                    }
                }
                else if (!booHideUnFlagged && !booHideRead)
                {
                    for (int intCounter = 0; intCounter < axReportControliFetch.Records.Count; intCounter++)
                    {
                        record = axReportControliFetch.Records[intCounter];
                        record.Visible = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                record = null;

            }
            // Populate applies the Visible changes to the grid, and the status text is then
            // refreshed with the new hidden count.
            axReportControliFetch.Populate();
            FnDisplayStatusText();
        }

        /// <summary>
        /// Asks for confirmation because the import replaces existing data. Both background update
        /// threads are paused during the import and resumed afterwards. Each Suspend and Resume
        /// sits in its own try, so one failing call does not stop the others.
        /// </summary>
        private void FnImportPreviousData()
        {
            DialogResult dlgResult = MessageBox.Show("Importing from previous version will clear all your existing data. " +
                "\nDo you wish to continue ?", "i-Fetch", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dlgResult == DialogResult.Yes)
            {
                try
                {
                    thAutoUpdate.Suspend();
                }
                catch
                {
                }
                try
                {
                    thForceUpdate.Suspend();
                }
                catch
                {
                }
                try
                {
                    // First looks for the .mdb data file under Program Files. If it is not there,
                    // the user browses to the executable and the .mdb is expected in that same
                    // folder.
                    string prevVerPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + @"\Ideafarms\i-Fetch (Beta)\i-fetch.mdb";
                    if (!File.Exists(prevVerPath))
                    {
                        MessageBox.Show("Could not locate the previous version. Please browse the application yourself...", "i-Fetch", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        openFileDialogPrevVer.Title = "Browse for application...";
                        openFileDialogPrevVer.Filter = "Executable files|*.exe|All Files|*.*";
                        openFileDialogPrevVer.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);

                        if (openFileDialogPrevVer.ShowDialog() == DialogResult.OK)
                        {
                            prevVerPath = Path.GetDirectoryName(openFileDialogPrevVer.FileName) + @"\i-fetch.mdb";

                            if (!File.Exists(prevVerPath))
                            {
                                MessageBox.Show("There is nothing to be imported from previous version !", "i-Fetch", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                FnCallImportPrevVer(prevVerPath);
                            }
                        }
                    }
                    else
                    {
                        FnCallImportPrevVer(prevVerPath);
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
                try
                {
                    thAutoUpdate.Resume();
                }
                catch
                {
                }
                try
                {
                    thForceUpdate.Resume();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// The import runs inside the modal progress form. Only on success are all lists cleared
        /// and the groups, watches and archives reloaded from their summary.xml files. The
        /// connection status is cleared either way.
        /// </summary>
        private void FnCallImportPrevVer(string strPath)
        {
            FormImportProgress frmImp = new FormImportProgress(strPath);
            frmImp.ShowDialog();
            if (frmImp.booSuccess)
            {
                FnClearControl();
                cbComboGroup.Text = "";
                tpgArchive.Items.Clear();
                tpgChannel.Items.Clear();
                tpgWatch.Items.Clear();
                FnPopulateGroups();
                FnPopulateArchiveWatch(ClassInit.strWatchPath + @"\summary.xml", "watch");
                FnPopulateArchiveWatch(ClassInit.strArchivePath + @"\summary.xml", "Archive");
            }
            statusBarPanelConnect.Text = "";
            frmImp.Dispose();
        }

        /// <summary>
        /// Finds the dataset row whose title and link match the first selected record, then opens a
        /// mailto message built from it. Table 3 is used when no search is active, table 0
        /// otherwise. Column 1 is the title, 2 the link and 4 the description. With no selection,
        /// SelectedRows[0] throws and the error is shown in a message box.
        /// </summary>
        private void FnEmailArticle()
        {
            DataView vw = null;
            try
            {
                vw = new DataView(dsChannel.Tables[strSearchString == "" ? 3 : 0]);

                ReportRecord record = axReportControliFetch.SelectedRows[0].Record;
                // The title is passed through FnRemoveSingleCode before being placed inside quotes
                // in the row filter.
                vw.RowFilter = "title='" + ClassFileName.FnRemoveSingleCode(record[3].Value.ToString())
                    + "' and link='" + record.Tag + "' ";

                if (vw.Count > 0)
                {
                    string strArticleLink = vw[0][2].ToString();
                    // Spaces and ampersands in the link are percent-encoded so the link does not
                    // split the mailto query.
                    strArticleLink = strArticleLink.Replace(" ", "%20");
                    strArticleLink = strArticleLink.Replace("&", "%26");

                    string strBody = ClassFileName.FnRemoveHTML(vw[0][4].ToString());
                    strBody = strBody.Replace("&quot;", "'");
                    // An ampersand would start a new mailto field, so each one in the body becomes
                    // a space. Each %0d%0a pair adds a line break before the "Read More" link.
                    strBody = strBody.Replace("&", " ");
                    strBody = strBody.Replace("\"", "'");
                    strBody = strBody + @"%0d%0a%0d%0aRead More: " + strArticleLink;

                    // The title's ampersands become "and" for the same reason.
                    string strTitle = vw[0][1].ToString().Replace("&", "and");
                    Process.Start("mailto:?subject=" +
                        strTitle + "&body=" + strBody);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (vw != null)
                    vw.Dispose();
                vw = null;
            }
        }
    }
}
