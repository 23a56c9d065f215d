/*
 * Wraps an ActiveX task panel for Windows Forms through AxHost and defines the argument objects
 * its events carry. AttachInterfaces casts the created COM object into ocx, CreateSink connects a
 * sink for _DTaskPanelEvents, and DetachSink disconnects it; all public members forward to ocx and
 * throw InvalidActiveXStateException while it is null. The font properties convert between
 * System.Drawing.Font and the OLE font type on every access. Only ItemClick and ItemRButtonDown
 * reach managed subscribers, and the argument classes simply keep their constructor values in
 * public fields.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AxXtremeSuiteControls
{
    /// <summary>
    /// ItemClick is the event the designer wires by default; the CLSID is the one the constructor
    /// also passes to AxHost.
    /// </summary>
    [DesignTimeVisible(true), DefaultEvent("ItemClick"), AxHost.ClsidAttribute("{375cbc83-8561-4211-a9eb-86fcb7841109}")]
    public class AxTaskPanel : AxHost
    {
        /// <summary>
        /// Typed COM interface set by AttachInterfaces; null before that or if the cast fails.
        /// </summary>
        private XtremeSuiteControls._DTaskPanel ocx;

        /// <summary>
        /// Sink connected in CreateSink, built with a reference to this panel.
        /// </summary>
        private AxTaskPanelEventMulticaster eventMulticaster;

        /// <summary>
        /// Kept so DetachSink can disconnect the sink.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;

        public AxTaskPanel() : 
                base("375cbc83-8561-4211-a9eb-86fcb7841109")
        {
        }

        /// <summary>
        /// Only serialization is hidden, so unlike Groups and Icons this font still appears in the
        /// property grid; the value is held by the COM control, not written into designer code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual Font CaptionFont
        {
            get
            {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("CaptionFont", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // GetFontFromIFont builds a System.Drawing.Font from the control's OLE font on
                // each read, so there is no live link; assign a whole Font to change the caption
                // font.
                return AxHost.GetFontFromIFont(ocx.CaptionFont);
            }
            set
            {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("CaptionFont", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The converted OLE font is cast to stdole.StdFont because the COM property has
                // that type; the cast throws InvalidCastException if the conversion yields another
                // type.
                ocx.CaptionFont = ((stdole.StdFont)(AxHost.GetIFontFromFont(value)));
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual Font ItemsFont
        {
            get
            {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ItemsFont", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return AxHost.GetFontFromIFont(ocx.ItemsFont);
            }
            set
            {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ItemsFont", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ItemsFont = ((stdole.StdFont)(AxHost.GetIFontFromFont(value)));
            }
        }

        /// <summary>
        /// There is no setter, so the group collection object itself cannot be replaced from here.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual XtremeSuiteControls.TaskPanelGroups Groups
        {
            get
            {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Groups", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Groups;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual XtremeSuiteControls.ImageManagerIcons Icons
        {
            get
            {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Icons", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Icons;
            }
            // Unlike the report control's Icons, this one can be replaced; the assigned collection
            // goes to the COM control unchanged.
            set
            {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Icons", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Icons = value;
            }
        }

        /// <summary>
        /// Raised only from RaiseOnItemClick below.
        /// </summary>
        public event _DTaskPanelEvents_ItemClickEventHandler ItemClick;

        public event _DTaskPanelEvents_ItemRButtonDownEventHandler ItemRButtonDown;

        /// <summary>
        /// Passes the four margins in left, top, right, bottom order with no range check here.
        /// </summary>
        public virtual void SetGroupOuterMargins(int left, int top, int right, int bottom)
        {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetGroupOuterMargins", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SetGroupOuterMargins(left, top, right, bottom);
        }

        public virtual void Reposition()
        {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Reposition", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.Reposition();
        }

        /// <summary>
        /// Uses ocx from AttachInterfaces; if connecting fails the exception is swallowed, cookie
        /// is not assigned and neither managed event is ever raised.
        /// </summary>
        protected override void CreateSink()
        {
            try {
                eventMulticaster = new AxTaskPanelEventMulticaster(this);
                cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(XtremeSuiteControls._DTaskPanelEvents));
            }
            catch (Exception) {
            }
        }

        /// <summary>
        /// A null cookie after a failed CreateSink makes Disconnect throw NullReferenceException,
        /// which is caught along with everything else.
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
        /// A failed cast leaves ocx null, which every public member then reports as
        /// InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try {
                ocx = ((XtremeSuiteControls._DTaskPanel)(this.GetOcx()));
            }
            catch (Exception) {
            }
        }

        /// <summary>
        /// Invokes subscribers synchronously with the sender and argument object as given; with no
        /// subscribers nothing happens.
        /// </summary>
        internal void RaiseOnItemClick(object sender, _DTaskPanelEvents_ItemClickEvent e)
        {
            if ((ItemClick != null)) {
                ItemClick(sender, e);
            }
        }

        internal void RaiseOnItemRButtonDown(object sender, _DTaskPanelEvents_ItemRButtonDownEvent e)
        {
            if ((ItemRButtonDown != null)) {
                ItemRButtonDown(sender, e);
            }
        }

        // The app handles only ItemClick and ItemRButtonDown; the other events have no managed event.
        internal void RaiseOnKeyDownEvent(object sender, _DTaskPanelEvents_KeyDownEvent e) { }

        internal void RaiseOnKeyUpEvent(object sender, _DTaskPanelEvents_KeyUpEvent e) { }

        /// <summary>
        /// FocusedItemChanged alone carries plain EventArgs; each of the others has an argument
        /// class declared below.
        /// </summary>
        internal void RaiseOnFocusedItemChanged(object sender, EventArgs e) { }

        internal void RaiseOnItemDblClick(object sender, _DTaskPanelEvents_ItemDblClickEvent e) { }

        internal void RaiseOnGroupExpanded(object sender, _DTaskPanelEvents_GroupExpandedEvent e) { }

        internal void RaiseOnGroupExpanding(object sender, _DTaskPanelEvents_GroupExpandingEvent e) { }

        internal void RaiseOnItemDrop(object sender, _DTaskPanelEvents_ItemDropEvent e) { }

        internal void RaiseOnBeginDrag(object sender, _DTaskPanelEvents_BeginDragEvent e) { }
    }

    /// <summary>
    /// Holds the clicked item in a public field set once by the constructor; a null item is stored
    /// without any check.
    /// </summary>
    public class _DTaskPanelEvents_ItemClickEvent
    {
        public XtremeSuiteControls.TaskPanelGroupItem item;

        public _DTaskPanelEvents_ItemClickEvent(XtremeSuiteControls.TaskPanelGroupItem item)
        {
            this.item = item;
        }
    }

    public class _DTaskPanelEvents_ItemRButtonDownEvent
    {
        /// <summary>
        /// Typed TaskPanelItem, not the TaskPanelGroupItem used by the click, double-click, drop
        /// and drag arguments.
        /// </summary>
        public XtremeSuiteControls.TaskPanelItem item;

        public _DTaskPanelEvents_ItemRButtonDownEvent(XtremeSuiteControls.TaskPanelItem item)
        {
            this.item = item;
        }
    }

    public class _DTaskPanelEvents_ItemDblClickEvent
    {
        public XtremeSuiteControls.TaskPanelGroupItem item;

        public _DTaskPanelEvents_ItemDblClickEvent(XtremeSuiteControls.TaskPanelGroupItem item)
        {
            this.item = item;
        }
    }

    public class _DTaskPanelEvents_ItemDropEvent
    {
        public XtremeSuiteControls.TaskPanelGroupItem item;

        public _DTaskPanelEvents_ItemDropEvent(XtremeSuiteControls.TaskPanelGroupItem item)
        {
            this.item = item;
        }
    }

    public class _DTaskPanelEvents_BeginDragEvent
    {
        public XtremeSuiteControls.TaskPanelGroupItem item;

        public _DTaskPanelEvents_BeginDragEvent(XtremeSuiteControls.TaskPanelGroupItem item)
        {
            this.item = item;
        }
    }

    public class _DTaskPanelEvents_GroupExpandedEvent
    {
        public XtremeSuiteControls.TaskPanelGroup group;

        public _DTaskPanelEvents_GroupExpandedEvent(XtremeSuiteControls.TaskPanelGroup group)
        {
            this.group = group;
        }
    }

    /// <summary>
    /// Expanding and cancel are copied exactly as given; since they are public fields, a handler
    /// can overwrite cancel on the object it receives, and the change lives only in that object.
    /// </summary>
    public class _DTaskPanelEvents_GroupExpandingEvent
    {
        public XtremeSuiteControls.TaskPanelGroup group;

        public bool expanding;

        public bool cancel;

        public _DTaskPanelEvents_GroupExpandingEvent(XtremeSuiteControls.TaskPanelGroup group, bool expanding, bool cancel)
        {
            this.group = group;
            this.expanding = expanding;
            this.cancel = cancel;
        }
    }

    /// <summary>
    /// keyCode and shift are 16-bit values copied as given; the KeyUp class below has the same
    /// shape.
    /// </summary>
    public class _DTaskPanelEvents_KeyDownEvent
    {
        public short keyCode;

        public short shift;

        public _DTaskPanelEvents_KeyDownEvent(short keyCode, short shift)
        {
            this.keyCode = keyCode;
            this.shift = shift;
        }
    }

    public class _DTaskPanelEvents_KeyUpEvent
    {
        public short keyCode;

        public short shift;

        public _DTaskPanelEvents_KeyUpEvent(short keyCode, short shift)
        {
            this.keyCode = keyCode;
            this.shift = shift;
        }
    }
}
