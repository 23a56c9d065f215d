/*
 * Shows the startup picture together with the trial status. When booInvoke is true, the
 * constructor shows the wait cursor and fills the progress bar and label from ClassInit, and
 * clicking the picture does nothing. When booInvoke is false, the trial status is not filled in,
 * and clicking the picture closes the form with OK.
 */
namespace i_Fetch {
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;

	/// <summary>
	/// Generates the spash screen for i-Fetch
	/// </summary>

	public class FormSplash : System.Windows.Forms.Form {
		private bool booInvoke;
		
		// Form components
		private System.Windows.Forms.PictureBox pictureBoxSplash;
		private System.Windows.Forms.ProgressBar progressBarTrial;
		private System.Windows.Forms.Label labelTrial;
		private System.ComponentModel.IContainer components = null;

		public FormSplash(bool booInvoke) {
			InitializeComponent();
			this.booInvoke=booInvoke;
			if(booInvoke) {
				this.Cursor=Cursors.WaitCursor;
				FnProductVersion();
			}
		}

		protected override void Dispose( bool disposing ) {
			if (disposing) {
				if( components != null ) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormSplash));
			this.pictureBoxSplash = new System.Windows.Forms.PictureBox();
			this.progressBarTrial = new System.Windows.Forms.ProgressBar();
			this.labelTrial = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// pictureBoxSplash
			// 
			this.pictureBoxSplash.Image = (System.Drawing.Image)resources.GetObject("pictureBoxSplash.Image");
			this.pictureBoxSplash.Location = new System.Drawing.Point(0, 0);
			this.pictureBoxSplash.Name = "pictureBoxSplash";
			this.pictureBoxSplash.Size = new System.Drawing.Size(500, 295);
			this.pictureBoxSplash.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBoxSplash.TabIndex = 0;
			this.pictureBoxSplash.TabStop = false;
			this.pictureBoxSplash.Click += new System.EventHandler(this.pictureBoxSplash_Click);
			// 
			// progressBarTrial
			// 
			this.progressBarTrial.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.progressBarTrial.Location = new System.Drawing.Point(0, 294);
			this.progressBarTrial.Maximum = 60;
			this.progressBarTrial.Name = "progressBarTrial";
			this.progressBarTrial.Size = new System.Drawing.Size(500, 16);
			this.progressBarTrial.TabIndex = 1;
			// 
			// labelTrial
			// 
			this.labelTrial.BackColor = System.Drawing.Color.White;
			this.labelTrial.Location = new System.Drawing.Point(120, 8);
			this.labelTrial.Name = "labelTrial";
			this.labelTrial.Size = new System.Drawing.Size(256, 16);
			this.labelTrial.TabIndex = 2;
			this.labelTrial.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// FormSplash
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(500, 310);
			this.ControlBox = false;
			this.Controls.Add(this.labelTrial);
			this.Controls.Add(this.progressBarTrial);
			this.Controls.Add(this.pictureBoxSplash);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "FormSplash";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
		}
		#endregion

		#region Fn:Events
		
		// Makee progress bar visible/invisible
		public bool ProgressBarVisible{
			// Callers use this to hide the bar independently of the trial state.
			set{
				progressBarTrial.Visible=value;
			}
		}

		// Checks the product validity
		private void FnProductVersion(){
			try{
				int intValue=ClassInit.intEvalValue;
				// An empty trial text means there is no trial to show. The bar is hidden and the
				// form is made shorter so the bar's strip at the bottom is removed.
				if(ClassInit.strEvalDays==""){
					this.Height=296;
					progressBarTrial.Visible=false;
				}else{
					// Values outside 1 to 60 fill the bar completely. For example, a value of 15
					// shows 45 of 60.
					if(intValue<1 || intValue>60)
						progressBarTrial.Value=60;
					else
						progressBarTrial.Value=60 - intValue;
					// Only this exact expiry text turns the label red.
					if(ClassInit.strEvalDays=="Your evaluation period has expired ! ")
						labelTrial.ForeColor=Color.Red;
					labelTrial.Text=ClassInit.strEvalDays;
				}
			}catch(Exception ex){
				Console.WriteLine(ex.Message);
			}
		}

		// Close on click
		private void pictureBoxSplash_Click(object sender, System.EventArgs e) {
			// Clicking closes the form only in the mode where the trial status was not loaded.
			if(!booInvoke){
				this.DialogResult=DialogResult.OK;
			}
		}
		#endregion
	}
}
