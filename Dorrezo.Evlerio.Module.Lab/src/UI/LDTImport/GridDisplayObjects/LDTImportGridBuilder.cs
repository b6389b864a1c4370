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
    internal class LDTImportGridBuilder : GridBuilder
    {
        #region Constructors

        internal LDTImportGridBuilder(UltraGrid pGrid) : base(pGrid)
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

            // When the list is null or empty the grid's data source is left unchanged, so rows
            // from an earlier call stay on screen.
            if (pFindingList != null && pFindingList.Count > 0)
            {
                foreach (Finding Finding in pFindingList)
                {
                    DOFinding DOFinding = new DOFinding(Finding, pOwner);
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
            // "List`1" is the band key UltraGrid derives from the generic List type bound as data
            // source; the lookup depends on binding a List.
            UltraGridBand band = _Grid.DisplayLayout.Bands["List`1"];
            band.Columns["ImportDate"].Hidden = true;
            // LabShortKey is shown explicitly here because this view needs it.
            band.Columns["LabShortKey"].Hidden = false;
            band.Columns["DeleteFlag"].Hidden = true;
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
            // Clearing first keeps sort columns from an earlier call from stacking up before
            // FindingSeqNr.
            rootBand.SortedColumns.Clear();
            rootBand.SortedColumns.Add("FindingSeqNr");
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
            // The filter is kept in a field as well as assigned to the grid; only the Import
            // header gets a checkbox in this view.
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
            // Only expanding a top-level finding row opens its detail rows fully, so the user sees
            // all nested results in one step.
            if (e.Row.Band.Index == 0)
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
