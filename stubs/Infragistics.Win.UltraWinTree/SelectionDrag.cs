// Stand-in for the Infragistics.Win.UltraWinTree assembly: written from this project's callers, runs
// on plain Windows Forms under Mono.
using System;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
    public partial class UltraTree
    {
        private EventHandler selectionDragStart;

        /// <summary>Raised when the user starts to drag a node; the node dragged is selected first.</summary>
        public event EventHandler SelectionDragStart
        {
            add
            {
                if (selectionDragStart == null)
                    view.ItemDrag += OnItemDrag;
                selectionDragStart += value;
            }
            remove { selectionDragStart -= value; }
        }

        private void OnItemDrag(object sender, ItemDragEventArgs e)
        {
            view.SelectedNode = e.Item as TreeNode;
            EventHandler handler = selectionDragStart;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
    }
}
