/*
 * Runs a splash form on its own STA background thread with its own message loop, so it keeps
 * painting while the main thread starts up. Show starts that thread once and waits until the
 * form's window exists. Close marshals the form's Close onto the splash thread through Invoke,
 * then clears both static fields so that Show can run again.
 */
using System;
using System.Windows.Forms;
using System.Threading;


namespace i_Fetch
{
    public class ClassSplash
    {

        private static FormSplash frmSplash = null;
        private static Thread MySplashThread = null;
        public static void ShowThread()
        {
            try
            {
                frmSplash = new FormSplash(true);
                Application.Run(frmSplash);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                Application.Exit();
            }
        }
        public static void Show()
        {
            if (MySplashThread != null)
            {
                return;
            }
            try
            {
                MySplashThread = new Thread(new ThreadStart(ShowThread));
                MySplashThread.IsBackground = true;
                MySplashThread.ApartmentState = ApartmentState.STA;
                MySplashThread.Start();
                // Close invokes on the splash, so its window must exist first
                while (frmSplash == null || (!frmSplash.IsHandleCreated && MySplashThread.IsAlive))
                {
                    // TimeSpan(100) is 100 ticks, or 10 microseconds, so this polls almost
                    // continuously; the loop also ends if the splash thread has died.
                    Thread.Sleep(new TimeSpan(100));
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
        }

        public static void Close()
        {
            if (MySplashThread == null)
            {
                return;
            }
            if (frmSplash == null)
            {
                return;
            }
            try
            {
                frmSplash.Invoke(new MethodInvoker(frmSplash.Close));
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            // Both fields are cleared even when Invoke failed, so a later Show starts a fresh
            // thread.
            MySplashThread = null;
            frmSplash = null;
        }

    }
}
