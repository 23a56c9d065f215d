/*
 * Wraps two ActiveX COM controls as Windows Forms controls by deriving from AxHost. For each
 * control, AttachInterfaces stores the COM interface returned by GetOcx in the ocx field. Every
 * public property and method forwards to ocx, and throws InvalidActiveXStateException while ocx is
 * null. For AxCommandBars, CreateSink connects an event multicaster to the COM object's event
 * interface. The COM object then calls the multicaster, which packs each call's arguments into one
 * of the event classes below and hands it to an internal Raise method on the control. CreateSink
 * passes ocx to the connection, so it needs AttachInterfaces to have run first.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using AxHost=System.Windows.Forms.AxHost;




namespace AxXtremeCommandBars {
/// <summary>
/// Each delegate pairs with the event class of the same stem. Of these, only the Execute and
/// InitCommandsPopup delegates back events that AxCommandBars declares below.
/// </summary>
public delegate void _DCommandBarsEvents_ControlSelectedEventHandler(object sender, _DCommandBarsEvents_ControlSelectedEvent e);
public delegate void _DCommandBarsEvents_CustomizationEventHandler(object sender, _DCommandBarsEvents_CustomizationEvent e);
public delegate void _DCommandBarsEvents_ExecuteEventHandler(object sender, _DCommandBarsEvents_ExecuteEvent e);
public delegate void _DCommandBarsEvents_GetClientBordersWidthEventHandler(object sender, _DCommandBarsEvents_GetClientBordersWidthEvent e);
public delegate void _DCommandBarsEvents_InitCommandsPopupEventHandler(object sender, _DCommandBarsEvents_InitCommandsPopupEvent e);
public delegate void _DCommandBarsEvents_RepositionAlignedControlsEventHandler(object sender, _DCommandBarsEvents_RepositionAlignedControlsEvent e);
public delegate void _DCommandBarsEvents_ResizeClientEventHandler(object sender, _DCommandBarsEvents_ResizeClientEvent e);
public delegate void _DCommandBarsEvents_ToolBarVisibleChangedEventHandler(object sender, _DCommandBarsEvents_ToolBarVisibleChangedEvent e);
public delegate void _DCommandBarsEvents_UpdateEventHandler(object sender, _DCommandBarsEvents_UpdateEvent e);


/// <summary>
/// The event argument classes expose the COM event's parameters as public mutable fields. They do
/// not derive from EventArgs.
/// </summary>
public class _DCommandBarsEvents_ToolBarVisibleChangedEvent {
	public XtremeCommandBars.CommandBar toolBar;

	
        public _DCommandBarsEvents_ToolBarVisibleChangedEvent(XtremeCommandBars.CommandBar toolBar)  {
            this.toolBar = toolBar;
            }


}

public class _DCommandBarsEvents_CustomizationEvent {
	public XtremeCommandBars.CustomizeOptions options;

	
        public _DCommandBarsEvents_CustomizationEvent(XtremeCommandBars.CustomizeOptions options)  {
            this.options = options;
            }


}

public class _DCommandBarsEvents_InitCommandsPopupEvent {
	public XtremeCommandBars.CommandBar commandBar;

	
        public _DCommandBarsEvents_InitCommandsPopupEvent(XtremeCommandBars.CommandBar commandBar)  {
            this.commandBar = commandBar;
            }


}

public class _DCommandBarsEvents_ControlSelectedEvent {
	public XtremeCommandBars.CommandBarControl control;

	
        public _DCommandBarsEvents_ControlSelectedEvent(XtremeCommandBars.CommandBarControl control)  {
            this.control = control;
            }


}

public class _DCommandBarsEvents_UpdateEvent {
	public XtremeCommandBars.CommandBarControl control;

	
        public _DCommandBarsEvents_UpdateEvent(XtremeCommandBars.CommandBarControl control)  {
            this.control = control;
            }


}

/// <summary>
/// The fields are writable because the multicaster copies them back into the COM caller's ref
/// parameters after handlers run. For example, if a handler sets top from 0 to 24, the COM object
/// receives 24.
/// </summary>
public class _DCommandBarsEvents_RepositionAlignedControlsEvent {
	public int left;
	public int top;
	public int right;
	public int bottom;

	
        public _DCommandBarsEvents_RepositionAlignedControlsEvent(int left, int top, int right, int bottom)  {
            this.left = left;
            this.top = top;
            this.right = right;
            this.bottom = bottom;
            }


}

/// <summary>
/// The COM method passes these values by value, so changes a handler makes to the fields are not
/// returned to the COM object.
/// </summary>
public class _DCommandBarsEvents_ResizeClientEvent {
	public int left;
	public int top;
	public int right;
	public int bottom;

	
        public _DCommandBarsEvents_ResizeClientEvent(int left, int top, int right, int bottom)  {
            this.left = left;
            this.top = top;
            this.right = right;
            this.bottom = bottom;
            }


}

/// <summary>
/// Works like the RepositionAlignedControls arguments: the fields start as the incoming ref values
/// and are written back after the event is raised.
/// </summary>
public class _DCommandBarsEvents_GetClientBordersWidthEvent {
	public int left;
	public int top;
	public int right;
	public int bottom;

	
        public _DCommandBarsEvents_GetClientBordersWidthEvent(int left, int top, int right, int bottom)  {
            this.left = left;
            this.top = top;
            this.right = right;
            this.bottom = bottom;
            }


}

public class _DCommandBarsEvents_ExecuteEvent {
	public XtremeCommandBars.CommandBarControl control;

	
        public _DCommandBarsEvents_ExecuteEvent(XtremeCommandBars.CommandBarControl control)  {
            this.control = control;
            }


}



/// <summary>
///Multicasts the events in XtremeCommandBars._DCommandBarsEvents.
///</summary> 
public class AxCommandBarsEventMulticaster : XtremeCommandBars._DCommandBarsEvents
{
	/// <summary>
	/// Back-reference to the hosting control. Every callback forwards to it and passes it as
	/// sender, so handlers see the control rather than the multicaster.
	/// </summary>
	private AxCommandBars parent;
	public AxCommandBarsEventMulticaster(AxCommandBars parent) {
            this.parent = parent;
            }

	/// <summary>
	/// Called by the COM object through the connection point. It wraps the toolbar in an event
	/// object and forwards it to the parent's matching Raise method.
	/// </summary>
	public virtual void ToolBarVisibleChanged(XtremeCommandBars.CommandBar toolBar) {
           _DCommandBarsEvents_ToolBarVisibleChangedEvent e = new _DCommandBarsEvents_ToolBarVisibleChangedEvent(toolBar);
           parent.RaiseOnToolBarVisibleChanged(parent , e );
         
        }

	public virtual void Customization(XtremeCommandBars.CustomizeOptions options) {
           _DCommandBarsEvents_CustomizationEvent e = new _DCommandBarsEvents_CustomizationEvent(options);
           parent.RaiseOnCustomization(parent , e );
         
        }

	/// <summary>
	/// The order matters: the event object is built from the current ref values, raised
	/// synchronously, and then copied back. If no handler changes a field, the caller gets its
	/// original values back.
	/// </summary>
	public virtual void RepositionAlignedControls(ref int left, ref int top, ref int right, ref int bottom) {
           _DCommandBarsEvents_RepositionAlignedControlsEvent e = new _DCommandBarsEvents_RepositionAlignedControlsEvent(left,top,right,bottom);
           parent.RaiseOnRepositionAlignedControls(parent , e );
         
        left = e.left;
	top = e.top;
	right = e.right;
	bottom = e.bottom;
}

	/// <summary>
	/// The COM event has no parameters, so a fresh empty EventArgs is passed.
	/// </summary>
	public virtual void SpecialColorChanged() {
           System.EventArgs e = new System.EventArgs();
           parent.RaiseOnSpecialColorChanged(parent , e );
         
        }

	/// <summary>
	/// Values are copied into the event object one way only; nothing is written back.
	/// </summary>
	public virtual void ResizeClient(int left, int top, int right, int bottom) {
           _DCommandBarsEvents_ResizeClientEvent e = new _DCommandBarsEvents_ResizeClientEvent(left,top,right,bottom);
           parent.RaiseOnResizeClient(parent , e );
         
        }

	public virtual void InitCommandsPopup(XtremeCommandBars.CommandBar commandBar) {
           _DCommandBarsEvents_InitCommandsPopupEvent e = new _DCommandBarsEvents_InitCommandsPopupEvent(commandBar);
           parent.RaiseOnInitCommandsPopup(parent , e );
         
        }

	public virtual void ControlSelected(XtremeCommandBars.CommandBarControl control) {
           _DCommandBarsEvents_ControlSelectedEvent e = new _DCommandBarsEvents_ControlSelectedEvent(control);
           parent.RaiseOnControlSelected(parent , e );
         
        }

	/// <summary>
	/// Same copy-in, raise, copy-back sequence as RepositionAlignedControls, so a handler can
	/// report border widths through the fields.
	/// </summary>
	public virtual void GetClientBordersWidth(ref int left, ref int top, ref int right, ref int bottom) {
           _DCommandBarsEvents_GetClientBordersWidthEvent e = new _DCommandBarsEvents_GetClientBordersWidthEvent(left,top,right,bottom);
           parent.RaiseOnGetClientBordersWidth(parent , e );
         
        left = e.left;
	top = e.top;
	right = e.right;
	bottom = e.bottom;
}

	/// <summary>
	/// Parameterless like SpecialColorChanged; it routes to RaiseOnResizeEvent.
	/// </summary>
	public virtual void Resize() {
           System.EventArgs e = new System.EventArgs();
           parent.RaiseOnResizeEvent(parent , e );
         
        }


	/// <summary>
	/// Forwards to RaiseOnUpdateEvent with the control that the COM object passed.
	/// </summary>
	public virtual void Update(XtremeCommandBars.CommandBarControl control) {
           _DCommandBarsEvents_UpdateEvent e = new _DCommandBarsEvents_UpdateEvent(control);
           parent.RaiseOnUpdateEvent(parent , e );
         
        }
	public virtual void Execute(XtremeCommandBars.CommandBarControl control) {
           _DCommandBarsEvents_ExecuteEvent e = new _DCommandBarsEvents_ExecuteEvent(control);
           parent.RaiseOnExecute(parent , e );
         
        }

}



/// <summary>
/// The CLSID in this attribute and the string given to the base constructor are the same; AxHost
/// uses it to create the COM object.
/// </summary>
[AxHost.ClsidAttribute("{3eb5f614-9828-4f9e-b89d-914f0d4c53a1}")] 
[DesignTimeVisible(true)] 
public class AxCommandBars : AxHost
{
	/// <summary>
	/// Created in CreateSink and held here while the connection point refers to it.
	/// </summary>
	private AxCommandBarsEventMulticaster eventMulticaster;

	/// <summary>
	/// Null until AttachInterfaces succeeds; each member below checks it before use.
	/// </summary>
	private XtremeCommandBars._DCommandBars ocx;

	/// <summary>
	/// Connection handle returned when the sink is attached; DetachSink disconnects through it.
	/// </summary>
	private AxHost.ConnectionPointCookie cookie;

	public AxCommandBars() : base("3eb5f614-9828-4f9e-b89d-914f0d4c53a1")
	{
	}

	/// <summary>
	/// Hidden from the property grid and from designer serialization, so the value is read only
	/// from the live COM object at run time.
	/// </summary>
	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual XtremeCommandBars.CommandBarsOptions Options
	{
		get
		{
			// Guard used by every member: without a COM interface, the call fails with an
			// exception naming the member and the kind of access.
			if (ocx == null)
			{
				throw new InvalidActiveXStateException("Options", AxHost.ActiveXInvokeKind.PropertyGet);
			}
			return ocx.Options;
		}
	}

	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual XtremeCommandBars.CommandBar ActiveMenuBar
	{
		get
		{
			if (ocx == null)
			{
				throw new InvalidActiveXStateException("ActiveMenuBar", AxHost.ActiveXInvokeKind.PropertyGet);
			}
			return ocx.ActiveMenuBar;
		}
	}

	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual XtremeCommandBars.ImageManagerIcons Icons
	{
		get
		{
			if (ocx == null)
			{
				throw new InvalidActiveXStateException("Icons", AxHost.ActiveXInvokeKind.PropertyGet);
			}
			return ocx.Icons;
		}
		set
		{
			if (ocx == null)
			{
				throw new InvalidActiveXStateException("Icons", AxHost.ActiveXInvokeKind.PropertySet);
			}
			ocx.Icons = value;
		}
	}

	/// <summary>
	/// Maps to the COM Item property and passes the index through unchanged, so range rules are the
	/// COM object's.
	/// </summary>
	public virtual XtremeCommandBars.CommandBar this[int index]
	{
		get
		{
			if (ocx == null)
			{
				throw new InvalidActiveXStateException("Item", AxHost.ActiveXInvokeKind.PropertyGet);
			}
			return ocx[index];
		}
	}

	/// <summary>
	/// Raised from RaiseOnExecute when the COM object reports a command execution.
	/// </summary>
	public event _DCommandBarsEvents_ExecuteEventHandler Execute;

	public event _DCommandBarsEvents_InitCommandsPopupEventHandler InitCommandsPopup;

	/// <summary>
	/// Passes name and position straight to the COM object and returns the CommandBar it creates.
	/// </summary>
	public virtual XtremeCommandBars.CommandBar Add(string name, XtremeCommandBars.XTPBarPosition position)
	{
		if (ocx == null)
		{
			throw new InvalidActiveXStateException("Add", AxHost.ActiveXInvokeKind.MethodInvoke);
		}
		return ocx.Add(name, position);
	}

	
	/// <summary>
	/// Builds the multicaster and connects it to the _DCommandBarsEvents connection point of ocx.
	/// </summary>
	protected override void CreateSink()
	{
		try
		{
			eventMulticaster = new AxCommandBarsEventMulticaster(this);
			// If connecting throws, the catch reports it through Debug.Fail and continues, so the
			// control runs without COM events.
			cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(XtremeCommandBars._DCommandBarsEvents));
		}
		catch (Exception e)
		{
			Debug.Fail("Unable to create sink: " + e.ToString());
		}
	}

	
	/// <summary>
	/// Disconnects the sink through the cookie that CreateSink stored; exceptions are reported
	/// through Debug.Fail and not rethrown.
	/// </summary>
	protected override void DetachSink()
	{
		try
		{
			cookie.Disconnect();
		}
		catch (Exception e)
		{
			Debug.Fail("Unable to detach from sink: " + e.ToString());
		}
	}

	
	/// <summary>
	/// The cast selects the dispatch interface. If it throws, ocx stays null and later member calls
	/// throw InvalidActiveXStateException.
	/// </summary>
	protected override void AttachInterfaces()
	{
		try
		{
			ocx = (XtremeCommandBars._DCommandBars)GetOcx();
		}
		catch (Exception e)
		{
			Debug.Fail("Unable to attach to the interfaces: " + e.ToString());
		}
	}

	/// <summary>
	/// The null check makes raising with no subscribers a no-op.
	/// </summary>
	internal void RaiseOnExecute(object sender, _DCommandBarsEvents_ExecuteEvent e)
	{
		if (Execute != null)
		{
			Execute(sender, e);
		}
	}

	/// <summary>
	/// Same pattern as RaiseOnExecute, for popups about to be shown.
	/// </summary>
	internal void RaiseOnInitCommandsPopup(object sender, _DCommandBarsEvents_InitCommandsPopupEvent e)
	{
		if (InitCommandsPopup != null)
		{
			InitCommandsPopup(sender, e);
		}
	}

	internal void RaiseOnToolBarVisibleChanged(object sender, _DCommandBarsEvents_ToolBarVisibleChangedEvent e) { }

	internal void RaiseOnCustomization(object sender, _DCommandBarsEvents_CustomizationEvent e) { }

	internal void RaiseOnRepositionAlignedControls(object sender, _DCommandBarsEvents_RepositionAlignedControlsEvent e) { }

	internal void RaiseOnSpecialColorChanged(object sender, EventArgs e) { }

	internal void RaiseOnResizeClient(object sender, _DCommandBarsEvents_ResizeClientEvent e) { }

	internal void RaiseOnControlSelected(object sender, _DCommandBarsEvents_ControlSelectedEvent e) { }

	internal void RaiseOnGetClientBordersWidth(object sender, _DCommandBarsEvents_GetClientBordersWidthEvent e) { }

	internal void RaiseOnResizeEvent(object sender, EventArgs e) { }

	internal void RaiseOnUpdateEvent(object sender, _DCommandBarsEvents_UpdateEvent e) { }
}



/// <summary>
/// Hosts the image manager COM control, using the same attach and sink pattern as AxCommandBars.
/// </summary>
[AxHost.ClsidAttribute("{01e36225-3a75-4cd3-873e-fbc951875fe6}")] 
[DesignTimeVisible(true)] 
public class AxImageManager : AxHost
{
	private AxImageManagerEventMulticaster eventMulticaster;

	private XtremeCommandBars._DImageManager ocx;

	private AxHost.ConnectionPointCookie cookie;

	public AxImageManager() : base("01e36225-3a75-4cd3-873e-fbc951875fe6")
	{
		// Registers AboutBox with AxHost so that the host's About option calls it.
		SetAboutBoxDelegate(new AboutBoxDelegate(AboutBox));
	}

	/// <summary>
	/// DispId(1) ties the property to dispatch member 1 of the COM interface.
	/// </summary>
	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[DispId(1)]
	public virtual XtremeCommandBars.ImageManagerIcons Icons
	{
		get
		{
			if (ocx == null)
			{
				throw new InvalidActiveXStateException("Icons", AxHost.ActiveXInvokeKind.PropertyGet);
			}
			return ocx.Icons;
		}
		set
		{
			if (ocx == null)
			{
				throw new InvalidActiveXStateException("Icons", AxHost.ActiveXInvokeKind.PropertySet);
			}
			ocx.Icons = value;
		}
	}

	
	/// <summary>
	/// Forwards to the COM object's own about box.
	/// </summary>
	public virtual void AboutBox()
	{
		if (ocx == null)
		{
			throw new InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
		}
		ocx.AboutBox();
	}

	/// <summary>
	/// Returns the COM object's answer unchanged.
	/// </summary>
	public virtual bool IsAlphaIconsSupported()
	{
		if (ocx == null)
		{
			throw new InvalidActiveXStateException("IsAlphaIconsSupported", AxHost.ActiveXInvokeKind.MethodInvoke);
		}
		return ocx.IsAlphaIconsSupported();
	}

	
	/// <summary>
	/// Connects an AxImageManagerEventMulticaster to the _DImageManagerEvents connection point;
	/// failures are reported through Debug.Fail only.
	/// </summary>
	protected override void CreateSink()
	{
		try
		{
			eventMulticaster = new AxImageManagerEventMulticaster(this);
			cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(XtremeCommandBars._DImageManagerEvents));
		}
		catch (Exception e)
		{
			Debug.Fail("Unable to create sink: " + e.ToString());
		}
	}

	
	protected override void DetachSink()
	{
		try
		{
			cookie.Disconnect();
		}
		catch (Exception e)
		{
			Debug.Fail("Unable to detach from sink: " + e.ToString());
		}
	}

	
	protected override void AttachInterfaces()
	{
		try
		{
			// Same cast-and-store step as AxCommandBars, for the _DImageManager interface.
			ocx = (XtremeCommandBars._DImageManager)GetOcx();
		}
		catch (Exception e)
		{
			Debug.Fail("Unable to attach to the interfaces: " + e.ToString());
		}
	}
	
}



/// <summary>
///Multicasts the events in XtremeCommandBars._DImageManagerEvents.
///</summary> 
public class AxImageManagerEventMulticaster : XtremeCommandBars._DImageManagerEvents
{
	/// <summary>
	/// Back-reference to the AxImageManager that created this sink in CreateSink.
	/// </summary>
	private AxImageManager parent;
	public AxImageManagerEventMulticaster(AxImageManager parent) {
            this.parent = parent;
            }
}





}
