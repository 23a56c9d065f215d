/*
 * Fills the main window's article list from the .ifh XML file of the selected channel, watch or
 * archive, and edits that file when the user flags articles, marks them read or copies them.
 * FnChangeItem loads the file into the shared DataSet dsChannel and passes its article and status
 * tables to FnTreeListPopulate, which builds one report record per article and then applies the
 * grouping chosen in cbComboGroupBy. FnToggleFlagRead and FnCopyToArchive find the XML item behind
 * each selected row by its title and link. The selection fields set by FnChangeItem tell the other
 * methods which file to open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Xml;
using XtremeSuiteControls;
using XtremeReportControl;
using XtremeCommandBars;
using NotifyTooltip;

namespace i_Fetch
{
	public partial class FormMain : System.Windows.Forms.Form
	{
		#region FnChangeItem
		/// <summary>
		/// The Tag of the clicked item's group picks the source: "1" is a channel in strGroupPath,
		/// "2" a watch in ClassInit.strWatchPath and "3" an archive in ClassInit.strArchivePath.
		/// Only one of the three name fields is left non-empty, and FnToggleFlagRead and
		/// FnCleanupWizard rely on that.
		/// </summary>
		private void FnChangeItem(TaskPanelGroupItem item)
		{
			// The counters and the search string are reset before any branch, so a missing file
			// still leaves them at zero and empty.
			intTotalDisplayedArticles = 0;
			intTotalHiddenArticles = 0;
			strSearchString = "";

			try
			{
				switch(item.Group.Tag.ToString())
				{ 
					case "1":

						intChannelIndex = item.Index;
						strChannelName = item.Caption;
						strWatchName = strArchiveName = "";
						strSelectType = eSelectType.Channel.ToString();

						FnUnBoldItems();
						item.Bold = true;
						item.Selected = true;

						string strEncryptedChannelName = ClassFileName.FnEncryptFileName(strChannelName);

						try
						{
							// A missing file empties the list and shows a blank page; the early
							// return leaves dsChannel holding the previous selection's data.
							if(!File.Exists(strGroupPath + @"\" + strEncryptedChannelName + ".ifh"))
							{
								this.axReportControliFetch.Records.DeleteAll();
								this.axReportControliFetch.Populate();
								this.FnNavigate("about:blank");
								return;
							}
						
							// dsChannel is also read by FnCopyToArchive, so it is replaced only
							// after the file is known to exist.
							if(dsChannel != null)
							{
								dsChannel.Dispose();
							}
						
							dsChannel = null;
						
							dsChannel = new DataSet("channels");
							dsChannel.ReadXml(strGroupPath + @"\" + strEncryptedChannelName + ".ifh");

							// Index 3 is the article table and index 4 the status table passed to
							// FnTreeListPopulate; a file read into fewer tables clears the view
							// instead.
							if(dsChannel.Tables.Count > 3)
							{
								this.FnTreeListPopulate(dsChannel.Tables[3].DefaultView, dsChannel.Tables[4].DefaultView);
								
								// A channel gets a full preview page in preview.htm: the header,
								// the channel text from table 1, the image from table 2 only when
								// one of its first three fields is not blank, then every article.
								ClassHtmlWriter classHtmlWriter = new ClassHtmlWriter(ClassInit.strMiscPath + @"\" + "preview.htm");
								classHtmlWriter.FnWriteHeader();
								classHtmlWriter.FnWriteInnerText(dsChannel.Tables[1].Rows[0]);
								
								if(dsChannel.Tables[2].Rows[0][0].ToString().Trim() != "" || 
									dsChannel.Tables[2].Rows[0][1].ToString().Trim() != "" || 
									dsChannel.Tables[2].Rows[0][2].ToString().Trim() != "")
								{
									classHtmlWriter.FnWriteImage(dsChannel.Tables[2].Rows[0]);
								}

								classHtmlWriter.FnWriteDataAll(dsChannel.Tables[3].DefaultView);
								classHtmlWriter.FnWriteFooter();

								classHtmlWriter = null;

								this.FnNavigate(ClassInit.strMiscPath + @"\" + "preview.htm");
							}
							else
							{
								FnClearControl();
							}

						}
						catch(Exception ex)
						{
							Console.WriteLine(ex.Message);
							FnClearControl();
						}
						
						break;

					case "2":

						intWatchIndex = item.Index;
						strWatchName = item.Caption;
						strArchiveName = strChannelName = "";
						strSelectType = eSelectType.Watch.ToString();

						FnUnBoldItems();
						item.Bold = true;
						item.Selected = true;

						string strEncryptedWatchName = ClassFileName.FnEncryptFileName(strWatchName);
						
						try
						{
							if(!File.Exists(ClassInit.strWatchPath + @"\" + strEncryptedWatchName + ".ifh"))
							{
								this.axReportControliFetch.Records.DeleteAll();
								this.axReportControliFetch.Populate();
								this.FnNavigate("about:blank");
								return;
							}
						
							if(dsChannel != null)
							{
								dsChannel.Dispose();
							}
						
							dsChannel = null;
						
							dsChannel = new DataSet("channels");
							dsChannel.ReadXml(ClassInit.strWatchPath + @"\" + strEncryptedWatchName + ".ifh");

							// Unlike the channel branch, the page here is built from the article
							// view alone by FnGenerateHtmlPage.
							if(dsChannel.Tables.Count > 3)
							{
								this.FnTreeListPopulate(dsChannel.Tables[3].DefaultView, dsChannel.Tables[4].DefaultView);
								this.FnGenerateHtmlPage(dsChannel.Tables[3].DefaultView);
							}
							else
							{
								FnClearControl();
							}
						}
						catch(Exception ex)
						{
							Console.WriteLine(ex.Message);
							FnClearControl();
						}
						break;

					case "3":
						
					
						intArchiveIndex = item.Index;
						strArchiveName = item.Caption;
						strChannelName = strWatchName = "";
						strSelectType = eSelectType.Archive.ToString();

						FnUnBoldItems();
						item.Bold = true;
						item.Selected = true;

						string strEncryptedArchiveName = ClassFileName.FnEncryptFileName(strArchiveName);
						
						try
						{
							if(!File.Exists(ClassInit.strArchivePath + @"\" + strEncryptedArchiveName + ".ifh"))
							{
								this.axReportControliFetch.Records.DeleteAll();
								this.axReportControliFetch.Populate();
								this.FnNavigate("about:blank");
								return;
							}
						
							if(dsChannel != null)
							{
								dsChannel.Dispose();
							}
						
							dsChannel = null;
						
							dsChannel = new DataSet("channels");
							dsChannel.ReadXml(ClassInit.strArchivePath + @"\" + strEncryptedArchiveName + ".ifh");

							if(dsChannel.Tables.Count > 3)
							{
								this.FnTreeListPopulate(dsChannel.Tables[3].DefaultView, dsChannel.Tables[4].DefaultView);
								this.FnGenerateHtmlPage(dsChannel.Tables[3].DefaultView);
							}
							else
							{
								FnClearControl();
							}
						}
						catch(Exception ex)
						{
							Console.WriteLine(ex.Message);
							FnClearControl();
						}
						break;
				}
			}
			catch(Exception ex)
			{
				// Errors outside the per-branch try, such as a null group Tag, reach the user as a
				// message box.
				MessageBox.Show(ex.Message);
			}
		}
		#endregion

		#region FnTreeListPopulate
		/// <summary>
		/// Rebuilds every report record from dtV and pairs row i of dtV with row i of dtVFlags by
		/// position, so both views must list the articles in the same order. In dtVFlags, column 0
		/// is read and column 1 is flag, with "1" meaning set; a null dtVFlags shows every article
		/// as unflagged and unread.
		/// </summary>
		private void FnTreeListPopulate(DataView dtV, DataView dtVFlags)
		{
			ClassDisplayDate classDisplayDate = new ClassDisplayDate();
			
			try
			{
				this.axReportControliFetch.Records.DeleteAll();

				ReportRecord record;
				ReportRecordItem item;
				string strDate = "";

				for(int i = 0; i < dtV.Count; i ++)
				{
					try
					{
						strDate = "";

						record = this.axReportControliFetch.Records.Add();
						// Article columns used here: 1 is the title, 2 the link (kept in Tag to
						// find the XML item again), 3 the date, 4 the description shown as preview
						// text with HTML removed, and 5 to 7 are copied as trailing columns.
						record.PreviewText = ClassFileName.FnRemoveHTML(dtV[i][4].ToString());

						record.Tag = dtV[i][2];
						// Other methods address record items by index: 1 is flag, 2 is read, 3 is
						// title and 4 is date, while item 0 is an empty first column.
						item = record.AddItem("");

						if(dtVFlags != null)
						{
							if(dtVFlags[i][1].ToString() == "1")
							{
								item = record.AddItem("flag");
								item.Icon = (int)eIcon.iFetchIconFlag;
								item.GroupCaption = "Flagged";
							}
							else
							{
								item = record.AddItem("unflag");
								item.Icon = (int)eIcon.iFetchIconUnflag;
								item.GroupCaption = "UnFlagged";
							}
						}
						else
						{
							item = record.AddItem("unflag");
							item.Icon = (int)eIcon.iFetchIconUnflag;
							item.GroupCaption = "UnFlagged";
						}

						if(dtVFlags != null)
						{
							if(dtVFlags[i][0].ToString() == "1")
							{
								item = record.AddItem("read");
								item.Icon = (int)eIcon.iFetchIconRead;
								item.GroupCaption = "Read";
							}
							else
							{
								item = record.AddItem("unread");
								item.Icon = (int)eIcon.iFetchIconUnread;
								item.GroupCaption = "UnRead";
							}
						}
						else
						{
							item = record.AddItem("unread");
							item.Icon = (int)eIcon.iFetchIconUnread;
							item.GroupCaption = "UnRead";
						}

						// Unread titles are bold, and FnReadUnread tests this bold state to
						// recognise an unread row.
						item = record.AddItem(ClassFileName.FnIncludeSingleCode(dtV[i][1].ToString()));
						
						if(dtVFlags != null)
						{
							if(dtVFlags[i][0].ToString() == "1")
							{
								item.Bold = false;
							}
							else
							{
								item.Bold = true;
							}
						}
						else
						{
							item.Bold = true;
						}

						if(dtVFlags != null)
						{
							if(dtVFlags[i][1].ToString() == "1")
							{
								// Flagged titles get color 255; FnToggleFlagRead sets the same
								// value on flag and 0 on unflag.
								item.ForeColor = 255;
							}
						}

						item = record.AddItem("");

						try
						{
							// A date that parses is stored as a DateTime so the control formats
							// it, and the FnGetDateWeek label, such as Today, sets the date group;
							// a date that does not parse keeps its raw text and gets no date
							// group.
							item.Value = Convert.ToDateTime(dtV[i][3]);
							item.Format = "%m/%d/%Y %I:%M %p";
							strDate = classDisplayDate.FnGetDateWeek(Convert.ToDateTime(dtV[i][3]));
							this.FnReportDateCaption(strDate, item);
						}
						catch
						{
							item.Value = dtV[i][3].ToString();
						}


						item = record.AddItem(dtV[i][5].ToString().Trim());
						item = record.AddItem(dtV[i][6].ToString().Trim());
						item = record.AddItem(dtV[i][7].ToString().Trim());

	
						item = null;
						record = null;
						
						// Only rows that got through without an exception are counted.
						this.intTotalDisplayedArticles = this.intTotalDisplayedArticles + 1;
						
					}
					catch(Exception ex)
					{
						Console.WriteLine(ex.Message);
					}
				}
				
				// Grouping and Populate run once, after all records are added, and then the expand
				// state and the hide filter are applied again.
				FnChangeGroupBy();
			}
			catch(Exception ex)
			{
				Console.WriteLine(ex.Message);
			}

			this.axReportControliFetch.Populate();
		
			classDisplayDate = null;

			this.FnExpandCollapse(this.booExpanded);
			this.FnHideUnflaggedRead();
		}
		#endregion

		#region FnChangeGroupBy
		/// <summary>
		/// Clears the grouping and adds at most one report column, chosen by the combo's list
		/// index; indexes 0 and 1 leave the list ungrouped.
		/// </summary>
		private void FnChangeGroupBy()
		{
			try
			{
				this.axReportControliFetch.GroupsOrder.DeleteAll();
				
				switch(cbComboGroupBy.ListIndex.ToString())
				{
					case "0":

						break;

					case "1":

						break;

					case "2":
						this.axReportControliFetch.GroupsOrder.Add(this.axReportControliFetch.Columns.get_Column(5));
						break;

					case "3":
						this.axReportControliFetch.GroupsOrder.Add(this.axReportControliFetch.Columns.get_Column(7));
						break;

					case "4":
						this.axReportControliFetch.GroupsOrder.Add(this.axReportControliFetch.Columns.get_Column(4));
						break;

					case "5":
						this.axReportControliFetch.GroupsOrder.Add(this.axReportControliFetch.Columns.get_Column(6));
						break;

					case "6":
						this.axReportControliFetch.GroupsOrder.Add(this.axReportControliFetch.Columns.get_Column(1));
						break;

					case "7":
						this.axReportControliFetch.GroupsOrder.Add(this.axReportControliFetch.Columns.get_Column(3));
						break;

					case "8":
						this.axReportControliFetch.GroupsOrder.Add(this.axReportControliFetch.Columns.get_Column(2));
						break;
				}

				this.axReportControliFetch.Populate();

				this.FnExpandCollapse(this.booExpanded);
			}
			catch(Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
		}
		#endregion

		#region FnReportDateCaption

		/// <summary>
		/// Maps a label from ClassDisplayDate.FnGetDateWeek to a group caption and priority, where
		/// a higher priority is more recent: Today is 11 and Older is 0. A label not listed leaves
		/// the item unchanged.
		/// </summary>
		private void FnReportDateCaption(string strDate, ReportRecordItem repRecordItem)
		{
			try
			{
				switch(strDate)
				{
					case "Today":
						repRecordItem.GroupCaption = "Date: Today";
						repRecordItem.GroupPriority = 11;
						break;

					case "Yesterday":
						repRecordItem.GroupCaption = "Date: Yesterday";
						repRecordItem.GroupPriority = 10;
						break;

					case "Monday":
						repRecordItem.GroupCaption = "Date: Monday";
						repRecordItem.GroupPriority = 9;
						break;

					case "Tuesday":
						repRecordItem.GroupCaption = "Date: Tuesday";
						repRecordItem.GroupPriority = 8;
						break;

					case "Wednesday":
						repRecordItem.GroupCaption = "Date: Wednesday";
						repRecordItem.GroupPriority = 7;
						break;

					case "Thursday":
						repRecordItem.GroupCaption = "Date: Thursday";
						repRecordItem.GroupPriority = 6;
						break;

					case "Friday":
						repRecordItem.GroupCaption = "Date: Friday";
						repRecordItem.GroupPriority = 5;
						break;

					case "Saturday":
						repRecordItem.GroupCaption = "Date: Saturday";
						repRecordItem.GroupPriority = 4;
						break;

					case "Last Week":
						repRecordItem.GroupCaption = "Date: Last Week";
						repRecordItem.GroupPriority = 3;
						break;

					case "This Month":
						repRecordItem.GroupCaption = "Date: This Month";
						repRecordItem.GroupPriority = 2;
						break;

					case "Last Month":
						repRecordItem.GroupCaption = "Date: Last Month";
						repRecordItem.GroupPriority = 1;
						break;

					case "Older":
						repRecordItem.GroupCaption = "Date: Older";
						repRecordItem.GroupPriority = 0;
						break;

				}


			}
			catch(Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
		}

		#endregion

		#region FnToggleFlagRead
		/// <summary>
		/// Toggles the flag state (strType "flag") or the read state (strType "read") of each
		/// selected article row, both in the list and in the .ifh file of the current selection.
		/// Group rows are skipped, and a row whose title and link match no XML item is left as it
		/// is.
		/// </summary>
		private void FnToggleFlagRead(string strType)
		{
			try
			{
				ReportRecord record;
				XmlDocument xmlDocument = new XmlDocument();

				string strFilePath = null;

				switch(strSelectType)
				{
					case "Channel":
						strFilePath = strGroupPath + @"\" + ClassFileName.FnEncryptFileName(strChannelName) + ".ifh";;
						break;

					case "Watch":
						strFilePath = ClassInit.strWatchPath + @"\" + ClassFileName.FnEncryptFileName(strWatchName) + ".ifh";;
						break;

					case "Archive":
						strFilePath = ClassInit.strArchivePath + @"\" + ClassFileName.FnEncryptFileName(strArchiveName) + ".ifh";;
						break;
				}
	
				// When strSelectType matches no case, strFilePath stays null, so this Load fails
				// and the method returns with nothing changed.
				try
				{
					xmlDocument.Load(strFilePath);
				}
				catch(Exception ex)
				{
					xmlDocument = null;
					Console.WriteLine(ex.Message);

					return;
				}

				int i = 0;

				XmlNode node;

				for(i = 0; i < this.axReportControliFetch.SelectedRows.Count; i ++)
				{
					if(!this.axReportControliFetch.SelectedRows.get_Row(i).GroupRow)
					{
						record = this.axReportControliFetch.SelectedRows.get_Row(i).Record;

						// The first child of the matched item is used as the status element: its
						// attribute 0 is read and its attribute 1 is flag.
						node = xmlDocument.SelectSingleNode("//channel//item[title=" + FnXPathLiteral(ClassFileName.FnRemoveSingleCode(record[3].Value.ToString())) + " and link=" + FnXPathLiteral(Convert.ToString(record.Tag)) + "]");

						if(node != null)
						{
							if(strType == "flag")
							{
								// Any value other than "0" counts as set, so toggling it writes
								// "0".
								if(node.ChildNodes.Item(0).Attributes.Item(1).Value == "0")
								{
									node.ChildNodes.Item(0).Attributes.Item(1).Value = "1";

									record[3].ForeColor = 255;
									record[1].Icon = (int)eIcon.iFetchIconFlag;
									record[1].GroupCaption = "Flagged";
									record[1].Value = "flag";
								}
								else
								{
									node.ChildNodes.Item(0).Attributes.Item(1).Value = "0";

									record[3].ForeColor = 0;
									record[1].Icon = (int)eIcon.iFetchIconUnflag;
									record[1].GroupCaption = "UnFlagged";
									record[1].Value = "unflag";

								}
							}
							else if(strType == "read")
							{
								// timerRead is stopped before a read toggle and is not restarted
								// here.
								timerRead.Stop();

								if(node.ChildNodes.Item(0).Attributes.Item(0).Value == "0")
								{
									node.ChildNodes.Item(0).Attributes.Item(0).Value = "1";
									
									record[3].Bold = false;
									record[2].Icon = (int)eIcon.iFetchIconRead;
									record[2].GroupCaption = "Read";
									record[2].Value = "read";
								}
								else
								{
									node.ChildNodes.Item(0).Attributes.Item(0).Value = "0";
									
									record[3].Bold = true;
									record[2].Icon = (int)eIcon.iFetchIconUnread;
									record[2].GroupCaption = "UnRead";
									record[2].Value = "unread";
								}
							}
						}
					}
				}
				
				// Regrouping is needed only while the list is grouped by read or flag state,
				// because a toggle moves the row into another group.
				if(cbComboGroupBy.ListIndex == (int)eGroupBy.GroupByRead || cbComboGroupBy.ListIndex == (int)eGroupBy.GroupByFlagged)
				{
					this.FnChangeGroupBy();
				}
				
				this.axReportControliFetch.Redraw();
				xmlDocument.Save(strFilePath);
			}
			catch(Exception ex)
			{
				Console.WriteLine(ex.Message);
			}

		}
		#endregion
		
		#region FnCopyToArchive
		/// <summary>
		/// Copies the selected articles into the archive at tpgArchive index intID, adding each one
		/// only when the archive has no item with the same title and link. Rows come from
		/// dsChannel: table 3, or table 0 while a search string is set.
		/// </summary>
		private void FnCopyToArchive(int intID)
		{
			ReportRecord record;
			XmlDocument xmlDocument = new XmlDocument();
		
			int i = 0;
			
			try
			{
				DataView dataView;

				if(strSearchString == "")
				{
					dataView = new DataView(dsChannel.Tables[3]);
				}
				else
				{
					dataView = new DataView(dsChannel.Tables[0]);
				}

				TaskPanelGroupItem tpgi = tpgArchive.Items[intID];
				string strFilePath = ClassInit.strArchivePath + @"\" + ClassFileName.FnEncryptFileName(tpgi.Caption) + ".ifh";

				try
				{
					xmlDocument.Load(strFilePath);
				}
				catch
				{
					// A load failure goes to the outer catch, which shows the error box and writes
					// nothing.
					throw;
				}

				for(i = 0; i < this.axReportControliFetch.SelectedRows.Count; i ++)
				{
					if(!this.axReportControliFetch.SelectedRows.get_Row(i).GroupRow)
					{
						try
						{						
							record = this.axReportControliFetch.SelectedRows.get_Row(i).Record;

							// FnFilterLiteral doubles single quotes for RowFilter syntax, so a
							// title O'Brien becomes 'O''Brien'.
							dataView.RowFilter = "title='" + FnFilterLiteral(ClassFileName.FnRemoveSingleCode(record[3].Value.ToString())) + "' and link='" + FnFilterLiteral(Convert.ToString(record.Tag)) + "' ";

							if(dataView.Count > 0)
							{
								XmlNode title = xmlDocument.SelectSingleNode("//channel//item[title = " + FnXPathLiteral(Convert.ToString(dataView[0][1])) + " and link = " + FnXPathLiteral(Convert.ToString(dataView[0][2])) + "]"); 
								XmlNode link = xmlDocument.SelectSingleNode("//channel//item[link = " + FnXPathLiteral(Convert.ToString(dataView[0][2])) + "]");
							
								// An item that matches the title and link also matches the link,
								// so the article is written whenever no archive item has both the
								// same title and the same link.
								if(title == null || link == null)
								{
									classWriteXml.FnWriteArticleInArchive(xmlDocument, dataView[0].Row);
								}
							}
						}
						catch(Exception ex)
						{
							Console.WriteLine(ex.Message);
						}
					
					}
				}
			
				// Saved once after all rows; a row that failed is only logged and does not stop
				// the others.
				xmlDocument.Save(strFilePath);
			}
			catch
			{
				MessageBox.Show("Could not copy to Archive ! ", "i-Fetch", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				xmlDocument = null;
			}
			
			
		}
		#endregion

		#region FnCleanupWizard
		/// <summary>
		/// After OK, reloads whichever selection is current, testing channel, then watch, then
		/// archive, so the list shows the cleaned files; the cached index picks the same panel item
		/// again.
		/// </summary>
		private void FnCleanupWizard()
		{
			FormCleanup formCleanup = new FormCleanup(this.progressBariFetch);

			try
			{
				if(formCleanup.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
				
					if(strChannelName != "")
					{
						FnChangeItem(this.tpgChannel.Items[intChannelIndex]);
					}
					
					else if(strWatchName != "")
					{
						FnChangeItem(this.tpgWatch.Items[intWatchIndex]);
					}
					
					else if(strArchiveName != "")
					{
						FnChangeItem(this.tpgArchive.Items[intArchiveIndex]);
					}
				}
			}
			catch(Exception ex)
			{
				Console.WriteLine(ex.Message);
			}

			formCleanup.Dispose();
			formCleanup = null;
		}
		#endregion
		
		#region FnReadUnread
		/// <summary>
		/// Restarts timerRead only when the first selected row is an article whose title is bold,
		/// that is unread; a group row or a read article leaves the timer stopped. If reading the
		/// selection throws, for instance with nothing selected, the timer is started anyway.
		/// </summary>
		private void FnReadUnread()
		{
			timerRead.Stop();
			
			try
			{
				if(!this.axReportControliFetch.SelectedRows.get_Row(0).GroupRow)
				{
					if(this.axReportControliFetch.SelectedRows.get_Row(0).Record[3].Bold == true)
					{
						timerRead.Start();
					}
				}
			}
			catch
			{
				timerRead.Start();
			}			
		}
		#endregion

		#region FnXPathLiteral
		/// <summary>
		/// Builds an XPath string literal: a value with no apostrophe goes in single quotes, one
		/// with no double quote goes in double quotes, and one with both is split with concat. For
		/// example a'b"c becomes concat('a', "'", 'b"c'), and null is treated as empty.
		/// </summary>
		private static string FnXPathLiteral(string strValue)
		{
			if(strValue == null)
			{
				strValue = "";
			}

			if(strValue.IndexOf("'") < 0)
			{
				return "'" + strValue + "'";
			}

			if(strValue.IndexOf("\"") < 0)
			{
				return "\"" + strValue + "\"";
			}

			return "concat('" + strValue.Replace("'", "', \"'\", '") + "')";
		}
		#endregion

		#region FnFilterLiteral
		/// <summary>
		/// Escapes a value for a DataView RowFilter string literal by doubling each single quote;
		/// null becomes an empty string.
		/// </summary>
		private static string FnFilterLiteral(string strValue)
		{
			if(strValue == null)
			{
				return "";
			}

			return strValue.Replace("'", "''");
		}
		#endregion


	}
}
