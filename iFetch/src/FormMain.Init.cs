/*
 * Sets up the main window at startup and restores its saved layout. Small methods apply the
 * culture, read the preferences, and create the navigation groups, the tray icon, the command bars
 * and the shared icons. Another defines the schema of dsChannel. FnResetSettings reads the
 * settings element of the preferences file and applies each recognised child in document order to
 * toolbar checks, columns, and the group, channel and filter choices. It then docks and sizes the
 * panels. The splitter handlers and the FnAdjustWhen methods keep the combo boxes sized to the
 * space between splitters.
 */
#region using
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using JCMLib;
using XtremeCommandBars;
using XtremeReportControl;
using XtremeSuiteControls;
#endregion

namespace i_Fetch
{
    public partial class FormMain : System.Windows.Forms.Form
    {
        #region private void FnSetCulture()
        /// <summary>
        /// Sets the culture for the application
        /// </summary>
        private void FnSetCulture()
        {
            // strCulture is filled from the language element in FnResetSettings. A name
            // CultureInfo doesn't accept, or a null one, throws, and the thread's formatting and
            // UI cultures stay as they were.
            try
            {
                CultureInfo ci = new CultureInfo(strCulture);
                Thread.CurrentThread.CurrentCulture = ci;
                Thread.CurrentThread.CurrentUICulture = ci;
            }
            catch (Exception objEx)
            {
                System.Console.WriteLine(objEx.Message + " Could not change the culture for the application.");
            }
        }
        #endregion

        #region private void FnInitOptions()
        /// <summary>
        /// Loads the preferences from the shared preference path. A read error is only logged, so
        /// startup carries on with whatever values are already set.
        /// </summary>
        private void FnInitOptions()
        {
            ClassReadXml objXmlRead = new ClassReadXml();
            try
            {
                string strAllUserPath = ClassInit.strPreferencePath;
                // Go Read it
                try
                {
                    objXmlRead.FnReadPreferences(strAllUserPath);
                }
                catch (Exception objEx)
                {
                    System.Console.WriteLine(objEx.Message);
                }
            }
            finally
            {
                objXmlRead = null;
            }
            // The tray icon is shown only when the tray option is "a". For any other value its
            // visibility is left as it is.
            if (ClassOptions.strSystemTrayApp == "a")
            {
                try
                {
                    notifyIconiFetch.Icon = this.Icon;
                }
                catch
                {
                } //Icon

                notifyIconiFetch.Visible = true;
            }
        }
        #endregion

        #region private void FnInitLeftBar()
        /// <summary>
        /// Creates the Channels, Watches and My Archives groups at positions 0, 1 and 2, with Tag
        /// values 1, 2 and 3 and their icon indexes. The negative left and right outer margins are
        /// set first. Reposition applies the new layout, and any error is only logged.
        /// </summary>
        private void FnInitLeftBar()
        {
            try
            {
                axTaskPaneliFetch.SetGroupOuterMargins(-10, 0, -10, 0);
                axTaskPaneliFetch.CaptionFont = new System.Drawing.Font("Arial", 9, FontStyle.Bold);
                axTaskPaneliFetch.ItemsFont = new System.Drawing.Font("Arial", 8, FontStyle.Regular);
                this.tpgChannel = axTaskPaneliFetch.Groups.Add(0, "Channels");
                tpgChannel.Tag = 1;
                tpgChannel.IconIndex = 302;
                this.tpgWatch = axTaskPaneliFetch.Groups.Add(1, "Watches");
                tpgWatch.Tag = 2;
                tpgWatch.IconIndex = 301;
                this.tpgArchive = axTaskPaneliFetch.Groups.Add(2, "My Archives");
                tpgArchive.Tag = 3;
                tpgArchive.IconIndex = 300;

                axTaskPaneliFetch.Reposition();
            }
            catch (Exception objEx)
            {
                System.Console.WriteLine(objEx.Message);
            }
        }
        #endregion

