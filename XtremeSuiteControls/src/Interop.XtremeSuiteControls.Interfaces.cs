/*
 * Declares managed bindings for a set of COM controls and objects: popup notifications and their
 * items, tab items, margins and paint managers, task panel groups and items with their
 * collections, tooltip contexts, an icon image manager and a shortcut bar. The interfaces are
 * dispatch-only, so each call is routed by its DispId through IDispatch, and every DispId must
 * match the number the COM object expects. The classes are ComImport coclass wrappers whose extern
 * members have no managed body; constructing one with new creates the COM object registered under
 * the class Guid, and each call is forwarded to it. Collection enumerators arrive as COM
 * IEnumVARIANT and are converted to IEnumerator so foreach works.
 */
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace XtremeSuiteControls {
    /// <summary>
    /// InterfaceType 2 is ComInterfaceType.InterfaceIsIDispatch and TypeLibType 0x1000 is the
    /// dispatchable flag, so members are reached only by DispId through IDispatch; the same pair of
    /// attributes recurs on every interface here.
    /// </summary>
    [ComImport, Guid("569C30D0-E2D7-4AE7-ACCF-EC2209058C15"), TypeLibType((short)0x1000), InterfaceType((short)2)]
    public interface IPopupControlItem {
        /// <summary>
        /// Handle is a native handle carried as a 32-bit int under the OLE_HANDLE alias, which is
        /// the type OLE Automation uses for handles.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(9)]
        void SetIcon([ComAliasName("stdole.OLE_HANDLE")] int Handle, XTPPopupItemIcon itemIcon);
        /// <summary>
        /// TransparentColor is passed unchanged as a 32-bit OLE_COLOR value next to the handle and
        /// the XTPPopupItemIcon selector.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(10)]
        void SetIcons([ComAliasName("stdole.OLE_HANDLE")] int Handle, [ComAliasName("stdole.OLE_COLOR")] uint TransparentColor, XTPPopupItemIcon itemIcon);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(11)]
        void CenterIcon();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(12)]
        void CalculateHeight();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(13)]
        void CalculateWidth();
        /// <summary>
        /// These properties have the same names and types that PopupControlItemClass declares,
        /// which lets that class implement this interface member by member.
        /// </summary>
        bool Bold { get; set; }
        bool Button { get; set; }
        int Id { get; set; }
        XTPItemAlignment TextAlignment { get; set; }
        bool HyperLink { get; set; }
    }
    /// <summary>
    /// Exposes only Move; Index is the target position and is passed straight to the COM object.
    /// </summary>
    [ComImport, Guid("CCC528A8-9479-48D5-A14D-077A9FD5D276"), TypeLibType((short)0x1000), InterfaceType((short)2)]
    public interface ITabControlItem {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(11)]
        void Move(int Index);
    }
    [ComImport, Guid("1935891D-B4E9-45C7-AAF6-EF340E785590"), TypeLibType((short)0x1000), InterfaceType((short)2)]
    public interface ITabManagerMargin {
        /// <summary>
        /// The four ints are positional in Left, Top, Right, Bottom order; because all share one
        /// type, swapping two arguments compiles but sets the wrong edge.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(5)]
        void SetRect(int Left, int Top, int Right, int Bottom);
    }
    [ComImport, Guid("0EC716DE-9CE6-4D40-B6C5-3B9425FBB55A"), TypeLibType((short)0x1000), InterfaceType((short)2)]
    public interface ITabPaintManager {
        /// <summary>
        /// Asks the paint manager about one XTPTabColorStyle value and returns its bool answer
        /// through dispatch.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(10)]
        bool IsColorSupported(XTPTabColorStyle Color);
        /// <summary>
        /// cx is the width and cy the height, following the Win32 naming for sizes.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(20)]
        void SetIconSize(int cx, int cy);
    }
    /// <summary>
    /// A group with caption, tag, icon index and its own Items collection; items are managed
    /// through that collection.
    /// </summary>
    [ComImport, Guid("AE16AAC3-42C4-4CC1-9B7C-04345B9BA591"), TypeLibType((short)0x1000), InterfaceType((short)2)]
    public interface ITaskPanelGroup {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(103)]
        void Remove();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(104)]
        void SetIconSize(int cx, int cy);
        string Caption { get; set; }
        /// <summary>
        /// An object crosses COM as a VARIANT, so only values that convert to one, such as numbers,
        /// strings or COM objects, can be stored here.
        /// </summary>
        object Tag { get; set; }
        int IconIndex { get; set; }
        /// <summary>
        /// Read-only: items are added, removed and reordered through the returned
        /// TaskPanelGroupItems, not by assigning a new collection.
        /// </summary>
        TaskPanelGroupItems Items { get; }
        TaskPanelGroup Group { get; }
    }
    [ComImport, Guid("EDB2EAA7-60D3-4529-9973-3DEFE0F4ECC6"), TypeLibType((short)0x1000), InterfaceType((short)2)]
    public interface ITaskPanelGroupItem {
        /// <summary>
        /// [In] on plain ints only restates the default direction; the margins go in Left, Top,
        /// Right, Bottom order.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(11)]
        void SetMargins([In] int Left, [In] int Top, [In] int Right, [In] int Bottom);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(103)]
        void Remove();
        string Caption { get; set; }
        object Tag { get; set; }
        int IconIndex { get; set; }
        bool Bold { get; set; }
        bool Selected { get; set; }
        /// <summary>
        /// Read-only position of the item; to change it, call Move on the items collection with the
        /// item and its new index.
        /// </summary>
        int Index { get; }
        TaskPanelGroup Group { get; }
    }
    /// <summary>
    /// The items of one group: Add creates an item, Find looks one up by Id, the indexer and Count
    /// give positional access, Move reorders and GetEnumerator supports foreach.
    /// </summary>
    [ComImport, Guid("E51E029F-9128-4258-84DD-AFCB00C2C0D4"), TypeLibType((short)0x1000), InterfaceType((short)2)]
    public interface ITaskPanelGroupItems {
        /// <summary>
        /// Removes by position, while Find works by Id; when Ids and positions differ, passing an
        /// Id here removes a different item.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        void Remove([In] int Index);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        void Clear();
        /// <summary>
        /// Caption travels as a BSTR, and IconIndex is an optional VARIANT; a C# caller can omit
        /// it, and the runtime then passes a missing-argument marker instead of zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TaskPanelGroupItem Add([In] int Id, [In, MarshalAs(UnmanagedType.BStr)] string Caption, [In] XTPTaskPanelItemType Type, [In, Optional, MarshalAs(UnmanagedType.Struct)] object IconIndex);
        /// <summary>
        /// Looks up by the Id that was given to Add, not by position.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TaskPanelGroupItem Find([In] int Id);
        /// <summary>
        /// Takes the item object itself plus its destination Index, so the caller first obtains the
        /// item from Add, Find or the indexer.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(8)]
        void Move([MarshalAs(UnmanagedType.Interface)] TaskPanelGroupItem Item, [In] int Index);
        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM and TypeLibFunc 1 marks the member restricted;
        /// the custom marshaler wraps the returned IEnumVARIANT as an IEnumerator so foreach over
        /// the collection works.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-4), TypeLibFunc((short)1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
        /// <summary>
        /// Positional access alongside Count; whether the first index is zero or one is set by the
        /// COM object, so loops should not assume either.
        /// </summary>
        TaskPanelGroupItem this[int Index] { get; }
        int Count { get; }
    }
    /// <summary>
    /// Same shape as the item collection but for groups: Add takes only Id and Caption, and no
    /// indexer or Count is declared, so walking the groups goes through GetEnumerator.
    /// </summary>
    [ComImport, Guid("7D726654-84F6-418C-A952-33B09EA4C99C"), TypeLibType((short)0x1000), InterfaceType((short)2)]
    public interface ITaskPanelGroups {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        void Remove([In] int Index);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        void Clear();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TaskPanelGroup Add([In] int Id, [In, MarshalAs(UnmanagedType.BStr)] string Caption);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TaskPanelGroup Find([In] int Id);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(8)]
        void Move([MarshalAs(UnmanagedType.Interface)] TaskPanelGroup Item, [In] int Index);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-4), TypeLibFunc((short)1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
    }
    [ComImport, Guid("1DB2EAA7-60D3-4529-9973-3DEFE0F4ECC6"), TypeLibType((short)0x1000), InterfaceType((short)2)]
    public interface ITaskPanelItem {
        /// <summary>
        /// Returns a bool a caller can branch on when an element may be either a group or an item.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(102)]
        bool IsGroup();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(103)]
        void Remove();
        string Caption { get; set; }
        TaskPanelGroup Group { get; }
    }
    /// <summary>
    /// Declares no Add or Find: through this interface elements can only be removed by position,
    /// cleared, moved or enumerated.
    /// </summary>
    [ComImport, Guid("1D726654-84F6-418C-A952-33B09EA4C99C"), TypeLibType((short)0x1000), InterfaceType((short)2)]
    public interface ITaskPanelItems {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        void Remove([In] int Index);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        void Clear();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(8)]
        void Move([MarshalAs(UnmanagedType.Interface)] TaskPanelItem Item, [In] int Index);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-4), TypeLibFunc((short)1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
    }
    [ComImport, Guid("ABBB9842-AE6D-46A8-BC77-CEE7D5CE9ED7"), TypeLibType((short)0x1000), InterfaceType((short)2)]
    public interface IToolTipContext {
        /// <summary>
        /// The bool switch and the XTPToolTipIcon for the title are set together in one call.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        void ShowTitleAndDescription(bool ShowTitleAndDescription, XTPToolTipIcon IconTitle);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(6)]
        bool IsBalloonStyleSupported();
    }
    /// <summary>
    /// ClassInterface 0 is ClassInterfaceType.None, so no class interface is generated and callers
    /// work through the IImageManagerIcons and ImageManagerIcons interfaces it implements.
    /// </summary>
    [ComImport, ClassInterface((short)0), Guid("1232C4DB-8C00-4F05-AF87-9F05BCB55475")]
    public class ImageManagerIconsClass : IImageManagerIcons, ImageManagerIcons {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void AddIcon(int Handle, int Command, XTPImageState imageState);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void LoadIcon([MarshalAs(UnmanagedType.BStr)] string Path, int Command, XTPImageState imageState);
        /// <summary>
        /// The DispIds in this class run 2, 3, 8, 4, 5, 7 rather than in declaration order;
        /// matching is by number, so reordering members is harmless but changing a number calls
        /// another method. Commands is marshaled as a VARIANT, which can hold a single number or an
        /// array.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern void AddBitmap(int Handle, [In, MarshalAs(UnmanagedType.Struct)] object Commands, XTPImageState imageState, bool Alpha);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void LoadBitmap([MarshalAs(UnmanagedType.BStr)] string Path, [In, MarshalAs(UnmanagedType.Struct)] object Commands, XTPImageState imageState);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void RemoveAll();
        /// <summary>
        /// Passes another image manager to this one as a COM interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern void AddIcons([MarshalAs(UnmanagedType.Interface)] ImageManagerIcons Icons);
    }
    /// <summary>
    /// TypeLibType 0x22 combines the control and creatable flags; ComSourceInterfaces names the
    /// event source, and through the _DPopupControlEvents_Event interface the runtime attaches .NET
    /// event handlers to the object's COM connection point.
    /// </summary>
    [ComImport, ClassInterface((short)0), Guid("84B000D6-B3E4-4AE0-BC51-EF67D6310E9D"), ComSourceInterfaces("XtremeSuiteControls._DPopupControlEvents\0\0"), TypeLibType((short)0x22)]
    public class PopupControlClass : _DPopupControl, PopupControl, _DPopupControlEvents_Event {
        /// <summary>
        /// cx and cy are width and height; the same values are also reachable one by one through
        /// the Width and Height properties under DispIds 2 and 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern void SetSize(int cx, int cy);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern void Show();
        /// <summary>
        /// The item rectangle is given as four edges, not position plus size: an item 100 wide
        /// starting at x 10 uses Left 10 and Right 110. Both colors are optional VARIANTs and may
        /// be omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern PopupControlItem AddItem(int Left, int Top, int Right, int Bottom, [MarshalAs(UnmanagedType.BStr)] string Caption, [In, Optional, MarshalAs(UnmanagedType.Struct)] object BackgroundColor, [In, Optional, MarshalAs(UnmanagedType.Struct)] object BorderColor);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern void RemoveAllItems();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(15)]
        public virtual extern void Close();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(16)]
        public virtual extern void Hide();
        /// <summary>
        /// DispId -552 is the standard DISPID_ABOUTBOX that ActiveX controls use for their about
        /// dialog.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-552)]
        public virtual extern void AboutBox();
        /// <summary>
        /// DispId -512 is the standard DISPID_FONT; the value is an OLE StdFont, not a
        /// System.Drawing.Font.
        /// </summary>
        [DispId(-512)]
        public virtual extern stdole.StdFont Font { get; set; }
        [DispId(1)]
        public virtual extern XTPPopupPaintTheme VisualTheme { get; set; }
        [DispId(2)]
        public virtual extern int Width { get; set; }
        [DispId(3)]
        public virtual extern int Height { get; set; }
        [DispId(4)]
        public virtual extern XTPPopupAnimation Animation { get; set; }
        [DispId(5)]
        public virtual extern int AnimateDelay { get; set; }
        [DispId(6)]
        public virtual extern int ShowDelay { get; set; }
        [DispId(7)]
        public virtual extern int Transparency { get; set; }
        [DispId(8)]
        public virtual extern int Right { get; set; }
        [DispId(9)]
        public virtual extern int Bottom { get; set; }
        [DispId(17)]
        public virtual extern bool AllowMove { get; set; }
        [DispId(18)]
        public virtual extern ImageManagerIcons Icons { get; set; }
        /// <summary>
        /// Read-only, so the popup state can be observed but not assigned.
        /// </summary>
        [DispId(14)]
        public virtual extern XTPPopupState State { get; }
    }
    /// <summary>
    /// Implements IPopupControlItem with extern members under the same DispIds 9 to 13, so calls
    /// through the class or through the interface reach the same COM methods.
    /// </summary>
    [ComImport, ClassInterface((short)0), Guid("1AC5136A-B94D-4848-955C-1D0AFDD2862F")]
    public class PopupControlItemClass : IPopupControlItem, PopupControlItem {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern void SetIcon([ComAliasName("stdole.OLE_HANDLE")] int Handle, XTPPopupItemIcon itemIcon);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern void SetIcons([ComAliasName("stdole.OLE_HANDLE")] int Handle, [ComAliasName("stdole.OLE_COLOR")] uint TransparentColor, XTPPopupItemIcon itemIcon);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern void CenterIcon();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern void CalculateHeight();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern void CalculateWidth();
        public virtual extern bool Bold { get; set; }
        public virtual extern bool Button { get; set; }
        public virtual extern int Id { get; set; }
        public virtual extern XTPItemAlignment TextAlignment { get; set; }
        public virtual extern bool HyperLink { get; set; }
    }
    /// <summary>
    /// TypeLibType 0x26 adds the licensed flag to the control and creatable flags; implementing
    /// IEnumerable lets foreach run over the bar directly through GetEnumerator.
    /// </summary>
    [ComImport, ClassInterface((short)0), Guid("506C4D66-4FCB-4B63-BE56-80E9D2D91FE7"), ComSourceInterfaces("XtremeSuiteControls._DShortcutBarEvents\0\0"), TypeLibType((short)0x26)]
    public class ShortcutBarClass : _DShortcutBar, ShortcutBar, _DShortcutBarEvents_Event, IEnumerable {
        /// <summary>
        /// Id is the key later passed to RemoveItem and FindItem; hWnd is a window handle carried
        /// as a 32-bit int.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ShortcutBarItem AddItem([In] int Id, [In, MarshalAs(UnmanagedType.BStr)] string Caption, [In] int hWnd);
        /// <summary>
        /// Marshaled as IDispatch, so the argument has to expose an automation interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void AddImageList([MarshalAs(UnmanagedType.IDispatch)] object ImageList);
        /// <summary>
        /// Removes by Id, whereas the indexer further down works by position.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern void RemoveItem([In] int Id);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern void RemoveAllItems();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ShortcutBarItem FindItem([In] int Id);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-552)]
        public virtual extern void AboutBox();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-4), TypeLibFunc((short)1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Returns the item the control reports at point x, y, as a COM interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ShortcutBarItem HitTest(int x, int y);
        [DispId(1)]
        public virtual extern XTPShortcutBarPaintTheme VisualTheme { get; set; }
        [DispId(4)]
        public virtual extern ShortcutBarItem Selected { get; set; }
        [DispId(5)]
        public virtual extern int ExpandedLinesCount { get; set; }
        [DispId(6)]
        public virtual extern bool ClientPaneVisible { get; set; }
        /// <summary>
        /// DispId -515 is the standard DISPID_HWND and -514 below is DISPID_ENABLED, the stock
        /// control properties for window handle and enabled state.
        /// </summary>
        [DispId(-515)]
        public virtual extern int hWnd { get; set; }
        [DispId(-514)]
        public virtual extern bool Enabled { get; set; }
        [DispId(10)]
        public virtual extern ImageManagerIcons Icons { get; set; }
        [DispId(13)]
        public virtual extern int MinimumClientHeight { get; set; }
        [DispId(14)]
        public virtual extern bool AllowGripperResize { get; set; }
        [DispId(15)]
        public virtual extern bool SingleSelection { get; set; }
        /// <summary>
        /// DispId 0 is DISPID_VALUE, making this the default member; Index is a position, and
        /// ItemCount gives how many items there are.
        /// </summary>
        [DispId(0)]
        public virtual extern ShortcutBarItem this[int Index] { get; }
        [DispId(11)]
        public virtual extern int ItemCount { get; }
    }
}
