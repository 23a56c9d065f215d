/*
 * IDispatch interface for a button control: delete it, copy it onto a bar, give it focus, run it,
 * and read or set its button style.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace XtremeCommandBars
{
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("324B467B-1E0F-446D-B92B-BEDBEF77302F")]
    public interface ICommandBarButton
    {
        /// <summary>
        /// Delete, Copy, SetFocus and Execute use DispIds 16, 20, 21 and 22, the same as on
        /// ICommandBarComboBox.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(16)]
        void Delete();

        /// <summary>
        /// Bar is the target command bar, and Before is an optional VARIANT sent as missing when
        /// omitted. The copy comes back as a CommandBarControl reference.
        /// </summary>
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CommandBarControl Copy([MarshalAs(UnmanagedType.Interface)] CommandBar Bar, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Before);

        [DispId(21), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetFocus();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(22)]
        void Execute();

        XTPButtonStyle Style { get; set; }
    }
}