        #region private void FnInitNotifyIcon()
        /// <summary>
        /// Initialize the system tray icon
        /// </summary>
        private void FnInitNotifyIcon()
        {
            // Creates the tray icon with its context menu and wires a double-click to
            // menuItemRestore_Click. The icon is not made visible here.
            try
            {
                this.notifyIconiFetch = new JCMLib.NotifyIconEx();
                this.notifyIconiFetch.Text = "i-Fetch (powered by Evbetix)";
                this.notifyIconiFetch.ContextMenu = this.contextMenuNotify;
                notifyIconiFetch.DoubleClick += new System.EventHandler(this.notifyIconiFetch_DoubleClick);
            }
            catch (Exception objEx)
            {
                System.Console.WriteLine(objEx.Message);
            }
        }
        #endregion

        #region private void FnInitCommandBar()
        /// <summary>
        /// Builds the main menu, toolbar, group bar, address bar, filter bar, article list and the
        /// article and channel context menus. The combo box and popup fields are passed by ref so
        /// the builder can fill them in. All steps run in one try, so a failure skips every step
        /// after it.
        /// </summary>
        private void FnInitCommandBar()
        {
            ClassInitComponents cinitComponents = new ClassInitComponents();
            try
            {
                // first initiate the main window's menu
                cinitComponents.FnInitAppMainMenu(ref axCommandBarsiFetchMain);
                // then initiate the command bar's toolbar
                cinitComponents.FnInitAppToolBar(axCommandBarsToolBar, ref cbComboGroupBy);
                cinitComponents.FnInitGroupBox(this.axCommandBarsGroup, ref cbComboGroup);
                cinitComponents.FnInitIE(this.axCommandBarsIE, ref cbComboAddress);
                cinitComponents.FnInitFilterToolbar(this.axCommandBarsFilter, ref cbComboFilter, ref cbComboFilterOptions);
                cinitComponents.FnInitFormMainViewControl(this.axReportControliFetch);
                cinitComponents.FnCreateContextMenuArticle(axCommandBarsToolBar, ref cbPopUpArticles, ref cbPopUpChannel);
            }
            catch (Exception objEx)
            {
                System.Console.WriteLine(objEx.Message);
            }
            finally
            {
                if (cinitComponents != null)
                {
                    cinitComponents = null;
                }
            }
        }
        #endregion

        #region private void FnInitAppIcons()
        /// <summary>
        /// Points every command bar, and the task panel, at the one icon collection of
        /// axImageManagerFormMain. Icons loaded into it later, such as favicons in
        /// FnAddChannelToBar, are then available to all of them. The task panel needs the
        /// collection cast to its own type. Errors are ignored.
        /// </summary>
        private void FnInitAppIcons()
        {
            try
            {
                this.axCommandBarsIE.Icons = this.axImageManagerFormMain.Icons;
                this.axCommandBarsiFetchMain.Icons = this.axImageManagerFormMain.Icons;
                this.axCommandBarsToolBar.Icons = this.axImageManagerFormMain.Icons;
                this.axCommandBarsFilter.Icons = this.axImageManagerFormMain.Icons;
                this.axCommandBarsGroup.Icons = this.axImageManagerFormMain.Icons;
                this.axTaskPaneliFetch.Icons = (XtremeSuiteControls.ImageManagerIcons)this.axImageManagerFormMain.Icons;
            }
            catch
            {
            }
        }
        #endregion

