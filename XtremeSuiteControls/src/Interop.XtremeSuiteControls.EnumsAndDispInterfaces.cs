/*
 * Describes the suite's COM type library to .NET. It has enumerations for the option values the
 * controls take, and late-bound dispatch interfaces for the popup control, shortcut bar, shortcut
 * caption and tab control. It also has the event source interfaces and delegates through which
 * those controls report back. Every interface here is InterfaceIsIDispatch, so each call goes
 * through IDispatch::Invoke with the DispId on the member. The DispIds, not the member names or
 * their order, must match the control. Returned items, paint managers and icon sets are typed with
 * the coclass interfaces declared alongside.
 */
namespace XtremeSuiteControls {
    using System.Runtime.InteropServices;
    using System;
    
    /// <summary>
    /// The DT_ members carry the Win32 DrawText flag values of the same names. They are single bits
    /// that combine with `|`: `DT_CENTER | DT_VCENTER | DT_SINGLELINE` is 1 + 4 + 32 = 37. There is
    /// no Flags attribute, so ToString on 37 prints "37", not the names. Several names share a
    /// value: `DT_TOP`, `DT_LEFT` and `xtpItemAlignLeft` are all 0, so ToString on a shared value
    /// may return any of them. The xtp names repeat DT_ values.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("1D1FC7D4-A6AC-46F6-A791-69522EC9F482")]
    public enum XTPItemAlignment {
        
        DT_TOP = 0,
        
        DT_LEFT = 0,
        
        DT_CENTER = 1,
        
        DT_RIGHT = 2,
        
        DT_VCENTER = 4,
        
        DT_BOTTOM = 8,
        
        DT_WORDBREAK = 16,
        
        DT_SINGLELINE = 32,
        
        /// <summary>
        /// 32768 is 0x8000, well above the other bits, so it never overlaps them in a combination.
        /// </summary>
        DT_END_ELLIPSIS = 32768,
        
        xtpItemAlignLeft = 0,
        
        xtpItemAlignVCenter = 4,
        
        xtpItemAlignWordBreak = 16,
        
        xtpItemAlignSingleLine = 32,
    }
    
    /// <summary>
    /// Values run 0 to 3 and None is 0, so a field of this type left at its default means no
    /// animation. The GuidAttribute gives the enum its type-library identity and has no effect on
    /// the values.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("456FC7D4-A6AC-46F6-A791-69522EC9F482")]
    public enum XTPPopupAnimation {
        
        xtpPopupAnimationNone = 0,
        
        xtpPopupAnimationFade = 1,
        
        xtpPopupAnimationSlide = 2,
        
        xtpPopupAnimationUnfold = 3,
    }
    
    /// <summary>
    /// Each member is its own bit (1, 2, 4), so `Normal | Selected` is 3 and both parts stay
    /// recoverable. There is no 0 member, so `default(XTPPopupItemIcon)` names no state.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("123FC7D4-A6AC-46F6-A791-69522EC9F482")]
    public enum XTPPopupItemIcon {
        
        xtpPopupItemIconNormal = 1,
        
        xtpPopupItemIconSelected = 2,
        
        xtpPopupItemIconPressed = 4,
    }
    
    /// <summary>
    /// Office2000 is 0 and so is the default of an unset field. Custom is the highest value, at 4.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("1DBFC7D4-A6AC-46F6-A791-69522EC9F482")]
    public enum XTPPopupPaintTheme {
        
        xtpPopupThemeOffice2000 = 0,
        
        xtpPopupThemeOfficeXP = 1,
        
        xtpPopupThemeOffice2003 = 2,
        
        xtpPopupThemeMSN = 3,
        
        xtpPopupThemeCustom = 4,
    }
    
    /// <summary>
    /// `_DPopupControl.State` is the only member here that returns this enum, and it is read-only.
    /// Closed is 0.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("789FC7D4-A6AC-46F6-A791-69522EC9F482")]
    public enum XTPPopupState {
        
        xtpPopupStateClosed = 0,
        
        xtpPopupStateExpanding = 1,
        
        xtpPopupStateShow = 2,
        
        xtpPopupStateCollapsing = 3,
    }
    
    /// <summary>
    /// The numbering matches the first three popup themes, but this is a separate type. A value of
    /// one type must be cast explicitly before it can be assigned to the other.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("5DBFC7D4-A6AC-46F6-A791-69522EC9F482")]
    public enum XTPShortcutBarPaintTheme {
        
