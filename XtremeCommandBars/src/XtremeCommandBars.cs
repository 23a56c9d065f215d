/*
 * Declares ComImport classes for command bar objects and the enums their members take. Each class
 * has ClassInterface None and extern methods marked InternalCall, so none has a managed body and
 * the runtime routes every call to the COM object behind the class. Every enum member has an
 * explicit value, and that number is what crosses the COM boundary, so values, not names or order,
 * must match the COM side. Several enums are bit flags whose named combinations are ORs of single
 * bits.
 */
namespace XtremeCommandBars
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Implements both IImageManagerIcons and the empty ImageManagerIcons interface, so an instance
    /// can go wherever either is expected, such as the Icons property of _DCommandBars.
    /// </summary>
    [Guid("1232C4DB-8C00-4F05-AF87-9F05BCB55475"), ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class ImageManagerIconsClass : IImageManagerIcons, ImageManagerIcons
    {
        /// <summary>
        /// Handle is typed int rather than IntPtr, like every handle in this file.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern void AddIcon(int Handle, int Command, XTPImageState imageState);
        /// <summary>
        /// Commands is marshaled as a VARIANT, so any object the marshaler can wrap compiles; what
        /// the COM side reads from it is decided there.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(8)]
        public virtual extern void AddBitmap(int Handle, [MarshalAs(UnmanagedType.Struct), In] object Commands, XTPImageState imageState, bool Alpha);
        /// <summary>
        /// Takes another ImageManagerIcons instance as an interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(7)]
        public virtual extern void AddIcons([MarshalAs(UnmanagedType.Interface)] ImageManagerIcons Icons);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern void LoadIcon([MarshalAs(UnmanagedType.BStr)] string Path, int Command, XTPImageState imageState);
        /// <summary>
        /// Path crosses as a BSTR and Commands as a VARIANT, as in AddBitmap.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern void LoadBitmap([MarshalAs(UnmanagedType.BStr)] string Path, [MarshalAs(UnmanagedType.Struct), In] object Commands, XTPImageState imageState);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern void RemoveAll();
    }

    /// <summary>
    /// Implements IKeyBindings and the empty KeyBindings interface so it fits either type.
    /// </summary>
    [Guid("CAA84A92-EA68-4E0D-946F-45694C26F6BA"), ClassInterface(ClassInterfaceType.None), ComImport]
    public class KeyBindingsClass : IKeyBindings, KeyBindings
    {
        /// <summary>
        /// fVirt, key and Command are plain ints passed in that order.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern void Add([In] int fVirt, [In] int key, [In] int Command);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern void DeleteAll();
    }

    [Guid("4A554B68-0AC9-4997-B4D7-75B0F2E7E4BD"), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class StatusBarClass : IStatusBar, StatusBar
    {
        /// <summary>
        /// Returns an int; the setters below address a pane by Index.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern int AddPane(int Id);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern void SetPaneText(int Index, [MarshalAs(UnmanagedType.BStr)] string Text);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern void SetPaneWidth(int Index, int Width);
        /// <summary>
        /// Style takes XTPStatusPaneStyle, whose three members are separate bits.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6)]
        public virtual extern void SetPaneStyle(int Index, XTPStatusPaneStyle Style);
    }

    [Guid("1DC3FB95-9808-4CBF-BAC2-F2455C8C8A46"), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class TabControlItemClass : ITabControlItem, TabControlItem
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(11)]
        public virtual extern void Move(int Index);
    }

    [ClassInterface(ClassInterfaceType.None), Guid("E245C475-92F4-4AF7-9231-F158D1A035C3"), ComImport]
    public class TabManagerMarginClass : ITabManagerMargin, TabManagerMargin
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern void SetRect(int Left, int Top, int Right, int Bottom);
    }

    [Guid("79EB54C2-BDD4-4257-8CF4-A2AB1674C51E"), ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class TabPaintManagerClass : ITabPaintManager, TabPaintManager
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(10)]
        public virtual extern bool IsColorSupported(XTPTabColorStyle Color);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(20)]
        public virtual extern void SetIconSize(int cx, int cy);
    }

    /// <summary>
    /// DefaultMember("Item") makes Item the default member for late-bound callers, and
    /// ComSourceInterfaces names ITabWorkspaceEvents as the event source the class exposes.
    /// </summary>
    [Guid("505B92E7-C1B2-4583-B022-37367FE0CF90"), ComSourceInterfaces("XtremeCommandBars.ITabWorkspaceEvents\0\0"), ClassInterface(ClassInterfaceType.None), DefaultMember("Item")]
    [ComImport]
    public class TabWorkspaceClass : ITabWorkspace, TabWorkspace, ITabWorkspaceEvents_Event
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern void EnableGroups();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6)]
        public virtual extern void Refresh();
        /// <summary>
        /// DispId 0 is the standard dispatch id for a default member, matching
        /// DefaultMember("Item") on the class.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TabControlItem Item(int Index);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(9)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TabControlItem HitTest(int x, int y);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(11)]
        public virtual extern void DoWorkspaceCommand(XTPWorkspaceCommand Id);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(12)]
        public virtual extern bool IsWorkspaceCommandEnabled(XTPWorkspaceCommand Id);
        /// <summary>
        /// The DispId is written in hex: 0x15 is 21, and the next three are 22, 23 and 24; hWnd is
        /// an int with the OLE_HANDLE alias.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x15)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TabControlItem FindItem([ComAliasName("stdole.OLE_HANDLE")]int hWnd);
        /// <summary>
        /// Returns a plain int for the given item.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x16)]
        public virtual extern int FindGroup([MarshalAs(UnmanagedType.Interface)] TabControlItem pItem);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x17)]
        public virtual extern void CreateGroup([MarshalAs(UnmanagedType.Interface)] TabControlItem Item, bool Horiz);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x18)]
        public virtual extern void MoveToGroup([MarshalAs(UnmanagedType.Interface)] TabControlItem Item, int Group);
    }

    [ClassInterface(ClassInterfaceType.None), ComImport, Guid("BDDDB4DB-8C00-4F05-AF87-9F05BCB55475")]
    public class ToolTipContextClass : IToolTipContext, ToolTipContext
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern void ShowTitleAndDescription(bool ShowTitleAndDescription, XTPToolTipIcon IconTitle);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6)]
        public virtual extern bool IsBalloonStyleSupported();
    }

    /// <summary>
    /// Values run 0 to 5 with no gaps; default(XTPAnimationType) is 0, xtpAnimateWindowsDefault.
    /// </summary>
    [Guid("BCFDAA3A-5DA5-48E6-AA90-433DF9926E69")]
    public enum XTPAnimationType
    {
        xtpAnimateWindowsDefault = 0,
        xtpAnimateRandom = 1,
        xtpAnimateUnfold = 2,
        xtpAnimateSlide = 3,
        xtpAnimateFade = 4,
        xtpAnimateNone = 5
    }

    /// <summary>
    /// Used by Add, DockToolBar and AddDialogBar in _DCommandBars; values run 0 to 6.
    /// </summary>
    [Guid("AA548966-A3F1-440B-A8BB-2C4FC8DE131A")]
    public enum XTPBarPosition
    {
        xtpBarTop = 0,
        xtpBarBottom = 1,
        xtpBarLeft = 2,
        xtpBarRight = 3,
        xtpBarFloating = 4,
        xtpBarPopup = 5,
        xtpBarListBox = 6
    }

    [Guid("0D752F7F-60B9-472F-8ED0-50225CDF88BB")]
    public enum XTPBarType
    {
        xtpBarTypeMenuBar = 0,
        xtpBarTypeNormal = 1,
        xtpBarTypePopup = 2
    }

    [Guid("F86F6CFC-C465-4EF4-8A30-328AD88EBE46")]
    public enum XTPButtonStyle
    {
        xtpButtonAutomatic = 0,
        xtpButtonCaption = 1,
        xtpButtonIcon = 2,
        xtpButtonIconAndCaption = 3
    }

    /// <summary>
    /// Index type for GetSpecialColor and SetSpecialColor; values are not contiguous, 25, 29 and 53
    /// have no name, and XPCOLOR_HIGHLIGHT_CHECKED (36) is listed before XPCOLOR_ICONSHADDOW (34),
    /// so read the numbers, not the order; 0 has no name either, so default(XTPColorManagerColor)
    /// matches no member.
    /// </summary>
    [Guid("45675D54-0E11-4AE3-AD8D-AD6D22403E31")]
    public enum XTPColorManagerColor
    {
        STDCOLOR_BACKGROUND = 1,
        STDCOLOR_ACTIVECAPTION = 2,
        STDCOLOR_INACTIVECAPTION = 3,
        STDCOLOR_MENU = 4,
        STDCOLOR_WINDOW = 5,
        STDCOLOR_WINDOWFRAME = 6,
        STDCOLOR_MENUTEXT = 7,
        STDCOLOR_WINDOWTEXT = 8,
        STDCOLOR_CAPTIONTEXT = 9,
        STDCOLOR_ACTIVEBORDER = 10,
        STDCOLOR_INACTIVEBORDER = 11,
        STDCOLOR_APPWORKSPACE = 12,
        STDCOLOR_HIGHLIGHT = 13,
        STDCOLOR_HIGHLIGHTTEXT = 14,
        STDCOLOR_BTNFACE = 15,
        STDCOLOR_BTNSHADOW = 16,
        STDCOLOR_GRAYTEXT = 17,
        STDCOLOR_BTNTEXT = 18,
        STDCOLOR_INACTIVECAPTIONTEXT = 19,
        STDCOLOR_BTNHIGHLIGHT = 20,
        STDCOLOR_3DDKSHADOW = 21,
        STDCOLOR_3DLIGHT = 22,
        STDCOLOR_INFOTEXT = 23,
        STDCOLOR_INFOBK = 24,
        STDCOLOR_HOTLIGHT = 26,
        STDCOLOR_GRADIENTACTIVECAPTION = 27,
        STDCOLOR_GRADIENTINACTIVECAPTION = 28,
        XPCOLOR_TOOLBAR_FACE = 30,
        XPCOLOR_HIGHLIGHT = 31,
        XPCOLOR_HIGHLIGHT_BORDER = 32,
        XPCOLOR_HIGHLIGHT_PUSHED = 33,
        XPCOLOR_HIGHLIGHT_CHECKED = 36,
        XPCOLOR_HIGHLIGHT_CHECKED_BORDER = 37,
        XPCOLOR_ICONSHADDOW = 34,
        XPCOLOR_GRAYTEXT = 35,
        XPCOLOR_TOOLBAR_GRIPPER = 38,
        XPCOLOR_SEPARATOR = 39,
        XPCOLOR_DISABLED = 40,
        XPCOLOR_MENUBAR_FACE = 41,
        XPCOLOR_MENUBAR_EXPANDED = 42,
        XPCOLOR_MENUBAR_BORDER = 43,
        XPCOLOR_MENUBAR_TEXT = 44,
        XPCOLOR_HIGHLIGHT_TEXT = 45,
        XPCOLOR_TOOLBAR_TEXT = 46,
        XPCOLOR_PUSHED_TEXT = 47,
        XPCOLOR_TAB_INACTIVE_BACK = 48,
        XPCOLOR_TAB_INACTIVE_TEXT = 49,
        XPCOLOR_HIGHLIGHT_PUSHED_BORDER = 50,
        XPCOLOR_3DFACE = 51,
        XPCOLOR_3DSHADOW = 52,
        XPCOLOR_FRAME = 54,
        XPCOLOR_SPLITTER_FACE = 55,
        XPCOLOR_LABEL = 56,
        XPCOLOR_STATICFRAME = 57
    }

    [Guid("A125C928-F635-46F2-8DDF-8A57EDB13A95")]
    public enum XTPComboStyle
    {
        xtpComboNormal = 0,
        xtpComboLabel = 1
    }

    /// <summary>
    /// Two unrelated bits, 0x400000 and 0x1, so they can be ORed; 0 has no name.
    /// </summary>
    [Guid("CCBD4331-A3F1-440B-A8BB-2C4FC8DE131A")]
    public enum XTPCommandBarStyle
    {
        XTP_CBRS_GRIPPER = 0x400000,
        xtpNoDelayPopup = 0x1
    }

    /// <summary>
    /// Single-bit flags 1, 2, 4, 0x10 and 0x20 with 8 unused, so an OR such as xtpFlagRightAlign |
    /// xtpFlagNoMovable gives 0x11 and each bit stays readable.
    /// </summary>
    [Guid("ABBF6CFC-C465-4EF4-8A30-328AD88EBE46")]
    public enum XTPControlFlags
    {
        xtpFlagRightAlign = 1,
        xtpFlagSkipFocus = 2,
        xtpFlagLeftPopup = 4,
        xtpFlagNoMovable = 0x10,
        xtpFlagControlStretched = 0x20
    }

    /// <summary>
    /// xtpNoHide is 0, the empty set; every other member is one bit from 1 to 0x20.
    /// </summary>
    [Guid("AACDAA3A-5DA5-48E6-AA90-433DF9926E69")]
    public enum XTPControlHideFlags
    {
        xtpNoHide = 0,
        xtpHideGeneric = 1,
        xtpHideWrap = 2,
        xtpHideDockingPosition = 4,
        xtpHideScroll = 8,
        xtpHideCustomize = 0x10,
        xtpHideExpand = 0x20
    }

    /// <summary>
    /// Sequential values 0 to 8, not flags; default(XTPControlType) is 0, xtpControlError.
    /// </summary>
    [Guid("12323442-A3F1-440B-A8BB-4235F3DE131A")]
    public enum XTPControlType
    {
        xtpControlError = 0,
        xtpControlButton = 1,
        xtpControlPopup = 2,
        xtpControlButtonPopup = 3,
        xtpControlSplitButtonPopup = 4,
        xtpControlComboBox = 5,
        xtpControlEdit = 6,
        xtpControlCustom = 7,
        xtpControlLabel = 8
    }

    [Guid("12375D54-0E11-4AE3-AD8D-AD6D22403E31")]
    public enum XTPCurrentSystemTheme
    {
        xtpSystemThemeUnknown = 0,
        xtpSystemThemeBlue = 1,
        xtpSystemThemeOlive = 2,
        xtpSystemThemeSilver = 3,
        xtpSystemThemeAuto = 4
    }

    /// <summary>
    /// Taken by AddIcon, LoadIcon, AddBitmap and LoadBitmap; xtpImageNormal is 0 and so also the
    /// default.
    /// </summary>
    [Guid("1333223A-5DA5-48E6-AA90-433DF9926E69")]
    public enum XTPImageState
    {
        xtpImageNormal = 0,
        xtpImageDisabled = 1,
        xtpImageHot = 2
    }

    [Guid("ECDDAA3A-5DA5-48E6-AA90-433DF9926E69")]
    public enum XTPKeyboardCuesShow
    {
        xtpKeyboardCuesShowAlways = 0,
        xtpKeyboardCuesShowNever = 1,
        xtpKeyboardCuesShowWindowsDefault = 2
    }

    [Guid("123AAA3A-5DA5-48E6-AA90-433DF9926E69")]
    public enum XTPKeyboardCuesUse
    {
        xtpKeyboardCuesUseMenuOnly = 0,
        xtpKeyboardCuesUseAll = 1,
        xtpKeyboardCuesUseNone = 2
    }

    /// <summary>
    /// xtpFlagHideMDIButtons 0x1300 is the OR of xtpFlagHideMinimizeBox 0x100,
    /// xtpFlagHideMaximizeBox 0x200 and xtpFlagHideClose 0x1000; xtpFlagAddMDISysPopup 0x2000 is a
    /// separate bit.
    /// </summary>
    [Guid("FCD4566B-5DA5-48E6-AA90-433DF9926E69")]
    public enum XTPMenuBarFlags
    {
        xtpFlagHideMinimizeBox = 0x100,
        xtpFlagHideMaximizeBox = 0x200,
        xtpFlagHideClose = 0x1000,
        xtpFlagHideMDIButtons = 0x1300,
        xtpFlagAddMDISysPopup = 0x2000
    }

    [Guid("ABCAAA3A-5DA5-48E6-AA90-433DF9926E69")]
    public enum XTPScaleMode
    {
        xtpScaleTwip = 0,
        xtpScalePixel = 1
    }

    /// <summary>
    /// Three separate bits taken by SetPaneStyle; 0 has no name, so a value with none set prints as
    /// the number 0.
    /// </summary>
    [Guid("AAADAA3A-5DA5-48E6-AA90-433DF9926E69")]
    public enum XTPStatusPaneStyle
    {
        SBPS_NOBORDERS = 0x100,
        SBPS_DISABLED = 0x4000000,
        SBPS_STRETCH = 0x8000000
    }

    [Guid("1234C7D4-A6AC-46F6-A791-69522EC9F482")]
    public enum XTPTabAppearanceStyle
    {
        xtpTabAppearancePropertyPage = 0,
        xtpTabAppearancePropertyPageSelected = 1,
        xtpTabAppearancePropertyPageFlat = 2,
        xtpTabAppearancePropertyPage2003 = 3,
        xtpTabAppearanceStateButtons = 4,
        xtpTabAppearanceVisualStudio = 5,
        xtpTabAppearanceFlat = 6,
        xtpTabAppearanceExcel = 7,
        xtpTabAppearanceVisio = 8,
        xtpTabAppearanceVisualStudio2005 = 9
    }

    [Guid("3333C7D4-A6AC-46F6-A791-69522EC9F482")]
    public enum XTPTabClientFrame
    {
        xtpTabFrameBorder = 0,
        xtpTabFrameSingleLine = 1,
        xtpTabFrameNone = 2
    }

    /// <summary>
    /// Powers of two from 1 to 0x10, unlike most enums here; IsColorSupported takes one of them,
    /// and 0 has no name.
    /// </summary>
    [Guid("FFF1C7D4-A6AC-46F6-A791-69522EC9F482")]
    public enum XTPTabColorStyle
    {
        xtpTabColorDefault = 1,
        xtpTabColorVisualStudio = 2,
        xtpTabColorOffice2003 = 4,
        xtpTabColorWinXP = 8,
        xtpTabColorWhidbey = 0x10
    }

    [Guid("BCAAC7D4-A6AC-46F6-A791-69522EC9F482")]
    public enum XTPTabLayoutStyle
    {
        xtpTabLayoutAutoSize = 0,
        xtpTabLayoutSizeToFit = 1,
        xtpTabLayoutFixed = 2,
        xtpTabLayoutCompressed = 3,
        xtpTabLayoutMultiRow = 4
    }

    [Guid("ABCDC7D4-A6AC-46F6-A791-69522EC9F482")]
    public enum XTPTabPosition
    {
        xtpTabPositionTop = 0,
        xtpTabPositionLeft = 1,
        xtpTabPositionBottom = 2,
        xtpTabPositionRight = 3
    }

    [Guid("98ABC7D4-A6AC-46F6-A791-69522EC9F482")]
    public enum XTPTabToolTipBehaviour
    {
        xtpTabToolTipNever = 0,
        xtpTabToolTipAlways = 1,
        xtpTabToolTipShrinkedOnly = 2
    }

    /// <summary>
    /// xtpFlagAlignAny 15 is the OR of the four align bits 1, 2, 4 and 8; xtpFlagStretchedShared
    /// 0x100000 sits far above the other bits.
    /// </summary>
    [Guid("43AB566B-5DA5-48E6-AA90-433DF9926E69")]
    public enum XTPToolBarFlags
    {
        xtpFlagAlignTop = 1,
        xtpFlagAlignBottom = 2,
        xtpFlagAlignLeft = 4,
        xtpFlagAlignRight = 8,
        xtpFlagAlignAny = 15,
        xtpFlagFloating = 0x10,
        xtpFlagHideWrap = 0x20,
        xtpFlagStretched = 0x40,
        xtpFlagStretchedShared = 0x100000
    }

    /// <summary>
    /// Taken by ShowTitleAndDescription on ToolTipContextClass; 0 is xtpToolTipIconNone.
    /// </summary>
    [Guid("1348923A-5DA5-48E6-AA90-433DF9926E69")]
    public enum XTPToolTipIcon
    {
        xtpToolTipIconNone = 0,
        xtpToolTipIconInfo = 1,
        xtpToolTipIconWarning = 2,
        xtpToolTipIconError = 3
    }

    [Guid("1238923A-5DA5-48E6-AA90-433DF9926E69")]
    public enum XTPToolTipStyle
    {
        xtpToolTipStandard = 0,
        xtpToolTipBalloon = 1,
        xtpToolTipOffice = 2,
        xtpToolTipRTF = 3
    }

    /// <summary>
    /// Bits 0x100, 2 and 8, which can be ORed; none of them is 0.
    /// </summary>
    [Guid("BACDAA3A-5DA5-48E6-AA90-433DF9926E69")]
    public enum XTPTrackPopupFlags
    {
        TPM_RETURNCMD = 0x100,
        TPM_RIGHTBUTTON = 2,
        TPM_RIGHTALIGN = 8
    }

    [Guid("BFAB566B-5DA5-48E6-AA90-854969926E69")]
    public enum XTPVisualTheme
    {
        xtpThemeOfficeXP = 0,
        xtpThemeOffice2000 = 1,
        xtpThemeOffice2003 = 2,
        xtpThemeNativeWinXP = 3,
        xtpThemeWhidbey = 4
    }

    /// <summary>
    /// xtpWorkspaceHideAll 3 is xtpWorkspaceHideArrows | xtpWorkspaceHideClose;
    /// xtpWorkspaceHideArrowsAlways 9 is the HideArrows bit 1 plus bit 8, which has no name of its
    /// own.
    /// </summary>
    [Guid("BBCAAA3A-5DA5-48E6-AA90-433DF9926E69")]
    public enum XTPWorkspaceButtons
    {
        xtpWorkspaceHideArrows = 1,
        xtpWorkspaceHideClose = 2,
        xtpWorkspaceHideAll = 3,
        xtpWorkspaceShowActiveFiles = 4,
        xtpWorkspaceHideArrowsAlways = 9
    }

    /// <summary>
    /// Four consecutive values, 0x24dc to 0x24df (9436 to 9439), taken by DoWorkspaceCommand and
    /// IsWorkspaceCommandEnabled.
    /// </summary>
    [Guid("111D4331-A3F1-440B-A8BB-2C4FC8DE131A")]
    public enum XTPWorkspaceCommand
    {
        XTP_ID_WORKSAPCE_MOVEPREVIOUS = 0x24dc,
        XTP_ID_WORKSAPCE_MOVENEXT = 0x24dd,
        XTP_ID_WORKSAPCE_NEWHORIZONTAL = 0x24de,
        XTP_ID_WORKSAPCE_NEWVERTICAL = 0x24df
    }
}
