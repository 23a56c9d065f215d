/*
 * Builds the application's command-bar interface and its article list: the main menu, four
 * single-row toolbars (group-by, channel group, browser address, filter), the article report's
 * icons and columns, and two context popups. Each Fn method takes a host control from the caller,
 * adds a "Standard" bar or a popup bar to it, and fills that bar through the AddButton overload
 * chain. The chain ends in one method that creates the control and sets its separator flag, check
 * state and button style. Combo boxes and popup bars that the caller needs later are handed back
 * through ref parameters. The fields cbpMenu, cbpPopup, cbButton and cmbiFetch are scratch
 * references shared by the methods and set to null at the end of the methods that fill them.
 * Column check states are read from ClassVarColumns while the menus are built, so those flags must
 * hold their intended values before these methods run.
 */
using System;
using System.Windows.Forms;
using XtremeCommandBars;
using AxXtremeCommandBars;
using stdole; //Need to use any property of stdole (standard ole) Refer to References
using XtremeReportControl;
using AxXtremeReportControl;
using XTPImageState = XtremeReportControl.XTPImageState;

namespace i_Fetch
{
    /// <summary>
    /// Holds no data between calls other than scratch references. Every piece of user interface it
    /// creates belongs to the host control passed into each Fn method.
    /// </summary>
    public class ClassInitComponents
    {
        /// <summary>
        /// Top-level menu popup that is currently being filled. It is reassigned for File, Edit,
        /// View, Browser, Tools and Help in turn and set to null when the main menu is finished.
        /// </summary>
        CommandBarPopup cbpMenu;
        /// <summary>
        /// Submenu or split-button popup that is currently being filled. The main menu, the
        /// group-by toolbar and the context menus all reuse it, so its value only matters between
        /// one assignment and the next.
        /// </summary>
        CommandBarPopup cbpPopup;
        /// <summary>
        /// Holds a button that AddButton has just created, only long enough to change its Visible
        /// or Enabled setting afterwards.
        /// </summary>
        CommandBarButton cbButton;

        /// <summary>
        /// Toolbar created by the current toolbar method through Add("Standard", xtpBarTop). It is
        /// set to null once that toolbar is filled.
        /// </summary>
        CommandBar cmbiFetch;

        /// <summary>
        /// Nothing is set up here; all user interface is built by the Fn methods, each of which
        /// needs its host control passed in.
        /// </summary>
        public ClassInitComponents() // Constructor
        {
        }

