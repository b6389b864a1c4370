/*
 * Shows a dialog for enrolling one patient in a contract (HzV or S3C) and choosing the care
 * provider for it. The constructor turns the caller's "type#name" strings into contract entries.
 * It also keeps the patient's participations that apply to the selected cost center on the
 * reference date. On Load, an online check runs for contracts with WeldelorT406 meta information,
 * both grids are filled, and the current contract selection is applied. Each contract selection
 * filters the care-provider grid by ID and resets the info label and the two checkboxes. OK checks
 * the selections and copies the care-provider participation data into fields that the caller reads
 * through the public properties after the dialog closes.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.PatientManagement;
using static Dorrezo.Evlerio.Client.AppRuntime;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.HausarztPlus.Accounting;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.S3C;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Control = System.Windows.Forms.Control;

#endregion

namespace Dorrezo.Evlerio.Module.HausarztPlus.PatientContractManagement
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    /// <summary>
    /// Pfad: Eigene HZV-Praxis -> Patientenliste -> rechte Maustaste auf gewählten Pateinten -> Betreuung hzV -> Einschreibung in die HzVs-Verträge
    /// </summary>
    public class PatientContractParticipationDialog : DialogBase
    {
        private enum ContractTypes
        {
            New = 1,
            Existing = 2,
        }

        #region Fields

        private Patient _Patient;
        private IHausarztPlusService _HaService;
        private string _Ktab;
        /// <summary>
        /// Every participation passed in by the caller; FillCurrentParticipationList filters this
        /// into _PatientParticipation and never changes it.
        /// </summary>
        private List<PatientParticipation> _AllPatientParticipation;
        /// <summary>
        /// Participations of the selected cost center that are in effect on _TmpParticipationDate,
        /// including declined ones.
        /// </summary>
        private List<PatientParticipation> _PatientParticipation;

        /// <summary>
        /// Contracts the patient may join. The constructor fills it from the caller's strings, and
        /// GetMatchingContracts replaces it with a fresh service result when that result is not
        /// empty.
        /// </summary>
        private List<GeneralContractInformation> _MatchingContracts;
        /// <summary>
        /// Contracts with an undeclined, open-ended participation; selecting one of these disables
        /// OK and shows only its existing care providers.
        /// </summary>
        private List<GeneralContractInformation> _ExistingContracts;
        private IUserManagementService _UserManagementService;
        /// <summary>
        /// False while the grids are rebuilt. AfterContractGridSelectChanged ignores selection
        /// events while it is false, OK refuses to close, and Cancel skips its base handling.
        /// </summary>
        private bool _Initialized;
        /// <summary>
        /// Reference date for all filtering. It is set to DateTime.Now in the constructor, and only
        /// its Date part is compared.
        /// </summary>
        private DateTime _TmpParticipationDate;

        /// <summary>
        /// The three fields below are written by SetCareProviderParticipationInformation on OK and
        /// keep their previous values when no participation matches.
        /// </summary>
        private long _CareproviderParticipationID;
        private DateTime? _CareproviderParticipationFrom;
        private DateTime? _ParticipationUntil;
        
        /// <summary>
        /// Care-provider participations of the cost center on the reference date, limited to
        /// contracts in _MatchingContracts; they drive the ID filter of the provider grid.
        /// </summary>
        private List<CareProviderParticipation> _CareProviderParticipations = new List<CareProviderParticipation>();
        private List<CareProviderParticipation> _ExistingCareProviderParticipations = new List<CareProviderParticipation>();

        /// <summary>
        /// When true, contract and provider lookups are limited to the selected care provider, and
        /// joined contracts are not added to the contract grid.
        /// </summary>
        private bool _IsCareProviderSpecific;
        private List<CareProviderWrapper> _MatchingCareProvider = new List<CareProviderWrapper>();
        private List<CareProviderWrapper> _ExistingCareProvider = new List<CareProviderWrapper>();

        private string _SelectedIdentifyingContractName;
        /// <summary>
        /// Loaded on Load and compared with the participation date in CheckParticipation; null
        /// means no such date exists.
        /// </summary>
        private DateTime? _Falltrennungsdatum;

        private Color _NewContractColor = Color.Black;
        private Color _ExistingContractColor = Color.LightGray;

        //Online Checking

        private List<PatientParticipationDetailHZV> _OnlineParticipations;
        /// <summary>
        /// Set to true before an online request is built and reset to false only by a successful
        /// response; it stays unchanged when no contract needs the check.
        /// </summary>
        private bool _OnlineParticipationsHasError;
        /// <summary>
        /// True only when the proxy checkbox is both visible and checked;
        /// SynchronizeIsPseudoProperty updates it.
        /// </summary>
        private bool _IsParticipationByProxy;
        private CostCenterBase _CostCenter;
        /// <summary>
        /// Formatted failure text from the online check; it stays empty until a check fails, and
        /// ShowWarningForProxyParticipation appends it to the proxy warning.
        /// </summary>
        private string _OnlineCheckError = "";

        #endregion

        #region Controls

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labInfo;
        private System.Windows.Forms.Label labPatient;
        private System.Windows.Forms.CheckBox _cbDisplayParticipation;
        private System.Windows.Forms.CheckBox _cbPhysicianAlternation;
        private System.Windows.Forms.BindingSource _bsIntegratedCareContract;
        private Infragistics.Win.UltraWinGrid.UltraGrid _ugContracts;
        private System.Windows.Forms.BindingSource _bsCareProvider;
        private Infragistics.Win.UltraWinGrid.UltraGrid _ugCareProvider;
        private System.Windows.Forms.Label _LabelPatientName;
        private System.Windows.Forms.CheckBox _PseudoParticipation;
        private System.Windows.Forms.Label _BaWueLabel;
        /// <summary>
        /// Text may be cut off with an ellipsis, so the mouse-hover handler repeats the full text
        /// as a tooltip.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel _InfoTextForOnlineCheck;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolTip toolTip1;

        #endregion

        #region Constructor

        /// <summary>
        /// Each matchingContracts entry has the form "&lt;ParticipationType&gt;#&lt;name&gt;".
        /// Splitting with RemoveEmptyEntries means an entry without a name part yields one element,
        /// and values[1] then throws. Enum.Parse throws on a type name that is not a
        /// ParticipationType member.
        /// </summary>
        public PatientContractParticipationDialog(Patient patient, string ktab, bool careProviderSpecific, List<string> matchingContracts, List<PatientParticipation> patientParticipations, string identifyingContractName)
        {
            // Cleared before InitializeComponent so that selection events raised while the
            // designer code runs are ignored.
            _Initialized = false;
            // Must run first, because the patient-name label is written further down and the grids
            // must exist before Load fills them.
            InitializeComponent();

            #region Initialize Properties

            _Patient = patient;
            _SelectedIdentifyingContractName = identifyingContractName;
            _MatchingContracts = new List<GeneralContractInformation>();
            _Ktab = ktab;
            _AllPatientParticipation = patientParticipations;
            _IsCareProviderSpecific = careProviderSpecific;

            _HaService = ServiceManager.GetService<IHausarztPlusService>();
            _UserManagementService = ServiceManager.GetService<IUserManagementService>();
            // The cost center read here is the one FillCurrentParticipationList filters by at the
            // end of the constructor.
            _CostCenter = _UserManagementService.GetSelectedCostCenter();

            foreach (var tmp in matchingContracts)
            {
                string[] values = tmp.Split(new string[] { "#" }, StringSplitOptions.RemoveEmptyEntries);
                ParticipationType participationType = (ParticipationType)Enum.Parse(typeof(ParticipationType), values[0]);
                string value = values[1];

                // Only HzV and S3C entries produce contracts; entries of any other participation
                // type are parsed but skipped.
                switch (participationType)
                {
                    case ParticipationType.HzV:
                        // get contract from string
                        IntegratedCareContract contract = null;
                        // Module contracts are resolved with getModulContract and others with
                        // getIntegratedCareContract; a name that resolves to null is dropped.
                        if (World.Instance.IntegratedCareContracts.IsModulContract(value))
                        {
                            contract = World.Instance.IntegratedCareContracts.getModulContract(value);
                        }
                        else
                        {
                            contract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(value);
                        }

                        if (contract != null)
                            _MatchingContracts.Add(new GeneralContractInformation(contract));
                        break;

                    case ParticipationType.S3C:
                        // get contract from string
                        S3CDataContainer s3cC = World.Instance.S3CContracts.GetContract(value);

                        // An S3C contract is kept only if it matches the cost center, the IK from
                        // the patient's card, today's date and the patient's age today.
                        if (s3cC != null)
                        {
                            CostCenterBase costcenter = _UserManagementService.GetSelectedCostCenter();
                            if (s3cC.ContractMatchesToPatient(costcenter, patient.GetKvk().IK, DateTime.Today, patient.GetAgeAtSpecificDate(DateTime.Today)))
                                _MatchingContracts.Add(new GeneralContractInformation(s3cC));
                        }

                        break;
                }
            }


            _HaService = ServiceManager.GetService<IHausarztPlusService>();
            _UserManagementService = ServiceManager.GetService<IUserManagementService>();
            _CostCenter = _UserManagementService.GetSelectedCostCenter();

            _LabelPatientName.Text = string.Format("{0}, {1}", _Patient.Name, _Patient.FirstName);
            // FillCurrentParticipationList, GetMatchingContracts and GetCareProviderList all
            // compare against the Date part of this value.
            _TmpParticipationDate = DateTime.Now;

            #endregion
            // Needs _AllPatientParticipation, _CostCenter and _TmpParticipationDate, so it has to
            // stay after the assignments above.
            FillCurrentParticipationList();

        }
        
        /// <summary>
        /// Rebuilds _PatientParticipation, _ExistingContracts and _ExistingCareProvider. With
        /// reference date D, a participation is kept when it has the cost center's ID and a
        /// requested date on or before D, or, failing that, a ParticipationFrom on or before D. It
        /// must also have no end date or one on or after D, and no cancellation or one after D.
        /// Example: requested null, from before D, no end, cancelled on D → dropped.
        /// </summary>
        private void FillCurrentParticipationList()
        {
            _PatientParticipation = new List<PatientParticipation>();
            _ExistingContracts = new List<GeneralContractInformation>();
            _ExistingCareProvider.Clear();

            foreach (PatientParticipation tmp in _AllPatientParticipation)
            {
                if (tmp.CostCenterId != _CostCenter.ID)
                    continue;

                // A requested date on or before D is enough, whatever ParticipationFrom says; only
                // without it is ParticipationFrom checked.
                if (tmp.ParticipationRequested == null || tmp.ParticipationRequested.Value > _TmpParticipationDate.Date)
                {
                    if (tmp.ParticipationFrom == null)
                        continue;
                    if (tmp.ParticipationFrom.Value > _TmpParticipationDate.Date)
                        continue;
                }

                if (tmp.ParticipationUntil != null)
                {
                    if (tmp.ParticipationUntil.Value < _TmpParticipationDate.Date)
                        continue;
                }

                if (tmp.PatientCancellationDate != null)
                {
                    // A cancellation on D itself already excludes the participation, because the
                    // comparison is <=.
                    if (tmp.PatientCancellationDate.Value.Date <= _TmpParticipationDate.Date)
                        continue;
                }

                // Added before the type switch, so declined or ended participations still count
                // here, for example in the Participation column visibility and the provider
                // filter.
                _PatientParticipation.Add(tmp);


                // HzV and ModulAVDialyse resolve contracts the same way; a contract becomes
                // "existing" only when the participation is neither declined nor ended.
                switch (tmp.TypeOfParticipation)
                {
                    case ParticipationType.HzV:
                    case ParticipationType.ModulAVDialyse:
                        // get contract from string
                        IntegratedCareContract contract = null;
                        if (World.Instance.IntegratedCareContracts.IsModulContract(tmp.IdentifyingContractName))
                        {
                            contract = World.Instance.IntegratedCareContracts.getModulContract(tmp.IdentifyingContractName);
                        }
                        else
                        {
                            contract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(tmp.IdentifyingContractName);    
                        }
                        

                        if (contract != null)
                        {
                            if (tmp.ParticipationDeclined == null)
                            {
                                if (tmp.ParticipationUntil == null)
                                {
                                    _ExistingContracts.Add(new GeneralContractInformation(contract));
                                }
                            }
                        }
                        break;

                    case ParticipationType.S3C:
                        S3CDataContainer s3cC = World.Instance.S3CContracts.GetContract(tmp.IdentifyingContractName);

                        if (s3cC != null)
                        {
                            if (tmp.ParticipationDeclined == null)
                            {
                                if (tmp.ParticipationUntil == null)
                                {
                                    _ExistingContracts.Add(new GeneralContractInformation(s3cC));
                                }
                            }
                        }

                        break;
                }

                // The provider is added for every kept participation, whatever its type, and at
                // most once per ID.
                CareProviderWrapper cpw = new CareProviderWrapper(CareProvider.FindByID(tmp.CareProviderId));
                if (!_ExistingCareProvider.Exists(x => x.ID == cpw.ID))
                    _ExistingCareProvider.Add(cpw);
            }
        }

        #endregion

        #region Functions
        /// <summary>
        /// firstload keeps the matching contracts from the constructor; otherwise they are fetched
        /// again. The contract grid is filled before the provider list, and _Initialized stays
        /// false until both are done, so selection events fired by the rebinding are ignored.
        /// </summary>
        private void FillListViews(bool firstload)
        {
            _Initialized = false;
            _ugContracts.DisplayLayout.Bands[0].ColumnFilters.ClearAllFilters();
            if (!firstload)
            {
                GetMatchingContracts();  
            }
            FillPatientContractListView();
            GetCareProviderList();
            FillCareProviderListView();
            _Initialized = true;
        }

        /// <summary>
        /// Asks the service for matching contracts in the same "type#name" form as the constructor
        /// input. A null or empty result leaves the previous _MatchingContracts untouched.
        /// </summary>
        private void GetMatchingContracts()
        {
            List<string> matchingContractStrings = new List<string>();
            // Without provider specificity, no care-provider ID is passed (an empty long?);
            // otherwise the selected provider's ID is passed.
            if (!_IsCareProviderSpecific)
            {
                matchingContractStrings = _HaService.GetMatchingPatientIntegratedCareContracts(_Patient, _CostCenter.ID, new long?(), new DateTime?(_TmpParticipationDate.Date));
            }
            else
            {
                CareProvider cp = _UserManagementService.SelectedCareProvider;
                matchingContractStrings = _HaService.GetMatchingPatientIntegratedCareContracts(_Patient, _CostCenter.ID, new long?(cp.ID), new DateTime?(_TmpParticipationDate.Date));
            }

            if (matchingContractStrings != null && matchingContractStrings.Count > 0)
            {
                _MatchingContracts = new List<GeneralContractInformation>();

                foreach (string tmp in matchingContractStrings)
                {
                    string[] values = tmp.Split(new string[] { "#" }, StringSplitOptions.RemoveEmptyEntries);
                    ParticipationType participationType = (ParticipationType)Enum.Parse(typeof(ParticipationType), values[0]);
                    string value = values[1];

                    switch (participationType)
                    {
                        case ParticipationType.HzV:
                            // get contract from string
                            IntegratedCareContract contract = null;
                            if (World.Instance.IntegratedCareContracts.IsModulContract(value))
                            {
                                contract = World.Instance.IntegratedCareContracts.getModulContract(value);
                            }
                            else
                            {
                                contract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(value);
                            }

                            if (contract != null)
                                _MatchingContracts.Add(new GeneralContractInformation(contract));
                            break;

                        case ParticipationType.S3C:
                            // get contract from string
                            S3CDataContainer s3cC = World.Instance.S3CContracts.GetContract(value);

                            if (s3cC != null)
                            {
                                CostCenterBase costcenter = _UserManagementService.GetSelectedCostCenter();
                                if (s3cC.ContractMatchesToPatient(costcenter, _Patient.GetKvk().IK, DateTime.Today, _Patient.GetAgeAtSpecificDate(DateTime.Today)))
                                    _MatchingContracts.Add(new GeneralContractInformation(s3cC));
                            }

                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Builds one online request for all matching HzV contracts that carry the WeldelorT406 meta
        /// information for the cost center. Nothing is sent when there are none, and then the
        /// result list is empty and the error flag is left unchanged.
        /// </summary>
        private void GetOnlineParticipations()
        {
            // Replaced on every call, so the list is never null afterwards;
            // SpecialHandlingCheckBoxVisibility and SynchronizeControlsForSpecialContracts rely on
            // that.
            _OnlineParticipations = new List<PatientParticipationDetailHZV>();

            var lannetor = new AccountingInProgressDialogHelper();
            PatientParticipationWeldelorRequest request = new PatientParticipationWeldelorRequest();

            #region Prepare request

            foreach (GeneralContractInformation tmp in _MatchingContracts)
            {
                // Only HzV contracts qualify, and only when they carry WeldelorT406 meta
                // information for the cost center today.
                if (tmp != null && tmp.HzVContract != null && tmp.HzVContract.hasMetaInformation(_CostCenter, MetaInformationType.WeldelorT406, DateTime.Today, true))
                {
                    request.ContractIdentifiyingNames.Add(tmp.IdentifyingName);
                }
            }

            #endregion

            if (request.ContractIdentifiyingNames.Count > 0)
            {
                // Set before the card check and the call, so a patient without an IK leaves the
                // flag true with _OnlineCheckError still empty.
                _OnlineParticipationsHasError = true;

                if (_Patient.KVK != null && !String.IsNullOrEmpty(_Patient.KVK.IK))
                {
                    request.Date = DateTime.Now;
                    request.IK = _Patient.KVK.IK;
                    request.MembershipId = _Patient.KVK.MembershipID;

                    // These lines run before the try block, so an exception here is not caught
                    // below; Lanr is the first value of the returned pair's list and the care
                    // provider is its key.
                    var doc = _UserManagementService.GetCareProviderNumberSelectionValue(_Patient.PatientID);

                    request.Lanr = doc.Value[0];
                    request.CareProviderId = doc.Key;
                    request.CostCenterId = _CostCenter.ID;
                    request.PatientId = _Patient.PatientID;

                    // Default response; when the debug prompt is answered No, this object is
                    // evaluated as if the service had returned it.
                    PatientParticipationWeldelorResponse response = new PatientParticipationWeldelorResponse();
                    try
                    {
                        bool doRequest = true;
                        // When the WELDELORDebug property is set, the user is asked before the online
                        // request is sent. On No, the empty default response is evaluated instead.
                        IPropertyContainer container = PropertyServiceProvider.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsUncPath("/System/DebugModus/"), true);
                        if (container.GetBoolean("WELDELORDebug", false) == true)
                        {
                            doRequest = MessageDialog.YesNo(null, "Soll die Onlineprüfung ausgeführt werden?", MessageBoxDefaultButton.Button2) == DialogResult.Yes;
                        }

                        if (doRequest)
                        {
                            // The service call runs inside the progress dialog's action, and the
                            // closure writes the result back into response.
                            lannetor.ShowDialog(SR.PatientContractParticipationDialog_OnlineCheckingInprogress, null, () =>
                            {
                                response = _HaService.GetPatientParticipationsFromWeldelor(request);
                            });
                        }

                        if (response.IsErroneous)
                        {
                            _OnlineCheckError = string.Format("{0}{1}{2}{3}", SR.PatientContractParticipationDialog_OnlineCheckingFailed, Environment.NewLine, SR.OnlineCheck_ErrorReason, response.ErrorMessage);
                             // TrimEnd takes the line-break characters as a set, so every trailing
                             // CR and LF is removed, not just one pair.
                             _OnlineCheckError = _OnlineCheckError.TrimEnd(Environment.NewLine.ToCharArray());//Bei fehlerhaften Antwort wird letzter Zeilenumbruchzeichen entfernt.
                            _InfoTextForOnlineCheck.Text = _OnlineCheckError;
                            _InfoTextForOnlineCheck.ForeColor = Color.Red;
                            _InfoTextForOnlineCheck.Visible = true;
                        }
                        else
                        {
                            // The only place that clears the error flag; the returned details feed
                            // the label texts and checkbox defaults.
                            _OnlineParticipationsHasError = false;
                            _OnlineParticipations.AddRange(response.ContractIdentifiyingNames);
                        }
                    }
                    catch (Exception exc)
                    {
                        _OnlineCheckError = string.Format("{0}{1}{2}{3}", SR.PatientContractParticipationDialog_OnlineCheckingFailed, Environment.NewLine, SR.OnlineCheck_ErrorReason, exc.Message);
                         _OnlineCheckError = _OnlineCheckError.TrimEnd(Environment.NewLine.ToCharArray());//Bei fehlerhafter Antwort wird letzter Zeilenumbruchzeichen entfernt.
                        _InfoTextForOnlineCheck.Text = _OnlineCheckError;
                        _InfoTextForOnlineCheck.ForeColor = Color.Red;
                        _InfoTextForOnlineCheck.Visible = true;
                    }
                }
            }
        }

        /// <summary>
        /// Daten für IntegratedCareContract-Liste abrufen, sofern der User die entsprechende Berechtigung hat ...
        /// </summary>
        private void FillPatientContractListView()
        {
            if (_HaService == null)
                throw new Exception("HausarztPlus service not found.");

            {
                List<GeneralContractInformation> allContracts = new List<GeneralContractInformation>();

                foreach(var tmp in _MatchingContracts)
                {
                    // Contracts that are not licensed through FeatureProvider are dropped first,
                    // so neither branch below sees them.
                    if (FeatureProvider.hasContract(tmp.IdentifyingName) == false)
                        continue;

                    // A contract the patient has not joined yet is listed as is. If it is joined
                    // and its HzV contract has a module contract the patient has not joined, a row
                    // for the module contract is listed instead. Example: joined A with unjoined
                    // module M → row M, and A only appears through the existing contracts below.
                    if (_ExistingContracts.Exists(p => p.Key.Equals(tmp.Key)) == false)
                    {
                        allContracts.Add(tmp);
                    }
                    else if (tmp.HzVContract != null && tmp.HzVContract.HasModulContracts && !_ExistingContracts.Exists(p => p.IdentifyingName.Equals(tmp.HzVContract.GetModulContract().IdentifyingName))) //existing contract but has a ModulContract which is not in the existing contracts
                    {
                        allContracts.Add(new GeneralContractInformation(tmp.HzVContract.GetModulContract()));
                    }
                }

                // Existing contracts are appended without the license check and shown with the
                // present marker; in provider-specific mode they do not appear.
                if (_IsCareProviderSpecific == false)
                {
                    foreach (var exCon in _ExistingContracts)
                    {
                        allContracts.Add(exCon);
                    }
                    
                }

                _bsIntegratedCareContract.DataSource = allContracts;
                _ugContracts.DataBind();

                #region Paint Grid
                foreach (UltraGridRow row in _ugContracts.Rows)
                {
                    // Rows whose Key belongs to a joined contract get the present text, and all
                    // others are cleared, so rows from an earlier binding keep no stale marker.
                    if (row.Cells["Key"].Value != null && _ExistingContracts.Exists(p => p.Key.Equals(row.Cells["Key"].Value.ToString())))
                    {
                        row.Cells["Participation"].Value = SR.Status_Present;
                    }
                    else
                    {
                        row.Cells["Participation"].Value = null;
                    }

                    // The IdentifyingName cell must hold a value, because ToString is called
                    // without a null check.
                    string contractIdentifyingName = row.Cells["IdentifyingName"].Value.ToString();

                    // Preselects the row the caller asked for; when none matches, the first row is
                    // selected further down.
                    if (_SelectedIdentifyingContractName != null && _SelectedIdentifyingContractName == contractIdentifyingName)
                    {
                        row.Activate();
                        row.Selected = true;
                    }
                }

                // The Participation column is shown only when some participation was kept and the
                // dialog is not limited to one provider.
                if (_PatientParticipation.Count > 0 && !_IsCareProviderSpecific)
                    _ugContracts.DisplayLayout.Bands[0].Columns["Participation"].Hidden = false;
                else
                    _ugContracts.DisplayLayout.Bands[0].Columns["Participation"].Hidden = true;

                if (_ugContracts.Rows.Count > 0 && _ugContracts.ActiveRow == null)
                {
                    _ugContracts.Rows[0].Activate();
                    _ugContracts.Rows[0].Selected = true;
                }
                #endregion

            }
        }

        /// <summary>
        /// Liste mit CareProvider aufbauen
        /// </summary>
        private void GetCareProviderList()
        {
            if (_HaService == null)
                throw new Exception("HausarztPlus service not found.");

            _MatchingCareProvider.Clear();
            _CareProviderParticipations.Clear();

            // fill _CareProviderParticipations with possibles participations
            {
                // Provider participations valid on the reference date are kept only for contracts
                // that are in _MatchingContracts.
                foreach (var cpp in CareProvider.getCareProviderParticipationsStatic(_CostCenter.ID, _TmpParticipationDate.Date))
                {
                    if (_MatchingContracts != null && _MatchingContracts.Exists(p => p.IdentifyingName.Equals(cpp.IdentifyingContractName)))
                    {
                        _CareProviderParticipations.Add(cpp);
                    }
                }
            }

            // Without provider specificity, each distinct provider from those participations is
            // listed once; otherwise only the selected provider is listed, even without a
            // participation.
            if (_IsCareProviderSpecific == false)
            {
                foreach (var tmp in _CareProviderParticipations)
                {
                    // The wrapper is built on every pass, and it is added only when its ID is not
                    // in the list yet.
                    CareProviderWrapper cpw = new CareProviderWrapper(CareProvider.FindByID(tmp.CareProviderId));

                    if (_MatchingCareProvider.Exists(p => p.ID.Equals(tmp.CareProviderId)) == false)
                        _MatchingCareProvider.Add(cpw);
                }
            }
            else 
            {
                _MatchingCareProvider.Add(new CareProviderWrapper(_UserManagementService.SelectedCareProvider));
            }
        }

        /// <summary>
        /// CareProvider- Daten in Controls einfüllen, nachdem diese geholt wurden ...
        /// </summary>
        private void FillCareProviderListView()
        {
            // Binds the provider list, then activates the first row that passes the grid's
            // filters, if any.
            _bsCareProvider.DataSource = _MatchingCareProvider;
            _ugCareProvider.DataBind();

            if (_ugCareProvider.Rows.FilteredInRowCount > 0)
            {
                UltraGridRow r = _ugCareProvider.Rows.GetFilteredInNonGroupByRows()[0];
                r.Activate();
                r.Selected = true;
            }
        }

        /// <summary>
        /// Fails for a participation date after today. It also fails when the case-separation date
        /// is later than the participation date and falls in the current quarter. A later
        /// separation date in an earlier or later quarter still passes.
        /// </summary>
        private bool CheckParticipation()
        {
            if (_TmpParticipationDate.Date > DateTime.Today)
            {
                MessageDialog.ShowError(this, SR.PatientContractParticipationDialog_ParticipationDateInTheFuture);
                return false;
            }

            if (_Falltrennungsdatum != null)
            {
                if (_Falltrennungsdatum.Value.Date > _TmpParticipationDate.Date)
                {
                    if (Quarter.Compare(new Quarter(DateTime.Now.Date), new Quarter(_Falltrennungsdatum.Value.Date)) == 0)
                    {
                        MessageDialog.ShowError(this, string.Format(SR.PatientContractParticipationDialog_InvalidParticipationDateGeneral,_Falltrennungsdatum.Value.ToString(@"dd.MM.yyyy")));
                        return false;
                     }
                }
            }

            return true;
        }

        /// <summary>
        /// Nach änderung des Vertrags
        /// </summary>
        private void AfterContractGridSelectChanged()
        {
            // Ignored while FillListViews rebinds the grids; Load calls this method again once
            // _Initialized is true.
            if (!_Initialized)
            {
                return;
            }

            UltraGridBand band = _ugCareProvider.DisplayLayout.Bands[0];
            // Filters are rebuilt from scratch on every selection; the conditions added below are
            // OR-combined, so any listed provider ID stays visible.
            band.ColumnFilters.ClearAllFilters();

            if (_ugContracts.ActiveRow != null)
            {
                // Without an active row, the previously selected contract name stays in effect.
                _SelectedIdentifyingContractName = _ugContracts.ActiveRow.Cells["IdentifyingName"].Value.ToString();
            }

            // For an already joined contract, OK is disabled, and the grid shows only the
            // providers of the patient's participations in that contract. The grid is bound
            // directly to the list, bypassing the binding source.
            if (_SelectedIdentifyingContractName != null && _ExistingContracts.Exists(p => p.IdentifyingName.Equals(_SelectedIdentifyingContractName)))
            {
                OkButtonEnabled = false;

                _ugCareProvider.DataSource = _ExistingCareProvider;
                _ugCareProvider.DataBind();

                foreach(PatientParticipation pp in _PatientParticipation)
                { 
                    if (pp.IdentifyingContractName == _SelectedIdentifyingContractName)
                        band.ColumnFilters["ID"].FilterConditions.Add(FilterComparisionOperator.Equals, pp.CareProviderId);
                }
            }
            else
            {
                // Rebinding to the matching providers only happens when leaving the
                // joined-contract state, which is detected by OK being disabled.
                if (!OkButtonEnabled)
                {
                    OkButtonEnabled = true;
                    _ugCareProvider.DataSource = _MatchingCareProvider;
                    _ugCareProvider.DataBind();
                }

                // Shows only providers with a participation in the selected contract; in
                // provider-specific mode the single provider is hidden if it has none.
                foreach (var cpp in _CareProviderParticipations)
                {
                    if (cpp.IdentifyingContractName == _SelectedIdentifyingContractName)
                        band.ColumnFilters["ID"].FilterConditions.Add(FilterComparisionOperator.Equals, cpp.CareProviderId);
                }

                SynchronizeDisplayParticipationCheckBox();
            }

            band.ColumnFilters["ID"].LogicalOperator = FilterLogicalOperator.Or;

            // If the active provider row is hidden by the new filter, the selection is cleared and
            // the first visible row is taken. With none visible, nothing stays selected, and OK
            // then reports that no provider is selected.
            if (_ugCareProvider.ActiveRow == null || _ugCareProvider.ActiveRow.IsFilteredOut)
            {
                _ugCareProvider.Selected.Rows.Clear();
                _ugCareProvider.ActiveRow = null;
                
                if (_ugCareProvider.Rows.FilteredInRowCount > 0)
                {
                    UltraGridRow r = _ugCareProvider.Rows.GetFilteredInNonGroupByRows()[0];
                    r.Activate();
                    r.Selected = true;
                }
            }
        }

        /// <summary>
        /// Prüfen, ob ein Formulardokument für Patienten vorhanden ist ... ggf anhaken ...
        /// </summary>
        private void SynchronizeDisplayParticipationCheckBox()
        {
            // After this the form service is asked for patient forms of the current contract valid
            // today, and the visibility check below hands over to
            // SpecialHandlingCheckBoxVisibility.
            _cbDisplayParticipation.Visible = true;

            GeneralContractInformation contract = (GeneralContractInformation)_bsIntegratedCareContract.Current;
            if (contract != null)
            {

                IFormInfoService formInfoService = ServiceManager.GetService<IFormInfoService>();
                if (formInfoService != null)
                {
                    FormInfo[] foundFormDocuments = formInfoService.GetFormInfoByRequest(
                                            new FormInfoRequest()
                                            {
                                                IdentifyingName = contract.IdentifyingName,
                                                IsIntendedToPatients = true,
                                                Date = DateTime.Today
                                            });

                    if (foundFormDocuments != null && foundFormDocuments.Length > 0)
                    {
                        _cbDisplayParticipation.Visible = true;
                    }
                }

                if (_cbDisplayParticipation.Visible)
                {
                    SpecialHandlingCheckBoxVisibility();
                }
                else
                {
                    _cbDisplayParticipation.Checked = false;
                }
            }
            else
            {
                _cbDisplayParticipation.Checked = false;
            }
        }

        private void SpecialHandlingCheckBoxVisibility()
        {
            if (_bsIntegratedCareContract.Current != null)
            {
                GeneralContractInformation contract = (GeneralContractInformation)_bsIntegratedCareContract.Current;

                // Default is the participation form checked and proxy unchecked; setting Checked
                // raises the CheckedChanged handlers that keep the two boxes exclusive.
                _cbDisplayParticipation.Checked = true;
                _PseudoParticipation.Checked = false;

                // Proxy enrolment is preselected only when the online check found this contract,
                // returned no error, and the BaWueFuncODA license function is present.
                if (contract != null &&
                    _OnlineParticipations.Exists(p => p.IdentifyingName.Equals(contract.IdentifyingName)) &&
                    !_OnlineParticipationsHasError && 
                    FeatureProvider.hasFunction(AppClientLicenseFunction.BaWueFuncODA))
                {
                    _cbDisplayParticipation.Checked = false;
                    _PseudoParticipation.Checked = true;
                }
            }
        }

        /// <summary>
        /// Shows the online-check message for contracts with WeldelorT406 meta information. With proxy
        /// enrolment and no online participation found, a warning is shown in red, with any online
        /// error appended. Without HzV contract data, the label is left as it is.
        /// </summary>
        private void ShowWarningForProxyParticipation()
        {
            if (_bsIntegratedCareContract.Current != null)
            {
                GeneralContractInformation contract = (GeneralContractInformation)_bsIntegratedCareContract.Current;
                if (contract.HzVContract == null)
                    return;

                

                // True when the contract carries WeldelorT406 meta information for the cost center
                // today; only such contracts get an online-check message here.
                bool supportMultipleRegistrations = contract.HzVContract.hasMetaInformation(_CostCenter, MetaInformationType.WeldelorT406, DateTime.Today, true);

 
                if (contract != null && supportMultipleRegistrations)
                {
                    // With proxy checked and the contract found online, the label keeps whatever
                    // text it already shows.
                    if (_PseudoParticipation.Checked)
                    {
                        if(!_OnlineParticipations.Exists(p => p.IdentifyingName.Equals(contract.IdentifyingName)))
                        {
                            StringBuilder infoTextStr = new StringBuilder(String.Format(SR.PatientContractParticipationDialog_ProxyParticipationCanDeclinedFromWeldelor, contract.ContractName));
                            if (!string.IsNullOrEmpty(_OnlineCheckError))
                            {
                                infoTextStr.AppendLine("");
                                infoTextStr.AppendLine(_OnlineCheckError);
                            }

                            _InfoTextForOnlineCheck.Text = infoTextStr.ToString().Trim();
                            _InfoTextForOnlineCheck.Visible = true;
                            _InfoTextForOnlineCheck.ForeColor = Color.Red;
                        }             
                    }
                    else
                    {
                        // With proxy unchecked, the text is chosen the same way as in
                        // SynchronizeControlsForSpecialContracts, matching names without regard to
                        // case.
                        if (_OnlineParticipations != null && 
                            _OnlineParticipations.Exists(x => x.IdentifyingName.Equals(contract.IdentifyingName, StringComparison.CurrentCultureIgnoreCase)))
                        {
                            if (_OnlineParticipations.Find(x => x.IdentifyingName.Equals(contract.IdentifyingName, StringComparison.CurrentCultureIgnoreCase)).RegisteredOwnSurgery)
                            {
                                _InfoTextForOnlineCheck.Text = SR.PatientContractParticipationDialog_ParticipationExistsOwnSurgery;
                            }
                            else
                            {
                                _InfoTextForOnlineCheck.Text = SR.PatientContractParticipationDialog_ParticipationExistsOtherSurgery;
                            }

                            // Resets to the dialog's own text color, undoing the red of an earlier
                            // warning or error.
                            _InfoTextForOnlineCheck.ForeColor = ForeColor;
                            _InfoTextForOnlineCheck.Visible = true;
                        }
                        else if (_OnlineParticipationsHasError && supportMultipleRegistrations)
                        {
                            // Error text is shown without changing the color, so it keeps the red
                            // set when the check failed.
                            _InfoTextForOnlineCheck.Text = _OnlineCheckError;
                            _InfoTextForOnlineCheck.Visible = true;
                        }
                        else if (!_OnlineParticipationsHasError && supportMultipleRegistrations)
                        {
                            _InfoTextForOnlineCheck.Text = SR.PatientContractParticipationDialog_OnlineNoContractParticipation;
                            _InfoTextForOnlineCheck.ForeColor = ForeColor;
                            _InfoTextForOnlineCheck.Visible = true;
                        }
                        else
                        {
                            _InfoTextForOnlineCheck.Visible = false;
                        }
                    }
                }
                else
                {
                    _InfoTextForOnlineCheck.Visible = false;
                }
            }
        }

        private void SynchronizeControlsForSpecialContracts()
        {
            if (_bsIntegratedCareContract.Current != null)
            {
                GeneralContractInformation contract = (GeneralContractInformation)_bsIntegratedCareContract.Current;
                // Same meta-information test as for the online request; when it is false, only a
                // found online participation can still show a message.
                bool supportMultipleRegistrations = contract != null && contract.HzVContract != null && contract.HzVContract.hasMetaInformation(_CostCenter, MetaInformationType.WeldelorT406, DateTime.Today, true);

                if (contract != null)
                {
                    if (_OnlineParticipations != null && _OnlineParticipations.Exists(x => x.IdentifyingName.Equals(contract.IdentifyingName, StringComparison.CurrentCultureIgnoreCase)))
                    {
                        // The first case-insensitive name match decides between the own-surgery
                        // and other-surgery message.
                        if (_OnlineParticipations.Find(x => x.IdentifyingName.Equals(contract.IdentifyingName, StringComparison.CurrentCultureIgnoreCase)).RegisteredOwnSurgery)
                        {
                            _InfoTextForOnlineCheck.Text = SR.PatientContractParticipationDialog_ParticipationExistsOwnSurgery;
                        }
                        else
                        {
                            _InfoTextForOnlineCheck.Text = SR.PatientContractParticipationDialog_ParticipationExistsOtherSurgery;
                        }
                        
                        _InfoTextForOnlineCheck.ForeColor = ForeColor;
                        _InfoTextForOnlineCheck.Visible = true;
                    }
                    else if (_OnlineParticipationsHasError && supportMultipleRegistrations)
                    {
                        // Keeps the error text and red color already set when the online check
                        // failed.
                        _InfoTextForOnlineCheck.Visible = true;
                    }
                    else if (!_OnlineParticipationsHasError && supportMultipleRegistrations)
                    {
                        _InfoTextForOnlineCheck.Text = SR.PatientContractParticipationDialog_OnlineNoContractParticipation;
                        _InfoTextForOnlineCheck.ForeColor = ForeColor;
                        _InfoTextForOnlineCheck.Visible = true;
                    }
                    else
                    {
                        _InfoTextForOnlineCheck.Visible = false;
                    }


                    // The proxy checkbox is shown only for HzV contracts with the ABRD606 software
                    // function for this cost center.
                    bool pseudoParticipationCheckBoxVisible = contract.HzVContract != null && contract.HzVContract.hasSoftwareFunction(_CostCenter, "ABRD606");
                    _PseudoParticipation.Visible = pseudoParticipationCheckBoxVisible;
                    _PseudoParticipation.Enabled = true;

                    // When the online list holds any entry at all and the license function is
                    // present, proxy is checked; the loop does not compare contract names. If the
                    // list is empty, the previous checked state stays. The form checkbox is then
                    // set to the opposite of proxy.
                    if (pseudoParticipationCheckBoxVisible && !_OnlineParticipationsHasError)
                    {
                        foreach (PatientParticipationDetailHZV pp in _OnlineParticipations)
                        {
                            if (FeatureProvider.hasFunction(AppClientLicenseFunction.BaWueFuncODA))
                            {
                                _PseudoParticipation.Checked = true;
                                break;
                            }
                        }
                        _cbDisplayParticipation.Checked = !_PseudoParticipation.Checked;
                    }
                }
            }
        }

        private void SynchronizeIsPseudoProperty()
        {
            // A hidden checkbox never counts as proxy enrolment, even if it is still checked.
            _IsParticipationByProxy= _PseudoParticipation.Visible && _PseudoParticipation.Checked;
        }

        /// <summary>
        /// Takes the first provider participation that matches the selected contract, the active
        /// provider row and the cost center. If none matches, the three fields keep their earlier
        /// values (initially 0 and null).
        /// </summary>
        private void SetCareProviderParticipationInformation()
        {
            foreach (var cpp in _CareProviderParticipations)
            {
                if (cpp.IdentifyingContractName == IdentifyingContractName && cpp.CareProviderId == CareproviderID && cpp.CostCenterID == _CostCenter.ID)
                {
                    _ParticipationUntil = cpp.ParticipationUntil;
                    _CareproviderParticipationFrom = cpp.ParticipationFrom;
                    _CareproviderParticipationID = cpp.CareProviderParticipationId;
                    break;
                }
            }
        }
        #endregion

        #region Build in methods
        /// <summary>
        /// Drops the service and patient references; designer components are disposed only on an
        /// explicit Dispose, not from the finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {

            _HaService = null;
            _Patient = null;
            _UserManagementService = null;

            _Initialized = false;

            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The contract grid shows ContractName and the Participation marker, and hides the other
        /// bound columns. The provider grid shows Name and keeps ID hidden, but the filters and
        /// CareproviderID read the hidden ID column. Both grids allow single-row selection only.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PatientContractParticipationDialog));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("GeneralContractInformation", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ContractName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IdentifyingName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsHzVContract");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsS3CContract");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TypeOfParticipation");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SystemType");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Key");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Participation", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("HzVContract");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("S3CContract");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("CareProviderWrapper", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Participation");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            this.labPatient = new System.Windows.Forms.Label();
            this.labInfo = new System.Windows.Forms.Label();
            this._cbDisplayParticipation = new System.Windows.Forms.CheckBox();
            this._cbPhysicianAlternation = new System.Windows.Forms.CheckBox();
            this._ugContracts = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this._bsIntegratedCareContract = new System.Windows.Forms.BindingSource(this.components);
            this._ugCareProvider = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this._LabelPatientName = new System.Windows.Forms.Label();
            this._PseudoParticipation = new System.Windows.Forms.CheckBox();
            this._BaWueLabel = new System.Windows.Forms.Label();
            this._InfoTextForOnlineCheck = new Infragistics.Win.Misc.UltraLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this._bsCareProvider = new System.Windows.Forms.BindingSource(this.components);
            this.ContentPanel.SuspendLayout();
            this.BtnPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ugContracts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bsIntegratedCareContract)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ugCareProvider)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsCareProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            this.ContentPanel.Controls.Add(this.panel1);
            this.ContentPanel.Controls.Add(this._PseudoParticipation);
            this.ContentPanel.Controls.Add(this._LabelPatientName);
            this.ContentPanel.Controls.Add(this._cbDisplayParticipation);
            this.ContentPanel.Controls.Add(this._ugCareProvider);
            this.ContentPanel.Controls.Add(this._ugContracts);
            this.ContentPanel.Controls.Add(this._cbPhysicianAlternation);
            this.ContentPanel.Controls.Add(this.labInfo);
            this.ContentPanel.Controls.Add(this.labPatient);
            // 
            // BtnPanel
            // 
            this.BtnPanel.Controls.Add(this._BaWueLabel);
            resources.ApplyResources(this.BtnPanel, "BtnPanel");
            // 
            // CancelBtn
            // 
            resources.ApplyResources(this.CancelBtn, "CancelBtn");
            // 
            // OkBtn
            // 
            resources.ApplyResources(this.OkBtn, "OkBtn");
            // 
            // labPatient
            // 
            this.labPatient.AutoEllipsis = true;
            resources.ApplyResources(this.labPatient, "labPatient");
            this.labPatient.Name = "labPatient";
            // 
            // labInfo
            // 
            this.labInfo.AutoEllipsis = true;
            resources.ApplyResources(this.labInfo, "labInfo");
            this.labInfo.Name = "labInfo";
            // 
            // _cbDisplayParticipation
            // 
            resources.ApplyResources(this._cbDisplayParticipation, "_cbDisplayParticipation");
            this._cbDisplayParticipation.Checked = true;
            this._cbDisplayParticipation.CheckState = System.Windows.Forms.CheckState.Checked;
            this._cbDisplayParticipation.Name = "_cbDisplayParticipation";
            this._cbDisplayParticipation.UseVisualStyleBackColor = true;
            this._cbDisplayParticipation.CheckedChanged += new System.EventHandler(this.DisplayParticipationCheckedChanged);
            // 
            // _cbPhysicianAlternation
            // 
            resources.ApplyResources(this._cbPhysicianAlternation, "_cbPhysicianAlternation");
            this._cbPhysicianAlternation.Name = "_cbPhysicianAlternation";
            this._cbPhysicianAlternation.UseVisualStyleBackColor = true;
            // 
            // _ugContracts
            // 
            this._ugContracts.DataSource = this._bsIntegratedCareContract;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.Color.Silver;
            this._ugContracts.DisplayLayout.Appearance = appearance1;
            this._ugContracts.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn5.AutoSizeEdit = Infragistics.Win.DefaultableBoolean.False;
            ultraGridColumn5.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.None;
            ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            resources.ApplyResources(ultraGridColumn5.Header, "ultraGridColumn5.Header");
            ultraGridColumn5.Header.VisiblePosition = 0;
            ultraGridColumn5.Width = 300;
            ultraGridColumn5.ForceApplyResources = "Header";
            ultraGridColumn6.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn6.Header.VisiblePosition = 9;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn7.Header.VisiblePosition = 2;
            ultraGridColumn7.Hidden = true;
            ultraGridColumn8.Header.VisiblePosition = 4;
            ultraGridColumn8.Hidden = true;
            ultraGridColumn9.Header.VisiblePosition = 7;
            ultraGridColumn9.Hidden = true;
            ultraGridColumn10.Header.VisiblePosition = 5;
            ultraGridColumn10.Hidden = true;
            ultraGridColumn11.Header.VisiblePosition = 1;
            ultraGridColumn11.Hidden = true;
            ultraGridColumn13.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn13.AutoSizeEdit = Infragistics.Win.DefaultableBoolean.False;
            ultraGridColumn13.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.None;
            ultraGridColumn13.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance2.ImageVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn13.CellAppearance = appearance2;
            resources.ApplyResources(ultraGridColumn13.Header, "ultraGridColumn13.Header");
            ultraGridColumn13.Header.VisiblePosition = 3;
            ultraGridColumn13.RowLayoutColumnInfo.AllowCellSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.None;
            ultraGridColumn13.Width = 26;
            ultraGridColumn13.ForceApplyResources = "Header";
            ultraGridColumn1.Header.VisiblePosition = 6;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.Header.VisiblePosition = 8;
            ultraGridColumn2.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn13,
            ultraGridColumn1,
            ultraGridColumn2});
            ultraGridBand1.GroupHeadersVisible = false;
            ultraGridBand1.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridBand1.Override.SelectTypeGroupByRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            ultraGridBand1.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this._ugContracts.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this._ugContracts.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ugContracts.DisplayLayout.ColumnChooserEnabled = Infragistics.Win.DefaultableBoolean.False;
            this._ugContracts.DisplayLayout.MaxColScrollRegions = 1;
            this._ugContracts.DisplayLayout.MaxRowScrollRegions = 1;
            appearance3.BackColor = System.Drawing.SystemColors.Highlight;
            appearance3.ForeColor = System.Drawing.SystemColors.HighlightText;
            this._ugContracts.DisplayLayout.Override.ActiveRowAppearance = appearance3;
            this._ugContracts.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this._ugContracts.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance4.BackColor = System.Drawing.Color.FromArgb(222, 231, 245);
            this._ugContracts.DisplayLayout.Override.RowAlternateAppearance = appearance4;
            this._ugContracts.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this._ugContracts.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this._ugContracts.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this._ugContracts.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this._ugContracts.DisplayLayout.Override.SelectTypeGroupByRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this._ugContracts.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this._ugContracts.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this._ugContracts.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this._ugContracts.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            resources.ApplyResources(this._ugContracts, "_ugContracts");
            this._ugContracts.Name = "_ugContracts";
            this._ugContracts.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this._ugContracts_AfterSelectChange);
            // 
            // _bsIntegratedCareContract
            // 
            this._bsIntegratedCareContract.DataSource = typeof(GeneralContractInformation);
            // 
            // _ugCareProvider
            // 
            this._ugCareProvider.DataSource = this._bsCareProvider;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.BorderColor = System.Drawing.Color.Silver;
            this._ugCareProvider.DisplayLayout.Appearance = appearance5;
            this._ugCareProvider.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn4.Header.VisiblePosition = 0;
            ultraGridColumn12.Header.VisiblePosition = 1;
            ultraGridColumn12.Hidden = true;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn12});
            ultraGridBand2.GroupHeadersVisible = false;
            ultraGridBand2.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridBand2.Override.SelectTypeGroupByRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            ultraGridBand2.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this._ugCareProvider.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this._ugCareProvider.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ugCareProvider.DisplayLayout.MaxColScrollRegions = 1;
            this._ugCareProvider.DisplayLayout.MaxRowScrollRegions = 1;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this._ugCareProvider.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this._ugCareProvider.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this._ugCareProvider.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance7.BackColor = System.Drawing.Color.FromArgb(222, 231, 245);
            this._ugCareProvider.DisplayLayout.Override.RowAlternateAppearance = appearance7;
            this._ugCareProvider.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this._ugCareProvider.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this._ugCareProvider.DisplayLayout.Override.SelectTypeGroupByRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this._ugCareProvider.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this._ugCareProvider.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this._ugCareProvider.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this._ugCareProvider.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            resources.ApplyResources(this._ugCareProvider, "_ugCareProvider");
            this._ugCareProvider.Name = "_ugCareProvider";
            // 
            // _LabelPatientName
            // 
            resources.ApplyResources(this._LabelPatientName, "_LabelPatientName");
            this._LabelPatientName.Name = "_LabelPatientName";
            // 
            // _PseudoParticipation
            // 
            resources.ApplyResources(this._PseudoParticipation, "_PseudoParticipation");
            this._PseudoParticipation.Name = "_PseudoParticipation";
            this._PseudoParticipation.UseVisualStyleBackColor = true;
            this._PseudoParticipation.CheckedChanged += new System.EventHandler(this.PseudoParticipationCheckedChanged);
            // 
            // _BaWueLabel
            // 
            resources.ApplyResources(this._BaWueLabel, "_BaWueLabel");
            this._BaWueLabel.ForeColor = System.Drawing.Color.Red;
            this._BaWueLabel.Name = "_BaWueLabel";
            // 
            // _InfoTextForOnlineCheck
            // 
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisWordWithLineLimit;
            this._InfoTextForOnlineCheck.Appearance = appearance8;
            this._InfoTextForOnlineCheck.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this._InfoTextForOnlineCheck, "_InfoTextForOnlineCheck");
            this._InfoTextForOnlineCheck.Name = "_InfoTextForOnlineCheck";
            this._InfoTextForOnlineCheck.MouseHover += new System.EventHandler(this._InfoTextForOnlineCheck_MouseHover);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this._InfoTextForOnlineCheck);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // _bsCareProvider
            // 
            this._bsCareProvider.DataSource = typeof(CareProviderWrapper);
            // 
            // PatientContractParticipationDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PatientContractParticipationDialog";
            this.Load += new System.EventHandler(this.PatientContractParticipationDialog_Load);
            this.ContentPanel.ResumeLayout(false);
            this.ContentPanel.PerformLayout();
            this.BtnPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ugContracts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bsIntegratedCareContract)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ugCareProvider)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._bsCareProvider)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region  Event handlers, Getter and Setter

        /// <summary>
        /// The online check runs first because the contract selection logic below reads
        /// _OnlineParticipations. The explicit AfterContractGridSelectChanged call applies the
        /// selection that FillListViews made while events were ignored.
        /// </summary>
        private void PatientContractParticipationDialog_Load(object sender, EventArgs e)
        {
            GetOnlineParticipations();
            FillListViews(true);

            // Loaded after the grids are filled; null means the patient has no case-separation
            // date in this cost center.
            _Falltrennungsdatum = _HaService.GetFalltrennungsdatum(_Patient.PatientID, _CostCenter.ID);
            _cbDisplayParticipation.Text = SR.PatientContractParticipationDialog_CheckBoxFillParticipationDocument;
            
            AfterContractGridSelectChanged();
            SynchronizeControlsForSpecialContracts();
        }

        /// <summary>
        /// Closing is cancelled while the dialog is not initialized, or when no contract or
        /// provider row is selected. Otherwise the participation data is copied into the fields
        /// before the base class closes the dialog.
        /// </summary>
        protected override void OnOkButtonClick(CancelEventArgs e)
        {
            if(!_Initialized)
            {
                e.Cancel = true;
                return;
            }

            if (_ugContracts.Selected.Rows.Count == 0)
            {
                MessageDialog.ShowError(this, SR.PatientContractParticipationDialog_NoContractSelected);
                e.Cancel = true;
                return;
            }

            if (_ugCareProvider.Selected.Rows.Count == 0)
            {
                MessageDialog.ShowError(this, SR.PatientContractParticipationDialog_NoCareProviderSelected);
                e.Cancel = true;
                return;
            }

            SetCareProviderParticipationInformation();
            base.OnOkButtonClick(e);
        }

        /// <summary>
        /// Before initialization, the base handler is not called. Otherwise the first process named
        /// CmdLTran, if one exists, is killed. A failure there is thrown again as a new exception
        /// with the same message and inner exception.
        /// </summary>
        protected override void OnCancelButtonClick(EventArgs e)
        {
            if (!_Initialized)
            {
                return;
            }

            try
            {
                if (Process.GetProcessesByName(@"CmdLTran").Length > 0)
                    Process.GetProcessesByName(@"CmdLTran")[0].Kill();
            }
            catch (Exception exp)
            {
                throw new Exception(exp.Message, exp.InnerException);
            }
            
            base.OnCancelButtonClick(e);
        }

        /// <summary>
        /// Order matters: the provider filter first, then the label and checkbox defaults, then the
        /// proxy flag from the new checkbox state, and last the warning that depends on that state.
        /// </summary>
        private void _ugContracts_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            AfterContractGridSelectChanged();
            SynchronizeControlsForSpecialContracts();
            SynchronizeIsPseudoProperty();
            ShowWarningForProxyParticipation();
        }

        /// <summary>
        /// Checking proxy unchecks the form checkbox. The resulting
        /// DisplayParticipationCheckedChanged call then finds the form box unchecked and changes
        /// nothing, so the two handlers do not loop.
        /// </summary>
        private void PseudoParticipationCheckedChanged(object sender, EventArgs e)
        {
            if (_cbDisplayParticipation.Checked && _PseudoParticipation.Checked)
            {
                _cbDisplayParticipation.Checked = false;
            }
            SynchronizeIsPseudoProperty();
            ShowWarningForProxyParticipation();
        }

        /// <summary>
        /// Checking the form document unchecks proxy; PseudoParticipationCheckedChanged then
        /// updates the proxy flag and the warning.
        /// </summary>
        private void DisplayParticipationCheckedChanged(object sender, EventArgs e)
        {
            if (_cbDisplayParticipation.Checked && _PseudoParticipation.Checked)
            {
                _PseudoParticipation.Checked = false;
            }
        }

        /// <summary>
        /// Current item of the contract binding source; null when the grid is empty.
        /// </summary>
        public GeneralContractInformation Contract
        {
            get
            {
                if (_bsIntegratedCareContract.Current != null)
                {
                    return (GeneralContractInformation)_bsIntegratedCareContract.Current;
                }

                return null;
            }
        }

        public String IdentifyingContractName
        {
            get
            {
                if(Contract != null)
                    return Contract.IdentifyingName;

                return null;
            }
        }

        /// <summary>
        /// Int64.MinValue when no provider row is active. When the ID text cannot be parsed,
        /// TryParse leaves 0, so callers can see either value instead of a real ID.
        /// </summary>
        public Int64 CareproviderID
        {
            get
            {
                long id = Int64.MinValue;
                if (_ugCareProvider.ActiveRow != null){
                    Int64.TryParse(_ugCareProvider.ActiveRow.Cells["ID"].Value.ToString(), out id);
                }
                    
                return id;
            }
        }

        /// <summary>
        /// Filled on OK from the matching care-provider participation; 0 when none was found.
        /// </summary>
        public Int64 CareProviderParticipationID
        {
            get
            {
                return _CareproviderParticipationID;
            }
        }

        public DateTime? ParticipationUntil
        {
            get
            {
                return _ParticipationUntil;
            }
        }

        public DateTime? CareProviderParticipationFrom
        {
            get
            {
                return _CareproviderParticipationFrom;
            }
        }

        /// <summary>
        /// Checkbox states are read directly, so these values hold whatever was last checked,
        /// including changes made by the synchronizing methods.
        /// </summary>
        public Boolean DisplayParticipationForm
        {
            get
            {
                return _cbDisplayParticipation.Checked;
            }
        }

        public Boolean CareProviderChange
        {
            get
            {
                return _cbPhysicianAlternation.Checked;
            }
        }

        public string DialogCaption
        {
            set
            {
                Text = value;
            }
        }

        public bool IsParticipationByProxy
        {
            get
            {
                return _IsParticipationByProxy;
            }
        }

        /// <summary>
        /// Empty list when no contract needed the online check or the check failed; null only
        /// before Load has run.
        /// </summary>
        public List<PatientParticipationDetailHZV> OnlineParticipations
        {
            get
            {
                return _OnlineParticipations;
            }
        }

        #endregion

        /// <summary>
        /// Repeats the label text as a tooltip, since the label may cut long messages off with an
        /// ellipsis.
        /// </summary>
        private void _InfoTextForOnlineCheck_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(_InfoTextForOnlineCheck, _InfoTextForOnlineCheck.Text);
        }
    }



}
