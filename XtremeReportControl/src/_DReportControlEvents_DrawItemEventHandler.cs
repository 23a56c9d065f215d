/*
 * Delegate mirroring DrawItem. Its ref DoDefault lets a handler write a value that flows back to
 * the event's raiser.
 */
using System.Runtime.InteropServices;

namespace XtremeReportControl
{
    [ComVisible(false)]
    public delegate void _DReportControlEvents_DrawItemEventHandler([MarshalAs(UnmanagedType.Interface)] ReportRow Row, [MarshalAs(UnmanagedType.Interface)] ReportColumn Column, [MarshalAs(UnmanagedType.Interface)] ReportRecordItem Item, [ComAliasName("stdole.OLE_HANDLE")] int hDC, int Left, int Top, int Right, int Bottom, ref bool DoDefault);
}
