/*
 * Declares the hidden IDispatch-based COM interface of the native report control, for which the
 * runtime supplies every member and forwards each method call by its dispatch identifier. Methods
 * cover population and redraw, settings persistence, hit testing, virtual mode, tooltips, in-place
 * editing and custom drawing, while read-only properties hand out the control's collections and
 * managers.
 */
namespace XtremeReportControl
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///The dispinterface _DReportControl.
    ///</summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden)]
    [Guid("E2C53BB4-123F-4C52-A0D5-A9BD3A26BEDA")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DReportControl
    {
        
        /// <summary>
        /// Dispatch identifiers are fixed by the native type library, so changing one binds the
        /// call to a different native member.
        /// </summary>
        [DispId(15)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Populate();
        
        [DispId(17)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Redraw();
        
        /// <summary>
        /// The image list is passed as a late-bound IDispatch object, so no typed interface is
        /// required for it.
        /// </summary>
        [DispId(23)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetImageList([MarshalAs(UnmanagedType.IDispatch)] object ImageList);
        
        /// <summary>
        /// The result is marshalled from a BSTR into a managed string.
        /// </summary>
        [DispId(24)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SaveSettings();
        
        [DispId(25)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LoadSettings([MarshalAs(UnmanagedType.BStr)] string Profile);
        
        /// <summary>
        /// Coordinates are pixel positions, as the stdole OLE_XPOS_PIXELS and OLE_YPOS_PIXELS
        /// aliases state, and the result returns as an interface pointer.
        /// </summary>
        [DispId(30)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ReportHitTestInfo HitTest([ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);
        
        [DispId(32)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetVirtualMode(int RowCount);
        
        [DispId(34)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void EnableToolTips(bool Enable);
        
        /// <summary>
        /// Row and Column are passed as COM interface pointers rather than through IDispatch.
        /// </summary>
        [DispId(36)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void EditItem([MarshalAs(UnmanagedType.Interface)] ReportRow Row, [MarshalAs(UnmanagedType.Interface)] ReportColumn Column);
        
        /// <summary>
        /// The XTPReportCustomDraw values 1, 2 and 4 are distinct bits, so they can be combined
        /// with bitwise OR; for example 1 | 4 gives 5.
        /// </summary>
        [DispId(38)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetCustomDraw(XTPReportCustomDraw Flags);
        
        /// <summary>
        /// The DISPID_ABOUTBOX member.
        /// </summary>
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AboutBox();

        /// <summary>
        /// Unlike the methods above, these properties carry no DispId attribute.
        /// </summary>
        ReportColumns Columns { get; }
        ReportRecords Records { get; }
        ReportRows Rows { get; }
        ReportSelectedRows SelectedRows { get; }
        ReportColumnOrder SortOrder { get; }
        ReportColumnOrder GroupsOrder { get; }
        ReportPaintManager PaintManager { get; }
        ImageManagerIcons Icons { get; }
        /// <summary>
        /// PreviewMode and FocusedRow are the only properties here that can also be set.
        /// </summary>
        bool PreviewMode { get; set; }
        ReportRow FocusedRow { get; set; }
    }
}