        xtpShortcutThemeOffice2000 = 0,
        
        xtpShortcutThemeOfficeXP = 1,
        
        xtpShortcutThemeOffice2003 = 2,
    }
    
    /// <summary>
    /// Values are contiguous from 0 to 9, so casting an int outside that range yields a value with
    /// no name.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("1234C7D4-A6AC-46F6-A791-69522EC9F482")]
    public enum XTPTabAppearanceStyle {
        
        xtpTabAppearancePropertyPage = 0,
        
        xtpTabAppearancePropertyPageSelected = 1,
        
        xtpTabAppearancePropertyPageFlat = 2,
        
        xtpTabAppearancePropertyPage2003 = 3,
        
        xtpTabAppearanceStateButtons = 4,
        
        xtpTabAppearanceVisualStudio = 5,
        
        xtpTabAppearanceFlat = 6,
        
        xtpTabAppearanceExcel = 7,

        xtpTabAppearanceVisio = 8,

        xtpTabAppearanceVisualStudio2005 = 9,
    }
    
    [System.Runtime.InteropServices.GuidAttribute("3333C7D4-A6AC-46F6-A791-69522EC9F482")]
    public enum XTPTabClientFrame {
        
        xtpTabFrameBorder = 0,
        
        xtpTabFrameSingleLine = 1,
        
        xtpTabFrameNone = 2,
    }
    
    /// <summary>
    /// Each member is its own bit from 1 to 16, and there is no 0 member. An unset field therefore
    /// holds 0, which names no style.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("FFF1C7D4-A6AC-46F6-A791-69522EC9F482")]
    public enum XTPTabColorStyle {
        
        xtpTabColorDefault = 1,
        
        xtpTabColorVisualStudio = 2,
        
        xtpTabColorOffice2003 = 4,
        
        xtpTabColorWinXP = 8,
        
        xtpTabColorWhidbey = 16,
    }
    
    [System.Runtime.InteropServices.GuidAttribute("BCAAC7D4-A6AC-46F6-A791-69522EC9F482")]
    public enum XTPTabLayoutStyle {
        
        xtpTabLayoutAutoSize = 0,
        
        xtpTabLayoutSizeToFit = 1,
        
        xtpTabLayoutFixed = 2,
        
        xtpTabLayoutCompressed = 3,
        
        xtpTabLayoutMultiRow = 4,
    }
    
    /// <summary>
    /// This enum is the first argument of `_DTabControl.ShowNavigateButton`, and
    /// `XTPTabNavigateButtonFlags` is the second. For example,
    /// `ShowNavigateButton(xtpTabNavigateButtonClose, xtpTabNavigateButtonAlways)` passes 2 and 2.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("456DAA2F-4700-44D7-844A-8E77479A1EE0")]
    public enum XTPTabNavigateButton {
        
        xtpTabNavigateButtonLeft = 0,
        
        xtpTabNavigateButtonRight = 1,
        
        xtpTabNavigateButtonClose = 2,
    }
    
    /// <summary>
    /// These are plain choices 0 to 2, not bits to combine. None is 0 and is the default.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("457DAA2F-4700-44D7-844A-8E77479A1EE0")]
    public enum XTPTabNavigateButtonFlags {
        
        xtpTabNavigateButtonNone = 0,
        
        xtpTabNavigateButtonAutomatic = 1,
        
        xtpTabNavigateButtonAlways = 2,
    }
    
    [System.Runtime.InteropServices.GuidAttribute("ABCDC7D4-A6AC-46F6-A791-69522EC9F482")]
    public enum XTPTabPosition {
        
        xtpTabPositionTop = 0,
        
        xtpTabPositionLeft = 1,
        
        xtpTabPositionBottom = 2,
        
        xtpTabPositionRight = 3,
    }
    
    [System.Runtime.InteropServices.GuidAttribute("98ABC7D4-A6AC-46F6-A791-69522EC9F482")]
    public enum XTPTabToolTipBehaviour {
        
        xtpTabToolTipNever = 0,
        
        xtpTabToolTipAlways = 1,
        
        xtpTabToolTipShrinkedOnly = 2,
    }
    
