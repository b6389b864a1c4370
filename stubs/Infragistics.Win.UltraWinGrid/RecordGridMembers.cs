// Stand-in for the Infragistics.Win.UltraWinGrid assembly (continued): members 049's patient record
// grid (UcFilterGrid) calls, written from its callers and carried out on the DataGridView beneath.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public enum RefreshRow { None, FireInitializeRow, ReloadData, RefreshDisplay }

    /// <summary>The expansion indicator of a group-by row; the flat grid makes no group-by rows.</summary>
    public class GroupByRowExpansionIndicatorUIElement : UIElement
    {
        public GroupByRowExpansionIndicatorUIElement(UIElement parent) : base(parent) { }
    }

    /// <summary>The region the grid's rows scroll in.</summary>
    public class RowScrollRegion
    {
        private readonly UltraGridBase grid;
        internal RowScrollRegion(UltraGridBase grid) { this.grid = grid; }

        /// <summary>The first row shown in the region; setting it scrolls that row to the top.</summary>
        public UltraGridRow FirstRow
        {
            get
            {
                DataGridView view = grid.View;
                int i = view.FirstDisplayedScrollingRowIndex;
                return i < 0 ? null : grid.RowFor(view.Rows[i]);
            }
            set
            {
                DataGridView view = grid.View;
                if (value == null || value.GridRow == null || value.GridRow.DataGridView != view || !value.GridRow.Visible) return;
                view.FirstDisplayedScrollingRowIndex = value.GridRow.Index;
            }
        }

        /// <summary>Scrolls the row into view when it is not shown.</summary>
        public void ScrollRowIntoView(UltraGridRow row)
        {
            DataGridView view = grid.View;
            if (row == null || row.GridRow == null || row.GridRow.DataGridView != view || !row.GridRow.Visible) return;
            if (!row.GridRow.Displayed) view.FirstDisplayedScrollingRowIndex = row.GridRow.Index;
        }
    }

    public partial class UltraGridBand
    {
        /// <summary>How far the band's rows are indented below their parent rows.</summary>
        public int Indentation { get; set; }
    }

    public partial class UltraGridLayout
    {
        public int InterBandSpacing { get; set; }
        /// <summary>Whether the user may open the column chooser (the grid has none).</summary>
        public DefaultableBoolean ColumnChooserEnabled { get; set; }
    }

    public partial class UltraGridColumn
    {
        /// <summary>Compares two rows' values when the band is grouped by the column.</summary>
        public IComparer GroupByComparer { get; set; }
        public MergedCellStyle MergedCellStyle { get; set; }
        /// <summary>How many columns the header spans in a row layout (the flat grid lays out one).</summary>
        public int ColSpan { get; set; }
        /// <summary>Names the settings the designer applies from resources (the grid reads none).</summary>
        public string ForceApplyResources { get; set; }
    }

    public partial class UltraGridOverride
    {
        public ColumnAutoSizeMode ColumnAutoSizeMode { get; set; }
        public DefaultableBoolean GroupByColumnsHidden { get; set; }
        public TipStyle TipStyleScroll { get; set; }
        /// <summary>The least height of a row.</summary>
        public int MinRowHeight { get; set; }
    }

    public partial class UltraGridRow
    {
        public bool IsExpanded { get { return Expanded; } }

        /// <summary>Whether the row is the grid's active row; false takes the activation away.</summary>
        public bool Activated
        {
            get { return Grid.ActiveRow == this; }
            set { if (value) Activate(); else if (Activated) Grid.ActiveRow = null; }
        }

        /// <summary>Puts the row where the band's sort places it.</summary>
        public void RefreshSortPosition() { Band.SortedColumns.RefreshSort(false); }

        /// <summary>Expands the rows this one stands under.</summary>
        public void ExpandAncestors() { for (UltraGridRow r = ParentRow; r != null; r = r.ParentRow) r.Expanded = true; }

        public void ResetToolTipText() { ToolTipText = null; }
    }

    public partial class RowsCollection
    {
        /// <summary>Lets the callers initialize the rows again (FireInitializeRow), reads them again or draws them again.</summary>
        public void Refresh(RefreshRow action, bool recursive)
        {
            if (action == RefreshRow.FireInitializeRow) foreach (UltraGridRow row in DataRows) grid.RaiseInitializeRow(row);
            else if (action == RefreshRow.ReloadData) grid.View.Refresh();
            else if (action == RefreshRow.RefreshDisplay) grid.View.Invalidate();
        }
    }

    public abstract partial class UltraGridBase
    {
        /// <summary>
        /// Bound to a table of a data set (the data member's, or its first without one), the first
        /// band takes the table's name and each relation to a child table (at any depth) becomes a
        /// band of that relation's name with the child table's columns. The grid shows the first
        /// band's rows only.
        /// </summary>
        private void AddDataBands()
        {
            System.Data.DataTable table = View.DataSource as System.Data.DataTable;
            if (table == null || string.IsNullOrEmpty(dataMember) && !(dataSource is System.Data.DataSet)) return;
            UltraGridBand top = DisplayLayout.Bands[0];
            if (top.Key == "Band 0") top.Key = string.IsNullOrEmpty(dataMember) ? table.TableName : dataMember;
            AddChildBands(table, top.Index);
        }

        private void AddChildBands(System.Data.DataTable table, int parentIndex)
        {
            foreach (System.Data.DataRelation relation in table.ChildRelations)
            {
                UltraGridBand band = DisplayLayout.Bands[relation.RelationName];
                if (band == null)
                {
                    band = new UltraGridBand(relation.RelationName, parentIndex);
                    DisplayLayout.BandsSerializer.Add(band);
                }
                foreach (System.Data.DataColumn column in relation.ChildTable.Columns)
                    if (!band.Columns.Exists(column.ColumnName))
                        band.Columns.AddRange(new object[] { new UltraGridColumn(column.ColumnName) });
                AddChildBands(relation.ChildTable, band.Index);
            }
        }

        /// <summary>The first band's column shown in the view's column of the index (null: none, as for the row headers' -1).</summary>
        internal UltraGridColumn ColumnAt(int index)
        {
            if (index < 0 || index >= View.Columns.Count) return null;
            foreach (UltraGridColumn c in DisplayLayout.Bands[0].Columns) if (c.GridColumn == View.Columns[index]) return c;
            return null;
        }

        /// <summary>
        /// A cell of a column with a value list shows its value's item (text and colours); one of a check
        /// box column a check mark. The child text column of an expanded row shows the rows of its shown
        /// child bands below its text, a line each (not while the cell is edited).
        /// </summary>
        private void ShowValueListText(object sender, DataGridViewCellFormattingEventArgs e)
        {
            UltraGridColumn column = ColumnAt(e.ColumnIndex);
            if (column == null || e.RowIndex < 0) return;
            bool editing = View.IsCurrentCellInEditMode && View.CurrentCell != null && View.CurrentCell.RowIndex == e.RowIndex && View.CurrentCell.ColumnIndex == e.ColumnIndex;
            if (!editing && column == ChildTextColumn())
            {
                string children = ChildText(RowFor(View.Rows[e.RowIndex]));
                if (children.Length > 0) { e.Value = Convert.ToString(e.Value) + children; e.FormattingApplied = true; e.CellStyle.WrapMode = DataGridViewTriState.True; }
            }
            if (column.Style == ColumnStyle.CheckBox && !(column.GridColumn is DataGridViewCheckBoxColumn))
            {
                e.Value = e.Value == null || e.Value == DBNull.Value || !Convert.ToBoolean(e.Value) ? "\u2610" : "\u2611";
                e.FormattingApplied = true;
            }
            ValueListItem item = column.ValueList == null ? null : column.ValueList.FindByDataValue(e.Value);
            if (item == null) return;
            e.Value = item.DisplayText; e.FormattingApplied = true;
            if (!item.Appearance.BackColor.IsEmpty) e.CellStyle.BackColor = item.Appearance.BackColor;
            if (!item.Appearance.ForeColor.IsEmpty) e.CellStyle.ForeColor = item.Appearance.ForeColor;
        }

        /// <summary>Shows the colours the code gave a cell (its Appearance) over the column's.</summary>
        private void ShowCellColours(object sender, DataGridViewCellFormattingEventArgs e)
        {
            UltraGridRow row;
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || !rows.TryGetValue(View.Rows[e.RowIndex], out row) || e.ColumnIndex >= row.Cells.Count) return;
            Appearance look = row.Cells[e.ColumnIndex].Appearance;
            if (look.BackColor.IsEmpty && look.ForeColor.IsEmpty) return;
            // A style of the cell's own: the one given is shared with the cells painted after it.
            e.CellStyle = new DataGridViewCellStyle(e.CellStyle);
            if (!look.BackColor.IsEmpty) e.CellStyle.BackColor = look.BackColor;
            if (!look.ForeColor.IsEmpty) e.CellStyle.ForeColor = look.ForeColor;
        }

        /// <summary>
        /// The first shown column (left to right) of the first band whose cells are multi-line; without
        /// one, where the grid has child bands, the first band's widest shown column (null: none).
        /// </summary>
        private UltraGridColumn ChildTextColumn()
        {
            UltraGridColumn found = null, widest = null;
            foreach (UltraGridColumn c in DisplayLayout.Bands[0].Columns)
            {
                if (!c.GridColumn.Visible) continue;
                if (c.CellMultiLine == DefaultableBoolean.True && (found == null || c.GridColumn.DisplayIndex < found.GridColumn.DisplayIndex)) found = c;
                if (widest == null || c.GridColumn.Width > widest.GridColumn.Width) widest = c;
            }
            return found ?? (DisplayLayout.Bands.Count > 1 ? widest : null);
        }

        /// <summary>The rows of the row's shown child bands while it is expanded: a line each of their shown cells' texts (a bool cell's as its check box).</summary>
        private static string ChildText(UltraGridRow row)
        {
            System.Text.StringBuilder text = new System.Text.StringBuilder();
            foreach (KeyValuePair<UltraGridRow, string> line in ChildLines(row)) text.Append(Environment.NewLine).Append(line.Value);
            return text.ToString();
        }

        /// <summary>Each shown child row of an expanded row with the line that stands for it.</summary>
        private static List<KeyValuePair<UltraGridRow, string>> ChildLines(UltraGridRow row)
        {
            List<KeyValuePair<UltraGridRow, string>> lines = new List<KeyValuePair<UltraGridRow, string>>();
            if (!row.Expanded) return lines;
            foreach (UltraGridChildBand band in row.ChildBands.Bands)
            {
                if (band.Band == null || band.Band.Hidden) continue;
                foreach (UltraGridRow child in band.Rows)
                {
                    if (child.Hidden) continue;
                    List<string> cells = new List<string>();
                    foreach (UltraGridColumn c in band.Band.Columns)
                    {
                        string text = child.Cells[c].Value is bool ? ((bool) child.Cells[c].Value ? "\u2611" : "\u2610") : child.Cells[c].Text;
                        if (!c.Hidden && !string.IsNullOrEmpty(text)) cells.Add(text);
                    }
                    if (cells.Count > 0) lines.Add(new KeyValuePair<UltraGridRow, string>(child, string.Join("  ", cells.ToArray())));
                }
            }
            return lines;
        }

        /// <summary>
        /// A row element of an expanded row gets an element for each child row's line in its child text
        /// cell (where PaintWrappedText draws it), so a point on the line stands for the child row.
        /// </summary>
        private void AddChildLineElements(RowUIElement element, DataGridViewRow r)
        {
            UltraGridColumn column = ChildTextColumn();
            List<KeyValuePair<UltraGridRow, string>> lines = column == null ? null : ChildLines(element.Row);
            if (lines == null || lines.Count == 0) return;
            Rectangle cell = Offset(View.GetCellDisplayRectangle(column.Index, r.Index, false));
            string text = r.Cells[column.Index].FormattedValue as string;
            if (cell.Width <= 4 || text == null) return;
            Font font = r.Cells[column.Index].InheritedStyle.Font ?? View.Font;
            string[] parts = text.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            int first = parts.Length - lines.Count;
            if (first < 1) return;
            Size bounds = new Size(cell.Width - 4, 0);
            int top = cell.Y + 1 + TextRenderer.MeasureText(string.Join(Environment.NewLine, parts, 0, first), font, bounds, TextFormatFlags.WordBreak).Height;
            for (int i = 0; i < lines.Count; i++)
            {
                int bottom = cell.Y + 1 + TextRenderer.MeasureText(string.Join(Environment.NewLine, parts, 0, first + i + 1), font, bounds, TextFormatFlags.WordBreak).Height;
                Rectangle line = Rectangle.Intersect(new Rectangle(cell.X, top, cell.Width, bottom - top), cell);
                if (line.Height > 0) element.ChildElements.Add(new RowUIElement(element, lines[i].Key) { Rect = line });
                top = bottom;
            }
        }

        /// <summary>
        /// Draws a band's column groups (GroupHeadersVisible): the header row is two lines high, the
        /// upper holding the caption of each column's group, begun over the group's first column and
        /// running on over the others, the lower the column's own caption where it fits its width.
        /// </summary>
        private void PaintColumnGroups(object sender, DataGridViewCellPaintingEventArgs e)
        {
            UltraGridBand band = DisplayLayout.Bands[0];
            if (e.RowIndex != -1 || e.ColumnIndex < 0 || !band.GroupHeadersVisible || band.Groups.Count == 0) return;
            DataGridViewColumn shown = View.Columns[e.ColumnIndex];
            UltraGridGroup group = band.Groups.Find(g => g.Columns.Exists(c => c.GridColumn == shown));
            if (group == null) return;
            Font font = View.ColumnHeadersDefaultCellStyle.Font ?? View.Font;
            int line = font.Height + 6;
            if (View.ColumnHeadersHeight < 2 * line) BeginInvoke((Action)(() => View.ColumnHeadersHeight = 2 * line));
            e.PaintBackground(e.ClipBounds, false);
            Rectangle top = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width, e.CellBounds.Height / 2);
            Rectangle bottom = new Rectangle(e.CellBounds.X + 2, top.Bottom, e.CellBounds.Width - 4, e.CellBounds.Height - top.Height);
            Color fore = View.ColumnHeadersDefaultCellStyle.ForeColor.IsEmpty ? SystemColors.ControlText : View.ColumnHeadersDefaultCellStyle.ForeColor;
            if (TextRenderer.MeasureText(shown.HeaderText, font).Width <= bottom.Width)
                TextRenderer.DrawText(e.Graphics, shown.HeaderText, font, bottom, fore, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            int before = 0;
            foreach (UltraGridColumn c in group.Columns) if (c.GridColumn.Visible && c.GridColumn.DisplayIndex < shown.DisplayIndex) before += c.GridColumn.Width;
            Region clip = e.Graphics.Clip;
            e.Graphics.SetClip(top);
            TextRenderer.DrawText(e.Graphics, group.Header.Caption ?? string.Empty, font, new Rectangle(top.X - before + 2, top.Y, before + top.Width + 200, top.Height), fore, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            e.Graphics.Clip = clip;
            e.Graphics.DrawLine(SystemPens.ControlDark, top.Left, top.Bottom, top.Right, top.Bottom);
            if (before == 0) e.Graphics.DrawLine(SystemPens.ControlDark, top.Left, top.Top, top.Left, top.Bottom);
            e.Handled = true;
        }

        /// <summary>
        /// Draws the group-by rows of a grouped grid: the row header of each group's first shown row holds
        /// the group's description, a line over the row parts it from the group before. The header is
        /// widened (up to a third of the grid) when a description does not fit. The groups are built again
        /// only when the grid's data, sort, filters or grouping changed since they were last built.
        /// </summary>
        private void PaintGroupHeader(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.ColumnIndex >= 0 || e.RowIndex < 0 || !groupHeadersShown) return;
            UltraGridGroupByRow group = GroupStartingAt(e.RowIndex);
            Appearance look = DisplayLayout.Override.GroupByRowAppearance;
            using (Brush back = new SolidBrush(look.BackColor.IsEmpty ? SystemColors.Control : look.BackColor)) e.Graphics.FillRectangle(back, e.CellBounds);
            if (group != null)
            {
                string text = group.Description;
                Rectangle bounds = new Rectangle(e.CellBounds.X + 4, e.CellBounds.Y + 3, e.CellBounds.Width - 6, e.CellBounds.Height - 3);
                TextRenderer.DrawText(e.Graphics, text, View.Font, bounds, look.ForeColor.IsEmpty ? SystemColors.ControlText : look.ForeColor, TextFormatFlags.Left | TextFormatFlags.Top | TextFormatFlags.EndEllipsis);
                int width = TextRenderer.MeasureText(text, View.Font).Width + 12;
                if (width > View.RowHeadersWidth && View.RowHeadersWidth < View.Width / 3) BeginInvoke((Action)(() => View.RowHeadersWidth = Math.Min(width, Math.Max(View.Width / 3, 40))));
            }
            e.Graphics.DrawLine(SystemPens.ControlDark, e.CellBounds.Right - 1, e.CellBounds.Top, e.CellBounds.Right - 1, e.CellBounds.Bottom);
            e.Handled = true;
        }

        /// <summary>Draws a wrapped cell's text of several lines line by line (the view under Mono draws its first line only).</summary>
        private void PaintWrappedText(object sender, DataGridViewCellPaintingEventArgs e)
        {
            string text = e.FormattedValue as string;
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || text == null || text.IndexOf('\n') < 0 || e.CellStyle.WrapMode != DataGridViewTriState.True) return;
            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            Rectangle cell = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 1, e.CellBounds.Height - 1);
            using (Brush back = new SolidBrush(selected ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor)) e.Graphics.FillRectangle(back, cell);
            using (Pen grid = new Pen(View.GridColor))
            {
                e.Graphics.DrawLine(grid, cell.Right, cell.Top, cell.Right, cell.Bottom);
                e.Graphics.DrawLine(grid, cell.Left, cell.Bottom, cell.Right, cell.Bottom);
            }
            Rectangle bounds = new Rectangle(cell.X + 2, cell.Y + 1, cell.Width - 4, cell.Height - 1);
            Font font = e.CellStyle.Font ?? View.Font;
            TextRenderer.DrawText(e.Graphics, text, font, bounds, selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor, TextFormatFlags.Left | TextFormatFlags.Top | TextFormatFlags.WordBreak);
            e.Handled = true;
            // A row the view sized too low for the lines keeps the height they need.
            int need = TextRenderer.MeasureText(text, font, new Size(bounds.Width, 0), TextFormatFlags.WordBreak).Height + 4;
            DataGridViewRow row = View.Rows[e.RowIndex];
            if (need > e.CellBounds.Height && need > row.MinimumHeight) BeginInvoke((Action)(() => { if (row.DataGridView != null) row.MinimumHeight = need; }));
        }

        private void PaintGroupLine(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (groupHeadersShown && e.RowIndex > 0 && GroupStartingAt(e.RowIndex) != null)
                e.Graphics.DrawLine(SystemPens.ControlDarkDark, e.RowBounds.Left, e.RowBounds.Top, e.RowBounds.Right, e.RowBounds.Top);
        }

        internal void RaiseInitializeRow(UltraGridRow row) { OnInitializeRow(new InitializeRowEventArgs(row)); }
        internal UIElement LastHovered { get { return hovered; } }
    }

    public partial class UltraGrid
    {
        private RowScrollRegion rowScrollRegion;
        public RowScrollRegion ActiveRowScrollRegion { get { return rowScrollRegion ?? (rowScrollRegion = new RowScrollRegion(this)); } }
    }

    public partial class UltraGridUIElement
    {
        /// <summary>The element the mouse entered last (null: none).</summary>
        public UIElement LastElementEntered { get { return Grid.LastHovered; } }
    }
}
