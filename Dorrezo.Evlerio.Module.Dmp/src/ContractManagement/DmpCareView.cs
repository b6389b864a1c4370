/*
 * Shows the DMP contracts available to the care provider picked for the selected cost center,
 * together with that provider's participation history per contract, and lets the user activate,
 * cancel or edit participations from ribbon commands. A change of care provider runs
 * ReloadAvailableContracts, which filters the contract list, fills the grid and rebuilds
 * _ParticipationHistoryDict keyed by contract identifying name. A change of grid selection then
 * runs DisplayContractData, which reads only that dictionary. Every create or update goes to the
 * contract management service, then refreshes World.Instance and calls ReloadAvailableContracts,
 * so the dictionary and grid are rebuilt after each change. Ribbon commands are bound in OnShowUI
 * and hidden in OnHideUI and OnClosing.
 */
#define Trace

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using static Dorrezo.Evlerio.Client.AppRuntime;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Services.Dmp.Contract;


using Dorrezo.Evlerio.Win;
using Dorrezo.Common;


namespace Dorrezo.Evlerio.Module.Dmp.ContractManagement
{
    /// <summary>
    /// Displays the dmp contracts and the participations of the selected care provider
    /// </summary>

    [ToolboxItem(false)]
    public partial class DmpCareView : SubView
    {
        #region private members
        /// <summary>
        /// Services are looked up once, when the view is constructed; the DMP service comes from
        /// the ServiceManager in Dorrezo.Common.Services rather than the one imported by the static
        /// using.
        /// </summary>
        private IUserManagementService _UmService = ServiceManager.GetService<IUserManagementService>();
        private IDmpService _DmpService = Dorrezo.Common.Services.ServiceManager.GetService<IDmpService>();
        private IUIService _UIService = ServiceManager.GetService<IUIService>();
        private IContractManagementService _CMService = ServiceManager.GetService<IContractManagementService>();

        /// <summary>
        /// Assigned only in ReloadAvailableContracts; DoParticipation, CancelParticipation and
        /// EditParticipation use it for the dialog label, so a provider must have been loaded
        /// before those commands run.
        /// </summary>
        private CareProvider _CurrentCareProvider;
        /// <summary>
        /// Set in the constructor and on every cost center change; its ID scopes the history lookup
        /// and is stored on each new participation.
        /// </summary>
        private CostCenterBase _CurrentCostCenter;

        private List<CareProviderParticipation> _Participations = new List<CareProviderParticipation>();
        private Dictionary<string, CareProviderParticipation> _ParticipationDict = new Dictionary<string, CareProviderParticipation>();
        /// <summary>
        /// Maps a contract IdentifyingName to that contract's participations in the order
        /// getCareProviderParticipations returned them; GetCareProviderParticipationByID treats
        /// list neighbours as the previous and next period, so that order matters.
        /// </summary>
        private Dictionary<string, List<CareProviderParticipation>> _ParticipationHistoryDict = new Dictionary<string, List<CareProviderParticipation>>();

        /// <summary>
        /// Built in code instead of the designer and placed into _CareProviderPanel by
        /// SetCareProviders.
        /// </summary>
        private Dorrezo.Evlerio.Win.CareProviderSelection _CareProviderSelection;
        #endregion

        #region constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public DmpCareView()
        {
            // Must run first so that _CareProviderPanel, contractGridView and the other designer
            // controls exist before SetCareProviders and DisplayContractData touch them.
            InitializeComponent();
            // The matching removal is in OnClosing.
            this._UmService.CostCenterSelectionChanged += new EventHandler(_UmService_CostCenterSelectionChanged);
            this._CareProviderSelection = new Dorrezo.Evlerio.Win.CareProviderSelection();
            this._CareProviderSelection.SelectedIndexChanged += new EventHandler(this.CareProviderSelectionSelectedIndexChanged);
            // Read before SetCareProviders, which fills the selection for this cost center.
            this._CurrentCostCenter = this._UmService.GetSelectedCostCenter();
            this.SetCareProviders();
            // Runs before any ReloadAvailableContracts call, so the history dictionary is still
            // empty and the participation panel receives an empty list whichever contract is
            // selected.
            this.DisplayContractData();
        }
        #endregion

