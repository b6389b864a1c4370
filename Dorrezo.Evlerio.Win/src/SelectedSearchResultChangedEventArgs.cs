using System;
using Infragistics.Win.UltraWinTree;

namespace Dorrezo.Evlerio.Win
{
    /// <summary>
    /// Event args for tree result change
    /// </summary>
    public class SelectedSearchResultChangedEventArgs : EventArgs
    {
        private UltraTreeNode _SelectedSearchResultNode;



        /// <summary>
        /// Tree node selected in search results control
        /// </summary>
        public UltraTreeNode SelectedSearchResultNode
        {
            get
            {
                return _SelectedSearchResultNode;
            }
        }



        /// <summary>
        /// The node is stored exactly as passed and is not checked for null; it cannot be changed
        /// after construction, so every handler sees the same node.
        /// </summary>
        public SelectedSearchResultChangedEventArgs(UltraTreeNode selectedSearchResultNode) 
        {
            _SelectedSearchResultNode = selectedSearchResultNode;
        }
    }
}
