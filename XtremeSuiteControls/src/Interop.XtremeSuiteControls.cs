/*
 * Managed event plumbing for three COM controls. The sink classes implement the controls' event
 * interfaces and forward each incoming COM call to a delegate field. The popup control's provider
 * connects .NET event handlers to the COM connection point. Adding a handler finds the connection
 * point on first use, creates a fresh sink holding only that delegate, advises it and records the
 * returned cookie. Removing a handler finds the first sink with an equal delegate, unadvises it by
 * that cookie and, if it was the last sink, releases the connection point so a later add
 * reconnects. The add and remove methods lock on the provider instance, which guards the sink list
 * and the connection point they share.
 */
namespace XtremeSuiteControls
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    /// <summary>
    /// ClassInterfaceType.None generates no class interface, so COM reaches this sink only through
    /// _DShortcutBarEvents. Each event method does nothing while its delegate field is null.
    /// </summary>
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public sealed class _DShortcutBarEvents_SinkHelper : _DShortcutBarEvents
    {
        
        public _DShortcutBarEvents_MouseUpEventHandler m_MouseUpDelegate;
        
        public _DShortcutBarEvents_ExpandButtonDownEventHandler m_ExpandButtonDownDelegate;
        
        public _DShortcutBarEvents_SelectedChangedEventHandler m_SelectedChangedDelegate;

        /// <summary>
        /// Holds the cookie returned by Advise when a provider registers this sink; Unadvise needs
        /// that value to detach exactly this sink. It stays 0 until a provider stores it.
        /// </summary>
        public int m_dwCookie;

        public void MouseUp(short Button, short Shift, int x, int y)
        {
            if ((m_MouseUpDelegate != null))
            {
                m_MouseUpDelegate(Button, Shift, x, y);
            }
        }

        public void ExpandButtonDown(out bool Cancel)
        {
            // An out parameter must be assigned on every path, so Cancel is preset to false and
            // stays false when no handler is attached; a handler's own assignment replaces it.
            Cancel = false;
            if ((m_ExpandButtonDownDelegate != null))
            {
                m_ExpandButtonDownDelegate(out Cancel);
            }
        }

        public void SelectedChanged(ShortcutBarItem Item)
        {
            if ((m_SelectedChangedDelegate != null))
            {
                m_SelectedChangedDelegate(Item);
            }
        }
        
        /// <summary>
        /// Internal, so sinks are created inside this assembly; all delegates start null and the
        /// cookie starts at 0 until a provider fills them in.
        /// </summary>
        internal _DShortcutBarEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_MouseUpDelegate = null;
            m_ExpandButtonDownDelegate = null;
            m_SelectedChangedDelegate = null;
        }
    }
    
    /// <summary>
    /// The provider below gives each instance of this sink exactly one of its two delegates, so
    /// every added popup handler gets its own sink and its own advise.
    /// </summary>
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public sealed class _DPopupControlEvents_SinkHelper : _DPopupControlEvents
    {
        
        public _DPopupControlEvents_ItemClickEventHandler m_ItemClickDelegate;
        
        public _DPopupControlEvents_StateChangedEventHandler m_StateChangedDelegate;
        
        public int m_dwCookie;

        public void ItemClick(PopupControlItem Item)
        {
            if ((m_ItemClickDelegate != null))
            {
                m_ItemClickDelegate(Item);
            }
        }

        public void StateChanged()
        {
            if ((m_StateChangedDelegate != null))
            {
                m_StateChangedDelegate();
            }
        }
        
        internal _DPopupControlEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_ItemClickDelegate = null;
            m_StateChangedDelegate = null;
        }
    }
    
    // Helper class containing Add and Remove event methods for _DPopupControlEvents
    internal sealed partial class _DPopupControlEvents_EventProvider : _DPopupControlEvents_Event, IDisposable
    {
        
        /// <summary>
        /// Comes from the constructor argument; Init asks it for the connection point of the popup
        /// event interface.
        /// </summary>
        private UCOMIConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Registered sinks in the order they were added; null before the first add and again after
        /// the last sink is removed.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Null means not connected; the add_ methods test it to decide whether Init must run
        /// first.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Fetches the connection point for the source interface identified by the GUID below and
        /// starts an empty sink list. It runs from the add_ methods whenever the connection point
        /// is null, including after a full teardown by a remove.
        /// </summary>
        private void Init()
        {
            UCOMIConnectionPoint connectionPoint = null;
            Guid sourceInterfaceGuid = new Guid(0x39101C08, 0x7787, 0x44CF, 0xAD, 0x0F, 0x59, 0xD3, 0xD2, 0x73, 0x7E, 0x5E);
            m_ConnectionPointContainer.FindConnectionPoint(ref sourceInterfaceGuid, out connectionPoint);
            m_ConnectionPoint = connectionPoint;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public void add_ItemClick(_DPopupControlEvents_ItemClickEventHandler value)
        {
            // Locking on this instance serializes the add and remove methods, so the list and the
            // connection point are not changed by two of them at once.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                // Each call makes a separate sink and a separate advise, so adding the same
                // delegate twice registers it twice and the event reaches it twice.
                _DPopupControlEvents_SinkHelper helper = new _DPopupControlEvents_SinkHelper();
                int cookie = 0;
                // Advise runs before the sink is added to the list; if Advise throws, the list is
                // left unchanged.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ItemClickDelegate = value;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void remove_ItemClick(_DPopupControlEvents_ItemClickEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A null list means nothing was added yet or everything was removed; count is then
                // 0 and the call does nothing. A handler that was never added also falls through
                // the loop without effect.
                int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                int index = 0;
                if ((0 < count))
                {
                    do 
                    {
                        _DPopupControlEvents_SinkHelper helper = ((_DPopupControlEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        // Delegate equality compares target and method, so a newly built delegate
                        // for the same method on the same object matches. Only the first match is
                        // removed, so a handler added twice needs two removes.
                        if (((helper.m_ItemClickDelegate != null) 
                                    && (helper.m_ItemClickDelegate.Equals(value) == true)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // count was read before RemoveAt, so 1 means the list is now empty;
                            // the connection point is released and both fields are nulled so the
                            // next add runs Init again.
                            if ((count == 1))
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index = (index + 1);
                    }
                    while ((index < count));
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void add_StateChanged(_DPopupControlEvents_StateChangedEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _DPopupControlEvents_SinkHelper helper = new _DPopupControlEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_StateChangedDelegate = value;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void remove_StateChanged(_DPopupControlEvents_StateChangedEventHandler value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Same search as remove_ItemClick, but matching the StateChanged delegate; sinks
                // created for ItemClick have it null and are skipped.
                int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                int index = 0;
                if ((0 < count))
                {
                    do 
                    {
                        _DPopupControlEvents_SinkHelper helper = ((_DPopupControlEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((helper.m_StateChangedDelegate != null) 
                                    && (helper.m_StateChangedDelegate.Equals(value) == true)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((count == 1))
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index = (index + 1);
                    }
                    while ((index < count));
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// The cast throws InvalidCastException when container does not implement
        /// UCOMIConnectionPointContainer. No connection is made here; Init waits for the first add.
        /// </summary>
        public _DPopupControlEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = ((UCOMIConnectionPointContainer)(container));
        }

        /// <summary>
        /// Only suppresses finalization; it neither unadvises sinks nor releases the connection
        /// point, which happens only in the remove_ methods.
        /// </summary>
        public void Dispose()
        {
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// Task panel event sink: each method passes its arguments to the matching delegate when one is
    /// set.
    /// </summary>
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public sealed class _DTaskPanelEvents_SinkHelper : _DTaskPanelEvents
    {
        
        public _DTaskPanelEvents_KeyDownEventHandler m_KeyDownDelegate;
        
        public _DTaskPanelEvents_KeyUpEventHandler m_KeyUpDelegate;
        
        public _DTaskPanelEvents_FocusedItemChangedEventHandler m_FocusedItemChangedDelegate;
        
        public _DTaskPanelEvents_ItemDblClickEventHandler m_ItemDblClickDelegate;
        
        public _DTaskPanelEvents_GroupExpandedEventHandler m_GroupExpandedDelegate;
        
        public _DTaskPanelEvents_GroupExpandingEventHandler m_GroupExpandingDelegate;
        
        public _DTaskPanelEvents_ItemDropEventHandler m_ItemDropDelegate;
        
        public _DTaskPanelEvents_BeginDragEventHandler m_BeginDragDelegate;
        
        public _DTaskPanelEvents_ItemRButtonDownEventHandler m_ItemRButtonDownDelegate;
        
        public _DTaskPanelEvents_ItemClickEventHandler m_ItemClickDelegate;

        public int m_dwCookie;
        
        public void KeyDown(ref short KeyCode, short Shift)
        {
            if ((m_KeyDownDelegate != null))
            {
                // KeyCode is passed by ref, so a value the handler writes goes back to the
                // control; with no handler it goes back unchanged.
                m_KeyDownDelegate(ref KeyCode, Shift);
            }
        }

        public void KeyUp(ref short KeyCode, short Shift)
        {
            if ((m_KeyUpDelegate != null))
            {
                m_KeyUpDelegate(ref KeyCode, Shift);
            }
        }

        public void FocusedItemChanged()
        {
            if ((m_FocusedItemChangedDelegate != null))
            {
                m_FocusedItemChangedDelegate();
            }
        }

        public void ItemDblClick(TaskPanelGroupItem Item)
        {
            if ((m_ItemDblClickDelegate != null))
            {
                m_ItemDblClickDelegate(Item);
            }
        }

        public void GroupExpanded(TaskPanelGroup group)
        {
            if ((m_GroupExpandedDelegate != null))
            {
                m_GroupExpandedDelegate(group);
            }
        }

        public void GroupExpanding(TaskPanelGroup Group, bool Expanding, ref bool Cancel)
        {
            if ((m_GroupExpandingDelegate != null))
            {
                // Cancel keeps the caller's value when no handler is attached; a handler's write
                // to it goes back through the ref.
                m_GroupExpandingDelegate(Group, Expanding, ref Cancel);
            }
        }

        public void ItemDrop(TaskPanelGroupItem Item)
        {
            if ((m_ItemDropDelegate != null))
            {
                m_ItemDropDelegate(Item);
            }
        }

        public void BeginDrag(TaskPanelGroupItem Item)
        {
            if ((m_BeginDragDelegate != null))
            {
                m_BeginDragDelegate(Item);
            }
        }

        public void ItemRButtonDown(TaskPanelItem Item)
        {
            if ((m_ItemRButtonDownDelegate != null))
            {
                m_ItemRButtonDownDelegate(Item);
            }
        }

        public void ItemClick(TaskPanelGroupItem Item)
        {
            if ((m_ItemClickDelegate != null))
            {
                m_ItemClickDelegate(Item);
            }
        }
        
        internal _DTaskPanelEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_KeyDownDelegate = null;
            m_KeyUpDelegate = null;
            m_FocusedItemChangedDelegate = null;
            m_ItemDblClickDelegate = null;
            m_GroupExpandedDelegate = null;
            m_GroupExpandingDelegate = null;
            m_ItemDropDelegate = null;
            m_BeginDragDelegate = null;
            m_ItemRButtonDownDelegate = null;
            m_ItemClickDelegate = null;
        }
    }
}
