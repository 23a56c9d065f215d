/*
 * Declares a hidden COM dispinterface through which managed code drives a native field chooser
 * control by late binding over IDispatch. The runtime supplies every member, and AboutBox is bound
 * to the standard dispatch identifier -552.
 */
namespace XtremeReportControl
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///The dispinterface _DFieldChooser.
    ///</summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden)]
    [Guid("92A5A5D7-39A7-4D1E-868A-589E7EBF158C")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DFieldChooser
    {
        
        /// <summary>
        /// The DISPID_ABOUTBOX member.
        /// </summary>
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AboutBox();

        /// <summary>
        /// Every property is read and written through this same dispatch interface, so values cross
        /// the COM boundary on each access.
        /// </summary>
        int hWnd { get; set; }
        bool Enabled { get; set; }
        short BorderStyle { get; set; }
        short Appearance { get; set; }
        bool SortAscending { get; set; }
    }
}
