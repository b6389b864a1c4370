using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Lab;
using Infragistics.Win.UltraWinGrid;

namespace Dorrezo.Evlerio.Module.Lab.UI.LDTImport.GridDisplayObjects
{
    /// <summary>
    /// Builds Grid for implementing tabular display of Finding details.
    /// </summary>
    internal class PhrGridBuilder : GridBuilder
    {
        #region Constructors

        internal PhrGridBuilder(UltraGrid pGrid) : base(pGrid)
        {
        }

        #endregion

        #region Overridden methods

        /// <summary>
        /// Hide columns on the grid which are not required for this workflow.
        /// </summary>
        internal override void HideViewSpecificColumns()
        {

        }

        /// <summary>
        /// Sorts the grid
        /// </summary>
        internal override void Sort()
        {
            var band = _Grid.DisplayLayout.Bands[0];

            // Sorting is cleared only, so rows keep the order built in CreateDataSource.
            if (band.Columns.Count > 0)
            {
                band.SortedColumns.Clear();
            }

        }

        /// <summary>
        /// Register events on the grid
        /// </summary>
        internal override void RegisterEvents()
        {

        }

        /// <summary>
        /// Creates the check boxes on header, For Search 
        /// </summary>
        internal override void CreateCheckboxesOnHeader()
        {
         
        }

        /// <summary>
        /// Converts the domain objects and store in a collection, and sets them as the grids data source.
        /// </summary>
        /// <param name="pFindingList"></param>
        /// <param name="pOwner"></param>
        internal override void CreateDataSource(List<Finding> pFindingList, IWin32Window pOwner)
        {
            // With no findings the method returns and the grid keeps its previous data source.
            if (pFindingList == null || pFindingList.Count == 0)
            {
                return;
            }

            var itemList = new List<DOResult>();

            // We will be building our StructuredData from our Findings one of which should be our PhrFinding, we will simply grab the 1st one.
            var orderdResults = LabHelper.GetSortedListOfFindingResultsByTestIdentOrder(pFindingList[0].Results);

            // Results are added group by group in the order of the returned list, so grid order
            // follows test ident order rather than a grid sort.
            foreach (var resultList in orderdResults.Values)
            {
                foreach (var result in resultList)
                {
                    var doResult = new DOResult(result);
                    itemList.Add(doResult);
                }
            }

            // Convert related domain objects into collection ready to be displayed by grid
            _Grid.DataSource = itemList;
        }
        #endregion
    }
}
