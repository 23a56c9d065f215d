/*
 * Declares a COM-imported tab paint manager whose extern methods have no managed body; each call
 * is forwarded to the COM object by the dispatch id on it.
 */
namespace XtremeSuiteControls
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("79EB54C2-BDD4-4257-8CF4-A2AB1674C51E"), ClassInterface(ClassInterfaceType.None)]
    public class TabPaintManagerClass : ITabPaintManager, TabPaintManager
    {
        [DispId(10)]
        public virtual extern bool IsColorSupported(XTPTabColorStyle Color);
        [DispId(20)]
        public virtual extern void SetIconSize(int cx, int cy);
    }
}
