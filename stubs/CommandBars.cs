// Stand-in for the ActiveX command bars control (XtremeCommandBars.CommandBars behind AxCommandBars) and its
// Options: a menu strip (bar 1, the ActiveMenuBar), tool strips and context menus built from the bars the
// app adds. Clicks raise Execute on the clicked control, opening a popup first raises InitCommandsPopup.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Cb = XtremeCommandBars;

namespace StandIns
{
    [Guid("3EB5F614-9828-4F9E-B89D-914F0D4C53A1")]
    public class CommandBars : StandInControl, Cb.CommandBars
    {
        private readonly List<CommandBar> bars = new List<CommandBar>();
        private readonly CommandBarsOptions options = new CommandBarsOptions();
        private Cb.ImageManagerIcons icons;
        internal int LastId;

        public CommandBars()
        {
            MenuStrip menu = new MenuStrip();
            Controls.Add(menu);
            bars.Add(new CommandBar(this, menu));
        }

        public Cb.CommandBarsOptions Options { get { return options; } }
        public Cb.CommandBar ActiveMenuBar { get { return bars[0]; } }
        public Cb.CommandBar this[int Index] { get { return bars[Index - 1]; } }

        public Cb.ImageManagerIcons Icons
        {
            get { return icons; }
            set
            {
                icons = value;
                OnUI(delegate { bars.ForEach(b => b.UpdateItems()); });
            }
        }

        public Cb.CommandBar Add(string Name, Cb.XTPBarPosition Position)
        {
            ToolStrip strip;
            // Any position other than popup, such as left, right or bottom, gives a tool strip
            // stacked at the top in this stub; the library docks the bar at the position asked
            // for.
            if (Position == Cb.XTPBarPosition.xtpBarPopup)
                strip = new ContextMenuStrip();
            else
            {
                strip = new ToolStrip();
                strip.GripStyle = ToolStripGripStyle.Hidden;
                Controls.Add(strip);
                strip.BringToFront();
            }
            CommandBar bar = new CommandBar(this, strip);
            bars.Add(bar);
            return bar;
        }

        internal Image GetImage(int id)
        {
            ImageIcons store = icons as ImageIcons;
            return store == null || id < 0 ? null : store.GetImage(id);
        }

        internal void RaiseExecute(CommandBarControl control)
        {
            LastId = control.Id;
            Raise<Cb._DCommandBarsEvents>(s => s.Execute(control));
        }

        internal void RaiseInitCommandsPopup(CommandBar bar)
        {
            Raise<Cb._DCommandBarsEvents>(s => s.InitCommandsPopup(bar));
        }

        /// <summary>
        /// These members of the library's interface throw NotSupportedException in this stub
        /// instead of doing their work, so any call to them from the app fails, whereas the library
        /// carries them out.
        /// </summary>
        void Cb._DCommandBars.AddImageList(object ImageList) { throw new NotSupportedException(); }
        void Cb._DCommandBars.GetClientRect(out int Left, out int Top, out int Right, out int Bottom) { throw new NotSupportedException(); }
        void Cb._DCommandBars.RecalcLayout() { throw new NotSupportedException(); }
        void Cb._DCommandBars.AddIconHandle(int Icon, int Command, int imageState, bool Alpha) { throw new NotSupportedException(); }
        void Cb._DCommandBars.SaveCommandBars(object RegistryKey, object AppName, string Section) { throw new NotSupportedException(); }
        void Cb._DCommandBars.LoadCommandBars(object RegistryKey, object AppName, string Section) { throw new NotSupportedException(); }
        void Cb._DCommandBars.LoadDesignerBars(object FileNameOrResource, object Instance) { throw new NotSupportedException(); }
        Cb.CommandBarControl Cb._DCommandBars.FindControl(object Type, int Id, object Visible, object Recursive) { throw new NotSupportedException(); }
        void Cb._DCommandBars.AboutBox() { throw new NotSupportedException(); }
        void Cb._DCommandBars.DockToolBar(Cb.CommandBar ToolBar, int x, int y, Cb.XTPBarPosition Position) { throw new NotSupportedException(); }
        uint Cb._DCommandBars.GetSpecialColor(Cb.XTPColorManagerColor Index) { throw new NotSupportedException(); }
        Cb.TabWorkspace Cb._DCommandBars.ShowTabWorkspace(bool Show) { throw new NotSupportedException(); }
        void Cb._DCommandBars.MoveAlignedControl(object Control, out int Left, out int Top, out int Right, out int Bottom) { throw new NotSupportedException(); }
        void Cb._DCommandBars.LoadStateFromString(string Profile, bool RestoreControls, bool RestoreOptions, bool Silent) { throw new NotSupportedException(); }
        string Cb._DCommandBars.SaveStateToString(bool SaveControls, bool SaveOnlyCustomized, bool SaveOptions) { throw new NotSupportedException(); }
        void Cb._DCommandBars.EnableCustomization(bool Enable) { throw new NotSupportedException(); }
        object Cb._DCommandBars.GetDispatch() { throw new NotSupportedException(); }
        void Cb._DCommandBars.SetMDIClient(int hWnd) { throw new NotSupportedException(); }
        void Cb._DCommandBars.ClosePopups() { throw new NotSupportedException(); }
        void Cb._DCommandBars.SetSpecialColor(Cb.XTPColorManagerColor Index, uint Color) { throw new NotSupportedException(); }
        Cb.DialogBar Cb._DCommandBars.AddDialogBar(string Name, Cb.XTPBarPosition Position) { throw new NotSupportedException(); }
        void Cb._DCommandBars.LoadStateFromXMLString(string Profile, string State, Cb.StateOptions Options) { throw new NotSupportedException(); }
        string Cb._DCommandBars.SaveStateToXMLString(string Profile, Cb.StateOptions Options) { throw new NotSupportedException(); }
        Cb.StateOptions Cb._DCommandBars.CreateStateOptions() { throw new NotSupportedException(); }
        void Cb._DCommandBars.DeleteAll() { throw new NotSupportedException(); }
    }

    /// <summary>
    /// In this stub the three options are only stored and change nothing on the strips, unlike the
    /// library, which applies them to its menus and bars.
    /// </summary>
    public class CommandBarsOptions : Cb.CommandBarsOptions
    {
        public bool AlwaysShowFullMenus { get; set; }
        public Cb.XTPAnimationType Animation { get; set; }
        public bool ShowExpandButtonAlways { get; set; }

        void Cb.ICommandBarsOptions.SetIconSize(bool LargeIcons, int cx, int cy) { throw new NotSupportedException(); }
        void Cb.ICommandBarsOptions.AddHiddenCommand(int Command) { throw new NotSupportedException(); }
        void Cb.ICommandBarsOptions.SetPopupIconSize(int cx, int cy) { throw new NotSupportedException(); }
    }
}
