// Stand-in for the Infragistics.Win.UltraWinGrid assembly: written from this project's callers,
// runs on plain Windows Forms under Mono.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public partial class UltraGridRow
    {
        public void Refresh(RefreshRow action) { Refresh(action, false); }

        /// <summary>Lets the callers initialize the row again (FireInitializeRow), reads it again or draws it again.</summary>
        public void Refresh(RefreshRow action, bool recursive)
        {
            if (action == RefreshRow.FireInitializeRow) Grid.RaiseInitializeRow(this);
            // A bound row reads its values from its item as it is drawn, so drawing it again reloads it.
            else if (GridRow != null && GridRow.DataGridView != null && GridRow.Index >= 0) GridRow.DataGridView.InvalidateRow(GridRow.Index);
        }

        /// <summary>Expands the row with all rows below it.</summary>
        public void ExpandAll() { Expanded = true; }
        /// <summary>Collapses the row with all rows below it.</summary>
        public void CollapseAll() { Expanded = false; }
    }

    public partial class UltraGridCell
    {
        /// <summary>Sets the cell's value (the undo history is not kept here).</summary>
        public void SetValue(object value, bool storeInUndoStatck) { Value = value; }

        /// <summary>The control the cell is shown and edited with instead of its column's editor.</summary>
        public Component EditorComponent { get; set; }
    }

    public partial class UltraGrid
    {
        /// <summary>Raised when a row shows or hides the rows below it; the plain grid shows its rows flat.</summary>
        public event RowEventHandler AfterRowExpanded, AfterRowCollapsed;

        private CellEventHandler cellListSelect;
        private bool listSelectWired;
        /// <summary>Raised when an item of a cell's value list was picked.</summary>
        public event CellEventHandler CellListSelect
        {
            add
            {
                if (!listSelectWired)
                {
                    listSelectWired = true;
                    View.CellValueChanged += (s, e) =>
                    {
                        if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
                        UltraGridCell cell = RowFor(View.Rows[e.RowIndex]).Cells[e.ColumnIndex];
                        if (cell.Column.ValueList != null) cellListSelect?.Invoke(this, new CellEventArgs(cell));
                    };
                }
                cellListSelect += value;
            }
            remove { cellListSelect -= value; }
        }

        private AfterColPosChangedEventHandler afterColPosChanged;
        private bool colPosWired;
        /// <summary>Raised after the user moved a column.</summary>
        public event AfterColPosChangedEventHandler AfterColPosChanged
        {
            add
            {
                if (!colPosWired)
                {
                    colPosWired = true;
                    View.ColumnDisplayIndexChanged += (s, e) => afterColPosChanged?.Invoke(this, new AfterColPosChangedEventArgs());
                }
                afterColPosChanged += value;
            }
            remove { afterColPosChanged -= value; }
        }
    }
}
