using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Lab;
using Dorrezo.Evlerio.Client.UI;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Dorrezo.Evlerio.Module.Lab.UI.LDTImport.GridDisplayObjects
{
  /// <summary>
  /// This extension of the GridBuilder class is specific for the ImportProtocol Perspective
  /// </summary>
  internal class ImportProtocolGridBuilder : GridBuilder
  {
    /// <summary>
    /// constructor that simply stores the grid, forwarded to its base class
    /// </summary>
    /// <param name="pGrid">grid that is built here</param>
    internal ImportProtocolGridBuilder(UltraGrid pGrid) : base(pGrid)
    {
    }
    /// <summary>
    /// a DOFinding collection is created from the given finding list, in
    /// turn all other datatables are instantiated from the DOFinding object.
    /// </summary>
    /// <param name="pFindingList">list of finding objects</param>
    internal override void CreateDataSource(List<Finding> pFindingList, IWin32Window pOwner)
    {
      List<DOFinding> doFindingList = new List<DOFinding>();

      // With a null or empty list the data source is left unchanged, so the grid keeps any rows it
      // already had.
      if (pFindingList != null && pFindingList.Count > 0)
      {
        foreach (Finding finding in pFindingList)
        {
          // create display object and add to display finding list
          DOFinding doFinding = new DOFinding(finding, pOwner);
          doFindingList.Add(doFinding);
        }

        // use the collected list as datasource (top level)
        this._Grid.DataSource = doFindingList;
      }
    }

    /// <summary>
    /// the columns containing technical info are not needed for this Perspective
    /// </summary>
    internal override void HideViewSpecificColumns()
    {
      // main-band
      UltraGridBand mainBand = this._Grid.DisplayLayout.Bands["List`1"];
      // These columns must exist on DOFinding; hiding them fails if the main band has no such
      // column.
      mainBand.Columns["FindingSeqNr"].Hidden = true;
      mainBand.Columns["CostCenterName"].Hidden = true;
      mainBand.Columns["DeleteFlag"].Hidden = true;
    }

    /// <summary>
    /// register the events needed for this view
    /// </summary>
    internal override void RegisterEvents()
    {
      // if a main band row is expanded, expand all its child bands
      this._Grid.AfterRowExpanded += new RowEventHandler(Grid_AfterRowExpanded);
    }

    /// <summary>
    /// Sets the default sort order for grid rows, which is (1) by importdate (2) patient name.
    /// </summary>
    internal override void Sort()
    {
     
      // set the default sort order:
      // (1) by importdate
      // (2) by patient name
      UltraGridBand mainBand = this._Grid.DisplayLayout.Bands["List`1"];
      // Clearing first stops sort columns from piling up when Sort is called more than once.
      mainBand.SortedColumns.Clear();
      // The true argument sorts descending, so the newest import comes first; the name columns
      // sort ascending.
      mainBand.SortedColumns.Add("ImportDate", true);
      mainBand.SortedColumns.Add("PatientFamilyName", false);
      mainBand.SortedColumns.Add("PatientFirstName", false);

      UltraGridBand findingDetailBand = this._Grid.DisplayLayout.Bands["DOResult"];
      if (findingDetailBand.Columns.Count > 0)
      {
        findingDetailBand.SortedColumns.Clear();
        // Results are sorted in ascending sequence order, the same order as in the finding.
        findingDetailBand.SortedColumns.Add("ResultSeqNr", false);
      }
    }

    /// <summary>
    /// set a checkbox on the header of the import column
    /// </summary>
    internal override void CreateCheckboxesOnHeader()
    {
      SortedList<string, bool> cols = new SortedList<string, bool>();
      cols.Add("Import", true);

      // Keeps a reference to the filter and installs it as the grid's creation filter, which
      // replaces any filter set before.
      _CreationFilter = new CheckBoxOnHeaderCreationFilter(this._Grid, cols);
      this._Grid.CreationFilter = _CreationFilter;
    }

    #region EventHandler

    private void Grid_AfterRowExpanded(object sender, RowEventArgs e)
    {
      // Only main-band rows trigger this; expanding child rows does not cascade, which keeps the
      // handler from calling itself again.
      if (e.Row.Band.Key == "List`1")
      {
        UltraGridChildBand sub = e.Row.ChildBands["DOFindingDetail"];
        foreach (UltraGridRow childRow in sub.Rows)
        {
          // Expands the whole subtree of each detail row, showing the lab values without further
          // clicks.
          childRow.ExpandAll();
        }
      }
    }

    #endregion EventHandler
  }
}
