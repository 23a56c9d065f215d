/*
 * Routes commands from the main command bar to the form's action methods, choosing each one by the
 * numeric Id of the clicked control. Most cases call a single Fn helper. The view toggles share a
 * pattern: they flip the clicked control's Checked state, store it in a form-level flag, apply the
 * change, and then copy the state onto the matching button of another command bar. The
 * browser-position cases re-dock panelTreeFilter, splitterHori and panelIE. After the switch, an
 * Id of 1000 or more is turned into an archive number for FnCopyToArchive.
 */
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
		/// <summary>
		/// Handles the command bar's Execute event, where e.control is the clicked control. An Id
		/// that matches no case does nothing in the switch and can still reach the archive check at
		/// the end.
		/// </summary>
		private void axCommandBarsiFetchMain_Execute(object sender, AxXtremeCommandBars._DCommandBarsEvents_ExecuteEvent e)
		{
			switch ( e.control.Id )
			{
				case ID.FILE_NEW_GROUP:
					FnCreateNewGroup();
					break;
				case ID.FILE_NEW_CHANNEL:
					FnCreateNewChannel();
					break;
				case ID.FILE_NEW_WATCH:
					FnCreateNewWatch(true);
					break;
				case ID.FILE_NEW_ARCHIVE:
					FnCreateNewArchive(true);
					break;
                case ID.FILE_IMPORTOPML:
                    FnImportOpml();
                    break;
                case ID.FILE_EXPORTGROUPOPML:
                    // The argument separates the selected-group export (true) from the all-groups
                    // export (false), which share one method.
                    FnExportGroupToOpml(true);
                    break;
                case ID.FILE_EXPORALLGROUPOPML:
                    FnExportGroupToOpml(false);
                    break;
                case ID.FILE_IMPORTACCESS:
                    FnImportPreviousData();
                    break;
                case ID.FILE_EXPORTRSS:
                    FnExportChannelToRss();
                    break;
                case ID.FILE_SAVEHTML:
                    FnSaveHtml();
                    break;
				case ID.FILE_EXIT:
					FnExitApplication();
					break;
				case ID.EDIT_MARKREADUNREAD_CHANNELREAD:
					// The read state is passed as a char: '1' marks the channel read and '0' marks
					// it unread.
					FnMarkChannelReadUnread('1');
					break;
				case ID.EDIT_MARKREADUNREAD_CHANNELUNREAD:
					FnMarkChannelReadUnread('0');
					break;
				case ID.EDIT_MARKREADUNREAD_TOGGLEARTICLE:
                    // One method toggles both the read state and the flag, and the string argument
                    // picks which one.
                    FnToggleFlagRead("read");
					break;
				case ID.EDIT_TOGGLEFLAG:
					FnToggleFlagRead("flag");
					break;
				case ID.EDIT_DELETE_GROUP:
					FnDeleteGroup();
					break;
				case ID.EDIT_DELETE_CHANNEL:
					FnDeleteChannel();
					break;
				case ID.EDIT_DELETE_ARTICLES:
					FnDeleteArticle();
					break;
				case ID.EDIT_DELETE_ALLARTICLES:
					FnDeleteAllArticles();
                    break;				
				case ID.EDIT_DELETE_WATCH:
					FnDeleteWatch();
					break;
				case ID.EDIT_DELETE_ARCHIVE:
					FnDeleteArchive();
					break;
				case ID.EDIT_RENAMEGROUP:
					FnEditGroup();
					break;
				case ID.EDIT_CHANNELPROP:
					FnProperties();
					break;
				case ID.EDIT_COPYCHANNELLINK:
					FnCopyChannelLink();
					break;
				case ID.EDIT_COPYARTICLELINK:
					FnCopyArticleLink();
					break;
                case ID.VIEW_BROWSEPOS_RIGHT:
                    // This acts only when the browser is below, so choosing Right while already on
                    // the right does nothing. With the browser visible, the tree/filter panel
                    // docks left at 400 px. With the browser hidden, the tree/filter panel fills
                    // the form.
                    if (booBrowserHori == true)
                    {
                        booBrowserHori = false;
                        if (panelIE.Visible == true)
                        { panelTreeFilter.Dock = DockStyle.Left; panelTreeFilter.Width = 400; }
                        else {panelTreeFilter.Dock = DockStyle.Fill; panelTreeFilter.Width = 400;}
                        
                        // The splitter docks on the same side as panelTreeFilter so that it
                        // resizes that panel, and it is 4 px wide.
                        splitterHori.Dock = DockStyle.Left;
                        splitterHori.Width = 4;
                        panelIE.Dock = DockStyle.Fill;
                        // Passes the current x-position of splitterLeft so the right-hand layout
                        // can be recalculated from it.
                        FnAdjustWhenRight(splitterLeft.Left);
                    }
                    break;
                case ID.VIEW_BROWSEPOS_BOTTOM:
                    // This mirrors the Right case: it acts only when the browser is on the right.
                    // With the browser visible, the tree/filter panel docks at the top with a
                    // height of 350 px.
                    if (booBrowserHori == false)
                    {
                        booBrowserHori = true;
                        if (panelIE.Visible == true)
                        { panelTreeFilter.Dock = DockStyle.Top; panelTreeFilter.Height = 350; }
                        else { panelTreeFilter.Dock = DockStyle.Fill; }

                        splitterHori.Dock = DockStyle.Top;
                        splitterHori.Height = 4;
                        panelIE.Dock = DockStyle.Fill;
                        FnAdjustWhenBottom(splitterLeft.Left);
                    
                    }
                    break;
                case ID.VIEW_BROWSEPOS_MAX:
                    // The new Checked value is stored in booMaxBrowser and copied onto control 1
                    // of axCommandBarsIE[2], so both buttons show the same state.
                    e.control.Checked = !e.control.Checked;
                    booMaxBrowser = e.control.Checked;
                    axCommandBarsIE[2].Controls[1].Checked = booMaxBrowser;
                    FnMaxBrowse(booMaxBrowser);
                    break;
                case ID.VIEW_BROWSEPOS_HIDE:
                    e.control.Checked = !e.control.Checked;
                    // The hide state goes straight to FnBrowseHide and is not kept in a field in
                    // this handler.
                    FnBrowseHide(e.control.Checked);
                    break;
                case ID.VIEW_SHOWCHANNEL:
                    e.control.Checked = !e.control.Checked;
                    booShowChannelBar = e.control.Checked;
                    FnShowChannel(e.control.Checked);
                    // The toolbar mirrors use fixed control indexes (3, 4, 5, 6, 8, 9 in
                    // axCommandBarsToolBar[2]), so a reordered toolbar would check the wrong
                    // buttons.
                    axCommandBarsToolBar[2].Controls[3].Checked = booShowChannelBar;
                    break;
                case ID.VIEW_SHOWFILTER:
                    e.control.Checked = !e.control.Checked;
                    booShowFilter = e.control.Checked;
                    FnShowFilter(e.control.Checked);
                    axCommandBarsToolBar[2].Controls[4].Checked = booShowFilter;
                    break;
                case ID.VIEW_SHOWDES:
                    e.control.Checked = !e.control.Checked;
                    booShowDescription = e.control.Checked;
                    FnShowDescription(e.control.Checked);
                    axCommandBarsToolBar[2].Controls[5].Checked = booShowDescription;
                    break;
                case ID.VIEW_COLLEXPAND:
                    e.control.Checked = !e.control.Checked;
                    booExpanded = e.control.Checked;
                    FnExpandCollapse(e.control.Checked);
                    axCommandBarsToolBar[2].Controls[6].Checked = booExpanded;
                    break;
                case ID.VIEW_HIDEREAD:
                    e.control.Checked = !e.control.Checked;
                    booHideRead = e.control.Checked;
                    // Both hide options call FnHideUnflaggedRead, which takes no argument.
                    // booHideRead is assigned before that call.
                    FnHideUnflaggedRead();
                    axCommandBarsToolBar[2].Controls[8].Checked = booHideRead;
                    break;
                case ID.VIEW_HIDEUNFLAGGED:
                    e.control.Checked = !e.control.Checked;
                    booHideUnFlagged = e.control.Checked;
                    // booHideUnFlagged is assigned before the shared FnHideUnflaggedRead call,
                    // just as booHideRead is in the case above.
                    FnHideUnflaggedRead();
                    axCommandBarsToolBar[2].Controls[9].Checked = booHideUnFlagged;
                    break;
                case ID.VIEW_COLUMNS_READ:
                    // The ClassVarColumns flag and the menu check are flipped separately. They
                    // agree only if they matched before the click; for example, a flag of true
                    // with an unchecked item would stay out of step on every click.
                    ClassVarColumns.booRead = !ClassVarColumns.booRead;
                    e.control.Checked = !e.control.Checked;
                    FnShowColumns(ID.VIEW_COLUMNS_READ, e.control.Checked);
                    break;
                case ID.VIEW_COLUMNS_PUBLISHED:
                    ClassVarColumns.booPublished = !ClassVarColumns.booPublished;
                    e.control.Checked = !e.control.Checked;
                    FnShowColumns(ID.VIEW_COLUMNS_PUBLISHED, e.control.Checked);
                    break;
                case ID.VIEW_COLUMNS_FLAG:
                    ClassVarColumns.booFlagged = !ClassVarColumns.booFlagged;
                    e.control.Checked = !e.control.Checked;
                    FnShowColumns(ID.VIEW_COLUMNS_FLAG, e.control.Checked);
                    break;
                case ID.VIEW_COLUMNS_AUTHOR:
                    ClassVarColumns.booAuthor = !ClassVarColumns.booAuthor;
                    e.control.Checked = !e.control.Checked;
                    FnShowColumns(ID.VIEW_COLUMNS_AUTHOR, e.control.Checked);
                    break;
                case ID.VIEW_COLUMNS_SOURCE:
                    ClassVarColumns.booSource = !ClassVarColumns.booSource;
                    e.control.Checked = !e.control.Checked;
                    FnShowColumns(ID.VIEW_COLUMNS_SOURCE, e.control.Checked);
                    break;
                case ID.VIEW_COLUMNS_CATEGORY:
                    ClassVarColumns.booCategory = !ClassVarColumns.booCategory;
                    e.control.Checked = !e.control.Checked;
                    FnShowColumns(ID.VIEW_COLUMNS_CATEGORY, e.control.Checked);
                    break;
                case ID.BROWSE_BACK:
                    FnBrowseBack();
                    break;
                case ID.BROWSE_FORWARD:
                    FnBrowseForward();
                    break;
                case ID.BROWSE_STOP:
                    FnBrowseStop();
                    break;
                case ID.BROWSE_REFRESH:
                    FnBrowseRefresh();
                    break;
                case ID.BROWSE_HOME:
                    FnBrowseHome();
                    break;
                case ID.BROWSE_EXTERNAL:
                    FnShowExternalBrowser();
                    break;
                case ID.TOOLS_UPDATE_CHANNEL:                    
                    // true updates the current channel, and false updates its group.
                    FnUpdateChannelGroup(true);
                    break;
                case ID.TOOLS_UPDATE_GROUP:
                    FnUpdateChannelGroup(false);
                    break;
                case ID.TOOLS_EMAILARTICLE:
                    FnEmailArticle();
                    break;
                case ID.TOOLS_AUTODISCOVERY_ITEM:                    
                    // The caption of the clicked autodiscovery item is passed on as the address
                    // for the new channel.
                    FnInvokeNewChannel(e.control.Caption);
                    break;
                case ID.TOOLS_CLEANUP:
                    FnCleanupWizard();
                    break;
				case ID.TOOLS_OPTIONS:
					FnOptions();
					break;
				case ID.TOOLS_LANGUAGE_ENGLISH:	
					// This only records the culture name in strCulture; the handler does not
					// reload any resources here.
					strCulture = "en-US";
					break;
				case ID.TOOLS_LANGUAGE_DETUCH:
					strCulture = "de-DE";
                    // Selecting German also sets a check mark on its own menu item.
                    e.control.Checked = true;

					break;
				case ID.TOOLS_LOG:					
					FnDisplayLogFile();
					break;
				case ID.HELP_IFETCH:
                    // The wait cursor is reset after the try/catch, so it returns to normal even
                    // when the help file fails to open.
                    Cursor.Current = Cursors.WaitCursor;
                    try
                    {
                        // The compiled help file is looked for in the program's startup folder. If
                        // it is missing, an information message is shown instead of an exception.
                        if (!File.Exists(Application.StartupPath + "\\i-Fetch.chm"))
                            MessageBox.Show("Unable to load the help file ! You can download the help file from http://www.vendor.example/products/ifetch/help.zip. \nYou can also visit our online help at http://www.vendor.example/products/ifetch/help/index.htm ", "i-Fetch", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        else
                            Help.ShowHelp(this, Application.StartupPath + "\\i-Fetch.chm");
                    }
                    catch
                    {
                        // The bare catch turns any failure from Help.ShowHelp into a single
                        // generic message.
                        MessageBox.Show("Unable to load the help file !", "i-Fetch", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    Cursor.Current = Cursors.Default;
					break;
				case ID.HELP_ONLINE:
					try
					{
                        // Tries to open the online help in Internet Explorer as a separate
                        // process. If that start throws, the catch shows a help page in the
                        // built-in browser through FnNavigate.
                        Process.Start("iexplore.exe", "http://www.vendor.example/products/ifetch/help/index.htm");
					}
					catch
					{
						FnNavigate("www.vendor.example/ifetch/help.htm");
					}
					break;
				case ID.HELP_EVBETIX:
					try
					{
                        // Follows the same pattern as the online-help case: an external browser
                        // first, then FnNavigate if Process.Start throws.
                        Process.Start("iexplore.exe", "www.vendor.example");
					}
					catch
					{
						FnNavigate("www.vendor.example");
					}
					break;
				case ID.HELP_ABOUT:
					try
					{
						// The About box reuses the splash form with a false argument, hides its
						// progress bar and sets a 500 x 296 client area.
						FormSplash formSplash = new FormSplash(false);
						formSplash.ProgressBarVisible = false;
                        formSplash.ClientSize = new System.Drawing.Size(500,296);
						// ShowDialog blocks until the box is closed, and only then is the form
						// disposed.
						formSplash.ShowDialog();
						formSplash.Dispose();
						formSplash = null;
					}
					catch (Exception ex)
					{
						// Failures here are written to the console only, so the user sees nothing.
						Console.WriteLine(ex.Message);
					}
					break;
				case ID.HELP_FEEDBACK:
                    Cursor.Current = Cursors.WaitCursor;
                    try
                    {
                        // A mailto URI is passed to the shell, which opens the default mail
                        // client.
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
            // This runs after the switch for any Id. Subtracting 1000 gives the archive number, so
            // Id 1003 passes 3 to FnCopyToArchive. A case Id of 1000 or more would also trigger
            // this copy.
            if (e.control.Id >= 1000)
            {
                FnCopyToArchive(e.control.Id - 1000);
            }
		}
	}
}
