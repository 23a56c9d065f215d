/*
 * Searches stored feed files with an XPath query built from the filter text, loads the matches
 * into the channel dataset, and then rebuilds the tree list and the HTML preview. It also handles
 * choosing and renaming a group, the new-article and auto-discovery popups, the tray icon, the
 * options and properties dialogs, and shutdown. FnFilterText needs dsChannel rebuilt by
 * FnInitDataSetChannel. It reads channel files from the folder that FnGetGroupPath stores in
 * strGroupPath, so a group must be chosen before any search that covers one group. FnInitPopUp
 * resets intPopUpTop before FnAddArticleInPopup stacks lines under the popup header.
 * FnGenerateHtmlPage writes preview.htm, which FnNavigate shows and FnSaveHtml later copies.
 */
using System;
using System.Drawing;
using System.Data;
using System.IO;
using System.Diagnostics;
using System.Xml;
using System.Windows.Forms;

namespace i_Fetch
{
	public partial class FormMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Runs a search over stored article files. The text is uppercased and split on single
		/// spaces. An item matches when every word occurs in its title, or every word occurs in its
		/// description. cbComboFilterOptions chooses the files: 1 is the selected channel, watch or
		/// archive; 2, 4 and 5 are every file in one folder; 3 is every file in every group folder.
		/// Matches go into a fresh dsChannel, and both views are rebuilt from it.
		/// </summary>
		private void FnFilterText(string strSearchText)
		{
			// Both counters are reset here, before any rows are added for this search.
			intTotalDisplayedArticles = 0;
			intTotalHiddenArticles = 0;

			try
			{
				// Clears bold and selection in all three navigation groups, because the results no
				// longer belong to a single item.
				FnUnBoldItems();

				// Each word is placed inside a single-quoted XPath literal below, and an
				// apostrophe would end that literal early. Text containing one is refused before
				// any file is loaded.
				if(strSearchText.IndexOf("'") != -1)
				{
					MessageBox.Show("Invalid character (') in search ! ", "i-Fetch", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}

				char delimiter =  ' ';
				string [] strFilter = null;

				string strRowFilter = strSearchText.ToUpper();

				// Two spaces in a row produce an empty string, and the loop below skips it.
				strFilter = strRowFilter.Split(delimiter);

				string strFilteredText;
				string strStart;
				string strEnd;
				string strXpath;

				strFilteredText = "";
				strStart = "";
				strEnd = "";
				// Builds two chains: strStart tests the title and strEnd tests the description.
				// translate uppercases the field, so the already uppercased words match whatever
				// case the feed used. Every word except the last gets a trailing "and".
				for(int j = 0;j <= strFilter.GetUpperBound(0) ;j++)
				{
					if (strFilter[j]!="")
					{
						if (j == strFilter.GetUpperBound(0))
						{
							strStart += "contains(translate(title,'abcdefghijklmnopqrstuvwxyz','ABCDEFGHIJKLMNOPQRSTUVWXYZ'),'" + strFilter[j] +"') ";
							strEnd += "contains(translate(description,'abcdefghijklmnopqrstuvwxyz','ABCDEFGHIJKLMNOPQRSTUVWXYZ'),'" + strFilter[j] +"') ";
						}	
						else
						{
							strStart += "contains(translate(title,'abcdefghijklmnopqrstuvwxyz','ABCDEFGHIJKLMNOPQRSTUVWXYZ'),'" + strFilter[j] +"') and ";
							strEnd += "contains(translate(description,'abcdefghijklmnopqrstuvwxyz','ABCDEFGHIJKLMNOPQRSTUVWXYZ'),'" + strFilter[j] +"') and ";
						}
					}
				}

				// XPath binds "and" tighter than "or". For the text "rss feed" the predicate
				// therefore reads (title has RSS and title has FEED) or (description has RSS and
				// description has FEED). It is tested against every item at any depth under any
				// channel element.
				strXpath = @"//channel//item["  + strStart + " or " + strEnd + "]";
				strFilteredText = strXpath;

				try
				{
					// Starts from an empty dataset so results of earlier searches don't mix in. If
					// the dataset can't be built, the search ends without a message.
					FnInitDataSetChannel();
				}
				catch
				{
					return;
				}

				string strFilePath = "";

				// Searches only the current item's file. The last non-empty channel, watch or
				// archive name is kept in strTempChannelName, so a repeated search still finds the
				// file after the names are cleared below.
				if (cbComboFilterOptions.ListIndex == 1)
				{
					if(strSelectType == eSelectType.Channel.ToString())
					{
						if(strChannelName != "")
						{
							strTempChannelName = strChannelName;
						}
						// On disk, a file name is the encrypted item name plus ".ifh". Channel
						// files sit in the selected group's folder; watches and archives have
						// their own folders.
						strFilePath = FormMain.strGroupPath + @"\" + ClassFileName.FnEncryptFileName(strTempChannelName) + ".ifh";
					}
					else if(strSelectType == eSelectType.Watch.ToString())
					{
						if(strWatchName != "")
						{
							strTempChannelName = strWatchName;
						}
						strFilePath = ClassInit.strWatchPath + @"\" + ClassFileName.FnEncryptFileName(strTempChannelName) + ".ifh";
					}
					else if(strSelectType == eSelectType.Archive.ToString())
					{
						if(strArchiveName != "")
						{
							strTempChannelName = strArchiveName;
						}
						strFilePath = ClassInit.strArchivePath + @"\" + ClassFileName.FnEncryptFileName(strTempChannelName) + ".ifh";
					}

					// The names are cleared, so the next search falls back to strTempChannelName
					// unless a new item is selected first.
					this.strChannelName = this.strWatchName = this.strArchiveName = "";
					try
					{
						XmlDocument xDoc=new XmlDocument();

						// A missing or unreadable file is only written to the console, and the
						// result stays empty.
						xDoc.Load(strFilePath);
						XmlNodeList xNodeList = xDoc.SelectNodes(strFilteredText);
						if(xNodeList != null)
						{
							FnPopulateDataSet(xNodeList);
						}
						xNodeList = null;
					}
					catch (Exception eX)
					{
						Console.WriteLine(eX.Message);
					}
				}
				else if(cbComboFilterOptions.ListIndex == 2 || cbComboFilterOptions.ListIndex == 4 || cbComboFilterOptions.ListIndex == 5)
				{
					// 2 - All Channels ; 4 - All Watches ; 5 - All Archives

					if(cbComboFilterOptions.ListIndex == 2)
					{
						strFilePath = FormMain.strGroupPath;
					}
					else if(cbComboFilterOptions.ListIndex == 4)
					{
						strFilePath = ClassInit.strWatchPath;
					}
					else if(cbComboFilterOptions.ListIndex == 5)
					{
						strFilePath = ClassInit.strArchivePath;
					}

					// Reads only the .ifh files directly inside that folder. The progress bar
					// moves one step per file.
					string [] arrFile = Directory.GetFiles(strFilePath ,"*.ifh");
					progressBariFetch.Visible = true;
					progressBariFetch.Maximum = arrFile.Length;
					for(int i=0;i<arrFile.Length;i++)
					{
						XmlDocument xDoc=new XmlDocument();
						try
						{
							// A file that fails to load or query is logged and skipped, and the
							// remaining files are still searched.
							xDoc.Load(arrFile[i]);

							XmlNodeList xNodeList = xDoc.SelectNodes(strFilteredText);
							if(xNodeList != null)
							{
								FnPopulateDataSet(xNodeList);
							}
							xNodeList = null;
						}
						catch(Exception eX)
						{
							Console.WriteLine(eX.Message);
						}
						xDoc = null;
						progressBariFetch.Value = i+1;
						// Lets the window repaint and answer input between files during a long
						// search.
						Application.DoEvents();
					}
					arrFile = null;
					progressBariFetch.Visible = false;
				}
				else if(cbComboFilterOptions.ListIndex == 3)
				{
					// ALL Channels in all Channel groups

					strFilePath = ClassInit.strGroupPath;
					// Each subfolder of the root group path is one group. The bar gets ten units
					// per folder and jumps by ten as each folder finishes: three folders give a
					// maximum of 30, reached in steps of 10, 20 and 30.
					string [] arrDir = Directory.GetDirectories(strFilePath);
					progressBariFetch.Visible = true;
					progressBariFetch.Maximum = arrDir.Length*10;
					for(int i=0;i<arrDir.Length;i++)
					{
						string [] arrFile = Directory.GetFiles(arrDir[i] ,"*.ifh");
						for(int j=0;j<arrFile.Length;j++)
						{
							XmlDocument xDoc=new XmlDocument();
							try
							{
								xDoc.Load(arrFile[j]);

								XmlNodeList xNodeList = xDoc.SelectNodes(strFilteredText);
								if(xNodeList != null)
								{
									FnPopulateDataSet(xNodeList);
								}
								xNodeList = null;
							}
							catch(Exception eX)
							{
								Console.WriteLine(eX.Message);
							}
							xDoc = null;
							Application.DoEvents();
						}
						progressBariFetch.Value = (i+1)*10;
						arrFile = null;
					}
					arrDir = null;
					progressBariFetch.Visible = false;
				}

				// The names are cleared for every option. The tree list and the preview are then
				// rebuilt from the whole default view of the result table.
				this.strChannelName = this.strWatchName = this.strArchiveName = "";
				FnTreeListPopulate(dsChannel.Tables[0].DefaultView,null);

				FnGenerateHtmlPage(dsChannel.Tables[0].DefaultView);
			}
			catch(Exception e)
			{
				Console.WriteLine(e.Message);
				MessageBox.Show("Error while searching the articles", "i-Fetch", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Reacts to a new choice in the group combo, and does nothing when its text is empty. The
		/// article list and browser are cleared only when no archive, watch or search is active, so
		/// those views survive a group switch.
		/// </summary>
		private void FnGroupChange()
		{
			if (cbComboGroup.Text == "")
			{
				return;
			}
			try
			{
				if(strArchiveName == "" && strWatchName =="" && strSearchString == "")
				{

					FnClearControl();
				}
			
				// The selected channel belongs to the old group, so it is dropped. FnGetGroupPath
				// runs before the channels are listed because channel and favicon paths depend on
				// strGroupPath.
				strChannelName = "";
				FnGetGroupPath();
				FnPopulateChannels(true);
			}
			catch(Exception eX)
			{
				Console.WriteLine(eX.Message);
			}
			
		}
		private void FnGetGroupPath()
		{
			// Sets FormMain.strGroupPath to the root group folder plus the encrypted combo text,
			// and stores the plain name in strGroupName.
			string encryptGroupName = ClassFileName.FnEncryptFileName(cbComboGroup.Text);
			strGroupPath = ClassInit.strGroupPath + @"\" + encryptGroupName;

			strGroupName = cbComboGroup.Text;
		}
		/// <summary>
		/// Opens the edit dialog for the group shown in the combo, or asks the user to pick one if
		/// the text is empty. On OK, the combo entry at the current index is replaced by the
		/// trimmed new name, which becomes the combo text. Every entry in arrListInterval is given
		/// that title, and the folder path is recomputed. The dialog is disposed whether or not it
		/// was accepted.
		/// </summary>
		public void FnEditGroup()
		{
            
			if (cbComboGroup.Text == "")
			{
				MessageBox.Show("Please select group ! ", "i-Fetch", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else
			{
				FormEditGroup formEditGroup = new FormEditGroup();
				formEditGroup.strGroupName = cbComboGroup.Text;
				if (formEditGroup.ShowDialog() == DialogResult.OK)
				{
					try
					{
						cbComboGroup.RemoveItem(cbComboGroup.ListIndex);
						cbComboGroup.AddItem(formEditGroup.textBoxGroup.Text.Trim(),1);
						cbComboGroup.Text = formEditGroup.textBoxGroup.Text.Trim();

						foreach (ClassInterval cInterval in arrListInterval)
						{
							cInterval.GetGroupTitle = formEditGroup.textBoxGroup.Text.Trim();
						}

						FnGetGroupPath();

					}
					catch (Exception eX)
					{
						Console.WriteLine(eX.Message);
					}
				}
				formEditGroup.Dispose();
				formEditGroup = null;
			}
		}

		

		/// <summary>
		/// Adds one new-article line to the tray popup. A closed popup is rebuilt first, which
		/// removes old lines and resets the line position. The animation delay is then set to 100,
		/// replacing the 500 that FnInitPopUp sets.
		/// </summary>
		private void FnShowPopUp(string strChName, int intArticles)
		{
			try
			{
				if (axPopupControliFetch.CtlState == XtremeSuiteControls.XTPPopupState.xtpPopupStateClosed)
				{
					FnInitPopUp();
				}
				axPopupControliFetch.AnimateDelay = 100;
				FnAddArticleInPopup(strChName,intArticles);
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
			}
		}
		/// <summary>
		/// Builds the popup header: the application icon, a bold caption, and a close button with
		/// Id 500 that axPopupControliFetch_ItemClick handles. Setting intPopUpTop to 45 makes that
		/// the vertical offset of the first article line.
		/// </summary>
		private void FnInitPopUp()
		{
			try
			{
				axPopupControliFetch.AnimateDelay = 500;
				axPopupControliFetch.RemoveAllItems();
			
			
				XtremeSuiteControls.PopupControlItem popupItem = null;

			
				popupItem = axPopupControliFetch.AddItem(15,15,31,31,"",-1,-1);

				popupItem.SetIcon(FnGetIconHandle(Application.StartupPath + @"\i-Fetch.ico",16,16),XtremeSuiteControls.XTPPopupItemIcon.xtpPopupItemIconNormal);
		
				popupItem = axPopupControliFetch.AddItem(45,18,120,45,"i-Fetch",-1,-1);
				popupItem.Bold = true;

				popupItem = axPopupControliFetch.AddItem(255,15,271,31,"",-1,-1);
				popupItem.SetIcon(FnGetIconHandle(Application.StartupPath + @"\images\close.ico",16,16),XtremeSuiteControls.XTPPopupItemIcon.xtpPopupItemIconNormal);
				popupItem.Button = true;
				popupItem.Id= 500;


				intPopUpTop = 45;
			}
			catch(Exception e)
			{
				Console.WriteLine(e.Message);
			}
		}

		/// <summary>
		/// Builds the auto-discovery popup: a colored background item 250 by 90, an icon, a bold
		/// title, two lines of text, and a close icon with Id 501. The control is sized to match
		/// the background item. FnGetBitmapHandle catches nothing, so a missing image file throws
		/// out of this method.
		/// </summary>
		private void FnInitPopUpAutoDiscovery()
		{
			XtremeSuiteControls.PopupControlItem popupItem = null;
			// HexToDecimal turns the hex text into the integer color value that this item takes.
			popupItem = axPopupControlAutoDiscovery.AddItem(0,0,250,90,"",HexToDecimal("E1FFFF"),0);
			
			popupItem = axPopupControlAutoDiscovery.AddItem(10,8,17,17,"",-1,-1);
			popupItem.SetIcons(FnGetBitmapHandle(Application.StartupPath + @"\images\AutoDiscovery.bmp"),1,XtremeSuiteControls.XTPPopupItemIcon.xtpPopupItemIconNormal);

			popupItem = axPopupControlAutoDiscovery.AddItem(45,5,170,25,"Auto Discovery",-1,-1);
			popupItem.TextAlignment = XtremeSuiteControls.XTPItemAlignment.xtpItemAlignVCenter | XtremeSuiteControls.XTPItemAlignment.xtpItemAlignSingleLine;
			popupItem.Bold = true;
			popupItem.HyperLink = false;

			popupItem = axPopupControlAutoDiscovery.AddItem(15,30,200,100,"New Channels discovered !",-1,-1);
			popupItem.TextAlignment = XtremeSuiteControls.XTPItemAlignment.xtpItemAlignLeft;

			popupItem = axPopupControlAutoDiscovery.AddItem(15,50,250,100,"You can view the discovered channels from statusbar or Tools->Auto-discovery on menu bar.",-1,-1);
			popupItem.TextAlignment = XtremeSuiteControls.XTPItemAlignment.xtpItemAlignWordBreak;
			popupItem.HyperLink = false;

			popupItem = axPopupControlAutoDiscovery.AddItem(230,5,248,20,"",-1,-1);
			popupItem.SetIcons(FnGetBitmapHandle(Application.StartupPath + @"\images\CloseTooltip.bmp"),0,XtremeSuiteControls.XTPPopupItemIcon.xtpPopupItemIconNormal | XtremeSuiteControls.XTPPopupItemIcon.xtpPopupItemIconSelected | XtremeSuiteControls.XTPPopupItemIcon.xtpPopupItemIconPressed);
			popupItem.Id = 501;

			axPopupControlAutoDiscovery.VisualTheme = XtremeSuiteControls.XTPPopupPaintTheme.xtpPopupThemeCustom;
			axPopupControlAutoDiscovery.SetSize(250,90);
		}

		private void FnShowPopupAutodiscovery()
		{
			axPopupControlAutoDiscovery.CtlShow();
		}

		/// <summary>
		/// Appends a line only when the article count is non-zero. A name longer than 30 characters
		/// becomes its first 27 plus "...", which is 30 in all. Each line is placed at intPopUpTop
		/// and spans 20 pixels, but the top then advances by only 15. The popup height follows that
		/// top: the first line sits at 45, the top becomes 60 and the height 65.
		/// </summary>
		private void FnAddArticleInPopup(string strChName, int intArticles)
		{
			try 
			{
				if(intArticles != 0)
				{
					if(strChName.Length >30)
					{
						strChName = strChName.Substring(0,27) + "...";
					}

					axPopupControliFetch.AddItem (25,intPopUpTop,280,intPopUpTop + 20,strChName + " has " + intArticles.ToString() + " new article(s)",-1,-1);

					intPopUpTop += 15;


					axPopupControliFetch.CtlHeight = intPopUpTop + 5;
		
					// Closing and then showing again makes the popup reappear at its new height
					// with the added line.
					axPopupControliFetch.Close();
					axPopupControliFetch.CtlShow();
				}
			}
			catch (Exception eX)
			{
				Console.WriteLine(eX.Message);
			}
		}

		/// <summary>
		/// Loads the icon file, makes a copy at the requested size, and frees the loaded file icon.
		/// It returns the copy's handle as an int, or -1 on any failure. The copy is not disposed
		/// here, so the returned handle remains in use.
		/// </summary>
		private int FnGetIconHandle(string path, int w, int h)
		{
			
			try
			{
				System.Drawing.Icon iconFile = new Icon(path);
				System.Drawing.Icon icon = new Icon(iconFile, w, h);
				iconFile.Dispose();
				return icon.Handle.ToInt32();
			}
			catch (Exception eX)
			{
				Console.WriteLine(eX.Message);
				return -1;
			}
		}

		/// <summary>
		/// Returns a GDI bitmap handle for the image file. GetHbitmap creates a separate GDI
		/// object, so the handle outlives the Bitmap disposed at the end of the using block. Errors
		/// propagate to the caller.
		/// </summary>
		private int FnGetBitmapHandle(string path)
		{
			using(FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
			using(System.Drawing.Bitmap bitmap = new Bitmap(stream))
			{
				return(bitmap.GetHbitmap().ToInt32());
			}
		}

		/// <summary>
		/// Id 500 is the main popup's close button from FnInitPopUp, and 501 is the auto-discovery
		/// close icon. Clicks on any other item do nothing.
		/// </summary>
		private void axPopupControliFetch_ItemClick(object sender, AxXtremeSuiteControls._DPopupControlEvents_ItemClickEvent e)
		{
			if(e.item.Id == 500)
			{
                axPopupControliFetch.Close();
            }
			else if(e.item.Id == 501) // Close button of Autodiscovery
			{
				axPopupControlAutoDiscovery.Close();
			}
		}

		/// <summary>
		/// Converts hex text to an integer by adding each digit times 16 raised to its position
		/// from the right: "1A" gives 1*16 + 10 = 26. Digits 0–9 are parsed directly. Any other
		/// character uses its character code minus 55, which maps uppercase A–F to 10–15. An
		/// exception stops the loop, and the sum reached so far is returned.
		/// </summary>
		private int HexToDecimal(string HexString)
		{
			char[] HexArray = HexString.ToCharArray();
			int result = 0;
			int j = HexArray.Length - 1;
			try
			{
				foreach (char C in HexArray)
				{
					int LetterValue = 0;
					if (char.IsNumber(C))
						LetterValue = int.Parse(C.ToString());
					else
						LetterValue = Convert.ToInt32(C) - 55 ;
				
					result += LetterValue * Convert.ToInt32(System.Math.Pow(16, j));
					j -= 1;
				}
			}
			catch(Exception e)
			{
				Console.WriteLine(e.Message);
			}
			return result;
		}

		/// <summary>
		/// Writes preview.htm in the misc folder as a header, every row of the view, and a footer,
		/// then shows it in the browser. Failures are only logged.
		/// </summary>
		private void FnGenerateHtmlPage(DataView dtV)
		{
		
			try
			{
				ClassHtmlWriter classHtmlWriter = new ClassHtmlWriter(ClassInit.strMiscPath + @"\" + "preview.htm");
				classHtmlWriter.FnWriteHeader();
				classHtmlWriter.FnWriteDataAll(dtV);
				classHtmlWriter.FnWriteFooter();

				classHtmlWriter = null;

				FnNavigate(ClassInit.strMiscPath + @"\" + "preview.htm");
			}
			catch(Exception e)
			{
				Console.WriteLine(e.Message);
			}
		}


		private void notifyIconiFetch_DoubleClick(object sender, System.EventArgs e)
		{
			menuItemRestore_Click(sender,e);
		}

		/// <summary>
		/// Copies the last generated preview.htm to a file the user chooses, overwriting any
		/// existing file. Copy errors are shown in a message box, and the dialog is always
		/// disposed.
		/// </summary>
		private void FnSaveHtml()
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.DefaultExt =  ".Html";
			saveFileDialog.Filter = "Html files (*.Html)|*.html|All files (*.*)|*.*";
			saveFileDialog.RestoreDirectory = true;
			saveFileDialog.AddExtension = true ;

			try
			{
				if (saveFileDialog.ShowDialog() == DialogResult.OK)
				{
					File.Copy(ClassInit.strMiscPath + @"\" + "preview.htm",saveFileDialog.FileName,true);
				}
			}

			catch(Exception eX)
			{
				MessageBox.Show(eX.Message,"i-Fetch");
			}
			finally
			{
				saveFileDialog.Dispose();
				saveFileDialog = null;
			}

		}
		/// <summary>
		/// Shows the options dialog. On OK, the tray icon is shown only for the setting "a" and
		/// hidden otherwise. The read timer interval is taken from a value in seconds, so 5 becomes
		/// 5000 ms.
		/// </summary>
		private void FnOptions()
		{
			FormOptions formOptions = new FormOptions();

			try
			{
				DialogResult dlgResult = formOptions.ShowDialog();
				if (dlgResult == DialogResult.OK)
				{
					if (ClassOptions.strSystemTrayApp == "n")
					{
						notifyIconiFetch.Visible = false;
					}
					else if (ClassOptions.strSystemTrayApp == "a")
					{
						try
						{
							notifyIconiFetch.Icon = this.Icon;
						}
						catch
						{
						}
						notifyIconiFetch.Visible = true;
					}
					else
					{
						notifyIconiFetch.Visible = false;
					}
					timerRead.Interval = ClassOptions.shtTimeRdUnrd * 1000;

				}
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
			}
			formOptions.Dispose();
			formOptions = null;
		}
		/// <summary>
		/// Opens the properties dialog for the current channel. On OK, it updates the channel's
		/// task panel item and its interval entry. Task panel items are numbered from 1 while
		/// arrListInterval starts at 0, hence intChannelIndex-1. A non-numeric interval text throws
		/// and is logged, leaving the interval type unchanged.
		/// </summary>
		private void FnProperties()
		{
			FormProperties formProperties = new FormProperties(this.strChannelName);
			
			DialogResult dlgResult = formProperties.ShowDialog();
			if (dlgResult == DialogResult.OK)
			{
				try
				{
					tpgChannel.Items[intChannelIndex].Caption = formProperties.strChannelName;
					tpgChannel.Items[intChannelIndex].Tag = formProperties.strUrl;
					this.strChannelName = formProperties.strChannelName;

					((ClassInterval) arrListInterval[intChannelIndex-1]).GetChannelTitle = formProperties.strChannelName;
					((ClassInterval) arrListInterval[intChannelIndex-1]).GetInterval = Convert.ToInt32(formProperties.comboBoxInterval.Text);
					((ClassInterval) arrListInterval[intChannelIndex-1]).GetIntervalType = formProperties.strCode;
				}
				catch(Exception e)
				{
					Console.WriteLine(e.Message);
				}
			}
			formProperties.Dispose();
			formProperties = null;
		}

		/// <summary>
		/// Adds a channel link to the navigation panel and stores its URL in Tag. The favicon is
		/// looked up by encrypted name in the group's favicons folder. If it exists and loads as an
		/// icon, it is registered under intLoadId and used; otherwise image 4 is used.
		/// </summary>
		private void FnAddChannelToBar(string strChannelName,int intLoadId,string strChannelUrl)
		{
			XtremeSuiteControls.TaskPanelGroupItem tpGItem = null;

            try
            {
                int lnImageId;

                string strFaviconFileName = ClassFileName.FnEncryptFileName(ClassFileName.FnIncludeSingleCode(strChannelName)) + ".ico";
                string strFaviconPath = FormMain.strGroupPath + @"\favicons\" + strFaviconFileName;
                if (File.Exists(strFaviconPath))
                {
                    try
                    {
                        // Building and disposing the icon checks that the file is a readable icon
                        // before the image manager loads it. A bad file goes to the catch and
                        // falls back to image 4.
                        Icon icon = new Icon(strFaviconPath);
                        icon.Dispose();
                        icon = null;

                        axImageManagerFormMain.Icons.LoadIcon(strFaviconPath, intLoadId, XtremeCommandBars.XTPImageState.xtpImageNormal);
                        lnImageId = intLoadId;
                    }
                    catch
                    {
                        lnImageId = 4;
                    }
                }
                else
                {
                    lnImageId = 4;
                }

                tpGItem = tpgChannel.Items.Add(0, strChannelName, XtremeSuiteControls.XTPTaskPanelItemType.xtpTaskItemTypeLink, lnImageId);
                tpGItem.Tag = strChannelUrl;
            }
			catch(Exception e)
			{
				Console.WriteLine(e.Message);
			}
			finally
			{
				tpGItem = null;
			}
		}

		

		/// <summary>
		/// Saves the settings and logs the close, only logging any failure. It then disposes the
		/// form and ends the process with code 0, so the exit happens even if saving failed.
		/// </summary>
		private void FnExitApplication()
		{
			
			try
			{
				FnWriteSettingsInXml();
				
				ClassLog classLog = new ClassLog();
				classLog.FnWriteAppClose();
				classLog = null;
			}
			catch(Exception eX)
			{
				Console.WriteLine(eX.Message);
			}

			

			try
			{
				this.Dispose();
				Environment.Exit(0);
			}
			catch
			{
				//ignore shutdown exceptions;
			}
		}

		private void menuItemExit_Click(object sender, System.EventArgs e)
		{
			FnExitApplication();
		}

		/// <summary>
		/// Moves the progress bar over the status bar panel being drawn, filling its bounds, and
		/// puts the auto-discovery picture 28 pixels to its left.
		/// </summary>
		private void statusBariFetch_DrawItem(object sender, System.Windows.Forms.StatusBarDrawItemEventArgs sbdevent)
		{
			try
			{
				progressBariFetch.Location = new System.Drawing.Point(sbdevent.Bounds.X,sbdevent.Bounds.Y);
            	progressBariFetch.Size = new System.Drawing.Size(sbdevent.Bounds.Width,sbdevent.Bounds.Height);
				pictureBoxAutoDiscover.Location = new System.Drawing.Point(sbdevent.Bounds.X - 28,sbdevent.Bounds.Y);
			}
			catch(Exception eX)
			{
				Console.WriteLine(eX.Message);
			}

			
		}

		private void menuItemRestore_Click(object sender, System.EventArgs e)
		{
			// Shown again the window can still report Minimized (Mono): FormMain_Resize must not hide it then.
			this.Resize -= new System.EventHandler(this.FormMain_Resize);
			this.Visible = true;
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Activate();
			this.Resize += new System.EventHandler(this.FormMain_Resize);

			// After the restore, the tray icon stays visible only when the tray option is "a".
			if (ClassOptions.strSystemTrayApp == "a")
			{
				try
				{
					notifyIconiFetch.Icon = this.Icon;
				}
				catch
				{
				}
				notifyIconiFetch.Visible = true;
			}
			else
			{
				notifyIconiFetch.Visible = false;
			}
		}



		/// <summary>
		/// Sets the maximum and then the minimum working set of the current process, in bytes cast
		/// to IntPtr. A rejected value is only logged.
		/// </summary>
		private void FnSetWorkingSet(int lnMaxSize, int lnMinSize)
		{
			try
			{
				Process process = Process.GetCurrentProcess();
			
				process.MaxWorkingSet = (IntPtr) lnMaxSize;
				process.MinWorkingSet = (IntPtr) lnMinSize;
			}
			catch(Exception eX)
			{
				Console.WriteLine(eX.Message);
			}
		}

		/// <summary>
		/// Sets the tooltip and icon, and shows the tray icon whatever the tray option says.
		/// </summary>
		private void FnNotifyIcon()
		{
			notifyIconiFetch.Text = "i-Fetch (Powered by Evbetix)";
			try
			{
				notifyIconiFetch.Icon = this.Icon;
			}
			catch
			{
			}
			notifyIconiFetch.Visible = true;
		}

		/// <summary>
		/// Task panel items are indexed from 1 to Count inclusive. Every item in the channel,
		/// archive and watch groups loses bold and selection.
		/// </summary>
		private void FnUnBoldItems()
		{
			XtremeSuiteControls.TaskPanelGroupItem tempItem = default(XtremeSuiteControls.TaskPanelGroupItem);
			
			for (int i = 1; i <= tpgChannel.Items.Count; i++)
			{
				tempItem = tpgChannel.Items[i];
				tempItem.Bold = false;
				tempItem.Selected = false;
			}

			for (int i = 1; i <= tpgArchive.Items.Count; i++)
			{
				tempItem = tpgArchive.Items[i];
				tempItem.Bold = false;
				tempItem.Selected = false;
			}

			for (int i = 1; i <= tpgWatch.Items.Count; i++)
			{
				tempItem = tpgWatch.Items[i];
				tempItem.Bold = false;
				tempItem.Selected = false;
			}
		}

		/// <summary>
		/// Empties the article list and redraws it with Populate, blanks the browser, and clears
		/// the address panel. Any error is ignored.
		/// </summary>
		private void FnClearControl()
		{
			
			try
			{
				axReportControliFetch.Records.DeleteAll();
				axReportControliFetch.Populate();

				// The browser's optional Navigate arguments are all passed as one null variable by
				// reference.
				object missing = null;
				this.axWebBrowseriFetch.Navigate("about:blank", ref missing, ref missing, ref missing, ref missing);

				statusBarPanelAddress.Text = "";

			}
			catch
			{
				// do nothing
			}
		}
	}
}
