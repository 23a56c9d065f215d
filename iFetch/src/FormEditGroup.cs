/*
 * Renames the active group by moving its folder under ClassInit.strGroupPath to the encoded form
 * of the new name. The caller sets strGroupName before showing the dialog, and Load puts it in the
 * text box. OK either rejects the name, closes unchanged, or performs Directory.Move. The dialog
 * closes with OK only after an unchanged name or a successful move.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace i_Fetch
{
	public class FormEditGroup : System.Windows.Forms.Form
	{
		/// <summary>
		/// This field must be set before the dialog is shown, because Load and the OK handler both
		/// read it and call Trim on it.
		/// </summary>
		public string strGroupName;
		public System.Windows.Forms.TextBox textBoxGroup;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Label labelGroupName;
		private System.Windows.Forms.Panel paneltextBox;
		private System.Windows.Forms.Label labelSep;
		private System.ComponentModel.Container components = null;

		public FormEditGroup()
		{
			InitializeComponent();
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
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
			this.labelGroupName = new System.Windows.Forms.Label();
			this.textBoxGroup = new System.Windows.Forms.TextBox();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.paneltextBox = new System.Windows.Forms.Panel();
			this.labelSep = new System.Windows.Forms.Label();
			this.paneltextBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelGroupName
			// 
			this.labelGroupName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelGroupName.Location = new System.Drawing.Point(25, 32);
			this.labelGroupName.Name = "labelGroupName";
			this.labelGroupName.Size = new System.Drawing.Size(82, 23);
			this.labelGroupName.TabIndex = 0;
			this.labelGroupName.Text = "Group name";
			// 
			// textBoxGroup
			// 
			this.textBoxGroup.Location = new System.Drawing.Point(105, 31);
			this.textBoxGroup.Name = "textBoxGroup";
			this.textBoxGroup.Size = new System.Drawing.Size(207, 20);
			this.textBoxGroup.TabIndex = 0;
			this.textBoxGroup.Text = "";
			this.textBoxGroup.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxGroup_KeyPress);
			// 
			// buttonOk
			// 
			this.buttonOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonOk.Location = new System.Drawing.Point(164, 88);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.TabIndex = 1;
			this.buttonOk.Text = "OK";
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonCancel.Location = new System.Drawing.Point(250, 88);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			// 
			// paneltextBox
			// 
			this.paneltextBox.BackColor = System.Drawing.Color.White;
			this.paneltextBox.Controls.Add(this.textBoxGroup);
			this.paneltextBox.Controls.Add(this.labelGroupName);
			this.paneltextBox.Dock = System.Windows.Forms.DockStyle.Top;
			this.paneltextBox.Location = new System.Drawing.Point(0, 0);
			this.paneltextBox.Name = "paneltextBox";
			this.paneltextBox.Size = new System.Drawing.Size(340, 80);
			this.paneltextBox.TabIndex = 0;
			// 
			// labelSep
			// 
			this.labelSep.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelSep.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelSep.Location = new System.Drawing.Point(0, 80);
			this.labelSep.Name = "labelSep";
			this.labelSep.Size = new System.Drawing.Size(340, 2);
			this.labelSep.TabIndex = 12;
			this.labelSep.Text = "label2";
			// 
			// FormEditGroup
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(340, 119);
			this.Controls.Add(this.labelSep);
			this.Controls.Add(this.paneltextBox);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormEditGroup";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Rename group";
			this.Load += new System.EventHandler(this.FormEditGroup_Load);
			this.paneltextBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Event to rename the group when OK button is clicked
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonOk_Click(object sender, System.EventArgs e)
		{
			// Check whether the user skipped to enter new Group name 
			if(this.textBoxGroup.Text.Trim() == "")
			{
				MessageBox.Show("Please enter group name !", "i-Fetch", MessageBoxButtons.OK, MessageBoxIcon.Information);
				// Setting None keeps the dialog open for another attempt.
				this.DialogResult = DialogResult.None;
				return;
			}

			// Check whether the user has made no change to the group name
			if(this.textBoxGroup.Text.Trim() == this.strGroupName.Trim())
			{
				// The comparison is made after trimming, so "News " and "News" count as the same
				// name and nothing is moved.
				this.DialogResult = DialogResult.OK;
				return;
			}

			// Check whether the group already exists in user local directory
			// and rename the folder to the new user specified group if available
			try
			{
				string strDest = ClassInit.strGroupPath + "\\" + ClassFileName.FnEncryptFileName(this.textBoxGroup.Text.Trim());
				
				if(Directory.Exists(strDest))
				{
					MessageBox.Show("Group name already exists ! ", "i-Fetch", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
				// FormMain.strGroupPath is the source of the move, so it must still point to the
				// active group's folder at this point.
				Directory.Move(FormMain.strGroupPath, strDest);
				this.DialogResult = DialogResult.OK;
			}
			catch(Exception ex)
			{
				Console.WriteLine(ex.Message);
				// When the move fails, DialogResult stays unset and the dialog remains open.
				MessageBox.Show("Could not rename the group !", "i-Fetch", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		private void FormEditGroup_Load(object sender, System.EventArgs e)
		{
			// Put the group name in textbox and select the entire text in the box
			this.textBoxGroup.Text = this.strGroupName;
			// The whole name is selected so that typing replaces it instead of appending to it.
			this.textBoxGroup.SelectAll();
		}
		private void textBoxGroup_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == '<' || e.KeyChar == '>' || e.KeyChar == '&')
			{
				// Marking the key as handled drops the character, which keeps the XML markup
				// characters <, > and & out of typed names.
				e.Handled = true;
			}
		}
	}
}
