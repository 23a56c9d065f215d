/*
 * Declares the dispatch interfaces behind the report control's objects, and the COM wrapper
 * classes for the colour manager, field chooser, image set, columns and column orders. It also
 * declares a provider that looks up the field chooser's event connection point. Each interface is
 * ComImport with InterfaceIsIDispatch, so calls go through IDispatch::Invoke by DispId, and
 * declaration order need not match any vtable. The wrapper classes implement these interfaces with
 * extern members that the runtime forwards to the COM object. The event provider keeps the
 * connection point container given to its constructor, and its Init must run before the connection
 * point and the helper list exist.
 */
namespace XtremeReportControl
{
    using System;
    using System.Collections;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// SetColor takes an XTPColorManagerColor value and a uint that the ComAliasName tags as
    /// stdole.OLE_COLOR.
    /// </summary>
    [ComImport, Guid("ECDB9842-AE6D-46A8-BC77-CEE7D5CE9ED7"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IColorManager
    {
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetColor(XTPColorManagerColor Index, [ComAliasName("stdole.OLE_COLOR")] uint Color);
        /// <summary>
        /// Returns an XTPCurrentSystemTheme enum value under DispId 2.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        XTPCurrentSystemTheme GetCurrentSystemTheme();
    }

    /// <summary>
    /// The DispIds are not in declaration order (2, 3, 8, 4, 5, 7). That is harmless for an
    /// IDispatch interface, where Invoke finds members by DispId, but each id must stay paired with
    /// its method when editing.
    /// </summary>
    [ComImport, Guid("DCDB9842-AE6D-46A8-BC77-CEE7D5CE9ED7"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IImageManagerIcons
    {
        /// <summary>
        /// Handle is an int rather than an IntPtr, so it carries a 32-bit value, passed with
        /// Command and imageState.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AddIcon(int Handle, int Command, XTPImageState imageState);
        /// <summary>
        /// Path is marshaled as a BSTR; LoadIcon shares the Command and imageState parameters with
        /// AddIcon.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void LoadIcon([MarshalAs(UnmanagedType.BStr)] string Path, int Command, XTPImageState imageState);
        /// <summary>
        /// Commands is an object marshaled as a VARIANT (UnmanagedType.Struct) and marked [In], so
        /// no changed value comes back to the caller; Alpha is a separate bool.
        /// </summary>
        [DispId(8), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AddBitmap(int Handle, [MarshalAs(UnmanagedType.Struct), In] object Commands, XTPImageState imageState, bool Alpha);
        /// <summary>
        /// Takes the same Commands VARIANT as AddBitmap, but the image comes from Path and there is
        /// no Alpha parameter.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void LoadBitmap([MarshalAs(UnmanagedType.BStr)] string Path, [MarshalAs(UnmanagedType.Struct), In] object Commands, XTPImageState imageState);
        [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void RemoveAll();
        /// <summary>
        /// Takes another ImageManagerIcons, passed as a COM interface pointer.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AddIcons([MarshalAs(UnmanagedType.Interface)] ImageManagerIcons Icons);
    }

    /// <summary>
    /// Move is the only method; the rest are properties, and Width can be read but not set.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("E4BA5027-B4A5-492F-ADA0-56E1B0772A53"), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IReportColumn
    {
        /// <summary>
        /// 0x12 is DispId 18; Index goes by value as an int.
        /// </summary>
        [DispId(0x12), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Move(int Index);
        bool Visible { get; set; }
        int Width { get; }
        int Icon { get; set; }
        bool TreeColumn { get; set; }
        XTPColumnAlignment Alignment { get; set; }
        bool SortAscending { get; set; }
    }

    /// <summary>
    /// This column-order type is what both SortOrder and GroupsOrder on the control return.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("A87BCC77-27BF-4CB1-9ABF-1788D9835223")]
    public interface IReportColumnOrder
    {
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Add([In, MarshalAs(UnmanagedType.Interface)] ReportColumn Column);
        [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DeleteAll();
        /// <summary>
        /// Returns an int for the given column; the result for a column that is not in the list is
        /// decided by the COM object.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int IndexOf([MarshalAs(UnmanagedType.Interface)] ReportColumn Column);
    }

    /// <summary>
    /// Add, Find and DeleteAll have DispIds 2, 4 and 5, and the indexer and get_Column give two
    /// ways to read a column by Index.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("187BCC77-27BF-4CB1-9ABF-1788D9835223"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IReportColumns
    {
        /// <summary>
        /// All four parameters are [In]: ItemIndex, Width and Resizable go by value and Caption as
        /// a BSTR, and the new column comes back as an interface pointer.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ReportColumn Add([In] int ItemIndex, [In, MarshalAs(UnmanagedType.BStr)] string Caption, [In] int Width, [In] bool Resizable);
        /// <summary>
        /// Find takes an ItemIndex, the parameter name Add also uses, whereas the indexer and
        /// get_Column take Index.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ReportColumn Find([In] int ItemIndex);
        [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DeleteAll();
        ReportColumn this[int Index] { get; }
        ReportColumn get_Column(int Index);
    }

    /// <summary>
    /// Declares only EnsureVisible and GetRect, with the same two DispIds (8 and 0x65) that
    /// IReportRow uses.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("B6989CE5-E015-4F87-885D-DE3326A63BEA"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IReportGroupRow
    {
        [DispId(8), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void EnsureVisible();
        /// <summary>
        /// 0x65 is 101, the DispId on ReportGroupRowClass.GetRect and ReportRowClass.GetRect; the
        /// four edges are ref ints that the COM side can write back.
        /// </summary>
        [DispId(0x65), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void GetRect(ref int Left, ref int Top, ref int Right, ref int Bottom);
    }

    [ComImport, Guid("A5989CE5-E015-4F87-885D-DE3326A63BEA"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IReportPaintManager
    {
        [DispId(13), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetPreviewIndent(int Left, int Top, int Right, int Bottom);
        /// <summary>
        /// Records that the COM type is stdole.OLE_COLOR, while C# code sees only a uint.
        /// </summary>
        [ComAliasName("stdole.OLE_COLOR")]
        uint PreviewTextColor { get; set; }
        int MaxPreviewLines { get; set; }
        stdole.StdFont TextFont { get; set; }
        stdole.StdFont PreviewTextFont { get; set; }
    }

    /// <summary>
    /// AddItem returns a ReportRecordItem, the indexer returns one by Index, and DeleteAll uses the
    /// shared DispId 5.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("8B97BA3A-FE51-4E7E-B3C0-A798DDD174E9"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IReportRecord
    {
        /// <summary>
        /// UnmanagedType.Struct puts Value into a VARIANT.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ReportRecordItem AddItem([MarshalAs(UnmanagedType.Struct)] object Value);
        [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DeleteAll();
        ReportRecordItem this[int Index] { get; }
        string PreviewText { get; set; }
        object Tag { get; set; }
        int Index { get; }
        bool Visible { get; set; }
    }

    [ComImport, Guid("45989CE5-E015-4F87-885D-DE3326A63BEA"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IReportRecordItem
    {
        /// <summary>
        /// 0x12 equals the DispId(18) on ReportRecordItemClass.CreateEditOptions.
        /// </summary>
        [DispId(0x12), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void CreateEditOptions();
        object Value { get; set; }
        int Icon { get; set; }
        string GroupCaption { get; set; }
        int GroupPriority { get; set; }
        bool Bold { get; set; }
        [ComAliasName("stdole.OLE_COLOR")]
        uint ForeColor { get; set; }
        string Format { get; set; }
    }

    /// <summary>
    /// Add takes a Caption BSTR plus an int Data; DeleteAll takes nothing.
    /// </summary>
    [ComImport, Guid("E87BCC77-27BF-4CB1-9ABF-1788D9835223"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IReportRecordItemConstraints
    {
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Add([MarshalAs(UnmanagedType.BStr)] string Caption, int Data);
        [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DeleteAll();
    }

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("E17BCC77-27BF-4CB1-9ABF-1788D9835223")]
    public interface IReportRecordItemEditOptions
    {
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AddComboButton();
        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AddExpandButton();
    }

    /// <summary>
    /// Add (2), DeleteAll (5), RemoveAt (6) and Insert (7), plus Count and an indexer.
    /// </summary>
    [ComImport, Guid("587BCC77-27BF-4CB1-9ABF-1788D9835223"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IReportRecords
    {
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ReportRecord Add();
        [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DeleteAll();
        /// <summary>
        /// Index is an int that only the COM side checks, since the wrapper adds no range test.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void RemoveAt(int Index);
        [DispId(7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ReportRecord Insert(int Index);
        int Count { get; }
        ReportRecord this[int Index] { get; }
    }

    /// <summary>
    /// Childs returns ReportRows, whose rows each expose Childs again, giving a recursive tree of
    /// rows.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("B5989CE5-E015-4F87-885D-DE3326A63BEA"), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IReportRow
    {
        [DispId(8), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void EnsureVisible();
        [DispId(0x65), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void GetRect(ref int Left, ref int Top, ref int Right, ref int Bottom);
        /// <summary>
        /// DispId 11 sits between EnsureVisible's 8 and GetRect's 101; IDispatch uses only the ids,
        /// not this order.
        /// </summary>
        [DispId(11), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void GetItemRect([MarshalAs(UnmanagedType.Interface)] ReportRecordItem Item, ref int Left, ref int Top, ref int Right, ref int Bottom);
        bool GroupRow { get; }
        bool Expanded { get; set; }
        bool Selected { get; set; }
        ReportRecord Record { get; }
        int Index { get; }
        ReportRows Childs { get; }
    }

    /// <summary>
    /// The only row list in this document with Add and DeleteAll; IReportRows offers reading only.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("D87BCC77-27BF-4CB1-9ABF-1788D9835223")]
    public interface IReportSelectedRows
    {
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Add([In, MarshalAs(UnmanagedType.Interface)] ReportRow Row);
        [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DeleteAll();
        int Count { get; }
        ReportRow this[int Index] { get; }
        /// <summary>
        /// get_Row duplicates the indexer as an ordinary method that takes the same int Index.
        /// </summary>
        ReportRow get_Row(int Index);
    }

    /// <summary>
    /// Wrapper for IColorManager; `new ColorManagerClass()` asks COM for the object with this
    /// CLSID.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("E232C4DB-8C00-4F05-AF87-9F05BCB55475"), ComImport]
    public class ColorManagerClass : IColorManager, ColorManager
    {
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SetColor(XTPColorManagerColor Index, [ComAliasName("stdole.OLE_COLOR")] uint Color);
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern XTPCurrentSystemTheme GetCurrentSystemTheme();
    }

    /// <summary>
    /// Flagged as a creatable control with _DFieldChooserEvents as its event source; the
    /// ComSourceInterfaces string lists interface names, each ended by a null character, with an
    /// extra null at the end.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl), Guid("80E3F012-4ADE-4BE5-8039-F81F0EBFEDEF"), ComImport, ComSourceInterfaces("XtremeReportControl._DFieldChooserEvents\0\0")]
    public class FieldChooserClass : _DFieldChooser, FieldChooser, _DFieldChooserEvents_Event
    {
        // Methods
        [DispId(-552), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void AboutBox();
        /// <summary>
        /// hWnd is an int, so a window handle travels as a 32-bit value.
        /// </summary>
        public virtual extern int hWnd { get; set; }
        public virtual extern bool Enabled { get; set; }
        /// <summary>
        /// BorderStyle and Appearance are shorts, that is, 16-bit integers.
        /// </summary>
        public virtual extern short BorderStyle { get; set; }
        public virtual extern short Appearance { get; set; }
        public virtual extern bool SortAscending { get; set; }
    }

    /// <summary>
    /// Wrapper for IImageManagerIcons; it repeats the same out-of-order DispIds, which must match
    /// the interface's.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("1232C4DB-8C00-4F05-AF87-9F05BCB55475"), ComImport]
    public class ImageManagerIconsClass : IImageManagerIcons, ImageManagerIcons
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern void AddIcon(int Handle, int Command, XTPImageState imageState);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern void LoadIcon([MarshalAs(UnmanagedType.BStr)] string Path, int Command, XTPImageState imageState);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(8)]
        public virtual extern void AddBitmap(int Handle, [MarshalAs(UnmanagedType.Struct), In] object Commands, XTPImageState imageState, bool Alpha);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern void LoadBitmap([MarshalAs(UnmanagedType.BStr)] string Path, [MarshalAs(UnmanagedType.Struct), In] object Commands, XTPImageState imageState);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern void RemoveAll();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(7)]
        public virtual extern void AddIcons([MarshalAs(UnmanagedType.Interface)] ImageManagerIcons Icons);
    }

    /// <summary>
    /// Wrapper for IReportColumn; Move keeps DispId 0x12, that is, 18.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), ComImport, Guid("2119957E-3096-4792-B180-D404D55E8532")]
    public class ReportColumnClass : IReportColumn, ReportColumn
    {
        // Methods
        [DispId(0x12), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void Move(int Index);
        public virtual extern bool Visible { get; set; }
        public virtual extern int Width { get; }
        public virtual extern int Icon { get; set; }
        public virtual extern bool TreeColumn { get; set; }
        public virtual extern XTPColumnAlignment Alignment { get; set; }
        public virtual extern bool SortAscending { get; set; }
    }

    /// <summary>
    /// Wrapper behind SortOrder and GroupsOrder, with DispIds 2, 5 and 6.
    /// </summary>
    [Guid("A03455AF-3543-4D3E-88F9-4F8822200142"), ClassInterface(ClassInterfaceType.None), ComImport]
    public class ReportColumnOrderClass : IReportColumnOrder, ReportColumnOrder
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern void Add([In, MarshalAs(UnmanagedType.Interface)] ReportColumn Column);
        [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void DeleteAll();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6)]
        public virtual extern int IndexOf([MarshalAs(UnmanagedType.Interface)] ReportColumn Column);
    }

    /// <summary>
    /// Wrapper for IReportColumns, with DispIds 2, 4 and 5 matching the interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("103455AF-3543-4D3E-88F9-4F8822200142"), ComImport]
    public class ReportColumnsClass : IReportColumns, ReportColumns
    {
        // Methods
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ReportColumn Add([In] int ItemIndex, [In, MarshalAs(UnmanagedType.BStr)] string Caption, [In] int Width, [In] bool Resizable);
        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ReportColumn Find([In] int ItemIndex);
        [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void DeleteAll();
        public virtual extern ReportColumn this[int Index] { get; }
        public virtual extern ReportColumn get_Column(int Index);
    }

    internal sealed partial class _DFieldChooserEvents_EventProvider : _DFieldChooserEvents_Event, IDisposable
    {
        /// <summary>
        /// The container passed to the constructor, which Init asks for the event connection point.
        /// </summary>
        private UCOMIConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Created empty by Init; being an ArrayList, its entries are untyped.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// The connection point found by Init; it stays null until Init has run.
        /// </summary>
        private UCOMIConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Builds the event interface's Guid, calls FindConnectionPoint on the stored container,
        /// keeps the result and creates the empty list. The constructor must already have set the
        /// container, or the call has nothing to run on.
        /// </summary>
        private void Init()
        {
            UCOMIConnectionPoint connectionPoint = null;
            // new Guid(byte[]) requires exactly 16 bytes, which this array supplies; any other
            // length throws ArgumentException.
            Guid eventsGuid = new Guid(new byte[] { 92, 24, 64, 236, 211, 43, 97, 67, 143, 153, 241, 5, 194, 137, 224, 58 });
            // FindConnectionPoint fills connectionPoint through its out parameter; the local
            // starts as null, and the next line copies it to the field.
            m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out connectionPoint);
            m_ConnectionPoint = connectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// The argument is cast to UCOMIConnectionPointContainer, so an object that does not
        /// support that interface throws InvalidCastException here. Nothing else is set up, and
        /// Init has to run before the connection point or the list exist.
        /// </summary>
        public _DFieldChooserEvents_EventProvider(object connectionPointContainer)
        {
            m_ConnectionPointContainer = (UCOMIConnectionPointContainer)connectionPointContainer;
        }

        /// <summary>
        /// GC.SuppressFinalize stops the runtime from running a finalizer for this instance; no
        /// other work is done here.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }
}
