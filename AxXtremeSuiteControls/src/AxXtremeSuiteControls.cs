/*
 * Wraps a COM tab control for Windows Forms. AxTabControl derives from AxHost, stores the typed
 * COM interface in ocx from AttachInterfaces, and forwards members to it. While ocx is null,
 * Enabled falls back to the base Control and the other forwarding members throw
 * InvalidActiveXStateException. CreateSink connects an AxTabControlEventMulticaster to the COM
 * event interface; its MouseUp and SelectedChanged callbacks become argument objects raised as
 * MouseUpEvent and SelectedChanged with the wrapper as sender.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace AxXtremeSuiteControls
{
    /// <summary>
    /// The class id must equal the one passed to the base constructor; SelectedChanged is the
    /// designer's default event.
    /// </summary>
    [DesignTimeVisible(true), DefaultEvent("SelectedChanged"), AxHost.ClsidAttribute("{e7a06985-21df-4882-a2bb-67b792527c09}")]
    public class AxTabControl : AxHost
    {
        /// <summary>
        /// Typed COM interface; null until AttachInterfaces succeeds, and it stays null if that
        /// cast throws.
        /// </summary>
        private XtremeSuiteControls._DTabControl ocx;

        private AxTabControlEventMulticaster eventMulticaster;

        /// <summary>
        /// Event connection made in CreateSink and released in DetachSink.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;

        public AxTabControl() : 
                base("e7a06985-21df-4882-a2bb-67b792527c09")
        {
            // Routes the host's About entry to the COM control's AboutBox.
            this.SetAboutBoxDelegate(new AboutBoxDelegate(AboutBox));
        }

        /// <summary>
        /// Exposes the COM control's own window handle as an int; it is separate from the inherited
        /// Control.Handle.
        /// </summary>
        [System.Runtime.InteropServices.ComAliasNameAttribute("System.Int32")]
        [System.Runtime.InteropServices.DispId(-515), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual int hWnd
        {
            get
            {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("hWnd", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.hWnd;
            }
            set
            {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("hWnd", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.hWnd = value;
            }
        }

        [System.Runtime.InteropServices.DispId(-514), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool Enabled
        {
            get
            {
                // The COM value is used only once the control exists and AxHost reports valid
                // properties; otherwise the base Control value is returned.
                if (((ocx != null) 
                            && this.PropsValid())) {
                    return ocx.Enabled;
                }
                return base.Enabled;
            }
            set
            {
                // The base is updated first so the setting survives while ocx is null, then it is
                // copied to the COM control.
                base.Enabled = value;
                if ((ocx != null)) {
                    ocx.Enabled = value;
                }
            }
        }

        [System.Runtime.InteropServices.DispId(8), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool AllowReorder
        {
            get
            {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AllowReorder", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.AllowReorder;
            }
            set
            {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AllowReorder", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.AllowReorder = value;
            }
        }

        [Browsable(false), System.Runtime.InteropServices.DispId(11), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual XtremeSuiteControls.ImageManagerIcons Icons
        {
            get
            {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Icons", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Icons;
            }
            set
            {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Icons", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Icons = value;
            }
        }

        /// <summary>
        /// Getter only: callers receive the COM paint manager object and change drawing through it.
        /// </summary>
        [Browsable(false), System.Runtime.InteropServices.DispId(2), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual XtremeSuiteControls.TabPaintManager PaintManager
        {
            get
            {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("PaintManager", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.PaintManager;
            }
        }

        /// <summary>
        /// Read-only count taken from the COM control on each access.
        /// </summary>
        [System.Runtime.InteropServices.DispId(7), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int ItemCount
        {
            get
            {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ItemCount", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ItemCount;
            }
        }

        /// <summary>
        /// Returns the COM item currently selected; there is no setter here.
        /// </summary>
        [Browsable(false), System.Runtime.InteropServices.DispId(10), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual XtremeSuiteControls.TabControlItem Selected
        {
            get
            {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Selected", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Selected;
            }
        }

        [Browsable(false), System.Runtime.InteropServices.DispId(12), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual XtremeSuiteControls.ToolTipContext ToolTipContext
        {
            get
            {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ToolTipContext", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ToolTipContext;
            }
        }

        /// <summary>
        /// Named MouseUpEvent because the inherited Control class already declares a MouseUp event.
        /// </summary>
        public event _DTabControlEvents_MouseUpEventHandler MouseUpEvent;

        public event _DTabControlEvents_SelectedChangedEventHandler SelectedChanged;

        public virtual void AboutBox()
        {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.AboutBox();
        }

        public virtual void ShowNavigateButton(XtremeSuiteControls.XTPTabNavigateButton button, XtremeSuiteControls.XTPTabNavigateButtonFlags flags)
        {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ShowNavigateButton", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.ShowNavigateButton(button, flags);
        }

        /// <summary>
        /// Passes the coordinates unchanged to the COM hit test and returns whatever item it
        /// reports.
        /// </summary>
        public virtual XtremeSuiteControls.TabControlItem HitTest(int x, int y)
        {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("HitTest", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.HitTest(x, y);
        }

        public virtual void RemoveAll()
        {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("RemoveAll", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.RemoveAll();
        }

        /// <summary>
        /// Index is forwarded as given; range checking is left to the COM control.
        /// </summary>
        public virtual XtremeSuiteControls.TabControlItem Item(int index)
        {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Item", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.Item(index);
        }

        public virtual void RemoveItem(int index)
        {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("RemoveItem", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.RemoveItem(index);
        }

        public virtual void SetImageList(object imageList)
        {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetImageList", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SetImageList(imageList);
        }

        /// <summary>
        /// All four arguments go straight to the COM InsertItem, and the new COM item is returned.
        /// </summary>
        public virtual XtremeSuiteControls.TabControlItem InsertItem(int index, string caption, int child, int image)
        {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("InsertItem", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.InsertItem(index, caption, child, image);
        }

        /// <summary>
        /// Failures are swallowed, so the tab events then never fire and cookie may stay null.
        /// </summary>
        protected override void CreateSink()
        {
            try {
                eventMulticaster = new AxTabControlEventMulticaster(this);
                cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(XtremeSuiteControls._DTabControlEvents));
            }
            catch (Exception) {
            }
        }

        /// <summary>
        /// A null cookie from a failed CreateSink makes Disconnect throw, and that is swallowed
        /// too.
        /// </summary>
        protected override void DetachSink()
        {
            try {
                cookie.Disconnect();
            }
            catch (Exception) {
            }
        }

        /// <summary>
        /// AxHost calls this once the ActiveX instance exists; a failed cast leaves ocx null.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try {
                ocx = ((XtremeSuiteControls._DTabControl)(this.GetOcx()));
            }
            catch (Exception) {
            }
        }

        /// <summary>
        /// Called by the multicaster; nothing happens when no handler is attached.
        /// </summary>
        internal void RaiseOnMouseUpEvent(object sender, _DTabControlEvents_MouseUpEvent e)
        {
            if ((MouseUpEvent != null)) {
                MouseUpEvent(sender, e);
            }
        }

        /// <summary>
        /// Same pattern as RaiseOnMouseUpEvent, for selection changes.
        /// </summary>
        internal void RaiseOnSelectedChanged(object sender, _DTabControlEvents_SelectedChangedEvent e)
        {
            if ((SelectedChanged != null)) {
                SelectedChanged(sender, e);
            }
        }
    }

    /// <summary>
    /// Carries the COM mouse-up values in public fields, keeping the COM types short and int.
    /// </summary>
    public class _DTabControlEvents_MouseUpEvent
    {
        public short button;

        public short shift;

        public int x;

        public int y;

        /// <summary>
        /// Values are stored exactly as received from the COM callback, with no conversion to
        /// Windows Forms mouse types.
        /// </summary>
        public _DTabControlEvents_MouseUpEvent(short button, short shift, int x, int y)
        {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }

    /// <summary>
    /// Argument object for SelectedChanged holding the newly selected COM item.
    /// </summary>
    public class _DTabControlEvents_SelectedChangedEvent
    {
        public XtremeSuiteControls.TabControlItem item;

        public _DTabControlEvents_SelectedChangedEvent(XtremeSuiteControls.TabControlItem item)
        {
            this.item = item;
        }
    }

    public delegate void _DTabControlEvents_MouseUpEventHandler(object sender, _DTabControlEvents_MouseUpEvent e);

    public delegate void _DTabControlEvents_SelectedChangedEventHandler(object sender, _DTabControlEvents_SelectedChangedEvent e);

    /// <summary>
    /// These handler delegates use the same sender plus argument-object shape as the tab control
    /// ones, for shortcut bar and task panel events.
    /// </summary>
    public delegate void _DShortcutBarEvents_ExpandButtonDownEventHandler(object sender, _DShortcutBarEvents_ExpandButtonDownEvent e);

    public delegate void _DShortcutBarEvents_MouseUpEventHandler(object sender, _DShortcutBarEvents_MouseUpEvent e);

    public delegate void _DShortcutBarEvents_SelectedChangedEventHandler(object sender, _DShortcutBarEvents_SelectedChangedEvent e);

    public delegate void _DTaskPanelEvents_BeginDragEventHandler(object sender, _DTaskPanelEvents_BeginDragEvent e);

    public delegate void _DTaskPanelEvents_GroupExpandedEventHandler(object sender, _DTaskPanelEvents_GroupExpandedEvent e);

    public delegate void _DTaskPanelEvents_GroupExpandingEventHandler(object sender, _DTaskPanelEvents_GroupExpandingEvent e);

    public delegate void _DTaskPanelEvents_ItemClickEventHandler(object sender, _DTaskPanelEvents_ItemClickEvent e);

    public delegate void _DTaskPanelEvents_ItemDblClickEventHandler(object sender, _DTaskPanelEvents_ItemDblClickEvent e);

    public delegate void _DTaskPanelEvents_ItemDropEventHandler(object sender, _DTaskPanelEvents_ItemDropEvent e);

    public delegate void _DTaskPanelEvents_ItemRButtonDownEventHandler(object sender, _DTaskPanelEvents_ItemRButtonDownEvent e);

    public delegate void _DTaskPanelEvents_KeyDownEventHandler(object sender, _DTaskPanelEvents_KeyDownEvent e);

    public delegate void _DTaskPanelEvents_KeyUpEventHandler(object sender, _DTaskPanelEvents_KeyUpEvent e);

    /// <summary>
    /// Implements the COM tab event interface and forwards each callback to the owning
    /// AxTabControl.
    /// </summary>
    public class AxTabControlEventMulticaster : XtremeSuiteControls._DTabControlEvents
    {
        private AxTabControl parent;

        public AxTabControlEventMulticaster(AxTabControl parent)
        {
            this.parent = parent;
        }

        public virtual void MouseUp(short button, short shift, int x, int y)
        {
            // The COM MouseUp callback is raised as MouseUpEvent, with the wrapper as sender
            // instead of the COM object.
            parent.RaiseOnMouseUpEvent(parent, new _DTabControlEvents_MouseUpEvent(button, shift, x, y));
        }

        public virtual void SelectedChanged(XtremeSuiteControls.TabControlItem item)
        {
            // Wraps the item so subscribers read it from the argument's item field.
            parent.RaiseOnSelectedChanged(parent, new _DTabControlEvents_SelectedChangedEvent(item));
        }
    }
}
