// Stand-in for the Infragistics.Win.UltraWinTree assembly (columns, cells, data binding, sorting):
// written from this project's callers, runs on plain Windows Forms under Mono.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinTree
{
    public enum ViewStyle { Default, Standard, OutlookExpress, Grid, FreeForm, Office2007 }
    public enum HideExpansionIndicators { Default, Never, Always }
    public enum Scrollbar { Default, None, Horizontal, Vertical, Both }
    public enum ExpandAllType { Always, OnlyNodesWithChildren }
    public enum CellClickAction { Default, ActivateCell, EditCell, EditAndSelectText, SelectNodeOnly }
    public enum SortType { Default, None, Ascending, Descending }
    public enum ShowExpansionIndicator { Default, Always, Never, CheckOnDisplay, CheckOnExpand }
    public enum ColumnAutoSizeMode { Default, None, VisibleNodes, AllNodes, AllNodesWithDescendants, Header }
    public enum AllowCellEdit { Default, Disabled, ReadOnly, Full, DataMemberDefined, CheckBoxOnly, EnabledOnEditableNodesOnly }
    public enum ButtonDisplayStyle { Default, Always, Never, OnMouseEnter, OnCellActivate }
    public enum NodeConnectorStyle { Default, None, Dotted, Solid, Dashed, Inset }
    public enum AutoFitColumns { Default, None, ResizeAllColumns, ExtendLastColumn }
    public enum TipStyleCell { Default, Show, Hide }

    /// <summary>Settings that the tree's nodes share.</summary>
    public class Override
    {
        public NodeDoubleClickAction NodeDoubleClickAction { get; set; }
        public SelectType SelectionType { get; set; }
        private ShowExpansionIndicator showExpansionIndicator;
        /// <summary>When a node shows the sign to expand it; a node's own Always shows it on a node without children.</summary>
        public ShowExpansionIndicator ShowExpansionIndicator { get { return showExpansionIndicator; } set { showExpansionIndicator = value; Changed?.Invoke(); } }
        /// <summary>Called when a setting its node follows at once changes.</summary>
        internal Action Changed;
        public SortType Sort { get; set; }
        public IComparer SortComparer { get; set; }
        public Appearance NodeAppearance { get; set; } = new Appearance();
        /// <summary>Whether a label wraps onto more lines (the plain tree shows one line).</summary>
        public DefaultableBoolean Multiline { get; set; }
        public int MaxLabelWidth { get; set; }
        /// <summary>What a click on a cell does; the node shows its cells as its text, so a click selects the node.</summary>
        public CellClickAction CellClickAction { get; set; }
        /// <summary>The columns the nodes of this override hold cells for.</summary>
        public UltraTreeColumnSet ColumnSet { get; set; }
        /// <summary>Space above a node; the plain tree keeps its even spacing.</summary>
        public int NodeSpacingBefore { get; set; }
    }

    /// <summary>Where a column stands in the node's cell layout.</summary>
    public class UltraTreeNodeLayoutInfo
    {
        public Size MinimumCellSize { get; set; }
        public int OriginX { get; set; }
        public int OriginY { get; set; }
        public int SpanX { get; set; }
        public int SpanY { get; set; }
        public Size PreferredCellSize { get; set; }
        public Size PreferredLabelSize { get; set; }
    }

    /// <summary>A column of a column set: one field that the nodes hold a cell for.</summary>
    public class UltraTreeNodeColumn : KeyedSubObjectBase
    {
        private SortType sortType;
        public UltraTreeColumnSet ColumnSet { get; internal set; }
        public string Text { get; set; }
        /// <summary>The format string of the column's values.</summary>
        public string Format { get; set; }
        public Type DataType { get; set; } = typeof(string);
        private bool visible = true;
        /// <summary>Whether the nodes show the column's cells: a change shows the cells of the tree's nodes again.</summary>
        public bool Visible { get { return visible; } set { if (visible == value) return; visible = value; if (ColumnSet?.Control != null) ShowCells(ColumnSet.Control.Nodes); } }
        public UltraTreeNodeLayoutInfo LayoutInfo { get; } = new UltraTreeNodeLayoutInfo();
        public DefaultableBoolean AllowSorting { get; set; }
        public ColumnAutoSizeMode AutoSizeMode { get; set; }
        /// <summary>Whether the user may move the column (the tree does not move columns).</summary>
        public Infragistics.Win.Layout.GridBagLayoutAllowMoving AllowMoving { get; set; }
        public AllowCellEdit AllowCellEdit { get; set; }
        public ButtonDisplayStyle ButtonDisplayStyle { get; set; }
        public Appearance CellAppearance { get; } = new Appearance();
        public Appearance HeaderAppearance { get; } = new Appearance();
        public IComparer SortComparer { get; set; }
        public int Index { get { return ColumnSet == null ? -1 : ColumnSet.Columns.IndexOf(this); } }

        /// <summary>Sorting by this column: it joins (or leaves) the set's sorted columns and the nodes are sorted again.</summary>
        public SortType SortType
        {
            get { return sortType; }
            set
            {
                sortType = value;
                if (ColumnSet == null) return;
                bool sorted = value == SortType.Ascending || value == SortType.Descending;
                if (sorted && !ColumnSet.SortedColumns.Contains(this)) ColumnSet.SortedColumns.Add(this);
                else if (!sorted && ColumnSet.SortedColumns.Contains(this)) ColumnSet.SortedColumns.Remove(this);
                else ColumnSet.SortedColumns.RefreshSort(true);
            }
        }
        public override string ToString() { return Text ?? Key; }

        /// <summary>Sizes the column to its header and the cell texts of all the tree's nodes.</summary>
        public void PerformAutoResize() { PerformAutoResize(ColumnAutoSizeMode.AllNodes); }

        /// <summary>Sizes the column to its header and the cell texts of the tree's nodes (visible ones only for VisibleNodes).</summary>
        public void PerformAutoResize(ColumnAutoSizeMode mode)
        {
            Font font = ColumnSet?.Control?.Font ?? System.Windows.Forms.Control.DefaultFont;
            Size size = System.Windows.Forms.TextRenderer.MeasureText(Text ?? Key ?? string.Empty, font);
            int width = size.Width;
            if (ColumnSet?.Control != null && mode != ColumnAutoSizeMode.None)
                width = Math.Max(width, Widest(ColumnSet.Control.Nodes, mode, font));
            LayoutInfo.PreferredCellSize = new Size(width, size.Height);
        }

        private static void ShowCells(NodesCollection nodes)
        {
            foreach (UltraTreeNode n in nodes) { n.ShowCells(); ShowCells(n.Nodes); }
        }

        private int Widest(NodesCollection nodes, ColumnAutoSizeMode mode, Font font)
        {
            int width = 0;
            foreach (UltraTreeNode n in nodes)
            {
                if (mode == ColumnAutoSizeMode.VisibleNodes && !n.Visible) continue;
                if (n.ColumnSet == ColumnSet)
                    width = Math.Max(width, System.Windows.Forms.TextRenderer.MeasureText(Convert.ToString(n.Cells[this].Value), font).Width);
                if (mode == ColumnAutoSizeMode.AllNodesWithDescendants || n.Expanded)
                    width = Math.Max(width, Widest(n.Nodes, mode, font));
            }
            return width;
        }
    }

    public class TreeColumnsCollection : KeyedList<UltraTreeNodeColumn>
    {
        private readonly UltraTreeColumnSet set;
        internal TreeColumnsCollection(UltraTreeColumnSet set) : base(c => c.Key) { this.set = set; }
        public override int Add(UltraTreeNodeColumn column) { column.ColumnSet = set; return base.Add(column); }
        public UltraTreeNodeColumn Add(string key) { UltraTreeNodeColumn c = new UltraTreeNodeColumn { Key = key, Text = key }; Add(c); return c; }
    }

    /// <summary>The columns the tree sorts its nodes by, first one first.</summary>
    public class SortedColumnsCollection : IEnumerable<UltraTreeNodeColumn>
    {
        private readonly List<UltraTreeNodeColumn> columns = new List<UltraTreeNodeColumn>();
        internal SortedColumnsCollection(UltraTreeColumnSet set) { ColumnSet = set; }
        public UltraTreeColumnSet ColumnSet { get; private set; }
        public int Count { get { return columns.Count; } }
        public UltraTreeNodeColumn this[int index] { get { return columns[index]; } }
        public bool Contains(UltraTreeNodeColumn column) { return columns.Contains(column); }
        public void Add(UltraTreeNodeColumn column) { Add(column, column.SortType == SortType.Descending); }
        public void Add(UltraTreeNodeColumn column, bool descending)
        {
            if (!columns.Contains(column)) columns.Add(column);
            SortType type = descending ? SortType.Descending : SortType.Ascending;
            if (column.SortType != type) column.SortType = type; else RefreshSort(true);
        }
        public void Remove(UltraTreeNodeColumn column) { if (columns.Remove(column)) RefreshSort(true); }
        public void RemoveAt(int index) { Remove(columns[index]); }
        public void Clear() { columns.Clear(); }
        public UltraTreeNodeColumn[] All { get { return columns.ToArray(); } }

        /// <summary>Sorts the tree's nodes again by the sorted columns and reports it.</summary>
        public void RefreshSort(bool raiseEvent) { ColumnSet.Control?.SortNodes(this, raiseEvent); }

        public IEnumerator<UltraTreeNodeColumn> GetEnumerator() { return columns.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>A set of columns that nodes hold cells for.</summary>
    public class UltraTreeColumnSet : KeyedSubObjectBase
    {
        public UltraTreeColumnSet() { Columns = new TreeColumnsCollection(this); SortedColumns = new SortedColumnsCollection(this); }
        public TreeColumnsCollection Columns { get; private set; }
        public SortedColumnsCollection SortedColumns { get; private set; }
        public bool IsAutoGenerated { get; set; }
        /// <summary>How the set's columns size themselves by default.</summary>
        public ColumnAutoSizeMode ColumnAutoSizeMode { get; set; }
        public UltraTree Control { get; internal set; }
    }

    public class ColumnSetsCollection : KeyedList<UltraTreeColumnSet>
    {
        private readonly UltraTreeColumnSettings settings;
        internal ColumnSetsCollection(UltraTreeColumnSettings settings) : base(s => s.Key) { this.settings = settings; }
        public override int Add(UltraTreeColumnSet set) { set.Control = settings.Control; return base.Add(set); }
        public UltraTreeColumnSet Add(string key) { UltraTreeColumnSet s = new UltraTreeColumnSet { Key = key }; Add(s); return s; }
    }

    /// <summary>The column sets of a tree; nodes without a set of their own use the root set.</summary>
    public class UltraTreeColumnSettings
    {
        private UltraTreeColumnSet root;
        internal UltraTreeColumnSettings(UltraTree control) { Control = control; ColumnSets = new ColumnSetsCollection(this); }
        internal UltraTree Control { get; private set; }
        public ColumnSetsCollection ColumnSets { get; private set; }
        public UltraTreeColumnSet RootColumnSet
        {
            get { return root; }
            set { root = value; if (value != null && !ColumnSets.Contains(value)) ColumnSets.Add(value); }
        }
        public Infragistics.Win.Layout.GridBagLayoutAllowMoving AllowColMoving { get; set; }
        public ColumnAutoSizeMode ColumnAutoSizeMode { get; set; }
        public UIElementBorderStyle BorderStyleColumnHeader { get; set; }
        public AutoFitColumns AutoFitColumns { get; set; }
        public DefaultableBoolean AllowSorting { get; set; }
        public TipStyleCell TipStyleCell { get; set; }
        public void Reset() { ColumnSets.Clear(); root = null; }
    }

    /// <summary>The value of one column in one node.</summary>
    public class UltraTreeNodeCell
    {
        private object value;
        internal UltraTreeNodeCell(UltraTreeNode node, UltraTreeNodeColumn column) { Node = node; Column = column; }
        public UltraTreeNode Node { get; private set; }
        public UltraTreeNodeColumn Column { get; private set; }
        public object Value { get { return value; } set { this.value = value; Node.ShowCells(); } }
        public string Text { get { return value == null || value is DBNull ? string.Empty : Convert.ToString(value); } }
        public bool IsInEditMode { get { return false; } }
        public Appearance Appearance { get; } = new Appearance();
        /// <summary>The key of the cell's column.</summary>
        public string Key { get { return Column.Key; } }
        /// <summary>The cell's drawn element: the plain tree shows cells as node text and makes none.</summary>
        public Infragistics.Win.UIElement UIElement { get { return null; } }
        public void Activate() { Node.Selected = true; Node.Control?.SetActiveCell(this); }
    }

    public class TreeNodeCellsCollection : IEnumerable<UltraTreeNodeCell>
    {
        private readonly UltraTreeNode node;
        private readonly List<UltraTreeNodeCell> cells = new List<UltraTreeNodeCell>();
        internal TreeNodeCellsCollection(UltraTreeNode node) { this.node = node; }
        public bool Exists(string key) { UltraTreeColumnSet set = node.ColumnSet; return set != null && set.Columns.Exists(key); }
        public UltraTreeNodeCell this[string key] { get { UltraTreeColumnSet set = node.ColumnSet; return set == null ? null : this[set.Columns[key]]; } }
        public UltraTreeNodeCell this[int index] { get { return this[node.ColumnSet.Columns[index]]; } }
        public UltraTreeNodeCell this[UltraTreeNodeColumn column]
        {
            get
            {
                if (column == null) return null;
                UltraTreeNodeCell cell = cells.Find(c => c.Column == column);
                if (cell == null) cells.Add(cell = new UltraTreeNodeCell(node, column));
                return cell;
            }
        }
        public int Count { get { return node.ColumnSet == null ? 0 : node.ColumnSet.Columns.Count; } }
        public IEnumerator<UltraTreeNodeCell> GetEnumerator()
        {
            if (node.ColumnSet != null) foreach (UltraTreeNodeColumn c in node.ColumnSet.Columns) yield return this[c];
        }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class AfterSortChangeEventArgs : EventArgs
    {
        public AfterSortChangeEventArgs(SortedColumnsCollection sortedColumns) { OriginalSortedColumns = sortedColumns; }
        public SortedColumnsCollection OriginalSortedColumns { get; private set; }
    }
    public delegate void AfterSortChangeEventHandler(object sender, AfterSortChangeEventArgs e);
}

namespace Infragistics.Win.UltraWinTree
{
    /// <summary>The editor value of a cell being edited.</summary>
    public class CellEditorValue
    {
        public CellEditorValue(object value) { Value = value; }
        public object Value { get; private set; }
    }
    /// <summary>A cell's value changed in its editor (Editor.Value is the new one). The plain tree
    /// shows cells without editors, so it has no editor changes to report.</summary>
    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(UltraTreeNodeCell cell, object newValue) { Cell = cell; Editor = new CellEditorValue(newValue); }
        public UltraTreeNodeCell Cell { get; private set; }
        public CellEditorValue Editor { get; private set; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public partial class UltraTree
    {
        public event CellValueChangedEventHandler CellValueChanged;

        /// <summary>Orders the nodes again by the sorted columns of each column set.</summary>
        public void RefreshSort()
        {
            foreach (UltraTreeColumnSet set in ColumnSettings.ColumnSets) set.SortedColumns.RefreshSort(false);
        }
    }
}
