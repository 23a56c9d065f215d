/*
 * Edits the preferences held in ClassOptions (read from Misc\preferences.xml at start-up). OK copies
 * the controls into ClassOptions and saves them with ClassWriteXml.FnUpdatePreferences; the caller
 * then applies the tray mode and the read-timer interval.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace i_Fetch
{
	/// <summary>
	/// Each combo stores its choice as one letter. The selected index picks the character at that
	/// position in strTrayCodes or strIntervalCodes, and loading runs the same mapping backwards
	/// with IndexOf.
	/// </summary>
	public class FormOptions : System.Windows.Forms.Form
	{
		// Combo positions map to these preference letters: Never, When minimized, Always / Minutes, Hours, Days.
		private const string strTrayCodes = "nma";
		private const string strIntervalCodes = "mhd";
		private System.Windows.Forms.NumericUpDown numericUpDownArticles;
		private System.Windows.Forms.NumericUpDown numericUpDownInterval;
		private System.Windows.Forms.ComboBox comboBoxIntervalType;
		private System.Windows.Forms.CheckBox checkBoxDelArticles;
		private System.Windows.Forms.CheckBox checkBoxDelLocal;
		private System.Windows.Forms.CheckBox checkBoxDelAllArticles;
		private System.Windows.Forms.CheckBox checkBoxMark;
		private System.Windows.Forms.CheckBox checkBoxGoDirect;
		private System.Windows.Forms.CheckBox checkBoxAlwaysGoDirect;
		private System.Windows.Forms.CheckBox checkBoxAutoDiscover;
		private System.Windows.Forms.ComboBox comboBoxTrayApp;
		private System.Windows.Forms.ComboBox comboBoxTrayPopUp;
		private System.Windows.Forms.NumericUpDown numericUpDownReadTimer;
		private System.Windows.Forms.Panel panelOptions;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;

		/// <summary>
		/// InitializeComponent must run first, because the controls filled below are created there.
		/// </summary>
		public FormOptions()
		{
			InitializeComponent();
			FnSetNumber(numericUpDownArticles, ClassOptions.MaxArticles);
			FnSetNumber(numericUpDownInterval, ClassOptions.Interval);
			// A null interval type reads as "m". A value not found in "mhd" gives IndexOf -1,
			// which Math.Max lifts to 0, so "h" selects Hours and an unknown letter selects
			// Minutes.
			comboBoxIntervalType.SelectedIndex = Math.Max(0, strIntervalCodes.IndexOf(ClassOptions.IntervalType ?? "m"));
			checkBoxDelArticles.Checked = ClassOptions.booConDelArticles;
			checkBoxDelLocal.Checked = ClassOptions.booConDelAll;
			checkBoxDelAllArticles.Checked = ClassOptions.booConDelAllArticles;
			checkBoxMark.Checked = ClassOptions.booMark;
			checkBoxGoDirect.Checked = ClassOptions.booGoDirectToLink;
			checkBoxAlwaysGoDirect.Checked = ClassOptions.booAlwaysGoDirectToLink;
			checkBoxAutoDiscover.Checked = ClassOptions.booAutoAlert;
			// Missing tray settings default differently: the tray icon falls back to "m" (When
			// minimized), and the alerts on the next line fall back to "a" (Always).
			comboBoxTrayApp.SelectedIndex = Math.Max(0, strTrayCodes.IndexOf(ClassOptions.strSystemTrayApp ?? "m"));
			comboBoxTrayPopUp.SelectedIndex = Math.Max(0, strTrayCodes.IndexOf(ClassOptions.strSystemTrayPopUp ?? "a"));
			FnSetNumber(numericUpDownReadTimer, ClassOptions.shtTimeRdUnrd);
		}

		/// <summary>
		/// Assigning a NumericUpDown Value outside Minimum..Maximum throws
		/// ArgumentOutOfRangeException, so the value is clamped first. For example, a read timer of
		/// 0 shows as 1 and 120 shows as 60 on its 1 to 60 control.
		/// </summary>
		private static void FnSetNumber(NumericUpDown nud, short shtValue)
		{
			nud.Value = Math.Max(nud.Minimum, Math.Min(nud.Maximum, shtValue));
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// The panel is created before any helper call because every helper adds its control to
		/// panelOptions.Controls. Each row shares one top value, with labels and check boxes at x
		/// 20 and inputs at x 290.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelOptions = new System.Windows.Forms.Panel();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.panelOptions.SuspendLayout();
			this.SuspendLayout();
			FnLabel("New channels keep at most this many articles", 15);
			this.numericUpDownArticles = FnNumber("numericUpDownArticles", 15, 1, 9999);
			FnLabel("New channels check for news every", 42);
			this.numericUpDownInterval = FnNumber("numericUpDownInterval", 42, 1, 999);
			this.comboBoxIntervalType = FnCombo("comboBoxIntervalType", 42, new object[] { "Minutes", "Hours", "Days" });
			this.comboBoxIntervalType.Left = 370;
			this.comboBoxIntervalType.Width = 70;
			this.checkBoxDelArticles = FnCheck("checkBoxDelArticles", "Confirm before deleting articles", 75);
			this.checkBoxDelLocal = FnCheck("checkBoxDelLocal", "Confirm before deleting a channel, watch or archive", 99);
			this.checkBoxDelAllArticles = FnCheck("checkBoxDelAllArticles", "Confirm before deleting all articles", 123);
			this.checkBoxMark = FnCheck("checkBoxMark", "Confirm before marking a channel read or unread", 147);
			this.checkBoxGoDirect = FnCheck("checkBoxGoDirect", "Open the article's web page when it has no description", 177);
			this.checkBoxAlwaysGoDirect = FnCheck("checkBoxAlwaysGoDirect", "Always open the article's web page", 201);
			this.checkBoxAutoDiscover = FnCheck("checkBoxAutoDiscover", "Alert when a visited page offers feeds", 225);
			FnLabel("Show the system tray icon", 258);
			this.comboBoxTrayApp = FnCombo("comboBoxTrayApp", 258, new object[] { "Never", "When minimized", "Always" });
			FnLabel("Show new article alerts", 285);
			this.comboBoxTrayPopUp = FnCombo("comboBoxTrayPopUp", 285, new object[] { "Never", "When minimized", "Always" });
			FnLabel("Mark an article read after (seconds)", 312);
			this.numericUpDownReadTimer = FnNumber("numericUpDownReadTimer", 312, 1, 60);
			this.panelOptions.BackColor = System.Drawing.Color.White;
			this.panelOptions.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOptions.Size = new System.Drawing.Size(460, 345);
			this.buttonOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonOk.Location = new System.Drawing.Point(284, 355);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Text = "OK";
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonCancel.Location = new System.Drawing.Point(370, 355);
			this.buttonCancel.Text = "Cancel";
			this.AcceptButton = this.buttonOk;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(460, 388);
			this.Controls.Add(this.panelOptions);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormOptions";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Options";
			this.panelOptions.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private void FnLabel(string strText, int intTop)
		{
			Label label = new Label();
			// The label is offset 2 pixels down so its text lines up with the input placed at the
			// same top.
			label.Location = new System.Drawing.Point(20, intTop + 2);
			label.Size = new System.Drawing.Size(260, 20);
			label.Text = strText;
			panelOptions.Controls.Add(label);
		}

		private NumericUpDown FnNumber(string strName, int intTop, int intMin, int intMax)
		{
			NumericUpDown nud = new NumericUpDown();
			nud.Name = strName;
			nud.Minimum = intMin;
			nud.Maximum = intMax;
			nud.Location = new System.Drawing.Point(290, intTop);
			nud.Size = new System.Drawing.Size(70, 20);
			panelOptions.Controls.Add(nud);
			return nud;
		}

		private ComboBox FnCombo(string strName, int intTop, object[] items)
		{
			ComboBox combo = new ComboBox();
			combo.Name = strName;
			// DropDownList blocks typed text, so SelectedIndex is the only value read back; it
			// stays -1 until the constructor sets it.
			combo.DropDownStyle = ComboBoxStyle.DropDownList;
			combo.Items.AddRange(items);
			combo.Location = new System.Drawing.Point(290, intTop);
			combo.Size = new System.Drawing.Size(150, 21);
			panelOptions.Controls.Add(combo);
			return combo;
		}

		private CheckBox FnCheck(string strName, string strText, int intTop)
		{
			CheckBox check = new CheckBox();
			check.Name = strName;
			check.Text = strText;
			check.Location = new System.Drawing.Point(20, intTop);
			check.Size = new System.Drawing.Size(420, 20);
			panelOptions.Controls.Add(check);
			return check;
		}
		#endregion

		/// <summary>
		/// buttonOk has no DialogResult of its own, so the dialog closes only when DialogResult is
		/// set after a successful save. A failed save keeps the dialog open, while ClassOptions
		/// already holds the new values.
		/// </summary>
		private void buttonOk_Click(object sender, System.EventArgs e)
		{
			// The casts to short fit because the largest control maximum is 9999.
			ClassOptions.MaxArticles = (short)numericUpDownArticles.Value;
			ClassOptions.Interval = (short)numericUpDownInterval.Value;
			// Math.Max maps a SelectedIndex of -1 to 0, the first letter.
			ClassOptions.IntervalType = strIntervalCodes[Math.Max(0, comboBoxIntervalType.SelectedIndex)].ToString();
			ClassOptions.booConDelArticles = checkBoxDelArticles.Checked;
			ClassOptions.booConDelAll = checkBoxDelLocal.Checked;
			ClassOptions.booConDelAllArticles = checkBoxDelAllArticles.Checked;
			ClassOptions.booMark = checkBoxMark.Checked;
			ClassOptions.booGoDirectToLink = checkBoxGoDirect.Checked;
			ClassOptions.booAlwaysGoDirectToLink = checkBoxAlwaysGoDirect.Checked;
			ClassOptions.booAutoAlert = checkBoxAutoDiscover.Checked;
			ClassOptions.strSystemTrayApp = strTrayCodes[Math.Max(0, comboBoxTrayApp.SelectedIndex)].ToString();
			ClassOptions.strSystemTrayPopUp = strTrayCodes[Math.Max(0, comboBoxTrayPopUp.SelectedIndex)].ToString();
			ClassOptions.shtTimeRdUnrd = (short)numericUpDownReadTimer.Value;
			try
			{
				ClassWriteXml classWriteXml = new ClassWriteXml();
				// The preferences file is created when absent, so FnUpdatePreferences has a file
				// to write into.
				if (!File.Exists(ClassInit.strPreferencePath))
					classWriteXml.FnCreatePreferences(ClassInit.strPreferencePath);
				classWriteXml.FnUpdatePreferences(ClassInit.strPreferencePath);
				DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				MessageBox.Show("Could not save the options ! ", "i-Fetch", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
