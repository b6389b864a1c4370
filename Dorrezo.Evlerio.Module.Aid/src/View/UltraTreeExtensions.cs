/*
 * Column, width, selection and sort helpers for an UltraTree. They always work on the tree's first
 * column set. Lookups that find nothing pass null down the chain, and the receiving helpers ignore
 * it.
 */
using Infragistics.Win.UltraWinTree;

namespace Dorrezo.Evlerio.Module.Aid.View
{
    internal static class UltraTreeExtensions
    {
        internal static void HideColumn(this UltraTree ultraTree, string keyOfColumnToHide)
        {
            // Missing trees, column sets or keys produce nulls along this chain and end in a
            // no-op.
            ultraTree.GetFirstColumnSet().GetColumnByKey(keyOfColumnToHide).HideColumn();
        }

        internal static void ShowColumn(this UltraTree ultraTree, string keyOfColumnToShow)
        {
            ultraTree.GetFirstColumnSet().GetColumnByKey(keyOfColumnToShow).ShowColumn();
        }

        private static UltraTreeColumnSet GetFirstColumnSet(this UltraTree ultraTree)
        {
            // Only the set at index 0 is used. A tree without column settings or sets yields null.
            if (ultraTree == null || ultraTree.ColumnSettings == null || ultraTree.ColumnSettings.ColumnSets == null || ultraTree.ColumnSettings.ColumnSets.Count < 1)
            {
                return null;
            }

            return ultraTree.ColumnSettings.ColumnSets[0];
        }

        #region Default widths of columns

        internal static void SetProductNameColumnToDefaultWidth(this UltraTree ultraTree)
        {
            // Default widths: ProductName 220, ProductTypeName 200, Manufacturer 150.
            ultraTree.SetDefaultWidthOfColumn("ProductName", 220);
        }

        internal static void SetProductTypeNameColumnToDefaultWidth(this UltraTree ultraTree)
        {
            ultraTree.SetDefaultWidthOfColumn("ProductTypeName", 200);
        }

        internal static void SetProducerNameColumnToDefaultWidth(this UltraTree ultraTree)
        {
            ultraTree.SetDefaultWidthOfColumn("Manufacturer", 150);
        }

        private static void SetDefaultWidthOfColumn(this UltraTree ultraTree, string keyOfColumnToSize, int defaultWidth)
        {
            ultraTree.GetFirstColumnSet().SetDefaultColumnWidth(keyOfColumnToSize, defaultWidth);
        }
        #endregion

        internal static void ClearSelections(this UltraTree ultraTree)
        {
            if (ultraTree == null || ultraTree.SelectedNodes == null)
            {
                return;
            }

            ultraTree.SelectedNodes.Clear();
        }
        internal static UltraTreeNode GetSelectedNode(this UltraTree ultraTree)
        {
            if (ultraTree == null || ultraTree.SelectedNodes == null || ultraTree.SelectedNodes.Count < 1)
            {
                return null;
            }

            // With several nodes selected, only the first one in SelectedNodes is returned.
            return ultraTree.SelectedNodes[0];
        }

        internal static void RemoveSortings(this UltraTree ultraTree)
        {
            var columnSet = ultraTree.GetFirstColumnSet();

            if (columnSet == null || columnSet.SortedColumns == null)
            {
                return;
            }

            columnSet.SortedColumns.Clear();
        }

        internal static void SortByAmount(this UltraTree ultraTree)
        {
            var columnSet = ultraTree.GetFirstColumnSet();
            if (columnSet == null || columnSet.SortedColumns == null)
            {
                return;
            }

            // Appends to the existing sort list without clearing it; RemoveSortings empties the
            // list.
            columnSet.SortedColumns.Add(columnSet.GetColumnByKey("Amount"), true);
        }
    }
}
