/*
 * Declares the managed wrappers for the report control's COM coclasses. Each class is marked
 * ComImport with its CLSID, so `new` asks COM to create that object. Every extern member here is
 * forwarded by the runtime to the COM object and has no managed body. ReportControlClass hands out
 * Records, Rows, SelectedRows, Columns, SortOrder, GroupsOrder and PaintManager, typed as coclass
 * interfaces that the other classes here also implement. Data flows from the records collection's
 * Add or Insert to a ReportRecord, whose AddItem yields ReportRecordItem objects, while a
 * ReportRow links back through Record and nests further rows in Childs. The DispIds on the methods
 * must stay paired with their members, because those ids are how calls reach the COM side.
 */
namespace XtremeReportControl
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///The CoClass ReportControlClass.
    ///</summary>
    [ComImport()]
    [Guid("6E2630CF-7D3F-43CF-A42F-E7B765C75E32")]
    [TypeLibType(TypeLibTypeFlags.FControl | TypeLibTypeFlags.FLicensed | TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("XtremeReportControl._DReportControlEvents\0\0")]
    public class ReportControlClass : _DReportControl, ReportControl, _DReportControlEvents_Event
    {
        
        /// <summary>
        /// No arguments or result cross the boundary; the runtime forwards the call to the COM
        /// member with DispId 15.
        /// </summary>
        [DispId(15)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Populate();
        
        /// <summary>
        /// Dispatched as DispId 17 with no arguments; all of the work happens inside the COM
        /// control.
        /// </summary>
        [DispId(17)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Redraw();
        
        /// <summary>
        /// ImageList crosses into COM as an IDispatch interface pointer rather than as a VARIANT.
        /// </summary>
        [DispId(23)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetImageList([MarshalAs(UnmanagedType.IDispatch)] object ImageList);
        
        /// <summary>
        /// The result comes back as a BSTR and the marshaler turns it into a managed string, the
        /// same type LoadSettings takes as Profile.
        /// </summary>
        [DispId(24)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SaveSettings();
        
        /// <summary>
        /// Profile is marshaled to a BSTR, and a null reference becomes a null BSTR.
        /// </summary>
        [DispId(25)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void LoadSettings([MarshalAs(UnmanagedType.BStr)] string Profile);
        
        /// <summary>
        /// x and y are plain ints whose ComAliasName tags them as the type library's
        /// pixel-coordinate aliases; the returned interface pointer is wrapped as
        /// ReportHitTestInfo.
        /// </summary>
        [DispId(30)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ReportHitTestInfo HitTest([ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);
        
        /// <summary>
        /// RowCount goes by value as a 32-bit int under DispId 32, and only the COM control decides
        /// which values it accepts.
        /// </summary>
        [DispId(32)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetVirtualMode(int RowCount);
        
        /// <summary>
        /// Enable is passed by value under DispId 34.
        /// </summary>
        [DispId(34)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void EnableToolTips(bool Enable);
        
        /// <summary>
        /// Both arguments are marshaled as COM interface pointers; FocusedRow, Rows, SelectedRows
        /// and Columns below are where objects of these types can be obtained.
        /// </summary>
        [DispId(36)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void EditItem([MarshalAs(UnmanagedType.Interface)] ReportRow Row, [MarshalAs(UnmanagedType.Interface)] ReportColumn Column);
        
        /// <summary>
        /// Flags is an XTPReportCustomDraw enum value sent as its integer value under DispId 38.
        /// </summary>
        [DispId(38)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetCustomDraw(XTPReportCustomDraw Flags);

        /// <summary>
        /// The DISPID_ABOUTBOX member.
        /// </summary>
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AboutBox();

        /// <summary>
        /// Read-only; the returned collection's Add(ItemIndex, Caption, Width, Resizable) and
        /// Find(ItemIndex) are declared on IReportColumns.
        /// </summary>
        public virtual extern ReportColumns Columns { get; }
        /// <summary>
        /// Read-only access to the record collection, which offers Add, Insert, RemoveAt and
        /// DeleteAll (see ReportRecordsClass).
        /// </summary>
        public virtual extern ReportRecords Records { get; }
        /// <summary>
        /// Unlike Records, this collection offers only Count, an indexer and get_Row, so rows are
        /// read here and never added; each row reaches its data through ReportRow.Record.
        /// </summary>
        public virtual extern ReportRows Rows { get; }
        /// <summary>
        /// A row collection with its own Add and DeleteAll, alongside each row's own Selected
        /// property.
        /// </summary>
        public virtual extern ReportSelectedRows SelectedRows { get; }
        /// <summary>
        /// SortOrder and GroupsOrder both return ReportColumnOrder, a list of columns with Add,
        /// DeleteAll and IndexOf.
        /// </summary>
        public virtual extern ReportColumnOrder SortOrder { get; }
        public virtual extern ReportColumnOrder GroupsOrder { get; }
        /// <summary>
        /// Preview and font settings; see ReportPaintManagerClass.
        /// </summary>
        public virtual extern ReportPaintManager PaintManager { get; }
        /// <summary>
        /// On this icon set, AddIcon and LoadIcon take an int Command and an XTPImageState along
        /// with the image.
        /// </summary>
        public virtual extern ImageManagerIcons Icons { get; }
        public virtual extern bool PreviewMode { get; set; }
        /// <summary>
        /// Both readable and settable; the value is a ReportRow interface reference.
        /// </summary>
        public virtual extern ReportRow FocusedRow { get; set; }
    }
    
    /// <summary>
    ///The CoClass ReportGroupRowClass.
    ///</summary>
    [ComImport()]
    [Guid("B319957E-3096-4792-B180-D404D55E8532")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ReportGroupRowClass : IReportGroupRow, ReportGroupRow
    {
        
        /// <summary>
        /// Dispatched under DispId 8, the same id that IReportRow.EnsureVisible uses.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void EnsureVisible();
        
        /// <summary>
        /// DispId 101 equals the 0x65 written on IReportGroupRow.GetRect. The four ints are passed
        /// by reference, so C# needs them assigned before the call, and afterwards they hold
        /// whatever the COM side wrote.
        /// </summary>
        [DispId(101)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetRect(ref int Left, ref int Top, ref int Right, ref int Bottom);
    }
    
    /// <summary>
    ///The CoClass ReportPaintManagerClass.
    ///</summary>
    [ComImport()]
    [Guid("A119957E-3096-4792-B180-D404D55E8532")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ReportPaintManagerClass : IReportPaintManager, ReportPaintManager
    {
        
        /// <summary>
        /// Sets four indent values at once, by value, under DispId 13; this class has no matching
        /// getter.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetPreviewIndent(int Left, int Top, int Right, int Bottom);
        /// <summary>
        /// The colour is a uint because the interface tags it as stdole.OLE_COLOR, a COM colour
        /// encoding rather than a System.Drawing.Color.
        /// </summary>
        public virtual extern uint PreviewTextColor { get; set; }
        public virtual extern int MaxPreviewLines { get; set; }
        /// <summary>
        /// Both fonts use the OLE stdole.StdFont type rather than System.Drawing.Font, so callers
        /// must supply a StdFont.
        /// </summary>
        public virtual extern stdole.StdFont TextFont { get; set; }
        public virtual extern stdole.StdFont PreviewTextFont { get; set; }
    }
    
    /// <summary>
    ///The CoClass ReportRecordClass.
    ///</summary>
    [ComImport()]
    [Guid("8119957E-3096-4792-B180-D404D55E8532")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ReportRecordClass : IReportRecord, ReportRecord
    {
        
        /// <summary>
        /// Value is marshaled as a VARIANT (UnmanagedType.Struct), so it accepts any value the
        /// marshaler can place in a VARIANT; the created item comes back as a ReportRecordItem
        /// interface.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ReportRecordItem AddItem([MarshalAs(UnmanagedType.Struct)] object Value);
        
        /// <summary>
        /// DispId 5, the id that every DeleteAll in this document uses.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DeleteAll();

        /// <summary>
        /// Read-only indexer taking an int Index; the wrapper adds no range check, so only the COM
        /// object decides which indexes are valid.
        /// </summary>
        public virtual extern ReportRecordItem this[int Index] { get; }
        public virtual extern string PreviewText { get; set; }
        /// <summary>
        /// As an object property, Tag crosses the boundary as a VARIANT, so it can hold only values
        /// the marshaler can convert to one.
        /// </summary>
        public virtual extern object Tag { get; set; }
        public virtual extern int Index { get; }
        public virtual extern bool Visible { get; set; }
    }
    
    /// <summary>
    ///The CoClass ReportRecordItemClass.
    ///</summary>
    [ComImport()]
    [Guid("9119957E-3096-4792-B180-D404D55E8532")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ReportRecordItemClass : IReportRecordItem, ReportRecordItem
    {
        
        /// <summary>
        /// DispId 18 matches the 0x12 on IReportRecordItem.CreateEditOptions; the call takes and
        /// returns nothing.
        /// </summary>
        [DispId(18)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CreateEditOptions();

        /// <summary>
        /// Value is an object and so crosses as a VARIANT, the same form in which
        /// ReportRecordClass.AddItem receives its argument.
        /// </summary>
        public virtual extern object Value { get; set; }
        public virtual extern int Icon { get; set; }
        public virtual extern string GroupCaption { get; set; }
        public virtual extern int GroupPriority { get; set; }
        public virtual extern bool Bold { get; set; }
        /// <summary>
        /// The property is a uint because the interface tags it as stdole.OLE_COLOR.
        /// </summary>
        public virtual extern uint ForeColor { get; set; }
        public virtual extern string Format { get; set; }
    }
    
    /// <summary>
    ///The CoClass ReportRecordItemConstraintsClass.
    ///</summary>
    [ComImport()]
    [Guid("E03455AF-3543-4D3E-88F9-4F8822200142")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ReportRecordItemConstraintsClass : IReportRecordItemConstraints, ReportRecordItemConstraints
    {
        
        /// <summary>
        /// Caption goes as a BSTR and Data as a plain int, both by value.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Add([MarshalAs(UnmanagedType.BStr)] string Caption, int Data);
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DeleteAll();
    }
    
    /// <summary>
    ///The CoClass ReportRecordItemEditOptionsClass.
    ///</summary>
    [ComImport()]
    [Guid("E13455AF-3543-4D3E-88F9-4F8822200142")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ReportRecordItemEditOptionsClass : IReportRecordItemEditOptions, ReportRecordItemEditOptions
    {
        
        /// <summary>
        /// AddComboButton (DispId 3) and AddExpandButton (DispId 4) take no arguments, and their
        /// effect lives entirely in the COM object.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AddComboButton();
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AddExpandButton();
    }
    
    /// <summary>
    ///The CoClass ReportRecordsClass.
    ///</summary>
    [ComImport()]
    [Guid("503455AF-3543-4D3E-88F9-4F8822200142")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ReportRecordsClass : IReportRecords, ReportRecords
    {
        
        /// <summary>
        /// Takes no arguments and returns the new record as a ReportRecord interface pointer; the
        /// record's own AddItem then adds items to it.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ReportRecord Add();
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DeleteAll();
        
        /// <summary>
        /// RemoveAt and Insert both take an int Index that only the COM object checks; Insert
        /// returns a ReportRecord.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RemoveAt(int Index);
        
        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ReportRecord Insert(int Index);

        /// <summary>
        /// Count and the indexer give read access alongside Add, Insert, RemoveAt and DeleteAll.
        /// </summary>
        public virtual extern int Count { get; }
        public virtual extern ReportRecord this[int Index] { get; }
    }
    
    /// <summary>
    ///The CoClass ReportRowClass.
    ///</summary>
    [ComImport()]
    [Guid("B119957E-3096-4792-B180-D404D55E8532")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ReportRowClass : IReportRow, ReportRow
    {
        
        [DispId(8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void EnsureVisible();

        /// <summary>
        /// Same DispId 101 as ReportGroupRowClass.GetRect; the four edges come back through ref
        /// parameters.
        /// </summary>
        [DispId(101)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetRect(ref int Left, ref int Top, ref int Right, ref int Bottom);
        
        /// <summary>
        /// Item is passed as a ReportRecordItem interface pointer, followed by four ref ints that
        /// C# requires to be assigned before the call.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetItemRect([MarshalAs(UnmanagedType.Interface)] ReportRecordItem Item, ref int Left, ref int Top, ref int Right, ref int Bottom);

        public virtual extern bool GroupRow { get; }
        public virtual extern bool Expanded { get; set; }
        public virtual extern bool Selected { get; set; }
        /// <summary>
        /// Returns the row's ReportRecord, the same interface type that the records collection's
        /// Add and Insert return.
        /// </summary>
        public virtual extern ReportRecord Record { get; }
        public virtual extern int Index { get; }
        /// <summary>
        /// Childs is another ReportRows, so rows nest: each child row has its own Childs, forming a
        /// tree read through Count, the indexer and get_Row.
        /// </summary>
        public virtual extern ReportRows Childs { get; }
    }
    
    /// <summary>
    ///The CoClass ReportSelectedRowsClass.
    ///</summary>
    [ComImport()]
    [Guid("D03455AF-3543-4D3E-88F9-4F8822200142")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ReportSelectedRowsClass : IReportSelectedRows, ReportSelectedRows
    {
        
        /// <summary>
        /// Row is marked [In] and passed as an interface pointer.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Add([In()] [MarshalAs(UnmanagedType.Interface)] ReportRow Row);
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DeleteAll();

        public virtual extern int Count { get; }
        /// <summary>
        /// The indexer and get_Row both take an int Index and return a ReportRow, as
        /// IReportSelectedRows declares.
        /// </summary>
        public virtual extern ReportRow this[int Index] { get; }
        public virtual extern ReportRow get_Row(int Index);
    }
}
