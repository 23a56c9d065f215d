/*
 * Declares the COM interfaces through which managed code drives the command bars object, the
 * interface whose methods report its events, and the image manager interface. Because the
 * interfaces are dual, early-bound calls go through vtable slots in declaration order, so members
 * must not be reordered, while the DispId values serve late-bound IDispatch calls. Strings cross
 * as BSTRs, optional arguments as VARIANTs, and rectangles are passed as four separate integers
 * rather than a structure.
 */
namespace XtremeCommandBars {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [Guid("1616DC35-B997-432B-AB4F-439341A769E5")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    public interface _DCommandBars {
        /// <summary>
        /// Name crosses as a BSTR and Position is one of the XTPBarPosition values; the new bar
        /// comes back as the CommandBar interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CommandBar Add([In()][MarshalAs(UnmanagedType.BStr)] string Name, [In()] XTPBarPosition Position);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        void AddImageList([MarshalAs(UnmanagedType.IDispatch)] object ImageList);
        
        /// <summary>
        /// The four edges come back through out parameters, so all four variables must be supplied.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(8)]
        void GetClientRect(out int Left, out int Top, out int Right, out int Bottom);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(9)]
        void RecalcLayout();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(11)]
        void AddIconHandle([In()] int Icon, [In()] int Command, [In()] int imageState, [In()] bool Alpha);
        