        #region private void FnInitDataSetChannel()
        /// <summary>
        /// Create new dataset.
        /// </summary>
        private void FnInitDataSetChannel()
        {
            // is dsChannel previous exist
            try
            {
                // Disposes any earlier dataset, so FnFilterText starts each search from an empty
                // result.
                if (dsChannel != null)
                {
                    dsChannel.Dispose();
                    dsChannel = null;
                }
            }
            catch
            {
                System.Console.WriteLine("Cannot dispose Dataset in FnInitDataSetChannel");
            }
            // create dataset
            try
            {
                // The single table "channel" holds item_id as Int32 and seven string columns named
                // after feed item fields. FnFilterText's query tests the title and description of
                // the stored items.
                dsChannel = new DataSet();
                //create Channels table
                DataTable dtChannels = new DataTable("channel");
                DataColumn fItem_ID = new DataColumn("item_id", System.Type.GetType("System.Int32"));
                DataColumn fTitle = new DataColumn("title", System.Type.GetType("System.String"));
                DataColumn fLink = new DataColumn("link", System.Type.GetType("System.String"));
                DataColumn fPubDate = new DataColumn("pubDate", System.Type.GetType("System.String"));
                DataColumn fDescription = new DataColumn("description", System.Type.GetType("System.String"));
                DataColumn fAuthor = new DataColumn("author", System.Type.GetType("System.String"));
                DataColumn fSource = new DataColumn("source", System.Type.GetType("System.String"));
                DataColumn fCategory = new DataColumn("category", System.Type.GetType("System.String"));

                dtChannels.Columns.Add(fItem_ID);
                dtChannels.Columns.Add(fTitle);
                dtChannels.Columns.Add(fLink);
                dtChannels.Columns.Add(fPubDate);
                dtChannels.Columns.Add(fDescription);
                dtChannels.Columns.Add(fAuthor);
                dtChannels.Columns.Add(fSource);
                dtChannels.Columns.Add(fCategory);
                dsChannel.Tables.Add(dtChannels);
            }
            catch
            {
                // Any failure is rethrown as a general exception. FnFilterText catches it and
                // abandons the search.
                throw new Exception("Could not initiate the dataSet");
            }
        }
        #endregion