        /// <summary>
        /// Builds the whole main menu on the host passed by ref. Each top-level popup is added to
        /// ActiveMenuBar.Controls, and its items go into that popup's CommandBar.Controls. Nested
        /// submenus repeat the same pattern one level down. Items are added in call order, and a
        /// true BeginGroup argument starts a new group at that item. For example, "Import From
        /// OPML..." begins a group after the New submenu.
        /// </summary>
        public void FnInitAppMainMenu(ref AxCommandBars axCmbInit)
        {
            axCmbInit.Options.AlwaysShowFullMenus = true;
            axCmbInit.Options.Animation = XTPAnimationType.xtpAnimateSlide;
            axCmbInit.ActiveMenuBar.ContextMenuPresent = false;
            axCmbInit.ActiveMenuBar.ModifyStyle(XTPCommandBarStyle.xtpNoDelayPopup, XTPCommandBarStyle.xtpNoDelayPopup);
            axCmbInit.ActiveMenuBar.EnableDocking(XTPToolBarFlags.xtpFlagHideWrap);

            // The cast to CommandBarPopup depends on the popup control type producing a popup
            // object. If a non-popup type were passed here, the cast would throw an
            // InvalidCastException.
            cbpMenu = (CommandBarPopup)AddButton(axCmbInit.ActiveMenuBar.Controls, XTPControlType.xtpControlPopup, ID.FILE, "&File");
            cbpMenu.CommandBar.ModifyStyle(XTPCommandBarStyle.xtpNoDelayPopup, XTPCommandBarStyle.xtpNoDelayPopup);

            // Because this is an xtpControlButtonPopup, "New" gets its own CommandBar, and its
            // Controls collection receives the four creation commands below.
            cbpPopup = (CommandBarPopup)AddButton(cbpMenu.CommandBar.Controls, XTPControlType.xtpControlButtonPopup, ID.FILE_NEW, "&New");
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, ID.FILE_NEW_GROUP, "Channel Group");
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, ID.FILE_NEW_CHANNEL, "Channel");
            // Passing true for "Watch" separates Watch and Archive from the two channel items
            // above them.
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, ID.FILE_NEW_WATCH, "Watch", true);
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, ID.FILE_NEW_ARCHIVE, "Archive");
            AddButton(cbpMenu.CommandBar.Controls, XTPControlType.xtpControlButton, ID.FILE_IMPORTOPML, "Import From OPML...", true);
            AddButton(cbpMenu.CommandBar.Controls, XTPControlType.xtpControlButton, ID.FILE_EXPORTGROUPOPML, "Export Channel Group To OPML...");
            AddButton(cbpMenu.CommandBar.Controls, XTPControlType.xtpControlButton, ID.FILE_EXPORALLGROUPOPML, "Export All Channel Groups To OPML...");
            AddButton(cbpMenu.CommandBar.Controls, XTPControlType.xtpControlButton, ID.FILE_IMPORTACCESS, "Import From Previous Version...", true);
            AddButton(cbpMenu.CommandBar.Controls, XTPControlType.xtpControlButton, ID.FILE_EXPORTRSS, "Export Channel To RSS...", true);
            AddButton(cbpMenu.CommandBar.Controls, XTPControlType.xtpControlButton, ID.FILE_SAVEHTML, "Save as HTML", true);
            AddButton(cbpMenu.CommandBar.Controls, XTPControlType.xtpControlButton, ID.FILE_EXIT, "Exit i-Fetch", true);

            // Overwriting cbpMenu means the File popup can no longer be reached through this
            // field. The File popup remains in the menu bar.
            cbpMenu = (CommandBarPopup)AddButton(axCmbInit.ActiveMenuBar.Controls, XTPControlType.xtpControlPopup, ID.EDIT, "&Edit");

            cbpPopup = (CommandBarPopup)AddButton(cbpMenu.CommandBar.Controls, XTPControlType.xtpControlButtonPopup, ID.EDIT_MARKREADUNREAD, "Mark as Read/Unread");
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, ID.EDIT_MARKREADUNREAD_CHANNELREAD, "Mark Channel as Read");
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, ID.EDIT_MARKREADUNREAD_CHANNELUNREAD, "Mark Channel as Unread");
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, ID.EDIT_MARKREADUNREAD_TOGGLEARTICLE, "Toggle Article Read/Unread", true);
            AddButton(cbpMenu.CommandBar.Controls, XTPControlType.xtpControlButton, ID.EDIT_TOGGLEFLAG, "Toggle Article Flag");

            cbpPopup = (CommandBarPopup)AddButton(cbpMenu.CommandBar.Controls, XTPControlType.xtpControlButtonPopup, ID.EDIT_DELETE, "Delete", true);
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, ID.EDIT_DELETE_GROUP, "Delete Channel Group");
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, ID.EDIT_DELETE_CHANNEL, "Delete Channel");
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, ID.EDIT_DELETE_ARTICLES, "Delete Articles", true);
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, ID.EDIT_DELETE_ALLARTICLES, "Delete All Articles");
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, ID.EDIT_DELETE_WATCH, "Delete Watch", true);
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, ID.EDIT_DELETE_ARCHIVE, "Delete Archive");

            AddButton(cbpMenu.CommandBar.Controls, XTPControlType.xtpControlButton, ID.EDIT_RENAMEGROUP, "Rename Channel Group", true);
            AddButton(cbpMenu.CommandBar.Controls, XTPControlType.xtpControlButton, ID.EDIT_CHANNELPROP, "Channel Properties");
            AddButton(cbpMenu.CommandBar.Controls, XTPControlType.xtpControlButton, ID.EDIT_COPYCHANNELLINK, "Copy Channel Link", true);
            AddButton(cbpMenu.CommandBar.Controls, XTPControlType.xtpControlButton, ID.EDIT_COPYARTICLELINK, "Copy Article Link");
            // "Copy To Archive" is created as a popup, but no child items are added to it in this
            // method.
            cbpPopup = (CommandBarPopup)AddButton(cbpMenu.CommandBar.Controls, XTPControlType.xtpControlButtonPopup, ID.EDIT_COPYTOARCHIVE, "Copy To Archive", true);

            cbpMenu = (CommandBarPopup)AddButton(axCmbInit.ActiveMenuBar.Controls, XTPControlType.xtpControlPopup, ID.VIEW, "&View");
            cbpPopup = (CommandBarPopup)AddButton(cbpMenu.CommandBar.Controls, XTPControlType.xtpControlButtonPopup, ID.VIEW_BROWSEPOS, "Layout");
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, ID.VIEW_BROWSEPOS_RIGHT, "Browser At Right");
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, ID.VIEW_BROWSEPOS_BOTTOM, "Browser At Bottom");
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, ID.VIEW_BROWSEPOS_MAX, "Maximize Browser");
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, ID.VIEW_BROWSEPOS_HIDE, "Hide Browser");
            // Layout is the only submenu given 26x26 icons and popup-toolbar mode. Both calls go
            // to its CommandBar after its four items have been added.
            cbpPopup.CommandBar.SetIconSize(26, 26);
            cbpPopup.CommandBar.SetPopupToolBar(true);
            // The eight-argument overload is used whenever an item needs an initial check state.
            // Show Navigation Panel and Show Filter Bar start checked, and Show Article
            // Description starts unchecked.
            AddButton(cbpMenu.CommandBar.Controls, XTPControlType.xtpControlButton, ID.VIEW_SHOWCHANNEL, "Show Navigation Panel",
                true, "", XTPButtonStyle.xtpButtonAutomatic, true);
            AddButton(cbpMenu.CommandBar.Controls, XTPControlType.xtpControlButton, ID.VIEW_SHOWFILTER, "Show Filter Bar",
                false, "", XTPButtonStyle.xtpButtonAutomatic, true);
            AddButton(cbpMenu.CommandBar.Controls, XTPControlType.xtpControlButton, ID.VIEW_SHOWDES, "Show Article Description",
                true, "", XTPButtonStyle.xtpButtonAutomatic, false);
            AddButton(cbpMenu.CommandBar.Controls, XTPControlType.xtpControlButton, ID.VIEW_COLLEXPAND, "Expand/Collapse articles", true, "", XTPButtonStyle.xtpButtonAutomatic, true);
            AddButton(cbpMenu.CommandBar.Controls, XTPControlType.xtpControlButton, ID.VIEW_HIDEREAD, "Hide Read Articles", true);
            AddButton(cbpMenu.CommandBar.Controls, XTPControlType.xtpControlButton, ID.VIEW_HIDEUNFLAGGED, "Hide Unflagged Articles");
            // These two controls reuse the VIEW_HIDEREAD and VIEW_HIDEUNFLAGGED ids of the two
            // items just above and are hidden immediately. As a result, only one copy of each
            // command shows in the View menu.
            cbButton = (CommandBarButton)AddButton(cbpMenu.CommandBar.Controls, XTPControlType.xtpControlButton, ID.VIEW_HIDEREAD, "Hide Read Articles", true);
            cbButton.Visible = false;
            cbButton = (CommandBarButton)AddButton(cbpMenu.CommandBar.Controls, XTPControlType.xtpControlButton, ID.VIEW_HIDEUNFLAGGED, "Hide UnFlagged Articles");
            cbButton.Visible = false;

            cbpPopup = (CommandBarPopup)AddButton(cbpMenu.CommandBar.Controls, XTPControlType.xtpControlButtonPopup, ID.VIEW_COLUMNS, "Columns", true);

            // Each column item takes its Checked value from the matching ClassVarColumns flag at
            // the moment this line runs. Later changes to those flags do not re-check the item
            // unless Checked is set again. The Read item is created but hidden.
            cbButton = (CommandBarButton)AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, ID.VIEW_COLUMNS_READ, "Read", false, "",
               XTPButtonStyle.xtpButtonAutomatic, ClassVarColumns.booRead);
            cbButton.Visible = false;
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, ID.VIEW_COLUMNS_PUBLISHED, "Published",
                false, "", XTPButtonStyle.xtpButtonAutomatic, ClassVarColumns.booPublished);
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, ID.VIEW_COLUMNS_FLAG, "Flagged",
                false, "", XTPButtonStyle.xtpButtonAutomatic, ClassVarColumns.booFlagged);
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, ID.VIEW_COLUMNS_AUTHOR, "Author",
                false, "", XTPButtonStyle.xtpButtonAutomatic, ClassVarColumns.booAuthor);
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, ID.VIEW_COLUMNS_SOURCE, "Source",
                false, "", XTPButtonStyle.xtpButtonAutomatic, ClassVarColumns.booSource);
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, ID.VIEW_COLUMNS_CATEGORY, "Category",
                false, "", XTPButtonStyle.xtpButtonAutomatic, ClassVarColumns.booCategory);

            // The Browser menu uses the same BROWSE_* ids as the browser toolbar buttons created
            // in FnInitIE.
            cbpMenu = (CommandBarPopup)AddButton(axCmbInit.ActiveMenuBar.Controls, XTPControlType.xtpControlPopup, ID.BROWSE, "&Browser");
            AddButton(cbpMenu.CommandBar.Controls, XTPControlType.xtpControlButton, ID.BROWSE_BACK, "Back");
            AddButton(cbpMenu.CommandBar.Controls, XTPControlType.xtpControlButton, ID.BROWSE_FORWARD, "Forward");
            AddButton(cbpMenu.CommandBar.Controls, XTPControlType.xtpControlButton, ID.BROWSE_STOP, "Stop");
            AddButton(cbpMenu.CommandBar.Controls, XTPControlType.xtpControlButton, ID.BROWSE_REFRESH, "Refresh");
            AddButton(cbpMenu.CommandBar.Controls, XTPControlType.xtpControlButton, ID.BROWSE_HOME, "Browse Home", true);
            AddButton(cbpMenu.CommandBar.Controls, XTPControlType.xtpControlButton, ID.BROWSE_EXTERNAL, "Show in External Browser", true);

            cbpMenu = (CommandBarPopup)AddButton(axCmbInit.ActiveMenuBar.Controls, XTPControlType.xtpControlPopup, ID.TOOLS, "&Tools");
            cbpPopup = (CommandBarPopup)AddButton(cbpMenu.CommandBar.Controls, XTPControlType.xtpControlButtonPopup, ID.TOOLS_UPDATE, "Update");
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, ID.TOOLS_UPDATE_CHANNEL, "Update Channel");
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, ID.TOOLS_UPDATE_GROUP, "Update Channel Group");

            // Within Language, Deutsch keeps its ID constant but is disabled. English is the only
            // enabled entry and starts checked. The remaining three entries use id -1 and are
            // disabled.
            cbpPopup = (CommandBarPopup)AddButton(cbpMenu.CommandBar.Controls, XTPControlType.xtpControlPopup, ID.TOOLS_LANGUAGE, "Language", true);
            cbButton = (CommandBarButton)AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, ID.TOOLS_LANGUAGE_DETUCH, "Deutsch");
            cbButton.Enabled = false;
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, ID.TOOLS_LANGUAGE_ENGLISH, "English", false, "", XTPButtonStyle.xtpButtonAutomatic, true);
            cbButton = (CommandBarButton)AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, -1, "Hungarian");
            cbButton.Enabled = false;
            cbButton = (CommandBarButton)AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, -1, "Japnese");
            cbButton.Enabled = false;
            cbButton = (CommandBarButton)AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, -1, "Chinese (Simplified)");
            cbButton.Enabled = false;

            AddButton(cbpMenu.CommandBar.Controls, XTPControlType.xtpControlButton, ID.TOOLS_EMAILARTICLE, "Email Article", true);
            AddButton(cbpMenu.CommandBar.Controls, XTPControlType.xtpControlButton, ID.TOOLS_ADDTOFILE, "Add To File", false);
            // "Auto-discovery" is created as a popup, but no child items are added to it in this
            // method.
            cbpPopup = (CommandBarPopup)AddButton(cbpMenu.CommandBar.Controls, XTPControlType.xtpControlButtonPopup, ID.TOOLS_AUTODISCOVERY, "Auto-discovery", true);
            AddButton(cbpMenu.CommandBar.Controls, XTPControlType.xtpControlButton, ID.TOOLS_CLEANUP, "Cleanup Wizard...", true);
            AddButton(cbpMenu.CommandBar.Controls, XTPControlType.xtpControlButton, ID.TOOLS_LOG, "Session Log", true);
            AddButton(cbpMenu.CommandBar.Controls, XTPControlType.xtpControlButton, ID.TOOLS_OPTIONS, "Options...", true);

            cbpMenu = (CommandBarPopup)AddButton(axCmbInit.ActiveMenuBar.Controls, XTPControlType.xtpControlPopup, ID.HELP, "&Help");
            AddButton(cbpMenu.CommandBar.Controls, XTPControlType.xtpControlButton, ID.HELP_IFETCH, "i-Fetch Help");
            AddButton(cbpMenu.CommandBar.Controls, XTPControlType.xtpControlButton, ID.HELP_ONLINE, "Online Help");
            AddButton(cbpMenu.CommandBar.Controls, XTPControlType.xtpControlButton, ID.HELP_EVBETIX, "Visit EvbeTix", true);
            AddButton(cbpMenu.CommandBar.Controls, XTPControlType.xtpControlButton, ID.HELP_ABOUT, "About i-Fetch", true);
            AddButton(cbpMenu.CommandBar.Controls, XTPControlType.xtpControlButton, ID.HELP_FEEDBACK, "Send Feedback", true);
            // Clearing these fields only drops this class's references; the controls stay in the
            // menu bar.
            cbpMenu = null;
            cbButton = null;
            cbpPopup = null;
        }

        /// <summary>
        /// Builds the main toolbar on axCmbGroupBy and returns the "Group by" combo through
        /// cbComboGroupBy so the caller can read its selection. The host's own menu bar is hidden
        /// so that only the new "Standard" toolbar is shown. Several buttons reuse main-menu ids
        /// such as FILE_NEW_CHANNEL, TOOLS_UPDATE_CHANNEL, VIEW_SHOW* and VIEW_HIDE*, so the
        /// toolbar and the menu share command numbers.
        /// </summary>
        public void FnInitAppToolBar(AxCommandBars axCmbGroupBy, ref CommandBarComboBox cbComboGroupBy)
        { // Group By

            axCmbGroupBy.ActiveMenuBar.Visible = false;
            axCmbGroupBy.Options.ShowExpandButtonAlways = false;

            cmbiFetch = axCmbGroupBy.Add("Standard", XTPBarPosition.xtpBarTop);
            cmbiFetch.ContextMenuPresent = false; // Right Click Disable
            cmbiFetch.ModifyStyle(XTPCommandBarStyle.xtpNoDelayPopup, XTPCommandBarStyle.xtpNoDelayPopup);
            cmbiFetch.EnableDocking(XTPToolBarFlags.xtpFlagHideWrap);

            // In each split button, the face carries the main command id (New Channel or Update
            // Channel) and the drop-down lists related commands. xtpButtonIconAndCaption shows the
            // caption next to the icon.
            cbpPopup = (CommandBarPopup)AddButton(cmbiFetch.Controls, XTPControlType.xtpControlSplitButtonPopup, ID.FILE_NEW_CHANNEL, "New Channel", true);
            cbpPopup.Style = XTPButtonStyle.xtpButtonIconAndCaption;
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, ID.FILE_NEW_GROUP, "New Channel Group");
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, ID.FILE_NEW_WATCH, "New Watch", true);
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, ID.FILE_NEW_ARCHIVE, "New Archive");
            cbpPopup = (CommandBarPopup)AddButton(cmbiFetch.Controls, XTPControlType.xtpControlSplitButtonPopup, ID.TOOLS_UPDATE_CHANNEL, "Update Channel", true);
            cbpPopup.Style = XTPButtonStyle.xtpButtonIconAndCaption;
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, ID.TOOLS_UPDATE_GROUP, "Update Channel Group");


            // These initial check states mirror the matching View menu items: the navigation
            // panel, filter bar and expand/collapse are checked, and the description button is
            // not.
            AddButton(cmbiFetch.Controls, XTPControlType.xtpControlButton,
                ID.VIEW_SHOWCHANNEL, "Hide Navigation Panel", true, "", XTPButtonStyle.xtpButtonAutomatic, true);
            AddButton(cmbiFetch.Controls, XTPControlType.xtpControlButton,
                ID.VIEW_SHOWFILTER, "Hide filter bar", false, "", XTPButtonStyle.xtpButtonAutomatic, true);
            AddButton(cmbiFetch.Controls, XTPControlType.xtpControlButton,
                ID.VIEW_SHOWDES, "Show article description");
            AddButton(cmbiFetch.Controls, XTPControlType.xtpControlButton,
                ID.VIEW_COLLEXPAND, "Expand/Collapse articles", false, "", XTPButtonStyle.xtpButtonAutomatic, true);

            // Each AddItem call gives the item a data value from 1 to 8 alongside its text; for
            // example, "Author" is 2 and "Read" is 8. Code reading the combo can use that number
            // instead of the caption.
            cbComboGroupBy = (CommandBarComboBox)AddButton(cmbiFetch.Controls, XTPControlType.xtpControlComboBox,
                ID.GROUPBY, "Group by", true);
            cbComboGroupBy.Style = XTPComboStyle.xtpComboLabel;
            cbComboGroupBy.AddItem("(none)", 1);
            cbComboGroupBy.AddItem("Author", 2);
            cbComboGroupBy.AddItem("Category", 3);
            cbComboGroupBy.AddItem("Published", 4);
            cbComboGroupBy.AddItem("Source", 5);
            cbComboGroupBy.AddItem("Flagged", 6);
            cbComboGroupBy.AddItem("Title", 7);
            cbComboGroupBy.AddItem("Read", 8);
            cbComboGroupBy.Width = 320;

            AddButton(cmbiFetch.Controls, XTPControlType.xtpControlButton,
                ID.VIEW_HIDEREAD, "Hide read articles", true);
            AddButton(cmbiFetch.Controls, XTPControlType.xtpControlButton,
                ID.VIEW_HIDEUNFLAGGED, "Hide unflagged articles");
            cmbiFetch = null;
            cbpPopup = null;
        }

        /// <summary>
        /// Builds the channel-group toolbar. It holds a label with an empty caption, whose only
        /// text is its tooltip, followed by a combo 195 wide. The combo is returned through
        /// cbComboGroup so the caller can fill it and read it. The label is created with the
        /// FILE_NEW_GROUP id.
        /// </summary>
        public void FnInitGroupBox(AxCommandBars axCmbGroup, ref CommandBarComboBox cbComboGroup)
        { // Group By

            axCmbGroup.ActiveMenuBar.Visible = false;
            axCmbGroup.Options.ShowExpandButtonAlways = false;

            // This bar is configured like the other toolbars, and then EnableDocking is called a
            // second time with xtpFlagStretched.
            cmbiFetch = axCmbGroup.Add("Standard", XTPBarPosition.xtpBarTop);
            cmbiFetch.EnableDocking(XTPToolBarFlags.xtpFlagHideWrap);
            cmbiFetch.ContextMenuPresent = false; // Right Click Disable
            cmbiFetch.ModifyStyle(XTPCommandBarStyle.xtpNoDelayPopup,
                XTPCommandBarStyle.xtpNoDelayPopup);
            cmbiFetch.EnableDocking(XTPToolBarFlags.xtpFlagStretched);

            // AddButton's return type, CommandBarControl, already exposes TooltipText, so no cast
            // is needed for the label.
            CommandBarControl cbControl = AddButton(cmbiFetch.Controls, XTPControlType.xtpControlLabel,
                ID.FILE_NEW_GROUP, "");
            cbControl.TooltipText = "Channel Group";

            cbComboGroup = (CommandBarComboBox)AddButton(cmbiFetch.Controls, XTPControlType.xtpControlComboBox,
                ID.GROUPBOX, "");
            cbComboGroup.Width = 195;
            cbComboGroup.TooltipText = "Channel Group";
            cmbiFetch = null;
        }

        /// <summary>
        /// Builds the browser toolbar in this order: a maximize button, then Back, Forward, Stop,
        /// Refresh and Home, then an address combo 440 wide, then a Go button with the GOIE id.
        /// Separators start at Back and at the address combo. The combo is returned through
        /// cbComboAddress.
        /// </summary>
        public void FnInitIE(AxCommandBars axCmbIE, ref CommandBarComboBox cbComboAddress)
        { // Address

            axCmbIE.ActiveMenuBar.Visible = false;
            axCmbIE.Options.ShowExpandButtonAlways = false;

            cmbiFetch = axCmbIE.Add("Standard", XTPBarPosition.xtpBarTop);
            cmbiFetch.EnableDocking(XTPToolBarFlags.xtpFlagHideWrap);
            cmbiFetch.ContextMenuPresent = false; // Right Click Disable
            cmbiFetch.ModifyStyle(XTPCommandBarStyle.xtpNoDelayPopup, XTPCommandBarStyle.xtpNoDelayPopup);

            AddButton(cmbiFetch.Controls, XTPControlType.xtpControlButton,
                ID.VIEW_BROWSEPOS_MAX, "Maximize");
            AddButton(cmbiFetch.Controls, XTPControlType.xtpControlButton,
                ID.BROWSE_BACK, "Back", true);
            AddButton(cmbiFetch.Controls, XTPControlType.xtpControlButton,
                ID.BROWSE_FORWARD, "Forward");
            AddButton(cmbiFetch.Controls, XTPControlType.xtpControlButton,
                ID.BROWSE_STOP, "Stop");
            AddButton(cmbiFetch.Controls, XTPControlType.xtpControlButton,
                ID.BROWSE_REFRESH, "Refresh");
            AddButton(cmbiFetch.Controls, XTPControlType.xtpControlButton,
                ID.BROWSE_HOME, "Home");

            cbComboAddress = (CommandBarComboBox)AddButton(cmbiFetch.Controls, XTPControlType.xtpControlComboBox,
            ID.ADDRESS_BAR, "", true);
            cbComboAddress.Width = 440;
            cbComboAddress.DropDownListStyle = true;

            AddButton(cmbiFetch.Controls, XTPControlType.xtpControlButton,
            ID.GOIE, "Go");
            cmbiFetch = null;
        }

        /// <summary>
        /// Builds the filter toolbar and returns two combos. The first is the filter box, 535 wide
        /// and labelled "Filter", followed by a Search button with the GOSEARCH id. The second is a
        /// scope combo 130 wide, whose items carry data values 1 to 5, from Current Channel to All
        /// Archives.
        /// </summary>
        public void FnInitFilterToolbar(AxCommandBars axCmbFilter,
            ref CommandBarComboBox cbComboFilter,
            ref CommandBarComboBox cbComboFilterOptions)
        {

            axCmbFilter.ActiveMenuBar.Visible = false;
            axCmbFilter.Options.ShowExpandButtonAlways = false;

            cmbiFetch = axCmbFilter.Add("Standard", XTPBarPosition.xtpBarTop);
            cmbiFetch.EnableDocking(XTPToolBarFlags.xtpFlagHideWrap);
            cmbiFetch.ContextMenuPresent = false; // Right Click Disable
            cmbiFetch.ModifyStyle(XTPCommandBarStyle.xtpNoDelayPopup, XTPCommandBarStyle.xtpNoDelayPopup);

            cbComboFilter = (CommandBarComboBox)AddButton(cmbiFetch.Controls, XTPControlType.xtpControlComboBox,
           ID.FILTER, "Filter");
            cbComboFilter.Style = XTPComboStyle.xtpComboLabel;
            cbComboFilter.DropDownListStyle = true;
            cbComboFilter.Width = 535;

            AddButton(cmbiFetch.Controls, XTPControlType.xtpControlButton,
        ID.GOSEARCH, "Search");

            cbComboFilterOptions = (CommandBarComboBox)AddButton(cmbiFetch.Controls, XTPControlType.xtpControlComboBox,
                ID.FILTEROPTIONS, "", true);
            cbComboFilterOptions.Width = 130;
            cbComboFilterOptions.TooltipText = "Filter option - Searches in";
            cbComboFilterOptions.AddItem("Current Channel", 1);
            cbComboFilterOptions.AddItem("Current Channel Group", 2);
            cbComboFilterOptions.AddItem("All Channel Groups", 3);
            cbComboFilterOptions.AddItem("All Watches", 4);
            cbComboFilterOptions.AddItem("All Archives", 5);
            // ListIndex is set only after all five items exist, so the index refers to a filled
            // list.
            cbComboFilterOptions.ListIndex = 1;

            cmbiFetch = null;
            cbpPopup = null;

        }

        /// <summary>
        /// Shortest overload of AddButton. Each overload fills in defaults and hands off to the
        /// next one, ending in the eight-argument version. For example, AddButton(c,
        /// xtpControlButton, ID.BROWSE_BACK, "Back") becomes (..., false, "") and then (..., false,
        /// "", xtpButtonAutomatic, false).
        /// </summary>
        private CommandBarControl
        AddButton(XtremeCommandBars.CommandBarControls Controls, XTPControlType ControlType, int Id, String Caption)
        {
            return (AddButton(Controls, ControlType, Id, Caption, false, ""));
        }

        /// <summary>
        /// Adds the BeginGroup argument; true starts a new group at this control.
        /// </summary>
        private CommandBarControl
        AddButton(XtremeCommandBars.CommandBarControls Controls, XTPControlType ControlType, int Id, String Caption, Boolean BeginGroup)
        {
            return (AddButton(Controls, ControlType, Id, Caption, BeginGroup, ""));
        }

        /// <summary>
        /// Forwards an empty string as the description, along with the automatic button style and
        /// an unchecked state.
        /// </summary>
        private CommandBarControl
        AddButton(XtremeCommandBars.CommandBarControls Controls, XTPControlType ControlType, int Id, String Caption, Boolean BeginGroup, String DescriptionText)
        {
            return (AddButton(Controls, ControlType, Id, Caption, BeginGroup, "",
                XTPButtonStyle.xtpButtonAutomatic, false));
        }

        /// <summary>
        /// Creates the control in Controls and applies the settings that every overload shares.
        /// Checked is set for every control type, but Style is set only when the control is a
        /// CommandBarButton. The method returns the base CommandBarControl, and callers cast it to
        /// CommandBarPopup, CommandBarButton or CommandBarComboBox according to the ControlType
        /// they passed.
        /// </summary>
        private CommandBarControl
        AddButton(XtremeCommandBars.CommandBarControls Controls, XTPControlType ControlType, int Id, String Caption, Boolean BeginGroup, String DescriptionText,
            XTPButtonStyle ButtonStyle, Boolean check)
        {

            // Id and Caption are passed through unchanged, including the id -1 used for the
            // disabled language entries and the context-menu Add To File item.
            CommandBarControl cbc = Controls.Add(ControlType, Id, Caption, -1, false);

            cbc.BeginGroup = BeginGroup;
            cbc.DescriptionText = DescriptionText;
            cbc.Checked = check;
            if (cbc is CommandBarButton)
                ((CommandBarButton)cbc).Style = ButtonStyle;

            return cbc;
        }

        /// <summary>
        /// Converts a hex string to an int by summing each digit times 16 to the power of its
        /// position. The exponent starts at Length-1 for the leftmost character and drops by one
        /// for each character. For example, "1F" gives '1' → 1*16 = 16 and 'F' → 15*1 = 15, for a
        /// total of 31. An empty string returns 0, and null throws at ToCharArray.
        /// </summary>
        public int HexToDecimal(string HexString)
        {
            char[] arr = HexString.ToCharArray();
            int ni = 0;
            int i = arr.Length - 1;
            int j;
            foreach (char c in arr)
            {
                // Characters that Char.IsNumber accepts are converted to their digit value by
                // Int32.Parse.
                if (Char.IsNumber(c))
                {
                    j = Int32.Parse(c.ToString());
                }
                else
                {
                    // Other characters are uppercased and reduced by 55, so 'A' (65) becomes 10
                    // and 'F' (70) becomes 15. Every non-numeric character goes through this same
                    // subtraction.
                    j = Convert.ToInt32(Char.ToUpper(c)) - 55;
                }
                // Math.Pow returns a double, which Convert.ToInt32 turns back into an int. For a
                // string of nine or more characters, 16^8 is beyond the int range, so
                // Convert.ToInt32 throws an OverflowException.
                ni += j * Convert.ToInt32(Math.Pow(16, (double)i));
                i--;
            }
            return ni;
        }

        /// <summary>
        /// Styles the article report control, loads its images at icon indices 1, 3, 4 and 5, and
        /// adds eight columns with ids 0 to 7. The column Icon properties below refer to those
        /// indices.
        /// </summary>
        public void FnInitFormMainViewControl(AxReportControl axRepiFetch)
        {

            // "666666" works out to 6 * (16^5 + 16^4 + 16^3 + 16^2 + 16 + 1) = 6 * 1118481 =
            // 6710886. That value is cast to UInt32 to become the preview text color.
            axRepiFetch.PaintManager.PreviewTextColor = (UInt32)HexToDecimal("666666");
            axRepiFetch.PaintManager.MaxPreviewLines = 2;

            // f starts out as the current TextFont. The preview font is assigned while f is Arial
            // at size 8, and the size is raised to 8.5 before the same object is assigned as the
            // text font.
            StdFont f = axRepiFetch.PaintManager.TextFont;
            f.Name = "Arial"; f.Size = 8;
            axRepiFetch.PaintManager.PreviewTextFont = f;
            f.Size = (decimal)8.5;
            axRepiFetch.PaintManager.TextFont = f;
            // Redraw is called once after the font changes and again after the icons and the
            // preview indent are set.
            axRepiFetch.Redraw();

            // Load eye picture icon
            axRepiFetch.Icons.LoadIcon(Application.StartupPath +
                "/images/articles.ico", 1, XTPImageState.xtpImageNormal); // Eye

            // Load done book icon
            axRepiFetch.Icons.LoadIcon(Application.StartupPath +
                "/images/articleRead.ico", 3, XTPImageState.xtpImageNormal); //Done book

            // Load red flag icon
            axRepiFetch.Icons.LoadBitmap(Application.StartupPath +
                "/images/flagRed.bmp", 4, XTPImageState.xtpImageNormal);

            // The white flag bitmap goes to index 5. No image is loaded at index 2 in this method.
            axRepiFetch.Icons.LoadBitmap(Application.StartupPath +
                "/images/flagWhite.bmp", 5, XTPImageState.xtpImageNormal);

            axRepiFetch.PaintManager.SetPreviewIndent(30, 0, 10, 0);
            axRepiFetch.Redraw();

            // Column 0 is a caption-less column 10 wide and is marked as the tree column.
            ReportColumn rc = axRepiFetch.Columns.Add(0, //Id
                "", //Caption.
                10, //Width
                false);
            rc.TreeColumn = true;

            // Column 1 is given icon 4, the red flag bitmap. Column 2 is given icon 1, the
            // articles icon, and is right-aligned.
            rc = axRepiFetch.Columns.Add(1, //Id
                    "", //Caption.
                    20, //Width
                    false);
            rc.Icon = 4;
            rc.Visible = true;

            rc = axRepiFetch.Columns.Add(2, //Id
                    "", //Caption.
                    20, //Width
                    false);
            rc.Icon = 1;
            rc.Alignment = XTPColumnAlignment.xtpAlignmentRight;

            // Columns 3 to 5 (Title, Publication Date, Author) stay visible. Columns 6 and 7 are
            // hidden here, without being compared against the ClassVarColumns flags used by the
            // Columns menu items.
            rc = axRepiFetch.Columns.Add(3, //Id
                "Title", //Caption.
                200, //Width
                true);

            rc = axRepiFetch.Columns.Add(4, //Id
                "Publication Date", //Caption.
                100, //Width
                true);

            rc = axRepiFetch.Columns.Add(5, //Id
                "Author", //Caption.
                100, //Width
                true);

            rc = axRepiFetch.Columns.Add(6, //Id
                "Source", //Caption
                100, //Width
                true);
            rc.Visible = false;

            rc = axRepiFetch.Columns.Add(7, //Id
            "Category", //Caption
            100, //Width
            true);
            rc.Visible = false;

            f = null;
            rc = null;
        }

        /// <summary>
        /// Creates two popup bars on axCmbGroupBy with xtpBarPopup and returns them through
        /// cbPopUpArticles and cbPopUpChannel. The article popup holds the read and flag toggles,
        /// delete, copy link, a Columns submenu built the same way as the one in the View menu,
        /// email, and a disabled Add To File. The channel popup holds new, update, copy/move, copy
        /// link, delete and properties. Most items reuse the main-menu ids.
        /// </summary>
        public void FnCreateContextMenuArticle(AxCommandBars axCmbGroupBy,
            ref CommandBar cbPopUpArticles, ref CommandBar cbPopUpChannel)
        {

            axCmbGroupBy.Options.Animation = XTPAnimationType.xtpAnimateSlide;
            cbPopUpArticles = axCmbGroupBy.Add("PopUp", XTPBarPosition.xtpBarPopup);

            AddButton(cbPopUpArticles.Controls, XTPControlType.xtpControlButton, ID.EDIT_MARKREADUNREAD_TOGGLEARTICLE, "Toggle Article as Read/Unread", true);
            AddButton(cbPopUpArticles.Controls, XTPControlType.xtpControlButton, ID.EDIT_TOGGLEFLAG, "Toggle Article Flag");
            AddButton(cbPopUpArticles.Controls, XTPControlType.xtpControlButton, ID.EDIT_DELETE_ARTICLES, "Delete Article", true);
            AddButton(cbPopUpArticles.Controls, XTPControlType.xtpControlButton, ID.EDIT_COPYARTICLELINK, "Copy Article's Link", true);

            cbpPopup = (CommandBarPopup)AddButton(cbPopUpArticles.Controls, XTPControlType.xtpControlButtonPopup, ID.VIEW_COLUMNS, "Columns", true);

            cbButton = (CommandBarButton)AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, ID.VIEW_COLUMNS_READ, "Read", false, "",
               XTPButtonStyle.xtpButtonAutomatic, ClassVarColumns.booRead);
            cbButton.Visible = false;
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, ID.VIEW_COLUMNS_PUBLISHED, "Published",
                false, "", XTPButtonStyle.xtpButtonAutomatic, ClassVarColumns.booPublished);
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, ID.VIEW_COLUMNS_FLAG, "Flagged",
                false, "", XTPButtonStyle.xtpButtonAutomatic, ClassVarColumns.booFlagged);
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, ID.VIEW_COLUMNS_AUTHOR, "Author",
                false, "", XTPButtonStyle.xtpButtonAutomatic, ClassVarColumns.booAuthor);
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, ID.VIEW_COLUMNS_SOURCE, "Source",
                false, "", XTPButtonStyle.xtpButtonAutomatic, ClassVarColumns.booSource);
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, ID.VIEW_COLUMNS_CATEGORY, "Category",
                false, "", XTPButtonStyle.xtpButtonAutomatic, ClassVarColumns.booCategory);


            AddButton(cbPopUpArticles.Controls, XTPControlType.xtpControlButton, ID.TOOLS_EMAILARTICLE, "Email Article", true);
            // Unlike the Tools menu entry, which uses ID.TOOLS_ADDTOFILE, this Add To File item
            // uses id -1 and is disabled.
            cbButton = (CommandBarButton)AddButton(cbPopUpArticles.Controls, XTPControlType.xtpControlButton, -1, "Add To File");
            cbButton.Enabled = false;

            cbPopUpChannel = axCmbGroupBy.Add("PopUp", XTPBarPosition.xtpBarPopup);
            AddButton(cbPopUpChannel.Controls, XTPControlType.xtpControlButton, ID.FILE_NEW_CHANNEL, "&New Channel");
            AddButton(cbPopUpChannel.Controls, XTPControlType.xtpControlButton, ID.TOOLS_UPDATE_CHANNEL, "Update Channel", true);
            AddButton(cbPopUpChannel.Controls, XTPControlType.xtpControlButton, ID.COPYMOVECHANNEL,
                "Copy/Move Channel");
            AddButton(cbPopUpChannel.Controls, XTPControlType.xtpControlButton, ID.EDIT_COPYCHANNELLINK, "Copy Channel Link");
            AddButton(cbPopUpChannel.Controls, XTPControlType.xtpControlButton, ID.EDIT_DELETE_CHANNEL, "Delete Channel", true);
            AddButton(cbPopUpChannel.Controls, XTPControlType.xtpControlButton, ID.EDIT_CHANNELPROP, "Properties", true);


            // Only the scratch references are cleared here; the two popups stay reachable through
            // the ref parameters.
            cbpPopup = null;
            cbButton = null;

        }
    }
}
