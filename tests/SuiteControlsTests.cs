/*
 * Exercises FormMain's left task panel and new-article popup against real Suite controls, each
 * hosted alone on a throwaway form. RunWith builds that form on its own STA thread and creates a
 * FormMain without running its constructor. It places the control in the named FormMain field and
 * runs the test body once the form is shown, then carries any failure back to the test thread.
 * Each test calls the FormMain method under test from a worker thread, while Wait keeps the UI
 * thread pumping messages until the worker ends. Call and Mouse reach non-public members by
 * reflection.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using AxXtremeSuiteControls;
using i_Fetch;
using XtremeSuiteControls;
using Xunit;

namespace iFetch.Tests
{
    // The left task panel and the new-article popup, driven by FormMain's own methods on a FormMain whose
    // constructor has not run (only the Suite fields are set); run under Xvfb.
    public class SuiteControlsTests
    {
        /// <summary>
        /// Instance members of any visibility; static methods are not found with these flags.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        private static object Call(object o, string method, params object[] args)
        {
            // Looks the method up by name alone, so the name must be unique among the instance
            // methods of the object's runtime type.
            return o.GetType().GetMethod(method, Any).Invoke(o, args);
        }

        private static void Mouse(Control c, string handler, MouseButtons button, Point p)
        {
            // Calls the protected mouse handler directly with a click count of 1 and no wheel
            // delta, so no real input or window manager is needed.
            Call(c, handler, new MouseEventArgs(button, 1, p.X, p.Y, 0));
        }

        /// <summary>Hosts a new control on a shown form, hands it to a bare FormMain as field and runs body on the UI thread.</summary>
        private static void RunWith<T>(string field, Action<FormMain, T> body) where T : Control, ISupportInitialize, new()
        {
            // Assertions in the body throw on the UI thread; the exception is kept here and
            // rethrown after Join, so xunit reports it.
            Exception error = null;
            Thread ui = new Thread(() =>
            {
                Form host = new Form();
                // BeginInit and EndInit bracket adding the control to its form, in the order
                // designer code uses for hosted controls.
                T control = new T();
                ((ISupportInitialize)control).BeginInit();
                control.Dock = DockStyle.Fill;
                host.Controls.Add(control);
                ((ISupportInitialize)control).EndInit();
                // The constructor is skipped, so FormMain has none of its own controls; only the
                // one field set below exists.
                FormMain main = (FormMain)FormatterServices.GetUninitializedObject(typeof(FormMain));
                // Keeps the component finalizer from ever running on an object whose constructor
                // never ran.
                GC.SuppressFinalize(main);
                typeof(FormMain).GetField(field, Any).SetValue(main, control);
                // The body waits for Shown so the control is visible and laid out before
                // hit-testing or popups. Closing the form ends Application.Run, and the thread
                // then exits.
                host.Shown += delegate
                {
                    try { body(main, control); }
                    catch (Exception ex) { error = ex; }
                    host.Close();
                };
                Application.Run(host);
            });
            // Windows Forms and the hosted controls need a single-threaded apartment.
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            // Gives the whole body sixty seconds before the test fails as hung.
            Assert.True(ui.Join(60000), "UI thread hung");
            if (error != null)
                throw new Exception("UI thread failed", error);
        }

        /// <summary>
        /// Polls at most 500 times with 10 ms sleeps, about five seconds, and pumps messages
        /// meanwhile so work posted to the UI thread can run. It does not fail on timeout; the
        /// asserts that follow catch that. The final DoEvents flushes anything posted just as the
        /// condition came true.
        /// </summary>
        private static void Wait(Func<bool> done)
        {
            for (int i = 0; i < 500 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Application.DoEvents();
        }

        [Fact]
        public void TaskPanelFilledLikeFormMainRaisesItemClickForTheClickedChannel()
        {
            RunWith<AxTaskPanel>("axTaskPaneliFetch", (main, panel) =>
            {
                _DTaskPanelEvents_ItemClickEvent clicked = null;
                panel.ItemClick += (s, e) => clicked = e;
                // The left bar is set up first, before any channel is added to it.
                Call(main, "FnInitLeftBar");
                // Channels are added from a second thread while this UI thread pumps in Wait.
                Thread worker = new Thread(() =>
                {
                    Call(main, "FnAddChannelToBar", "First feed", 1501, "http://127.0.0.1/first");
                    Call(main, "FnAddChannelToBar", "Second feed", 1502, "http://127.0.0.1/second");
                });
                worker.Start();
                Wait(() => !worker.IsAlive);

                // Group id 0 is the channel group; the item and group asserted below come from
                // this group.
                TaskPanelGroup channels = panel.Groups.Find(0);
                Assert.Equal(2, channels.Items.Count);
                // Items are indexed from 1, so index 2 is the second feed; the Index assertion
                // below confirms that.
                TaskPanelGroupItem second = channels.Items[2];
                StandIns.TaskPanel ocx = (StandIns.TaskPanel)panel.GetOcx();
                Point at = Point.Empty;
                // Scans down the panel at x = 40 until a row hits the second item; the cast to
                // object makes the comparison by reference. If no row hits, at stays (0, 0).
                for (int y = 0; y < ocx.Height && at.IsEmpty; y++)
                    if (ocx.HitTest(new Point(40, y)) == (object)second)
                        at = new Point(40, y);
                // A down and an up at the same point make the click that the wrapper raises as
                // ItemClick.
                Mouse(ocx, "OnMouseDown", MouseButtons.Left, at);
                Mouse(ocx, "OnMouseUp", MouseButtons.Left, at);

                Assert.NotNull(clicked);
                Assert.Same(second, clicked.item);
                Assert.Equal("Second feed", clicked.item.Caption);
                Assert.Equal("http://127.0.0.1/second", clicked.item.Tag);
                Assert.Equal(1, clicked.item.Group.Tag);
                Assert.Equal(2, clicked.item.Index);
            });
        }

        [Fact]
        public void NewArticlePopupCloseButtonRaisesItemClick500AndClosesIt()
        {
            RunWith<AxPopupControl>("axPopupControliFetch", (main, popup) =>
            {
                int id = -1;
                // The first handler records the item id; the second binds FormMain's own ItemClick
                // handler to the bare main, as designer wiring would. Registration order runs the
                // recorder first.
                popup.ItemClick += (s, e) => id = e.item.Id;
                popup.ItemClick += (AxXtremeSuiteControls._DPopupControlEvents_ItemClickEventHandler)Delegate.CreateDelegate(
                    typeof(AxXtremeSuiteControls._DPopupControlEvents_ItemClickEventHandler), main, typeof(FormMain).GetMethod("axPopupControliFetch_ItemClick", Any));
                // Shows the popup from a worker thread, as the channel test adds channels.
                Thread worker = new Thread(() => Call(main, "FnShowPopUp", "First feed", 3));
                worker.Start();
                Wait(() => !worker.IsAlive);

                Form window = ((StandIns.PopupControl)popup.GetOcx()).Window;
                Assert.True(window.Visible);
                Assert.NotEqual(XTPPopupState.xtpPopupStateClosed, popup.CtlState);
                // Releases the left button at the close item's position in the popup window; that
                // item must report id 500 and close the popup.
                Mouse(window, "OnMouseUp", MouseButtons.Left, new Point(263, 23));
                // Lets the close that the click started finish before the state is read.
                Application.DoEvents();

                Assert.Equal(500, id);
                Assert.Equal(XTPPopupState.xtpPopupStateClosed, popup.CtlState);
                Assert.False(window.Visible);
            });
        }
    }
}