        #region private void FnResetSettings()
        private void FnResetSettings()
        {
            // The table that maps setting names to case numbers is built once and cached in
            // ClassCommon.hashComponents. Its keys are the lowercase element names of the settings
            // file, and each value selects a case in the switch below.
            if (ClassCommon.hashComponents == null)
            {
                System.Collections.Hashtable hashComponents = new System.Collections.Hashtable(44, .5f);
                hashComponents.Add("browserpos", 0);
                hashComponents.Add("taskpanelwidth", 1);
                hashComponents.Add("reportpanelheight", 2);
                hashComponents.Add("reportpanelwidth", 3);
                hashComponents.Add("maxbrowser", 4);
                hashComponents.Add("hidebrowser", 5);
                hashComponents.Add("showchannelbar", 6);
                hashComponents.Add("showfilterbar", 7);
                hashComponents.Add("showitemdes", 8);
                hashComponents.Add("expanded", 9);
                hashComponents.Add("hideread", 10);
                hashComponents.Add("hideunflagged", 11);
                hashComponents.Add("colpublished", 12);
                hashComponents.Add("colflagged", 13);
                hashComponents.Add("colauthor", 14);
                hashComponents.Add("colsource", 15);
                hashComponents.Add("colcategory", 16);
                hashComponents.Add("selgroupby", 17);
                hashComponents.Add("selgroup", 18);
                hashComponents.Add("selchannel", 19);
                hashComponents.Add("selfilteroption", 20);
                hashComponents.Add("language", 21);
                ClassCommon.hashComponents = hashComponents;
            }

            XmlDocument objXmlDoc;
            try
            {
                objXmlDoc = new XmlDocument();
                // With no resolver, external resources referenced by the file, such as a DTD, are
                // not fetched.
                objXmlDoc.XmlResolver = null;
                objXmlDoc.Load(ClassInit.strPreferencePath);
                // Reads only the first settings element anywhere in the file. If there is none,
                // objOutline is null and the loop throws to the outer catch.
                XmlNode objOutline = objXmlDoc.SelectSingleNode("//settings");
                bool booHideBrowser = false;
                // Layout defaults, used when the matching element is absent or holds a non-number:
                // 350 for the left panel, and 300 for both the list height and the list width.
                int intTaskPanel = 350;
				int intReportHeight = 300;
				int intReportWidth = 300;
                // First process the toolbar buttons
                foreach (XmlElement objXmlElement in objOutline.ChildNodes)
                {
                    // Element names are lowercased before the lookup, so "TaskPanelWidth" also
                    // matches. Unknown names return null and are skipped. Every child is cast to
                    // XmlElement, so a comment or text node under settings throws to the outer
                    // catch and ends the loop there.
                    System.Object objSettingIndex = ClassCommon.hashComponents[objXmlElement.Name.ToLower()];
                    if (objSettingIndex != null)
                    {
                        // Each case parses InnerText. The layout flags fall back to a default on a
                        // bad value, while the toolbar, column and selection cases leave things
                        // unchanged. Fields such as booBrowserHori keep their current value when
                        // their element is missing from the file.
                        switch ((int)objSettingIndex)
                        {
                            case 0:// "browserpos"
                                try
                                {
                                    // Convert.ToBoolean accepts "true" or "false" in any case.
                                    // Other text throws, and the default is used instead.
                                    booBrowserHori = Convert.ToBoolean(objXmlElement.InnerText);
                                }
                                catch
                                {
                                    booBrowserHori = true;
                                }
                                continue;
                            case 1:// "taskpanelwidth"
                                try
                                {
                                    // Any text that isn't a whole number, such as "350px", throws,
                                    // and the default width is kept.
                                    intTaskPanel = Convert.ToInt32(objXmlElement.InnerText);
                                }
                                catch
                                {
                                    intTaskPanel = 350;
                                }
                                continue;
                            case 2:// "reportpanelheight"
                                try
                                {
                                    intReportHeight = Convert.ToInt32(objXmlElement.InnerText);
                                }
                                catch
                                {
                                    intReportHeight = 300;
                                }
                                continue;
                            case 3://"reportpanelwidth"
                                try
                                {
                                    intReportWidth = Convert.ToInt32(objXmlElement.InnerText);
                                }
                                catch
                                {
                                    intReportWidth = 300;
                                }
                                continue;
                            case 4: // "maxbrowser":
                                try
                                {
                                    booMaxBrowser = Convert.ToBoolean(objXmlElement.InnerText);
                                }
                                catch
                                {
                                    booMaxBrowser = true;
                                }
                                continue;
                            case 5: // "hidebrowser":
                                try
                                {
                                    // booHideBrowser is local, so a hidden browser is only applied
                                    // in the layout step after the loop.
                                    booHideBrowser = Convert.ToBoolean(objXmlElement.InnerText);
                                }
                                catch
                                {
                                    booHideBrowser = false;
                                }
                                continue;
                            case 6: // "showchannelbar":
                                try
                                {
                                    booShowChannelBar = Convert.ToBoolean(objXmlElement.InnerText);
                                }
                                catch
                                {
                                    booShowChannelBar = true;
                                }
                                continue;
                            case 7: // "showfilterbar":
                                try
                                {
                                    booShowFilter = Convert.ToBoolean(objXmlElement.InnerText);
                                }
                                catch
                                {
                                    booShowFilter = true;
                                }
                                continue;
                            case 8: // "showitemdes":
                                try
                                {
                                    bool booShow = Convert.ToBoolean(objXmlElement.InnerText);
                                    // Control 5 on toolbar bar 2 is the description toggle. Its
                                    // check state and tooltip are made to match the stored value
                                    // before FnShowDescription applies it.
                                    this.axCommandBarsToolBar[2].Controls[5].Checked = booShow;
                                    if (booShow)
                                    {
                                        this.axCommandBarsToolBar[2].Controls[5].TooltipText = "Hide article description";
                                    }
                                    else
                                    {
                                        this.axCommandBarsToolBar[2].Controls[5].TooltipText = "Show article description";
                                    }
                                    booShowDescription = booShow;
                                    FnShowDescription(booShow);
                                }
                                catch
                                {
                                }
                                continue;
                            case 9: // "expanded":
                                try
                                {
                                    bool booExp = Convert.ToBoolean(objXmlElement.InnerText);
                                    // Control 6 on the same bar is checked to match. Only true
                                    // triggers FnExpandCollapse; false leaves the tree as it is.
                                    this.axCommandBarsToolBar[2].Controls[6].Checked = booExp;
                                    booExpanded = booExp;
                                    if (booExpanded)
                                    {
                                        this.FnExpandCollapse(true);
                                    }
                                }
                                catch
                                {
                                }
                                continue;
                            case 10: // "hideread":
                                try
                                {
                                    bool booRead = Convert.ToBoolean(objXmlElement.InnerText);
                                    // this boolean is to check for hiding read of flagged
                                    booHideRead = booRead;
                                    // Control 8 is the read-articles toggle, and its tooltip names
                                    // what the next click will do. Rows are actually hidden only
                                    // after the loop, through booHideRead.
                                    this.axCommandBarsToolBar[2].Controls[8].Checked = booRead;
                                    if (booRead)
                                    {
                                        this.axCommandBarsToolBar[2].Controls[8].TooltipText = "Show read articles";
                                    }
                                    else
                                    {
                                        this.axCommandBarsToolBar[2].Controls[8].TooltipText = "Hide read articles";
                                    }
                                }
                                catch
                                {
                                }
                                continue;
                            case 11: // "hideunflagged":
                                try
                                {
                                    bool booHide = Convert.ToBoolean(objXmlElement.InnerText);
                                    // this boolean is to check for hiding read of flagged
                                    booHideUnFlagged = booHide;
                                    // Control 9 works the same way for unflagged articles, with
                                    // booHideUnFlagged used after the loop.
                                    this.axCommandBarsToolBar[2].Controls[9].Checked = booHide;
                                    if (booHide)
                                    {
                                        this.axCommandBarsToolBar[2].Controls[9].TooltipText = "Show unflagged articles";
                                    }
                                    else
                                    {
                                        this.axCommandBarsToolBar[2].Controls[9].TooltipText = "Hide unflagged articles";
                                    }
                                }
                                catch
                                {
                                }
                                continue;

                            case 12: // "colpublished" :
                                try
                                {
                                    bool booShow = Convert.ToBoolean(objXmlElement.InnerText);
                                    // ClassVarColumns keeps the column choice, and FnShowColumns
                                    // shows or hides the published column. The four cases that
                                    // follow do the same for the flag, author, source and category
                                    // columns.
                                    ClassVarColumns.booPublished = booShow;
                                    this.FnShowColumns(ID.VIEW_COLUMNS_PUBLISHED, booShow);
                                }
                                catch
                                {
                                }
                                continue;
                            case 13: // "colflagged" :
                                try
                                {
                                    bool booShow = Convert.ToBoolean(objXmlElement.InnerText);
                                    ClassVarColumns.booFlagged = booShow;
                                    this.FnShowColumns(ID.VIEW_COLUMNS_FLAG, booShow);
                                }
                                catch
                                {
                                }
                                continue;
                            case 14: // "colauthor" :
                                try
                                {
                                    bool booShow = Convert.ToBoolean(objXmlElement.InnerText);
                                    ClassVarColumns.booAuthor = booShow;
                                    this.FnShowColumns(ID.VIEW_COLUMNS_AUTHOR, booShow);
                                }
                                catch
                                {
                                }
                                continue;
                            case 15: // "colsource" :
                                try
                                {
                                    bool booShow = Convert.ToBoolean(objXmlElement.InnerText);
                                    ClassVarColumns.booSource = booShow;
                                    this.FnShowColumns(ID.VIEW_COLUMNS_SOURCE, booShow);
                                }
                                catch
                                {
                                }
                                continue;
                            case 16: // "colcategory" :
                                try
                                {
                                    bool booShow = Convert.ToBoolean(objXmlElement.InnerText);
                                    ClassVarColumns.booCategory = booShow;
                                    this.FnShowColumns(ID.VIEW_COLUMNS_CATEGORY, booShow);
                                }
                                catch
                                {
                                }
                                continue;
                            case 17: // "selgroupby" :
                                try
                                {
                                    int intIndex = Convert.ToInt32(objXmlElement.InnerText);
                                    if (intIndex != 0) // 0 is unread, we should not hide read article by default
                                    {
                                        // Any non-zero index is set and applied at once through
                                        // FnChangeGroupBy.
                                        cbComboGroupBy.ListIndex = Convert.ToInt32(objXmlElement.InnerText);
                                        FnChangeGroupBy();
                                    }
                                }
                                catch
                                {
                                }
                                continue;
                            case 18: // "selgroup" :
                                try
                                {
                                    try
                                    {
                                        // If setting the text throws, the finally still calls
                                        // FnGroupChange. That lists the channels of whatever group
                                        // the combo then shows and sets strGroupPath.
                                        this.cbComboGroup.Text = objXmlElement.InnerText;

                                    }
                                    catch
                                    {
                                    }
                                }
                                finally
                                {
                                    FnGroupChange();
                                }
                                continue;
                            case 19: // "selchannel" :
                                try
                                {
                                    // this is for initialize only, channelname will be empyty when FnChangeItem is called

                                    intChannelIndex = Convert.ToInt32(objXmlElement.InnerText);
                                    // The stored number is used directly as a 1-based index into
                                    // tpgChannel.Items, as they stand when this element is
                                    // reached. Elements are applied in file order. An index out of
                                    // range throws and is ignored.
                                    this.FnChangeItem(tpgChannel.Items[intChannelIndex]);

                                }
                                catch
                                {
                                }
                                continue;
                            case 20: //"selfilteroption":
                                try
                                {

                                    // A non-numeric value falls back to 1, which FnFilterText
                                    // treats as searching only the selected item's file.
                                    this.cbComboFilterOptions.ListIndex = Convert.ToInt32(objXmlElement.InnerText);
                                }
                                catch
                                {
                                    this.cbComboFilterOptions.ListIndex = 1;

                                }
                                continue;

                            case 21:// language
                                // The language is only stored here; FnSetCulture applies it.
                                strCulture = objXmlElement.InnerText;
                                continue;
                        }
                    }
                }

                // Control 4 is the filter bar toggle. Its check state and tooltip follow the
                // stored value before FnShowFilter applies it.
                axCommandBarsToolBar[2].Controls[4].Checked = booShowFilter;
                if (booShowFilter)
                {
                    axCommandBarsToolBar[2].Controls[4].TooltipText = "Hide Filter bar";

                }
                else
                {
                    axCommandBarsToolBar[2].Controls[4].TooltipText = "Show Filter bar";

                }
                FnShowFilter(booShowFilter);

                // Left panel width: the saved value, or 350.
                this.panelLeft.Width = intTaskPanel;

                // Combo widths follow the left splitter. With panelMain 1200 pixels wide and the
                // splitter at 350, the group combo is 290 and the group-by combo 420.
                cbComboGroup.Width = splitterLeft.Left - 60;
                cbComboGroupBy.Width = panelMain.Width - splitterLeft.Left - 430;


                // Control 3 toggles the navigation panel in the same way, and FnShowChannel
                // applies it.
                axCommandBarsToolBar[2].Controls[3].Checked = booShowChannelBar;
                if (booShowChannelBar)
                {
                    axCommandBarsToolBar[2].Controls[3].TooltipText = "Hide Navigation Panel";

                }
                else
                {
                    axCommandBarsToolBar[2].Controls[3].TooltipText = "Show Navigation Panel";
                }
                FnShowChannel(booShowChannelBar);

                // When booBrowserHori is true, the list and browser are stacked and the saved list
                // height is used. When it is false, they sit side by side.
                if (booBrowserHori)
                {
                    panelTreeFilter.Height = intReportHeight;
                    // Maximized browser: the matching menu item and the browser toolbar's first
                    // control are checked, and the list and its splitter are hidden. When both
                    // flags are stored, maximizing takes precedence over hiding.
                    if (booMaxBrowser)
                    {
                        // the whole browser is maximize
                        ((CommandBarPopup)((CommandBarPopup)axCommandBarsiFetchMain.ActiveMenuBar.Controls[3]).CommandBar.Controls[1]).CommandBar.Controls[3].Checked = true;
                        this.axCommandBarsIE[2].Controls[1].Checked = true;
                        this.axCommandBarsIE[2].Controls[1].TooltipText = "Restore Browser";
                        this.splitterHori.Visible = false;
                        this.panelTreeFilter.Visible = false;
                        panelTreeFilter.Height = intReportHeight;
                    }
                    else if (booHideBrowser)
                    {
                        // hide the browser
                        ((CommandBarPopup)((CommandBarPopup)axCommandBarsiFetchMain.ActiveMenuBar.Controls[3]).CommandBar.Controls[1]).CommandBar.Controls[4].Checked = true;
                        // Hidden browser: its splitter goes too, and the list fills the whole
                        // area.
                        this.panelIE.Visible = false;
                        this.splitterHori.Visible = false;
                        panelTreeFilter.Dock = DockStyle.Fill;
                    }
                    // The combo widths are recomputed here, after the panels have been docked or
                    // hidden, and then the filter and address combos are sized for the stacked
                    // layout.
                    cbComboGroup.Width = splitterLeft.Left - 60;
                    cbComboGroupBy.Width = panelMain.Width - splitterLeft.Left - 430;
                    FnAdjustWhenBottom(splitterLeft.Left);
                }
                else
                {
                    // Side by side: the list is docked left at 400 pixels with a 4-pixel splitter,
                    // and the browser fills the rest. The saved width replaces 400 only when the
                    // browser is neither maximized nor hidden.
                    panelTreeFilter.Dock = DockStyle.Left;
                    panelTreeFilter.Width = 400;
                    splitterHori.Dock = DockStyle.Left;
                    splitterHori.Width = 4;
                    panelIE.Dock = DockStyle.Fill;

                    if (booMaxBrowser)
                    {
                        // the whole browser is maximize
                        ((CommandBarPopup)((CommandBarPopup)axCommandBarsiFetchMain.ActiveMenuBar.Controls[3]).CommandBar.Controls[1]).CommandBar.Controls[3].Checked = true;
                        this.axCommandBarsIE[2].Controls[1].Checked = true;
                        this.axCommandBarsIE[2].Controls[1].TooltipText = "Restore Browser";

                        // With only the browser showing, the combos are sized as in the stacked
                        // layout.
                        this.panelTreeFilter.Visible = false;
                        this.splitterHori.Visible = false;
                        FnAdjustWhenBottom(this.splitterLeft.Left);
                    }
                    else if (booHideBrowser)
                    {
                        // hide the browser
                        ((CommandBarPopup)((CommandBarPopup)axCommandBarsiFetchMain.ActiveMenuBar.Controls[3]).CommandBar.Controls[1]).CommandBar.Controls[4].Checked = true;
                        this.panelIE.Visible = false;
                        this.splitterHori.Visible = false;
                        // With only the list showing, it fills the area, and the combos again use
                        // the stacked sizing.
                        panelTreeFilter.Dock = DockStyle.Fill;
                        FnAdjustWhenBottom(this.splitterLeft.Left);
                    }
                    else
                    {
                        panelTreeFilter.Width = intReportWidth;
                        // FnAdjustWhenRight sizes the combos from both pane widths, which are only
                        // final once the saved width has been applied.
                        FnAdjustWhenRight(splitterLeft.Left);
                    }
                }
            }
            catch (Exception objEx)
            {
                // Any failure, such as a missing file or settings element, still lists the
                // selected group's channels so the window is usable.
                FnGroupChange();
                System.Console.WriteLine(objEx.Message);
            }
            // After release of the document, rows are hidden if either hide flag ended up set,
            // even when loading stopped partway through.
            objXmlDoc = null;
            // Flag row for Hide
            if (booHideRead || booHideUnFlagged)
                FnHideUnflaggedRead();
        }
        #endregion

