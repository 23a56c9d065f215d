/*
 * Declares managed bindings for a COM command-bar, status-bar, tab-workspace and image-manager
 * component: sixteen dispatch interfaces, three event delegates and one creatable class. None of
 * these members has a managed body. Each call is routed by the runtime through IDispatch::Invoke,
 * using the DispId on the member to name the target on the COM side. The interfaces pass each
 * other as interface pointers: Add, Copy, Find, Item, HitTest and the Icons property hand back new
 * wrapped objects. Optional parameters travel as VARIANTs. ImageManagerClass is the only type here
 * that can be constructed with new.
 */
namespace XtremeCommandBars {
    
    
    /// <summary>
    /// The GUID is the interface ID the runtime asks for through QueryInterface when a COM object
    /// is cast to this type. An object that does not answer for it makes the cast throw
    /// InvalidCastException. Because the interface is dispatch-only, the order of members below
    /// plays no part in calls; each DispId alone picks the target.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("1FC5479A-9E07-4079-924A-4CB1C11FC700")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    public interface ICommandBarControl {
        
        /// <summary>
        /// PreserveSig with InternalCall means the runtime supplies the body and keeps the
        /// signature as written. DispId 16 is the number sent to Invoke, so changing it would send
        /// the call to whatever member the server has under the new number, or fail.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        void Delete();
        
        /// <summary>
        /// Bar is required and is passed as a raw interface pointer. Before is optional and wrapped
        /// in a VARIANT; when a C# caller leaves it out, the compiler supplies Missing.Value, which
        /// is marshaled as the COM "parameter not found" VARIANT. The returned control comes back
        /// inside a runtime callable wrapper that keeps the COM object alive until the wrapper is
        /// collected or released.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        CommandBarControl Copy([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CommandBar Bar, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Before);
        
        /// <summary>
        /// Takes and returns nothing; DispId 21 is the same number the sibling control interfaces
        /// below use for SetFocus.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        void SetFocus();
        
        /// <summary>
        /// DispId 22, shared with the Execute members of the other control interfaces, so any of
        /// them can be reached with the same number.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        void Execute();
        
        /// <summary>
        /// Like the other properties below, Id has no DispIdAttribute, so this declaration does not
        /// pin it to a fixed dispatch number the way the methods above are pinned.
        /// </summary>
        int Id { get; set; }
        
        /// <summary>
        /// Over IDispatch the string crosses as a BSTR inside a VARIANT and is copied into a new
        /// managed string on get.
        /// </summary>
        string Caption { get; set; }
        
        /// <summary>
        /// The bool properties cross as VARIANT_BOOL values and are converted to and from the
        /// managed bool by the runtime on each access.
        /// </summary>
        bool Checked { get; set; }
        
        bool Enabled { get; set; }
        
        bool Visible { get; set; }
        
        bool BeginGroup { get; set; }
        
        string DescriptionText { get; set; }
        
        string TooltipText { get; set; }
        
        /// <summary>
        /// A plain int with no range stated here; whatever value is set is passed through
        /// unchanged.
        /// </summary>
        int IconId { get; set; }
        
