/*
 * Keeps two text logs. The first is a session log that records application start and close times,
 * and it is handed off and deleted once it is at least ten days old. The second is an article log,
 * written as a fixed-width table. FnWriteAppStart must run before FnWriteAppClose: the start call
 * leaves an unfinished "Application Close : " line, which the close call completes with a
 * timestamp. FnInitLogFile truncates the article log and writes its header; FnPrepareArticleLog
 * then appends one row per entry. Almost every failure is printed to the console and not passed
 * on.
 */
namespace i_Fetch
{
    using System;
    using System.IO;
    using System.Text;
    using System.Collections;

    public class ClassLog
    {
        private string strPath, strText;

        //ctor
        public ClassLog()
        {
            // The log path comes from shared settings, and only the misc directory is created
            // here; the log file itself is created later, in FnWriteAppStart.
            this.strPath = ClassInit.strLogFilePath;

            try
            {
                if (!Directory.Exists(ClassInit.strMiscPath))
                {
                    Directory.CreateDirectory(ClassInit.strMiscPath);
                }
            } 
            catch(Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// Reads the first line as the file's creation date. Once that date plus ten days has been
        /// reached, it passes the remaining text on and deletes the file. For example, a file
        /// created on day 1 qualifies from day 11 onward. If the file is empty, ReadLine returns
        /// null, Trim throws, and the exception is printed, so the file is kept.
        /// </summary>
        private void FnReadFile()
        {
            bool bFileDeleted = false;

            if(File.Exists(this.strPath))
            {
                FileStream fs = null;
                StreamReader sr = null;
                try
                {
                    fs = new FileStream(this.strPath, FileMode.Open, FileAccess.Read);
                    sr = new StreamReader(fs);
                    string line = sr.ReadLine().Trim();

                    DateTime dtFileCreationDate;
                    DateTime dtToday;

                    dtFileCreationDate = Convert.ToDateTime(line).Date;
                    dtFileCreationDate = dtFileCreationDate.AddDays(10);
                    dtFileCreationDate = dtFileCreationDate.Date;

                    dtToday = DateTime.Now.Date;

                    if(dtFileCreationDate <= dtToday.Date)
                    {
                        this.strText = sr.ReadToEnd().ToString();

                        this.FnCallEvbetix();
                        bFileDeleted = true;
                    }

                    sr.Close();
                    fs.Close();
                }
                catch(Exception e)
                {
                    Console.WriteLine(e.Message);
                }
                finally
                {
                    if (fs != null)
                        fs.Close();
                    sr = null;
                    fs = null;
                }

                // The delete runs only after the streams are closed, so the file is no longer held
                // open. An exception here is not caught in this method.
                if(bFileDeleted)
                {
                    File.Delete(this.strPath);
                }
            }
        }

        private void FnCallEvbetix()
        {
            try
            {
                // The two parts are joined in a key=value form with an ampersand, as in "sub=
                // ...&logfile= ...", and passed to ClassSendMail in its constructor.
                string strSub = "Log file from machine : " + Environment.MachineName + " from UserName : " + Environment.UserName;
                string strMsg = this.strText;
                string strSendText = "sub= " + strSub + "&logfile= " + strMsg;

                ClassSendMail classSendMail = new ClassSendMail(strSendText);
            }
            catch(Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        public void FnWriteAppStart()
        {
            try
            {
                // If FnReadFile deleted the file, the code below starts a fresh one, so the
                // session log begins again after each handoff.
                this.FnReadFile();
            }
            catch
            {
            //  protecting from blank file exception in FnReadFile .    
            }

            FileStream fs = null;
            StreamWriter sw = null;

            try
            {
                bool bFileCreated;
                
                if(!File.Exists(this.strPath))
                {
                    // A new file gets the current time as its first line, which is the creation
                    // date that FnReadFile later parses.
                    fs = new FileStream(this.strPath, FileMode.OpenOrCreate, FileAccess.Write);
                    bFileCreated = true;
                }
                else
                {
                    fs = new FileStream(this.strPath, FileMode.Append, FileAccess.Write);
                    bFileCreated = false;
                }

                // Both the start and close writers use Encoding.Unicode, so all text appended to
                // this file shares one encoding.
                sw = new StreamWriter(fs, Encoding.Unicode);
                if(bFileCreated)
                {
                    sw.WriteLine(DateTime.Now.ToString());
                }   

                sw.WriteLine("");
                sw.WriteLine("--------------------------------------------");
                sw.WriteLine("Application Start : " + DateTime.Now.ToString());
                // Write, not WriteLine, leaves the line open for FnWriteAppClose. The next start's
                // blank WriteLine then ends the line.
                sw.Write("Application Close : ");

                sw.Flush();
                sw.Close();
                fs.Close();
            }
            catch(Exception e)
            {
                Console.WriteLine(e.Message);
            }
            finally 
            {
                sw = null;
                fs = null ;     
            }
        }

        public void FnWriteAppClose()
        {
            FileStream fs = null;
            StreamWriter sw = null;

            try
            {
                fs = new FileStream(this.strPath, FileMode.Append, FileAccess.Write);
                sw = new StreamWriter(fs, Encoding.Unicode);

                // No newline is written, so the timestamp completes the pending "Application Close
                // : " line.
                sw.Write(DateTime.Now.ToString());

                sw.Flush();
                sw.Close();
                fs.Close();
            }
            catch(Exception e)
            {
                Console.WriteLine(e.Message);
            }
            finally
            {
                sw = null;
                fs = null;
            }
        }

        public void FnInitLogFile()
        {
            FileStream fs = null;
            StreamWriter sw = null;

            try
            {
                // FileMode.Create empties any earlier article log, so this runs before rows are
                // appended.
                fs = new FileStream(ClassInit.strArticleLogFilePath, FileMode.Create, FileAccess.Write);
                sw = new StreamWriter(fs);

                sw.WriteLine("Channel Group Name          Channel Name                            Status                   TimeStamp");
                sw.WriteLine("------------------          ------------                            ------                   ---------");

                sw.Flush();
                sw.Close();
                fs.Close();
            }
            catch(Exception e)
            {
                Console.WriteLine(e.Message);
            }
            finally
            {
                sw = null;
                fs = null;
            }
        }

        public void FnPrepareArticleLog(ArrayList arrListLog)
        {
            FileStream fs = null;
            StreamWriter sw = null;

            try
            {
                fs = new FileStream(ClassInit.strArticleLogFilePath, FileMode.Append, FileAccess.Write);
                sw = new StreamWriter(fs);

                for(int i=0; i < arrListLog.Count; i++)
                {
                    ClassArticlesLog iLog = (ClassArticlesLog) arrListLog[i];
                    // The pad widths 28, 40 and 25 match the header columns. PadRight never
                    // truncates, so a longer value pushes the later columns to the right.
                    sw.WriteLine(iLog.GroupName.PadRight(28) + iLog.ChannelName.PadRight(40) + iLog.Articles.PadRight(25) + iLog.UpdationTime.ToString());
                }

                sw.Flush();
                sw.Close();
                fs.Close();
            }
            catch(Exception e)
            {
                Console.WriteLine(e.Message);
            }
            finally
            {
                sw = null;
                fs = null;
            }
        }
    }
}
