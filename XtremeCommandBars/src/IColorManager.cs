/*
 * IDispatch-only interface to a color manager: SetColor stores an OLE_COLOR for an
 * XTPColorManagerColor index, and GetCurrentSystemTheme reports the system theme as an enum value.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace XtremeCommandBars
{
    /// <summary>
    /// With InterfaceIsIDispatch, every call goes through IDispatch by DispId, so these DispIds
    /// must match the COM type library.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("ECDB9842-AE6D-46A8-BC77-CEE7D5CE9ED7")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IColorManager
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1)]
        void SetColor(XTPColorManagerColor Index, [ComAliasName("stdole.OLE_COLOR")] uint Color);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(2)]
        XTPCurrentSystemTheme GetCurrentSystemTheme();
    }
}
