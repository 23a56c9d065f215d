/*
 * Drives the task panel, the filter toolbar, form lifecycle events, feed auto-discovery and view
 * toggles. The task panel has three groups, told apart by Tag: 1 for channels, 2 for watches and 3
 * for archives. Right-clicking any item relabels one shared popup, cbPopUpChannel. Channels are
 * read from the current group's summary.xml, while watches and archives are read from a summary
 * file passed in by path. Discovered feed URLs are stored as items of contextMenuAutoDiscover
 * after two fixed leading entries; the Tools menu mirrors that list, and clicking a feed opens the
 * new-channel dialog with the URL on the clipboard.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Xml;
using System.Xml.XPath;
using System.IO;


namespace i_Fetch
{
	public partial class FormMain : Form
	{

		#region TaskpanelEvents

		/// <summary>
		/// Selects the right-clicked item first, unless it is already current, so popup commands
		/// act on it. Positions 1, 5 and 6 of the shared popup are then relabelled and re-Id'd by
		/// group Tag. The finally block shows the popup even if an earlier step threw.
		/// </summary>
		private void axTaskPaneliFetch_ItemRButtonDown(object sender, AxXtremeSuiteControls._DTaskPanelEvents_ItemRButtonDownEvent e)
		{

			try
			{

				if (!e.item.IsGroup())
				{
					string strCompareString = "";
					// The group is matched by its caption text; an unknown caption leaves
					// strCompareString as "", so FnChangeItem still runs.
					switch (e.item.Group.Caption)
					{
						case "Channels":
							strCompareString = strChannelName;
							break;
						case "Watches":
							strCompareString = strWatchName;
							break;
						case "My Archives":
							strCompareString = strArchiveName;
							break;
					}

					if (strCompareString != e.item.Caption)
					{
						FnChangeItem((XtremeSuiteControls.TaskPanelGroupItem) e.item);
					}

					this.cbPopUpChannel.Controls[2].Enabled = true;
					this.cbPopUpChannel.Controls[3].Enabled = true;
					this.cbPopUpChannel.Controls[4].Enabled = true;
					this.cbPopUpChannel.Controls[5].Enabled = true;
					this.cbPopUpChannel.Controls[6].Enabled = true;


				}

				// Tag holds an object, so Equals(2) is true only for a boxed int 2; the same value
				// stored as another numeric type would not match.
				if (e.item.Group.Tag.Equals(2))
				{
					this.cbPopUpChannel.Controls[1].Caption = "&New Watch";
					this.cbPopUpChannel.Controls[1].Id = ID.FILE_NEW_WATCH;

					this.cbPopUpChannel.Controls[5].Caption = "Delete Watch";
					this.cbPopUpChannel.Controls[5].Id = ID.EDIT_DELETE_WATCH;


					this.cbPopUpChannel.Controls[2].Enabled = false;


					this.cbPopUpChannel.Controls[6].Id = ID.EDIT_WATCHPROP;
					this.cbPopUpChannel.Controls[6].IconId = -1;


					this.cbPopUpChannel.Controls[3].Enabled = false;
					this.cbPopUpChannel.Controls[4].Enabled = false;
				}
				else if (e.item.Group.Tag.Equals(1))
				{
					this.cbPopUpChannel.Controls[1].Caption = "&New Channel";
					this.cbPopUpChannel.Controls[1].Id = ID.FILE_NEW_CHANNEL;

					this.cbPopUpChannel.Controls[5].Caption = "Delete Channel";
					this.cbPopUpChannel.Controls[5].Id = ID.EDIT_DELETE_CHANNEL;

					this.cbPopUpChannel.Controls[2].Enabled = true;

					this.cbPopUpChannel.Controls[6].Id = ID.EDIT_CHANNELPROP;

					this.cbPopUpChannel.Controls[3].Enabled = true;
					this.cbPopUpChannel.Controls[4].Enabled = true;


				}
				else if (e.item.Group.Tag.Equals(3))
				{
					this.cbPopUpChannel.Controls[1].Caption = "&New Archive";
					this.cbPopUpChannel.Controls[1].Id = ID.FILE_NEW_ARCHIVE;

					this.cbPopUpChannel.Controls[5].Caption = "Delete Archive";
					this.cbPopUpChannel.Controls[5].Id = ID.EDIT_DELETE_ARCHIVE;


					this.cbPopUpChannel.Controls[2].Enabled = false;

					this.cbPopUpChannel.Controls[6].Id = ID.EDIT_ARCHIVEPROP;
					this.cbPopUpChannel.Controls[6].IconId = -1;

					this.cbPopUpChannel.Controls[3].Enabled = false;
					this.cbPopUpChannel.Controls[4].Enabled = false;
				}

				// On a group header only position 1 (the New command) stays enabled.
				if (e.item.IsGroup())
				{
					this.cbPopUpChannel.Controls[2].Enabled = false;
					this.cbPopUpChannel.Controls[3].Enabled = false;
					this.cbPopUpChannel.Controls[4].Enabled = false;
					this.cbPopUpChannel.Controls[5].Enabled = false;
					this.cbPopUpChannel.Controls[6].Enabled = false;

				}


			}
			catch (Exception Ex)
			{
				Console.WriteLine(Ex.Message);
			}
			finally
			{
				this.cbPopUpChannel.ShowPopup(null, null, null);
			}
		}

		private void axTaskPaneliFetch_ItemClick(object sender, AxXtremeSuiteControls._DTaskPanelEvents_ItemClickEvent e)
		{
			try
			{
				FnChangeItem(e.item);
			}
			catch (Exception Ex)
			{
				MessageBox.Show(Ex.Message);
			}

			try
			{
				// Failures here are ignored, so they never block the item change that was already
				// made.
				FnSetWorkingSet(750000, 300000);
			}
			catch
			{
				//Warning Ignore
			}
		}

#endregion

		#region FilterToolbarEvents

		private void axCommandBarsFilter_Execute(object sender, AxXtremeCommandBars._DCommandBarsEvents_ExecuteEvent e)
		{
			// FILTER, FILTEROPTIONS and GOSEARCH share one path. Empty text returns early, which
			// leaves any current filter in place. FnMakeSearchReg runs before FnFilterText.
			strSearchString = cbComboFilter.Text.Trim();

			switch (e.control.Id)
			{
				case ID.FILTER:
				case ID.FILTEROPTIONS:
				case ID.GOSEARCH:
					if (strSearchString.Trim() == "")
					{
						return;
					}
					FnMakeSearchReg(strSearchString);
					FnFilterText(strSearchString);
					break;
			}

		}

#endregion



		private void FormMain_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			FnExitApplication();
		}

		private void FormMain_Load(object sender, System.EventArgs e)
		{
			FnResetSettings();
			this.Activate();
		}

		/// <summary>
		/// With strSystemTrayApp "m" or "a", minimising hides the form and shows a tray icon with a
		/// balloon instead. If setting the icon fails, the tray icon and balloon are still shown.
		/// </summary>
		private void FormMain_Resize(object sender, System.EventArgs e)
		{
			try
			{
				if (this.WindowState == FormWindowState.Minimized)
				{
					if (ClassOptions.strSystemTrayApp == "m" || ClassOptions.strSystemTrayApp == "a")
					{
						try
						{
							notifyIconiFetch.Icon = this.Icon;
						}
						catch
						{
							//Warning Ignore. Couldnt set Icon.
						}

						notifyIconiFetch.Visible = true;
						this.Visible = false;

						notifyIconiFetch.ShowBalloon("i-Fetch", "i-Fetch is running here.",
							JCMLib.NotifyIconEx.NotifyInfoFlags.NIIF_INFO, 5);
					}

				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
		}



#region AutoDiscoveryProcess

		/// <summary>
		/// strResult holds one feed link per line. Splitting on both '\n' and '\r' turns "a\r\nb"
		/// into "a", "", "b", and the empty pieces are skipped. The loop stops before the last
		/// piece, which is the empty remainder when the text ends with a line break.
		/// </summary>
		public void FnProcessFeeds(string strResult, string strUrl)
		{
			bool booModified = false;
			char[] cSeperator = {'\n', '\r'};

			string[] strArrFeeds = strResult.Split(cSeperator);

			if (!strUrl.StartsWith("http:") && !strUrl.StartsWith("https:"))
			{
				strUrl = "http://" + strUrl;
			}

			try
			{
				for (int i = 0; i < strArrFeeds.Length - 1; i++)
				{
					if (strArrFeeds[i] == "" || strArrFeeds[i] == null)
					{
						continue;
					}

					if (strArrFeeds[i].StartsWith("http:"))
					{
						FnAddToMenu(strArrFeeds[i], ref booModified);
					}
					else
					{
						strArrFeeds[i] = new Uri(new Uri(strUrl), strArrFeeds[i]).AbsoluteUri;
						FnAddToMenu(strArrFeeds[i], ref booModified);
					}


				}

                // More than two items means at least one feed besides the fixed Clear entry and
                // separator.
                if(contextMenuAutoDiscover.MenuItems.Count > 2)
                {
                    pictureBoxAutoDiscover.Visible = true;
                }

				if (booModified && ClassOptions.booAutoAlert)
				{
					FnShowPopupAutodiscovery();
				}

			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
			}

			// The two fixed entries are subtracted; five menu items give "3 feeds discovered."
			statusBarPanelAutoDiscover.ToolTipText = (contextMenuAutoDiscover.MenuItems.Count - 2) + " feeds discovered. ";
		}


        /// <summary>
        /// Deduplicates by exact text. booAdded is only ever set to true, so across several calls
        /// the caller's flag records whether any new feed was added. Each new item is wired to
        /// menuItemFeed_click.
        /// </summary>
        private void FnAddToMenu(string strFeed, ref bool booAdded)
        {
            bool booUnique = true;
            foreach (MenuItem menuItemFeed in contextMenuAutoDiscover.MenuItems)
            {
                if (menuItemFeed.Text == strFeed)
                {
                    booUnique = false;
                    break;
                }
            }

            if (booUnique)
            {
                contextMenuAutoDiscover.MenuItems.Add(strFeed);
				contextMenuAutoDiscover.MenuItems[contextMenuAutoDiscover.MenuItems.Count-1].Click += new System.EventHandler(menuItemFeed_click);
                booAdded = true;
            }
        }

        /// <summary>
        /// Resets the menu to the two fixed entries that FnProcessFeeds and the Tools popup count
        /// on: the Clear item, wired to menuItemClearFeed_click, then the "-" separator. The
        /// indicator picture is hidden until feeds are found again.
        /// </summary>
        private void FnClearContextMenu()
        {
            try
            {
                contextMenuAutoDiscover.MenuItems.Clear();

				contextMenuAutoDiscover.MenuItems.Add("Clear All Discovered Feeds");
				contextMenuAutoDiscover.MenuItems[contextMenuAutoDiscover.MenuItems.Count-1].Click += new System.EventHandler(menuItemClearFeed_click);
				
				contextMenuAutoDiscover.MenuItems.Add("-");

                pictureBoxAutoDiscover.Visible = false;

            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        private void FnInvokeNewChannel(string str)
        {
            try
            {
                // The Clear caption is matched by text, the same text the Tools popup gives its
                // Clear button.
                if (str == "Clear All Discovered Feeds")
                {
                    FnClearContextMenu();
                    return;
                }

                // The URL is placed on the clipboard before the new-channel dialog opens.
                Clipboard.SetDataObject(str);
                FnCreateNewChannel();

            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        private void menuItemFeed_click(object sender, System.EventArgs e)
        {

            try
            {
                string str;

                str = ((MenuItem)sender).Text;
                Clipboard.SetDataObject(str);
                FnCreateNewChannel();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

        }

#endregion

#region Taskpane

		/// <summary>
		/// cbControl's 8th control is the archive submenu, and the caller must empty it first.
		/// Archive i gets Id 1000 + i, so the third archive is 1003. A grouped "Create New Archive"
		/// button always comes last.
		/// </summary>
		private void FnPopulateArchiveMenu(XtremeCommandBars.CommandBarControl cbControl)
		{
			try
			{

				XtremeCommandBars.CommandBarPopup barPopupMain = (XtremeCommandBars.CommandBarPopup) cbControl.Controls[8];
				barPopupMain.IconId = 300;
			
				XtremeCommandBars.CommandBarButton barButton = null;
			
				for (int i = 1; i <= tpgArchive.Items.Count; i++)
				{
				
					barButton = (XtremeCommandBars.CommandBarButton) barPopupMain.CommandBar.Controls.Add(XtremeCommandBars.XTPControlType.xtpControlButton, 1000 + i, tpgArchive.Items[i].Caption, null, null);

					barButton = null;
					
				}

				barButton = (XtremeCommandBars.CommandBarButton) barPopupMain.CommandBar.Controls.Add(XtremeCommandBars.XTPControlType.xtpControlButton, ID.FILE_NEW_ARCHIVE, "Create New Archive", null, null);
                barButton.BeginGroup = true; 

			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
			}

		}

		/// <summary>
		/// strType "Archive" fills the archive group; any other value fills the watch group.
		/// Nothing happens when the file is missing. The group is cleared before loading, so a file
		/// that fails to parse leaves it empty.
		/// </summary>
		private void FnPopulateArchiveWatch(string strPath, string strType)
		{
			if (System.IO.File.Exists(strPath))
			{

				if (strType == "Archive")
				{
					this.tpgArchive.Group.Items.Clear();
				}
				else
				{
					this.tpgWatch.Group.Items.Clear();
				}

				XmlDocument xDoc = new XmlDocument();
				xDoc.XmlResolver = null;

				try
				{
					xDoc.Load(strPath);
				}
				catch (Exception e)
				{
					xDoc = null;
					Console.WriteLine(e.Message);
					return;
				}

				try
				{

					XmlNodeList xNodeList;

					// "//channel//title" matches every title anywhere below any channel element,
					// including nested ones.
					xNodeList = xDoc.DocumentElement.SelectNodes("//channel//title");

					foreach (XmlElement xNode in xNodeList)
						{
							if (strType == "Archive")
							{
								this.tpgArchive.Items.Add(0, ClassFileName.FnIncludeSingleCode(xNode.InnerText), XtremeSuiteControls.XTPTaskPanelItemType.xtpTaskItemTypeLink, (short) 6);
							}
							else
							{
								this.tpgWatch.Items.Add(0, ClassFileName.FnIncludeSingleCode(xNode.InnerText), XtremeSuiteControls.XTPTaskPanelItemType.xtpTaskItemTypeLink, (short) 5);
							}
						}

					xNodeList = null;

				}
				catch (Exception e)
				{
					Console.WriteLine(e.Message);
				}
				finally
				{
					xDoc = null;
				}
			}

		}

		/// <summary>
		/// Rebuilds the channel list and arrListInterval from strGroupPath\summary.xml, reading
		/// each channel's children by position: 0 is the title, 1 goes to FnAddChannelToBar, 3
		/// carries the frequency attributes and 5 a date. If loading fails, the method returns with
		/// the panel empty and arrListInterval unchanged.
		/// </summary>
		private void FnPopulateChannels(bool booStartTimer)
		{
			try
			{
				this.tpgChannel.Group.Items.Clear();

				XmlDocument xDoc = new XmlDocument();
				xDoc.XmlResolver = null;


				try
				{
					xDoc.Load(strGroupPath + @"\summary.xml");
				}
				catch (Exception e)
				{
					xDoc = null;
					Console.WriteLine(e.Message);
					return;
				}

				try
				{

					XmlNodeList xNodeList;

					xNodeList = xDoc.DocumentElement.SelectNodes("//channel");

                                    int intItemNo = 0;
                                    arrListInterval = null;
                                    arrListInterval = new ArrayList();

					foreach (XmlElement xNode in xNodeList)
						{
						// Item Id = 1500 + group ListIndex * 20 + 1-based position. For ListIndex
						// 2 and the third channel that gives 1500 + 40 + 3 = 1543.
						FnAddChannelToBar(ClassFileName.FnIncludeSingleCode(xNode.ChildNodes[0].InnerText), 1500 + (cbComboGroup.ListIndex * 20) + intItemNo + 1, xNode.ChildNodes[1].InnerText);

												DateTime dt;

							try
							{
								dt = Convert.ToDateTime(xNode.ChildNodes[5].InnerText);
							}
							catch
							{
								// An unparseable date falls back to 1 January 1900.
								dt = new DateTime(1900, 1, 1);
							}

							try
							{
								// A channel without valid frequency attributes is still shown but
								// left out of arrListInterval. intItemNo still advances, so stored
								// positions keep matching the panel order.
								arrListInterval.Add(new ClassInterval(ClassFileName.FnIncludeSingleCode(xNode.ChildNodes[0].InnerText), strGroupName, Convert.ToInt32(xNode.ChildNodes[3].Attributes["frequency"].Value), xNode.ChildNodes[3].Attributes["frequencyType"].Value, dt, intItemNo + 1));
							}
							catch 
							{
								//Warning Ignore. 
							}

                                            intItemNo++;
						}

					xNodeList = null;

				}
				catch (Exception e)
				{
					Console.WriteLine(e.Message);
				}
				finally
				{
					xDoc = null;
				}
				// Only when booStartTimer is set; FnCreateNewChannel and FnDeleteChannel pass
				// false.
				if (booStartTimer)
				{
					this.FnUpdateInterval();
				}
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
			}
		}

#endregion

#region Group
		/// <summary>
		/// Each subdirectory of ClassInit.strGroupPath is one group, shown through
		/// FnDecryptFileName. The combo is cleared only after the directory listing succeeds. A bad
		/// folder is logged and the remaining ones are still added.
		/// </summary>
		private void FnPopulateGroups()
		{

			try
			{

				string[] strArrFolders = Directory.GetDirectories(ClassInit.strGroupPath);

				cbComboGroup.Clear();
				for (int i = 0; i < strArrFolders.Length; i++)
				{
					try
					{
						DirectoryInfo dirTemp = new DirectoryInfo(strArrFolders[i]);
						cbComboGroup.AddItem(ClassFileName.FnDecryptFileName(dirTemp.Name), null);
						dirTemp = null;
					}
					catch (Exception e)
					{
						Console.WriteLine(e.Message);
					}

				}


			}
			catch
			{
				MessageBox.Show("Could not populate the groups !", "i-Fetch", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

		}


#endregion

#region ExternalData

		/// <summary>
		/// Appends one row per node to dsChannel.Tables[0]: column 0 is set to 0, and columns 1–7
		/// take child nodes 1–7 (child 0 is not copied). A node with too few children makes Item
		/// return null, and that row is skipped. Outer errors are rethrown with only the message.
		/// </summary>
		private void FnPopulateDataSet(XmlNodeList xNodeList)
		{

			try
			{
				foreach (XmlNode xNode in xNodeList)
				{
					try
					{
						System.Data.DataRow NewRow;

						NewRow = dsChannel.Tables[0].NewRow();

						NewRow[0] = 0;


						NewRow[1] = xNode.ChildNodes.Item(1).InnerText;
						NewRow[2] = xNode.ChildNodes.Item(2).InnerText;
						NewRow[3] = xNode.ChildNodes.Item(3).InnerText;
						NewRow[4] = xNode.ChildNodes.Item(4).InnerText;
						NewRow[5] = xNode.ChildNodes.Item(5).InnerText;
						NewRow[6] = xNode.ChildNodes.Item(6).InnerText;
						NewRow[7] = xNode.ChildNodes.Item(7).InnerText;

						dsChannel.Tables[0].Rows.Add(NewRow);
					}
					catch (Exception e)
					{
						Console.WriteLine(e.Message);
					}

				}

			}
			catch (Exception e)
			{
				throw new Exception(e.Message);
			}
		}

#endregion


        /// <summary>
        /// The current group text is saved before the import and restored after FnPopulateGroups
        /// refills the combo.
        /// </summary>
        private void FnImportOpml()
        {
            Cursor.Current = Cursors.WaitCursor;

            FormOpml frm = new FormOpml();


            try
            {
                string strComboGroupText = cbComboGroup.Text;

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    FnPopulateGroups();
                    cbComboGroup.Text = strComboGroupText;
                }

            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }

            frm.Dispose();
            frm = null;

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// booSingleGroup exports the current group by strGroupName and strGroupPath; otherwise
        /// every group goes to the chosen file. Any export failure shows one message.
        /// </summary>
        private void FnExportGroupToOpml(bool booSingleGroup)
        {

            saveFileDialogOpml.Filter = "Opml File|*.opml";
            Cursor.Current = Cursors.WaitCursor;

            if (saveFileDialogOpml.ShowDialog() == DialogResult.OK)
            {
                ClassOpml opml = new ClassOpml();
                try
                {
                            if (booSingleGroup)
                        {
                            opml.FnExportGroupToOpml(strGroupName, strGroupPath, saveFileDialogOpml.FileName);
                        }
                        else
                        {
                            opml.FnExportAllGroupToOpml(saveFileDialogOpml.FileName);
                        }
                }
                catch
                {
                    MessageBox.Show("Could not export to Opml file ! ", "i-Fetch", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                opml = null;

            }

            Cursor.Current = Cursors.Default;
        }

		#region Views

		private void FnShowChannel(bool booCheck)
		{
			panelLeft.Visible = booCheck;
		}

		private void FnShowFilter(bool booCheck)
		{
			panelFilter.Visible = booCheck;
		}

		private void FnShowDescription(bool booShow)
		{
			axReportControliFetch.PreviewMode = booShow;
		}

		/// <summary>
		/// Hides the tree and filter panel with its splitter, then relays out by orientation:
		/// FnAdjustWhenBottom when booBrowserHori is set, FnAdjustWhenRight otherwise.
		/// </summary>
		private void FnMaxBrowse(bool booCheck)
		{
			try
			{
				panelTreeFilter.Visible = !booCheck;
				splitterHori.Visible = !booCheck;

				if (booBrowserHori)
				{
					FnAdjustWhenBottom(splitterLeft.Left);
				}
				else
				{
					FnAdjustWhenRight(splitterLeft.Left);
				}

			}
			catch
			{
				//Warning Ignore
			}
		}

		/// <summary>
		/// Hiding the browser lets the tree panel fill the area. Showing it again docks the tree
		/// Top or Left, with a 4-pixel splitter, according to booBrowserHori.
		/// </summary>
		private void FnBrowseHide(bool booCheck)
		{
			try
			{
				panelIE.Visible = !booCheck;
				splitterHori.Visible = !booCheck;

				if (booCheck)
				{
					panelTreeFilter.Dock = DockStyle.Fill;
					FnAdjustWhenBottom(splitterLeft.Left);
				}
				else
				{
					if (booBrowserHori)
					{
						panelTreeFilter.Dock = DockStyle.Top;
						splitterHori.Height = 4;
						FnAdjustWhenBottom(splitterLeft.Left);
					}
					else
					{
						panelTreeFilter.Dock = DockStyle.Left;
						splitterHori.Width = 4;
						FnAdjustWhenRight(splitterLeft.Left);
					}
				}
			}

			catch
			{
				//Warning Ignore
			}
		}


		/// <summary>
		/// Maps a column menu Id to a report column index. The flag column also sets the preview
		/// indent to 55 when shown and 30 when hidden, then redraws. VIEW_COLUMNS_READ changes
		/// nothing.
		/// </summary>
		private void FnShowColumns(int intID, bool booCheck)
		{
			
			switch (intID)
			{
				case ID.VIEW_COLUMNS_PUBLISHED:
					axReportControliFetch.Columns.get_Column(4).Visible = booCheck;
					break;
				case ID.VIEW_COLUMNS_FLAG:

					if (booCheck)
					{
						axReportControliFetch.PaintManager.SetPreviewIndent(55, 0, 10, 0);
					}
					else
					{
						axReportControliFetch.PaintManager.SetPreviewIndent(30, 0, 10, 0);
					}

					axReportControliFetch.Redraw();
					axReportControliFetch.Columns.get_Column(1).Visible = booCheck;
					break;

				case ID.VIEW_COLUMNS_AUTHOR:
					axReportControliFetch.Columns.get_Column(5).Visible = booCheck;
					break;
				case ID.VIEW_COLUMNS_SOURCE:
					axReportControliFetch.Columns.get_Column(6).Visible = booCheck;
					break;
				case ID.VIEW_COLUMNS_CATEGORY:
					axReportControliFetch.Columns.get_Column(7).Visible = booCheck;
					break;
				case ID.VIEW_COLUMNS_READ:
					break;
			}

		}

		/// <summary>
		/// Only group rows are expanded or collapsed; article rows are left as they are.
		/// </summary>
		private void FnExpandCollapse(bool booExColl)
		{

			XtremeReportControl.ReportRow Row;
			try
			{
				for (int i = 0; i < axReportControliFetch.Rows.Count; i++)
				{
					Row = axReportControliFetch.Rows.get_Row(i);

					if (Row.GroupRow)
					{
						Row.Expanded = booExColl;
					}

				}
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
			}
			finally
			{

				Row = null;
			}
		}


		#endregion

	}
}
