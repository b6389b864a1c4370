using System.Collections;

namespace Dorrezo.Evlerio.Client.UI.PropertyTree
{
	/// <summary>
	/// The child nodes of one PaneNode, kept sorted by their Index. Adding a node links it to the
	/// owner, which puts it into the tree view when the owner is shown there.
	/// </summary>
	public class PaneNodeCollection : IEnumerable
	{
		private PaneNode _Owner;
		private ArrayList _Nodes = new ArrayList();

		internal PaneNodeCollection(PaneNode owner)
		{
			_Owner = owner;
		}

		public int Count
		{
			get
			{
				return _Nodes.Count;
			}
		}

		public PaneNode this[int index]
		{
			get
			{
				return (PaneNode)_Nodes[index];
			}
		}

		/// <summary>
		/// Wraps the pane in a new node at the given sort index with the given images.
		/// </summary>
		public PaneNode Add(PropertyPane pane, int index, int imageIndex, int selectedImageIndex)
		{
			PaneNode node = new PaneNode(pane);
			node.IndexInternal = index;
			node.ImageIndex = imageIndex;
			node.SelectedImageIndex = selectedImageIndex;
			_Nodes.Add(node);
			_Nodes.Sort();
			node.ParentInternal = _Owner;
			return node;
		}

		public int IndexOf(PaneNode node)
		{
			return _Nodes.IndexOf(node);
		}

		public IEnumerator GetEnumerator()
		{
			return _Nodes.GetEnumerator();
		}
	}
}
