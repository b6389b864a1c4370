using System;
using Dorrezo.Evlerio.Beo;
using Infragistics.Win.UltraWinTree;

namespace Dorrezo.Evlerio.Win
{
    /// <summary>
    /// Event args for tree result change
    /// </summary>
    public class SelectedCatalogItemChangedEventArgs : EventArgs
    {
        private UltraTreeNode _SelectedUltraTreeNode;



        /// <summary>
        /// Tree node selected in search results control
        /// </summary>
        public UltraTreeNode SelectedUltraTreeNode
        {
            get
            {
                return _SelectedUltraTreeNode;
            }
        }



        /// <summary>
        /// The node is stored exactly as passed and is not checked for null, so handlers should
        /// test SelectedUltraTreeNode before using it.
        /// </summary>
        public SelectedCatalogItemChangedEventArgs(UltraTreeNode selectedUltraTreeNode) 
        {
            _SelectedUltraTreeNode = selectedUltraTreeNode;
        }
    }
}
