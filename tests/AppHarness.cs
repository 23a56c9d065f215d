using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using i_Fetch;
using Xunit;

namespace iFetch.Tests
{
    /// <summary>
    /// Runs the program as ClassInit.Main joins it (FnCheckRegistry, StartMainGui: data folders, FormMain, the trial check,
    /// log and preferences, Application.Run), minus the splash, on the data root the test made with
    /// TestData.NewRoot; the body runs on the UI thread once the main window is up, then the window is closed
    /// (without FnExitApplication, whose Environment.Exit would end the test host).
    /// Modal dialogs the body opens are handed, in order, to the answers queued with Answer.
    /// </summary>
    public static class AppHarness
    {
        public const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        private static readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        private static readonly HashSet<Form> answered = new HashSet<Form>();

        public static void Run(Action<FormMain> body)
        {
            Exception error = null;
            answers.Clear();
            answered.Clear();
            Thread ui = new Thread(() =>
            {
                ClassInit init = new ClassInit();
                TestData.Point(TestData.Root);
                Call(init, "FnCheckRegistry");
                System.Windows.Forms.Timer start = new System.Windows.Forms.Timer { Interval = 100 };
                System.Windows.Forms.Timer dialogs = new System.Windows.Forms.Timer { Interval = 100 };
                start.Tick += delegate
                {
                    FormMain main = Application.OpenForms.OfType<FormMain>().FirstOrDefault(f => f.Visible);
                    if (main == null)
                        return;
                    start.Stop();
                    try { body(main); }
                    catch (Exception ex) { error = ex; }
                    // an update still running would write on after the window closed, over what the test reads and into the next test
                    for (DateTime end = DateTime.Now.AddSeconds(20); DateTime.Now < end && !new[] { "thAutoUpdate", "thForceUpdate" }.All(t =>
                        (((Thread)Field(main, t)).ThreadState & (ThreadState.Stopped | ThreadState.Unstarted)) != 0); Thread.Sleep(20))
                        Application.DoEvents();
                    dialogs.Stop();
                    // FnExitApplication ends with Environment.Exit, which would end the test host too
                    main.Closing -= (System.ComponentModel.CancelEventHandler)Delegate.CreateDelegate(
                        typeof(System.ComponentModel.CancelEventHandler), main, "FormMain_Closing");
                    main.Close();
                };
                dialogs.Tick += delegate
                {
                    answered.RemoveWhere(f => !f.Visible);  // a dialog form may be shown again
                    Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && !answered.Contains(f));
                    if (modal == null || answers.Count == 0)
                        return;
                    answered.Add(modal);
                    Action<Form> answer = answers.Dequeue();
                    // answered later, so that this Tick returns: Mono's timer does not tick again while a handler runs
                    modal.BeginInvoke((MethodInvoker)delegate
                    {
                        try { answer(modal); }
                        catch (Exception ex) { error = error ?? ex; modal.Close(); }
                    });
                };
                start.Start();
                dialogs.Start();
                init.StartMainGui();
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            Assert.True(ui.Join(120000), "UI thread hung");
            if (error != null)
                throw new Exception("UI thread failed", error);
        }

        /// <summary>Queues the answer to the next modal dialog (a form of the app or a message box).</summary>
        public static void Answer(Action<Form> answer)
        {
            answers.Enqueue(answer);
        }

        /// <summary>Answers a message box by its button (e.g. DialogResult.Yes) and keeps its text.</summary>
        public static void AnswerMessage(DialogResult result, List<string> texts = null)
        {
            Answer(f =>
            {
                FieldInfo text = f.GetType().GetField("msgbox_text", Any);  // Mono's message box draws its text
                if (texts != null)
                    texts.Add((text != null ? text.GetValue(f) + " " : "") + f.Text);
                f.DialogResult = result;
            });
        }

        /// <summary>Runs a command of a command bar of the main window (field name) by its id, as a click does.</summary>
        public static void Execute(FormMain main, string barField, int id)
        {
            XtremeCommandBars.CommandBarControl control = Find(main, barField, id);
            Assert.True(control != null, "no control with id " + id + " on " + barField);
            control.Execute();
        }

        public static XtremeCommandBars.CommandBarControl Find(FormMain main, string barField, int id)
        {
            object ocx = ((AxXtremeCommandBars.AxCommandBars)Field(main, barField)).GetOcx();
            foreach (XtremeCommandBars.CommandBar bar in (System.Collections.IEnumerable)Field(ocx, "bars"))
            {
                XtremeCommandBars.CommandBarControl c = Find(bar.Controls, id);
                if (c != null)
                    return c;
            }
            return null;
        }

        private static XtremeCommandBars.CommandBarControl Find(XtremeCommandBars.CommandBarControls controls, int id)
        {
            foreach (XtremeCommandBars.CommandBarControl c in (System.Collections.IEnumerable)Field(controls, "List"))
            {
                if (c.Id == id)
                    return c;
                XtremeCommandBars.CommandBarPopup popup = c as XtremeCommandBars.CommandBarPopup;
                XtremeCommandBars.CommandBarControl inner = popup == null ? null : Find(popup.CommandBar.Controls, id);
                if (inner != null)
                    return inner;
            }
            return null;
        }

        public static object Field(object o, string name)
        {
            return o.GetType().GetField(name, Any).GetValue(o);
        }

        public static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, Any).Invoke(o, args);
        }
    }
}
