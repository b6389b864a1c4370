using System;
using System.Windows.Forms;
using System.Collections;

namespace Dorrezo.Evlerio.Client.UI.PropertyTree
{
	/// <summary>
	/// Virtual representation of a node in the PropertyTree. This object is a placeholder
	/// for a PropertyPane and any sub nodes it may contain. It is used because PropertyPanes
	/// are dynamic objects and may appear (be added to the tree) and become hidden (be removed
	/// from the tree) at run time. If we had only a TreeNode object then if a child or parent
	/// PropertyPane were displayed and hidden a TreeNode would have to be updated to
	/// represent the PropertyPane too or object would be lost forever. By using a 
	/// PaneNode we use the dynamic ability of the ArrayList and not bastardize
	/// the TreeView.
	/// </summary>
	public class PaneNode : IComparable
	{
		// when this is of type shared
		private object _PaneInstanceData;
        
		// when this is of type regular
		private PropertyPane _PropertyPane;
        /// <summary>
        /// Set only by the shared constructor. It stays null for nodes built around a PropertyPane.
        /// </summary>
        private System.Type  _SharedPaneType;

		// member variables
		private bool _IsShared;
		/// <summary>
		/// Shared nodes start at -1 and all other nodes at 0. IndexInternal changes it, and
		/// CompareTo sorts by it.
		/// </summary>
		private int _Index;
		private int _ImageIndex;
		private int _SelectedImageIndex;
		private bool _Expanded;
		private string _Text;
		private TreeNode _TreeNode;
		/// <summary>
		/// True only for nodes made by the parameterless constructor.
		/// </summary>
		private bool _IsDummy;
		private PropertyTree _PropertyTree;
		private PaneNode _Parent;
		PaneNodeCollection _Nodes;

		/// <summary>
		/// Initializes a new instance of the PaneNode class and assigns the PropertyTree object
		/// that the PaneNode will exist within. The PaneNode is blank (no text, unexpanded).
		/// </summary>
		/// <param name="grandPooBah"></param>
		internal PaneNode(PropertyTree grandPooBah)
		{
			// Only a node built with a tree holds it directly. Other nodes reach it through
			// Parent.
			_PropertyTree = grandPooBah;
			_Text = string.Empty;
			_Nodes = new PaneNodeCollection(this);
		}

		/// <summary>
		/// Initializes a new instance of the PaneNode class.  This is used when the node is just a
		/// placeholder.  This node is blank (no text, unexpanded), and since there is no parent, its
		/// PropertyTree property will return null.
		/// </summary>
		internal PaneNode()
		{
			_Text = string.Empty;
			_Nodes = new PaneNodeCollection(this);
			_IsDummy = true;
		}

		/// <summary>
		/// Initializes a new instance of the PaneNode class that will represent a PropertyPane.
		/// The PaneNode will inherit the text from the property pane.
		/// </summary>
		/// <param name="pane"></param>
		internal PaneNode(PropertyPane pane)
		{
			_PropertyPane = pane;
			_Text = pane.Text;
			_Nodes = new PaneNodeCollection(this);
			// Links the pane back to this node. The pane must be non-null, because reading
			// pane.Text already needs it.
			_PropertyPane.PaneNodeInternal = this;
		}

		/// <summary>
		/// Initializes a new instance of the PaneNode class that will represent a shared PropertyPane.
		/// Shared property panes must have instance data passed into them as well as the type of their
		/// shared class.
		/// </summary>
		/// <param name="sharedPaneType"></param>
		/// <param name="data"></param>
		internal PaneNode(System.Type sharedPaneType, object data)
		{
			_IsShared = true;
			_SharedPaneType = sharedPaneType;
			_PaneInstanceData = data;
			_Index = -1;
			_Nodes = new PaneNodeCollection(this);
		}

		/// <summary>
		/// Indicates whether this PaneNode represents a shared PropertyPane or not.
		/// </summary>
        public bool IsShared
		{
			get
			{
				return _IsShared;
			}
		}

		/// <summary>
		/// Gets the actual PropertyPane instance that belongs to this PaneNode.  This will
		/// return null if the PaneNode IsShared.
		/// </summary>
		public PropertyPane PropertyPane
		{
			get
			{
				return _PropertyPane;
			}
		}

