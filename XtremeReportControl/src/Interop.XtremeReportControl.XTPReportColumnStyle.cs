namespace XtremeReportControl
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///The enum XtremeReportControl.XTPReportColumnStyle.
    ///</summary>
    [Guid("222FC7D4-A6AC-46F6-A791-69522EC9F482")]
    public enum XTPReportColumnStyle
    {

        /// <summary>
        /// The constant XtremeReportControl.xtpColumnShaded.
        /// </summary>
        xtpColumnShaded = 0,
        
        /// <summary>
        /// The constant XtremeReportControl.xtpColumnFlat.
        /// </summary>
        xtpColumnFlat = 1,
    }
}
