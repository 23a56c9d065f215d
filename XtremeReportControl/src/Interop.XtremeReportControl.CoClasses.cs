/*
 * Declares the coclass interfaces that the wrapper classes implement alongside their dispatch
 * interfaces. Every interface here except IReportRows adds no members, so a ReportRecord offers
 * exactly what IReportRecord declares, and either name can type a variable. IReportRows supplies
 * Count, an indexer and get_Row, and it reaches callers as ReportRows, the type of the control's
 * Rows and of each row's Childs.
 */
namespace XtremeReportControl
{
    // Coclass interfaces and other types that the declarations and the app name.
    public interface ReportControl : _DReportControl { }
    public interface FieldChooser : _DFieldChooser { }
    public interface ColorManager : IColorManager { }
    public interface ImageManagerIcons : IImageManagerIcons { }
    public interface ReportColumn : IReportColumn { }
    public interface ReportColumns : IReportColumns { }
    public interface ReportColumnOrder : IReportColumnOrder { }
    public interface ReportGroupRow : IReportGroupRow { }
    public interface ReportPaintManager : IReportPaintManager { }
    public interface ReportRecord : IReportRecord { }
    public interface ReportRecordItem : IReportRecordItem { }
    public interface ReportRecordItemConstraints : IReportRecordItemConstraints { }
    public interface ReportRecordItemEditOptions : IReportRecordItemEditOptions { }
    public interface ReportRecords : IReportRecords { }
    public interface ReportRow : IReportRow { }
    public interface ReportSelectedRows : IReportSelectedRows { }

    /// <summary>
    /// Read-only in shape: there is no Add, Insert or RemoveAt, only a Count and two ways to fetch
    /// a row by Index.
    /// </summary>
    public interface IReportRows
    {
        int Count { get; }
        ReportRow this[int Index] { get; }
        ReportRow get_Row(int Index);
    }

    public interface ReportRows : IReportRows { }
    public interface ReportHitTestInfo { }
    public interface ReportRecordItemMetrics { }
    public interface ReportInplaceButton { }
    public interface _DReportControlEvents_Event { }
    public interface _DFieldChooserEvents { }
    public interface _DFieldChooserEvents_Event { }
}
