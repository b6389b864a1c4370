/*
 * Searches the catalogue entries that the HausarztPlus service returns as Blankoziffer objects for
 * the selected cost center, care provider and contract, shows them in a sortable list, and lets
 * custom entries be created, edited and removed through ribbon commands. The constructor links the
 * commands, then fills the care provider combo and after it the contract combo, which depends on
 * the chosen provider. A search stores its arguments in _CurrentSearch, builds a request from both
 * combos and fills the list. Edit and remove go through WeldelorBlankoZiffernManager and then
 * rerun the stored search. A cost center change or a provider change rebuilds the combos and
 * clears the list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Leistungsvergabe.Model;
using Dorrezo.Evlerio.Module.Leistungsvergabe.Model.Comparer;
using Dorrezo.Evlerio.Module.Leistungsvergabe.View.Dialogs;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.CatalogueManagement
{
  internal partial class WeldelorView : CustomZifferControl
  {
    #region Private Members

    /// <summary>
    /// True while InitCareProviders fills the provider combo; InitContracts returns at once while
    /// it is set, so the SelectedIndexChanged events raised during filling do not rebuild the
    /// contracts.
    /// </summary>
    private bool _SetByPrg;
    private CostCenterBase _CostCenter;
    private ApplicationCommand _NewEntryCommand;
    private ApplicationCommand _EditEntryCommand;
    private ApplicationCommand _RemoveEntryCommand;
    private ApplicationCommand _CancelCommand;

    /// <summary>
    /// Arguments of the last search; null until the first search runs. FillTable reads its
    /// IncludeCustomZiffern flag, and edit and remove pass it back to OnSearchButtonClicked to
    /// reload the same result.
    /// </summary>
    private SearchtermChangedEventArgs _CurrentSearch;

    /// <summary>
    /// CustomZifferColor
    /// </summary>
    private Color _CustomZifferColor = Color.LightPink;

    /// <summary>
    /// Sorter assigned when the Ziffer column (index 1) is clicked.
    /// </summary>
    private IComparer _CypherComparer = new CypherComparer();

    /// <summary>
    /// Field used to store the ValueComparer for listview sorting
    /// </summary>
    private IComparer _ValueComparer = new ValueComparer();

    /// <summary>
    /// Reference to the UIService
    /// </summary>
    IUIService _UIService = ServiceManager.GetService<IUIService>();

    /// <summary>
    /// Reference to the UserManagementService
    /// </summary>
    IUserManagementService _UMService = ServiceManager.GetService<IUserManagementService>();

    /// <summary>
    /// Reference to the HausarztPlusService
    /// </summary>
    private IHausarztPlusService _HAService = ServiceManager.GetService<IHausarztPlusService>();

    #endregion

    #region Properties

    /// <summary>
    /// Command to edit an entry
    /// </summary>
    internal ApplicationCommand EditEntryCommand
    {
      get { return _EditEntryCommand; }
      set { _EditEntryCommand = value; }
    }

    /// <summary>
    /// Command to create a new entry
    /// </summary>
    internal ApplicationCommand NewEntryCommand
    {
      get { return _NewEntryCommand; }
      set { _NewEntryCommand = value; }
    }

    /// <summary>
    /// Command to remove an entry
    /// </summary>
    internal ApplicationCommand RemoveEntryCommand
    {
      get { return _RemoveEntryCommand; }
      set { _RemoveEntryCommand = value; }
    }

    #endregion

    #region Constructor

    /// <summary>
    /// Constructor
    /// </summary>
    internal WeldelorView()
    {
      // initialize the components
      InitializeComponent();

      // init UI Commands(RibbonItems)
      InitUICommands();

      // Detached again in Dispose, so the service stops calling into a disposed view.
      _UMService.CostCenterSelectionChanged += WeldelorView_CostCenterSelectionChanged;

      // get selected cost center
      _CostCenter = _UMService.GetSelectedCostCenter();

      // init doctors and contracts
      InitCareProviders();
      // Runs after InitCareProviders has cleared _SetByPrg, so the contracts are built for the
      // provider it selected first.
      InitContracts();
    }

    /// <summary>
    /// Also called from OnShowUI, so the commands are fetched again each time the view is shown and
    /// their handlers stay bound to this instance.
    /// </summary>
    private void InitUICommands()
    {
      _NewEntryCommand = _UIService.GetCommand("ribbon.CatalogueManagement.new", CreateNewZiffer);
      _EditEntryCommand = _UIService.GetCommand("ribbon.CatalogueManagement.edit", EditCatalogueZiffer);
      _RemoveEntryCommand = _UIService.GetCommand("ribbon.CatalogueManagement.remove", RemoveCatalogueZiffer);

      SetCommandEnableStates();
    }

    /// <summary>
    /// Edit is enabled for any selection. Remove is enabled only when the selected entry has a
    /// BlankoZifferId above 0, that is, a row FillTable marks as custom. The cast assumes every
    /// row's Tag is a Blankoziffer, which FillTable guarantees.
    /// </summary>
    private void SetCommandEnableStates()
    {
      if (_ResultListView.SelectedItems.Count > 0)
      {
        _EditEntryCommand.Enabled = true;

        if (((Blankoziffer)_ResultListView.SelectedItems[0].Tag).BlankoZifferId > 0)
        {
          _RemoveEntryCommand.Enabled = true;
        }
        else
        {
          _RemoveEntryCommand.Enabled = false;
        }
      }
      else
      {
        _EditEntryCommand.Enabled = false;
        _RemoveEntryCommand.Enabled = false;
      }
    }

    /// <summary>
    /// Acts only when the selected entry has BlankoZifferId 0, meaning it has no custom record yet;
    /// it then opens the same edit dialog. With no selection, or with a custom row selected,
    /// nothing happens.
    /// </summary>
    private void CreateNewZiffer()
    {
      if (_ResultListView.SelectedItems.Count > 0)
      {
        Blankoziffer cypher = _ResultListView.SelectedItems[0].Tag as Blankoziffer;
        if (cypher != null && cypher.BlankoZifferId == 0)
        {
          this.EditCatalogueZiffer(cypher);
        }
      }
    }

    private void EditCatalogueZiffer()
    {
      // Callers check that a row is selected before calling, because SelectedItems[0] has no guard
      // here.
      EditCatalogueZiffer(_ResultListView.SelectedItems[0].Tag as Blankoziffer);
    }

    private void EditCatalogueZiffer(Blankoziffer cypher)
    {
      // An entry without a contract name takes the one from the contract combo. That can still be
      // empty when the "no selection" placeholder is chosen.
      if (string.IsNullOrEmpty(cypher.IdentifyingName))
      {
        cypher.IdentifyingName = getSelectedIdentifyingName();
      }
      WeldelorCustomizedZifferDialog editDialog = new WeldelorCustomizedZifferDialog();
      WeldelorBlankoZiffernManager editManager = new WeldelorBlankoZiffernManager(cypher, _CostCenter.ID, this.getSelectedCareProviderId(), this.getSelectedIdentifyingName());
      // Only an OK result reloads the list, so a cancelled dialog leaves the rows as they are.
      if (editDialog.ShowDialog(this, editManager) == DialogResult.OK)
      {
        // Reload data
        OnSearchButtonClicked(this, _CurrentSearch);
      }
    }

    private void RemoveCatalogueZiffer()
    {
      Blankoziffer cypher = _ResultListView.SelectedItems[0].Tag as Blankoziffer;
      // Only entries that are Blankoziffer and already stored (id above 0) can be removed; every
      // other row shows the error below.
      if (cypher.IsBlankoZiffer && cypher.BlankoZifferId > 0)
      {
        // Ask to remove
        if (MessageDialog.YesNo(this, SR.CatalogueManagementRemoveRequest) == DialogResult.Yes)
        {
          WeldelorBlankoZiffernManager manager = new WeldelorBlankoZiffernManager(cypher, _CostCenter.ID, this.getSelectedCareProviderId(), this.getSelectedIdentifyingName());
          // The manager reports the outcome as a code: 0 failed, 1 removed, 2 not found, 3 already
          // in use. Any other value is ignored without a message.
          switch (manager.RemoveCustomizedCypher())
          {
            case 0:
              MessageDialog.ShowError(String.Format(Dorrezo.Evlerio.Module.Leistungsvergabe.SR.WeldelorView_DeleteCypherError, manager.Cypher.Ziffer));
              break;
            case 1:
              // When the removed row was the last one, the list is cleared rather than searched
              // again. With three rows, Items.Count is 3, so the stored search runs again.
              if (_ResultListView.Items.Count > 1)
              {
                OnSearchButtonClicked(this, _CurrentSearch);
              }
              else
              {
                _ResultListView.Items.Clear();
              }
              break;
            case 2:
              MessageDialog.ShowInformation(String.Format(Dorrezo.Evlerio.Module.Leistungsvergabe.SR.WeldelorView_CypherNotExists, manager.Cypher.Ziffer));
              break;
            case 3:
              MessageDialog.ShowWarning(String.Format(Dorrezo.Evlerio.Module.Leistungsvergabe.SR.WeldelorView_CypherAlreadyUsed, manager.Cypher.Ziffer));
              break;
          }
        }
      }
      else
      {
        MessageDialog.ShowError(Dorrezo.Evlerio.Module.Leistungsvergabe.SR.WeldelorView_UnableToRemoveZiffer);
      }
    }

    /// <summary>
    /// Füllt die Table mit den Ziffern
    /// </summary>
    /// <param name="cypherList">Liste mit Ziffern</param>
    private void FillTable(List<Blankoziffer> cypherList)
    {
      // BeginUpdate and EndUpdate keep the list from repainting for each added row.
      _ResultListView.BeginUpdate();
      ClearResults();
      foreach (Blankoziffer cypher in cypherList)
      {
        // Custom entries (id above 0) are skipped unless the search asked for them; catalogue
        // entries are always shown.
        if (_CurrentSearch.IncludeCustomZiffern || cypher.BlankoZifferId <= 0)
        {
          string isCustom = (cypher.BlankoZifferId > 0) ? SR.ValueYes : SR.ValueEmpty;
          // Cell order matches the column headers: custom flag, Ziffer, description text, amount.
          ListViewItem item = new ListViewItem(new String[] { isCustom, cypher.Ziffer, cypher.Description, cypher.Amount.ToString() });
          item.Tag = cypher;

          if (cypher.BlankoZifferId > 0)
          {
            foreach (ListViewItem.ListViewSubItem listViewSubItem in item.SubItems)
            {
              listViewSubItem.BackColor = this._CustomZifferColor;
            }
          }
          _ResultListView.Items.Add(item);
        }
      }

      // Index 2 is the description column, widened to its longest text.
      _ResultListView.AutoResizeColumn(2, ColumnHeaderAutoResizeStyle.ColumnContent);
      _ResultListView.EndUpdate();
    }

    /// <summary>
    /// ClearResults
    /// </summary>
    private void ClearResults()
    {
      _ResultListView.Items.Clear();
    }

    /// <summary>
    /// getSelectedIdentifyingName
    /// </summary>
    private string getSelectedIdentifyingName()
    {
      string result = string.Empty;
      // When there is more than one contract, index 0 holds the placeholder with a null Tag, so
      // only indexes above 0 count. With exactly one contract no placeholder exists and index 0 is
      // the contract. Example: three contracts give four items, so index 0 returns an empty string
      // and index 2 returns the second contract's name.
      if ((cbContracts.Items.Count > 1 && cbContracts.SelectedIndex > 0)
          || (cbContracts.Items.Count == 1 && cbContracts.SelectedIndex == 0))
      {
        result = ((IntegratedCareContract)cbContracts.SelectedValue).IdentifyingName;
      }
      return result;
    }

    /// <summary>
    /// getSelectedCareProviderId
    /// </summary>
    private long getSelectedCareProviderId()
    {
      long result = 0;
      // Returns 0 when nothing is selected; otherwise it returns the Key of the KeyValuePair, as
      // set by ValueMember.
      if (cbCareProviders.SelectedIndex >= 0)
      {
        result = (long)cbCareProviders.SelectedValue;
      }
      return result;
    }

    /// <summary>
    /// Init Doctors
    /// </summary>
    public void InitCareProviders()
    {
      // With no logged-in user the provider combo stays as it was.
      if (World.Instance.CurrentUser == null)
      {
        return;
      }
      List<KeyValuePair<long, string>> dataSource = new List<KeyValuePair<long, string>>();
      _SetByPrg = true;

      // Reads the cost center from the service again instead of using _CostCenter.
      foreach (CareProvider cp in _UMService.GetSelectedCostCenter().CareProviders)
      {
        dataSource.Add(new KeyValuePair<long, string>(cp.ID, cp.ToString()));
      }

      cbCareProviders.DataSource = dataSource;
      cbCareProviders.DisplayMember = "Value";
      cbCareProviders.ValueMember = "Key";
      // The combo can be used only when there is a real choice; with a single provider it stays on
      // that provider and is disabled.
      cbCareProviders.Enabled = dataSource.Count > 1;

      if (dataSource.Count > 0)
      {
        cbCareProviders.SelectedIndex = 0;
      }
      cbCareProviders.Enabled = dataSource.Count > 1;
      _SetByPrg = false;
    }

    /// <summary>
    /// InitContracts
    /// </summary>
    private void InitContracts()
    {
      if (!_SetByPrg)
      {
        // Participations are read for today and filtered to the selected provider. Each contract
        // name is kept at most once, and only when the contract resolves for today.
        List<CareProviderParticipation> careProviderParticipations = CareProvider
            .getCareProviderParticipationsStatic(_UMService.GetSelectedCostCenter().ID, DateTime.Today);

        List<string> uniqueContractNames = new List<string>();
        List<ComboBoxItem> integratedContracts = new List<ComboBoxItem>();
        long selectedCareProviderId = this.getSelectedCareProviderId();
        foreach (CareProviderParticipation cpp in careProviderParticipations)
        {
          if (!uniqueContractNames.Contains(cpp.IdentifyingContractName))
          {
            if (cpp.CareProviderId.Equals(selectedCareProviderId))
            {
              IntegratedCareContract contract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(
                _UMService.GetSelectedCostCenter(), 
                cpp.IdentifyingContractName, 
                DateTime.Today);
              if (contract != null)
              {
                integratedContracts.Add(new ComboBoxItem(contract.Name, contract));
                uniqueContractNames.Add(cpp.IdentifyingContractName);
              }
            }
          }
        }

        // Sorted by display name before the placeholder goes in, so the placeholder stays first.
        integratedContracts.Sort((cbt1, cbt2) => { return cbt1.Text.CompareTo(cbt2.Text); });

        if (integratedContracts.Count > 1)
        {
          integratedContracts.Insert(0, new ComboBoxItem(SR.WeldelorView_NoSelection, null));
        }

        cbContracts.DataSource = integratedContracts;
        cbContracts.DisplayMember = "Text";
        cbContracts.ValueMember = "Tag";
        cbContracts.SelectedIndex = -1;

        // Selects the first item: the placeholder when there are several contracts, the only
        // contract when there is one. With no contracts nothing is selected and
        // getSelectedIdentifyingName returns an empty string.
        if (cbContracts.Items.Count > 0)
        {
          cbContracts.SelectedIndex = 0;
        }
        // With 2 contracts the list holds 3 items and the combo is enabled; with 1 contract the
        // list holds 1 item and the combo is disabled.
        cbContracts.Enabled = integratedContracts.Count > 1;
      }
    }

    protected override void Dispose(bool disposing)
    {
      base.Dispose(disposing);
      _UMService.CostCenterSelectionChanged -= this.WeldelorView_CostCenterSelectionChanged;
    }

    /// <summary>
    /// Builds a request for the current cost center, provider and contract, using the search term
    /// as a partial Ziffer match, then fills the list from the service result.
    /// </summary>
    protected override void OnSearchButtonClicked(object sender, SearchtermChangedEventArgs e)
    {
      base.OnSearchButtonClicked(sender, e);
      this.Cursor = Cursors.WaitCursor;

      // The search button is disabled during the synchronous service call and enabled again
      // afterwards. The cursor is reset in a finally block, so an exception does not leave the
      // button and the cursor in their busy state.
      if (sender is Button)
      {
        Button bt = sender as Button;
        if (bt != null)
        {
          bt.Enabled = false;
        }
      }

      // Stored before the call so that FillTable and later reloads see these arguments.
      this._CurrentSearch = e;

      List<Blankoziffer> cypherList = new List<Blankoziffer>();
      try
      {
      if (this._HAService != null)
      {
        BlankoZifferRequest request = new BlankoZifferRequest(this._CostCenter.ID);
        request.CareProviderId = this.getSelectedCareProviderId();
        request.IdentifyingName = this.getSelectedIdentifyingName();
        request.Date = DateTime.Now;
        request.LeistungsZiffer = this._CurrentSearch.Searchterm;
        request.ExactSearch = false;
        request.OnlyCreatedBlankCyphers = false;

        cypherList = this._HAService.GetBlankoZiffernAsLeistungZiffer(request);

        if (cypherList.Count > 0)
        {
          FillTable(cypherList);
          // FillTable can skip every entry when all of them are custom and custom entries were not
          // requested, so the list can be empty even though the service returned entries.
          if (_ResultListView.Items.Count == 0)
          {
            MessageDialog.Show(this, SR.SearchNoMatchFound);
          }
        }
        else
        {
          ClearResults();
          MessageDialog.Show(this, SR.SearchNoMatchFound);
        }
      }
      }
      finally
      {
      if (sender is Button)
      {
        Button bt = sender as Button;
        if (bt != null)
        {
          bt.Enabled = true;
        }
      }
      this.Cursor = Cursors.Default;
      }

      SetCommandEnableStates();
      // Reports the rows actually shown, which can be fewer than the service returned; when the
      // service returned nothing, 0 is reported.
      SetResultsLabel(cypherList.Count > 0 ? _ResultListView.Items.Count : 0);
    }

    protected override void OnShowUI(System.EventArgs e)
    {
      base.OnShowUI(e);
      // The ribbon buttons are linked to this view's commands only while it is visible; OnHideUI
      // unlinks them.
      InitUICommands();

      _UIService.GetButton("ribbon.edit.new").LinkedCommand = _NewEntryCommand;
      _UIService.GetButton("ribbon.centralprint.showdocument").LinkedCommand = _EditEntryCommand;
      _UIService.GetButton("ribbon.centralprint.removedocument").LinkedCommand = _RemoveEntryCommand;

      // Bound again on every show; OnHideUI disables it, and relies on a show having run first.
      _CancelCommand = _UIService.BindCommand("ribbon.cancel", "Patient.RootData.Cancel", CancelCatalogueManagement);
      _CancelCommand.Enabled = true;
    }

    protected override void OnHideUI(System.EventArgs e)
    {
      base.OnHideUI(e);

      // Each shared ribbon button is disabled and unlinked, so it no longer acts on this view
      // while another view is visible.
      _UIService.GetButton("ribbon.edit.new").Enabled = false;
      _UIService.GetButton("ribbon.edit.new").LinkedCommand = null;
      _UIService.GetButton("ribbon.centralprint.showdocument").Enabled = false;
      _UIService.GetButton("ribbon.centralprint.showdocument").LinkedCommand = null;
      _UIService.GetButton("ribbon.centralprint.removedocument").Enabled = false;
      _UIService.GetButton("ribbon.centralprint.removedocument").LinkedCommand = null;

      _CancelCommand.Enabled = false;
    }

    private void CancelCatalogueManagement(object sender, CommandEventArgs e)
    {
      // Closing the document's child window ends catalogue management; marking the event handled
      // stops further handling of the command.
      this.Document.ChildWindow.Close();
      e.Handled = true;
    }

    internal void CreateNewZiffer(object sender, CommandEventArgs e)
    {
      this.CreateNewZiffer();
    }

    internal void RemoveCatalogueZiffer(object sender, CommandEventArgs e)
    {
      // The ribbon can fire with no row selected; the private overload needs a selection.
      if (_ResultListView.SelectedItems.Count > 0)
      {
        this.RemoveCatalogueZiffer();
      }
    }

    internal void EditCatalogueZiffer(object sender, CommandEventArgs e)
    {
      if (_ResultListView.SelectedItems.Count > 0)
      {
        this.EditCatalogueZiffer();
      }
    }

    /// <summary>
    /// A new cost center invalidates the providers, contracts and results. Afterwards only "new"
    /// stays enabled, because the cleared list has no selection.
    /// </summary>
    private void WeldelorView_CostCenterSelectionChanged(object sender, System.EventArgs e)
    {
      // get selected cost center
      _CostCenter = _UMService.GetSelectedCostCenter();

      InitCareProviders();
      InitContracts();
      EnableRibbonControls(true, false);
      ClearResults();
    }

    private void cbCareProviders_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      // A new provider can have different contracts, and the shown rows belong to the old
      // combination, so both are reset.
      InitContracts();
      ClearResults();
    }

    private void ResultListViewSelectedIndexChanged(object sender, System.EventArgs e)
    {
      this.SetCommandEnableStates();
    }

    private void ResultListViewMouseDoubleClick(object sender, MouseEventArgs e)
    {
      // Double-clicking with the left button edits the row, the same as the edit command.
      if (e.Button == MouseButtons.Left && _ResultListView.SelectedItems.Count > 0)
      {
        this.EditCatalogueZiffer();
      }
    }

    private void ResultListViewColumnClick(object sender, ColumnClickEventArgs e)
    {
      // Toggle the sort order
      if (_ResultListView.Sorting == SortOrder.Ascending)
      {
        _ResultListView.Sorting = SortOrder.Descending;
      }
      else
      {
        _ResultListView.Sorting = SortOrder.Ascending;
      }

      // Spaltenabhängigen Comparer auswählen
      switch (e.Column)
      {
        // Only Ziffer (1) and Wert (3) get their own comparer. Clicking another column keeps
        // whichever comparer was last assigned and only reverses the order.
        case 1:
          _ResultListView.ListViewItemSorter = _CypherComparer;
          break;
        case 3:
          _ResultListView.ListViewItemSorter = _ValueComparer;
          break;
      }
    }

    private void ResultListViewCustomDrawSubItem(object sender, ListViewItem item, int subItem, CustomDrawState state, ref CustomDrawParams p, ref bool defaultDraw)
    {
      // Colours custom rows while drawing as well, in addition to the sub-item BackColor set in
      // FillTable. It assumes every row's Tag is a Blankoziffer.
      if ((item.Tag as Blankoziffer).BlankoZifferId > 0)
      {
        // Set Cell background color for the custom Ziffer
        p.BackColor = this._CustomZifferColor;
      }
    }

    #endregion

    #region EnableRibbonControls
    /// <summary>
    /// EnableRibbonControls
    /// </summary>
    private void EnableRibbonControls(bool enableNewButton, bool enableOtherButtons)
    {
      // Sets the enabled state directly, without looking at the current selection the way
      // SetCommandEnableStates does.
      _NewEntryCommand.Enabled = enableNewButton;
      _EditEntryCommand.Enabled = enableOtherButtons;
      _RemoveEntryCommand.Enabled = enableOtherButtons;
    }
    #endregion
  }
}
