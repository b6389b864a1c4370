// Stand-in for the Infragistics.Win.UltraWinGrid assembly: the grid's keyboard actions, value
// lists, column groups and saved row layouts, written from this project's callers. The actions are
// carried out on the DataGridView beneath; groups and saved layouts are kept for the callers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public enum UltraGridAction { ActivateCell, EnterEditMode, ExitEditMode, NextCellByTab, PrevCellByTab, FirstCellInRow, LastCellInRow, AboveCell, BelowCell, NextRow, PrevRow }
    public enum RowUpdateCancelAction { CancelUpdate, RetainDataAndActivation }
    public enum RowLayoutColumnInfoContext { Column, Group }
    public enum RowLayoutStyle { None, ColumnLayout, GroupLayout }

    /// <summary>A band's saved arrangement of its columns and groups.</summary>
    public class RowLayout
    {
        public RowLayout(string key) { Key = key; }
        public string Key { get; private set; }
        public List<RowLayoutColumnInfo> ColumnInfos { get; } = new List<RowLayoutColumnInfo>();
        public RowLayoutStyle RowLayoutStyle { get; set; }
    }

    public class RowLayoutsCollection : List<RowLayout>
    {
        public RowLayout this[string key] { get { return Find(l => l.Key == key); } }
    }

    public enum FixedHeaderIndicator { Default, None, Button, InSwapDropDown }
    public enum AllowGroupMoving { Default, NotAllowed, WithinBand }

    public class GroupHeader
    {
        /// <summary>A fixed group's columns stay in view when the grid scrolls sideways.</summary>
        public bool Fixed { get; set; }
        public string Caption { get; set; }
        public Appearance Appearance { get; } = new Appearance();
    }

    /// <summary>Where a group sits in a group row layout.</summary>
    public class RowLayoutGroupInfo
    {
        public int OriginX { get; set; }
        public int OriginY { get; set; }
        public int SpanX { get; set; }
        public int SpanY { get; set; }
        public int LabelSpan { get; set; }
    }

    /// <summary>A group of a band's columns under one header.</summary>
    public class UltraGridGroup
    {
        public UltraGridGroup(string key, int id) { Key = key; }
        public string Key { get; set; }
        public GroupHeader Header { get; } = new GroupHeader();
        public RowLayoutGroupInfo RowLayoutGroupInfo { get; } = new RowLayoutGroupInfo();
        public GroupColumnsCollection Columns { get; private set; }
        internal void Init() { Columns = new GroupColumnsCollection(this); }
    }

    /// <summary>The columns of a group; a fixed group's columns are fixed.</summary>
    public class GroupColumnsCollection : List<UltraGridColumn>
    {
        private readonly UltraGridGroup group;
        internal GroupColumnsCollection(UltraGridGroup group) { this.group = group; }
        public void Add(UltraGridColumn column, int visiblePosition, int level)
        {
            Add(column);
            if (group.Header.Fixed && column.GridColumn != null) column.GridColumn.Frozen = true;
        }
    }

    public class GroupsCollection : List<UltraGridGroup>
    {
        public UltraGridGroup this[string key] { get { return Find(g => g.Key == key); } }
        public UltraGridGroup Add(string key) { return Add(key, string.Empty); }
        public UltraGridGroup Add(string key, string caption)
        {
            UltraGridGroup group = new UltraGridGroup(key, Count);
            group.Init();
            group.Header.Caption = caption;
            Add(group);
            return group;
        }
    }

    public partial class UltraGridBand
    {
        public GroupsCollection Groups { get; } = new GroupsCollection();
        public RowLayoutsCollection RowLayouts { get; } = new RowLayoutsCollection();
        public RowLayoutStyle RowLayoutStyle { get; set; }
        public bool GroupHeadersVisible { get; set; }
        public int LevelCount { get; set; } = 1;
        public string AddButtonCaption { get; set; }

        /// <summary>Adds a new item to the grid's data source and returns its row, made the active row.</summary>
        public UltraGridRow AddNew()
        {
            UltraGridBase grid = Layout.Grid;
            CurrencyManager manager = (CurrencyManager)grid.View.BindingContext[grid.View.DataSource, grid.View.DataMember];
            manager.AddNew();
            manager.EndCurrentEdit();
            UltraGridRow row = grid.Rows.DataRows[manager.Position];
            row.Activate();
            return row;
        }
    }

    public partial class UltraGridLayout
    {
        /// <summary>Whether fixed groups and columns stay in view (the columns' own Frozen setting does it).</summary>
        public bool UseFixedHeaders { get; set; }
        /// <summary>The value lists the grid's columns pick their values from.</summary>
        public ValueListsCollection ValueLists { get; } = new ValueListsCollection();
    }

    public partial class UltraGridColumn
    {
        /// <summary>The list the column's cells pick their value from.</summary>
        public ValueList ValueList { get; set; }
        /// <summary>The value a new row takes in this column.</summary>
        public object DefaultCellValue { get; set; }
        /// <summary>Whether the Tab key stops at the column's cells.</summary>
        public bool TabStop { get; set; } = true;
    }

    public partial class ColumnHeader
    {
        /// <summary>A fixed column stays in view when the grid scrolls sideways.</summary>
        public bool Fixed { get { return Column.GridColumn.Frozen; } set { Column.GridColumn.Frozen = value; } }
        /// <summary>How the header offers fixing the column (kept, not drawn).</summary>
        public FixedHeaderIndicator FixedHeaderIndicator { get; set; }
    }

    public partial class UltraGridCell
    {
        private Activation? activation;
        /// <summary>Whether the cell can be edited; unset, the column's setting counts.</summary>
        public Activation Activation
        {
            get { return activation ?? Column.CellActivation; }
            set { activation = value; GridCell.ReadOnly = value != Activation.AllowEdit; }
        }
        public bool IsInEditMode { get { return GridCell.IsInEditMode; } }
        /// <summary>The value list of the cell: its column's.</summary>
        public IValueList ValueList { get { return Column.ValueList; } set { Column.ValueList = (ValueList)value; } }
        public ValueList ValueListResolved { get { return Column.ValueList; } }
        /// <summary>The editor that edits the cell now.</summary>
        public CellEditor EditorResolved { get { return new CellEditor(this); } }
        public int SelStart { get { return EditorResolved.SelectionStart; } set { EditorResolved.SelectionStart = value; } }
        public int SelLength { get { return EditorResolved.SelectionLength; } set { EditorResolved.SelectionLength = value; } }
    }

    /// <summary>The text box the grid edits a cell in (while the cell is in edit mode).</summary>
    public class CellEditor
    {
        private readonly UltraGridCell cell;
        internal CellEditor(UltraGridCell cell) { this.cell = cell; }
        private TextBox Box { get { return cell.IsInEditMode ? cell.Row.Grid.View.EditingControl as TextBox : null; } }
        public bool SupportsSelectableText { get { return Box != null; } }
        public int SelectionStart { get { return Box != null ? Box.SelectionStart : 0; } set { if (Box != null) Box.SelectionStart = value; } }
        public int SelectionLength { get { return Box != null ? Box.SelectionLength : 0; } set { if (Box != null) Box.SelectionLength = value; } }
        /// <summary>A check box cell's editor is its column's check editor.</summary>
        public static explicit operator CheckEditor(CellEditor editor) { return (CheckEditor)editor.cell.Column.Editor; }
    }

    public partial class UltraGridRow
    {
        /// <summary>Sizes the row's height to its content.</summary>
        public void PerformAutoSize() { GridRow?.DataGridView?.AutoResizeRow(GridRow.Index); }
        /// <summary>Deletes the row; the grid asks no question here.</summary>
        public void Delete(bool displayPrompt) { Delete(); }
    }

    public partial class RowsCollection
    {
        /// <summary>Expands every row (with the rows below it when asked).</summary>
        public void ExpandAll(bool recursive)
        {
            foreach (UltraGridRow row in this)
            {
                row.Expanded = true;
                UltraGridGroupByRow group = row as UltraGridGroupByRow;
                if (recursive && group != null) group.Rows.ExpandAll(true);
            }
        }

        /// <summary>Shows the row at the given position (the data source keeps its order).</summary>
        public void Move(UltraGridRow row, int index)
        {
            DataGridView view = row.Grid.View;
            if (view.DataSource != null) return;
            view.Rows.Remove(row.GridRow);
            view.Rows.Insert(Math.Max(0, Math.Min(index, view.Rows.Count)), row.GridRow);
        }
    }

    public partial class UltraGrid
    {
        public RowUpdateCancelAction RowUpdateCancelAction { get; set; }

        private EventHandler afterRowsDeleted;
        private bool deletedWired;
        /// <summary>Raised after the user deleted rows.</summary>
        public event EventHandler AfterRowsDeleted
        {
            add
            {
                if (!deletedWired) { deletedWired = true; View.UserDeletedRow += (s, e) => afterRowsDeleted?.Invoke(this, EventArgs.Empty); }
                afterRowsDeleted += value;
            }
            remove { afterRowsDeleted -= value; }
        }

        /// <summary>Does what the key of the action does in the grid; false where it cannot.</summary>
        public bool PerformAction(UltraGridAction action)
        {
            DataGridView view = View;
            DataGridViewCell current = view.CurrentCell;
            switch (action)
            {
                case UltraGridAction.EnterEditMode:
                    return current != null && view.BeginEdit(false);
                case UltraGridAction.ExitEditMode:
                    return view.EndEdit();
                case UltraGridAction.ActivateCell:
                    return current != null;
            }
            if (current == null) return false;
            int row = current.RowIndex, column = current.ColumnIndex;
            List<int> columns = new List<int>();
            foreach (DataGridViewColumn c in view.Columns) if (c.Visible) columns.Add(c.Index);
            columns.Sort((a, b) => view.Columns[a].DisplayIndex.CompareTo(view.Columns[b].DisplayIndex));
            int position = columns.IndexOf(column);
            switch (action)
            {
                case UltraGridAction.NextCellByTab:
                    if (position < columns.Count - 1) column = columns[position + 1];
                    else if (row < view.RowCount - 1) { row++; column = columns[0]; }
                    else return false;
                    break;
                case UltraGridAction.PrevCellByTab:
                    if (position > 0) column = columns[position - 1];
                    else if (row > 0) { row--; column = columns[columns.Count - 1]; }
                    else return false;
                    break;
                case UltraGridAction.FirstCellInRow: column = columns[0]; break;
                case UltraGridAction.LastCellInRow: column = columns[columns.Count - 1]; break;
                case UltraGridAction.AboveCell: case UltraGridAction.PrevRow: if (row == 0) return false; row--; break;
                case UltraGridAction.BelowCell: case UltraGridAction.NextRow: if (row >= view.RowCount - 1) return false; row++; break;
            }
            view.EndEdit();
            view.CurrentCell = view.Rows[row].Cells[column];
            return true;
        }
    }
}
