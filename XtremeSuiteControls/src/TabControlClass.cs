/*
 * Runtime-callable wrapper for the tab control's COM class: ComImport with the Guid makes
 * constructing TabControlClass create that COM object, and each extern member is carried out by it
 * rather than in .NET. ComSourceInterfaces names the event interface as a double-null-terminated
 * list so .NET code can hook its events. DispId 0 on Item makes it the default member, which
 * matches DefaultMember("Item").
 */
using System.Reflection;
using System.Runtime.InteropServices;

namespace XtremeSuiteControls
{
    [ComImport, ComSourceInterfaces("XtremeSuiteControls._DTabControlEvents\0\0"), Guid("E7A06985-21DF-4882-A2BB-67B792527C09"), DefaultMember("Item"), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl), ClassInterface(ClassInterfaceType.None)]
    public class TabControlClass : _DTabControl, TabControl, _DTabControlEvents_Event
    {
        /// <summary>
        /// Child is typed as the stdole OLE_HANDLE alias and passed as a 32-bit int.
        /// </summary>
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TabControlItem InsertItem(int Index, [MarshalAs(UnmanagedType.BStr)] string Caption, [ComAliasName("stdole.OLE_HANDLE")] int Child, int Image);
        [DispId(3)]
        public virtual extern void SetImageList([MarshalAs(UnmanagedType.IDispatch)] object ImageList);
        [DispId(4)]
        public virtual extern void RemoveItem(int Index);
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TabControlItem Item(int Index);
        [DispId(6)]
        public virtual extern void RemoveAll();
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TabControlItem HitTest(int x, int y);
        [DispId(13)]
        public virtual extern void ShowNavigateButton(XTPTabNavigateButton Button, XTPTabNavigateButtonFlags Flags);
        [DispId(-552)]
        public virtual extern void AboutBox();
        /// <summary>
        /// -515 and -514 are the standard OLE dispatch IDs for hWnd and Enabled, as -552 is for
        /// AboutBox.
        /// </summary>
        [DispId(-515)]
        public virtual extern int hWnd { get; set; }
        [DispId(-514)]
        public virtual extern bool Enabled { get; set; }
        [DispId(8)]
        public virtual extern bool AllowReorder { get; set; }
        [DispId(11)]
        public virtual extern ImageManagerIcons Icons { get; set; }
        [DispId(2)]
        public virtual extern TabPaintManager PaintManager { get; }
        [DispId(7)]
        public virtual extern int ItemCount { get; }
        [DispId(10)]
        public virtual extern TabControlItem Selected { get; }
        [DispId(12)]
        public virtual extern ToolTipContext ToolTipContext { get; }
    }
}
