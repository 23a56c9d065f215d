/*
 * IDispatch interface for a single command bar. It covers docking, deletion, the window rectangle,
 * showing the bar as a popup, icon size, tear-off popups, finding controls, and flag and style
 * changes. It also exposes the bar's Controls collection and its visibility. Every call is
 * dispatched late-bound by DispId.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace XtremeCommandBars
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport]
    [Guid("85EA1AD1-D650-413A-ADB5-257BEC59572C")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface ICommandBar
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(8)]
        void EnableDocking(XTPToolBarFlags dwFlags);

        [DispId(14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Delete();

        [DispId(17), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetWindowRect(out int Left, out int Top, out int Right, out int Bottom);

        /// <summary>
        /// Flags, x and y are all optional VARIANTs. The int result is passed back from the COM
        /// object as returned.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int ShowPopup([In, Optional, MarshalAs(UnmanagedType.Struct)] object Flags, [In, Optional, MarshalAs(UnmanagedType.Struct)] object x, [In, Optional, MarshalAs(UnmanagedType.Struct)] object y);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(7)]
        void SetIconSize([In] int cx, [In] int cy);

        /// <summary>
        /// Caption is sent as a BSTR together with an int id and width.
        /// </summary>
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetTearOffPopup([In, MarshalAs(UnmanagedType.BStr)] string Caption, [In] int Id, [In] int Width);

        /// <summary>
        /// Takes the same arguments as CommandBarsClass.FindControl, but its DispId on this
        /// interface is 11 rather than 16.
        /// </summary>
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CommandBarControl FindControl([In, Optional, MarshalAs(UnmanagedType.Struct)] object Type, [In] int Id, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Visible, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Recursive);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(20)]
        void SetPopupToolBar(bool ToolBarType);

        /// <summary>
        /// Takes the flags to add first and the flags to remove second, the reverse of
        /// ModifyStyle's order. Copying a call between the two without swapping arguments inverts
        /// the change.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(18)]
        void SetFlags(XTPMenuBarFlags Add, XTPMenuBarFlags Remove);

        /// <summary>
        /// Remove comes before Add here, unlike SetFlags.
        /// </summary>
        [DispId(16), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ModifyStyle(XTPCommandBarStyle Remove, XTPCommandBarStyle Add);

        /// <summary>
        /// Controls is read-only, while ContextMenuPresent and Visible can be both read and
        /// written.
        /// </summary>
        CommandBarControls Controls { get; }

        bool ContextMenuPresent { get; set; }

        bool Visible { get; set; }
    }
}
