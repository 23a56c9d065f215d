namespace XtremeReportControl
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///The enum XtremeReportControl.XTPReportTreeStructureStyle.
    ///</summary>
    [Guid("777FC7D4-A6AC-46F6-A791-69522EC9F482")]
    public enum XTPReportTreeStructureStyle
    {
        
        /// <summary>
        /// The constant XtremeReportControl.xtpTreeStructureNone.
        /// </summary>
        xtpTreeStructureNone = 0,
        
        /// <summary>
        /// The constant XtremeReportControl.xtpTreeStructureSolid.
        /// </summary>
        xtpTreeStructureSolid = 1,
    }
}
