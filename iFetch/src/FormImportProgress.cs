/*
 * Converts a previous-version OleDb database into the XML file store by building a complete copy
 * in a temporary folder and swapping it in only at the end. Loading the form starts a one-shot
 * timer whose handler runs FnImportDataBase on the UI thread. That method opens the shared
 * connection and calls the section importers in a fixed order: folders, preferences, groups and
 * channels, archives, watches, then the folder swap. The importers share the command, reader and
 * dsItems fields, so only one runs at a time and each closes its reader before the next query. A
 * bad row or item is logged and skipped, and a failed section asks whether to continue; any
 * exception that reaches the timer handler sets booSuccess false, deletes the temporary tree and
 * closes the form.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Xml;
using System.Text;
using System.IO;
using System.Globalization;

namespace i_Fetch
{
	/// <summary>
	/// Summary description for FormImportProgress.
	/// </summary>
	public class FormImportProgress : System.Windows.Forms.Form
	{
		private string strAccessPath;
		/// <summary>
		/// FnImportDataBase opens this single connection and every importer uses it; the timer
		/// handler's finally block closes and disposes it.
		/// </summary>
		private OleDbConnection odbCon;
		private OleDbCommand odbCmd;
		/// <summary>
		/// Every method that opens this reader closes it before the next command, and the catch
		/// blocks close it if an error left it open.
		/// </summary>
		private OleDbDataReader odbDr;
		private ClassWriteXml classWrite = new ClassWriteXml();
		/// <summary>
		/// Row template for the article writers, rebuilt by FnInitDataSet or FnInitDataSetBrief
		/// before each section and disposed at its end. Rows are only created with NewRow and never
		/// added to the table.
		/// </summary>
		private DataSet dsItems;
		/// <summary>
		/// Holds the channel file during article import and the archive summary during archive
		/// import.
		/// </summary>
		private XmlDocument xDoc;
		
		#region Fields

		private string strLocalPathTemp;
		private string strGroupPathTemp;
		private string strArchivePathTemp;
		private string strWatchPathTemp;
		private string strMiscPathTemp;
		/// <summary>
		/// Starts true and is set false only when the timer handler catches an exception, so the
		/// caller can check it after the dialog closes.
		/// </summary>
		public bool booSuccess = true;

		private System.Windows.Forms.Label labelProgress;
		private System.Timers.Timer timerInit;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion

		public FormImportProgress(string strPath)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.strAccessPath = strPath;
			
			// All output goes under this temporary version folder, with one subfolder per section,
			// and the live data folder is untouched until FnReplaceTempDir.
			strLocalPathTemp = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Evbetix\\Temp\\1.0";
			strGroupPathTemp = strLocalPathTemp + "\\Groups";
			strArchivePathTemp = strLocalPathTemp + "\\Archives";
			strWatchPathTemp = strLocalPathTemp + "\\Watches";
			strMiscPathTemp = strLocalPathTemp + "\\Misc";
		}
		#region Stuff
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
			this.labelProgress = new System.Windows.Forms.Label();
			this.timerInit = new System.Timers.Timer();
			((System.ComponentModel.ISupportInitialize)(this.timerInit)).BeginInit();
			this.SuspendLayout();
			// 
			// labelProgress
			// 
			this.labelProgress.Location = new System.Drawing.Point(28, 50);
			this.labelProgress.Name = "labelProgress";
			this.labelProgress.Size = new System.Drawing.Size(320, 20);
			this.labelProgress.TabIndex = 1;
			this.labelProgress.Text = "Initializing...";
			this.labelProgress.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// timerInit
			// 
			this.timerInit.Interval = 300;
			this.timerInit.SynchronizingObject = this;
			this.timerInit.Elapsed += new System.Timers.ElapsedEventHandler(this.timerInit_Elapsed);
			// 
			// FormImportProgress
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(372, 124);
			this.Controls.Add(this.labelProgress);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormImportProgress";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Importing...";
			this.Load += new System.EventHandler(this.FormImportProgress_Load);
			((System.ComponentModel.ISupportInitialize)(this.timerInit)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	
		#endregion

		private void FormImportProgress_Load(object sender, System.EventArgs e)
		{
			// The work is deferred to the timer so the form is shown first. Because the timer's
			// SynchronizingObject is the form, Elapsed runs on the UI thread after the 300 ms
			// interval.
			timerInit.Enabled = true;
		}

		private void FnImportDataBase()
		{
			// The work runs on the UI thread, so each label change is followed by DoEvents to let
			// the form repaint before the next long step.
			labelProgress.Text = "Opening Data...";
			Application.DoEvents();
			
			#region Connect Access

			try
			{
				// The data source is the old database file path passed to the constructor.
				odbCon = new	OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strAccessPath);
				odbCon.Open();
			}
			catch(Exception e)
			{
				// An unreadable file ends the whole import: the rethrown exception reaches the
				// timer handler, which marks the import as failed.
				MessageBox.Show("Could not import the data as data file does not seems to be valid ! ","i-Fetch",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				throw new Exception(e.Message);
			}

			#endregion

			// The steps must run in this order: the folders must exist before any file is written,
			// and FnReplaceTempDir must come last because it replaces the live data with whatever
			// the earlier steps produced.
			try
			{
				labelProgress.Text = "Initializing...";
				Application.DoEvents();
				FnInitTempDir();
			
				labelProgress.Text = "Importing Preferences...";
				Application.DoEvents();
				FnImportOptions();

				labelProgress.Text = "Importing Channel Groups && Channels...";
				Application.DoEvents();
				FnImportGroupChannels();

				labelProgress.Text = "Importing Archives...";
				Application.DoEvents();
				FnImportArchives();

				labelProgress.Text = "Importing Watches...";
				Application.DoEvents();
				FnImportWatches();

				labelProgress.Text = "Finishing...";
				Application.DoEvents();
				FnReplaceTempDir();
			}
			catch(Exception e)
			{
				// Only the message is carried over; the timer handler catches any exception
				// regardless of type.
				throw new Exception(e.Message);
			}
		}

		private void FnInitTempDir()
		{
			#region Create Temp Directories
			try
			{
				// CreateDirectory also creates missing parents and does nothing for folders that
				// already exist, so these four calls build the whole temporary tree.
				Directory.CreateDirectory(this.strGroupPathTemp);
				Directory.CreateDirectory(this.strArchivePathTemp);
				Directory.CreateDirectory(this.strWatchPathTemp);
				Directory.CreateDirectory(this.strMiscPathTemp);
			}
			catch(Exception e)
			{
				throw new Exception(e.Message);
			}
			#endregion
		}
		#region 4.0 Import

		private void FnImportOptions()
		{
			try
			{
				// The preferences file is created before reading, so it exists even if reading the
				// options fails below.
				classWrite.FnCreatePreferences(strMiscPathTemp + "\\preferences.xml");
				
				#region Store Into odbDr
				odbCmd = new OleDbCommand("select * from rss_option",odbCon);
				odbDr = odbCmd.ExecuteReader();
				
				// Only the first row of rss_option is used; if there is none, the getters below
				// throw and the catch just logs it.
				odbDr.Read();
				// Columns are read by position, so the table must keep this order: 0 interval, 1
				// interval type, 2 max articles, 3 to 8 booleans, 9 a string. An Int32 value that
				// does not fit in Int16 throws OverflowException, which the catch below logs.
				ClassOptions.Interval = Convert.ToInt16(odbDr.GetInt32(0));
				ClassOptions.IntervalType = odbDr.GetString(1);

				ClassOptions.MaxArticles  = Convert.ToInt16(odbDr.GetInt32(2));
				ClassOptions.booConDelArticles = odbDr.GetBoolean(3);
				ClassOptions.booConDelAllArticles  = odbDr.GetBoolean(4);
				ClassOptions.booConDelAll = odbDr.GetBoolean(5);
				ClassOptions.booMark  = odbDr.GetBoolean(6);
					
				ClassOptions.booGoDirectToLink = odbDr.GetBoolean(7);
				ClassOptions.booAlwaysGoDirectToLink  = odbDr.GetBoolean(8);
	
				ClassOptions.strSystemTrayApp = odbDr.GetString(9);

				odbDr.Close();
				// Runs only after every ClassOptions value has been set, so a failure partway
				// through leaves the file as FnCreatePreferences wrote it.
				classWrite.FnUpdatePreferences(strMiscPathTemp + "\\preferences.xml"); 
				#endregion
			}
			catch(Exception e)
			{
				// A preferences failure is logged but never stops the import.
				Console.WriteLine(e.Message);
				if(odbDr != null && odbDr.IsClosed == false)
					odbDr.Close();
			}
			finally
			{
				odbDr = null;
				odbCmd = null;
			}
		}

		private void FnImportGroupChannels()
		{
			try
			{
				// FnInitDataSet builds the seven-column template used by FnWriteArticle: title,
				// link, date, description, author, source and category.
				FnInitDataSet();

				#region Store in odbDr
				// The left outer join gives every group at least one row, with the item columns
				// null when the group has no channels. Ordering by group id keeps each group's
				// rows together.
				odbCmd = new OleDbCommand(@"select * from rss_category left outer join rss_category_item on rss_category.rca_num_id=rss_category_item.rca_num_id order by rss_category.rca_num_id",odbCon);
				OleDbDataAdapter odbda = new OleDbDataAdapter(odbCmd);
				DataSet dst = new DataSet();
				// Filling a DataSet puts all rows in memory, so the loop can run further commands
				// on the same connection while iterating them.
				odbda.Fill(dst);
				#endregion
				for(int f=0; f<dst.Tables[0].Rows.Count; f++)
				{
					// Column 1 is the group name; the folder name is derived from it through
					// FnEncryptFileName.
					string strGroupPath = strGroupPathTemp + "\\" + ClassFileName.FnEncryptFileName(dst.Tables[0].Rows[f][1].ToString());
					// A group spans several rows, so its folder and summary.xml are created only
					// on its first row; later rows add channels to the same summary.
					if(!Directory.Exists(strGroupPath))
					{
						Directory.CreateDirectory(strGroupPath);
						classWrite.FnCreateSummary(strGroupPath + "\\" + "summary.xml");
					}
	
					#region Check and Write iFetch.xml
					// A null item id marks a group without channels: its folder and summary exist,
					// but nothing else is written.
					if(dst.Tables[0].Rows[f][2] != System.DBNull.Value)
					{
						try
						{
						// Column 4 also names the channel file below. Column 7 must be an int, or
						// the cast throws and this channel is skipped.
						classWrite.FnAddChannelToSummary(strGroupPath + "\\" + "summary.xml",dst.Tables[0].Rows[f][4].ToString(),
							dst.Tables[0].Rows[f][5].ToString(),
							(int) dst.Tables[0].Rows[f][7]);
						string strFileName = ClassFileName.FnEncryptFileName(dst.Tables[0].Rows[f][4].ToString());
						odbCmd= new OleDbCommand("select * from rss_master where rci_num_id="+dst.Tables[0].Rows[f][2] +"",odbCon);
						odbDr = odbCmd.ExecuteReader();
						// Stays -1 when no rss_master row matches, which skips article import for
						// this channel. Otherwise it holds the master id from column 0, used to
						// look up the channel's details.
						int intMasterId = -1;
						if(odbDr.Read())
						{
							intMasterId = odbDr.GetInt32(0);
							
							string[] strChannelElements = new string[4] {"","","",""};
							string[] strImageElement = new string[5] {"","","","",""};
							// Falls back to the current time when column 5 cannot be read as a
							// date, for example when it is null.
							object dateFetch;
							try{
								dateFetch = odbDr.GetDateTime(5);
							}
							catch
							{
								dateFetch = DateTime.Now;
							}
							
							// Only the first three channel elements are filled, from columns 2 to
							// 4; the fourth element and all image elements keep their initial
							// values.
							strChannelElements[0] = odbDr.GetString(2);
							strChannelElements[1] = odbDr.GetString(3);
							strChannelElements[2] = odbDr.GetString(4);

							classWrite.FnCreateiFetchChannelXml(strGroupPath + "\\" + strFileName + ".ifh",ref strChannelElements,ref strImageElement,dateFetch);
						}
						odbDr.Close();
						// The channel file was created above, so it can be loaded and appended to.
						// Articles arrive oldest first because the query orders by publication
						// date.
						if(intMasterId != -1)
						{
							xDoc = new XmlDocument();
							xDoc.Load(strGroupPath + "\\" + strFileName + ".ifh");
							#region Check and Write iFetch.xml
							odbCmd = new OleDbCommand("select * from rss_detail where rsm_num_id=" + intMasterId +" order by rsd_str_pubdate",odbCon);
							odbDr = odbCmd.ExecuteReader();
							while(odbDr.Read())
							{
								try
								{
									// NewRow gives a row with the template's columns without
									// adding it to the table, so dsItems never grows.
									DataRow dr = dsItems.Tables[0].NewRow();

									string strTitle = odbDr.GetString(2);

									#region Replace Control Characters

									char chrReplacement = (char ) 32;
									// The foreach walks the original string while strTitle is
									// reassigned, and each Replace swaps every occurrence of that
									// character. For example, a title "A\tB\n" becomes "A B " and
									// then "A B" after Trim.
									foreach(char chrCurrent in strTitle)
									{
										if(UnicodeCategory.Control == Char.GetUnicodeCategory(chrCurrent))
										{
											strTitle=strTitle.Replace(chrCurrent,chrReplacement);
										}
									}
									#endregion

									strTitle	= strTitle.Trim();
									strTitle	= ClassFileName.FnRemoveSingleCode(strTitle);
									dr[0] = strTitle;
           
									// Detail columns are mapped by position into the template: 4
									// to link, 6 to date, 3 to description, 5 to author, 8 to
									// source and 7 to category.
									dr[1]  = ClassFileName.FnRemoveSingleCode(odbDr.GetString(4));
									dr[2]= odbDr.GetDateTime(6);
									dr[3]  = odbDr.GetString(3);
									dr[4] = odbDr.GetString(5);
									dr[5] = odbDr.GetString(8);
									dr[6] = odbDr.GetString(7);
									
									// Flags are passed as characters: column 12 false gives read
									// '0' and column 9 false gives mark '0'; otherwise each stays
									// '1'.
									char chrRead = '1';
									char chrMark = '1';
									if(odbDr.GetBoolean(12) == false)
									{
										chrRead = '0';
									}
									if(odbDr.GetBoolean(9) ==false)
									{
										chrMark = '0';
									}
									classWrite.FnWriteArticle(xDoc,dr,chrRead,chrMark);
								}
								catch(Exception e)
								{
									// A bad article is logged and skipped; the rest of the channel
									// still imports.
									Console.WriteLine(e.Message);
								}
						
							}
							// The channel file is saved once, after all its articles are added.
							xDoc.Save(strGroupPath + "\\" + strFileName + ".ifh");
							xDoc = null;

							odbDr.Close();	
							odbDr = null;
							#endregion
						}
						}
						catch(Exception e)
						{
							// A failed channel is logged and skipped, and its reader is closed so
							// the next channel can query.
							Console.WriteLine(e.Message);
							if(odbDr != null && odbDr.IsClosed == false)
								odbDr.Close();
						}
					}
					#endregion

				
				}
				dst.Dispose();
				dst = null;
			}
			catch(Exception e)
			{
				// Any error outside the per-channel handlers lands here. No rethrows and aborts
				// the whole import; Yes goes on to the next section.
				DialogResult drAnswer = MessageBox.Show("Could not import channel groups and channels from the previous version. Do you want to continue importing rest of data ?", "i-Fetch",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
				if(drAnswer == DialogResult.No)
				{
					throw new Exception(e.Message);
				}
			}
			// Runs whether or not the section failed, so the next section must build its own
			// template.
			dsItems.Dispose();
			dsItems = null;
		}

		private void FnImportArchives()
		{
			DataSet dst;
			OleDbDataAdapter odbda;

			try
			{
				// The archive summary is created, then loaded and kept in xDoc for the whole loop,
				// and saved once after it.
				classWrite.FnCreateSummary(strArchivePathTemp + "\\" + "summary.xml");
				xDoc = new XmlDocument();
				xDoc.Load(strArchivePathTemp + "\\" + "summary.xml");	

				// The brief template has an extra Int32 column at index 0, so every article field
				// sits one index higher than in the channel import.
				FnInitDataSetBrief();
				dst = new DataSet();

				#region Store In odbDr
				odbCmd = new OleDbCommand(@"select * from rss_newsbin",odbCon);
				odbda = new OleDbDataAdapter(odbCmd);

				odbda.Fill(dst);
				#endregion
	
				#region Check and Write iFetch.xml
				for(int f=0; f<dst.Tables[0].Rows.Count; f++)
				{
					try
					{
						// Column 0 of rss_newsbin is the archive id and column 1 its name. The
						// file name comes from FnEncryptFileName of the raw name, while the
						// summary and the file itself get the name after FnRemoveSingleCode.
						string strArchivePath = strArchivePathTemp + "\\" + ClassFileName.FnEncryptFileName(dst.Tables[0].Rows[f][1].ToString());

						classWrite.FnAddArchiveToSummary(xDoc,ClassFileName.FnRemoveSingleCode(dst.Tables[0].Rows[f][1].ToString()));
						classWrite.FnCreateWatchArchiveXml(ClassFileName.FnRemoveSingleCode(dst.Tables[0].Rows[f][1].ToString()),strArchivePath + ".ifh");
						// rss_newsbin_detail links an archive id to article ids, so only details
						// present in both tables are returned.
						odbCmd = new OleDbCommand("select rss_detail.* from rss_newsbin_detail,rss_detail where rnb_num_id=" + dst.Tables[0].Rows[f][0]+" and rss_newsbin_detail.rsd_num_id=rss_detail.rsd_num_id",odbCon);
						odbDr = odbCmd.ExecuteReader();

						XmlDocument xDocTemp = new XmlDocument();

						// The archive file must already exist, which FnCreateWatchArchiveXml above
						// ensures for this iteration.
						xDocTemp.Load(strArchivePath + ".ifh");
	
						while(odbDr.Read())
						{
							try
							{
								DataRow dr = dsItems.Tables[0].NewRow();
								// The temporary id column is always set to 0 here.
								dr[0] = 0;

								string strTitle = odbDr.GetString(2);
								#region Replace Control Characters

								char chrReplacement = (char ) 32;
								foreach(char chrCurrent in strTitle)
								{
									if(UnicodeCategory.Control == Char.GetUnicodeCategory(chrCurrent))
									{
										strTitle=strTitle.Replace(chrCurrent,chrReplacement);
									}
								}
								#endregion

								strTitle	= strTitle.Trim();
								strTitle	= ClassFileName.FnRemoveSingleCode(strTitle);
								dr[1] = strTitle;

								dr[2]  = ClassFileName.FnRemoveSingleCode(odbDr.GetString(4));
								dr[3]= odbDr.GetDateTime(6);
								dr[4]  = odbDr.GetString(3);
								dr[5] = odbDr.GetString(5);
								dr[6] = odbDr.GetString(8);
								dr[7] = odbDr.GetString(7);
							
								classWrite.FnWriteArticleInArchive(xDocTemp,dr);
							}
							catch(Exception e)
							{
								Console.WriteLine(e.Message);
							}
						
						}
						odbDr.Close();
						xDocTemp.Save(strArchivePath + ".ifh");
					}
					catch(Exception e)
					{
						// A failed archive is logged and skipped; the other archives still import
						// and the summary is still saved.
						Console.WriteLine(e.Message);
						if(odbDr != null && odbDr.IsClosed == false)
							odbDr.Close();
					}
				

				}
				// The summary is saved after the loop, so it lists every archive whose entry was
				// added, even if that archive's articles failed afterwards.
				xDoc.Save(strArchivePathTemp + "\\" + "summary.xml");	
				#endregion
		
				dst.Dispose();
				dst = null;
				
			}
			catch(Exception e)
			{
				// Yes continues with watches; No aborts the whole import.
				DialogResult drAnswer = MessageBox.Show("Could not import archives from the previous version. Do you want to continue importing rest of data ?", "i-Fetch",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
				if(drAnswer == DialogResult.No)
				{
					throw new Exception(e.Message);
				}
				
			}
			if(dsItems != null)
				dsItems.Dispose();
			dsItems = null;
		}

		private void FnImportWatches()
		{
			try
			{
				// The watch summary is written to disk first, then loaded into xDocMain below.
				classWrite.FnCreateSummary(strWatchPathTemp + "\\" + "summary.xml");
				FnInitDataSetBrief();
				DataSet dst = new DataSet();

				#region Store In odbDr
				odbCmd = new OleDbCommand(@"select * from rss_watch",odbCon);
				OleDbDataAdapter odbda = new OleDbDataAdapter(odbCmd);
				odbda.Fill(dst);
				#endregion
	
				#region Check and Write iFetch.xml
				XmlDocument xDocMain = new XmlDocument();
				xDocMain.Load(strWatchPathTemp + "\\" + "summary.xml");

				for(int f=0; f<dst.Tables[0].Rows.Count; f++)
				{
					try
					{
						// Column 1 is the watch name and column 2 its comma-separated keyword
						// text. Columns 3, 4 and 5 are read as booleans that FnSearchWatch takes
						// as the title, description and all-keywords flags.
						string strWatchPath = strWatchPathTemp + "\\" + ClassFileName.FnEncryptFileName(dst.Tables[0].Rows[f][1].ToString()) + ".ifh";
					
						classWrite.FnAddWatchToSummary(xDocMain,ClassFileName.FnRemoveSingleCode(dst.Tables[0].Rows[f][1].ToString()),
							dst.Tables[0].Rows[f][2].ToString().Replace(',', '\''),
							Convert.ToBoolean(dst.Tables[0].Rows[f][3]),
							Convert.ToBoolean(dst.Tables[0].Rows[f][4]),
							Convert.ToBoolean(dst.Tables[0].Rows[f][5]));
						// The watch file must exist before FnSearchWatch loads it and appends the
						// matching articles.
						classWrite.FnCreateWatchArchiveXml(ClassFileName.FnRemoveSingleCode(dst.Tables[0].Rows[f][1].ToString()),strWatchPath);
						FnSearchWatch(dst.Tables[0].Rows[f][2].ToString(),
							Convert.ToBoolean(dst.Tables[0].Rows[f][3]),
							Convert.ToBoolean(dst.Tables[0].Rows[f][4]),
							Convert.ToBoolean(dst.Tables[0].Rows[f][5]),
							strWatchPath);
					}
					catch(Exception e)
					{
						// A failed watch is logged and skipped, though it may already have its
						// summary entry.
						Console.WriteLine(e.Message);
					}
				}
				// Saved once after all watches, holding an entry for each one that was added.
				xDocMain.Save(strWatchPathTemp + "\\" + "summary.xml");	
				xDocMain   = null;
				#endregion
	
				dst.Dispose();
				dst = null;
			}
			catch(Exception ex)
			{
				// No rethrows, which aborts before FnReplaceTempDir, so the live data stays
				// unchanged.
				DialogResult exResult = MessageBox.Show("Could not import watches from the previous version. Do you want to continue importing rest of data ?", "i-Fetch",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
				if(exResult == DialogResult.No)
				{
					throw new Exception(ex.Message);
				}
			}
		}

		/// <summary>
		/// Rebuilds a watch result by searching all stored articles with LIKE patterns and
		/// appending each match to the watch file. The keyword string is split on commas, and every
		/// non-empty keyword becomes a "%keyword%" pattern bound to a positional ? placeholder.
		/// </summary>
		private void FnSearchWatch(string strSearchString,bool booTitle,bool booDescription,bool booAllKeywords,string strWatchPath)
		{
			String strSQL = "";

			#region Search Arguments by ,

			char[] delimiterChar = {','};
			string strSql1 = "";
			string strSql2 = "";
			string strSql3 = "";
			string[] strSearch = null ;
			strSearch = strSearchString.Split(delimiterChar, StringSplitOptions.RemoveEmptyEntries) ;
			short intCount =0;
			string strOperator = "and";
			ArrayList alKeywords = new ArrayList();

			if(booAllKeywords == false)
			{
				// This operator joins the keyword tests within one column: or when any keyword may
				// match, and when all must.
				strOperator = " or ";
			}
			else
			{
				strOperator = " and ";
			}
			for (intCount =0 ; intCount <=strSearch.GetUpperBound(0) ; intCount ++)
			{
				if(strSearch[intCount] !="")
				{
					// Example: "rss,news" with all keywords gives the title clause "rsd_str_title
					// like ? and rsd_str_title like ? " and the patterns "%rss%" and "%news%".
					alKeywords.Add("%" + strSearch[intCount] + "%");
					if(intCount == strSearch.GetUpperBound(0))
					{
						strSql1 = strSql1 + "rsd_str_title like ? ";
						strSql2 = strSql2 + "rsd_str_description like ? ";
					}
					else
					{
						strSql1 = strSql1 + "rsd_str_title like ? " + strOperator;
						strSql2 = strSql2 + "rsd_str_description like ? " + strOperator;
					}
				}
			}
			#endregion
			string strJoiner = "or";
			// With both flags set, the title and description clauses are joined with or, so an
			// article matches if either column satisfies its clause.
			if((booTitle == true) && (booDescription != false))
			{
				// Only articles whose channel still exists in rss_master and whose delete flag is
				// 0 are taken, ordered by channel and then newest first.
				strSQL = "select rss_detail.* from rss_detail,rss_master where (" + strSql1 +" " + strJoiner + " " + strSql2 + ")"+strSql3 +"and rss_master.rsm_num_id=rss_detail.rsm_num_id and rsd_str_delflag=0 order by rss_detail.rsm_num_id,rsd_str_pubdate desc";
			}
			else if(booTitle)
			{
				strSQL ="select rss_detail.* from rss_detail,rss_master where (" + strSql1 +" )"+strSql3 +"and rss_master.rsm_num_id=rss_detail.rsm_num_id and rsd_str_delflag=0 order by rss_detail.rsm_num_id,rsd_str_pubdate desc";
			}
			else if(booDescription)
			{
				strSQL ="select rss_detail.* from rss_detail,rss_master where (" + strSql2 +" )"+strSql3 +"and rss_master.rsm_num_id=rss_detail.rsm_num_id and rsd_str_delflag=0 order by rss_detail.rsm_num_id,rsd_str_pubdate desc";
			}
			XmlDocument xDocTemp = new XmlDocument();

			xDocTemp.Load(strWatchPath);

			// OleDb binds ? placeholders by position, so parameters are added in clause order: all
			// title patterns first, then the same patterns again for the description clause.
			odbCmd = new  OleDbCommand(strSQL,odbCon);
			if(booTitle)
			{
				foreach(string strKeyword in alKeywords)
					odbCmd.Parameters.AddWithValue("?",strKeyword);
			}
			if(booDescription)
			{
				foreach(string strKeyword in alKeywords)
					odbCmd.Parameters.AddWithValue("?",strKeyword);
			}
			odbDr = odbCmd.ExecuteReader();
			while(odbDr.Read())
			{
				try
				{
					DataRow dr = dsItems.Tables[0].NewRow();
					// Same row layout as the archive import: temporary id 0, then title, link,
					// date, description, author, source and category.
					dr[0] = 0;

					string strTitle = odbDr.GetString(2);
					#region Replace Control Characters

					char chrReplacement = (char ) 32;
					foreach(char chrCurrent in strTitle)
					{
						if(UnicodeCategory.Control == Char.GetUnicodeCategory(chrCurrent))
						{
							strTitle=strTitle.Replace(chrCurrent,chrReplacement);
						}
					}
					#endregion

					strTitle	= strTitle.Trim();
					strTitle	= ClassFileName.FnRemoveSingleCode(strTitle);
					dr[1] = strTitle;

					dr[2]  = ClassFileName.FnRemoveSingleCode(odbDr.GetString(4));
					dr[3]= odbDr.GetDateTime(6);
					dr[4]  = odbDr.GetString(3);
					dr[5] = odbDr.GetString(5);
					dr[6] = odbDr.GetString(8);
					dr[7] = odbDr.GetString(7);
					
					classWrite.FnWriteArticleInArchive(xDocTemp,dr);
				}
				catch(Exception e)
				{
					Console.WriteLine(e.Message);
				}
						
			}
			// The file is saved once, after all matching articles are appended.
			odbDr.Close();
			xDocTemp.Save(strWatchPath);	
			xDocTemp = null;
		}

		#endregion

		/// <summary>
		/// Swaps the new store in. The live folder is first moved into the temporary tree, because
		/// Directory.Move fails when the destination exists. Then the temporary version folder is
		/// moved into its place, or the live folder is moved back when that fails, and the rest of
		/// the temporary tree, holding the old data, is removed.
		/// </summary>
		private void FnReplaceTempDir()
		{
			try
			{
				string strOldPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Evbetix\\Temp\\Old";
				Directory.Move(ClassInit.strLocalPath,strOldPath);
				try
				{
					Directory.Move(strLocalPathTemp,ClassInit.strLocalPath);
				}
				catch
				{
					Directory.Move(strOldPath,ClassInit.strLocalPath);
					throw;
				}
				Directory.Delete(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Evbetix\\Temp",true);
			}
			catch
			{
				// Any failure in these three steps surfaces as one generic exception, which marks
				// the import as failed.
				throw new Exception("Could not replace the data !");
			}
		}

		/// <summary>
		/// Template for channel articles; the channel loop assigns its columns by index, so the
		/// column order here must match that loop.
		/// </summary>
		private void FnInitDataSet()
		{
			DataTable dt = new DataTable("xml_items");

			#region Create DataColumns

			DataColumn dcTitle = new DataColumn("rsd_str_title",System.Type.GetType("System.String"));
			DataColumn dcLink = new DataColumn("rsd_str_link",System.Type.GetType("System.String"));
			DataColumn dcDate = new DataColumn("rsd_str_pubdate",System.Type.GetType("System.DateTime"));
			DataColumn dcDescription = new DataColumn("rsd_str_description",System.Type.GetType("System.String"));
			DataColumn dcAuthor = new DataColumn("rsd_str_author",System.Type.GetType("System.String"));
			DataColumn dcSource = new DataColumn("rsd_str_source",System.Type.GetType("System.String"));
			DataColumn dcCategory = new DataColumn("rsd_str_category",System.Type.GetType("System.String"));

			dt.Columns.Add(dcTitle);
			dt.Columns.Add(dcLink);
			dt.Columns.Add(dcDate);
			dt.Columns.Add(dcDescription);
			dt.Columns.Add(dcAuthor);
			dt.Columns.Add(dcSource);
			dt.Columns.Add(dcCategory);
			#endregion

			dsItems = new DataSet();
			dsItems.Tables.Add(dt);
		}

		/// <summary>
		/// Same as FnInitDataSet with an Int32 column in front, used for archive and watch articles
		/// written through FnWriteArticleInArchive.
		/// </summary>
		private void FnInitDataSetBrief()
		{
			DataTable dt = new DataTable("xml_items");

			#region Create DataColumns

			DataColumn dcID = new DataColumn("rsd_num_temp",System.Type.GetType("System.Int32"));
			DataColumn dcTitle = new DataColumn("rsd_str_title",System.Type.GetType("System.String"));
			DataColumn dcLink = new DataColumn("rsd_str_link",System.Type.GetType("System.String"));
			DataColumn dcDate = new DataColumn("rsd_str_pubdate",System.Type.GetType("System.DateTime"));
			DataColumn dcDescription = new DataColumn("rsd_str_description",System.Type.GetType("System.String"));
			DataColumn dcAuthor = new DataColumn("rsd_str_author",System.Type.GetType("System.String"));
			DataColumn dcSource = new DataColumn("rsd_str_source",System.Type.GetType("System.String"));
			DataColumn dcCategory = new DataColumn("rsd_str_category",System.Type.GetType("System.String"));
			
			dt.Columns.Add(dcID);
			dt.Columns.Add(dcTitle);
			dt.Columns.Add(dcLink);
			dt.Columns.Add(dcDate);
			dt.Columns.Add(dcDescription);
			dt.Columns.Add(dcAuthor);
			dt.Columns.Add(dcSource);
			dt.Columns.Add(dcCategory);
			#endregion

			dsItems = new DataSet();
			dsItems.Tables.Add(dt);
		}

		private void timerInit_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			// Disabled first so the handler runs only once; the whole import then completes inside
			// this single tick.
			timerInit.Enabled = false;
			try
			{

				FnImportDataBase();
			}
			catch
			{
				booSuccess = false;
				// A failed import throws away everything written to the temporary tree, if it was made.
				if(Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Evbetix\\Temp"))
					Directory.Delete(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Evbetix\\Temp",true);
			}
			finally
			{
				// The connection is closed and released only if it is still open. The form closes
				// in every case, and the caller can then read booSuccess.
				if(odbCon.State == System.Data.ConnectionState.Open)
				{
					odbCon.Close();
					odbCon.Dispose();
					odbCon = null;
				}
				this.Close();
			}
		}
	}
}
