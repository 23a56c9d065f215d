/*
 * Lists the other group folders and copies or moves the chosen channel's summary entry, its .ifh
 * file and its icon into the group the user picks. The constructor fills the list from the folders
 * under ClassInit.strGroupPath. The OK handler builds the destination paths from the selected
 * item's text. It merges the channel node into the destination summary.xml, then copies the files.
 * Only when Move is checked does it remove the source node and delete the source files. Invalid
 * input and inner failures return without setting DialogResult, so the dialog stays open.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Xml;

namespace i_Fetch
{
	public class FormCopyMove : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.RadioButton radioButtonCopy;
		public System.Windows.Forms.RadioButton radioButtonMove;
		private System.Windows.Forms.ColumnHeader columnHeaderName;
		private System.Windows.Forms.ListView listViewGroup;
		private System.Windows.Forms.ImageList imageListCopyMove;
		private System.Windows.Forms.Label labelSep;
		private System.Windows.Forms.Panel panelOpListBox;
		private System.ComponentModel.IContainer components;

		string strChannelName, strChannelLink, strChannelPath, strChannelSummaryPath;
		public FormCopyMove(string strChannelPath, string strChannelSummaryPath, string strChannelName, string strChannelLink)
		{
			InitializeComponent();
			this.strChannelName = strChannelName;
			this.strChannelLink = strChannelLink;
			this.strChannelPath = strChannelPath;
			this.strChannelSummaryPath = strChannelSummaryPath;
			try
			{
				ListViewItem lviGroup;
				// If listing the folders fails, the outer catch only logs it and the list stays
				// empty. Failures inside the loop skip just that one folder.
				string[] strDirPath = Directory.GetDirectories(ClassInit.strGroupPath);
				for(int i = 0; i < strDirPath.Length; i++)
				{
					try
					{
						lviGroup = new ListViewItem();
						System.IO.DirectoryInfo filDir = new DirectoryInfo(strDirPath[i]);
						
						// To ignore the active group from adding in the list
						if(FormMain.strGroupName != ClassFileName.FnDecryptFileName(filDir.Name))
						{
							lviGroup.Text = ClassFileName.FnDecryptFileName(filDir.Name);
							// Index 0 refers to imageListCopyMove, which the designer code assigns
							// as the list's StateImageList.
							lviGroup.StateImageIndex = 0;
							this.listViewGroup.Items.Add(lviGroup);
						}
						filDir = null;
						lviGroup = null;
					}
					catch(Exception ex)
					{
						Console.WriteLine(ex.Message);
					}
				}
			}
			catch(Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormCopyMove));
			this.radioButtonCopy = new System.Windows.Forms.RadioButton();
			this.radioButtonMove = new System.Windows.Forms.RadioButton();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.listViewGroup = new System.Windows.Forms.ListView();
			this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
			this.imageListCopyMove = new System.Windows.Forms.ImageList(this.components);
			this.panelOpListBox = new System.Windows.Forms.Panel();
			this.labelSep = new System.Windows.Forms.Label();
			this.panelOpListBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// radioButtonCopy
			// 
			this.radioButtonCopy.Checked = true;
			this.radioButtonCopy.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButtonCopy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.radioButtonCopy.Location = new System.Drawing.Point(17, 13);
			this.radioButtonCopy.Name = "radioButtonCopy";
			this.radioButtonCopy.Size = new System.Drawing.Size(300, 24);
			this.radioButtonCopy.TabIndex = 0;
			this.radioButtonCopy.TabStop = true;
			this.radioButtonCopy.Text = "Copy channel to the group selected below.";
			// 
			// radioButtonMove
			// 
			this.radioButtonMove.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioButtonMove.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.radioButtonMove.Location = new System.Drawing.Point(17, 37);
			this.radioButtonMove.Name = "radioButtonMove";
			this.radioButtonMove.Size = new System.Drawing.Size(300, 24);
			this.radioButtonMove.TabIndex = 1;
			this.radioButtonMove.Text = "Move channel to the group selected below.";
			// 
			// buttonOk
			// 
			this.buttonOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonOk.Location = new System.Drawing.Point(166, 353);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(75, 25);
			this.buttonOk.TabIndex = 1;
			this.buttonOk.Text = "OK";
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonCancel.Location = new System.Drawing.Point(251, 354);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 25);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			// 
			// listViewGroup
			// 
			this.listViewGroup.Activation = System.Windows.Forms.ItemActivation.OneClick;
			this.listViewGroup.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							this.columnHeaderName});
			this.listViewGroup.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.listViewGroup.FullRowSelect = true;
			this.listViewGroup.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.listViewGroup.Location = new System.Drawing.Point(17, 71);
			this.listViewGroup.Name = "listViewGroup";
			this.listViewGroup.Size = new System.Drawing.Size(309, 259);
			this.listViewGroup.StateImageList = this.imageListCopyMove;
			this.listViewGroup.TabIndex = 23;
			this.listViewGroup.View = System.Windows.Forms.View.Details;
			// 
			// columnHeaderName
			// 
			this.columnHeaderName.Text = "";
			this.columnHeaderName.Width = 300;
			// 
			// imageListCopyMove
			// 
			this.imageListCopyMove.ImageSize = new System.Drawing.Size(16, 16);
			this.imageListCopyMove.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListCopyMove.ImageStream")));
			this.imageListCopyMove.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// panelOpListBox
			// 
			this.panelOpListBox.BackColor = System.Drawing.Color.White;
			this.panelOpListBox.Controls.Add(this.radioButtonMove);
			this.panelOpListBox.Controls.Add(this.radioButtonCopy);
			this.panelOpListBox.Controls.Add(this.listViewGroup);
			this.panelOpListBox.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOpListBox.Location = new System.Drawing.Point(0, 0);
			this.panelOpListBox.Name = "panelOpListBox";
			this.panelOpListBox.Size = new System.Drawing.Size(346, 344);
			this.panelOpListBox.TabIndex = 0;
			// 
			// labelSep
			// 
			this.labelSep.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelSep.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelSep.Location = new System.Drawing.Point(0, 344);
			this.labelSep.Name = "labelSep";
			this.labelSep.Size = new System.Drawing.Size(346, 2);
			this.labelSep.TabIndex = 10;
			this.labelSep.Text = "label1";
			// 
			// FormCopyMove
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(346, 386);
			this.Controls.Add(this.labelSep);
			this.Controls.Add(this.panelOpListBox);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormCopyMove";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Copy/Move Channel";
			this.panelOpListBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		// <summary>
		// Event to Copy/Move the offline channel to the selected group
		// </summary>
		// <param name="sender"></param>
		// <param name="e"></param>
		private void buttonOk_Click(object sender, System.EventArgs e)
		{
			// Returning without setting DialogResult keeps the modal dialog open so the user can
			// pick a group.
			if(this.listViewGroup.SelectedItems.Count == 0)
			{
				MessageBox.Show("Please select group ! ", "i-Fetch", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			
			// The visible group name is encoded back into its folder name to locate that group's
			// summary.xml.
			string strDest = ClassInit.strGroupPath + "\\" + ClassFileName.FnEncryptFileName(this.listViewGroup.SelectedItems[0].Text) + "\\" + "summary.xml";
			
			// Check for existence of XML file
			if(File.Exists(strDest) == false)
			{
				ClassWriteXml clsWrite = new ClassWriteXml();
				// An empty summary is created first so that the Load below has a file to read.
				clsWrite.FnCreateSummary(strDest);
				clsWrite = null;
			}
			
			XmlDocument xmlDocDest = new XmlDocument();
			XmlDocument xmlDocSrc = new XmlDocument();
			try
			{
				xmlDocDest.Load(strDest);
				// A channel counts as a duplicate if its title or its articleUrl matches an
				// existing entry.
				XmlNode node = xmlDocDest.SelectSingleNode("//channel[title='" + ClassFileName.FnRemoveSingleCode(strChannelName) + "' or articleUrl='" + ClassFileName.FnRemoveSingleCode(strChannelLink) + "']");

				// If channel name or Url of source channel is same as the destination group's channel, just exit from the 
				// function and show message to the user.
				if(node != null)
				{
					MessageBox.Show("Cannot Copy/Move the selected channel. Channel Name or Url already exist in destination group."
						, "i-Fetch", MessageBoxButtons.OK, MessageBoxIcon.Information);
					xmlDocDest = null;
					return;
				}

				try
				{
					// load the XMLdoc for source.
					xmlDocSrc.Load(strChannelSummaryPath);
					// The source entry is looked up by title alone, and only the first match is
					// used.
					XmlNode nodeSrc = xmlDocSrc.SelectSingleNode("//channel[title='" + ClassFileName.FnRemoveSingleCode(strChannelName) + "']");
					
					if(nodeSrc != null)
					{
						// copy the Source namespace node to the destination and then 
						// delete the source node only if the operation is Move
						// update the destination XML file
						XmlNode newNode = xmlDocDest.ImportNode(nodeSrc,true);
						// ImportNode makes a deep copy that belongs to the destination document,
						// which lets it be appended there. The destination is saved before the
						// source node is removed.
						xmlDocDest.DocumentElement.AppendChild(newNode);
						xmlDocDest.Save(strDest);
						if(this.radioButtonMove.Checked)
						{
							xmlDocSrc.DocumentElement.RemoveChild(nodeSrc);
							xmlDocSrc.Save(strChannelSummaryPath);
						}
					}
					xmlDocSrc = null;
					xmlDocDest = null;

					// Check for existence of source file before copying it to the destination
					if(File.Exists(strChannelPath))
					{
						// A target file of that name belongs to no channel of the destination
						// (checked above), so it is overwritten.
						File.Copy(strChannelPath,ClassInit.strGroupPath + "\\" + ClassFileName.FnEncryptFileName(this.listViewGroup.SelectedItems[0].Text) + "\\" + ClassFileName.FnEncryptFileName(strChannelName) + ".ifh",true);
					}
					
					// Copy the icon for the offline channel to the destination group
					string strFavDest = ClassInit.strGroupPath + "\\" + ClassFileName.FnEncryptFileName(this.listViewGroup.SelectedItems[0].Text) + "\\favicons";
					// The icon source is the active group's favicons folder, taken from
					// FormMain.strGroupPath rather than from strChannelPath.
					string strFavSrc = FormMain.strGroupPath  + "\\favicons";
					// check for existence of the folder for the destination group favorites icon
					// if not create one
					try
					{
						// The icon step has its own try block, so a missing icon does not stop the
						// copy or move.
						if(Directory.Exists(strFavDest) == false)
						{
							Directory.CreateDirectory(strFavDest);
						}
						File.Copy(strFavSrc + "\\" + ClassFileName.FnEncryptFileName(strChannelName) + ".ico",strFavDest + "\\" + ClassFileName.FnEncryptFileName(strChannelName) + ".ico",true);
					}
					catch
					{
						Console.WriteLine("Cannot copy/move the icon file");
					}
					
					// if the operation is move then make a delete to the appropriate files from 
					// the source group folder
					if(this.radioButtonMove.Checked)
					{
						// The source files are deleted only after the copies above succeed.
						// File.Delete does not throw if the file is already gone.
						File.Delete(strChannelPath);
						// Checking for the existence of the file to delete
						// in the source group favorites icon
						if(File.Exists(strFavSrc + "\\" + ClassFileName.FnEncryptFileName(strChannelName) + ".ico"))
						{
							File.Delete(strFavSrc + "\\" + ClassFileName.FnEncryptFileName(strChannelName) + ".ico");
						}
					}
				}
				catch(Exception ex)
				{
					Console.WriteLine(ex.Message);
					xmlDocDest = null;
					
					return;
				}
			}
			catch(Exception ex)
			{
				// An exception that reaches this point, such as a failure to load the destination
				// summary, is logged and the dialog stays open, as for a failed copy above.
				Console.WriteLine(ex.Message);
				return;
			}
			// Setting DialogResult on a modal form closes it and returns OK to the caller.
			this.DialogResult = DialogResult.OK;
		}
	}
}
