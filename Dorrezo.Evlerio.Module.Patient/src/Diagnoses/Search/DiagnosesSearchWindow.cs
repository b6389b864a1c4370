/*
 * Holds the context for a diagnoses search (date, user, which catalogs to show) and loads catalog
 * data that depends on the current patient's integrated care contract. OnLoad runs LoadData when a
 * current patient exists. It always registers the catalog child window and adds the surgery and
 * patient child windows only for such a patient. It then subscribes to CurrentScheinChanged, and
 * Dispose removes that subscription. Each Schein change reruns LoadData, refreshes catalog inputs
 * and may raise ContextRefreshed. ShowMorbi caches per patient whether the Morbi-RSA catalog is
 * shown, and ValidateSplitterDistances uses that result to size the child window's panes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;

using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.Patient.Diagnoses.Search
{
	[System.ComponentModel.ToolboxItem(false)]
	public class DiagnosesSearchWindow : SearchWindow
	{
		private bool _IsDiagnosis = false;
		private long _UserId = 0;
		/// <summary>
		/// One-shot date override; the Date getter clears it after each read.
		/// </summary>
		private DateTime? _Date = null;
		private bool _ShowMorbi = false;
		/// <summary>
		/// Patient ID whose Morbi result is held in _ShowMorbi; 0 means no patient has been checked
		/// yet.
		/// </summary>
		private long _ShowMorbiAlreadyChecked = 0L;
		private bool _SearchInHIBDiagnoses = false;
		private bool _SearchInHIBDiagnosesCatalog = false;
        private string _ThesaurusArztgruppenkey;
        /// <summary>
        /// Set only by LoadData, which resets it and the two containers below to null before each
        /// load, so they stay null when the contract does not unlock them.
        /// </summary>
        private List<Dorrezo.Evlerio.Security.Wrapper.Diagnosis> _ABRD951DiagnosesList;
        private Dorrezo.Evlerio.Security.Wrapper.HIBDiagnosisContainer _HIBDiagnoses;
        private Dorrezo.Evlerio.Security.Wrapper.MorbiRSAContainer _MorbiRSA;
        private bool _showPBAndLHM = false;
        /// <summary>
        /// Raised after a Schein change has reloaded the data, and only when the new Schein is not
        /// null.
        /// </summary>
        internal event EventHandler<EventArgs> ContextRefreshed;

		#region Properties
		public bool IsDiagnosis
		{
			get { return _IsDiagnosis; }
			set { _IsDiagnosis = value; }
		}

		public long UserId
		{
			get { return _UserId; }
			set { _UserId = value; }
		}

		/// <summary>
		/// Resolves the search date in order: a value set through the setter, then the selected
		/// date of the active PhrView, then DateTime.Now.
		/// </summary>
		public DateTime Date
		{
			get
			{
				DateTime retVal = DateTime.Now;

				if (_Date.HasValue)
				{
					retVal = _Date.Value;
				}
				else
					// get current date from the backing phr document if active
					if (Dorrezo.Evlerio.Client.AppRuntime.LayoutManager.ActiveChildWindow != null &&
						Dorrezo.Evlerio.Client.AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView != null &&
						Dorrezo.Evlerio.Client.AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView is PhrView)
					{
						PhrView phrView = Dorrezo.Evlerio.Client.AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView as PhrView;
						if (phrView != null)
						{
							retVal = phrView.SelectedDate;
						}
					}

				// Clears the override so a set date is used by exactly one read; for example,
				// after Date = d, the first get returns d and the next falls back to the view date
				// or now.
				_Date = null;
				return retVal;
			}

			set { _Date = value; }
		}
		#endregion
		public bool SearchInHIBDiagnoses
		{
			get { return _SearchInHIBDiagnoses; }
			set { _SearchInHIBDiagnoses = value; }
		}
		public bool SearchInHIBDiagnosesCatalog
		{
			get { return _SearchInHIBDiagnosesCatalog; }
			set { _SearchInHIBDiagnosesCatalog = value; }
		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Constructors and Destructor
		public DiagnosesSearchWindow()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}

            // Undoes the CurrentScheinChanged subscription made in OnLoad so the service no longer
            // calls into a disposed window.
            if( disposing )
            {
                IScheinManagementService scheinManagementService = ServiceManager.GetService<IScheinManagementService>();
                scheinManagementService.CurrentScheinChanged -= new EventHandler<CurrentScheinChangedEventArgs>(DiagnosesSearchWindow_CurrentScheinChanged);
            }
            base.Dispose( disposing );
		}
		#endregion

		#region Events
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);

            // LoadData and the surgery and patient child windows both need a current patient with
            // an ID above 0; without one only the catalog search is offered.
            IPatientRecordService patientService = (IPatientRecordService)ServiceManager.GetService(typeof(IPatientRecordService));
            // check whether the current patient fulfils the necessary requirements
            if (patientService.CurrentPatient != null && patientService.CurrentPatient.PatientID > 0)
                LoadData();

			// register child windows
			this.AddSearchChildWindow("catalogBasedSearch", SR.DiagnosesSearchWindow_CatalogSearch, typeof(DiagnosesOpsSearchChildWindowCatalog));

            if (patientService.CurrentPatient != null && patientService.CurrentPatient.PatientID > 0)
            {
                this.AddSearchChildWindow("surgeryBasedSearch", SR.DiagnosesSearchWindow_SurgerySearch, typeof(DiagnosesSearchChildWindowSurgery));
                this.AddSearchChildWindow("patientBasedSearch", SR.DiagnosesSearchWindow_PatientSearch, typeof(DiagnosesSearchChildWindowPatient));
            }

			// set default child window
            this.DefaultChildWindow = "catalogBasedSearch";

			IScheinManagementService scheinManagementService = ServiceManager.GetService<IScheinManagementService>();
			scheinManagementService.CurrentScheinChanged += new EventHandler<CurrentScheinChangedEventArgs>(DiagnosesSearchWindow_CurrentScheinChanged);
		}

        /// <summary>
        /// Reloads contract data and catalog inputs whenever the current Schein changes, so
        /// searches follow the newly selected contract.
        /// </summary>
        void DiagnosesSearchWindow_CurrentScheinChanged(object sender, CurrentScheinChangedEventArgs e)
		{
		    LoadData();
            // Refreshes catalog inputs for every window of this type, not just this instance.
            SearchWindow.RefreshCatalogInputs(typeof(DiagnosesSearchWindow));

            if (e.Schein != null && ContextRefreshed != null)
                ContextRefreshed(sender, new EventArgs());
        }

        /// <summary>
        /// Decides whether the Morbi-RSA catalog is shown. It returns false when the ShowMorbiRsa
        /// app setting is not "true" (case-insensitive), when DiagnosesOptions.Morbi is off, or
        /// when there is no patient with hasHzvContext. Otherwise it asks the service once per
        /// patient for the "ABRD517" function.
        /// </summary>
        public bool ShowMorbi()
        {
            if (!AppRuntime.GetAppSetting("ShowMorbiRsa", "true").Equals("true", StringComparison.InvariantCultureIgnoreCase))
                return false;

            if (!DiagnosesOptions.Morbi)
                return false;

            IPatientRecordService patientService = ServiceManager.GetService<IPatientRecordService>();
            Dorrezo.Evlerio.Beo.PatientManagement.Patient patient = patientService.CurrentPatient;

            if (patient != null && patient.PatientID > 0 && patient.hasHzvContext)
            {
                // Cache check: with patient 42 already checked, later calls for 42 return the
                // stored result without a service call, and switching to patient 43 triggers a new
                // check.
                if (_ShowMorbiAlreadyChecked == 0 || patient.PatientID != _ShowMorbiAlreadyChecked)
                {
                    _ShowMorbi = false;

                    IUserManagementService userService = ServiceManager.GetService<IUserManagementService>();
                    IPatientManagementService patientManagementService = ServiceManager.GetService<IPatientManagementService>();
                    IHausarztPlusService hausarztplusService = ServiceManager.GetService<IHausarztPlusService>();

                    // The patient ID is stored only when the service exists, so a missing service
                    // leaves the result false and the check is repeated on the next call.
                    if (hausarztplusService != null)
                    {
                        _ShowMorbiAlreadyChecked = patient.PatientID;

                        // Prüfen, ob der Katalog Morbi-RSA für die übergebenen Parameter freigeschaltet ist
                        if (hausarztplusService.CheckPatientContractSoftwareFunction(patient, userService.GetSelectedCostCenter().ID, DateTime.Now, "ABRD517"))
                        {
                            _ShowMorbi = true;
                        }
                    }
                }
            }
            else
            {
                // Resets the cache so the next qualifying patient is always checked afresh.
                _ShowMorbi = false;
                _ShowMorbiAlreadyChecked = 0L;
            }

            return _ShowMorbi;
        }

        /// <summary>
        /// Gets/Sets the duty roaster key of the ThesaurusService.
        /// The value gets stored every time a property value changes.
        /// </summary>
        public string ThesaurusArztgruppenkey
        {
            get { return _ThesaurusArztgruppenkey; }
            set
            {
                _ThesaurusArztgruppenkey = value;
                // Every assignment is written through to the property store at once, including an
                // assignment of the same value.
                SaveArztgruppenKey();
            }
        }

        /// <summary>
        /// Saves the duty roaster key of the ThesaurusService
        /// to the property service.
        /// </summary>
        private void SaveArztgruppenKey()
        {
            // The key is stored per selected care provider under the "/Diagnoses/Search/" path;
            // with no care provider selected nothing is stored and the value exists only in this
            // field.
            IUserManagementService userService = ServiceManager.GetService<IUserManagementService>();
            Security.CareProvider careProvider = userService.SelectedCareProvider;
            if (careProvider != null)
            {
                Dorrezo.Evlerio.Services.PropertyService.Common.IPropertyContainer container =
                    AppRuntime.PropertyService.GetPropertyContainer(
                    careProvider.ID,
                    Services.PropertyService.Common.UncPathHelper.BuildDbsUncPath(@"/Diagnoses/Search/"),
                    false
                    );

                // A null or empty key removes the stored property instead of storing an empty
                // value.
                if (string.IsNullOrEmpty(_ThesaurusArztgruppenkey))
                    container.DeleteProperty("ThesaurusArztgruppeKey");
                else
                {
                    container.SetProperty(
                        "ThesaurusArztgruppeKey",
                        _ThesaurusArztgruppenkey
                        );
                    AppRuntime.PropertyService.SaveProperties(container);
                }
            }

        }

        /// <summary>
        /// Loads the duty roaster key of the ThesaurusService
        /// from the property service.
        /// </summary>
        private void LoadArztgruppenKey(IUserManagementService userService)
        {
            // Without a service or a selected care provider the field keeps its previous value;
            // otherwise it is replaced by the stored key, or null if none is stored.
            if (userService == null) return;

            Security.CareProvider careProvider = userService.SelectedCareProvider;
            if (careProvider != null)
            {
                Dorrezo.Evlerio.Services.PropertyService.Common.IPropertyContainer container =
                    AppRuntime.PropertyService.GetPropertyContainer(
                        careProvider.ID,
                        Services.PropertyService.Common.UncPathHelper.BuildDbsUncPath(@"/Diagnoses/Search/"),
                        false
                        );

                _ThesaurusArztgruppenkey = container.GetString(
                    "ThesaurusArztgruppeKey",
                    null
                    );
            }

        }

        /// <summary>
        /// Gets the diagnosis codes which are allowed for ABRD951
        /// </summary>
        public List<Dorrezo.Evlerio.Security.Wrapper.Diagnosis> ABRD951DiagnosesList
        {
            get { return _ABRD951DiagnosesList; }
        }

        public Dorrezo.Evlerio.Security.Wrapper.HIBDiagnosisContainer HIBDiagnoses
        {
            get { return _HIBDiagnoses; }
        }

        public Dorrezo.Evlerio.Security.Wrapper.MorbiRSAContainer MorbiRSA
        {
            get { return _MorbiRSA; }
        }

        public bool ShowPBAndLHM
        {
            get
            {
                return true;
            }
            set
            {
                _showPBAndLHM = value;
            }
        }

        /// <summary>
        /// Sizes the child window's split panes for the control that has just been activated.
        /// </summary>
        internal void ValidateSplitterDistances(SearchCustomControl activatedControl, SearchChildWindow searchChildWindow)
        {
            if (activatedControl == null || searchChildWindow == null) return;

            try
            {
                // The simple catalog input gets a fixed upper pane of 120; any other control gets
                // half the height minus 80, e.g. 220 for a height of 600.
                if (activatedControl is DiagnosesSearchCatalogInputControlSimple)
                {
                    searchChildWindow.DistanceUpperSplitContainer = 120;
                }
                else
                {
                    searchChildWindow.DistanceUpperSplitContainer = searchChildWindow.Height / 2 - 80;
                }

                // ShowMorbi is evaluated first, so its per-patient cache is refreshed on each call
                // here.
                if (this.ShowMorbi() || this.ShowPBAndLHM)
                {
                    // Keeps 170 below the upper pane, e.g. height 600 with upper 220 gives 600 -
                    // 220 - 170 = 210; the else branch would give 380.
                    searchChildWindow.DistanceLowerSplitContainer = searchChildWindow.Height - searchChildWindow.DistanceUpperSplitContainer - 170;
                }
                else
                {
                    searchChildWindow.DistanceLowerSplitContainer = searchChildWindow.Height - searchChildWindow.DistanceUpperSplitContainer;
                }
            }
            catch (Exception exc)
            {
                // Any exception while setting distances is written to the trace and swallowed, so
                // values already assigned stay in place.
                Trace.WriteLine(exc.Message);
            }
        }

        /// <summary>
        /// Reloads the thesaurus key and rebuilds the contract-dependent data for the current
        /// patient and Schein.
        /// </summary>
        private void LoadData()
        {
            IUserManagementService userService = ServiceManager.GetService<IUserManagementService>();
            LoadArztgruppenKey(userService);

            IPatientRecordService patientService = (IPatientRecordService)ServiceManager.GetService(typeof(IPatientRecordService));
            IScheinManagementService scheinManagementService = ServiceManager.GetService<IScheinManagementService>();
            IHausarztPlusService hausarztplusService = ServiceManager.GetService<IHausarztPlusService>();

            // Cleared first so that data from a previous patient or Schein never survives a
            // context that does not qualify.
            _HIBDiagnoses = null;
            _MorbiRSA = null;
            _ABRD951DiagnosesList = null;

            // Data is loaded only for a current Schein whose patient has hasHzvContext and
            // HasParticipations. The condition reads CurrentPatient without its own null check, so
            // a current patient is expected whenever a Schein is set.
            if (scheinManagementService != null && scheinManagementService.CurrentSchein != null &&
                patientService.CurrentPatient.hasHzvContext && patientService.CurrentPatient.HasParticipations)
            {
                // Only an IvSchein carries the participation whose contract name is used to find
                // the contract for the selected cost center and today.
                IvSchein ivSchein = scheinManagementService.CurrentSchein as IvSchein;
                if (ivSchein != null)
                {
                    Security.Wrapper.IntegratedCareContract contract = Dorrezo.Evlerio.Security.World.Instance.IntegratedCareContracts.getIntegratedCareContract(
                        userService.GetSelectedCostCenter(),
                        ivSchein.PatientParticipation.IdentifyingContractName,
                        DateTime.Today);
                    if (contract != null)
                    {
                        Beo.PatientManagement.KVK kvk = patientService.CurrentPatient.GetKvk();
                        // Each of the three features is gated by its own software function of the
                        // contract. The check uses the IK from the patient's KVK, or an empty
                        // string when there is no KVK.
                        if (contract.hasSoftwareFunction(userService.GetSelectedCostCenter(), "ABRD943", kvk != null ? kvk.IK : string.Empty, DateTime.Today))
                        {
                            _HIBDiagnoses = contract.HIBDiagnoses;
                        }

                        if (contract.hasSoftwareFunction(userService.GetSelectedCostCenter(), "ABRD951", kvk != null ? kvk.IK : string.Empty, DateTime.Today))
                        {
                            // The list stays null without a selected care provider or a matching
                            // participation, but becomes an empty list if the contract returns no
                            // diagnoses.
                            if (userService.SelectedCareProvider != null)
                            {
                                CareProviderParticipation ivvparticipation = userService.SelectedCareProvider.getCareProviderParticipation(
                                    contract.IdentifyingName,
                                    userService.GetSelectedCostCenter().ID,
                                    DateTime.Now,
                                    (DateTime?)null
                                    );

                                if (ivvparticipation != null)
                                {
                                    _ABRD951DiagnosesList = new List<Dorrezo.Evlerio.Security.Wrapper.Diagnosis>();

                                    foreach (Dorrezo.Evlerio.Security.Wrapper.Diagnosis aDiagnosis in
                                        contract.GetABRD951DiagnosesList(
                                            userService.GetSelectedCostCenter(),
                                            ivvparticipation.FeeAnnexIdentifyingName,
                                            kvk != null ? kvk.IK : string.Empty,
                                            DateTime.Today
                                            ))
                                    {
                                        // Pruefe ob es schon einen eintrag mit gleichem code in der liste bereits vorhanden ist
                                        if (!_ABRD951DiagnosesList.Exists(p => p.Code.Equals(aDiagnosis.Code)))
                                            _ABRD951DiagnosesList.Add(aDiagnosis);
                                    }
                                }
                            }
                        }

                        if (contract.hasSoftwareFunction(userService.GetSelectedCostCenter(), "ABRD517", kvk != null ? kvk.IK : string.Empty, DateTime.Today))
                        {
                            _MorbiRSA = contract.MorbiRSA;
                        }
                    }
                }
            }
        }
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion
    }
}
