/*
 * Declares the interfaces that C# code uses to create and hold the suite's ActiveX controls and
 * their child objects. Each interface pairs a GUID with a CoClass attribute, so `new TaskPanel()`
 * compiles into creation of the named class. The result is typed through the interfaces it
 * inherits. The interfaces for top-level controls also inherit an event interface, which is
 * declared empty here and hidden from COM.
 */
using System.Runtime.InteropServices;

namespace XtremeSuiteControls {
    /// <summary>
    /// Because of the CoClass attribute, the compiler turns `new TaskPanel()` into creation of
    /// `TaskPanelClass` and casts the result to this interface. Its members come from
    /// `_DTaskPanel`.
    /// </summary>
    [ComImport, Guid("A907191D-4A99-4A75-A11F-D3AE80ECD453"), CoClass(typeof(TaskPanelClass))]
    public interface TaskPanel : _DTaskPanel, _DTaskPanelEvents_Event {
    }
    [ComImport, Guid("7D726654-84F6-418C-A952-33B09EA4C99C"), CoClass(typeof(TaskPanelGroupsClass))]
    public interface TaskPanelGroups : ITaskPanelGroups {
    }
    [ComImport, Guid("AE16AAC3-42C4-4CC1-9B7C-04345B9BA591"), CoClass(typeof(TaskPanelGroupClass))]
    public interface TaskPanelGroup : ITaskPanelGroup {
    }
    [ComImport, Guid("E51E029F-9128-4258-84DD-AFCB00C2C0D4"), CoClass(typeof(TaskPanelGroupItemsClass))]
    public interface TaskPanelGroupItems : ITaskPanelGroupItems {
    }
    [ComImport, Guid("EDB2EAA7-60D3-4529-9973-3DEFE0F4ECC6"), CoClass(typeof(TaskPanelGroupItemClass))]
    public interface TaskPanelGroupItem : ITaskPanelGroupItem {
    }
    [ComImport, Guid("1DB2EAA7-60D3-4529-9973-3DEFE0F4ECC6"), CoClass(typeof(TaskPanelItemClass))]
    public interface TaskPanelItem : ITaskPanelItem {
    }
    [ComImport, Guid("1D726654-84F6-418C-A952-33B09EA4C99C"), CoClass(typeof(TaskPanelItemsClass))]
    public interface TaskPanelItems : ITaskPanelItems {
    }
    /// <summary>
    /// This GUID equals the one on `_DPopupControl`, so casting or querying for this interface asks
    /// the object for the control's dispatch interface. `ShortcutBar`, `ShortcutCaption` and
    /// `TabControl` repeat the GUIDs of their `_D` interfaces in the same way.
    /// </summary>
    [ComImport, Guid("262438B0-034B-4EFA-A7D8-94E409B7F8F1"), CoClass(typeof(PopupControlClass))]
    public interface PopupControl : _DPopupControl, _DPopupControlEvents_Event {
    }
    [ComImport, Guid("569C30D0-E2D7-4AE7-ACCF-EC2209058C15"), CoClass(typeof(PopupControlItemClass))]
    public interface PopupControlItem : IPopupControlItem {
    }
    [ComImport, Guid("7B1525A3-FE32-4F5F-9EB4-391C2E91E56D"), CoClass(typeof(ShortcutBarClass))]
    public interface ShortcutBar : _DShortcutBar, _DShortcutBarEvents_Event {
    }
    [ComImport, Guid("1890D4AC-F9F8-4F8F-85EF-6D7C6919FC55"), CoClass(typeof(ShortcutCaptionClass))]
    public interface ShortcutCaption : _DShortcutCaption, _DShortcutCaptionEvents_Event {
    }
    [ComImport, Guid("AD6AADB8-451B-4D9D-83E0-CDD3B589178D"), CoClass(typeof(TabControlClass))]
    public interface TabControl : _DTabControl, _DTabControlEvents_Event {
    }
    [ComImport, Guid("CCC528A8-9479-48D5-A14D-077A9FD5D276"), CoClass(typeof(TabControlItemClass))]
    public interface TabControlItem : ITabControlItem {
    }
    [ComImport, Guid("0EC716DE-9CE6-4D40-B6C5-3B9425FBB55A"), CoClass(typeof(TabPaintManagerClass))]
    public interface TabPaintManager : ITabPaintManager {
    }
    [ComImport, Guid("1935891D-B4E9-45C7-AAF6-EF340E785590"), CoClass(typeof(TabManagerMarginClass))]
    public interface TabManagerMargin : ITabManagerMargin {
    }
    [ComImport, Guid("ABBB9842-AE6D-46A8-BC77-CEE7D5CE9ED7"), CoClass(typeof(ToolTipContextClass))]
    public interface ToolTipContext : IToolTipContext {
    }
    /// <summary>
    /// `ShortcutBarItem` has no attributes or members, so it has no GUID and exposes nothing
    /// callable. The shortcut bar uses it as the type returned by `AddItem`, `FindItem`, `HitTest`,
    /// `Selected` and its indexer.
    /// </summary>
    public interface ShortcutBarItem {
    }
    public interface IImageManagerIcons {
    }
    /// <summary>
    /// `ImageManagerIcons` adds nothing to `IImageManagerIcons`. The popup, shortcut bar and tab
    /// control expose it through their `Icons` property.
    /// </summary>
    public interface ImageManagerIcons : IImageManagerIcons {
    }
    public interface _DShortcutCaptionEvents {
    }
    /// <summary>
    /// ComVisible(false) keeps these event interfaces out of COM registration and type-library
    /// export. The coclass interfaces above inherit them alongside the dispatch interfaces.
    /// </summary>
    [ComVisible(false)]
    public interface _DTaskPanelEvents_Event {
    }
    [ComVisible(false)]
    public interface _DPopupControlEvents_Event {
    }
    [ComVisible(false)]
    public interface _DShortcutBarEvents_Event {
    }
    [ComVisible(false)]
    public interface _DShortcutCaptionEvents_Event {
    }
    [ComVisible(false)]
    public interface _DTabControlEvents_Event {
    }
}
