namespace XtremeReportControl
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///The enum XtremeReportControl.XTPImageState.
    ///</summary>
    [Guid("1333223A-5DA5-48E6-AA90-433DF9926E69")]
    public enum XTPImageState
    {
        
        /// <summary>
        /// The constant XtremeReportControl.xtpImageNormal.
        /// </summary>
        xtpImageNormal = 0,
        
        /// <summary>
        /// The constant XtremeReportControl.xtpImageDisabled.
        /// </summary>
        xtpImageDisabled = 1,
        
        /// <summary>
        /// The constant XtremeReportControl.xtpImageHot.
        /// </summary>
        xtpImageHot = 2,
    }
}