    /// <summary>
    /// Yes is 0 and No is 1, so a field left at its default means animation is on, not off.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("7169C101-1849-4E7F-AF8D-EDBD0BBCF323")]
    public enum XTPTaskPanelAnimation {
        
        xtpTaskPanelAnimationYes = 0,
        
        xtpTaskPanelAnimationNo = 1,
        
        xtpTaskPanelAnimationSystem = 2,
    }
    
    [System.Runtime.InteropServices.GuidAttribute("F269C101-1849-4E7F-AF8D-EDBD0BBCF323")]
    public enum XTPTaskPanelBehaviour {
        
        xtpTaskPanelBehaviourExplorer = 0,
        
        xtpTaskPanelBehaviourList = 1,
        
        xtpTaskPanelBehaviourToolbox = 2,
    }
    
    /// <summary>
    /// Default is 0 and None is the highest value, at 4.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("F169C101-1849-4E7F-AF8D-EDBD0BBCF323")]
    public enum XTPTaskPanelHotTrackStyle {
        
        xtpTaskPanelHighlightDefault = 0,
        
        xtpTaskPanelHighlightText = 1,
        
        xtpTaskPanelHighlightImage = 2,
        
        xtpTaskPanelHighlightItem = 3,
        
        xtpTaskPanelHighlightNone = 4,
    }
    
    /// <summary>
    /// Single bits: Default is 1. The copy bits are 2 (within group), 4 (within control) and 8
    /// (outside control). The move bits are 32, 64 and 128. The remaining members are unions of
    /// these: Copy 12 = 4 | 8, Move 192 = 64 | 128, WithinGroup 34 = 2 | 32, WithinControl 68 = 4 |
    /// 64, and AllowDrag 204 = 12 | 192. The bit for 16 is not used by any member.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("CBBFC101-1849-4E7F-AF8D-EDBD0BBCF323")]
    public enum XTPTaskPanelItemAllowDrag {
        
        xtpTaskItemAllowDragNone = 0,
        
        xtpTaskItemAllowDragDefault = 1,
        
        xtpTaskItemAllowDragCopyWithinGroup = 2,
        
        xtpTaskItemAllowDragCopyWithinControl = 4,
        
        xtpTaskItemAllowDragCopyOutsideControl = 8,
        
        xtpTaskItemAllowDragCopy = 12,
        
        xtpTaskItemAllowDragMoveWithinGroup = 32,
        
        xtpTaskItemAllowDragMoveWithinControl = 64,
        
        xtpTaskItemAllowDragMoveOutsideControl = 128,
        
        xtpTaskItemAllowDragMove = 192,
        
        xtpTaskItemAllowDragWithinGroup = 34,
        
        xtpTaskItemAllowDragWithinControl = 68,
        
        xtpTaskItemAllowDrag = 204,
    }
    
    [System.Runtime.InteropServices.GuidAttribute("FF69C101-1849-4E7F-AF8D-EDBD0BBCF323")]
    public enum XTPTaskPanelItemLayout {
        
        xtpTaskItemLayoutDefault = 0,
        
        xtpTaskItemLayoutImages = 1,
        
        xtpTaskItemLayoutImagesWithText = 2,
        
        xtpTaskItemLayoutImagesWithTextBelow = 3,
    }
    
    /// <summary>
    /// Members start at 1, so 0 is not a valid item type even though it is the default of an unset
    /// field.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("332DAA2F-4700-44D7-844A-8E77479A1EE0")]
    public enum XTPTaskPanelItemType {
        
        xtpTaskItemTypeLink = 1,
        
        xtpTaskItemTypeText = 2,
        
        xtpTaskItemTypeControl = 3,
    }
    
    /// <summary>
    /// Values are contiguous from 0 to 12. The Plain variants sit at 3 to 6, after the three base
    /// themes.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("1234566B-5DA5-48E6-AA90-854969926E69")]
    public enum XTPTaskPanelVisualTheme {
        
        xtpTaskPanelThemeOffice2000 = 0,
        
        xtpTaskPanelThemeOffice2003 = 1,
        
        xtpTaskPanelThemeNativeWinXP = 2,
        
        xtpTaskPanelThemeOffice2000Plain = 3,
        
        xtpTaskPanelThemeOfficeXPPlain = 4,
        
        xtpTaskPanelThemeOffice2003Plain = 5,
        
        xtpTaskPanelThemeNativeWinXPPlain = 6,
        
