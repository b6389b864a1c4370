using System;
using System.Collections;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Module.Medication.Search
{
    using SR = Dorrezo.Evlerio.Module.Medication.SR;

    /// <summary>
    /// Comparer for sorting patient history nodes
    /// </summary>
    internal class PatientHistoryNodesComparer : IComparer   
    {
        #region attributes
        private SortedList<string, int> _IndexList = null;
        #endregion

        /// <summary>
        /// Built on first use. Keys are localized resource strings, so nodes match by their
        /// displayed text in the current UI language. Two resources with equal text would make Add
        /// throw.
        /// </summary>
        private SortedList<string, int> IndexList
        {
            get
            {
                if(_IndexList == null)
                {
                    #region Initialize Index list
                    _IndexList = new SortedList<string, int>();
                    _IndexList.Add(SR.CatalogNode_PrevMedications, 0);
                    _IndexList.Add(SR.CatalogNode_PreviousDiGA, 0);
                    _IndexList.Add(SR.CatalogNode_PrevNonMedications, 1);
                    _IndexList.Add(SR.CatalogNode_PrevPrescriptions, 2);
                    _IndexList.Add(SR.CatalogNode_ContMedication, 3);
                    _IndexList.Add(SR.CatalogNode_EmergencyMedications, 4);
                    #endregion
                }

                return _IndexList;
            }
        }

        #region IComparer Members
        /// <summary>
        /// Comparer used to sort past medications, past not medications,
        /// past prescriptions and Continous medications according to the order 
        /// of the option panel.
        /// </summary>
        /// <param name="x">First node.</param>
        /// <param name="y">Second node.</param>
        /// <returns>Sort order of the two nodes.</returns>
        public int Compare(object x, object y)
        {
            // Any pair that is not two tree nodes yields -1.
            if ((x is Infragistics.Win.UltraWinTree.UltraTreeNode) && (y is Infragistics.Win.UltraWinTree.UltraTreeNode))
            {
                Infragistics.Win.UltraWinTree.UltraTreeNode node1 = (Infragistics.Win.UltraWinTree.UltraTreeNode)x;
                Infragistics.Win.UltraWinTree.UltraTreeNode node2 = (Infragistics.Win.UltraWinTree.UltraTreeNode)y;

                // The fixed rank applies only when both nodes are listed. If just one is, the
                // listed node sorts first. Equal ranks give 0. For example,
                // previous medications (0) sort before emergency medications (4).
                if((!string.IsNullOrEmpty(node1.Text) && (this.IndexList.ContainsKey(node1.Text))) &&
                    ((!string.IsNullOrEmpty(node2.Text) && (this.IndexList.ContainsKey(node2.Text)))))
                {
                    if(this.IndexList[node1.Text] > this.IndexList[node2.Text])
                    {
                        return 1;
                    }
                    else if(this.IndexList[node1.Text] < this.IndexList[node2.Text])
                    {
                        return -1;
                    }
                    return 0;
                }
                else if(!string.IsNullOrEmpty(node1.Text) && this.IndexList.ContainsKey(node1.Text))
                {
                    return -1;
                }
                else if(!string.IsNullOrEmpty(node2.Text) && this.IndexList.ContainsKey(node2.Text))
                {
                    return 1;
                }
                else
                {
                    // None of them is a special node.
                    // Sort by default compare algorithm.
                    return string.Compare(node1.Text, node2.Text);
                }
            }

            return -1;
        }
        #endregion
    }
}
