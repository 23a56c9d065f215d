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
    public class ClassInitComponents
    {
        CommandBarPopup cbpFile;
        CommandBarPopup cbpPopup;
        CommandBarButton cbButton;

        CommandBar cmbiFetch;

        public ClassInitComponents() // Constructor
        {
            return;
        }

        public void FnInitAppMainMenu(ref AxCommandBars axCmbInit)
        {
            AxCommandBars axCmbInitLocal = axCmbInit;
            axCmbInitLocal.Options.AlwaysShowFullMenus = true;
            axCmbInitLocal.Options.Animation = XTPAnimationType.xtpAnimateSlide;
            axCmbInitLocal.ActiveMenuBar.ContextMenuPresent = false;
            axCmbInitLocal.ActiveMenuBar.ModifyStyle(XTPCommandBarStyle.xtpNoDelayPopup, XTPCommandBarStyle.xtpNoDelayPopup);
            axCmbInitLocal.ActiveMenuBar.EnableDocking(XTPToolBarFlags.xtpFlagHideWrap);

            cbpFile = (CommandBarPopup)AddButton(axCmbInit.ActiveMenuBar.Controls, XTPControlType.xtpControlPopup, 1, "&File");
            cbpFile.CommandBar.ModifyStyle(XTPCommandBarStyle.xtpNoDelayPopup, XTPCommandBarStyle.xtpNoDelayPopup);

            cbpPopup = (CommandBarPopup)AddButton(cbpFile.CommandBar.Controls, XTPControlType.xtpControlButtonPopup, 2, "&New");
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, 3, "Channel Group");
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, 4, "Channel");
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, 5, "Watch", true);
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, 6, "Archive");
            AddButton(cbpFile.CommandBar.Controls, XTPControlType.xtpControlButton, 7, "Import From OPML...", true);
            AddButton(cbpFile.CommandBar.Controls, XTPControlType.xtpControlButton, 8, "Export Channel Group To OPML...");
            AddButton(cbpFile.CommandBar.Controls, XTPControlType.xtpControlButton, 9, "Export All Channel Groups To OPML...");
            AddButton(cbpFile.CommandBar.Controls, XTPControlType.xtpControlButton, 13, "Import From Previous Version...", true);
            AddButton(cbpFile.CommandBar.Controls, XTPControlType.xtpControlButton, 12, "Export Channel To RSS...", true);
            AddButton(cbpFile.CommandBar.Controls, XTPControlType.xtpControlButton, 11, "Save as HTML", true);
            AddButton(cbpFile.CommandBar.Controls, XTPControlType.xtpControlButton, 10, "Exit i-Fetch", true);

            cbpFile = (CommandBarPopup)AddButton(axCmbInit.ActiveMenuBar.Controls, XTPControlType.xtpControlPopup, 21, "&Edit");

            cbpPopup = (CommandBarPopup)AddButton(cbpFile.CommandBar.Controls, XTPControlType.xtpControlButtonPopup, 22, "Mark as Read/Unread");
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, 23, "Mark Channel as Read");
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, 24, "Mark Channel as Unread");
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, 25, "Toggle Article Read/Unread", true);
            AddButton(cbpFile.CommandBar.Controls, XTPControlType.xtpControlButton, 26, "Toggle Article Flag");

            cbpPopup = (CommandBarPopup)AddButton(cbpFile.CommandBar.Controls, XTPControlType.xtpControlButtonPopup, 27, "Delete", true);
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, 28, "Delete Channel Group");
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, 29, "Delete Channel");
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, 30, "Delete Articles", true);
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, 31, "Delete All Articles");
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, 32, "Delete Watch", true);
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, 33, "Delete Archive");

            AddButton(cbpFile.CommandBar.Controls, XTPControlType.xtpControlButton, 34, "Rename Channel Group", true);
            AddButton(cbpFile.CommandBar.Controls, XTPControlType.xtpControlButton, 35, "Channel Properties");
            AddButton(cbpFile.CommandBar.Controls, XTPControlType.xtpControlButton, 36, "Copy Channel Link", true);
            AddButton(cbpFile.CommandBar.Controls, XTPControlType.xtpControlButton, 37, "Copy Article Link");
            cbpPopup = (CommandBarPopup)AddButton(cbpFile.CommandBar.Controls, XTPControlType.xtpControlButtonPopup, 38, "Copy To Archive", true);

            cbpFile = (CommandBarPopup)AddButton(axCmbInit.ActiveMenuBar.Controls, XTPControlType.xtpControlPopup, 41, "&View");
            cbpPopup = (CommandBarPopup)AddButton(cbpFile.CommandBar.Controls, XTPControlType.xtpControlButtonPopup, 42, "Layout");
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, 45, "Browser At Right");
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, 46, "Browser At Bottom");
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, 43, "Maximize Browser");
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, 44, "Hide Browser");
            cbpPopup.CommandBar.SetIconSize(26, 26);
            cbpPopup.CommandBar.SetPopupToolBar(true);
            AddButton(cbpFile.CommandBar.Controls, XTPControlType.xtpControlButton, 47, "Show Navigation Panel",
                true, "", XTPButtonStyle.xtpButtonAutomatic, true);
            AddButton(cbpFile.CommandBar.Controls, XTPControlType.xtpControlButton, 48, "Show Filter Bar",
                false, "", XTPButtonStyle.xtpButtonAutomatic, true);
            AddButton(cbpFile.CommandBar.Controls, XTPControlType.xtpControlButton, 49, "Show Article Description",
                true, "", XTPButtonStyle.xtpButtonAutomatic, false);
            AddButton(cbpFile.CommandBar.Controls, XTPControlType.xtpControlButton, 59, "Expand/Collapse articles", true, "", XTPButtonStyle.xtpButtonAutomatic, true);
            AddButton(cbpFile.CommandBar.Controls, XTPControlType.xtpControlButton, 50, "Hide Read Articles", true);
            AddButton(cbpFile.CommandBar.Controls, XTPControlType.xtpControlButton, 51, "Hide Unflagged Articles");
            cbButton = (CommandBarButton)AddButton(cbpFile.CommandBar.Controls, XTPControlType.xtpControlButton, 50, "Hide Read Articles", true);
            cbButton.Visible = false;
            cbButton = (CommandBarButton)AddButton(cbpFile.CommandBar.Controls, XTPControlType.xtpControlButton, 51, "Hide UnFlagged Articles");
            cbButton.Visible = false;

            cbpPopup = (CommandBarPopup)AddButton(cbpFile.CommandBar.Controls, XTPControlType.xtpControlButtonPopup, 52, "Columns", true);

            cbButton = (CommandBarButton)AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, 53, "Read", false, "",
               XTPButtonStyle.xtpButtonAutomatic, ClassVarColumns.booRead);
            cbButton.Visible = false;
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, 54, "Published",
                false, "", XTPButtonStyle.xtpButtonAutomatic, ClassVarColumns.booPublished);
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, 55, "Flagged",
                false, "", XTPButtonStyle.xtpButtonAutomatic, ClassVarColumns.booFlagged);
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, 56, "Author",
                false, "", XTPButtonStyle.xtpButtonAutomatic, ClassVarColumns.booAuthor);
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, 57, "Source",
                false, "", XTPButtonStyle.xtpButtonAutomatic, ClassVarColumns.booSource);
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, 58, "Category",
                false, "", XTPButtonStyle.xtpButtonAutomatic, ClassVarColumns.booCategory);

            cbpFile = (CommandBarPopup)AddButton(axCmbInit.ActiveMenuBar.Controls, XTPControlType.xtpControlPopup, 61, "&Browser");
            AddButton(cbpFile.CommandBar.Controls, XTPControlType.xtpControlButton, 62, "Back");
            AddButton(cbpFile.CommandBar.Controls, XTPControlType.xtpControlButton, 63, "Forward");
            AddButton(cbpFile.CommandBar.Controls, XTPControlType.xtpControlButton, 64, "Stop");
            AddButton(cbpFile.CommandBar.Controls, XTPControlType.xtpControlButton, 65, "Refresh");
            AddButton(cbpFile.CommandBar.Controls, XTPControlType.xtpControlButton, 66, "Browse Home", true);
            AddButton(cbpFile.CommandBar.Controls, XTPControlType.xtpControlButton, 67, "Show in External Browser", true);

            cbpFile = (CommandBarPopup)AddButton(axCmbInit.ActiveMenuBar.Controls, XTPControlType.xtpControlPopup, 71, "&Tools");
            cbpPopup = (CommandBarPopup)AddButton(cbpFile.CommandBar.Controls, XTPControlType.xtpControlButtonPopup, 72, "Update");
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, 73, "Update Channel");
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, 74, "Update Channel Group");

            cbpPopup = (CommandBarPopup)AddButton(cbpFile.CommandBar.Controls, XTPControlType.xtpControlPopup, 79, "Language", true);
            cbButton = (CommandBarButton)AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, 81, "Deutsch");
            cbButton.Enabled = false;
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, 80, "English", false, "", XTPButtonStyle.xtpButtonAutomatic, true);
            cbButton = (CommandBarButton)AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, -1, "Hungarian");
            cbButton.Enabled = false;
            cbButton = (CommandBarButton)AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, -1, "Japnese");
            cbButton.Enabled = false;
            cbButton = (CommandBarButton)AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, -1, "Chinese (Simplified)");
            cbButton.Enabled = false;

            AddButton(cbpFile.CommandBar.Controls, XTPControlType.xtpControlButton, 82, "Email Article", true);
            AddButton(cbpFile.CommandBar.Controls, XTPControlType.xtpControlButton, 83, "Add To File", false);
            cbpPopup = (CommandBarPopup)AddButton(cbpFile.CommandBar.Controls, XTPControlType.xtpControlButtonPopup, 84, "Auto-discovery", true);
            AddButton(cbpFile.CommandBar.Controls, XTPControlType.xtpControlButton, 77, "Cleanup Wizard...", true);
            AddButton(cbpFile.CommandBar.Controls, XTPControlType.xtpControlButton, 85, "Session Log", true);
            AddButton(cbpFile.CommandBar.Controls, XTPControlType.xtpControlButton, 78, "Options...", true);

            cbpFile = (CommandBarPopup)AddButton(axCmbInit.ActiveMenuBar.Controls, XTPControlType.xtpControlPopup, 91, "&Help");
            AddButton(cbpFile.CommandBar.Controls, XTPControlType.xtpControlButton, 95, "i-Fetch Help");
            AddButton(cbpFile.CommandBar.Controls, XTPControlType.xtpControlButton, 96, "Online Help");
            AddButton(cbpFile.CommandBar.Controls, XTPControlType.xtpControlButton, 92, "Visit EvbeTix", true);
            AddButton(cbpFile.CommandBar.Controls, XTPControlType.xtpControlButton, 93, "About i-Fetch", true);
            AddButton(cbpFile.CommandBar.Controls, XTPControlType.xtpControlButton, 94, "Send Feedback", true);
            cbpFile = null;
            cbButton = null;
            cbpPopup = null;
        }

        public void FnInitAppToolBar(AxCommandBars axCmbGroupBy, ref CommandBarComboBox cbComboGroupBy)
        { // Group By

            axCmbGroupBy.ActiveMenuBar.Visible = false;
            axCmbGroupBy.Options.ShowExpandButtonAlways = false;

            cmbiFetch = axCmbGroupBy.Add("Standard", XTPBarPosition.xtpBarTop);
            cmbiFetch.ContextMenuPresent = false; // Right Click Disable
            cmbiFetch.ModifyStyle(XTPCommandBarStyle.xtpNoDelayPopup, XTPCommandBarStyle.xtpNoDelayPopup);
            cmbiFetch.EnableDocking(XTPToolBarFlags.xtpFlagHideWrap);

            cbpPopup = (CommandBarPopup)AddButton(cmbiFetch.Controls, XTPControlType.xtpControlSplitButtonPopup, 4, "New Channel", true);
            cbpPopup.Style = XTPButtonStyle.xtpButtonIconAndCaption;
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, 3, "New Channel Group");
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, 5, "New Watch", true);
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, 6, "New Archive");
            cbpPopup = (CommandBarPopup)AddButton(cmbiFetch.Controls, XTPControlType.xtpControlSplitButtonPopup, 73, "Update Channel", true);
            cbpPopup.Style = XTPButtonStyle.xtpButtonIconAndCaption;
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, 74, "Update Channel Group");


            AddButton(cmbiFetch.Controls, XTPControlType.xtpControlButton,
                47, "Hide Navigation Panel", true, "", XTPButtonStyle.xtpButtonAutomatic, true);
            AddButton(cmbiFetch.Controls, XTPControlType.xtpControlButton,
                48, "Hide filter bar", false, "", XTPButtonStyle.xtpButtonAutomatic, true);
            AddButton(cmbiFetch.Controls, XTPControlType.xtpControlButton,
                49, "Show article description");
            AddButton(cmbiFetch.Controls, XTPControlType.xtpControlButton,
                59, "Expand/Collapse articles", false, "", XTPButtonStyle.xtpButtonAutomatic, true);

            cbComboGroupBy = (CommandBarComboBox)AddButton(cmbiFetch.Controls, XTPControlType.xtpControlComboBox,
                101, "Group by", true);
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
                50, "Hide read articles", true);
            AddButton(cmbiFetch.Controls, XTPControlType.xtpControlButton,
                51, "Hide unflagged articles");
            cmbiFetch = null;
            cbpPopup = null;
        }

        public void FnInitGroupBox(AxCommandBars axCmbGroup, ref CommandBarComboBox cbComboGroup)
        { // Group By

            axCmbGroup.ActiveMenuBar.Visible = false;
            axCmbGroup.Options.ShowExpandButtonAlways = false;

            cmbiFetch = axCmbGroup.Add("Standard", XTPBarPosition.xtpBarTop);
            cmbiFetch.EnableDocking(XTPToolBarFlags.xtpFlagHideWrap);
            cmbiFetch.ContextMenuPresent = false; // Right Click Disable
            cmbiFetch.ModifyStyle(XTPCommandBarStyle.xtpNoDelayPopup,
                XTPCommandBarStyle.xtpNoDelayPopup);
            cmbiFetch.EnableDocking(XTPToolBarFlags.xtpFlagStretched);

            CommandBarControl cbControl = AddButton(cmbiFetch.Controls, XTPControlType.xtpControlLabel,
                3, "");
            cbControl.TooltipText = "Channel Group";

            cbComboGroup = (CommandBarComboBox)AddButton(cmbiFetch.Controls, XTPControlType.xtpControlComboBox,
                201, "");
            cbComboGroup.Width = 195;
            cbComboGroup.TooltipText = "Channel Group";
            cmbiFetch = null;
        }

        public void FnInitIE(AxCommandBars axCmbIE, ref CommandBarComboBox cbComboAddress)
        { // Address

            axCmbIE.ActiveMenuBar.Visible = false;
            axCmbIE.Options.ShowExpandButtonAlways = false;

            cmbiFetch = axCmbIE.Add("Standard", XTPBarPosition.xtpBarTop);
            cmbiFetch.EnableDocking(XTPToolBarFlags.xtpFlagHideWrap);
            cmbiFetch.ContextMenuPresent = false; // Right Click Disable
            cmbiFetch.ModifyStyle(XTPCommandBarStyle.xtpNoDelayPopup, XTPCommandBarStyle.xtpNoDelayPopup);

            AddButton(cmbiFetch.Controls, XTPControlType.xtpControlButton,
                43, "Maximize");
            AddButton(cmbiFetch.Controls, XTPControlType.xtpControlButton,
                62, "Back", true);
            AddButton(cmbiFetch.Controls, XTPControlType.xtpControlButton,
                63, "Forward");
            AddButton(cmbiFetch.Controls, XTPControlType.xtpControlButton,
                64, "Stop");
            AddButton(cmbiFetch.Controls, XTPControlType.xtpControlButton,
                65, "Refresh");
            AddButton(cmbiFetch.Controls, XTPControlType.xtpControlButton,
                66, "Home");

            cbComboAddress = (CommandBarComboBox)AddButton(cmbiFetch.Controls, XTPControlType.xtpControlComboBox,
            249, "", true);
            cbComboAddress.Width = 440;
            cbComboAddress.DropDownListStyle = true;

            AddButton(cmbiFetch.Controls, XTPControlType.xtpControlButton,
            250, "Go");
            cmbiFetch = null;
        }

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
           102, "Filter");
            cbComboFilter.Style = XTPComboStyle.xtpComboLabel;
            cbComboFilter.DropDownListStyle = true;
            cbComboFilter.Width = 535;

            AddButton(cmbiFetch.Controls, XTPControlType.xtpControlButton,
        108, "Search");

            cbComboFilterOptions = (CommandBarComboBox)AddButton(cmbiFetch.Controls, XTPControlType.xtpControlComboBox,
                107, "", true);
            cbComboFilterOptions.Width = 130;
            cbComboFilterOptions.TooltipText = "Filter option - Searches in";
            cbComboFilterOptions.AddItem("Current Channel", 1);
            cbComboFilterOptions.AddItem("Current Channel Group", 2);
            cbComboFilterOptions.AddItem("All Channel Groups", 3);
            cbComboFilterOptions.AddItem("All Watches", 4);
            cbComboFilterOptions.AddItem("All Archives", 5);
            cbComboFilterOptions.ListIndex = 1;

            cmbiFetch = null;
            cbpPopup = null;

        }

        private CommandBarControl
        AddButton(XtremeCommandBars.CommandBarControls Controls, XTPControlType ControlType, int Id, String Caption)
        {
            return (AddButton(Controls, ControlType, Id, Caption, false, ""));
        }

        private CommandBarControl
        AddButton(XtremeCommandBars.CommandBarControls Controls, XTPControlType ControlType, int Id, String Caption, Boolean BeginGroup)
        {
            return (AddButton(Controls, ControlType, Id, Caption, BeginGroup, ""));
        }

        private CommandBarControl
        AddButton(XtremeCommandBars.CommandBarControls Controls, XTPControlType ControlType, int Id, String Caption, Boolean BeginGroup, String DescriptionText)
        {
            return (AddButton(Controls, ControlType, Id, Caption, BeginGroup, "",
                XTPButtonStyle.xtpButtonAutomatic, false));
        }

        private CommandBarControl
        AddButton(XtremeCommandBars.CommandBarControls Controls, XTPControlType ControlType, int Id, String Caption, Boolean BeginGroup, String DescriptionText,
            XTPButtonStyle ButtonStyle, Boolean check)
        {

            CommandBarControl cbc = Controls.Add(ControlType, Id, Caption, -1, false);

            cbc.BeginGroup = BeginGroup;
            cbc.DescriptionText = DescriptionText;
            cbc.Checked = check;
            if (cbc is CommandBarButton)
                ((CommandBarButton)cbc).Style = ButtonStyle;

            return cbc;
        }

        public int HexToDecimal(string HexString)
        {
            char[] arr = HexString.ToCharArray();
            int ni = 0;
            int i = arr.Length - 1;
            int j;
            foreach (char c in arr)
            {
                if (Char.IsNumber(c))
                {
                    j = Int32.Parse(c.ToString());
                }
                else
                {
                    j = Convert.ToInt32(Char.ToUpper(c)) - 55;
                }
                ni += j * Convert.ToInt32(Math.Pow(16, (double)i));
                i--;
            }
            return ni;
        }

        public void FnInitFormMainViewControl(AxReportControl axRepiFetch)
        {

            axRepiFetch.PaintManager.PreviewTextColor = (UInt32)HexToDecimal("666666");
            axRepiFetch.PaintManager.MaxPreviewLines = 2;

            StdFont f = axRepiFetch.PaintManager.TextFont;
            f.Name = "Arial"; f.Size = 8;
            axRepiFetch.PaintManager.PreviewTextFont = f;
            f.Size = (decimal)8.5;
            axRepiFetch.PaintManager.TextFont = f;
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

            axRepiFetch.Icons.LoadBitmap(Application.StartupPath +
                "/images/flagWhite.bmp", 5, XTPImageState.xtpImageNormal);

            axRepiFetch.PaintManager.SetPreviewIndent(30, 0, 10, 0);
            axRepiFetch.Redraw();

            ReportColumn rc = axRepiFetch.Columns.Add(0, //Id
                "", //Caption.
                10, //Width
                false);
            rc.TreeColumn = true;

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

        public void FnCreateContextMenuArticle(AxCommandBars axCmbGroupBy,
            ref CommandBar cbPopUpArticles, ref CommandBar cbPopUpChannel)
        {

            axCmbGroupBy.Options.Animation = XTPAnimationType.xtpAnimateSlide;
            cbPopUpArticles = axCmbGroupBy.Add("PopUp", XTPBarPosition.xtpBarPopup);

            AddButton(cbPopUpArticles.Controls, XTPControlType.xtpControlButton, 25, "Toggle Article as Read/Unread", true);
            AddButton(cbPopUpArticles.Controls, XTPControlType.xtpControlButton, 26, "Toggle Article Flag");
            AddButton(cbPopUpArticles.Controls, XTPControlType.xtpControlButton, 30, "Delete Article", true);
            AddButton(cbPopUpArticles.Controls, XTPControlType.xtpControlButton, 37, "Copy Article's Link", true);

            cbpPopup = (CommandBarPopup)AddButton(cbPopUpArticles.Controls, XTPControlType.xtpControlButtonPopup, 52, "Columns", true);

            cbButton = (CommandBarButton)AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, 53, "Read", false, "",
               XTPButtonStyle.xtpButtonAutomatic, ClassVarColumns.booRead);
            cbButton.Visible = false;
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, 54, "Published",
                false, "", XTPButtonStyle.xtpButtonAutomatic, ClassVarColumns.booPublished);
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, 55, "Flagged",
                false, "", XTPButtonStyle.xtpButtonAutomatic, ClassVarColumns.booFlagged);
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, 56, "Author",
                false, "", XTPButtonStyle.xtpButtonAutomatic, ClassVarColumns.booAuthor);
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, 57, "Source",
                false, "", XTPButtonStyle.xtpButtonAutomatic, ClassVarColumns.booSource);
            AddButton(cbpPopup.CommandBar.Controls, XTPControlType.xtpControlButton, 58, "Category",
                false, "", XTPButtonStyle.xtpButtonAutomatic, ClassVarColumns.booCategory);


            AddButton(cbPopUpArticles.Controls, XTPControlType.xtpControlButton, 82, "Email Article", true);
            cbButton = (CommandBarButton)AddButton(cbPopUpArticles.Controls, XTPControlType.xtpControlButton, -1, "Add To File");
            cbButton.Enabled = false;

            cbPopUpChannel = axCmbGroupBy.Add("PopUp", XTPBarPosition.xtpBarPopup);
            AddButton(cbPopUpChannel.Controls, XTPControlType.xtpControlButton, 4, "&New Channel");
            AddButton(cbPopUpChannel.Controls, XTPControlType.xtpControlButton, 73, "Update Channel", true);
            AddButton(cbPopUpChannel.Controls, XTPControlType.xtpControlButton, 251,
                "Copy/Move Channel");
            AddButton(cbPopUpChannel.Controls, XTPControlType.xtpControlButton, 36, "Copy Channel Link");
            AddButton(cbPopUpChannel.Controls, XTPControlType.xtpControlButton, 29, "Delete Channel", true);
            AddButton(cbPopUpChannel.Controls, XTPControlType.xtpControlButton, 35, "Properties", true);


            cbpPopup = null;
            cbButton = null;

        }
    }
}
