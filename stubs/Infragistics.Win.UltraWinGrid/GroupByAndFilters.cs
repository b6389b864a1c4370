// Stand-in for the Infragistics.Win.UltraWinGrid assembly (continued): column filters, group-by and
// child-band rows, written from 049's callers. The grid shows one band of data rows: filters hide the
// rows whose cells do not meet them; a flat grid makes no group-by or child rows, so those collections
// stay empty.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public enum FilterComparisionOperator { Equals, NotEquals, LessThan, LessThanOrEqualTo, GreaterThan, GreaterThanOrEqualTo, Like, NotLike, StartsWith, DoesNotStartWith, Contains, DoesNotContain, EndsWith, DoesNotEndWith }
    public enum FilterLogicalOperator { And, Or }
    public enum GroupByMode { Default, Date, FirstCharacter, Hour, Month, OutlookDate, Quarter, Text, Value, Year }
    public enum UpdateMode { OnCellChange, OnCellChangeOrLostFocus, OnRowChange, OnRowChangeOrLostFocus, OnUpdate }
    public enum HeaderPlacement { Default, RepeatOnBreak, FixedOnTop, OncePerRowIsland, OncePerGroupedRowIsland }
    public enum ButtonDisplayStyle { Always, OnMouseEnter, OnCellActivate, OnRowActivate }

    /// <summary>One condition a cell's value must meet.</summary>
    public class FilterCondition
    {
        public FilterCondition(FilterComparisionOperator comparisionOperator, object compareValue) { ComparisionOperator = comparisionOperator; CompareValue = compareValue; }
        public FilterComparisionOperator ComparisionOperator { get; set; }
        public object CompareValue { get; set; }

        /// <summary>Whether <paramref name="value"/> meets the condition (texts compare without case).</summary>
        public bool MeetsCriteria(object value)
        {
            if (value == DBNull.Value) value = null;
            string a = Convert.ToString(value) ?? string.Empty, b = Convert.ToString(CompareValue) ?? string.Empty;
            int order = value is IComparable && CompareValue != null && value.GetType() == CompareValue.GetType()
                ? ((IComparable)value).CompareTo(CompareValue) : string.Compare(a, b, StringComparison.OrdinalIgnoreCase);
            switch (ComparisionOperator)
            {
                case FilterComparisionOperator.Equals: return order == 0;
                case FilterComparisionOperator.NotEquals: return order != 0;
                case FilterComparisionOperator.LessThan: return order < 0;
                case FilterComparisionOperator.LessThanOrEqualTo: return order <= 0;
                case FilterComparisionOperator.GreaterThan: return order > 0;
                case FilterComparisionOperator.GreaterThanOrEqualTo: return order >= 0;
                case FilterComparisionOperator.StartsWith: return a.StartsWith(b, StringComparison.OrdinalIgnoreCase);
                case FilterComparisionOperator.DoesNotStartWith: return !a.StartsWith(b, StringComparison.OrdinalIgnoreCase);
                case FilterComparisionOperator.EndsWith: return a.EndsWith(b, StringComparison.OrdinalIgnoreCase);
                case FilterComparisionOperator.DoesNotEndWith: return !a.EndsWith(b, StringComparison.OrdinalIgnoreCase);
                case FilterComparisionOperator.DoesNotContain:
                case FilterComparisionOperator.NotLike: return a.IndexOf(b, StringComparison.OrdinalIgnoreCase) < 0;
                default: return a.IndexOf(b, StringComparison.OrdinalIgnoreCase) >= 0;
            }
        }
    }

    /// <summary>The conditions of one column; each change filters the band's rows again.</summary>
    public class FilterConditionsCollection : List<FilterCondition>
    {
        private readonly ColumnFilter filter;
        internal FilterConditionsCollection(ColumnFilter filter) { this.filter = filter; }
        public new FilterCondition Add(FilterCondition condition) { base.Add(condition); filter.Band.ApplyFilters(); return condition; }
        public FilterCondition Add(FilterComparisionOperator comparisionOperator, object compareValue) { return Add(new FilterCondition(comparisionOperator, compareValue)); }
        public new void Clear() { base.Clear(); filter.Band.ApplyFilters(); }
    }

    /// <summary>The filter of one column: its conditions, joined by the logical operator.</summary>
    public class ColumnFilter
    {
        internal ColumnFilter(UltraGridBand band, string key) { Band = band; Key = key; FilterConditions = new FilterConditionsCollection(this); }
        internal UltraGridBand Band { get; private set; }
        public string Key { get; private set; }
        public FilterConditionsCollection FilterConditions { get; private set; }
        public FilterLogicalOperator LogicalOperator { get; set; }
        public void ClearFilterConditions() { FilterConditions.Clear(); }

        internal bool Passes(UltraGridRow row)
        {
            if (FilterConditions.Count == 0 || !row.Band.Columns.Exists(Key)) return true;
            object value = row.Cells[Key].Value;
            return LogicalOperator == FilterLogicalOperator.Or
                ? FilterConditions.Exists(c => c.MeetsCriteria(value))
                : FilterConditions.TrueForAll(c => c.MeetsCriteria(value));
        }
    }

    public class ColumnFiltersCollection
    {
        private readonly UltraGridBand band;
        private readonly Dictionary<string, ColumnFilter> filters = new Dictionary<string, ColumnFilter>(StringComparer.OrdinalIgnoreCase);
        internal ColumnFiltersCollection(UltraGridBand band) { this.band = band; }
        public ColumnFilter this[string key]
        {
            get
            {
                ColumnFilter filter;
                if (!filters.TryGetValue(key, out filter)) filters[key] = filter = new ColumnFilter(band, key);
                return filter;
            }
        }
        public ColumnFilter this[UltraGridColumn column] { get { return this[column.Key]; } }
        public void ClearAllFilters() { foreach (ColumnFilter f in filters.Values) f.FilterConditions.Clear(); }
        internal bool Passes(UltraGridRow row) { foreach (ColumnFilter f in filters.Values) if (!f.Passes(row)) return false; return true; }
    }

    public class BandHeader
    {
        internal UltraGridBand Band { get; set; }
        /// <summary>The height of the band's column headers (the grid shows the headers of its first band).</summary>
        public int Height { get { return Band != null && Band.Index == 0 && Band.Layout != null && Band.Layout.Grid.View.ColumnHeadersVisible ? Band.Layout.Grid.View.ColumnHeadersHeight : 0; } }
        public string Caption { get; set; }
        public object Tag { get; set; }
        public Appearance Appearance { get; } = new Appearance();
    }

    public class CardSettings
    {
        public bool AutoFit { get; set; }
        public int MaxCardAreaCols { get; set; }
        public int MaxCardAreaRows { get; set; }
    }

    public partial class UltraGridBand
    {
        private ColumnFiltersCollection columnFilters;
        public ColumnFiltersCollection ColumnFilters { get { return columnFilters ?? (columnFilters = new ColumnFiltersCollection(this)); } }
        public string SummaryFooterCaption { get; set; }
        private BandHeader header;
        public BandHeader Header { get { return header ?? (header = new BandHeader { Band = this }); } }
        public CardSettings CardSettings { get; } = new CardSettings();

        /// <summary>Hides the rows whose cells do not meet the column filters, shows the others.</summary>
        internal void ApplyFilters()
        {
            if (Layout == null || Layout.Grid == null) return;
            foreach (UltraGridRow row in Layout.Grid.Rows)
            {
                row.IsFilteredOut = !ColumnFilters.Passes(row);
                if (row.GridRow != null && row.GridRow.Visible == row.IsFilteredOut)
                {
                    if (row.IsFilteredOut && row.GridRow.DataGridView != null && row.GridRow.DataGridView.CurrentRow == row.GridRow) row.GridRow.DataGridView.CurrentCell = null;
                    row.GridRow.Visible = !row.IsFilteredOut;
                }
            }
        }
    }

    public partial class UltraGridOverride
    {
        public HeaderPlacement HeaderPlacement { get; set; }
    }

    /// <summary>The child bands' rows below a row; the flat grid has none.</summary>
    public class UltraGridChildBand
    {
        internal UltraGridChildBand(UltraGridRow parent, string key) { Key = key; Rows = new RowsCollection(parent.Grid, new List<UltraGridRow>()); }
        public string Key { get; private set; }
        public RowsCollection Rows { get; private set; }
    }

    public class ChildBandsCollection
    {
        private readonly UltraGridRow row;
        internal ChildBandsCollection(UltraGridRow row) { this.row = row; }
        public int Count { get { return 0; } }
        public UltraGridChildBand this[int index] { get { return new UltraGridChildBand(row, "Band " + (index + 1)); } }
        public UltraGridChildBand this[string key] { get { return new UltraGridChildBand(row, key); } }
    }

    public partial class UltraGridRow
    {
        private string toolTipText;
        /// <summary>The rows of the child bands below this row.</summary>
        public ChildBandsCollection ChildBands { get { return new ChildBandsCollection(this); } }
        /// <summary>The row this one stands under (null: a row of the top band).</summary>
        public UltraGridRow ParentRow { get; internal set; }
        public virtual string Description { get; set; }
        public Appearance RowSelectorAppearance { get; } = new Appearance();
        public int Height { get { return GridRow != null ? GridRow.Height : 0; } set { if (GridRow != null) GridRow.Height = value; } }
        public bool Expanded { get; set; } = true;
        public string ToolTipText
        {
            get { return toolTipText; }
            set { toolTipText = value; if (GridRow != null) foreach (DataGridViewCell c in GridRow.Cells) c.ToolTipText = value; }
        }
        /// <summary>Whether a column filter hides the row.</summary>
        public bool IsFilteredOut { get; internal set; }
        public bool HiddenResolved { get { return IsFilteredOut || (GridRow != null && !GridRow.Visible); } }
        public bool HasChild() { return false; }
        public bool HasChild(bool includeHidden) { return false; }
        /// <summary>The element that shows the row (null where it is not in view).</summary>
        public UIElement GetUIElement() { return GetUIElement(true); }
        public UIElement GetUIElement(bool verifyElements) { return Grid.BuildElements().GetDescendant(typeof(RowUIElement), this); }
    }

    /// <summary>A row heading the rows of one value of a grouped column.</summary>
    public class UltraGridGroupByRow : UltraGridRow
    {
        internal UltraGridGroupByRow(UltraGridBase grid, object value, List<UltraGridRow> rows) : base(grid) { Value = value; Rows = new RowsCollection(grid, rows); }
        public object Value { get; private set; }
        public RowsCollection Rows { get; private set; }
    }

    /// <summary>The empty rows the grid shows below its data rows.</summary>
    public class UltraGridEmptyRow : UltraGridRow
    {
        internal UltraGridEmptyRow(UltraGridBase grid) : base(grid) { }
    }

    public class GroupByRowUIElement : UIElement
    {
        public GroupByRowUIElement(UIElement parent, UltraGridGroupByRow row) : base(parent) { AddContext(row); }
    }

    public class GroupByRowDescriptionUIElement : UIElement
    {
        public GroupByRowDescriptionUIElement(UIElement parent) : base(parent) { }
    }

    public partial class UltraGridCell
    {
        public Appearance ButtonAppearance { get; } = new Appearance();
        public object Tag { get; set; }
        public UltraGridBand Band { get { return Column.Band; } }
        /// <summary>Draws the cell again.</summary>
        public void Refresh() { if (Row.GridRow != null && Row.GridRow.DataGridView != null) Row.GridRow.DataGridView.InvalidateCell(GridCell); }
        public UIElement GetUIElement() { return Row.Grid.BuildElements().GetDescendant(typeof(CellUIElement), this); }
    }

    public partial class ColumnHeader
    {
        public UIElement GetUIElement() { return GetUIElement(true); }
        public UIElement GetUIElement(bool verifyElements) { return Column.Band.Layout.Grid.BuildElements().GetDescendant(typeof(HeaderUIElement), this); }
    }

    public partial class UltraGridColumn
    {
        private EmbeddableEditorBase editor, checkEditor, comboEditor, textEditor;
        /// <summary>The editor the column's cells edit with: the one set, else a check box for a check
        /// column, a combo for a column with a value list or drop-down style, else a text box.</summary>
        public EmbeddableEditorBase Editor
        {
            get
            {
                bool check = Style == ColumnStyle.CheckBox || GridColumn is DataGridViewCheckBoxColumn || GridColumn.ValueType == typeof(bool);
                bool combo = ValueList != null || Style == ColumnStyle.DropDown || Style == ColumnStyle.DropDownList || Style == ColumnStyle.DropDownValidate;
                if (editor != null) return editor;
                if (check) return checkEditor ?? (checkEditor = new CheckEditor());
                return combo ? (comboEditor ?? (comboEditor = new EditorWithCombo())) : (textEditor ?? (textEditor = new EditorWithText()));
            }
            set { editor = value; }
        }
        public GroupByMode GroupByMode { get; set; }
        public UltraGridLayout Layout { get { return Band.Layout; } }
        /// <summary>Swaps the shown positions of this column and <paramref name="other"/>.</summary>
        public void Swap(UltraGridColumn other)
        {
            int index = GridColumn.DisplayIndex;
            GridColumn.DisplayIndex = other.GridColumn.DisplayIndex;
            other.GridColumn.DisplayIndex = index;
        }
    }

    public partial class RowsCollection
    {
        /// <summary>The data rows no column filter hides.</summary>
        public UltraGridRow[] GetFilteredInNonGroupByRows()
        {
            List<UltraGridRow> list = new List<UltraGridRow>();
            foreach (UltraGridRow row in this) if (!(row is UltraGridGroupByRow) && !row.IsFilteredOut) list.Add(row);
            return list.ToArray();
        }
        public int FilteredInRowCount { get { return GetFilteredInNonGroupByRows().Length; } }
        /// <summary>Collapses every row; the flat grid's rows have nothing below them to hide.</summary>
        public void CollapseAll(bool recursive) { foreach (UltraGridRow row in this) row.Expanded = false; }
    }

    public partial class UltraGrid
    {
        public UpdateMode UpdateMode { get; set; }
        /// <summary>Raised before the active row loses activation; cancelling keeps it active.</summary>
        public event CancelEventHandler BeforeRowDeactivate
        {
            add { if (beforeRowDeactivate == null) View.RowValidating += RaiseBeforeRowDeactivate; beforeRowDeactivate += value; }
            remove { beforeRowDeactivate -= value; }
        }
        private CancelEventHandler beforeRowDeactivate;
        private void RaiseBeforeRowDeactivate(object sender, DataGridViewCellCancelEventArgs e)
        {
            CancelEventArgs args = new CancelEventArgs();
            beforeRowDeactivate?.Invoke(this, args);
            e.Cancel = args.Cancel;
        }
        /// <summary>Reads the data source again.</summary>
        public void DataBind() { View.Refresh(); }
    }
}
