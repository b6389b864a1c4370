/*
 * Shows the S3C contracts offered to the selected cost center and lets a user request, activate,
 * edit and cancel a care provider's participation in them. Picking a care provider loads that
 * provider's HA participations into _Participations, _ParticipationDict and
 * _ParticipationHistoryDict and then rebuilds the contract grid. Activating a contract row fills
 * the details panel, the documents grid and the participation history grid, and sets the three
 * ribbon commands from the history dictionary. The ribbon commands wired in OnShowUI write through
 * the HausarztPlus service, refresh the World participation cache and reload everything. The
 * history dictionary must therefore be loaded before any contract row is read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Beo.Forms;
using static Dorrezo.Evlerio.Client.AppRuntime;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Tools;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.S3C;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Dorrezo.Evlerio.Beo.Common;

namespace Dorrezo.Evlerio.Module.HausarztPlus.ContractManagementS3C;

public class S3CIntegratedCareView : SubView
{
    /// <summary>
    /// Cancellation reasons are loaded from World constants the first time CancelParticipation
    /// needs them and are reused for the life of the view.
    /// </summary>
    private List<CauseOfCancellation> _Reasons;

    /// <summary>
    /// The three services are resolved once when the field is initialized, before the constructor
    /// body runs and hooks their events.
    /// </summary>
    private IUserManagementService _UmService = ServiceManager.GetService<IUserManagementService>();
    private IHausarztPlusService _HpService = ServiceManager.GetService<IHausarztPlusService>();
    private IUIService _UIService = ServiceManager.GetService<IUIService>();

    /// <summary>
    /// Holds only the participations of type HA that are valid today for the current care provider.
    /// ReloadParticipations replaces the whole list.
    /// </summary>
    private List<CareProviderParticipation> _Participations = new List<CareProviderParticipation>();

    /// <summary>
    /// Maps a contract name to the first of today's HA participations that carries that name. Later
    /// duplicates with the same name are dropped.
    /// </summary>
    private Dictionary<string, CareProviderParticipation> _ParticipationDict = new Dictionary<string, CareProviderParticipation>();

    /// <summary>
    /// Holds the complete HA participation history of the current care provider, grouped by
    /// contract name, with each list in the order the service returned it. FillGrid, the history
    /// grid, the button sync and every Get...Participation lookup read it.
    /// GetCareProviderParticipationByID treats that order as chronological.
    /// </summary>
    private Dictionary<string, List<CareProviderParticipation>> _ParticipationHistoryDict = new Dictionary<string, List<CareProviderParticipation>>();

    /// <summary>
    /// Running sort keys handed out by the history grid's InitializeRow. Past rows take 100, 101
    /// and so on, and future rows take 200, 201 and so on. Present rows get 0 and requested rows
    /// get 1, so an ascending sort lists present, requested, past and then future entries. The
    /// counters only ever increase.
    /// </summary>
    private int _HistoricParticipationSort = 100;
    private int _FutureParticipationSort = 200;

    /// <summary>
    /// Set whenever a history row is activated. The history grid's double-click handler reads it to
    /// choose the participation to edit.
    /// </summary>
    private CareProviderParticipation _CurrentParticipation;

    /// <summary>
    /// Kept in step with the care provider combo by ReloadAvailableContracts, and null while
    /// nothing is selected. Request, activation and form creation dereference it.
    /// </summary>
    private CareProvider _CurrentCareProvider;

    private IFormFactoryService _FormFactory = ServiceManager.GetService<IFormFactoryService>();

    private ISdkvService _SdkvService = ServiceManager.GetService<ISdkvService>();

    /// <summary>
    /// When non-null, CancelParticipation tells the cancellation dialog that a cancellation
    /// document exists. DisplayContractData resets it to null for each contract.
    /// </summary>
    private dokument_typ _DocCancellation;

    /// <summary>
    /// RequestParticipation creates and opens a participation form only while this is non-null.
    /// DisplayContractData resets it to null for each contract.
    /// </summary>
    private dokument_typ _DocParticipation;

    /// <summary>
    /// The cost center whose contracts and care providers are shown. It is read at construction and
    /// again on every cost center selection change.
    /// </summary>
    private CostCenterBase _CurrentCostCenter;

    private System.ComponentModel.IContainer components = null;

    private System.Windows.Forms.Panel panel2;

    private System.Windows.Forms.ComboBox _cbCareProvider;

    private System.Windows.Forms.Label label2;

    private Infragistics.Win.UltraWinGrid.UltraGrid _ugContracts;

    private System.Windows.Forms.GroupBox _gbContracts;

    private Infragistics.Win.UltraWinGrid.UltraGrid _ugCareProviderParticipationHistory;

    private Infragistics.Win.UltraWinTabControl.UltraTabControl _ultraTabControl1;

    private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;

    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl _utpHistory;

    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
    private System.Windows.Forms.SplitContainer splitContainerMainHorizontal;

    private System.Windows.Forms.GroupBox groupBox1;

    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    private Infragistics.Win.UltraWinGrid.UltraGrid _ugCareProviderDocument;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanelTop;
    private System.Windows.Forms.ToolTip toolTip;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private Infragistics.Win.Misc.UltraGroupBox _gpContractDetails;

    private System.Windows.Forms.TextBox tbPatientAgeUntil;

    private System.Windows.Forms.TextBox tbContractDataUntil;

    private System.Windows.Forms.TextBox tbPatientAgeFrom;

    private System.Windows.Forms.TextBox tbContractDataFrom;

    private System.Windows.Forms.TextBox tbContractNumber;

    private System.Windows.Forms.TextBox tbContractContent;

    private System.Windows.Forms.TextBox tbInsurances;

    private Infragistics.Win.Misc.UltraGroupBox _gbContractDocuments;

    private Infragistics.Win.UltraWinGrid.UltraGrid _ugDocuments;

    private System.Windows.Forms.TextBox tbContractPatients;

    private System.Windows.Forms.TextBox tbContractOfferUntil;

    private System.Windows.Forms.TextBox tbContractOfferFrom;

    private System.Windows.Forms.ListBox lbModules;
    private System.Windows.Forms.ComboBox cmbLEG;

    /// <summary>
    /// InitializeComponent has to run first because Initialize and everything after it use the
    /// controls it creates. The events hooked here are unhooked in OnClosing.
    /// </summary>
    public S3CIntegratedCareView()
    {
        this.InitializeComponent();
        this.Initialize();

        // Hook task panel events
        _UmService.CostCenterSelectionChanged += _UmService_CostCenterSelectionChanged;

        // Read before SetCareProviders, which dereferences the cost center's Name and
        // CareProviders.
        _CurrentCostCenter = _UmService.GetSelectedCostCenter();
        SetCareProviders();
        // No contract row is active yet, so getSelectedContract returns an empty string. Unless a
        // contract number is empty, the lookup finds no container and all three participation
        // commands start out disabled.
        SynchronizeRibbonCareProviderParticipationButtons();

        _HpService.CareProviderDocumentCreated += _HpService_CareProviderDocumentCreated;
    }

    /// <summary>
    /// Shows the wait cursor while it detaches the contract grid's data source, so the grid starts
    /// out empty until FillGrid runs.
    /// </summary>
    private void Initialize()
    {
        Cursor.Current = Cursors.WaitCursor;

        this._ugContracts.DataSource = null;

        Cursor.Current = Cursors.Default;
    }

    /// <summary>
    /// Returns a new list on every call, built from World's S3C contracts for the current cost
    /// center and today, or an empty list when there are none. Each caller therefore queries again.
    /// That includes getSelectedContractContainer, which runs once per history row and several
    /// times per command.
    /// </summary>
    private List<S3CDataContainer> PossibleContracts()
    {
        List<S3CDataContainer> l_Available = new List<S3CDataContainer>();

        // The query runs twice: once to test the count and once to copy the result.
        if (World.Instance.S3CContracts.GetContracts(this._CurrentCostCenter, DateTime.Today, false).Count > 0)
        {
            l_Available.AddRange(World.Instance.S3CContracts.GetContracts(this._CurrentCostCenter, DateTime.Today, false));
        }
        return l_Available;
    }

    /// <summary>
    /// Rebuilds the contract grid from a fresh DataSet with one row per distinct contract number.
    /// The participation icon column holds the present-status bitmap when any history entry for
    /// that contract is currently present, and stays DBNull otherwise. Binding the new set and
    /// clearing ActiveRow leaves no contract selected.
    /// </summary>
    private void FillGrid()
    {
        this.SetWaitCursor(true);

        System.Data.DataSet ds = new System.Data.DataSet("List");
        System.Data.DataTable dt = new System.Data.DataTable("Contracts");
        dt.Columns.Add("contractnumber", typeof(string));
        dt.Columns.Add("name", typeof(string));
        dt.Columns.Add("validfrom", typeof(DateTime));
        dt.Columns.Add("validuntil", typeof(DateTime));
        dt.Columns.Add("isparticipating", typeof(Bitmap));

        // Several containers can share a contract number. Only the first one yields a row:
        // containers numbered A, A and B produce two rows.
        List<string> l_Done = new List<string>();

        List<S3CDataContainer> l_Available = PossibleContracts();

        if (l_Available.Count > 0)
        {
            foreach (S3CDataContainer item in l_Available)
            {
                // Jede DatenCDatei nur einmal
                if (!l_Done.Contains(item.ContractNumber))
                {
                    DataRow dr = dt.NewRow();

                    dr["contractnumber"] = item.ContractNumber;
                    dr["name"] = item.ContractName;
                    dr["validfrom"] = item.ContractValidFrom;

                    // A contract whose ContractValidUntil is DateTime.MaxValue has no end, so the
                    // until cell stays DBNull and appears blank.
                    if (item.ContractValidUntil < DateTime.MaxValue)
                    {
                        dr["validuntil"] = item.ContractDataValidUntil;
                    }

                    // Reads the history dictionary, so ReloadParticipationHistory must run before
                    // FillGrid or the icons reflect stale data.
                    if (_ParticipationHistoryDict.ContainsKey(item.ContractNumber))
                    {
                        foreach (CareProviderParticipation cpp in _ParticipationHistoryDict[item.ContractNumber])
                        {
                            if (cpp.ParticipationFrom != null)
                            {
                                if (this._HpService.GetParticipationStatus(cpp.ParticipationFrom.Value,
                                        cpp.ParticipationUntil,
                                        null,
                                        null) == ParticipationStatus.Present)
                                {
                                    dr["isparticipating"] = SR.Status_Present;
                                }
                            }
                        }
                    }
                    // The row is added even when it has no participation icon. The icon only marks
                    // contracts with a present participation.
                    dt.Rows.Add(dr);

                    l_Done.Add(item.ContractNumber);
                }
            }
        }

        ds.Tables.Add(dt);

        this._ugContracts.DataSource = ds;
        this._ugContracts.ActiveRow = null;

        // With no active contract row, the detail text boxes, module list, LEG combo and the three
        // detail grids are emptied so they don't show the previous contract.
        this.ClearContractData();

        this.SetWaitCursor(false);
    }


    /// <summary>
    /// Fills the history grid with one row per participation stored for the contract number. The
    /// participation object sits in a hidden column so that handlers can read it back. The sort and
    /// status bitmap columns are left empty here and filled by the grid's InitializeRow handler.
    /// </summary>
    private void FillCareProviderHistory(string contractNumber)
    {
        this.SetWaitCursor(true);

        System.Data.DataSet ds = new System.Data.DataSet("List");
        System.Data.DataTable dt = new System.Data.DataTable("Documents");
        dt.Columns.Add("participation", typeof(CareProviderParticipation));
        dt.Columns.Add("from", typeof(DateTime));
        dt.Columns.Add("until", typeof(DateTime));
        dt.Columns.Add("group", typeof(string));
        dt.Columns.Add("participationstatusbitmap", typeof(Bitmap));
        dt.Columns.Add("sort", typeof(int));

        // A contract with no history gets an empty table, which still binds and clears the grid.
        if (_ParticipationHistoryDict.ContainsKey(contractNumber))
        {
            foreach (CareProviderParticipation cpp in _ParticipationHistoryDict[contractNumber])
            {
                DataRow dr = dt.NewRow();
                dr["participation"] = cpp;

                if (cpp.ParticipationFrom != null)
                {
                    dr["from"] = cpp.ParticipationFrom.Value;
                }

                if (cpp.ParticipationUntil != null)
                {
                    dr["until"] = cpp.ParticipationUntil.Value;
                }

                // The group description comes from the currently selected contract container,
                // looked up again for each row. Without a selected container the group cell stays
                // empty.
                var l_Contract = this.getSelectedContractContainer();
                if (l_Contract is not null)
                {
                    dr["group"] = l_Contract.GetCareProviderGroup(cpp.Group).Description;
                }

                dt.Rows.Add(dr);
            }
        }

        ds.Tables.Add(dt);

        // Binding a new DataSet makes the grid raise InitializeLayout and then InitializeRow for
        // every row.
        this._ugCareProviderParticipationHistory.DataSource = ds;
        this._ugCareProviderParticipationHistory.ActiveRow = null;

        this.SetWaitCursor(false);
    }


    /// <summary>
    /// Binds one grid row per document, keeping the document object in a hidden column for the
    /// double-click handler. An empty list gives an empty grid, but DisplayContractData only calls
    /// this when documents exist.
    /// </summary>
    private void FillDocuments(List<dokument_typ> docs)
    {
        this.SetWaitCursor(true);

        System.Data.DataSet ds = new System.Data.DataSet("List");
        System.Data.DataTable dt = new System.Data.DataTable("Documents");
        dt.Columns.Add("document", typeof(dokument_typ));
        dt.Columns.Add("name", typeof(string));

        foreach (var doc in docs)
        {
            DataRow dr = dt.NewRow();

            dr["name"] = doc.name.V;
            dr["document"] = doc;

            dt.Rows.Add(dr);
        }

        ds.Tables.Add(dt);

        this._ugDocuments.DataSource = ds;
        this._ugDocuments.ActiveRow = null;

        this.SetWaitCursor(false);
    }

    /// <summary>
    /// Empties every detail control and the three detail grids so that no data from the previous
    /// contract remains visible.
    /// </summary>
    private void ClearContractData()
    {
        this._ugCareProviderDocument.DataSource = null;
        this._ugCareProviderDocument.ActiveRow = null;

        this._ugCareProviderParticipationHistory.DataSource = null;
        this._ugCareProviderParticipationHistory.ActiveRow = null;

        this._ugDocuments.DataSource = null;
        this._ugDocuments.ActiveRow = null;

        // The data source must be detached before Items.Clear, because a data-bound ComboBox
        // throws when its Items collection is modified.
        this.cmbLEG.DataSource = null;
        this.cmbLEG.Items.Clear();

        this.tbContractContent.Text = string.Empty;
        this.tbContractDataFrom.Text = string.Empty;
        this.tbContractDataUntil.Text = string.Empty;
        this.tbContractNumber.Text = string.Empty;
        this.tbContractOfferFrom.Text = string.Empty;
        this.tbContractOfferUntil.Text = string.Empty;
        this.tbContractPatients.Text = string.Empty;
        this.tbInsurances.Text = string.Empty;
        this.tbPatientAgeFrom.Text = string.Empty;
        this.tbPatientAgeUntil.Text = string.Empty;
        this.lbModules.Items.Clear();
    }
    /// <summary>
    /// Returns the contract number of the active contract row, or an empty string when no row is
    /// active or the active row is not in the top band.
    /// </summary>
    internal string getSelectedContract()
    {
        string ret = string.Empty;
        UltraGridRow row = this._ugContracts.ActiveRow;
        // The grid is single-band, so the band check only guards against an unexpected row type.
        if (row != null && row.Band.Index == 0)
        {
            ret = (string)row.Cells["contractnumber"].Value;
        }

        return ret;
    }

    /// <summary>
    /// Looks up the container for the selected contract number in a fresh contract query. When
    /// several containers share that number, Find returns the first in list order regardless of
    /// region. Returns null when nothing is selected or nothing matches.
    /// </summary>
    internal S3CDataContainer getSelectedContractContainer()
    {
        return this.PossibleContracts().Find(p => p.ContractNumber.Equals(this.getSelectedContract()));
    }

    /// <summary>
    /// Returns the participation behind the active history row, or null when no history row is
    /// active.
    /// </summary>
    internal CareProviderParticipation GetSelectedCareProviderParticipation()
    {
        CareProviderParticipation p = null;

        if (this._ugCareProviderParticipationHistory.ActiveRow != null)
        {
            p = (CareProviderParticipation)this._ugCareProviderParticipationHistory.ActiveRow.Cells["participation"]
                .Value;
        }
        return p;
    }

    #region Protected Methods

    /// <summary>
    /// Prepares the ribbon while the view is shown. It shows the S3C group, binds refresh to a
    /// reload, disables the shared save and cancel commands, and rebinds cancel to close this view.
    /// It then attaches the request, activate and deactivate handlers and makes them visible. Their
    /// enabled state is set last by the button sync, after base.OnShowUI has run.
    /// </summary>
    protected override void OnShowUI(EventArgs e)
    {
        this._UIService.GetGroup("ribbon.S3C.Participation",
            "ribbon.administration").Visible = true;

        this._UIService.BindCommand("ribbon.print.refresh", "CPV.Refresh.Refresh", this._btReloadContractData)
            .Enabled = true;

        // The linked commands can be null, so each one is checked before it is disabled.
        ApplicationCommand cmdSave = this._UIService.GetButton("ribbon.save").LinkedCommand;
        if (cmdSave != null) cmdSave.Enabled = false;
        ApplicationCommand cmdCancel = this._UIService.GetButton("ribbon.cancel").LinkedCommand;
        if (cmdCancel != null) cmdCancel.Enabled = false;

        // Rebinding ribbon.cancel routes it to CancelContractDataHandler, which closes this view's
        // child window.
        this._UIService.BindCommand("ribbon.cancel", "Patient.RootData.Cancel", this.CancelContractDataHandler)
            .Enabled = true;

        // Handlers are assigned on every show because OnRegisterHandlers registers none for this
        // view.
        this._UIService["S3C.ApplyCareProviderContractParticipation"].CommandHandler =
            this.ApplyCareProviderContractParticopation_Click;
        ApplicationCommand c = this._UIService["S3C.ActivateCareProviderContractParticipation"];
        c.Visible = true;
        c.CommandHandler =
            this.ActivateCareProviderContractParticopation_Click;

        ApplicationCommand d = this._UIService["S3C.DeactivateCareProviderContractParticipation"];
        d.Visible = true;
        d.CommandHandler =
            this.DeactivateCareProviderContractParticopation_Click;

        this._UIService["S3C.ApplyCareProviderContractParticipation"]
            .Visible = true;

        // Switches the ribbon to the administration tab, where the S3C participation group lives.
        this._UIService.ShowTab("ribbon.administration");


        // base.OnShowUI runs before the button sync, so the sync's Enabled values are the last
        // ones applied.
        base.OnShowUI(e);

        this.SynchronizeRibbonCareProviderParticipationButtons();

        // Fix UI rendering problems.
        this.ResumeLayout();
        this.Visible = false;
        this.Visible = true;
    }

    /// <summary>
    /// Suspends layout while hidden, which the ResumeLayout in OnShowUI balances. It also hides and
    /// disables this view's ribbon commands and group.
    /// </summary>
    protected override void OnHideUI(EventArgs e)
    {
        this.SuspendLayout();

        this._UIService["CPV.Refresh.Refresh"].Enabled = false;
        this._UIService["S3C.ApplyCareProviderContractParticipation"].Visible = false;
        this._UIService["S3C.ActivateCareProviderContractParticipation"].Visible = false;
        this._UIService["S3C.DeactivateCareProviderContractParticipation"].Visible = false;

        this._UIService.GetGroup("ribbon.S3C.Participation", "ribbon.administration").Visible = false;

        base.OnHideUI(e);
    }

    /// <summary>
    /// Unhooks the service events so that the long-lived services no longer hold a reference to
    /// this view and no longer call into it after it closes.
    /// </summary>
    protected override void OnClosing(FormClosingEventArgs e)
    {
        // Unhook task panel events
        _UmService.CostCenterSelectionChanged -= _UmService_CostCenterSelectionChanged;

        this._HpService.CareProviderDocumentCreated -= this._HpService_CareProviderDocumentCreated;

        base.OnClosing(e);
    }

    /// <summary>Register the View's command handlers.</summary>
    /// <returns>The View's command handlers.</returns>
    protected sealed override IDictionary<string, CommandEventHandler> OnRegisterHandlers()
    {
        // Returns an empty dictionary, so the base class has nothing to dispatch. The commands are
        // wired directly in OnShowUI instead.
        return new Dictionary<string, CommandEventHandler>(4);
    }

    #endregion

    /// <summary>
    /// Binds the cost center's care providers to the combo. A single provider is preselected and
    /// the combo is locked. Several providers are selectable, with the first preselected. No
    /// providers, or a cost center with an empty name, produces an error dialog and leaves the
    /// combo unbound.
    /// </summary>
    private void SetCareProviders()
    {
        this._cbCareProvider.DataSource = null;

        // An empty Name is treated as "no cost center selected".
        if (_CurrentCostCenter.Name.Length > 0)
        {
            List<CareProvider> l_CareProviders = new List<CareProvider>(_CurrentCostCenter.CareProviders);
            this._cbCareProvider.DataSource = l_CareProviders;
            // The Count check reads the bound list, so one provider gives Count 1.
            if (this._cbCareProvider.Items.Count == 1)
            {
                this._cbCareProvider.SelectedIndex = 0;
                this._cbCareProvider.Enabled = false;
            }
            else if (this._cbCareProvider.Items.Count == 0)
            {
                MessageDialog.ShowError(SR.S3CIntegratedCareView_NoCareproviderAvailable);
            }
            else
            {
                this._cbCareProvider.SelectedIndex = 0;
                this._cbCareProvider.Enabled = true;
            }
        }
        else
        {
            MessageDialog.ShowError(SR.S3CIntegratedCareView_NoCostcenterAvailable);
        }
    }

    /// <summary>
    /// Reloads participation data for the selected care provider and rebuilds the contract grid. It
    /// does nothing when the HausarztPlus service could not be resolved.
    /// </summary>
    private void ReloadAvailableContracts()
    {
        if (this._HpService != null)
        {
            // Cleared first so that a combo with no selection leaves no stale provider behind.
            _CurrentCareProvider = null;

            if (this._cbCareProvider.SelectedValue != null)
            {
                _CurrentCareProvider = (CareProvider)this._cbCareProvider.SelectedValue;

                long l_CpId = _CurrentCareProvider.ID;

                // Today's participations are loaded before the full history, and both before
                // FillGrid, because FillGrid reads the history dictionary.
                this.ReloadParticipations(l_CpId);

                this.ReloadParticipationHistory(l_CpId);

                this.FillGrid();
            }
            else
            {
                // Without a provider, only today's participation map is cleared. The grid is still
                // rebuilt, with icons taken from whatever history remains.
                this._ParticipationDict.Clear();
                this.FillGrid();
            }
        }
    }

    /// <summary>
    /// Filters contracts for a care provider. Only contracts enabled by FeatureProvider.hasContract
    /// are kept. Contracts that have ended are kept only if the provider has an HA participation
    /// with a start date for them, either today or in the history. Contracts that are open-ended or
    /// still running are always kept. Example: a contract ended before now with no started
    /// participation is dropped.
    /// </summary>
    private List<S3CDataContainer> GetActiveContracts(List<S3CDataContainer> contracts, long careProviderId)
    {
        List<S3CDataContainer> ret = new List<S3CDataContainer>();

        if (contracts != null)
        {
            foreach (S3CDataContainer contract in contracts)
            {
                if (FeatureProvider.hasContract(contract.ContractNumber))
                {
                    // A ContractValidUntil of DateTime.MinValue means no end date, so those
                    // contracts fall through to the else branch and are always kept.
                    if (contract.ContractValidUntil > DateTime.MinValue &&
                        contract.ContractValidUntil < DateTime.Now)
                    {
                        // First checks today's participations for a started HA entry of this
                        // provider, and only then falls back to the history.
                        if (this._Participations.Find(p => p.IdentifyingContractName == contract.ContractNumber
                                         && p.CareProviderId == careProviderId
                                         && p.ParticipationFrom != null
                                         && p.TypeOfParticipation == ParticipationType.HA) != null)
                        {
                            ret.Add(contract);
                        }
                        else if (this._ParticipationHistoryDict.ContainsKey(contract.ContractNumber))
                        {
                            // Repeats the same match over the history list for this contract, so
                            // any started HA entry in the past also keeps the contract.
                            var hlist = this._ParticipationHistoryDict[contract.ContractNumber].FindAll(p => p.IdentifyingContractName == contract.ContractNumber
                                                                                           && p.CareProviderId == careProviderId
                                                                                           && p.ParticipationFrom != null
                                                                                           && p.TypeOfParticipation ==
                                                                                           ParticipationType
                                                                                               .HA);
                            if (hlist != null
                                && hlist.Count > 0)
                            {
                                ret.Add(contract);
                            }
                        }
                    }
                    else
                    {
                        // Contracts that are still running are kept without checking
                        // participation.
                        ret.Add(contract);
                    }
                }
            }
        }

        return ret;
    }

    /// <summary>
    /// Reloads the participations valid today for the current cost center. Only type HA is kept,
    /// and the lookup map is rebuilt with the first entry per contract name.
    /// </summary>
    private void ReloadParticipations(long careProviderId)
    {
        // Aktuell gültige Teilnahmen
        this._Participations =
            Dorrezo.Evlerio.Security.CareProvider.FindByID(careProviderId)
                .getCareProviderParticipations(this._CurrentCostCenter.ID, DateTime.Today);
        // Entries of other participation types are removed before the map is built, so the map
        // only ever holds HA entries.
        this._Participations.RemoveAll(p => p.TypeOfParticipation != ParticipationType.HA);

        this._ParticipationDict.Clear();
        if (_Participations != null)
        {
            foreach (CareProviderParticipation item in _Participations)
            {
                // On duplicate contract names the first entry is kept and later ones are skipped.
                if (!_ParticipationDict.ContainsKey(item.IdentifyingContractName))
                {
                    _ParticipationDict.Add(item.IdentifyingContractName, item);
                }
            }
        }
    }

    /// <summary>
    /// Reloads the whole HA history of the provider for the current cost center and groups it by
    /// contract name.
    /// </summary>
    private void ReloadParticipationHistory(long careProviderId)
    {
        // Ganze Teilnahmehistorie
        List<CareProviderParticipation> l_Participations =
            Dorrezo.Evlerio.Security.CareProvider.FindByID(careProviderId)
                .getCareProviderParticipations(this._CurrentCostCenter.ID);
        l_Participations.RemoveAll(p => p.TypeOfParticipation != ParticipationType.HA);

        this._ParticipationHistoryDict.Clear();
        if (l_Participations != null)
        {
            foreach (CareProviderParticipation item in l_Participations)
            {
                // A list is created on first sight of a contract name. Each entry is then appended
                // in service order, and that order drives the neighbour-based date bounds in
                // GetCareProviderParticipationByID.
                if (!_ParticipationHistoryDict.ContainsKey(item.IdentifyingContractName))
                {
                    _ParticipationHistoryDict.Add(item.IdentifyingContractName, new List<CareProviderParticipation>());
                }
                // Duplicates are kept, so every history entry appears exactly once in its
                // contract's list.
                _ParticipationHistoryDict[item.IdentifyingContractName].Add(item);
            }
        }
    }

    private void ReloadCareProviderDocuments(string identifyingCName)
    {
        if (this._CurrentCareProvider != null
            && this._CurrentCareProvider.ID > 0)
        {
            if (identifyingCName != string.Empty)
            {
            }
        }
    }

    /// <summary>
    /// Fills the details panel for one contract number. It walks every container with that number
    /// whose region matches the first two BSNR digits, and later containers overwrite single-value
    /// fields. Patients, insurances, documents and modules accumulate across the matching
    /// containers. Afterwards it binds the documents grid when there are documents and always
    /// rebuilds the history grid.
    /// </summary>
    private void DisplayContractData(string contractNumber)
    {
        List<S3CDataContainer> l_p = this.PossibleContracts();
        _DocCancellation = null;
        _DocParticipation = null;

        IFormInfoService dynFormService = ServiceManager.GetService<IFormInfoService>();

        List<dokument_typ> l_Documents = new List<dokument_typ>();
        List<string> l_Modules = new List<string>();

        // Region
        string l_Region = string.Empty;
       
       // Example: a BSNR starting with "12" gives region "12", and only containers whose
       // ContractRegionNumber is "12" are shown. An empty BSNR leaves the region empty.
       if (!string.IsNullOrEmpty(this._CurrentCostCenter.BSNR))
        {
            l_Region = _CurrentCostCenter.BSNR.Substring(0, 2);
        }

        CareProvider l_CareProvider = _CurrentCareProvider;


        DateTime minContractValidFrom = DateTime.MaxValue;

        // If no container matches the region, every detail field is left as it was.
        foreach (S3CDataContainer item in l_p.FindAll(p => p.ContractNumber.Equals(contractNumber)))
        {
            if (item.ContractRegionNumber.Equals(l_Region))
            {
                this.tbContractNumber.Text = item.ContractNumber;

                this.tbContractContent.Text = item.ContractContent;

                // The offer start shows the earliest ContractValidFrom among the matching
                // containers. minContractValidFrom starts at DateTime.MaxValue so that the first
                // container always sets it.
                if (item.ContractValidFrom < minContractValidFrom)
                {
                    minContractValidFrom = item.ContractValidFrom;
                    this.tbContractOfferFrom.Text = minContractValidFrom.ToString("dd.MM.yyyy");
                }
                if (item.ContractValidUntil < DateTime.MaxValue)
                {
                    this.tbContractOfferUntil.Text = item.ContractValidUntil.ToString("dd.MM.yyyy");
                }

                this.tbContractDataFrom.Text = item.ContractDataValidFrom.ToString("dd.MM.yyyy");
                if (item.ContractDataValidUntil < DateTime.MaxValue)
                {
                    this.tbContractDataUntil.Text = item.ContractDataValidUntil.ToString("dd.MM.yyyy");
                }

                // Criterias

                if (item.CriteriasInsurant != null
                    && item.CriteriasInsurant.Count > 0
                    && item.CriteriasInsurant[0].Criteria.formel != null
                    && item.CriteriasInsurant[0].Criteria.formel.Item != null)
                {
                    // Only the first insurant criterion is inspected, and its formula is cast to
                    // logik_typ. Each element name is paired with the item at the same index.
                    object Item = item.CriteriasInsurant[0].Criteria.formel.Item;
                    logik_typ formel = Item as logik_typ;

                    for (int i = 0; i < formel.Items.Length; i++)
                    {
                        vp_alter_typ age = formel.Items[i] as vp_alter_typ;
                        ItemsChoiceType2 format = formel.ItemsElementName[i];

                        // A ge or le comparison writes to the age-from box, and a gt or lt
                        // comparison writes to the age-until box. A later item of the same kind
                        // overwrites an earlier one.
                        if (format == ItemsChoiceType2.ge
                            || format == ItemsChoiceType2.le)
                        {
                            this.tbPatientAgeFrom.Text = age.V;
                        }
                        else if (format == ItemsChoiceType2.gt || format == ItemsChoiceType2.lt)
                        {
                            this.tbPatientAgeUntil.Text = age.V;
                        }
                    }
                }

                // The LEG combo is detached and cleared for each matching container before it is
                // rebound.
                this.cmbLEG.DataSource = null;
                this.cmbLEG.Items.Clear();
                var hauptLegs = new List<ComboBoxItem>(); 
                // Care provider groups are deduplicated by ID. Two entries with the same ID yield
                // one combo item, labelled with the first entry's description.
                foreach (var doc in item.ContractForCareProvider)
                {
                    if (!hauptLegs.Exists(p => p.Tag.ToString().Equals(doc.ID)))
                    {
                        hauptLegs.Add(new ComboBoxItem(doc.Description, doc.ID));
                    }
                }
                this.cmbLEG.DataSource = hauptLegs;
                // The combo can only be changed when there is more than one group to choose from.
                this.cmbLEG.Enabled = (hauptLegs.Count > 1)?true:false;
                this.cmbLEG.DisplayMember = "Text";
                this.cmbLEG.ValueMember = "Tag";
                if (hauptLegs.Count == 1)
                {
                    this.cmbLEG.SelectedItem = 0;
                }
                // Starts from the current text box content, so registrations from earlier matching
                // containers carry over. The Contains test prevents repeats, so "A; B" stays "A;
                // B" when B appears again.
                string l_Patients = this.tbContractPatients.Text;

                foreach (S3CPatient patient in item.ContractForPatient)
                {
                    string registration = string.Empty;
                    switch (patient.Registration)
                    {
                        case S3CKindOfRegistration.Automatically:
                            registration = "Automatische Einschreibung";
                            break;
                        case S3CKindOfRegistration.WithConfirmation:
                            registration = "Einschreibung mit Bestätigung";
                            break;
                        case S3CKindOfRegistration.WithoutConfirmation:
                            registration = "Einschreibung ohne Bestätigung";
                            break;
                    }

                    if (!string.IsNullOrEmpty(registration) && !l_Patients.Contains(registration))
                    {
                        l_Patients = l_Patients +
                                     (l_Patients.Length > 0 ? "; " : string.Empty) + registration;
                    }
                }
                this.tbContractPatients.Text = l_Patients;

                // For each criterion, the main assignment value replaces the accumulated text
                // whenever it is not already contained in it. The assigned IKs are then appended
                // one per line. Example: main value M with assigned I1 and I2 yields "M", then
                // "M\nI1", then "M\nI1\nI2".
                string l_Insurances = this.tbInsurances.Text;
                foreach (S3CCriteriaContainer crit in item.CriteriasInsurant)
                {
                    // The main assignment value overwrites rather than appends, so text from an
                    // earlier criterion is discarded when the next main value is new.
                    if (!l_Insurances.Contains(crit.Criteria.kassen_ik_zuordung.V))
                    {
                        l_Insurances = crit.Criteria.kassen_ik_zuordung.V;
                    }

                    // Each assigned IK is appended on its own line unless the text already
                    // contains it.
                    foreach (kassen_ik_zuordnung_typZugeordnete_ik iksAssigned in crit.Criteria.kassen_ik_zuordung.zugeordnete_ik)
                    {
                        if (!l_Insurances.Contains(iksAssigned.V))
                        {
                            l_Insurances = l_Insurances +
                                           (l_Insurances.Length > 0 ? Environment.NewLine : string.Empty) + iksAssigned.V;
                        }
                    }
                }
                this.tbInsurances.Text = l_Insurances;

                // Documents     
                List<enum_dokumentenverweis_typ> docType = new List<enum_dokumentenverweis_typ>()
                {
                    enum_dokumentenverweis_typ.teilnahmeformular_leistungserbringer,
                    enum_dokumentenverweis_typ.ausstiegsanschreiben_kv,
                    enum_dokumentenverweis_typ.ausstiegsanschreiben_arzt,
                    enum_dokumentenverweis_typ.zusatzunterlagen_ausstieg_kv,
                    enum_dokumentenverweis_typ.vertragstexte,

                    enum_dokumentenverweis_typ.hinweistexte_einschreibung,
                    enum_dokumentenverweis_typ.information_versicherte_erstanschreiben,
                    enum_dokumentenverweis_typ.information_versicherte_stecker,
                    enum_dokumentenverweis_typ.information_versicherte_uebersicht,
                    
                    enum_dokumentenverweis_typ.umsetzungsinformation,
                    enum_dokumentenverweis_typ.einschreibebestaetigung
                };

                // S3C Contract - Documents 
                foreach (enum_dokumentenverweis_typ currentType in docType)
                {
                    // Collects the contract texts valid today for each listed document type. A
                    // document is skipped when one with an equal name is already collected, so the
                    // first type in list order wins.
                    foreach (dokument_typ doc in item.ContractText(DateTime.Today, currentType))
                    {
                        if (!l_Documents.Exists(p => p.name.Equals(doc.name)))
                        {
                            l_Documents.Add(doc);
                        }
                    }
                }

                // S3C Contract - Module Version
                if (item.VD != null
                    && item.VD != null
                    && item.VD.header != null
                    && item.VD.header.document_type_cd != null)
                {
                    // A module line is the header's DN followed by the version, creation date and
                    // validity period from GetModuleDetailInfo.
                    string l_ModuleInfo = item.VD.header.document_type_cd.DN +
                                          GetModuleDetailInfo(item.VD.header.version_nbr.V,
                                              item.VD.header.service_tmr,
                                              item.VD.header.origination_dttm);

                    if (!l_Modules.Contains(item.VD.header.document_type_cd.DN))
                    {
                        l_Modules.Add(l_ModuleInfo);
                    }
                }

                // S3C Contract - AM Version
                if (item.AM != null
                    && item.AM.Count > 0)
                {
                    foreach (S3CAMContainer annotationPart in item.AM)
                    {
                         if (annotationPart.AM != null
                    && annotationPart.AM.header != null
                    && annotationPart.AM.header.document_type_cd != null)
                        {
                            string l_ModuleInfo = annotationPart.AM.header.document_type_cd.DN +
                                      GetModuleDetailInfo(annotationPart.AM.header.version_nbr.V,
                                          annotationPart.AM.header.service_tmr,
                                          annotationPart.AM.header.origination_dttm);

                            if (!l_Modules.Contains(annotationPart.AM.header.document_type_cd.DN))
                            {
                                l_Modules.Add(l_ModuleInfo);
                            }
                        }
                    }                    
                }

                // S3C Contract - BQ Version
                if (item.BQ != null
                    && item.BQ.Count > 0)
                {
                    foreach (S3CBQContainer bqPart in item.BQ)
                    {
                        if (bqPart.BQ != null
                    && bqPart.BQ.header != null
                    && bqPart.BQ.header.document_type_cd != null)
                        {
                            string l_ModuleInfo = bqPart.BQ.header.document_type_cd.DN +
                                      GetModuleDetailInfo(bqPart.BQ.header.version_nbr.V,
                                          bqPart.BQ.header.service_tmr,
                                          bqPart.BQ.header.origination_dttm);

                            if (!l_Modules.Contains(bqPart.BQ.header.document_type_cd.DN))
                            {
                                l_Modules.Add(l_ModuleInfo);
                            }
                        }
                    }                   
                }
            }
        }

        // Module lines are appended to the list box, which is only emptied by ClearContractData.
        if (l_Modules != null && l_Modules.Count > 0)
        {
            foreach (string m_Item in l_Modules)
            {
                this.lbModules.Items.Add(m_Item);
            }
        }

        // When the contract has no documents, the documents grid is not rebound here.
        if (l_Documents != null && l_Documents.Count > 0)
        {
            this.FillDocuments(l_Documents);
        }

        // Rebuilds the history grid, which also resets the selected history row.
        this.FillCareProviderHistory(contractNumber);
    }

    /// <summary>
    /// Formats the optional suffix for a module line. Example: version "3", a creation date C and a
    /// period starting at F with an open end give " (Version 3, Erstellt: C, F - )". When no
    /// version, date or period applies, the result is an empty string without parentheses.
    /// </summary>
    private string GetModuleDetailInfo(string version, service_tmr_typ dateFromUntil, origination_dttm_typ dateCreated)
    {
        string ret = string.Empty;

        if (!string.IsNullOrEmpty(version))
        {
            ret = ret + "Version " + version;
        }

        if (dateCreated != null
            && dateCreated.V > DateTime.MinValue)
        {
            ret = ret + ", Erstellt: " + (dateCreated.V.ToString("dd.MM.yyyy"));
        }

        if (dateFromUntil != null)
        {
            // The period runs from the earliest start to the latest end that S3CTools finds in the
            // service period.
            DateTime l_From = S3CTools.GetMinDateFrom(dateFromUntil.V);
            DateTime l_Until = S3CTools.GetMaxDateFrom(dateFromUntil.V, true);

            string l_Date = string.Empty;
            if (l_From > DateTime.MinValue)
            {
                l_Date = l_From.ToString("dd.MM.yyyy");
            }

            // One side of this test holds for any DateTime, so the " - " separator is added
            // whenever a period is present. An open end is left blank after the dash.
            if (l_Until > DateTime.MinValue
                || l_Until < DateTime.MaxValue)
            {
                l_Date = l_Date + " - ";
            }

            if (l_Until < DateTime.MaxValue)
            {
                l_Date = l_Date + l_Until.ToString("dd.MM.yyyy");
            }

            if (!string.IsNullOrEmpty(l_Date))
            {
                if (!string.IsNullOrEmpty(ret))
                {
                    ret = ret + ", ";
                }
                ret = ret + l_Date;
            }
        }

        // Wraps the details in parentheses with a leading space so the result can be appended
        // directly to the module name.
        if (!string.IsNullOrEmpty(ret))
        {
            ret = " (" + ret + ")";
        }
        return ret;
    }

    /// <summary>
    /// Opens a contract document with no participation context: no cancellation reason is
    /// preselected, and unsaved-data protection is disabled for icf forms.
    /// </summary>
    private string OpenContractDocument(dokument_typ doc)
    {
        return this.OpenContractDocument(doc, null, false);
    }

    /// <summary>
    /// Opens a contract document and returns the form instance id for icf forms, or null otherwise.
    /// icf documents need a selected care provider and open as a dynamic form. Any cancellation
    /// reason on the participation, IDs 1 to 5, is preselected in the form's combo. PDF documents
    /// open through the HausarztPlus service by file name. Other types do nothing. Any exception is
    /// written to the console and shown as an error dialog, and null is returned.
    /// </summary>
    private string OpenContractDocument(dokument_typ doc, CareProviderParticipation participation, bool isCareproviderParticipationForm)
    {
        string instanceId = null;

        try
        {
            // The type check for icf is case-sensitive, while the PDF branch upper-cases the type
            // before comparing.
            if (doc != null && doc.name != null && doc.typ.V == "icf")
            {
                if (this._cbCareProvider.SelectedValue == null)
                {
                    MessageDialog.ShowError(SR.Message_NoCareProviderSelected);
                    this._cbCareProvider.Focus();
                    return null;
                }

                if (this._FormFactory != null)
                {
                    // DynForm with .icf from S3C 
                    KeyValuePair<string, string> preSelection = new KeyValuePair<string, string>();

                    // IDs outside 1 to 5 hit the default branch. That leaves preSelection at its
                    // default value, whose Value is null, so no preselection is applied.
                    if (participation is not null
                        && participation.CauseOfCancellation is not null
                        && participation.CauseOfCancellation.CauseOfCancellationId > 0)
                    {
                        switch (participation.CauseOfCancellation.CauseOfCancellationId)
                        {
                            case 1:
                                preSelection = IVCancellationReason.KuendigungDurchArzt;
                                break;
                            case 2:
                                preSelection = IVCancellationReason.KuendigungDurchBeirat;
                                break;
                            case 3:
                                preSelection = IVCancellationReason.RueckgabeKassenzulassung;
                                break;
                            case 4:
                                preSelection = IVCancellationReason.Ruhestand;
                                break;
                            case 5:
                                preSelection = IVCancellationReason.Verstorben;
                                break;
                            default:
                                break;
                        }
                    }

                    var l_Form = this.CreateIcfFormular(doc.name.V, S3CTools.GetMinDateFrom(doc.service_tmr.V), isCareproviderParticipationForm);

                    // The preselection is only applied when one of the known reason IDs matched.
                    if (preSelection.Value is not null)
                    {
                        l_Form.FindByIdAndCast<Dorrezo.Fxr.Elements.ComboBox>(preSelection.Key).SelectedItem = preSelection.Value;
                    }
                    l_Form.ShowView();
                    instanceId = l_Form.InstanceId;
                }
            }
            // S3C PDF
            else if (doc.typ.V.ToUpper() == "PDF"
                && doc.quelle != null
                && doc.quelle.Length > 0)
            {
                // Only the file name of the first source is passed on, together with the
                // document's display name.
                FileInfo file = new FileInfo(doc.quelle[0].V);
                this._HpService.ShowPdf(file.Name, doc.name.V);
            }
        }
        catch (Exception ex)
        {
            // The failure goes to the console, and the user sees only an error dialog.
            Console.WriteLine(ex);
            MessageDialog.ShowError(new StringBuilder().ToString());
        }
        return instanceId;
    }

      /// <summary>
      /// Builds an icf form from the template name and validity start. It binds the current cost
      /// center and care provider, creates a reference record on save, and shows the form as a
      /// dialog.
      /// </summary>
      private IClientForm CreateIcfFormular(string icfName, DateTime icfValidFrom, bool isCareproviderParticipationForm)
        {
            IFormCreationExpression expression =
                From.TemplateIdentifiedBy(icfName, icfValidFrom)
                    .WithBinding(this._CurrentCostCenter)
                    .WithBinding(this._CurrentCareProvider)
                    .WhenSavedCreatesReferenceRecord()
                    .DisplayedAsDialog(true);

            // Participation forms keep the default protection for unsaved data. All other forms
            // are created with WithDisabledUnsafedDataProtection.
            if (!isCareproviderParticipationForm)
            {
                expression.WithDisabledUnsafedDataProtection();
            }

            return this._FormFactory.CreateForm(expression);
        }

    /// <summary>
    /// Returns the string unchanged, or the localized no-description text when it is null or empty.
    /// </summary>
    private string GetStringDescription(string str)
    {

        if (!String.IsNullOrEmpty(str))
        {
            return str;
        }

        return SR.NoDescription;
    }

    /// <summary>
    /// Requests participation in the selected contract for the selected care provider. After a
    /// provider check, a contract check and a validity confirmation, a dialog asks the user. On OK
    /// it creates a participation with today's request date and no start date. If a participation
    /// form is set, it also creates the care provider document and opens the prefilled form.
    /// Finally it refreshes World's participations and reloads the view.
    /// </summary>
    private void RequestParticipation()
    {
        if (this._cbCareProvider.SelectedValue == null)
        {
            MessageDialog.ShowError(SR.Message_NoCareProviderSelected);
            this._cbCareProvider.Focus();
            return;
        }

        if (this._ugContracts.ActiveRow == null)
        {
            MessageDialog.ShowError(SR.Message_NoContractSelected);
            return;
        }

        // Stops when the contract has ended, or when it ends this quarter or next and the user
        // declines the confirmation.
        if (this.CheckContractValidation() == false)
        {
            return;
        }

        S3CDataContainer l_S3CContract = this.getSelectedContractContainer();

        if (l_S3CContract != null)
        {
            using (RequestCareProviderParticipationDialog lannetor = new RequestCareProviderParticipationDialog(l_S3CContract.ContractName))
            {
                DialogResult result = lannetor.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // Request participation
                    CareProviderParticipation cpp = new CareProviderParticipation();
                    // The provider comes from the combo, but the LANR below comes from
                    // _CurrentCareProvider. ReloadAvailableContracts keeps the two in step.
                    cpp.CareProviderId = ((CareProvider)this._cbCareProvider.SelectedValue).ID;
                    cpp.IdentifyingContractName = l_S3CContract.ContractNumber;
                    cpp.RequestDate = DateTime.Now.Date;
                    cpp.CostCenterID = this._CurrentCostCenter.ID;
                    // LANR from care provider or default value
                    string lanr = string.Empty;
                    // A LANR is taken only when the provider has exactly one care provider number.
                    // With none, or with several, the fixed default below is used.
                    if (this._CurrentCareProvider.CareProviderNumbers is not null
                        && this._CurrentCareProvider.CareProviderNumbers.Items is not null
                        && this._CurrentCareProvider.CareProviderNumbers.Items.Count == 1)
                    {
                        lanr = this._CurrentCareProvider.CareProviderNumbers.Items[0];
                    }
                    if (!string.IsNullOrEmpty(lanr))
                    {
                        cpp.LANR = lanr;
                    }
                    else
                    {
                        cpp.LANR = "999999900"; // fake LANR 
                    }
                    // The service returns the new participation ID. The document record below
                    // needs that ID, so creation must happen first.
                    cpp.CareProviderParticipationId = this._HpService.CreateS3CCareProviderParticipation(cpp);

                    // Creation of care provider documents
                    if (_DocParticipation != null)
                    {
                        // Only a real LANR is placed in the temporary binding that the icf form
                        // reads while it is being filled. It is cleared again once the form has
                        // been handled.
                        if (!string.IsNullOrEmpty(lanr))
                        {
                            // Temporary datbinding for icf documents
                            this._HpService.TemporaryDataBindingCareProviderNumber = lanr;
                        }

                        // The document record links the participation form's template name and
                        // validity start to the new participation.
                        Dorrezo.Evlerio.Beo.ContractManagement.CareProviderDocument doc = new Dorrezo.Evlerio.Beo.ContractManagement.CareProviderDocument();
                        doc.IdentifyingContractName = l_S3CContract.ContractNumber;
                        doc.IcfName = _DocParticipation.name.V;
                        doc.IcfValidFrom = S3CTools.GetMinDateFrom(_DocParticipation.service_tmr.V);
                        doc.CareProviderId = cpp.CareProviderId;
                        doc.CareProviderParticipationID = cpp.CareProviderParticipationId;

                        this._HpService.CreateCareProviderDocument(doc);

                        // then open filled document                        
                        string intanceId = this.OpenContractDocument(_DocParticipation, cpp, true);

                        // Only forms that were actually created produce an instance id. That id is
                        // then linked to the participation.
                        if (!string.IsNullOrEmpty(intanceId))
                        {
                            this._HpService.AddDynFormInfo(intanceId, doc.CareProviderParticipationID);
                        }

                        // Reset in every case, so the next form does not pick up this provider's
                        // LANR.
                        this._HpService.TemporaryDataBindingCareProviderNumber = null;
                    }

                    // World's participation cache is refreshed before the reload, so other views
                    // see the new participation.
                    World.Instance.GetAllCareProviderParticipations();

                    this.ReloadAvailableContracts();
                }
            }
        }
    }

    /// <summary>
    /// Activates participation in the selected contract. The activation dialog gets the earliest
    /// allowed start, taken from the history grid, and the contract's validity. On OK, a pending
    /// request is completed with the chosen start date and group. Without a pending request, a new
    /// participation is created directly. Afterwards the caches and the view are reloaded.
    /// </summary>
    private void DoParticipation()
    {
        if (this._cbCareProvider.SelectedValue == null)
        {
            MessageDialog.ShowError(SR.Message_NoCareProviderSelected);
            this._cbCareProvider.Focus();
            return;
        }

        // Assumes _CurrentCareProvider is set, which holds while the combo has a selection.
        long l_CpId = _CurrentCareProvider.ID;

        S3CDataContainer l_S3CContract = this.getSelectedContractContainer();
        if (l_S3CContract != null)
        {
            // Reads the history grid rather than the dictionary, so the grid must show the
            // selected contract's history.
            DateTime? minDate = this.GetMinimumParticipationDate();

            using (ActivateCareProviderParticipationDialog lannetor = new ActivateCareProviderParticipationDialog(
                       l_S3CContract.ContractName,
                       l_S3CContract.ContractNumber,
                       minDate,
                       l_S3CContract.ContractValidFrom,
                       l_S3CContract.ContractValidUntil,
                       this._CurrentCareProvider))
            {
                DialogResult result = lannetor.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // A pending request is the first history entry with a request date and neither
                    // start nor end.
                    CareProviderParticipation cpp = this.GetRequestedCareProviderParticipation();

                    // No pending request exists, so the participation is created without a request
                    // date.
                    if (cpp == null)
                    {
                        // Request participation
                        cpp = new CareProviderParticipation();
                        cpp.CareProviderId = l_CpId;
                        cpp.IdentifyingContractName = l_S3CContract.ContractNumber;
                        cpp.ParticipationFrom = lannetor.ParticipationFrom;
                        cpp.CostCenterID = this._CurrentCostCenter.ID;
                        cpp.Group = lannetor.Group;
                        // The returned ID is stored on the new object.
                        cpp.CareProviderParticipationId = this._HpService.CreateS3CCareProviderParticipation(cpp);
                    }
                    else
                    {
                        // The existing requested entry is updated in place, so its request date is
                        // kept.
                        cpp.ParticipationFrom = lannetor.ParticipationFrom;
                        cpp.Group = lannetor.Group;
                        this._HpService.UpdateS3CCareProviderParticipation(cpp);
                    }

                    // The World cache is refreshed before the reload, as in the other commands.
                    World.Instance.GetAllCareProviderParticipations();

                    this.ReloadAvailableContracts();
                }
            }
        }
    }

    /// <summary>
    /// Ends the selected contract's open participation after a password check, a confirmation that
    /// defaults to No, and the cancellation dialog. The end date is saved, patient participations
    /// are cancelled as of that date, and the caches and view are reloaded.
    /// </summary>
    private void CancelParticipation()
    {
        if (this._ugCareProviderParticipationHistory.ActiveRow == null)
        {
            MessageDialog.ShowError(SR.ContractManagement_CancellationWithoutParticipationMessage);
            return;
        }

        // The participation cancelled is the first history entry with a start and no end. It need
        // not be the history row the user activated.
        CareProviderParticipation cpp = this.GetNotCancelledParticipation();

        if (cpp == null)
        {
            MessageDialog.ShowError(SR.ContractManagement_CancellationWithoutParticipationMessage);
            return;
        }


        // Reasons are fetched only once and then reused by later cancellations.
        if (_Reasons == null)
        {
            _Reasons = World.Instance.Constants.GetAllCauseOfCancellation();
        }

        // The dialog caps the end date at the contract's end only when that end lies after the
        // contract start. Otherwise no maximum is passed.
        DateTime? maxDate = null;

        if (this.getSelectedContractContainer().ContractValidUntil > this.getSelectedContractContainer().ContractValidFrom)
        {
            maxDate = this.getSelectedContractContainer().ContractValidUntil;
        }

        S3CDataContainer l_S3CContract = this.getSelectedContractContainer();

        if (l_S3CContract != null)
        {
            // Show password dialog
            using (PasswordDialog pwdlg = new PasswordDialog(l_S3CContract.ContractNumber))
            {
                // Anything other than OK in the password dialog aborts before any question is
                // asked.
                if (pwdlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }

            // Button2 makes No the default answer.
            DialogResult result = MessageDialog.YesNo(
                this,
                string.Format(
                    SR.S3CIntegratedCareView_CancelParticipationQuestion,
                    l_S3CContract.ContractName), MessageBoxDefaultButton.Button2);
            if (result == DialogResult.Yes)
            {
                {
                    // The dialog receives the participation's start date, which
                    // GetNotCancelledParticipation guarantees is set.
                    using (CancelCareProviderParticipationDialog lannetor = new CancelCareProviderParticipationDialog(
                               _Reasons,
                               (_DocCancellation != null),
                               cpp.ParticipationFrom.Value,
                               l_S3CContract.ContractName,
                               maxDate))
                    {
                        DialogResult beendenResult = lannetor.ShowDialog();
                        if (beendenResult == DialogResult.OK)
                        {
                            // The chosen end date is stored on the object and persisted before
                            // patient participations are cancelled with the same date.
                            cpp.ParticipationUntil = lannetor.ParticipationUntil;
                            this._HpService.UpdateS3CCareProviderParticipation(cpp);

                            MessageDialog.Show(this, SR.ContractManagement_PatientParticipationCancellationInfo);

                            // Patient participations are cancelled as of the same end date.
                            this._HpService.CancelS3CPatientParticipations(cpp, lannetor.ParticipationUntil);

                            // reload current participation
                            World.Instance.GetAllCareProviderParticipations();

                            this.ReloadAvailableContracts();
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Opens the edit dialog for one history entry, with its start limited by the neighbouring
    /// entries and the contract's validity. After OK the entry is saved and the caches are
    /// reloaded. Provider documents are then deleted for a deleted entry, or patient participations
    /// are cancelled for an entry that has both a start and an end.
    /// </summary>
    private void EditParticipation(long id)
    {
        if (this._ugContracts.ActiveRow == null)
        {
            // no active contract
            return;
        }

        S3CDataContainer l_S3CContract = this.getSelectedContractContainer();

        if (l_S3CContract != null)
        {
            // Check participation history, min/max date
            DateTime? minDate;
            DateTime? maxDate;

            CareProviderParticipation cpp = this.GetCareProviderParticipationByID(id, out minDate, out maxDate);

            // The lower bound is whichever is later: the day after the previous entry's end, or
            // the contract start. Example: previous end on day 10 with contract start on day 5
            // gives day 11.
            if (minDate == null
               || minDate.Value < l_S3CContract.ContractValidFrom)
            {
                minDate = l_S3CContract.ContractValidFrom;
            }

            // An open-ended contract (MinValue) adds no cap. Otherwise the upper bound is
            // whichever is earlier: the day before the next entry's start, or the contract end.
            if (l_S3CContract.ContractValidUntil != DateTime.MinValue)
            {
                if (maxDate == null
                   || maxDate.Value > l_S3CContract.ContractValidUntil)
                {
                    maxDate = l_S3CContract.ContractValidUntil;
                }
            }

            if (cpp != null)
            {

                // Only a started participation can have patient participations. The dialog is told
                // whether any exist.
                bool isPatientParticipationExisting = false;
                if (cpp.ParticipationFrom != null)
                {
                    isPatientParticipationExisting =
                        this._HpService.CheckPatientParticipationExistance(cpp.CareProviderParticipationId);
                }


                // The dialog receives the participation object itself, and that same object is
                // saved on OK.
                using (EditCareProviderParticipationDialog lannetor = new EditCareProviderParticipationDialog(cpp,
                           minDate,
                           maxDate,
                           isPatientParticipationExisting,
                           this._CurrentCareProvider))
                {
                    if (lannetor.ShowDialog() == DialogResult.OK)
                    {
                        // Saved before the reload, so the reloaded history already contains the
                        // edited values.
                        this._HpService.UpdateS3CCareProviderParticipation(cpp);

                        World.Instance.GetAllCareProviderParticipations();

                        this.ReloadAvailableContracts();

                        // A deleted participation loses its care provider documents.
                        if (cpp.IsDeleted == true)
                        {
                            this._HpService.DeleteCareProviderDocuments(cpp.CareProviderParticipationId);
                        }
                        else if (cpp.ParticipationFrom != null)
                        {
                            // An entry with both a start and an end has its patient participations
                            // cancelled as of that end date.
                            if (cpp.ParticipationUntil != null)
                            {
                                this._HpService.CancelS3CPatientParticipations(cpp, cpp.ParticipationUntil.Value);
                            }
                        }

                        this.ReloadCareProviderDocuments(l_S3CContract.ContractNumber);
                    }
                }
            }
        }
    }




    /// <summary>
    /// Enables the three participation commands for the selected contract. For an ended contract,
    /// or with no selection, all are off. For a contract still running, the first history entry
    /// that is active (start, no end) enables only change, and the first that is requested enables
    /// only activate. If every entry is closed, activate stays on. Without any history, apply
    /// depends on the criteria check.
    /// </summary>
    private void SynchronizeRibbonCareProviderParticipationButtons()
    {
        bool activateButton = false;
        bool changeButton = false;
        bool applyButton = false;

        S3CDataContainer l_Contract = this.getSelectedContractContainer();
        if (l_Contract != null)
        {
            // MinValue marks an open-ended contract, which counts as running.
            if (l_Contract.ContractValidUntil == DateTime.MinValue
                || l_Contract.ContractValidUntil > DateTime.Now)
            {
                activateButton = true;
                changeButton = !activateButton;
                applyButton = false;

                if (this._ParticipationHistoryDict.ContainsKey(l_Contract.ContractNumber))
                {
                    foreach (CareProviderParticipation cpp in this._ParticipationHistoryDict[l_Contract.ContractNumber])
                    {
                        // The loop stops at the first match in list order, so an earlier requested
                        // entry wins over a later active one.
                        if (cpp.ParticipationFrom is not null
                            && cpp.ParticipationUntil is null)
                        {
                            // Active participation 
                            applyButton = false;
                            activateButton = false;
                            changeButton = true;
                            break;
                        }

                        // A pending request can be activated but not changed or requested again.
                        if (cpp.RequestDate is not null
                            && cpp.ParticipationFrom is null
                            && cpp.ParticipationUntil is null)
                        {
                            // Requested participation
                            applyButton = false;
                            activateButton = true;
                            changeButton = false;
                            break;
                        }
                    }
                }
                else
                {
                    // No participation

                    applyButton = this.CheckCareProviderParticipationPossibility(l_Contract);

                    // The information dialog appears on every sync where apply is enabled,
                    // including after command clicks and row activations.
                    if (applyButton == true)
                    {
                        MessageDialog.ShowInformation("Für den ausgewählten Vertrag ist eine Vertragsteilnahme auf Basis der Kriterien möglich!");
                    }

                }
            }
        }


        // The Enabled values are written even when no contract is selected, which leaves all three
        // commands disabled.
        this._UIService["S3C.ActivateCareProviderContractParticipation"].Enabled = activateButton;
        this._UIService["S3C.DeactivateCareProviderContractParticipation"].Enabled = changeButton;
        this._UIService["S3C.ApplyCareProviderContractParticipation"].Enabled = applyButton;
    }

    /// <summary>
    /// Returns the latest end date among the rows of the history grid, or null when no row has an
    /// end. Example: ends on day 10 and day 20 give day 20.
    /// </summary>
    private DateTime? GetMinimumParticipationDate()
    {
        DateTime ret = DateTime.MinValue;

        // Reads the grid rows, so the result reflects the most recently displayed contract.
        foreach (UltraGridRow row in this._ugCareProviderParticipationHistory.Rows)
        {
            CareProviderParticipation cpp = (CareProviderParticipation)row.Cells["participation"].Value;
            if (cpp.ParticipationUntil != null && ret < cpp.ParticipationUntil)
            {
                ret = cpp.ParticipationUntil.Value;
            }
        }
        // MinValue is the start value, so it also serves as the "no end found" marker.
        if (ret != DateTime.MinValue)
        {
            return ret;
        }

        return null;
    }


    /// <summary>
    /// Returns the first history entry of the selected contract that has a request date but neither
    /// start nor end, or null if there is none.
    /// </summary>
    private CareProviderParticipation GetRequestedCareProviderParticipation()
    {
        string l_SelContract = this.getSelectedContract();

        // Nicht abgelaufen?
        if (this._ParticipationHistoryDict.ContainsKey(l_SelContract))
        {
            foreach (CareProviderParticipation cpp in this._ParticipationHistoryDict[l_SelContract])
            {
                // The same condition marks a requested entry in the button sync.
                if (cpp.RequestDate is not null
                    && cpp.ParticipationFrom is null
                    && cpp.ParticipationUntil is null)
                {
                    return cpp;
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Returns the first entry of the selected contract that started strictly before today and has
    /// no end or ends after today. An entry starting today does not count.
    /// </summary>
    private CareProviderParticipation GetActiveCareProviderParticipation()
    {
        string l_SelContract = this.getSelectedContract();

        // Nicht abgelaufen?
        if (this._ParticipationHistoryDict.ContainsKey(l_SelContract))
        {
            foreach (CareProviderParticipation cpp in this._ParticipationHistoryDict[l_SelContract])
            {
                if (cpp.ParticipationFrom is not null)
                {
                    // Strictly before today, so a participation starting today is not returned.
                    if (cpp.ParticipationFrom.Value < DateTime.Today)
                    {
                        if (cpp.ParticipationUntil is null || cpp.ParticipationUntil.Value > DateTime.Today)
                        {
                            return cpp;
                        }
                    }
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Returns the first entry of the selected contract with a start and no end, whatever its
    /// dates. An entry that starts in the future counts as well.
    /// </summary>
    private CareProviderParticipation GetNotCancelledParticipation()
    {
        string l_SelContract = this.getSelectedContract();

        // Nicht abgelaufen?
        if (this._ParticipationHistoryDict.ContainsKey(l_SelContract))
        {
            foreach (CareProviderParticipation cpp in this._ParticipationHistoryDict[l_SelContract])
            {
                // Matches the "active" case of the button sync, so the deactivate command and this
                // lookup agree.
                if (cpp.ParticipationFrom is not null
                    && cpp.ParticipationUntil is null)
                {
                    return cpp;
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Finds a history entry by ID and derives its editable range from the neighbouring list
    /// entries. Example: for [P0 ending day 10, target, P2 starting day 20], minDate is day 11 and
    /// maxDate is day 19. An unknown ID returns null with both bounds null.
    /// </summary>
    private CareProviderParticipation GetCareProviderParticipationByID(long id, out DateTime? minDate, out DateTime? maxDate)
    {
        minDate = null;
        maxDate = null;
        CareProviderParticipation ret = null;

        S3CDataContainer l_S3CContract = this.getSelectedContractContainer();

        if (l_S3CContract != null)
        {
            if (this._ParticipationHistoryDict.ContainsKey(l_S3CContract.ContractNumber))
            {
                int i;
                // i is declared outside the loop so that the neighbour checks can use the index
                // where the match stopped.
                for (i = 0; i < _ParticipationHistoryDict[l_S3CContract.ContractNumber].Count; i++)
                {
                    if (this._ParticipationHistoryDict[l_S3CContract.ContractNumber][i].CareProviderParticipationId == id)
                    {
                        ret = this._ParticipationHistoryDict[l_S3CContract.ContractNumber][i];
                        break;
                    }
                }

                if (ret is not null)
                {
                    // Participation before possible ?
                    if (i > 0)
                    {
                        // A previous entry without an end leaves minDate null.
                        if (this._ParticipationHistoryDict[l_S3CContract.ContractNumber][i - 1].ParticipationUntil
                            is not null)
                        {
                            minDate = this._ParticipationHistoryDict[l_S3CContract.ContractNumber][i - 1]
                                .ParticipationUntil.Value.AddDays(1);
                        }
                    }
                    // Participation after possible ?
                    if (i < this._ParticipationHistoryDict[l_S3CContract.ContractNumber].Count - 1)
                    {
                        // A next entry without a start leaves maxDate null.
                        if (this._ParticipationHistoryDict[l_S3CContract.ContractNumber][i + 1].ParticipationFrom
                            is not null)
                        {
                            maxDate = this._ParticipationHistoryDict[l_S3CContract.ContractNumber][i + 1]
                                .ParticipationFrom.Value.AddDays(-1);
                        }
                    }
                }
            }
        }

        return ret;
    }


    /// <summary>
    /// Returns false when the selected contract has ended. It also returns false when the contract
    /// ends in the current quarter or the next one of the same year and the user answers No.
    /// Open-ended contracts and missing selections pass.
    /// </summary>
    private bool CheckContractValidation()
    {
        S3CDataContainer l_S3CContract = this.getSelectedContractContainer();

        if (l_S3CContract != null)
        {
            // MinValue means the contract has no end, so it is always valid.
            if (l_S3CContract.ContractValidUntil == DateTime.MinValue)
            {
                return true;
            }
            // The contract's last day is compared with today, so a contract ending today still
            // passes this check.
            if (l_S3CContract.ContractValidUntil < DateTime.Today)
            {
                MessageDialog.ShowError(this, string.Format(SR.S3CIntegratedCareView_ContractIsNotValid,
                    l_S3CContract.ContractValidUntil.ToString("dd.MM.yyyy")));
                return false;
            }

            // Quarters are compared only within the same year. Example: now in Q2 and an end in Q3
            // prompts, while now in Q4 and an end in Q1 of the next year does not.
            Quarter contractEndDateQuarter = new Quarter(l_S3CContract.ContractValidUntil);
            Quarter nowQuarter = new Quarter(DateTime.Now);

            if (contractEndDateQuarter.Year == nowQuarter.Year
                && (contractEndDateQuarter.QuarterIndex == nowQuarter.QuarterIndex ||
                    contractEndDateQuarter.QuarterIndex - 1 == nowQuarter.QuarterIndex))
            {
                DialogResult result = MessageDialog.YesNo(
                    this,
                    string.Format(
                        SR.S3CIntegratedCareView_ContractEndsTo,
                        l_S3CContract.ContractValidUntil.ToString("dd.MM.yyyy")), MessageBoxDefaultButton.Button2);

                // Button2 makes No the default, so confirming takes an explicit Yes.
                if (result == DialogResult.No)
                {
                    return false;
                }
            }
        }

        return true;
    }

    /// <summary>
    /// Enables the common patient search context command if it exists and is currently disabled.
    /// </summary>
    private void EnablePotentialPatientSearchButton()
    {
        ApplicationCommand cmd = this._UIService["Patient.SearchContextMenu.Common2"];
        if (cmd != null && !cmd.Enabled)
        {
            cmd.Enabled = true;
        }
    }

    /// <summary>
    /// Sets both the control cursor and UseWaitCursor, so child controls show the wait cursor too.
    /// </summary>
    internal void SetWaitCursor(bool set)
    {
        if (set == true)
        {
            this.Cursor = Cursors.WaitCursor;
            this.UseWaitCursor = true;
        }
        else
        {
            this.Cursor = Cursors.Default;
            this.UseWaitCursor = false;
        }
    }


    /// <summary>
    /// Returns true when at least one care provider group of the contract may register today. The
    /// contract must be in the cost center's region, and the group's registration rules must allow
    /// registration today. The group's criteria must then either be absent or have every top-level
    /// formula item pass.
    /// </summary>
    private bool CheckCareProviderParticipationPossibility(S3CDataContainer contract)
    {
        List<S3CCareProvider> docs = new List<S3CCareProvider>();

        if (contract != null)
        {
            bool possible = false;

            // A contract outside the region yields no possible groups and returns false.
            if (contract.IsInRegion(_CurrentCostCenter, DateTime.Today) == true)
            {

                foreach (S3CCareProvider doc in contract.ContractForCareProvider)
                {
                    possible = false;

                    // possible stays false when registration rules fail, so the group is not
                    // counted.
                    if (contract.ContractRulesRegistration(DateTime.Today, doc.ID, vertragFristen_listeV.arztanmeldung) == true)
                    {


                        // Criteria that exist but have no formula leave possible false.
                        if (contract.HasCareProviderCriterias(doc.ID, DateTime.Today) == true)
                        {
                            kriterien crit = contract.GetCareProviderCriterias(doc.ID, DateTime.Today);

                            if (crit is not null && crit.formel is not null && crit.formel.Item is not null)
                            {
                                object Item = crit.formel.Item;
                                logik_typ formel = Item as logik_typ;

                                for (int i = 0; i < formel.Items.Length; i++)
                                {

                                    // A nested logic item passes only if every one of its element
                                    // names is ichIstTeilnehmer. Any other element name fails it.
                                    if (formel.Items[i] is logik_typ)
                                    {
                                        List<ItemsChoiceType2> types = new List<ItemsChoiceType2>((formel.Items[i] as logik_typ).ItemsElementName);


                                        if (types.Exists(p => p != ItemsChoiceType2.ichIstTeilnehmer))
                                        {
                                            possible = false;
                                        }
                                        else
                                        {
                                            possible = true;
                                        }
                                    }
                                    else if (formel.Items[i] is bereich_typ)
                                    {
                                        // Range items about other person kinds leave possible
                                        // unchanged. So do item types not handled here.
                                        bereich_typ bereich = formel.Items[i] as bereich_typ;

                                        if (bereich.personen_art == personen_vergleichswert_typPersonen_art.LE)
                                        {
                                            // The range value must equal "Item" plus the two-digit
                                            // KV region. Example: region 3 gives "Item03".
                                            if (bereich.V.ToString().Equals("Item" + contract.GetKVRegion(this._CurrentCostCenter).ToString("00")))
                                            {
                                                possible = true;
                                            }
                                            else
                                            {
                                                possible = false;
                                            }
                                        }
                                    }

                                    // The first failing item stops the evaluation of this group.
                                    if (!possible)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A group without criteria is possible once registration is allowed.
                            possible = true;
                        }
                    }

                    // A group counts only if its last evaluated state was possible.
                    if (possible == true)
                    {
                        docs.Add(doc);
                    }
                }
            }
        }


        // docs only collects passing groups. The method returns true when at least one group
        // passed.
        return (docs.Count > 0);
    }
    #region Eventhandler


    private void _HpService_CareProviderDocumentCreated(object sender, EventArgs e)
    {
    }


    /// <summary>
    /// Re-reads the cost center and rebinds the care provider combo, which triggers a provider
    /// reload through the combo's selection event.
    /// </summary>
    private void _UmService_CostCenterSelectionChanged(object sender, EventArgs e)
    {
        _CurrentCostCenter = _UmService.GetSelectedCostCenter();
        SetCareProviders();
    }

    /// <summary>
    /// Every provider change reloads participations and the contract grid.
    /// </summary>
    private void _cbCareProvider_SelectedIndexChanged(object sender, EventArgs e)
    {
        this.ReloadAvailableContracts();
    }


    /// <summary>
    /// Rows with an empty contract number are ignored.
    /// </summary>
    private void _ugContracts_AfterRowActivate(object sender, EventArgs e)
    {
        string selContract = this.getSelectedContract();

        if (!string.IsNullOrEmpty(selContract))
        {
            // Details are filled before the button sync. Both read the same contract number.
            this.DisplayContractData(selContract);

            this.SynchronizeRibbonCareProviderParticipationButtons();

            this.ReloadCareProviderDocuments(selContract);
        }
    }


    /// <summary>
    /// Opens the active document without participation context.
    /// </summary>
    private void _ugDocuments_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
    {
        if (this._ugDocuments.ActiveRow != null)
        {
            dokument_typ document = (dokument_typ)this._ugDocuments.ActiveRow.Cells["document"]
                .Value;
            this.OpenContractDocument(document);
        }
    }


    #region Command handling

    /// <summary>
    /// Bound to the ribbon refresh command in OnShowUI.
    /// </summary>
    private void _btReloadContractData(object sender, CommandEventArgs e)
    {
        this.ReloadAvailableContracts();
    }


    /// <summary>
    /// Closes the child window hosting this view.
    /// </summary>
    private void CancelContractDataHandler(object sender, CommandEventArgs e)
    {
        this.Document.ChildWindow.Close();
        // Marks the command handled once the window is closed.
        e.Handled = true;
    }

    /// <summary>
    /// Each command handler resyncs the buttons afterwards because participation state may have
    /// changed.
    /// </summary>
    protected void ApplyCareProviderContractParticopation_Click(object sender, CommandEventArgs args)
    {
        this.RequestParticipation();
        this.SynchronizeRibbonCareProviderParticipationButtons();
    }

    /// <summary>
    /// Activation can turn a requested entry into an active one, so the buttons are resynced.
    /// </summary>
    protected void ActivateCareProviderContractParticopation_Click(object sender, CommandEventArgs args)
    {
        this.DoParticipation();
        this.SynchronizeRibbonCareProviderParticipationButtons();
    }

    /// <summary>
    /// Cancelling ends the open participation, so the buttons are resynced.
    /// </summary>
    protected void DeactivateCareProviderContractParticopation_Click(object sender, CommandEventArgs args)
    {
        this.CancelParticipation();
        this.SynchronizeRibbonCareProviderParticipationButtons();
    }

    #endregion

    /// <summary>
    /// Fills the status icon, tooltip and hidden sort key for each history row from the
    /// participation's status today. Rows without a start are shown as requested and take sort key
    /// 1.
    /// </summary>
    private void _ugCareProviderParticipationHistory_InitializeRow(object sender, InitializeRowEventArgs e)
    {
        CareProviderParticipation cpp = (CareProviderParticipation)e.Row.Cells["participation"].Value;
        if (cpp != null)
        {
            UltraGridCell bitmap = null;
            bitmap = e.Row.Cells["participationstatusbitmap"];

            // GetParticipationStatus classifies the start and optional end against the present.
            if (cpp.ParticipationFrom is not null)
            {
                var status = this._HpService.GetParticipationStatus(
                    cpp.ParticipationFrom.Value,
                    cpp.ParticipationUntil,
                    null,
                    null);

                // Past rows take increasing keys from 100, so they sort after present and
                // requested rows.
                if (status == ParticipationStatus.Past)
                {
                    bitmap.Value = SR.Status_Past;
                    bitmap.ToolTipText = SR.Status_Past_Info;
                    e.Row.Cells["sort"].Value = this._HistoricParticipationSort;
                    this._HistoricParticipationSort++;
                }
                else if (status == ParticipationStatus.Present)
                {
                    bitmap.Value = SR.Status_Present;
                    bitmap.ToolTipText = SR.Status_Present_Info;
                    // Present rows take key 0 and sort first.
                    e.Row.Cells["sort"].Value = 0;
                }
                else
                {
                    // Future
                    bitmap.Value = SR.Status_Future;
                    bitmap.ToolTipText = SR.Status_Future_Info;
                    e.Row.Cells["sort"].Value = this._FutureParticipationSort;
                    this._FutureParticipationSort++;
                }

            }
            else
            {
                // Requested rows take key 1 and sort right after present ones. They share the
                // future icon but use a request tooltip.
                e.Row.Cells["sort"].Value = 1;
                bitmap.Value = SR.Status_Future;
                bitmap.ToolTipText = SR.RequestParticipation;
            }


        }
    }

    /// <summary>
    /// Caches the activated participation for the double-click edit handler.
    /// </summary>
    private void _ugCareProviderParticipationHistory_AfterRowActivate(object sender, EventArgs e)
    {
        if (this._ugCareProviderParticipationHistory.ActiveRow != null)
        {
            this._CurrentParticipation = (CareProviderParticipation)this._ugCareProviderParticipationHistory.ActiveRow.Cells["participation"].Value;
        }
    }

    private void _ugCareProviderDocument_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
    {
        Dorrezo.Evlerio.Beo.ContractManagement.CareProviderDocument doc = null;

        if (doc.DynFormRowId is not null)
        {
            IClientForm l_Form =
                _FormFactory.LoadForm(From.DefaultReferenceRecordId(doc.DynFormRowId.Value).DisplayedAsDialog());

            l_Form.DisableAllViewElements();

            l_Form.ShowView();
        }
        else
        {
            IClientForm l_Form = this.CreateIcfFormular(doc.IcfName, doc.IcfValidFrom, false);
            this._HpService.AddDynFormInfo(l_Form.InstanceId, doc.CareProviderParticipationID);

            l_Form.ShowView();
        }

    }

    private void _ugContracts_MouseHover(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// A right click makes the row under the pointer the selected and active row. Any context
    /// action then works on that row.
    /// </summary>
    private void UltraGrid_MouseDown(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Right)
        {
            UltraGrid grid = (UltraGrid)sender;

            // GetRowAtPoint returns null over headers or empty space, and then nothing changes.
            UltraGridRow r = GridHelper.GetRowAtPoint(grid, e.Location);

            if (r != null)
            {
                r.Selected = true;
                grid.ActiveRow = r;
            }
        }
    }

    /// <summary>
    /// Lays out the contract grid: read-only columns, fixed widths, centred date columns, a count
    /// caption and a default sort. Exceptions are only traced, leaving whatever part of the layout
    /// was already applied.
    /// </summary>
    private void GridInitializeLayout(object sender, InitializeLayoutEventArgs e)
    {
        try
        {
            e.Layout.Override.AllowRowSummaries = AllowRowSummaries.True;
            e.Layout.Override.ExpansionIndicator = ShowExpansionIndicator.CheckOnExpand;
            e.Layout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            e.Layout.Override.MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Override.MergedCellContentArea = MergedCellContentArea.VisibleRect;
            e.Layout.Override.RowSizingAutoMaxLines = 3;
            e.Layout.Override.RowSizing = RowSizing.AutoFree;
            e.Layout.Override.RowAlternateAppearance.BackColor = Color.FromArgb(222, 231, 245);
            e.Layout.Override.SelectTypeCell = SelectType.Single;
            e.Layout.Override.SelectTypeRow = SelectType.Single;

            e.Layout.AutoFitStyle = AutoFitStyle.None;
            e.Layout.Bands[0].Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;


            // Runs a fresh contract query just to count the contracts for the footer caption.
            List<S3CDataContainer> contracts = this.PossibleContracts();
            // Zero contracts gives "Keine Verträge", one gives "1 Vertrag", and n gives "n
            // Verträge".
            e.Layout.Bands[0].SummaryFooterCaption = (contracts != null && contracts.Count > 0) ? (contracts.Count == 1) ? "1 Vertrag" : contracts.Count.ToString() + " Verträge" : "Keine Verträge";

            e.Layout.Bands[0].Columns["contractnumber"].Header.Caption = "Vertragskürzel";
            e.Layout.Bands[0].Columns["name"].Header.Caption = "Vertragsname";
            e.Layout.Bands[0].Columns["isparticipating"].Header.Caption = string.Empty;
            e.Layout.Bands[0].Columns["validfrom"].Header.Caption = string.Empty;
            e.Layout.Bands[0].Columns["validuntil"].Header.Caption = string.Empty;

            e.Layout.Bands[0].Columns["contractnumber"].MinWidth = 100;
            e.Layout.Bands[0].Columns["contractnumber"].MaxWidth = 100;

            e.Layout.Bands[0].Columns["name"].MinWidth = 650;
            e.Layout.Bands[0].Columns["name"].MaxWidth = 650;

            e.Layout.Bands[0].Columns["validfrom"].CellAppearance.TextHAlign = HAlign.Center;
            e.Layout.Bands[0].Columns["validfrom"].MinWidth = 100;
            e.Layout.Bands[0].Columns["validfrom"].MaxWidth = 100;

            e.Layout.Bands[0].Columns["validuntil"].CellAppearance.TextHAlign = HAlign.Center;
            e.Layout.Bands[0].Columns["validuntil"].MinWidth = 100;
            e.Layout.Bands[0].Columns["validuntil"].MaxWidth = 100;

            e.Layout.Bands[0].Columns["validfrom"].Format = "dd.MM.yyyy";
            e.Layout.Bands[0].Columns["validuntil"].Format = "dd.MM.yyyy";

            // The default sort is ascending by contract number, then by start date.
            e.Layout.Bands[0].SortedColumns.Clear();
            e.Layout.Bands[0].SortedColumns.Add("contractnumber", false);
            e.Layout.Bands[0].SortedColumns.Add("validfrom", false);

            // Every column is auto-sized to its visible rows and made non-editable.
            IEnumerator en = e.Layout.Bands[0].Columns.GetEnumerator();
            while (en.MoveNext())
            {
                UltraGridColumn col = (UltraGridColumn)en.Current;
                col.PerformAutoResize(PerformAutoSizeType.VisibleRows);
                col.CellActivation = Activation.NoEdit;
            }
            e.Layout.AutoFitStyle = AutoFitStyle.None;
        }
        catch (Exception ex)
        {
            // Layout errors are only traced and do not stop the view.
            System.Diagnostics.Trace.WriteLine(ex.Message);
        }
    }

    /// <summary>
    /// Lays out the documents grid with read-only columns and the name column sorted ascending.
    /// Exceptions are only traced.
    /// </summary>
    private void _ugDocuments_InitializeLayout(object sender, InitializeLayoutEventArgs e)
    {
        try
        {
            e.Layout.Override.AllowRowSummaries = AllowRowSummaries.True;
            e.Layout.Override.ExpansionIndicator = ShowExpansionIndicator.CheckOnExpand;
            e.Layout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            e.Layout.Override.MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Override.MergedCellContentArea = MergedCellContentArea.VisibleRect;
            e.Layout.Override.RowSizingAutoMaxLines = 3;
            e.Layout.Override.RowSizing = RowSizing.AutoFree;
            e.Layout.Override.RowAlternateAppearance.BackColor = Color.FromArgb(222, 231, 245);
            e.Layout.Override.SelectTypeCell = SelectType.Single;
            e.Layout.Override.SelectTypeRow = SelectType.Single;

            e.Layout.AutoFitStyle = AutoFitStyle.None;
            e.Layout.Bands[0].Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;


            // The document object column stays hidden. It exists only so the double-click handler
            // can read the object back.
            e.Layout.Bands[0].Columns["document"].Hidden = true;

            e.Layout.Bands[0].Columns["name"].Header.Caption = "Name";


            // The documents grid is sorted by name, ascending.
            e.Layout.Bands[0].SortedColumns.Clear();
            e.Layout.Bands[0].SortedColumns.Add("name", false);

            IEnumerator en = e.Layout.Bands[0].Columns.GetEnumerator();

            while (en.MoveNext())
            {
                UltraGridColumn col = (UltraGridColumn)en.Current;
                col.PerformAutoResize(PerformAutoSizeType.VisibleRows);
                col.CellActivation = Activation.NoEdit;
            }

            e.Layout.AutoFitStyle = AutoFitStyle.None;
        }
        catch (Exception ex)
        {
            System.Diagnostics.Trace.WriteLine(ex.Message);
        }
    }

    /// <summary>
    /// Lays out the history grid. It hides the object and sort-key columns, centres the dates and
    /// sorts by status key and then by start date, newest first.
    /// </summary>
    private void _ugCareProviderParticipationHistory_InitializeLayout(object sender, InitializeLayoutEventArgs e)
    {
        try
        {
            e.Layout.Override.AllowRowSummaries = AllowRowSummaries.True;
            e.Layout.Override.ExpansionIndicator = ShowExpansionIndicator.CheckOnExpand;
            e.Layout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            e.Layout.Override.MergedCellStyle = MergedCellStyle.Always;
            e.Layout.Override.MergedCellContentArea = MergedCellContentArea.VisibleRect;
            e.Layout.Override.RowSizingAutoMaxLines = 3;
            e.Layout.Override.RowSizing = RowSizing.AutoFree;
            e.Layout.Override.RowAlternateAppearance.BackColor = Color.FromArgb(222, 231, 245);
            e.Layout.Override.SelectTypeCell = SelectType.Single;
            e.Layout.Override.SelectTypeRow = SelectType.Single;

            e.Layout.AutoFitStyle = AutoFitStyle.None;
            e.Layout.Bands[0].Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;


            // The sort column stays hidden. InitializeRow fills it so that present rows sort
            // first.
            e.Layout.Bands[0].Columns["participation"].Hidden = true;
            e.Layout.Bands[0].Columns["sort"].Hidden = true;

            e.Layout.Bands[0].Columns["from"].Header.Caption = "Von";
            e.Layout.Bands[0].Columns["until"].Header.Caption = "Bis";
            e.Layout.Bands[0].Columns["group"].Header.Caption = "LEG";
            e.Layout.Bands[0].Columns["participationstatusbitmap"].Header.Caption = string.Empty;

            e.Layout.Bands[0].Columns["from"].CellAppearance.TextHAlign = HAlign.Center;
            e.Layout.Bands[0].Columns["from"].MinWidth = 100;
            e.Layout.Bands[0].Columns["from"].MaxWidth = 100;

            e.Layout.Bands[0].Columns["until"].CellAppearance.TextHAlign = HAlign.Center;
            e.Layout.Bands[0].Columns["until"].MinWidth = 100;
            e.Layout.Bands[0].Columns["until"].MaxWidth = 100;

            e.Layout.Bands[0].Columns["from"].Format = "dd.MM.yyyy";
            e.Layout.Bands[0].Columns["until"].Format = "dd.MM.yyyy";

            // Ascending by the hidden status key, then descending by start date.
            e.Layout.Bands[0].SortedColumns.Clear();
            e.Layout.Bands[0].SortedColumns.Add("sort", false);
            e.Layout.Bands[0].SortedColumns.Add("from", true);

            IEnumerator en = e.Layout.Bands[0].Columns.GetEnumerator();

            while (en.MoveNext())
            {
                UltraGridColumn col = (UltraGridColumn)en.Current;
                col.PerformAutoResize(PerformAutoSizeType.VisibleRows);
                col.CellActivation = Activation.NoEdit;
            }
            e.Layout.AutoFitStyle = AutoFitStyle.None;
        }
        catch (Exception ex)
        {
            System.Diagnostics.Trace.WriteLine(ex.Message);
        }
    }


    /// <summary>
    /// Edits the participation cached by the last row activation. A double click without an active
    /// row does nothing.
    /// </summary>
    private void _ugCareProviderParticipationHistory_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        if (this._ugCareProviderParticipationHistory.ActiveRow != null
           && this._CurrentParticipation != null)
        {
            this.EditParticipation(this._CurrentParticipation.CareProviderParticipationId);
        }
    }

    #endregion

    #region Component Designer generated code

    /// <summary>
    /// Designer-built layout. Besides the controls, it wires the grid layout, row, activation,
    /// mouse and double-click handlers and the care provider combo's selection handler that drive
    /// the rest of the view.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources =
            new System.ComponentModel.ComponentResourceManager(typeof(S3CIntegratedCareView));
        Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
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
        Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
        this.splitContainerMainHorizontal = new System.Windows.Forms.SplitContainer();
        this.tableLayoutPanelTop = new System.Windows.Forms.TableLayoutPanel();
        this._gbContracts = new System.Windows.Forms.GroupBox();
        this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
        this._ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
        this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
        this._utpHistory = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
        this._ugCareProviderParticipationHistory = new Infragistics.Win.UltraWinGrid.UltraGrid();
        this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
        this._ugCareProviderDocument = new Infragistics.Win.UltraWinGrid.UltraGrid();
        this._ugContracts = new Infragistics.Win.UltraWinGrid.UltraGrid();
        this.panel2 = new System.Windows.Forms.Panel();
        this._cbCareProvider = new System.Windows.Forms.ComboBox();
        this.label2 = new System.Windows.Forms.Label();
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.panel1 = new System.Windows.Forms.Panel();
        this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        this._gpContractDetails = new Infragistics.Win.Misc.UltraGroupBox();
        this.cmbLEG = new System.Windows.Forms.ComboBox();
        this.lbModules = new System.Windows.Forms.ListBox();
        this.tbContractOfferUntil = new System.Windows.Forms.TextBox();
        this.tbContractOfferFrom = new System.Windows.Forms.TextBox();
        this.tbContractPatients = new System.Windows.Forms.TextBox();
        this.tbPatientAgeUntil = new System.Windows.Forms.TextBox();
        this.tbContractDataUntil = new System.Windows.Forms.TextBox();
        this.tbPatientAgeFrom = new System.Windows.Forms.TextBox();
        this.tbContractDataFrom = new System.Windows.Forms.TextBox();
        this.tbContractNumber = new System.Windows.Forms.TextBox();
        this.tbContractContent = new System.Windows.Forms.TextBox();
        this.tbInsurances = new System.Windows.Forms.TextBox();
        this._gbContractDocuments = new Infragistics.Win.Misc.UltraGroupBox();
        this._ugDocuments = new Infragistics.Win.UltraWinGrid.UltraGrid();
        this.toolTip = new System.Windows.Forms.ToolTip(this.components);
        System.Windows.Forms.Label label12 = new System.Windows.Forms.Label();
        System.Windows.Forms.Label label10 = new System.Windows.Forms.Label();
        System.Windows.Forms.Label label11 = new System.Windows.Forms.Label();
        System.Windows.Forms.Label label9 = new System.Windows.Forms.Label();
        System.Windows.Forms.Label label8 = new System.Windows.Forms.Label();
        System.Windows.Forms.Label label6 = new System.Windows.Forms.Label();
        System.Windows.Forms.Label label3 = new System.Windows.Forms.Label();
        System.Windows.Forms.Label label5 = new System.Windows.Forms.Label();
        System.Windows.Forms.Label label7 = new System.Windows.Forms.Label();
        System.Windows.Forms.Label label4 = new System.Windows.Forms.Label();
        System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
        System.Windows.Forms.Label descriptionParticipatingHealthInsurancesLabel = new System.Windows.Forms.Label();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainerMainHorizontal)).BeginInit();
        this.splitContainerMainHorizontal.Panel1.SuspendLayout();
        this.splitContainerMainHorizontal.Panel2.SuspendLayout();
        this.splitContainerMainHorizontal.SuspendLayout();
        this.tableLayoutPanelTop.SuspendLayout();
        this._gbContracts.SuspendLayout();
        this.tableLayoutPanel2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this._ultraTabControl1)).BeginInit();
        this._ultraTabControl1.SuspendLayout();
        this._utpHistory.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this._ugCareProviderParticipationHistory)).BeginInit();
        this.ultraTabPageControl2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this._ugCareProviderDocument)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this._ugContracts)).BeginInit();
        this.panel2.SuspendLayout();
        this.panel1.SuspendLayout();
        this.tableLayoutPanel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this._gpContractDetails)).BeginInit();
        this._gpContractDetails.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this._gbContractDocuments)).BeginInit();
        this._gbContractDocuments.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this._ugDocuments)).BeginInit();
        this.SuspendLayout();
        // 
        // splitContainerMainHorizontal
        // 
        resources.ApplyResources(this.splitContainerMainHorizontal, "splitContainerMainHorizontal");
        this.splitContainerMainHorizontal.Name = "splitContainerMainHorizontal";
        // 
        // splitContainerMainHorizontal.Panel1
        // 
        this.splitContainerMainHorizontal.Panel1.Controls.Add(this.tableLayoutPanelTop);
        resources.ApplyResources(this.splitContainerMainHorizontal.Panel1,
            "splitContainerMainHorizontal.Panel1");
        // 
        // splitContainerMainHorizontal.Panel2
        // 
        this.splitContainerMainHorizontal.Panel2.Controls.Add(this.panel1);
        resources.ApplyResources(this.splitContainerMainHorizontal.Panel2,
            "splitContainerMainHorizontal.Panel2");
        // 
        // tableLayoutPanelTop
        // 
        resources.ApplyResources(this.tableLayoutPanelTop, "tableLayoutPanelTop");
        this.tableLayoutPanelTop.Controls.Add(this._gbContracts, 0, 1);
        this.tableLayoutPanelTop.Controls.Add(this.groupBox1, 0, 0);
        this.tableLayoutPanelTop.Name = "tableLayoutPanelTop";
        // 
        // _gbContracts
        // 
        resources.ApplyResources(this._gbContracts, "_gbContracts");
        this._gbContracts.Controls.Add(this.tableLayoutPanel2);
        this._gbContracts.Controls.Add(this.panel2);
        this._gbContracts.Name = "_gbContracts";
        this._gbContracts.TabStop = false;
        // 
        // tableLayoutPanel2
        // 
        resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
        this.tableLayoutPanel2.Controls.Add(this._ultraTabControl1, 1, 0);
        this.tableLayoutPanel2.Controls.Add(this._ugContracts, 0, 0);
        this.tableLayoutPanel2.Name = "tableLayoutPanel2";
        // 
        // _ultraTabControl1
        // 
        this._ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
        this._ultraTabControl1.Controls.Add(this._utpHistory);
        this._ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
        resources.ApplyResources(this._ultraTabControl1, "_ultraTabControl1");
        this._ultraTabControl1.Name = "_ultraTabControl1";
        this._ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
        Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
        ultraTab3.TabPage = this._utpHistory;
        resources.ApplyResources(ultraTab3, "ultraTab1");
        ultraTab3.ForceApplyResources = "";
        Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
        ultraTab4.TabPage = this.ultraTabPageControl2;
        resources.ApplyResources(ultraTab4, "ultraTab2");
        ultraTab4.ForceApplyResources = "";
        this._ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] { ultraTab3, ultraTab4 });
        // 
        // ultraTabSharedControlsPage1
        // 
        resources.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");        
        this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
        // 
        // _utpHistory
        // 
        this._utpHistory.Controls.Add(this._ugCareProviderParticipationHistory);
        resources.ApplyResources(this._utpHistory, "_utpHistory");
        this._utpHistory.Name = "_utpHistory";
        // 
        // _ugCareProviderParticipationHistory
        // 
        appearance1.BackColor = System.Drawing.SystemColors.Window;
        appearance1.BorderColor = System.Drawing.Color.Silver;
        this._ugCareProviderParticipationHistory.DisplayLayout.Appearance = appearance1;
        this._ugCareProviderParticipationHistory.DisplayLayout.AutoFitStyle =
            Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
        this._ugCareProviderParticipationHistory.DisplayLayout.BorderStyle =
            Infragistics.Win.UIElementBorderStyle.Solid;
        this._ugCareProviderParticipationHistory.DisplayLayout.MaxColScrollRegions = 1;
        this._ugCareProviderParticipationHistory.DisplayLayout.MaxRowScrollRegions = 1;
        appearance2.BackColor = System.Drawing.SystemColors.Highlight;
        appearance2.ForeColor = System.Drawing.SystemColors.HighlightText;
        this._ugCareProviderParticipationHistory.DisplayLayout.Override.ActiveRowAppearance = appearance2;
        this._ugCareProviderParticipationHistory.DisplayLayout.Override.AllowAddNew =
            Infragistics.Win.UltraWinGrid.AllowAddNew.No;
        this._ugCareProviderParticipationHistory.DisplayLayout.Override.AllowColMoving =
            Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
        this._ugCareProviderParticipationHistory.DisplayLayout.Override.AllowColSwapping =
            Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
        this._ugCareProviderParticipationHistory.DisplayLayout.Override.AllowDelete =
            Infragistics.Win.DefaultableBoolean.False;
        this._ugCareProviderParticipationHistory.DisplayLayout.Override.AllowRowFiltering =
            Infragistics.Win.DefaultableBoolean.False;
        this._ugCareProviderParticipationHistory.DisplayLayout.Override.AllowUpdate =
            Infragistics.Win.DefaultableBoolean.False;
        appearance3.BackColor = System.Drawing.Color.Transparent;
        appearance3.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
        appearance3.BorderAlpha = Infragistics.Win.Alpha.Transparent;
        appearance3.BorderColor3DBase = System.Drawing.Color.Transparent;
        appearance3.ForeColor = System.Drawing.Color.Transparent;
        appearance3.ForeColorDisabled = System.Drawing.Color.Transparent;
        appearance3.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
        this._ugCareProviderParticipationHistory.DisplayLayout.Override.CellButtonAppearance = appearance3;
        this._ugCareProviderParticipationHistory.DisplayLayout.Override.CellClickAction =
            Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        this._ugCareProviderParticipationHistory.DisplayLayout.Override.HeaderClickAction =
            Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
        appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(231)))), ((int)(((byte)(245)))));
        this._ugCareProviderParticipationHistory.DisplayLayout.Override.RowAlternateAppearance = appearance4;
        this._ugCareProviderParticipationHistory.DisplayLayout.Override.RowSelectors =
            Infragistics.Win.DefaultableBoolean.False;
        this._ugCareProviderParticipationHistory.DisplayLayout.Override.SelectTypeCell =
            Infragistics.Win.UltraWinGrid.SelectType.Single;
        this._ugCareProviderParticipationHistory.DisplayLayout.Override.SelectTypeRow =
            Infragistics.Win.UltraWinGrid.SelectType.Single;
        this._ugCareProviderParticipationHistory.DisplayLayout.ScrollBounds =
            Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
        this._ugCareProviderParticipationHistory.DisplayLayout.ScrollStyle =
            Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
        this._ugCareProviderParticipationHistory.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
        resources.ApplyResources(this._ugCareProviderParticipationHistory, "_ugCareProviderParticipationHistory");
        this._ugCareProviderParticipationHistory.Name = "_ugCareProviderParticipationHistory";
        this._ugCareProviderParticipationHistory.Tag = "begin";
        this._ugCareProviderParticipationHistory.InitializeLayout +=
            new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(
                this._ugCareProviderParticipationHistory_InitializeLayout);
        this._ugCareProviderParticipationHistory.InitializeRow +=
            new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(
                this._ugCareProviderParticipationHistory_InitializeRow);
        this._ugCareProviderParticipationHistory.AfterRowActivate +=
            new System.EventHandler(this._ugCareProviderParticipationHistory_AfterRowActivate);
        this._ugCareProviderParticipationHistory.MouseDoubleClick +=
            new System.Windows.Forms.MouseEventHandler(this._ugCareProviderParticipationHistory_MouseDoubleClick);
        this._ugCareProviderParticipationHistory.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UltraGrid_MouseDown);
        // 
        // ultraTabPageControl2
        // 
        this.ultraTabPageControl2.Controls.Add(this._ugCareProviderDocument);
        resources.ApplyResources(this.ultraTabPageControl2, "ultraTabPageControl2");
        this.ultraTabPageControl2.Name = "ultraTabPageControl2";
        // 
        // _ugCareProviderDocument
        // 
        appearance5.BackColor = System.Drawing.SystemColors.Window;
        appearance5.BorderColor = System.Drawing.Color.Silver;
        this._ugCareProviderDocument.DisplayLayout.Appearance = appearance5;
        this._ugCareProviderDocument.DisplayLayout.AutoFitStyle =
            Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
        this._ugCareProviderDocument.DisplayLayout.BorderStyle =
            Infragistics.Win.UIElementBorderStyle.Solid;
        this._ugCareProviderDocument.DisplayLayout.MaxColScrollRegions = 1;
        this._ugCareProviderDocument.DisplayLayout.MaxRowScrollRegions = 1;
        appearance6.BackColor = System.Drawing.SystemColors.Highlight;
        appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
        this._ugCareProviderDocument.DisplayLayout.Override.ActiveCellAppearance = appearance6;
        this._ugCareProviderDocument.DisplayLayout.Override.AllowAddNew =
            Infragistics.Win.UltraWinGrid.AllowAddNew.No;
        this._ugCareProviderDocument.DisplayLayout.Override.AllowColMoving =
            Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
        this._ugCareProviderDocument.DisplayLayout.Override.AllowColSwapping =
            Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
        this._ugCareProviderDocument.DisplayLayout.Override.AllowDelete =
            Infragistics.Win.DefaultableBoolean.False;
        this._ugCareProviderDocument.DisplayLayout.Override.AllowRowFiltering =
            Infragistics.Win.DefaultableBoolean.False;
        this._ugCareProviderDocument.DisplayLayout.Override.AllowUpdate =
            Infragistics.Win.DefaultableBoolean.False;
        this._ugCareProviderDocument.DisplayLayout.Override.CellClickAction =
            Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        this._ugCareProviderDocument.DisplayLayout.Override.HeaderClickAction =
            Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
        appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(231)))), ((int)(((byte)(245)))));
        this._ugCareProviderDocument.DisplayLayout.Override.RowAlternateAppearance = appearance7;
        this._ugCareProviderDocument.DisplayLayout.Override.RowSelectors =
            Infragistics.Win.DefaultableBoolean.False;
        this._ugCareProviderDocument.DisplayLayout.Override.SelectTypeCell =
            Infragistics.Win.UltraWinGrid.SelectType.Single;
        this._ugCareProviderDocument.DisplayLayout.Override.SelectTypeRow =
            Infragistics.Win.UltraWinGrid.SelectType.Single;
        this._ugCareProviderDocument.DisplayLayout.ScrollBounds =
            Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
        this._ugCareProviderDocument.DisplayLayout.ScrollStyle =
            Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
        this._ugCareProviderDocument.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
        resources.ApplyResources(this._ugCareProviderDocument, "_ugCareProviderDocument");
        this._ugCareProviderDocument.Name = "_ugCareProviderDocument";
        this._ugCareProviderDocument.Tag = "begin";
        this._ugCareProviderDocument.DoubleClickRow +=
            new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(
                this._ugCareProviderDocument_DoubleClickRow);
        this._ugCareProviderDocument.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UltraGrid_MouseDown);
        // 
        // _ugContracts
        // 
        appearance8.BackColor = System.Drawing.SystemColors.Window;
        appearance8.BorderColor = System.Drawing.Color.Silver;
        this._ugContracts.DisplayLayout.Appearance = appearance8;
        this._ugContracts.DisplayLayout.AutoFitStyle =
            Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
        this._ugContracts.DisplayLayout.BorderStyle =
            Infragistics.Win.UIElementBorderStyle.Solid;
        this._ugContracts.DisplayLayout.MaxColScrollRegions = 1;
        this._ugContracts.DisplayLayout.MaxRowScrollRegions = 1;
        appearance9.BackColor = System.Drawing.SystemColors.Highlight;
        appearance9.ForeColor = System.Drawing.SystemColors.HighlightText;
        this._ugContracts.DisplayLayout.Override.ActiveRowAppearance = appearance9;
        this._ugContracts.DisplayLayout.Override.AllowColMoving =
            Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
        this._ugContracts.DisplayLayout.Override.CellClickAction =
            Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        this._ugContracts.DisplayLayout.Override.HeaderClickAction =
            Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
        appearance10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(231)))), ((int)(((byte)(245)))));
        this._ugContracts.DisplayLayout.Override.RowAlternateAppearance = appearance10;
        appearance11.BackColor = System.Drawing.Color.Transparent;
        this._ugContracts.DisplayLayout.Override.RowSelectorAppearance = appearance11;
        this._ugContracts.DisplayLayout.Override.RowSelectors =
            Infragistics.Win.DefaultableBoolean.False;
        this._ugContracts.DisplayLayout.Override.RowSizing =
            Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
        this._ugContracts.DisplayLayout.Override.SelectTypeRow =
            Infragistics.Win.UltraWinGrid.SelectType.Single;
        this._ugContracts.DisplayLayout.ScrollBounds =
            Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
        this._ugContracts.DisplayLayout.ScrollStyle =
            Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
        this._ugContracts.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
        resources.ApplyResources(this._ugContracts, "_ugContracts");
        this._ugContracts.Name = "_ugContracts";
        this._ugContracts.InitializeLayout +=
            new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridInitializeLayout);
        this._ugContracts.AfterRowActivate += new System.EventHandler(this._ugContracts_AfterRowActivate);
        this._ugContracts.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UltraGrid_MouseDown);
        this._ugContracts.MouseHover += new System.EventHandler(this._ugContracts_MouseHover);
        // 
        // panel2
        // 
        this.panel2.Controls.Add(this._cbCareProvider);
        this.panel2.Controls.Add(this.label2);
        resources.ApplyResources(this.panel2, "panel2");
        this.panel2.Name = "panel2";
        // 
        // _cbCareProvider
        // 
        this._cbCareProvider.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        resources.ApplyResources(this._cbCareProvider, "_cbCareProvider");
        this._cbCareProvider.Name = "_cbCareProvider";
        this._cbCareProvider.SelectedIndexChanged += new System.EventHandler(this._cbCareProvider_SelectedIndexChanged);
        // 
        // label2
        // 
        resources.ApplyResources(this.label2, "label2");
        this.label2.BackColor = System.Drawing.Color.Transparent;
        this.label2.Name = "label2";
        // 
        // groupBox1
        // 
        resources.ApplyResources(this.groupBox1, "groupBox1");
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.TabStop = false;
        // 
        // panel1
        // 
        this.panel1.Controls.Add(this.tableLayoutPanel1);
        resources.ApplyResources(this.panel1, "panel1");
        this.panel1.Name = "panel1";
        // 
        // tableLayoutPanel1
        // 
        resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
        this.tableLayoutPanel1.Controls.Add(this._gpContractDetails, 0, 0);
        this.tableLayoutPanel1.Controls.Add(this._gbContractDocuments, 1, 0);
        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        // 
        // _gpContractDetails
        // 
        this._gpContractDetails.Controls.Add(this.cmbLEG);
        this._gpContractDetails.Controls.Add(this.lbModules);
        this._gpContractDetails.Controls.Add(label12);
        this._gpContractDetails.Controls.Add(this.tbContractOfferUntil);
        this._gpContractDetails.Controls.Add(this.tbContractOfferFrom);
        this._gpContractDetails.Controls.Add(label10);
        this._gpContractDetails.Controls.Add(label11);
        this._gpContractDetails.Controls.Add(this.tbContractPatients);
        this._gpContractDetails.Controls.Add(label9);
        this._gpContractDetails.Controls.Add(label8);
        this._gpContractDetails.Controls.Add(this.tbPatientAgeUntil);
        this._gpContractDetails.Controls.Add(this.tbContractDataUntil);
        this._gpContractDetails.Controls.Add(this.tbPatientAgeFrom);
        this._gpContractDetails.Controls.Add(this.tbContractDataFrom);
        this._gpContractDetails.Controls.Add(this.tbContractNumber);
        this._gpContractDetails.Controls.Add(label6);
        this._gpContractDetails.Controls.Add(this.tbContractContent);
        this._gpContractDetails.Controls.Add(label3);
        this._gpContractDetails.Controls.Add(label5);
        this._gpContractDetails.Controls.Add(label7);
        this._gpContractDetails.Controls.Add(label4);
        this._gpContractDetails.Controls.Add(label1);
        this._gpContractDetails.Controls.Add(this.tbInsurances);
        this._gpContractDetails.Controls.Add(descriptionParticipatingHealthInsurancesLabel);
        resources.ApplyResources(this._gpContractDetails, "_gpContractDetails");
        this._gpContractDetails.Name = "_gpContractDetails";
        // 
        // cmbLEG
        // 
        this.cmbLEG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbLEG.FormattingEnabled = true;
        resources.ApplyResources(this.cmbLEG, "cmbLEG");
        this.cmbLEG.Name = "cmbLEG";
        // 
        // lbModules
        // 
        resources.ApplyResources(this.lbModules, "lbModules");
        this.lbModules.FormattingEnabled = true;
        this.lbModules.Name = "lbModules";
        // 
        // label12
        // 
        label12.BackColor = System.Drawing.Color.Transparent;
        resources.ApplyResources(label12, "label12");
        label12.Name = "label12";
        // 
        // tbContractOfferUntil
        // 
        resources.ApplyResources(this.tbContractOfferUntil, "tbContractOfferUntil");
        this.tbContractOfferUntil.Name = "tbContractOfferUntil";
        this.tbContractOfferUntil.ReadOnly = true;
        // 
        // tbContractOfferFrom
        // 
        resources.ApplyResources(this.tbContractOfferFrom, "tbContractOfferFrom");
        this.tbContractOfferFrom.Name = "tbContractOfferFrom";
        this.tbContractOfferFrom.ReadOnly = true;
        // 
        // label10
        // 
        label10.BackColor = System.Drawing.Color.Transparent;
        resources.ApplyResources(label10, "label10");
        label10.Name = "label10";
        // 
        // label11
        // 
        label11.BackColor = System.Drawing.Color.Transparent;
        resources.ApplyResources(label11, "label11");
        label11.Name = "label11";
        // 
        // tbContractPatients
        // 
        resources.ApplyResources(this.tbContractPatients, "tbContractPatients");
        this.tbContractPatients.Name = "tbContractPatients";
        this.tbContractPatients.ReadOnly = true;
        // 
        // label9
        // 
        label9.BackColor = System.Drawing.Color.Transparent;
        resources.ApplyResources(label9, "label9");
        label9.Name = "label9";
        // 
        // label8
        // 
        label8.BackColor = System.Drawing.Color.Transparent;
        resources.ApplyResources(label8, "label8");
        label8.Name = "label8";
        // 
        // tbPatientAgeUntil
        // 
        resources.ApplyResources(this.tbPatientAgeUntil, "tbPatientAgeUntil");
        this.tbPatientAgeUntil.Name = "tbPatientAgeUntil";
        this.tbPatientAgeUntil.ReadOnly = true;
        // 
        // tbContractDataUntil
        // 
        resources.ApplyResources(this.tbContractDataUntil, "tbContractDataUntil");
        this.tbContractDataUntil.Name = "tbContractDataUntil";
        this.tbContractDataUntil.ReadOnly = true;
        // 
        // tbPatientAgeFrom
        // 
        resources.ApplyResources(this.tbPatientAgeFrom, "tbPatientAgeFrom");
        this.tbPatientAgeFrom.Name = "tbPatientAgeFrom";
        this.tbPatientAgeFrom.ReadOnly = true;
        // 
        // tbContractDataFrom
        // 
        resources.ApplyResources(this.tbContractDataFrom, "tbContractDataFrom");
        this.tbContractDataFrom.Name = "tbContractDataFrom";
        this.tbContractDataFrom.ReadOnly = true;
        // 
        // tbContractNumber
        // 
        resources.ApplyResources(this.tbContractNumber, "tbContractNumber");
        this.tbContractNumber.Name = "tbContractNumber";
        this.tbContractNumber.ReadOnly = true;
        // 
        // label6
        // 
        label6.BackColor = System.Drawing.Color.Transparent;
        resources.ApplyResources(label6, "label6");
        label6.Name = "label6";
        // 
        // tbContractContent
        // 
        resources.ApplyResources(this.tbContractContent, "tbContractContent");
        this.tbContractContent.Name = "tbContractContent";
        this.tbContractContent.ReadOnly = true;
        // 
        // label3
        // 
        label3.BackColor = System.Drawing.Color.Transparent;
        resources.ApplyResources(label3, "label3");
        label3.Name = "label3";
        // 
        // label5
        // 
        label5.BackColor = System.Drawing.Color.Transparent;
        resources.ApplyResources(label5, "label5");
        label5.Name = "label5";
        // 
        // label7
        // 
        label7.BackColor = System.Drawing.Color.Transparent;
        resources.ApplyResources(label7, "label7");
        label7.Name = "label7";
        // 
        // label4
        // 
        label4.BackColor = System.Drawing.Color.Transparent;
        resources.ApplyResources(label4, "label4");
        label4.Name = "label4";
        // 
        // label1
        // 
        label1.BackColor = System.Drawing.Color.Transparent;
        resources.ApplyResources(label1, "label1");
        label1.Name = "label1";
        // 
        // tbInsurances
        // 
        resources.ApplyResources(this.tbInsurances, "tbInsurances");
        this.tbInsurances.Name = "tbInsurances";
        this.tbInsurances.ReadOnly = true;
        // 
        // descriptionParticipatingHealthInsurancesLabel
        // 
        descriptionParticipatingHealthInsurancesLabel.BackColor = System.Drawing.Color.Transparent;
        resources.ApplyResources(descriptionParticipatingHealthInsurancesLabel,
            "descriptionParticipatingHealthInsurancesLabel");
        descriptionParticipatingHealthInsurancesLabel.Name =
            "descriptionParticipatingHealthInsurancesLabel";
        // 
        // _gbContractDocuments
        // 
        this._gbContractDocuments.Controls.Add(this._ugDocuments);
        resources.ApplyResources(this._gbContractDocuments, "_gbContractDocuments");
        this._gbContractDocuments.Name = "_gbContractDocuments";
        // 
        // _ugDocuments
        // 
        appearance12.BackColor = System.Drawing.SystemColors.Window;
        appearance12.BorderColor = System.Drawing.Color.Silver;
        this._ugDocuments.DisplayLayout.Appearance = appearance12;
        this._ugDocuments.DisplayLayout.AutoFitStyle =
            Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
        this._ugDocuments.DisplayLayout.BorderStyle =
            Infragistics.Win.UIElementBorderStyle.Solid;
        this._ugDocuments.DisplayLayout.MaxColScrollRegions = 1;
        this._ugDocuments.DisplayLayout.MaxRowScrollRegions = 1;
        appearance13.BackColor = System.Drawing.SystemColors.Highlight;
        appearance13.ForeColor = System.Drawing.SystemColors.HighlightText;
        this._ugDocuments.DisplayLayout.Override.ActiveRowAppearance = appearance13;
        this._ugDocuments.DisplayLayout.Override.AllowAddNew =
            Infragistics.Win.UltraWinGrid.AllowAddNew.No;
        this._ugDocuments.DisplayLayout.Override.AllowColMoving =
            Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
        this._ugDocuments.DisplayLayout.Override.AllowColSwapping =
            Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
        this._ugDocuments.DisplayLayout.Override.AllowDelete =
            Infragistics.Win.DefaultableBoolean.False;
        this._ugDocuments.DisplayLayout.Override.AllowRowFiltering =
            Infragistics.Win.DefaultableBoolean.False;
        this._ugDocuments.DisplayLayout.Override.AllowUpdate =
            Infragistics.Win.DefaultableBoolean.False;
        this._ugDocuments.DisplayLayout.Override.CellClickAction =
            Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        this._ugDocuments.DisplayLayout.Override.HeaderClickAction =
            Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
        appearance14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(231)))), ((int)(((byte)(245)))));
        this._ugDocuments.DisplayLayout.Override.RowAlternateAppearance = appearance14;
        this._ugDocuments.DisplayLayout.Override.RowSelectors =
            Infragistics.Win.DefaultableBoolean.False;
        this._ugDocuments.DisplayLayout.Override.RowSizing =
            Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
        this._ugDocuments.DisplayLayout.Override.SelectTypeRow =
            Infragistics.Win.UltraWinGrid.SelectType.Single;
        this._ugDocuments.DisplayLayout.ScrollBounds =
            Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
        this._ugDocuments.DisplayLayout.ScrollStyle =
            Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
        this._ugDocuments.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
        resources.ApplyResources(this._ugDocuments, "_ugDocuments");
        this._ugDocuments.Name = "_ugDocuments";
        this._ugDocuments.InitializeLayout +=
            new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this._ugDocuments_InitializeLayout);
        this._ugDocuments.DoubleClickRow +=
            new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this._ugDocuments_DoubleClickRow);
        this._ugDocuments.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UltraGrid_MouseDown);
        // 
        // S3CIntegratedCareView
        // 
        resources.ApplyResources(this, "$this");        
        this.Controls.Add(this.splitContainerMainHorizontal);
        this.Name = "S3CIntegratedCareView";
        this.splitContainerMainHorizontal.Panel1.ResumeLayout(false);
        this.splitContainerMainHorizontal.Panel1.PerformLayout();
        this.splitContainerMainHorizontal.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.splitContainerMainHorizontal)).EndInit();
        this.splitContainerMainHorizontal.ResumeLayout(false);
        this.tableLayoutPanelTop.ResumeLayout(false);
        this.tableLayoutPanelTop.PerformLayout();
        this._gbContracts.ResumeLayout(false);
        this.tableLayoutPanel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this._ultraTabControl1)).EndInit();
        this._ultraTabControl1.ResumeLayout(false);
        this._utpHistory.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this._ugCareProviderParticipationHistory)).EndInit();
        this.ultraTabPageControl2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this._ugCareProviderDocument)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this._ugContracts)).EndInit();
        this.panel2.ResumeLayout(false);
        this.panel2.PerformLayout();
        this.panel1.ResumeLayout(false);
        this.tableLayoutPanel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this._gpContractDetails)).EndInit();
        this._gpContractDetails.ResumeLayout(false);
        this._gpContractDetails.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this._gbContractDocuments)).EndInit();
        this._gbContractDocuments.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this._ugDocuments)).EndInit();
        this.ResumeLayout(false);
    }

    #endregion
}
