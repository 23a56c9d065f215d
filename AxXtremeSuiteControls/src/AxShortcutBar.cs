/*
 * Hosts an ActiveX shortcut bar inside Windows Forms by deriving from AxHost and forwarding its
 * public properties and methods to a typed interface held in ocx. AxHost creates the control from
 * the CLSID given to the base constructor. AttachInterfaces then casts the created object into
 * ocx, and CreateSink, which reads ocx, connects an event multicaster through a connection point
 * whose cookie DetachSink later releases. Until ocx is set, the forwarding members throw
 * InvalidActiveXStateException, except Enabled, which falls back to the base Control value. Three
 * events keep their subscribers in private delegate fields that the internal Raise methods invoke,
 * and the three small classes at the end carry each event's arguments.
 */
namespace AxXtremeSuiteControls
{
    /// <summary>
    /// Shortcut Bar ActiveX object host.  This class supports the .NET infrastructure and is not intended to be used directly from your code.
    /// </summary>
    [System.ComponentModel.DefaultEventAttribute("SelectedChanged")]
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    [System.ComponentModel.DefaultPropertyAttribute("Item")]
    [System.Windows.Forms.AxHost.ClsidAttribute("{506c4d66-4fcb-4b63-be56-80e9d2d91fe7}")]
    public class AxShortcutBar :System.Windows.Forms.AxHost, System.Collections.IEnumerable
    {
        /// <summary>
        /// Typed view of the hosted control. It stays null until AttachInterfaces succeeds, and
        /// every forwarding member checks it before calling through.
        /// </summary>
        private XtremeSuiteControls._DShortcutBar ocx = null;

        /// <summary>
        /// Sink object handed to the connection point in CreateSink; it is built with a reference
        /// to this host.
        /// </summary>
        private AxShortcutBarEventMulticaster eventMulticaster = null;

        /// <summary>
        /// Connection kept from CreateSink so that DetachSink can disconnect it; it stays null if
        /// the connection was never made.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie = null;

        /// <summary>
        /// Subscriber lists for the three events. Each is null while nobody is subscribed, which is
        /// why the Raise methods test for null before invoking.
        /// </summary>
        private _DShortcutBarEvents_MouseUpEventHandler onMouseUpEvent;

        private _DShortcutBarEvents_ExpandButtonDownEventHandler onExpandButtonDown;

        private _DShortcutBarEvents_SelectedChangedEventHandler onSelectedChanged;

        public AxShortcutBar() : 
                base("506c4d66-4fcb-4b63-be56-80e9d2d91fe7")
        {
                // Registers AboutBox as the handler AxHost uses for its About box. Because
                // AboutBox needs ocx, invoking it before the control exists throws.
                this.SetAboutBoxDelegate(new System.Windows.Forms.AxHost.AboutBoxDelegate(this.AboutBox));

        }

        /// <summary>
        /// Hidden keeps the designer from writing this value into generated code, so it can only be
        /// set at run time, after ocx exists. The same holds for the other Hidden members below,
        /// and a set made before that point throws.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual XtremeSuiteControls.XTPShortcutBarPaintTheme VisualTheme
        {
            get
            {
                // Same guard as every forwarding member: a null ocx means the control was not
                // created or its interface cast failed. The exception names the member and says
                // whether it was a get, a set or a method call.
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VisualTheme", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.VisualTheme;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("VisualTheme", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.VisualTheme = value;
            }
        }

