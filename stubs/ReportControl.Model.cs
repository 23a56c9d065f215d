// Stand-in for the objects of the report control ActiveX (columns, records, items, rows, selection,
// sort/group order, paint manager): plain objects that the grid in ReportControl.cs draws.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using XtremeReportControl;

namespace StandIns
{
    public class ReportGridColumn : ReportColumn
    {
        private readonly ReportGrid grid;
        private bool visible = true;
        internal readonly int ItemIndex;
        internal readonly string Caption;
        internal readonly bool Resizable;

        internal ReportGridColumn(ReportGrid grid, int itemIndex, string caption, int width, bool resizable)
        {
            this.grid = grid;
            ItemIndex = itemIndex;
            Caption = caption ?? "";
            Width = width;
            Resizable = resizable;
            SortAscending = true;
            Icon = -1;
        }

        public int Width { get; internal set; }
        public int Icon { get; set; }
        public bool TreeColumn { get; set; }
        public XTPColumnAlignment Alignment { get; set; }
        public bool SortAscending { get; set; }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; grid.Redraw(); }
        }

        /// <summary>
        /// Move always throws here, where the ActiveX moves the column to the given position among
        /// the columns.
        /// </summary>
        public void Move(int Index)
        {
            throw new NotSupportedException();
        }
    }

    public class ReportGridColumns : List<ReportGridColumn>, ReportColumns
    {
        private readonly ReportGrid grid;

        internal ReportGridColumns(ReportGrid grid)
        {
            this.grid = grid;
        }

        public ReportColumn Add(int ItemIndex, string Caption, int Width, bool Resizable)
        {
            ReportGridColumn c = new ReportGridColumn(grid, ItemIndex, Caption, Width, Resizable);
            grid.OnUI(delegate { base.Add(c); grid.Redraw(); });
            return c;
        }

        public ReportColumn Find(int ItemIndex)
        {
            return base.Find(c => c.ItemIndex == ItemIndex);
        }

        public void DeleteAll()
        {
            grid.OnUI(delegate { Clear(); grid.Redraw(); });
        }

        ReportColumn IReportColumns.this[int Index]
        {
            get { return this[Index]; }
        }

        public ReportColumn get_Column(int Index)
        {
            return this[Index];
        }
    }

    /// <summary>SortOrder and GroupsOrder; they take effect on the next Populate.</summary>
    public class ReportGridOrder : List<ReportGridColumn>, ReportColumnOrder
    {
        private readonly ReportGrid grid;

        internal ReportGridOrder(ReportGrid grid)
        {
            this.grid = grid;
        }

        public void Add(ReportColumn Column)
        {
            grid.OnUI(delegate { base.Add((ReportGridColumn)Column); });
        }

        public void DeleteAll()
        {
            grid.OnUI(Clear);
        }

        public int IndexOf(ReportColumn Column)
        {
            return base.IndexOf(Column as ReportGridColumn);
        }
    }

    public class ReportGridItem : ReportRecordItem
    {
        private static readonly Dictionary<char, string> Strftime = new Dictionary<char, string>
        {
            { 'm', "MM" }, { 'd', "dd" }, { 'Y', "yyyy" }, { 'y', "yy" }, { 'H', "HH" }, { 'I', "hh" },
            { 'M', "mm" }, { 'S', "ss" }, { 'p', "tt" }, { 'b', "MMM" }, { 'B', "MMMM" }, { 'a', "ddd" }, { 'A', "dddd" }
        };

        internal bool HasPriority;
        private int priority;

        public ReportGridItem(object value)
        {
            Value = value;
            Icon = -1;
        }

        public object Value { get; set; }
        public int Icon { get; set; }
        public string GroupCaption { get; set; }
        public bool Bold { get; set; }
        public uint ForeColor { get; set; }
        public string Format { get; set; }

        public int GroupPriority
        {
            get { return priority; }
            set { priority = value; HasPriority = true; }
        }

        /// <summary>The value as shown: dates through the strftime-style Format.</summary>
        public string Text
        {
            get
            {
                if (Value is DateTime && !string.IsNullOrEmpty(Format))
                    return ((DateTime)Value).ToString(NetFormat(Format), CultureInfo.InvariantCulture);
                return Value == null ? "" : Value.ToString();
            }
        }

        private static string NetFormat(string f)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < f.Length; i++)
            {
                string s;
                if (f[i] == '%' && i + 1 < f.Length && Strftime.TryGetValue(f[i + 1], out s))
                {
                    sb.Append(s);
                    i++;
                }
                else
                    sb.Append('\\').Append(f[i]);
            }
            return sb.ToString();
        }

        public void CreateEditOptions()
        {
            throw new NotSupportedException();
        }
    }

    public class ReportGridRecord : ReportRecord
    {
        internal readonly List<ReportGridItem> Items = new List<ReportGridItem>();

        public ReportGridRecord()
        {
            Visible = true;
            PreviewText = "";
        }

        public string PreviewText { get; set; }
        public object Tag { get; set; }
        public int Index { get; internal set; }
        public bool Visible { get; set; }

        public ReportRecordItem this[int Index]
        {
            get { return Items[Index]; }
        }

        internal ReportGridItem At(int i)
        {
            return i >= 0 && i < Items.Count ? Items[i] : null;
        }

        public ReportRecordItem AddItem(object Value)
        {
            ReportGridItem item = new ReportGridItem(Value);
            Items.Add(item);
            return item;
        }

        public void DeleteAll()
        {
            Items.Clear();
        }
    }

    public class ReportGridRecords : List<ReportGridRecord>, ReportRecords
    {
        private readonly ReportGrid grid;

        internal ReportGridRecords(ReportGrid grid)
        {
            this.grid = grid;
        }

        public ReportRecord Add()
        {
            return Insert(Count);
        }

        public ReportRecord Insert(int Index)
        {
            ReportGridRecord r = new ReportGridRecord();
            grid.OnUI(delegate { base.Insert(Index, r); Renumber(Index); });
            return r;
        }

        public new void RemoveAt(int Index)
        {
            grid.OnUI(delegate { base.RemoveAt(Index); Renumber(Index); });
        }

        public void DeleteAll()
        {
            grid.OnUI(Clear);
        }

        ReportRecord IReportRecords.this[int Index]
        {
            get { return this[Index]; }
        }

        private void Renumber(int from)
        {
            for (int i = from; i < Count; i++)
                this[i].Index = i;
        }
    }

    public class ReportGridRow : ReportRow
    {
        private readonly ReportGrid grid;
        internal bool Open = true, Sel;
        internal readonly ReportGridRecord GridRecord;
        internal readonly string Caption;
        internal readonly ReportGridRows Children = new ReportGridRows();
        internal int Top, Height;

        internal ReportGridRow(ReportGrid grid, ReportGridRecord record, string caption)
        {
            this.grid = grid;
            GridRecord = record;
            Caption = caption;
            Index = -1;
        }

        public bool GroupRow
        {
            get { return GridRecord == null; }
        }

        public ReportRecord Record
        {
            get { return GridRecord; }
        }

        public ReportRows Childs
        {
            get { return Children; }
        }

        public int Index { get; internal set; }

        public bool Selected
        {
            get { return Sel; }
            set { Sel = value; grid.Repaint(); }
        }

        public bool Expanded
        {
            get { return Open; }
            set
            {
                grid.OnUI(delegate
                {
                    if (Open == value)
                        return;
                    Open = value;
                    grid.Flatten();
                });
            }
        }

        public void EnsureVisible()
        {
            grid.OnUI(delegate { grid.EnsureVisible(this); });
        }

        /// <summary>
        /// GetRect always throws here, and so does GetItemRect below, where the ActiveX fills in
        /// the row's or item's rectangle on screen.
        /// </summary>
        public void GetRect(ref int Left, ref int Top, ref int Right, ref int Bottom)
        {
            throw new NotSupportedException();
        }

        public void GetItemRect(ReportRecordItem Item, ref int Left, ref int Top, ref int Right, ref int Bottom)
        {
            throw new NotSupportedException();
        }
    }

    public class ReportGridRows : List<ReportGridRow>, ReportRows
    {
        ReportRow IReportRows.this[int Index]
        {
            get { return this[Index]; }
        }

        public ReportRow get_Row(int Index)
        {
            return this[Index];
        }
    }

    /// <summary>The selected rows of the current Rows, in display order.</summary>
    public class ReportGridSelection : ReportSelectedRows
    {
        private readonly ReportGrid grid;

        internal ReportGridSelection(ReportGrid grid)
        {
            this.grid = grid;
        }

        private List<ReportGridRow> List
        {
            get { return grid.CurrentRows.FindAll(r => r.Selected); }
        }

        public int Count
        {
            get { return List.Count; }
        }

        public ReportRow this[int Index]
        {
            get { return List[Index]; }
        }

        public ReportRow get_Row(int Index)
        {
            return List[Index];
        }

        public void Add(ReportRow Row)
        {
            Row.Selected = true;
        }

        public void DeleteAll()
        {
            grid.CurrentRows.ForEach(r => r.Selected = false);
        }
    }

    public class ReportGridPaintManager : ReportPaintManager
    {
        private readonly ReportGrid grid;
        internal Font Normal = Control.DefaultFont, Bold = new Font(Control.DefaultFont, FontStyle.Bold), Preview = Control.DefaultFont;
        internal Color PreviewColor = Color.Gray;
        internal Padding PreviewIndent = new Padding(30, 0, 10, 0);
        private uint previewColor;

        internal ReportGridPaintManager(ReportGrid grid)
        {
            this.grid = grid;
            MaxPreviewLines = 2;
        }

        public int MaxPreviewLines { get; set; }

        public uint PreviewTextColor
        {
            get { return previewColor; }
            set { previewColor = value; PreviewColor = ColorTranslator.FromOle((int)value); }
        }

        /// <summary>Returns a copy; assigning copies the font's values, as COM does.</summary>
        public stdole.StdFont TextFont
        {
            get { return new OleFont(Normal); }
            set { Normal = ToFont(value); Bold = new Font(Normal, FontStyle.Bold); grid.Redraw(); }
        }

        public stdole.StdFont PreviewTextFont
        {
            get { return new OleFont(Preview); }
            set { Preview = ToFont(value); grid.Redraw(); }
        }

        public void SetPreviewIndent(int Left, int Top, int Right, int Bottom)
        {
            PreviewIndent = new Padding(Left, Top, Right, Bottom);
            grid.Redraw();
        }

        private static Font ToFont(stdole.StdFont f)
        {
            FontStyle style = (f.Bold ? FontStyle.Bold : 0) | (f.Italic ? FontStyle.Italic : 0) | (f.Underline ? FontStyle.Underline : 0);
            return new Font(f.Name, (float)f.Size, style);
        }
    }
}
