/*
 * Hosts a COM popup control inside Windows Forms by deriving from AxHost and forwarding properties
 * and methods to the COM object held in ocx. AxHost calls AttachInterfaces, which fills ocx, and
 * CreateSink, which connects an AxPopupControlEventMulticaster to the COM object's event
 * interface; DetachSink later disconnects it. While ocx is null, Font falls back to the base
 * Control value, and the other forwarding members throw InvalidActiveXStateException naming the
 * member and whether it was a get, set or call. COM callbacks reach the multicaster, which calls
 * the internal Raise methods so .NET subscribers receive ItemClick and StateChanged with this
 * wrapper as sender.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AxXtremeSuiteControls
{
    /// <summary>
    /// The class id here must equal the string passed to the base constructor. DefaultEvent makes
    /// StateChanged the event the designer wires on double-click.
    /// </summary>
    [DesignTimeVisible(true), DefaultEvent("StateChanged"), AxHost.ClsidAttribute("{84b000d6-b3e4-4ae0-bc51-ef67d6310e9d}")]
    public class AxPopupControl : AxHost
    {
        /// <summary>
        /// Typed COM interface of the hosted control; it is null until AttachInterfaces succeeds
        /// and stays null if the cast there throws.
        /// </summary>
        private XtremeSuiteControls._DPopupControl ocx;

        /// <summary>
        /// Sink handed to the COM connection point; holding it in a field keeps it reachable while
        /// connected.
        /// </summary>
        private AxPopupControlEventMulticaster eventMulticaster;

        /// <summary>
        /// Connection made in CreateSink and released in DetachSink; it stays null if CreateSink
        /// failed before assigning it.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// AxHost creates the ActiveX instance identified by this class id.
        /// </summary>
        public AxPopupControl() : 
                base("84b000d6-b3e4-4ae0-bc51-ef67d6310e9d")
        {
            // Registering AboutBox lets AxHost offer an About entry that routes to the COM
            // control's own About box.
            this.SetAboutBoxDelegate(new AboutBoxDelegate(AboutBox));
        }

        [System.Runtime.InteropServices.DispId(-512), Browsable(true), System.Runtime.InteropServices.ComAliasNameAttribute("stdole.StdFont"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Font Font
        {
            get
            {
                // The COM font is read only when the control exists and AxHost reports its
                // properties valid; in any other state the base Control font is returned.
                if (((ocx != null) 
                            && this.PropsValid())) {
                    return AxHost.GetFontFromIFont(ocx.Font);
                }
                return base.Font;
            }
            set
            {
                // The base value is set first, so the font is kept even while ocx is null; the COM
                // side then receives the same font converted to an IFont and cast to StdFont.
                base.Font = value;
                if ((ocx != null)) {
                    ocx.Font = ((stdole.StdFont)(AxHost.GetIFontFromFont(value)));
                }
            }
        }

        /// <summary>
        /// Like every forwarding property below, this carries the member's COM dispatch id and is
        /// hidden from designer serialization, so its value lives only in the COM control.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual XtremeSuiteControls.XTPPopupPaintTheme VisualTheme
        {
            get
            {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("VisualTheme", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.VisualTheme;
            }
            set
            {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("VisualTheme", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.VisualTheme = value;
            }
        }

        /// <summary>
        /// Reads and writes the COM control's Width; the inherited Control.Width is a separate
        /// value and is not changed by this property.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int CtlWidth
        {
            get
            {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("CtlWidth", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Width;
            }
            set
            {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("CtlWidth", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Width = value;
            }
        }

        /// <summary>
        /// Maps to the COM Height, kept apart from the inherited Control.Height the same way
        /// CtlWidth is.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int CtlHeight
        {
            get
            {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("CtlHeight", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Height;
            }
            set
            {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("CtlHeight", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Height = value;
            }
        }

        [System.Runtime.InteropServices.DispId(4), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual XtremeSuiteControls.XTPPopupAnimation Animation
        {
            get
            {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Animation", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Animation;
            }
            set
            {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Animation", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Animation = value;
            }
        }

        [System.Runtime.InteropServices.DispId(5), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int AnimateDelay
        {
            get
            {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AnimateDelay", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.AnimateDelay;
            }
            set
            {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AnimateDelay", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.AnimateDelay = value;
            }
        }

        [System.Runtime.InteropServices.DispId(6), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int ShowDelay
        {
            get
            {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ShowDelay", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ShowDelay;
            }
            set
            {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("ShowDelay", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ShowDelay = value;
            }
        }

        [System.Runtime.InteropServices.DispId(7), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int Transparency
        {
            get
            {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Transparency", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Transparency;
            }
            set
            {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("Transparency", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Transparency = value;
            }
        }

        /// <summary>
        /// Writable here, unlike the inherited read-only Control.Right; the value goes straight to
        /// the COM control's Right.
        /// </summary>
        [System.Runtime.InteropServices.DispId(8), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int CtlRight
        {
            get
            {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("CtlRight", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Right;
            }
            set
            {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("CtlRight", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Right = value;
            }
        }

        /// <summary>
        /// Like CtlRight, this writes the COM Bottom and leaves Control.Bottom alone.
        /// </summary>
        [System.Runtime.InteropServices.DispId(9), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int CtlBottom
        {
            get
            {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("CtlBottom", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Bottom;
            }
            set
            {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("CtlBottom", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Bottom = value;
            }
        }

        [System.Runtime.InteropServices.DispId(17), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool AllowMove
        {
            get
            {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AllowMove", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.AllowMove;
            }
            set
            {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("AllowMove", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.AllowMove = value;
            }
        }

        [Browsable(false), System.Runtime.InteropServices.DispId(18), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
        /// Only a getter is exposed, so the COM State can be read but not set through this wrapper.
        /// </summary>
        [System.Runtime.InteropServices.DispId(14), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual XtremeSuiteControls.XTPPopupState CtlState
        {
            get
            {
                if ((ocx == null)) {
                    throw new AxHost.InvalidActiveXStateException("CtlState", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.State;
            }
        }

        public event _DPopupControlEvents_ItemClickEventHandler ItemClick;

        public event EventHandler StateChanged;

        public virtual void AboutBox()
        {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.AboutBox();
        }

        /// <summary>
        /// Calls the COM control's Hide rather than the inherited Control.Hide.
        /// </summary>
        public virtual void CtlHide()
        {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("CtlHide", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.Hide();
        }

        public virtual void Close()
        {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Close", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.Close();
        }

        public virtual void RemoveAllItems()
        {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("RemoveAllItems", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.RemoveAllItems();
        }

        /// <summary>
        /// Reflection is used so the two color arguments can be passed as Missing.Value, which the
        /// COM call sees as omitted optional arguments. Exceptions raised inside the COM method
        /// arrive wrapped in TargetInvocationException because they pass through MethodInfo.Invoke.
        /// </summary>
        public virtual XtremeSuiteControls.PopupControlItem AddItem(int left, int top, int right, int bottom, string caption)
        {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("AddItem", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Seven slots match the full COM signature: five given values, then the two omitted
            // colors.
            object[] paramsArray = new object[7];
            paramsArray[0] = left;
            paramsArray[1] = top;
            paramsArray[2] = right;
            paramsArray[3] = bottom;
            paramsArray[4] = caption;
            paramsArray[5] = global::System.Reflection.Missing.Value;
            paramsArray[6] = global::System.Reflection.Missing.Value;
            // The method is looked up by name on every call; the result is cast to
            // PopupControlItem.
            System.Reflection.MethodInfo addItemMethod = typeof(XtremeSuiteControls._DPopupControl).GetMethod("AddItem");
            return ((XtremeSuiteControls.PopupControlItem)(addItemMethod.Invoke(ocx, paramsArray)));
        }

        /// <summary>
        /// The colors are passed as objects without conversion, so any value the COM method accepts
        /// can be given.
        /// </summary>
        public virtual XtremeSuiteControls.PopupControlItem AddItem(int left, int top, int right, int bottom, string caption, object backgroundColor, object borderColor)
        {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("AddItem", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.AddItem(left, top, right, bottom, caption, backgroundColor, borderColor);
        }

        /// <summary>
        /// Calls the COM Show, not the inherited Control.Show.
        /// </summary>
        public virtual void CtlShow()
        {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("CtlShow", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.Show();
        }

        public virtual void SetSize(int cx, int cy)
        {
            if ((ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetSize", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SetSize(cx, cy);
        }

        /// <summary>
        /// Any exception here is swallowed; the popup then raises no .NET events and cookie may
        /// remain null.
        /// </summary>
        protected override void CreateSink()
        {
            try {
                eventMulticaster = new AxPopupControlEventMulticaster(this);
                // Connects the sink to the COM object's connection point for the popup event
                // interface; the COM object then calls the multicaster's methods.
                cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(XtremeSuiteControls._DPopupControlEvents));
            }
            catch (Exception) {
            }
        }

        /// <summary>
        /// When CreateSink left cookie null, the exception from Disconnect is swallowed as well.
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
        /// AxHost calls this once the ActiveX instance exists; GetOcx returns it and the cast
        /// selects the typed interface.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try {
                ocx = ((XtremeSuiteControls._DPopupControl)(this.GetOcx()));
            }
            catch (Exception) {
            }
        }

        /// <summary>
        /// Called by the multicaster; with no subscriber attached the click is dropped without
        /// error.
        /// </summary>
        internal void RaiseOnItemClick(object sender, _DPopupControlEvents_ItemClickEvent e)
        {
            if ((ItemClick != null)) {
                ItemClick(sender, e);
            }
        }

        /// <summary>
        /// Same pattern as RaiseOnItemClick, for state changes.
        /// </summary>
        internal void RaiseOnStateChanged(object sender, EventArgs e)
        {
            if ((StateChanged != null)) {
                StateChanged(sender, e);
            }
        }
    }

    /// <summary>
    /// Argument object for ItemClick that exposes the clicked COM item through a public field.
    /// </summary>
    public class _DPopupControlEvents_ItemClickEvent
    {
        public XtremeSuiteControls.PopupControlItem item;

        public _DPopupControlEvents_ItemClickEvent(XtremeSuiteControls.PopupControlItem item)
        {
            this.item = item;
        }
    }

    public delegate void _DPopupControlEvents_ItemClickEventHandler(object sender, _DPopupControlEvents_ItemClickEvent e);

    /// <summary>
    /// Implements the COM event interface. Each callback wraps its arguments in a .NET argument
    /// object and forwards it to the owning wrapper, which is passed as the sender in place of the
    /// COM object.
    /// </summary>
    public class AxPopupControlEventMulticaster : XtremeSuiteControls._DPopupControlEvents
    {
        private AxPopupControl parent;

        public AxPopupControlEventMulticaster(AxPopupControl parent)
        {
            this.parent = parent;
        }

        public virtual void ItemClick(XtremeSuiteControls.PopupControlItem item)
        {
            parent.RaiseOnItemClick(parent, new _DPopupControlEvents_ItemClickEvent(item));
        }

        public virtual void StateChanged()
        {
            // The COM event carries no data, so an empty EventArgs is sent; the new state can be
            // read from CtlState.
            parent.RaiseOnStateChanged(parent, new EventArgs());
        }
    }
}
