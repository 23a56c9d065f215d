/*
 * Shows a fixed dialog that asks for a channel group title. On Create, it checks the title and
 * builds the group's folder under ClassInit.strGroupPath, named by FnEncryptFileName of the
 * trimmed title, with a summary.xml written by ClassWriteXml. The caller should read strGroupName
 * only when DialogResult is OK, because every refusal or failure leaves the dialog open.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace i_Fetch
{
	public  class FormGroup : Form
	{
		/// <summary>
		/// Holds the trimmed title as typed. It is set before the duplicate check, so it holds a
		/// value even when creation is refused.
		/// </summary>
		public string strGroupName;
		public System.Windows.Forms.TextBox textBoxGroup;
		private System.Windows.Forms.Button buttonCreateGroup;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Label labelMainHeading;
		private System.Windows.Forms.Label labelGroupTtl;
		private System.Windows.Forms.PictureBox pictureBoxNewGrp;
		private System.Windows.Forms.Panel panelGrpNm;
		private System.Windows.Forms.Label labelSep;
		/// <summary>
		/// Stays null here, and Dispose checks for that before disposing it.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormGroup()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Create is the AcceptButton, so Enter runs the same click handler; Cancel is the
		/// CancelButton with DialogResult Cancel, so Esc or a click closes the dialog without
		/// touching strGroupName.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormGroup));
			this.labelMainHeading = new System.Windows.Forms.Label();
			this.labelGroupTtl = new System.Windows.Forms.Label();
			this.textBoxGroup = new System.Windows.Forms.TextBox();
			this.buttonCreateGroup = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.panelGrpNm = new System.Windows.Forms.Panel();
			this.pictureBoxNewGrp = new System.Windows.Forms.PictureBox();
			this.labelSep = new System.Windows.Forms.Label();
			this.panelGrpNm.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelMainHeading
			// 
			this.labelMainHeading.AutoSize = true;
			this.labelMainHeading.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelMainHeading.ForeColor = System.Drawing.Color.Maroon;
			this.labelMainHeading.Location = new System.Drawing.Point(13, 17);
			this.labelMainHeading.Name = "labelMainHeading";
			this.labelMainHeading.Size = new System.Drawing.Size(285, 18);
			this.labelMainHeading.TabIndex = 1;
			this.labelMainHeading.Text = "A channel group is a collection of channels.";
			// 
			// labelGroupTtl
			// 
			this.labelGroupTtl.AutoSize = true;
			this.labelGroupTtl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelGroupTtl.Location = new System.Drawing.Point(167, 88);
			this.labelGroupTtl.Name = "labelGroupTtl";
			this.labelGroupTtl.Size = new System.Drawing.Size(200, 17);
			this.labelGroupTtl.TabIndex = 2;
			this.labelGroupTtl.Text = "Enter the title for the channel group.";
			// 
			// textBoxGroup
			// 
			this.textBoxGroup.Location = new System.Drawing.Point(167, 110);
			this.textBoxGroup.MaxLength = 100;
			this.textBoxGroup.Name = "textBoxGroup";
			this.textBoxGroup.Size = new System.Drawing.Size(278, 20);
			this.textBoxGroup.TabIndex = 0;
			this.textBoxGroup.Text = "";
			this.textBoxGroup.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxGroup_KeyPress);
			// 
			// buttonCreateGroup
			// 
			this.buttonCreateGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonCreateGroup.Location = new System.Drawing.Point(284, 254);
			this.buttonCreateGroup.Name = "buttonCreateGroup";
			this.buttonCreateGroup.Size = new System.Drawing.Size(75, 25);
			this.buttonCreateGroup.TabIndex = 1;
			this.buttonCreateGroup.Text = "Create";
			this.buttonCreateGroup.Click += new System.EventHandler(this.buttonCreateGroup_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonCancel.Location = new System.Drawing.Point(374, 254);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 25);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			// 
			// panelGrpNm
			// 
			this.panelGrpNm.BackColor = System.Drawing.Color.White;
			this.panelGrpNm.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.pictureBoxNewGrp,
				this.labelMainHeading,
				this.textBoxGroup,
				this.labelGroupTtl});
			this.panelGrpNm.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelGrpNm.Location = new System.Drawing.Point(0, 0);
			this.panelGrpNm.Name = "panelGrpNm";
			this.panelGrpNm.Size = new System.Drawing.Size(472, 243);
			this.panelGrpNm.TabIndex = 0;
			// 
			// pictureBoxNewGrp
			// 
			this.pictureBoxNewGrp.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxNewGrp.Image")));
			this.pictureBoxNewGrp.Location = new System.Drawing.Point(0, 62);
			this.pictureBoxNewGrp.Name = "pictureBoxNewGrp";
			this.pictureBoxNewGrp.Size = new System.Drawing.Size(161, 164);
			this.pictureBoxNewGrp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBoxNewGrp.TabIndex = 6;
			this.pictureBoxNewGrp.TabStop = false;
			// 
			// labelSep
			// 
			this.labelSep.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelSep.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelSep.Location = new System.Drawing.Point(0, 243);
			this.labelSep.Name = "labelSep";
			this.labelSep.Size = new System.Drawing.Size(472, 2);
			this.labelSep.TabIndex = 10;
			this.labelSep.Text = "label1";
			// 
			// FormGroup
			// 
			this.AcceptButton = this.buttonCreateGroup;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(472, 288);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.labelSep,
				this.panelGrpNm,
				this.buttonCancel,
				this.buttonCreateGroup});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormGroup";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "New Channel Group";
			this.panelGrpNm.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void buttonCreateGroup_Click(object sender, System.EventArgs e)
		{
			// A title of only spaces trims to empty and is refused here, before any path is built.
			if (textBoxGroup.Text.Trim() == "")
			{
				MessageBox.Show("Please enter channel group name ! ", "i-Fetch",MessageBoxButtons.OK, MessageBoxIcon.Information);
				// None keeps the modal dialog open so the title can be edited again.
				DialogResult = DialogResult.None;
				return;
			}

			strGroupName = (textBoxGroup.Text).Trim();

			// The folder name comes from the same trimmed text stored in strGroupName, so the two
			// stay in step.
			string strEncryptGrpNm = ClassFileName.FnEncryptFileName(textBoxGroup.Text.Trim());

			string strGrpNm = ClassInit.strGroupPath + "\\" + strEncryptGrpNm;
			// Duplicates are matched on the derived folder name rather than the raw text, so "
			// News " and "News" collide after trimming.
			if (Directory.Exists(strGrpNm))
			{
				MessageBox.Show("Channel Group already exists ! ", "i-Fetch", MessageBoxButtons.OK, MessageBoxIcon.Information);
				DialogResult = DialogResult.None;
				return;
			}

			try 
			{
				//Create directory
				Directory.CreateDirectory(strGrpNm);
				// The summary is written only after the folder exists, because its path lies
				// inside that folder.
				ClassWriteXml wrixml = new ClassWriteXml();
				wrixml.FnCreateSummary(strGrpNm + "\\summary.xml");
				wrixml = null;
			}
			catch		
			{
				// a folder without its summary would block the same name as a duplicate
				try { Directory.Delete(strGrpNm, true); } catch { }
				MessageBox.Show("Could not create a new channel group", "i-Fetch", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
			
			// OK is reached only when both the folder and its summary were created, and setting it
			// closes the dialog.
			DialogResult = DialogResult.OK;
		}

		private void textBoxGroup_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Drops these characters as they are typed, so they never reach the title.
			if (e.KeyChar == '<' || e.KeyChar == '>' || e.KeyChar == '&' )
			{
				// Marking the key as handled stops the TextBox from inserting it.
				e.Handled = true;
			}
		}
	}
}
