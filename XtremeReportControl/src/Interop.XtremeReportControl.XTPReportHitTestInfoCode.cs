namespace XtremeReportControl
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///The enum XtremeReportControl.XTPReportHitTestInfoCode.
    ///</summary>
    [Guid("454FC7D4-A6AC-46F6-A791-69522EC9F482")]
    public enum XTPReportHitTestInfoCode
    {
        
        /// <summary>
        /// The constant XtremeReportControl.xtpHitTestUnknown.
        /// </summary>
        xtpHitTestUnknown = 0,
        
        /// <summary>
        /// The constant XtremeReportControl.xtpHitTestHeader.
        /// </summary>
        xtpHitTestHeader = 1,
        
        /// <summary>
        /// The constant XtremeReportControl.xtpHitTestGroupBox.
        /// </summary>
        xtpHitTestGroupBox = 2,
        
        /// <summary>
        /// The constant XtremeReportControl.xtpHitTestReportArea.
        /// </summary>
        xtpHitTestReportArea = 3,
    }
}