        /// <summary>
        /// Get-only, so assigning to Controls does not compile; each read returns a wrapped
        /// collection object of type CommandBarControls.
        /// </summary>
        CommandBarControls Controls { get; }
    }
    
    /// <summary>
    /// Repeats the four methods of ICommandBarControl with the same DispIds (16, 20, 21, 22) but
    /// under its own GUID and without any properties. Code holding only this interface must cast to
    /// another interface, which triggers a new QueryInterface, to read Caption or the other
    /// properties.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("A5CE0F75-CB1F-40FD-B073-4BC151A5205F")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    public interface ICommandBarControlCustom {
        
        /// <summary>
        /// Same DispId as ICommandBarControl.Delete; the two declarations stay interchangeable at
        /// the dispatch level only while these numbers match.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        void Delete();
        
        /// <summary>
        /// Same shape as ICommandBarControl.Copy: Bar is required, Before may be omitted and then
        /// arrives as the "not found" VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        CommandBarControl Copy([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CommandBar Bar, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Before);
        
        /// <summary>
        /// DispId 21, matching the other control interfaces.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        void SetFocus();
        
        /// <summary>
        /// DispId 22, matching the other control interfaces.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        void Execute();
    }
    
    /// <summary>
    /// A collection interface over controls. Items are created, located and cleared through DispIds
    /// 2, 4 and 5, and read back through the indexer.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("D87BCC77-27BF-4CB1-9ABF-1788D9835223")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    public interface ICommandBarControls {
        
        /// <summary>
        /// Type, Id and Caption are required and go first. Caption is marshaled as a BSTR, and the
        /// enum Type goes as its integer value. Before and Temporary are optional VARIANTs; to pass
        /// Temporary while leaving out Before, use a named argument, for example Add(type, 100,
        /// "Open", Temporary: true).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        CommandBarControl Add([System.Runtime.InteropServices.InAttribute()] XTPControlType Type, [System.Runtime.InteropServices.InAttribute()] int Id, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Caption, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Before, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Temporary);
        
        /// <summary>
        /// Type is optional yet comes before the required Id, so a positional call cannot skip it.
        /// Either pass Type.Missing first, or use named arguments such as Find(Id: 100), which lets
        /// the compiler fill Type, Visible and Recursive with Missing.Value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        CommandBarControl Find([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Type, [System.Runtime.InteropServices.InAttribute()] int Id, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Visible, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Recursive);
        
        /// <summary>
        /// Takes no arguments; DispId 5 in this interface's numbering.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void DeleteAll();
        
        /// <summary>
        /// Read-only indexer taking an int; it has no DispIdAttribute, and each read returns a new
        /// wrapper around the control the server hands back.
        /// </summary>
        CommandBarControl this[int Index] { get; }
    }
    
    /// <summary>
    /// Another control interface with only the four shared methods (DispIds 16, 20, 21, 22) and its
    /// own GUID. Properties must be reached through a cast to a different interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("03C5E982-7A03-46D9-B095-9FB1F825530D")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    public interface ICommandBarEdit {
        
        /// <summary>
        /// DispId 16, as on the other control interfaces.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        void Delete();
        
        /// <summary>
        /// Same signature and optional-parameter handling as the other Copy members.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        CommandBarControl Copy([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CommandBar Bar, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Before);
        
        /// <summary>
        /// DispId 21, shared across the control interfaces.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        void SetFocus();
        
        /// <summary>
        /// DispId 22, shared across the control interfaces.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        void Execute();
    }
    
    /// <summary>
    /// Adds a read-only CommandBar property and a read-write Style property to the four shared
    /// control methods.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("09028A35-789A-40D9-B564-7577DA549319")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    public interface ICommandBarPopup {
        
        /// <summary>
        /// DispId 16, as on the other control interfaces.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        void Delete();
        
        /// <summary>
        /// Bar is required; Before may be omitted and then goes as the "not found" VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        CommandBarControl Copy([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CommandBar Bar, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Before);
        
        /// <summary>
        /// DispId 21, shared across the control interfaces.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        void SetFocus();
        
        /// <summary>
        /// DispId 22, shared across the control interfaces.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        void Execute();
        
        /// <summary>
        /// Get-only; each read yields a wrapper around the CommandBar object the server returns.
        /// </summary>
        CommandBar CommandBar { get; }
        
        /// <summary>
        /// The enum crosses as its underlying integer, so a value outside the declared members is
        /// still sent as-is.
        /// </summary>
        XTPButtonStyle Style { get; set; }
    }
    
    /// <summary>
    /// Groups option setters, an icon-size method pair and three properties. The methods use
    /// DispIds 9, 10 and 18.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("FEB78A21-EC3A-4A14-966D-F1C2D12A308B")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    public interface ICommandBarsOptions {
        
        /// <summary>
        /// The flag comes first, then cx and cy, which follow the Win32 SIZE field names for width
        /// and height. This is a different member from ITabPaintManager.SetIconSize, which takes no
        /// flag and uses DispId 20.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        void SetIconSize([System.Runtime.InteropServices.InAttribute()] bool LargeIcons, [System.Runtime.InteropServices.InAttribute()] int cx, [System.Runtime.InteropServices.InAttribute()] int cy);
        
        /// <summary>
        /// The int is passed by value with no range check on this side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        void AddHiddenCommand([System.Runtime.InteropServices.InAttribute()] int Command);
        
        /// <summary>
        /// Takes only cx and cy, with no flag, unlike SetIconSize above.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        void SetPopupIconSize([System.Runtime.InteropServices.InAttribute()] int cx, [System.Runtime.InteropServices.InAttribute()] int cy);
        
        bool AlwaysShowFullMenus { get; set; }
        
        /// <summary>
        /// Enum-typed property; values cross as their integer form.
        /// </summary>
        XTPAnimationType Animation { get; set; }
        
        bool ShowExpandButtonAlways { get; set; }
    }
    
    /// <summary>
    /// Exposes a window-level interface with docking, deletion, rectangle query and resize members.
    /// Its DispIds are numbered independently of the control interfaces.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("F5EA1AD1-D650-413A-ADB5-257BEC59572C")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    public interface IDialogBar {
        
        /// <summary>
        /// The flags enum is passed by value as its integer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        void EnableDocking(XTPToolBarFlags dwFlags);
        
        /// <summary>
        /// DispId 14 here, not the 16 that Delete uses on the control interfaces; dispatch numbers
        /// are per interface and must not be copied between them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        void Delete();
        
        /// <summary>
        /// Returns four separate out ints in Left, Top, Right, Bottom order, not a rectangle
        /// struct. Over IDispatch they travel as by-reference VARIANTs and are copied back after
        /// the call, for example GetWindowRect(out int l, out int t, out int r, out int b).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        void GetWindowRect(out int Left, out int Top, out int Right, out int Bottom);
        
        /// <summary>
        /// cx comes before cy; DispId 104 is sent with the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(104)]
        void SetSize(int cx, int cy);
    }
    
    /// <summary>
    /// Fills and clears an icon store. The DispIds run 2, 3, 8, 4, 5, 7 in declaration order, which
    /// is harmless because dispatch calls ignore member order.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("DCDB9842-AE6D-46A8-BC77-CEE7D5CE9ED7")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    public interface IImageManagerIcons {
        
        /// <summary>
        /// Handle is declared as a 32-bit int, so a native handle must be narrowed to int before
        /// the call. Command and imageState go by value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void AddIcon(int Handle, int Command, XTPImageState imageState);
        
        /// <summary>
        /// Path is marshaled as a BSTR; the file is opened on the COM side, so any I/O failure is
        /// reported from the server, not from managed code.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void LoadIcon([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Path, int Command, XTPImageState imageState);
        
        /// <summary>
        /// Commands is wrapped in a VARIANT whose type follows the managed value. An int[] arrives
        /// as a SAFEARRAY of VT_I4, and a single int arrives as VT_I4. Alpha crosses as
        /// VARIANT_BOOL.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        void AddBitmap(int Handle, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Commands, XTPImageState imageState, bool Alpha);
        
        /// <summary>
        /// Like AddBitmap, it takes a path string instead of a handle and has no Alpha argument;
        /// Commands is wrapped the same way.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void LoadBitmap([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Path, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Commands, XTPImageState imageState);
        
        /// <summary>
        /// Takes no arguments; DispId 5.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void RemoveAll();
        
        /// <summary>
        /// Passes another icon collection as a raw interface pointer; the caller keeps its own
        /// wrapper to that object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        void AddIcons([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ImageManagerIcons Icons);
    }
    
    /// <summary>
    /// Exposes two members: Add takes three ints, and DeleteAll clears.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("4BE5CC96-7369-4EAB-9B25-1D5C52916D86")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    public interface IKeyBindings {
        
        /// <summary>
        /// All three arguments are plain ints passed by value in the order fVirt, key, Command;
        /// nothing on this side validates them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void Add([System.Runtime.InteropServices.InAttribute()] int fVirt, [System.Runtime.InteropServices.InAttribute()] int key, [System.Runtime.InteropServices.InAttribute()] int Command);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void DeleteAll();
    }
    
    /// <summary>
    /// Manages panes. AddPane takes an Id and returns an int, while the three setters address a
    /// pane by Index.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("E935A8A7-3065-4FF8-BA6A-95104BEE647E")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    public interface IStatusBar {
        
        /// <summary>
        /// The int result is returned directly from the dispatch call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        int AddPane(int Id);
        
        /// <summary>
        /// Text is marshaled as a BSTR for the pane at Index.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void SetPaneText(int Index, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Text);
        
        /// <summary>
        /// Both arguments are ints passed by value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void SetPaneWidth(int Index, int Width);
        
        /// <summary>
        /// The style enum crosses as its integer value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        void SetPaneStyle(int Index, XTPStatusPaneStyle Style);
    }
    
    /// <summary>
    /// Declares a single method, so every other use of a tab item goes through other interfaces.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("CCC528A8-9479-48D5-A14D-077A9FD5D276")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    public interface ITabControlItem {
        
        /// <summary>
        /// Index is an int passed by value; DispId 11.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        void Move(int Index);
    }
    
    /// <summary>
    /// Exposes only SetRect.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("1935891D-B4E9-45C7-AAF6-EF340E785590")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    public interface ITabManagerMargin {
        
        /// <summary>
        /// Four ints in Left, Top, Right, Bottom order, the same order GetWindowRect uses for its
        /// outputs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void SetRect(int Left, int Top, int Right, int Bottom);
    }
    
    /// <summary>
    /// Exposes a capability query and an icon-size setter.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("0EC716DE-9CE6-4D40-B6C5-3B9425FBB55A")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    public interface ITabPaintManager {
        
        /// <summary>
        /// The bool result comes back from Invoke as VARIANT_BOOL and is converted by the runtime.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        bool IsColorSupported(XTPTabColorStyle Color);
        
        /// <summary>
        /// cx then cy; this is separate from ICommandBarsOptions.SetIconSize, with a different
        /// DispId and no flag.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        void SetIconSize(int cx, int cy);
    }
    
    /// <summary>
    /// DefaultMemberAttribute names Item, and Item carries DispId 0, the dispatch "value" member.
    /// Languages that use default members can therefore write workspace(i) for Item(i).
    /// </summary>
    [System.Reflection.DefaultMemberAttribute("Item")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("F10C6EB2-2F2F-4C05-92CF-6AEB0BFA0E6D")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    public interface ITabWorkspace {
        
        /// <summary>
        /// Takes no arguments; DispId 5.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void EnableGroups();
        
        /// <summary>
        /// Takes no arguments; DispId 6.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        void Refresh();
        
        /// <summary>
        /// DispId 0 makes this the default dispatch member; it returns a wrapped tab item for the
        /// given int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TabControlItem Item(int Index);
        
        /// <summary>
        /// Takes two ints and returns a wrapped item, or whatever the server returns for a point
        /// that hits nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TabControlItem HitTest(int x, int y);
        
        /// <summary>
        /// Both this method and IsWorkspaceCommandEnabled take the same enum, so a caller can test
        /// a command with one before running it with the other.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        void DoWorkspaceCommand(XTPWorkspaceCommand Id);
        
        /// <summary>
        /// Returns the server's answer for the given command as a converted bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        bool IsWorkspaceCommandEnabled(XTPWorkspaceCommand Id);
        
        /// <summary>
        /// hWnd carries the stdole.OLE_HANDLE alias from the type library and is declared as a
        /// 32-bit int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TabControlItem FindItem([System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_HANDLE")] int hWnd);
        
        /// <summary>
        /// Takes an item as an interface pointer and returns an int, which MoveToGroup accepts as
        /// its Group argument type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        int FindGroup([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TabControlItem pItem);
        
        /// <summary>
        /// Horiz crosses as VARIANT_BOOL; the item goes as an interface pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        void CreateGroup([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TabControlItem Item, bool Horiz);
        
        /// <summary>
        /// The item is passed as an interface pointer and Group as an int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        void MoveToGroup([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TabControlItem Item, int Group);
    }
    
    /// <summary>
    /// Declares three methods, DispIds 1 to 3, each taking one TabControlItem. The delegates that
    /// follow mirror them one for one in name and signature.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("180A7B16-7BE8-42EC-870C-8849F5540F14")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    public interface ITabWorkspaceEvents {
        
        /// <summary>
        /// DispId 1; Item arrives as an interface pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void RClick([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TabControlItem Item);
        
        /// <summary>
        /// DispId 2; same single-item signature as the other two members.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void NewItem([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TabControlItem Item);
        
        /// <summary>
        /// DispId 3; same single-item signature.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void SelectedChanged([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TabControlItem Item);
    }
    
    /// <summary>
    /// Event Delegate for NewItem
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void ITabWorkspaceEvents_NewItemEventHandler([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TabControlItem Item);
    
    /// <summary>
    /// Event Delegate for RClick
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void ITabWorkspaceEvents_RClickEventHandler([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TabControlItem Item);
    
    /// <summary>
    /// Event Delegate for SelectedChanged
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void ITabWorkspaceEvents_SelectedChangedEventHandler([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] TabControlItem Item);
    
    /// <summary>
    /// Exposes a title-and-description switch and a capability query.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("ABBB9842-AE6D-46A8-BC77-CEE7D5CE9ED7")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    public interface IToolTipContext {
        
        /// <summary>
        /// The bool parameter shares the method's name, which C# allows. It crosses as VARIANT_BOOL
        /// and the icon enum as an integer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void ShowTitleAndDescription(bool ShowTitleAndDescription, XTPToolTipIcon IconTitle);
        
        /// <summary>
        /// Takes no arguments and returns a bool converted from VARIANT_BOOL.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        bool IsBalloonStyleSupported();
    }

    /// <summary>
    /// The one constructible type here. Because it is ComImport, new ImageManagerClass() asks COM
    /// to create the class whose GUID is given, which requires that class to be registered.
    /// FCanCreate and FControl mark it as creatable and as a control in the type library.
    /// ClassInterfaceType.None means callers reach its members only through the interfaces it
    /// lists. ComSourceInterfaces names the event interface as a null-separated list.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | System.Runtime.InteropServices.TypeLibTypeFlags.FControl)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("XtremeCommandBars._DImageManagerEvents\0\0")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("01E36225-3A75-4CD3-873E-FBC951875FE6")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class ImageManagerClass : _DImageManager, ImageManager, _DImageManagerEvents_Event {
        
        /// <summary>
        /// A virtual extern method whose body the runtime provides through dispatch; DispId 2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern bool IsAlphaIconsSupported();
        
        /// <summary>
        /// DispId -552 is the standard DISPID_ABOUTBOX number, so the call reaches the component's
        /// about-box member.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-552)]
        public virtual extern void AboutBox();
        
        /// <summary>
        /// Get and set go to the COM object with no managed backing field; a set passes the given
        /// collection's interface pointer to the server.
        /// </summary>
        public virtual extern ImageManagerIcons Icons { get; set; }
    }
}
