/*
 * Three classes implement the native controls' event interfaces and relay those events to managed
 * code. Each class keeps the wrapper control it was constructed with. When the ActiveX control
 * calls an interface method, the method copies its arguments into an event-data object and has the
 * wrapper raise the matching managed event, passing the wrapper itself as sender. For ref or out
 * parameters, the value is read back from the event object after the handlers run, so the native
 * control sees their changes.
 */
namespace AxXtremeSuiteControls {

    /// <summary>
    /// Controller for managing events coming from the underlying ActiveX control.
    /// </summary>
    public class AxTaskPanelEventMulticaster : XtremeSuiteControls._DTaskPanelEvents
    {
        /// <summary>
        /// The wrapper that raises every task panel event and serves as its sender; only the
        /// constructor sets it, so a null here throws on the first callback.
        /// </summary>
        private AxXtremeSuiteControls.AxTaskPanel parent;

        public AxTaskPanelEventMulticaster(AxXtremeSuiteControls.AxTaskPanel parent) {
            this.parent = parent;
        }
        
        /// <summary>
        /// The native control passes keyCode by reference, so any key code a handler writes to the
        /// event object goes back to it; shift only flows in.
        /// </summary>
        public virtual void KeyDown(ref short keyCode, short shift) {
            AxXtremeSuiteControls._DTaskPanelEvents_KeyDownEvent _event = new AxXtremeSuiteControls._DTaskPanelEvents_KeyDownEvent(keyCode, shift);
            parent.RaiseOnKeyDownEvent(parent, _event);
            // This must follow the raise call; copying earlier would drop handler changes.
            keyCode = _event.keyCode;
        }
        
        /// <summary>
        /// Works like KeyDown: handlers may rewrite keyCode, and that value is returned to the
        /// native control.
        /// </summary>
        public virtual void KeyUp(ref short keyCode, short shift) {
            AxXtremeSuiteControls._DTaskPanelEvents_KeyUpEvent _event = new AxXtremeSuiteControls._DTaskPanelEvents_KeyUpEvent(keyCode, shift);
            parent.RaiseOnKeyUpEvent(parent, _event);
            keyCode = _event.keyCode;
        }
        
        /// <summary>
        /// The native event carries no data, so each call gets a new empty EventArgs.
        /// </summary>
        public virtual void FocusedItemChanged() {
            parent.RaiseOnFocusedItemChanged(parent, new System.EventArgs());
        }
        
        public virtual void ItemDblClick(XtremeSuiteControls.TaskPanelGroupItem item) {
            parent.RaiseOnItemDblClick(parent, new AxXtremeSuiteControls._DTaskPanelEvents_ItemDblClickEvent(item));
        }
        
        public virtual void GroupExpanded(XtremeSuiteControls.TaskPanelGroup group) {
            parent.RaiseOnGroupExpanded(parent, new AxXtremeSuiteControls._DTaskPanelEvents_GroupExpandedEvent(group));
        }
        
        /// <summary>
        /// Raised before a group changes state. cancel enters with the native value, handlers may
        /// change it, and it is copied back. For example, false comes in, a handler sets true, and
        /// true returns.
        /// </summary>
        public virtual void GroupExpanding(XtremeSuiteControls.TaskPanelGroup group, bool expanding, ref bool cancel) {
            AxXtremeSuiteControls._DTaskPanelEvents_GroupExpandingEvent _event = new AxXtremeSuiteControls._DTaskPanelEvents_GroupExpandingEvent(group, expanding, cancel);
            parent.RaiseOnGroupExpanding(parent, _event);
            cancel = _event.cancel;
        }
        
        public virtual void ItemDrop(XtremeSuiteControls.TaskPanelGroupItem item) {
            parent.RaiseOnItemDrop(parent, new AxXtremeSuiteControls._DTaskPanelEvents_ItemDropEvent(item));
        }
        
        public virtual void BeginDrag(XtremeSuiteControls.TaskPanelGroupItem item) {
            parent.RaiseOnBeginDrag(parent, new AxXtremeSuiteControls._DTaskPanelEvents_BeginDragEvent(item));
        }
        
        /// <summary>
        /// Unlike the neighbouring item events, this one receives a TaskPanelItem rather than a
        /// TaskPanelGroupItem.
        /// </summary>
        public virtual void ItemRButtonDown(XtremeSuiteControls.TaskPanelItem item) {
            parent.RaiseOnItemRButtonDown(parent, new AxXtremeSuiteControls._DTaskPanelEvents_ItemRButtonDownEvent(item));
        }
        
        public virtual void ItemClick(XtremeSuiteControls.TaskPanelGroupItem item) {
            parent.RaiseOnItemClick(parent, new AxXtremeSuiteControls._DTaskPanelEvents_ItemClickEvent(item));
        }
    }
    /// <summary>
    /// Controller for managing events coming from the underlying ActiveX control.
    /// </summary>
    public class AxShortcutBarEventMulticaster : XtremeSuiteControls._DShortcutBarEvents
    {
        /// <summary>
        /// The shortcut bar wrapper, used as both raiser and sender for its events.
        /// </summary>
        private AxXtremeSuiteControls.AxShortcutBar parent;

        public AxShortcutBarEventMulticaster(AxXtremeSuiteControls.AxShortcutBar parent) {
            this.parent = parent;
        }
        
        public virtual void MouseUp(short button, short shift, int x, int y) {
            parent.RaiseOnMouseUpEvent(parent, new AxXtremeSuiteControls._DShortcutBarEvents_MouseUpEvent(button, shift, x, y));
        }
        
        /// <summary>
        /// The event object is built with no arguments, and cancelMenu is read from it after the
        /// handlers run. The language requires an out parameter to be assigned before returning,
        /// which the last line does.
        /// </summary>
        public virtual void ExpandButtonDown(out bool cancelMenu) {
            AxXtremeSuiteControls._DShortcutBarEvents_ExpandButtonDownEvent _event = new AxXtremeSuiteControls._DShortcutBarEvents_ExpandButtonDownEvent();
            parent.RaiseOnExpandButtonDown(parent, _event);
            cancelMenu = _event.cancelMenu;
        }
        
        public virtual void SelectedChanged(XtremeSuiteControls.ShortcutBarItem item) {
            parent.RaiseOnSelectedChanged(parent, new AxXtremeSuiteControls._DShortcutBarEvents_SelectedChangedEvent(item));
        }
    }
    /// <summary>
    /// Controller for managing events coming from the underlying ActiveX control.
    /// </summary>
    public class AxShortcutCaptionEventMulticaster : XtremeSuiteControls._DShortcutCaptionEvents
    {
        /// <summary>
        /// Stored like the other parents, but this class defines no event methods, so nothing reads
        /// it.
        /// </summary>
        private AxXtremeSuiteControls.AxShortcutCaption parent;
        
        public AxShortcutCaptionEventMulticaster(AxXtremeSuiteControls.AxShortcutCaption parent) {
            this.parent = parent;
        }
    }
}
