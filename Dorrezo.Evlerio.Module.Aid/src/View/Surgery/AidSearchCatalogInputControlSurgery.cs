/*
 * Catalog tree for the surgery aid search. On load, the tree is emptied and given a single root
 * node, and selecting nodes forwards to the surgery presenter.
 */
using System;
using System.ComponentModel;
using Dorrezo.Evlerio.Module.Aid.Presenter.Surgery;
using Dorrezo.Evlerio.Win;
using Infragistics.Win.UltraWinTree;

namespace Dorrezo.Evlerio.Module.Aid.View.Surgery
{
    [ToolboxItem(false)]
    internal partial class AidSearchCatalogInputControlSurgery : SearchCatalogInputControl
    {
        /// <summary>
        /// Kept so AfterSelect can recognise this node by reference.
        /// </summary>
        private UltraTreeNode _MostPrescriptedAidsNode;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            InitializeTreeRootNodes();
        }

        private void InitializeTreeRootNodes()
        {
            ClearTree();
            InitializeMostPrescriptedAidsNode();
        }

        private void ClearTree()
        {
            ultraTreeCatalog.Nodes.Clear();
        }

        private void InitializeMostPrescriptedAidsNode()
        {
            // The same resource string is used as both the key and the text of the node.
            _MostPrescriptedAidsNode = ultraTreeCatalog.Nodes.Add(SR.MostPrescriptedAids, SR.MostPrescriptedAids);
        }

        protected override void UltraTreeCatalog_AfterSelect(object sender, SelectEventArgs e)
        {
            UltraTreeNode activeNode = ultraTreeCatalog.ActiveNode;
            AidSearchPresenterSurgery presenter = GetSurgeryContextSpecificPresenter();
            // The two checks are independent. Clearing the selection clears results, and
            // activating the stored root node asks for the most prescribed aids.
            if (activeNode == null)
            {
                presenter.OnClearResults();
            }

            if (activeNode == _MostPrescriptedAidsNode)
            {
                presenter.OnMostPrescriptedAidsNodeActivated();
            }
        }

        protected AidSearchPresenterSurgery GetSurgeryContextSpecificPresenter()
        {
            // Goes through the related child window. This is null when that window's presenter is
            // not an AidSearchPresenterSurgery.
            return this.GetPresenter<AidSearchPresenterSurgery>();
        }
    }
}
