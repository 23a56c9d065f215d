namespace XtremeReportControl
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///The enum XtremeReportControl.XTPReportBorderStyle.
    ///</summary>
    [Guid("333FC7D4-A6AC-46F6-A791-69522EC9F482")]
    public enum XTPReportBorderStyle
    {
        
        /// <summary>
        /// The constant XtremeReportControl.xtpBorderNone.
        /// </summary>
        xtpBorderNone = 0,
        
        /// <summary>
        /// The constant XtremeReportControl.xtpBorderFlat.
        /// </summary>
        xtpBorderFlat = 1,
        
        /// <summary>
        /// The constant XtremeReportControl.xtpBorderStaticEdge.
        /// </summary>
        xtpBorderStaticEdge = 2,
        
        /// <summary>
        /// The constant XtremeReportControl.xtpBorderClientEdge.
        /// </summary>
        xtpBorderClientEdge = 3,
    }
}
