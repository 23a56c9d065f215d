// Base of the managed stand-ins for the ActiveX controls (command bars, report control, task panel,
// popup control, image manager, web browser). It keeps the event sinks that AxHost's
// ConnectionPointCookie hands over and raises events by calling them on the control's own thread;
// an exception thrown by the app's handler is written to the console, as the COM host did.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace StandIns
{
    public class StandInControl : UserControl
    {
        private readonly List<object> sinks = new List<object>();

        public void Advise(object sink)
        {
            sinks.Add(sink);
        }

        public void Unadvise(object sink)
        {
            sinks.Remove(sink);
        }

        /// <summary>Calls each sink of type T; handler exceptions are written to the console.</summary>
        protected void Raise<T>(Action<T> call) where T : class
        {
            OnUI(delegate
            {
                foreach (object s in sinks.ToArray())
                {
                    T sink = s as T;
                    if (sink == null)
                        continue;
                    try
                    {
                        call(sink);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex);
                    }
                }
            });
        }

        /// <summary>Runs the action on this control's thread (worker threads call the stand-ins).</summary>
        public void OnUI(MethodInvoker action)
        {
            if (IsHandleCreated && InvokeRequired)
                Invoke(action);
            else
                action();
        }
    }
}
