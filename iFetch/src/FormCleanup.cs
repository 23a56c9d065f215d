/*
 * Cleanup wizard: removes from every channel file of every group (ClassInit.strGroupPath\*\*.ifh)
 * the articles published more than the chosen number of days ago, optionally only those already
 * read and never those flagged, showing progress on the main window's progress bar.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;

namespace i_Fetch
{
	public class FormCleanup : System.Windows.Forms.Form
	{
		private ProgressBar progressBar;
		private System.Windows.Forms.Label labelDays;
		private System.Windows.Forms.NumericUpDown numericUpDownDays;
		private System.Windows.Forms.CheckBox checkBoxReadOnly;
		private System.Windows.Forms.CheckBox checkBoxKeepFlagged;
		private System.Windows.Forms.Panel panelOptions;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;

		public FormCleanup(ProgressBar progressBar)
		{
			InitializeComponent();
			this.progressBar = progressBar;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.labelDays = new System.Windows.Forms.Label();
			this.numericUpDownDays = new System.Windows.Forms.NumericUpDown();
			this.checkBoxReadOnly = new System.Windows.Forms.CheckBox();
			this.checkBoxKeepFlagged = new System.Windows.Forms.CheckBox();
			this.panelOptions = new System.Windows.Forms.Panel();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.panelOptions.SuspendLayout();
			this.SuspendLayout();
			this.labelDays.Location = new System.Drawing.Point(20, 22);
			this.labelDays.Size = new System.Drawing.Size(240, 20);
			this.labelDays.Text = "Delete articles older than (days)";
			this.numericUpDownDays.Location = new System.Drawing.Point(270, 20);
			this.numericUpDownDays.Maximum = 3650;
			this.numericUpDownDays.Name = "numericUpDownDays";
			this.numericUpDownDays.Size = new System.Drawing.Size(70, 20);
			this.numericUpDownDays.TabIndex = 0;
			this.numericUpDownDays.Value = 30;
			this.checkBoxReadOnly.Checked = true;
			this.checkBoxReadOnly.Location = new System.Drawing.Point(20, 50);
			this.checkBoxReadOnly.Name = "checkBoxReadOnly";
			this.checkBoxReadOnly.Size = new System.Drawing.Size(320, 20);
			this.checkBoxReadOnly.TabIndex = 1;
			this.checkBoxReadOnly.Text = "Only articles that have been read";
			this.checkBoxKeepFlagged.Checked = true;
			this.checkBoxKeepFlagged.Location = new System.Drawing.Point(20, 74);
			this.checkBoxKeepFlagged.Name = "checkBoxKeepFlagged";
			this.checkBoxKeepFlagged.Size = new System.Drawing.Size(320, 20);
			this.checkBoxKeepFlagged.TabIndex = 2;
			this.checkBoxKeepFlagged.Text = "Keep flagged articles";
			this.panelOptions.BackColor = System.Drawing.Color.White;
			this.panelOptions.Controls.Add(this.labelDays);
			this.panelOptions.Controls.Add(this.numericUpDownDays);
			this.panelOptions.Controls.Add(this.checkBoxReadOnly);
			this.panelOptions.Controls.Add(this.checkBoxKeepFlagged);
			this.panelOptions.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOptions.Size = new System.Drawing.Size(360, 106);
			this.buttonOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonOk.Location = new System.Drawing.Point(184, 116);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.TabIndex = 3;
			this.buttonOk.Text = "OK";
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonCancel.Location = new System.Drawing.Point(270, 116);
			this.buttonCancel.TabIndex = 4;
			this.buttonCancel.Text = "Cancel";
			this.AcceptButton = this.buttonOk;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(360, 148);
			this.Controls.Add(this.panelOptions);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormCleanup";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Cleanup Wizard";
			this.panelOptions.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private void buttonOk_Click(object sender, System.EventArgs e)
		{
			// Cut-off instant: with 30 days chosen, anything published before the current time
			// minus 30 days is a candidate; 0 days makes every article already published a
			// candidate.
			DateTime dtLimit = DateTime.Now.AddDays(-(double)numericUpDownDays.Value);
			string[] strFiles = Directory.GetFiles(ClassInit.strGroupPath, "*.ifh", SearchOption.AllDirectories);
			// One step per file; the increment sits outside the try, so an unreadable file still
			// advances the bar and the bar reaches its Maximum.
			progressBar.Maximum = strFiles.Length;
			progressBar.Value = 0;
			progressBar.Visible = true;
			foreach (string strFile in strFiles)
			{
				try
				{
					XmlDocument xDoc = new XmlDocument();
					xDoc.Load(strFile);
					bool booChanged = false;
					XmlNodeList xItems = xDoc.SelectNodes("//channel/item");
					// Walking from the end keeps the indexes still to visit valid as items are
					// removed.
					for (int i = xItems.Count - 1; i >= 0; i--)
					{
						XmlElement xItem = (XmlElement)xItems[i];
						XmlElement xStatus = xItem["status"];
						DateTime dtPublished;
						// An item is kept if it has no status element, no pubDate, a date that
						// does not parse, or a date at or after the cut-off.
						if (xStatus == null || xItem["pubDate"] == null || !DateTime.TryParse(xItem["pubDate"].InnerText, out dtPublished) || dtPublished >= dtLimit)
							continue;
						// Read means status read="1" and flagged means flag="1"; with both boxes
						// checked, an old unread item and an old flagged item both stay.
						if ((checkBoxReadOnly.Checked && xStatus.GetAttribute("read") != "1") || (checkBoxKeepFlagged.Checked && xStatus.GetAttribute("flag") == "1"))
							continue;
						xItem.ParentNode.RemoveChild(xItem);
						booChanged = true;
					}
					if (booChanged)
						xDoc.Save(strFile);
				}
				catch (Exception ex)
				{
					Console.WriteLine(ex.Message);
				}
				progressBar.Value++;
				progressBar.Refresh();
			}
			progressBar.Visible = false;
			DialogResult = DialogResult.OK;
		}
	}
}