        xtpTaskPanelThemeToolbox = 7,
        
        xtpTaskPanelThemeToolboxWhidbey = 8,
        
        xtpTaskPanelThemeListView = 9,
        
        xtpTaskPanelThemeListViewOfficeXP = 10,
        
        xtpTaskPanelThemeListViewOffice2003 = 11,
        
        xtpTaskPanelThemeShortcutBarOffice2003 = 12,
    }
    
    /// <summary>
    /// `_DShortcutCaption.Alignment` uses this enum. Left is 0.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("ADBFC7D4-A6AC-46F6-A791-69522EC9F482")]
    public enum XTPTextAlignment {
        
        xtpAlignmentLeft = 0,
        
        xtpAlignmentCenter = 1,
        
        xtpAlignmentRight = 2,
    }
    
    [System.Runtime.InteropServices.GuidAttribute("1348923A-5DA5-48E6-AA90-433DF9926E69")]
    public enum XTPToolTipIcon {
        
        xtpToolTipIconNone = 0,
        
        xtpToolTipIconInfo = 1,
        
        xtpToolTipIconWarning = 2,
        
        xtpToolTipIconError = 3,
    }
    
    [System.Runtime.InteropServices.GuidAttribute("1238923A-5DA5-48E6-AA90-433DF9926E69")]
    public enum XTPToolTipStyle {
        
        xtpToolTipStandard = 0,
        
        xtpToolTipBalloon = 1,
        
        xtpToolTipOffice = 2,
        
        xtpToolTipRTF = 3,
    }
    
    /// <summary>
    /// TypeLibType 4112 is FDispatchable | FHidden (4096 + 16). The runtime binds each member by
    /// its DispId. The DispIds skip around: 14 belongs to the read-only `State` near the end, and
    /// there is no member with 15's neighbour 19.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("262438B0-034B-4EFA-A7D8-94E409B7F8F1")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4112)))]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DPopupControl {
        
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        void SetSize(int cx, int cy);

        [System.Runtime.InteropServices.DispIdAttribute(11)]
        void Show();

        /// <summary>
        /// Returns the new item as the `PopupControlItem` coclass interface. `BackgroundColor` and
        /// `BorderColor` are VARIANTs (UnmanagedType.Struct) marked Optional, so C# callers may
        /// leave them out.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        PopupControlItem AddItem(int Left, int Top, int Right, int Bottom, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Caption, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object BackgroundColor, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object BorderColor);

        [System.Runtime.InteropServices.DispIdAttribute(13)]
        void RemoveAllItems();

        [System.Runtime.InteropServices.DispIdAttribute(15)]
        void Close();

        [System.Runtime.InteropServices.DispIdAttribute(16)]
        void Hide();

        /// <summary>
        /// -552 is the standard OLE DISPID_ABOUTBOX.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-552)]
        void AboutBox();

        /// <summary>
        /// -512 is the standard DISPID_FONT. The type is `stdole.StdFont`, so the project must
        /// reference the stdole interop assembly.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-512)]
        stdole.StdFont Font { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(1)]
        XTPPopupPaintTheme VisualTheme { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(2)]
        int Width { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(3)]
        int Height { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(4)]
        XTPPopupAnimation Animation { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(5)]
        int AnimateDelay { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(6)]
        int ShowDelay { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(7)]
        int Transparency { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(8)]
        int Right { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(9)]
        int Bottom { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(17)]
        bool AllowMove { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(18)]
        ImageManagerIcons Icons { get; set; }

