/*
 * Subscribes to a feed in the current group (FormMain.strGroupPath). The URL is prefilled from
 * clipboard text that starts with http, as auto-discovery puts it there. OK reads the feed, adds the
 * channel to summary.xml and writes its .ifh through ClassReadChannel; intRecordAdded is the number
 * of articles written. An empty field, a duplicate or an unreadable feed writes nothing.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;

namespace i_Fetch
{
	public class FormChannel : System.Windows.Forms.Form
	{
		/// <summary>
		/// Number of articles ClassReadChannel wrote for the new channel; it stays 0 unless OK
		/// succeeds.
		/// </summary>
		public int intRecordAdded;
		public System.Windows.Forms.TextBox textBoxChannel;
		public System.Windows.Forms.TextBox textBoxURL;
		private System.Windows.Forms.Label labelChannel;
		private System.Windows.Forms.Label labelURL;
		private System.Windows.Forms.Panel panelText;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;

		public FormChannel()
		{
			InitializeComponent();
			try
			{
				IDataObject ido = Clipboard.GetDataObject();
				// Only clipboard text beginning with http is used; any clipboard error is ignored
				// and leaves the field empty.
				if (ido != null && ido.GetDataPresent(DataFormats.Text) && ((string)ido.GetData(DataFormats.Text)).StartsWith("http"))
					textBoxURL.Text = (string)ido.GetData(DataFormats.Text);
			}
			catch { }
			// buttonOk_Click treats this placeholder the same as an empty URL.
			if (textBoxURL.Text.Trim() == "")
				textBoxURL.Text = "http://";
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.labelChannel = new System.Windows.Forms.Label();
			this.textBoxChannel = new System.Windows.Forms.TextBox();
			this.labelURL = new System.Windows.Forms.Label();
			this.textBoxURL = new System.Windows.Forms.TextBox();
			this.panelText = new System.Windows.Forms.Panel();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.panelText.SuspendLayout();
			this.SuspendLayout();
			this.labelChannel.Location = new System.Drawing.Point(20, 24);
			this.labelChannel.Size = new System.Drawing.Size(90, 20);
			this.labelChannel.Text = "Channel name";
			this.textBoxChannel.Location = new System.Drawing.Point(115, 22);
			this.textBoxChannel.Name = "textBoxChannel";
			this.textBoxChannel.Size = new System.Drawing.Size(260, 20);
			this.textBoxChannel.TabIndex = 0;
			this.labelURL.Location = new System.Drawing.Point(20, 56);
			this.labelURL.Size = new System.Drawing.Size(90, 20);
			this.labelURL.Text = "Feed URL";
			this.textBoxURL.Location = new System.Drawing.Point(115, 54);
			this.textBoxURL.Name = "textBoxURL";
			this.textBoxURL.Size = new System.Drawing.Size(260, 20);
			this.textBoxURL.TabIndex = 1;
			this.panelText.BackColor = System.Drawing.Color.White;
			this.panelText.Controls.Add(this.labelChannel);
			this.panelText.Controls.Add(this.textBoxChannel);
			this.panelText.Controls.Add(this.labelURL);
			this.panelText.Controls.Add(this.textBoxURL);
			this.panelText.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelText.Size = new System.Drawing.Size(400, 92);
			this.buttonOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonOk.Location = new System.Drawing.Point(224, 102);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.TabIndex = 2;
			this.buttonOk.Text = "OK";
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonCancel.Location = new System.Drawing.Point(310, 102);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "Cancel";
			this.AcceptButton = this.buttonOk;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(400, 134);
			this.Controls.Add(this.panelText);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormChannel";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "New Channel";
			this.panelText.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private void buttonOk_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.None;
			string strName = textBoxChannel.Text.Trim();
			string strUrl = textBoxURL.Text.Trim();
			if (strName == "" || strUrl == "" || strUrl == "http://")
			{
				MessageBox.Show("Please enter the channel name and its URL ! ", "i-Fetch", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			string strSummary = FormMain.strGroupPath + "\\summary.xml";
			string strPath = FormMain.strGroupPath + "\\" + ClassFileName.FnEncryptFileName(strName) + ".ifh";
			XmlDocument xDoc = new XmlDocument();
			try
			{
				// If summary.xml cannot be loaded, the error is only logged, the duplicate test is
				// skipped, and the add goes on.
				xDoc.Load(strSummary);
				// A channel counts as existing when its mapped .ifh file exists or summary.xml
				// already holds a channel element whose title equals the name.
				if (File.Exists(strPath) || xDoc.SelectSingleNode("//channel[title='" + ClassFileName.FnRemoveSingleCode(strName) + "']") != null)
				{
					MessageBox.Show("Channel already exists ! ", "i-Fetch", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
			}

			Cursor.Current = Cursors.WaitCursor;
			xDoc = new XmlDocument();
			// With no resolver, references inside the feed to outside resources, such as a DTD,
			// are not resolved while it loads.
			xDoc.XmlResolver = null;
			try
			{
				xDoc.Load(strUrl);
				// The root name is lower-cased before the test, so rss, feed and rdf:rdf roots
				// pass in any letter case, for example RDF:RDF; any other root is reported as an
				// unreadable channel.
				string strRoot = xDoc.DocumentElement.Name.ToLower();
				if (strRoot != "rss" && strRoot != "feed" && strRoot != "rdf:rdf")
					throw new XmlException("Not a feed");
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				Cursor.Current = Cursors.Default;
				MessageBox.Show("Could not read the channel from this URL ! ", "i-Fetch", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			try
			{
				// The feed already parsed in xDoc is handed to ClassReadChannel, so the URL is
				// fetched only once; both calls use ClassOptions.MaxArticles as the article limit.
				new ClassWriteXml().FnAddChannelToSummary(strSummary, strName, strUrl, ClassOptions.MaxArticles);
				ClassReadChannel classReadChannel = new ClassReadChannel(xDoc, strPath, strName, ClassOptions.MaxArticles, null, FormMain.strGroupPath);
				intRecordAdded = classReadChannel.intArticleCount;
				DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				MessageBox.Show("Could not add the channel ! ", "i-Fetch", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			Cursor.Current = Cursors.Default;
		}
	}
}
