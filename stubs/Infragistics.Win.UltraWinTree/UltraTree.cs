// Stand-in for the Infragistics.Win.UltraWinTree assembly: written from this project's callers, runs
// on plain Windows Forms under Mono.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinTree
{
    public enum SelectType { Default, None, Single, SingleAutoDrag, Extended }
    public enum ScrollBounds { ScrollToLastItem, ScrollToFill }
    public enum NodeDoubleClickAction { Default, None, ToggleExpansion, ToggleExpansionWhenExpansionIndicatorVisible, SelectNode }

    /// <summary>A node of the tree, shown by a plain TreeNode.</summary>
    public class UltraTreeNode
    {
        internal readonly TreeNode node = new TreeNode();

        private string text;
        private UltraTreeColumnSet columnSet;

        public UltraTreeNode() { node.Tag = this; Nodes = new TreeNodesCollection(node.Nodes, this); Cells = new TreeNodeCellsCollection(this); Override.Changed = ShowExpander; }
        public UltraTreeNode(string key) : this(key, key) { }
        public UltraTreeNode(string key, string text) : this() { Key = key; Text = text; }

        public string Key { get; set; }
        /// <summary>The node's own text; a bound node's is its first column's value (it shows all its cells).</summary>
        public string Text { get { return text ?? (ListObject != null && ColumnSet != null && ColumnSet.Columns.Count > 0 ? Cells[0].Text : node.Text); } set { text = value; node.Text = value; } }
        public TreeNodeCellsCollection Cells { get; private set; }
        /// <summary>The columns the node holds cells for: its own set (or its override's), else the set its parent gives its child nodes, else its tree's root set.</summary>
        public UltraTreeColumnSet ColumnSet { get { return columnSet ?? Override.ColumnSet ?? Parent?.Nodes.Override.ColumnSet ?? Control?.ColumnSettings.RootColumnSet; } set { columnSet = value; ShowCells(); } }
        public string BandName { get { return ColumnSet?.Key; } }
        public bool Disposed { get; private set; }
        public System.Drawing.Rectangle Bounds { get { return node.Bounds; } }
        public UltraTreeNode NextVisibleNode { get { return node.NextVisibleNode?.Tag as UltraTreeNode; } }
        public object GetCellValue(UltraTreeNodeColumn column) { return Cells[column].Value; }
        public void SetCellValue(UltraTreeNodeColumn column, object value) { if (columnSet == null && column?.ColumnSet != null && column.ColumnSet != ColumnSet) columnSet = column.ColumnSet; Cells[column].Value = value; }
        /// <summary>Shows the change of a property: the text is taken again.</summary>
        public void NotifyPropChange(PropertyIds propId) { if (text != null) node.Text = text; else ShowCells(); }

        /// <summary>A node with no text of its own shows the texts of its visible cells.</summary>
        internal void ShowCells()
        {
            if (text != null || ColumnSet == null) return;
            List<string> parts = new List<string>();
            foreach (UltraTreeNodeCell cell in Cells) if (cell.Column.Visible && cell.Text.Length > 0) parts.Add(cell.Text);
            node.Text = string.Join("  ", parts);
        }
        public object Tag { get; set; }
        /// <summary>The data source's item the node shows (null for a node added by hand).</summary>
        public object ListObject { get; internal set; }
        public TreeNodesCollection Nodes { get; private set; }
        public UltraTreeNode Parent { get { return node.Parent?.Tag as UltraTreeNode; } }
        public UltraTree Control { get { return node.TreeView?.Parent as UltraTree; } }
        public int Index { get { return node.Index; } }
        public int Level { get { return node.Level; } }
        public bool HasNodes { get { return Nodes.Count > 0; } }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public bool Expanded { get { return node.IsExpanded; } set { if (value) node.Expand(); else node.Collapse(); } }
        public bool Selected
        {
            get { return node.TreeView != null && node.TreeView.SelectedNode == node; }
            set { if (value && node.TreeView != null) node.TreeView.SelectedNode = node; }
        }
        public Override Override { get; } = new Override();
        /// <summary>The images before the node's text; the plain tree keeps them and draws the text alone.</summary>
        public List<object> LeftImages { get; } = new List<object>();
        public void BringIntoView() { node.EnsureVisible(); }
        /// <summary>Scrolls the node into view; the plain tree has no place to prefer for it, so the flag changes nothing.</summary>
        public void BringIntoView(bool alignWithTop) { node.EnsureVisible(); }
        /// <summary>Whether the node shows the sign to expand it: it has child nodes.</summary>
        public bool HasExpansionIndicator { get { return node.Nodes.Count > 0; } }
        /// <summary>A node without children whose own setting shows its sign Always holds this child, so the
        /// TreeView draws the sign and raises BeforeExpand on it; the tree takes it out before the event, so
        /// that the handler finds the node empty and loads its children. It is no node of the collection.</summary>
        internal readonly TreeNode expander = new TreeNode();
        internal void ShowExpander() { if (Override.ShowExpansionIndicator == ShowExpansionIndicator.Always && node.Nodes.Count == 0) node.Nodes.Add(expander); }
        internal void HideExpander() { if (expander.Parent != null) expander.Remove(); }
        public void ExpandAll() { node.ExpandAll(); }
        /// <summary>Expands the node and all nodes below it (the plain tree expands every node alike).</summary>
        public void ExpandAll(ExpandAllType type) { node.ExpandAll(); }
        public void Remove() { node.Remove(); }
        public void Dispose() { node.Remove(); Disposed = true; }
        public override string ToString() { return Text; }
    }

    public class TreeNodesCollection : NodesCollection
    {
        internal TreeNodesCollection(TreeNodeCollection nodes, UltraTreeNode parent) : base(nodes, parent) { }
        /// <summary>The settings the collection's nodes share.</summary>
        public Override Override { get; } = new Override();
    }

    public class NodesCollection : IEnumerable<UltraTreeNode>
    {
        internal readonly TreeNodeCollection nodes;
        internal NodesCollection(TreeNodeCollection nodes, UltraTreeNode parent) { this.nodes = nodes; ParentNode = parent; }
        public UltraTreeNode ParentNode { get; private set; }
        internal UltraTree Tree { get; set; }
        /// <summary>The column set the collection's nodes show: that of its first node, else (a bound tree's top nodes, rows or none) its band's set, else its tree's root set.</summary>
        public UltraTreeColumnSet ColumnSetResolved
        {
            get
            {
                if (Count > 0 && this[0].ColumnSet != null) return this[0].ColumnSet;
                UltraTree tree = Tree ?? ParentNode?.Control;
                return (ParentNode == null ? tree?.boundSet : null) ?? tree?.ColumnSettings.RootColumnSet;
            }
        }
        /// <summary>Whether the collection holds only its node's sign stand-in (see UltraTreeNode.expander).</summary>
        private bool Pending { get { return ParentNode != null && ParentNode.expander.Parent != null; } }
        public int Count { get { return Pending ? 0 : nodes.Count; } }
        public UltraTreeNode this[int index] { get { return (UltraTreeNode)nodes[index].Tag; } }
        public UltraTreeNode this[string key] { get { foreach (UltraTreeNode n in this) if (n.Key == key) return n; return null; } }
        public bool Exists(string key) { return this[key] != null; }
        /// <summary>The index of the node with the key, or -1.</summary>
        public int IndexOf(string key) { UltraTreeNode n = this[key]; return n == null ? -1 : n.Index; }
        public UltraTreeNode Add(UltraTreeNode node) { ParentNode?.HideExpander(); nodes.Add(node.node); node.ShowCells(); return node; }
        public UltraTreeNode Add(string key) { return Add(new UltraTreeNode(key)); }
        public UltraTreeNode Add(string key, string text) { return Add(new UltraTreeNode(key, text)); }
        public void AddRange(UltraTreeNode[] range) { foreach (UltraTreeNode n in range) Add(n); }
        public void Insert(int index, UltraTreeNode node) { ParentNode?.HideExpander(); nodes.Insert(index, node.node); }
        public void Remove(UltraTreeNode node) { nodes.Remove(node.node); }
        public void RemoveAt(int index) { nodes.RemoveAt(index); }
        public void Clear() { nodes.Clear(); }
        public IEnumerator<UltraTreeNode> GetEnumerator() { if (!Pending) foreach (TreeNode n in nodes) yield return (UltraTreeNode)n.Tag; }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class SelectedNodesCollection : List<UltraTreeNode> { }

    /// <summary>The elements of the tree's node area, of its column header row and of one column header.</summary>
    public class NodeClientAreaUIElement : Infragistics.Win.UIElement { public NodeClientAreaUIElement(Infragistics.Win.UIElement parent) : base(parent) { } }
    public class ColumnHeaderAreaUIElement : Infragistics.Win.UIElement { public ColumnHeaderAreaUIElement(Infragistics.Win.UIElement parent) : base(parent) { } }
    /// <summary>The element of one cell of a node.</summary>
    public class UltraTreeNodeCellUIElement : Infragistics.Win.UIElement
    {
        public UltraTreeNodeCellUIElement(Infragistics.Win.UIElement parent, UltraTreeNodeCell cell) : base(parent) { Cell = cell; AddContext(cell); }
        public UltraTreeNodeCell Cell { get; private set; }
    }

    public class UltraTreeNodeColumnHeaderUIElement : Infragistics.Win.UIElement
    {
        public UltraTreeNodeColumnHeaderUIElement(Infragistics.Win.UIElement parent, UltraTreeNodeColumn column) : base(parent) { Column = column; AddContext(column); }
        public UltraTreeNodeColumn Column { get; private set; }
    }

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(UltraTreeNode node) { TreeNode = node; }
        public UltraTreeNode TreeNode { get; private set; }
    }
    public class CancelableNodeEventArgs : CancelEventArgs
    {
        public CancelableNodeEventArgs(UltraTreeNode node) { TreeNode = node; }
        public UltraTreeNode TreeNode { get; private set; }
    }
    public class SelectEventArgs : EventArgs
    {
        public SelectEventArgs(SelectedNodesCollection nodes) { NewSelections = nodes; }
        public SelectedNodesCollection NewSelections { get; private set; }
    }
    public class BeforeSelectEventArgs : CancelEventArgs
    {
        public BeforeSelectEventArgs(SelectedNodesCollection nodes) { NewSelections = nodes; }
        public SelectedNodesCollection NewSelections { get; private set; }
    }
    public delegate void AfterNodeChangedEventHandler(object sender, NodeEventArgs e);
    public delegate void BeforeNodeChangedEventHandler(object sender, CancelableNodeEventArgs e);
    public delegate void AfterNodeSelectEventHandler(object sender, SelectEventArgs e);
    public delegate void BeforeNodeSelectEventHandler(object sender, BeforeSelectEventArgs e);

    /// <summary>A tree on a TreeView: shows its nodes, reports the active and selected node.</summary>
    public partial class UltraTree : UltraControlBase
    {
        private readonly TreeView view = new TreeView { Dock = DockStyle.Fill, HideSelection = false };

        private UltraTreeNodeCell activeCell;
        private object dataSource;
        /// <summary>The column set of the bound band.</summary>
        internal UltraTreeColumnSet boundSet;

        public UltraTree()
        {
            Nodes = new TreeNodesCollection(view.Nodes, null) { Tree = this };
            ColumnSettings = new UltraTreeColumnSettings(this);
            Controls.Add(view);
            view.BeforeSelect += (s, e) =>
            {
                CancelableNodeEventArgs activate = new CancelableNodeEventArgs((UltraTreeNode)e.Node.Tag);
                OnBeforeActivate(activate);
                if (activate.Cancel) { e.Cancel = true; return; }
                BeforeSelectEventArgs args = new BeforeSelectEventArgs(Selection(e.Node));
                BeforeSelect?.Invoke(this, args);
                e.Cancel = args.Cancel;
            };
            view.AfterSelect += (s, e) => AfterSelect?.Invoke(this, new SelectEventArgs(Selection(e.Node)));
            view.BeforeExpand += (s, e) =>
            {
                UltraTreeNode node = (UltraTreeNode)e.Node.Tag;
                node.HideExpander();
                CancelableNodeEventArgs args = new CancelableNodeEventArgs(node);
                BeforeExpand?.Invoke(this, args);
                // A node the handler left empty stays closed and keeps its sign.
                e.Cancel = args.Cancel || !node.HasNodes;
                node.ShowExpander();
            };
            view.AfterExpand += (s, e) => AfterExpand?.Invoke(this, new NodeEventArgs((UltraTreeNode)e.Node.Tag));
            view.AfterCollapse += (s, e) => AfterCollapse?.Invoke(this, new NodeEventArgs((UltraTreeNode)e.Node.Tag));
            view.DoubleClick += (s, e) => OnDoubleClick(e);
            view.KeyDown += (s, e) => OnKeyDown(e);
            view.MouseDown += (s, e) => OnMouseDown(e);
            view.MouseUp += (s, e) => OnMouseUp(e);
        }

        private static SelectedNodesCollection Selection(TreeNode node)
        {
            SelectedNodesCollection nodes = new SelectedNodesCollection();
            if (node != null) nodes.Add((UltraTreeNode)node.Tag);
            return nodes;
        }

        public TreeNodesCollection Nodes { get; private set; }
        public UltraTreeColumnSettings ColumnSettings { get; private set; }
        public Override Override { get; set; } = new Override();
        public ViewStyle ViewStyle { get; set; }
        public NodeConnectorStyle NodeConnectorStyle { get { return view.ShowLines ? NodeConnectorStyle.Default : NodeConnectorStyle.None; } set { view.ShowLines = value != NodeConnectorStyle.None; } }
        public bool ShowLines { get { return view.ShowLines; } set { view.ShowLines = value; } }
        public bool ShowRootLines { get { return view.ShowRootLines; } set { view.ShowRootLines = value; } }
        /// <summary>The cell last activated in the active node.</summary>
        public UltraTreeNodeCell ActiveCell { get { return activeCell != null && activeCell.Node == ActiveNode ? activeCell : null; } set { activeCell = value; } }
        internal void SetActiveCell(UltraTreeNodeCell cell) { activeCell = cell; }

        public event BeforeNodeChangedEventHandler BeforeActivate;
        public event AfterSortChangeEventHandler AfterSortChange;
        protected virtual void OnBeforeActivate(CancelableNodeEventArgs e) { BeforeActivate?.Invoke(this, e); }

        /// <summary>The rows of the data source as nodes, one cell a field; without a root column set one is made from the fields.</summary>
        public object DataSource { get { return dataSource; } set { SetDataBinding(value, DataMember); } }
        /// <summary>The list of the data source the nodes show (a table of a data set, a band of a data source).</summary>
        public string DataMember { get; set; }
        public void SetDataBinding(object source, string member)
        {
            dataSource = source;
            DataMember = member;
            Nodes.Clear();
            boundSet = null;
            if (source == null) return;
            // A data set bound without a member shows a node for each table (its band's node, named by
            // the table) with the table's rows under it.
            if (source is System.Data.DataSet data && string.IsNullOrEmpty(member))
            {
                foreach (System.Data.DataTable table in data.Tables)
                {
                    UltraTreeNode bandNode = Nodes.Add(table.TableName, table.TableName);
                    bandNode.ColumnSet = Bind(bandNode.Nodes, data, table.TableName);
                }
                return;
            }
            boundSet = Bind(Nodes, source, member);
        }

        /// <summary>Adds a node for each item of the list of <paramref name="source"/> and <paramref name="member"/>; returns the band's column set.</summary>
        private UltraTreeColumnSet Bind(NodesCollection nodes, object source, string member)
        {
            CurrencyManager cm = (CurrencyManager)new BindingContext()[source, member ?? string.Empty];
            PropertyDescriptorCollection fields = cm.GetItemProperties();
            string band = cm.List is System.Data.DataView v ? v.Table.TableName : "Band 0";
            UltraTreeColumnSet root = ColumnSettings.RootColumnSet;
            // A band shows the column set of its key, else a root set filled in the designer, else one generated for it.
            UltraTreeColumnSet set = ColumnSettings.ColumnSets[band] ?? (root != null && !root.IsAutoGenerated && root.Columns.Count > 0 ? root : null);
            if (set == null)
            {
                set = new UltraTreeColumnSet { Key = band, IsAutoGenerated = true };
                foreach (PropertyDescriptor f in fields) if (!typeof(IList).IsAssignableFrom(f.PropertyType)) set.Columns.Add(new UltraTreeNodeColumn { Key = f.Name, Text = f.DisplayName, DataType = f.PropertyType });
                if (root == null) ColumnSettings.RootColumnSet = set; else ColumnSettings.ColumnSets.Add(set);
            }
            foreach (object item in cm.List)
            {
                UltraTreeNode n = new UltraTreeNode { Tag = item, ListObject = item };
                nodes.Add(n);
                if (set != ColumnSettings.RootColumnSet) n.ColumnSet = set;
                foreach (UltraTreeNodeColumn c in set.Columns) { PropertyDescriptor f = fields.Find(c.Key, true); if (f != null) n.Cells[c].Value = f.GetValue(item); }
            }
            set.SortedColumns.RefreshSort(false);
            return set;
        }

        /// <summary>Orders the nodes of the set by its sorted columns (cell values, or the column's comparer).</summary>
        internal void SortNodes(SortedColumnsCollection sorted, bool raiseEvent)
        {
            if (sorted.Count > 0)
            {
                TreeNode selected = view.SelectedNode;
                SortLevel(Nodes, sorted);
                if (selected != null && selected.TreeView == view) view.SelectedNode = selected;
            }
            if (raiseEvent) AfterSortChange?.Invoke(this, new AfterSortChangeEventArgs(sorted));
        }
        private static void SortLevel(NodesCollection nodes, SortedColumnsCollection sorted)
        {
            List<UltraTreeNode> list = new List<UltraTreeNode>(nodes);
            if (list.Exists(n => n.ColumnSet == sorted.ColumnSet))
            {
                list.Sort((a, b) =>
                {
                    foreach (UltraTreeNodeColumn c in sorted)
                    {
                        UltraTreeNodeCell x = a.Cells[c], y = b.Cells[c];
                        int r = c.SortComparer != null ? c.SortComparer.Compare(x, y) : Comparer.Default.Compare(x.Value is DBNull ? null : x.Value, y.Value is DBNull ? null : y.Value);
                        if (r != 0) return c.SortType == SortType.Descending ? -r : r;
                    }
                    return 0;
                });
                nodes.nodes.Clear();
                foreach (UltraTreeNode n in list) nodes.nodes.Add(n.node);
            }
            foreach (UltraTreeNode n in list) SortLevel(n.Nodes, sorted);
        }
        public bool HideSelection { get { return view.HideSelection; } set { view.HideSelection = value; } }
        public ImageList ImageList { get { return view.ImageList; } set { view.ImageList = value; } }
        public ScrollBounds ScrollBounds { get; set; }

        public UltraTreeNode ActiveNode
        {
            get { return view.SelectedNode?.Tag as UltraTreeNode; }
            set { view.SelectedNode = value?.node; }
        }
        public SelectedNodesCollection SelectedNodes { get { return Selection(view.SelectedNode); } }
        public UltraTreeNode TopNode { get { return view.TopNode?.Tag as UltraTreeNode; } set { if (value != null) view.TopNode = value.node; } }

        public UltraTreeNode GetNodeByKey(string key) { return Find(Nodes, key); }
        private static UltraTreeNode Find(TreeNodesCollection nodes, string key)
        {
            foreach (UltraTreeNode n in nodes)
            {
                if (n.Key == key) return n;
                UltraTreeNode found = Find(n.Nodes, key);
                if (found != null) return found;
            }
            return null;
        }
        public UltraTreeNode GetNodeFromPoint(System.Drawing.Point point) { return view.GetNodeAt(point)?.Tag as UltraTreeNode; }
        public UltraTreeNode GetNodeFromPoint(int x, int y) { return GetNodeFromPoint(new System.Drawing.Point(x, y)); }
        public bool FullRowSelect { get { return view.FullRowSelect; } set { view.FullRowSelect = value; } }
        public int Indent { get { return view.Indent; } set { view.Indent = value; } }
        public void ExpandAll() { view.ExpandAll(); }
        /// <summary>Expands every node; a node without children has nothing to open, so both kinds do the same.</summary>
        public void ExpandAll(ExpandAllType type) { view.ExpandAll(); }
        public void CollapseAll() { view.CollapseAll(); }

        /// <summary>Ends an update; the plain tree draws at once, so the flag to draw now changes nothing.</summary>
        public void EndUpdate(bool invalidate) { EndUpdate(); }
        /// <summary>Whether typing selects the next node starting with the typed text.</summary>
        public bool AllowKeyboardSearch { get; set; } = true;
        /// <summary>Whether dragging near an edge scrolls the tree (the tree does not drag nodes).</summary>
        public bool AllowAutoDragScrolling { get; set; } = true;
        /// <summary>Which nodes hide the sign to expand them: Always hides it on every node.</summary>
        public HideExpansionIndicators HideExpansionIndicators { get { return view.ShowPlusMinus ? HideExpansionIndicators.Default : HideExpansionIndicators.Always; } set { view.ShowPlusMinus = value != HideExpansionIndicators.Always; } }
        public System.Drawing.Color ImageTransparentColor { get; set; }
        public System.Drawing.Color NodeConnectorColor { get { return view.LineColor; } set { view.LineColor = value; } }
        /// <summary>Which scroll bars the tree may show (the plain tree shows both or none).</summary>
        public Scrollbar Scrollable { get { return view.Scrollable ? Scrollbar.Both : Scrollbar.None; } set { view.Scrollable = value != Scrollbar.None; } }
        /// <summary>The tree's drawn parts: the plain tree is drawn by its TreeView and makes no elements.</summary>
        public Infragistics.Win.UIElement UIElement { get { return null; } }
        public event Infragistics.Win.UIElementEventHandler MouseEnterElement, MouseLeaveElement;

        public event BeforeNodeSelectEventHandler BeforeSelect;
        public event AfterNodeSelectEventHandler AfterSelect;
        public event BeforeNodeChangedEventHandler BeforeExpand;
        public event AfterNodeChangedEventHandler AfterExpand, AfterCollapse;
    }
}
