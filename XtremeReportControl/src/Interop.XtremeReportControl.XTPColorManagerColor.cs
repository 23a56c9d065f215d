namespace XtremeReportControl
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///The enum XtremeReportControl.XTPColorManagerColor.
    ///</summary>
    [Guid("45675D54-0E11-4AE3-AD8D-AD6D22403E31")]
    public enum XTPColorManagerColor
    {
        
        /// <summary>
        /// The constant XtremeReportControl.STDCOLOR_BACKGROUND.
        /// </summary>
        STDCOLOR_BACKGROUND = 1,
        
        /// <summary>
        /// The constant XtremeReportControl.STDCOLOR_ACTIVECAPTION.
        /// </summary>
        STDCOLOR_ACTIVECAPTION = 2,
        
        /// <summary>
        /// The constant XtremeReportControl.STDCOLOR_INACTIVECAPTION.
        /// </summary>
        STDCOLOR_INACTIVECAPTION = 3,
        
        /// <summary>
        /// The constant XtremeReportControl.STDCOLOR_MENU.
        /// </summary>
        STDCOLOR_MENU = 4,
        
        /// <summary>
        /// The constant XtremeReportControl.STDCOLOR_WINDOW.
        /// </summary>
        STDCOLOR_WINDOW = 5,
        
        /// <summary>
        /// The constant XtremeReportControl.STDCOLOR_WINDOWFRAME.
        /// </summary>
        STDCOLOR_WINDOWFRAME = 6,
        
        /// <summary>
        /// The constant XtremeReportControl.STDCOLOR_MENUTEXT.
        /// </summary>
        STDCOLOR_MENUTEXT = 7,
        
        /// <summary>
        /// The constant XtremeReportControl.STDCOLOR_WINDOWTEXT.
        /// </summary>
        STDCOLOR_WINDOWTEXT = 8,
        
        /// <summary>
        /// The constant XtremeReportControl.STDCOLOR_CAPTIONTEXT.
        /// </summary>
        STDCOLOR_CAPTIONTEXT = 9,
        
        /// <summary>
        /// The constant XtremeReportControl.STDCOLOR_ACTIVEBORDER.
        /// </summary>
        STDCOLOR_ACTIVEBORDER = 10,
        
        /// <summary>
        /// The constant XtremeReportControl.STDCOLOR_INACTIVEBORDER.
        /// </summary>
        STDCOLOR_INACTIVEBORDER = 11,
        
        /// <summary>
        /// The constant XtremeReportControl.STDCOLOR_APPWORKSPACE.
        /// </summary>
        STDCOLOR_APPWORKSPACE = 12,
        
        /// <summary>
        /// The constant XtremeReportControl.STDCOLOR_HIGHLIGHT.
        /// </summary>
        STDCOLOR_HIGHLIGHT = 13,
        
        /// <summary>
        /// The constant XtremeReportControl.STDCOLOR_HIGHLIGHTTEXT.
        /// </summary>
        STDCOLOR_HIGHLIGHTTEXT = 14,
        
        /// <summary>
        /// The constant XtremeReportControl.STDCOLOR_BTNFACE.
        /// </summary>
        STDCOLOR_BTNFACE = 15,
        
        /// <summary>
        /// The constant XtremeReportControl.STDCOLOR_BTNSHADOW.
        /// </summary>
        STDCOLOR_BTNSHADOW = 16,
        
        /// <summary>
        /// The constant XtremeReportControl.STDCOLOR_GRAYTEXT.
        /// </summary>
        STDCOLOR_GRAYTEXT = 17,
        
        /// <summary>
        /// The constant XtremeReportControl.STDCOLOR_BTNTEXT.
        /// </summary>
        STDCOLOR_BTNTEXT = 18,
        
        /// <summary>
        /// The constant XtremeReportControl.STDCOLOR_INACTIVECAPTIONTEXT.
        /// </summary>
        STDCOLOR_INACTIVECAPTIONTEXT = 19,
        
        /// <summary>
        /// The constant XtremeReportControl.STDCOLOR_BTNHIGHLIGHT.
        /// </summary>
        STDCOLOR_BTNHIGHLIGHT = 20,
        
        /// <summary>
        /// The constant XtremeReportControl.STDCOLOR_3DDKSHADOW.
        /// </summary>
        STDCOLOR_3DDKSHADOW = 21,
        
        /// <summary>
        /// The constant XtremeReportControl.STDCOLOR_3DLIGHT.
        /// </summary>
        STDCOLOR_3DLIGHT = 22,
        
        /// <summary>
        /// The constant XtremeReportControl.STDCOLOR_INFOTEXT.
        /// </summary>
        STDCOLOR_INFOTEXT = 23,
        
        /// <summary>
        /// The constant XtremeReportControl.STDCOLOR_INFOBK.
        /// </summary>
        STDCOLOR_INFOBK = 24,
        
        /// <summary>
        /// The constant XtremeReportControl.STDCOLOR_HOTLIGHT.
        /// </summary>
        STDCOLOR_HOTLIGHT = 26,
        
        /// <summary>
        /// The constant XtremeReportControl.STDCOLOR_GRADIENTACTIVECAPTION.
        /// </summary>
        STDCOLOR_GRADIENTACTIVECAPTION = 27,
        
        /// <summary>
        /// The constant XtremeReportControl.STDCOLOR_GRADIENTINACTIVECAPTION.
        /// </summary>
        STDCOLOR_GRADIENTINACTIVECAPTION = 28,
        
        /// <summary>
        /// The constant XtremeReportControl.XPCOLOR_TOOLBAR_FACE.
        /// </summary>
        XPCOLOR_TOOLBAR_FACE = 30,
        
        /// <summary>
        /// The constant XtremeReportControl.XPCOLOR_HIGHLIGHT.
        /// </summary>
        XPCOLOR_HIGHLIGHT = 31,
        
        /// <summary>
        /// The constant XtremeReportControl.XPCOLOR_HIGHLIGHT_BORDER.
        /// </summary>
        XPCOLOR_HIGHLIGHT_BORDER = 32,
        
        /// <summary>
        /// The constant XtremeReportControl.XPCOLOR_HIGHLIGHT_PUSHED.
        /// </summary>
        XPCOLOR_HIGHLIGHT_PUSHED = 33,
        
        /// <summary>
        /// The constant XtremeReportControl.XPCOLOR_HIGHLIGHT_CHECKED.
        /// </summary>
        XPCOLOR_HIGHLIGHT_CHECKED = 36,
        
        /// <summary>
        /// The constant XtremeReportControl.XPCOLOR_HIGHLIGHT_CHECKED_BORDER.
        /// </summary>
        XPCOLOR_HIGHLIGHT_CHECKED_BORDER = 37,
        
        /// <summary>
        /// The constant XtremeReportControl.XPCOLOR_ICONSHADDOW.
        /// </summary>
        XPCOLOR_ICONSHADDOW = 34,
        
        /// <summary>
        /// The constant XtremeReportControl.XPCOLOR_GRAYTEXT.
        /// </summary>
        XPCOLOR_GRAYTEXT = 35,
        
        /// <summary>
        /// The constant XtremeReportControl.XPCOLOR_TOOLBAR_GRIPPER.
        /// </summary>
        XPCOLOR_TOOLBAR_GRIPPER = 38,
        
        /// <summary>
        /// The constant XtremeReportControl.XPCOLOR_SEPARATOR.
        /// </summary>
        XPCOLOR_SEPARATOR = 39,
        
        /// <summary>
        /// The constant XtremeReportControl.XPCOLOR_DISABLED.
        /// </summary>
        XPCOLOR_DISABLED = 40,
        
        /// <summary>
        /// The constant XtremeReportControl.XPCOLOR_MENUBAR_FACE.
        /// </summary>
        XPCOLOR_MENUBAR_FACE = 41,
        
        /// <summary>
        /// The constant XtremeReportControl.XPCOLOR_MENUBAR_EXPANDED.
        /// </summary>
        XPCOLOR_MENUBAR_EXPANDED = 42,
        
        /// <summary>
        /// The constant XtremeReportControl.XPCOLOR_MENUBAR_BORDER.
        /// </summary>
        XPCOLOR_MENUBAR_BORDER = 43,
        
        /// <summary>
        /// The constant XtremeReportControl.XPCOLOR_MENUBAR_TEXT.
        /// </summary>
        XPCOLOR_MENUBAR_TEXT = 44,
        
        /// <summary>
        /// The constant XtremeReportControl.XPCOLOR_HIGHLIGHT_TEXT.
        /// </summary>
        XPCOLOR_HIGHLIGHT_TEXT = 45,
        
        /// <summary>
        /// The constant XtremeReportControl.XPCOLOR_TOOLBAR_TEXT.
        /// </summary>
        XPCOLOR_TOOLBAR_TEXT = 46,
        
        /// <summary>
        /// The constant XtremeReportControl.XPCOLOR_PUSHED_TEXT.
        /// </summary>
        XPCOLOR_PUSHED_TEXT = 47,
        
        /// <summary>
        /// The constant XtremeReportControl.XPCOLOR_TAB_INACTIVE_BACK.
        /// </summary>
        XPCOLOR_TAB_INACTIVE_BACK = 48,
        
        /// <summary>
        /// The constant XtremeReportControl.XPCOLOR_TAB_INACTIVE_TEXT.
        /// </summary>
        XPCOLOR_TAB_INACTIVE_TEXT = 49,
        
        /// <summary>
        /// The constant XtremeReportControl.XPCOLOR_HIGHLIGHT_PUSHED_BORDER.
        /// </summary>
        XPCOLOR_HIGHLIGHT_PUSHED_BORDER = 50,
        
        /// <summary>
        /// The constant XtremeReportControl.XPCOLOR_3DFACE.
        /// </summary>
        XPCOLOR_3DFACE = 51,
        
        /// <summary>
        /// The constant XtremeReportControl.XPCOLOR_3DSHADOW.
        /// </summary>
        XPCOLOR_3DSHADOW = 52,
        
        /// <summary>
        /// The constant XtremeReportControl.XPCOLOR_FRAME.
        /// </summary>
        XPCOLOR_FRAME = 54,
        
        /// <summary>
        /// The constant XtremeReportControl.XPCOLOR_SPLITTER_FACE.
        /// </summary>
        XPCOLOR_SPLITTER_FACE = 55,
        
        /// <summary>
        /// The constant XtremeReportControl.XPCOLOR_LABEL.
        /// </summary>
        XPCOLOR_LABEL = 56,
        
        /// <summary>
        /// The constant XtremeReportControl.XPCOLOR_STATICFRAME.
        /// </summary>
        XPCOLOR_STATICFRAME = 57,
    }
}
