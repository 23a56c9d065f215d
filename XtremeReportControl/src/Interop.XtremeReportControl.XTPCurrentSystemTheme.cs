namespace XtremeReportControl
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///The enum XtremeReportControl.XTPCurrentSystemTheme.
    ///</summary>
    [Guid("12375D54-0E11-4AE3-AD8D-AD6D22403E31")]
    public enum XTPCurrentSystemTheme
    {
        
        /// <summary>
        /// The constant XtremeReportControl.xtpSystemThemeUnknown.
        /// </summary>
        xtpSystemThemeUnknown = 0,
        
        /// <summary>
        /// The constant XtremeReportControl.xtpSystemThemeBlue.
        /// </summary>
        xtpSystemThemeBlue = 1,
        
        /// <summary>
        /// The constant XtremeReportControl.xtpSystemThemeOlive.
        /// </summary>
        xtpSystemThemeOlive = 2,
        
        /// <summary>
        /// The constant XtremeReportControl.xtpSystemThemeSilver.
        /// </summary>
        xtpSystemThemeSilver = 3,
        
        /// <summary>
        /// The constant XtremeReportControl.xtpSystemThemeAuto.
        /// </summary>
        xtpSystemThemeAuto = 4,
    }
}
