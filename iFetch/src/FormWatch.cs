/*
 * Creates a watch (add) or changes the keywords and options of the watch strWatchName (edit) in
 * ClassInit.strWatchPath\summary.xml. Keywords are typed comma-separated and stored separated by
 * apostrophes, as ClassReadChannel's watch filter splits them. A new watch gets its .ifh file,
 * filled with the matching articles already stored in every group, with progress shown.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;

namespace i_Fetch
{
	public class FormWatch : System.Windows.Forms.Form
	{
		private bool booAddEdit;
		private string strWatchName;
		private ProgressBar progressBar;
		public System.Windows.Forms.TextBox textBoxTitle;
		private System.Windows.Forms.TextBox textBoxKeywords;
		private System.Windows.Forms.CheckBox checkBoxTitle;
		private System.Windows.Forms.CheckBox checkBoxDescription;
		private System.Windows.Forms.CheckBox checkBoxMatchAll;
		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.Label labelKeywords;
		private System.Windows.Forms.Panel panelText;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;

		/// <summary>
		/// When booAddEdit is true a new watch is added; when false, the watch strWatchName is
		/// edited and loaded into the controls at once. progressBar belongs to the caller and is
		/// shown only while a new watch is filled.
		/// </summary>
		public FormWatch(bool booAddEdit, string strWatchName, ProgressBar progressBar)
		{
			InitializeComponent();
			this.booAddEdit = booAddEdit;
			this.strWatchName = strWatchName;
			this.progressBar = progressBar;
			if (!booAddEdit)
				FnGetWatch();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.labelTitle = new System.Windows.Forms.Label();
			this.textBoxTitle = new System.Windows.Forms.TextBox();
			this.labelKeywords = new System.Windows.Forms.Label();
			this.textBoxKeywords = new System.Windows.Forms.TextBox();
			this.checkBoxTitle = new System.Windows.Forms.CheckBox();
			this.checkBoxDescription = new System.Windows.Forms.CheckBox();
			this.checkBoxMatchAll = new System.Windows.Forms.CheckBox();
			this.panelText = new System.Windows.Forms.Panel();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.panelText.SuspendLayout();
			this.SuspendLayout();
			this.labelTitle.Location = new System.Drawing.Point(20, 24);
			this.labelTitle.Size = new System.Drawing.Size(90, 20);
			this.labelTitle.Text = "Watch title";
			this.textBoxTitle.Location = new System.Drawing.Point(115, 22);
			this.textBoxTitle.Name = "textBoxTitle";
			this.textBoxTitle.Size = new System.Drawing.Size(260, 20);
			this.textBoxTitle.TabIndex = 0;
			this.labelKeywords.Location = new System.Drawing.Point(20, 56);
			this.labelKeywords.Size = new System.Drawing.Size(90, 20);
			this.labelKeywords.Text = "Keywords";
			this.textBoxKeywords.Location = new System.Drawing.Point(115, 54);
			this.textBoxKeywords.Name = "textBoxKeywords";
			this.textBoxKeywords.Size = new System.Drawing.Size(260, 20);
			this.textBoxKeywords.TabIndex = 1;
			this.checkBoxTitle.Checked = true;
			this.checkBoxTitle.Location = new System.Drawing.Point(115, 84);
			this.checkBoxTitle.Name = "checkBoxTitle";
			this.checkBoxTitle.Size = new System.Drawing.Size(260, 20);
			this.checkBoxTitle.TabIndex = 2;
			this.checkBoxTitle.Text = "Search in article titles";
			this.checkBoxDescription.Checked = true;
			this.checkBoxDescription.Location = new System.Drawing.Point(115, 106);
			this.checkBoxDescription.Name = "checkBoxDescription";
			this.checkBoxDescription.Size = new System.Drawing.Size(260, 20);
			this.checkBoxDescription.TabIndex = 3;
			this.checkBoxDescription.Text = "Search in article descriptions";
			this.checkBoxMatchAll.Location = new System.Drawing.Point(115, 128);
			this.checkBoxMatchAll.Name = "checkBoxMatchAll";
			this.checkBoxMatchAll.Size = new System.Drawing.Size(260, 20);
			this.checkBoxMatchAll.TabIndex = 4;
			this.checkBoxMatchAll.Text = "Match all keywords";
			this.panelText.BackColor = System.Drawing.Color.White;
			this.panelText.Controls.Add(this.labelTitle);
			this.panelText.Controls.Add(this.textBoxTitle);
			this.panelText.Controls.Add(this.labelKeywords);
			this.panelText.Controls.Add(this.textBoxKeywords);
			this.panelText.Controls.Add(this.checkBoxTitle);
			this.panelText.Controls.Add(this.checkBoxDescription);
			this.panelText.Controls.Add(this.checkBoxMatchAll);
			this.panelText.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelText.Size = new System.Drawing.Size(400, 160);
			this.buttonOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonOk.Location = new System.Drawing.Point(224, 170);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.TabIndex = 5;
			this.buttonOk.Text = "OK";
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonCancel.Location = new System.Drawing.Point(310, 170);
			this.buttonCancel.TabIndex = 6;
			this.buttonCancel.Text = "Cancel";
			this.AcceptButton = this.buttonOk;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(400, 202);
			this.Controls.Add(this.panelText);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormWatch";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "New Watch";
			this.panelText.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private XmlNode FnWatchNode(XmlDocument xDoc)
		{
			// The name goes through FnRemoveSingleCode, as the title does when a watch is added,
			// so the lookup matches the stored title. SelectSingleNode returns null when no title
			// matches.
			return xDoc.SelectSingleNode("//channel[title='" + ClassFileName.FnRemoveSingleCode(strWatchName) + "']");
		}

		// Edit: the title is the task item's caption, which the caller keeps, so only keywords and options change.
		private void FnGetWatch()
		{
			Text = "Watch Properties";
			textBoxTitle.Text = strWatchName;
			textBoxTitle.ReadOnly = true;
			try
			{
				XmlDocument xDoc = new XmlDocument();
				xDoc.Load(ClassInit.strWatchPath + "\\summary.xml");
				XmlNode xNode = FnWatchNode(xDoc);
				// Children are read by position: index 2 holds the keywords and index 3 the option
				// attributes, so a stored "rss'atom" shows as "rss, atom". Any failure, including
				// no matching watch, is written to the console and the designer defaults stay.
				textBoxKeywords.Text = string.Join(", ", xNode.ChildNodes[2].InnerText.Split('\''));
				checkBoxTitle.Checked = Convert.ToBoolean(xNode.ChildNodes[3].Attributes["optTitle"].Value);
				checkBoxDescription.Checked = Convert.ToBoolean(xNode.ChildNodes[3].Attributes["optDescription"].Value);
				checkBoxMatchAll.Checked = Convert.ToBoolean(xNode.ChildNodes[3].Attributes["optMatchAllKeywords"].Value);
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
			}
		}

		private void buttonOk_Click(object sender, System.EventArgs e)
		{
			// None keeps the dialog open on every early return; only a completed save sets OK.
			DialogResult = DialogResult.None;
			string strTitle = textBoxTitle.Text.Trim();
			// Both commas and apostrophes split the text and blank pieces are dropped, so " rss,
			// ,atom" becomes "rss'atom" and no keyword keeps an apostrophe, the stored separator.
			string[] strKeys = textBoxKeywords.Text.Split(',', '\'');
			string strKeywords = "";
			foreach (string strKey in strKeys)
				if (strKey.Trim() != "")
					strKeywords += (strKeywords == "" ? "" : "'") + strKey.Trim();
			// At least one of title and description must be searched, or FnFillWatch would have no
			// clause to use.
			if (strTitle == "" || strKeywords == "" || !(checkBoxTitle.Checked || checkBoxDescription.Checked))
			{
				MessageBox.Show("Please enter the watch title, its keywords and where to search them ! ", "i-Fetch", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			string strSummary = ClassInit.strWatchPath + "\\summary.xml";
			string strPath = ClassInit.strWatchPath + "\\" + ClassFileName.FnEncryptFileName(strTitle) + ".ifh";
			// Only adding checks for an existing file, whose name comes from FnEncryptFileName of
			// the title; editing keeps the same title and file.
			if (booAddEdit && File.Exists(strPath))
			{
				MessageBox.Show("Watch already exists ! ", "i-Fetch", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			ClassWriteXml classWriteXml = new ClassWriteXml();
			try
			{
				if (!File.Exists(strSummary))
					classWriteXml.FnCreateSummary(strSummary);
				XmlDocument xDoc = new XmlDocument();
				xDoc.Load(strSummary);
				if (booAddEdit)
				{
					classWriteXml.FnAddWatchToSummary(xDoc, ClassFileName.FnRemoveSingleCode(strTitle), strKeywords,
						checkBoxTitle.Checked, checkBoxDescription.Checked, checkBoxMatchAll.Checked);
					classWriteXml.FnCreateWatchArchiveXml(ClassFileName.FnRemoveSingleCode(strTitle), strPath);
					// Keywords are upper-cased to match the translate() calls in FnFillWatch,
					// which upper-case only ASCII a to z.
					FnFillWatch(classWriteXml, strPath, strKeywords.ToUpper().Split('\''));
				}
				else
				{
					// Editing changes only the summary entry; articles already in the .ifh file
					// are not filtered again. A missing entry makes xNode null and ends in the
					// error message.
					XmlNode xNode = FnWatchNode(xDoc);
					xNode.ChildNodes[2].InnerText = strKeywords;
					xNode.ChildNodes[3].Attributes["optTitle"].Value = checkBoxTitle.Checked.ToString();
					xNode.ChildNodes[3].Attributes["optDescription"].Value = checkBoxDescription.Checked.ToString();
					xNode.ChildNodes[3].Attributes["optMatchAllKeywords"].Value = checkBoxMatchAll.Checked.ToString();
				}
				xDoc.Save(strSummary);
				DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				MessageBox.Show("Could not save the watch ! ", "i-Fetch", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		// Copies every stored channel article that matches the keywords (ASCII case-insensitive) into the watch file.
		private void FnFillWatch(ClassWriteXml classWriteXml, string strPath, string[] strKeys)
		{
			// For keys {"RSS","ATOM"} with Match all off, the title clause is
			// contains(translate(title,…),'RSS') or contains(translate(title,…),'ATOM'). With both
			// boxes checked, the filter is "(title clause) or (description clause)".
			string strJoin = checkBoxMatchAll.Checked ? " and " : " or ";
			string strTitleClause = "", strDescClause = "";
			foreach (string strKey in strKeys)
			{
				strTitleClause += (strTitleClause == "" ? "" : strJoin) + "contains(translate(title,'abcdefghijklmnopqrstuvwxyz','ABCDEFGHIJKLMNOPQRSTUVWXYZ'),'" + strKey + "')";
				strDescClause += (strDescClause == "" ? "" : strJoin) + "contains(translate(description,'abcdefghijklmnopqrstuvwxyz','ABCDEFGHIJKLMNOPQRSTUVWXYZ'),'" + strKey + "')";
			}
			string strFilter = checkBoxTitle.Checked && checkBoxDescription.Checked ? "(" + strTitleClause + ") or (" + strDescClause + ")"
				: checkBoxTitle.Checked ? strTitleClause : strDescClause;

			// Every .ifh file under the group path is searched, subfolders included, and the
			// progress bar counts files.
			string[] strFiles = Directory.GetFiles(ClassInit.strGroupPath, "*.ifh", SearchOption.AllDirectories);
			XmlDocument xWatch = new XmlDocument();
			xWatch.Load(strPath);
			progressBar.Maximum = strFiles.Length;
			progressBar.Value = 0;
			progressBar.Visible = true;
			foreach (string strFile in strFiles)
			{
				try
				{
					XmlDocument xDoc = new XmlDocument();
					xDoc.Load(strFile);
					// A file that fails to load or match is logged and skipped; the bar still
					// advances, so it reaches Maximum.
					classWriteXml.FnWriteArticleInWatch(xWatch, xDoc.SelectNodes("//channel/item[" + strFilter + "]"));
				}
				catch (Exception e)
				{
					Console.WriteLine(e.Message);
				}
				progressBar.Value++;
				progressBar.Refresh();
			}
			// An article that two channels hold (e.g. a copied channel) is kept once, as the update's watch filter keeps it.
			XmlNodeList xItems = xWatch.SelectNodes("//channel/item");
			// The key joins title and link with a newline. The first article with a given key
			// stays, and later copies are removed.
			System.Collections.Hashtable htSeen = new System.Collections.Hashtable();
			for (int i = 0; i < xItems.Count; i++)
				if (htSeen.ContainsKey(xItems[i]["title"].InnerText + "\n" + xItems[i]["link"].InnerText))
					xItems[i].ParentNode.RemoveChild(xItems[i]);
				else
					htSeen.Add(xItems[i]["title"].InnerText + "\n" + xItems[i]["link"].InnerText, null);
			xWatch.Save(strPath);
			progressBar.Visible = false;
		}
	}
}
