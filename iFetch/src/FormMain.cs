/*
 * The main reader window's constructor sets its state in a fixed order. It resets the display
 * flags, clears the channel, watch and archive selections, and creates the update queue and XML
 * writer. Culture is applied before InitializeComponent builds the designer controls. Next it sets
 * up the command bars, left panel, icons and groups, and loads the archive and watch lists from
 * their summary.xml files. Then it selects the group combos, places extra controls in the status
 * bar, and prepares the tray icon, options, context menu and popups. Last it sets the read timer,
 * creates the update threads without starting them, and sorts the article report.
 */
namespace i_Fetch
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Threading;
    using System.Collections;
    using System.Drawing.Text;
    using System.Resources;
    using System.Windows.Forms;
    using JCMLib;
    using ZalvirixLib;
    using mshtml;
    using System.Timers;
    using NotifyTooltip;

    public partial class FormMain : Form
    {
        #region Variable Declarations
        //Indent flags
        private bool booBrowserHori;
        /// <summary>
        /// Layout flags; the constructor gives each an explicit default, e.g. the filter and
        /// channel bar shown and the description hidden.
        /// </summary>
        private bool booShowFilter;
        private bool booShowChannelBar;
        private bool booShowDescription;
        private bool booExpanded;
        private bool booHideRead;
        private bool booHideUnFlagged;
        //Progress flags
        private bool booMaxBrowser;
        private bool booUpdateChannel;

        /// <summary>
        /// Set to "en-US" in the constructor just before FnSetCulture runs.
        /// </summary>
        private string strCulture;

        //Channel variables
        private string strChannelName;
        private string strWatchName;
        private string strArchiveName;
        private string strTempChannelName;
        //Channel ComboBoxIndex
        private int intChannelIndex;
        /// <summary>
        /// Like intChannelIndex, the watch and archive indices start at -1 in the constructor,
        /// meaning no combo entry is chosen yet.
        /// </summary>
        private int intWatchIndex;
        private int intArchiveIndex;
        private string strSearchString;
        /// <summary>
        /// Not set in the constructor, so both counters start at the int default of 0.
        /// </summary>
        private int intTotalDisplayedArticles;
        private int intTotalHiddenArticles;

        /// <summary>
        /// The constructor leaves this list null, while arrListArticlesLog is created empty.
        /// </summary>
        private ArrayList arrListInterval;
        private ArrayList arrListArticlesLog;
        private string strUrl;
  
        #region .Net objects

        private int intPopUpTop;
        
        //Queue for storing multiple op
        private Queue qUpdate;

        //Thread handler
        private Thread thForceUpdate, thAutoUpdate, thAutoDiscover;
        //DataSet for Candidate Channel List
        private DataSet dsChannel;

        #endregion

        #region Component Designer generated code

        private XtremeCommandBars.CommandBarComboBox cbComboGroup;
        private XtremeCommandBars.CommandBarComboBox cbComboGroupBy;

        /// <summary>
        /// Designer container whose components are released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit Dispose (disposing true), and the null
            // check covers a form whose container was never created; base.Dispose runs in every
            // case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
      
        #endregion

        private XtremeCommandBars.CommandBarComboBox cbComboAddress;
        private XtremeCommandBars.CommandBarComboBox cbComboFilter;
        private XtremeCommandBars.CommandBarComboBox cbComboFilterOptions;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.StatusBar statusBariFetch;
        private XtremeCommandBars.CommandBar cbPopUpArticles;
        private XtremeCommandBars.CommandBar cbPopUpChannel;
        private System.Windows.Forms.StatusBarPanel statusBarPanelComment;
        private System.Windows.Forms.StatusBarPanel statusBarPanelAddress;
        private System.Windows.Forms.StatusBarPanel statusBarPanelProgress;
        private System.Windows.Forms.StatusBarPanel statusBarPanelAutoDiscover;
        private System.Windows.Forms.StatusBarPanel statusBarPanelConnect;
        private System.Windows.Forms.Panel panelLeft;
        private XtremeSuiteControls.TaskPanelGroup tpgChannel;
        private XtremeSuiteControls.TaskPanelGroup tpgArchive;
        private System.Windows.Forms.Splitter splitterLeft;
        private System.Windows.Forms.Panel panelRight;
        private System.Windows.Forms.Panel panelExplorer;
        private System.Windows.Forms.Panel panelGroup;
        private System.Windows.Forms.Panel panelToolBar;
        private System.Windows.Forms.Panel panelTreeIE;
        private System.Windows.Forms.Panel panelTreeFilter;
        private System.Windows.Forms.Splitter splitterHori;
        private System.Windows.Forms.Panel panelIE;
        private System.Windows.Forms.Panel panelFilter;
        private System.Windows.Forms.Panel panelTreeControl;
        private System.Windows.Forms.Panel panelIEToolBar;
        private System.Windows.Forms.Panel panelIEBrowser;
        private AxSHDocVw.AxWebBrowser axWebBrowseriFetch;
        private System.Windows.Forms.ProgressBar progressBariFetch;
        private System.Windows.Forms.ContextMenu contextMenuNotify;
        private System.Windows.Forms.MenuItem menuItemRestore;
        private System.Windows.Forms.MenuItem menuItemExit;
        private System.Windows.Forms.Panel panelMenu;
        private System.Windows.Forms.Timer timerRead;

        /// <summary>
        /// Static, so one group path and name are shared by every FormMain instance and any class
        /// that reads them.
        /// </summary>
        public static string strGroupPath;
        public static string strGroupName;
        private System.Windows.Forms.SaveFileDialog saveFileDialogOpml;
        private System.Timers.Timer timerUpdate;
        private System.Windows.Forms.PictureBox pictureBoxAutoDiscover;
        private System.Windows.Forms.ContextMenu contextMenuAutoDiscover;
        private JCMLib.NotifyIconEx notifyIconiFetch;
        private System.Timers.Timer timerClearStatus;
        private string strSelectType;
        private System.Windows.Forms.OpenFileDialog openFileDialogPrevVer;
        private System.Windows.Forms.MenuItem menuItemSep;
        private AxXtremeCommandBars.AxImageManager axImageManagerFormMain;
        private AxXtremeCommandBars.AxCommandBars axCommandBarsiFetchMain;
        private AxXtremeCommandBars.AxCommandBars axCommandBarsToolBar;
        private AxXtremeCommandBars.AxCommandBars axCommandBarsFilter;
        private AxXtremeCommandBars.AxCommandBars axCommandBarsGroup;
        private AxXtremeCommandBars.AxCommandBars axCommandBarsIE;
        private AxXtremeReportControl.AxReportControl axReportControliFetch;
        private AxXtremeSuiteControls.AxTaskPanel axTaskPaneliFetch;
        private AxXtremeSuiteControls.AxPopupControl axPopupControliFetch;
        private AxXtremeSuiteControls.AxPopupControl axPopupControlAutoDiscovery;
        private XtremeSuiteControls.TaskPanelGroup tpgWatch;
        private ClassWriteXml classWriteXml;
        #endregion

        public FormMain()
        {
            booBrowserHori = true;
            booShowFilter = true;
            booShowChannelBar = true;
            booShowDescription = false;
            booExpanded = true;
            booHideRead = false;
            booHideUnFlagged = false;
            strChannelName = "";
            strWatchName = "";
            strArchiveName = "";
            strTempChannelName = "";
            // -1 marks "no selection" for all three indices.
            intChannelIndex = -1;
            intWatchIndex = -1;
            intArchiveIndex = -1;
            strSearchString = "";
            strUrl = "";
            arrListArticlesLog = new ArrayList();
            qUpdate = new Queue();
            classWriteXml = new ClassWriteXml();
            strCulture = "en-US";

            // FnSetCulture runs before InitializeComponent, so the culture is in place before any
            // control is built.
            FnSetCulture();
            InitializeComponent();
            FnInitCommandBar();
            FnInitLeftBar();
            FnInitAppIcons();
            FnPopulateGroups();
            // The archive and watch lists are each filled from a summary.xml file inside their own
            // folder.
            FnPopulateArchiveWatch(ClassInit.strArchivePath + "\\summary.xml", "Archive");
            FnPopulateArchiveWatch(ClassInit.strWatchPath + "\\summary.xml", "watch");

            // Both combos are set only after FnPopulateGroups, so their lists are filled before an
            // entry is selected.
            cbComboGroup.ListIndex = 1;
            cbComboGroupBy.ListIndex = 1;

            // The progress bar and auto-discover picture become child controls of the status bar,
            // so they are drawn on the bar itself.
            statusBariFetch.Controls.Add(progressBariFetch);
            statusBariFetch.Controls.Add(pictureBoxAutoDiscover);

            FnInitNotifyIcon();
            FnInitOptions();
            FnClearContextMenu();
            FnInitPopUpAutoDiscovery();

            try
            {
                // The option is in seconds and Interval is in milliseconds; for example, 3 gives
                // 3000.
                timerRead.Interval = ClassOptions.shtTimeRdUnrd * 1000;
            }
            catch
            {
                // A Windows Forms timer rejects an interval below 1, so a zero setting, or any
                // other failure, falls back to 2000 ms (2 seconds).
                timerRead.Interval = 2000;
            }

            try
            {
                // The threads are only constructed here, not started; a Thread can be started just
                // once, so each is created before any start. An exception is written to the
                // console and construction carries on.
                thForceUpdate = new Thread(new ThreadStart(FnCallUpdate));
                thAutoUpdate = new Thread(new ThreadStart(FnAutoCallUpdate));
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            try
            {
                // The fifth column (index 4) is added to the sort order and set to descending;
                // Populate then redraws the rows in that order. Any failure, such as a missing
                // column, is ignored and the report stays unsorted.
                XtremeReportControl.ReportColumn columnDate = axReportControliFetch.Columns.get_Column(4);
                axReportControliFetch.SortOrder.Add(columnDate);
                columnDate.SortAscending = false;
                axReportControliFetch.Populate();
            }
            catch
            {
            }
        }
    }
}
