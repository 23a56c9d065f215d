/*
 * Declares short interface names for the command bar library's objects: most are empty interfaces
 * that inherit an I-prefixed or _D-prefixed interface, so either name can be used. The popup,
 * button and combo box names also inherit CommandBarControl, so any of them can be passed where a
 * CommandBarControl is expected. The last six declare no members and inherit nothing.
 */
namespace XtremeCommandBars
{
    public interface CommandBars : _DCommandBars { }

    public interface CommandBar : ICommandBar { }

    public interface CommandBarControl : ICommandBarControl { }

    public interface CommandBarControls : ICommandBarControls { }

    public interface CommandBarPopup : ICommandBarPopup, CommandBarControl { }

    public interface CommandBarButton : ICommandBarButton, CommandBarControl { }

    public interface CommandBarComboBox : ICommandBarComboBox, CommandBarControl { }

    public interface CommandBarsOptions : ICommandBarsOptions { }

    public interface ImageManager : _DImageManager { }

    public interface ImageManagerIcons : IImageManagerIcons { }

    public interface DialogBar : IDialogBar { }

    public interface KeyBindings : IKeyBindings { }

    public interface StatusBar : IStatusBar { }

    public interface TabControlItem : ITabControlItem { }

    public interface TabManagerMargin : ITabManagerMargin { }

    public interface TabPaintManager : ITabPaintManager { }

    public interface TabWorkspace : ITabWorkspace { }

    public interface ToolTipContext : IToolTipContext { }

    public interface CustomizeOptions { }

    public interface StateOptions { }

    public interface _DCommandBarsEvents_Event { }

    public interface _DImageManagerEvents { }

    public interface _DImageManagerEvents_Event { }

    public interface ITabWorkspaceEvents_Event { }
}
