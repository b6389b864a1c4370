using System.ComponentModel;

namespace Dorrezo.Evlerio.Client.UI.PropertyTree
{
	/// <summary>
	/// Raised before the PropertyTree shows another pane. Setting Cancel keeps the current pane.
	/// </summary>
	public class PaneSelectionEventArgs : CancelEventArgs
	{
		private PaneNode _CurPaneNode;
		private PaneNode _NewPaneNode;

		public PaneSelectionEventArgs(PaneNode curPaneNode, PaneNode newPaneNode) : base(false)
		{
			_CurPaneNode = curPaneNode;
			_NewPaneNode = newPaneNode;
		}

		/// <summary>
		/// The node shown now; null while no pane has been shown.
		/// </summary>
		public PaneNode CurPaneNode
		{
			get
			{
				return _CurPaneNode;
			}
		}

		/// <summary>
		/// The node about to be shown.
		/// </summary>
		public PaneNode NewPaneNode
		{
			get
			{
				return _NewPaneNode;
			}
		}
	}
}