		/// <summary>
		/// Internal setters change the field only and never touch the bound TreeNode.
		/// </summary>
		internal PropertyPane PropertyPaneInternal
		{
			get
			{
				return _PropertyPane;
			}
			set
			{
				_PropertyPane = value;
			}
		}



		/// <summary>
		/// Returns the instance data that was passed to this PaneNode if it is a shared
		/// node.
		/// </summary>
		public object Data
		{
			get
			{
				return _PaneInstanceData;
			}
		}
        



		/// <summary>
		/// Returns the index of the PaneNode in its parent's PaneNodeCollection.
		/// </summary>
		public int Index
		{
			get
			{
				return _Index;
			}
		}

		internal int IndexInternal
		{
			get
			{
				return _Index;
			}
			set
			{
				_Index = value;
			}
		}



		/// <summary>
		/// The ImageIndex of the node to be displayed when it is unselected.
		/// </summary>
        public int ImageIndex
		{
			get
			{
				return _ImageIndex;
			}
			set
			{
				_ImageIndex = value;
				// Applied at once only when bound. The TreeNode setter later re-applies Expanded
				// and Text, but not the image indexes.
				SyncImageIndex();
			}
		}
        
		private void SyncImageIndex()
		{	
			if (TreeNode != null)
			{
				TreeNode.ImageIndex = _ImageIndex;
			}
		}



		/// <summary>
		/// Determines the image that will be displayed when the node is selected.
		/// </summary>
		public int SelectedImageIndex
		{
			get
			{
				return _SelectedImageIndex;
			}
			set
			{
				_SelectedImageIndex = value;
				SyncSelectedImageIndex();
			}
		}

		private void SyncSelectedImageIndex()
		{	
			if (TreeNode != null)
			{
				TreeNode.SelectedImageIndex = _SelectedImageIndex;
			}
		}



		/// <summary>
		/// Indicates whether the node is Expanded or not.
		/// </summary>
		public bool Expanded
		{
			get
			{
				return _Expanded;
			}
			set
			{
				_Expanded = value;
				SyncExpanded();
			}
		}

		/// <summary>
		/// Changes only the flag. The bound TreeNode is neither expanded nor collapsed.
		/// </summary>
		internal bool ExpandedInternal
		{
			get
			{
				return _Expanded;
			}
			set
			{
				_Expanded = value;
			}
		}

		/// <summary>
		/// Syncs the expanded and non expanded states of the nodes.
		/// </summary>
		protected void SyncExpanded()
        {	
			if (TreeNode != null)
			{
				if (Expanded)
				{
					TreeNode.Expand();
				}
				else
				{
					TreeNode.Collapse();
				}
			}
		}



		/// <summary>
		/// Gets or sets the text that is to be displayed in the treenode.
		/// </summary>
        public string Text
		{
			get
			{
				return _Text;
			}
			set
			{
				_Text = value;
				SyncText();
			}
		}

		private void SyncText()
		{	
			if (TreeNode != null)
			{
				TreeNode.Text = _Text;
			}
		}



		/// <summary>
		/// Retrieves the current reference to the TreeNode we are currently bound to.  You can
		/// also set the TreeNode property effectively setting the node that this node will be
		/// bound to.  You are encouraged to do so when rolling your own methods to add and remove
		/// nodes because if PropertyTree.SyncNodes is not called after the addition or removal of
		/// nodes in the PaneNodeCollection then they will not show in the treeview.
		/// </summary>
		internal TreeNode TreeNode
		{
			get
			{
				return _TreeNode;
			}
			set
			{
				// Only a change between null and non-null does anything. Replacing one TreeNode
				// with another adds or removes no children. On binding, the children are added
				// before Expanded and Text are applied.
				TreeNode oldTreeNode = this._TreeNode;
				_TreeNode = value;
				if (oldTreeNode == null && _TreeNode != null)
				{
					foreach (PaneNode pn in _Nodes)
					{
						PropertyTree.AddPaneNodeToTree(this, pn);
					}
					SyncExpanded();
					SyncText();
				}
				else if (oldTreeNode != null && _TreeNode == null)
				{
					foreach (PaneNode pn in _Nodes)
					{
						PropertyTree.RemovePaneNodeFromTree(pn);
					}
				}
			}
		}

		
		/// <summary>
		/// Returns the parent of this PaneNode. If it does not have a parent it is a root node and
		/// lives within the Collection of the PropertyTree itself otherwise it lives within the
		/// collection of its parent.
		/// </summary>
		public PaneNode Parent
		{
			get
			{
				return _Parent;
			}
		}

