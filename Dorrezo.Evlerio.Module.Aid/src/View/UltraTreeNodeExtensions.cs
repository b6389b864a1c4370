/*
 * Converts a result tree node back into an AidResult by reading its cells by key.
 */
using System;
using Dorrezo.Evlerio.Module.Aid.Presenter;
using Infragistics.Win.UltraWinTree;

namespace Dorrezo.Evlerio.Module.Aid.View
{
    internal static class UltraTreeNodeExtensions
    {
        /// <summary>
        /// A null node gives null. Each cell that is found is copied into the matching property,
        /// and the Manufacturer cell fills ProducerName.
        /// </summary>
        internal static AidResult ToAidResult(this UltraTreeNode node)
        {
            if (node == null)
            {
                return null;
            }

            var result = new AidResult();

            UltraTreeNodeCell targetCell;

            if ((targetCell = node.Cells["Id"]) != null)
            {
                // Id and Amount are cast directly, so these cells must hold a boxed Guid and a
                // boxed int.
                result.Id = (Guid)targetCell.Value;
            }

            if ((targetCell = node.Cells["ProductName"]) != null)
            {
                // The string cells use as, so a non-string value becomes null instead of failing.
                result.ProductName = targetCell.Value as string;
            }

            if ((targetCell = node.Cells["ProductTypeName"]) != null)
            {
                result.ProductTypeName = targetCell.Value as string;
            }

            if ((targetCell = node.Cells["Manufacturer"]) != null)
            {
                result.ProducerName = targetCell.Value as string;
            }

            if ((targetCell = node.Cells["TakingPlan"]) != null)
            {
                result.TakingPlan = targetCell.Value as string;
            }

            if ((targetCell = node.Cells["Amount"]) != null)
            {
                result.Amount = (int)targetCell.Value;
            }
            if ((targetCell = node.Cells["ProductNumber"]) != null)
            {
                result.ProductNumber = targetCell.Value as string;
            }

            return result;
        }
    }
}
