/*
 * Enforces a 61-day trial period using two subkeys under HKEY_LOCAL_MACHINE. One subkey holds a
 * "CheckPos" marker set to "200", and the other holds the start date as ASCII bytes in "WinPos".
 * FnRegistryRead recreates any missing key or value and reports the change through ClassSendMail.
 * It then returns the whole days left, or -1. The constructor fixes bt to today's date, and every
 * key created or repaired gets that date, which restarts the window. Opening keys for writing
 * needs write access to that hive.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

namespace i_Fetch
{
    public class ClassRegistry
    {
        const string strInstall = @"Software\EvbeTix\i-Fetch (Beta)";
        const string strRegPath = @"Software\Valberex\Information Management";
        // date of install
        DateTime dtToday;

        byte[] bt = null;
        ASCIIEncoding ae = new ASCIIEncoding();

        public ClassRegistry()
        {
            this.dtToday = System.DateTime.Now.Date;
            // DateTime.ToString and Convert.ToDateTime both use the current culture, so the stored
            // text is parsed in the same format it was written.
            bt = ae.GetBytes(dtToday.ToString());
        }

        public int FnRegistryRead()
        {
            RegistryKey InstallPath = Registry.LocalMachine.OpenSubKey(strInstall, true);
            RegistryKey RegPath = Registry.LocalMachine.OpenSubKey(strRegPath, true);

            //if no key exists
            if (InstallPath == null && RegPath == null)
            {
                // When neither key exists, a notice is sent and both keys are created. The install
                // key is reopened so the marker check below can read it.
                FnCallEvbeTix();

                FnCreateInstallKey();
                FnCreateRegPathKey();
                InstallPath = Registry.LocalMachine.OpenSubKey(strInstall, true);
            }
            else if (InstallPath == null)
            {
                FnCallEvbeTix();
                FnCreateInstallKey();
                InstallPath = Registry.LocalMachine.OpenSubKey(strInstall, true);
            }
            else if (RegPath == null)
            {
                // The marker already being "200" means setup ran before, so a missing date key
                // counts as a change and triggers a notice. In both branches the date key is
                // recreated with today's date.
                if (InstallPath.GetValue("CheckPos").ToString() == "200")
                {
                    FnCallEvbeTix();
                    FnCreateRegPathKey();
                }
                else
                {
                    FnCreateRegPathKey();
                }
            }

            try
            {
                // A missing marker makes reading it throw, so the catch sends a notice and writes
                // the marker.
                if (InstallPath.GetValue("CheckPos").ToString() != "200")
                {
                    InstallPath = Registry.LocalMachine.OpenSubKey(strInstall, true);
                    InstallPath.SetValue("CheckPos", "200");
                }
            }
            catch
            {
                FnCallEvbeTix();
                InstallPath = Registry.LocalMachine.OpenSubKey(strInstall, true);
                InstallPath.SetValue("CheckPos", "200");
            }

            DateTime dt = new DateTime();
            string sDate = null;

            //read from key in the registry
            RegPath = Registry.LocalMachine.OpenSubKey(strRegPath, true);
            byte[] m;

            try
            {
                // If WinPos is missing, not a byte array, or not a parsable date, a notice is sent
                // and today's date is written back, which restarts the window.
                m = (byte[])RegPath.GetValue("WinPos");
                sDate = ae.GetString(m);
                dt = Convert.ToDateTime(sDate).Date;
            }
            catch
            {
                FnCallEvbeTix();
                RegPath.SetValue("WinPos", bt);
                m = (byte[])RegPath.GetValue("WinPos");
                sDate = ae.GetString(m);
                dt = Convert.ToDateTime(sDate).Date;
            }

            // check after x days
            try
            {
                if (this.FnValidate(dt))
                {
                    RegPath.Close();
                    InstallPath.Close();
                    // For example, if the start date is 10 days ago and it is now 08:00, the span
                    // is 50 days 16 hours, so Days gives 50. On the 60th day after the start date,
                    // this returns 0.
                    TimeSpan ts = (dt.AddDays(61)) - (System.DateTime.Now);
                    return ts.Days;
                }
                else
                {
                    RegPath.Close();
                    InstallPath.Close();
                    return -1;
                }
            }
            catch
            {
                RegPath.Close();
                InstallPath.Close();
                return -1;
            }
        }

        private void FnCreateInstallKey()
        {
            try
            {
                RegistryKey InstallPath = Registry.LocalMachine.CreateSubKey(strInstall);
                InstallPath.OpenSubKey(strInstall, true);
                // The value is written through the key returned by CreateSubKey. Any failure is
                // swallowed, so later reads fall into their catch blocks instead.
                InstallPath.SetValue("CheckPos", "200");
                InstallPath.Close();
            }
            catch 
            {
            }
        }

        private void FnCreateRegPathKey()
        {
            try
            {
                RegistryKey RegPath = Registry.LocalMachine.CreateSubKey(strRegPath);
                RegPath.OpenSubKey(strRegPath, true);
                //set the current datetime value
                RegPath.SetValue("WinPos", bt);
                RegPath.Close();
            }
            catch
            {
            }
        }

        // Validate registry registration date
        private bool FnValidate(DateTime dtInstall)
        {
            // The start date is at midnight, so the trial ends on the 61st day after it. That day,
            // and any later one, returns false.
            if (dtInstall.AddDays(61) <= System.DateTime.Now.Date)
            {
                return false;
            }
            return true;
        }

        private void FnCallEvbeTix()
        {
            try
            {
                // The message carries the machine and user names in a "sub=…&logfile=…" form and
                // goes only to ClassSendMail's constructor. Errors are written to the console and
                // never reach FnRegistryRead.
                string strsub = "i-Fetch: Settings Changed on Machine: " + Environment.MachineName + ", UserName: " + Environment.UserName;
                string logfile = "User " + Environment.UserName + " has changed the registry settings.";
                string strSendText = "sub= " + strsub + "&logfile= " + logfile;

                ClassSendMail call = new ClassSendMail(strSendText);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
    }
}
