/*
 * COM-imported dialog bar class whose extern methods forward to the COM object to enable docking,
 * delete the bar, read its window rectangle and set its size.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace XtremeCommandBars
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("FCB1E32A-73F4-4849-A08C-8A64228AA2E3")]
    [ComImport]
    public class DialogBarClass : IDialogBar, DialogBar
    {
        /// <summary>
        /// EnableDocking, Delete and GetWindowRect use DispIds 8, 14 and 17, the same ids these
        /// members have on ICommandBar.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(8)]
        public virtual extern void EnableDocking(XTPToolBarFlags dwFlags);

        [DispId(14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Delete();

        /// <summary>
        /// The rectangle comes back through four out parameters rather than a return value, so the
        /// caller supplies four int variables for Left, Top, Right and Bottom.
        /// </summary>
        [DispId(17), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GetWindowRect(out int Left, out int Top, out int Right, out int Bottom);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(104)]
        public virtual extern void SetSize(int cx, int cy);
    }
}
