/*
 * Delegate mirroring the ColumnClick event, taking the clicked column interface; hidden from COM.
 */
using System.Runtime.InteropServices;

namespace XtremeReportControl
{
    [ComVisible(false)]
    public delegate void _DReportControlEvents_ColumnClickEventHandler([MarshalAs(UnmanagedType.Interface)] ReportColumn Column);
}
