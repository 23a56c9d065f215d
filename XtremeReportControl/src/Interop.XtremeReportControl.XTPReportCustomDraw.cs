namespace XtremeReportControl
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///The enum XtremeReportControl.XTPReportCustomDraw.
    ///</summary>
    [Guid("1234C7D4-A6AC-46F6-A791-69522EC9F482")]
    public enum XTPReportCustomDraw
    {
        
        /// <summary>
        /// The constant XtremeReportControl.xtpCustomDrawItem.
        /// </summary>
        xtpCustomDrawItem = 1,
        
        /// <summary>
        /// The constant XtremeReportControl.xtpCustomMeasureRow.
        /// </summary>
        xtpCustomMeasureRow = 2,
        
        /// <summary>
        /// The constant XtremeReportControl.xtpCustomBeforeDrawRow.
        /// </summary>
        xtpCustomBeforeDrawRow = 4,
    }
}
