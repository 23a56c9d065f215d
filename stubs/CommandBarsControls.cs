// Stand-in for the command bars' bars and controls (XtremeCommandBars.CommandBar, CommandBarControls,
// CommandBarControl, CommandBarButton, CommandBarPopup, CommandBarComboBox): each bar is a tool strip (menu
// strip, tool strip or drop-down) whose items are rebuilt from its 1-based control list; each control keeps
// its state and shows it on its tool strip item. Ids and captions are read when the user clicks.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Cb = XtremeCommandBars;

namespace StandIns
{
    public class CommandBar : Cb.CommandBar, IMessageFilter
    {
        internal readonly CommandBars Owner;
        internal readonly ToolStrip Strip;
        private readonly CommandBarControls controls;
        private bool visible = true;

        internal CommandBar(CommandBars owner, ToolStrip strip)
        {
            Owner = owner;
            Strip = strip;
            controls = new CommandBarControls(this);
        }

        internal bool IsMenu { get { return Strip is MenuStrip || Strip is ToolStripDropDown; } }

        public Cb.CommandBarControls Controls { get { return controls; } }
        public bool ContextMenuPresent { get; set; }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Strip.Visible = value; }
        }

        /// <summary>
        /// These four calls are empty in this stub, so docking flags, style changes, icon size and
        /// popup toolbar type have no effect; the library applies each of them to the bar.
        /// </summary>
        public void EnableDocking(Cb.XTPToolBarFlags dwFlags) { }
        public void ModifyStyle(Cb.XTPCommandBarStyle Remove, Cb.XTPCommandBarStyle Add) { }
        public void SetIconSize(int cx, int cy) { }
        public void SetPopupToolBar(bool ToolBarType) { }

        /// <summary>Shows a popup bar at the mouse and returns after it closed (and the chosen command ran).</summary>
        public int ShowPopup(object Flags, object x, object y)
        {
            // Flags, x and y are ignored in this stub, and the popup always opens at the mouse
            // pointer; the library opens it at the given coordinates when they are passed. A bar
            // that is not a drop-down returns 0 without showing anything.
            ToolStripDropDown menu = Strip as ToolStripDropDown;
            if (menu == null)
                return 0;
            Owner.LastId = 0;
            Owner.RaiseInitCommandsPopup(this);
            UpdateItems();
            menu.Show(Cursor.Position);
            Application.AddMessageFilter(this);
            while (menu.Visible)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Application.RemoveMessageFilter(this);
            return Owner.LastId;
        }

        /// <summary>
        /// While ShowPopup waits, as the main message loop does for an open menu (DoEvents does not): keys go to the
        /// innermost open menu, and a mouse press outside the menus closes them.
        /// </summary>
        bool IMessageFilter.PreFilterMessage(ref Message m)
        {
            ToolStripDropDown open = (ToolStripDropDown)Strip;
            if (!open.Visible)
                return false;  // a dialog the chosen command opens has the keys
            for (ToolStripMenuItem sub; (sub = open.Items.OfType<ToolStripMenuItem>().FirstOrDefault(i => i.HasDropDownItems && i.DropDown.Visible)) != null; )
                open = sub.DropDown;
            if (m.Msg >= 0x100 && m.Msg <= 0x106)
            {
                m.HWnd = open.Handle;
                open.PreProcessControlMessage(ref m);
                return true;
            }
            if ((m.Msg == 0x201 || m.Msg == 0x204 || m.Msg == 0x207) && !(Control.FromHandle(m.HWnd) is ToolStripDropDown))
                ((ToolStripDropDown)Strip).Close(ToolStripDropDownCloseReason.AppClicked);
            return false;
        }

        internal void Rebuild()
        {
            Strip.SuspendLayout();
            Strip.Items.Clear();
            foreach (CommandBarControl c in controls.List)
                c.AddItems(Strip.Items);
            Strip.ResumeLayout();
        }

        internal void UpdateItems()
        {
            controls.List.ForEach(c => c.Update());
        }

        /// <summary>
        /// Delete, GetWindowRect, SetTearOffPopup, FindControl and SetFlags throw
        /// NotSupportedException in this stub, unlike the library, which carries them out on the
        /// bar.
        /// </summary>
        void Cb.ICommandBar.Delete() { throw new NotSupportedException(); }
        void Cb.ICommandBar.GetWindowRect(out int Left, out int Top, out int Right, out int Bottom) { throw new NotSupportedException(); }
        void Cb.ICommandBar.SetTearOffPopup(string Caption, int Id, int Width) { throw new NotSupportedException(); }
        Cb.CommandBarControl Cb.ICommandBar.FindControl(object Type, int Id, object Visible, object Recursive) { throw new NotSupportedException(); }
        void Cb.ICommandBar.SetFlags(Cb.XTPMenuBarFlags Add, Cb.XTPMenuBarFlags Remove) { throw new NotSupportedException(); }
    }

    public class CommandBarControls : Cb.CommandBarControls
    {
        internal readonly List<CommandBarControl> List = new List<CommandBarControl>();
        internal readonly CommandBar Bar;

        internal CommandBarControls(CommandBar bar)
        {
            Bar = bar;
        }

        public Cb.CommandBarControl this[int Index] { get { return List[Index - 1]; } }

        /// <summary>
        /// Temporary is ignored in this stub, and any control type not named in the switch becomes
        /// a plain label, while the library creates a control of the type asked for.
        /// </summary>
        public Cb.CommandBarControl Add(Cb.XTPControlType Type, int Id, string Caption, object Before, object Temporary)
        {
            CommandBarControl c;
            switch (Type)
            {
                case Cb.XTPControlType.xtpControlButton:
                    c = new CommandBarButton(this, Id, Caption);
                    break;
                case Cb.XTPControlType.xtpControlPopup:
                case Cb.XTPControlType.xtpControlButtonPopup:
                case Cb.XTPControlType.xtpControlSplitButtonPopup:
                    c = new CommandBarPopup(this, Type, Id, Caption);
                    break;
                case Cb.XTPControlType.xtpControlComboBox:
                    c = new CommandBarComboBox(this, Id, Caption);
                    break;
                default:
                    c = new CommandBarControl(this, Id, Caption, new ToolStripLabel());
                    break;
            }
            int before = Before is int ? (int)Before : 0;
            List.Insert(before >= 1 && before <= List.Count ? before - 1 : List.Count, c);
            Bar.Rebuild();
            return c;
        }

        public void DeleteAll()
        {
            List.Clear();
            Bar.Rebuild();
        }

        internal void Remove(CommandBarControl c)
        {
            List.Remove(c);
            Bar.Rebuild();
        }

        /// <summary>
        /// Find throws NotSupportedException in this stub, whereas the library searches the
        /// controls for a matching one.
        /// </summary>
        Cb.CommandBarControl Cb.ICommandBarControls.Find(object Type, int Id, object Visible, object Recursive) { throw new NotSupportedException(); }
    }

    /// <summary>A control of a bar; as such it is the label type, the others derive from it.</summary>
    public class CommandBarControl : Cb.CommandBarControl
    {
        protected readonly CommandBarControls Parent;
        protected readonly ToolStripItem Item;
        private readonly ToolStripSeparator separator = new ToolStripSeparator();
        private int id;
        private int? iconId;
        private string caption, tooltip;
        private bool isChecked, enabled = true, visible = true, beginGroup;
        protected Cb.XTPButtonStyle ButtonStyle;

        internal CommandBarControl(CommandBarControls parent, int id, string caption, ToolStripItem item)
        {
            Parent = parent;
            this.id = id;
            this.caption = caption;
            Item = item;
            Update();
        }

        public int Id { get { return id; } set { id = value; Update(); } }
        public string Caption { get { return caption; } set { caption = value; Update(); } }
        public bool Checked { get { return isChecked; } set { isChecked = value; Update(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; Update(); } }
        public bool Visible { get { return visible; } set { visible = value; Update(); } }
        public bool BeginGroup { get { return beginGroup; } set { beginGroup = value; Parent.Bar.Rebuild(); } }
        public string DescriptionText { get; set; }
        public string TooltipText { get { return tooltip; } set { tooltip = value; Update(); } }
        public int IconId { get { return iconId ?? id; } set { iconId = value; Update(); } }
        public Cb.CommandBarControls Controls { get { return Parent; } }

        public void Delete()
        {
            Parent.Remove(this);
        }

        public void Execute()
        {
            Parent.Bar.Owner.RaiseExecute(this);
        }

        /// <summary>
        /// SetFocus and Copy throw NotSupportedException in this stub rather than focusing the
        /// control or copying it to another bar as the library does.
        /// </summary>
        public void SetFocus() { throw new NotSupportedException(); }
        public Cb.CommandBarControl Copy(Cb.CommandBar Bar, object Before) { throw new NotSupportedException(); }

        internal virtual void AddItems(ToolStripItemCollection items)
        {
            if (beginGroup && items.Count > 0)
                items.Add(separator);
            items.Add(Item);
        }

        /// <summary>Shows the state on the item; the icon is looked up now, by IconId, in the bars' Icons.</summary>
        internal virtual void Update()
        {
            Item.Enabled = enabled;
            Item.Available = separator.Available = visible;
            Item.ToolTipText = tooltip;
            if (Item is ToolStripControlHost)
                return;
            Item.Text = caption;
            if (Item is ToolStripMenuItem)
                ((ToolStripMenuItem)Item).Checked = isChecked;
            if (Item is ToolStripButton)
                ((ToolStripButton)Item).Checked = isChecked;
            Image image = Parent.Bar.Owner.GetImage(IconId);
            Item.Image = image;
            if (!Parent.Bar.IsMenu)
                Item.DisplayStyle = image == null ? ToolStripItemDisplayStyle.Text
                    : ButtonStyle == Cb.XTPButtonStyle.xtpButtonIconAndCaption ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Image;
        }
    }

    public class CommandBarButton : CommandBarControl, Cb.CommandBarButton
    {
        internal CommandBarButton(CommandBarControls parent, int id, string caption)
            : base(parent, id, caption, parent.Bar.IsMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton())
        {
            Item.Click += delegate { Execute(); };
        }

        public Cb.XTPButtonStyle Style { get { return ButtonStyle; } set { ButtonStyle = value; Update(); } }
    }

    /// <summary>Popup, button popup or split button: its own bar drops down; a split button's face executes.</summary>
    public class CommandBarPopup : CommandBarControl, Cb.CommandBarPopup
    {
        private readonly CommandBar bar;

        internal CommandBarPopup(CommandBarControls parent, Cb.XTPControlType type, int id, string caption)
            : base(parent, id, caption, parent.Bar.IsMenu ? new ToolStripMenuItem()
                : type == Cb.XTPControlType.xtpControlSplitButtonPopup ? new ToolStripSplitButton() : (ToolStripDropDownItem)new ToolStripDropDownButton())
        {
            ToolStripDropDownItem item = (ToolStripDropDownItem)Item;
            bar = new CommandBar(parent.Bar.Owner, item.DropDown);
            item.DropDownOpening += delegate
            {
                bar.Owner.RaiseInitCommandsPopup(bar);
                bar.UpdateItems();
            };
            if (item is ToolStripSplitButton)
                ((ToolStripSplitButton)item).ButtonClick += delegate { Execute(); };
        }

        public Cb.CommandBar CommandBar { get { return bar; } }
        public Cb.XTPButtonStyle Style { get { return ButtonStyle; } set { ButtonStyle = value; Update(); } }
    }

    /// <summary>
    /// Combo box, 1-based (ListIndex 0 = none). DropDownListStyle true means the user may type. A choice or
    /// Enter by the user executes; changes made by the app do not.
    /// </summary>
    public class CommandBarComboBox : CommandBarControl, Cb.CommandBarComboBox
    {
        private readonly ToolStripLabel label = new ToolStripLabel();
        private readonly ToolStripComboBox combo;
        private Cb.XTPComboStyle style;
        private volatile int listIndex;
        private string text = "";
        private bool fromCode;
        private int width;

        internal CommandBarComboBox(CommandBarControls parent, int id, string caption)
            : base(parent, id, caption, new ToolStripComboBox())
        {
            combo = (ToolStripComboBox)Item;
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.SelectedIndexChanged += delegate
            {
                Changed();
                if (!fromCode)
                    Execute();
            };
            combo.ComboBox.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter && DropDownListStyle)
                    Execute();
            };
            parent.Bar.Strip.SizeChanged += delegate { Fit(Math.Max(combo.Width, width)); };
        }

        public string Text
        {
            get { return DropDownListStyle ? combo.Text : text; }
            set
            {
                Select(combo.Items.IndexOf(value));
                text = value ?? "";
                if (DropDownListStyle && listIndex == 0)
                    Quietly(() => combo.Text = text);
            }
        }

        public int ListIndex { get { return listIndex; } set { Select(value - 1); } }
        public int ListCount { get { return combo.Items.Count; } }
        public int Width { get { return combo.Width; } set { Fit(width = value); } }
        public Cb.XTPComboStyle Style { get { return style; } set { style = value; Parent.Bar.Rebuild(); } }

        public bool DropDownListStyle
        {
            get { return combo.DropDownStyle == ComboBoxStyle.DropDown; }
            set { Quietly(() => combo.DropDownStyle = value ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList); }
        }

        public void AddItem(string Text, object Index)
        {
            int at = Index == null ? combo.Items.Count : Math.Max(0, Math.Min(Convert.ToInt32(Index) - 1, combo.Items.Count));
            int selected = listIndex;
            Quietly(() => combo.Items.Insert(at, Text));
            if (selected > 0)
                Select(at < selected ? selected : selected - 1);
        }

        public void RemoveItem(int nIndex)
        {
            if (nIndex < 1 || nIndex > combo.Items.Count)
                return;
            int selected = listIndex;
            Quietly(() => combo.Items.RemoveAt(nIndex - 1));
            Select(selected == nIndex ? -1 : selected > nIndex ? selected - 2 : selected - 1);
        }

        public void Clear()
        {
            Quietly(() => combo.Items.Clear());
            Select(-1);
        }

        public int FindItem(string Text)
        {
            return combo.Items.IndexOf(Text) + 1;
        }

        /// <summary>
        /// Item data is not kept in this stub: reading or writing it throws NotSupportedException,
        /// whereas the library stores an integer with each list item.
        /// </summary>
        int Cb.ICommandBarComboBox.get_ItemData(int Index) { throw new NotSupportedException(); }
        void Cb.ICommandBarComboBox.set_ItemData(int Index, int p1) { throw new NotSupportedException(); }

        internal override void AddItems(ToolStripItemCollection items)
        {
            base.AddItems(items);
            if (style == Cb.XTPComboStyle.xtpComboLabel)
                items.Insert(items.IndexOf(combo), label);
        }

        internal override void Update()
        {
            base.Update();
            label.Text = Caption;
            label.Available = Visible;
        }

        /// <summary>
        /// Sets the width asked for; on a bar that is shown, narrowed to the room the other items leave and kept out of
        /// the overflow while it has room; without room it goes to the overflow at the width asked. A resized bar asks
        /// again, for the width the combo has (the form's auto-scaling may have widened it) or, if larger, the width the
        /// app asked for last.
        /// </summary>
        private void Fit(int asked)
        {
            ToolStrip strip = Parent.Bar.Strip;
            int room = strip.DisplayRectangle.Width - combo.Margin.Horizontal;
            foreach (ToolStripItem item in strip.Items)
                if (item != combo && item.Available)
                    room -= item.Width + item.Margin.Horizontal;
            if (strip.Visible)
                combo.Overflow = room < 40 ? ToolStripItemOverflow.AsNeeded : ToolStripItemOverflow.Never;
            combo.ComboBox.Width = Math.Max(strip.Visible && room >= 40 ? Math.Min(asked, room) : asked, 40);
        }

        private void Select(int index)
        {
            Quietly(() => combo.SelectedIndex = index >= 0 && index < combo.Items.Count ? index : -1);
            Changed();
        }

        private void Changed()
        {
            listIndex = combo.SelectedIndex + 1;
            text = listIndex > 0 ? (string)combo.Items[listIndex - 1] : "";
        }

        private void Quietly(MethodInvoker change)
        {
            fromCode = true;
            try
            {
                change();
            }
            finally
            {
                fromCode = false;
            }
        }
    }
}
