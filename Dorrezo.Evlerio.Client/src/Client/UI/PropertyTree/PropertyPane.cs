using System;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Client.UI.PropertyTree
{
	/// <summary>
	/// One page of a PropertyTree. Its Text and images are shown by the node that holds it; the
	/// page's controls are shown when that node is selected.
	/// </summary>
	public class PropertyPane : UserControl
	{
		private PaneNode _PaneNode;
		private int _ImageIndex;
		private int _SelectedImageIndex;

		/// <summary>
		/// The node holding this pane; null until the pane is added to a PaneNodeCollection.
		/// </summary>
		public PaneNode PaneNode
		{
			get
			{
				return _PaneNode;
			}
		}

		internal PaneNode PaneNodeInternal
		{
			get
			{
				return _PaneNode;
			}
			set
			{
				_PaneNode = value;
			}
		}

		/// <summary>
		/// The panes below this one; null until the pane is added to a PaneNodeCollection.
		/// </summary>
		public PaneNodeCollection PaneNodes
		{
			get
			{
				return _PaneNode == null ? null : _PaneNode.PaneNodes;
			}
		}

		public int ImageIndex
		{
			get
			{
				return _ImageIndex;
			}
			set
			{
				_ImageIndex = value;
				if (_PaneNode != null)
				{
					_PaneNode.ImageIndex = value;
				}
			}
		}

		public int SelectedImageIndex
		{
			get
			{
				return _SelectedImageIndex;
			}
			set
			{
				_SelectedImageIndex = value;
				if (_PaneNode != null)
				{
					_PaneNode.SelectedImageIndex = value;
				}
			}
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			if (_PaneNode != null)
			{
				_PaneNode.Text = Text;
			}
		}
	}
}
