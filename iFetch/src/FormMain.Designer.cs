namespace i_Fetch {
	
	public partial class FormMain : System.Windows.Forms.Form {
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormMain));
			this.panelMain = new System.Windows.Forms.Panel();
			this.panelRight = new System.Windows.Forms.Panel();
			this.panelTreeIE = new System.Windows.Forms.Panel();
			this.panelIE = new System.Windows.Forms.Panel();
			this.panelIEBrowser = new System.Windows.Forms.Panel();
			this.axWebBrowseriFetch = new AxSHDocVw.AxWebBrowser();
			this.panelIEToolBar = new System.Windows.Forms.Panel();
			this.progressBariFetch = new System.Windows.Forms.ProgressBar();
			this.pictureBoxAutoDiscover = new System.Windows.Forms.PictureBox();
			this.axCommandBarsIE = new AxXtremeCommandBars.AxCommandBars();
			this.splitterHori = new System.Windows.Forms.Splitter();
			this.panelTreeFilter = new System.Windows.Forms.Panel();
			this.panelTreeControl = new System.Windows.Forms.Panel();
			this.axReportControliFetch = new AxXtremeReportControl.AxReportControl();
			this.panelFilter = new System.Windows.Forms.Panel();
			this.axCommandBarsFilter = new AxXtremeCommandBars.AxCommandBars();
			this.panelToolBar = new System.Windows.Forms.Panel();
			this.axCommandBarsToolBar = new AxXtremeCommandBars.AxCommandBars();
			this.splitterLeft = new System.Windows.Forms.Splitter();
			this.panelLeft = new System.Windows.Forms.Panel();
			this.panelExplorer = new System.Windows.Forms.Panel();
			this.axTaskPaneliFetch = new AxXtremeSuiteControls.AxTaskPanel();
			this.panelGroup = new System.Windows.Forms.Panel();
			this.axCommandBarsGroup = new AxXtremeCommandBars.AxCommandBars();
			this.statusBariFetch = new System.Windows.Forms.StatusBar();
			this.statusBarPanelComment = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanelAddress = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanelProgress = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanelAutoDiscover = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanelConnect = new System.Windows.Forms.StatusBarPanel();
			this.panelMenu = new System.Windows.Forms.Panel();
			this.axImageManagerFormMain = new AxXtremeCommandBars.AxImageManager();
			this.axPopupControlAutoDiscovery = new AxXtremeSuiteControls.AxPopupControl();
			this.axPopupControliFetch = new AxXtremeSuiteControls.AxPopupControl();
			this.axCommandBarsiFetchMain = new AxXtremeCommandBars.AxCommandBars();
			this.contextMenuNotify = new System.Windows.Forms.ContextMenu();
			this.menuItemRestore = new System.Windows.Forms.MenuItem();
			this.menuItemSep = new System.Windows.Forms.MenuItem();
			this.menuItemExit = new System.Windows.Forms.MenuItem();
			this.timerRead = new System.Windows.Forms.Timer(this.components);
			this.saveFileDialogOpml = new System.Windows.Forms.SaveFileDialog();
			this.timerUpdate = new System.Timers.Timer();
			this.contextMenuAutoDiscover = new System.Windows.Forms.ContextMenu();
			this.timerClearStatus = new System.Timers.Timer();
			this.openFileDialogPrevVer = new System.Windows.Forms.OpenFileDialog();
			this.panelMain.SuspendLayout();
			this.panelRight.SuspendLayout();
			this.panelTreeIE.SuspendLayout();
			this.panelIE.SuspendLayout();
			this.panelIEBrowser.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.axWebBrowseriFetch)).BeginInit();
			this.panelIEToolBar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.axCommandBarsIE)).BeginInit();
			this.panelTreeFilter.SuspendLayout();
			this.panelTreeControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.axReportControliFetch)).BeginInit();
			this.panelFilter.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.axCommandBarsFilter)).BeginInit();
			this.panelToolBar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.axCommandBarsToolBar)).BeginInit();
			this.panelLeft.SuspendLayout();
			this.panelExplorer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.axTaskPaneliFetch)).BeginInit();
			this.panelGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.axCommandBarsGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelComment)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelAddress)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelProgress)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelAutoDiscover)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelConnect)).BeginInit();
			this.panelMenu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.axImageManagerFormMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.axPopupControlAutoDiscovery)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.axPopupControliFetch)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.axCommandBarsiFetchMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.timerUpdate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.timerClearStatus)).BeginInit();
			this.SuspendLayout();
			// 
			// panelMain
			// 
			this.panelMain.AccessibleDescription = resources.GetString("panelMain.AccessibleDescription");
			this.panelMain.AccessibleName = resources.GetString("panelMain.AccessibleName");
			this.panelMain.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelMain.Anchor")));
			this.panelMain.AutoScroll = ((bool)(resources.GetObject("panelMain.AutoScroll")));
			this.panelMain.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelMain.AutoScrollMargin")));
			this.panelMain.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelMain.AutoScrollMinSize")));
			this.panelMain.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelMain.BackgroundImage")));
			this.panelMain.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.panelRight,
																					this.splitterLeft,
																					this.panelLeft,
																					this.statusBariFetch});
			this.panelMain.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelMain.Dock")));
			this.panelMain.Enabled = ((bool)(resources.GetObject("panelMain.Enabled")));
			this.panelMain.Font = ((System.Drawing.Font)(resources.GetObject("panelMain.Font")));
			this.panelMain.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelMain.ImeMode")));
			this.panelMain.Location = ((System.Drawing.Point)(resources.GetObject("panelMain.Location")));
			this.panelMain.Name = "panelMain";
			this.panelMain.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelMain.RightToLeft")));
			this.panelMain.Size = ((System.Drawing.Size)(resources.GetObject("panelMain.Size")));
			this.panelMain.TabIndex = ((int)(resources.GetObject("panelMain.TabIndex")));
			this.panelMain.Text = resources.GetString("panelMain.Text");
			this.panelMain.Visible = ((bool)(resources.GetObject("panelMain.Visible")));
			// 
			// panelRight
			// 
			this.panelRight.AccessibleDescription = resources.GetString("panelRight.AccessibleDescription");
			this.panelRight.AccessibleName = resources.GetString("panelRight.AccessibleName");
			this.panelRight.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelRight.Anchor")));
			this.panelRight.AutoScroll = ((bool)(resources.GetObject("panelRight.AutoScroll")));
			this.panelRight.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelRight.AutoScrollMargin")));
			this.panelRight.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelRight.AutoScrollMinSize")));
			this.panelRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelRight.BackgroundImage")));
			this.panelRight.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.panelTreeIE,
																					 this.panelToolBar});
			this.panelRight.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelRight.Dock")));
			this.panelRight.Enabled = ((bool)(resources.GetObject("panelRight.Enabled")));
			this.panelRight.Font = ((System.Drawing.Font)(resources.GetObject("panelRight.Font")));
			this.panelRight.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelRight.ImeMode")));
			this.panelRight.Location = ((System.Drawing.Point)(resources.GetObject("panelRight.Location")));
			this.panelRight.Name = "panelRight";
			this.panelRight.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelRight.RightToLeft")));
			this.panelRight.Size = ((System.Drawing.Size)(resources.GetObject("panelRight.Size")));
			this.panelRight.TabIndex = ((int)(resources.GetObject("panelRight.TabIndex")));
			this.panelRight.Text = resources.GetString("panelRight.Text");
			this.panelRight.Visible = ((bool)(resources.GetObject("panelRight.Visible")));
			// 
			// panelTreeIE
			// 
			this.panelTreeIE.AccessibleDescription = resources.GetString("panelTreeIE.AccessibleDescription");
			this.panelTreeIE.AccessibleName = resources.GetString("panelTreeIE.AccessibleName");
			this.panelTreeIE.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelTreeIE.Anchor")));
			this.panelTreeIE.AutoScroll = ((bool)(resources.GetObject("panelTreeIE.AutoScroll")));
			this.panelTreeIE.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelTreeIE.AutoScrollMargin")));
			this.panelTreeIE.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelTreeIE.AutoScrollMinSize")));
			this.panelTreeIE.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelTreeIE.BackgroundImage")));
			this.panelTreeIE.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.panelIE,
																					  this.splitterHori,
																					  this.panelTreeFilter});
			this.panelTreeIE.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelTreeIE.Dock")));
			this.panelTreeIE.Enabled = ((bool)(resources.GetObject("panelTreeIE.Enabled")));
			this.panelTreeIE.Font = ((System.Drawing.Font)(resources.GetObject("panelTreeIE.Font")));
			this.panelTreeIE.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelTreeIE.ImeMode")));
			this.panelTreeIE.Location = ((System.Drawing.Point)(resources.GetObject("panelTreeIE.Location")));
			this.panelTreeIE.Name = "panelTreeIE";
			this.panelTreeIE.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelTreeIE.RightToLeft")));
			this.panelTreeIE.Size = ((System.Drawing.Size)(resources.GetObject("panelTreeIE.Size")));
			this.panelTreeIE.TabIndex = ((int)(resources.GetObject("panelTreeIE.TabIndex")));
			this.panelTreeIE.Text = resources.GetString("panelTreeIE.Text");
			this.panelTreeIE.Visible = ((bool)(resources.GetObject("panelTreeIE.Visible")));
			// 
			// panelIE
			// 
			this.panelIE.AccessibleDescription = resources.GetString("panelIE.AccessibleDescription");
			this.panelIE.AccessibleName = resources.GetString("panelIE.AccessibleName");
			this.panelIE.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelIE.Anchor")));
			this.panelIE.AutoScroll = ((bool)(resources.GetObject("panelIE.AutoScroll")));
			this.panelIE.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelIE.AutoScrollMargin")));
			this.panelIE.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelIE.AutoScrollMinSize")));
			this.panelIE.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelIE.BackgroundImage")));
			this.panelIE.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.panelIEBrowser,
																				   this.panelIEToolBar});
			this.panelIE.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelIE.Dock")));
			this.panelIE.Enabled = ((bool)(resources.GetObject("panelIE.Enabled")));
			this.panelIE.Font = ((System.Drawing.Font)(resources.GetObject("panelIE.Font")));
			this.panelIE.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelIE.ImeMode")));
			this.panelIE.Location = ((System.Drawing.Point)(resources.GetObject("panelIE.Location")));
			this.panelIE.Name = "panelIE";
			this.panelIE.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelIE.RightToLeft")));
			this.panelIE.Size = ((System.Drawing.Size)(resources.GetObject("panelIE.Size")));
			this.panelIE.TabIndex = ((int)(resources.GetObject("panelIE.TabIndex")));
			this.panelIE.Text = resources.GetString("panelIE.Text");
			this.panelIE.Visible = ((bool)(resources.GetObject("panelIE.Visible")));
			// 
			// panelIEBrowser
			// 
			this.panelIEBrowser.AccessibleDescription = resources.GetString("panelIEBrowser.AccessibleDescription");
			this.panelIEBrowser.AccessibleName = resources.GetString("panelIEBrowser.AccessibleName");
			this.panelIEBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelIEBrowser.Anchor")));
			this.panelIEBrowser.AutoScroll = ((bool)(resources.GetObject("panelIEBrowser.AutoScroll")));
			this.panelIEBrowser.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelIEBrowser.AutoScrollMargin")));
			this.panelIEBrowser.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelIEBrowser.AutoScrollMinSize")));
			this.panelIEBrowser.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelIEBrowser.BackgroundImage")));
			this.panelIEBrowser.Controls.AddRange(new System.Windows.Forms.Control[] {
																						 this.axWebBrowseriFetch});
			this.panelIEBrowser.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelIEBrowser.Dock")));
			this.panelIEBrowser.Enabled = ((bool)(resources.GetObject("panelIEBrowser.Enabled")));
			this.panelIEBrowser.Font = ((System.Drawing.Font)(resources.GetObject("panelIEBrowser.Font")));
			this.panelIEBrowser.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelIEBrowser.ImeMode")));
			this.panelIEBrowser.Location = ((System.Drawing.Point)(resources.GetObject("panelIEBrowser.Location")));
			this.panelIEBrowser.Name = "panelIEBrowser";
			this.panelIEBrowser.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelIEBrowser.RightToLeft")));
			this.panelIEBrowser.Size = ((System.Drawing.Size)(resources.GetObject("panelIEBrowser.Size")));
			this.panelIEBrowser.TabIndex = ((int)(resources.GetObject("panelIEBrowser.TabIndex")));
			this.panelIEBrowser.Text = resources.GetString("panelIEBrowser.Text");
			this.panelIEBrowser.Visible = ((bool)(resources.GetObject("panelIEBrowser.Visible")));
			// 
			// axWebBrowseriFetch
			// 
			this.axWebBrowseriFetch.AccessibleDescription = resources.GetString("axWebBrowseriFetch.AccessibleDescription");
			this.axWebBrowseriFetch.AccessibleName = resources.GetString("axWebBrowseriFetch.AccessibleName");
			this.axWebBrowseriFetch.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("axWebBrowseriFetch.Anchor")));
			this.axWebBrowseriFetch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("axWebBrowseriFetch.BackgroundImage")));
			this.axWebBrowseriFetch.ContainingControl = this;
			this.axWebBrowseriFetch.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("axWebBrowseriFetch.Dock")));
			this.axWebBrowseriFetch.Enabled = ((bool)(resources.GetObject("axWebBrowseriFetch.Enabled")));
			this.axWebBrowseriFetch.Font = ((System.Drawing.Font)(resources.GetObject("axWebBrowseriFetch.Font")));
			this.axWebBrowseriFetch.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("axWebBrowseriFetch.ImeMode")));
			this.axWebBrowseriFetch.Location = ((System.Drawing.Point)(resources.GetObject("axWebBrowseriFetch.Location")));
			this.axWebBrowseriFetch.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWebBrowseriFetch.OcxState")));
			this.axWebBrowseriFetch.RightToLeft = ((bool)(resources.GetObject("axWebBrowseriFetch.RightToLeft")));
			this.axWebBrowseriFetch.Size = ((System.Drawing.Size)(resources.GetObject("axWebBrowseriFetch.Size")));
			this.axWebBrowseriFetch.TabIndex = ((int)(resources.GetObject("axWebBrowseriFetch.TabIndex")));
			this.axWebBrowseriFetch.Text = resources.GetString("axWebBrowseriFetch.Text");
			this.axWebBrowseriFetch.Visible = ((bool)(resources.GetObject("axWebBrowseriFetch.Visible")));
			this.axWebBrowseriFetch.StatusTextChange += new AxSHDocVw.DWebBrowserEvents2_StatusTextChangeEventHandler(this.axWebBrowseriFetch_StatusTextChange);
			this.axWebBrowseriFetch.DocumentComplete += new AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEventHandler(this.axWebBrowseriFetch_DocumentComplete);
			this.axWebBrowseriFetch.ProgressChange += new AxSHDocVw.DWebBrowserEvents2_ProgressChangeEventHandler(this.axWebBrowseriFetch_ProgressChange);
			this.axWebBrowseriFetch.BeforeNavigate2 += new AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2EventHandler(this.axWebBrowseriFetch_BeforeNavigate2);
			// 
			// panelIEToolBar
			// 
			this.panelIEToolBar.AccessibleDescription = resources.GetString("panelIEToolBar.AccessibleDescription");
			this.panelIEToolBar.AccessibleName = resources.GetString("panelIEToolBar.AccessibleName");
			this.panelIEToolBar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelIEToolBar.Anchor")));
			this.panelIEToolBar.AutoScroll = ((bool)(resources.GetObject("panelIEToolBar.AutoScroll")));
			this.panelIEToolBar.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelIEToolBar.AutoScrollMargin")));
			this.panelIEToolBar.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelIEToolBar.AutoScrollMinSize")));
			this.panelIEToolBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelIEToolBar.BackgroundImage")));
			this.panelIEToolBar.Controls.AddRange(new System.Windows.Forms.Control[] {
																						 this.progressBariFetch,
																						 this.pictureBoxAutoDiscover,
																						 this.axCommandBarsIE});
			this.panelIEToolBar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelIEToolBar.Dock")));
			this.panelIEToolBar.Enabled = ((bool)(resources.GetObject("panelIEToolBar.Enabled")));
			this.panelIEToolBar.Font = ((System.Drawing.Font)(resources.GetObject("panelIEToolBar.Font")));
			this.panelIEToolBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelIEToolBar.ImeMode")));
			this.panelIEToolBar.Location = ((System.Drawing.Point)(resources.GetObject("panelIEToolBar.Location")));
			this.panelIEToolBar.Name = "panelIEToolBar";
			this.panelIEToolBar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelIEToolBar.RightToLeft")));
			this.panelIEToolBar.Size = ((System.Drawing.Size)(resources.GetObject("panelIEToolBar.Size")));
			this.panelIEToolBar.TabIndex = ((int)(resources.GetObject("panelIEToolBar.TabIndex")));
			this.panelIEToolBar.Text = resources.GetString("panelIEToolBar.Text");
			this.panelIEToolBar.Visible = ((bool)(resources.GetObject("panelIEToolBar.Visible")));
			// 
			// progressBariFetch
			// 
			this.progressBariFetch.AccessibleDescription = resources.GetString("progressBariFetch.AccessibleDescription");
			this.progressBariFetch.AccessibleName = resources.GetString("progressBariFetch.AccessibleName");
			this.progressBariFetch.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("progressBariFetch.Anchor")));
			this.progressBariFetch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("progressBariFetch.BackgroundImage")));
			this.progressBariFetch.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("progressBariFetch.Dock")));
			this.progressBariFetch.Enabled = ((bool)(resources.GetObject("progressBariFetch.Enabled")));
			this.progressBariFetch.Font = ((System.Drawing.Font)(resources.GetObject("progressBariFetch.Font")));
			this.progressBariFetch.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("progressBariFetch.ImeMode")));
			this.progressBariFetch.Location = ((System.Drawing.Point)(resources.GetObject("progressBariFetch.Location")));
			this.progressBariFetch.Name = "progressBariFetch";
			this.progressBariFetch.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("progressBariFetch.RightToLeft")));
			this.progressBariFetch.Size = ((System.Drawing.Size)(resources.GetObject("progressBariFetch.Size")));
			this.progressBariFetch.TabIndex = ((int)(resources.GetObject("progressBariFetch.TabIndex")));
			this.progressBariFetch.Text = resources.GetString("progressBariFetch.Text");
			this.progressBariFetch.Visible = ((bool)(resources.GetObject("progressBariFetch.Visible")));
			// 
			// pictureBoxAutoDiscover
			// 
			this.pictureBoxAutoDiscover.AccessibleDescription = resources.GetString("pictureBoxAutoDiscover.AccessibleDescription");
			this.pictureBoxAutoDiscover.AccessibleName = resources.GetString("pictureBoxAutoDiscover.AccessibleName");
			this.pictureBoxAutoDiscover.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pictureBoxAutoDiscover.Anchor")));
			this.pictureBoxAutoDiscover.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxAutoDiscover.BackgroundImage")));
			this.pictureBoxAutoDiscover.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pictureBoxAutoDiscover.Dock")));
			this.pictureBoxAutoDiscover.Enabled = ((bool)(resources.GetObject("pictureBoxAutoDiscover.Enabled")));
			this.pictureBoxAutoDiscover.Font = ((System.Drawing.Font)(resources.GetObject("pictureBoxAutoDiscover.Font")));
			this.pictureBoxAutoDiscover.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxAutoDiscover.Image")));
			this.pictureBoxAutoDiscover.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pictureBoxAutoDiscover.ImeMode")));
			this.pictureBoxAutoDiscover.Location = ((System.Drawing.Point)(resources.GetObject("pictureBoxAutoDiscover.Location")));
			this.pictureBoxAutoDiscover.Name = "pictureBoxAutoDiscover";
			this.pictureBoxAutoDiscover.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pictureBoxAutoDiscover.RightToLeft")));
			this.pictureBoxAutoDiscover.Size = ((System.Drawing.Size)(resources.GetObject("pictureBoxAutoDiscover.Size")));
			this.pictureBoxAutoDiscover.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pictureBoxAutoDiscover.SizeMode")));
			this.pictureBoxAutoDiscover.TabIndex = ((int)(resources.GetObject("pictureBoxAutoDiscover.TabIndex")));
			this.pictureBoxAutoDiscover.TabStop = false;
			this.pictureBoxAutoDiscover.Text = resources.GetString("pictureBoxAutoDiscover.Text");
			this.pictureBoxAutoDiscover.Visible = ((bool)(resources.GetObject("pictureBoxAutoDiscover.Visible")));
			this.pictureBoxAutoDiscover.Click += new System.EventHandler(this.pictureBoxAutoDiscover_Click);
			// 
			// axCommandBarsIE
			// 
			this.axCommandBarsIE.AccessibleDescription = resources.GetString("axCommandBarsIE.AccessibleDescription");
			this.axCommandBarsIE.AccessibleName = resources.GetString("axCommandBarsIE.AccessibleName");
			this.axCommandBarsIE.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("axCommandBarsIE.Anchor")));
			this.axCommandBarsIE.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("axCommandBarsIE.BackgroundImage")));
			this.axCommandBarsIE.ContainingControl = this;
			this.axCommandBarsIE.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("axCommandBarsIE.Dock")));
			this.axCommandBarsIE.Enabled = ((bool)(resources.GetObject("axCommandBarsIE.Enabled")));
			this.axCommandBarsIE.Font = ((System.Drawing.Font)(resources.GetObject("axCommandBarsIE.Font")));
			this.axCommandBarsIE.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("axCommandBarsIE.ImeMode")));
			this.axCommandBarsIE.Location = ((System.Drawing.Point)(resources.GetObject("axCommandBarsIE.Location")));
			this.axCommandBarsIE.Name = "axCommandBarsIE";
			this.axCommandBarsIE.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axCommandBarsIE.OcxState")));
			this.axCommandBarsIE.RightToLeft = ((bool)(resources.GetObject("axCommandBarsIE.RightToLeft")));
			this.axCommandBarsIE.Size = ((System.Drawing.Size)(resources.GetObject("axCommandBarsIE.Size")));
			this.axCommandBarsIE.TabIndex = ((int)(resources.GetObject("axCommandBarsIE.TabIndex")));
			this.axCommandBarsIE.Text = resources.GetString("axCommandBarsIE.Text");
			this.axCommandBarsIE.Visible = ((bool)(resources.GetObject("axCommandBarsIE.Visible")));
			this.axCommandBarsIE.Execute += new AxXtremeCommandBars._DCommandBarsEvents_ExecuteEventHandler(this.axCommandBarsIE_Execute);
			// 
			// splitterHori
			// 
			this.splitterHori.AccessibleDescription = resources.GetString("splitterHori.AccessibleDescription");
			this.splitterHori.AccessibleName = resources.GetString("splitterHori.AccessibleName");
			this.splitterHori.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("splitterHori.Anchor")));
			this.splitterHori.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("splitterHori.BackgroundImage")));
			this.splitterHori.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("splitterHori.Dock")));
			this.splitterHori.Enabled = ((bool)(resources.GetObject("splitterHori.Enabled")));
			this.splitterHori.Font = ((System.Drawing.Font)(resources.GetObject("splitterHori.Font")));
			this.splitterHori.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("splitterHori.ImeMode")));
			this.splitterHori.Location = ((System.Drawing.Point)(resources.GetObject("splitterHori.Location")));
			this.splitterHori.MinExtra = ((int)(resources.GetObject("splitterHori.MinExtra")));
			this.splitterHori.MinSize = ((int)(resources.GetObject("splitterHori.MinSize")));
			this.splitterHori.Name = "splitterHori";
			this.splitterHori.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("splitterHori.RightToLeft")));
			this.splitterHori.Size = ((System.Drawing.Size)(resources.GetObject("splitterHori.Size")));
			this.splitterHori.TabIndex = ((int)(resources.GetObject("splitterHori.TabIndex")));
			this.splitterHori.TabStop = false;
			this.splitterHori.Visible = ((bool)(resources.GetObject("splitterHori.Visible")));
			this.splitterHori.SplitterMoving += new System.Windows.Forms.SplitterEventHandler(this.splitterHori_SplitterMoving);
			// 
			// panelTreeFilter
			// 
			this.panelTreeFilter.AccessibleDescription = resources.GetString("panelTreeFilter.AccessibleDescription");
			this.panelTreeFilter.AccessibleName = resources.GetString("panelTreeFilter.AccessibleName");
			this.panelTreeFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelTreeFilter.Anchor")));
			this.panelTreeFilter.AutoScroll = ((bool)(resources.GetObject("panelTreeFilter.AutoScroll")));
			this.panelTreeFilter.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelTreeFilter.AutoScrollMargin")));
			this.panelTreeFilter.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelTreeFilter.AutoScrollMinSize")));
			this.panelTreeFilter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelTreeFilter.BackgroundImage")));
			this.panelTreeFilter.Controls.AddRange(new System.Windows.Forms.Control[] {
																						  this.panelTreeControl,
																						  this.panelFilter});
			this.panelTreeFilter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelTreeFilter.Dock")));
			this.panelTreeFilter.Enabled = ((bool)(resources.GetObject("panelTreeFilter.Enabled")));
			this.panelTreeFilter.Font = ((System.Drawing.Font)(resources.GetObject("panelTreeFilter.Font")));
			this.panelTreeFilter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelTreeFilter.ImeMode")));
			this.panelTreeFilter.Location = ((System.Drawing.Point)(resources.GetObject("panelTreeFilter.Location")));
			this.panelTreeFilter.Name = "panelTreeFilter";
			this.panelTreeFilter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelTreeFilter.RightToLeft")));
			this.panelTreeFilter.Size = ((System.Drawing.Size)(resources.GetObject("panelTreeFilter.Size")));
			this.panelTreeFilter.TabIndex = ((int)(resources.GetObject("panelTreeFilter.TabIndex")));
			this.panelTreeFilter.Text = resources.GetString("panelTreeFilter.Text");
			this.panelTreeFilter.Visible = ((bool)(resources.GetObject("panelTreeFilter.Visible")));
			// 
			// panelTreeControl
			// 
			this.panelTreeControl.AccessibleDescription = resources.GetString("panelTreeControl.AccessibleDescription");
			this.panelTreeControl.AccessibleName = resources.GetString("panelTreeControl.AccessibleName");
			this.panelTreeControl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelTreeControl.Anchor")));
			this.panelTreeControl.AutoScroll = ((bool)(resources.GetObject("panelTreeControl.AutoScroll")));
			this.panelTreeControl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelTreeControl.AutoScrollMargin")));
			this.panelTreeControl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelTreeControl.AutoScrollMinSize")));
			this.panelTreeControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelTreeControl.BackgroundImage")));
			this.panelTreeControl.Controls.AddRange(new System.Windows.Forms.Control[] {
																						   this.axReportControliFetch});
			this.panelTreeControl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelTreeControl.Dock")));
			this.panelTreeControl.Enabled = ((bool)(resources.GetObject("panelTreeControl.Enabled")));
			this.panelTreeControl.Font = ((System.Drawing.Font)(resources.GetObject("panelTreeControl.Font")));
			this.panelTreeControl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelTreeControl.ImeMode")));
			this.panelTreeControl.Location = ((System.Drawing.Point)(resources.GetObject("panelTreeControl.Location")));
			this.panelTreeControl.Name = "panelTreeControl";
			this.panelTreeControl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelTreeControl.RightToLeft")));
			this.panelTreeControl.Size = ((System.Drawing.Size)(resources.GetObject("panelTreeControl.Size")));
			this.panelTreeControl.TabIndex = ((int)(resources.GetObject("panelTreeControl.TabIndex")));
			this.panelTreeControl.Text = resources.GetString("panelTreeControl.Text");
			this.panelTreeControl.Visible = ((bool)(resources.GetObject("panelTreeControl.Visible")));
			// 
			// axReportControliFetch
			// 
			this.axReportControliFetch.AccessibleDescription = resources.GetString("axReportControliFetch.AccessibleDescription");
			this.axReportControliFetch.AccessibleName = resources.GetString("axReportControliFetch.AccessibleName");
			this.axReportControliFetch.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("axReportControliFetch.Anchor")));
			this.axReportControliFetch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("axReportControliFetch.BackgroundImage")));
			this.axReportControliFetch.ContainingControl = this;
			this.axReportControliFetch.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("axReportControliFetch.Dock")));
			this.axReportControliFetch.Enabled = ((bool)(resources.GetObject("axReportControliFetch.Enabled")));
			this.axReportControliFetch.Font = ((System.Drawing.Font)(resources.GetObject("axReportControliFetch.Font")));
			this.axReportControliFetch.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("axReportControliFetch.ImeMode")));
			this.axReportControliFetch.Location = ((System.Drawing.Point)(resources.GetObject("axReportControliFetch.Location")));
			this.axReportControliFetch.Name = "axReportControliFetch";
			this.axReportControliFetch.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axReportControliFetch.OcxState")));
			this.axReportControliFetch.RightToLeft = ((bool)(resources.GetObject("axReportControliFetch.RightToLeft")));
			this.axReportControliFetch.Size = ((System.Drawing.Size)(resources.GetObject("axReportControliFetch.Size")));
			this.axReportControliFetch.TabIndex = ((int)(resources.GetObject("axReportControliFetch.TabIndex")));
			this.axReportControliFetch.Text = resources.GetString("axReportControliFetch.Text");
			this.axReportControliFetch.Visible = ((bool)(resources.GetObject("axReportControliFetch.Visible")));
			this.axReportControliFetch.KeyDownEvent += new AxXtremeReportControl._DReportControlEvents_KeyDownEventHandler(this.axReportControliFetch_KeyDownEvent);
			this.axReportControliFetch.MouseDownEvent += new AxXtremeReportControl._DReportControlEvents_MouseDownEventHandler(this.axReportControliFetch_MouseDownEvent);
			this.axReportControliFetch.RowRClick += new AxXtremeReportControl._DReportControlEvents_RowRClickEventHandler(this.axReportControliFetch_RowRClick);
			this.axReportControliFetch.ColumnClick += new AxXtremeReportControl._DReportControlEvents_ColumnClickEventHandler(this.axReportControliFetch_ColumnClick);
			this.axReportControliFetch.SelectionChanged += new System.EventHandler(this.axReportControliFetch_SelectionChanged);
			this.axReportControliFetch.RowDblClick += new AxXtremeReportControl._DReportControlEvents_RowDblClickEventHandler(this.axReportControliFetch_RowDblClick);
			// 
			// panelFilter
			// 
			this.panelFilter.AccessibleDescription = resources.GetString("panelFilter.AccessibleDescription");
			this.panelFilter.AccessibleName = resources.GetString("panelFilter.AccessibleName");
			this.panelFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelFilter.Anchor")));
			this.panelFilter.AutoScroll = ((bool)(resources.GetObject("panelFilter.AutoScroll")));
			this.panelFilter.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelFilter.AutoScrollMargin")));
			this.panelFilter.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelFilter.AutoScrollMinSize")));
			this.panelFilter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelFilter.BackgroundImage")));
			this.panelFilter.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.axCommandBarsFilter});
			this.panelFilter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelFilter.Dock")));
			this.panelFilter.Enabled = ((bool)(resources.GetObject("panelFilter.Enabled")));
			this.panelFilter.Font = ((System.Drawing.Font)(resources.GetObject("panelFilter.Font")));
			this.panelFilter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelFilter.ImeMode")));
			this.panelFilter.Location = ((System.Drawing.Point)(resources.GetObject("panelFilter.Location")));
			this.panelFilter.Name = "panelFilter";
			this.panelFilter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelFilter.RightToLeft")));
			this.panelFilter.Size = ((System.Drawing.Size)(resources.GetObject("panelFilter.Size")));
			this.panelFilter.TabIndex = ((int)(resources.GetObject("panelFilter.TabIndex")));
			this.panelFilter.Text = resources.GetString("panelFilter.Text");
			this.panelFilter.Visible = ((bool)(resources.GetObject("panelFilter.Visible")));
			// 
			// axCommandBarsFilter
			// 
			this.axCommandBarsFilter.AccessibleDescription = resources.GetString("axCommandBarsFilter.AccessibleDescription");
			this.axCommandBarsFilter.AccessibleName = resources.GetString("axCommandBarsFilter.AccessibleName");
			this.axCommandBarsFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("axCommandBarsFilter.Anchor")));
			this.axCommandBarsFilter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("axCommandBarsFilter.BackgroundImage")));
			this.axCommandBarsFilter.ContainingControl = this;
			this.axCommandBarsFilter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("axCommandBarsFilter.Dock")));
			this.axCommandBarsFilter.Enabled = ((bool)(resources.GetObject("axCommandBarsFilter.Enabled")));
			this.axCommandBarsFilter.Font = ((System.Drawing.Font)(resources.GetObject("axCommandBarsFilter.Font")));
			this.axCommandBarsFilter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("axCommandBarsFilter.ImeMode")));
			this.axCommandBarsFilter.Location = ((System.Drawing.Point)(resources.GetObject("axCommandBarsFilter.Location")));
			this.axCommandBarsFilter.Name = "axCommandBarsFilter";
			this.axCommandBarsFilter.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axCommandBarsFilter.OcxState")));
			this.axCommandBarsFilter.RightToLeft = ((bool)(resources.GetObject("axCommandBarsFilter.RightToLeft")));
			this.axCommandBarsFilter.Size = ((System.Drawing.Size)(resources.GetObject("axCommandBarsFilter.Size")));
			this.axCommandBarsFilter.TabIndex = ((int)(resources.GetObject("axCommandBarsFilter.TabIndex")));
			this.axCommandBarsFilter.Text = resources.GetString("axCommandBarsFilter.Text");
			this.axCommandBarsFilter.Visible = ((bool)(resources.GetObject("axCommandBarsFilter.Visible")));
			this.axCommandBarsFilter.Execute += new AxXtremeCommandBars._DCommandBarsEvents_ExecuteEventHandler(this.axCommandBarsFilter_Execute);
			// 
			// panelToolBar
			// 
			this.panelToolBar.AccessibleDescription = resources.GetString("panelToolBar.AccessibleDescription");
			this.panelToolBar.AccessibleName = resources.GetString("panelToolBar.AccessibleName");
			this.panelToolBar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelToolBar.Anchor")));
			this.panelToolBar.AutoScroll = ((bool)(resources.GetObject("panelToolBar.AutoScroll")));
			this.panelToolBar.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelToolBar.AutoScrollMargin")));
			this.panelToolBar.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelToolBar.AutoScrollMinSize")));
			this.panelToolBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelToolBar.BackgroundImage")));
			this.panelToolBar.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.axCommandBarsToolBar});
			this.panelToolBar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelToolBar.Dock")));
			this.panelToolBar.Enabled = ((bool)(resources.GetObject("panelToolBar.Enabled")));
			this.panelToolBar.Font = ((System.Drawing.Font)(resources.GetObject("panelToolBar.Font")));
			this.panelToolBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelToolBar.ImeMode")));
			this.panelToolBar.Location = ((System.Drawing.Point)(resources.GetObject("panelToolBar.Location")));
			this.panelToolBar.Name = "panelToolBar";
			this.panelToolBar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelToolBar.RightToLeft")));
			this.panelToolBar.Size = ((System.Drawing.Size)(resources.GetObject("panelToolBar.Size")));
			this.panelToolBar.TabIndex = ((int)(resources.GetObject("panelToolBar.TabIndex")));
			this.panelToolBar.Text = resources.GetString("panelToolBar.Text");
			this.panelToolBar.Visible = ((bool)(resources.GetObject("panelToolBar.Visible")));
			// 
			// axCommandBarsToolBar
			// 
			this.axCommandBarsToolBar.AccessibleDescription = resources.GetString("axCommandBarsToolBar.AccessibleDescription");
			this.axCommandBarsToolBar.AccessibleName = resources.GetString("axCommandBarsToolBar.AccessibleName");
			this.axCommandBarsToolBar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("axCommandBarsToolBar.Anchor")));
			this.axCommandBarsToolBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("axCommandBarsToolBar.BackgroundImage")));
			this.axCommandBarsToolBar.ContainingControl = this;
			this.axCommandBarsToolBar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("axCommandBarsToolBar.Dock")));
			this.axCommandBarsToolBar.Enabled = ((bool)(resources.GetObject("axCommandBarsToolBar.Enabled")));
			this.axCommandBarsToolBar.Font = ((System.Drawing.Font)(resources.GetObject("axCommandBarsToolBar.Font")));
			this.axCommandBarsToolBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("axCommandBarsToolBar.ImeMode")));
			this.axCommandBarsToolBar.Location = ((System.Drawing.Point)(resources.GetObject("axCommandBarsToolBar.Location")));
			this.axCommandBarsToolBar.Name = "axCommandBarsToolBar";
			this.axCommandBarsToolBar.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axCommandBarsToolBar.OcxState")));
			this.axCommandBarsToolBar.RightToLeft = ((bool)(resources.GetObject("axCommandBarsToolBar.RightToLeft")));
			this.axCommandBarsToolBar.Size = ((System.Drawing.Size)(resources.GetObject("axCommandBarsToolBar.Size")));
			this.axCommandBarsToolBar.TabIndex = ((int)(resources.GetObject("axCommandBarsToolBar.TabIndex")));
			this.axCommandBarsToolBar.Text = resources.GetString("axCommandBarsToolBar.Text");
			this.axCommandBarsToolBar.Visible = ((bool)(resources.GetObject("axCommandBarsToolBar.Visible")));
			this.axCommandBarsToolBar.Execute += new AxXtremeCommandBars._DCommandBarsEvents_ExecuteEventHandler(this.axCommandBarsToolBar_Execute);
			this.axCommandBarsToolBar.InitCommandsPopup += new AxXtremeCommandBars._DCommandBarsEvents_InitCommandsPopupEventHandler(this.axCommandBarsToolBar_InitCommandsPopup);
			// 
			// splitterLeft
			// 
			this.splitterLeft.AccessibleDescription = resources.GetString("splitterLeft.AccessibleDescription");
			this.splitterLeft.AccessibleName = resources.GetString("splitterLeft.AccessibleName");
			this.splitterLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("splitterLeft.Anchor")));
			this.splitterLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("splitterLeft.BackgroundImage")));
			this.splitterLeft.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("splitterLeft.Dock")));
			this.splitterLeft.Enabled = ((bool)(resources.GetObject("splitterLeft.Enabled")));
			this.splitterLeft.Font = ((System.Drawing.Font)(resources.GetObject("splitterLeft.Font")));
			this.splitterLeft.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("splitterLeft.ImeMode")));
			this.splitterLeft.Location = ((System.Drawing.Point)(resources.GetObject("splitterLeft.Location")));
			this.splitterLeft.MinExtra = ((int)(resources.GetObject("splitterLeft.MinExtra")));
			this.splitterLeft.MinSize = ((int)(resources.GetObject("splitterLeft.MinSize")));
			this.splitterLeft.Name = "splitterLeft";
			this.splitterLeft.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("splitterLeft.RightToLeft")));
			this.splitterLeft.Size = ((System.Drawing.Size)(resources.GetObject("splitterLeft.Size")));
			this.splitterLeft.TabIndex = ((int)(resources.GetObject("splitterLeft.TabIndex")));
			this.splitterLeft.TabStop = false;
			this.splitterLeft.Visible = ((bool)(resources.GetObject("splitterLeft.Visible")));
			this.splitterLeft.SplitterMoving += new System.Windows.Forms.SplitterEventHandler(this.splitterLeft_SplitterMoving);
			// 
			// panelLeft
			// 
			this.panelLeft.AccessibleDescription = resources.GetString("panelLeft.AccessibleDescription");
			this.panelLeft.AccessibleName = resources.GetString("panelLeft.AccessibleName");
			this.panelLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelLeft.Anchor")));
			this.panelLeft.AutoScroll = ((bool)(resources.GetObject("panelLeft.AutoScroll")));
			this.panelLeft.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelLeft.AutoScrollMargin")));
			this.panelLeft.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelLeft.AutoScrollMinSize")));
			this.panelLeft.BackColor = System.Drawing.Color.White;
			this.panelLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelLeft.BackgroundImage")));
			this.panelLeft.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.panelExplorer,
																					this.panelGroup});
			this.panelLeft.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelLeft.Dock")));
			this.panelLeft.DockPadding.Left = 10;
			this.panelLeft.DockPadding.Right = 10;
			this.panelLeft.DockPadding.Top = 12;
			this.panelLeft.Enabled = ((bool)(resources.GetObject("panelLeft.Enabled")));
			this.panelLeft.Font = ((System.Drawing.Font)(resources.GetObject("panelLeft.Font")));
			this.panelLeft.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelLeft.ImeMode")));
			this.panelLeft.Location = ((System.Drawing.Point)(resources.GetObject("panelLeft.Location")));
			this.panelLeft.Name = "panelLeft";
			this.panelLeft.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelLeft.RightToLeft")));
			this.panelLeft.Size = ((System.Drawing.Size)(resources.GetObject("panelLeft.Size")));
			this.panelLeft.TabIndex = ((int)(resources.GetObject("panelLeft.TabIndex")));
			this.panelLeft.Text = resources.GetString("panelLeft.Text");
			this.panelLeft.Visible = ((bool)(resources.GetObject("panelLeft.Visible")));
			// 
			// panelExplorer
			// 
			this.panelExplorer.AccessibleDescription = resources.GetString("panelExplorer.AccessibleDescription");
			this.panelExplorer.AccessibleName = resources.GetString("panelExplorer.AccessibleName");
			this.panelExplorer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelExplorer.Anchor")));
			this.panelExplorer.AutoScroll = ((bool)(resources.GetObject("panelExplorer.AutoScroll")));
			this.panelExplorer.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelExplorer.AutoScrollMargin")));
			this.panelExplorer.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelExplorer.AutoScrollMinSize")));
			this.panelExplorer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelExplorer.BackgroundImage")));
			this.panelExplorer.Controls.AddRange(new System.Windows.Forms.Control[] {
																						this.axTaskPaneliFetch});
			this.panelExplorer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelExplorer.Dock")));
			this.panelExplorer.Enabled = ((bool)(resources.GetObject("panelExplorer.Enabled")));
			this.panelExplorer.Font = ((System.Drawing.Font)(resources.GetObject("panelExplorer.Font")));
			this.panelExplorer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelExplorer.ImeMode")));
			this.panelExplorer.Location = ((System.Drawing.Point)(resources.GetObject("panelExplorer.Location")));
			this.panelExplorer.Name = "panelExplorer";
			this.panelExplorer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelExplorer.RightToLeft")));
			this.panelExplorer.Size = ((System.Drawing.Size)(resources.GetObject("panelExplorer.Size")));
			this.panelExplorer.TabIndex = ((int)(resources.GetObject("panelExplorer.TabIndex")));
			this.panelExplorer.Text = resources.GetString("panelExplorer.Text");
			this.panelExplorer.Visible = ((bool)(resources.GetObject("panelExplorer.Visible")));
			// 
			// axTaskPaneliFetch
			// 
			this.axTaskPaneliFetch.AccessibleDescription = resources.GetString("axTaskPaneliFetch.AccessibleDescription");
			this.axTaskPaneliFetch.AccessibleName = resources.GetString("axTaskPaneliFetch.AccessibleName");
			this.axTaskPaneliFetch.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("axTaskPaneliFetch.Anchor")));
			this.axTaskPaneliFetch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("axTaskPaneliFetch.BackgroundImage")));
			this.axTaskPaneliFetch.ContainingControl = this;
			this.axTaskPaneliFetch.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("axTaskPaneliFetch.Dock")));
			this.axTaskPaneliFetch.Font = ((System.Drawing.Font)(resources.GetObject("axTaskPaneliFetch.Font")));
			this.axTaskPaneliFetch.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("axTaskPaneliFetch.ImeMode")));
			this.axTaskPaneliFetch.Location = ((System.Drawing.Point)(resources.GetObject("axTaskPaneliFetch.Location")));
			this.axTaskPaneliFetch.Name = "axTaskPaneliFetch";
			this.axTaskPaneliFetch.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axTaskPaneliFetch.OcxState")));
			this.axTaskPaneliFetch.RightToLeft = ((bool)(resources.GetObject("axTaskPaneliFetch.RightToLeft")));
			this.axTaskPaneliFetch.Size = ((System.Drawing.Size)(resources.GetObject("axTaskPaneliFetch.Size")));
			this.axTaskPaneliFetch.TabIndex = ((int)(resources.GetObject("axTaskPaneliFetch.TabIndex")));
			this.axTaskPaneliFetch.Text = resources.GetString("axTaskPaneliFetch.Text");
			this.axTaskPaneliFetch.Visible = ((bool)(resources.GetObject("axTaskPaneliFetch.Visible")));
			this.axTaskPaneliFetch.ItemClick += new AxXtremeSuiteControls._DTaskPanelEvents_ItemClickEventHandler(this.axTaskPaneliFetch_ItemClick);
			this.axTaskPaneliFetch.ItemRButtonDown += new AxXtremeSuiteControls._DTaskPanelEvents_ItemRButtonDownEventHandler(this.axTaskPaneliFetch_ItemRButtonDown);
			// 
			// panelGroup
			// 
			this.panelGroup.AccessibleDescription = resources.GetString("panelGroup.AccessibleDescription");
			this.panelGroup.AccessibleName = resources.GetString("panelGroup.AccessibleName");
			this.panelGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelGroup.Anchor")));
			this.panelGroup.AutoScroll = ((bool)(resources.GetObject("panelGroup.AutoScroll")));
			this.panelGroup.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelGroup.AutoScrollMargin")));
			this.panelGroup.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelGroup.AutoScrollMinSize")));
			this.panelGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelGroup.BackgroundImage")));
			this.panelGroup.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.axCommandBarsGroup});
			this.panelGroup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelGroup.Dock")));
			this.panelGroup.Enabled = ((bool)(resources.GetObject("panelGroup.Enabled")));
			this.panelGroup.Font = ((System.Drawing.Font)(resources.GetObject("panelGroup.Font")));
			this.panelGroup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelGroup.ImeMode")));
			this.panelGroup.Location = ((System.Drawing.Point)(resources.GetObject("panelGroup.Location")));
			this.panelGroup.Name = "panelGroup";
			this.panelGroup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelGroup.RightToLeft")));
			this.panelGroup.Size = ((System.Drawing.Size)(resources.GetObject("panelGroup.Size")));
			this.panelGroup.TabIndex = ((int)(resources.GetObject("panelGroup.TabIndex")));
			this.panelGroup.Text = resources.GetString("panelGroup.Text");
			this.panelGroup.Visible = ((bool)(resources.GetObject("panelGroup.Visible")));
			// 
			// axCommandBarsGroup
			// 
			this.axCommandBarsGroup.AccessibleDescription = resources.GetString("axCommandBarsGroup.AccessibleDescription");
			this.axCommandBarsGroup.AccessibleName = resources.GetString("axCommandBarsGroup.AccessibleName");
			this.axCommandBarsGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("axCommandBarsGroup.Anchor")));
			this.axCommandBarsGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("axCommandBarsGroup.BackgroundImage")));
			this.axCommandBarsGroup.ContainingControl = this;
			this.axCommandBarsGroup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("axCommandBarsGroup.Dock")));
			this.axCommandBarsGroup.Enabled = ((bool)(resources.GetObject("axCommandBarsGroup.Enabled")));
			this.axCommandBarsGroup.Font = ((System.Drawing.Font)(resources.GetObject("axCommandBarsGroup.Font")));
			this.axCommandBarsGroup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("axCommandBarsGroup.ImeMode")));
			this.axCommandBarsGroup.Location = ((System.Drawing.Point)(resources.GetObject("axCommandBarsGroup.Location")));
			this.axCommandBarsGroup.Name = "axCommandBarsGroup";
			this.axCommandBarsGroup.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axCommandBarsGroup.OcxState")));
			this.axCommandBarsGroup.RightToLeft = ((bool)(resources.GetObject("axCommandBarsGroup.RightToLeft")));
			this.axCommandBarsGroup.Size = ((System.Drawing.Size)(resources.GetObject("axCommandBarsGroup.Size")));
			this.axCommandBarsGroup.TabIndex = ((int)(resources.GetObject("axCommandBarsGroup.TabIndex")));
			this.axCommandBarsGroup.Text = resources.GetString("axCommandBarsGroup.Text");
			this.axCommandBarsGroup.Visible = ((bool)(resources.GetObject("axCommandBarsGroup.Visible")));
			this.axCommandBarsGroup.Execute += new AxXtremeCommandBars._DCommandBarsEvents_ExecuteEventHandler(this.axCommandBarsGroup_Execute);
			// 
			// statusBariFetch
			// 
			this.statusBariFetch.AccessibleDescription = resources.GetString("statusBariFetch.AccessibleDescription");
			this.statusBariFetch.AccessibleName = resources.GetString("statusBariFetch.AccessibleName");
			this.statusBariFetch.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("statusBariFetch.Anchor")));
			this.statusBariFetch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("statusBariFetch.BackgroundImage")));
			this.statusBariFetch.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("statusBariFetch.Dock")));
			this.statusBariFetch.Enabled = ((bool)(resources.GetObject("statusBariFetch.Enabled")));
			this.statusBariFetch.Font = ((System.Drawing.Font)(resources.GetObject("statusBariFetch.Font")));
			this.statusBariFetch.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("statusBariFetch.ImeMode")));
			this.statusBariFetch.Location = ((System.Drawing.Point)(resources.GetObject("statusBariFetch.Location")));
			this.statusBariFetch.Name = "statusBariFetch";
			this.statusBariFetch.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																								this.statusBarPanelComment,
																								this.statusBarPanelAddress,
																								this.statusBarPanelAutoDiscover,
																								this.statusBarPanelProgress,
																								this.statusBarPanelConnect});
			this.statusBariFetch.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("statusBariFetch.RightToLeft")));
			this.statusBariFetch.ShowPanels = true;
			this.statusBariFetch.Size = ((System.Drawing.Size)(resources.GetObject("statusBariFetch.Size")));
			this.statusBariFetch.TabIndex = ((int)(resources.GetObject("statusBariFetch.TabIndex")));
			this.statusBariFetch.Text = resources.GetString("statusBariFetch.Text");
			this.statusBariFetch.Visible = ((bool)(resources.GetObject("statusBariFetch.Visible")));
			this.statusBariFetch.DrawItem += new System.Windows.Forms.StatusBarDrawItemEventHandler(this.statusBariFetch_DrawItem);
			// 
			// statusBarPanelComment
			// 
			this.statusBarPanelComment.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("statusBarPanelComment.Alignment")));
			this.statusBarPanelComment.Icon = ((System.Drawing.Icon)(resources.GetObject("statusBarPanelComment.Icon")));
			this.statusBarPanelComment.MinWidth = ((int)(resources.GetObject("statusBarPanelComment.MinWidth")));
			this.statusBarPanelComment.Text = resources.GetString("statusBarPanelComment.Text");
			this.statusBarPanelComment.ToolTipText = resources.GetString("statusBarPanelComment.ToolTipText");
			this.statusBarPanelComment.Width = ((int)(resources.GetObject("statusBarPanelComment.Width")));
			// 
			// statusBarPanelAddress
			// 
			this.statusBarPanelAddress.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("statusBarPanelAddress.Alignment")));
			this.statusBarPanelAddress.Icon = ((System.Drawing.Icon)(resources.GetObject("statusBarPanelAddress.Icon")));
			this.statusBarPanelAddress.MinWidth = ((int)(resources.GetObject("statusBarPanelAddress.MinWidth")));
			this.statusBarPanelAddress.Text = resources.GetString("statusBarPanelAddress.Text");
			this.statusBarPanelAddress.ToolTipText = resources.GetString("statusBarPanelAddress.ToolTipText");
			this.statusBarPanelAddress.Width = ((int)(resources.GetObject("statusBarPanelAddress.Width")));
			// 
			// statusBarPanelProgress
			// 
			this.statusBarPanelProgress.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("statusBarPanelProgress.Alignment")));
			this.statusBarPanelProgress.Icon = ((System.Drawing.Icon)(resources.GetObject("statusBarPanelProgress.Icon")));
			this.statusBarPanelProgress.MinWidth = ((int)(resources.GetObject("statusBarPanelProgress.MinWidth")));
			this.statusBarPanelProgress.Style = System.Windows.Forms.StatusBarPanelStyle.OwnerDraw;
			this.statusBarPanelProgress.Text = resources.GetString("statusBarPanelProgress.Text");
			this.statusBarPanelProgress.ToolTipText = resources.GetString("statusBarPanelProgress.ToolTipText");
			this.statusBarPanelProgress.Width = ((int)(resources.GetObject("statusBarPanelProgress.Width")));
			// 
			// statusBarPanelAutoDiscover
			// 
			this.statusBarPanelAutoDiscover.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("statusBarPanelAutoDiscover.Alignment")));
			this.statusBarPanelAutoDiscover.Icon = ((System.Drawing.Icon)(resources.GetObject("statusBarPanelAutoDiscover.Icon")));
			this.statusBarPanelAutoDiscover.MinWidth = ((int)(resources.GetObject("statusBarPanelAutoDiscover.MinWidth")));
			this.statusBarPanelAutoDiscover.Text = resources.GetString("statusBarPanelAutoDiscover.Text");
			this.statusBarPanelAutoDiscover.ToolTipText = resources.GetString("statusBarPanelAutoDiscover.ToolTipText");
			this.statusBarPanelAutoDiscover.Width = ((int)(resources.GetObject("statusBarPanelAutoDiscover.Width")));
			// 
			// statusBarPanelConnect
			// 
			this.statusBarPanelConnect.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("statusBarPanelConnect.Alignment")));
			this.statusBarPanelConnect.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.statusBarPanelConnect.Icon = ((System.Drawing.Icon)(resources.GetObject("statusBarPanelConnect.Icon")));
			this.statusBarPanelConnect.MinWidth = ((int)(resources.GetObject("statusBarPanelConnect.MinWidth")));
			this.statusBarPanelConnect.Text = resources.GetString("statusBarPanelConnect.Text");
			this.statusBarPanelConnect.ToolTipText = resources.GetString("statusBarPanelConnect.ToolTipText");
			this.statusBarPanelConnect.Width = ((int)(resources.GetObject("statusBarPanelConnect.Width")));
			// 
			// panelMenu
			// 
			this.panelMenu.AccessibleDescription = resources.GetString("panelMenu.AccessibleDescription");
			this.panelMenu.AccessibleName = resources.GetString("panelMenu.AccessibleName");
			this.panelMenu.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelMenu.Anchor")));
			this.panelMenu.AutoScroll = ((bool)(resources.GetObject("panelMenu.AutoScroll")));
			this.panelMenu.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelMenu.AutoScrollMargin")));
			this.panelMenu.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelMenu.AutoScrollMinSize")));
			this.panelMenu.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelMenu.BackgroundImage")));
			this.panelMenu.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.axImageManagerFormMain,
																					this.axPopupControlAutoDiscovery,
																					this.axPopupControliFetch,
																					this.axCommandBarsiFetchMain});
			this.panelMenu.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelMenu.Dock")));
			this.panelMenu.Enabled = ((bool)(resources.GetObject("panelMenu.Enabled")));
			this.panelMenu.Font = ((System.Drawing.Font)(resources.GetObject("panelMenu.Font")));
			this.panelMenu.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelMenu.ImeMode")));
			this.panelMenu.Location = ((System.Drawing.Point)(resources.GetObject("panelMenu.Location")));
			this.panelMenu.Name = "panelMenu";
			this.panelMenu.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelMenu.RightToLeft")));
			this.panelMenu.Size = ((System.Drawing.Size)(resources.GetObject("panelMenu.Size")));
			this.panelMenu.TabIndex = ((int)(resources.GetObject("panelMenu.TabIndex")));
			this.panelMenu.Text = resources.GetString("panelMenu.Text");
			this.panelMenu.Visible = ((bool)(resources.GetObject("panelMenu.Visible")));
			// 
			// axImageManagerFormMain
			// 
			this.axImageManagerFormMain.AccessibleDescription = resources.GetString("axImageManagerFormMain.AccessibleDescription");
			this.axImageManagerFormMain.AccessibleName = resources.GetString("axImageManagerFormMain.AccessibleName");
			this.axImageManagerFormMain.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("axImageManagerFormMain.Anchor")));
			this.axImageManagerFormMain.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("axImageManagerFormMain.BackgroundImage")));
			this.axImageManagerFormMain.ContainingControl = this;
			this.axImageManagerFormMain.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("axImageManagerFormMain.Dock")));
			this.axImageManagerFormMain.Enabled = ((bool)(resources.GetObject("axImageManagerFormMain.Enabled")));
			this.axImageManagerFormMain.Font = ((System.Drawing.Font)(resources.GetObject("axImageManagerFormMain.Font")));
			this.axImageManagerFormMain.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("axImageManagerFormMain.ImeMode")));
			this.axImageManagerFormMain.Location = ((System.Drawing.Point)(resources.GetObject("axImageManagerFormMain.Location")));
			this.axImageManagerFormMain.Name = "axImageManagerFormMain";
			this.axImageManagerFormMain.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axImageManagerFormMain.OcxState")));
			this.axImageManagerFormMain.RightToLeft = ((bool)(resources.GetObject("axImageManagerFormMain.RightToLeft")));
			this.axImageManagerFormMain.Size = ((System.Drawing.Size)(resources.GetObject("axImageManagerFormMain.Size")));
			this.axImageManagerFormMain.TabIndex = ((int)(resources.GetObject("axImageManagerFormMain.TabIndex")));
			this.axImageManagerFormMain.Text = resources.GetString("axImageManagerFormMain.Text");
			this.axImageManagerFormMain.Visible = ((bool)(resources.GetObject("axImageManagerFormMain.Visible")));
			// 
			// axPopupControlAutoDiscovery
			// 
			this.axPopupControlAutoDiscovery.AccessibleDescription = resources.GetString("axPopupControlAutoDiscovery.AccessibleDescription");
			this.axPopupControlAutoDiscovery.AccessibleName = resources.GetString("axPopupControlAutoDiscovery.AccessibleName");
			this.axPopupControlAutoDiscovery.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("axPopupControlAutoDiscovery.Anchor")));
			this.axPopupControlAutoDiscovery.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("axPopupControlAutoDiscovery.BackgroundImage")));
			this.axPopupControlAutoDiscovery.ContainingControl = this;
			this.axPopupControlAutoDiscovery.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("axPopupControlAutoDiscovery.Dock")));
			this.axPopupControlAutoDiscovery.Enabled = ((bool)(resources.GetObject("axPopupControlAutoDiscovery.Enabled")));
			this.axPopupControlAutoDiscovery.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("axPopupControlAutoDiscovery.ImeMode")));
			this.axPopupControlAutoDiscovery.Location = ((System.Drawing.Point)(resources.GetObject("axPopupControlAutoDiscovery.Location")));
			this.axPopupControlAutoDiscovery.Name = "axPopupControlAutoDiscovery";
			this.axPopupControlAutoDiscovery.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axPopupControlAutoDiscovery.OcxState")));
			this.axPopupControlAutoDiscovery.RightToLeft = ((bool)(resources.GetObject("axPopupControlAutoDiscovery.RightToLeft")));
			this.axPopupControlAutoDiscovery.Size = ((System.Drawing.Size)(resources.GetObject("axPopupControlAutoDiscovery.Size")));
			this.axPopupControlAutoDiscovery.TabIndex = ((int)(resources.GetObject("axPopupControlAutoDiscovery.TabIndex")));
			this.axPopupControlAutoDiscovery.Text = resources.GetString("axPopupControlAutoDiscovery.Text");
			this.axPopupControlAutoDiscovery.Visible = ((bool)(resources.GetObject("axPopupControlAutoDiscovery.Visible")));
			this.axPopupControlAutoDiscovery.ItemClick += new AxXtremeSuiteControls._DPopupControlEvents_ItemClickEventHandler(this.axPopupControliFetch_ItemClick);
			// 
			// axPopupControliFetch
			// 
			this.axPopupControliFetch.AccessibleDescription = resources.GetString("axPopupControliFetch.AccessibleDescription");
			this.axPopupControliFetch.AccessibleName = resources.GetString("axPopupControliFetch.AccessibleName");
			this.axPopupControliFetch.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("axPopupControliFetch.Anchor")));
			this.axPopupControliFetch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("axPopupControliFetch.BackgroundImage")));
			this.axPopupControliFetch.ContainingControl = this;
			this.axPopupControliFetch.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("axPopupControliFetch.Dock")));
			this.axPopupControliFetch.Enabled = ((bool)(resources.GetObject("axPopupControliFetch.Enabled")));
			this.axPopupControliFetch.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("axPopupControliFetch.ImeMode")));
			this.axPopupControliFetch.Location = ((System.Drawing.Point)(resources.GetObject("axPopupControliFetch.Location")));
			this.axPopupControliFetch.Name = "axPopupControliFetch";
			this.axPopupControliFetch.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axPopupControliFetch.OcxState")));
			this.axPopupControliFetch.RightToLeft = ((bool)(resources.GetObject("axPopupControliFetch.RightToLeft")));
			this.axPopupControliFetch.Size = ((System.Drawing.Size)(resources.GetObject("axPopupControliFetch.Size")));
			this.axPopupControliFetch.TabIndex = ((int)(resources.GetObject("axPopupControliFetch.TabIndex")));
			this.axPopupControliFetch.Text = resources.GetString("axPopupControliFetch.Text");
			this.axPopupControliFetch.Visible = ((bool)(resources.GetObject("axPopupControliFetch.Visible")));
			this.axPopupControliFetch.ItemClick += new AxXtremeSuiteControls._DPopupControlEvents_ItemClickEventHandler(this.axPopupControliFetch_ItemClick);
			// 
			// axCommandBarsiFetchMain
			// 
			this.axCommandBarsiFetchMain.AccessibleDescription = resources.GetString("axCommandBarsiFetchMain.AccessibleDescription");
			this.axCommandBarsiFetchMain.AccessibleName = resources.GetString("axCommandBarsiFetchMain.AccessibleName");
			this.axCommandBarsiFetchMain.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("axCommandBarsiFetchMain.Anchor")));
			this.axCommandBarsiFetchMain.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("axCommandBarsiFetchMain.BackgroundImage")));
			this.axCommandBarsiFetchMain.ContainingControl = this;
			this.axCommandBarsiFetchMain.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("axCommandBarsiFetchMain.Dock")));
			this.axCommandBarsiFetchMain.Enabled = ((bool)(resources.GetObject("axCommandBarsiFetchMain.Enabled")));
			this.axCommandBarsiFetchMain.Font = ((System.Drawing.Font)(resources.GetObject("axCommandBarsiFetchMain.Font")));
			this.axCommandBarsiFetchMain.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("axCommandBarsiFetchMain.ImeMode")));
			this.axCommandBarsiFetchMain.Location = ((System.Drawing.Point)(resources.GetObject("axCommandBarsiFetchMain.Location")));
			this.axCommandBarsiFetchMain.Name = "axCommandBarsiFetchMain";
			this.axCommandBarsiFetchMain.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axCommandBarsiFetchMain.OcxState")));
			this.axCommandBarsiFetchMain.RightToLeft = ((bool)(resources.GetObject("axCommandBarsiFetchMain.RightToLeft")));
			this.axCommandBarsiFetchMain.Size = ((System.Drawing.Size)(resources.GetObject("axCommandBarsiFetchMain.Size")));
			this.axCommandBarsiFetchMain.TabIndex = ((int)(resources.GetObject("axCommandBarsiFetchMain.TabIndex")));
			this.axCommandBarsiFetchMain.Text = resources.GetString("axCommandBarsiFetchMain.Text");
			this.axCommandBarsiFetchMain.Visible = ((bool)(resources.GetObject("axCommandBarsiFetchMain.Visible")));
			this.axCommandBarsiFetchMain.Execute += new AxXtremeCommandBars._DCommandBarsEvents_ExecuteEventHandler(this.axCommandBarsiFetchMain_Execute);
			this.axCommandBarsiFetchMain.InitCommandsPopup += new AxXtremeCommandBars._DCommandBarsEvents_InitCommandsPopupEventHandler(this.axCommandBarsiFetchMain_InitCommandsPopup);
			// 
			// contextMenuNotify
			// 
			this.contextMenuNotify.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							   this.menuItemRestore,
																							   this.menuItemSep,
																							   this.menuItemExit});
			this.contextMenuNotify.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("contextMenuNotify.RightToLeft")));
			// 
			// menuItemRestore
			// 
			this.menuItemRestore.Enabled = ((bool)(resources.GetObject("menuItemRestore.Enabled")));
			this.menuItemRestore.Index = 0;
			this.menuItemRestore.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemRestore.Shortcut")));
			this.menuItemRestore.ShowShortcut = ((bool)(resources.GetObject("menuItemRestore.ShowShortcut")));
			this.menuItemRestore.Text = resources.GetString("menuItemRestore.Text");
			this.menuItemRestore.Visible = ((bool)(resources.GetObject("menuItemRestore.Visible")));
			this.menuItemRestore.Click += new System.EventHandler(this.menuItemRestore_Click);
			// 
			// menuItemSep
			// 
			this.menuItemSep.Enabled = ((bool)(resources.GetObject("menuItemSep.Enabled")));
			this.menuItemSep.Index = 1;
			this.menuItemSep.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemSep.Shortcut")));
			this.menuItemSep.ShowShortcut = ((bool)(resources.GetObject("menuItemSep.ShowShortcut")));
			this.menuItemSep.Text = resources.GetString("menuItemSep.Text");
			this.menuItemSep.Visible = ((bool)(resources.GetObject("menuItemSep.Visible")));
			// 
			// menuItemExit
			// 
			this.menuItemExit.Enabled = ((bool)(resources.GetObject("menuItemExit.Enabled")));
			this.menuItemExit.Index = 2;
			this.menuItemExit.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemExit.Shortcut")));
			this.menuItemExit.ShowShortcut = ((bool)(resources.GetObject("menuItemExit.ShowShortcut")));
			this.menuItemExit.Text = resources.GetString("menuItemExit.Text");
			this.menuItemExit.Visible = ((bool)(resources.GetObject("menuItemExit.Visible")));
			this.menuItemExit.Click += new System.EventHandler(this.menuItemExit_Click);
			// 
			// timerRead
			// 
			this.timerRead.Interval = 2000;
			this.timerRead.Tick += new System.EventHandler(this.timerRead_Tick);
			// 
			// saveFileDialogOpml
			// 
			this.saveFileDialogOpml.Filter = resources.GetString("saveFileDialogOpml.Filter");
			this.saveFileDialogOpml.Title = resources.GetString("saveFileDialogOpml.Title");
			// 
			// timerUpdate
			// 
			this.timerUpdate.Enabled = true;
			this.timerUpdate.Interval = 180000;
			this.timerUpdate.SynchronizingObject = this;
			this.timerUpdate.Elapsed += new System.Timers.ElapsedEventHandler(this.timerUpdate_Elapsed);
			// 
			// contextMenuAutoDiscover
			// 
			this.contextMenuAutoDiscover.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("contextMenuAutoDiscover.RightToLeft")));
			// 
			// timerClearStatus
			// 
			this.timerClearStatus.Interval = 10000;
			this.timerClearStatus.SynchronizingObject = this;
			this.timerClearStatus.Elapsed += new System.Timers.ElapsedEventHandler(this.timerClearStatus_Elapsed);
			// 
			// openFileDialogPrevVer
			// 
			this.openFileDialogPrevVer.Filter = resources.GetString("openFileDialogPrevVer.Filter");
			this.openFileDialogPrevVer.Title = resources.GetString("openFileDialogPrevVer.Title");
			// 
			// FormMain
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panelMain,
																		  this.panelMenu});
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "FormMain";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Resize += new System.EventHandler(this.FormMain_Resize);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormMain_Closing);
			this.Load += new System.EventHandler(this.FormMain_Load);
			this.panelMain.ResumeLayout(false);
			this.panelRight.ResumeLayout(false);
			this.panelTreeIE.ResumeLayout(false);
			this.panelIE.ResumeLayout(false);
			this.panelIEBrowser.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.axWebBrowseriFetch)).EndInit();
			this.panelIEToolBar.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.axCommandBarsIE)).EndInit();
			this.panelTreeFilter.ResumeLayout(false);
			this.panelTreeControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.axReportControliFetch)).EndInit();
			this.panelFilter.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.axCommandBarsFilter)).EndInit();
			this.panelToolBar.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.axCommandBarsToolBar)).EndInit();
			this.panelLeft.ResumeLayout(false);
			this.panelExplorer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.axTaskPaneliFetch)).EndInit();
			this.panelGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.axCommandBarsGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelComment)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelAddress)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelProgress)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelAutoDiscover)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelConnect)).EndInit();
			this.panelMenu.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.axImageManagerFormMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.axPopupControlAutoDiscovery)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.axPopupControliFetch)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.axCommandBarsiFetchMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.timerUpdate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.timerClearStatus)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
