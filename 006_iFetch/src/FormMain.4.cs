using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Resources;
using Microsoft.Win32;
using NotifyTooltip;
using XtremeCommandBars;
using AxXtremeCommandBars;
using AxXtremeReportControl;
using XtremeReportControl;

using Microsoft.Win32.SafeHandles;

namespace i_Fetch
{
	/// <summary>
	/// i-Fetch Main Window
	/// </summary>
	public partial class FormMain : System.Windows.Forms.Form
	{
		private void axCommandBarsiFetchMain_Execute(object sender, AxXtremeCommandBars._DCommandBarsEvents_ExecuteEvent e)
		{
			switch ( e.control.Id )
			{
				case ClassCommandBars.ID_NEW_GROUP:
					FnCreateNewGroup();
					break;
				case ClassCommandBars.ID_NEW_CHANNEL:
					FnCreateNewChannel();
					break;
				case ClassCommandBars.ID_NEW_WATCH:
					FnCreateNewWatch(true);
					break;
				case ClassCommandBars.ID_NEW_ARCHIVE:
					FnCreateNewArchive(true);
					break;
                case ClassCommandBars.ID_OPML_IMPORT:
                    FnImportOpml();
                    break;
                case ClassCommandBars.ID_OPML_EXPORT:
                    FnExportGroupToOpml(true);
                    break;
                case ClassCommandBars.ID_OPML_EXPORT_SELECT:
                    FnExportGroupToOpml(false);
                    break;
                case ClassCommandBars.ID_IMPORT_57:
                    FnImportPreviousData();
                    break;
                case ClassCommandBars.ID_EXPORT_RSS:
                    FnExportChannelToRss();
                    break;
                case ClassCommandBars.ID_FILE_SAVE_AS:
                    FnSaveHtml();
                    break;
				case ClassCommandBars.ID_EXIT:
					FnExitApplication();
					break;
				case ClassCommandBars.ID_MARK_CHANNEL_READ:
					FnMarkChannelReadUnread('1');
					break;
				case ClassCommandBars.ID_MARK_CHANNEL_UNREAD:
					FnMarkChannelReadUnread('0');
					break;
				case ClassCommandBars.ID_MARK_READ:
                    FnToggleFlagRead("read");
					break;
				case ClassCommandBars.ID_MARK_FLAG:
					FnToggleFlagRead("flag");
					break;
				case ClassCommandBars.ID_DELETE_GROUP:
					FnDeleteGroup();
					break;
				case ClassCommandBars.ID_DELETE_CHANNEL:
					FnDeleteChannel();
					break;
				case ClassCommandBars.ID_DELETE_ARTICLE:
					FnDeleteArticle();
					break;
				case ClassCommandBars.ID_DELEET_ALLARTICLE:
					FnDeleteAllArticles();
                    break;				
				case ClassCommandBars.ID_DELETE_WATCH:
					FnDeleteWatch();
					break;
				case ClassCommandBars.ID_DELETE_ARCHIVE:
					FnDeleteArchive();
					break;
				case ClassCommandBars.ID_BROWSER_EDIT:
					FnEditGroup();
					break;
				case ClassCommandBars.ID_BROWSER_PROPERTIES:
					FnProperties();
					break;
				case ClassCommandBars.ID_COPY_CHANNEL_LINK:
					FnCopyChannelLink();
					break;
				case ClassCommandBars.ID_COPY_ARTICLE_LINK:
					FnCopyArticleLink();
					break;
                case ClassCommandBars.ID_HORIZONTAL_LEFT:
                    if (booBrowserHori == true)
                    {
                        booBrowserHori = false;
                        if (panelIE.Visible == true)
                        { panelTreeFilter.Dock = DockStyle.Left; panelTreeFilter.Width = 400; }
                        else {panelTreeFilter.Dock = DockStyle.Fill;}
                        
                        splitterHori.Dock = DockStyle.Left;
                        panelIE.Dock = DockStyle.Fill;
                        FnAdjustWhenRight(splitterLeft.Left);
                    }
                    break;
                case ClassCommandBars.ID_HORIZONTAL_BOTTOM:
                    if (booBrowserHori == false)
                    {
                        booBrowserHori = true;
                        if (panelIE.Visible == true)
                        { panelTreeFilter.Dock = DockStyle.Top; panelTreeFilter.Height = 350; }
                        else { panelTreeFilter.Dock = DockStyle.Fill; }

                        splitterHori.Dock = DockStyle.Top;
                        panelIE.Dock = DockStyle.Fill;
                        FnAdjustWhenBottom(splitterLeft.Left);
                    
                    }
                    break;
                case ClassCommandBars.ID_BROWSER_MAX:
                    e.control.Checked = !e.control.Checked;
                    booMaxBrowser = e.control.Checked;
                    (((XtremeCommandBars.ICommandBar)axCommandBarsIE[2]).Controls[1] as CommandBarControl).Checked = booMaxBrowser;
                    FnMaxBrowse(booMaxBrowser);
                    break;
                case ClassCommandBars.ID_BROWSER_HIDE:
                    e.control.Checked = !e.control.Checked;
                    FnBrowseHide(e.control.Checked);
                    break;
                case ClassCommandBars.ID_SHOW_CHANNEL_BAR:
                    e.control.Checked = !e.control.Checked;
                    booShowChannelBar = e.control.Checked;
                    FnShowChannel(e.control.Checked);
                    (((XtremeCommandBars.ICommandBar)axCommandBarsToolBar[2]).Controls[3] as CommandBarControl).Checked = booShowChannelBar;
                    break;
                case ClassCommandBars.ID_SHOW_FILTER_BAR:
                    e.control.Checked = !e.control.Checked;
                    booShowFilter = e.control.Checked;
                    FnShowFilter(e.control.Checked);
                    (((XtremeCommandBars.ICommandBar)axCommandBarsToolBar[2]).Controls[4] as CommandBarControl).Checked = booShowFilter;
                    break;
                case ClassCommandBars.ID_SHOW_DESCRIPTION:
                    e.control.Checked = !e.control.Checked;
                    booShowDescription = e.control.Checked;
                    FnShowDescription(e.control.Checked);
                    (((XtremeCommandBars.ICommandBar)axCommandBarsToolBar[2]).Controls[5] as CommandBarControl).Checked = booShowDescription;
                    break;
                case ClassCommandBars.ID_EXPAND:
                    e.control.Checked = !e.control.Checked;
                    booExpanded = e.control.Checked;
                    FnExpandCollapse(e.control.Checked);
                    (((XtremeCommandBars.ICommandBar)axCommandBarsToolBar[2]).Controls[6] as CommandBarControl).Checked = booExpanded;
                    break;
                case ClassCommandBars.ID_HIDE_READ:
                    e.control.Checked = !e.control.Checked;
                    booHideRead = e.control.Checked;
                    FnHideUnflaggedRead();
                    (((XtremeCommandBars.ICommandBar)axCommandBarsToolBar[2]).Controls[7] as CommandBarControl).Checked = booHideRead;
                    break;
                case ClassCommandBars.ID_HIDE_UNFLAGGED:
                    e.control.Checked = !e.control.Checked;
                    booHideUnFlagged = e.control.Checked;
                    FnHideUnflaggedRead();
                    (((XtremeCommandBars.ICommandBar)axCommandBarsToolBar[2]).Controls[8] as CommandBarControl).Checked = booHideUnFlagged;
                    break;
                case ClassCommandBars.ID_SHOW_READ:
                    ClassVarColumns.booRead = !ClassVarColumns.booRead;
                    e.control.Checked = !e.control.Checked;
                    FnShowColumns(ClassCommandBars.ID_SHOW_READ, e.control.Checked);
                    break;
                case ClassCommandBars.ID_SHOW_DATE:
                    ClassVarColumns.booPublished = !ClassVarColumns.booPublished;
                    e.control.Checked = !e.control.Checked;
                    FnShowColumns(ClassCommandBars.ID_SHOW_DATE, e.control.Checked);
                    break;
                case ClassCommandBars.ID_SHOW_FLAGGED:
                    ClassVarColumns.booFlagged = !ClassVarColumns.booFlagged;
                    e.control.Checked = !e.control.Checked;
                    FnShowColumns(ClassCommandBars.ID_SHOW_FLAGGED, e.control.Checked);
                    break;
                case ClassCommandBars.ID_SHOW_AUTHOR:
                    ClassVarColumns.booAuthor = !ClassVarColumns.booAuthor;
                    e.control.Checked = !e.control.Checked;
                    FnShowColumns(ClassCommandBars.ID_SHOW_AUTHOR, e.control.Checked);
                    break;
                case ClassCommandBars.ID_SHOW_SOURCE:
                    ClassVarColumns.booSource = !ClassVarColumns.booSource;
                    e.control.Checked = !e.control.Checked;
                    FnShowColumns(ClassCommandBars.ID_SHOW_SOURCE, e.control.Checked);
                    break;
                case ClassCommandBars.ID_SHOW_CATEGORY:
                    ClassVarColumns.booCategory = !ClassVarColumns.booCategory;
                    e.control.Checked = !e.control.Checked;
                    FnShowColumns(ClassCommandBars.ID_SHOW_CATEGORY, e.control.Checked);
                    break;
                case ClassCommandBars.ID_BROWSER_BACK:
                    FnBrowseBack();
                    break;
                case ClassCommandBars.ID_BROWSER_NEXT:
                    FnBrowseForward();
                    break;
                case ClassCommandBars.ID_BROWSER_STOP:
                    FnBrowseStop();
                    break;
                case ClassCommandBars.ID_BROWSER_REFRESH:
                    FnBrowseRefresh();
                    break;
                case ClassCommandBars.ID_BROWSER_HOME:
                    FnBrowseHome();
                    break;
                case ClassCommandBars.ID_BROWSER_EXTERNAL:
                    FnShowExternalBrowser();
                    break;
                case ClassCommandBars.ID_UPDATE_CURRENT_GROUP:                    
                    FnUpdateChannelGroup(true);
                    break;
                case ClassCommandBars.ID_UPDATE_ALL:
                    FnUpdateChannelGroup(false);
                    break;
                case ClassCommandBars.ID_SEND_EMAIL:
                    FnEmailArticle();
                    break;
                case ClassCommandBars.ID_CHANNEL_NEW:                    
                    FnInvokeNewChannel(e.control.Caption);
                    break;
                case ClassCommandBars.ID_BROWSER_CLEANUPWIZARD:
                    FnCleanupWizard();
                    break;
				case ClassCommandBars.ID_BROWSER_OPTIONS:
					FnOptions();
					break;
				case ClassCommandBars.ID_LANGUAGE3:	
					strCulture = "en-US";
					break;
				case ClassCommandBars.ID_LANGUAGE2:
					strCulture = "de-DE";
                    e.control.Checked = true;

					break;
				case ClassCommandBars.ID_VIEWLOGFILE:					
					FnDisplayLogFile();
					break;
				case ClassCommandBars.ID_HELP_INDEX:
                    Cursor.Current = Cursors.WaitCursor;
                    try
                    {
                        if (!File.Exists(Application.StartupPath + "\\i-Fetch.chm"))
                            MessageBox.Show("Unable to load the help file ! You can download the help file from http://www.vendor.example/products/ifetch/help.zip. \nYou can also visit our online help at http://www.vendor.example/products/ifetch/help/index.htm ", "i-Fetch", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        else
                            Help.ShowHelp(this, Application.StartupPath + "\\i-Fetch.chm");
                    }
                    catch
                    {
                        MessageBox.Show("Unable to load the help file !", "i-Fetch", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    Cursor.Current = Cursors.Default;
					break;
				case ClassCommandBars.ID_ONLINEHELP:
					try
					{
                        Process.Start("iexplore.exe", "http://www.vendor.example/products/ifetch/help/index.htm");
					}
					catch
					{
						FnNavigate("www.vendor.example/ifetch/help.htm");
					}
					break;
				case ClassCommandBars.ID_VISITEVBETIX:
					try
					{
                        Process.Start("iexplore.exe", "www.vendor.example");
					}
					catch
					{
						FnNavigate("www.vendor.example");
					}
					break;
				case ClassCommandBars.ID_ABOUT:
					try
					{
						FormSplash formSplash = new FormSplash(false);
						formSplash.ProgressBarVisible = false;
                        formSplash.ClientSize = new System.Drawing.Size(500,296);
						formSplash.ShowDialog();
						formSplash.Dispose();
						formSplash = null;
					}
					catch (Exception ex)
					{
						Console.WriteLine(ex.Message);
					}
					break;
				case ClassCommandBars.ID_SENDFEEDBACK:
                    Cursor.Current = Cursors.WaitCursor;
                    try
                    {
                        Process.Start("mailto:ifetch@vendor.example");
                    }
                    catch
                    {
                        MessageBox.Show("Could not open your default mail client.", "i-Fetch",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    Cursor.Current = Cursors.Default;
					break;
			}
            if (e.control.Id >= 1000)
            {
                FnCopyToArchive(e.control.Id - 1000);
            }
		}
	}
}