        #region private void FnAdjustWhenBottom(int intSplitX)
        /// <summary>
        /// Summary description for FnAdjustWhenBottom.
        /// This methods adjust the Filter textbox and address textbox
        /// when IE is placed at the bottom
        /// </summary>
        private void FnAdjustWhenBottom(int intSplitX)
        {
            // Stacked layout: the filter and address combos take the width to the right of the
            // split, less fixed amounts. With panelMain at 1200 and the split at 350, they get 640
            // and 530.
            this.cbComboFilter.Width = this.panelMain.Width - intSplitX - 210;
            this.cbComboAddress.Width = this.panelMain.Width - intSplitX - 320;
        }
        #endregion

        #region private void FnAdjustWhenRight(int intSplitX)
        /// <summary>
        /// Summary description for FnAdjustWhenRight.
        /// This methods adjust the Filter textbox and address textbox
        /// when IE is placed at the right
        /// </summary>
        private void FnAdjustWhenRight(int intSplitX)
        {
            // Side by side: the address combo subtracts the list width and the filter combo
            // subtracts the browser width, each less a further 220.
            this.cbComboAddress.Width = this.panelMain.Width - intSplitX - panelTreeFilter.Width - 220;
            this.cbComboFilter.Width = this.panelMain.Width - intSplitX - panelIE.Width - 220;
        }
        #endregion

