// Stand-in for the ActiveX popup control (XtremeSuiteControls.PopupControl) behind AxPopupControl: a small
// borderless top-most window at the bottom right of the screen that draws the items at their rectangles,
// goes Expanding -> Show -> Collapsing -> Closed on a timer and raises ItemClick for a clicked button or
// link item. Icon handles cannot be drawn here: a button without caption shows an "x". Callable from any thread.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xs = XtremeSuiteControls;

namespace StandIns
{
    [Guid("84b000d6-b3e4-4ae0-bc51-ef67d6310e9d")]
    public class PopupControl : StandInControl, Xs.PopupControl
    {
        internal readonly List<PopupControlItem> Items = new List<PopupControlItem>();
        private volatile Xs.XTPPopupState state;
        private int width = 290, height = 100, animateDelay = 500, showDelay = 5000;
        private PopupWindow window;
        private Timer timer;

        public PopupControl()
        {
            CreateHandle();
        }

        public Xs.XTPPopupPaintTheme VisualTheme { get; set; }
        /// <summary>
        /// Animation is only stored here, and so are Transparency and AllowMove: the window shows
        /// and hides at once, stays opaque and cannot be dragged, where the ActiveX applies these
        /// settings.
        /// </summary>
        public Xs.XTPPopupAnimation Animation { get; set; }
        public int AnimateDelay { get { return animateDelay; } set { animateDelay = value; } }
        public int ShowDelay { get { return showDelay; } set { showDelay = value; } }
        public int Transparency { get; set; }
        public bool AllowMove { get; set; }
        /// <summary>
        /// Icons is only stored; no item draws an icon from it, unlike the ActiveX, where items
        /// show images from this store.
        /// </summary>
        public Xs.ImageManagerIcons Icons { get; set; }
        public Xs.XTPPopupState State { get { return state; } }
        /// <summary>
        /// A Font assigned here is only stored: items are drawn with the popup window's own font,
        /// where the ActiveX draws item text with this font.
        /// </summary>
        stdole.StdFont Xs._DPopupControl.Font { get; set; }
        int Xs._DPopupControl.Width { get { return width; } set { width = value; } }
        int Xs._DPopupControl.Height { get { return height; } set { height = value; } }
        int Xs._DPopupControl.Right { get; set; }
        int Xs._DPopupControl.Bottom { get; set; }

        /// <summary>The popup's window while it exists (shown or hidden).</summary>
        public Form Window { get { return window; } }

        public void SetSize(int cx, int cy)
        {
            width = cx;
            height = cy;
        }

        /// <summary>Colours are OLE colours; -1 or a missing value means none.</summary>
        public Xs.PopupControlItem AddItem(int left, int top, int right, int bottom, string caption, object backgroundColor, object borderColor)
        {
            PopupControlItem item = new PopupControlItem(Rectangle.FromLTRB(left, top, right, bottom), caption, OleColor(backgroundColor), OleColor(borderColor));
            lock (Items)
                Items.Add(item);
            return item;
        }

        private static Color OleColor(object c)
        {
            int v = c is IConvertible ? Convert.ToInt32(c) : -1;
            return v == -1 ? Color.Empty : ColorTranslator.FromOle(v);
        }

        public void RemoveAllItems()
        {
            lock (Items)
                Items.Clear();
        }

        void Xs._DPopupControl.Show()
        {
            SetState(Xs.XTPPopupState.xtpPopupStateExpanding);
            Post(delegate
            {
                if (window == null)
                {
                    window = new PopupWindow(this);
                    timer = new Timer();
                    timer.Tick += OnTick;
                }
                Rectangle wa = Screen.PrimaryScreen.WorkingArea;
                window.Bounds = new Rectangle(wa.Right - width, wa.Bottom - height, width, height);
                window.BackColor = VisualTheme == Xs.XTPPopupPaintTheme.xtpPopupThemeCustom ? Color.White : Color.FromArgb(227, 239, 255);
                window.Show();
                window.Invalidate();
                Restart(animateDelay);
            });
        }

        public void Close()
        {
            SetState(Xs.XTPPopupState.xtpPopupStateClosed);
            Post(delegate
            {
                if (window != null)
                {
                    timer.Stop();
                    window.Hide();
                }
            });
        }

        void Xs._DPopupControl.Hide()
        {
            Close();
        }

        void Xs._DPopupControl.AboutBox()
        {
        }

        private void Restart(int ms)
        {
            timer.Stop();
            timer.Interval = Math.Max(ms, 1);
            timer.Start();
        }

