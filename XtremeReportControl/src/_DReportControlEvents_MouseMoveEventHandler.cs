/*
 * Delegate mirroring MouseMove: 16-bit Button and Shift, 32-bit x and y.
 */
using System.Runtime.InteropServices;

namespace XtremeReportControl
{
    [ComVisible(false)]
    public delegate void _DReportControlEvents_MouseMoveEventHandler(short Button, short Shift, int x, int y);
}