        #region private void FnAdjustWhenPanelRight(int intSplitX)
        /// <summary>
        /// Summary description for FnAdjustWhenPanelRight.
        /// This methods adjust the Filter textbox and address textbox
        /// when panelTree is placed at the right
        /// </summary>
        private void FnAdjustWhenPanelRight(int intSplitX)
        {
            // intSplitX is the new position of the splitter between list and browser. The filter
            // combo gets the split less 180, so 400 gives 220. The address combo gets what remains
            // after the left panel, the split and 210.
            this.cbComboAddress.Width = this.panelMain.Width - this.panelLeft.Width - intSplitX - 210;
            this.cbComboFilter.Width = intSplitX - 180;
        }
        #endregion

        #region private void splitterHori_SplitterMoving(object sender, System.Windows.Forms.SplitterEventArgs e)
        /// <summary>
        /// Adjust textbox sizes when horizontal splitter is moving
        /// </summary>
        private void splitterHori_SplitterMoving(object sender, System.Windows.Forms.SplitterEventArgs e)
        {
            // Only the side-by-side layout needs this; in the stacked layout the combos don't
            // depend on this splitter.
            if (booBrowserHori == false)
                FnAdjustWhenPanelRight(e.SplitX);
        }
        #endregion

        #region private void splitterLeft_SplitterMoving(object sender, System.Windows.Forms.SplitterEventArgs e)
        /// <summary>
        /// Adjust textbox sizes when left splitter is moving
        /// </summary>
        private void splitterLeft_SplitterMoving(object sender, System.Windows.Forms.SplitterEventArgs e)
        {
            // Keeps the left panel between 225 and 500 pixels by overriding SplitX once the
            // pointer passes either limit. Dragging to 600 gives 500, and the group combo becomes
            // 440.
            if (e.X <= 225)
                e.SplitX = 225;
            if (e.X >= 500)
                e.SplitX = 500;
            this.cbComboGroup.Width = e.SplitX - 60;
            this.cbComboGroupBy.Width = panelMain.Width - e.SplitX - 430;
            // The stacked layout sizes the combos from the split alone. Side by side uses
            // FnAdjustWhenRight unless panelTreeControl is hidden, in which case the stacked
            // sizing is used.
            if (booBrowserHori)
            {
                FnAdjustWhenBottom(e.SplitX);
                return;
            }
            if (panelTreeControl.Visible == false)
            {
                FnAdjustWhenBottom(e.SplitX);
            }
            else
            {
                FnAdjustWhenRight(e.SplitX);
            }
        }
        #endregion
    }
}