        /// <summary>
        /// Browsable(false) also hides Selected from the property grid. Getting returns the item
        /// object the control reports, and setting passes the given item straight to the control
        /// without checking it.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.BrowsableAttribute(false)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual XtremeSuiteControls.ShortcutBarItem Selected
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Selected", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Selected;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Selected", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Selected = value;
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual System.Int32 ExpandedLinesCount
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ExpandedLinesCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ExpandedLinesCount;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ExpandedLinesCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ExpandedLinesCount = value;
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        public virtual bool ClientPaneVisible
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClientPaneVisible", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ClientPaneVisible;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClientPaneVisible", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ClientPaneVisible = value;
            }
        }

        /// <summary>
        /// DispId -515 is the standard dispatch id for a window handle property. The handle travels
        /// as an Int32 exactly as the control reports it, and the setter forwards the value without
        /// checks.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-515)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("System.Int32")]
        [System.ComponentModel.BrowsableAttribute(false)]
        public virtual System.Int32 hWnd
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("hWnd", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.hWnd;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("hWnd", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.hWnd = value;
            }
        }

        /// <summary>
        /// Overrides Control.Enabled instead of throwing, so it can be read and written before the
        /// ActiveX control exists.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(-514)]
        [System.ComponentModel.BrowsableAttribute(true)]
        public override bool Enabled
        {
            get
            {
                // The control is consulted only once ocx is set and PropsValid allows it;
                // otherwise the base value is returned. For example, setting Enabled to false
                // before creation and reading it back yields false from the base.
                if (((this.ocx != null) 
                            && this.PropsValid()))
                {
                    return ocx.Enabled;
                }
                else
                {
                    return base.Enabled;
                }
            }
            set
            {
                // The base is set first and unconditionally, so the value is kept on the Windows
                // Forms side even when ocx is null. When ocx exists, both sides receive the same
                // value.
                base.Enabled = value;
                if ((this.ocx != null))
                {
                    ocx.Enabled = value;
                }
            }
        }

        /// <summary>
        /// Getting returns the control's image manager object, and setting hands a replacement
        /// object to the control as is.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        public virtual XtremeSuiteControls.ImageManagerIcons Icons
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Icons", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Icons;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Icons", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Icons=value;
            }
        }

        /// <summary>
        /// Forwarded as a plain Int32 with no range check here; any limit is applied by the
        /// control.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        public virtual System.Int32 MinimumClientHeight
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MinimumClientHeight", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.MinimumClientHeight;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MinimumClientHeight", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.MinimumClientHeight = value;
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        public virtual bool AllowGripperResize
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowGripperResize", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.AllowGripperResize;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowGripperResize", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.AllowGripperResize = value;
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        public virtual bool SingleSelection
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SingleSelection", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.SingleSelection;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SingleSelection", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.SingleSelection = value;
            }
        }

        /// <summary>
        /// DispId 0 makes this the default member, which the class's DefaultProperty("Item") and
        /// the "Item" name in the exception refer to. It is read-only, and the index is passed on
        /// unchanged, so bounds are the control's concern.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.BrowsableAttribute(false)]
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        public virtual XtremeSuiteControls.ShortcutBarItem this[int index]
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Item", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx[index];
            }
        }

        /// <summary>
        /// Read-only count taken from the control each time; the host keeps no item list of its
        /// own.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        public virtual int ItemCount
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ItemCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ItemCount;
            }
        }

        /// <summary>
        /// Synchronized locks this instance during add and remove, so concurrent subscriptions do
        /// not overwrite each other. Combine with a null field yields just the new handler, and
        /// removing the last handler sets the field back to null. For example, add h1 gives h1, add
        /// h2 gives h1+h2, remove h1 gives h2, and remove h2 gives null.
        /// </summary>
        public event _DShortcutBarEvents_MouseUpEventHandler MouseUpEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.onMouseUpEvent = ((_DShortcutBarEvents_MouseUpEventHandler)(System.Delegate.Combine(this.onMouseUpEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.onMouseUpEvent = ((_DShortcutBarEvents_MouseUpEventHandler)(System.Delegate.Remove(this.onMouseUpEvent, value)));
            }
        }


        /// <summary>
        /// Same accessor pattern; its argument object carries cancelMenu, which handlers can set.
        /// </summary>
        public event _DShortcutBarEvents_ExpandButtonDownEventHandler ExpandButtonDown
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.onExpandButtonDown = ((_DShortcutBarEvents_ExpandButtonDownEventHandler)(System.Delegate.Combine(this.onExpandButtonDown, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.onExpandButtonDown = ((_DShortcutBarEvents_ExpandButtonDownEventHandler)(System.Delegate.Remove(this.onExpandButtonDown, value)));
            }
        }


        /// <summary>
        /// Same accessor pattern. DefaultEventAttribute on the class names this as the event the
        /// designer offers first.
        /// </summary>
        public event _DShortcutBarEvents_SelectedChangedEventHandler SelectedChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.onSelectedChanged = ((_DShortcutBarEvents_SelectedChangedEventHandler)(System.Delegate.Combine(this.onSelectedChanged, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.onSelectedChanged = ((_DShortcutBarEvents_SelectedChangedEventHandler)(System.Delegate.Remove(this.onSelectedChanged, value)));
            }
        }

        /// <summary>
        /// Retrieves ShortcutBarItem object under given position
        /// </summary>
        /// <param name="x">Point x-coordinate</param>
        /// <param name="y">Point y-coordinate</param>
        /// <returns>ShortcutBarItem object or 0</returns>
        public virtual XtremeSuiteControls.ShortcutBarItem HitTest(int x, int y)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("HitTest", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Coordinates go to the control unchanged, and whatever item it reports for that point
            // is returned without checks.
            return ocx.HitTest(x, y);
        }

        /// <summary>
        /// Retrieves enumerator for all items
        /// </summary>
        /// <returns>Enumerator object</returns>
        public virtual System.Collections.IEnumerator GetEnumerator()
        {
            // Together with IEnumerable on the class, this lets foreach run over the host. Before
            // the control exists it throws instead of yielding an empty sequence.
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetEnumerator", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetEnumerator();
        }
        /// <summary>
        /// Displays an About box  for the Control
        /// </summary>
        public virtual void AboutBox()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.AboutBox();
        }
        /// <summary>
        /// Called to find ShortcutBarItem object with specified identifier
        /// </summary>
        /// <param name="id">Specifies unique integer value</param>
        /// <returns>ShortcutBarItem object or 0</returns>
        public virtual XtremeSuiteControls.ShortcutBarItem FindItem(int id)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FindItem", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Looks up by the id given to AddItem; the host does no caching, so each call asks the
            // control.
            return ocx.FindItem(id);
        }
        /// <summary>
        /// Called to remove all items from ShortcutBar control
        /// </summary>
        public virtual void RemoveAllItems()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RemoveAllItems", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Item objects obtained earlier through the indexer, FindItem or AddItem are not
            // tracked by this host, so it does nothing with them here.
            ocx.RemoveAllItems();
        }
        /// <summary>
        /// Called to remove specified item
        /// </summary>
        /// <param name="id">Specifies unique integer value</param>
        public virtual void RemoveItem(int id)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RemoveItem", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.RemoveItem(id);
        }
        /// <summary>
        /// Called to specify image list for shortcut bar items
        /// </summary>
        /// <param name="imageList">Specifies any image list object</param>
        public virtual void AddImageList(object imageList)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddImageList", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Typed as object and passed as is; no conversion from a Windows Forms ImageList
            // happens here.
            ocx.AddImageList(imageList);
        }
        /// <summary>
        /// Called to add a new ShortcutBarItem object
        /// </summary>
        /// <param name="id">Specifies unique integer value</param>
        /// <param name="caption">Specifies item caption string</param>
        /// <param name="hWnd">Specifies container HWND handle</param>
        /// <returns>New ShortcutBarItem object</returns>
        public virtual XtremeSuiteControls.ShortcutBarItem AddItem(int id, string caption, int hWnd)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddItem", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The id becomes the key that FindItem and RemoveItem take later. For example,
            // AddItem(1, "Mail", handle) followed by FindItem(1) asks the control for that item.
            // The handle is forwarded as an Int32.
            return ocx.AddItem(id, caption, hWnd);
        }
        protected override void CreateSink()
        {
            // Create a new instance of our event multicaster object,
            // then use the connection point to connect the client
            // sink to the ActiveX control.
            //
            // Important: If the call to ConnectionPointCookie causes
            // an exception, the ActiveX control might throw ugly error
            // dialog boxes such as "automation error unspecified". This
            // is because some controls do not properly return an error
            // code when a subscriber tries to connect to their connection
            // point (they just throw an exception). Because of this, we
            // put a try/catch around it and eat non-critical errors.
            try
            {
                // The multicaster is built before the cookie. If building the cookie throws,
                // eventMulticaster is set but cookie stays null, and no control events reach the
                // Raise methods.
                this.eventMulticaster = new AxShortcutBarEventMulticaster(this);
                // Reads ocx, so it relies on AttachInterfaces having set it first. The typeof
                // argument selects which event interface of the control the sink is connected to.
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(XtremeSuiteControls._DShortcutBarEvents));
            }
            catch (System.Exception)
            {
            }
        }
        protected override void DetachSink()
        {
            // If we cached a connection point object, calling Disconnect
            // will release the connection point.
            try
            {
                // If cookie is null because CreateSink failed or never ran, this call throws and
                // the catch discards the exception, so teardown carries on.
                this.cookie.Disconnect();
            }
            catch (System.Exception)
            {
            }
        }
        protected override void AttachInterfaces()
        {
            try
            {
                // If the created object does not support the interface, the cast throws and the
                // exception is swallowed. ocx then stays null, and later member calls throw
                // InvalidActiveXStateException instead.
                this.ocx = ((XtremeSuiteControls._DShortcutBar)(this.GetOcx()));
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// No member of this class calls these internal methods. Each invokes the current
        /// subscribers synchronously, in subscription order, with the sender and arguments it is
        /// given, and the null test skips the call when nobody is subscribed.
        /// </summary>
        internal void RaiseOnMouseUpEvent(object sender, _DShortcutBarEvents_MouseUpEvent e)
        {
            if ((this.onMouseUpEvent != null))
            {
                this.onMouseUpEvent(sender, e);
            }
        }

        /// <summary>
        /// Every handler receives the same argument object, so a handler that sets cancelMenu is
        /// seen by later handlers and by the caller once this returns.
        /// </summary>
        internal void RaiseOnExpandButtonDown(object sender, _DShortcutBarEvents_ExpandButtonDownEvent e)
        {
            if ((this.onExpandButtonDown != null))
            {
                this.onExpandButtonDown(sender, e);
            }
        }

        internal void RaiseOnSelectedChanged(object sender, _DShortcutBarEvents_SelectedChangedEvent e)
        {
            if ((this.onSelectedChanged != null))
            {
                this.onSelectedChanged(sender, e);
            }
        }
    }

    /// <summary>
    /// Wrapping class for the _DShortcutBarEvents_MouseUpEventHandler event
    /// </summary>
    public class _DShortcutBarEvents_MouseUpEvent
    {
        /// <summary>
        /// Public, mutable fields filled by the constructor; handlers read them directly and may
        /// overwrite them.
        /// </summary>
        public short button;

        public short shift;

        public int x;

        public int y;

        public _DShortcutBarEvents_MouseUpEvent(short button, short shift, int x, int y)
        {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }

    /// <summary>
    /// Wrapping class for the _DShortcutBarEvents_ExpandButtonDownEventHandler event
    /// </summary>
    public class _DShortcutBarEvents_ExpandButtonDownEvent
    {
        /// <summary>
        /// Starts false as a bool field default. A handler may set it to true, and because the
        /// instance is shared, the caller of RaiseOnExpandButtonDown can read it afterwards.
        /// </summary>
        public bool cancelMenu;

        public _DShortcutBarEvents_ExpandButtonDownEvent()
        {
        }
    }

    /// <summary>
    /// Wrapping class for the _DShortcutBarEvents_SelectedChangedEventHandler event
    /// </summary>
    public class _DShortcutBarEvents_SelectedChangedEvent
    {
        /// <summary>
        /// The item object passed in by whoever raises the event; it is stored as given, without
        /// checks.
        /// </summary>
        public XtremeSuiteControls.ShortcutBarItem item;

        public _DShortcutBarEvents_SelectedChangedEvent(XtremeSuiteControls.ShortcutBarItem item)
        {
            this.item = item;
        }
    }
}
