/*
 * Bridges the host's COM connection-point events to .NET delegates. Each add_ method finds the
 * connection point on first use through Init, advises a new sink helper that holds just that one
 * delegate, and stores the helper with its cookie in a shared list. Each remove_ method finds the
 * first helper whose delegate for that event equals the handler and unadvises its cookie. When
 * that helper was the only one in the list, it also releases the connection point and drops the
 * list, so the next add starts again through Init. All adds and removes lock on the provider
 * instance, so the list and the connection point always change under one monitor.
 */
namespace XtremeSuiteControls
{
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Collections;
[ClassInterface(ClassInterfaceType.None)]
internal sealed partial class _DShortcutBarEvents_EventProvider : _DShortcutBarEvents_Event, IDisposable
{
	public void  add_MouseUp(_DShortcutBarEvents_MouseUpEventHandler handler)
	{
		// Locking on this instance makes the lazy Init and the list update one step, so two first
		// subscribers cannot each create a connection point.
		Monitor.Enter(this);
		try{
			if(m_ConnectionPoint == null)
				Init();
			// Each subscription gets its own helper and Advise cookie, so removing one handler
			// unadvises only that helper.
			_DShortcutBarEvents_SinkHelper helper = new _DShortcutBarEvents_SinkHelper();
			int cookie = 0;
			this.m_ConnectionPoint.Advise(helper, out cookie);
			// The cookie is kept so that remove can Unadvise exactly this advisory.
			helper.m_dwCookie = cookie;
			helper.m_MouseUpDelegate = handler;
			this.m_aEventSinkHelpers.Add(helper);
			
		}
		finally{
			Monitor.Exit(this);
		}
	}
	
	public void  remove_MouseUp(_DShortcutBarEvents_MouseUpEventHandler handler)
	{
		Monitor.Enter(this);
		try{
			// count is read before any removal and covers helpers of every event. For example,
			// with one MouseUp and one SelectedChanged helper, removing MouseUp sees 2 and keeps
			// the connection, and removing SelectedChanged later sees 1 and releases it.
			int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
			for (int index = 0; index < count; index++)
			{
				_DShortcutBarEvents_SinkHelper helper = (_DShortcutBarEvents_SinkHelper)m_aEventSinkHelpers[index];
				// Helpers made for other events have no delegate for this one and are skipped.
				// Delegate equality compares target and method.
				if ((helper.m_MouseUpDelegate != null) && (helper.m_MouseUpDelegate.Equals(handler)))
				{
					this.m_aEventSinkHelpers.RemoveAt(index);
					this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
					if(count <= 1){
						Marshal.ReleaseComObject(this.m_ConnectionPoint);
						this.m_ConnectionPoint = null;
						this.m_aEventSinkHelpers = null;
					}
					// After RemoveAt the list is shorter than count, so the loop must stop here
					// rather than index past its end. Only the first matching helper is removed.
					break;
				}
			}
		}
		finally{
			Monitor.Exit(this);
		}			
	}
	
	
	public void  add_ExpandButtonDown(_DShortcutBarEvents_ExpandButtonDownEventHandler handler)
	{
		Monitor.Enter(this);
		try{
			if(m_ConnectionPoint == null)
				Init();
			_DShortcutBarEvents_SinkHelper helper = new _DShortcutBarEvents_SinkHelper();
			int cookie = 0;
			this.m_ConnectionPoint.Advise(helper, out cookie);
			helper.m_dwCookie = cookie;
			helper.m_ExpandButtonDownDelegate = handler;
			this.m_aEventSinkHelpers.Add(helper);
			
		}
		finally{
			Monitor.Exit(this);
		}
	}
	
	public void  remove_ExpandButtonDown(_DShortcutBarEvents_ExpandButtonDownEventHandler handler)
	{
		Monitor.Enter(this);
		try{
			int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
			for (int index = 0; index < count; index++)
			{
				_DShortcutBarEvents_SinkHelper helper = (_DShortcutBarEvents_SinkHelper)m_aEventSinkHelpers[index];
				if ((helper.m_ExpandButtonDownDelegate != null) && (helper.m_ExpandButtonDownDelegate.Equals(handler)))
				{
					this.m_aEventSinkHelpers.RemoveAt(index);
					this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
					if(count <= 1){
						Marshal.ReleaseComObject(this.m_ConnectionPoint);
						this.m_ConnectionPoint = null;
						this.m_aEventSinkHelpers = null;
					}
					break;
				}
			}
		}
		finally{
			Monitor.Exit(this);
		}			
	}
	
	
	public void  add_SelectedChanged(_DShortcutBarEvents_SelectedChangedEventHandler handler)
	{
		Monitor.Enter(this);
		try{
			if(m_ConnectionPoint == null)
				Init();
			_DShortcutBarEvents_SinkHelper helper = new _DShortcutBarEvents_SinkHelper();
			int cookie = 0;
			this.m_ConnectionPoint.Advise(helper, out cookie);
			helper.m_dwCookie = cookie;
			helper.m_SelectedChangedDelegate = handler;
			this.m_aEventSinkHelpers.Add(helper);
			
		}
		finally{
			Monitor.Exit(this);
		}
	}
	
	public void  remove_SelectedChanged(_DShortcutBarEvents_SelectedChangedEventHandler handler)
	{
		Monitor.Enter(this);
		try{
			int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
			for (int index = 0; index < count; index++)
			{
				_DShortcutBarEvents_SinkHelper helper = (_DShortcutBarEvents_SinkHelper)m_aEventSinkHelpers[index];
				if ((helper.m_SelectedChangedDelegate != null) && (helper.m_SelectedChangedDelegate.Equals(handler)))
				{
					this.m_aEventSinkHelpers.RemoveAt(index);
					this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
					if(count <= 1){
						Marshal.ReleaseComObject(this.m_ConnectionPoint);
						this.m_ConnectionPoint = null;
						this.m_aEventSinkHelpers = null;
					}
					break;
				}
			}
		}
		finally{
			Monitor.Exit(this);
		}			
	}
	

	/// <summary>
	/// host must be a connection-point container or the cast throws. No connection is made until
	/// the first add.
	/// </summary>
	public _DShortcutBarEvents_EventProvider(Object host)
	{
		this.m_ConnectionPointContainer = (UCOMIConnectionPointContainer)host;
	}

	private void Init()
	{
		UCOMIConnectionPoint connectionPoint = null;
		// Fixed GUID of the source interface whose connection point Init looks up.
		Guid sourceInterfaceGuid = new Guid(new byte[] {145,
		140,
		171,
		169,
		140,
		196,
		45,
		79,
		149,
		86,
		129,
		150,
		141,
		230,
		203,
		143});
		this.m_ConnectionPointContainer.FindConnectionPoint(ref sourceInterfaceGuid, out connectionPoint);
		this.m_ConnectionPoint = connectionPoint;
		// The list is created together with the connection point, and both are cleared together
		// when the last helper is removed.
		this.m_aEventSinkHelpers = new ArrayList();
	}

	private UCOMIConnectionPointContainer m_ConnectionPointContainer;
	private ArrayList m_aEventSinkHelpers;
	private UCOMIConnectionPoint m_ConnectionPoint;
	public void Dispose() {
		// Invokes Finalize on this instance by reflection, then suppresses finalization so the
		// collector does not run it again.
		typeof(Object).GetMethod("Finalize", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, null);
		GC.SuppressFinalize(this);
	}
}
}