        /// <summary>
        /// RegistryKey and AppName are optional VARIANTs (UnmanagedType.Struct), while Section is a
        /// required BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(13)]
        void SaveCommandBars([In(), Optional()][MarshalAs(UnmanagedType.Struct)] object RegistryKey, [In(), Optional()][MarshalAs(UnmanagedType.Struct)] object AppName, [In()][MarshalAs(UnmanagedType.BStr)] string Section);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(14)]
        void LoadCommandBars([In(), Optional()][MarshalAs(UnmanagedType.Struct)] object RegistryKey, [In(), Optional()][MarshalAs(UnmanagedType.Struct)] object AppName, [In()][MarshalAs(UnmanagedType.BStr)] string Section);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(15)]
        void LoadDesignerBars([In(), Optional()][MarshalAs(UnmanagedType.Struct)] object FileNameOrResource, [In(), Optional()][MarshalAs(UnmanagedType.Struct)] object Instance);
        
        /// <summary>
        /// Id is the only required argument; Type, Visible and Recursive are optional VARIANTs.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(16)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CommandBarControl FindControl([In(), Optional()][MarshalAs(UnmanagedType.Struct)] object Type, [In()] int Id, [In(), Optional()][MarshalAs(UnmanagedType.Struct)] object Visible, [In(), Optional()][MarshalAs(UnmanagedType.Struct)] object Recursive);
        
        /// <summary>
        /// -552 is the standard OLE dispatch id for AboutBox, which is why the image manager
        /// interface below uses it too.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-552)]
        void AboutBox();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(18)]
        void DockToolBar([In()][MarshalAs(UnmanagedType.Interface)] CommandBar ToolBar, [In()] int x, [In()] int y, [In()] XTPBarPosition Position);
        
        /// <summary>
        /// The OLE_COLOR comes back as an unsigned 32-bit value for an XTPColorManagerColor index;
        /// SetSpecialColor takes the same kind of value.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(19)]
        [return: ComAliasName(@"stdole.OLE_COLOR")]
        uint GetSpecialColor([In()] XTPColorManagerColor Index);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(20)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TabWorkspace ShowTabWorkspace([In()] bool Show);
        
        /// <summary>
        /// The control goes in as an IDispatch object and four edges come back through out
        /// parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(21)]
        void MoveAlignedControl([In()][MarshalAs(UnmanagedType.IDispatch)] object Control, out int Left, out int Top, out int Right, out int Bottom);
        
        /// <summary>
        /// RestoreOptions and Silent default to false, so a two-argument call restores neither
        /// options nor silence.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(23)]
        void LoadStateFromString([In()][MarshalAs(UnmanagedType.BStr)] string Profile, [In()] bool RestoreControls, [In()] bool RestoreOptions = false, [In()] bool Silent = false);
        
        /// <summary>
        /// SaveOptions defaults to false, so a two-argument call leaves options out of the returned
        /// string.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(24)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SaveStateToString([In()] bool SaveControls, [In()] bool SaveOnlyCustomized, [In()] bool SaveOptions = false);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(26)]
        void EnableCustomization([In()] bool Enable);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(31)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetDispatch();
        
        /// <summary>
        /// The window handle crosses as a 32-bit int with the OLE_HANDLE alias, so a caller holding
        /// an IntPtr converts it to int first.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(32)]
        void SetMDIClient([ComAliasName(@"stdole.OLE_HANDLE")] int hWnd);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(34)]
        void ClosePopups();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(35)]
        void SetSpecialColor([In()] XTPColorManagerColor Index, [ComAliasName(@"stdole.OLE_COLOR")] uint Color);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(36)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DialogBar AddDialogBar([In()][MarshalAs(UnmanagedType.BStr)] string Name, [In()] XTPBarPosition Position);
        
        /// <summary>
        /// Options defaults to null, so omitting it passes no StateOptions object;
        /// CreateStateOptions supplies one.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(37)]
        void LoadStateFromXMLString([In()][MarshalAs(UnmanagedType.BStr)] string Profile, [In()][MarshalAs(UnmanagedType.BStr)] string State, [In()][MarshalAs(UnmanagedType.Interface)] StateOptions Options = null);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(38)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SaveStateToXMLString([In()][MarshalAs(UnmanagedType.BStr)] string Profile, [In()][MarshalAs(UnmanagedType.Interface)] StateOptions Options = null);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(39)]
        [return: MarshalAs(UnmanagedType.Interface)]
        StateOptions CreateStateOptions();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(41)]
        void DeleteAll();
        
        CommandBarsOptions Options { get; }
        
        CommandBar ActiveMenuBar { get; }
        
        ImageManagerIcons Icons { get; set; }
        
        /// <summary>
        /// The indexer takes an int and returns a CommandBar; no lookup by name is declared here.
        /// </summary>
        CommandBar this[int Index] { get; }
    }
    
    /// <summary>
    /// Each method here has a delegate below with the same parameter list, e.g. Execute and
    /// _DCommandBarsEvents_ExecuteEventHandler both take one CommandBarControl.
    /// </summary>
    [Guid("151FF694-1D1A-4AFA-8DFF-8798A2181226")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComImport()]
    public interface _DCommandBarsEvents {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        void Execute([MarshalAs(UnmanagedType.Interface)] CommandBarControl Control);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        void Update([MarshalAs(UnmanagedType.Interface)] CommandBarControl Control);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        void Resize();
        
        /// <summary>
        /// The four edges are ref, so a receiver can change them and the caller sees the new
        /// values; ResizeClient below takes its four ints by value instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        void GetClientBordersWidth(ref int Left, ref int Top, ref int Right, ref int Bottom);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(5)]
        void ControlSelected([MarshalAs(UnmanagedType.Interface)] CommandBarControl Control);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(6)]
        void InitCommandsPopup([MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(7)]
        void ResizeClient(int Left, int Top, int Right, int Bottom);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(8)]
        void SpecialColorChanged();
        
        /// <summary>
        /// Like GetClientBordersWidth, these edges are ref and may come back changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(9)]
        void RepositionAlignedControls(ref int Left, ref int Top, ref int Right, ref int Bottom);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(10)]
        void Customization([MarshalAs(UnmanagedType.Interface)] CustomizeOptions Options);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(11)]
        void ToolBarVisibleChanged([MarshalAs(UnmanagedType.Interface)] CommandBar ToolBar);
    }
    
    /// <summary>
    /// _DCommandBarsEvents_ControlSelectedEventHandler 的表示形式。</summary>
    [ComVisible(false)]
    public delegate void _DCommandBarsEvents_ControlSelectedEventHandler([MarshalAs(UnmanagedType.Interface)] CommandBarControl Control);
    
    /// <summary>
    /// _DCommandBarsEvents_CustomizationEventHandler 的表示形式。</summary>
    [ComVisible(false)]
    public delegate void _DCommandBarsEvents_CustomizationEventHandler([MarshalAs(UnmanagedType.Interface)] CustomizeOptions Options);
    
    /// <summary>
    /// _DCommandBarsEvents_ExecuteEventHandler 的表示形式。</summary>
    [ComVisible(false)]
    public delegate void _DCommandBarsEvents_ExecuteEventHandler([MarshalAs(UnmanagedType.Interface)] CommandBarControl Control);
    
    /// <summary>
    /// _DCommandBarsEvents_GetClientBordersWidthEventHandler 的表示形式。</summary>
    [ComVisible(false)]
    public delegate void _DCommandBarsEvents_GetClientBordersWidthEventHandler(ref int Left, ref int Top, ref int Right, ref int Bottom);
    
    /// <summary>
    /// _DCommandBarsEvents_InitCommandsPopupEventHandler 的表示形式。</summary>
    [ComVisible(false)]
    public delegate void _DCommandBarsEvents_InitCommandsPopupEventHandler([MarshalAs(UnmanagedType.Interface)] CommandBar CommandBar);
    
    /// <summary>
    /// _DCommandBarsEvents_RepositionAlignedControlsEventHandler 的表示形式。</summary>
    [ComVisible(false)]
    public delegate void _DCommandBarsEvents_RepositionAlignedControlsEventHandler(ref int Left, ref int Top, ref int Right, ref int Bottom);
    
    /// <summary>
    /// _DCommandBarsEvents_ResizeClientEventHandler 的表示形式。</summary>
    [ComVisible(false)]
    public delegate void _DCommandBarsEvents_ResizeClientEventHandler(int Left, int Top, int Right, int Bottom);
    
    /// <summary>
    /// _DCommandBarsEvents_ResizeEventHandler 的表示形式。</summary>
    [ComVisible(false)]
    public delegate void _DCommandBarsEvents_ResizeEventHandler();
    
    /// <summary>
    /// _DCommandBarsEvents_SpecialColorChangedEventHandler 的表示形式。</summary>
    [ComVisible(false)]
    public delegate void _DCommandBarsEvents_SpecialColorChangedEventHandler();
    
    /// <summary>
    /// _DCommandBarsEvents_ToolBarVisibleChangedEventHandler 的表示形式。</summary>
    [ComVisible(false)]
    public delegate void _DCommandBarsEvents_ToolBarVisibleChangedEventHandler([MarshalAs(UnmanagedType.Interface)] CommandBar ToolBar);
    
    /// <summary>
    /// _DCommandBarsEvents_UpdateEventHandler 的表示形式。</summary>
    [ComVisible(false)]
    public delegate void _DCommandBarsEvents_UpdateEventHandler([MarshalAs(UnmanagedType.Interface)] CommandBarControl Control);
    
    /// <summary>
    /// Dual interface for the image manager: one query returning a bool, the standard AboutBox, and
    /// a replaceable Icons collection.
    /// </summary>
    [Guid("1B4C4444-7540-4926-8D3D-82A953AE7B7B")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    public interface _DImageManager {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        bool IsAlphaIconsSupported();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-552)]
        void AboutBox();
        
        ImageManagerIcons Icons { get; set; }
    }
}
