using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Client.UI.PropertyTree
{
	/// <summary>
	/// A tree of PropertyPanes on the left and the selected pane on the right, under an optional
	/// PaneHeader. The PaneNodes form the tree; each bound PaneNode holds the TreeNode showing it.
	/// </summary>
	public class PropertyTree : UserControl, ISupportInitialize
	{
		/// <summary>
		/// Raised before another pane is shown; a handler may cancel the switch.
		/// </summary>
		public delegate void PaneActivatingEventHandler(object sender, PaneSelectionEventArgs e);

		public event PaneActivatingEventHandler PaneActivating;

		private TreeView _TreeView;
		private Splitter _Splitter;
		private Panel _PanePanel;
		private PaneHeader _PaneHeader;
		private Label _BottomSeparator;
		private PaneNode _RootNode;
		private PaneNode _SelectedPaneNode;
		private bool _AutoNavigate;
		private bool _IsInitializing;
		/// <summary>
		/// Set while the tree view's selection is changed from code, so BeforeSelect lets it pass.
		/// </summary>
		private bool _SyncingSelection;

		public PropertyTree()
		{
			_TreeView = new TreeView();
			_TreeView.Dock = DockStyle.Left;
			_TreeView.Width = 180;
			_TreeView.HideSelection = false;
			_TreeView.BeforeSelect += new TreeViewCancelEventHandler(OnTreeViewBeforeSelect);

			_Splitter = new Splitter();
			_Splitter.Dock = DockStyle.Left;

			_PaneHeader = new PaneHeader();
			_PaneHeader.Dock = DockStyle.Top;

			_PanePanel = new Panel();
			_PanePanel.Dock = DockStyle.Fill;

			Panel rightPanel = new Panel();
			rightPanel.Dock = DockStyle.Fill;
			rightPanel.Controls.Add(_PanePanel);
			rightPanel.Controls.Add(_PaneHeader);

			_BottomSeparator = new Label();
			_BottomSeparator.Dock = DockStyle.Bottom;
			_BottomSeparator.Height = 2;
			_BottomSeparator.BorderStyle = BorderStyle.Fixed3D;
			_BottomSeparator.Visible = false;

			// Docking runs from the last control added to the first, so the fill panel goes first.
			Controls.Add(rightPanel);
			Controls.Add(_Splitter);
			Controls.Add(_TreeView);
			Controls.Add(_BottomSeparator);

			_RootNode = new PaneNode(this);
		}

		/// <summary>
		/// The top-level nodes.
		/// </summary>
		public PaneNodeCollection PaneNodes
		{
			get
			{
				return _RootNode.PaneNodes;
			}
		}

		/// <summary>
		/// The node whose pane is shown. Setting it runs the same checks as a click in the tree.
		/// </summary>
		public PaneNode SelectedPaneNode
		{
			get
			{
				return _SelectedPaneNode;
			}
			set
			{
				SelectPaneNode(value);
			}
		}

		/// <summary>
		/// When true, selecting a node that has children shows its first leaf instead.
		/// </summary>
		public bool AutoNavigate
		{
			get
			{
				return _AutoNavigate;
			}
			set
			{
				_AutoNavigate = value;
			}
		}

		public bool SplitterEnabled
		{
			get
			{
				return _Splitter.Enabled;
			}
			set
			{
				_Splitter.Enabled = value;
			}
		}

		public bool PaneHeaderVisible
		{
			get
			{
				return _PaneHeader.Visible;
			}
			set
			{
				_PaneHeader.Visible = value;
			}
		}

		public bool ShowPlusMinus
		{
			get
			{
				return _TreeView.ShowPlusMinus;
			}
			set
			{
				_TreeView.ShowPlusMinus = value;
			}
		}

		public bool ShowBottomSeparator
		{
			get
			{
				return _BottomSeparator.Visible;
			}
			set
			{
				_BottomSeparator.Visible = value;
			}
		}

		/// <summary>
		/// While true, added nodes are only linked; EndInit puts them into the tree view.
		/// </summary>
		internal bool IsInitializing
		{
			get
			{
				return _IsInitializing;
			}
		}

		public void BeginInit()
		{
			_IsInitializing = true;
		}

		public void EndInit()
		{
			_IsInitializing = false;
			foreach (PaneNode node in _RootNode.PaneNodes)
			{
				if (node.TreeNode == null)
				{
					AddPaneNodeToTree(_RootNode, node);
				}
			}
		}

		/// <summary>
		/// Shows the node in the tree view under its parent, at its place in the parent's
		/// collection. Binding the TreeNode adds the node's own children in turn.
		/// </summary>
		internal void AddPaneNodeToTree(PaneNode parent, PaneNode node)
		{
			TreeNodeCollection treeNodes;
			if (parent == _RootNode)
			{
				treeNodes = _TreeView.Nodes;
			}
			else if (parent.TreeNode != null)
			{
				treeNodes = parent.TreeNode.Nodes;
			}
			else
			{
				return;
			}

			TreeNode treeNode = new TreeNode(node.Text, node.ImageIndex, node.SelectedImageIndex);
			treeNode.Tag = node;
			treeNodes.Insert(Math.Min(Math.Max(parent.PaneNodes.IndexOf(node), 0), treeNodes.Count), treeNode);
			node.TreeNode = treeNode;
		}

		/// <summary>
		/// Takes the node and its children out of the tree view; a shown pane is hidden.
		/// </summary>
		internal void RemovePaneNodeFromTree(PaneNode node)
		{
			if (node == _SelectedPaneNode)
			{
				ShowPane(null);
				_SelectedPaneNode = null;
			}
			TreeNode treeNode = node.TreeNode;
			if (treeNode != null)
			{
				treeNode.Remove();
				node.TreeNode = null;
			}
		}

		private void OnTreeViewBeforeSelect(object sender, TreeViewCancelEventArgs e)
		{
			if (_SyncingSelection)
			{
				return;
			}
			// The selection follows SelectPaneNode, which may move on or be cancelled.
			e.Cancel = true;
			SelectPaneNode(e.Node == null ? null : e.Node.Tag as PaneNode);
		}

		private void SelectPaneNode(PaneNode node)
		{
			while (_AutoNavigate && node != null && node.PaneNodes.Count > 0)
			{
				node.Expanded = true;
				node = node.PaneNodes[0];
			}
			if (node == _SelectedPaneNode)
			{
				return;
			}

			// A page added to a pane shown for the first time gets its grids' windows before the
			// handlers fill it: a page that binds a grid while it initialises then binds a grid whose
			// window exists (Mono's grid generates its bound columns again when its window is made,
			// without the headers and hidden columns the page had set). The pane itself is shown only
			// after the handlers, so a page's Load comes after its initialisation. The pane takes the
			// panel's size first: a page docked into a pane of the default 150x150 kept anchored
			// controls stretched by the shrink and grow (049's eAU group stood past the page).
			ControlEventHandler joining = null;
			if (node != null && node.PropertyPane != null && node.PropertyPane.Parent != _PanePanel)
			{
				node.PropertyPane.Size = _PanePanel.ClientSize;
				joining = delegate(object sender, ControlEventArgs e) { CreateGridWindows(e.Control); };
				node.PropertyPane.ControlAdded += joining;
			}
			PaneSelectionEventArgs args = new PaneSelectionEventArgs(_SelectedPaneNode, node);
			if (PaneActivating != null)
			{
				PaneActivating(this, args);
			}
			if (joining != null)
			{
				node.PropertyPane.ControlAdded -= joining;
			}
			if (args.Cancel)
			{
				return;
			}

			ShowPane(node);
			_SelectedPaneNode = node;
			_SyncingSelection = true;
			try
			{
				_TreeView.SelectedNode = node == null ? null : node.TreeNode;
			}
			finally
			{
				_SyncingSelection = false;
			}
		}

		/// <summary>Makes the window of each grid in the control (069's tree documents use it too).</summary>
		internal static void CreateGridWindows(Control control)
		{
			if (control is DataGridView)
			{
				IntPtr handle = control.Handle;
			}
			foreach (Control child in control.Controls)
			{
				CreateGridWindows(child);
			}
		}

		private void ShowPane(PaneNode node)
		{
			if (_SelectedPaneNode != null && _SelectedPaneNode.PropertyPane != null)
			{
				_SelectedPaneNode.PropertyPane.Visible = false;
			}
			_PaneHeader.Text = node == null ? string.Empty : node.Text;
			if (node != null && node.PropertyPane != null)
			{
				PropertyPane pane = node.PropertyPane;
				pane.Dock = DockStyle.Fill;
				if (pane.Parent != _PanePanel)
				{
					_PanePanel.Controls.Add(pane);
				}
				pane.Visible = true;
				pane.BringToFront();
			}
		}
	}
}
