/*
 * Declares the managed view of a COM control: its dispatch interface, its outgoing event
 * interface, and one delegate per event. Callers drive the control through _DTaskPanel, and each
 * call goes through IDispatch, where it is matched to the control's member by dispatch ID rather
 * than by name. The control reports user actions by calling _DTaskPanelEvents methods on a sink.
 * Each delegate below copies one event method's parameters so that managed handlers can be
 * attached to those calls. Nothing here holds state; layout, image and font settings all live in
 * the COM object behind the interface.
 */
namespace XtremeSuiteControls {
    
    
    /// <summary>
    /// Because the interface is ComImport and dispatch-only, the runtime supplies its
    /// implementation. Each method call becomes an IDispatch invocation using the ID from its
    /// DispIdAttribute, so renumbering an ID sends the call to a different member or to none, while
    /// renaming a method that keeps its ID does not change which member is invoked.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4112)))]
    [System.Runtime.InteropServices.GuidAttribute("A907191D-4A99-4A75-A11F-D3AE80ECD453")]
    public interface _DTaskPanel {
        
        /// <summary>
        /// The argument is marshaled as an IDispatch pointer, so it must be a COM object or a
        /// managed object that can be exposed through IDispatch; SetGroupImageList marshals its
        /// argument the same way.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetImageList([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImageList);
        
        /// <summary>
        /// Handle crosses as a 32-bit int passed by value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AddIconHandle([System.Runtime.InteropServices.In()] int Handle);
        
        /// <summary>
        /// The five values are positional in Left, Top, Right, Bottom, Middle order; because all
        /// share the int type, swapped arguments still compile and are applied to the wrong sides.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetMargins([System.Runtime.InteropServices.In()] int Left, [System.Runtime.InteropServices.In()] int Top, [System.Runtime.InteropServices.In()] int Right, [System.Runtime.InteropServices.In()] int Bottom, [System.Runtime.InteropServices.In()] int Middle);
        
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetGroupImageList([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImageList);
        
        /// <summary>
        /// Takes no arguments and returns nothing, so callers learn nothing from the call itself
        /// about the resulting layout.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Reposition();
        
        /// <summary>
        /// cx and cy lack the In attribute that the other int parameters carry, but as by-value
        /// value types they are still passed in only.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetIconSize(int cx, int cy);
        
        /// <summary>
        /// Group and item margins come as inner and outer pairs, each with four values in Left,
        /// Top, Right, Bottom order, and without the Middle value that SetMargins takes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetGroupInnerMargins([System.Runtime.InteropServices.In()] int Left, [System.Runtime.InteropServices.In()] int Top, [System.Runtime.InteropServices.In()] int Right, [System.Runtime.InteropServices.In()] int Bottom);
        
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetGroupOuterMargins([System.Runtime.InteropServices.In()] int Left, [System.Runtime.InteropServices.In()] int Top, [System.Runtime.InteropServices.In()] int Right, [System.Runtime.InteropServices.In()] int Bottom);
        
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetItemInnerMargins([System.Runtime.InteropServices.In()] int Left, [System.Runtime.InteropServices.In()] int Top, [System.Runtime.InteropServices.In()] int Right, [System.Runtime.InteropServices.In()] int Bottom);
        
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetItemOuterMargins([System.Runtime.InteropServices.In()] int Left, [System.Runtime.InteropServices.In()] int Top, [System.Runtime.InteropServices.In()] int Right, [System.Runtime.InteropServices.In()] int Bottom);
        
        /// <summary>
        /// Item is passed as a TaskPanelItem interface pointer, not as the TaskPanelGroupItem type
        /// that CreateItemFromDropArray returns.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RenameItem([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TaskPanelItem Item);
        
        /// <summary>
        /// Marshaling an object parameter as Struct sends it as a VARIANT holding whatever boxed
        /// value the caller passes; the result comes back as a TaskPanelGroupItem interface
        /// pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TaskPanelGroupItem CreateItemFromDropArray([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object ByteArray);
        
        /// <summary>
        /// The enum is passed as its underlying integer value, so its members must keep the numeric
        /// values the control expects.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetItemTextFormat(XTPItemAlignment Format);
        
        /// <summary>
        /// Like KeyUp and KeyDown below, this member uses a negative dispatch ID, which must stay
        /// exactly as written for the control to match the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-552)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AboutBox();
        
        /// <summary>
        /// Unlike the methods above, these four properties carry no DispIdAttribute; Groups is
        /// read-only, while Icons, CaptionFont and ItemsFont can also be assigned.
        /// </summary>
        TaskPanelGroups Groups { get; }
        
        ImageManagerIcons Icons { get; set; }
        
        /// <summary>
        /// Fonts are exchanged as stdole.StdFont OLE font objects, so callers pass and receive that
        /// COM type rather than a System.Drawing font.
        /// </summary>
        stdole.StdFont CaptionFont { get; set; }
        
        stdole.StdFont ItemsFont { get; set; }
    }
    
