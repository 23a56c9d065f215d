// Stand-in for the ActiveX task panel (XtremeSuiteControls.TaskPanel) behind AxTaskPanel: a scrollable,
// owner-drawn list of groups with their link items. A left click on an item raises ItemClick, a click on
// a group header folds it, a right click on an item or header raises ItemRButtonDown. Collections are
// 1-based; worker threads may change items, the panel relayouts on its own thread.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xs = XtremeSuiteControls;

namespace StandIns
{
    [Guid("375cbc83-8561-4211-a9eb-86fcb7841109")]
    public class TaskPanel : StandInControl, Xs.TaskPanel
    {
        internal readonly object Sync = new object();
        private readonly TaskPanelGroups groups;
        private List<KeyValuePair<Rectangle, TaskPanelNode>> rows = new List<KeyValuePair<Rectangle, TaskPanelNode>>();
        private stdole.StdFont captionFont, itemsFont;
        private Font capF = new Font("Arial", 9, FontStyle.Bold), itemF = new Font("Arial", 8), boldF = new Font("Arial", 8, FontStyle.Bold);
        private Padding margins = new Padding(4);
        private TaskPanelNode pressed;

        public TaskPanel()
        {
            groups = new TaskPanelGroups(this);
            AutoScroll = true;
            BackColor = Color.FromArgb(214, 223, 247);
            DoubleBuffered = true;
            CreateHandle();
        }

        public Xs.TaskPanelGroups Groups { get { return groups; } }
        public Xs.ImageManagerIcons Icons { get; set; }

        public stdole.StdFont CaptionFont
        {
            get { return captionFont ?? new OleFont(capF); }
            set
            {
                captionFont = value;
                capF = ToFont(value, capF);
                Changed();
            }
        }

        public stdole.StdFont ItemsFont
        {
            get { return itemsFont ?? new OleFont(itemF); }
            set
            {
                itemsFont = value;
                itemF = ToFont(value, itemF);
                boldF = new Font(itemF, FontStyle.Bold);
                Changed();
            }
        }

        public void SetGroupOuterMargins(int left, int top, int right, int bottom)
        {
            margins = new Padding(Math.Max(left, 0), Math.Max(top, 0), Math.Max(right, 0), Math.Max(bottom, 0));
            Changed();
        }

        public void Reposition()
        {
            Changed();
        }

        /// <summary>
        /// These bodies are empty, so image lists, icon handles, inner, item and plain margins,
        /// icon size, text alignment, renaming and the about box change nothing here, whereas the
        /// ActiveX panel acts on each of them.
        /// </summary>
        void Xs._DTaskPanel.SetImageList(object imageList) { }
        void Xs._DTaskPanel.AddIconHandle(int handle) { }
        void Xs._DTaskPanel.SetMargins(int left, int top, int right, int bottom, int middle) { }
        void Xs._DTaskPanel.SetGroupImageList(object imageList) { }
        void Xs._DTaskPanel.SetIconSize(int cx, int cy) { }
        void Xs._DTaskPanel.SetGroupInnerMargins(int left, int top, int right, int bottom) { }
        void Xs._DTaskPanel.SetItemInnerMargins(int left, int top, int right, int bottom) { }
        void Xs._DTaskPanel.SetItemOuterMargins(int left, int top, int right, int bottom) { }
        void Xs._DTaskPanel.RenameItem(Xs.TaskPanelItem item) { }
        /// <summary>
        /// Always null in this stub, so no item can be rebuilt from drag-and-drop bytes as the
        /// ActiveX panel does.
        /// </summary>
        Xs.TaskPanelGroupItem Xs._DTaskPanel.CreateItemFromDropArray(object byteArray) { return null; }
        void Xs._DTaskPanel.SetItemTextFormat(Xs.XTPItemAlignment format) { }
        void Xs._DTaskPanel.AboutBox() { }

        internal List<TaskPanelGroup> GroupList { get { return groups.List; } }

        /// <summary>Relayouts and repaints on the panel's thread; callable from any thread.</summary>
        internal void Changed()
        {
            if (IsHandleCreated && InvokeRequired)
                BeginInvoke((MethodInvoker)Relayout);
            else
                Relayout();
        }

        private static Font ToFont(stdole.StdFont f, Font fallback)
        {
            OleFont o = f as OleFont;
            return o != null ? o.ToFont() : fallback;
        }

