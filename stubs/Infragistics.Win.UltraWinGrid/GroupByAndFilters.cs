// Stand-in for the Infragistics.Win.UltraWinGrid assembly (continued): column filters, group-by and
// child-band rows, written from 049's callers. The view shows the first band's data rows: filters hide
// the rows whose cells do not meet them. A band grouped by a column gives group-by rows (one per value,
// shown as the group's description in the row header of its first row); a data row's child bands hold
// the child rows of its data row's relations (shown as lines under its multi-line cell's text).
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

        /// <summary>Whether <paramref name="value"/> meets the condition (texts compare without case; an enum compares as the number the value is).</summary>
        public bool MeetsCriteria(object value)
        {
            if (value == DBNull.Value) value = null;
            object compareValue = CompareValue is Enum && value is IConvertible && !(value is string) ? Convert.ChangeType(CompareValue, value.GetType()) : CompareValue;
            string a = Convert.ToString(value) ?? string.Empty, b = Convert.ToString(compareValue) ?? string.Empty;
            int order = value is IComparable && compareValue != null && value.GetType() == compareValue.GetType()
                ? ((IComparable)value).CompareTo(compareValue) : string.Compare(a, b, StringComparison.OrdinalIgnoreCase);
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
            UltraGridCell cell = row.Cells[Key];
            // A value-list cell meets a text condition by the text its value shows.
            ValueListItem item = cell.Column.ValueList == null ? null : cell.Column.ValueList.FindByDataValue(cell.Value);
            Predicate<FilterCondition> meets = c => c.MeetsCriteria(item != null && c.CompareValue is string ? item.DisplayText : cell.Value);
            return LogicalOperator == FilterLogicalOperator.Or ? FilterConditions.Exists(meets) : FilterConditions.TrueForAll(meets);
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

        /// <summary>
        /// Hides the rows whose cells do not meet the column filters, shows the others. The view cannot
        /// hide the row its binding stands on: a shown row takes the binding's position first (with none
        /// left shown, that row stays).
        /// </summary>
        internal void ApplyFilters()
        {
            if (Layout == null || Layout.Grid == null) return;
            DataGridView view = Layout.Grid.View;
            List<UltraGridRow> rows = Layout.Grid.Rows.DataRows;
            foreach (UltraGridRow row in rows)
            {
                row.IsFilteredOut = !ColumnFilters.Passes(row);
                if (!row.IsFilteredOut && !row.GridRow.Visible) row.GridRow.Visible = true;
            }
            CurrencyManager manager = view.DataSource == null ? null : view.BindingContext[view.DataSource, view.DataMember] as CurrencyManager;
            UltraGridRow shown = rows.Find(r => !r.IsFilteredOut);
            foreach (UltraGridRow row in rows)
            {
                if (!row.IsFilteredOut || !row.GridRow.Visible) continue;
                if (manager != null && manager.Position == row.GridRow.Index)
                {
                    if (shown == null) continue;
                    if (view.CurrentRow == row.GridRow) view.CurrentCell = null;
                    manager.Position = shown.GridRow.Index;
                }
                else if (view.CurrentRow == row.GridRow) view.CurrentCell = null;
                row.GridRow.Visible = false;
            }
            Layout.Grid.DataChanged();
        }
    }

    public partial class UltraGridOverride
    {
        public HeaderPlacement HeaderPlacement { get; set; }
    }

    /// <summary>The rows of one band below a row.</summary>
    public class UltraGridChildBand
    {
        internal UltraGridChildBand(UltraGridRow parent, string key, List<UltraGridRow> rows) { Key = key; Band = parent.Grid.DisplayLayout.Bands[key]; Rows = new RowsCollection(parent.Grid, rows); }
        public string Key { get; private set; }
        public UltraGridBand Band { get; private set; }
        public RowsCollection Rows { get; private set; }
    }

    /// <summary>The bands below a row: a group-by row's one band holds the group's rows; a data row's
    /// are the child bands of its band, each with the child rows of its data row in that relation.
    /// The row keeps them until the grid's data changes.</summary>
    public class ChildBandsCollection
    {
        private readonly UltraGridRow row;
        internal ChildBandsCollection(UltraGridRow row) { this.row = row; }
        private List<UltraGridChildBand> All
        {
            get
            {
                if (row.childBands == null || row.childBandsVersion != row.Grid.DataVersion) { row.childBands = Build(); row.childBandsVersion = row.Grid.DataVersion; }
                return row.childBands;
            }
        }
        private List<UltraGridChildBand> Build()
        {
            List<UltraGridChildBand> bands = new List<UltraGridChildBand>();
            UltraGridGroupByRow group = row as UltraGridGroupByRow;
            if (group != null) { bands.Add(new UltraGridChildBand(row, row.Band.Key, group.RowList)); return bands; }
            System.Data.DataRowView item = row.ListObject as System.Data.DataRowView;
            System.Data.DataRow data = item != null ? item.Row : row.DataRow;
            if (data == null || data.RowState == System.Data.DataRowState.Deleted || data.RowState == System.Data.DataRowState.Detached) return bands;
            foreach (UltraGridBand band in row.Grid.DisplayLayout.Bands)
            {
                if (band.ParentIndex != row.Band.Index || band.Index == row.Band.Index || !data.Table.ChildRelations.Contains(band.Key)) continue;
                List<UltraGridRow> rows = new List<UltraGridRow>();
                foreach (System.Data.DataRow child in data.GetChildRows(band.Key)) rows.Add(row.Grid.ChildRowFor(row, band, child, rows.Count));
                bands.Add(new UltraGridChildBand(row, band.Key, rows));
            }
            return bands;
        }
        public int Count { get { return All.Count; } }
        /// <summary>The band at the index or of the key; a band the row does not have gives no rows.</summary>
        public UltraGridChildBand this[int index] { get { List<UltraGridChildBand> all = All; return index < all.Count ? all[index] : new UltraGridChildBand(row, "Band " + (index + 1), new List<UltraGridRow>()); } }
        public UltraGridChildBand this[string key] { get { return All.Find(b => string.Equals(b.Key, key, StringComparison.OrdinalIgnoreCase)) ?? new UltraGridChildBand(row, key, new List<UltraGridRow>()); } }
        internal IEnumerable<UltraGridChildBand> Bands { get { return All; } }
    }

    public partial class UltraGridRow
    {
        private string toolTipText;
        /// <summary>The rows of the child bands below this row.</summary>
        public ChildBandsCollection ChildBands { get { return new ChildBandsCollection(this); } }
        /// <summary>The child bands as built at the grid's data version childBandsVersion (null: not yet built).</summary>
        internal List<UltraGridChildBand> childBands;
        internal int childBandsVersion;
        /// <summary>The row this one stands under (null: a row of the top band).</summary>
        public UltraGridRow ParentRow { get; internal set; }
        public virtual string Description { get; set; }
        public Appearance RowSelectorAppearance { get; } = new Appearance();
        public int Height { get { return GridRow != null ? GridRow.Height : 0; } set { if (GridRow != null) GridRow.Height = value; } }
        /// <summary>Whether the row shows the rows below it; a shown row is sized and drawn again.</summary>
        public bool Expanded
        {
            get { return expanded; }
            set
            {
                if (expanded == value) return;
                expanded = value;
                DataGridView view = GridRow != null ? GridRow.DataGridView : null;
                if (view == null || GridRow.Index < 0) return;
                if (view.AutoSizeRowsMode != DataGridViewAutoSizeRowsMode.None) view.AutoResizeRow(GridRow.Index);
                view.InvalidateRow(GridRow.Index);
            }
        }
        private bool expanded = true;
        public string ToolTipText
        {
            get { return toolTipText; }
            set { toolTipText = value; if (GridRow != null) foreach (DataGridViewCell c in GridRow.Cells) c.ToolTipText = value; }
        }
        /// <summary>Whether a column filter hides the row.</summary>
        public bool IsFilteredOut { get; internal set; }
        public bool HiddenResolved { get { return IsFilteredOut || (GridRow != null && !GridRow.Visible); } }
        public bool HasChild() { return HasChild(false); }
        /// <summary>Whether a band below the row (a shown one, unless includeHidden) holds a row.</summary>
        public bool HasChild(bool includeHidden)
        {
            foreach (UltraGridChildBand band in ChildBands.Bands)
                if (includeHidden || band.Band == null || !band.Band.Hidden)
                    foreach (UltraGridRow row in band.Rows) if (includeHidden || !row.Hidden) return true;
            return false;
        }
        /// <summary>The element that shows the row (null where it is not in view).</summary>
        public UIElement GetUIElement() { return GetUIElement(true); }
        public UIElement GetUIElement(bool verifyElements) { return Grid.BuildElements().GetDescendant(typeof(RowUIElement), this); }
    }

    /// <summary>A row heading the rows of one value of a grouped column.</summary>
    public class UltraGridGroupByRow : UltraGridRow
    {
        internal UltraGridGroupByRow(UltraGridBase grid, UltraGridColumn column, object value, string text) : base(grid) { Column = column; Value = value; valueText = text; Rows = new RowsCollection(grid, RowList); }
        internal readonly List<UltraGridRow> RowList = new List<UltraGridRow>();
        private readonly string valueText;
        private string description;
        public UltraGridColumn Column { get; private set; }
        public object Value { get; private set; }
        public RowsCollection Rows { get; private set; }
        /// <summary>The text the row shows: "caption: value (n items)" until a caller sets its own.</summary>
        public override string Description
        {
            get { return description ?? string.Format("{0}: {1} ({2} {3})", Column.Header.Caption, valueText, RowList.Count, RowList.Count == 1 ? "item" : "items"); }
            set { description = value; }
        }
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
            foreach (UltraGridRow row in DataRows) if (!row.IsFilteredOut) list.Add(row);
            return list.ToArray();
        }
        public int FilteredInRowCount { get { return GetFilteredInNonGroupByRows().Length; } }
        /// <summary>Collapses every row (with the rows below it when asked).</summary>
        public void CollapseAll(bool recursive)
        {
            foreach (UltraGridRow row in this)
            {
                row.Expanded = false;
                UltraGridGroupByRow group = row as UltraGridGroupByRow;
                if (recursive && group != null) group.Rows.CollapseAll(true);
            }
        }
    }

    public abstract partial class UltraGridBase
    {
        private readonly Dictionary<string, UltraGridGroupByRow> groups = new Dictionary<string, UltraGridGroupByRow>();
        private readonly Dictionary<System.Data.DataRow, UltraGridRow> childRows = new Dictionary<System.Data.DataRow, UltraGridRow>();
        private readonly List<System.Data.DataTable> watchedTables = new List<System.Data.DataTable>();
        private int groupsVersion = -1;
        private List<UltraGridRow> keptGroups;

        /// <summary>
        /// Counts the changes of what the group-by rows and the rows' child bands are built from: the
        /// bound data (any table of its data set), the sort, the filters and the grouped column. What was
        /// built at another count is built again when it is next read.
        /// </summary>
        internal int DataVersion { get; private set; }
        internal void DataChanged() { DataVersion++; }

        /// <summary>Counts each change of the bound table's (or table view's) data set, of the table alone where it has none, as a change of the grid's data.</summary>
        private void WatchTables(object source)
        {
            foreach (System.Data.DataTable t in watchedTables) { t.RowChanged -= TableChanged; t.RowDeleted -= TableChanged; t.TableCleared -= TableCleared; }
            watchedTables.Clear();
            System.Data.DataView view = source as System.Data.DataView;
            System.Data.DataTable table = view != null ? view.Table : source as System.Data.DataTable;
            System.Data.DataSet set = source as System.Data.DataSet ?? (table != null ? table.DataSet : null);
            if (set != null) foreach (System.Data.DataTable t in set.Tables) watchedTables.Add(t);
            else if (table != null) watchedTables.Add(table);
            foreach (System.Data.DataTable t in watchedTables) { t.RowChanged += TableChanged; t.RowDeleted += TableChanged; t.TableCleared += TableCleared; }
            DataChanged();
        }
        private void TableChanged(object sender, System.Data.DataRowChangeEventArgs e) { DataChanged(); }
        private void TableCleared(object sender, System.Data.DataTableClearEventArgs e) { DataChanged(); }

        /// <summary>The row of a child band for a child data row (the same row each time it is asked for).</summary>
        internal UltraGridRow ChildRowFor(UltraGridRow parent, UltraGridBand band, System.Data.DataRow data, int position)
        {
            UltraGridRow row;
            if (!childRows.TryGetValue(data, out row) || row.ParentRow != parent) childRows[data] = row = new UltraGridRow(parent, band, data);
            row.Position = position;
            return row;
        }

        /// <summary>The column the first band is grouped by: its first sorted column marked group-by (null: none).</summary>
        internal UltraGridColumn GroupByColumn
        {
            get
            {
                foreach (UltraGridColumn c in DisplayLayout.Bands[0].SortedColumns) if (c.IsGroupByColumn && c.GridColumn.DataGridView == View) return c;
                return null;
            }
        }

        /// <summary>
        /// The group-by rows over the data rows, one per value of the grouped column (as its GroupByMode
        /// takes it), in the order the rows are shown; each data row stands under its group. Null while
        /// the grid is not grouped.
        /// </summary>
        internal List<UltraGridRow> GroupRows(List<UltraGridRow> data)
        {
            UltraGridColumn column = GroupByColumn;
            groupsVersion = DataVersion;
            if (column == null) { foreach (UltraGridRow row in data) if (row.ParentRow is UltraGridGroupByRow) row.ParentRow = null; return keptGroups = null; }
            List<UltraGridRow> result = new List<UltraGridRow>();
            foreach (UltraGridRow row in data)
            {
                UltraGridGroupByRow group = GroupOf(column, row);
                if (!result.Contains(group)) { group.RowList.Clear(); group.Position = result.Count; result.Add(group); }
                group.RowList.Add(row);
                row.ParentRow = group;
            }
            foreach (UltraGridGroupByRow group in result) group.IsFilteredOut = group.RowList.TrueForAll(r => r.IsFilteredOut);
            return keptGroups = result;
        }

        /// <summary>The group-by rows over the grid's data rows as last built; built again when the grid's data changed since (null while not grouped).</summary>
        internal List<UltraGridRow> KeptGroups { get { if (groupsVersion != DataVersion) GroupRows(Rows.DataRows); return keptGroups; } }

        /// <summary>The group-by row of the row's value in the grouped column (the same row for the same value).</summary>
        private UltraGridGroupByRow GroupOf(UltraGridColumn column, UltraGridRow row)
        {
            object value = row.Cells[column].Value;
            if (value is DateTime)
            {
                DateTime d = (DateTime)value;
                if (column.GroupByMode == GroupByMode.Date) value = d.Date;
                else if (column.GroupByMode == GroupByMode.Month) value = new DateTime(d.Year, d.Month, 1);
                else if (column.GroupByMode == GroupByMode.Quarter) value = new DateTime(d.Year, (d.Month - 1) / 3 * 3 + 1, 1);
            }
            string text = value == null || value == DBNull.Value ? string.Empty
                : value is DateTime && column.GroupByMode != GroupByMode.Default ? ((DateTime)value).ToString("d") : Convert.ToString(value);
            string key = column.Key + "\n" + column.GroupByMode + "\n" + text;
            UltraGridGroupByRow group;
            if (!groups.TryGetValue(key, out group)) groups[key] = group = new UltraGridGroupByRow(this, column, value, text);
            return group;
        }

        /// <summary>The group-by row whose first shown row is the view's row of the index (null: the row continues a group, or the grid is not grouped); reads the kept groups, built again where the data changed.</summary>
        internal UltraGridGroupByRow GroupStartingAt(int index)
        {
            if (KeptGroups == null) return null;
            UltraGridColumn column = GroupByColumn;
            UltraGridGroupByRow group = GroupOf(column, RowFor(View.Rows[index]));
            for (int i = index - 1; i >= 0; i--)
                if (View.Rows[i].Visible) return GroupOf(column, RowFor(View.Rows[i])) == group ? null : group;
            return group;
        }

        private bool groupHeadersShown;
        /// <summary>Grouped, the view shows its row headers (where the group-by rows are drawn); no longer grouped, it hides them again.</summary>
        internal void ShowGroupHeaders()
        {
            bool grouped = GroupByColumn != null;
            DataChanged();
            if (grouped) View.RowHeadersVisible = true;
            else if (groupHeadersShown) View.RowHeadersVisible = false;
            groupHeadersShown = grouped;
            View.Invalidate();
        }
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