    /// <summary>
    /// The control calls these methods on a sink the client supplies. Their dispatch IDs run from 1
    /// to 8, plus the two negative key IDs, and each must match the control's event numbering for a
    /// handler to be reached.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4096)))]
    [System.Runtime.InteropServices.GuidAttribute("FAD3AC9F-DC51-46E1-8484-90143C199441")]
    public interface _DTaskPanelEvents {
        
        /// <summary>
        /// Click, double-click, drag start and drop all receive a TaskPanelGroupItem.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ItemClick([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TaskPanelGroupItem Item);
        
        /// <summary>
        /// Unlike the click and drag events, this event receives a TaskPanelItem, so its handler
        /// gets a different interface type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ItemRButtonDown([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TaskPanelItem Item);
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void BeginDrag([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TaskPanelGroupItem Item);
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ItemDrop([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TaskPanelGroupItem Item);
        
        /// <summary>
        /// Cancel is passed by reference, so a value a handler assigns is written back to the
        /// control when the call returns; Group and Expanding are inputs passed by value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GroupExpanding([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TaskPanelGroup Group, bool Expanding, ref bool Cancel);
        
        /// <summary>
        /// No Cancel parameter is passed, so handlers of this event can only observe it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GroupExpanded([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TaskPanelGroup Group);
        
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ItemDblClick([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TaskPanelGroupItem Item);
        
        /// <summary>
        /// No arguments are passed, so a handler has to query the control for whatever it needs.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FocusedItemChanged();
        
        /// <summary>
        /// KeyCode is passed by reference, so a handler can replace it with another value that the
        /// control sees after the call; Shift is passed by value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-604)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void KeyUp(ref short KeyCode, short Shift);
        
        /// <summary>
        /// Has the same shape as KeyUp, with a reference KeyCode and a by-value Shift.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-602)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void KeyDown(ref short KeyCode, short Shift);
    }
    
    /// <summary>
    /// Each delegate copies the parameters and marshaling of the event method with the same name,
    /// so a handler with this signature can be bound to that event; ComVisible(false) hides the
    /// delegate types from COM.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DTaskPanelEvents_ItemClickEventHandler([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TaskPanelGroupItem Item);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DTaskPanelEvents_ItemRButtonDownEventHandler([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TaskPanelItem Item);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DTaskPanelEvents_BeginDragEventHandler([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TaskPanelGroupItem Item);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DTaskPanelEvents_ItemDropEventHandler([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TaskPanelGroupItem Item);
    
    /// <summary>
    /// The delegate keeps ref bool Cancel so that a handler's assignment still reaches the
    /// control's argument through the delegate call.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DTaskPanelEvents_GroupExpandingEventHandler([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TaskPanelGroup Group, bool Expanding, ref bool Cancel);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DTaskPanelEvents_GroupExpandedEventHandler([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TaskPanelGroup Group);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DTaskPanelEvents_ItemDblClickEventHandler([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TaskPanelGroupItem Item);
    
    /// <summary>
    /// Parameterless, matching FocusedItemChanged.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DTaskPanelEvents_FocusedItemChangedEventHandler();
    
    /// <summary>
    /// KeyUp and KeyDown share one shape, ref short KeyCode and short Shift, but remain separate
    /// delegate types so that each event has its own handler type.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DTaskPanelEvents_KeyUpEventHandler(ref short KeyCode, short Shift);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DTaskPanelEvents_KeyDownEventHandler(ref short KeyCode, short Shift);
}
