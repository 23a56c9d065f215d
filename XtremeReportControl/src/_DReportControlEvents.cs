/*
 * Declares the dispatch-only COM event interface through which the report control raises its
 * events, with one method per event. Each method is identified by its DispId. Because the
 * interface is IDispatch-based, an incoming event reaches a method by DispId through Invoke, not
 * by its position in the declaration. The DispIds must therefore agree with the control's type
 * library. Several events pass ref parameters that a sink can write to hand a value back to the
 * control that raised the event.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace XtremeReportControl
{
    /// <summary>
    /// ComImport with this fixed Guid means the runtime supplies no implementation of its own; the
    /// Guid must equal the control's event interface identifier, or it names a different interface.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("0905FC17-F631-4608-A4E7-EF00A9648B53")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DReportControlEvents
    {
        /// <summary>
        /// PreserveSig keeps each signature exactly as declared, with a void return and no HRESULT
        /// turned into an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1)]
        void ColumnClick([MarshalAs(UnmanagedType.Interface)] ReportColumn Column);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(2)]
        void RowRClick([MarshalAs(UnmanagedType.Interface)] ReportRow Row, [MarshalAs(UnmanagedType.Interface)] ReportRecordItem Item);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(3)]
        void RowDblClick([MarshalAs(UnmanagedType.Interface)] ReportRow Row, [MarshalAs(UnmanagedType.Interface)] ReportRecordItem Item);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(4)]
        void SelectionChanged();

        /// <summary>
        /// -602 is the standard OLE stock DispId for KeyDown; KeyUp, MouseDown, MouseMove and
        /// MouseUp below use the stock values -604, -605, -606 and -607. KeyCode is passed by ref,
        /// so a sink can replace the key code it receives.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(-602)]
        void KeyDown(ref short KeyCode, short Shift);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(-604)]
        void KeyUp(ref short KeyCode, short Shift);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(5)]
        void ItemCheck([MarshalAs(UnmanagedType.Interface)] ReportRow Row, [MarshalAs(UnmanagedType.Interface)] ReportRecordItem Item);

        /// <summary>
        /// Metrics arrives as an interface reference to a COM object, so setting its properties
        /// affects that object rather than a copy.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(6)]
        void BeforeDrawRow([MarshalAs(UnmanagedType.Interface)] ReportRow Row, [MarshalAs(UnmanagedType.Interface)] ReportRecordItem Item, [MarshalAs(UnmanagedType.Interface)] ReportRecordItemMetrics Metrics);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(7)]
        void ColumnOrderChanged();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(8)]
        void SortOrderChanged();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(9)]
        void ValueChanged([MarshalAs(UnmanagedType.Interface)] ReportRow Row, [MarshalAs(UnmanagedType.Interface)] ReportColumn Column, [MarshalAs(UnmanagedType.Interface)] ReportRecordItem Item);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(10)]
        void InplaceButtonDown([MarshalAs(UnmanagedType.Interface)] ReportInplaceButton Button);

        /// <summary>
        /// Button and Shift are 16-bit values, while the x and y coordinates are 32-bit ints.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(-606)]
        void MouseMove(short Button, short Shift, int x, int y);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(-605)]
        void MouseDown(short Button, short Shift, int x, int y);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(-607)]
        void MouseUp(short Button, short Shift, int x, int y);

        /// <summary>
        /// hDC is an OLE_HANDLE carried as a 32-bit int, and Left, Top, Right and Bottom give the
        /// rectangle as four ints. DoDefault is passed by ref, so the value the sink leaves in it
        /// goes back to the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(11)]
        void DrawItem([MarshalAs(UnmanagedType.Interface)] ReportRow Row, [MarshalAs(UnmanagedType.Interface)] ReportColumn Column, [MarshalAs(UnmanagedType.Interface)] ReportRecordItem Item, [ComAliasName("stdole.OLE_HANDLE")] int hDC, int Left, int Top, int Right, int Bottom, ref bool DoDefault);

        /// <summary>
        /// Width is passed in, and Height is by ref, so the sink can replace the height it receives
        /// with its own value.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(12)]
        void MeasureRow([MarshalAs(UnmanagedType.Interface)] ReportRow Row, [ComAliasName("stdole.OLE_HANDLE")] int hDC, int Width, ref int Height);
    }
}
