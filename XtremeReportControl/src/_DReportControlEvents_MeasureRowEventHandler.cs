/*
 * Delegate mirroring MeasureRow; a handler reports a height by writing the ref Height parameter.
 */
using System.Runtime.InteropServices;

namespace XtremeReportControl
{
    [ComVisible(false)]
    public delegate void _DReportControlEvents_MeasureRowEventHandler([MarshalAs(UnmanagedType.Interface)] ReportRow Row, [ComAliasName("stdole.OLE_HANDLE")] int hDC, int Width, ref int Height);
}
