namespace XtremeReportControl
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///The enum XtremeReportControl.XTPColumnAlignment.
    ///</summary>
    [Guid("4DBFC7D4-A6AC-46F6-A791-69522EC9F482")]
    public enum XTPColumnAlignment
    {
        
        /// <summary>
        /// The constant XtremeReportControl.xtpAlignmentLeft.
        /// </summary>
        xtpAlignmentLeft = 0,
        
        /// <summary>
        /// The constant XtremeReportControl.xtpAlignmentCenter.
        /// </summary>
        xtpAlignmentCenter = 1,
        
        /// <summary>
        /// The constant XtremeReportControl.xtpAlignmentRight.
        /// </summary>
        xtpAlignmentRight = 2,
    }
}
