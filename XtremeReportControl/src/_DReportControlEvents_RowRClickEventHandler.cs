/*
 * Delegate mirroring RowRClick, receiving the row and record item interfaces; ComVisible(false)
 * hides it from COM.
 */
using System.Runtime.InteropServices;

namespace XtremeReportControl
{
    [ComVisible(false)]
    public delegate void _DReportControlEvents_RowRClickEventHandler([MarshalAs(UnmanagedType.Interface)] ReportRow Row, [MarshalAs(UnmanagedType.Interface)] ReportRecordItem Item);
}
