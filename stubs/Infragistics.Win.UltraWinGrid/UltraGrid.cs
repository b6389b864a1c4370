// Stand-in for the Infragistics.Win.UltraWinGrid assembly: written from this project's callers, runs
// on plain Windows Forms under Mono.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinGrid
{
    public enum ColumnStyle { Default, Edit, Date, DateTime, CheckBox, DropDown, DropDownList, WrapText, Button }
    public enum Activation { AllowEdit, ActivateOnly, NoEdit, Disabled }
    public enum AutoFitStyle { None, ResizeAllColumns, ExtendLastColumn }
    public enum ScrollStyle { Deferred, Immediate }
    public enum ScrollBounds { ScrollToLastItem, ScrollToFill }

    public class ColumnHeader
    {
        internal ColumnHeader(UltraGridColumn column) { Column = column; }
        public UltraGridColumn Column { get; private set; }
        public string Caption { get { return Column.GridColumn.HeaderText; } set { Column.GridColumn.HeaderText = value; } }
        public int VisiblePosition { get { return Column.GridColumn.DisplayIndex; } set { Column.GridColumn.DisplayIndex = value; } }
        public Appearance Appearance { get; } = new Appearance();
    }

    /// <summary>A column of the grid: a field of the data source's rows.</summary>
    public class UltraGridColumn : KeyedSubObjectBase
    {
        internal UltraGridColumn(DataGridViewColumn column) { GridColumn = column; Key = column.DataPropertyName ?? column.Name; Header = new ColumnHeader(this); }
        internal DataGridViewColumn GridColumn { get; private set; }
        public ColumnHeader Header { get; private set; }
        public int Index { get { return GridColumn.Index; } }
        public bool Hidden { get { return !GridColumn.Visible; } set { GridColumn.Visible = !value; } }
        public int Width { get { return GridColumn.Width; } set { GridColumn.Width = value; } }
        public string Format { get { return GridColumn.DefaultCellStyle.Format; } set { GridColumn.DefaultCellStyle.Format = value; } }
        public Activation CellActivation { get { return GridColumn.ReadOnly ? Activation.NoEdit : Activation.AllowEdit; } set { GridColumn.ReadOnly = value != Activation.AllowEdit; } }
        public ColumnStyle Style { get; set; }
        public Appearance CellAppearance { get; } = new Appearance();
    }

    public class ColumnsCollection : KeyedList<UltraGridColumn>
    {
        internal ColumnsCollection() : base(c => c.Key) { }
    }

    public class UltraGridBand : KeyedSubObjectBase
    {
        internal UltraGridBand(int index) { Index = index; Key = "Band " + index; Columns = new ColumnsCollection(); }
        public int Index { get; private set; }
        public ColumnsCollection Columns { get; private set; }
        public UltraGridOverride Override { get; } = new UltraGridOverride();
    }

    public class BandsCollection : KeyedList<UltraGridBand>
    {
        internal BandsCollection() : base(b => b.Key) { }
    }

    public class UltraGridOverride
    {
        public DefaultableBoolean AllowUpdate { get; set; }
        public DefaultableBoolean AllowDelete { get; set; }
        public Activation CellClickAction { get; set; }
        public Appearance RowAppearance { get; } = new Appearance();
        public Appearance HeaderAppearance { get; } = new Appearance();
        public Appearance ActiveRowAppearance { get; } = new Appearance();
        public Appearance SelectedRowAppearance { get; } = new Appearance();
    }

    /// <summary>The layout of the grid: its bands and columns and shared settings.</summary>
    public class UltraGridLayout
    {
        internal UltraGridLayout(UltraGrid grid) { Grid = grid; }
        public UltraGrid Grid { get; private set; }
        public BandsCollection Bands { get; } = new BandsCollection();
        public UltraGridOverride Override { get; } = new UltraGridOverride();
        public Appearance Appearance { get; } = new Appearance();
        public AutoFitStyle AutoFitStyle
        {
            get { return Grid.View.AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.Fill ? AutoFitStyle.ResizeAllColumns : AutoFitStyle.None; }
            set { Grid.View.AutoSizeColumnsMode = value == AutoFitStyle.None ? DataGridViewAutoSizeColumnsMode.None : DataGridViewAutoSizeColumnsMode.Fill; }
        }
        public ScrollStyle ScrollStyle { get; set; }
        public ScrollBounds ScrollBounds { get; set; }
        public int MaxColScrollRegions { get; set; }
        public int MaxRowScrollRegions { get; set; }
    }

    /// <summary>A cell: one field of one row.</summary>
    public class UltraGridCell
    {
        internal UltraGridCell(UltraGridRow row, UltraGridColumn column) { Row = row; Column = column; }
        public UltraGridRow Row { get; private set; }
        public UltraGridColumn Column { get; private set; }
        internal DataGridViewCell GridCell { get { return Row.GridRow.Cells[Column.Index]; } }
        public object Value { get { return GridCell.Value; } set { GridCell.Value = value; } }
        public string Text { get { return Convert.ToString(GridCell.FormattedValue); } }
        public string ToolTipText { get { return GridCell.ToolTipText; } set { GridCell.ToolTipText = value; } }
        public bool Hidden { get; set; }
        public Appearance Appearance { get; } = new Appearance();
        public void Activate() { Row.Grid.View.CurrentCell = GridCell; }
    }

    public class CellsCollection : KeyedList<UltraGridCell>
    {
        internal CellsCollection() : base(c => c.Column.Key) { }
    }

    /// <summary>A row of the grid: one item of the data source.</summary>
    public class UltraGridRow
    {
        private CellsCollection cells;
        internal UltraGridRow(UltraGrid grid, DataGridViewRow row) { Grid = grid; GridRow = row; }
        internal UltraGridRow(UltraGrid grid) { Grid = grid; }
        public UltraGrid Grid { get; private set; }
        internal DataGridViewRow GridRow { get; private set; }
        public int Index { get { return GridRow.Index; } }
        public int VisibleIndex { get { return GridRow.Index; } }
        public object ListObject { get { return GridRow.DataBoundItem; } }
        public UltraGridBand Band { get { return Grid.DisplayLayout.Bands[0]; } }
        public bool Hidden { get { return !GridRow.Visible; } set { GridRow.Visible = !value; } }
        public bool Selected { get { return GridRow.Selected; } set { GridRow.Selected = value; } }
        public bool IsDataRow { get { return GridRow != null && !GridRow.IsNewRow; } }
        public Appearance Appearance { get; } = new Appearance();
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
        public void Delete() { Grid.View.Rows.Remove(GridRow); }
    }

    /// <summary>The grid's rows, in the order the grid shows them.</summary>
    public class RowsCollection : IEnumerable<UltraGridRow>
    {
        private readonly UltraGrid grid;
        internal RowsCollection(UltraGrid grid) { this.grid = grid; }
        public int Count { get { return All.Count; } }
        public UltraGridRow this[int index] { get { return All[index]; } }
        public int IndexOf(UltraGridRow row) { return All.IndexOf(row); }
        private List<UltraGridRow> All
        {
            get
            {
                List<UltraGridRow> list = new List<UltraGridRow>();
                foreach (DataGridViewRow row in grid.View.Rows)
                    if (!row.IsNewRow) list.Add(grid.RowFor(row));
                return list;
            }
        }
        public IEnumerator<UltraGridRow> GetEnumerator() { return All.GetEnumerator(); }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class SelectedRowsCollection : List<UltraGridRow> { }
    public class Selected
    {
        internal Selected(UltraGrid grid) { this.grid = grid; }
        private readonly UltraGrid grid;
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
    /// A grid on a DataGridView: shows the rows and fields of its data source, one band, and reports
    /// the active row and cell.
    /// </summary>
    public class UltraGrid : UltraControlBase
    {
        private readonly Dictionary<DataGridViewRow, UltraGridRow> rows = new Dictionary<DataGridViewRow, UltraGridRow>();

        public UltraGrid()
        {
            View = new DataGridView
            {
                Dock = DockStyle.Fill, AllowUserToAddRows = false, RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoGenerateColumns = true
            };
            View.DataBindingComplete += (s, e) => OnBound();
            View.CurrentCellChanged += (s, e) => { if (View.CurrentRow != null) AfterRowActivate?.Invoke(this, EventArgs.Empty); };
            View.SelectionChanged += (s, e) => AfterSelectChange?.Invoke(this, EventArgs.Empty);
            View.CellValueChanged += (s, e) => { if (e.RowIndex >= 0 && e.ColumnIndex >= 0) CellChange?.Invoke(this, new CellEventArgs(RowFor(View.Rows[e.RowIndex]).Cells[e.ColumnIndex])); };
            View.CellClick += (s, e) => { if (e.RowIndex >= 0 && e.ColumnIndex >= 0) ClickCell?.Invoke(this, new CellEventArgs(RowFor(View.Rows[e.RowIndex]).Cells[e.ColumnIndex])); };
            View.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) DoubleClickRow?.Invoke(this, new DoubleClickRowEventArgs(RowFor(View.Rows[e.RowIndex]))); };
            Controls.Add(View);
            DisplayLayout = new UltraGridLayout(this);
            DisplayLayout.Bands.Add(new UltraGridBand(0));
            Rows = new RowsCollection(this);
            Selected = new Selected(this);
        }

        internal DataGridView View { get; private set; }
        public UltraGridLayout DisplayLayout { get; private set; }
        public RowsCollection Rows { get; private set; }
        public Selected Selected { get; private set; }
        public string DataMember { get { return View.DataMember; } set { View.DataMember = value; } }

        public object DataSource
        {
            get { return View.DataSource; }
            set
            {
                rows.Clear();
                if (View.BindingContext == null) View.BindingContext = BindingContext ?? new BindingContext();
                View.DataSource = value;
            }
        }

        public void SetDataBinding(object dataSource, string dataMember) { View.DataMember = dataMember ?? string.Empty; DataSource = dataSource; }

        public UltraGridRow ActiveRow
        {
            get { return View.CurrentRow == null ? null : RowFor(View.CurrentRow); }
            set
            {
                if (value == null) { View.CurrentCell = null; return; }
                int column = View.CurrentCell != null ? View.CurrentCell.ColumnIndex : FirstVisibleColumn();
                if (column >= 0) View.CurrentCell = value.GridRow.Cells[column];
            }
        }

        public UltraGridCell ActiveCell
        {
            get { DataGridViewCell c = View.CurrentCell; return c == null ? null : RowFor(c.OwningRow).Cells[c.ColumnIndex]; }
            set { if (value != null) value.Activate(); else View.CurrentCell = null; }
        }

        public event InitializeLayoutEventHandler InitializeLayout;
        public event InitializeRowEventHandler InitializeRow;
        public event EventHandler AfterRowActivate, AfterSelectChange;
        public event CellEventHandler CellChange, ClickCell;
        public event DoubleClickRowEventHandler DoubleClickRow;

        internal UltraGridRow RowFor(DataGridViewRow row)
        {
            UltraGridRow r;
            if (!rows.TryGetValue(row, out r)) rows[row] = r = new UltraGridRow(this, row);
            return r;
        }

        private int FirstVisibleColumn()
        {
            foreach (DataGridViewColumn c in View.Columns) if (c.Visible) return c.Index;
            return -1;
        }

        /// <summary>Takes the columns the data source gave, then lets the callers lay out the grid and its rows.</summary>
        private void OnBound()
        {
            ColumnsCollection columns = DisplayLayout.Bands[0].Columns;
            columns.Clear();
            foreach (DataGridViewColumn column in View.Columns) columns.Add(new UltraGridColumn(column));
            rows.Clear();
            InitializeLayout?.Invoke(this, new InitializeLayoutEventArgs(DisplayLayout));
            foreach (UltraGridRow row in Rows) InitializeRow?.Invoke(this, new InitializeRowEventArgs(row));
        }
    }
}
