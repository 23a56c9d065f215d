/*
 * Implements the report control's event interface so that an instance can be advised on the
 * control's connection point. Each event method forwards its arguments to the delegate in the
 * matching field when that field is set, and returns without doing anything when it is null. The
 * event provider creates one helper per subscription and fills exactly one delegate field through
 * its add method. It stores the cookie returned by Advise in m_dwCookie, and the matching remove
 * method passes that cookie to Unadvise.
 */
namespace XtremeReportControl {
    
    
    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated, so COM callers reach this
    /// object only through _DReportControlEvents.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _DReportControlEvents_SinkHelper : XtremeReportControl._DReportControlEvents {
        
        /// <summary>
        /// The delegate fields are public so that the provider can assign them directly after
        /// Advise. A field left null makes its event a no-op for this helper, and the remove
        /// methods skip helpers whose slot for their event is null.
        /// </summary>
        public _DReportControlEvents_MeasureRowEventHandler m_MeasureRowDelegate;
        
        public _DReportControlEvents_DrawItemEventHandler m_DrawItemDelegate;
        
        public _DReportControlEvents_MouseUpEventHandler m_MouseUpDelegate;
        
        public _DReportControlEvents_MouseDownEventHandler m_MouseDownDelegate;
        
        public _DReportControlEvents_MouseMoveEventHandler m_MouseMoveDelegate;
        
        public _DReportControlEvents_InplaceButtonDownEventHandler m_InplaceButtonDownDelegate;
        
        public _DReportControlEvents_ValueChangedEventHandler m_ValueChangedDelegate;
        
        public _DReportControlEvents_SortOrderChangedEventHandler m_SortOrderChangedDelegate;
        
        public _DReportControlEvents_ColumnOrderChangedEventHandler m_ColumnOrderChangedDelegate;
        
        public _DReportControlEvents_BeforeDrawRowEventHandler m_BeforeDrawRowDelegate;
        
        public _DReportControlEvents_ItemCheckEventHandler m_ItemCheckDelegate;
        
        public _DReportControlEvents_KeyUpEventHandler m_KeyUpDelegate;
        
        public _DReportControlEvents_KeyDownEventHandler m_KeyDownDelegate;
        
        public _DReportControlEvents_SelectionChangedEventHandler m_SelectionChangedDelegate;
        
        public _DReportControlEvents_RowDblClickEventHandler m_RowDblClickDelegate;
        
        public _DReportControlEvents_RowRClickEventHandler m_RowRClickDelegate;
        
        public _DReportControlEvents_ColumnClickEventHandler m_ColumnClickDelegate;
        
        /// <summary>
        /// Holds the value Advise returned for this helper. It stays 0 until the provider copies
        /// the real cookie in, and Unadvise needs that value to detach this exact helper.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Height is passed by ref, so any value the handler writes goes back to the control. With
        /// no handler, Height leaves unchanged, exactly as it came in.
        /// </summary>
        public void MeasureRow(XtremeReportControl.ReportRow Row, int hDC, int Width, ref int Height) {
            if ((this.m_MeasureRowDelegate != null)) {
                this.m_MeasureRowDelegate(Row, hDC, Width, ref Height);
            }
            else {
            }
        }
        
        /// <summary>
        /// The handler may change DoDefault, and because it is passed by ref the control sees the
        /// new value. With no handler the flag keeps whatever value the control passed.
        /// </summary>
        public void DrawItem(XtremeReportControl.ReportRow Row, XtremeReportControl.ReportColumn Column, XtremeReportControl.ReportRecordItem Item, int hDC, int Left, int Top, int Right, int Bottom, ref bool DoDefault) {
            if ((this.m_DrawItemDelegate != null)) {
                this.m_DrawItemDelegate(Row, Column, Item, hDC, Left, Top, Right, Bottom, ref DoDefault);
            }
            else {
            }
        }
        
        /// <summary>
        /// Button, Shift and the coordinates are passed through unchanged. The three mouse methods
        /// differ only in which delegate field they read.
        /// </summary>
        public void MouseUp(short Button, short Shift, int x, int y) {
            if ((this.m_MouseUpDelegate != null)) {
                this.m_MouseUpDelegate(Button, Shift, x, y);
            }
            else {
            }
        }
        
        public void MouseDown(short Button, short Shift, int x, int y) {
            if ((this.m_MouseDownDelegate != null)) {
                this.m_MouseDownDelegate(Button, Shift, x, y);
            }
            else {
            }
        }
        
        public void MouseMove(short Button, short Shift, int x, int y) {
            if ((this.m_MouseMoveDelegate != null)) {
                this.m_MouseMoveDelegate(Button, Shift, x, y);
            }
            else {
            }
        }
        