		/// <summary>
		/// Sets the parent of this PaneNode and sets it to a node within the tree.  If you want
		/// to add PaneNodes to a branch and generate automatic refreshing of the treeview then
		/// use this method.  This method is built into the ParentNode property of the
		/// PaneNodeCollection object.
		/// </summary>
		internal PaneNode ParentInternal
		{
			get
			{
				return _Parent;
			}
			set
			{
				PaneNode oldParent = this._Parent;
				PaneNode newParent = value;
				// Clearing an already null parent does nothing. Removal runs through the old
				// parent's tree before _Parent is cleared, since PropertyTree may resolve to null
				// afterwards.
				if (newParent == null)
				{
					if (oldParent != null)
					{
						if (this.IsInTree == true)
						{
							oldParent.PropertyTree.RemovePaneNodeFromTree(this);
						}
						_Parent = value;
					}
				}
				else if (newParent != null)
				{
					// Must be assigned before the check below. For a node without its own tree,
					// this.PropertyTree resolves through the new parent. While the tree is
					// initializing, only the link is stored.
					_Parent = value;
					if (newParent.IsInTree && this.PropertyTree != null && this.PropertyTree.IsInitializing == false)
					{
						newParent.PropertyTree.AddPaneNodeToTree(newParent, this);
					}
				}
			}
		}



		/// <summary>
		/// Returns the collection of PaneNodes that this node contains.
		/// </summary>
        public PaneNodeCollection PaneNodes
		{
			get
			{
				return _Nodes;
			}
		}

        

		/// <summary>
		/// Gets the PropertyTree that this PaneNode is bound to.  This will return null if the PaneNode
		/// has no parent and has not been added to a PropertyTree yet.  If there is no parent the PaneNode
		/// is said to be at a root location and has a parent of null.
		/// </summary>
        public PropertyTree PropertyTree
		{
			// Walks up the parent chain to the first node that holds a tree. A chain that never
			// reaches one yields null.
			get
			{
				if (_PropertyTree != null)
				{
					return _PropertyTree;
				}
				else
				{
					if (Parent != null)
					{
						return Parent.PropertyTree;
					}
					else
					{
						return null;
					}
				}
			}
		}

		/// <summary>
		/// The type of the PropertyPane class when this is a shared node.
		/// </summary>
        public System.Type SharedPaneType
		{
			get
			{
				return _SharedPaneType;
			}
		}
		
        
		/// <summary>
		/// Indicates whether or not the PaneNode is in the node tree.  To be bound in the node tree the
		/// PaneNode must have a parent that is in the node tree or be a root node in the tree.
		/// </summary>
        internal bool IsInTree
		{
			get
			{
				// A root node counts as in the tree through its own tree reference, even before it
				// has a TreeNode.
				return (TreeNode != null || _PropertyTree != null);
			}
		}

		/// <summary>
		/// Indicates whether or not the PaneNode is currently selected in its PropertyTree object.
		/// </summary>
        public bool Selected
		{
			get
			{
                return (PropertyTree != null && PropertyTree.SelectedPaneNode == this);
			}
		}

		/// <summary>
		/// Indicates whether or not the node is a placeholder.
		/// </summary>
        internal bool IsDummy
		{
			get
			{
				return _IsDummy;
			}
		}

		/// <summary>
		/// This method is used in sorting and is not a public method that the consumer needs to worry with.  It requires
		/// the implementation because this class implements the IComparable interface for use by the PaneNodeCollection object
		/// to allow sorting.
		/// </summary>
        public int CompareTo(object obj)
		{
			// Sorts by ascending Index, so shared nodes still at -1 come before index 0. obj must
			// be a PaneNode or the cast throws.
			PaneNode pn = (PaneNode)obj;
			return this.Index - pn.Index;
		}
	}

	/// <summary>
	/// Used in writing code for PaneNodeCollection.
	/// </summary>
	internal class PaneNodeEventArgs : EventArgs
	{
		private PaneNode _PaneNode;

		public PaneNodeEventArgs(PaneNode paneNode) : base()
		{
			_PaneNode = paneNode;
		}

		/// <summary>
		/// Gets the PaneNode in question.
		/// </summary>
		public PaneNode PaneNode
		{
			get
			{
				return _PaneNode;
			}
		}
	}
}
