using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Lab;
using Dorrezo.Evlerio.Client.UI;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Dorrezo.Evlerio.Module.Lab.UI.LDTImport.GridDisplayObjects
{
  /// <summary>
  /// abstract class for the building of different data import grids with
  /// display objects as datasources.
  /// </summary>
  internal abstract class GridBuilder
  {
    protected UltraGrid _Grid;
    protected CheckBoxOnHeaderCreationFilter _CreationFilter;

    #region abstract methods

    /// <summary>
    /// Implementations set _Grid.DataSource; the band keys used in LayoutGrid only exist after
    /// that.
    /// </summary>
    internal abstract void CreateDataSource(List<Finding> pFindingList, IWin32Window pOwner);

    /// <summary>
    /// Hides table columns that should only be visible when one looks at
    /// the grid from a special perspective. These columns are still needed
    /// to provide some context information.
    /// </summary>
    internal abstract void HideViewSpecificColumns();

    /// <summary>
    /// fires datasource events that ensure the correct functionality of the importmapping
    /// </summary>
    internal abstract void RegisterEvents();
    /// <summary>
    /// sets the default sorting of the datagrid
    /// </summary>
    internal abstract void Sort();
    /// <summary>
    /// set Checkboxes (Import, Change) in the grid columns header
    /// </summary>
    internal abstract void CreateCheckboxesOnHeader();

    #endregion


    #region Properties

    internal UltraGrid Grid
    {
      get
      {
        return this._Grid;
      }
    }

    /// <summary>
    /// returns true if all rows are expanded and false otherwise
    /// </summary>
    internal bool AllExpanded
    {
      get
      {
        // Only top-level rows are checked; an empty grid makes this true.
        foreach (UltraGridRow row in this._Grid.Rows)
        {
          // any not expanded band will fail the whole operation
          if (!row.Expanded)
          {
            return false;
          }
        }

        return true;
      }
    }

    /// <summary>
    /// returns true if all rows are collapsed and false otherwise
    /// </summary>
    internal bool AllCollapsed
    {
      get
      {
        // Like AllExpanded, only top-level rows are checked, and an empty grid gives true, so with
        // no rows both properties are true.
        foreach (UltraGridRow row in this._Grid.Rows)
        {
          if (row.Expanded)
          {
            return false;
          }

        }
        return true;
      }
    }

    #endregion


    /// <summary>
    /// constructor that simply stores the grid
    /// </summary>
    /// <param name="pGrid"></param>
    internal GridBuilder(UltraGrid pGrid)
    {
      this._Grid = pGrid;
      _CreationFilter = null;
    }

    /// <summary>
    /// hides all rows of the current grid that are out of the given range
    /// </summary>
    /// <param name="pStartIndex"></param>
    /// <param name="pEndIndex"></param>
    internal void DefineVisibleArea(int pStartIndex, int pEndIndex)
    {
      // return if the grid is still empty
      if (this._Grid.Rows.Count == 0)
      {
        return;
      }

      // correct the end index, if it exceeds the last row
      if (this._Grid.Rows.Count <= pEndIndex)
      {
        pEndIndex = this._Grid.Rows.Count - 1;
      }

      // hide the rows that are out of bounce
      for (int i = 0; i < this._Grid.Rows.Count; i++)
      {
        if ((pStartIndex <= i) && (i <= pEndIndex))
        {
          this._Grid.Rows[i].Hidden = false;
        }
        else
        {
          this._Grid.Rows[i].Hidden = true;
        }
      }
    }

    /// <summary>
    /// methods that sets the differnet layout options for all grids
    /// </summary>
    internal void LayoutGrid()
    {
      // A List<DOFinding> data source gets the band key "List`1"; changing the type of the
      // top-level data source changes this key and every lookup that uses it.
      UltraGridBand mainBand = this._Grid.DisplayLayout.Bands["List`1"];
      UltraGridBand spezialistren = this._Grid.DisplayLayout.Bands["DOStatusInfo"];
      UltraGridBand captionLaborBand = this._Grid.DisplayLayout.Bands["DOFindingDetail"];
      UltraGridBand relatedOrderInfo = this._Grid.DisplayLayout.Bands["OrderRelatedInfo"];
      UltraGridBand findingdetail = this._Grid.DisplayLayout.Bands["DOResult"];
      UltraGridBand captionZiffernBand = this._Grid.DisplayLayout.Bands["DOCaptionGNR"];
      UltraGridBand geaende = this._Grid.DisplayLayout.Bands["DOGebuehrennummer"];
      UltraGridBand accountingband = this._Grid.DisplayLayout.Bands["DOAccountingInfo"];
      UltraGridBand careProviderband = this._Grid.DisplayLayout.Bands["DOCareProvider"];

      // The last visible column takes up any leftover width, so the fixed widths set below act as
      // minimums.
      this._Grid.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;

      #region mainBand

      // hide the finding object in the mainband
      mainBand.Columns["Finding"].Hidden = true;

      // prevent from editing any columns, except the delete flag
      foreach (UltraGridColumn col in mainBand.Columns)
      {
        // DeleteFlag is left editable so the user can mark findings for removal.
        if (col.Key != "DeleteFlag")
        {
          col.CellActivation = Activation.NoEdit;
          col.CellClickAction = CellClickAction.RowSelect;
        }
      }

      #endregion mainBand

      #region spezialistrenband

      // hide headers to add tree image to max
      spezialistren.ColHeadersVisible = false;

      // control visibility of fields
      if (spezialistren.Columns.Count > 0)
      {
        spezialistren.Columns["FindingSeqNr"].Hidden = true;
        spezialistren.Columns["ImportState"].Width = 20;
      }

      // prevent from editing columns
      foreach (UltraGridColumn col in spezialistren.Columns)
      {
        col.CellActivation = Activation.NoEdit;
        col.CellClickAction = CellClickAction.RowSelect;
      }

      #endregion spezialistrenband

      #region laborbefundeband

      // hide headers to add tree image to max
      captionLaborBand.ColHeadersVisible = false;

      // control visibility of fields
      captionLaborBand.Columns["FindingSeqNr"].Hidden = true;

      // prevent from editing columns
      foreach (UltraGridColumn col in captionLaborBand.Columns)
      {
        col.CellActivation = Activation.NoEdit;
        col.CellClickAction = CellClickAction.RowSelect;
      }

      #endregion laborbefundeband

      #region orderInfoBand

      // hide headers to add tree image to max
      relatedOrderInfo.ColHeadersVisible = false;

      // prevent from editing columns
      foreach (UltraGridColumn col in relatedOrderInfo.Columns)
      {

        col.CellActivation = Activation.NoEdit;
        col.CellClickAction = CellClickAction.RowSelect;
      }

      #endregion orderInfoBand

      #region findingBand

      // control visibility of fields
      if (findingdetail.Columns.Count > 0)
      {
        findingdetail.Columns["ResultSeqNr"].Hidden = true;
        // The hidden sequence column gets position 0 and a width of 0, so the visible columns
        // start with TestIdent.
        findingdetail.Columns["ResultSeqNr"].Header.VisiblePosition = 0;
        findingdetail.Columns["TestIdent"].Header.VisiblePosition = 1;
        findingdetail.Columns["TestDescription"].Header.VisiblePosition = 2;
        findingdetail.Columns["ResultDescription"].Header.VisiblePosition = 3;
        findingdetail.Columns["UnitOfMeasure"].Header.VisiblePosition = 4;
        findingdetail.Columns["References"].Header.VisiblePosition = 5;
        findingdetail.Columns["BoundaryValueIndicator"].Header.VisiblePosition = 6;
        findingdetail.Columns["TestInformation"].Header.VisiblePosition = 7;

        // caption
        findingdetail.Columns["TestIdent"].Header.Caption = "Test-Ident";
        findingdetail.Columns["TestDescription"].Header.Caption = "Beschreibung";
        findingdetail.Columns["ResultDescription"].Header.Caption = "Ergebnis";
        findingdetail.Columns["UnitOfMeasure"].Header.Caption = "Einheit";
        findingdetail.Columns["References"].Header.Caption = "Norm-/Referenzwert";
        findingdetail.Columns["BoundaryValueIndicator"].Header.Caption = "Grenzwertindikator";
        findingdetail.Columns["TestInformation"].Header.Caption = "Testbezogener Hinweis";

        // Multiline-Columns
        findingdetail.Columns["TestDescription"].CellMultiLine = DefaultableBoolean.True;
        findingdetail.Columns["ResultDescription"].CellMultiLine = DefaultableBoolean.True;
        findingdetail.Columns["References"].CellMultiLine = DefaultableBoolean.True;
        findingdetail.Columns["TestInformation"].CellMultiLine = DefaultableBoolean.True;

        foreach (UltraGridColumn col in findingdetail.Columns)
        {
          col.CellActivation = Activation.NoEdit;
          col.CellClickAction = CellClickAction.RowSelect;
        }

        // column size
        findingdetail.Columns["ResultSeqNr"].Width = 0;
        findingdetail.Columns["TestIdent"].Width = 70;
        findingdetail.Columns["TestDescription"].Width = 125;
        findingdetail.Columns["ResultDescription"].Width = 125;
        findingdetail.Columns["UnitOfMeasure"].Width = 45;
        findingdetail.Columns["References"].Width = 85;
        findingdetail.Columns["BoundaryValueIndicator"].Width = 70;
        findingdetail.Columns["TestInformation"].Width = 170;

      }

      #endregion findingBand

      #region captionZiffernBand

      // hide headers to add tree image to max
      captionZiffernBand.ColHeadersVisible = false;

      // control visibility of fields
      if (captionZiffernBand.Columns.Count > 0)
      {
        captionZiffernBand.Columns["FindingSeqNr"].Hidden = true;
      }

      // prevent from editing columns
      foreach (UltraGridColumn col in captionZiffernBand.Columns)
      {
        col.CellActivation = Activation.NoEdit;
        col.CellClickAction = CellClickAction.RowSelect;
      }

      #endregion captionZiffernBand

      #region accountingband

      // hide headers to add tree image to max
      accountingband.ColHeadersVisible = false;

      // control visibility of fields
      if (accountingband.Columns.Count > 0)
      {
        accountingband.Columns["FindingSeqNr"].Hidden = true;
        // ScheinID is the only editable column in this band; its button is always shown so a
        // billing assignment can be chosen.
        accountingband.Columns["ScheinID"].ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
        accountingband.Columns["AccountingLabel"].Width = 40;
        accountingband.Columns["ScheinID"].Width = 100;

      }
      // prevent from editing columns
      foreach (UltraGridColumn col in accountingband.Columns)
      {
        if (col.Key != "ScheinID")
        {
          col.CellActivation = Activation.NoEdit;
          col.CellClickAction = CellClickAction.RowSelect;
        }
      }

      #endregion accountingband

      #region careProviderband

      // hide headers to add tree image to max
      careProviderband.ColHeadersVisible = false;

      // control visibility of fields
      if (careProviderband.Columns.Count > 0)
      {
        careProviderband.Columns["FindingSeqNr"].Hidden = true;
        // CareProvider stays editable and always shows its button, in the same way as ScheinID in
        // the accounting band.
        careProviderband.Columns["CareProvider"].ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
        careProviderband.Columns["CareProviderLabel"].Width = 40;
        careProviderband.Columns["CareProvider"].Width = 100;

      }
      // prevent from editing columns
      foreach (UltraGridColumn col in careProviderband.Columns)
      {
        if (col.Key != "CareProvider")
        {
          col.CellActivation = Activation.NoEdit;
          col.CellClickAction = CellClickAction.RowSelect;
        }
      }

      #endregion careProviderband

      #region geauendeband

      // control visibility of fields
      if (geaende.Columns.Count > 0)
      {
        geaende.Columns["FindingSeqNr"].Hidden = true;
        geaende.Columns["GebuehrennummerID"].Hidden = true;
        // order
        geaende.Columns["FindingSeqNr"].Header.VisiblePosition = 0;
        geaende.Columns["GebuehrennummerID"].Header.VisiblePosition = 1;
        geaende.Columns["Import"].Header.VisiblePosition = 2;
        geaende.Columns["Leistungsziffer"].Header.VisiblePosition = 3;
        geaende.Columns["CostsInCent"].Header.VisiblePosition = 4;
        geaende.Columns["Multiplicator"].Header.VisiblePosition = 5;
        geaende.Columns["TestType"].Header.VisiblePosition = 6;
        geaende.Columns["ExplanatoryStatement"].Header.VisiblePosition = 7;
        // caption
        geaende.Columns["Leistungsziffer"].Header.Caption = "Leistungsziffer";
        geaende.Columns["CostsInCent"].Header.Caption = "Kosten in Cent";
        geaende.Columns["Multiplicator"].Header.Caption = "Multiplikator";
        geaende.Columns["TestType"].Header.Caption = "Art der Untersuchung";
        geaende.Columns["ExplanatoryStatement"].Header.Caption = "Freier Begründungstext";
      }

      // prevent from editing columns, except import flag
      foreach (UltraGridColumn col in geaende.Columns)
      {
        // Import is the only editable column here, and its header gets a checkbox in
        // CreateCheckboxesOnHeader.
        if (col.Key != "Import")
        {
          col.CellActivation = Activation.NoEdit;
          col.CellClickAction = CellClickAction.RowSelect;
        }
      }

      #endregion geauendeband

    }
  }
}
