using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Lab;
using Dorrezo.Evlerio.Client.UI;
using Infragistics.Win.UltraWinGrid;

namespace Dorrezo.Evlerio.Module.Lab.UI.LDTImport.GridDisplayObjects
{
    /// <summary>
    /// Class to build UltraGrid display based on supplied domain objects
    /// </summary>
    internal class ToDoListGridBuilder : GridBuilder
    {
        #region Constructors

        internal ToDoListGridBuilder(UltraGrid pGrid) : base(pGrid)
        {
        }

        /// <summary>
        /// Converts the domain objects and store in a collection, and sets them as the grids data source.
        /// </summary>
        /// <param name="pFindingList"></param>
        /// <param name="pOwner"></param>
        internal override void CreateDataSource(List<Finding> pFindingList, IWin32Window pOwner)
        {
            // Convert related domain objects into collection ready to be displayed by grid

            var DOFindingList = new List<DOFinding>();

            // When the list is null or empty the data source is not replaced, leaving earlier rows
            // visible.
            if (pFindingList != null && pFindingList.Count > 0)
            {
                foreach (Finding Finding in pFindingList)
                {
                    var DOFinding = new DOFinding(Finding, pOwner);
                    DOFindingList.Add(DOFinding);
                }

                _Grid.DataSource = DOFindingList;
            }
        }

        #endregion

        #region Overridden methods

        /// <summary>
        /// Hide columns on the grid which are not required for this workflow.
        /// </summary>
        internal override void HideViewSpecificColumns()
        {
			// "List`1" is the band key UltraGrid derives from the bound List type; binding another
			// collection type changes it.
			UltraGridBand band = _Grid.DisplayLayout.Bands["List`1"];
            band.Columns["FindingSeqNr"].Hidden = true;
            band.Columns["CostCenterName"].Hidden = true;
        }

        /// <summary>
        /// Register events on the grid
        /// </summary>
        internal override void RegisterEvents()
        {
            _Grid.AfterRowExpanded += Grid_AfterRowExpanded;
        }

        /// <summary>
        /// Sorts the grid
        /// </summary>
        internal override void Sort()
        {
            UltraGridBand rootBand = _Grid.DisplayLayout.Bands["List`1"];
            // Clearing first keeps sort columns from an earlier call from stacking up.
            rootBand.SortedColumns.Clear();
            // The second argument sorts descending, so the newest imports come first; ties fall
            // back to family name, then first name.
            rootBand.SortedColumns.Add("ImportDate", true);  // Sort descending!
            rootBand.SortedColumns.Add("PatientFamilyName");
            rootBand.SortedColumns.Add("PatientFirstName");
            UltraGridBand resultBand = _Grid.DisplayLayout.Bands["DOResult"];
            // The result band may have no columns when no finding has results, so its sort is only
            // set when columns exist.
            if (resultBand.Columns.Count > 0)
            {
                resultBand.SortedColumns.Clear();
                resultBand.SortedColumns.Add("ResultSeqNr");
            }
        }
        /// <summary>
        /// Creates the check boxes on header, For Search 
        /// </summary>
        internal override void CreateCheckboxesOnHeader()
        {
            var boolValues = new SortedList<string, bool>();
            boolValues.Add("Import", true);
            // Unlike the import view, this list also gets a header checkbox for DeleteFlag.
            boolValues.Add("DeleteFlag", true);
            _CreationFilter = new CheckBoxOnHeaderCreationFilter(_Grid, boolValues);
            _Grid.CreationFilter = _CreationFilter;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Event triggered when the grid row is expaned by the user
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Grid_AfterRowExpanded(object sender, RowEventArgs e)
        {
            // Checked by band key rather than index; expanding a finding opens all of its detail
            // rows at once.
            if (e.Row.Band.Key == "List`1")
            {
                foreach (UltraGridRow childrow in e.Row.ChildBands["DOFindingDetail"].Rows)
                {
                    childrow.ExpandAll();
                }
            }
        }

        #endregion
    }
}