        /// <summary>
        /// Sets the ui care provider combobox
        /// </summary>
        private void SetCareProviders()
        {
            // The selection is sized to the panel minus 2 pixels, e.g. 278 for the designed
            // 280-pixel panel.
            this._CareProviderSelection.RefreshCareProviderSelection(this._CurrentCostCenter);
            this._CareProviderSelection.Width = _CareProviderPanel.Width - 2;
            this._CareProviderSelection.Anchor = AnchorStyles.Left | AnchorStyles.Top;
            // Clearing first keeps exactly one selection control in the panel when this runs again
            // after a cost center change.
            _CareProviderPanel.Controls.Clear();
            _CareProviderPanel.Controls.Add(this._CareProviderSelection);
        }

        /// <summary>
        /// Calls the care provider participation info component to synchronize with the backend the participation commands states (visisble, enabled)
        /// </summary>
        private void SynchronizeRibbonCareProviderParticipationButtons()
        {
            // Delegates the enabled and visible state of the ribbon participation buttons to the
            // participation info control.
            careProviderParticipationInfo.SynchronizeRibbonCareProviderParticipationButtons();
        }

        /// <summary>
        /// Reloads especially the available dmp contracts
        /// </summary>
        private void ReloadAvailableContracts()
        {
            // Without a DMP service nothing changes: the grid, the current provider and the
            // history keep their previous values.
            if (_DmpService != null)
            {
                List<DmpContract> ContractList = new List<DmpContract>();
                // AddRange fills a new list, so the Remove below changes only this list's
                // membership and not the sequence returned by GetDmpContracts.
                ContractList.AddRange(_DmpService.GetDmpContracts());
                if (ContractList != null)
                {
                    // With no selected provider isProsthetics stays false, so the contract with
                    // KbvIdentifier 999 is the one dropped.
                    bool isProsthetics = false;
                    if (_CareProviderSelection.SelectedCareProvider != null)
                    {
                        isProsthetics = _CareProviderSelection.SelectedCareProvider.ZusatzqualifikationenList.Contains("070");
                    }

                    DmpContract supplyContractToBeDeleted = null;
                    // The loop stops at the first match, so at most one contract is removed: the
                    // first with 998 when the provider's ZusatzqualifikationenList contains "070",
                    // otherwise the first with 999. Example: identifiers 1, 998, 999 and a
                    // provider with "070" leave 1 and 999.
                    foreach (var dmpApiContract in ContractList)
                    {
                        if (isProsthetics && dmpApiContract.KbvIdentifier == 998)
                        {
                            supplyContractToBeDeleted = dmpApiContract;
                            break;
                        }

                        if (!isProsthetics && dmpApiContract.KbvIdentifier == 999)
                        {
                            supplyContractToBeDeleted = dmpApiContract;
                            break;
                        }
                    }
                    if (supplyContractToBeDeleted != null)
                    {
                        ContractList.Remove(supplyContractToBeDeleted);
                    }

                    // The grid gets the filtered list before the participation flags below are
                    // applied to it.
                    this.contractGridView.Contracts = ContractList;
                }

                // Reset so that, with nothing selected, the stored provider becomes null instead
                // of keeping the previous one.
                this._CurrentCareProvider = null;
                if (this._CareProviderSelection.SelectedCareProvider != null)
                {
                    this._CurrentCareProvider = this._CareProviderSelection.SelectedCareProvider;

                    long _CareProviderId = _CurrentCareProvider.ID;
                    // The history must be rebuilt before SetIsParticipatingFieldValue, which
                    // receives the dictionary.
                    ReloadParticipatiosHistory(_CurrentCostCenter.ID, _CareProviderId);
                    this.contractGridView.SetIsParticipatingFieldValue(false, this._ParticipationHistoryDict);
                }
                else
                {
                    // This branch does not rebuild the dictionary, so it passes whatever the last
                    // provider reload left in it.
                    this.contractGridView.SetIsParticipatingFieldValue(true, this._ParticipationHistoryDict);
                }
            }
        }

