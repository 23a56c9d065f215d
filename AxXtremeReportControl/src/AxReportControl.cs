/*
 * Hosts an ActiveX report control inside Windows Forms by deriving from AxHost. AttachInterfaces
 * casts the created COM object into the ocx field, CreateSink uses that field to connect an event
 * sink object, and DetachSink disconnects it again. Every public property and method forwards to
 * ocx and throws InvalidActiveXStateException while ocx is null. Managed events are raised only
 * through the internal RaiseOn methods; six of them feed a public event and the rest have empty
 * bodies.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace AxXtremeReportControl
{
	/// <summary>
	/// DefaultEvent makes SelectionChanged the event the designer wires by default; the CLSID here
	/// is the same one the constructor hands to AxHost.
	/// </summary>
	[DesignTimeVisibleAttribute(true), DefaultEvent("SelectionChanged"), AxHost.ClsidAttribute("{6e2630cf-7d3f-43cf-a42f-e7b765c75e32}")]
	public class AxReportControl : AxHost
	{
		/// <summary>
		/// Typed COM interface of the hosted control; it stays null until AttachInterfaces
		/// succeeds, which is why every member below checks it first.
		/// </summary>
		private XtremeReportControl._DReportControl ocx = null;
		/// <summary>
		/// Sink object connected in CreateSink, built with a reference to this control.
		/// </summary>
		private AxReportControlEventMulticaster eventMulticaster = null;
		/// <summary>
		/// Connection handle kept so DetachSink can disconnect the sink.
		/// </summary>
		private AxHost.ConnectionPointCookie cookie;
		
		/// <summary>
		/// Same CLSID as the class attribute, written without braces; AxHost creates the ActiveX
		/// object from it, so keep the two in step.
		/// </summary>
		public AxReportControl() : base("6e2630cf-7d3f-43cf-a42f-e7b765c75e32")
		{
		}
		
		/// <summary>
		/// Hidden serialization plus Browsable(false) keep this out of the property grid and out of
		/// designer-generated code, so it is never persisted with the form.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), BrowsableAttribute(false)]
		public virtual XtremeReportControl.ReportColumns Columns
		{
			// The guard names the property and PropertyGet in the exception; the collection is
			// returned straight from the COM object with no wrapping.
			get
			{
				if(ocx == null) throw new AxHost.InvalidActiveXStateException("Columns", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.Columns;
			}
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), BrowsableAttribute(false)]
		public virtual XtremeReportControl.ReportRecords Records
		{
			get
			{
				if(ocx == null) throw new AxHost.InvalidActiveXStateException("Records", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.Records;
			}
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), BrowsableAttribute(false)]
		public virtual XtremeReportControl.ReportRows Rows
		{
			get
			{
				if(ocx == null) throw new AxHost.InvalidActiveXStateException("Rows", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.Rows;
			}
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), BrowsableAttribute(false)]
		public virtual XtremeReportControl.ReportSelectedRows SelectedRows
		{
			get
			{
				if(ocx == null) throw new AxHost.InvalidActiveXStateException("SelectedRows", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.SelectedRows;
			}
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), BrowsableAttribute(false)]
		public virtual XtremeReportControl.ReportColumnOrder SortOrder
		{
			get
			{
				if(ocx == null) throw new AxHost.InvalidActiveXStateException("SortOrder", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.SortOrder;
			}
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), BrowsableAttribute(false)]
		public virtual XtremeReportControl.ReportColumnOrder GroupsOrder
		{
			get
			{
				if(ocx == null) throw new AxHost.InvalidActiveXStateException("GroupsOrder", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.GroupsOrder;
			}
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), BrowsableAttribute(false)]
		public virtual XtremeReportControl.ReportPaintManager PaintManager
		{
			get
			{
				if(ocx == null) throw new AxHost.InvalidActiveXStateException("PaintManager", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.PaintManager;
			}
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), BrowsableAttribute(false)]
		public virtual XtremeReportControl.ImageManagerIcons Icons
		{
			get
			{
				if(ocx == null) throw new AxHost.InvalidActiveXStateException("Icons", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.Icons;
			}
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), BrowsableAttribute(false)]
		public virtual System.Boolean PreviewMode
		{
			get
			{
				if(ocx == null) throw new AxHost.InvalidActiveXStateException("PreviewMode", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.PreviewMode;
			}
			// PropertySet in the exception tells a failed assignment apart from a failed read of
			// the same property.
			set
			{
				if(ocx == null) throw new AxHost.InvalidActiveXStateException("PreviewMode", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.PreviewMode = value;
			}
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), BrowsableAttribute(false)]
		public virtual XtremeReportControl.ReportRow FocusedRow
		{
			get
			{
				if(ocx == null) throw new AxHost.InvalidActiveXStateException("FocusedRow", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.FocusedRow;
			}
			set
			{
				if(ocx == null) throw new AxHost.InvalidActiveXStateException("FocusedRow", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.FocusedRow = value;
			}
		}
		
		/// <summary>
		/// Each event is raised only by its matching RaiseOn method below; with no subscribers that
		/// method does nothing.
		/// </summary>
		public event _DReportControlEvents_MouseDownEventHandler MouseDownEvent;
		public event _DReportControlEvents_KeyDownEventHandler KeyDownEvent;
		public event EventHandler SelectionChanged;
		public event _DReportControlEvents_RowDblClickEventHandler RowDblClick;
		public event _DReportControlEvents_RowRClickEventHandler RowRClick;
		public event _DReportControlEvents_ColumnClickEventHandler ColumnClick;
		
		/// <summary>
		/// MethodInvoke in the exception marks a failed method call rather than a property access.
		/// </summary>
		public virtual void Populate()
		{
			if(ocx == null) throw new AxHost.InvalidActiveXStateException("Populate", AxHost.ActiveXInvokeKind.MethodInvoke);
			ocx.Populate();
		}
		
		public virtual void Redraw()
		{
			if(ocx == null) throw new AxHost.InvalidActiveXStateException("Redraw", AxHost.ActiveXInvokeKind.MethodInvoke);
			ocx.Redraw();
		}
		
		/// <summary>
		/// Connects the sink for _DReportControlEvents on ocx, so it depends on AttachInterfaces
		/// having set ocx; any exception is swallowed, cookie is left unassigned and no events
		/// reach subscribers.
		/// </summary>
		protected override void CreateSink()
		{
			try
			{
				eventMulticaster = new AxReportControlEventMulticaster(this);
				cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(XtremeReportControl._DReportControlEvents));
			}
			catch(Exception){}
		}
		
		/// <summary>
		/// If CreateSink failed and cookie is still null, the NullReferenceException from
		/// Disconnect is caught as well, so this never throws.
		/// </summary>
		protected override void DetachSink()
		{
			try
			{
				cookie.Disconnect();
			}
			catch(Exception){}
		}
		
		/// <summary>
		/// If the cast of GetOcx's result fails, the exception is swallowed and ocx stays null, so
		/// later member access reports InvalidActiveXStateException instead.
		/// </summary>
		protected override void AttachInterfaces()
		{
			try
			{
				ocx = (XtremeReportControl._DReportControl)this.GetOcx();
			}
			catch(Exception){}
		}
		
		/// <summary>
		/// Invokes subscribers synchronously on the calling thread with the sender and argument
		/// object exactly as given.
		/// </summary>
		internal void RaiseOnMouseDownEvent(object sender, _DReportControlEvents_MouseDownEvent e)
		{
			if(MouseDownEvent != null) MouseDownEvent(sender, e);
		}
		
		internal void RaiseOnKeyDownEvent(object sender, _DReportControlEvents_KeyDownEvent e)
		{
			if(KeyDownEvent != null) KeyDownEvent(sender, e);
		}
		
		internal void RaiseOnSelectionChanged(object sender, EventArgs e)
		{
			if(SelectionChanged != null) SelectionChanged(sender, e);
		}
		
		internal void RaiseOnRowDblClick(object sender, _DReportControlEvents_RowDblClickEvent e)
		{
			if(RowDblClick != null) RowDblClick(sender, e);
		}
		
		internal void RaiseOnRowRClick(object sender, _DReportControlEvents_RowRClickEvent e)
		{
			if(RowRClick != null) RowRClick(sender, e);
		}
		
		internal void RaiseOnColumnClick(object sender, _DReportControlEvents_ColumnClickEvent e)
		{
			if(ColumnClick != null) ColumnClick(sender, e);
		}
		
		// Events the app does not handle.
		internal void RaiseOnMeasureRow(object sender, _DReportControlEvents_MeasureRowEvent e) { }
		internal void RaiseOnDrawItem(object sender, _DReportControlEvents_DrawItemEvent e) { }
		internal void RaiseOnMouseUpEvent(object sender, _DReportControlEvents_MouseUpEvent e) { }
		internal void RaiseOnMouseMoveEvent(object sender, _DReportControlEvents_MouseMoveEvent e) { }
		internal void RaiseOnInplaceButtonDown(object sender, _DReportControlEvents_InplaceButtonDownEvent e) { }
		internal void RaiseOnValueChanged(object sender, _DReportControlEvents_ValueChangedEvent e) { }
		/// <summary>
		/// These two carry plain EventArgs like SelectionChanged, so a public event for either
		/// would use EventHandler.
		/// </summary>
		internal void RaiseOnSortOrderChanged(object sender, EventArgs e) { }
		internal void RaiseOnColumnOrderChanged(object sender, EventArgs e) { }
		internal void RaiseOnBeforeDrawRow(object sender, _DReportControlEvents_BeforeDrawRowEvent e) { }
		internal void RaiseOnItemCheck(object sender, _DReportControlEvents_ItemCheckEvent e) { }
		internal void RaiseOnKeyUpEvent(object sender, _DReportControlEvents_KeyUpEvent e) { }
	}
}
