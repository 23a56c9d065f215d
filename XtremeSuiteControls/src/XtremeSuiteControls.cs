/*
 * Defines COM-visible enumerations for color indices, system themes and image states, plus a
 * COM-imported margin class. The enums only attach names to the integers that interop callers
 * pass. The margin class has no managed body, so SetRect is routed to the COM object through its
 * dispatch id.
 */
namespace XtremeSuiteControls
{
    using System.Runtime.InteropServices;

    [Guid("45675D54-0E11-4AE3-AD8D-AD6D22403E31")]
    public enum XTPColorManagerColor
    {
        /// <summary>
        /// Values are explicit and mix decimal and hex literals. The sequence skips 0x19, 0x1d and
        /// 0x35, so casting one of those integers to this enum gives an unnamed value rather than
        /// an error.
        /// </summary>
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
        STDCOLOR_BTNSHADOW = 0x10,
        STDCOLOR_GRAYTEXT = 0x11,
        STDCOLOR_BTNTEXT = 0x12,
        STDCOLOR_INACTIVECAPTIONTEXT = 0x13,
        STDCOLOR_BTNHIGHLIGHT = 20,
        STDCOLOR_3DDKSHADOW = 0x15,
        STDCOLOR_3DLIGHT = 0x16,
        STDCOLOR_INFOTEXT = 0x17,
        STDCOLOR_INFOBK = 0x18,
        STDCOLOR_HOTLIGHT = 0x1a,
        STDCOLOR_GRADIENTACTIVECAPTION = 0x1b,
        STDCOLOR_GRADIENTINACTIVECAPTION = 0x1c,
        XPCOLOR_TOOLBAR_FACE = 30,
        XPCOLOR_HIGHLIGHT = 0x1f,
        XPCOLOR_HIGHLIGHT_BORDER = 0x20,
        XPCOLOR_HIGHLIGHT_PUSHED = 0x21,
        /// <summary>
        /// Declaration order differs from value order here: 0x24 and 0x25 are listed before 0x22
        /// and 0x23.
        /// </summary>
        XPCOLOR_HIGHLIGHT_CHECKED = 0x24,
        XPCOLOR_HIGHLIGHT_CHECKED_BORDER = 0x25,
        XPCOLOR_ICONSHADDOW = 0x22,
        XPCOLOR_GRAYTEXT = 0x23,
        XPCOLOR_TOOLBAR_GRIPPER = 0x26,
        XPCOLOR_SEPARATOR = 0x27,
        XPCOLOR_DISABLED = 40,
        XPCOLOR_MENUBAR_FACE = 0x29,
        XPCOLOR_MENUBAR_EXPANDED = 0x2a,
        XPCOLOR_MENUBAR_BORDER = 0x2b,
        XPCOLOR_MENUBAR_TEXT = 0x2c,
        XPCOLOR_HIGHLIGHT_TEXT = 0x2d,
        XPCOLOR_TOOLBAR_TEXT = 0x2e,
        XPCOLOR_PUSHED_TEXT = 0x2f,
        XPCOLOR_TAB_INACTIVE_BACK = 0x30,
        XPCOLOR_TAB_INACTIVE_TEXT = 0x31,
        XPCOLOR_HIGHLIGHT_PUSHED_BORDER = 50,
        XPCOLOR_3DFACE = 0x33,
        XPCOLOR_3DSHADOW = 0x34,
        XPCOLOR_FRAME = 0x36,
        XPCOLOR_SPLITTER_FACE = 0x37,
        XPCOLOR_LABEL = 0x38,
        XPCOLOR_STATICFRAME = 0x39
    }

    [Guid("12375D54-0E11-4AE3-AD8D-AD6D22403E31")]
    public enum XTPCurrentSystemTheme
    {
        /// <summary>
        /// Members have no explicit values, so they count up from 0: Unknown is 0, Blue 1, Olive 2,
        /// Silver 3 and Auto 4. A default or zeroed value therefore reads as Unknown.
        /// </summary>
        xtpSystemThemeUnknown,
        xtpSystemThemeBlue,
        xtpSystemThemeOlive,
        xtpSystemThemeSilver,
        xtpSystemThemeAuto
    }

    [Guid("1333223A-5DA5-48E6-AA90-433DF9926E69")]
    public enum XTPImageState
    {
        /// <summary>
        /// Implicit values are Normal 0, Disabled 1 and Hot 2, so a zeroed field reads as Normal.
        /// </summary>
        xtpImageNormal,
        xtpImageDisabled,
        xtpImageHot
    }

    [ComImport, Guid("E245C475-92F4-4AF7-9231-F158D1A035C3"), ClassInterface(ClassInterfaceType.None)]
    public class TabManagerMarginClass : ITabManagerMargin, TabManagerMargin
    {
        /// <summary>
        /// Arguments pass by position through the COM dispatch, so callers must supply the four
        /// edges in Left, Top, Right, Bottom order.
        /// </summary>
        [DispId(5)]
        public virtual extern void SetRect(
            int Left,
            int Top,
            int Right,
            int Bottom);
    }
}
