/*
 * Drives the contract-participation panel of a patient view, made of three grids (potential,
 * existing and denied contracts) and the buttons and ribbon commands that act on them. The
 * constructor that takes a document resolves services, subscribes to patient, care-provider and
 * cost-center events, and runs Initialize. Initialize loads the cost center's still-valid
 * care-provider participations and picks a care provider to filter by. The Synchronize methods
 * each read the active or selected grid row and set button captions, tags, visibility and enabled
 * state. They do this from the participation type, its validity status, per-contract
 * software-function checks, quarter comparisons and the patient's KVK approval. OnShowUI and
 * OnHideUI attach and detach the ribbon command handlers, and _IsActive gates every ribbon
 * command.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Dorrezo.Evlerio.Module.Patient.PatientManagement.Library;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Client;
using Infragistics.Win.UltraWinEditors;
using Dorrezo.Evlerio.Module.Patient.HausarztPlus;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security.S3C;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Security.Wrapper;
using System.Web.Services.Protocols;
using SR = Dorrezo.Evlerio.Module.Patient.StringResources.SR;



namespace Dorrezo.Evlerio.Module.Patient
{
    /// <summary>
    /// <para>Die Steuerungsklasse für die Teilnehmenanzeige.</para>
    /// </summary>
    [ToolboxItem(false)]
    public partial class ContractView : SubView
    {
        #region Member
        /// <summary>
        /// Patient document that supplies SelectedPatient for the KVK and active-participation
        /// checks; it stays null when the parameterless constructor is used.
        /// </summary>
        PatientDocument _Document = null;
        IHausarztPlusService _HaService = null;
        IUserManagementService _UserManagementService = null;
        IScheinManagementService _SmService = null;
        /// <summary>
        /// The three display lists start empty in the document constructor and stay null with the
        /// parameterless constructor.
        /// </summary>
        List<PatientParticipationDisplay> _PotentialParticipationData = null;
        List<PatientParticipationDisplay> _ExistingParticipationData = null;
        List<DeniedContract> _DeniedParticipationData = null;
        /// <summary>
        /// Filled by Initialize with the selected cost center's care-provider participations that
        /// have no end date or end today or later.
        /// </summary>
        List<Dorrezo.Evlerio.Security.Wrapper.CareProviderParticipation> _CareProviderParticipation = null;
        /// <summary>
        /// True only between OnShowUI and OnHideUI; every ribbon Synchronize method ANDs its result
        /// with this flag, so the commands stay disabled while the view is hidden.
        /// </summary>
        bool _IsActive = false;
        /// <summary>
        /// Null until Initialize picks a provider; -1 is stored when neither a selected care
        /// provider nor any provider of the cost center exists.
        /// </summary>
        long? _SelectedCareProviderID = null;
        MouseButtons _CurrentMouseButton = MouseButtons.None;
        /// <summary>
        /// Resolved by the field initializer, so it is set for both constructors; ribbon commands
        /// are looked up from it by string key.
        /// </summary>
        IUIService _UIService = ServiceManager.GetService<IUIService>();
        bool _Disposed = false;
        bool _SetByPrg = false;

        private System.Windows.Forms.BindingSource _bsPotentialPatientContracts;
        private System.Windows.Forms.BindingSource _bsExistingPatientContracts;
        private System.Windows.Forms.GroupBox _gbPatientContract;
        private System.Windows.Forms.Button _btCancelContract;
        private Infragistics.Win.UltraWinGrid.UltraGrid _ugExistingPatientContracts;
        private Infragistics.Win.UltraWinGrid.UltraGrid _ugPatientContracts;
        private System.Windows.Forms.Button _btAddContract;
        private Infragistics.Win.UltraWinGrid.UltraGrid _ugDeniedContracts;
        private Infragistics.Win.Misc.UltraButton _ubRemoveAllFromDeniedContracts;
        private Infragistics.Win.Misc.UltraButton _ubRemoveFromDeniedContracts;
        private Infragistics.Win.Misc.UltraButton _ubAddAllToDeniedContracts;
        private Infragistics.Win.Misc.UltraButton _ubAddToDeniedContracts;
        private System.Windows.Forms.BindingSource _bsDeniedPatientContracts;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label _lblKVKError;
        private System.Windows.Forms.Button _btApplyForPhysicianAlternation;
        private System.Windows.Forms.Button _btActivateContract;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.CheckBox _cbPatientSignature;
        private System.Windows.Forms.Button _btDETESend;
        private System.Windows.Forms.Button _btDETESendConfirmation;
        private System.Windows.Forms.Button _btDETEGetState;
        private System.ComponentModel.IContainer components = null;

        #endregion


        /// <summary>
        /// Only builds the controls; no services or document are attached, so the service fields
        /// stay null.
        /// </summary>
        public ContractView()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Full constructor: wires the document and service events, creates empty data lists, then
        /// calls Initialize, which needs the services set just above and a selected cost center.
        /// </summary>
        public ContractView(PatientDocument document)
            : base()
        {
            InitializeComponent();

            _Document = document;
            // These subscriptions are made once per instance here, unlike the
            // ShowPotentialPatientParticipationCalled handler, which is attached and detached with
            // each show and hide.
            _Document.PatientDataChangedEvent += new PatientManagement.Library.PMLibrary.PatientDocumentChangedDelegate(_Document_PatientDataChangedEvent);
            _HaService = ServiceManager.GetService<IHausarztPlusService>();
            _HaService.CareProviderParticipationChanged += new EventHandler<CareProviderParticipationChangedEventArgs>(_HaService_CareProviderParticipationChanged);
            _UserManagementService = ServiceManager.GetService<IUserManagementService>();
            _SmService = ServiceManager.GetService<IScheinManagementService>();
            _UserManagementService.CostCenterSelectionChanged += new EventHandler(_UserManagementService_CostCenterSelectionChanged);
            _UserManagementService.CareProviderSelectionChanged += new EventHandler<CareProviderSelectionChangedEventArgs>(_UserManagementService_CareProviderSelectionChanged);
            _PotentialParticipationData = new List<PatientParticipationDisplay>();
            _ExistingParticipationData = new List<PatientParticipationDisplay>();
            _DeniedParticipationData = new List<DeniedContract>();
            _HaService.PatientCancellationDateChanged += _HaService_PatientCancellationDateChanged;

            // Must run after the services are resolved, since Initialize reads the selected cost
            // center and care provider from _UserManagementService.
            Initialize();
        }



        /// <summary>
        /// Activates the view's ribbon commands and brings its state up to date each time the view
        /// is shown.
        /// </summary>
        protected override void OnShowUI(EventArgs e)
        {
            // Set before the Synchronize calls below, because they enable ribbon commands only
            // while _IsActive is true; in the other order the commands would stay disabled.
            _IsActive = true;

            // A care provider chosen temporarily through the HausarztPlus service takes over as
            // the user-management selection when the view opens.
            if (_HaService.TemporarilySelectedCareProvider != null)
            {
                _UserManagementService.SelectedCareProvider = _HaService.TemporarilySelectedCareProvider;
            }

            // Paired with the removal in OnHideUI, so the matching dialog handler is only attached
            // while the view is visible.
            _HaService.ShowPotentialPatientParticipationCalled += new EventHandler(_HaService_ShowMatchingDialog);

            // The refresh command gets this view's handler and is linked into the given ribbon
            // menu, so that menu entry triggers Refresh_Click.
            ApplicationCommand command = _UIService["CPV.Refresh.Refresh"];
            command.CommandHandler = new CommandEventHandler(Refresh_Click);
            command.Enabled = true;
            command.Visible = true;
            _UIService.GetMenu("ribbon.print.refresh", "ribbon.centralprint.edit").LinkedCommand = command;

            // Delete, show-document and print commands are pointed at this view's handlers;
            // whether they are enabled is decided by the Synchronize calls that follow.
            _UIService["CPV.Edit.Delete"].CommandHandler = new CommandEventHandler(DeleteParticipation);
            _UIService["CPV.Edit.ShowDocument"].CommandHandler = new CommandEventHandler(ChangeParticipation);
            _UIService["CPV.Print"].CommandHandler = new CommandEventHandler(PrintSpecimenCopy);

            // Run before base.OnShowUI so the ribbon state is correct when the base class shows
            // the UI.
            SynchronizeCheckBoxes();
            SynchronizeRibbonDeleteButton();
            SynchronizeRibbonChangeButton();
            SynchronizeRibbonPrintButton();

            base.OnShowUI(e);

            _UIService.ShowTab("ribbon.patient");

            // Called last, after the ribbon tab is shown.
            _Document.ShowInitialMessageDialog();
        }

        /// <summary>
        /// Releases the view's hold on shared ribbon commands when it is hidden.
        /// </summary>
        protected override void OnHideUI(EventArgs e)
        {
            // A new delegate to the same target and method compares equal, so this removes the
            // handler added in OnShowUI.
            _HaService.ShowPotentialPatientParticipationCalled -= new EventHandler(_HaService_ShowMatchingDialog);

            ApplicationCommand command = _UIService["CPV.Refresh.Refresh"];
            // Refresh is only disabled; its handler stays assigned until the next OnShowUI
            // replaces it.
            command.Enabled = false;

            // Ticket2864 - Drucken Button wieder "zurücksetzen" bzw. keine Events mehr                 
            command = _UIService["CPV.Print"];
            // The print command loses its handler as well as being disabled, so clicking it while
            // another view is shown does not reach this view.
            command.CommandHandler = null;     
            command.Enabled = false; 
                        
            // Cleared after the commands are disabled, so later Synchronize calls leave the ribbon
            // commands off.
            _IsActive = false;

            base.OnHideUI(e);
        }

        /// <summary>
        /// Loads the care-provider participations, chooses the care provider to filter by, and
        /// refreshes the denied and ribbon buttons.
        /// </summary>
        private void Initialize()
        {
            // Casts the selected cost center to CostCenter, so a selection is required here; for
            // example, with today 10.05., a participation ending 10.05. is kept, because only the
            // date parts are compared, while one ending 09.05. is dropped.
            _CareProviderParticipation = CareProvider.getCareProviderParticipationsStatic(((CostCenter)_UserManagementService.GetSelectedCostCenter()).ID, DateTime.Now.Date)
                .FindAll(x => !x.ParticipationUntil.HasValue || (x.ParticipationUntil.HasValue && x.ParticipationUntil.Value.Date >= DateTime.Now.Date));

            SynchronizeGridSelection();
            // A provider ID that is already set is kept; otherwise the choice falls to the
            // selected care provider, then the cost center's first provider, then -1.
            if (!_SelectedCareProviderID.HasValue)
            {
                if (_UserManagementService.SelectedCareProvider != null)
                {
                    _SelectedCareProviderID = ((CareProvider)_UserManagementService.SelectedCareProvider).ID;
                }
                else if (_UserManagementService.GetSelectedCostCenter() != null && _UserManagementService.GetSelectedCostCenter().CareProviders != null && _UserManagementService.GetSelectedCostCenter().CareProviders.Length > 0)
                {
                    _SelectedCareProviderID = ((CareProvider)_UserManagementService.GetSelectedCostCenter().CareProviders[0]).ID;
                }
                else
                {
                    _SelectedCareProviderID = -1;
                }
            }
            // Value is safe to read here because every branch above leaves _SelectedCareProviderID
            // set.
            SetCareProviderFilter(_SelectedCareProviderID.Value);
            SynchronizeDeniedButtons();
            SynchronizeRibbonDeleteButton();
            SynchronizeRibbonChangeButton();
            SynchronizeRibbonPrintButton();
        }

        /// <summary>
        /// Moving a single row needs both a selection and an active row in its grid; moving all
        /// rows needs at least one row that passes the grid's filter.
        /// </summary>
        private void SynchronizeDeniedButtons()
        {
            _ubAddToDeniedContracts.Enabled = (_ugPatientContracts.Selected.Rows.Count > 0 && _ugPatientContracts.ActiveRow != null);
            _ubAddAllToDeniedContracts.Enabled = (_ugPatientContracts.Rows.FilteredInRowCount > 0);
            _ubRemoveFromDeniedContracts.Enabled = (_ugDeniedContracts.Selected.Rows.Count > 0 && _ugDeniedContracts.ActiveRow != null);
            _ubRemoveAllFromDeniedContracts.Enabled = (_ugDeniedContracts.Rows.FilteredInRowCount > 0);
        }

        /// <summary>
        /// Sets visibility, enabled state and caption of the cancel, physician-alternation and DETE
        /// buttons from the selected existing participation; with no selection every flag stays
        /// false.
        /// </summary>
        private void SynchronizeCancelAndRequestParticipationButton()
        {
            bool _showCancel = false,
                _showDeteRefresh = false,
                _enablePhysicianAlternation = false,
                _enableDETESend = false,
                _enableDETESendConfirmation = false,
                _enableDeteRefresh = false;
            // Null when no existing participation is selected, which leaves the DETE buttons
            // hidden and the cancel and alternation buttons disabled.
            PatientParticipationDisplay _selectedParticipation = GetSelectedExistingPatientParticipation();

            if (_selectedParticipation != null)
            {
                // Stays null when _HaService is null, and the in-process cancel rule below then
                // cannot hold.
                List<PatientParticipation> _activeParticipations = null;

                if (_HaService != null)
                    _activeParticipations = _Document.SelectedPatient.GetActiveParticipations(_UserManagementService.GetSelectedCostCenter().ID, DateTime.Now);

                // The ribbon commands are refreshed only when a row is selected, because they
                // depend on the same existing-grid row.
                this.SynchronizeRibbonDeleteButton();
                this.SynchronizeRibbonChangeButton();
                this.SynchronizeRibbonPrintButton();

                // Participations:
                // a) is not DETE, is not in process and has a from date
                // b) is in process, has an until date and no active participations exist
                _showCancel = ((_selectedParticipation.TypeOfParticipation != ParticipationType.HAEVGDETE && _selectedParticipation.ValidityStatus != ParticipationStatus.InProcess && _selectedParticipation.ParticipationFrom.HasValue)
                                || (_selectedParticipation.ValidityStatus == ParticipationStatus.InProcess && _selectedParticipation.ParticipationUntil.HasValue && _activeParticipations != null && _activeParticipations.Count == 0));

                // Cancel starts true for a non-DETE row that is not in process and has a from
                // date, or for an in-process row with an until date when the patient has no active
                // participations in the cost center. A row with an until date then also needs
                // function VERT645 and gets the remove-cancellation caption; a non-DETE row
                // without one needs VERT644 and gets the cancel caption.
                if (_selectedParticipation.TypeOfParticipation != ParticipationType.HAEVGDETE && _selectedParticipation.ParticipationUntil.HasValue)
                {
                    _showCancel = _showCancel && _HaService != null && _HaService.CheckContractSoftwareFunction(_selectedParticipation.IdentifyingContractName, "VERT645");

                    this._btCancelContract.Text = SR.PatientView_IVScheinRemoveCancellation;
                }
                else if (_selectedParticipation.TypeOfParticipation != ParticipationType.HAEVGDETE)
                {
                    _showCancel = _showCancel && _HaService != null && _HaService.CheckContractSoftwareFunction(_selectedParticipation.IdentifyingContractName, "VERT644");
                    this._btCancelContract.Text = SR.PatientView_IVScheinCancelParticipation;
                }

                // Physician alternation is offered only for participations whose status is
                // Current.
                _enablePhysicianAlternation = (_selectedParticipation.ValidityStatus == ParticipationStatus.Current);

                // DETE rows are handled only when their contract has function DETE1919 for the
                // selected cost center; otherwise the cancel flag worked out above is kept.
                if (_selectedParticipation.TypeOfParticipation == ParticipationType.HAEVGDETE)
                {
                    IntegratedCareContract deteContract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(_selectedParticipation.IdentifyingContractName);
                    if (deteContract != null && deteContract.hasSoftwareFunction(_UserManagementService.GetSelectedCostCenter().ID, "DETE1919"))
                    {
                        // A non-empty secret on the participation switches the panel to the DETE
                        // process buttons. Cancel is reset and then allowed again only if the
                        // participation's state permits cancelling, with a literal caption instead
                        // of a resource string.
                        if (!string.IsNullOrEmpty(_selectedParticipation.Participation.Secret))
                        {
                            _showDeteRefresh = true;
                            _enableDeteRefresh = false;
                            _showCancel = false;

                            if (_selectedParticipation.Participation.IsCancellableBasedOnState)
                            {
                                _showCancel = true;
                                _btCancelContract.Text = "Prozess abbrechen";
                            }

                            // Fetching the DETE state additionally needs DETE1923 and a state that
                            // is refreshable or already holds a result.
                            if (deteContract.hasSoftwareFunction(_UserManagementService.GetSelectedCostCenter().ID, "DETE1923"))
                            {
                                _enableDeteRefresh = _selectedParticipation.Participation.IsRefreshableBasedOnState
                                    || _selectedParticipation.Participation.HasResultBasedOnState;
                            }
                            _enableDETESend = _selectedParticipation.Participation.IsSendableBasedOnState;
                        }
                        else
                        {
                            // Without a secret, no DETE process exists yet, so the DETE buttons
                            // stay hidden and disabled.
                            _showDeteRefresh = false;
                            _enableDeteRefresh = false;
                            _enableDETESendConfirmation = false;
                        }
                    }
                }
            }

            // The three DETE buttons share one visibility flag; the physician-alternation button
            // takes the opposite, so only one of the two groups is visible at a time.
            this._btDETEGetState.Visible = _showDeteRefresh;
            this._btDETESend.Visible = _showDeteRefresh;
            this._btDETESendConfirmation.Visible = _showDeteRefresh;
            // Cancel is always visible; only its enabled state varies, and its caption keeps the
            // last value set when no branch above sets one.
            this._btCancelContract.Visible = true;
            this._btApplyForPhysicianAlternation.Visible = !_showDeteRefresh;
            this._btDETEGetState.Enabled = _enableDeteRefresh;
            this._btDETESend.Enabled = _enableDETESend;
            this._btDETESendConfirmation.Enabled = _enableDETESendConfirmation;
            this._btCancelContract.Enabled = _showCancel;
            this._btApplyForPhysicianAlternation.Enabled = _enablePhysicianAlternation;
        }

        /// <summary>
        /// Sets the add button's enabled state, caption and Tag from the active potential-contract
        /// row, then blocks adding when the patient's KVK is missing or not approved.
        /// </summary>
        private void SynchronizeAddParticipationButton()
        {
            // Any selected row enables the button at first; the checks below can only turn it off
            // again.
            this._btAddContract.Enabled = _ugPatientContracts.Selected.Rows.Count > 0;

            // Caption and Tag change only when an active row exists; otherwise they keep their
            // previous values.
            if (_ugPatientContracts.ActiveRow != null && _ugPatientContracts.ActiveRow.ListObject != null)
            {
                PatientParticipationDisplay patientParticipation = (PatientParticipationDisplay)_ugPatientContracts.ActiveRow.ListObject;

                string btnText = SR.ContractView_btAddContract_Begin;
                string actionTag = string.Empty;

                // The Tag set here ("request", "startprocess" or null) goes along with the caption
                // so the click handling can tell the action apart.
                switch (patientParticipation.TypeOfParticipation)
                {
                    case ParticipationType.IV:
                        {
                            // An IV contract gets the request caption only when the button is
                            // enabled and the contract has VERT641 or VERT1288; otherwise it falls
                            // back to the begin caption with no Tag.
                            if (_btAddContract.Enabled && _HaService != null && (_HaService.CheckContractSoftwareFunction(patientParticipation.IdentifyingContractName, "VERT641") || _HaService.CheckContractSoftwareFunction(patientParticipation.IdentifyingContractName, "VERT1288")))
                            {
                                btnText = SR.ContractView_btAddContract_Request;
                                actionTag = "request";
                            }
                            else
                            {
                                btnText = SR.ContractView_btAddContract_Begin;
                            }
                        } break;
                    case ParticipationType.HAEVGDETE:
                        {
                            // A DETE contract gets the start-process caption and tag only with
                            // DETE1920; otherwise the begin caption stays and the Tag is null.
                            if (_btAddContract.Enabled && _HaService != null && _HaService.CheckContractSoftwareFunction(patientParticipation.IdentifyingContractName, "DETE1920"))
                            {
                                btnText = SR.ContractView_btAddContract_StartProcess;
                                actionTag = "startprocess";
                            }
                        } break;
                    // S3C rows always show the request caption.
                    case ParticipationType.S3C:
                        {
                            btnText = SR.ContractView_btAddContract_Request;
                            actionTag = "request";

                            S3CDataContainer c = null;
                            if (_UserManagementService != null)
                                c = World.Instance.S3CContracts.GetContract(_UserManagementService.GetSelectedCostCenter(), patientParticipation.IdentifyingContractName, DateTime.Today);

                            if (c != null)
                            {
                                List<Dorrezo.Evlerio.Security.S3C.S3CPatient> patients = c.ContractForPatient;

                                // If the S3C contract is found for today but lists no patient
                                // registration of kind Participate, adding is disabled; if no
                                // contract is found, the button stays as it was.
                                if (!patients.Exists(delegate(S3CPatient p) { return (p.Registration == S3CKindOfRegistration.Participate); }))
                                {
                                    _btAddContract.Enabled = false;
                                }

                            }

                        } break;

                }

                _btAddContract.Text = btnText;

                // An empty action clears the Tag rather than storing an empty string.
                if (String.IsNullOrEmpty(actionTag))
                    _btAddContract.Tag = null;
                else
                    _btAddContract.Tag = actionTag;
            }
           
            // The KVK error label is hidden first and shown again only by the check below, so it
            // reflects only the current row.
            _lblKVKError.Visible = false;

            //ticket Doppeltickert: Issue2172
            if (_Document != null && _btAddContract.Enabled)
            {
                // Checked only while the button is still enabled; a missing KVK object is treated
                // the same as an unapproved one.
                KVK kvk = _Document.SelectedPatient.KVK;
                if (kvk == null || !kvk.IsApproved)
                {
                    _lblKVKError.Visible = true;
                    _btAddContract.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Sets caption, tooltip, visibility and enabled state of the activate button for the
        /// potential-contract row. It reads _lblKVKError.Visible as left by
        /// SynchronizeAddParticipationButton, so that method must have run for the same row first.
        /// </summary>
        private void SynchronizeActivateParticipationButton()
        {
            // Visibility is reset on every call, so a DETE row that hid the button does not keep
            // it hidden after another row is chosen.
            _btActivateContract.Visible = true;
            List<PatientParticipation> _activeParticipations = null;
            if (_HaService != null)
            {
                _activeParticipations = _Document.SelectedPatient.GetActiveParticipations(_UserManagementService.GetSelectedCostCenter().ID, DateTime.Now);
            }

            // Starting value: enabled when any potential contract is selected.
            bool _enable = _ugPatientContracts.Selected.Rows.Count > 0;

            // Issue2217 Aktivieren Button aufgrund der Vertragsauswahl deaktivieren
            if (_HaService != null && _activeParticipations != null && _activeParticipations.Count > 0
                && _ugPatientContracts.ActiveRow != null && _ugPatientContracts.ActiveRow.ListObject != null)
            {
                // This first pass runs only when the patient already has active participations in
                // the cost center and an active row exists.
                PatientParticipationDisplay patientParticipation = (PatientParticipationDisplay)_ugPatientContracts.ActiveRow.ListObject;
                switch (patientParticipation.TypeOfParticipation)
                {
                    case ParticipationType.IV:
                        {
                            IntegratedCareContract ic = World.Instance.IntegratedCareContracts.getIntegratedCareContract(_UserManagementService.GetSelectedCostCenter(), patientParticipation.IdentifyingContractName, DateTime.Now);
                            // For a module contract, activation is off unless the module contract
                            // has VERT791 and one of the active participations has the same
                            // identifying name as the row's contract; for example, if an active
                            // participation matches that name, the button is switched back on.
                            if (World.Instance.IntegratedCareContracts.IsModulContract(patientParticipation.IdentifyingContractName))
                            {
                                IntegratedCareContract modulContract = World.Instance.IntegratedCareContracts.getModulContract(patientParticipation.IdentifyingContractName);
                                _enable = false;

                                if (modulContract != null && modulContract.hasSoftwareFunction(_UserManagementService.GetSelectedCostCenter(), "VERT791"))
                                {
                                    foreach (PatientParticipation p in _activeParticipations)
                                        if (ic != null && ic.IdentifyingName.Equals(p.IdentifyingContractName))
                                            _enable = true;
                                }
                            }

                        } break;
                    case ParticipationType.S3C:
                        {
                            // S3C activation in this pass is allowed only when a patient of the
                            // contract is registered as a cancel proposition.
                            _enable = false;

                            S3CDataContainer c = null;
                            if (_UserManagementService != null)
                                c = World.Instance.S3CContracts.GetContract(_UserManagementService.GetSelectedCostCenter(), patientParticipation.IdentifyingContractName, DateTime.Today);

                            if (c != null)
                            {
                                List<Dorrezo.Evlerio.Security.S3C.S3CPatient> patients = c.ContractForPatient;

                                if (patients.Exists(delegate(S3CPatient p) { return (p.Registration == S3CKindOfRegistration.CancelProposition); }))
                                {
                                    _enable = true;
                                }
                            }

                        } break;
                }
            }

            // The second pass sets the caption and applies further rules; it uses the active row,
            // or the first selected row when there is no active row.
            if ((_ugPatientContracts.ActiveRow != null && _ugPatientContracts.ActiveRow.ListObject != null)
                || (_ugPatientContracts.Selected.Rows.Count > 0 && _ugPatientContracts.Selected.Rows[0].ListObject != null))
            {
                PatientParticipationDisplay patientParticipation = null;
                if (_ugPatientContracts.ActiveRow != null && _ugPatientContracts.ActiveRow.ListObject != null)
                    patientParticipation = (PatientParticipationDisplay)_ugPatientContracts.ActiveRow.ListObject;
                else
                    patientParticipation = (PatientParticipationDisplay)_ugPatientContracts.Selected.Rows[0].ListObject;


                switch (patientParticipation.TypeOfParticipation)
                {
                    case (ParticipationType.IV):
                        {
                            // VERT582 takes priority over VERT648 for the caption, and neither
                            // branch turns the flag back on, so a block from the first pass stays
                            // in place. Without either function the button is disabled.
                            if (_HaService != null && _HaService.CheckContractSoftwareFunction(patientParticipation.IdentifyingContractName, "VERT582"))
                            {
                                _btActivateContract.Text = SR.ContractView_btActivateContract_SofortAbrechnung;
                                toolTip1.SetToolTip(_btActivateContract, SR.ContractView_btActivateContractTooltip_SofortAbrechnung);
                            }
                            else if (_HaService != null && _HaService.CheckContractSoftwareFunction(patientParticipation.IdentifyingContractName, "VERT648"))
                            {
                                _btActivateContract.Text = Dorrezo.Evlerio.Module.Patient.StringResources.SR.ContractView_btActivateContract_Activate;
                                toolTip1.SetToolTip(_btActivateContract, string.Empty);
                            }
                            else
                                _enable = false;
                            break;
                        }
                    // DETE contracts are never activated here; the button is hidden as well as
                    // disabled.
                    case (ParticipationType.HAEVGDETE):
                        {
                            _enable = false;
                            _btActivateContract.Visible = false;
                            break;
                        }
                    // S3C is worked out again in the same way as in the first pass, so this result
                    // holds even when the first pass did not run.
                    case (ParticipationType.S3C):
                        {
                            _enable = false;

                            S3CDataContainer c = null;
                            if (_UserManagementService != null)
                                c = World.Instance.S3CContracts.GetContract(_UserManagementService.GetSelectedCostCenter(), patientParticipation.IdentifyingContractName, DateTime.Today);

                            if (c != null)
                            {
                                List<Dorrezo.Evlerio.Security.S3C.S3CPatient> patients = c.ContractForPatient;

                                if (patients.Exists(delegate(S3CPatient p) { return (p.Registration == S3CKindOfRegistration.CancelProposition); }))
                                {
                                    _enable = true;
                                }
                            }
                        } break;
                }
            }

            // Issue2172
            _enable = (_lblKVKError.Visible) ? false : _enable;
            // A visible KVK error forces the button off whatever the rules above decided.
            _btActivateContract.Enabled = _enable;
        }

        /// <summary>
        /// Enables the ribbon delete command for the active existing-participation row, according
        /// to its type.
        /// </summary>
        private void SynchronizeRibbonDeleteButton()
        {

            bool enable = false;

            if (_ugExistingPatientContracts.ActiveRow != null && _ugExistingPatientContracts.ActiveRow.ListObject != null)
            {
                PatientParticipationDisplay patientParticipation = (PatientParticipationDisplay)_ugExistingPatientContracts.ActiveRow.ListObject;
                // With an until date, delete is allowed only when the current quarter does not
                // sort after the quarter of that date; for example, until in Q1 seen from Q2 gives
                // a positive CompareTo and disables it. With no until date it starts enabled.
                if (patientParticipation.ParticipationUntil != null)
                {
                    Quarter q = new Quarter(DateTime.Now);

                    enable = q.CompareTo(new Quarter(patientParticipation.ParticipationUntil.Value)) <= 0;
                }
                else
                {
                    enable = true;
                }

                // Types not listed keep the quarter result unchanged.
                switch (patientParticipation.TypeOfParticipation)
                {
                    case ParticipationType.IV:
                        //Issue 1918
                        IntegratedCareContract integratedCareContract = null;
                        if (_UserManagementService != null)
                            integratedCareContract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(_UserManagementService.GetSelectedCostCenter(), patientParticipation.IdentifyingContractName, DateTime.Today);
                       
                        // An IV row can be deleted if it has VERT646, passes the quarter rule and
                        // is not in process; a consultant contract found for today can be deleted
                        // regardless of those three conditions.
                        enable = (_HaService != null && _HaService.CheckContractSoftwareFunction(patientParticipation.IdentifyingContractName, "VERT646") && enable && patientParticipation.ValidityStatus != ParticipationStatus.InProcess) ||
                            ( (integratedCareContract != null) && (integratedCareContract.Consultant == true)); //Issue1875 Berater Vertrag können nach Kündigung noch gelöscht werden
                        break;
                    // DETE rows ignore the quarter rule: with DETE1919 the participation's own
                    // state decides, otherwise delete is off.
                    case ParticipationType.HAEVGDETE:

                        IntegratedCareContract deteContract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(patientParticipation.IdentifyingContractName);
                        if (deteContract != null && deteContract.hasSoftwareFunction(_UserManagementService.GetSelectedCostCenter(), "DETE1919"))
                        {
                            enable = patientParticipation.Participation.IsDeleteableBasedOnState;
                        }
                        else
                            enable = false;
                        break;
                    // S3C rows need the quarter rule and a status other than in-process.
                    case ParticipationType.S3C:
                        {
                            enable = (patientParticipation.ValidityStatus != ParticipationStatus.InProcess) && enable;
                        } break;


                }
            }

            // The command stays disabled while the view is hidden, even when the row would allow
            // deleting.
            _UIService["CPV.Edit.Delete"].Enabled = enable && _IsActive;
        }

        /// <summary>
        /// Enables the ribbon show-document command, which OnShowUI links to ChangeParticipation,
        /// for the active existing-participation row.
        /// </summary>
        private void SynchronizeRibbonChangeButton()
        {

            bool enable = false;

            if (_ugExistingPatientContracts.ActiveRow != null && _ugExistingPatientContracts.ActiveRow.ListObject != null)
            {
                PatientParticipationDisplay patientParticipation = (PatientParticipationDisplay)_ugExistingPatientContracts.ActiveRow.ListObject;
                // DETE rows never enable this command; for the others the same quarter rule as for
                // delete applies first.
                if (!patientParticipation.IsDETE)
                {
                    if (patientParticipation.ParticipationUntil != null)
                    {
                        Quarter q = new Quarter(DateTime.Now);

                        enable = q.CompareTo(new Quarter(patientParticipation.ParticipationUntil.Value)) <= 0;
                    }
                    else
                    {
                        enable = true;
                    }


                    // Types other than IV and S3C keep the quarter result unchanged.
                    switch (patientParticipation.TypeOfParticipation)
                    {
                        case ParticipationType.IV:
                            // IV additionally needs VERT647 and a status other than in-process.
                            enable = (_HaService != null && _HaService.CheckContractSoftwareFunction(patientParticipation.IdentifyingContractName, "VERT647") && enable && (patientParticipation.ValidityStatus != ParticipationStatus.InProcess));
                            break;
                        case ParticipationType.S3C:
                            {
                                // S3C only adds the not-in-process condition to the quarter rule.
                                enable = (patientParticipation.ValidityStatus != ParticipationStatus.InProcess) && enable;
                            } break;

                    }
                }
            }

            // Gated by _IsActive like the other ribbon commands.
            _UIService["CPV.Edit.ShowDocument"].Enabled = enable && _IsActive;
        }

        /// <summary>
        /// Enables the ribbon print command for the active existing-participation row.
        /// </summary>
        private void SynchronizeRibbonPrintButton()
        {

            bool enable = false;

            if (_ugExistingPatientContracts.ActiveRow != null && _ugExistingPatientContracts.ActiveRow.ListObject != null)
            {
                PatientParticipationDisplay patientParticipation = (PatientParticipationDisplay)_ugExistingPatientContracts.ActiveRow.ListObject;
                // Only DETE rows can enable printing, through their participation state; IV rows
                // are set to false explicitly, and every other type keeps the initial false.
                switch (patientParticipation.TypeOfParticipation)
                {
                    case ParticipationType.IV:
                        // Issue 987 Druck Probleme: Drucken nicht immer möglich
                        enable = false;
                        break;
                    case ParticipationType.HAEVGDETE:
                        enable = patientParticipation.Participation.IsPrintableBasedOnState;
                        break;
                }
            }
            // Gated by _IsActive; OnHideUI additionally clears the print handler.
            _UIService["CPV.Print"].Enabled = enable && _IsActive;
        }
    }
}
