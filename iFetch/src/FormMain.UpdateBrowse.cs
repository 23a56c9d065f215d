/*
 * Handles article deletion, the embedded browser's events and commands, and the feed update cycle
 * of the main window. Deletes change both the XML files on disk (summary.xml plus an .ifh file
 * named through ClassFileName.FnEncryptFileName) and the report control. Updates run on background
 * threads: FnUpdateInterval queues due channels into qUpdate for FnAutoCallUpdate, and
 * FnUpdateChannelGroup starts FnCallUpdate for a manual request. Both paths end in FnUpdate, which
 * fetches one channel through ClassReadChannel and hands each control change to the window thread
 * with Invoke. FnNavigate loads pages and resets the progress bar that the browser events then
 * drive.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Xml;
using System.Data;
using System.Threading;
using Microsoft.Win32;
using mshtml;
using XtremeReportControl;

namespace i_Fetch
{
	public partial class FormMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Removes the selected watch: its entry in the watch summary.xml, its .ifh file and its
		/// item at intWatchIndex in the list, then clears the display. It returns at once when no
		/// watch is selected and asks first only when booConDelAll is set. On failure it shows an
		/// error, and steps already done stay done.
		/// </summary>
		private void FnDeleteWatch()
		{
			if(strWatchName == "")
			{
				return ;
			}

			DialogResult drDialogResult = DialogResult.Yes;

			if(ClassOptions.booConDelAll)
			{
				drDialogResult = MessageBox.Show("Do you really want to delete the selected watch ? ","i-Fetch", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			}

			if(drDialogResult == DialogResult.Yes)
			{

				try
				{
					classWriteXml.FnDeleteSummary(ClassInit.strWatchPath + @"\summary.xml",strWatchName);

					File.Delete(ClassInit.strWatchPath + @"\" + ClassFileName.FnEncryptFileName(strWatchName) +".ifh");
					tpgWatch.Items[intWatchIndex].Remove();
					FnClearControl();
					strWatchName = "";
				}
				catch
				{
					MessageBox.Show("Could not delete the watch ! ","i-Fetch", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Empties the open channel, watch or archive through classWriteXml.FnDeleteAllArticles,
		/// choosing the .ifh and summary.xml paths by strSelectType. Channel files live under
		/// strGroupPath, watches and archives under their ClassInit folders. Any other
		/// strSelectType changes nothing on disk but still clears the display.
		/// </summary>
		private void FnDeleteAllArticles()
		{
			DialogResult drDialogResult = DialogResult.Yes;

			if(ClassOptions.booConDelAllArticles)
			{
				drDialogResult = MessageBox.Show("Do you really want to delete all the articles ? ","i-Fetch", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			}

			if(drDialogResult == DialogResult.Yes ) 
			{
				try
				{
					switch(strSelectType)
					{
						case "Channel" :
							string strFilePath = strGroupPath + @"\" + ClassFileName.FnEncryptFileName(strChannelName) +".ifh";
							string strSummaryFilePath = strGroupPath + @"\summary.xml";

							classWriteXml.FnDeleteAllArticles(strFilePath,strSummaryFilePath,ClassFileName.FnRemoveSingleCode(strChannelName));
							break;
						case "Watch":
							string strWatchFilePath = ClassInit.strWatchPath + @"\" + ClassFileName.FnEncryptFileName(strWatchName) +".ifh";
							string strWatchSummaryFilePath = ClassInit.strWatchPath + @"\summary.xml";

							classWriteXml.FnDeleteAllArticles(strWatchFilePath,strWatchSummaryFilePath,ClassFileName.FnRemoveSingleCode(strWatchName));
							break;
						case "Archive":
							string strArchiveFilePath = ClassInit.strArchivePath + @"\" + ClassFileName.FnEncryptFileName(strArchiveName) +".ifh";
							string strArchiveSummaryFilePath = ClassInit.strArchivePath + @"\summary.xml";
							classWriteXml.FnDeleteAllArticles(strArchiveFilePath,strArchiveSummaryFilePath,ClassFileName.FnRemoveSingleCode(strArchiveName));
							break;
					}
				}
				catch(Exception e)
				{
					Console.WriteLine(e.Message);
					MessageBox.Show("Could not delete the articles ! ","i-Fetch", MessageBoxButtons.OK, MessageBoxIcon.Error);
					// Returning here skips the clearing below, so the list still shows the
					// articles after a failed delete.
					return;
				}


					FnClearControl();
					intTotalDisplayedArticles = 0;
					intTotalHiddenArticles = 0;
					FnDisplayStatusText();
			}
		}

		/// <summary>
		/// Deletes every selected article from its .ifh file and from the report. If strSelectType
		/// matches none of the three types, the path stays null, Load fails and the method returns
		/// without deleting.
		/// </summary>
		private void FnDeleteArticle()
		{
			DialogResult drDialogResult = DialogResult.Yes;

			if(ClassOptions.booConDelArticles)
			{
				drDialogResult = MessageBox.Show("Do you really want to delete the selected articles ? ","i-Fetch", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			}

			if(drDialogResult == DialogResult.Yes )
			{
				ReportRecord myRecord;
				XmlDocument myDoc = new XmlDocument();

				string strPath = null;

				if (strSelectType == eSelectType.Channel.ToString())
				{
						strPath = strGroupPath + @"\" + ClassFileName.FnEncryptFileName(strChannelName) +".ifh";
				}
				else if(strSelectType == eSelectType.Watch.ToString() )
				{
						strPath = ClassInit.strWatchPath + @"\" + ClassFileName.FnEncryptFileName(strWatchName) +".ifh";
				}
				else if(strSelectType == eSelectType.Archive.ToString() )
				{
						strPath = ClassInit.strArchivePath + @"\" + ClassFileName.FnEncryptFileName(strArchiveName) +".ifh";
				}

				try
				{
					myDoc.Load(strPath);
				}
				catch(Exception e)
				{
					myDoc = null;
					Console.WriteLine(e.Message);
					return ;	
				}

				XmlNode myNode = null;

				try
				{
			
					// Remove Rows  From Report 
		
				#region RemoveRowsFromReport

					ReportRow[] arrSelected = new ReportRow[axReportControliFetch.SelectedRows.Count];
					// The selected rows are copied first because removing records changes
					// SelectedRows while the loop runs.
					for (int i = 0; i < arrSelected.Length; i++)
						arrSelected[i] = axReportControliFetch.SelectedRows[i];

					for (int i = 0; i < arrSelected.Length; i++)
					{
						myRecord = arrSelected[i].Record;
			
						// An article is found by title and link, the pair the report record keeps
						// in item 3 and Tag. A row with no matching item stays in the report.
						myNode = myDoc.SelectSingleNode("//channel//item[title='" + ClassFileName.FnRemoveSingleCode(myRecord[3].Value.ToString())
							+ "' and link='" + myRecord.Tag + "']");

						if(myNode!=null)
						{
							// Items are removed from the document element's first child, the
							// element that holds them.
							myDoc.DocumentElement.FirstChild.RemoveChild(myNode);

								// Focus moves to the row after the first selected row, skipping
								// one group header if that comes next. When no such row exists,
								// the index error is only logged.
								int intIndex = arrSelected[0].Index;
								axReportControliFetch.Records.RemoveAt(myRecord.Index);
								intTotalDisplayedArticles--;
						
								// The browser pane is blanked because it may still show the
								// deleted article's preview.
								FnNavigate("about:blank");

								try
								{
									if(axReportControliFetch.Rows[intIndex + 1].GroupRow)
									{
										axReportControliFetch.FocusedRow = axReportControliFetch.Rows[intIndex + 2];
									}
									else
									{
										axReportControliFetch.FocusedRow = axReportControliFetch.Rows[intIndex + 1];
									}
								}
								catch(Exception ex)
								{
									Console.WriteLine(ex.Message);
								}
						}
					}
					axReportControliFetch.Populate();
				#endregion

				}
				catch (Exception e)
				{
					Console.WriteLine(e.Message);
				}
				// The file is saved even if the report update failed partway, so nodes already
				// removed from the XML are written.
				myDoc.Save(strPath);
				myNode = null;
				myDoc = null;
				FnDisplayStatusText();
			}
		}
		
		/// <summary>
		/// Shows the progress bar at zero and puts the target in the address box only for addresses
		/// starting with www or http. Local files such as the preview page, and about:blank, leave
		/// the box empty, which also keeps feed discovery from starting for them.
		/// </summary>
		private void axWebBrowseriFetch_BeforeNavigate2(object sender, AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2Event e)
		{
			try
			{
				
				this.progressBariFetch.Value = 0;
				progressBariFetch.Visible = true; 

				if(e.uRL.ToString().StartsWith("www") || e.uRL.ToString().StartsWith("http"))
				{
					this.cbComboAddress.Text = e.uRL.ToString();
				}
				else
				{
					this.cbComboAddress.Text = "";
				}

			}
			catch(Exception ex)
			{
				Console.WriteLine(ex.Message);
			}	
		}


		/// <summary>
		/// Hides the progress bar and restores the status text. For web pages it also starts feed
		/// auto-discovery on its own thread, unless an earlier discovery thread is still running.
		/// </summary>
		private void axWebBrowseriFetch_DocumentComplete(object sender, AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEvent e)
		{
			try
			{
				progressBariFetch.Visible = false; 

				FnDisplayStatusText();

				//Automatic Discover for RSS/RDF
				if(cbComboAddress.Text.Trim() != "")
				{
					if(thAutoDiscover == null || thAutoDiscover.ThreadState == System.Threading.ThreadState.Stopped)
					{
						thAutoDiscover = new Thread(new ThreadStart(FnAutoDiscover));
						thAutoDiscover.Start();
					}
				}
			}
			catch(Exception ex)
			{
				Console.WriteLine(ex.Message); 
			}
		}
		
		/// <summary>
		/// Runs on the discovery thread. Reading the document and its url, FnSearchRSS and
		/// FnProcessFeeds all go through Invoke, so each use of the browser document and the window
		/// happens on the window thread while this thread waits. strUrl is a form field set here
		/// and passed on.
		/// </summary>
		private void FnAutoDiscover()
		{
			try
			{

				// the browser's document is read on the thread that owns the browser
				HTMLDocument mDocument = (HTMLDocument)Invoke(new Func<object>(() => axWebBrowseriFetch.Document));

				strUrl = (string)Invoke(new Func<string>(() => mDocument.url));

				ClassAutoDiscover classAutoDiscover = new ClassAutoDiscover(mDocument);

				string strFeeds = (string)Invoke(new Func<string>(classAutoDiscover.FnSearchRSS));

				Invoke(new Action<string, string>(FnProcessFeeds), strFeeds, strUrl);

			}
			catch(Exception ex)
			{
				Console.WriteLine(ex.Message);
			}

		}
		
		/// <summary>
		/// Maximum is set before Value so the new progress is checked against the new range. A
		/// value the bar rejects, such as one above the range or a negative one, is ignored.
		/// </summary>
		private void axWebBrowseriFetch_ProgressChange(object sender, AxSHDocVw.DWebBrowserEvents2_ProgressChangeEvent e)
		{
			try
			{
				this.progressBariFetch.Maximum = e.progressMax;
				this.progressBariFetch.Value = e.progress;
			}
			catch
			{
			}
		}

		/// <summary>
		/// An empty or Done status from the browser means it is idle, so the panel goes back to the
		/// application's own status text.
		/// </summary>
		private void axWebBrowseriFetch_StatusTextChange(object sender, AxSHDocVw.DWebBrowserEvents2_StatusTextChangeEvent e)
		{
			if(e.text =="" || e.text == "Done")
			{
				FnDisplayStatusText();
				return;
			}

			this.statusBarPanelAddress.Text = e.text;
		}

		/// <summary>
		/// Stops timerUpdate, queues each due channel from arrListInterval into qUpdate and starts
		/// FnAutoCallUpdate on thAutoUpdate. timerUpdate is started again at the end of
		/// FnAutoCallUpdate.
		/// </summary>
		private void FnUpdateInterval()
		{
			this.timerUpdate.Stop();

			try
            {
				if(arrListInterval!=null)
				{
		
					ClassInterval classInterval;
					string strType;
					int intInterval;
					for (int i = 0; i < arrListInterval.Count; i++)
					{
						strType = "";
						intInterval = 0;
						classInterval = (ClassInterval) arrListInterval[i];

						strType = classInterval.GetIntervalType;

						// Intervals are turned into minutes: m as is, h times 60, d times 1440.
						// For example, 2 with type d gives 2880, so the channel is due once 2880
						// minutes have passed since GetLastUpdatedDate. An unknown type leaves 0,
						// which makes the channel due at every check.
						switch(strType)
						{
							case "m" : intInterval = classInterval.GetInterval;
								break;
							case "d" : intInterval = classInterval.GetInterval * 60 * 24;
								break;
							case "h" : intInterval = classInterval.GetInterval * 60;
								break;
						}
						if(classInterval.GetLastUpdatedDate.AddMinutes(intInterval) <= DateTime.Now)
						{
							bool booFlag = true;
							// A channel already waiting in the queue, matched on channel and group
							// title, is not queued a second time.
							object[] myQueues = qUpdate.ToArray();
							for (int j = 0; j < myQueues.Length; j++)
							{
								if(classInterval.GetChannelTitle == ((ClassInterval) myQueues[j]).GetChannelTitle
									&& classInterval.GetGroupTitle == ((ClassInterval) myQueues[j]).GetGroupTitle)
								{
									booFlag = false;
									break;
								}
							}
							if(booFlag)
							{
								qUpdate.Enqueue(classInterval);
							}
						}
						classInterval = null;
					}

					try
					{
						// A thread that has not started is started, and a stopped one is replaced
						// because a thread cannot be restarted. While the thread is still running
						// nothing new starts; entries added meanwhile are handled by its own check
						// of qUpdate.Count after each pass.
						if(thAutoUpdate == null)
						{
							thAutoUpdate = new Thread(new ThreadStart(FnAutoCallUpdate));
						}
                
						if(thAutoUpdate.ThreadState == System.Threading.ThreadState.Unstarted)
						{
							thAutoUpdate.Start();
						}
						else if(thAutoUpdate.ThreadState == System.Threading.ThreadState.Stopped)
						{
							thAutoUpdate.Abort();
							thAutoUpdate = null;
							thAutoUpdate = new Thread(new ThreadStart(FnAutoCallUpdate));
							thAutoUpdate.Start();
						}	
					}
					catch(Exception ex)
					{
						Console.WriteLine(ex.Message);
					}
				}
			}
			catch(Exception ex)
			{
				Console.WriteLine(ex.Message);
			}			
		}

		/// <summary>
		/// Starts a manual update of the selected channel (true) or of every channel in the
		/// selected group (false). The choice reaches FnCallUpdate through booUpdateChannel, which
		/// is set before the thread starts. If thForceUpdate is still running, nothing new is
		/// started.
		/// </summary>
		private void FnUpdateChannelGroup(bool booChannel)
		{
			if(booChannel)
			{
				if(strChannelName == "")  
				{
					return ;
				}
				booUpdateChannel = true;
			}
			else 
			{
				if(strGroupName == "")
				{
					return ;
				}
				booUpdateChannel = false;
			}

			try
			{
				if(thForceUpdate.ThreadState == System.Threading.ThreadState.Unstarted)
				{
					thForceUpdate.Start();
				}
				else if(thForceUpdate.ThreadState == System.Threading.ThreadState.Stopped)
				{
					thForceUpdate.Abort();
					thForceUpdate = null;
					thForceUpdate = new Thread(new ThreadStart(FnCallUpdate));
					thForceUpdate.Start();
				}	
			}
			catch(Exception ex)
			{
				Console.WriteLine(ex.Message);
			}	
		}

		private void FnCallUpdate()
		{
			try
			{
				if(booUpdateChannel)
				{
					FnUpdate(strChannelName,strGroupName,intChannelIndex);
				}
				else
				{
					// Updating all channels in the group...
					for(int i=1;i<=tpgChannel.Items.Count;i++)
					{
						FnUpdate(tpgChannel.Items[i].Caption,strGroupName,i);
					}
				}
			}
			catch(Exception ex)
			{
				Console.WriteLine(ex.Message);
			}

			timerClearStatus.Start();
		}

		private void FnAutoCallUpdate()
		{
			ClassInterval classInterval;
			try
			{
				// The count is taken once, so this pass handles only what was queued at its start.
				// Anything enqueued meanwhile leads to another pass through the recursive call.
				int intCount = qUpdate.Count;
				for(int i=0;i<intCount;i++)
				{
					classInterval = (ClassInterval) qUpdate.Dequeue();
					FnUpdate(classInterval.GetChannelTitle,classInterval.GetGroupTitle,classInterval.GetChannelIndex);
					// The date is set after the update, so FnUpdateInterval measures the next
					// interval from the moment the fetch finished.
					classInterval.GetLastUpdatedDate = DateTime.Now;
				}

				if(qUpdate.Count > 0)
				{
					FnAutoCallUpdate();
				}
			}
			catch(Exception e)
			{
				Console.WriteLine(e.Message);
			}

			classInterval = null;
			timerClearStatus.Start();
			timerUpdate.Start();
		}
		
		/// <summary>
		/// Fetches one channel and updates the window. It reads ETag, expiry and last update from
		/// the group's summary.xml and lets ClassReadChannel fetch and store new articles in the
		/// .ifh file. Then, on the window thread, it reports and logs the count, may show a tray
		/// popup and, if this channel is on screen, appends its new articles.
		/// </summary>
		private void FnUpdate(string strChName,string strGrName,int intChIndex)
		{
			// 200 is the expiry used when the summary has no entry for the channel or its value
			// cannot be read.
			int intExpiry = 200;
			Object objLastUpdated = null;
			string strETag = "";

			// This runs on an update thread: the window's controls are changed on the window's own thread.
			Invoke((MethodInvoker)delegate { this.statusBarPanelConnect.Text = "Connecting..."; });

			XmlDocument mySummaryDoc = new XmlDocument();

			try
			{
				Invoke((MethodInvoker)delegate
				{
				if(strGrName == strGroupName)
				{
					tpgChannel.Items[intChIndex].IconIndex = 73;
				}
				});

				string strSummaryPath = ClassInit.strGroupPath + @"\" + ClassFileName.FnEncryptFileName(strGrName) 
					+ @"\summary.xml";
				
				mySummaryDoc.Load(strSummaryPath);

				XmlNode myNode = mySummaryDoc.SelectSingleNode("//channel[title='" + ClassFileName.FnRemoveSingleCode(strChName) + "']");

				if(myNode!=null)
				{
					// The channel node's children are read by position: child 1 gives the ETag,
					// the first attribute of child 4 the expiry and child 5 the last update date.
					strETag = myNode.ChildNodes.Item(1).InnerText;
					try
					{
						intExpiry = Convert.ToInt32(myNode.ChildNodes.Item(4).Attributes.Item(0).Value);
					}
					catch
					{
						intExpiry = 200;
					}
					// an empty date (never updated) stays null, so that the whole feed is read
					if(myNode.ChildNodes.Item(5).InnerText != "")
						objLastUpdated = myNode.ChildNodes.Item(5).InnerText;
				}
				myNode = null;


				string strPath = ClassInit.strGroupPath + @"\" + ClassFileName.FnEncryptFileName(strGrName) + @"\" 
					+ ClassFileName.FnEncryptFileName(strChName) + @".ifh";


				// The constructor does the fetch; intArticleCount and dsReturnAdded are read from
				// it afterwards.
				ClassReadChannel classReadChannel = new ClassReadChannel(strPath,strETag,strChName,intExpiry,objLastUpdated,ClassInit.strGroupPath + @"\" + ClassFileName.FnEncryptFileName(strGrName));

				Invoke((MethodInvoker)delegate
				{
				statusBarPanelConnect.Text = classReadChannel.intArticleCount + " articles updated !";

				arrListArticlesLog.Add(new ClassArticlesLog(strGrName,strChName,(classReadChannel.intArticleCount + " articles updated ! "),DateTime.Now));

				// The popup setting m shows the popup only while the window is minimized, a shows
				// it after each update, and any other value shows none.
				if(ClassOptions.strSystemTrayPopUp == "m")
				{
					if(WindowState == FormWindowState.Minimized)
					{
						FnShowPopUp(strChName,classReadChannel.intArticleCount);
					}
				}
				else if(ClassOptions.strSystemTrayPopUp == "a")
				{
					FnShowPopUp(strChName,classReadChannel.intArticleCount);
				}

				if(strGrName == strGroupName)
				{
					// Favicon ids are spread by group and channel: group list index 2 and channel
					// index 3 give 1500 + 40 + 3 = 1543.
					int intIconId = 1500 + (20 * cbComboGroup.ListIndex) + intChIndex;

					string strFaviconFileName =  ClassFileName.FnEncryptFileName(ClassFileName.FnIncludeSingleCode(strChName))  +  ".ico";
					string strFaviconPath = strGroupPath + "\\favicons\\" + strFaviconFileName;

					if(File.Exists(strFaviconPath))
					{
						try
						{
							// The file is first opened as an Icon to check that it loads. If that
							// fails, or no file exists, the channel gets icon 4.
							Icon icon = new Icon(strFaviconPath);
							icon.Dispose();
							icon = null;

							axImageManagerFormMain.Icons.LoadIcon(strFaviconPath,intIconId,XtremeCommandBars.XTPImageState.xtpImageNormal);
							tpgChannel.Items[intChIndex].IconIndex = intIconId;
						}
						catch
						{
							tpgChannel.Items[intChIndex].IconIndex = 4;
						}
					}
					else
					{
						tpgChannel.Items[intChIndex].IconIndex = 4;
					}


					if(classReadChannel.intArticleCount>0)
					{
						// New articles are added to the report only when the updated channel is
						// the one on screen, matched by both name and list index.
						if(strChannelName == strChName && intChannelIndex == intChIndex)
						{
							// Date Display...
							ClassDisplayDate classDisplayDate = new ClassDisplayDate();
							
							DataView dv = classReadChannel.dsReturnAdded.Tables[0].DefaultView;
							
							
							string strCaption="";
							ReportRecord myRecord;
							for(int i = 0; i < dv.Count; i++)
							{
								strCaption = "";
								myRecord = axReportControliFetch.Records.Add();
								myRecord.PreviewText = ClassFileName.FnRemoveHTML(dv[i][3].ToString());

								myRecord.Tag = dv[i][1];

								ReportRecordItem myReRecordItem;

								// Items are added in the order the rest of the form reads them:
								// blank, flag, read, title at index 3, date, then columns 4 to 6.
								// The title at item 3 and the link in Tag are the pair that
								// SelectionChanged and FnDeleteArticle use to find the article.
								myReRecordItem = myRecord.AddItem("");

								myReRecordItem = myRecord.AddItem("unflag");
								myReRecordItem.Icon = (int)eIcon.iFetchIconUnflag;
								myReRecordItem.GroupCaption = "UnFlagged";
				

								myReRecordItem = myRecord.AddItem("unread");
								myReRecordItem.Icon = (int)eIcon.iFetchIconUnread;
								myReRecordItem.GroupCaption = "UnRead";
								
								myReRecordItem = myRecord.AddItem(ClassFileName.FnIncludeSingleCode(dv[i][0].ToString().Trim()));
								myReRecordItem.Bold = true;

								myReRecordItem = myRecord.AddItem("");
								try
								{
									// A date that converts is stored with its display format and a
									// week caption from ClassDisplayDate; otherwise the raw text
									// is shown.
									myReRecordItem.Value = Convert.ToDateTime(dv[i][2]);
									myReRecordItem.Format = "%m/%d/%Y %I:%M %p";
									strCaption = classDisplayDate.FnGetDateWeek(Convert.ToDateTime(dv[i][2]));
									FnReportDateCaption(strCaption,myReRecordItem);
								}
								catch
								{
									myReRecordItem.Value = dv[i][2].ToString();
								}

								myReRecordItem = myRecord.AddItem(dv[i][4].ToString().Trim());
								myReRecordItem = myRecord.AddItem(dv[i][5].ToString().Trim());
								myReRecordItem = myRecord.AddItem(dv[i][6].ToString().Trim());
								myReRecordItem = null;
								myRecord = null;
								intTotalDisplayedArticles++;
							}
							classDisplayDate = null;
							axReportControliFetch.Populate();

							FnChangeGroupBy();

							string strHashKey = ClassFileName.FnEncryptFileName(strChName);

							// dsChannel is reloaded from the channel file so the selection
							// handler's lookups can find the new articles.
							if(dsChannel!=null)
							{
								dsChannel.Dispose();
							}
							dsChannel = null;
							dsChannel = new DataSet("channels");
							dsChannel.ReadXml(strGroupPath + @"\" + strHashKey + @".ifh");

							FnDisplayStatusText();
						}
					}
				}
				});
			}
			catch(Exception e)
			{
				Console.WriteLine(e.Message);
			}
			finally
			{
				mySummaryDoc = null;
			}
		}

		private void axCommandBarsGroup_Execute(object sender, AxXtremeCommandBars._DCommandBarsEvents_ExecuteEvent e)
		{
			int intID = e.control.Id;

			switch(intID)
			{
				// GROUPBOX is the only command handled here; any other id does nothing.
				case ID.GROUPBOX : FnGroupChange();
					break;
			}
		}

		private void axCommandBarsIE_Execute(object sender, AxXtremeCommandBars._DCommandBarsEvents_ExecuteEvent e)
		{
			int intID = e.control.Id;
			
			switch(intID)
			{
				case ID.VIEW_BROWSEPOS_MAX : 
					// booMaxBrowser keeps the maximized state, and the tooltip names the action
					// the next click will perform.
					e.control.Checked = !(e.control.Checked);
					booMaxBrowser = e.control.Checked;

					if(e.control.Checked == true)
					{
						e.control.TooltipText = "Restore Browser";
					}
					else
					{
						e.control.TooltipText = "Maximize Browser";
					}
					FnMaxBrowse(e.control.Checked);
					break;
				
				case ID.BROWSE_BACK : //("Back Button");
					FnBrowseBack();
					break;
				
				case ID.BROWSE_FORWARD : //("Forward Button");
					FnBrowseForward();
					break;
				
				case ID.BROWSE_STOP : //("Stop Button");
					FnBrowseStop();
					break;
				
				case ID.BROWSE_HOME : //("Home Button");
					FnBrowseHome();
					break;
					
				case ID.BROWSE_REFRESH : //("Refresh Button");
					FnBrowseRefresh();
					break;
				
				// Picking an entry in the address box and pressing Go both navigate to the box's
				// current text.
				case ID.ADDRESS_BAR : //("Address CompoBox");
					FnNavigate(cbComboAddress.Text);
					break;

				case ID.GOIE : //("Address Go Button");
					FnNavigate(cbComboAddress.Text);
					break;
			}		
		}
	
		/// <summary>
		/// GoBack fails when there is no earlier page; the error is only written to the console.
		/// </summary>
		private void FnBrowseBack()
		{
			try
			{
				axWebBrowseriFetch.GoBack();

			}
			catch
			{
				Console.WriteLine("Could not browse back");
			}
		}

		private void FnBrowseForward()
		{
			try
			{
				axWebBrowseriFetch.GoForward();

			}
			catch
			{
				Console.WriteLine("Could not browse forward");
			}
		}

		private void FnBrowseHome()
		{
			try
			{
				axWebBrowseriFetch.GoHome();

			}
			catch
			{
				Console.WriteLine("Could not go to home page");
			}
		}

		private void FnBrowseRefresh()
		{
			try
			{
				// Refresh navigates to the current location again, which also resets the progress
				// bar through FnNavigate.
				FnNavigate(axWebBrowseriFetch.LocationURL);
			}
			catch(Exception e)
			{
				Console.WriteLine(e.Message);
			}
		}

		private void FnBrowseStop()
		{
			try
			{
				axWebBrowseriFetch.Stop();
				progressBariFetch.Visible = false;

			}
			catch
			{
				Console.WriteLine("Could not stop the web page");
			}
		}

		private void FnShowExternalBrowser()
		{
			try
			{
				// Opens the current location in iexplore.exe; if the process cannot be started, a
				// message is shown.
				Process.Start("iexplore.exe",axWebBrowseriFetch.LocationURL);
			}
			catch
			{
				MessageBox.Show("Could not open your default browser","i-Fetch", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// The progress bar is shown and reset before the request, so BeforeNavigate2 and
		/// ProgressChange start from zero.
		/// </summary>
		private void FnNavigate(string strPath)
		{
			try
			{
				Object oNull = null;
				progressBariFetch.Visible = true; 
				progressBariFetch.Value = 0;

				// The optional Navigate arguments (flags, target frame, post data, headers) are
				// all passed as null, so the page loads in this control with a plain request.
				axWebBrowseriFetch.Navigate(strPath,ref oNull,ref oNull,ref oNull,ref oNull);
			}
			catch(Exception e)
			{
				Console.WriteLine(e.Message);
			}
		}
	}
}
