/*
 * Edits one channel's settings in the current group's summary.xml. The constructor loads that file
 * into xDoc and fills the General and Updating tabs from the channel's node. When OK is clicked,
 * the input is checked, the node is rewritten through ClassWriteXml, the document is saved, and
 * the channel's .ifh and .ico files are renamed to match the new title. strChannelName and strUrl
 * hold the values that were loaded, so OK can tell whether the title or the address changed; after
 * a successful save they hold the new values.
 */
namespace i_Fetch {
	using System;
	using System.Xml;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;

	/// <summary>
	/// Feed Updating Properties of a Channel
	/// </summary>
	
	public class FormProperties : System.Windows.Forms.Form {
		/// <summary>
		/// Current title of the channel, used to find its node and its files; it is updated only
		/// after a successful save.
		/// </summary>
		public string strChannelName;
		/// <summary>
		/// Address as loaded, compared on OK to see whether the user changed it.
		/// </summary>
		public string strUrl;
		/// <summary>
		/// Unit letter written to the summary: "m", "h", "d", or empty when no unit is selected.
		/// </summary>
		public string strCode;
		private System.Windows.Forms.TabControl tabControlProperties;
		private System.Windows.Forms.TabPage tabPageGeneral;
		private System.Windows.Forms.TabPage tabPageUpdate;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.TextBox textBoxURL;
		private System.Windows.Forms.Label labelChannelName;
		private System.Windows.Forms.TextBox textBoxChannel;
		private System.Windows.Forms.Label labelChannelUrl;
		private System.Windows.Forms.CheckBox checkBoxFrequency;
		private System.Windows.Forms.ComboBox comboBoxType;
		public System.Windows.Forms.ComboBox comboBoxInterval;
		private System.Windows.Forms.TextBox textBoxArticles;
		private System.Windows.Forms.CheckBox checkBoxPurge;
		private System.Windows.Forms.Label labelPurge;
		private System.Windows.Forms.Label labelFreq;
		private System.Windows.Forms.Label labelArticles;
		private System.Windows.Forms.Label labelSep;
		/// <summary>
		/// Loaded once in FnGetProperties and reused by buttonOk_Click, so OK edits and saves the
		/// same in-memory document.
		/// </summary>
		private System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The order matters: the controls must exist before they are filled, and strUrl is read
		/// from the text box only after FnGetProperties has set it.
		/// </summary>
		public FormProperties(string strChannelName) {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.strChannelName = strChannelName;
			textBoxChannel.Text = strChannelName;
			FnGetProperties();
			strUrl = textBoxURL.Text;
		}

		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabControlProperties = new System.Windows.Forms.TabControl();
			this.tabPageGeneral = new System.Windows.Forms.TabPage();
			this.textBoxURL = new System.Windows.Forms.TextBox();
			this.labelChannelName = new System.Windows.Forms.Label();
			this.textBoxChannel = new System.Windows.Forms.TextBox();
			this.labelChannelUrl = new System.Windows.Forms.Label();
			this.tabPageUpdate = new System.Windows.Forms.TabPage();
			this.textBoxArticles = new System.Windows.Forms.TextBox();
			this.comboBoxType = new System.Windows.Forms.ComboBox();
			this.labelArticles = new System.Windows.Forms.Label();
			this.checkBoxFrequency = new System.Windows.Forms.CheckBox();
			this.labelFreq = new System.Windows.Forms.Label();
			this.labelSep = new System.Windows.Forms.Label();
			this.checkBoxPurge = new System.Windows.Forms.CheckBox();
			this.labelPurge = new System.Windows.Forms.Label();
			this.comboBoxInterval = new System.Windows.Forms.ComboBox();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.tabControlProperties.SuspendLayout();
			this.tabPageGeneral.SuspendLayout();
			this.tabPageUpdate.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControlProperties
			// 
			this.tabControlProperties.Controls.Add(this.tabPageGeneral);
			this.tabControlProperties.Controls.Add(this.tabPageUpdate);
			this.tabControlProperties.Dock = System.Windows.Forms.DockStyle.Top;
			this.tabControlProperties.Location = new System.Drawing.Point(0, 0);
			this.tabControlProperties.Name = "tabControlProperties";
			this.tabControlProperties.SelectedIndex = 0;
			this.tabControlProperties.Size = new System.Drawing.Size(433, 192);
			this.tabControlProperties.TabIndex = 0;
			// 
			// tabPageGeneral
			// 
			this.tabPageGeneral.Controls.Add(this.textBoxURL);
			this.tabPageGeneral.Controls.Add(this.labelChannelName);
			this.tabPageGeneral.Controls.Add(this.textBoxChannel);
			this.tabPageGeneral.Controls.Add(this.labelChannelUrl);
			this.tabPageGeneral.Location = new System.Drawing.Point(4, 22);
			this.tabPageGeneral.Name = "tabPageGeneral";
			this.tabPageGeneral.Size = new System.Drawing.Size(425, 166);
			this.tabPageGeneral.TabIndex = 0;
			this.tabPageGeneral.Text = "General";
			// 
			// textBoxURL
			// 
			this.textBoxURL.Location = new System.Drawing.Point(8, 112);
			this.textBoxURL.Name = "textBoxURL";
			this.textBoxURL.Size = new System.Drawing.Size(408, 20);
			this.textBoxURL.TabIndex = 1;
			this.textBoxURL.Text = "";
			// 
			// labelChannelName
			// 
			this.labelChannelName.AutoSize = true;
			this.labelChannelName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelChannelName.Location = new System.Drawing.Point(8, 27);
			this.labelChannelName.Name = "labelChannelName";
			this.labelChannelName.Size = new System.Drawing.Size(73, 17);
			this.labelChannelName.TabIndex = 7;
			this.labelChannelName.Text = "Channel title";
			// 
			// textBoxChannel
			// 
			this.textBoxChannel.Location = new System.Drawing.Point(8, 48);
			this.textBoxChannel.Name = "textBoxChannel";
			this.textBoxChannel.Size = new System.Drawing.Size(407, 20);
			this.textBoxChannel.TabIndex = 0;
			this.textBoxChannel.Text = "";
			// 
			// labelChannelUrl
			// 
			this.labelChannelUrl.AutoSize = true;
			this.labelChannelUrl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelChannelUrl.Location = new System.Drawing.Point(8, 91);
			this.labelChannelUrl.Name = "labelChannelUrl";
			this.labelChannelUrl.Size = new System.Drawing.Size(194, 17);
			this.labelChannelUrl.TabIndex = 8;
			this.labelChannelUrl.Text = "Newsfeed location for the channel.";
			// 
			// tabPageUpdate
			// 
			this.tabPageUpdate.Controls.Add(this.textBoxArticles);
			this.tabPageUpdate.Controls.Add(this.comboBoxType);
			this.tabPageUpdate.Controls.Add(this.labelArticles);
			this.tabPageUpdate.Controls.Add(this.checkBoxFrequency);
			this.tabPageUpdate.Controls.Add(this.labelFreq);
			this.tabPageUpdate.Controls.Add(this.labelSep);
			this.tabPageUpdate.Controls.Add(this.checkBoxPurge);
			this.tabPageUpdate.Controls.Add(this.labelPurge);
			this.tabPageUpdate.Controls.Add(this.comboBoxInterval);
			this.tabPageUpdate.Location = new System.Drawing.Point(4, 22);
			this.tabPageUpdate.Name = "tabPageUpdate";
			this.tabPageUpdate.Size = new System.Drawing.Size(425, 166);
			this.tabPageUpdate.TabIndex = 1;
			this.tabPageUpdate.Text = "Updating";
			// 
			// textBoxArticles
			// 
			this.textBoxArticles.Location = new System.Drawing.Point(200, 43);
			this.textBoxArticles.MaxLength = 4;
			this.textBoxArticles.Name = "textBoxArticles";
			this.textBoxArticles.Size = new System.Drawing.Size(74, 20);
			this.textBoxArticles.TabIndex = 0;
			this.textBoxArticles.Text = "";
			this.textBoxArticles.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxArticles_KeyPress);
			// 
			// comboBoxType
			// 
			this.comboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxType.Items.AddRange(new object[] {
															  "Minutes",
															  "Hours",
															  "Days"});
			this.comboBoxType.Location = new System.Drawing.Point(279, 120);
			this.comboBoxType.Name = "comboBoxType";
			this.comboBoxType.Size = new System.Drawing.Size(74, 21);
			this.comboBoxType.TabIndex = 2;
			this.comboBoxType.SelectedIndexChanged += new EventHandler(this.comboBoxType_SelectedIndexChanged);
			// 
			// labelArticles
			// 
			this.labelArticles.Location = new System.Drawing.Point(279, 42);
			this.labelArticles.Name = "labelArticles";
			this.labelArticles.Size = new System.Drawing.Size(98, 21);
			this.labelArticles.TabIndex = 10;
			this.labelArticles.Text = "articles";
			this.labelArticles.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// checkBoxFrequency
			// 
			this.checkBoxFrequency.Checked = true;
			this.checkBoxFrequency.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxFrequency.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxFrequency.ForeColor = System.Drawing.SystemColors.ControlText;
			this.checkBoxFrequency.Location = new System.Drawing.Point(33, 117);
			this.checkBoxFrequency.Name = "checkBoxFrequency";
			this.checkBoxFrequency.Size = new System.Drawing.Size(164, 24);
			this.checkBoxFrequency.TabIndex = 2;
			this.checkBoxFrequency.TabStop = false;
			this.checkBoxFrequency.Text = "Check for news item every";
			this.checkBoxFrequency.CheckedChanged += new EventHandler(this.checkBoxFrequency_CheckedChanged);
			// 
			// labelFreq
			// 
			this.labelFreq.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelFreq.Location = new System.Drawing.Point(32, 88);
			this.labelFreq.Name = "labelFreq";
			this.labelFreq.Size = new System.Drawing.Size(164, 23);
			this.labelFreq.TabIndex = 7;
			this.labelFreq.Text = "Auto update frequency";
			// 
			// labelSep
			// 
			this.labelSep.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelSep.Location = new System.Drawing.Point(12, 79);
			this.labelSep.Name = "labelSep";
			this.labelSep.Size = new System.Drawing.Size(403, 3);
			this.labelSep.TabIndex = 6;
			// 
			// checkBoxPurge
			// 
			this.checkBoxPurge.Checked = true;
			this.checkBoxPurge.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxPurge.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxPurge.ForeColor = System.Drawing.SystemColors.ControlText;
			this.checkBoxPurge.Location = new System.Drawing.Point(33, 40);
			this.checkBoxPurge.Name = "checkBoxPurge";
			this.checkBoxPurge.Size = new System.Drawing.Size(164, 24);
			this.checkBoxPurge.TabIndex = 0;
			this.checkBoxPurge.TabStop = false;
			this.checkBoxPurge.Text = "Retain only the most recent";
			this.checkBoxPurge.CheckedChanged += new EventHandler(this.checkBoxPurge_CheckedChanged);
			// 
			// labelPurge
			// 
			this.labelPurge.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelPurge.Location = new System.Drawing.Point(32, 13);
			this.labelPurge.Name = "labelPurge";
			this.labelPurge.TabIndex = 0;
			this.labelPurge.Text = "Auto purge";
			// 
			// comboBoxInterval
			// 
			this.comboBoxInterval.Location = new System.Drawing.Point(200, 120);
			this.comboBoxInterval.MaxLength = 3;
			this.comboBoxInterval.Name = "comboBoxInterval";
			this.comboBoxInterval.Size = new System.Drawing.Size(74, 21);
			this.comboBoxInterval.TabIndex = 1;
			this.comboBoxInterval.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBoxInterval_KeyPress);
			// 
			// buttonOk
			// 
			this.buttonOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonOk.Location = new System.Drawing.Point(264, 200);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.TabIndex = 5;
			this.buttonOk.Text = "OK";
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonCancel.Location = new System.Drawing.Point(352, 200);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.TabIndex = 6;
			this.buttonCancel.Text = "Cancel";
			// 
			// FormProperties
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(433, 230);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.tabControlProperties);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormProperties";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Properties";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormProperties_Closing);
			this.tabControlProperties.ResumeLayout(false);
			this.tabPageGeneral.ResumeLayout(false);
			this.tabPageUpdate.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		
		#region Fn:FnGetProperties
		private void FnGetProperties(){
			string strPath=FormMain.strGroupPath + "\\summary.xml";
			try{
				xDoc.Load(strPath);
				// The channel node is found by exact title; if it is missing, the fields stay
				// empty but xDoc stays loaded.
				XmlNode xNode=xDoc.SelectSingleNode("//channel[title='" + ClassFileName.FnRemoveSingleCode(strChannelName) + "']");
				if(xNode!=null){
					foreach(XmlElement x in xNode){
						switch(x.Name.ToLower()){
							case "articleurl":
								textBoxURL.Text=x.InnerText;
								break;
							case "autoupdate":
								// The unit is set before the interval text because changing the
								// unit fires comboBoxType_SelectedIndexChanged, which clears and
								// refills the interval list. Attribute order matters: item 1 is
								// the unit letter and item 0 is the count.
								FnSelectIndex(x.Attributes.Item(1).Value);
								comboBoxInterval.Text=x.Attributes.Item(0).Value;
								break;
							case "autopurge":
								textBoxArticles.Text=x.Attributes.Item(0).Value;
								break;
						}
					}
				}
				xNode=null;

			}catch(Exception ex){
				// If the load fails, the form opens with blank fields, and a later OK fails when
				// it looks for the node.
				Console.WriteLine(ex.Message + " Could not get the channel's properties.");
			}
		}
		#endregion

		#region Fn:Events
		
		// "OK" Button Click
		private void buttonOk_Click(object sender, System.EventArgs e) {
			if(textBoxChannel.Text.Trim()==""){
				MessageBox.Show("Please enter channel name ! ","i-Fetch",MessageBoxButtons.OK,MessageBoxIcon.Information);
				return;
			}
			if(textBoxURL.Text.Trim()==""){
				MessageBox.Show("Please enter channel's URL ! ","i-Fetch",MessageBoxButtons.OK,MessageBoxIcon.Information);
				return;
			}
			//Validate Update
			int Articles,Interval;
			try{
				// Non-numeric or empty text makes this throw, and the handler returns after a
				// message, so the dialog stays open.
				Articles=Convert.ToInt32(textBoxArticles.Text);
				Interval=Convert.ToInt32(comboBoxInterval.Text);
			}catch{
				MessageBox.Show("Maximum articles and interval should be numbers ! ","i-Fetch",MessageBoxButtons.OK,MessageBoxIcon.Information);
				return;
			}
			// For example, 0 or 2500 articles is rejected; 1 through 2000 is accepted.
			if(Articles<=0 || Articles>2000){
				MessageBox.Show("Maximum articles should be between 1 and 2000 ! ","i-Fetch",MessageBoxButtons.OK,MessageBoxIcon.Information);
				return;
			}
			if(Interval<=0){
				MessageBox.Show("Interval should be greater than 0 !", "i-Fetch", MessageBoxButtons.OK,MessageBoxIcon.Information);
				return;
			}
			// Check if the channel name or link url already exist 
			if(strUrl!=textBoxURL.Text || strChannelName!=textBoxChannel.Text.Trim()){
				// The duplicate check runs only when the title or address changed. It matches
				// another channel that has the new title or the new address.
				try{
					XmlNode xNode =xDoc.SelectSingleNode("//channel[(title='" + ClassFileName.FnRemoveSingleCode(textBoxChannel.Text.Trim()) + "' or articleUrl=" + FnXPathLiteral(textBoxURL.Text) + ") and title!='" + ClassFileName.FnRemoveSingleCode(strChannelName) + "']");
					if(xNode!=null){
						MessageBox.Show("Channel Name or link url already exist ! ","i-Fetch",MessageBoxButtons.OK,MessageBoxIcon.Information);
						return;
					}
				}catch{
					return;
				}
			}
			FnGetCode();
			try{
				// The node is looked up by the old title, because the document has not been
				// changed yet.
				XmlNode xNode=xDoc.DocumentElement.SelectSingleNode("//channel[title='" + ClassFileName.FnRemoveSingleCode(strChannelName) + "']");
				// Both names come from ClassFileName.FnEncryptFileName, so the data file's name
				// follows the new title. It is moved first, so that a failed move leaves the
				// summary as it was; a channel never updated has no data file yet.
				if(System.IO.File.Exists(FormMain.strGroupPath + "\\" + ClassFileName.FnEncryptFileName(strChannelName) + ".ifh"))
					System.IO.File.Move(FormMain.strGroupPath + "\\" + ClassFileName.FnEncryptFileName(strChannelName) + ".ifh",FormMain.strGroupPath + "\\" + ClassFileName.FnEncryptFileName(textBoxChannel.Text.Trim()) + ".ifh");
				ClassWriteXml wXml=new ClassWriteXml();
				wXml.FnUpdateChannelSummary(xNode,textBoxChannel.Text.Trim(),textBoxURL.Text,Interval,strCode,Articles);
				xDoc.Save(FormMain.strGroupPath + "\\summary.xml");
				// A missing or unmovable favicon is only logged, so it does not block the rename.
				try{
					System.IO.File.Move(FormMain.strGroupPath + "\\favicons\\" + ClassFileName.FnEncryptFileName(strChannelName) + ".ico",FormMain.strGroupPath + "\\favicons\\" + ClassFileName.FnEncryptFileName(textBoxChannel.Text.Trim()) + ".ico");
				}catch(Exception ex){
					Console.WriteLine(ex.Message);
				}
				strChannelName=textBoxChannel.Text.Trim();
				strUrl=textBoxURL.Text;
				// OK is set only here, so any earlier return or failure keeps the dialog open.
				this.DialogResult=DialogResult.OK;
			}catch{
				Console.WriteLine("Could not update the channel properties");
			}
		}

		// Quote a value as an XPath string literal
		private static string FnXPathLiteral(string strValue) {
			// Example: O'Brien has no double quote, so it becomes "O'Brien". a'b"c has both kinds
			// of quote and becomes concat('a',"'",'b"c').
			if(strValue.IndexOf('\'')<0)
				return "'" + strValue + "'";
			if(strValue.IndexOf('"')<0)
				return "\"" + strValue + "\"";
			return "concat('" + strValue.Replace("'", "',\"'\",'") + "')";
		}
		
		// Mapping Between combotype selected index and the retention/update criterion
		private void FnGetCode() {
			// With no unit selected (index -1), the code stays empty.
			strCode="";
			if(comboBoxType.SelectedIndex==0){
				strCode="m";
			}else
				if(comboBoxType.SelectedIndex==1){
					strCode="h";
				}else
					if(comboBoxType.SelectedIndex==2){
						strCode="d";
					}
		}
		
		// Load the value of the combo with respect to the selected index
		private void comboBoxType_SelectedIndexChanged(object sender, System.EventArgs e) {
			// Choosing Minutes gives a list of 1 to 60, Hours 1 to 24, and Days 1 to 10. With
			// index -1, Num stays 0 and the list is left empty.
			comboBoxInterval.Items.Clear();
			short Num=0;
			switch(comboBoxType.SelectedIndex){
				case 0:
					Num=60;
					break;
				case 1:
					Num=24;
					break;
				case 2:
					Num=10;
					break;
			}
			for(int i=1;i<=Num;i++){
				comboBoxInterval.Items.Add(i);
			}
		}

		// Select the index of the combobox based on the value of time interval
		private void FnSelectIndex(string strType) {
			try{
				// An unknown letter leaves the unit selection unchanged.
				switch(strType){
					case "h":
						comboBoxType.SelectedIndex=1;
						break;
					case "m":
						comboBoxType.SelectedIndex=0;
						break;
					case "d":
						comboBoxType.SelectedIndex=2;
						break;
				}
			}catch(Exception ex){
				Console.WriteLine(ex.Message);
			}
		}

		// Validate the articles textbox
		private void textBoxArticles_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			char chrTemp=e.KeyChar;
			// Digits and control keys such as Backspace are allowed; any other key is discarded.
			// MaxLength 4 keeps the count to four characters.
			if(!Char.IsNumber(chrTemp)) {
				if(!Char.IsControl(chrTemp)){
					e.Handled=true;
				}else{
					return;
				}
			}
		}
		
		// Validate the interval combobox
		private void comboBoxInterval_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			char chrTemp=e.KeyChar;
			if(!Char.IsNumber(chrTemp)) {
				if(!Char.IsControl(chrTemp)){
					e.Handled=true;
				}else{
					return;
				}
			}
		}

		// Checkboxes
		private void checkBoxPurge_CheckedChanged(object sender, System.EventArgs e) {
			// Forces the box back to checked, so auto purge cannot be turned off.
			checkBoxPurge.Checked=true;
		}

		private void checkBoxFrequency_CheckedChanged(object sender, System.EventArgs e) {
			// Forces the box back to checked, so auto update cannot be turned off.
			checkBoxFrequency.Checked=true;
		}

		// Cleanup 
		private void FormProperties_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
			// Drops the loaded document when the dialog closes.
			xDoc=null;
		}
		#endregion
	}
}