        /// <summary>
        /// Forwards the single button argument. Nothing happens if no InplaceButtonDown handler is
        /// set on this helper.
        /// </summary>
        public void InplaceButtonDown(XtremeReportControl.ReportInplaceButton Button) {
            if ((this.m_InplaceButtonDownDelegate != null)) {
                this.m_InplaceButtonDownDelegate(Button);
            }
            else {
            }
        }
        
        public void ValueChanged(XtremeReportControl.ReportRow Row, XtremeReportControl.ReportColumn Column, XtremeReportControl.ReportRecordItem Item) {
            if ((this.m_ValueChangedDelegate != null)) {
                this.m_ValueChangedDelegate(Row, Column, Item);
            }
            else {
            }
        }
        
        /// <summary>
        /// Takes no arguments, so the handler learns only that the event occurred. This method and
        /// ColumnOrderChanged and SelectionChanged share that shape.
        /// </summary>
        public void SortOrderChanged() {
            if ((this.m_SortOrderChangedDelegate != null)) {
                this.m_SortOrderChangedDelegate();
            }
            else {
            }
        }
        
        public void ColumnOrderChanged() {
            if ((this.m_ColumnOrderChangedDelegate != null)) {
                this.m_ColumnOrderChangedDelegate();
            }
            else {
            }
        }
        
        /// <summary>
        /// Passes Row, Item and Metrics to the handler as received from the control.
        /// </summary>
        public void BeforeDrawRow(XtremeReportControl.ReportRow Row, XtremeReportControl.ReportRecordItem Item, XtremeReportControl.ReportRecordItemMetrics Metrics) {
            if ((this.m_BeforeDrawRowDelegate != null)) {
                this.m_BeforeDrawRowDelegate(Row, Item, Metrics);
            }
            else {
            }
        }
        
        public void ItemCheck(XtremeReportControl.ReportRow Row, XtremeReportControl.ReportRecordItem Item) {
            if ((this.m_ItemCheckDelegate != null)) {
                this.m_ItemCheckDelegate(Row, Item);
            }
            else {
            }
        }
        
        /// <summary>
        /// KeyCode is passed by ref, so a handler can replace the key code and the replacement
        /// flows back to the control. Shift is passed by value and cannot be changed.
        /// </summary>
        public void KeyUp(ref short KeyCode, short Shift) {
            if ((this.m_KeyUpDelegate != null)) {
                this.m_KeyUpDelegate(ref KeyCode, Shift);
            }
            else {
            }
        }
        
        /// <summary>
        /// Same by-ref contract as KeyUp: a changed KeyCode returns to the caller, and an absent
        /// handler leaves it as passed.
        /// </summary>
        public void KeyDown(ref short KeyCode, short Shift) {
            if ((this.m_KeyDownDelegate != null)) {
                this.m_KeyDownDelegate(ref KeyCode, Shift);
            }
            else {
            }
        }
        
        public void SelectionChanged() {
            if ((this.m_SelectionChangedDelegate != null)) {
                this.m_SelectionChangedDelegate();
            }
            else {
            }
        }
        
        public void RowDblClick(XtremeReportControl.ReportRow Row, XtremeReportControl.ReportRecordItem Item) {
            if ((this.m_RowDblClickDelegate != null)) {
                this.m_RowDblClickDelegate(Row, Item);
            }
            else {
            }
        }
        
        /// <summary>
        /// Forwards the row and item of the right-clicked row when a RowRClick handler is set.
        /// </summary>
        public void RowRClick(XtremeReportControl.ReportRow Row, XtremeReportControl.ReportRecordItem Item) {
            if ((this.m_RowRClickDelegate != null)) {
                this.m_RowRClickDelegate(Row, Item);
            }
            else {
            }
        }
        
        public void ColumnClick(XtremeReportControl.ReportColumn Column) {
            if ((this.m_ColumnClickDelegate != null)) {
                this.m_ColumnClickDelegate(Column);
            }
            else {
            }
        }
        
        /// <summary>
        /// Because the constructor is internal, only code in this assembly can create helpers. The
        /// explicit zero cookie and null delegates match the field defaults, so a new helper
        /// forwards no events until a delegate is assigned.
        /// </summary>
        internal _DReportControlEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_MeasureRowDelegate = null;
            this.m_DrawItemDelegate = null;
            this.m_MouseUpDelegate = null;
            this.m_MouseDownDelegate = null;
            this.m_MouseMoveDelegate = null;
            this.m_InplaceButtonDownDelegate = null;
            this.m_ValueChangedDelegate = null;
            this.m_SortOrderChangedDelegate = null;
            this.m_ColumnOrderChangedDelegate = null;
            this.m_BeforeDrawRowDelegate = null;
            this.m_ItemCheckDelegate = null;
            this.m_KeyUpDelegate = null;
            this.m_KeyDownDelegate = null;
            this.m_SelectionChangedDelegate = null;
            this.m_RowDblClickDelegate = null;
            this.m_RowRClickDelegate = null;
            this.m_ColumnClickDelegate = null;
        }
    }
}