        /// <summary>Steps the timeline; the popup stays while the mouse is over it.</summary>
        private void OnTick(object sender, EventArgs e)
        {
            switch (state)
            {
                case Xs.XTPPopupState.xtpPopupStateExpanding:
                    SetState(Xs.XTPPopupState.xtpPopupStateShow);
                    Restart(showDelay);
                    break;
                case Xs.XTPPopupState.xtpPopupStateShow:
                    if (window.Bounds.Contains(Cursor.Position))
                        return;
                    SetState(Xs.XTPPopupState.xtpPopupStateCollapsing);
                    Restart(animateDelay);
                    break;
                default:
                    Close();
                    break;
            }
        }

        private void SetState(Xs.XTPPopupState s)
        {
            state = s;
        }

        /// <summary>Runs window work on the control's thread (the form's while hidden) without waiting for it.</summary>
        private void Post(MethodInvoker action)
        {
            Control ui = IsHandleCreated ? this : TopLevelControl;
            if (ui != null && ui.IsHandleCreated && ui.InvokeRequired)
                ui.BeginInvoke(action);
            else
                action();
        }

        /// <summary>The topmost button or link item at a window point, or null.</summary>
        internal PopupControlItem HitTest(Point p)
        {
            lock (Items)
                for (int i = Items.Count - 1; i >= 0; i--)
                    if ((Items[i].Button || Items[i].HyperLink) && Items[i].Bounds.Contains(p))
                        return Items[i];
            return null;
        }

        internal void RaiseItemClick(PopupControlItem item)
        {
            Raise<Xs._DPopupControlEvents>(sink => sink.ItemClick(item));
        }
    }

    public class PopupControlItem : Xs.PopupControlItem
    {
        public readonly Rectangle Bounds;
        public readonly string Caption;
        private readonly Color back, border;

        internal PopupControlItem(Rectangle bounds, string caption, Color back, Color border)
        {
            Bounds = bounds;
            Caption = caption;
            this.back = back;
            this.border = border;
            HyperLink = true;
        }

        public bool Bold { get; set; }
        public bool Button { get; set; }
        public int Id { get; set; }
        public Xs.XTPItemAlignment TextAlignment { get; set; }
        public bool HyperLink { get; set; }

        /// <summary>
        /// SetIcon and SetIcons ignore the handle, so the item shows no icon, and CenterIcon,
        /// CalculateHeight and CalculateWidth leave the item as it is; the ActiveX sets the icon
        /// and fits the item to its content.
        /// </summary>
        public void SetIcon(int handle, Xs.XTPPopupItemIcon itemIcon) { }
        public void SetIcons(int handle, uint transparentColor, Xs.XTPPopupItemIcon itemIcon) { }
        public void CenterIcon() { }
        public void CalculateHeight() { }
        public void CalculateWidth() { }

        internal void Draw(Graphics g, Font font, bool hot)
        {
            if (!back.IsEmpty)
                using (Brush b = new SolidBrush(back))
                    g.FillRectangle(b, Bounds);
            if (!border.IsEmpty)
                using (Pen p = new Pen(border))
                    g.DrawRectangle(p, Bounds.X, Bounds.Y, Bounds.Width - 1, Bounds.Height - 1);
            string text = Caption == "" && (Button || Id != 0) ? "x" : Caption;
            TextFormatFlags f = Caption == "" ? TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter : (TextFormatFlags)(int)TextAlignment;
            Color c = HyperLink && Caption != "" ? (hot ? Color.Red : Color.Blue) : Color.Black;
            using (Font ft = new Font(font, (Bold ? FontStyle.Bold : 0) | (hot && HyperLink ? FontStyle.Underline : 0)))
                TextRenderer.DrawText(g, text, ft, Bounds, c, f);
        }
    }

    /// <summary>The popup's borderless top-most window; it does not take the focus.</summary>
    public class PopupWindow : Form
    {
        private readonly PopupControl owner;
        private PopupControlItem hot;

        internal PopupWindow(PopupControl owner)
        {
            this.owner = owner;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            DoubleBuffered = true;
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
            lock (owner.Items)
                foreach (PopupControlItem i in owner.Items)
                    i.Draw(e.Graphics, Font, i == hot);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            PopupControlItem i = owner.HitTest(e.Location);
            Cursor = i != null ? Cursors.Hand : Cursors.Default;
            if (i != hot)
            {
                hot = i;
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            PopupControlItem i = owner.HitTest(e.Location);
            if (e.Button == MouseButtons.Left && i != null)
                owner.RaiseItemClick(i);
        }
    }
}
