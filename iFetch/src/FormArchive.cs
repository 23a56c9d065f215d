/*
 * Creates an archive (add) or renames the archive strArchiveName (edit) under ClassInit.strArchivePath:
 * summary.xml lists the archives, and <enc(name)>.ifh holds the saved articles. A name that is
 * empty or already taken is refused and the dialog stays open.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;

namespace i_Fetch
{
	public class FormArchive : System.Windows.Forms.Form
	{
		/// <summary>
		/// True when adding a new archive and false when renaming strArchiveName; this picks the
		/// branch taken in buttonOk_Click.
		/// </summary>
		private bool booAddEdit;
		private string strArchiveName;
		public System.Windows.Forms.TextBox textBoxArchive;
		private System.Windows.Forms.Label labelArchive;
		private System.Windows.Forms.Panel panelText;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;

		public FormArchive(bool booAddEdit, string strArchiveName)
		{
			InitializeComponent();
			this.booAddEdit = booAddEdit;
			this.strArchiveName = strArchiveName;
			if (!booAddEdit)
			{
				Text = "Rename Archive";
				textBoxArchive.Text = strArchiveName;
			}
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.labelArchive = new System.Windows.Forms.Label();
			this.textBoxArchive = new System.Windows.Forms.TextBox();
			this.panelText = new System.Windows.Forms.Panel();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.panelText.SuspendLayout();
			this.SuspendLayout();
			this.labelArchive.Location = new System.Drawing.Point(25, 32);
			this.labelArchive.Size = new System.Drawing.Size(82, 20);
			this.labelArchive.Text = "Archive name";
			this.textBoxArchive.Location = new System.Drawing.Point(110, 30);
			this.textBoxArchive.Name = "textBoxArchive";
			this.textBoxArchive.Size = new System.Drawing.Size(207, 20);
			this.textBoxArchive.TabIndex = 0;
			this.panelText.BackColor = System.Drawing.Color.White;
			this.panelText.Controls.Add(this.labelArchive);
			this.panelText.Controls.Add(this.textBoxArchive);
			this.panelText.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelText.Size = new System.Drawing.Size(340, 80);
			this.buttonOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonOk.Location = new System.Drawing.Point(164, 88);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.TabIndex = 1;
			this.buttonOk.Text = "OK";
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonCancel.Location = new System.Drawing.Point(250, 88);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			this.AcceptButton = this.buttonOk;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(340, 119);
			this.Controls.Add(this.panelText);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormArchive";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "New Archive";
			this.panelText.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private void buttonOk_Click(object sender, System.EventArgs e)
		{
			// Reset first so every early return below leaves the modal dialog open; only the
			// success paths set OK, which closes it.
			DialogResult = DialogResult.None;
			string strName = textBoxArchive.Text.Trim();
			if (strName == "")
			{
				MessageBox.Show("Please enter archive name ! ", "i-Fetch", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			// Renaming to the same name, ignoring surrounding spaces, counts as success and
			// touches no file; it also skips the existence check, which would find the archive's
			// own file.
			if (!booAddEdit && strName == strArchiveName.Trim())
			{
				DialogResult = DialogResult.OK;
				return;
			}

			string strSummary = ClassInit.strArchivePath + "\\summary.xml";
			// The existence test below is on the file name mapped by FnEncryptFileName, not on the
			// entries in summary.xml.
			string strPath = ClassInit.strArchivePath + "\\" + ClassFileName.FnEncryptFileName(strName) + ".ifh";
			if (File.Exists(strPath))
			{
				MessageBox.Show("Archive already exists ! ", "i-Fetch", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			ClassWriteXml classWriteXml = new ClassWriteXml();
			XmlDocument xDoc = new XmlDocument();
			try
			{
				// A missing summary is created before it is loaded, so the very first archive can
				// be added.
				if (!File.Exists(strSummary))
					classWriteXml.FnCreateSummary(strSummary);
				xDoc.Load(strSummary);
				if (booAddEdit)
				{
					classWriteXml.FnAddArchiveToSummary(xDoc, ClassFileName.FnRemoveSingleCode(strName));
					classWriteXml.FnCreateWatchArchiveXml(ClassFileName.FnRemoveSingleCode(strName), strPath);
				}
				else
				{
					classWriteXml.FnUpdateArchiveToSummary(xDoc, ClassFileName.FnRemoveSingleCode(strArchiveName), ClassFileName.FnRemoveSingleCode(strName));
					classWriteXml.FnUpdateArchiveXml(ClassFileName.FnRemoveSingleCode(strArchiveName), ClassFileName.FnRemoveSingleCode(strName),
						ClassInit.strArchivePath + "\\" + ClassFileName.FnEncryptFileName(strArchiveName) + ".ifh", strPath);
				}
				// The summary is saved only after the archive file step returns; if anything above
				// throws, the changed summary in memory is dropped and the dialog stays open.
				xDoc.Save(strSummary);
				DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				MessageBox.Show("Could not save the archive ! ", "i-Fetch", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
