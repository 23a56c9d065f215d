/*
 * Turns callbacks from a COM report control into .NET events and hosts a separate field chooser
 * ActiveX control. For each report callback, AxReportControlEventMulticaster packs the arguments
 * into a matching event class and passes it to a RaiseOn method on its AxReportControl parent.
 * Where the callback has a ref parameter, the value is read back from the event object afterwards,
 * so handlers can return a value. AxFieldChooser gets its COM interface in AttachInterfaces and
 * connects an event sink in CreateSink. Its properties forward to that interface and throw while
 * it is absent.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using AxHost=System.Windows.Forms.AxHost;

namespace AxXtremeReportControl
{
	#pragma warning disable 1591

	public delegate void _DReportControlEvents_MeasureRowEventHandler(object sender, _DReportControlEvents_MeasureRowEvent e);
	
	/// <summary>
	/// Only height is read back by AxReportControlEventMulticaster.MeasureRow after handlers run. A
	/// handler that assigns height changes what the caller receives; changes to row, hDC or width
	/// are discarded.
	/// </summary>
	public class _DReportControlEvents_MeasureRowEvent
	{
		public XtremeReportControl.ReportRow row;
		public Int32 hDC;
		public Int32 width;
		/// <summary>
		/// Starts as the caller's incoming height and acts as the return channel for the measured
		/// height.
		/// </summary>
		public Int32 height;
		
		public _DReportControlEvents_MeasureRowEvent(XtremeReportControl.ReportRow row, Int32 hDC, Int32 width, Int32 height)
		{
			this.row = row;
			this.hDC = hDC;
			this.width = width;
			this.height = height;
		}
	}
	
	public delegate void _DReportControlEvents_DrawItemEventHandler(object sender, _DReportControlEvents_DrawItemEvent e);
	
	/// <summary>
	/// Carries one cell's drawing request. Only doDefault is copied back to the caller, so the
	/// rectangle and the other objects are inputs only.
	/// </summary>
	public class _DReportControlEvents_DrawItemEvent
	{
		public XtremeReportControl.ReportRow row;
		public XtremeReportControl.ReportColumn column;
		public XtremeReportControl.ReportRecordItem item;
		public Int32 hDC;
		public Int32 left;
		public Int32 top;
		public Int32 right;
		public Int32 bottom;
		/// <summary>
		/// Starts with the caller's ref value. Whatever a handler leaves here is returned through
		/// the ref parameter of DrawItem.
		/// </summary>
		public bool doDefault;
		
		public _DReportControlEvents_DrawItemEvent(XtremeReportControl.ReportRow row, XtremeReportControl.ReportColumn column, XtremeReportControl.ReportRecordItem item, Int32 hDC, Int32 left, Int32 top, Int32 right, Int32 bottom, bool doDefault)
		{
			this.row = row;
			this.column = column;
			this.item = item;
			this.hDC = hDC;
			this.left = left;
			this.top = top;
			this.right = right;
			this.bottom = bottom;
			this.doDefault = doDefault;
		}
	}
	
	public delegate void _DReportControlEvents_MouseUpEventHandler(object sender, _DReportControlEvents_MouseUpEvent e);
	
	/// <summary>
	/// The mouse event classes share one shape but are distinct types, so each delegate has its own
	/// argument class. Nothing in them is returned to the caller.
	/// </summary>
	public class _DReportControlEvents_MouseUpEvent
	{
		public Int16 button;
		public Int16 shift;
		public Int32 x;
		public Int32 y;
		
		public _DReportControlEvents_MouseUpEvent(Int16 button, Int16 shift, Int32 x, Int32 y)
		{
			this.button = button;
			this.shift = shift;
			this.x = x;
			this.y = y;
		}
	}
	
	public delegate void _DReportControlEvents_MouseDownEventHandler(object sender, _DReportControlEvents_MouseDownEvent e);
	
	public class _DReportControlEvents_MouseDownEvent
	{
		public Int16 button;
		public Int16 shift;
		public Int32 x;
		public Int32 y;
		
		public _DReportControlEvents_MouseDownEvent(Int16 button, Int16 shift, Int32 x, Int32 y)
		{
			this.button = button;
			this.shift = shift;
			this.x = x;
			this.y = y;
		}
	}
	
	public delegate void _DReportControlEvents_MouseMoveEventHandler(object sender, _DReportControlEvents_MouseMoveEvent e);
	
	public class _DReportControlEvents_MouseMoveEvent
	{
		public Int16 button;
		public Int16 shift;
		public Int32 x;
		public Int32 y;
		
		public _DReportControlEvents_MouseMoveEvent(Int16 button, Int16 shift, Int32 x, Int32 y)
		{
			this.button = button;
			this.shift = shift;
			this.x = x;
			this.y = y;
		}
	}
	
	public delegate void _DReportControlEvents_InplaceButtonDownEventHandler(object sender, _DReportControlEvents_InplaceButtonDownEvent e);
	
	public class _DReportControlEvents_InplaceButtonDownEvent
	{
		public XtremeReportControl.ReportInplaceButton button;
		
		public _DReportControlEvents_InplaceButtonDownEvent(XtremeReportControl.ReportInplaceButton button)
		{
			this.button = button;
		}
	}
	
	public delegate void _DReportControlEvents_ValueChangedEventHandler(object sender, _DReportControlEvents_ValueChangedEvent e);
	
	public class _DReportControlEvents_ValueChangedEvent
	{
		public XtremeReportControl.ReportRow row;
		public XtremeReportControl.ReportColumn column;
		public XtremeReportControl.ReportRecordItem item;
		
		public _DReportControlEvents_ValueChangedEvent(XtremeReportControl.ReportRow row, XtremeReportControl.ReportColumn column, XtremeReportControl.ReportRecordItem item)
		{
			this.row = row;
			this.column = column;
			this.item = item;
		}
	}
	
	public delegate void _DReportControlEvents_BeforeDrawRowEventHandler(object sender, _DReportControlEvents_BeforeDrawRowEvent e);
	
	public class _DReportControlEvents_BeforeDrawRowEvent
	{
		public XtremeReportControl.ReportRow row;
		public XtremeReportControl.ReportRecordItem item;
		public XtremeReportControl.ReportRecordItemMetrics metrics;
		
		public _DReportControlEvents_BeforeDrawRowEvent(XtremeReportControl.ReportRow row, XtremeReportControl.ReportRecordItem item, XtremeReportControl.ReportRecordItemMetrics metrics)
		{
			this.row = row;
			this.item = item;
			this.metrics = metrics;
		}
	}
	
	public delegate void _DReportControlEvents_ItemCheckEventHandler(object sender, _DReportControlEvents_ItemCheckEvent e);
	
	public class _DReportControlEvents_ItemCheckEvent
	{
		public XtremeReportControl.ReportRow row;
		public XtremeReportControl.ReportRecordItem item;
		
		public _DReportControlEvents_ItemCheckEvent(XtremeReportControl.ReportRow row, XtremeReportControl.ReportRecordItem item)
		{
			this.row = row;
			this.item = item;
		}
	}
	
	public delegate void _DReportControlEvents_KeyUpEventHandler(object sender, _DReportControlEvents_KeyUpEvent e);
	
	/// <summary>
	/// Only keyCode is copied back by the multicaster's KeyUp; changing shift has no effect outside
	/// the handler.
	/// </summary>
	public class _DReportControlEvents_KeyUpEvent
	{
		public Int16 keyCode;
		public Int16 shift;
		
		public _DReportControlEvents_KeyUpEvent(Int16 keyCode, Int16 shift)
		{
			this.keyCode = keyCode;
			this.shift = shift;
		}
	}
	
	public delegate void _DReportControlEvents_KeyDownEventHandler(object sender, _DReportControlEvents_KeyDownEvent e);
	
	/// <summary>
	/// Same contract as the KeyUp class: keyCode is in/out, and shift is input only.
	/// </summary>
	public class _DReportControlEvents_KeyDownEvent
	{
		public Int16 keyCode;
		public Int16 shift;
		
		public _DReportControlEvents_KeyDownEvent(Int16 keyCode, Int16 shift)
		{
			this.keyCode = keyCode;
			this.shift = shift;
		}
	}
	
	public delegate void _DReportControlEvents_RowDblClickEventHandler(object sender, _DReportControlEvents_RowDblClickEvent e);
	
	public class _DReportControlEvents_RowDblClickEvent
	{
		public XtremeReportControl.ReportRow row;
		public XtremeReportControl.ReportRecordItem item;
		
		public _DReportControlEvents_RowDblClickEvent(XtremeReportControl.ReportRow row, XtremeReportControl.ReportRecordItem item)
		{
			this.row = row;
			this.item = item;
		}
	}
	
	public delegate void _DReportControlEvents_RowRClickEventHandler(object sender, _DReportControlEvents_RowRClickEvent e);
	
	public class _DReportControlEvents_RowRClickEvent
	{
		public XtremeReportControl.ReportRow row;
		public XtremeReportControl.ReportRecordItem item;
		
		public _DReportControlEvents_RowRClickEvent(XtremeReportControl.ReportRow row, XtremeReportControl.ReportRecordItem item)
		{
			this.row = row;
			this.item = item;
		}
	}
	
	public delegate void _DReportControlEvents_ColumnClickEventHandler(object sender, _DReportControlEvents_ColumnClickEvent e);
	
	public class _DReportControlEvents_ColumnClickEvent
	{
		public XtremeReportControl.ReportColumn column;
		
		public _DReportControlEvents_ColumnClickEvent(XtremeReportControl.ReportColumn column)
		{
			this.column = column;
		}
	}
	
	/// <summary>
	/// Event sink object for the report control. Each interface method builds a fresh event object
	/// per callback and hands it to the parent, so handlers never share argument instances between
	/// calls.
	/// </summary>
	public class AxReportControlEventMulticaster : XtremeReportControl._DReportControlEvents
	{
		/// <summary>
		/// Set once in the constructor and dereferenced by every callback, so a null parent makes
		/// the first event throw NullReferenceException.
		/// </summary>
		AxReportControl parent;
		
		public AxReportControlEventMulticaster(AxReportControl parent)
		{
			this.parent = parent;
		}
		
		/// <summary>
		/// Traced: the caller passes height 20, and the event starts with e.height 20. If a handler
		/// sets e.height to 32, the ref parameter becomes 32; if no handler touches it, 20 is
		/// returned unchanged.
		/// </summary>
		public virtual void MeasureRow(XtremeReportControl.ReportRow row, Int32 hDC, Int32 width, ref Int32 height)
		{
			_DReportControlEvents_MeasureRowEvent e = new _DReportControlEvents_MeasureRowEvent(row, hDC, width, height);
			parent.RaiseOnMeasureRow(parent, e);
			height = e.height;
		}
		
		/// <summary>
		/// Same round trip as MeasureRow, but for doDefault. If the caller passes true and a
		/// handler sets e.doDefault to false, false is returned through the ref parameter.
		/// </summary>
		public virtual void DrawItem(XtremeReportControl.ReportRow row, XtremeReportControl.ReportColumn column, XtremeReportControl.ReportRecordItem item, Int32 hDC, Int32 left, Int32 top, Int32 right, Int32 bottom, ref bool doDefault)
		{
			_DReportControlEvents_DrawItemEvent e = new _DReportControlEvents_DrawItemEvent(row, column, item, hDC, left, top, right, bottom, doDefault);
			parent.RaiseOnDrawItem(parent, e);
			doDefault = e.doDefault;
		}
		
		/// <summary>
		/// No ref parameters, so the event object is dropped after the parent is notified and
		/// handler changes are not seen by the caller.
		/// </summary>
		public virtual void MouseUp(Int16 button, Int16 shift, Int32 x, Int32 y)
		{
			_DReportControlEvents_MouseUpEvent e = new _DReportControlEvents_MouseUpEvent(button, shift, x, y);
			parent.RaiseOnMouseUpEvent(parent, e);
		}
		
		public virtual void MouseDown(Int16 button, Int16 shift, Int32 x, Int32 y)
		{
			_DReportControlEvents_MouseDownEvent e = new _DReportControlEvents_MouseDownEvent(button, shift, x, y);
			parent.RaiseOnMouseDownEvent(parent, e);
		}
		
		public virtual void MouseMove(Int16 button, Int16 shift, Int32 x, Int32 y)
		{
			_DReportControlEvents_MouseMoveEvent e = new _DReportControlEvents_MouseMoveEvent(button, shift, x, y);
			parent.RaiseOnMouseMoveEvent(parent, e);
		}
		
		public virtual void InplaceButtonDown(XtremeReportControl.ReportInplaceButton button)
		{
			_DReportControlEvents_InplaceButtonDownEvent e = new _DReportControlEvents_InplaceButtonDownEvent(button);
			parent.RaiseOnInplaceButtonDown(parent, e);
		}
		
		public virtual void ValueChanged(XtremeReportControl.ReportRow row, XtremeReportControl.ReportColumn column, XtremeReportControl.ReportRecordItem item)
		{
			_DReportControlEvents_ValueChangedEvent e = new _DReportControlEvents_ValueChangedEvent(row, column, item);
			parent.RaiseOnValueChanged(parent, e);
		}
		
		/// <summary>
		/// The callback has no arguments, so a plain EventArgs is passed. The same pattern holds
		/// for ColumnOrderChanged and SelectionChanged.
		/// </summary>
		public virtual void SortOrderChanged()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnSortOrderChanged(parent, e);
		}
		
		public virtual void ColumnOrderChanged()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnColumnOrderChanged(parent, e);
		}
		
		public virtual void BeforeDrawRow(XtremeReportControl.ReportRow row, XtremeReportControl.ReportRecordItem item, XtremeReportControl.ReportRecordItemMetrics metrics)
		{
			_DReportControlEvents_BeforeDrawRowEvent e = new _DReportControlEvents_BeforeDrawRowEvent(row, item, metrics);
			parent.RaiseOnBeforeDrawRow(parent, e);
		}
		
		public virtual void ItemCheck(XtremeReportControl.ReportRow row, XtremeReportControl.ReportRecordItem item)
		{
			_DReportControlEvents_ItemCheckEvent e = new _DReportControlEvents_ItemCheckEvent(row, item);
			parent.RaiseOnItemCheck(parent, e);
		}
		
		/// <summary>
		/// Traced: keyCode 13 comes in, and a handler sets e.keyCode to 0, so 0 goes back through
		/// the ref parameter. shift is passed by value and is not copied back.
		/// </summary>
		public virtual void KeyUp(ref Int16 keyCode, Int16 shift)
		{
			_DReportControlEvents_KeyUpEvent e = new _DReportControlEvents_KeyUpEvent(keyCode, shift);
			parent.RaiseOnKeyUpEvent(parent, e);
			keyCode = e.keyCode;
		}
		
		public virtual void KeyDown(ref Int16 keyCode, Int16 shift)
		{
			_DReportControlEvents_KeyDownEvent e = new _DReportControlEvents_KeyDownEvent(keyCode, shift);
			parent.RaiseOnKeyDownEvent(parent, e);
			keyCode = e.keyCode;
		}
		
		public virtual void SelectionChanged()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnSelectionChanged(parent, e);
		}
		
		public virtual void RowDblClick(XtremeReportControl.ReportRow row, XtremeReportControl.ReportRecordItem item)
		{
			_DReportControlEvents_RowDblClickEvent e = new _DReportControlEvents_RowDblClickEvent(row, item);
			parent.RaiseOnRowDblClick(parent, e);
		}
		
		public virtual void RowRClick(XtremeReportControl.ReportRow row, XtremeReportControl.ReportRecordItem item)
		{
			_DReportControlEvents_RowRClickEvent e = new _DReportControlEvents_RowRClickEvent(row, item);
			parent.RaiseOnRowRClick(parent, e);
		}
		
		public virtual void ColumnClick(XtremeReportControl.ReportColumn column)
		{
			_DReportControlEvents_ColumnClickEvent e = new _DReportControlEvents_ColumnClickEvent(column);
			parent.RaiseOnColumnClick(parent, e);
		}
	}

	/// <summary>
	/// The class id in ClsidAttribute and the string passed to the base constructor name the same
	/// control. DesignTimeVisible lets the control appear in designers.
	/// </summary>
	[DesignTimeVisibleAttribute(true), AxHost.ClsidAttribute("{80e3f012-4ade-4be5-8039-f81f0ebfedef}")]
    public class AxFieldChooser : AxHost
    {
		/// <summary>
		/// Null until AttachInterfaces succeeds. Every member below except Enabled checks it and
		/// throws InvalidActiveXStateException while it is null.
		/// </summary>
		private XtremeReportControl._DFieldChooser ocx = null;
		private AxFieldChooserEventMulticaster eventMulticaster = null;
		/// <summary>
		/// Assigned only when CreateSink's connection succeeds, and read by DetachSink to
		/// disconnect.
		/// </summary>
		private AxHost.ConnectionPointCookie cookie;
		
		public AxFieldChooser() : base("80e3f012-4ade-4be5-8039-f81f0ebfedef")
		{
			// Routes AxHost's about-box request to AboutBox below, which throws if the control's
			// interface has not been obtained yet.
			this.SetAboutBoxDelegate(new AxHost.AboutBoxDelegate(AboutBox));
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispIdAttribute(-515)]
		[System.Runtime.InteropServices.ComAliasName("System.Int32"), BrowsableAttribute(false)]
		public virtual System.Int32 hWnd
		{
			get
			{
				// With no interface there is nothing to read, so the call fails with an exception
				// naming the property and the kind of access.
				if(ocx == null) throw new AxHost.InvalidActiveXStateException("hWnd", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.hWnd;
			}
			set
			{
				if(ocx == null) throw new AxHost.InvalidActiveXStateException("hWnd", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.hWnd = value;
			}
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispIdAttribute(-514), BrowsableAttribute(true)]
		public override System.Boolean Enabled
		{
			get
			{
				// Reads from the control only when the interface exists and PropsValid() reports
				// its properties usable; otherwise it falls back to the host's own stored value.
				if(ocx != null && PropsValid())
				{
					return ocx.Enabled;
				}
				else
				{
					return base.Enabled;
				}
			}
			set
			{
				// The host value is set first, so the setting is kept even when there is no
				// interface yet. The control is updated only if it is present.
				base.Enabled = value;
				if(ocx != null)
				{
					ocx.Enabled = value;
				}
			}
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispIdAttribute(-504)]
		public virtual System.Int16 BorderStyle
		{
			get
			{
				if(ocx == null) throw new AxHost.InvalidActiveXStateException("BorderStyle", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.BorderStyle;
			}
			set
			{
				if(ocx == null) throw new AxHost.InvalidActiveXStateException("BorderStyle", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.BorderStyle = value;
			}
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispIdAttribute(-520)]
		public virtual System.Int16 Appearance
		{
			get
			{
				if(ocx == null) throw new AxHost.InvalidActiveXStateException("Appearance", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.Appearance;
			}
			set
			{
				if(ocx == null) throw new AxHost.InvalidActiveXStateException("Appearance", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.Appearance = value;
			}
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispIdAttribute(1)]
		public virtual System.Boolean SortAscending
		{
			get
			{
				if(ocx == null) throw new AxHost.InvalidActiveXStateException("SortAscending", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.SortAscending;
			}
			set
			{
				if(ocx == null) throw new AxHost.InvalidActiveXStateException("SortAscending", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.SortAscending = value;
			}
		}
		
		public virtual void AboutBox()
		{
			if(ocx == null) throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
			ocx.AboutBox();
		}
		
		/// <summary>
		/// The multicaster is created before the cookie because ConnectionPointCookie registers it
		/// on the control's connection point for _DFieldChooserEvents. Any exception is swallowed,
		/// which leaves cookie unassigned and no events delivered.
		/// </summary>
		protected override void CreateSink()
		{
			try
			{
				eventMulticaster = new AxFieldChooserEventMulticaster(this);
				// Uses ocx as the event source. If ocx is null or the connection fails, the
				// constructor throws and the catch leaves cookie unassigned.
				cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(XtremeReportControl._DFieldChooserEvents));
			}
			catch(Exception){}
		}
		
		protected override void DetachSink()
		{
			try
			{
				// If CreateSink never assigned cookie, this dereferences null. The resulting
				// NullReferenceException is caught, so detaching without a connection does
				// nothing.
				cookie.Disconnect();
			}
			catch(Exception){}
		}
		
		protected override void AttachInterfaces()
		{
			try
			{
				// If GetOcx returns an object that does not implement _DFieldChooser, the cast
				// throws and is caught. ocx then stays null and the property accessors throw.
				ocx = (XtremeReportControl._DFieldChooser)this.GetOcx();
			}
			catch(Exception){}
		}
	}
	
	/// <summary>
	/// Sink object that CreateSink registers for _DFieldChooserEvents. It declares no handlers of
	/// its own and only keeps a reference to its host control.
	/// </summary>
	public class AxFieldChooserEventMulticaster : XtremeReportControl._DFieldChooserEvents
	{
		/// <summary>
		/// Set once in the constructor from the AxFieldChooser that creates this sink in
		/// CreateSink.
		/// </summary>
		AxFieldChooser parent;
		
		public AxFieldChooserEventMulticaster(AxFieldChooser parent)
		{
			this.parent = parent;
		}
	}
}
