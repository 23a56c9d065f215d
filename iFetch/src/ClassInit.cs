/*
 * Starts the application as a Windows Forms ApplicationContext. The constructor fills the static
 * paths that other classes read, then Main sets the evaluation value, shows the splash and hands
 * off to StartMainGui. StartMainGui creates the data folders, importing samples on first run, and
 * builds the main form. It then either quits or logs, prepares preferences, closes the splash and
 * runs the message loop.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.IO;


namespace i_Fetch
{
	public class ClassInit : ApplicationContext
	{
		//60 days beta testing
		public const int intBetaDays=60;
		public static int intEvalValue=-1;
		public static string strEvalDays="";

		private FormMain frmMain;

		//data paths
		public static string strLocalPath;
		public static string strGroupPath;
		public static string strArchivePath;
		public static string strWatchPath;
		public static string strMiscPath;
		public static string strPreferencePath;
		public static string strLogFilePath;
		public static string strArticleLogFilePath;
		
		public ClassInit()
		{				
			// All data lives under a fixed subfolder of the user's local application data;
			// preferences and both logs go in Misc.
			strLocalPath=Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)+"\\Evbetix\\i-Fetch\\1.0";
			strGroupPath=strLocalPath+"\\Groups";
			strArchivePath=strLocalPath+"\\Archives";
			strWatchPath=strLocalPath+"\\Watches";
			strMiscPath=strLocalPath+"\\Misc";
			strPreferencePath=strMiscPath+"\\preferences.xml";
			strLogFilePath=strMiscPath+"\\i-fetch_log.txt";
			strArticleLogFilePath=strMiscPath+"\\articleLog.txt";
		
		}
		

		/// <summary>
		/// Windows Forms and the COM-based mshtml library need a single-threaded apartment on the
		/// UI thread.
		/// </summary>
		[STAThread]
		public static void Main()
		{
			ClassInit classInit=new ClassInit();
			classInit.FnCheckRegistry();
			//show splash
			ClassSplash.Show();
			//start main gui
			classInit.StartMainGui();

		}

		public void StartMainGui()
		{
			FnCreateLocalFolders();
			MainForm=frmMain=new FormMain();
			// FnCheckRegistry sets intEvalValue to intBetaDays, so with 60 the check passes. A
			// value outside 1 to 60 disposes the context after three seconds without running the
			// form.
			if(intEvalValue<1 || intEvalValue >intBetaDays)
			{
				Thread.Sleep(3000);
				Dispose();
				return;
			}
			//close splash
			Thread.Sleep(1000);
			FnSetInitiation();
			ClassSplash.Close();
			Application.Run(frmMain);
		}

		/// <summary>
		/// Runs only after FnCreateLocalFolders has made Misc. Preferences are created if missing
		/// before they are read.
		/// </summary>
		private void FnSetInitiation()
		{
			FnWriteinLog();
			FnCreatePreferences();
			FnReadPreferences();
		}

		private void FnCreatePreferences()
		{
				
			if(!File.Exists(strPreferencePath))
			{
				ClassWriteXml classWriteXml=new ClassWriteXml();
				try
				{
					classWriteXml.FnCreatePreferences(strPreferencePath);
				}
				catch(Exception Exc)
				{
					Console.WriteLine(Exc.Message);
				}
				finally
				{
					classWriteXml=null;
				}
			}
			
		}

		private void FnReadPreferences()
		{

			ClassReadXml classReadXml=new ClassReadXml();
			try
			{
				classReadXml.FnReadPreferences(strPreferencePath);
			}
			catch(Exception Exc)
			{
				Console.WriteLine(Exc.Message);
			}
			finally
			{
				classReadXml=null;
			}
		}

		private void FnCheckRegistry()
		{
				intEvalValue=intBetaDays;
		}

		private void FnCreateLocalFolders()
		{
			bool booFirstRun=false;
			try
			{

				// First run is judged before any folder is made, because creating Groups also
				// creates the root folder.
				if(!Directory.Exists(strLocalPath))
				{
					booFirstRun=true;
				}
				if(!Directory.Exists(strGroupPath))
				{
					Directory.CreateDirectory(strGroupPath);
				}

				if(!Directory.Exists(strArchivePath))
				{
					Directory.CreateDirectory(strArchivePath);
				}

				if(!Directory.Exists(strWatchPath))
				{
					Directory.CreateDirectory(strWatchPath);
				}

				if(!Directory.Exists(strMiscPath))
				{
					Directory.CreateDirectory(strMiscPath);
				}

				// The sample import must follow the creation of Groups, since ClassImportSamples
				// writes group folders beneath it.
				if(booFirstRun)
				{
					new ClassImportSamples();
				}
				

			}
			catch
			{
				Console.WriteLine("Could not create the data folders");
				Dispose();
			}
		}

		private void FnWriteinLog()
		{
			try
			{
				ClassLog classLog;
				classLog=new ClassLog();
				classLog.FnWriteAppStart();
				//init Log
				classLog.FnInitLogFile();
				classLog=null;
			}	
			catch(Exception Exc)
			{
				Console.WriteLine(Exc.Message);
			}



		}
	}
}