        /// <summary>
        /// This property is get-only. It is the only way to learn the state, because the
        /// `StateChanged` event carries no arguments.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        XTPPopupState State { get; }
    }
    
    /// <summary>
    /// This is a source interface: the control calls these DispIds on a sink rather than being
    /// called through them. TypeLibType 4096 is FDispatchable alone, so unlike the control
    /// interface it is not hidden.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("39101C08-7787-44CF-AD0F-59D3D2737E5E")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4096)))]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DPopupControlEvents {

        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void StateChanged();

        /// <summary>
        /// `Item` is marshaled as an interface pointer and arrives as the `PopupControlItem`
        /// coclass interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void ItemClick([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] PopupControlItem Item);
    }
    
    /// <summary>
    /// Each delegate matches one event method parameter for parameter, including the interface
    /// marshaling on `Item`. ComVisible(false) keeps the delegates out of COM.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DPopupControlEvents_ItemClickEventHandler([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] PopupControlItem Item);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DPopupControlEvents_StateChangedEventHandler();
    
    /// <summary>
    /// Same pattern as `_DPopupControl`: hidden dispatchable (4112), bound by DispId, with a GUID
    /// shared with the `ShortcutBar` coclass interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("7B1525A3-FE32-4F5F-9EB4-391C2E91E56D")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4112)))]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DShortcutBar {

        /// <summary>
        /// `AddItem`, `RemoveItem` and `FindItem` take the same int `Id` parameter. The window
        /// handle is passed as a 32-bit int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        ShortcutBarItem AddItem([System.Runtime.InteropServices.InAttribute()] int Id, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Caption, [System.Runtime.InteropServices.InAttribute()] int hWnd);

        /// <summary>
        /// The argument is marshaled as IDispatch, so whatever object is passed reaches the control
        /// as a dispatch pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void AddImageList([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImageList);

        [System.Runtime.InteropServices.DispIdAttribute(7)]
        void RemoveItem([System.Runtime.InteropServices.InAttribute()] int Id);

        [System.Runtime.InteropServices.DispIdAttribute(8)]
        void RemoveAllItems();

        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        ShortcutBarItem FindItem([System.Runtime.InteropServices.InAttribute()] int Id);

        [System.Runtime.InteropServices.DispIdAttribute(-552)]
        void AboutBox();

        /// <summary>
        /// -4 is DISPID_NEWENUM. The custom marshaler wraps the IEnumVARIANT the control returns as
        /// a .NET IEnumerator. TypeLibFunc 1 is FRestricted. Through C#'s GetEnumerator pattern,
        /// `foreach` works on this interface, but each element is typed object and must be cast to
        /// `ShortcutBarItem`.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, " +
            "CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d" +
            "50a3a")]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(1)))]
        System.Collections.IEnumerator GetEnumerator();

        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        ShortcutBarItem HitTest(int x, int y);

        [System.Runtime.InteropServices.DispIdAttribute(1)]
        XTPShortcutBarPaintTheme VisualTheme { get; set; }

        /// <summary>
        /// Unlike the tab control's `Selected`, this property is settable.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        ShortcutBarItem Selected { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(5)]
        int ExpandedLinesCount { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(6)]
        bool ClientPaneVisible { get; set; }

        /// <summary>
        /// -515 and -514 are the standard DISPID_HWND and DISPID_ENABLED.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-515)]
        int hWnd { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(-514)]
        bool Enabled { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(10)]
        ImageManagerIcons Icons { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(13)]
        int MinimumClientHeight { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(14)]
        bool AllowGripperResize { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(15)]
        bool SingleSelection { get; set; }

        /// <summary>
        /// DispId 0 is DISPID_VALUE, the default member, and it is exposed to C# as an indexer.
        /// `ItemCount` below gives the number of items.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        ShortcutBarItem this[int Index] { get; }

        [System.Runtime.InteropServices.DispIdAttribute(11)]
        int ItemCount { get; }
    }
    
    /// <summary>
    /// The shortcut bar's event source interface, FDispatchable only (4096).
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("A9AB8C91-C48C-4F2D-9556-81968DE6CB8F")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4096)))]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DShortcutBarEvents {

        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void SelectedChanged([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ShortcutBarItem Item);

        /// <summary>
        /// `CancelMenu` is an out parameter, so a C# handler must assign it, and the assigned value
        /// is returned to the control.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void ExpandButtonDown(out bool CancelMenu);

        /// <summary>
        /// -607 is the standard DISPID_MOUSEUP. Unlike the tab control's version, `x` and `y` carry
        /// no OLE coordinate alias.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-607)]
        void MouseUp(short Button, short Shift, int x, int y);
    }
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DShortcutBarEvents_SelectedChangedEventHandler([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ShortcutBarItem Item);
    
    /// <summary>
    /// The out parameter here must match the event method, or the delegate will not bind to the
    /// event.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DShortcutBarEvents_ExpandButtonDownEventHandler(out bool CancelMenu);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DShortcutBarEvents_MouseUpEventHandler(short Button, short Shift, int x, int y);
    
    /// <summary>
    /// Hidden dispatchable interface (4112), with a GUID shared with the `ShortcutCaption` coclass
    /// interface. -518 is the standard DISPID_CAPTION.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("1890D4AC-F9F8-4F8F-85EF-6D7C6919FC55")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4112)))]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DShortcutCaption {

        [System.Runtime.InteropServices.DispIdAttribute(-552)]
        void AboutBox();

        [System.Runtime.InteropServices.DispIdAttribute(1)]
        XTPShortcutBarPaintTheme VisualTheme { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(-518)]
        string Caption { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(-512)]
        stdole.StdFont Font { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(2)]
        bool SubItemCaption { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(3)]
        XTPTextAlignment Alignment { get; set; }

        /// <summary>
        /// The two gradient colours are unsigned 32-bit values. `GradientHorizontal` chooses the
        /// axis between them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        uint GradientColorLight { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(5)]
        uint GradientColorDark { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(6)]
        bool GradientHorizontal { get; set; }
    }
    
    /// <summary>
    /// The DefaultMember attribute names `Item`, which has DispId 0 (DISPID_VALUE). Because `Item`
    /// is a method, not an indexer, C# code must call `Item(i)` explicitly. The other interfaces'
    /// AboutBox, hWnd and Enabled use the same standard DispIds as here.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("AD6AADB8-451B-4D9D-83E0-CDD3B589178D")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4112)))]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [System.Reflection.DefaultMemberAttribute("Item")]
    public interface _DTabControl {

        /// <summary>
        /// `Child` carries the stdole.OLE_HANDLE alias and is passed as a 32-bit int window handle.
        /// `Image` is an int index. Returns the new tab as the `TabControlItem` coclass interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TabControlItem InsertItem(int Index, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Caption, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_HANDLE")] int Child, int Image);

        /// <summary>
        /// Like the shortcut bar's AddImageList, the image list is marshaled as IDispatch.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void SetImageList([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object ImageList);

        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void RemoveItem(int Index);

        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TabControlItem Item(int Index);

        [System.Runtime.InteropServices.DispIdAttribute(6)]
        void RemoveAll();

        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TabControlItem HitTest(int x, int y);

        /// <summary>
        /// Takes one `XTPTabNavigateButton` value and one `XTPTabNavigateButtonFlags` value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        void ShowNavigateButton(XTPTabNavigateButton Button, XTPTabNavigateButtonFlags Flags);

        [System.Runtime.InteropServices.DispIdAttribute(-552)]
        void AboutBox();

        [System.Runtime.InteropServices.DispIdAttribute(-515)]
        int hWnd { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(-514)]
        bool Enabled { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(8)]
        bool AllowReorder { get; set; }

        [System.Runtime.InteropServices.DispIdAttribute(11)]
        ImageManagerIcons Icons { get; set; }

        /// <summary>
        /// `PaintManager`, `ItemCount`, `Selected` and `ToolTipContext` are get-only. Selection is
        /// therefore read here, and `SelectedChanged` reports changes to it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        TabPaintManager PaintManager { get; }

        [System.Runtime.InteropServices.DispIdAttribute(7)]
        int ItemCount { get; }

        [System.Runtime.InteropServices.DispIdAttribute(10)]
        TabControlItem Selected { get; }

        [System.Runtime.InteropServices.DispIdAttribute(12)]
        ToolTipContext ToolTipContext { get; }
    }
    
    /// <summary>
    /// The tab control's event source interface, FDispatchable only (4096).
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("9D0D8FA7-C2DC-4C83-8840-879B3C33E6BD")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4096)))]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DTabControlEvents {

        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void SelectedChanged([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] TabControlItem Item);

        /// <summary>
        /// The stdole OLE_XPOS_PIXELS and OLE_YPOS_PIXELS aliases mark `x` and `y` as pixel
        /// coordinates.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-607)]
        void MouseUp(short Button, short Shift, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_XPOS_PIXELS")] int x, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_YPOS_PIXELS")] int y);
    }
    
    /// <summary>
    /// These delegates repeat the event signatures, including the pixel aliases on `MouseUp`, and
    /// are hidden from COM.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DTabControlEvents_SelectedChangedEventHandler([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] TabControlItem Item);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DTabControlEvents_MouseUpEventHandler(short Button, short Shift, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_XPOS_PIXELS")] int x, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_YPOS_PIXELS")] int y);
}
