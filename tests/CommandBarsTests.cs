/*
 * Checks that choices made in the command bars reach FormMain's Execute handlers. RunWith builds
 * the bars on a new STA thread that has its own message loop, hands them to a FormMain created
 * without running its constructor, and wires the named handler to their Execute event. The test
 * body runs once the host form is shown, the form then closes, and any error is rethrown on the
 * test thread. One test clicks a nested main-menu item and reads the culture it set. The other
 * shows that the group combo changes FormMain.strGroupName when an entry is picked, but not when
 * ListIndex is set from code.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using AxXtremeCommandBars;
using i_Fetch;
using Xunit;

namespace iFetch.Tests
{
    // The command bars built by ClassInitComponents on a real AxCommandBars, clicked through the stand-in's
    // tool strip items, with FormMain's own Execute handler wired as FormMain.2 does; run under Xvfb.
    public class CommandBarsTests
    {
        /// <summary>
        /// Covers private and public instance members, since FormMain's fields and handlers are
        /// reached only by reflection here.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>Hosts a new AxCommandBars on a shown form, hands it to a bare FormMain as field with the named
        /// Execute handler, and runs body on the UI thread.</summary>
        private static void RunWith(string field, string handler, Action<FormMain, AxCommandBars> body)
        {
            Exception error = null;
            Thread ui = new Thread(() =>
            {
                Form host = new Form { Width = 800 };
                AxCommandBars bars = new AxCommandBars();
                ((ISupportInitialize)bars).BeginInit();
                bars.Dock = DockStyle.Fill;
                host.Controls.Add(bars);
                ((ISupportInitialize)bars).EndInit();
                // GetUninitializedObject skips FormMain's constructor, so only the fields set here
                // are filled; finalization is suppressed so that no finalizer runs on this
                // half-built object.
                FormMain main = (FormMain)FormatterServices.GetUninitializedObject(typeof(FormMain));
                GC.SuppressFinalize(main);
                typeof(FormMain).GetField(field, Any).SetValue(main, bars);
                // The handler is bound to this FormMain instance, so it reads and writes this
                // object's fields.
                bars.Execute += (_DCommandBarsEvents_ExecuteEventHandler)Delegate.CreateDelegate(
                    typeof(_DCommandBarsEvents_ExecuteEventHandler), main, typeof(FormMain).GetMethod(handler, Any));
                host.Shown += delegate
                {
                    // Runs on the UI thread; an exception is stored rather than thrown so that the
                    // form still closes and Application.Run returns.
                    try { body(main, bars); }
                    catch (Exception ex) { error = ex; }
                    host.Close();
                };
                Application.Run(host);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            // Waits at most 60 seconds, so a body that blocks fails the test instead of stalling
            // the run.
            Assert.True(ui.Join(60000), "UI thread hung");
            if (error != null)
                throw new Exception("UI thread failed", error);
        }

        private static T Item<T>(ToolStripItemCollection items, string text) where T : ToolStripItem
        {
            return items.OfType<T>().First(i => i.Text == text);
        }

        [Fact]
        public void MainMenuClickRunsFormMainExecuteForTheClickedId()
        {
            RunWith("axCommandBarsiFetchMain", "axCommandBarsiFetchMain_Execute", (main, bars) =>
            {
                new ClassInitComponents().FnInitAppMainMenu(ref bars);
                MenuStrip menu = ((Control)bars.GetOcx()).Controls.OfType<MenuStrip>().First();
                ToolStripMenuItem tools = Item<ToolStripMenuItem>(menu.Items, "&Tools");
                // Tools is shown first so that the nested Language items are reached the way a
                // user reaches them.
                tools.ShowDropDown();
                ToolStripMenuItem language = Item<ToolStripMenuItem>(tools.DropDownItems, "Language");
                Item<ToolStripMenuItem>(language.DropDownItems, "English").PerformClick();
                tools.HideDropDown();

                // Reads strCulture straight from the field that the handler set.
                Assert.Equal("en-US", typeof(FormMain).GetField("strCulture", Any).GetValue(main));
            });
        }

        [Fact]
        public void GroupComboChoiceRunsFormMainExecuteButListIndexFromCodeDoesNot()
        {
            TestData.NewRoot();
            TestData.NewGroup("News");
            TestData.NewGroup("Tech");
            RunWith("axCommandBarsGroup", "axCommandBarsGroup_Execute", (main, bars) =>
            {
                XtremeCommandBars.CommandBarComboBox group = null;
                // The combo is built on the bars and stored in FormMain's field before
                // FnPopulateGroups fills it from the News and Tech group folders created above.
                new ClassInitComponents().FnInitGroupBox(bars, ref group);
                typeof(FormMain).GetField("cbComboGroup", Any).SetValue(main, group);
                typeof(FormMain).GetMethod("FnPopulateGroups", Any).Invoke(main, null);
                // strGroupName is static, so it is cleared first; setting ListIndex from code has
                // to leave it null.
                FormMain.strGroupName = null;
                group.ListIndex = 1;
                Assert.Null(FormMain.strGroupName);

                ToolStripComboBox combo = ((Control)bars.GetOcx()).Controls.OfType<ToolStrip>()
                    .SelectMany(s => s.Items.OfType<ToolStripComboBox>()).First();
                // Choosing through the tool strip combo, as a user does, runs the handler, which
                // sets both the static name and the combo text to Tech.
                combo.SelectedIndex = combo.Items.IndexOf("Tech");

                Assert.Equal("Tech", FormMain.strGroupName);
                Assert.Equal("Tech", group.Text);
            });
        }
    }
}
