/*
 * IDispatch interface for a combo box control. It has the same Delete, Copy, SetFocus and Execute
 * members and DispIds as the button interface. It adds item list editing, lookup by text, per-item
 * integer data, current text and selection, item count, style and width.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace XtremeCommandBars
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("F09F389C-1A6F-478C-8C8D-38C067A2BC1F")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface ICommandBarComboBox
    {
        [DispId(16), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Delete();

        [DispId(20), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CommandBarControl Copy([MarshalAs(UnmanagedType.Interface)] CommandBar Bar, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Before);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(21)]
        void SetFocus();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(22)]
        void Execute();

        /// <summary>
        /// Index is optional; when it is omitted, the runtime passes a missing VARIANT.
        /// </summary>
        [DispId(51), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void AddItem([In, MarshalAs(UnmanagedType.BStr)] string Text, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Index);

        [DispId(56), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Clear();

        /// <summary>
        /// Takes the item position as a plain int, unlike AddItem's optional VARIANT index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(58)]
        void RemoveItem(int nIndex);

        /// <summary>
        /// Returns the matching item's position as an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(61)]
        int FindItem([MarshalAs(UnmanagedType.BStr)] string Text);

        /// <summary>
        /// get_ItemData and set_ItemData share DispId 62 and are marked SpecialName, forming the
        /// get and put halves of one indexed ItemData property. C# cannot declare named indexed
        /// properties, so callers use the two methods directly. Index selects the item, and p1 is
        /// the value to store.
        /// </summary>
        [DispId(62), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName]
        int get_ItemData(int Index);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(62)]
        void set_ItemData(int Index, int p1);

        string Text { get; set; }

        /// <summary>
        /// ListIndex can be read and written, while ListCount is read-only.
        /// </summary>
        int ListIndex { get; set; }

        int ListCount { get; }

        XTPComboStyle Style { get; set; }

        bool DropDownListStyle { get; set; }

        int Width { get; set; }
    }
}
