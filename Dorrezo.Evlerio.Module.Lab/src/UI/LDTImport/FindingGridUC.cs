/*
 * Shows lab findings in a multi-band UltraGrid where the user maps findings to orders, picks a
 * Schein and a care provider for accounting, marks findings for deletion and ticks GNRs to import.
 * MoreInitialization wraps the Document in an IntermediateDoc mediator and derives the display
 * context from the parent control. FillGridWithData then chooses the matching GridBuilder and
 * binds the mediator's findings. Grid events resolve a row to its DOFinding through GridHelper,
 * change the finding or its order, report to the mediator and reload the top-level finding row.
 * _CurrentContext, _Mediator and _GridBuilder are shared by all handlers, and the context must be
 * set before the grid is filled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Beo.Lab;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Tools;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Lab.UI.LDTImport.GridDisplayObjects;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Win;
using Infragistics.Win;
using Infragistics.Win.FormattedLinkLabel;
using FormattedLinkLabel = Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.UltraWinGrid;
namespace Dorrezo.Evlerio.Module.Lab.UI.LDTImport
{
  /// <summary>
  /// Reusable grid control that renders the same finding data in three hosts; its behaviour per
  /// host is chosen by _CurrentContext.
  /// </summary>
  [ToolboxItem(false)]
  public class FindingGridUC : BaseLabControl
  {
    /// <summary>
    /// Shared helper used to list Scheine for a patient, render Schein display text and test
    /// whether an order is accountable.
    /// </summary>
    private LabHelper _LabHelper = LabHelper.GetInstance();
    /// <summary>
    /// Supplies the patient's default care-provider selection that FillCareProvider preselects when
    /// no stored provider applies.
    /// </summary>
    private IUserManagementService _UserMngmtService = ServiceManager.GetService<IUserManagementService>();        
    /// <summary>
    /// Set by SetDisplayContext from the parent's type. It selects the builder and gates links, the
    /// context menu and paging.
    /// </summary>
    private FindingGridUC.DisplayContext _CurrentContext = FindingGridUC.DisplayContext.Undefined;
    /// <summary>
    /// Created anew by every FillGridWithData call with a defined context, so it is still null if
    /// the grid was never filled.
    /// </summary>
    private GridBuilder _GridBuilder;
    /// <summary>
    /// Raised by the expand and collapse handlers only when a top-level row change leaves every row
    /// expanded or every row collapsed.
    /// </summary>
    internal event EventHandler<GridExpansionStateChangedEventArgs> GridExpansionStateChanged;
    /// <summary>
    /// Holds the finding list, the open-changes flag and the deletion list, and receives mapping
    /// and cost-center notifications.
    /// </summary>
    private IntermediateDoc _Mediator;
    private IContainer components;
    private ContextMenuStrip _ctxGrid;
    /// <summary>
    /// Enabled or disabled by _grdFindings_MouseUp from the mapping state of the row under the
    /// mouse.
    /// </summary>
    private ToolStripMenuItem _discardMapItem;
    private UltraGrid _grdFindings;
    private ToolStripMenuItem _manualMapItem;

        public FindingGridUC()
    {
            this.InitializeComponent();
    }
    
    public void EnableDisableControls()
    {
    }
    
    /// <summary>
    /// Calls the base first, then builds the mediator and the context, because filling needs both.
    /// An undefined mediator display mode leaves the grid unbound.
    /// </summary>
    internal override void MoreInitialization()
    {
      base.MoreInitialization();
      this._Mediator = new IntermediateDoc(this.Document);
      this.SetDisplayContext();
      // Removing the menu in the import protocol makes discard and manual mapping unreachable by
      // right-click there.
      if (this._CurrentContext == FindingGridUC.DisplayContext.ImportProtocol)
        this._grdFindings.ContextMenuStrip = (ContextMenuStrip) null;
      if (this._Mediator.CurrentDisplayMode == LabHelper.DisplayMode.Undefined)
        return;
      this.FillGridWithData();
      this.RegisterEvents();
    }

    internal override void RegisterEvents()
    {
    }

    internal override void DeRegisterEvents()
    {
    }
    
    /// <summary>
    /// Only repaints and updates control state; the bound data is not rebuilt. ReloadData does
    /// that.
    /// </summary>
    public override void Refresh()
    {
      base.Refresh();
      this.EnableDisableControls();
    }
    
    /// <summary>
    /// Rebuilds the grid from the mediator, which replaces _GridBuilder and resets the open-changes
    /// flag.
    /// </summary>
    public void ReloadData()
    {
      base.Refresh();
      this.FillGridWithData();
      this.EnableDisableControls();
    }

    internal void HandlePaging(object sender, int pStartIndex, int pEndIndex)
    {
      if (sender is ToDoListUC && this._CurrentContext == FindingGridUC.DisplayContext.ToDoList
        || sender is LDTImportFindingUC && this._CurrentContext == FindingGridUC.DisplayContext.LdtImport
        || sender is ImportProtocolUC && this._CurrentContext == FindingGridUC.DisplayContext.ImportProtocol)
        this._GridBuilder.DefineVisibleArea(pStartIndex, pEndIndex);
    }

    /// <summary>
    /// False is passed as the recursive flag, so only this rows collection changes, not its
    /// descendant bands.
    /// </summary>
    internal void ExpandOrCollapseAll(bool pExpand)
    {
      if (pExpand)
      {
        this._grdFindings.Rows.ExpandAll(false);
      }
      else
      {
        this._grdFindings.Rows.CollapseAll(false);
      }
    }

    /// <summary>
    /// Only the direct parent counts. A grid nested one level deeper gets Undefined, and
    /// FillGridWithData then binds nothing.
    /// </summary>
    private void SetDisplayContext()
    {
      if (this.Parent is LDTImportFindingUC)
        this._CurrentContext = FindingGridUC.DisplayContext.LdtImport;
      else if (this.Parent is ToDoListUC)
        this._CurrentContext = FindingGridUC.DisplayContext.ToDoList;
      else if (this.Parent is ImportProtocolUC)
        this._CurrentContext = FindingGridUC.DisplayContext.ImportProtocol;
      else
        this._CurrentContext = FindingGridUC.DisplayContext.Undefined;
    }
    
    /// <summary>
    /// Picks the builder for the context, takes the findings from the mediator and runs the builder
    /// steps in a fixed order. An Undefined context returns before anything is bound.
    /// </summary>
    private void FillGridWithData()
    {
      using (new CursorControl())
      {
                List<Finding> findingCollection = new List<Finding>();
        switch (this._CurrentContext)
        {
          case FindingGridUC.DisplayContext.LdtImport:
            this._GridBuilder = (GridBuilder) new LDTImportGridBuilder(this._grdFindings);
            break;
          case FindingGridUC.DisplayContext.ToDoList:
            this._GridBuilder = (GridBuilder) new ToDoListGridBuilder(this._grdFindings);
            break;
          case FindingGridUC.DisplayContext.ImportProtocol:
            this._GridBuilder = (GridBuilder) new ImportProtocolGridBuilder(this._grdFindings);
            break;
          default:
            return;
        }
        findingCollection = this._Mediator.DataSource;
        // A fresh load discards any earlier unsaved state, so the flag starts clean.
        this._Mediator.HasOpenChanges = false;
        // With no findings the grid is emptied and the builder is never bound. Its events, layout
        // and header checkboxes stay unset.
        if (this._GridBuilder == null || findingCollection == null || findingCollection.Count <= 0)
        {
          this._grdFindings.DataSource = null;
          return;
        }
        // Order matters: the data source must exist before events, layout, hidden columns and sort
        // apply to its bands. The header checkboxes come last, after the visible area starting at
        // index 0 and ending at index 9 is set.
        this._GridBuilder.CreateDataSource(findingCollection, (IWin32Window) this);
        this._GridBuilder.RegisterEvents();
        this._GridBuilder.LayoutGrid();
        this._GridBuilder.HideViewSpecificColumns();
        this._GridBuilder.Sort();        
        this._GridBuilder.DefineVisibleArea(0, 9);
        this._GridBuilder.CreateCheckboxesOnHeader();
        // Header clicks are handled only when the builder installed the checkbox creation filter;
        // with any other filter the Import and DeleteFlag headers do nothing here.
        if (this._grdFindings.CreationFilter == null || !(this._grdFindings.CreationFilter is CheckBoxOnHeaderCreationFilter))
          return;
        (this._grdFindings.CreationFilter as CheckBoxOnHeaderCreationFilter).Clicked += new CheckBoxOnHeaderCreationFilter.HeaderCheckBoxClickedHandler(this.checkBoxHeader_Clicked);
      }
    }

    /// <summary>
    /// Fills the Schein dropdown of an accounting row. The first entry is blank, followed by one
    /// entry per Schein the patient has on the order date, and the cell is then valued and locked
    /// according to the order.
    /// </summary>
    private void FillScheine(UltraGridRow pRow, DOFinding pDispFinding)
    {
      
      if (pRow == null || pDispFinding == null)
        return;
         
      ValueList valueList = new ValueList();
      // The blank item lets the user clear the Schein; CellListSelect treats any non-Schein value
      // as removing it.
      valueList.ValueListItems.Add((object) string.Empty, string.Empty);
      
      if (pDispFinding.Finding.Order != null)
      {       
                List<Schein> pScheinCollection = _LabHelper.GetScheineForPatient(pDispFinding.Finding.Order.Patient.PatientID, pDispFinding.Finding.Order.OrderDate, (IWin32Window) this);
                foreach (Schein schein in pScheinCollection)
        {    
          string displayTextForSchein = _LabHelper.GetDisplayTextForSchein(schein);      
          valueList.ValueListItems.Add((object) schein, displayTextForSchein);
        }
      }
      
      UltraGridCell cellForScheine = GridHelper.GetCellForScheine(pRow);
      if (cellForScheine == null)
        return;
      cellForScheine.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
      cellForScheine.ValueList = (IValueList) valueList;
            
      // An accountable order shows its current Schein. Otherwise the cell stays blank and is
      // editable only if there is a real choice. With two Scheine the list has 3 items and allows
      // edit; with none it has just the blank and is disabled.
      if (pDispFinding.Finding.Order != null)
      {                
        if (GridHelper.IsOrderAccountable(pDispFinding.Finding.Order, (IWin32Window) this))
        {
          cellForScheine.Value = (object) _LabHelper.GetDisplayTextForSchein(pDispFinding.Finding.Order.Schein);
        }
        else
        {
          cellForScheine.Value = (object) string.Empty;
          cellForScheine.Activation = valueList.ValueListItems.Count == 1 ? Activation.Disabled : Activation.AllowEdit;
        }
      }
      else
      {
        cellForScheine.Value = (object) string.Empty;
        cellForScheine.Activation = Activation.Disabled;
      }
    }

    /// <summary>
    /// Fills the care-provider dropdown. It reads the Schein cell of the parent finding row, so it
    /// reflects whatever FillScheine last wrote there.
    /// </summary>
    private void FillCareProvider(UltraGridRow pRow, DOFinding pDispFinding)
    {
     
      if (pRow == null || pDispFinding == null)
        return;

      ValueList valueList = new ValueList();
      ComboBoxItem pPreSelectedItem = (ComboBoxItem) null;
      UltraGridCell cellForCareProvider = GridHelper.GetCellForCareProvider(pRow);      
      UltraGridCell cellForScheine = GridHelper.GetCellForScheine(GridHelper.GetFindingRow(pRow));
      
      if (cellForCareProvider == null)
        return;
      cellForCareProvider.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
      cellForCareProvider.ValueList = (IValueList) valueList;
      
      if (pDispFinding.Finding.Order != null)
      {
        // With no Schein chosen, no care provider can be picked either, and the cell is blanked
        // and locked.
        if (((string) cellForScheine.Value) == string.Empty)
        {
          valueList.ValueListItems.Add((object) string.Empty, string.Empty);
          cellForCareProvider.Value = (object) string.Empty;
          cellForCareProvider.Activation = Activation.Disabled;
        }
        else
        {                 
          CostCenter costCenter = CostCenter.FindByID(pDispFinding.Finding.Order.CostCenterID);
          Dorrezo.Evlerio.Beo.PatientManagement.Patient patient = pDispFinding.Finding.Order.Patient;

          CareProviderSelection careProviderSelection = new CareProviderSelection(patient.PatientID, (CostCenterBase) costCenter);
          // The combo's items carry a KeyValuePair Tag of provider ID and LANR. The preselected
          // item must match both the order's CareProviderID and its LANR.
          foreach (ComboBoxItem comboBoxItem in ((ComboBox) careProviderSelection).Items)
          {
            valueList.ValueListItems.Add((object) comboBoxItem.Tag, comboBoxItem.Text);
            if (((KeyValuePair<long, string>) comboBoxItem.Tag).Key == pDispFinding.Finding.Order.CareProviderID)
            {
              if (((KeyValuePair<long, string>) comboBoxItem.Tag).Value.Equals(pDispFinding.Finding.Order.LANR))
                pPreSelectedItem = comboBoxItem;
            }
          }
          // A matching stored provider is shown and locked, unless the user already changed
          // accounting. AccountingHasChanges, set in CellListSelect, keeps the cell editable.
          if (pPreSelectedItem != null && !pDispFinding.Finding.AccountingHasChanges)
          {
            cellForCareProvider.Value = (object) pPreSelectedItem.Text;
            cellForCareProvider.Activation = Activation.Disabled;
          }
          else
          {
            List<Schein> scheinForPatient = _LabHelper.GetScheineForPatient(patient.PatientID, pDispFinding.Finding.Order.OrderDate, (IWin32Window) this);
            // Editing is allowed only when the patient has at least one Schein on the order date.
            cellForCareProvider.Activation = scheinForPatient.Count > 0 ? Activation.AllowEdit : Activation.Disabled;
            // Falls back to the service's default provider. An item is chosen only if its ID
            // equals the default key and its LANR equals the first string of the default's value
            // array.
            KeyValuePair<long, string[]> careProviderSelectionValue = this._UserMngmtService.GetCareProviderNumberSelectionValue(patient.PatientID);
            foreach (ComboBoxItem comboBoxItem in ((ComboBox) careProviderSelection).Items)
            {
              if (((KeyValuePair<long, string>) comboBoxItem.Tag).Key == careProviderSelectionValue.Key)
              {
                if (((KeyValuePair<long, string>) comboBoxItem.Tag).Value.Equals(careProviderSelectionValue.Value[0]))
                  cellForCareProvider.Value = (object) comboBoxItem.Text;
              }
            }
          }
        }
      }
      else
      {
        valueList.ValueListItems.Add((object) string.Empty, string.Empty);
        cellForCareProvider.Value = (object) string.Empty;
        cellForCareProvider.Activation = Activation.Disabled;
      }
    }
    
    /// <summary>
    /// Opens the manual assignment dialog modally for this finding. Afterwards it reloads the
    /// finding row, refills the Schein and care-provider cells of the active row and notifies the
    /// mediator. The dialog result is not checked, so this refresh also runs after a cancel.
    /// </summary>
    private void AssignFindingManually(DOFinding pCurrentDispFinding, UltraGridRow pFindingRow)
    {
      if (pCurrentDispFinding == null)
        return;
      FrmManualAssignment frmManualAssignment = new FrmManualAssignment();
      frmManualAssignment.MoreInitialization(this._Mediator, pCurrentDispFinding);
      frmManualAssignment.ShowDialog((IWin32Window) this);
      pFindingRow.Refresh(RefreshRow.ReloadData, true);
      this.FillScheine(this._grdFindings.ActiveRow, pCurrentDispFinding);
      this.FillCareProvider(this._grdFindings.ActiveRow, pCurrentDispFinding);
      this._Mediator.OnFindingIsMapped();
      this._grdFindings.Refresh();
    }
         
    #region Eventhandler  
    /// <summary>
    /// Lets the user resize columns freely and rows size themselves to their content.
    /// </summary>
    private void _grdFindings_InitializeLayout(object sender, InitializeLayoutEventArgs e)
    {
      e.Layout.Override.AllowColSizing = AllowColSizing.Free;      
      e.Layout.Override.RowSizing = RowSizing.AutoFree;
    }

    /// <summary>
    /// Runs for every row as it is created or reloaded, and dispatches on the band key. "List`1"
    /// marks top-level finding rows; the other keys match the child bands defined in
    /// InitializeComponent.
    /// </summary>
    private void _grdFindings_InitializeRow(object sender, InitializeRowEventArgs e)
    {      
      DOFinding dispFinding = (DOFinding) null;
      FormattedLinkLabel.LinkClickedEventHandler clickedEventHandler = new FormattedLinkLabel.LinkClickedEventHandler(this.onGridLinkClicked);      
      string key = e.Row.Band.Key;
      switch (key)
      {
        case "List`1":
          dispFinding = GridHelper.GetDOFindingFromRow(e.Row, this._grdFindings.DataSource as List<DOFinding>);
          // Patient-field links open manual mapping. They appear only for findings not already
          // mapped and accountable, never in the import protocol, and in LdtImport only when the
          // finding has a laboratory. A LdtImport finding without a laboratory therefore gets all
          // links reset.
          if (!dispFinding.IsMappedAndAccountable((IWin32Window) this) && this._CurrentContext != FindingGridUC.DisplayContext.ImportProtocol && (this._CurrentContext != FindingGridUC.DisplayContext.LdtImport || dispFinding.Finding.Laboratory != null))
          {
            GridHelper.SetLink(e.Row.Cells["PatientFamilyName"], clickedEventHandler);
            GridHelper.SetLink(e.Row.Cells["PatientFirstName"], clickedEventHandler);
            GridHelper.SetLink(e.Row.Cells["PatientBirthDate"], clickedEventHandler);
          }
          else
            GridHelper.ResetAllLinks(e.Row);
          // A finding without a cost center gets a link that opens cost-center selection, except
          // in the import protocol.
          if (!dispFinding.Finding.CostCenterID.HasValue && this._CurrentContext != FindingGridUC.DisplayContext.ImportProtocol)
          {
            GridHelper.SetLink(e.Row.Cells["CostCenterName"], clickedEventHandler);
          }
          else
          {
            GridHelper.ResetLink(e.Row.Cells["CostCenterName"]);
          }
          GridHelper.HandleLZAndAccounting(e.Row, dispFinding);
          GridHelper.GetTooltip4Finding(e.Row, dispFinding, this._CurrentContext);
          break;
        case "DOStatusInfo":
          dispFinding = GridHelper.GetDOFindingFromRow(e.Row, this._grdFindings.DataSource as List<DOFinding>);
          GridHelper.HandleStatusInfo(e.Row, dispFinding, this);
          // In all but the import protocol, the status text also links to manual mapping through
          // onGridLinkClicked.
          if (this._CurrentContext != FindingGridUC.DisplayContext.ImportProtocol)
          {
            GridHelper.SetLink(e.Row.Cells["InfoText"], clickedEventHandler);
          }
          break;
        case "DOResult":
          GridHelper.HandleOutOfRangeValues(e.Row);
          GridHelper.SetFontForValues(e.Row);
          break;
        case "OrderRelatedInfo":
        case "DOGebuehrennummer":
          GridHelper.SetFontForValues(e.Row);
          break;
        case "DOAccountingInfo":
          // An accounting row without cells has nothing to fill, so the handler returns early.
          if (e.Row.Cells.Count <= 0)
            return;
          dispFinding = GridHelper.GetDOFindingFromRow(e.Row, this._grdFindings.DataSource as List<DOFinding>);
          this.FillScheine(e.Row, dispFinding);
          break;
        case "DOCareProvider":
          dispFinding = GridHelper.GetDOFindingFromRow(e.Row, this._grdFindings.DataSource as List<DOFinding>);
          this.FillCareProvider(e.Row, dispFinding);
          break;
      }
    }
    

    /// <summary>
    /// Sets the context-menu state on every mouse-up. Both items start disabled, and the row under
    /// the pointer is activated so the menu handlers can find it through ActiveRow.
    /// </summary>
    private void _grdFindings_MouseUp(object sender, MouseEventArgs e)
    {
      UIElement uiElement = this._grdFindings.DisplayLayout.UIElement.ElementFromPoint(new Point(e.X, e.Y));
      // Clicking an expansion indicator must not change the menu state or activate the row.
      if (uiElement == null || uiElement is ExpansionIndicatorUIElement)
        return;
      this._discardMapItem.Enabled = false;
      this._manualMapItem.Enabled = false;
      UltraGridRow context = uiElement.GetContext(typeof (UltraGridRow)) as UltraGridRow;
      if (context == null)
        return;
      context.Activate();
      DOFinding doFindingFromRow = GridHelper.GetDOFindingFromRow(context, this._grdFindings.DataSource as List<DOFinding>);
      // Both items stay disabled in two cases. One is an unaccountable order with untouched
      // accounting and at least one GNR to import. The other is any finding whose accounting the
      // user already changed.
      if (doFindingFromRow.Finding.Order != null && !this._LabHelper.IsAccountable(doFindingFromRow.Finding.Order, (IWin32Window) this) && !doFindingFromRow.Finding.AccountingHasChanges && doFindingFromRow.CountGNRToImport() > 0 || doFindingFromRow.Finding.AccountingHasChanges)
        return;
      // Unmapped-like states offer only manual mapping, and mapped states offer only discarding.
      // Any other state leaves both items disabled.
      switch (doFindingFromRow.Finding.CurrentMappingState)
      {
        case MappingState.Unmapped:
        case MappingState.Undefined:
        case MappingState.UnknownPatient:
        case MappingState.UnknownOrder:
        case MappingState.MappingManuallyRemoved:
          this._discardMapItem.Enabled = false;
          this._manualMapItem.Enabled = true;
          break;
        case MappingState.AutomaticallyMapped:
        case MappingState.ManuallyMapped:
          this._discardMapItem.Enabled = true;
          this._manualMapItem.Enabled = false;
          break;
      }
    }

    /// <summary>
    /// Handles only the Import and DeleteFlag checkboxes. CellChange fires while the cell is still
    /// being edited, so the pending text is written into the value right away, before the finding
    /// is updated.
    /// </summary>
    private void _grdFindings_CellChange(object sender, CellEventArgs e)
    {      
      if (e.Cell.Column.Key != "DeleteFlag" && e.Cell.Column.Key != "Import")
        return;
      if (e.Cell.Column.Key == "Import")
      {
        DOFinding doFindingFromRow = GridHelper.GetDOFindingFromRow(e.Cell.Row, this._grdFindings.DataSource as List<DOFinding>);
        UltraGridRow findingRow = GridHelper.GetFindingRow(this._grdFindings.ActiveRow);
        e.Cell.SetValue(e.Cell.Text, false);
        GridHelper.SetImportStateOfGNR(e.Cell, doFindingFromRow);
        // Matching data is recomputed only for findings with an order once the count of GNRs to
        // import drops to 0 or 1. For example, 2 becoming 1 recomputes, but 3 becoming 2 does not.
        if (doFindingFromRow == null || doFindingFromRow.Finding.Order == null || (doFindingFromRow.CountGNRToImport() != 1 && doFindingFromRow.CountGNRToImport() != 0))
          return;
        doFindingFromRow.SetDataAfterMatching((IWin32Window) this);

        findingRow.Refresh(RefreshRow.ReloadData, true);
      }
      else
      {
        // A deletion tick counts as an unsaved change and keeps the mediator's deletion list in
        // step with the checkbox.
        this._Mediator.HasOpenChanges = true;
        e.Cell.SetValue(e.Cell.Text, false);
        DOFinding doFindingFromRow = GridHelper.GetDOFindingFromRow(e.Cell.Row, this._grdFindings.DataSource as List<DOFinding>);
        if ((bool) e.Cell.Value)
          this._Mediator.AddFindingToDeletionList(doFindingFromRow.Finding);
        else
          this._Mediator.RemoveFindingFromDeletionList(doFindingFromRow.Finding);
      }
    }

        /// <summary>
        /// After confirmation, reverts the active row's finding, resets its matching data and flags
        /// open changes. It then notifies the mediator as for a cost-center change and reloads the
        /// finding row.
        /// </summary>
        private void _discardMapItem_Click(object sender, EventArgs e)
    {
      if (MessageDialog.YesNo((Control) this, SR.QuestionDiscardMapping) == DialogResult.No)
        return;
      DOFinding doFindingFromRow = GridHelper.GetDOFindingFromRow(this._grdFindings.ActiveRow, this._grdFindings.DataSource as List<DOFinding>);
      doFindingFromRow.Finding.Revert();
      doFindingFromRow.SetDataAfterDiscardMatching((IWin32Window) this);
      this._Mediator.HasOpenChanges = true;
      this._Mediator.OnCostCenterChanged();
      GridHelper.GetFindingRow(this._grdFindings.ActiveRow).Refresh(RefreshRow.ReloadData, true);
    }

    /// <summary>
    /// Maps the active row's finding manually; MouseUp has already activated the row that was
    /// right-clicked.
    /// </summary>
    private void _manualMapItem_Click(object sender, EventArgs e)
    {
      UltraGridRow findingRow = GridHelper.GetFindingRow(this._grdFindings.ActiveRow);
      DOFinding doFindingFromRow = GridHelper.GetDOFindingFromRow(this._grdFindings.ActiveRow, this._grdFindings.DataSource as List<DOFinding>);
      this.AssignFindingManually(doFindingFromRow, findingRow);
    }

    /// <summary>
    /// Link clicks never navigate or mark links visited. The active cell's column decides what the
    /// click means, not the link target.
    /// </summary>
    private void onGridLinkClicked(object sender, FormattedLinkLabel.LinkClickedEventArgs e)
    {
      e.OpenLink = false;
      e.AddToVisitedLinks = false;
      UltraGridRow findingRow = GridHelper.GetFindingRow(this._grdFindings.ActiveRow);
      DOFinding doFindingFromRow = GridHelper.GetDOFindingFromRow(this._grdFindings.ActiveRow, this._grdFindings.DataSource as List<DOFinding>);
      if (this._grdFindings.ActiveCell.Column.Key == "CostCenterName")
      {
        FrmCostCenterSelection costCenterSelection = new FrmCostCenterSelection();
        costCenterSelection.MoreInitialization(doFindingFromRow);
        costCenterSelection.ShowDialog((IWin32Window) this);
        // Closing the dialog without a cost center changes nothing. Only the LdtImport context
        // tells the mediator about a new cost center.
        if (!doFindingFromRow.Finding.CostCenterID.HasValue)
          return;
        if (this._CurrentContext == FindingGridUC.DisplayContext.LdtImport)
          this._Mediator.OnCostCenterChanged();
        findingRow.Refresh(RefreshRow.ReloadData, true);
      }
      else
      {
        if (doFindingFromRow == null)
          return;
        // An unaccountable order cannot be mapped yet. The user is told, and the row is expanded
        // and re-initialized so the Schein selection becomes visible.
        if (doFindingFromRow.Finding.Order != null && !this._LabHelper.IsAccountable(doFindingFromRow.Finding.Order, (IWin32Window) this))
        {
          MessageDialog.Show((Control) this, SR.LdtImportNoScheinMsg);
          findingRow.ExpandAll();
          findingRow.Refresh(RefreshRow.FireInitializeRow);
        }
        else
          this.AssignFindingManually(doFindingFromRow, findingRow);
      }
    }

    /// <summary>
    /// Applies a dropdown pick in an accounting or care-provider row to the finding's order, then
    /// recursively reloads the finding row. That reload re-runs FillScheine and FillCareProvider
    /// with the new values.
    /// </summary>
    private void _grdFindings_CellListSelect(object sender, CellEventArgs e)
    {
      object selectedValue = e.Cell.ValueList.GetValue(e.Cell.ValueList.SelectedItemIndex);

      if (e.Cell.Band.Key == "DOAccountingInfo")
      {        
        UltraGridRow findingRow = GridHelper.GetFindingRow(this._grdFindings.ActiveRow);
        DOFinding doFindingFromRow = GridHelper.GetDOFindingFromRow(this._grdFindings.ActiveRow, this._grdFindings.DataSource as List<DOFinding>);
        // Picking a Schein stores it on the order. Picking the blank entry clears the order's
        // Schein and the cell. Either way the accounting counts as changed.
        if (selectedValue is Schein)
        {
          Schein dataValue = selectedValue as Schein;
          doFindingFromRow.Finding.Order.Schein = dataValue;
        }
        else
        {
          doFindingFromRow.Finding.Order.Schein = (Schein) null;
          e.Cell.Value = (object) string.Empty;
        }
        doFindingFromRow.Finding.AccountingHasChanges = true;
        doFindingFromRow.SetDataAfterMatching(doFindingFromRow.Finding.Order, (IWin32Window) this);
        findingRow.Refresh(RefreshRow.ReloadData, true);
      }
      else
      {
        if (e.Cell.Band.Key != "DOCareProvider")
          return;
        UltraGridRow findingRow = GridHelper.GetFindingRow(this._grdFindings.ActiveRow);
        DOFinding doFindingFromRow = GridHelper.GetDOFindingFromRow(this._grdFindings.ActiveRow, this._grdFindings.DataSource as List<DOFinding>);
        // Picking a provider copies its ID and LANR onto the order. Picking the blank entry only
        // clears the cell and leaves the order unchanged.
        if (selectedValue is KeyValuePair<long, string>)
        {
          KeyValuePair<long, string> dataValue = (KeyValuePair<long, string>) selectedValue;
          doFindingFromRow.Finding.Order.CareProviderID = dataValue.Key;
          doFindingFromRow.Finding.Order.LANR = dataValue.Value;
          doFindingFromRow.Finding.AccountingHasChanges = true;
        }
        else
          e.Cell.Value = (object) string.Empty;
        findingRow.Refresh(RefreshRow.ReloadData, true);
      }
    }

    /// <summary>
    /// Expanding a GNR caption row refreshes the header checkboxes for the newly shown rows.
    /// Expanding a top-level row may complete a fully expanded grid and raise
    /// GridExpansionStateChanged.
    /// </summary>
    private void _grdFindings_AfterRowExpanded(object sender, RowEventArgs e)
    {
      if (e.Row.Band.Key == "DOCaptionGNR" && this._grdFindings.CreationFilter != null && this._grdFindings.CreationFilter is CheckBoxOnHeaderCreationFilter)
      {
        (this._grdFindings.CreationFilter as CheckBoxOnHeaderCreationFilter).Update();
        e.Row.Refresh(RefreshRow.FireInitializeRow, true);
      }
      if (!(e.Row.Band.Key == "List`1") || !this._GridBuilder.AllExpanded || this.GridExpansionStateChanged == null)
        return;
      this.GridExpansionStateChanged((object) this, new GridExpansionStateChangedEventArgs(this._GridBuilder.AllExpanded, this._GridBuilder.AllCollapsed));
    }

    /// <summary>
    /// Raises GridExpansionStateChanged only when this collapse leaves every top-level row
    /// collapsed.
    /// </summary>
    private void _grdFindings_AfterRowCollapsed(object sender, RowEventArgs e)
    {
      if (!(e.Row.Band.Key == "List`1") || !this._GridBuilder.AllCollapsed || this.GridExpansionStateChanged == null)
        return;
      this.GridExpansionStateChanged((object) this, new GridExpansionStateChangedEventArgs(this._GridBuilder.AllExpanded, this._GridBuilder.AllCollapsed));
    }

    /// <summary>
    /// Applies a header checkbox to every row it covers. For Import, the finding of the first row
    /// is updated once after all rows are set. For DeleteFlag, each row's finding is added to or
    /// removed from the deletion list.
    /// </summary>
    private void checkBoxHeader_Clicked(object sender, CheckBoxOnHeaderCreationFilter.HeaderCheckBoxEventArgs e)
    {
      if (e.Header.Column.Key != "DeleteFlag" && e.Header.Column.Key != "Import")
        return;
      switch (e.Header.Column.Key)
      {
        case "Import":
          DOFinding doFindingFromRow = GridHelper.GetDOFindingFromRow(e.Rows[0], this._grdFindings.DataSource as List<DOFinding>);
          UltraGridRow findingRow = GridHelper.GetFindingRow(e.Rows[0]);
          // Without an order there is nothing to import, so the header click leaves the Import
          // cells untouched.
          if (doFindingFromRow == null || doFindingFromRow.Finding.Order == null)
            break;
          foreach (UltraGridRow row in e.Rows)
            row.Cells["Import"].SetValue((object) (e.CurrentCheckState == CheckState.Checked), false);
          doFindingFromRow.SetDataAfterMatching((IWin32Window) this);
          findingRow.Refresh(RefreshRow.ReloadData, true);
          break;
        case "DeleteFlag":
          this._Mediator.HasOpenChanges = true;
          foreach (UltraGridRow row in e.Rows)
          {
            row.Cells["DeleteFlag"].SetValue((object) (e.CurrentCheckState == CheckState.Checked), false);
            DOFinding doFindingFromRow1 = GridHelper.GetDOFindingFromRow(row, this._grdFindings.DataSource as List<DOFinding>);
            if (e.CurrentCheckState == CheckState.Checked)
              this._Mediator.AddFindingToDeletionList(doFindingFromRow1.Finding);
            else
              this._Mediator.RemoveFindingFromDeletionList(doFindingFromRow1.Finding);
          }
          break;
      }
    }
    #endregion

    /// <summary>
    /// Disposes the designer container, which owns the context menu, before the base control.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Defines nine bands and their column captions and positions, whose keys the event handlers
    /// match. It also sets the grid's look and wires the grid events and the two context-menu
    /// items, whose shortcuts are Ctrl+Z and Ctrl+M with their display hidden.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = (IContainer) new Container();
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("DOFinding", -1);
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ImportDate");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LabShortKey");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FindingSeqNr");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ImportState");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("HasBoundaryResults");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AnforderungsIdent");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PatientFamilyName", -1, (object) null, 0, SortIndicator.Ascending, false);
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PatientFirstName");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PatientBirthDate");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FindingDisplayType");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FindingType");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CostCenterName");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Finding");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DeleteFlag");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOStatusInfo");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOFindingDetail");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCaptionGNR");
      Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("DOStatusInfo", 0);
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FindingSeqNr");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ImportState");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InfoText");
      Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("DOFindingDetail", 0);
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FindingSeqNr");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Caption");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OrderRelatedInfo");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOResult");
      Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("OrderRelatedInfo", 2);
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Text");
      Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand5 = new Infragistics.Win.UltraWinGrid.UltraGridBand("DOResult", 2);
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ResultSeqNr");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TestIdent");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TestDescription");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ResultDescription");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UnitOfMeasure");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("References");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BoundaryValueIndicator");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TestInformation");
      Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand6 = new Infragistics.Win.UltraWinGrid.UltraGridBand("DOCaptionGNR", 0);
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FindingSeqNr");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CaptionGNummer");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOAccountingInfo");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCareProvider");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOGebuehrennummer");
      Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand7 = new Infragistics.Win.UltraWinGrid.UltraGridBand("DOAccountingInfo", 5);
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FindingSeqNr");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AccountingLabel");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ScheinID");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Space");
      Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand8 = new Infragistics.Win.UltraWinGrid.UltraGridBand("DOCareProvider", 5);
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn43 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FindingSeqNr");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CareProviderLabel");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn45 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CareProvider");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn46 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Space");
      Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand9 = new Infragistics.Win.UltraWinGrid.UltraGridBand("DOGebuehrennummer", 5);
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn47 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FindingSeqNr");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn48 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GebuehrennummerID");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn49 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Import");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn50 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Leistungsziffer");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn51 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CostsInCent");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn52 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Multiplicator");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn53 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TestType");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn54 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ExplanatoryStatement");
      Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
      this._grdFindings = new UltraGrid();
      this._ctxGrid = new ContextMenuStrip(this.components);
      this._discardMapItem = new ToolStripMenuItem();
      this._manualMapItem = new ToolStripMenuItem();
      this._grdFindings.BeginInit();
      this._ctxGrid.SuspendLayout();
      this.SuspendLayout();
      // _grdFindings
      this._grdFindings.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this._grdFindings.ContextMenuStrip = this._ctxGrid;
      appearance1.BackColor = SystemColors.Window;
      appearance1.BorderColor = SystemColors.InactiveCaption;
      this._grdFindings.DisplayLayout.Appearance = appearance1;
      ultraGridBand1.Columns.AddRange(new object[17]
      {
        (object) ultraGridColumn1,
        (object) ultraGridColumn2,
        (object) ultraGridColumn3,
        (object) ultraGridColumn4,
        (object) ultraGridColumn5,
        (object) ultraGridColumn6,
        (object) ultraGridColumn7,
        (object) ultraGridColumn8,
        (object) ultraGridColumn9,
        (object) ultraGridColumn10,
        (object) ultraGridColumn11,
        (object) ultraGridColumn12,
        (object) ultraGridColumn13,
        (object) ultraGridColumn14,
        (object) ultraGridColumn15,
        (object) ultraGridColumn16,
        (object) ultraGridColumn17
      });
      ultraGridColumn1.Header.Caption = "Import am";
      ultraGridColumn1.Header.VisiblePosition = 0;
      ultraGridColumn2.Header.Caption = "Labor";
      ultraGridColumn2.Header.VisiblePosition = 2;
      ultraGridColumn3.Header.Caption = "Lfd. Nr.";
      ultraGridColumn3.Header.VisiblePosition = 1;
      ultraGridColumn4.Header.Caption = "Status";
      ultraGridColumn4.Header.VisiblePosition = 3;
      ultraGridColumn5.Header.Caption = "Normabweichung";
      ultraGridColumn5.Header.VisiblePosition = 4;
      ultraGridColumn6.Header.Caption = "Anforderungs-Ident";
      ultraGridColumn6.Header.VisiblePosition = 5;
      ultraGridColumn6.Width = 131;
      ultraGridColumn7.Header.Caption = "Name";
      ultraGridColumn7.Header.VisiblePosition = 6;
      ultraGridColumn8.Header.Caption = "Vorname";
      ultraGridColumn8.Header.VisiblePosition = 7;
      ultraGridColumn9.Header.Caption = "Geb.Datum";
      ultraGridColumn9.Header.VisiblePosition = 8;
      ultraGridColumn10.Header.Caption = "Befundart";
      ultraGridColumn10.Header.VisiblePosition = 9;
      ultraGridColumn11.Header.VisiblePosition = 11;
      ultraGridColumn11.Hidden = true;
      ultraGridColumn12.Header.Caption = "Mandant";
      ultraGridColumn12.Header.VisiblePosition = 10;
      ultraGridColumn13.Header.VisiblePosition = 12;
      ultraGridColumn14.Header.Caption = "Löschen";
      ultraGridColumn14.Header.VisiblePosition = 15;
      ultraGridColumn15.Header.VisiblePosition = 13;
      ultraGridColumn16.Header.VisiblePosition = 14;
      ultraGridColumn17.Header.VisiblePosition = 16;
      ultraGridBand2.Columns.AddRange(new object[3]
      {
        (object) ultraGridColumn18,
        (object) ultraGridColumn19,
        (object) ultraGridColumn20
      });
      ultraGridColumn18.Header.VisiblePosition = 0;
      ultraGridColumn19.Header.VisiblePosition = 1;
      ultraGridColumn20.Header.VisiblePosition = 2;
      ultraGridBand3.Columns.AddRange(new object[4]
      {
        (object) ultraGridColumn21,
        (object) ultraGridColumn22,
        (object) ultraGridColumn23,
        (object) ultraGridColumn24
      });
      ultraGridColumn21.Header.VisiblePosition = 0;
      ultraGridColumn22.Header.VisiblePosition = 1;
      ultraGridColumn23.Header.VisiblePosition = 2;
      ultraGridColumn24.Header.VisiblePosition = 3;
      ultraGridBand4.Columns.AddRange(new object[1]
      {
        (object) ultraGridColumn25
      });
      ultraGridColumn25.Header.VisiblePosition = 0;
      ultraGridBand5.Columns.AddRange(new object[8]
      {
        (object) ultraGridColumn26,
        (object) ultraGridColumn27,
        (object) ultraGridColumn28,
        (object) ultraGridColumn29,
        (object) ultraGridColumn30,
        (object) ultraGridColumn31,
        (object) ultraGridColumn32,
        (object) ultraGridColumn33
      });
      ultraGridColumn26.Header.VisiblePosition = 0;
      ultraGridColumn27.Header.VisiblePosition = 1;
      ultraGridColumn28.Header.VisiblePosition = 2;
      ultraGridColumn29.Header.VisiblePosition = 3;
      ultraGridColumn30.Header.VisiblePosition = 4;
      ultraGridColumn31.Header.VisiblePosition = 5;
      ultraGridColumn32.Header.VisiblePosition = 6;
      ultraGridColumn33.Header.VisiblePosition = 7;
      ultraGridBand6.Columns.AddRange(new object[5]
      {
        (object) ultraGridColumn34,
        (object) ultraGridColumn35,
        (object) ultraGridColumn36,
        (object) ultraGridColumn37,
        (object) ultraGridColumn38
      });
      ultraGridColumn34.Header.VisiblePosition = 0;
      ultraGridColumn35.Header.VisiblePosition = 1;
      ultraGridColumn36.Header.VisiblePosition = 2;
      ultraGridColumn37.Header.VisiblePosition = 3;
      ultraGridColumn38.Header.VisiblePosition = 4;
      ultraGridBand7.Columns.AddRange(new object[4]
      {
        (object) ultraGridColumn39,
        (object) ultraGridColumn40,
        (object) ultraGridColumn41,
        (object) ultraGridColumn42
      });
      ultraGridColumn39.Header.VisiblePosition = 0;
      ultraGridColumn40.Header.VisiblePosition = 1;
      ultraGridColumn41.Header.VisiblePosition = 2;
      ultraGridColumn42.Header.VisiblePosition = 3;
      ultraGridBand8.Columns.AddRange(new object[4]
      {
        (object) ultraGridColumn43,
        (object) ultraGridColumn44,
        (object) ultraGridColumn45,
        (object) ultraGridColumn46
      });
      ultraGridColumn43.Header.VisiblePosition = 0;
      ultraGridColumn44.Header.VisiblePosition = 1;
      ultraGridColumn45.Header.VisiblePosition = 2;
      ultraGridColumn46.Header.VisiblePosition = 3;
      ultraGridBand9.Columns.AddRange(new object[8]
      {
        (object) ultraGridColumn47,
        (object) ultraGridColumn48,
        (object) ultraGridColumn49,
        (object) ultraGridColumn50,
        (object) ultraGridColumn51,
        (object) ultraGridColumn52,
        (object) ultraGridColumn53,
        (object) ultraGridColumn54
      });
      ultraGridColumn47.Header.VisiblePosition = 0;
      ultraGridColumn48.Header.VisiblePosition = 1;
      ultraGridColumn49.Header.VisiblePosition = 2;
      ultraGridColumn50.Header.VisiblePosition = 3;
      ultraGridColumn51.Header.Caption = "Kosten in Cent";
      ultraGridColumn51.Header.VisiblePosition = 4;
      ultraGridColumn52.Header.Caption = "Multiplikator";
      ultraGridColumn52.Header.VisiblePosition = 5;
      ultraGridColumn53.Header.Caption = "Art der Untersuchung";
      ultraGridColumn53.Header.VisiblePosition = 6;
      ultraGridColumn54.Header.Caption = "Freier Begründungstext";
      ultraGridColumn54.Header.VisiblePosition = 7;
      this._grdFindings.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
      this._grdFindings.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
      this._grdFindings.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
      this._grdFindings.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
      this._grdFindings.DisplayLayout.BandsSerializer.Add(ultraGridBand5);
      this._grdFindings.DisplayLayout.BandsSerializer.Add(ultraGridBand6);
      this._grdFindings.DisplayLayout.BandsSerializer.Add(ultraGridBand7);
      this._grdFindings.DisplayLayout.BandsSerializer.Add(ultraGridBand8);
      this._grdFindings.DisplayLayout.BandsSerializer.Add(ultraGridBand9);
      this._grdFindings.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
      this._grdFindings.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
      appearance2.BackColor = SystemColors.ActiveBorder;
      appearance2.BackColor2 = SystemColors.ControlDark;
      appearance2.BackGradientStyle = GradientStyle.Horizontal;
      appearance2.BorderColor = SystemColors.Window;
      this._grdFindings.DisplayLayout.GroupByBox.Appearance = appearance2;
      appearance3.ForeColor = SystemColors.GrayText;
      this._grdFindings.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
      this._grdFindings.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
      this._grdFindings.DisplayLayout.GroupByBox.Hidden = true;
      appearance4.BackColor = SystemColors.ControlLightLight;
      appearance4.BackColor2 = SystemColors.Control;
      appearance4.BackGradientStyle = GradientStyle.Vertical;
      appearance4.ForeColor = SystemColors.GrayText;
      this._grdFindings.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
      this._grdFindings.DisplayLayout.MaxColScrollRegions = 1;
      this._grdFindings.DisplayLayout.MaxRowScrollRegions = 1;
      appearance5.BackColor = SystemColors.Window;
      appearance5.ForeColor = SystemColors.ControlText;
      this._grdFindings.DisplayLayout.Override.ActiveCellAppearance = appearance5;
      appearance6.BackColor = Color.LightGray;
      appearance6.ForeColor = SystemColors.ControlText;
      this._grdFindings.DisplayLayout.Override.ActiveRowAppearance = appearance6;
      this._grdFindings.DisplayLayout.Override.AllowColMoving = AllowColMoving.NotAllowed;
      this._grdFindings.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
      this._grdFindings.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
      appearance7.BackColor = SystemColors.Window;
      this._grdFindings.DisplayLayout.Override.CardAreaAppearance = appearance7;
      appearance8.BorderColor = Color.Silver;
      appearance8.TextTrimming = TextTrimming.EllipsisCharacter;
      this._grdFindings.DisplayLayout.Override.CellAppearance = appearance8;
      this._grdFindings.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
      this._grdFindings.DisplayLayout.Override.CellPadding = 0;
      appearance9.BackColor = SystemColors.Control;
      appearance9.BackColor2 = SystemColors.ControlDark;
      appearance9.BackGradientAlignment = GradientAlignment.Element;
      appearance9.BackGradientStyle = GradientStyle.Vertical;
      appearance9.BorderColor = SystemColors.Window;
      this._grdFindings.DisplayLayout.Override.GroupByRowAppearance = appearance9;
      appearance10.TextHAlignAsString = "Left";
      this._grdFindings.DisplayLayout.Override.HeaderAppearance = appearance10;
      this._grdFindings.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
      this._grdFindings.DisplayLayout.Override.HeaderStyle = HeaderStyle.XPThemed;
      appearance11.BackColor = SystemColors.Window;
      appearance11.BorderColor = Color.Silver;
      this._grdFindings.DisplayLayout.Override.RowAppearance = appearance11;
      this._grdFindings.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
      appearance12.BackColor = SystemColors.ControlLight;
      this._grdFindings.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
      this._grdFindings.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
      this._grdFindings.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
      this._grdFindings.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
      this._grdFindings.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this._grdFindings.Location = new Point(3, 3);
      this._grdFindings.Name = "_grdFindings";
      this._grdFindings.Size = new Size(831, 189);
      this._grdFindings.TabIndex = 0;
      this._grdFindings.Text = "ultraGrid1";
      this._grdFindings.MouseUp += new MouseEventHandler(this._grdFindings_MouseUp);
      this._grdFindings.AfterRowExpanded += new RowEventHandler(this._grdFindings_AfterRowExpanded);
      this._grdFindings.InitializeLayout += new InitializeLayoutEventHandler(this._grdFindings_InitializeLayout);
      this._grdFindings.AfterRowCollapsed += new RowEventHandler(this._grdFindings_AfterRowCollapsed);
      this._grdFindings.CellListSelect += new CellEventHandler(this._grdFindings_CellListSelect);
      this._grdFindings.InitializeRow += new InitializeRowEventHandler(this._grdFindings_InitializeRow);
      this._grdFindings.CellChange += new CellEventHandler(this._grdFindings_CellChange);
      // _ctxGrid      
      this._ctxGrid.Items.AddRange(new ToolStripItem[2]
      {
        (ToolStripItem) this._discardMapItem,
        (ToolStripItem) this._manualMapItem
      });
      this._ctxGrid.Name = "_ctxGrid";
      this._ctxGrid.ShowImageMargin = false;
      this._ctxGrid.Size = new Size(148, 48);
      // _discardMapItem
      this._discardMapItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
      this._discardMapItem.Name = "_discardMapItem";

      this._discardMapItem.ShortcutKeys = Keys.Z | Keys.Control;
      this._discardMapItem.ShowShortcutKeys = false;
      this._discardMapItem.Size = new Size(147, 22);
      this._discardMapItem.Text = "Zuordnung verwerfen";
      this._discardMapItem.Click += new EventHandler(this._discardMapItem_Click);
      // _manualMapItem
      this._manualMapItem.Name = "_manualMapItem";

      this._manualMapItem.ShortcutKeys = Keys.M | Keys.Control;
      this._manualMapItem.ShowShortcutKeys = false;
      this._manualMapItem.Size = new Size(147, 22);
      this._manualMapItem.Text = "Manuell zuordnen";
      this._manualMapItem.Click += new EventHandler(this._manualMapItem_Click);
      // FindingGridUC
      this.AutoScaleDimensions = new SizeF(6f, 13f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add((Control) this._grdFindings);
      this.Name = "FindingGridUC";
      this.Size = new Size(837, 200);
      this._grdFindings.EndInit();
      this._ctxGrid.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    /// <summary>
    /// Host a grid is shown in. Undefined means the direct parent is none of the three known hosts,
    /// and nothing gets bound.
    /// </summary>
    internal enum DisplayContext
    {
      Undefined,
      /// <summary>
      /// Hosted by LDTImportFindingUC; patient links here need a laboratory on the finding.
      /// </summary>
      LdtImport,
      ToDoList,
      /// <summary>
      /// Hosted by ImportProtocolUC; it has no context menu and no links for mapping or cost
      /// center.
      /// </summary>
      ImportProtocol,
    }
  }
}
