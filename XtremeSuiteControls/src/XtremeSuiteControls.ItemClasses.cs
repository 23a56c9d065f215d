/*
 * Runtime-callable wrappers for the tab control item and task panel group item COM classes; each
 * extern member is carried out by the COM object named by the class Guid.
 */
using System.Runtime.InteropServices;

namespace XtremeSuiteControls
{
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("1DC3FB95-9808-4CBF-BAC2-F2455C8C8A46")]
    public class TabControlItemClass : ITabControlItem, TabControlItem
    {
        [DispId(11)]
        public virtual extern void Move(int Index);
    }

    [ComImport, Guid("852587DC-796F-406C-A53F-EF86BE9754EC"), ClassInterface(ClassInterfaceType.None)]
    public class TaskPanelGroupItemClass : ITaskPanelGroupItem, TaskPanelGroupItem
    {
        /// <summary>
        /// [In] marks all four margins as input only, so nothing is copied back to the caller.
        /// </summary>
        [DispId(11)]
        public virtual extern void SetMargins([In] int Left, [In] int Top, [In] int Right, [In] int Bottom);
        /// <summary>
        /// 0x67 is 103, the same dispatch ID given to Remove on the task panel group and item
        /// classes.
        /// </summary>
        [DispId(0x67)]
        public virtual extern void Remove();
        public virtual extern string Caption { get; set; }
        public virtual extern object Tag { get; set; }
        public virtual extern int IconIndex { get; set; }
        public virtual extern bool Bold { get; set; }
        public virtual extern bool Selected { get; set; }
        public virtual extern int Index { get; }
        public virtual extern TaskPanelGroup Group { get; }
    }
}
