// Stand-in for the Infragistics.Win.UltraWinGrid assembly: written from this project's callers, runs
// on plain Windows Forms under Mono.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinGrid
{
    public enum ColumnStyle { Default, Edit, Date, DateTime, DateWithSpin, CheckBox, DropDown, DropDownList, DropDownValidate, DropDownButton, WrapText, Button, Link, URL, CheckBoxWithText, TextArea, TextWithHyperLinks }
    public enum Activation { AllowEdit, ActivateOnly, NoEdit, Disabled }
    public enum AutoFitStyle { None, ResizeAllColumns, ExtendLastColumn }
    public enum ScrollStyle { Deferred, Immediate }
    public enum ScrollBounds { ScrollToLastItem, ScrollToFill }
    public enum AllowColMoving { Default, NotAllowed, WithinBand, WithinGroup }
    public enum ColumnAutoSizeMode { Default, None, VisibleRows, SiblingRowsOnly, AllRowsInBand }
    public enum PerformAutoSizeType { None, VisibleRows, AllRowsInBand }
    public enum CellDisplayStyle { Default, FullEditing, FullEditorDisplay, PlainText, FormattedText, FullEditor = FullEditorDisplay }
    public enum CellClickAction { Default, Edit, EditAndSelectText, RowSelect, CellSelect }
    public enum HeaderClickAction { Default, Select, SortSingle, SortMulti, ExternalSortSingle, ExternalSortMulti }
    public enum RowSizing { Default, Fixed, Free, Sychronized, AutoFixed, AutoFree }
    public enum TabNavigation { NextCell, NextControl, NextControlOnLastCell }

    /// <summary>Whether the grid fills its empty space with empty rows.</summary>
    public class EmptyRowSettings { public bool ShowEmptyRows { get; set; } public EmptyRowStyle Style { get; set; } }
    public enum EmptyRowStyle { AlignWithDataRows, PrefixWithEmptyCell, HideRowSelector, ExtendFirstCell }
    public enum TipStyle { Default, Show, Hide }
    public enum ShowExpansionIndicator { Default, Always, Never, CheckOnDisplay, CheckOnExpand }
    public enum GridRowType { DataRow, GroupByRow }
    public enum SortIndicator { None, Ascending, Descending, Disabled }

    /// <summary>The header of a column.</summary>
    public abstract class HeaderBase
    {
        public abstract UltraGridColumn Column { get; }
        public object Tag { get; set; }
        public string Caption { get { return Column.GridColumn.HeaderText; } set { Column.GridColumn.HeaderText = value; } }
        public Appearance Appearance { get; } = new Appearance();
    }

    public partial class ColumnHeader : HeaderBase
    {
        private readonly UltraGridColumn column;
        internal ColumnHeader(UltraGridColumn column) { this.column = column; }
        public override UltraGridColumn Column { get { return column; } }
        public string ToolTipText { get { return Column.GridColumn.ToolTipText; } set { Column.GridColumn.ToolTipText = value; } }
        public int VisiblePosition { get { return Column.GridColumn.DisplayIndex; } set { Column.GridColumn.DisplayIndex = value; } }
    }

    /// <summary>A column of the grid: a field of the data source's rows.</summary>
    public partial class UltraGridColumn : KeyedSubObjectBase
    {
        internal UltraGridColumn(DataGridViewColumn column, UltraGridBand band)
        {
            GridColumn = column; Band = band;
            Key = string.IsNullOrEmpty(column.DataPropertyName) ? column.Name : column.DataPropertyName;
            Header = new ColumnHeader(this);
        }
        /// <summary>A column the designer lays out before the grid has data; it takes the data source's field of that key when the grid binds.</summary>
        public UltraGridColumn(string key) : this(new DataGridViewTextBoxColumn { Name = key, DataPropertyName = key, HeaderText = key }, null) { }
        /// <summary>A designer column; a position of 0 or more makes it unbound (no field of the source: the callers fill it).</summary>
        public UltraGridColumn(string key, int position) : this(key) { Unbound = position >= 0; }
        public UltraGridColumn(string key, int position, object valueList, int sortPosition, SortIndicator sortIndicator, bool groupBy) : this(key, position) { SortIndicator = sortIndicator; }
        internal bool Unbound { get; private set; }
        internal DataGridViewColumn GridColumn { get; private set; }
        public UltraGridBand Band { get; internal set; }
        public SortIndicator SortIndicator { get; set; }
        public bool IsGroupByColumn { get; internal set; }

        /// <summary>Moves the designer's settings of this column onto the column the grid made for its field.</summary>
        internal void Rebind(DataGridViewColumn column)
        {
            DataGridViewColumn own = GridColumn;
            column.Visible = own.Visible; column.Width = own.Width; column.MinimumWidth = own.MinimumWidth;
            column.HeaderText = own.HeaderText; column.ToolTipText = own.ToolTipText; column.ReadOnly = own.ReadOnly;
            column.DefaultCellStyle = own.DefaultCellStyle;
            int position = own.DisplayIndex;
            GridColumn = column;
            if (position >= 0 && column.DataGridView != null) column.DisplayIndex = Math.Min(position, column.DataGridView.Columns.Count - 1);
        }
        public Type DataType { get { return GridColumn.ValueType ?? typeof(string); } set { GridColumn.ValueType = value; } }
        /// <summary>The look of the column's cell buttons and whether they offer ink input (kept, not drawn).</summary>
        public Appearance CellButtonAppearance { get; set; } = new Appearance();
        public ShowInkButton ShowInkButton { get; set; }
        /// <summary>Whether rows can be grouped by the column (the flat grid does not group by dragging).</summary>
        public DefaultableBoolean AllowGroupBy { get; set; }
        public ColumnAutoSizeMode AutoSizeMode { get; set; }
        /// <summary>How typing in the column's cells completes from its value list.</summary>
        public AutoCompleteMode AutoCompleteMode { get; set; }
        public int MinWidth { get { return GridColumn.MinimumWidth; } set { GridColumn.MinimumWidth = Math.Max(2, value); } }
        public int MaxWidth { get { return maxWidth; } set { maxWidth = value; if (value > 0 && Width > value) Width = value; } }
        private int maxWidth;
        public DefaultableBoolean CellMultiLine
        {
            get { return GridColumn.DefaultCellStyle.WrapMode == DataGridViewTriState.True ? DefaultableBoolean.True : DefaultableBoolean.Default; }
            set
            {
                GridColumn.DefaultCellStyle.WrapMode = value == DefaultableBoolean.True ? DataGridViewTriState.True : DataGridViewTriState.NotSet;
                // Rows sized to their content are sized again for the wrapped (or no longer wrapped) text.
                DataGridView view = GridColumn.DataGridView;
                if (view != null && view.AutoSizeRowsMode != DataGridViewAutoSizeRowsMode.None) view.AutoResizeRows(view.AutoSizeRowsMode);
            }
        }
        public CellDisplayStyle CellDisplayStyle { get; set; }
        /// <summary>Sizes the column to its header and the cells of the shown (or all) rows, up to MaxWidth.</summary>
        public void PerformAutoResize(PerformAutoSizeType type) { PerformAutoResize(type, true); }
        public void PerformAutoResize(PerformAutoSizeType type, bool includeHeader)
        {
            if (type == PerformAutoSizeType.None) return;
            // Mono's DataGridViewColumn.GetPreferredWidth answers the minimum width whatever the cells hold,
            // so the header's and the cells' own preferred widths are measured here.
            DataGridView view = GridColumn.DataGridView;
            int width = includeHeader ? GridColumn.HeaderCell.PreferredSize.Width : 0;
            if (view != null)
                foreach (DataGridViewRow row in view.Rows)
                    if (!row.IsNewRow && (row.Visible || type != PerformAutoSizeType.VisibleRows))
                        width = Math.Max(width, row.Cells[GridColumn.Index].PreferredSize.Width);
            Width = maxWidth > 0 ? Math.Min(width, maxWidth) : width;
        }
        public ColumnHeader Header { get; private set; }
        public int Index { get { return GridColumn.Index; } }
        public bool Hidden { get { return !GridColumn.Visible; } set { GridColumn.Visible = !value; } }
        /// <summary>The column's width; a width under its minimum width gives the minimum, as the grid does.</summary>
        public int Width { get { return GridColumn.Width; } set { GridColumn.Width = Math.Max(value, GridColumn.MinimumWidth); } }
        public string Format { get { return GridColumn.DefaultCellStyle.Format; } set { GridColumn.DefaultCellStyle.Format = value; } }
        public Activation CellActivation { get { return GridColumn.ReadOnly ? Activation.NoEdit : Activation.AllowEdit; } set { GridColumn.ReadOnly = value != Activation.AllowEdit; } }
        public ColumnStyle Style { get; set; }
        public Appearance CellAppearance { get; set; } = new Appearance();
    }

    public class ColumnsCollection : KeyedList<UltraGridColumn>
    {
        private readonly UltraGridBand band;
        internal ColumnsCollection(UltraGridBand band) : base(c => c.Key) { this.band = band; }
        /// <summary>Adds an unbound column that the callers fill.</summary>
        public UltraGridColumn Add(string key, string caption)
        {
            DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn { Name = key, HeaderText = caption };
            if (band.Layout != null) band.Layout.Grid.View.Columns.Add(c);
            UltraGridColumn column = new UltraGridColumn(c, band);
            Add(column);
            return column;
        }
        public UltraGridColumn Add(string key) { return Add(key, key); }
        /// <summary>The designer's columns of the band.</summary>
        public void AddRange(object[] columns) { foreach (UltraGridColumn c in columns) { c.Band = band; Add(c); } }
    }

    public partial class UltraGridBand : KeyedSubObjectBase
    {
        internal UltraGridBand(UltraGridLayout layout, int index) { Layout = layout; Index = index; Key = "Band " + index; Columns = new ColumnsCollection(this); SortedColumns = new SortedColumnsCollection(this); }
        /// <summary>A band the designer lays out; parentIndex is the index of the band it is the child of (-1: the top band).</summary>
        public UltraGridBand(string key, int parentIndex) : this((UltraGridLayout)null, 0) { Key = key; ParentIndex = parentIndex; }
        internal int ParentIndex { get; private set; } = -1;
        public UltraGridLayout Layout { get; internal set; }
        public int Index { get; internal set; }
        public SortedColumnsCollection SortedColumns { get; private set; }
        public SummarySettingsCollection Summaries { get; } = new SummarySettingsCollection();
        public ColumnsCollection Columns { get; private set; }
        /// <summary>Whether the band is hidden; the flat grid shows the top band's rows only, so a child band is never shown.</summary>
        public bool Hidden { get; set; }
        /// <summary>Whether the band shows its column headers; a child band's (never shown) leaves the grid's headers.</summary>
        public bool ColHeadersVisible { get { return Index > 0 ? colHeadersVisible : Layout.Grid.View.ColumnHeadersVisible; } set { if (Index > 0) colHeadersVisible = value; else Layout.Grid.View.ColumnHeadersVisible = value; } }
        private bool colHeadersVisible = true;
        private int colHeaderLines = 1;
        /// <summary>The text lines the column headers are high.</summary>
        public int ColHeaderLines
        {
            get { return colHeaderLines; }
            set
            {
                colHeaderLines = Math.Max(1, value);
                DataGridView view = Layout.Grid.View;
                view.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                view.ColumnHeadersHeight = colHeaderLines * view.Font.Height + 8;
            }
        }
        /// <summary>The band's rows of the given type, in the order shown: its data rows, or its group-by rows.</summary>
        public IEnumerable<UltraGridRow> GetRowEnumerator(GridRowType type)
        {
            foreach (UltraGridRow row in type == GridRowType.DataRow ? Layout.Grid.Rows.DataRows : Layout.Grid.Rows.GroupByRows) yield return row;
        }
        public UltraGridOverride Override { get; } = new UltraGridOverride();
    }

    public class BandsCollection : KeyedList<UltraGridBand>
    {
        internal BandsCollection() : base(b => b.Key) { }
    }

    /// <summary>The bands the designer wrote; the top one takes the place of the grid's first band.</summary>
    public class BandsSerializer
    {
        private readonly UltraGridLayout layout;
        internal BandsSerializer(UltraGridLayout layout) { this.layout = layout; }
        public void Add(UltraGridBand band)
        {
            band.Layout = layout;
            if (band.ParentIndex < 0 && layout.Bands.Count > 0) { layout.Bands.RemoveAt(0); layout.Bands.Insert(0, band); band.Index = 0; }
            else { band.Index = layout.Bands.Count; layout.Bands.Add(band); }
        }
    }

    /// <summary>The columns a band is sorted by, first to last; the grid's view sorts by the first.</summary>
    public class SortedColumnsCollection : List<UltraGridColumn>
    {
        private readonly UltraGridBand band;
        internal SortedColumnsCollection(UltraGridBand band) { this.band = band; }
        public UltraGridColumn Add(string key) { return Add(key, false); }
        public UltraGridColumn Add(string key, bool descending) { return Add(key, descending, false); }
        public UltraGridColumn Add(string key, bool descending, bool groupBy) { return Add(band.Columns[key], descending, groupBy); }
        public UltraGridColumn Add(UltraGridColumn column, bool descending) { return Add(column, descending, false); }
        public UltraGridColumn Add(UltraGridColumn column, bool descending, bool groupBy)
        {
            if (column == null) return null;
            column.SortIndicator = descending ? SortIndicator.Descending : SortIndicator.Ascending;
            column.IsGroupByColumn = groupBy;
            Remove(column); base.Add(column);
            RefreshSort(false);
            if (band.Layout != null) band.Layout.Grid.ShowGroupHeaders();
            return column;
        }
        public new void Clear()
        {
            foreach (UltraGridColumn c in this) { c.SortIndicator = SortIndicator.None; c.IsGroupByColumn = false; }
            base.Clear();
            if (band.Layout != null) band.Layout.Grid.ShowGroupHeaders();
        }
        /// <summary>The sorted columns as objects, first to last.</summary>
        public object[] All { get { return ToArray(); } }
        internal void AddWithoutSort(UltraGridColumn column) { Remove(column); base.Add(column); }
        /// <summary>Sorts the shown rows by the first sorted column (the view sorts by one column).</summary>
        public void RefreshSort(bool regroup)
        {
            DataGridView view = band.Layout != null && band.Index == 0 ? band.Layout.Grid.View : null;
            if (Count == 0 || view == null || this[0].GridColumn.DataGridView != view || view.Rows.Count == 0) return;
            if (view.DataSource != null && !(view.DataSource is System.ComponentModel.IBindingList) && !(view.DataSource is System.ComponentModel.IListSource)) return;
            // The view ends a cell's edit to sort; the real grid keeps it: the cell is edited again in its row's new place, its text's selection kept.
            DataGridViewCell edited = view.IsCurrentCellInEditMode ? view.CurrentCell : null;
            object item = edited != null ? UltraGridBase.ItemOf(edited.OwningRow) : null;
            TextBox box = view.EditingControl as TextBox;
            int start = box != null ? box.SelectionStart : 0, length = box != null ? box.SelectionLength : 0;
            view.Sort(this[0].GridColumn, this[0].SortIndicator == SortIndicator.Descending ? ListSortDirection.Descending : ListSortDirection.Ascending);
            if (edited == null || view.IsCurrentCellInEditMode) return;
            foreach (DataGridViewRow row in view.Rows)
            {
                if (item != null ? UltraGridBase.ItemOf(row) != item : row != edited.OwningRow) continue;
                view.CurrentCell = row.Cells[edited.ColumnIndex];
                view.BeginEdit(false);
                box = view.EditingControl as TextBox;
                if (box != null) box.Select(start, length);
                return;
            }
        }
    }

    public partial class UltraGridOverride
    {
        internal DataGridView View;
        public AllowColMoving AllowColMoving
        {
            get { return View != null && !View.AllowUserToOrderColumns ? AllowColMoving.NotAllowed : AllowColMoving.Default; }
            set { if (View != null) View.AllowUserToOrderColumns = value != AllowColMoving.NotAllowed; }
        }
        public DefaultableBoolean AllowUpdate { get; set; }
        /// <summary>Whether the grid deletes the selected rows on the Delete key itself (False: the key is left to the grid's KeyDown handlers).</summary>
        public DefaultableBoolean AllowDelete
        {
            get { return allowDelete; }
            set { allowDelete = value; if (View != null) View.AllowUserToDeleteRows = value != DefaultableBoolean.False; }
        }
        private DefaultableBoolean allowDelete;
        /// <summary>What a click on a cell does: edit it, or select the row or the cell.</summary>
        public CellClickAction CellClickAction
        {
            get { return cellClick; }
            set
            {
                cellClick = value;
                if (View == null) return;
                View.SelectionMode = value == CellClickAction.CellSelect || value == CellClickAction.Edit || value == CellClickAction.EditAndSelectText ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect;
                View.EditMode = value == CellClickAction.Edit || value == CellClickAction.EditAndSelectText ? DataGridViewEditMode.EditOnEnter : DataGridViewEditMode.EditOnKeystrokeOrF2;
            }
        }
        private CellClickAction cellClick;
        /// <summary>Whether a header click sorts by its column.</summary>
        public HeaderClickAction HeaderClickAction { get { return headerClick; } set { headerClick = value; Apply(); } }
        private HeaderClickAction headerClick;
        public RowSizing RowSizing
        {
            get { return rowSizing; }
            set { rowSizing = value; if (View != null) View.AutoSizeRowsMode = value == RowSizing.AutoFree || value == RowSizing.AutoFixed ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None; }
        }
        private RowSizing rowSizing;
        public DefaultableBoolean RowSelectors { get { return View != null && View.RowHeadersVisible ? DefaultableBoolean.True : DefaultableBoolean.False; } set { if (View != null) View.RowHeadersVisible = value == DefaultableBoolean.True; } }
        public TipStyle TipStyleCell { get { return View != null && !View.ShowCellToolTips ? TipStyle.Hide : TipStyle.Show; } set { if (View != null) View.ShowCellToolTips = value != TipStyle.Hide; } }
        /// <summary>Whether headers show their tool tips; the view shows a header's tip as it does a cell's.</summary>
        public TipStyle TipStyleHeader { get; set; }
        public ShowExpansionIndicator ExpansionIndicator { get; set; }
        public CellDisplayStyle CellDisplayStyle { get; set; }
        public Appearance CellAppearance { get; set; } = new Appearance();
        public Appearance HotTrackRowAppearance { get; } = new Appearance();

        /// <summary>Puts the settings that act on columns onto the grid's columns.</summary>
        internal void Apply()
        {
            if (View == null) return;
            foreach (DataGridViewColumn c in View.Columns)
                c.SortMode = headerClick == HeaderClickAction.Select ? DataGridViewColumnSortMode.NotSortable : DataGridViewColumnSortMode.Automatic;
            if (!CellAppearance.BackColor.IsEmpty) View.DefaultCellStyle.BackColor = CellAppearance.BackColor;
            if (!CellAppearance.ForeColor.IsEmpty) View.DefaultCellStyle.ForeColor = CellAppearance.ForeColor;
        }
        public Appearance RowAppearance { get; set; } = new Appearance();
        public Appearance HeaderAppearance { get; set; } = new Appearance();
        public Appearance ActiveRowAppearance { get; set; } = new Appearance();
        public Appearance SelectedRowAppearance { get; } = new Appearance();
    }

    /// <summary>The layout of the grid: its bands and columns and shared settings.</summary>
    public partial class UltraGridLayout
    {
        internal UltraGridLayout(UltraGridBase grid) { Grid = grid; Override.View = grid.View; }
        public UltraGridBase Grid { get; private set; }
        /// <summary>The elements the grid shows now: its headers, rows and cells.</summary>
        public UltraGridUIElement UIElement { get { return Grid.BuildElements(); } }
        public BandsCollection Bands { get; } = new BandsCollection();
        public BandsSerializer BandsSerializer { get { return new BandsSerializer(this); } }
        public UltraGridOverride Override { get; } = new UltraGridOverride();
        public Appearance Appearance { get; set; } = new Appearance();
        public AutoFitStyle AutoFitStyle
        {
            get { return Grid.View.AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.Fill ? AutoFitStyle.ResizeAllColumns : AutoFitStyle.None; }
            set { Grid.View.AutoSizeColumnsMode = value == AutoFitStyle.None ? DataGridViewAutoSizeColumnsMode.None : DataGridViewAutoSizeColumnsMode.Fill; }
        }
        public ScrollStyle ScrollStyle { get; set; }
        public TabNavigation TabNavigation { get { return Grid.View.StandardTab ? TabNavigation.NextControl : TabNavigation.NextCell; } set { Grid.View.StandardTab = value == TabNavigation.NextControl; } }
        public EmptyRowSettings EmptyRowSettings { get; } = new EmptyRowSettings();
        public ScrollBounds ScrollBounds { get; set; }
        public int MaxColScrollRegions { get; set; }
        public int MaxRowScrollRegions { get; set; }
    }

    /// <summary>A cell: one field of one row.</summary>
    public partial class UltraGridCell
    {
        internal UltraGridCell(UltraGridRow row, UltraGridColumn column) { Row = row; Column = column; }
        public UltraGridRow Row { get; private set; }
        public UltraGridColumn Column { get; private set; }
        internal DataGridViewCell GridCell { get { return Row.GridRow.Cells[Column.Index]; } }
        /// <summary>The cell's value; a child band's row keeps it in its data row.</summary>
        public object Value
        {
            get { return Row.GridRow != null ? GridCell.Value : Row.DataRow != null && Row.DataRow.Table.Columns.Contains(Column.Key) ? Row.DataRow[Column.Key] : null; }
            set { if (Row.GridRow != null) { Row.Grid.SettingValue = true; try { GridCell.Value = value; } finally { Row.Grid.SettingValue = false; } } else if (Row.DataRow != null) Row.DataRow[Column.Key] = value; }
        }
        /// <summary>The cell's shown text; a child band's row formats its value by the column's format.</summary>
        public string Text
        {
            get
            {
                if (Row.GridRow != null) return Convert.ToString(GridCell.FormattedValue);
                IFormattable value = Value as IFormattable;
                return value != null && !string.IsNullOrEmpty(Column.Format) ? value.ToString(Column.Format, null) : Convert.ToString(Value);
            }
        }
        public string ToolTipText { get { return GridCell.ToolTipText; } set { GridCell.ToolTipText = value; } }
        public bool Hidden { get; set; }
        public Appearance Appearance { get; } = new Appearance();
        public ColumnStyle Style { get; set; }
        public void Activate() { if (Row.GridRow != null) Row.Grid.View.CurrentCell = GridCell; }
        public bool Selected { get { return GridCell.Selected; } set { GridCell.Selected = value; } }
        /// <summary>Whether the cell is the grid's current cell; false takes the current cell away.</summary>
        public bool Activated
        {
            get { return Row.Grid.View.CurrentCell == GridCell; }
            set { if (value) Activate(); else if (Activated) { Row.Grid.View.CurrentCell = null; Row.Grid.RowWithoutCell = Row; } }
        }
    }

    public class CellsCollection : KeyedList<UltraGridCell>
    {
        internal CellsCollection() : base(c => c.Column.Key) { }
        public UltraGridCell this[UltraGridColumn column] { get { return this[column.Key]; } }
    }

    /// <summary>A row of the grid: one item of the data source.</summary>
    public partial class UltraGridRow
    {
        private CellsCollection cells;
        internal UltraGridRow(UltraGridBase grid, DataGridViewRow row) { Grid = grid; GridRow = row; }
        internal UltraGridRow(UltraGridBase grid) { Grid = grid; }
        /// <summary>A row of a child band: a child row of its parent's data row in the band's relation.</summary>
        internal UltraGridRow(UltraGridRow parent, UltraGridBand band, System.Data.DataRow dataRow) { Grid = parent.Grid; ParentRow = parent; ownBand = band; DataRow = dataRow; }
        public UltraGridBase Grid { get; private set; }
        internal DataGridViewRow GridRow { get; set; }
        internal System.Data.DataRow DataRow { get; private set; }
        private readonly UltraGridBand ownBand;
        private bool hidden, selected;
        /// <summary>The row's position: in the view for a shown row, else in its rows collection.</summary>
        public int Index { get { return GridRow != null ? GridRow.Index : Position; } }
        internal int Position { get; set; }
        public int VisibleIndex { get { return Index; } }
        public object ListObject { get { return GridRow != null ? GridRow.DataBoundItem : DataRow; } }
        /// <summary>The row's position in its data table, whatever order the view shows.</summary>
        public int ListIndex { get { var row = ListObject is System.Data.DataRowView view ? view.Row : DataRow; return row != null ? row.Table.Rows.IndexOf(row) : Index; } }
        public UltraGridBand Band { get { return ownBand ?? Grid.DisplayLayout.Bands[0]; } }
        public bool Hidden { get { return GridRow != null ? !GridRow.Visible : hidden; } set { if (GridRow != null) GridRow.Visible = !value; else hidden = value; } }
        /// <summary>Whether the row is selected; a row the view no longer holds (it made new rows when it sorted) keeps its own flag.</summary>
        public bool Selected
        {
            get { return GridRow != null && GridRow.DataGridView != null ? GridRow.Selected : selected; }
            set { if (GridRow != null && GridRow.DataGridView != null) GridRow.Selected = value; else selected = value; }
        }
        public bool IsDataRow { get { return GridRow != null ? !GridRow.IsNewRow : DataRow != null; } }
        public Appearance Appearance { get; } = new Appearance();
        public Appearance CellAppearance { get; } = new Appearance();
        public object Tag { get; set; }
        public CellsCollection Cells
        {
            get
            {
                if (cells == null)
                {
                    cells = new CellsCollection();
                    foreach (UltraGridColumn column in Band.Columns) cells.Add(new UltraGridCell(this, column));
                }
                return cells;
            }
        }
        public void Activate() { Grid.ActiveRow = this; }
        public void Delete() { if (GridRow != null) Grid.View.Rows.Remove(GridRow); else if (DataRow != null) DataRow.Delete(); }
    }

    /// <summary>The grid's rows, in the order the grid shows them.</summary>
    public partial class RowsCollection : IEnumerable<UltraGridRow>
    {
        private readonly UltraGridBase grid;
        private readonly List<UltraGridRow> fixedRows;
        internal RowsCollection(UltraGridBase grid) { this.grid = grid; }
        /// <summary>A fixed set of rows (a group's or a child band's).</summary>
        internal RowsCollection(UltraGridBase grid, List<UltraGridRow> rows) { this.grid = grid; fixedRows = rows; }
        public int Count { get { return All.Count; } }
        public UltraGridRow this[int index] { get { return All[index]; } }
        public int IndexOf(UltraGridRow row) { return All.IndexOf(row); }
        /// <summary>The rows of the collection: the grid's group-by rows while its first band is grouped, else its data rows.</summary>
        private List<UltraGridRow> All { get { return fixedRows ?? grid.KeptGroups ?? DataRows; } }
        /// <summary>The data rows, in the order shown (a group's or a child band's: its own).</summary>
        internal List<UltraGridRow> DataRows
        {
            get
            {
                if (fixedRows != null) return fixedRows;
                List<UltraGridRow> list = new List<UltraGridRow>();
                foreach (DataGridViewRow row in grid.View.Rows)
                    if (!row.IsNewRow) list.Add(grid.RowFor(row));
                return list;
            }
        }
        /// <summary>The group-by rows (none while the grid is not grouped).</summary>
        internal List<UltraGridRow> GroupByRows { get { return fixedRows != null ? new List<UltraGridRow>() : grid.KeptGroups ?? new List<UltraGridRow>(); } }
        public IEnumerator<UltraGridRow> GetEnumerator() { return All.GetEnumerator(); }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class SelectedRowsCollection : List<UltraGridRow> { }

    /// <summary>The selected cells; Clear unselects them in the grid.</summary>
    public class SelectedCellsCollection : List<UltraGridCell>
    {
        private readonly UltraGridBase grid;
        internal SelectedCellsCollection(UltraGridBase grid) { this.grid = grid; }
        public new void Clear() { base.Clear(); grid.View.ClearSelection(); }
    }
    public class Selected
    {
        internal Selected(UltraGridBase grid) { this.grid = grid; }
        private readonly UltraGridBase grid;
        public SelectedCellsCollection Cells
        {
            get
            {
                SelectedCellsCollection cells = new SelectedCellsCollection(grid);
                foreach (DataGridViewCell cell in grid.View.SelectedCells) cells.Add(grid.RowFor(cell.OwningRow).Cells[cell.ColumnIndex]);
                return cells;
            }
        }
        public SelectedRowsCollection Rows
        {
            get
            {
                SelectedRowsCollection rows = new SelectedRowsCollection();
                foreach (DataGridViewRow row in grid.View.SelectedRows) rows.Add(grid.RowFor(row));
                rows.Sort((a, b) => a.Index.CompareTo(b.Index));
                return rows;
            }
        }
    }

    public class InitializeLayoutEventArgs : EventArgs
    {
        public InitializeLayoutEventArgs(UltraGridLayout layout) { Layout = layout; }
        public UltraGridLayout Layout { get; private set; }
    }
    public class InitializeRowEventArgs : EventArgs
    {
        public InitializeRowEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; private set; }
        public bool ReInitialize { get { return false; } }
    }
    public class CellEventArgs : EventArgs
    {
        public CellEventArgs(UltraGridCell cell) { Cell = cell; }
        public UltraGridCell Cell { get; private set; }
    }
    public class DoubleClickRowEventArgs : EventArgs
    {
        public DoubleClickRowEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; private set; }
    }
    public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);
    public delegate void InitializeRowEventHandler(object sender, InitializeRowEventArgs e);
    public delegate void CellEventHandler(object sender, CellEventArgs e);
    public delegate void DoubleClickRowEventHandler(object sender, DoubleClickRowEventArgs e);

    /// <summary>
    /// The grid part of the grid and the combo: a DataGridView that shows the rows and fields of its
    /// data source, one band, and reports the active row and cell.
    /// </summary>
    public abstract partial class UltraGridBase : UltraControlBase
    {
        private readonly Dictionary<DataGridViewRow, UltraGridRow> rows = new Dictionary<DataGridViewRow, UltraGridRow>();

        protected UltraGridBase()
        {
            View = new GridView
            {
                Dock = DockStyle.Fill, AllowUserToAddRows = false, RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoGenerateColumns = true
            };
            View.DataBindingComplete += (s, e) => OnBound();
            View.CurrentCellChanged += (s, e) => { if (View.CurrentRow != null && !rebinding) AfterRowActivate?.Invoke(this, EventArgs.Empty); };
            View.CellFormatting += ShowValueListText;
            View.CellFormatting += ShowCellColours;
            // Mono's image cell converts an empty (DBNull) value to an Image and throws while painting: it is shown as no image.
            View.CellFormatting += (s, e) => { if (e.Value is DBNull && View.Columns[e.ColumnIndex] is DataGridViewImageColumn) { e.Value = null; e.FormattingApplied = true; } };
            View.CellPainting += PaintGroupHeader;
            View.CellPainting += PaintColumnGroups;
            View.CellPainting += PaintWrappedText;
            View.RowPostPaint += PaintGroupLine;
            View.Sorted += (s, e) => DataChanged();
            View.RowsAdded += (s, e) => DataChanged();
            View.RowsRemoved += (s, e) => DataChanged();
            View.CellValueChanged += (s, e) => { if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && !SettingValue) OnCellChange(new CellEventArgs(RowFor(View.Rows[e.RowIndex]).Cells[e.ColumnIndex])); };
            WireGridEvents();
            WireCellEvents();
            View.CellClick += (s, e) => { if (e.RowIndex >= 0 && e.ColumnIndex >= 0) ClickCell?.Invoke(this, new ClickCellEventArgs(RowFor(View.Rows[e.RowIndex]).Cells[e.ColumnIndex])); };
            View.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) DoubleClickRow?.Invoke(this, new DoubleClickRowEventArgs(RowFor(View.Rows[e.RowIndex]))); };
            View.MouseClick += (s, e) =>
            {
                Point p = e.Location; p.Offset(View.Location);
                UIElement element = BuildElements().ElementFromPoint(p);
                if (element is CheckBoxUIElement) { element.OnClick(); View.Invalidate(); }
            };
            // As the real grid, a click on it takes the keyboard focus (Mono leaves it off the view when the view is its grid's active control already, e.g. after a dialog).
            View.MouseDown += (s, e) => { if (!View.Focused) View.Focus(); OnMouseDown(new MouseEventArgs(e.Button, e.Clicks, e.X + View.Left, e.Y + View.Top, e.Delta)); };
            View.DoubleClick += (s, e) => OnDoubleClick(e);
            View.MouseDoubleClick += (s, e) => OnMouseDoubleClick(new MouseEventArgs(e.Button, e.Clicks, e.X + View.Left, e.Y + View.Top, e.Delta));
            View.KeyDown += (s, e) => OnKeyDown(e);
            View.Paint += (s, e) => PaintCheckBoxes(e.Graphics, BuildElements());
            View.MouseMove += (s, e) => { Point p = e.Location; p.Offset(View.Location); Hover(BuildElements().ElementFromPoint(p)); };
            View.MouseLeave += (s, e) => Hover(null);
            DisplayLayout = new UltraGridLayout(this);
            DisplayLayout.Bands.Add(new UltraGridBand(DisplayLayout, 0));
            Rows = new RowsCollection(this);
            Selected = new Selected(this);
        }

        internal DataGridView View { get; private set; }
        public UltraGridLayout DisplayLayout { get; private set; }
        public RowsCollection Rows { get; private set; }
        public Selected Selected { get; private set; }
        /// <summary>The table of a data set the grid shows (kept here: the view forgets its member when its source is set).</summary>
        public string DataMember { get { return dataMember; } set { dataMember = value ?? string.Empty; if (dataSource != null) DataSource = dataSource; } }
        private string dataMember = string.Empty;
        /// <summary>Lets a caller add to or change the elements of the headers, rows and cells.</summary>
        public IUIElementCreationFilter CreationFilter { get; set; }

        private object dataSource;
        public object DataSource
        {
            get { return dataSource ?? View.DataSource; }
            set
            {
                rows.Clear();
                rowsOfItems.Clear();
                groups.Clear();
                if (View.BindingContext == null) View.BindingContext = BindingContext ?? new BindingContext();
                dataSource = value;
                // A data set shows its table of the data member (its first table without one) as band 0.
                System.Data.DataSet set = value as System.Data.DataSet;
                System.Data.DataTable table = set == null || set.Tables.Count == 0 ? null : string.IsNullOrEmpty(dataMember) ? set.Tables[0] : set.Tables[dataMember];
                // The grid selects its first row while it binds; that is no user's selection, so it raises no select events.
                binding = true;
                try { View.DataSource = (object)table ?? value; }
                finally { binding = false; }
                WatchTables((object)table ?? value);
            }
        }
        private bool binding;
        /// <summary>
        /// Mono binds the view again when its handle is made and activates the row at the list's
        /// position; the real grid binds once. From the view's handle until the grid is created that
        /// binding raises no events, and a grid the code left without an active row keeps none.
        /// </summary>
        private bool rebinding, noActiveRow, created;

        protected override void OnCreateControl()
        {
            if (rebinding && noActiveRow) View.CurrentCell = null;
            rebinding = false;
            created = true;
            base.OnCreateControl();
        }
        /// <summary>Set while code sets a cell's value: as the real grid, that raises no CellChange (only a user's edit does).</summary>
        internal bool SettingValue;

        public void SetDataBinding(object dataSource, string dataMember) { this.dataMember = dataMember ?? string.Empty; DataSource = dataSource; }

        /// <summary>
        /// The row left active when its active cell was deactivated: the real grid keeps the row
        /// active without a cell, while the view's current row goes with its current cell. Any
        /// change of the view's current cell ends it.
        /// </summary>
        internal UltraGridRow RowWithoutCell;

        public UltraGridRow ActiveRow
        {
            get { return View.CurrentRow == null ? RowWithoutCell : RowFor(View.CurrentRow); }
            set
            {
                RowWithoutCell = null;
                if (value == null) { View.CurrentCell = null; return; }
                if (value.GridRow == null) return;
                int column = View.CurrentCell != null ? View.CurrentCell.ColumnIndex : FirstVisibleColumn();
                if (column >= 0) View.CurrentCell = value.GridRow.Cells[column];
            }
        }

        public event InitializeLayoutEventHandler InitializeLayout;
        public event InitializeRowEventHandler InitializeRow;
        public event EventHandler AfterRowActivate;
        public event CellEventHandler CellChange;
        public event ClickCellEventHandler ClickCell;
        public event DoubleClickRowEventHandler DoubleClickRow;

        protected virtual void OnInitializeLayout(InitializeLayoutEventArgs e) { InitializeLayout?.Invoke(this, e); }
        protected virtual void OnInitializeRow(InitializeRowEventArgs e) { InitializeRow?.Invoke(this, e); }

        internal static object ItemOf(DataGridViewRow row)
        {
            System.Data.DataRowView view = row.DataBoundItem as System.Data.DataRowView;
            return view != null ? view.Row : row.DataBoundItem;
        }

        /// <summary>
        /// The grid's row of a view row. A view row made anew for an item the grid has a row of (Mono's
        /// view makes its rows anew when it sorts a bound list) takes that row: it keeps what the code
        /// set on it (cell colours, tags), as the real grid's rows do through a sort.
        /// </summary>
        internal UltraGridRow RowFor(DataGridViewRow row)
        {
            UltraGridRow r;
            if (rows.TryGetValue(row, out r)) return r;
            object item = ItemOf(row);
            if (item == null || !rowsOfItems.TryGetValue(item, out r) || r.GridRow.DataGridView == View) r = new UltraGridRow(this, row);
            else r.GridRow = row;
            rows[row] = r;
            if (item != null) rowsOfItems[item] = r;
            return r;
        }
        private readonly Dictionary<object, UltraGridRow> rowsOfItems = new Dictionary<object, UltraGridRow>();

        private int FirstVisibleColumn()
        {
            foreach (DataGridViewColumn c in View.Columns) if (c.Visible) return c.Index;
            return -1;
        }

        /// <summary>The designer columns whose field the last binding did not give: they wait for the next.</summary>
        private readonly List<UltraGridColumn> waitingColumns = new List<UltraGridColumn>();

        /// <summary>Takes the columns the data source gave, then lets the callers lay out the grid and its rows.</summary>
        private void OnBound()
        {
            UltraGridBand band = DisplayLayout.Bands[0];
            List<UltraGridColumn> designed = new List<UltraGridColumn>(band.Columns);
            designed.AddRange(waitingColumns);
            waitingColumns.Clear();
            band.Columns.Clear();
            // A table's column shows its caption in its header, as the real grid shows it.
            System.Data.DataTable shown = View.DataSource as System.Data.DataTable ?? (View.DataSource as System.Data.DataView)?.Table;
            foreach (DataGridViewColumn column in View.Columns)
            {
                UltraGridColumn own = designed.Find(c => c.GridColumn == column)
                    ?? designed.Find(c => !View.Columns.Contains(c.GridColumn) && string.Equals(c.Key, column.DataPropertyName, StringComparison.OrdinalIgnoreCase));
                if (own == null && shown != null && shown.Columns.Contains(column.DataPropertyName)) column.HeaderText = shown.Columns[column.DataPropertyName].Caption;
                if (own == null) own = new UltraGridColumn(column, band);
                else if (own.GridColumn != column) own.Rebind(column);
                band.Columns.Add(own);
            }
            // A designer column whose field the source does not give yet (bound before its list's
            // type is known) waits for the next binding; an unbound one joins the view as a column
            // the callers fill (049's declined contracts' 'Name').
            foreach (UltraGridColumn c in designed.FindAll(c => c.GridColumn.DataGridView == null && !band.Columns.Contains(c)))
            {
                if (!c.Unbound) { waitingColumns.Add(c); continue; }
                c.GridColumn.DataPropertyName = string.Empty;
                View.Columns.Add(c.GridColumn);
                band.Columns.Add(c);
            }
            band.SortedColumns.RefreshSort(false);
            AddDataBands();
            // Mono binds the view again when its handle is made: a row of the same item keeps what the
            // code set on it (cell tags and colours), as the real grid's rows do.
            rows.Clear();
            foreach (DataGridViewRow row in View.Rows)
            {
                UltraGridRow old;
                object item = ItemOf(row);
                if (item != null && rowsOfItems.TryGetValue(item, out old)) { old.GridRow = row; rows[row] = old; }
            }
            DataChanged();
            OnInitializeLayout(new InitializeLayoutEventArgs(DisplayLayout));
            DisplayLayout.Override.Apply();
            foreach (UltraGridRow row in Rows.DataRows) OnInitializeRow(new InitializeRowEventArgs(row));
            ShowGroupHeaders();
            // Mono's view fits its Fill columns (AutoFitStyle) to its width only when it is resized;
            // the real grid fits the columns a binding gives at once.
            if (View.AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.Fill && View.Width > 1) { View.Width -= 1; View.Width += 1; }
        }

        /// <summary>The elements of the shown headers, rows and cells, in the grid's coordinates, passed through the creation filter.</summary>
        internal UltraGridUIElement BuildElements()
        {
            UltraGridUIElement root = new UltraGridUIElement(this) { Rect = View.Bounds };
            UltraGridBand band = DisplayLayout.Bands[0];
            foreach (UltraGridColumn column in band.Columns)
            {
                // A source set to null raises no binding in Mono's view: the band keeps the columns the view dropped (with their old index).
                if (!column.GridColumn.Visible || !View.ColumnHeadersVisible || !View.Columns.Contains(column.GridColumn)) continue;
                HeaderUIElement header = new HeaderUIElement(root, column.Header) { Rect = Offset(View.GetCellDisplayRectangle(column.Index, -1, false)) };
                if (header.Rect.Width == 0) continue;
                if (CreationFilter != null && CreationFilter.BeforeCreateChildElements(header)) { root.ChildElements.Add(header); continue; }
                header.ChildElements.Add(new TextUIElement(header, column.Header.Caption) { Rect = header.Rect });
                CreationFilter?.AfterCreateChildElements(header);
                root.ChildElements.Add(header);
            }
            foreach (DataGridViewRow r in View.Rows)
            {
                Rectangle rect = View.GetRowDisplayRectangle(r.Index, false);
                if (rect.Height == 0 || r.IsNewRow) continue;
                UltraGridRow row = RowFor(r);
                RowUIElement element = new RowUIElement(root, row) { Rect = Offset(rect) };
                foreach (UltraGridColumn column in band.Columns)
                    if (column.GridColumn.Visible)
                        element.ChildElements.Add(new CellUIElement(element, row.Cells[column]) { Rect = Offset(View.GetCellDisplayRectangle(column.Index, r.Index, false)) });
                AddChildLineElements(element, r);
                CreationFilter?.AfterCreateChildElements(element);
                root.ChildElements.Add(element);
            }
            foreach (Control bar in View.Controls)
                if (bar is VScrollBar && bar.Visible) root.ChildElements.Add(new RowScrollbarUIElement(root) { Rect = Offset(bar.Bounds) });
            return root;
        }

        public event UIElementEventHandler MouseEnterElement, MouseLeaveElement;
        private UIElement hovered;
        /// <summary>Reports leaving the element the mouse was over and entering the one it is over now (same = same context).</summary>
        private void Hover(UIElement element)
        {
            if (element != null && hovered != null && element.GetType() == hovered.GetType() && element.Rect == hovered.Rect) return;
            if (hovered != null) MouseLeaveElement?.Invoke(this, new UIElementEventArgs(hovered));
            hovered = element;
            if (element != null) MouseEnterElement?.Invoke(this, new UIElementEventArgs(element));
        }

        private Rectangle Offset(Rectangle r) { r.Offset(View.Location); return r; }

        private void PaintCheckBoxes(System.Drawing.Graphics g, UIElement element)
        {
            foreach (UIElement child in element.ChildElements)
            {
                CheckBoxUIElement box = child as CheckBoxUIElement;
                if (box != null)
                {
                    Rectangle r = box.Rect; r.Offset(-View.Left, -View.Top);
                    ControlPaint.DrawCheckBox(g, r, box.CheckState == CheckState.Checked ? ButtonState.Checked : ButtonState.Normal);
                }
                PaintCheckBoxes(g, child);
            }
        }
    }

    /// <summary>The grid on the form.</summary>
    public partial class UltraGrid : UltraGridBase
    {
        public UltraGrid() { Controls.Add(View); }

        /// <summary>Commits a pending cell edit to the data source.</summary>
        public void UpdateData() { View.EndEdit(); }

        public UltraGridCell ActiveCell
        {
            get { DataGridViewCell c = View.CurrentCell; return c == null ? null : RowFor(c.OwningRow).Cells[c.ColumnIndex]; }
            set { if (value != null) value.Activate(); else View.CurrentCell = null; }
        }
    }

    /// <summary>The whole grid as an element.</summary>
    public partial class UltraGridUIElement : UIElement
    {
        internal UltraGridUIElement(UltraGridBase grid) : base(null, grid) { Grid = grid; AddContext(grid); }
        public UltraGridBase Grid { get; private set; }
        /// <summary>Whether the grid's elements react to the mouse (hover effects; kept, not drawn).</summary>
        public bool Enabled { get; set; } = true;
    }
    /// <summary>A column header; stands for its header.</summary>
    public class HeaderUIElement : UIElement
    {
        internal HeaderUIElement(UIElement parent, HeaderBase header) : base(parent) { Header = header; AddContext(header); AddContext(header.Column); AddContext(header.Column != null ? header.Column.Band : null); }
        public HeaderBase Header { get; private set; }
    }
    /// <summary>A shown row; stands for its row.</summary>
    /// <summary>The grid's vertical scroll bar, while it shows.</summary>
    public class RowScrollbarUIElement : UIElement
    {
        public RowScrollbarUIElement(UIElement parent) : base(parent) { }
    }

    public class RowUIElement : UIElement
    {
        internal RowUIElement(UIElement parent, UltraGridRow row) : base(parent) { Row = row; AddContext(row); AddContext(row.Band); }
        public UltraGridRow Row { get; private set; }
    }
    /// <summary>A shown cell; stands for its cell and column.</summary>
    public class CellUIElement : UIElement
    {
        internal CellUIElement(UIElement parent, UltraGridCell cell) : base(parent) { Cell = cell; AddContext(cell); AddContext(cell.Column); }
        public UltraGridCell Cell { get; private set; }
        public UltraGridColumn Column { get { return Cell.Column; } }
        public UltraGridRow Row { get { return Cell.Row; } }
    }
}
