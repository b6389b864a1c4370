// Stand-in for the Infragistics.Win.UltraWinGrid assembly: the grid's row, selection, sort, edit and
// delete events, written from this project's callers and raised from the DataGridView beneath, and
// a drop-down column's list.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public class BandEventArgs : EventArgs
    {
        public BandEventArgs(UltraGridBand band) { Band = band; }
        public UltraGridBand Band { get; private set; }
    }
    public class RowEventArgs : EventArgs
    {
        public RowEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; private set; }
    }
    public class AfterSelectChangeEventArgs : EventArgs
    {
        public AfterSelectChangeEventArgs(Type type) { Type = type; }
        /// <summary>The kind of item whose selection changed (rows here).</summary>
        public Type Type { get; private set; }
    }
    public class BeforeSelectChangeEventArgs : CancelEventArgs
    {
        public BeforeSelectChangeEventArgs(Type type, Selected newSelections) { Type = type; NewSelections = newSelections; }
        public Type Type { get; private set; }
        public Selected NewSelections { get; private set; }
    }
    public class BeforeRowsDeletedEventArgs : CancelEventArgs
    {
        public BeforeRowsDeletedEventArgs(UltraGridRow[] rows, bool displayPromptMsg) { Rows = rows; DisplayPromptMsg = displayPromptMsg; }
        public UltraGridRow[] Rows { get; private set; }
        /// <summary>Whether the grid asks the user before deleting; a handler may switch it off.</summary>
        public bool DisplayPromptMsg { get; set; }
    }
    public class BeforeCellUpdateEventArgs : CancelEventArgs
    {
        public BeforeCellUpdateEventArgs(UltraGridCell cell, object newValue) { Cell = cell; NewValue = newValue; }
        public UltraGridCell Cell { get; private set; }
        public object NewValue { get; private set; }
    }
    public class CellDataErrorEventArgs : EventArgs
    {
        public CellDataErrorEventArgs() : this(false) { }
        public CellDataErrorEventArgs(bool forceExit) { ForceExit = forceExit; RaiseErrorEvent = true; RestoreOriginalValue = true; }
        public bool ForceExit { get; private set; }
        /// <summary>Whether the grid reports the error to the user.</summary>
        public bool RaiseErrorEvent { get; set; }
        public bool RestoreOriginalValue { get; set; }
        public bool StayInEditMode { get; set; }
    }
    public class CancelableCellEventArgs : CancelEventArgs
    {
        public CancelableCellEventArgs(UltraGridCell cell) { Cell = cell; }
        public UltraGridCell Cell { get; private set; }
    }
    public class DoubleClickCellEventArgs : EventArgs
    {
        public DoubleClickCellEventArgs(UltraGridCell cell) { Cell = cell; }
        public UltraGridCell Cell { get; private set; }
    }
    /// <summary>A user sort about to happen: SortedColumns are the columns the band would be sorted by.</summary>
    public class BeforeSortChangeEventArgs : CancelEventArgs
    {
        public BeforeSortChangeEventArgs(UltraGridBand band, SortedColumnsCollection sortedColumns) { Band = band; SortedColumns = sortedColumns; }
        public UltraGridBand Band { get; private set; }
        public SortedColumnsCollection SortedColumns { get; private set; }
    }
    public delegate void CancelableCellEventHandler(object sender, CancelableCellEventArgs e);
    public delegate void DoubleClickCellEventHandler(object sender, DoubleClickCellEventArgs e);
    public delegate void BeforeSortChangeEventHandler(object sender, BeforeSortChangeEventArgs e);
    public delegate void BandEventHandler(object sender, BandEventArgs e);
    public delegate void RowEventHandler(object sender, RowEventArgs e);
    public delegate void AfterSelectChangeEventHandler(object sender, AfterSelectChangeEventArgs e);
    public delegate void BeforeSelectChangeEventHandler(object sender, BeforeSelectChangeEventArgs e);
    public delegate void BeforeRowsDeletedEventHandler(object sender, BeforeRowsDeletedEventArgs e);
    public delegate void BeforeCellUpdateEventHandler(object sender, BeforeCellUpdateEventArgs e);
    /// <summary>The grid leaving edit mode; its arguments are the editors' (Infragistics.Win).</summary>
    public delegate void BeforeExitEditModeEventHandler(object sender, Infragistics.Win.BeforeExitEditModeEventArgs e);
    public delegate void CellDataErrorEventHandler(object sender, CellDataErrorEventArgs e);

    public abstract partial class UltraGridBase
    {
        public event AfterSelectChangeEventHandler AfterSelectChange;
        public event BeforeSelectChangeEventHandler BeforeSelectChange;
        public event BandEventHandler AfterSortChange;
        public event RowEventHandler AfterRowInsert, BeforeRowActivate;
        public event BeforeRowsDeletedEventHandler BeforeRowsDeleted;
        public event BeforeCellUpdateEventHandler BeforeCellUpdate;
        public event BeforeExitEditModeEventHandler BeforeExitEditMode;
        public event CellDataErrorEventHandler CellDataError;
        public event CellEventHandler AfterCellUpdate, ClickCellButton;
        public event EventHandler AfterCellActivate;
        public event CancelableCellEventHandler BeforeCellActivate;
        public event DoubleClickCellEventHandler DoubleClickCell;
        public event BeforeSortChangeEventHandler BeforeSortChange;

        /// <summary>Hooks the events above to the DataGridView's own.</summary>
        private void WireGridEvents()
        {
            View.HandleCreated += (s, e) => { if (!created && View.Parent == this) { rebinding = true; noActiveRow = View.CurrentCell == null; } };
            View.SelectionChanged += (s, e) =>
            {
                if (binding || rebinding) return;
                BeforeSelectChangeEventArgs before = new BeforeSelectChangeEventArgs(typeof(UltraGridRow), Selected);
                BeforeSelectChange?.Invoke(this, before);
                if (!before.Cancel) OnAfterSelectChange(new AfterSelectChangeEventArgs(typeof(UltraGridRow)));
            };
            // A click on a child row's line activates no cell of the row that shows it (the real grid
            // activates the child row's cell); the first cell the view takes while binding is no activation.
            View.CurrentCellChanged += (s, e) => { RowWithoutCell = null; if (View.CurrentCell != null && !binding && !rebinding && !ChildLineUnderMouse()) OnAfterCellActivate(); };
            View.Sorted += (s, e) => AfterSortChange?.Invoke(this, new BandEventArgs(DisplayLayout.Bands[0]));
            View.UserAddedRow += (s, e) => { if (e.Row.Index > 0) AfterRowInsert?.Invoke(this, new RowEventArgs(RowFor(View.Rows[e.Row.Index - 1]))); };
            View.RowEnter += (s, e) => { if (e.RowIndex >= 0 && e.RowIndex < View.Rows.Count) BeforeRowActivate?.Invoke(this, new RowEventArgs(RowFor(View.Rows[e.RowIndex]))); };
            View.UserDeletingRow += (s, e) =>
            {
                BeforeRowsDeletedEventArgs args = new BeforeRowsDeletedEventArgs(new[] { RowFor(e.Row) }, true);
                BeforeRowsDeleted?.Invoke(this, args);
                if (!args.Cancel && args.DisplayPromptMsg)
                    args.Cancel = MessageBox.Show(this, "Ausgewählte Zeile löschen?", "Löschen", MessageBoxButtons.YesNo) != DialogResult.Yes;
                e.Cancel = args.Cancel;
            };
            View.CellValidating += (s, e) =>
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
                Infragistics.Win.BeforeExitEditModeEventArgs exit = new Infragistics.Win.BeforeExitEditModeEventArgs(false);
                BeforeExitEditMode?.Invoke(this, exit);
                if (exit.Cancel) { e.Cancel = true; return; }
                if (!View.IsCurrentCellDirty) return;
                BeforeCellUpdateEventArgs update = new BeforeCellUpdateEventArgs(RowFor(View.Rows[e.RowIndex]).Cells[e.ColumnIndex], e.FormattedValue);
                BeforeCellUpdate?.Invoke(this, update);
                if (update.Cancel) { View.CancelEdit(); }
            };
            View.CellValueChanged += (s, e) => { if (e.RowIndex >= 0 && e.ColumnIndex >= 0) AfterCellUpdate?.Invoke(this, new CellEventArgs(RowFor(View.Rows[e.RowIndex]).Cells[e.ColumnIndex])); };
            View.CellContentClick += (s, e) =>
            {
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && View.Columns[e.ColumnIndex] is DataGridViewButtonColumn)
                    ClickCellButton?.Invoke(this, new CellEventArgs(RowFor(View.Rows[e.RowIndex]).Cells[e.ColumnIndex]));
            };
            View.DataError += (s, e) =>
            {
                CellDataErrorEventArgs args = new CellDataErrorEventArgs(false);
                CellDataError?.Invoke(this, args);
                e.ThrowException = false;
                e.Cancel = args.StayInEditMode;
                if (args.RestoreOriginalValue && !args.StayInEditMode) View.CancelEdit();
                if (args.RaiseErrorEvent) MessageBox.Show(this, e.Exception != null ? e.Exception.Message : "Ungültiger Wert", "Fehler");
            };
        }

        /// <summary>Cell activation (a cell entering edit here), cell double clicks and user sorts.</summary>
        private void WireCellEvents()
        {
            View.CellBeginEdit += (s, e) =>
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
                // A check box cell is not edited as text: a click ticks it (ToggleCheckBox).
                if (IsCheckBoxColumn(ColumnAt(e.ColumnIndex))) { e.Cancel = true; return; }
                // Nor is a cell whose click selects its row (a double click, a key or a right click began
                // an edit of it here): it changes only through its drop-down (ShowDropDown).
                if (ColumnAt(e.ColumnIndex) != null && ClickAction(ColumnAt(e.ColumnIndex)) == CellClickAction.RowSelect) { e.Cancel = true; return; }
                CancelableCellEventArgs args = new CancelableCellEventArgs(RowFor(View.Rows[e.RowIndex]).Cells[e.ColumnIndex]);
                BeforeCellActivate?.Invoke(this, args);
                e.Cancel = args.Cancel;
            };
            View.CellDoubleClick += (s, e) =>
            {
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                    ReportDoubleClick(View.Rows[e.RowIndex].Cells[e.ColumnIndex]);
            };
            View.CellClick += (s, e) => ToggleCheckBox(e.ColumnIndex, e.RowIndex);
            View.CellMouseClick += (s, e) => { if (e.Button == MouseButtons.Left && e.RowIndex >= 0 && HasDropDown(e.ColumnIndex, e.RowIndex) && e.X >= View.Columns[e.ColumnIndex].Width - DropDownButtonWidth) ShowDropDown(e.ColumnIndex, e.RowIndex); };
            View.CellPainting += PaintDropDownButton;
            // A double click on a cell in edit mode (or one its first click put in edit mode) reaches
            // the cell's text box, not the view; the grid reports it as it does on any cell (its mouse
            // down with two clicks, then the cell's double click).
            View.MouseDown += (s, e) => NoteMouseDown(e.Clicks == 2 ? null : (Control)View, e.Location);
            View.EditingControlShowing += (s, e) =>
            {
                e.Control.MouseDown -= EditorMouseDown;
                e.Control.MouseDown += EditorMouseDown;
            };
            // The view sorts on the header click itself; a cancelled change puts the band's
            // previous sort back, an accepted one becomes the band's sort.
            View.ColumnHeaderMouseClick += (s, e) =>
            {
                UltraGridColumn clicked = ColumnAt(e.ColumnIndex);
                if (BeforeSortChange == null || clicked == null) return;
                UltraGridBand band = DisplayLayout.Bands[0];
                SortedColumnsCollection sorted = new SortedColumnsCollection(band);
                sorted.AddWithoutSort(clicked);
                BeforeSortChangeEventArgs args = new BeforeSortChangeEventArgs(band, sorted);
                BeforeSortChange(this, args);
                if (args.Cancel) band.SortedColumns.RefreshSort(false);
                else { band.SortedColumns.Clear(); band.SortedColumns.AddWithoutSort(clicked); clicked.SortIndicator = View.SortOrder == SortOrder.Descending ? SortIndicator.Descending : SortIndicator.Ascending; }
            };
        }

        private int lastDownTick;
        private Point lastDownAt;

        /// <summary>Notes a mouse press (null: a double click done, the next press starts anew); answers whether it made a double click with the one before.</summary>
        private bool NoteMouseDown(Control control, Point location)
        {
            Point at = control != null ? control.PointToScreen(location) : Point.Empty;
            Size near = SystemInformation.DoubleClickSize;
            bool second = control != null && unchecked(Environment.TickCount - lastDownTick) <= SystemInformation.DoubleClickTime
                && Math.Abs(at.X - lastDownAt.X) <= near.Width && Math.Abs(at.Y - lastDownAt.Y) <= near.Height;
            lastDownTick = control != null && !second ? Environment.TickCount : unchecked(Environment.TickCount - SystemInformation.DoubleClickTime - 1);
            lastDownAt = at;
            return second;
        }

        private void EditorMouseDown(object sender, MouseEventArgs e)
        {
            DataGridViewCell cell = View.CurrentCell;
            bool second = NoteMouseDown((Control)sender, e.Location) || e.Clicks == 2;
            if (!second || cell == null) return;
            NoteMouseDown(null, Point.Empty);
            Point p = View.PointToClient(((Control)sender).PointToScreen(e.Location));
            OnMouseDown(new MouseEventArgs(e.Button, 2, p.X + View.Left, p.Y + View.Top, e.Delta));
            ReportDoubleClick(cell);
        }

        /// <summary>
        /// Reports a double click on a cell. Its edit ends first (one the first click began), so the
        /// cell shows its row's value again once a handler changed it. On a child row's line it is
        /// that row's (its first cell; the real grid reports the child row's cell under the mouse).
        /// </summary>
        private void ReportDoubleClick(DataGridViewCell cell)
        {
            View.EndEdit();
            UltraGridRow child = ChildRowUnderMouse();
            DoubleClickCell?.Invoke(this, new DoubleClickCellEventArgs(child != null ? child.Cells[0] : RowFor(cell.OwningRow).Cells[cell.ColumnIndex]));
        }

        /// <summary>A column of check boxes drawn on its values (not the view's own check box column).</summary>
        private static bool IsCheckBoxColumn(UltraGridColumn column)
        {
            return column != null && column.Style == ColumnStyle.CheckBox && !(column.GridColumn is DataGridViewCheckBoxColumn);
        }

        /// <summary>
        /// A click on an editable check box cell whose click edits it ticks or unticks it: the grid
        /// raises CellChange while the cell still holds its old value, and where no handler set the
        /// value the cell takes the other state.
        /// </summary>
        private void ToggleCheckBox(int columnIndex, int rowIndex)
        {
            UltraGridColumn column = ColumnAt(columnIndex);
            if (rowIndex < 0 || !IsCheckBoxColumn(column) || column.GridColumn.ReadOnly) return;
            CellClickAction click = ClickAction(column);
            if (click != CellClickAction.Default && click != CellClickAction.Edit && click != CellClickAction.EditAndSelectText) return;
            UltraGridCell cell = RowFor(View.Rows[rowIndex]).Cells[column];
            object before = cell.Value;
            OnCellChange(new CellEventArgs(cell));
            if (!Equals(cell.Value, before)) return;
            bool ticked = before != null && before != DBNull.Value && Convert.ToBoolean(before);
            cell.Value = column.DataType == typeof(bool) ? (object)!ticked : Convert.ChangeType(ticked ? 0 : 1, column.DataType);
        }

        /// <summary>What a click on the column's cells does: the column's own action, else the grid's.</summary>
        private CellClickAction ClickAction(UltraGridColumn column)
        {
            return column.CellClickAction != CellClickAction.Default ? column.CellClickAction : DisplayLayout.Override.CellClickAction;
        }

        private static readonly int DropDownButtonWidth = SystemInformation.VerticalScrollBarWidth;

        /// <summary>
        /// A changeable cell of a drop-down column with a value list, not edited as text (its click
        /// selects the row): it shows a drop-down button at its right edge.
        /// </summary>
        private bool HasDropDown(int columnIndex, int rowIndex)
        {
            UltraGridColumn column = ColumnAt(columnIndex);
            return column != null && rowIndex >= 0 && column.ValueList != null && !View.Rows[rowIndex].Cells[columnIndex].ReadOnly && ClickAction(column) == CellClickAction.RowSelect
                && (column.Style == ColumnStyle.DropDown || column.Style == ColumnStyle.DropDownList || column.Style == ColumnStyle.DropDownValidate);
        }

        private void PaintDropDownButton(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.Handled || !HasDropDown(e.ColumnIndex, e.RowIndex)) return;
            e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
            ControlPaint.DrawComboButton(e.Graphics, new Rectangle(e.CellBounds.Right - DropDownButtonWidth - 1, e.CellBounds.Top + 1, DropDownButtonWidth, e.CellBounds.Height - 3), ButtonState.Normal);
            e.Handled = true;
        }

        /// <summary>
        /// Drops the column's value list down under the cell; the item chosen becomes the cell's value
        /// (its data value, not its text), as a user's change (CellChange, AfterCellUpdate).
        /// </summary>
        private void ShowDropDown(int columnIndex, int rowIndex)
        {
            DataGridViewCell cell = View.Rows[rowIndex].Cells[columnIndex];
            ListBox list = new ListBox { IntegralHeight = false, DisplayMember = "DisplayText", Font = View.Font };
            list.Items.AddRange(ColumnAt(columnIndex).ValueList.ValueListItems.ToArray());
            list.SelectedItem = ColumnAt(columnIndex).ValueList.FindByDataValue(cell.Value);
            Rectangle bounds = View.GetCellDisplayRectangle(columnIndex, rowIndex, false);
            list.Size = new Size(Math.Max(bounds.Width, 200), Math.Min(list.Items.Count, 12) * list.ItemHeight + 4);
            // One drop-down for the grid, its list made anew each time (Mono's message loop keeps a
            // closed drop-down and fails on a disposed one).
            ToolStripDropDown drop = dropDown ?? (dropDown = new ToolStripDropDown { Padding = Padding.Empty });
            if (drop.Items.Count > 0) { ToolStripItem old = drop.Items[0]; drop.Items.Clear(); old.Dispose(); }
            drop.Items.Add(new ToolStripControlHost(list) { AutoSize = false, Size = list.Size, Margin = Padding.Empty, Padding = Padding.Empty });
            list.MouseClick += (s, e) =>
            {
                ValueListItem chosen = list.SelectedItem as ValueListItem;
                drop.Close();
                if (chosen != null && !Equals(chosen.DataValue, cell.Value)) cell.Value = chosen.DataValue;
            };
            drop.Show(View, new Point(bounds.Left, bounds.Bottom));
        }
        private ToolStripDropDown dropDown;

        protected virtual void OnAfterSelectChange(AfterSelectChangeEventArgs e) { AfterSelectChange?.Invoke(this, e); }
        protected virtual void OnCellChange(CellEventArgs e) { CellChange?.Invoke(this, e); }
        private bool ChildLineUnderMouse()
        {
            return Control.MouseButtons != MouseButtons.None && ChildRowUnderMouse() != null;
        }
        /// <summary>The child row whose line is under the mouse, or null.</summary>
        private UltraGridRow ChildRowUnderMouse()
        {
            Point p = View.PointToClient(Control.MousePosition); p.Offset(View.Location);
            RowUIElement line = BuildElements().ElementFromPoint(p) as RowUIElement;
            return line != null && line.Row.Band != null && line.Row.Band.Index > 0 ? line.Row : null;
        }
        protected virtual void OnAfterCellActivate() { AfterCellActivate?.Invoke(this, EventArgs.Empty); }
    }
}

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// The view beneath the grid. Return is a dialog key to the view (it moves to the next row); the
    /// grid raises KeyDown for it as for any key and leaves the active row where it is (an edit ends).
    /// </summary>
    internal class GridView : DataGridView
    {
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData != Keys.Return) return base.ProcessDialogKey(keyData);
            OnKeyDown(new KeyEventArgs(keyData));
            return true;
        }

        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            if (e.KeyData != Keys.Return) return base.ProcessDataGridViewKey(e);
            if (IsCurrentCellInEditMode) EndEdit();
            return true;
        }
    }
}

namespace Infragistics.Win.UltraWinGrid
{
    // Elements of the real grid's layout that creation filters look for or add. The plain grid
    // builds only the grid, header, row and cell elements, so a filter finds none of these.
    public class DataAreaUIElement : UIElement
    {
        public DataAreaUIElement(UIElement parent) : base(parent) { }
    }
    public class RowColRegionIntersectionUIElement : UIElement
    {
        public RowColRegionIntersectionUIElement(UIElement parent) : base(parent) { }
    }
    public class SiblingRowConnectorUIElement : UIElement
    {
        public SiblingRowConnectorUIElement(UIElement parent) : base(parent) { }
    }
    public class PreRowAreaUIElement : UIElement
    {
        public PreRowAreaUIElement(UIElement parent) : base(parent) { }
    }
    /// <summary>The footer with the summaries of the given rows.</summary>
    public class SummaryFooterUIElement : UIElement
    {
        public SummaryFooterUIElement(UIElement parent, RowsCollection rows) : base(parent) { Rows = rows; AddContext(rows); }
        public RowsCollection Rows { get; private set; }
    }
}
