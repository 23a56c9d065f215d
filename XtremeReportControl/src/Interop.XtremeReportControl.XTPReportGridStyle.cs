namespace XtremeReportControl
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///The enum XtremeReportControl.XTPReportGridStyle.
    ///</summary>
    [Guid("111FC7D4-A6AC-46F6-A791-69522EC9F482")]
    public enum XTPReportGridStyle
    {
        
        /// <summary>
        /// The constant XtremeReportControl.xtpGridNoLines.
        /// </summary>
        xtpGridNoLines = 0,
        
        /// <summary>
        /// The constant XtremeReportControl.xtpGridSmallDots.
        /// </summary>
        xtpGridSmallDots = 1,
        
        /// <summary>
        /// The constant XtremeReportControl.xtpGridLargeDots.
        /// </summary>
        xtpGridLargeDots = 2,
        
        /// <summary>
        /// The constant XtremeReportControl.xtpGridDashes.
        /// </summary>
        xtpGridDashes = 3,
        
        /// <summary>
        /// The constant XtremeReportControl.xtpGridSolid.
        /// </summary>
        xtpGridSolid = 4,
    }
}