        /// <summary>
        /// Reloads a participation history for all dmp contracts
        /// </summary>
        private void ReloadParticipatiosHistory(long costCenterId, long careProviderId)
        {
            // DateTime.MinValue as the start asks for the whole history of the provider in the
            // current cost center, not only current participations.
            List<CareProviderParticipation> participations = CareProvider.FindByID(careProviderId).getCareProviderParticipations( _CurrentCostCenter.ID, DateTime.MinValue);
            // Cleared before refilling so entries of the previously selected provider do not
            // survive; a null result leaves the dictionary empty.
            this._ParticipationHistoryDict.Clear();
            if (participations != null)
            {
                foreach (CareProviderParticipation _Participation in participations)
                {
                    // Lists are created on the first participation for a contract name, and each
                    // list keeps the order of the returned participations.
                    if (!this._ParticipationHistoryDict.ContainsKey(_Participation.IdentifyingContractName))
                    {
                        this._ParticipationHistoryDict.Add(_Participation.IdentifyingContractName, new List<CareProviderParticipation>());
                    }

                    this._ParticipationHistoryDict[_Participation.IdentifyingContractName].Add(_Participation);
                }
            }
        }

        /// <summary>
        /// Updates the contract data view in regards of a selected entry in the contract grid
        /// </summary>
        private void DisplayContractData()
        {
            DmpContract _Contract = this.contractGridView.SelectedContract;
            if (_Contract != null)
            {
                // A contract without history gets a fresh empty list rather than null.
                if (this._ParticipationHistoryDict.ContainsKey(_Contract.IdentifyingName))
                {
                    this.careProviderParticipationInfo.CareProviderParticipations = this._ParticipationHistoryDict[_Contract.IdentifyingName];
                }
                else
                {
                    this.careProviderParticipationInfo.CareProviderParticipations = new List<CareProviderParticipation>();
                }

                this.contractInformation.Contract = _Contract;
            }
            else
            {
                this.careProviderParticipationInfo.CareProviderParticipations = new List<CareProviderParticipation>();
                // With no selection, a new empty DmpContract blanks the information panel.
                this.contractInformation.Contract = new DmpContract();
            }
        }

        /// <summary>
        /// Creates a record that asserts a new participation in regards of a certain dmp contract 
        /// </summary>
        private void DoParticipation()
        {
            // Requires a loaded provider and a selected contract; both are dereferenced before the
            // dialog opens.
            long _CareProviderId = this._CurrentCareProvider.ID;

            DmpContract _Contract = this.contractGridView.SelectedContract;

            // The lower bound for the new start date comes from the participation info control's
            // current list.
            DateTime? minDate = this.careProviderParticipationInfo.GetMinimumParticipationDate();

            // A missing offer start becomes default(DateTime), and a missing offer end becomes ten
            // years after the current time.
            using (ActivateCareProviderParticipationDialog _Dialog = new ActivateCareProviderParticipationDialog(_Contract.Name,
                minDate,
                _Contract.ContractOfferStart.GetValueOrDefault(),
                _Contract.ContractOfferEnd.GetValueOrDefault(DateTime.Now.AddYears(10)),
                this._CurrentCareProvider.ToString()))
            {
                if (_Dialog.ShowDialog() == DialogResult.OK)
                {
                    // The record is built and stored only when the dialog ends with OK.
                    CareProviderParticipation _NewParticipation = new CareProviderParticipation();
                    _NewParticipation.CareProviderId = _CareProviderId;
                    _NewParticipation.IdentifyingContractName = _Contract.IdentifyingName;
                    _NewParticipation.ParticipationFrom = _Dialog.ParticipationFrom;
                    _NewParticipation.CostCenterID = this._CurrentCostCenter.ID;
                    // The LANR comes from the selection's number, not from _CurrentCareProvider.
                    _NewParticipation.LANR = _CareProviderSelection.SelectedCareProviderNumber;

                    // The service returns the new id, which is written back onto the object.
                    _NewParticipation.CareProviderParticipationId = this._CMService.CreateCareProviderParticipation(_NewParticipation);

                    // Refreshes the global participation data before the view rebuilds its own
                    // dictionary from the provider.
                    World.Instance.GetAllCareProviderParticipations();

                    this.ReloadAvailableContracts();
                    // After a successful activation the DMP documentation commands are enabled.
                    _UIService["dmp.patient.documentations"].Enabled = true;
                    _UIService["dmp.documentation"].Enabled = true;
                }
            }
        }