        private void Relayout()
        {
            if (groups == null)
                return;
            List<KeyValuePair<Rectangle, TaskPanelNode>> list = new List<KeyValuePair<Rectangle, TaskPanelNode>>();
            int width = Math.Max(ClientSize.Width - margins.Horizontal, 20);
            int y = margins.Top;
            int headH = capF.Height + 10, itemH = Math.Max(itemF.Height, 16) + 4;
            lock (Sync)
            {
                foreach (TaskPanelGroup g in GroupList)
                {
                    list.Add(new KeyValuePair<Rectangle, TaskPanelNode>(new Rectangle(margins.Left, y, width, headH), g));
                    y += headH;
                    if (g.Expanded)
                        foreach (TaskPanelGroupItem i in g.ItemList)
                        {
                            list.Add(new KeyValuePair<Rectangle, TaskPanelNode>(new Rectangle(margins.Left, y, width, itemH), i));
                            y += itemH;
                        }
                    y += 6 + margins.Bottom;
                }
            }
            rows = list;
            AutoScrollMinSize = new Size(0, y);
            Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Relayout();
        }

        /// <summary>The group header or item under a client point, or null.</summary>
        public object HitTest(Point p)
        {
            p.Offset(-AutoScrollPosition.X, -AutoScrollPosition.Y);
            foreach (KeyValuePair<Rectangle, TaskPanelNode> r in rows)
                if (r.Key.Contains(p))
                    return r.Value;
            return null;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            ImageIcons icons = Icons as ImageIcons;
            foreach (KeyValuePair<Rectangle, TaskPanelNode> r in rows)
            {
                Rectangle rc = r.Key;
                rc.Offset(AutoScrollPosition);
                TaskPanelGroupItem item = r.Value as TaskPanelGroupItem;
                if (item == null)
                    g.FillRectangle(Brushes.White, rc);
                else if (item.Selected)
                    g.FillRectangle(SystemBrushes.Highlight, rc);
                Image img = icons != null ? icons.GetImage(r.Value.IconIndex) : null;
                int x = rc.X + (item == null ? 4 : 12);
                if (img != null)
                    g.DrawImage(img, x, rc.Y + (rc.Height - 16) / 2, 16, 16);
                TextRenderer.DrawText(g, r.Value.Caption, item == null ? capF : item.Bold ? boldF : itemF,
                    new Rectangle(x + 20, rc.Y, rc.Right - x - 20, rc.Height),
                    item == null ? Color.FromArgb(33, 93, 198) : item.Selected ? SystemColors.HighlightText : Color.Navy,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Cursor = HitTest(e.Location) != null ? Cursors.Hand : Cursors.Default;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            TaskPanelNode n = (TaskPanelNode)HitTest(e.Location);
            pressed = e.Button == MouseButtons.Left ? n : null;
            if (e.Button == MouseButtons.Right && n != null)
                Raise<Xs._DTaskPanelEvents>(s => s.ItemRButtonDown((Xs.TaskPanelItem)n));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            TaskPanelNode n = (TaskPanelNode)HitTest(e.Location);
            if (e.Button != MouseButtons.Left || n == null || n != pressed)
                return;
            pressed = null;
            TaskPanelGroup grp = n as TaskPanelGroup;
            if (grp != null)
                grp.Expanded = !grp.Expanded;
            else
                Raise<Xs._DTaskPanelEvents>(s => s.ItemClick((Xs.TaskPanelGroupItem)n));
        }
    }

    /// <summary>What groups and items share: caption, tag and icon, each change repaints the panel.</summary>
    public abstract class TaskPanelNode
    {
        protected readonly TaskPanel Panel;
        private string caption;
        private int iconIndex;

        protected TaskPanelNode(TaskPanel panel, string caption, int iconIndex)
        {
            Panel = panel;
            this.caption = caption;
            this.iconIndex = iconIndex;
        }

        public string Caption { get { return caption; } set { caption = value; Panel.Changed(); } }
        public object Tag { get; set; }
        public int IconIndex { get { return iconIndex; } set { iconIndex = value; Panel.Changed(); } }
    }

    /// <summary>A 1-based list of groups or items, locked by the panel; each change relayouts it.</summary>
    public abstract class TaskPanelList<T> where T : class
    {
        internal readonly List<T> List = new List<T>();
        protected readonly TaskPanel Panel;

        protected TaskPanelList(TaskPanel panel)
        {
            Panel = panel;
        }

        protected T Append(T node)
        {
            lock (Panel.Sync)
                List.Add(node);
            Panel.Changed();
            return node;
        }

        protected void MoveTo(T node, int index)
        {
            lock (Panel.Sync)
                if (List.Remove(node))
                    List.Insert(index - 1, node);
            Panel.Changed();
        }

        public void Remove(int index)
        {
            lock (Panel.Sync)
                List.RemoveAt(index - 1);
            Panel.Changed();
        }

        public void Clear()
        {
            lock (Panel.Sync)
                List.Clear();
            Panel.Changed();
        }

