// Stand-in for the Infragistics.Win.UltraWinTree assembly: written from this project's callers, runs
// on plain Windows Forms under Mono.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinTree
{
    public enum SelectType { Default, None, Single, SingleAutoDrag, Extended }
    public enum ScrollBounds { ScrollToLastItem, ScrollToFill }
    public enum NodeDoubleClickAction { Default, None, ToggleExpansion, ToggleExpansionWhenExpansionIndicatorVisible }

    /// <summary>A node of the tree, shown by a plain TreeNode.</summary>
    public class UltraTreeNode
    {
        internal readonly TreeNode node = new TreeNode();

        public UltraTreeNode() { node.Tag = this; Nodes = new TreeNodesCollection(node.Nodes, this); }
        public UltraTreeNode(string key) : this(key, key) { }
        public UltraTreeNode(string key, string text) : this() { Key = key; Text = text; }

        public string Key { get; set; }
        public string Text { get { return node.Text; } set { node.Text = value; } }
        public object Tag { get; set; }
        public TreeNodesCollection Nodes { get; private set; }
        public UltraTreeNode Parent { get { return node.Parent?.Tag as UltraTreeNode; } }
        public UltraTree Control { get { return node.TreeView?.Parent as UltraTree; } }
        public int Index { get { return node.Index; } }
        public int Level { get { return node.Level; } }
        public bool HasNodes { get { return node.Nodes.Count > 0; } }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public bool Expanded { get { return node.IsExpanded; } set { if (value) node.Expand(); else node.Collapse(); } }
        public bool Selected
        {
            get { return node.TreeView != null && node.TreeView.SelectedNode == node; }
            set { if (value && node.TreeView != null) node.TreeView.SelectedNode = node; }
        }
        public Appearance Override { get; } = new Appearance();
        public void BringIntoView() { node.EnsureVisible(); }
        public void ExpandAll() { node.ExpandAll(); }
        public void Remove() { node.Remove(); }
        public override string ToString() { return Text; }
    }

    public class TreeNodesCollection : IEnumerable<UltraTreeNode>
    {
        private readonly TreeNodeCollection nodes;
        internal TreeNodesCollection(TreeNodeCollection nodes, UltraTreeNode parent) { this.nodes = nodes; ParentNode = parent; }
        public UltraTreeNode ParentNode { get; private set; }
        public int Count { get { return nodes.Count; } }
        public UltraTreeNode this[int index] { get { return (UltraTreeNode)nodes[index].Tag; } }
        public UltraTreeNode this[string key] { get { foreach (UltraTreeNode n in this) if (n.Key == key) return n; return null; } }
        public UltraTreeNode Add(UltraTreeNode node) { nodes.Add(node.node); return node; }
        public UltraTreeNode Add(string key) { return Add(new UltraTreeNode(key)); }
        public UltraTreeNode Add(string key, string text) { return Add(new UltraTreeNode(key, text)); }
        public void AddRange(UltraTreeNode[] range) { foreach (UltraTreeNode n in range) Add(n); }
        public void Insert(int index, UltraTreeNode node) { nodes.Insert(index, node.node); }
        public void Remove(UltraTreeNode node) { nodes.Remove(node.node); }
        public void Clear() { nodes.Clear(); }
        public IEnumerator<UltraTreeNode> GetEnumerator() { foreach (TreeNode n in nodes) yield return (UltraTreeNode)n.Tag; }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class SelectedNodesCollection : List<UltraTreeNode> { }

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
    public class UltraTree : UltraControlBase
    {
        private readonly TreeView view = new TreeView { Dock = DockStyle.Fill, HideSelection = false };

        public UltraTree()
        {
            Nodes = new TreeNodesCollection(view.Nodes, null);
            Controls.Add(view);
            view.BeforeSelect += (s, e) =>
            {
                BeforeSelectEventArgs args = new BeforeSelectEventArgs(Selection(e.Node));
                BeforeSelect?.Invoke(this, args);
                e.Cancel = args.Cancel;
            };
            view.AfterSelect += (s, e) => AfterSelect?.Invoke(this, new SelectEventArgs(Selection(e.Node)));
            view.BeforeExpand += (s, e) =>
            {
                CancelableNodeEventArgs args = new CancelableNodeEventArgs((UltraTreeNode)e.Node.Tag);
                BeforeExpand?.Invoke(this, args);
                e.Cancel = args.Cancel;
            };
            view.AfterExpand += (s, e) => AfterExpand?.Invoke(this, new NodeEventArgs((UltraTreeNode)e.Node.Tag));
            view.AfterCollapse += (s, e) => AfterCollapse?.Invoke(this, new NodeEventArgs((UltraTreeNode)e.Node.Tag));
            view.DoubleClick += (s, e) => OnDoubleClick(e);
            view.KeyDown += (s, e) => OnKeyDown(e);
            view.MouseDown += (s, e) => OnMouseDown(e);
        }

        private static SelectedNodesCollection Selection(TreeNode node)
        {
            SelectedNodesCollection nodes = new SelectedNodesCollection();
            if (node != null) nodes.Add((UltraTreeNode)node.Tag);
            return nodes;
        }

        public TreeNodesCollection Nodes { get; private set; }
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
        public void ExpandAll() { view.ExpandAll(); }
        public void CollapseAll() { view.CollapseAll(); }

        public event BeforeNodeSelectEventHandler BeforeSelect;
        public event AfterNodeSelectEventHandler AfterSelect;
        public event BeforeNodeChangedEventHandler BeforeExpand;
        public event AfterNodeChangedEventHandler AfterExpand, AfterCollapse;
    }
}