        /// <summary>
        /// Cancels an active participation
        /// </summary>
        private void CancelParticipation()
        {
            // With no open participation for the selected contract, an error message is shown and
            // nothing else happens.
            CareProviderParticipation _NotCanceledParticipation = this.GetNotCanceledParticipation();

            if (_NotCanceledParticipation == null)
            {
                MessageDialog.ShowError(SR.ContractManagement_CancellationWithoutParticipationMessage);
            }
            else
            {
                DateTime? maxDate = null;
                DmpContract _Contract = this.contractGridView.SelectedContract;

                // Lifted comparison on nullable dates is false when either side is null, so
                // maxDate is set only when both dates exist and the end is after the start.
                if (_Contract.ContractOfferEnd > _Contract.ContractOfferStart)
                {
                    maxDate = _Contract.ContractOfferEnd;
                }

                // The dialog is bounded below by the open participation's start date.
                CancelCareProviderParticipationDialog _Dialog = new CancelCareProviderParticipationDialog(Convert.ToDateTime(_NotCanceledParticipation.ParticipationFrom),
                    _Contract.Name,
                    maxDate,
                    this._CurrentCareProvider.ToString());
                // The finally block disposes the dialog even if the service update throws.
                try
                {
                    if (_Dialog.ShowDialog() == DialogResult.OK)
                    {
                        // Only ParticipationUntil is changed before the record is sent back to the
                        // service.
                        _NotCanceledParticipation.ParticipationUntil = _Dialog.ParticipationUntil;
                        this._CMService.UpdateCareProviderParticipation(_NotCanceledParticipation);

                        World.Instance.GetAllCareProviderParticipations();

                        this.ReloadAvailableContracts();
                    }
                }
                finally
                {
                    if (_Dialog != null)
                    {
                        _Dialog.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Returns not cancelled care provider participations
        /// </summary>
        private CareProviderParticipation GetNotCanceledParticipation()
        {
            // Assumes a selected contract; it is dereferenced without a check.
            if (this._ParticipationHistoryDict.ContainsKey(this.contractGridView.SelectedContract.IdentifyingName))
            {
                // Returns the first entry in history order that has a start and no end. Example:
                // [from day 1 until day 9], [from day 10, no end] returns the second.
                foreach (CareProviderParticipation _Participation in this._ParticipationHistoryDict[this.contractGridView.SelectedContract.IdentifyingName])
                {
                    if (_Participation.ParticipationFrom != null)
                    {
                        if (_Participation.ParticipationUntil == null)
                        {
                            return _Participation;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Edits the specified participation
        /// </summary>
        /// <param name="Id">Unique id of the participation</param>
        private void EditParticipation(long Id)
        {
            // Nothing is edited when no contract is selected.
            if (this.contractGridView.SelectedContract == null)
            {
                return;
            }
            DmpContract _Contract = this.contractGridView.SelectedContract;

            DateTime? _MinDate;
            DateTime? _MaxDate;
            // The out bounds come from the neighbouring periods in the history list.
            CareProviderParticipation _ParticipationToEdit = this.GetCareProviderParticipationByID(Id, out _MinDate, out _MaxDate);
            // The lower bound is raised to the offer start when it is missing or earlier.
            if (_MinDate == null || _MinDate < _Contract.ContractOfferStart)
            {
                _MinDate = _Contract.ContractOfferStart;
            }

            // The upper bound is capped only when the offer end is set; then the earlier date
            // wins. Example: next period starts day 20, giving 19; offer end day 15 gives 15.
            if (_Contract.ContractOfferEnd != DateTime.MinValue)
            {
                if (_MaxDate == null || _MaxDate > _Contract.ContractOfferEnd)
                {
                    _MaxDate = _Contract.ContractOfferEnd;
                }
            }

            if (_ParticipationToEdit != null)
            {
                // Existing documentation is looked up only for a participation with a start date
                // and is handed to the dialog.
                bool dmpDocExists = false;
                if (_ParticipationToEdit.ParticipationFrom != null)
                {
                    dmpDocExists = _DmpService.DmpDocumentationExists(_ParticipationToEdit.CareProviderId, _Contract.IdentifyingName);
                }

                // On OK the same object given to the dialog is sent to
                // UpdateCareProviderParticipation, so any changes travel through that object.
                using (EditCareProviderParticipationDialog _Dialog = new EditCareProviderParticipationDialog(_ParticipationToEdit, _MinDate, _MaxDate, dmpDocExists, this._CurrentCareProvider.ToString()))
                {
                    if (_Dialog.ShowDialog() == DialogResult.OK)
                    {
                        this._CMService.UpdateCareProviderParticipation(_ParticipationToEdit);

                        World.Instance.GetAllCareProviderParticipations();

                        this.ReloadAvailableContracts();
                    }
                }
            }
        }

        /// <summary>
        /// Finds a care provider participation by its id
        /// </summary>
        private CareProviderParticipation GetCareProviderParticipationByID(long Id, out DateTime? MinDate, out DateTime? MaxDate)
        {
            // Both bounds stay null when the id is not found or the entry has no neighbour with a
            // usable date.
            MinDate = null;
            MaxDate = null;

            CareProviderParticipation _ParticipationToEdit = null;
            DmpContract _Contract = this.contractGridView.SelectedContract;

            if (this._ParticipationHistoryDict.ContainsKey(_Contract.IdentifyingName))
            {
                int i = 0;
                // i is declared outside the loop so that after the break it still points at the
                // found entry for the neighbour checks.
                for (i = 0; i < this._ParticipationHistoryDict[_Contract.IdentifyingName].Count; i++)
                {
                    if (this._ParticipationHistoryDict[_Contract.IdentifyingName][i].CareProviderParticipationId == Id)
                    {
                        _ParticipationToEdit = this._ParticipationHistoryDict[_Contract.IdentifyingName][i];
                        break;
                    }
                }

                if (_ParticipationToEdit != null)
                {
                    // The previous period's end plus one day gives the minimum, and the next
                    // period's start minus one day gives the maximum. Example: previous until day
                    // 10 gives 11; next from day 30 gives 29.
                    if (i > 0)
                    {
                        if (this._ParticipationHistoryDict[_Contract.IdentifyingName][i - 1].ParticipationUntil != null)
                        {
                            MinDate = ((DateTime)this._ParticipationHistoryDict[_Contract.IdentifyingName][i - 1].ParticipationUntil).AddDays(1);
                        }
                    }

                    if (i < this._ParticipationHistoryDict[_Contract.IdentifyingName].Count - 1)
                    {
                        if (this._ParticipationHistoryDict[_Contract.IdentifyingName][i + 1].ParticipationFrom != null)
                        {
                            MaxDate = ((DateTime)this._ParticipationHistoryDict[_Contract.IdentifyingName][i + 1].ParticipationFrom).AddDays(-1);
                        }
                    }
                }
            }

            return _ParticipationToEdit;
        }

        #region event handlers of the SubView base class

        /// <summary>
        /// Shows the participation group, binds refresh and cancel, attaches the activate and
        /// deactivate handlers, syncs their state and switches to the administration tab.
        /// </summary>
        protected override void OnShowUI(EventArgs e)
        {
            _UIService.GetGroup("ribbon.hausarztplus.Participation", "ribbon.administration").Visible = true;
            _UIService.BindCommand("ribbon.print.refresh", "CPV.Refresh.Refresh", new CommandEventHandler(this.ReloadContractDataHandler)).Enabled = true;
            _UIService.BindCommand("ribbon.cancel", "Patient.RootData.Cancel", new CommandEventHandler(this.CancelContractDataHandler)).Enabled = true;

            ApplicationCommand _ActivationCommand = _UIService["dmp.contractmanagement.ActivateCareProviderContractParticipation"];
            _ActivationCommand.Visible = true;
            _ActivationCommand.CommandHandler = new CommandEventHandler(ActivateCareProviderContractParticopation_Click);

            ApplicationCommand _DeactivationCommand = _UIService["dmp.contractmanagement.DeactivateCareProviderContractParticipation"];
            _DeactivationCommand.Visible = true;
            _DeactivationCommand.CommandHandler = new CommandEventHandler(DeactivateCareProviderContractParticopation_Click);

            this.SynchronizeRibbonCareProviderParticipationButtons();
            _UIService.ShowTab("ribbon.administration");

            // Runs after the synchronization, so when the DMP licence has reached its commercial
            // upper limit the disabled state is the last one set here.
            if (FeatureProvider.DmpLicenceKey == LicenceKeyValidation.CommercialUpperLimitReached)
            {
                _UIService["dmp.contractmanagement.ActivateCareProviderContractParticipation"].Enabled = false;
                _UIService["dmp.contractmanagement.DeactivateCareProviderContractParticipation"].Enabled = false;
            }
        }

        /// <summary>
        /// Only visibility is reset; the command handlers set in OnShowUI stay attached.
        /// </summary>
        protected override void OnHideUI(EventArgs e)
        {
            _UIService["dmp.contractmanagement.ActivateCareProviderContractParticipation"].Visible = false;
            _UIService["dmp.contractmanagement.DeactivateCareProviderContractParticipation"].Visible = false;
            _UIService.GetGroup("ribbon.hausarztplus.Participation", "ribbon.administration").Visible = false;
        }

        /// <summary>
        /// Reacts on the closing event
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosing(FormClosingEventArgs e)
        {
            // A new delegate with the same target and method compares equal, so this removes the
            // handler added in the constructor.
            _UIService.GetGroup("ribbon.hausarztplus.Participation", "ribbon.administration").Visible = false;
            this._UmService.CostCenterSelectionChanged -= new EventHandler(_UmService_CostCenterSelectionChanged);
        }

        /// <summary>
        /// Handles a customer reload request
        /// </summary>
        private void ReloadContractDataHandler(object sender, CommandEventArgs e)
        {
            this.ReloadAvailableContracts();
        }

        private void CancelContractDataHandler(object sender, CommandEventArgs e)
        {
            // Closes the document's child window and marks the command as handled.
            this.Document.ChildWindow.Close();
            e.Handled = true;
        }

        protected void ActivateCareProviderContractParticopation_Click(object sender, CommandEventArgs args)
        {
            // Syncing after the action lets the buttons reflect the new participation state.
            DoParticipation();
            SynchronizeRibbonCareProviderParticipationButtons();
        }
        protected void DeactivateCareProviderContractParticopation_Click(object sender, CommandEventArgs args)
        {
            CancelParticipation();
            SynchronizeRibbonCareProviderParticipationButtons();
        }

        #endregion

        #region event handlers

        void _UmService_CostCenterSelectionChanged(object sender, EventArgs e)
        {
            // A null cost center, or one whose AbrechnungsArtGesetzlich is false, closes the view
            // instead of refreshing it.
            this._CurrentCostCenter = this._UmService.GetSelectedCostCenter();

            if (this._CurrentCostCenter != null && this._CurrentCostCenter.AbrechnungsArtGesetzlich)
            {
                this.SetCareProviders();
                // The title becomes the DMP title resource followed by a space and the cost center
                // name.
                if (this.Document is DmpCareDocument && this._CurrentCostCenter != null)
                {
                    ((DmpCareDocument)this.Document).ChangeTitle(SR.DmpCareDocument_Title + " " + this._CurrentCostCenter.Name);
                }
            }
            //Close the dmp view
            else
            {
                this.Document.ChildWindow.Close();
            }
        }

        /// <summary>
        /// Handles the selection change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CareProviderSelectionSelectedIndexChanged(object sender, EventArgs e)
        {
            // A new provider reloads the contract list and rebuilds the history dictionary.
            this.ReloadAvailableContracts();
        }

        /// <summary>
        /// Handles a selection changed in the contract grid view
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ContractGridView_SelectedContractChanged(object sender, EventArgs e)
        {
            // The panels are updated before the ribbon buttons are synced.
            this.DisplayContractData();
            this.SynchronizeRibbonCareProviderParticipationButtons();
        }

        /// <summary>
        /// Handles the edit request of the care provider participation component
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CareProviderParticipationInfo_EditCareProviderParticipation(object sender, EventArgs e)
        {
            // A null id means no participation is selected, and nothing happens.
            if(this.careProviderParticipationInfo.SelectedCareProviderParticipationID != null)
            {
                this.EditParticipation((long)this.careProviderParticipationInfo.SelectedCareProviderParticipationID);
            }
        }

        #endregion


    }

}