        public IEnumerator GetEnumerator()
        {
            lock (Panel.Sync)
                return List.ToArray().GetEnumerator();
        }
    }

    public class TaskPanelGroups : TaskPanelList<TaskPanelGroup>, Xs.TaskPanelGroups
    {
        internal TaskPanelGroups(TaskPanel panel)
            : base(panel)
        {
        }

        public Xs.TaskPanelGroup Add(int id, string caption)
        {
            return Append(new TaskPanelGroup(Panel, id, caption));
        }

        public Xs.TaskPanelGroup Find(int id)
        {
            lock (Panel.Sync)
                return List.Find(g => g.Id == id);
        }

        public void Move(Xs.TaskPanelGroup item, int index)
        {
            MoveTo((TaskPanelGroup)item, index);
        }
    }

    /// <summary>A group; it is also an item (for ItemRButtonDown on its header) whose Group is itself.</summary>
    public class TaskPanelGroup : TaskPanelNode, Xs.TaskPanelGroup, Xs.TaskPanelItem
    {
        public readonly int Id;
        private readonly TaskPanelGroupItems items;
        private bool expanded = true;

        internal TaskPanelGroup(TaskPanel panel, int id, string caption)
            : base(panel, caption, -1)
        {
            Id = id;
            items = new TaskPanelGroupItems(panel, this);
        }

        internal List<TaskPanelGroupItem> ItemList { get { return items.List; } }

        public Xs.TaskPanelGroupItems Items { get { return items; } }
        public Xs.TaskPanelGroup Group { get { return this; } }
        public bool Expanded { get { return expanded; } set { expanded = value; Panel.Changed(); } }

        public bool IsGroup()
        {
            return true;
        }

        public void Remove()
        {
            lock (Panel.Sync)
                Panel.GroupList.Remove(this);
            Panel.Changed();
        }

        /// <summary>
        /// Empty here, so the icon size a group is given has no effect; the drawing always uses 16
        /// by 16 icons.
        /// </summary>
        public void SetIconSize(int cx, int cy)
        {
        }
    }

    public class TaskPanelGroupItems : TaskPanelList<TaskPanelGroupItem>, Xs.TaskPanelGroupItems
    {
        private readonly TaskPanelGroup group;

        internal TaskPanelGroupItems(TaskPanel panel, TaskPanelGroup group)
            : base(panel)
        {
            this.group = group;
        }

        public Xs.TaskPanelGroupItem this[int index]
        {
            get
            {
                lock (Panel.Sync)
                    return List[index - 1];
            }
        }

        public int Count
        {
            get
            {
                lock (Panel.Sync)
                    return List.Count;
            }
        }

        /// <summary>iconIndex comes as a boxed short or int; anything else means no icon.</summary>
        public Xs.TaskPanelGroupItem Add(int id, string caption, Xs.XTPTaskPanelItemType type, object iconIndex)
        {
            return Append(new TaskPanelGroupItem(Panel, group, id, caption, iconIndex is IConvertible ? Convert.ToInt32(iconIndex) : -1));
        }

        public Xs.TaskPanelGroupItem Find(int id)
        {
            lock (Panel.Sync)
                return List.Find(i => i.Id == id);
        }

        public void Move(Xs.TaskPanelGroupItem item, int index)
        {
            MoveTo((TaskPanelGroupItem)item, index);
        }
    }

    public class TaskPanelGroupItem : TaskPanelNode, Xs.TaskPanelGroupItem, Xs.TaskPanelItem
    {
        public readonly int Id;
        private readonly TaskPanelGroup group;
        private bool bold, selected;

        internal TaskPanelGroupItem(TaskPanel panel, TaskPanelGroup group, int id, string caption, int iconIndex)
            : base(panel, caption, iconIndex)
        {
            this.group = group;
            Id = id;
        }

        public bool Bold { get { return bold; } set { bold = value; Panel.Changed(); } }
        public bool Selected { get { return selected; } set { selected = value; Panel.Changed(); } }
        public Xs.TaskPanelGroup Group { get { return group; } }

        public int Index
        {
            get
            {
                lock (Panel.Sync)
                    return group.ItemList.IndexOf(this) + 1;
            }
        }

        public bool IsGroup()
        {
            return false;
        }

        public void Remove()
        {
            lock (Panel.Sync)
                group.ItemList.Remove(this);
            Panel.Changed();
        }

        /// <summary>
        /// Empty here, so margins set on an item do not move it; every item row keeps the layout
        /// Relayout gives it.
        /// </summary>
        public void SetMargins(int left, int top, int right, int bottom)
        {
        }
    }
}
