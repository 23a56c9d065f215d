/*
 * Declares a COM-imported ActiveX class whose members have no managed bodies. The runtime forwards
 * each call to the underlying COM object, marshaling strings as BSTRs and optional object
 * parameters as VARIANTs. Through this class a caller creates toolbars and dialog bars, docks
 * them, finds controls, adds images, and saves or restores the bar layout to the registry, a plain
 * string or an XML string. Bars, controls, workspaces and state options come back as COM interface
 * references, not as managed objects. Events are raised through the source interface named in the
 * class attributes.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace XtremeCommandBars
{
    /// <summary>
    /// FCanCreate lets COM create the class and FControl marks it as an ActiveX control.
    /// ComSourceInterfaces lists the event interface as a double-null-terminated name list.
    /// ClassInterfaceType.None means no class interface is generated, so callers reach the members
    /// through the implemented interfaces.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    [Guid("3EB5F614-9828-4F9E-B89D-914F0D4C53A1")]
    [ComSourceInterfaces("XtremeCommandBars._DCommandBarsEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class CommandBarsClass : _DCommandBars, CommandBars, _DCommandBarsEvents_Event
    {
        /// <summary>
        /// Returns the new bar as a COM interface reference. When the member is called through
        /// IDispatch, the DispId identifies it, not the method name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CommandBar Add([In][MarshalAs(UnmanagedType.BStr)] string Name, [In] XTPBarPosition Position);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(3)]
        public virtual extern void AddImageList([MarshalAs(UnmanagedType.IDispatch)] object ImageList);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(8)]
        public virtual extern void GetClientRect(out int Left, out int Top, out int Right, out int Bottom);
        
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void RecalcLayout();

        /// <summary>
        /// Icon is a handle passed as a 32-bit int, and Command ties the image to a command id.
        /// imageState and Alpha are forwarded unchanged to the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(11)]
        public virtual extern void AddIconHandle([In] int Icon, [In] int Command, [In] int imageState, [In] bool Alpha);

        /// <summary>
        /// RegistryKey and AppName are optional VARIANTs; if a C# caller omits them, the runtime
        /// sends Type.Missing, which arrives as a missing-parameter VARIANT. Section is always
        /// required.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(13)]
        public virtual extern void SaveCommandBars([In, Optional, MarshalAs(UnmanagedType.Struct)] object RegistryKey, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AppName, [In, MarshalAs(UnmanagedType.BStr)] string Section);

        /// <summary>
        /// Matches SaveCommandBars parameter for parameter. Keep the two argument lists in step
        /// when changing either one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(14)]
        public virtual extern void LoadCommandBars([In, Optional, MarshalAs(UnmanagedType.Struct)] object RegistryKey, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AppName, [In, MarshalAs(UnmanagedType.BStr)] string Section);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(15)]
        public virtual extern void LoadDesignerBars([In, Optional, MarshalAs(UnmanagedType.Struct)] object FileNameOrResource, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Instance);

        /// <summary>
        /// Id is the only required argument. If Type, Visible or Recursive are omitted, they are
        /// sent as missing VARIANTs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(16)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CommandBarControl FindControl([In, Optional, MarshalAs(UnmanagedType.Struct)] object Type, [In] int Id, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Visible, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Recursive);

        /// <summary>
        /// -552 is the standard ActiveX dispatch id for AboutBox, so containers find this member by
        /// that fixed id.
        /// </summary>
        [DispId(-552), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void AboutBox();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(18)]
        public virtual extern void DockToolBar([In, MarshalAs(UnmanagedType.Interface)] CommandBar ToolBar, [In] int x, [In] int y, [In] XTPBarPosition Position);

        /// <summary>
        /// The color is returned as a uint aliased to OLE_COLOR. SetSpecialColor writes the value
        /// for the same XTPColorManagerColor index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(19)]
        [return: ComAliasName("stdole.OLE_COLOR")]
        public virtual extern uint GetSpecialColor([In] XTPColorManagerColor Index);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(20)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TabWorkspace ShowTabWorkspace([In] bool Show);

        [DispId(21), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void MoveAlignedControl([In, MarshalAs(UnmanagedType.IDispatch)] object Control, out int Left, out int Top, out int Right, out int Bottom);

        /// <summary>
        /// RestoreOptions and Silent default to false. A two-argument call therefore restores
        /// controls as requested and passes false for both options and Silent.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(23)]
        public virtual extern void LoadStateFromString([In, MarshalAs(UnmanagedType.BStr)] string Profile, [In] bool RestoreControls, [In] bool RestoreOptions = false, [In] bool Silent = false);

        /// <summary>
        /// SaveOptions defaults to false, and the returned BSTR is converted to a managed string.
        /// </summary>
        [DispId(24), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SaveStateToString([In] bool SaveControls, [In] bool SaveOnlyCustomized, [In] bool SaveOptions = false);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(26)]
        public virtual extern void EnableCustomization([In] bool Enable);

        [DispId(31), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetDispatch();

        /// <summary>
        /// The window handle is passed as a 32-bit int under the OLE_HANDLE alias.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(32)]
        public virtual extern void SetMDIClient([ComAliasName("stdole.OLE_HANDLE")] int hWnd);

        [DispId(34), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void ClosePopups();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(35)]
        public virtual extern void SetSpecialColor([In] XTPColorManagerColor Index, [ComAliasName("stdole.OLE_COLOR")] uint Color);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(36)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DialogBar AddDialogBar([In, MarshalAs(UnmanagedType.BStr)] string Name, [In] XTPBarPosition Position);

        /// <summary>
        /// Options defaults to null, which is marshaled as a null interface pointer.
        /// CreateStateOptions supplies a StateOptions object that can be passed here or to
        /// SaveStateToXMLString.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(37)]
        public virtual extern void LoadStateFromXMLString([In, MarshalAs(UnmanagedType.BStr)] string Profile, [In, MarshalAs(UnmanagedType.BStr)] string State, [In, MarshalAs(UnmanagedType.Interface)] StateOptions Options = null);

        [DispId(38), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SaveStateToXMLString([In, MarshalAs(UnmanagedType.BStr)] string Profile, [In, MarshalAs(UnmanagedType.Interface)] StateOptions Options = null);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(39)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern StateOptions CreateStateOptions();

        [DispId(41), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void DeleteAll();

        /// <summary>
        /// These properties carry no DispId or MethodImpl attributes. Options, ActiveMenuBar and
        /// the indexer are read-only, while Icons can also be assigned.
        /// </summary>
        public virtual extern CommandBarsOptions Options { get; }

        public virtual extern CommandBar ActiveMenuBar { get; }

        public virtual extern ImageManagerIcons Icons { get; set; }

        /// <summary>
        /// The indexer takes an int position and returns a CommandBar interface reference.
        /// </summary>
        public virtual extern CommandBar this[int Index] { get; }
    }
}
