/*
 * Runs a two-step import dialog: the first panel takes a path or web address, and the Next button
 * loads it as XML and fills a checked list of channels (title, group, feed URL). The second panel
 * lets the user tick rows and retitle groups, and the same button, now labelled Finish, writes
 * each ticked channel into its group folder's summary.xml. The visibility of panelOpml and
 * panelNext is the only record of the current step. Back and Next switch which panel is visible.
 * strImportPath keeps the list from being rebuilt when the address is unchanged.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using Microsoft.Win32;

namespace i_Fetch
{
	/// <summary>
	/// Wizard that imports channels from an OPML file.
	/// </summary>
	public class FormOpml : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.Button buttonImport;
		private System.Windows.Forms.Button buttonBrowse;
		private System.Windows.Forms.OpenFileDialog openFileDialogOPML;
		private System.Windows.Forms.PictureBox pictureBoxOpml;
		private System.Windows.Forms.Panel panelOpml;
		private System.Windows.Forms.Label labelLocOpml;
		private System.Windows.Forms.Label labelHeading;
		private System.Windows.Forms.Panel panelNext;
		private System.Windows.Forms.TextBox textBoxGroupName;
		private System.Windows.Forms.Button buttonSelectAll;
		private System.Windows.Forms.Button buttonDeselectAll;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.Button buttonBack;
		private System.Windows.Forms.ListView listViewResult;
		private System.Windows.Forms.Label labelSep;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.Button buttonChangeGroup;
		private System.Windows.Forms.Button buttonChangeGroupAll;
		private System.Windows.Forms.Label labelGroupName;
		private System.Windows.Forms.Label labelConnect;
		private System.Windows.Forms.ToolTip toolTipOpml;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Address that the list was last built from. An unchanged address on Next skips reloading,
		/// so ticks and group edits made before pressing Back survive.
		/// </summary>
		private string strImportPath="";

		public FormOpml()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The designer's 714x544 client area stacks both Top-docked panels. Only one panel is
			// visible at a time and takes the top slot, so this size shows one 243-pixel panel
			// plus the button row at y 255.
			this.Width=490;
			this.Height= 320;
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormOpml));
			this.labelLocOpml = new System.Windows.Forms.Label();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonImport = new System.Windows.Forms.Button();
			this.buttonBrowse = new System.Windows.Forms.Button();
			this.openFileDialogOPML = new System.Windows.Forms.OpenFileDialog();
			this.panelOpml = new System.Windows.Forms.Panel();
			this.labelConnect = new System.Windows.Forms.Label();
			this.pictureBoxOpml = new System.Windows.Forms.PictureBox();
			this.labelHeading = new System.Windows.Forms.Label();
			this.panelNext = new System.Windows.Forms.Panel();
			this.buttonChangeGroup = new System.Windows.Forms.Button();
			this.listViewResult = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.buttonDeselectAll = new System.Windows.Forms.Button();
			this.buttonSelectAll = new System.Windows.Forms.Button();
			this.textBoxGroupName = new System.Windows.Forms.TextBox();
			this.labelGroupName = new System.Windows.Forms.Label();
			this.buttonChangeGroupAll = new System.Windows.Forms.Button();
			this.buttonBack = new System.Windows.Forms.Button();
			this.labelSep = new System.Windows.Forms.Label();
			this.toolTipOpml = new System.Windows.Forms.ToolTip(this.components);
			this.panelOpml.SuspendLayout();
			this.panelNext.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelLocOpml
			// 
			this.labelLocOpml.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelLocOpml.Location = new System.Drawing.Point(175, 74);
			this.labelLocOpml.Name = "labelLocOpml";
			this.labelLocOpml.Size = new System.Drawing.Size(236, 17);
			this.labelLocOpml.TabIndex = 0;
			this.labelLocOpml.Text = "Enter the location of the opml file.";
			// 
			// textBoxName
			// 
			this.textBoxName.Location = new System.Drawing.Point(175, 96);
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(266, 20);
			this.textBoxName.TabIndex = 0;
			this.textBoxName.Text = "";
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonCancel.Location = new System.Drawing.Point(388, 255);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 25);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			// 
			// buttonImport
			// 
			this.buttonImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonImport.Location = new System.Drawing.Point(301, 255);
			this.buttonImport.Name = "buttonImport";
			this.buttonImport.Size = new System.Drawing.Size(75, 25);
			this.buttonImport.TabIndex = 1;
			this.buttonImport.Text = "Next";
			this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
			// 
			// buttonBrowse
			// 
			this.buttonBrowse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonBrowse.Location = new System.Drawing.Point(367, 124);
			this.buttonBrowse.Name = "buttonBrowse";
			this.buttonBrowse.Size = new System.Drawing.Size(75, 22);
			this.buttonBrowse.TabIndex = 1;
			this.buttonBrowse.Text = "Browse...";
			this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
			// 
			// openFileDialogOPML
			// 
			this.openFileDialogOPML.RestoreDirectory = true;
			this.openFileDialogOPML.Title = "Import OPML file";
			// 
			// panelOpml
			// 
			this.panelOpml.BackColor = System.Drawing.Color.White;
			this.panelOpml.Controls.Add(this.labelConnect);
			this.panelOpml.Controls.Add(this.pictureBoxOpml);
			this.panelOpml.Controls.Add(this.buttonBrowse);
			this.panelOpml.Controls.Add(this.textBoxName);
			this.panelOpml.Controls.Add(this.labelLocOpml);
			this.panelOpml.Controls.Add(this.labelHeading);
			this.panelOpml.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOpml.Location = new System.Drawing.Point(0, 0);
			this.panelOpml.Name = "panelOpml";
			this.panelOpml.Size = new System.Drawing.Size(714, 243);
			this.panelOpml.TabIndex = 0;
			// 
			// labelConnect
			// 
			this.labelConnect.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelConnect.Location = new System.Drawing.Point(176, 208);
			this.labelConnect.Name = "labelConnect";
			this.labelConnect.Size = new System.Drawing.Size(112, 24);
			this.labelConnect.TabIndex = 4;
			this.labelConnect.Text = "Connecting...";
			this.labelConnect.Visible = false;
			// 
			// pictureBoxOpml
			// 
			this.pictureBoxOpml.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxOpml.Image")));
			this.pictureBoxOpml.Location = new System.Drawing.Point(8, 66);
			this.pictureBoxOpml.Name = "pictureBoxOpml";
			this.pictureBoxOpml.Size = new System.Drawing.Size(161, 155);
			this.pictureBoxOpml.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxOpml.TabIndex = 3;
			this.pictureBoxOpml.TabStop = false;
			// 
			// labelHeading
			// 
			this.labelHeading.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelHeading.ForeColor = System.Drawing.Color.Maroon;
			this.labelHeading.Location = new System.Drawing.Point(13, 17);
			this.labelHeading.Name = "labelHeading";
			this.labelHeading.Size = new System.Drawing.Size(373, 17);
			this.labelHeading.TabIndex = 0;
			this.labelHeading.Text = "A opml is a xml format that is a collection of channels.";
			// 
			// panelNext
			// 
			this.panelNext.BackColor = System.Drawing.Color.White;
			this.panelNext.Controls.Add(this.buttonChangeGroup);
			this.panelNext.Controls.Add(this.listViewResult);
			this.panelNext.Controls.Add(this.buttonDeselectAll);
			this.panelNext.Controls.Add(this.buttonSelectAll);
			this.panelNext.Controls.Add(this.textBoxGroupName);
			this.panelNext.Controls.Add(this.labelGroupName);
			this.panelNext.Controls.Add(this.buttonChangeGroupAll);
			this.panelNext.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelNext.Location = new System.Drawing.Point(0, 243);
			this.panelNext.Name = "panelNext";
			this.panelNext.Size = new System.Drawing.Size(714, 243);
			this.panelNext.TabIndex = 1;
			this.panelNext.Visible = false;
			// 
			// buttonChangeGroup
			// 
			this.buttonChangeGroup.BackColor = System.Drawing.SystemColors.Control;
			this.buttonChangeGroup.Location = new System.Drawing.Point(304, 15);
			this.buttonChangeGroup.Name = "buttonChangeGroup";
			this.buttonChangeGroup.Size = new System.Drawing.Size(72, 20);
			this.buttonChangeGroup.TabIndex = 6;
			this.buttonChangeGroup.Text = "Change";
			this.toolTipOpml.SetToolTip(this.buttonChangeGroup, "Change");
			this.buttonChangeGroup.Click += new System.EventHandler(this.buttonChangeGroup_Click);
			// 
			// listViewResult
			// 
			this.listViewResult.CheckBoxes = true;
			this.listViewResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							 this.columnHeader1,
																							 this.columnHeader3,
																							 this.columnHeader2});
			this.listViewResult.FullRowSelect = true;
			this.listViewResult.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewResult.Location = new System.Drawing.Point(16, 40);
			this.listViewResult.Name = "listViewResult";
			this.listViewResult.Size = new System.Drawing.Size(440, 160);
			this.listViewResult.TabIndex = 5;
			this.listViewResult.View = System.Windows.Forms.View.Details;
			this.listViewResult.Click += new System.EventHandler(this.listViewResult_Click);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Title";
			this.columnHeader1.Width = 250;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "Group";
			this.columnHeader3.Width = 100;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Channel\'s Url";
			this.columnHeader2.Width = 300;
			// 
			// buttonDeselectAll
			// 
			this.buttonDeselectAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonDeselectAll.Location = new System.Drawing.Point(376, 208);
			this.buttonDeselectAll.Name = "buttonDeselectAll";
			this.buttonDeselectAll.Size = new System.Drawing.Size(80, 24);
			this.buttonDeselectAll.TabIndex = 4;
			this.buttonDeselectAll.Text = "Deselect All";
			this.buttonDeselectAll.Click += new System.EventHandler(this.buttonDeselectAll_Click);
			// 
			// buttonSelectAll
			// 
			this.buttonSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonSelectAll.Location = new System.Drawing.Point(288, 208);
			this.buttonSelectAll.Name = "buttonSelectAll";
			this.buttonSelectAll.Size = new System.Drawing.Size(80, 24);
			this.buttonSelectAll.TabIndex = 3;
			this.buttonSelectAll.Text = "Select All";
			this.buttonSelectAll.Click += new System.EventHandler(this.buttonSelectAll_Click);
			// 
			// textBoxGroupName
			// 
			this.textBoxGroupName.Location = new System.Drawing.Point(95, 14);
			this.textBoxGroupName.Name = "textBoxGroupName";
			this.textBoxGroupName.Size = new System.Drawing.Size(201, 20);
			this.textBoxGroupName.TabIndex = 1;
			this.textBoxGroupName.Text = "";
			this.textBoxGroupName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxGroupName_KeyPress);
			// 
			// labelGroupName
			// 
			this.labelGroupName.Location = new System.Drawing.Point(16, 16);
			this.labelGroupName.Name = "labelGroupName";
			this.labelGroupName.Size = new System.Drawing.Size(104, 24);
			this.labelGroupName.TabIndex = 0;
			this.labelGroupName.Text = "Group name";
			// 
			// buttonChangeGroupAll
			// 
			this.buttonChangeGroupAll.BackColor = System.Drawing.SystemColors.Control;
			this.buttonChangeGroupAll.Location = new System.Drawing.Point(384, 15);
			this.buttonChangeGroupAll.Name = "buttonChangeGroupAll";
			this.buttonChangeGroupAll.Size = new System.Drawing.Size(72, 20);
			this.buttonChangeGroupAll.TabIndex = 6;
			this.buttonChangeGroupAll.Text = "Change All";
			this.toolTipOpml.SetToolTip(this.buttonChangeGroupAll, "Change All");
			this.buttonChangeGroupAll.Click += new System.EventHandler(this.buttonChangeGroupAll_Click);
			// 
			// buttonBack
			// 
			this.buttonBack.Enabled = false;
			this.buttonBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonBack.Location = new System.Drawing.Point(214, 255);
			this.buttonBack.Name = "buttonBack";
			this.buttonBack.Size = new System.Drawing.Size(75, 25);
			this.buttonBack.TabIndex = 1;
			this.buttonBack.Text = "Back";
			this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
			// 
			// labelSep
			// 
			this.labelSep.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelSep.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelSep.Location = new System.Drawing.Point(0, 486);
			this.labelSep.Name = "labelSep";
			this.labelSep.Size = new System.Drawing.Size(714, 2);
			this.labelSep.TabIndex = 14;
			this.labelSep.Text = "label2";
			// 
			// FormOpml
			// 
			this.AcceptButton = this.buttonImport;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(714, 544);
			this.Controls.Add(this.labelSep);
			this.Controls.Add(this.panelNext);
			this.Controls.Add(this.panelOpml);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonImport);
			this.Controls.Add(this.buttonBack);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormOpml";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Import opml";
			this.Load += new System.EventHandler(this.FormOPML_Load);
			this.panelOpml.ResumeLayout(false);
			this.panelNext.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	
		private void buttonBrowse_Click(object sender, System.EventArgs e)
		{
			openFileDialogOPML.Filter="OPML files|*.opml|All Files|*.*";
			if(openFileDialogOPML.ShowDialog()==DialogResult.OK)
			{
				textBoxName.Text=openFileDialogOPML.FileName;
				textBoxName.Focus();
			}
		}

		/// <summary>
		/// Wraps a value as an XPath string literal, because XPath has no escape character. "it's"
		/// becomes "it's" in double quotes. a'b"c holds both quote kinds, so it is split around
		/// each apostrophe into concat('a',"'",'b"c').
		/// </summary>
		private static string FnXPathLiteral(string strValue)
		{
			if(strValue.IndexOf('\'')<0)
				return "'"+strValue+"'";
			if(strValue.IndexOf('"')<0)
				return "\""+strValue+"\"";
			return "concat('"+strValue.Replace("'","',\"'\",'")+"')";
		}

		private void buttonImport_Click(object sender, System.EventArgs e)
		{
			
			string strFolderName="";
			// This check runs on both steps, since the Next and Finish clicks share this handler.
			if(textBoxName.Text.Trim()=="")
			{
				MessageBox.Show("Please Enter the OPML file location ! ","i-Fetch",MessageBoxButtons.OK,MessageBoxIcon.Information);
				return;
			}
			XmlDocument objXmldoc;
			// The visible panel decides whether this click loads the file (step one) or writes the
			// selection (step two).
			if(panelOpml.Visible==true)
			{
				XmlNode objRootNode;
				XmlNodeList objNodeList;
				System.Windows.Forms.Cursor.Current=Cursors.WaitCursor;
				if(strImportPath!=textBoxName.Text)
				{
					try
					{	
						labelConnect.Visible=true;
						labelConnect.Text="Connecting...";
						// Lets the label repaint before the load below blocks the UI thread.
						Application.DoEvents();
						objXmldoc=new XmlDocument();
						XmlReaderSettings objSettings=new XmlReaderSettings();
						// DOCTYPE declarations are skipped instead of making the reader throw,
						// which the default Prohibit setting would do.
						objSettings.DtdProcessing=DtdProcessing.Ignore;
						using(XmlReader objReader=XmlReader.Create(textBoxName.Text,objSettings))
						{
							objXmldoc.Load(objReader);
						}
					}
					catch
					{
						MessageBox.Show("Invalid Opml file path ! ","i-Fetch",MessageBoxButtons.OK,MessageBoxIcon.Information);
						objXmldoc=null;	
						labelConnect.Visible=false;
						return;
					}
					try
					{
						labelConnect.Text="Loading...";
						Application.DoEvents();
						// Searches the whole document for head. If head has several title
						// children, the last one wins and becomes the default group name.
						objRootNode=objXmldoc.DocumentElement.SelectSingleNode("//head");
						if(objRootNode!=null)
						{
							foreach(XmlNode objXmlElem in objRootNode) 
							{
								if(objXmlElem.Name.ToLower()=="title")
									strFolderName=objXmlElem.InnerText;
							}
						}
						objRootNode=null;
						// select all multiple node
						objNodeList=objXmldoc.DocumentElement.SelectNodes("//outline");
						listViewResult.Items.Clear();
						// browse that nodes.
						foreach(XmlElement objChannel in objNodeList)
						{
							if(objChannel.Attributes.Count>1 && objChannel.Attributes["xmlUrl"]!=null)
							{
								System.Windows.Forms.ListViewItem lviChannel=new ListViewItem();
								lviChannel.Text=(objChannel.Attributes["title"]??objChannel.Attributes["text"]).Value;
								lviChannel.SubItems.Add("");
								// A channel nested in a titled outline takes that title (or text) as
								// its group. For example, Blog inside Tech shows as Blog | Tech. A
								// channel under body falls back to the head title.
								XmlAttribute objGroup=objChannel.ParentNode.Attributes["title"]??objChannel.ParentNode.Attributes["text"];
								if(objGroup==null)
									lviChannel.SubItems[1].Text=strFolderName;
								else
									lviChannel.SubItems[1].Text=objGroup.Value;
								lviChannel.SubItems.Add(objChannel.Attributes["xmlUrl"].Value);
								listViewResult.Items.Add(lviChannel);
							}
						}
						objNodeList=null;

					}
					catch(Exception ex)
					{
						Console.WriteLine(ex.Message);
						labelConnect.Text="";
						labelConnect.Visible=false;
					}
				}
				// Reached after a load, a partial parse failure, or an unchanged address. In every
				// case the wizard moves to step two with whatever rows the list holds.
				labelConnect.Text="";
				labelConnect.Visible=false;
				objXmldoc=null;
				strImportPath=textBoxName.Text;
				panelOpml.Visible=false;
				panelNext.Visible=true;
				buttonBack.Enabled=true;
				buttonImport.Text="Finish";
				this.textBoxGroupName.SelectAll();
				this.textBoxGroupName.Focus();
				this.Cursor=Cursors.Default;
			}
			else if(panelNext.Visible==true)
			{
				ClassWriteXml objWriteXML=new ClassWriteXml();
				string strEncGroupName;
				XmlNode itemNode;
				try
				{
				foreach(ListViewItem lviOpml in listViewResult.Items)
				{
					if(lviOpml.Checked==true)
					{
						try
						{
							// The group name is mapped to a folder name under
							// ClassInit.strGroupPath. Each group owns one folder holding one
							// summary.xml.
							strEncGroupName=ClassFileName.FnEncryptFileName(lviOpml.SubItems[1].Text);
							string strFullCategoryPath=ClassInit.strGroupPath+"\\"+strEncGroupName;
							// A new group gets its folder and an empty summary first, so the Load
							// below always finds a file.
							if(!Directory.Exists(strFullCategoryPath))
							{
								Directory.CreateDirectory(strFullCategoryPath);
								objWriteXML.FnCreateSummary(strFullCategoryPath+"\\summary.xml");
							}
							objXmldoc=new XmlDocument();
							objXmldoc.Load(strFullCategoryPath+"\\summary.xml");
							// A channel counts as already present when either its title or its URL
							// matches. In that case the file is neither changed nor saved.
							itemNode=objXmldoc.SelectSingleNode("//channel[title='"+ClassFileName.FnRemoveSingleCode(lviOpml.Text)+"' or articleUrl= "+FnXPathLiteral(lviOpml.SubItems[2].Text)+"]");
							if(itemNode==null)
							{
								objWriteXML.FnAddChannelToSummary(objXmldoc,lviOpml.Text,lviOpml.SubItems[2].Text);
								objXmldoc.Save(strFullCategoryPath+"\\summary.xml");
							}
							objXmldoc=null;
						}
						catch(Exception ex)
						{
							// The error is logged and shown per row, so one bad row does not stop
							// the remaining ticked rows.
							Console.WriteLine(ex.Message);
							MessageBox.Show("Could not import the channel " + lviOpml.Text + " ! ","i-Fetch",MessageBoxButtons.OK,MessageBoxIcon.Warning);
						}
			
					}
				}
				// Setting DialogResult closes the modal dialog with OK once every row has been
				// tried.
				this.DialogResult=DialogResult.OK;
				}
				catch(Exception ex)
				{
					Console.WriteLine(ex.Message);
				}
				objWriteXML=null;
							
			}
			objXmldoc=null;
		}

		private void buttonSelectAll_Click(object sender, System.EventArgs e)
		{
			foreach(ListViewItem lviOpml in listViewResult.Items)
			{
				lviOpml.Checked=true;
			}
		}

		private void buttonDeselectAll_Click(object sender, System.EventArgs e)
		{
			foreach(ListViewItem lviOpml in listViewResult.Items)
			{
				lviOpml.Checked=false;
			}
		
		}

		private void buttonBack_Click(object sender, System.EventArgs e)
		{
			if(panelNext.Visible==true)
			{
				panelNext.Visible=false;
				panelOpml.Visible=true;
				buttonBack.Enabled=false;
				buttonImport.Text="Next";
			}
		}

		private void textBoxGroupName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Keeps XML markup characters out of group names typed into the box.
			if(e.KeyChar=='<' || e.KeyChar=='>' || e.KeyChar=='&')
			{
				e.Handled=true;
			}
		}

		private void FormOPML_Load(object sender, System.EventArgs e)
		{
			try
			{
				// Pre-fills the address from clipboard text that starts with http. Any clipboard
				// failure is ignored and falls through to the default below.
				IDataObject ido=Clipboard.GetDataObject();
				if(ido.GetDataPresent(DataFormats.Text))
				{
					if(((string)ido.GetData(DataFormats.Text)).StartsWith("http"))
					{
						textBoxName.Text=(string)ido.GetData(DataFormats.Text);
						textBoxName.Select(); 
					}
				}
			}
			catch{} 
			if(textBoxName.Text.Trim()=="")
			{
				textBoxName.Text="http://";
				textBoxName.Select(); 
			}
		}

		private void buttonChangeGroup_Click(object sender, System.EventArgs e)
		{

			try
			{
				if(this.textBoxGroupName.Text.Trim()!="")
				{
					// With nothing selected, SelectedItems[0] throws. The error is logged and no
					// row changes.
					listViewResult.SelectedItems[0].SubItems[1].Text=this.textBoxGroupName.Text.Trim();
				}
			}
			catch(Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
		}

		private void listViewResult_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Clicking a row copies its group into the box, so that Change or Change All
				// starts from the current name.
				this.textBoxGroupName.Text= listViewResult.SelectedItems[0].SubItems[1].Text;
			}
			catch(Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
		}

		private void buttonChangeGroupAll_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(this.textBoxGroupName.Text.Trim()!="")
				{
					// Every row sharing the selected row's old group is renamed. For example, if
					// three rows are in News and one is chosen, all three become the new name.
					string strGroupBackUp=listViewResult.SelectedItems[0].SubItems[1].Text;
					foreach(ListViewItem lviOpml in listViewResult.Items)
					{
						if(lviOpml.SubItems[1].Text==strGroupBackUp)
						{
							lviOpml.SubItems[1].Text=this.textBoxGroupName.Text.Trim();
						}
					}
				}
			}
			catch
			{
				MessageBox.Show("Could not change the group name","i-Fetch",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

					
	}
}
