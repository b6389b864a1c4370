/*
 * Shows a patient's medication history as a catalog tree and turns the selected history group into
 * a filtered medicament search. When a patient ID is known, InitCustomContent loads the patient's
 * prescriptions on a background thread, builds a DataSet with one table per history group and
 * binds it to the tree on the UI thread. Selecting a node fills the LastSelected properties with
 * PCNs, optional DiGA cache timestamps and a search type, then asks the presenter of the enclosing
 * search window to run its filter search. Events for saved or deleted prescription formulars,
 * patient updates and continuous medication changes reload the tree or repeat the selection, and
 * Dispose removes the subscriptions the constructor adds.
 */
using ServiceManager = Dorrezo.Common.Services.ServiceManager;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;

using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using Dorrezo.Evlerio.Beo.EmergencyManagement;
using Dorrezo.Evlerio.Beo.Medication;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.Medication;
using Dorrezo.Evlerio.Module.Medication.Facades;
using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;
using Dorrezo.Evlerio.Win;
using Dorrezo.Common.Services;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Dorrezo.Evlerio.Module.Medication.Presenter;
using Dorrezo.Evlerio.Client;
using Dorrezo.Common.Util;

namespace Dorrezo.Evlerio.Module.Medication.Search {
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    [ToolboxItem(false)]
    public partial class MedicamentSearchCatalogInputControlPatientHistory :
        SearchCatalogInputControl,
        IPrescriptionsView,
        IPrescriptionsLookup {

        /// <summary>
        /// Lets GetUltraTreeNodesCount call itself again through Control.Invoke when it is reached
        /// from the background loading thread.
        /// </summary>
        protected delegate int GetUltraTreeNodesCountDelegate();

        /// <summary>
        /// Service and patient references are resolved lazily by the properties below; Dispose sets
        /// them back to null.
        /// </summary>
        private IMedicationService _MedService = null;
        private Patient _Patient = null;
        /// <summary>
        /// The patient whose history is shown; null means no tree content is built, and
        /// ProcessCatalogSearch can replace it with a new ID.
        /// </summary>
        private long? _PatientID = null;
        private IPatientManagementService _PmService = null;
        /// <summary>
        /// Filled with one entry per DataTable each time InitCustomContentInternal builds a new
        /// DataSet, and cleared at the start of that rebuild.
        /// </summary>
        private Dictionary<DataTable, PatientHistorySourceTableType> _SourceTableTypeRelation;
        private PrescriptionFormularServiceFacade _PrescriptionFormularService = null;
        private IMedicamentPrescriptionService _MpService;
        private CommonMedicationContext _Context;
        /// <summary>
        /// Serializes background loads so two InitCustomContent calls never build the DataSet and
        /// tree at the same time.
        /// </summary>
        private readonly object _InitCustomContentLock = new object();
        /// <summary>
        /// The member names double as DataTable names and therefore as tree band names; Enum.Parse
        /// and Enum.IsDefined on BandName depend on that round trip, so renaming a member changes
        /// which nodes are recognised.
        /// </summary>
        internal enum PatientHistorySourceTableType : byte {
            PreviousPrescriptions = 0,
            PreviousMedications = 1,
            ContinuousMedication = 3,
			EmergencyMedication = 4,
			PreviousNonMedications = 5
        }
        public MedicamentSearchCatalogInputControlPatientHistory() {
            // InitializeComponent must run before the toolbar tool captions are set below, because
            // the tools exist only after it.
            _Context = CommonMedicationContext.GetOrCreate();
            InitializeComponent();
			// Takes the context's current patient once; with no current patient the ID stays null
			// and InitCustomContentInternal returns without building any groups.
			if ((_Patient = _Context.CurrentPatient) == null) {
				_PatientID = null;
			} else {
				_PatientID = _Patient.PatientID;
			}

            this.ultraToolbarsManager.Tools["buttonToolRepeatPrescription"].SharedProps.Caption = SR.ButtonToolRepeatPrescriptionText;
            _SourceTableTypeRelation = new Dictionary<DataTable, PatientHistorySourceTableType>(4);
            // These subscriptions keep the control alive as long as the services hold the
            // handlers, which is why Dispose removes each one again.
            PrescriptionFormularService.PrescriptionFormularsSaved += OnPrescriptionFormularServicePrescriptionFormularsSaved;
            PrescriptionFormularService.PrescriptionFormularsDeleted += OnPrescriptionFormularServicePrescriptionFormularsDeleted;
            PmService.PatientUpdated += PmService_PatientUpdated;

            MedService.ContinousMedicationAdded += MedService_ContinousMedicationChanged;
            MedService.ContinousMedicationUpdated += MedService_ContinousMedicationChanged;
            MedService.ContinousMedicationDeleted += MedService_ContinousMedicationChanged;
        }

        #region properties

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        private IMedicationService MedService {
            // Resolved once through ServiceManager and cached; a missing service raises an
            // exception instead of returning null.
            get {
                if (_MedService == null) {
                    _MedService = ServiceManager.GetService<IMedicationService>();

                    if (_MedService == null) {
                        throw new Exception("Medication service not found.");
                    }
                }

                return _MedService;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        private Patient Patient {
            // Fetches the patient by ID on first use when only the ID is known, and throws if the
            // patient management service finds no patient for that ID.
            get {
                if (_Patient == null && _PatientID != null) {
                    _Patient = PmService.GetPatientByID((long)_PatientID, this);

                    if (_Patient == null) {
                        throw new ArgumentOutOfRangeException("patient ID");
                    }
                }
                return _Patient;
            }
            // Accepts null or a patient whose ID equals the current _PatientID; any other patient
            // is rejected so the cached object cannot drift from the ID that drives the tree.
            set {
                if (value != null && value.PatientID != _PatientID) {
                    throw new ArgumentOutOfRangeException("wrong patient id");
                }

                _Patient = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        private IPatientManagementService PmService {
            // Same lazy lookup as MedService: resolved once and an exception is thrown if the
            // service is not registered.
            get {
                if (_PmService == null) {
                    _PmService = ServiceManager.GetService<IPatientManagementService>();

                    if (_PmService == null) {
                        throw new Exception("PM service not found.");
                    }
                }

                return _PmService;
            }
        }

        /// <summary>
        /// last selected pcn
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal string[] LastSelectedPcns {
            // Written by UltraTreeCatalog_AfterSelect before it starts the filter search; null for
            // the previous non-medications group.
            get;
            set;
        }

        /// <summary>
        /// last selected pcn
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [XmlIgnore]
        internal Dictionary<string, DateTime?> LastSelectedPcnsAndTimeStamps {
            // Non-null only when the search runs in the DiGA window or for the non-medication,
            // continuous and emergency groups, where it is set to an empty dictionary.
            get;
            set;
        }

        /// <summary>
        /// last selected search type
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal SearchType LastSelectedSearchType {
            // Reset to Unspecified at the start of every selection and set again only for a
            // recognised history group.
            get;
            set;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private PrescriptionFormularServiceFacade PrescriptionFormularService {
            // Built once on first access from the layout manager and three services; the
            // constructor reaches it first when it subscribes to the formular events.
            get {
                if (_PrescriptionFormularService == null) {
                    _PrescriptionFormularService = new PrescriptionFormularServiceFacade(AppRuntime.LayoutManager, ServiceManager.GetService<Client.Services.Medication.IPrescriptionFormularService>(), MedService, ServiceManager.GetService<Services.FormRuntime.UI.Contract.IFormInfoService>());
                }

                return _PrescriptionFormularService;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        private IMedicamentPrescriptionService MpService {
            // Cached after the first successful lookup and throws when the service cannot be
            // found.
            get {
                if (_MpService == null) {
                    _MpService = ServiceManager.GetService<IMedicamentPrescriptionService>();

                    if (_MpService == null) {
                        throw new Exception("mp service not found.");
                    }
                }
                return _MpService;
            }
        }
        #endregion

        /// <summary>
        /// Keeps the first occurrence of each non-empty PCN in service order and drops nulls and
        /// repeats; items [A, null, A, B] give [A, B]. A null result from the service yields an
        /// empty array.
        /// </summary>
        private string[] GetContinuousPcnsOfPatient(long patientID) {
            var items = MedService.FindContinuousMedicationsByPatientID(patientID);

            if (items == null) {
                items = new List<ContinuousMedication>(0);
            }

            var pcns = new List<string>(items.Count);

            for (var i = 0; i < items.Count; i++) {
                if (items[i] != null && !string.IsNullOrEmpty(items[i].PharmaceuticalCentralNumber) && !pcns.Contains(items[i].PharmaceuticalCentralNumber)) {
                    pcns.Add(items[i].PharmaceuticalCentralNumber);
                }
            }

            return pcns.ToArray();
        }

		/// <summary>
		/// Returns an empty array when no patient ID is set or the emergency management service is
		/// not registered. Otherwise the array has one slot per returned item in service order,
		/// with no de-duplication, and a null item leaves a null slot.
		/// </summary>
		private string[] GetEmergencyMedicationPcnsOfCurrentPatient() {
			if (!_PatientID.HasValue) {
				return new string[0];
			}

			var service = ServiceManager.GetService<IEmergencyManagementService>();
			if (service == null) {
				return new string[0];
			}

			var items = service.GetEmergencyMedicationsByPatientID(_PatientID.Value, this);

			if (items == null) {
				items = new List<EmergencyMedication>(0);
			}

			var result = new string[items.Count];

			for (var i = 0; i < result.Length; i++) {
				if (items[i] != null) {
					result[i] = items[i].PharmaceuticalCentralNumber;
				}
			}

			return result;
		}

        /// <summary>
        /// Treats a null prescription or null medicament array as zero medicaments, so the result
        /// is an empty array rather than null. Whitespace PCNs and null packages are skipped, but
        /// repeated PCNs are kept.
        /// </summary>
        private static string[] GetPcnsOfPrescription(Prescription prescription) {
            var medications = prescription == null || prescription.Medicaments == null ? 0 : prescription.Medicaments.Length;
            var result = new List<string>(medications);

            for (var i = 0; i < medications; i++) {
                var medication = prescription.Medicaments[i];

                if (medication != null && medication.Package!=null && !string.IsNullOrWhiteSpace(medication.Package.PCN)) {
                    result.Add(medication.Package.PCN);
                }
            }

            return result.ToArray();
        }

        /// <summary>
        /// Returns null for a missing prescription or no medicaments. The first occurrence of each
        /// PCN wins, and only PrescriptionMedication entries carry a DiGA cache timestamp; other
        /// medication types map to null.
        /// </summary>
        private static Dictionary<string, DateTime?> GetPcnsAndCacheDatesOfPrescription(Prescription prescription) {
            if (prescription == null || prescription.Medicaments.IsNullOrEmpty()) { 
                return null;
            }
            var result = new Dictionary<string, DateTime?>();
            foreach (var medication in prescription.Medicaments) {
                if (medication.Package != null) {
                    var key = medication.Package.PCN; 
                    if (!string.IsNullOrEmpty(key) && !result.ContainsKey(key)) { 
                        var diGACacheTimeStamp = medication is PrescriptionMedication ? (DateTime?)((PrescriptionMedication)medication).DiGACacheTimeStamp : null;
                        result.Add(key, diGACacheTimeStamp);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Merges the PCNs of all of the patient's prescriptions into one dictionary; when several
        /// prescriptions share a PCN, the timestamp of the first one in service order is kept.
        /// </summary>
        private Dictionary<string, DateTime?> GetPcnsAndCacheDatesOfPrescriptionsByPatientID(long patientID) {
            var result = new Dictionary<string, DateTime?>();
            foreach (var item in GetPrescriptionsForPatientID(patientID)) {
                foreach (var medication in item.Medicaments) {
                    if (medication.Package != null && !string.IsNullOrWhiteSpace(medication.Package.PCN) && !result.ContainsKey(medication.Package.PCN)) {
                        if (medication is PrescriptionMedication) {
                          result.Add(medication.Package.PCN, ((PrescriptionMedication)medication).DiGACacheTimeStamp);
                        } else {
                          result.Add(medication.Package.PCN, null);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// The cost center and the prescription type both come from the current UI state: the
        /// selected cost center, and DiGAOnly when the search window is the DiGA patient window,
        /// otherwise Medication.
        /// </summary>
        private string[] GetPrescriptedPcnsOfPatient(long patientID) {
            var userManagementService = ServiceManager.GetService<IUserManagementService>();
            var isDiga = SearchInputControl.SearchChildWindow is DiGASearchChildWindowPatient;
            var items = MpService == null ? null : MpService.GetPackagePZNByPatient(userManagementService.GetSelectedCostCenter().ID, _PatientID.Value, isDiga ? PrescriptionTypes.DiGAOnly : PrescriptionTypes.Medication);

            if (items == null) {
                items = new string[0];
            }

            return items;
        }

        /// <summary>
        /// Uses the same cost center and prescription type rules as GetPrescriptedPcnsOfPatient and
        /// turns a null result into an empty list.
        /// </summary>
        private List<Prescription> GetPrescriptionsForPatientID(long patientID) {
            var userManagementService = ServiceManager.GetService<IUserManagementService>();
            var isDiga = SearchInputControl.SearchChildWindow is DiGASearchChildWindowPatient;
            var items = MpService == null ? null : MpService.GetPresciptionInfoByPatient(userManagementService.GetSelectedCostCenter().ID, _PatientID.Value, isDiga ? PrescriptionTypes.DiGAOnly : PrescriptionTypes.Medication);
            if (items == null) {
                items = new Prescription[0];
            }
            return new List<Prescription>(items);
        }

        /// <summary>
        /// Reacts only when the selected node belongs to the ContinuousMedication group, a
        /// presenter exists and the changed entry belongs to this patient; a missing ID on either
        /// side does not block the refresh.
        /// </summary>
        private void MedService_ContinousMedicationChanged(object sender, ContinuousMedicationChangedEventArgs e) {
            if (ultraTreeCatalog == null || ultraTreeCatalog.SelectedNodes == null || ultraTreeCatalog.SelectedNodes.Count < 1) {
                return;
            }

            var n = ultraTreeCatalog.SelectedNodes[0];
            if (n == null || n.BandName == null || !Enum.IsDefined(typeof(PatientHistorySourceTableType), n.BandName) || (PatientHistorySourceTableType)Enum.Parse(typeof(PatientHistorySourceTableType), n.BandName) != PatientHistorySourceTableType.ContinuousMedication || SearchInputControl == null) {
                return;
            }

			var s = SearchInputControl.SearchChildWindow as AbstractMedicamentSearchChildWindow;

			if (s == null || s.Presenter == null || (_PatientID != null && e != null && e.ContinuousMedication != null && e.ContinuousMedication.PatientID != _PatientID)) {
                return;
            }

            // second trigger of filter search -> simulate new node selection to get the latest data
            UltraTreeCatalog_AfterSelect(this, new SelectEventArgs(new SelectedNodesCollection()));
        }

        /// <summary>
        /// Called from the background load, so it marshals to the tree's UI thread before reading
        /// Nodes; a null Nodes collection counts as zero.
        /// </summary>
        protected int GetUltraTreeNodesCount() {
            if (ultraTreeCatalog.InvokeRequired) {
                return (int)ultraTreeCatalog.Invoke(new GetUltraTreeNodesCountDelegate(GetUltraTreeNodesCount));
            }
            return ultraTreeCatalog.Nodes == null ? 0 : ultraTreeCatalog.Nodes.Count;
        }

        /// <summary>
        /// Runs off the UI thread under _InitCustomContentLock. It returns early when no patient is
        /// set or the tree already has nodes, so a reload only happens after the tree has been
        /// emptied.
        /// </summary>
        protected void InitCustomContentInternal() {
            initCustomContentIsRunning = new ManualResetEvent(false);

            base.InitCustomContent();

            if (_PatientID == null || GetUltraTreeNodesCount() > 0) {
                return;
            }

            _SourceTableTypeRelation.Clear();

            // Each load creates a fresh DataSet, and the tree is rebound to it in
            // InitCustomContentTree.
            catalogDataSet = new DataSet();

            var isDiga = SearchInputControl.SearchChildWindow is DiGASearchChildWindowPatient;
            var items = MpService == null ? null : MpService.GetPresciptionInfoByPatient(ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter().ID, _PatientID.Value, isDiga ? PrescriptionTypes.DiGAOnly : PrescriptionTypes.Medication);

            if (items == null) {
                items = new Prescription[0];
            }

            // Only the PreviousPrescriptions table gets columns and rows; the other tables stay
            // empty and exist only to create their group nodes.
            var tablePrevMeds = catalogDataSet.Tables.Add(PatientHistorySourceTableType.PreviousMedications.ToString("g"));
            _SourceTableTypeRelation.Add(tablePrevMeds, PatientHistorySourceTableType.PreviousMedications);

            var tablePrevNonMeds = catalogDataSet.Tables.Add(PatientHistorySourceTableType.PreviousNonMedications.ToString("g"));
            _SourceTableTypeRelation.Add(tablePrevNonMeds, PatientHistorySourceTableType.PreviousNonMedications);

            var tablePrevPres = catalogDataSet.Tables.Add(PatientHistorySourceTableType.PreviousPrescriptions.ToString("g"));
            _SourceTableTypeRelation.Add(tablePrevPres, PatientHistorySourceTableType.PreviousPrescriptions);
            tablePrevPres.Columns.Add("Description");
            tablePrevPres.Columns.Add("Rezept");
            tablePrevPres.Columns.Add("Prescription", typeof(Prescription));

			// The emergency group is added only outside the DiGA window and only when the patient
			// has at least one emergency medication entry, so the service is queried once per load
			// for that check.
			if (!isDiga && GetEmergencyMedicationPcnsOfCurrentPatient().Length != 0) {
				var tableEmergencyMed = catalogDataSet.Tables.Add(PatientHistorySourceTableType.EmergencyMedication.ToString("g"));
				_SourceTableTypeRelation.Add(tableEmergencyMed, PatientHistorySourceTableType.EmergencyMedication);
			}

			var sortedItems = new List<Prescription>(items);

            // Sorts newest first by LastUpdate: a prescription updated later comes before one
            // updated earlier. Pairs where either side is null compare as equal.
            sortedItems.Sort(delegate(Prescription x, Prescription y) {
                if (x != null && y != null) {
                    return y.LastUpdate.CompareTo(x.LastUpdate);
                }

                return 0;
            });

            foreach (var item in sortedItems) {
                // Prescriptions with a HideDate are left out, so hiding a prescription removes it
                // from the tree on the next load.
                if (item.HideDate == null) {
                    var row = tablePrevPres.NewRow();
                    row["Description"] = item.Description;
                    row["Rezept"] = item.Description;
                    // The Prescription object is stored in its own column so InitCustomContentTree
                    // can copy it into each row node's Tag.
                    row["Prescription"] = item;

                    tablePrevPres.Rows.Add(row);
                }
            }

            if (!isDiga) {
                var tableContMeds = catalogDataSet.Tables.Add(PatientHistorySourceTableType.ContinuousMedication.ToString("g"));
                _SourceTableTypeRelation.Add(tableContMeds, PatientHistorySourceTableType.ContinuousMedication);
            }

            // Binding and node setup must happen on the UI thread, so the tree work is marshalled
            // there when this runs in the background.
            if (this.InvokeRequired) {
                this.Invoke(new InitCustomContentDelegate(InitCustomContentTree));
            } else {
                InitCustomContentTree();
            }
        }

        /// <summary>
        /// Also checks the tree's own thread and re-invokes itself there, so it can be called from
        /// any thread.
        /// </summary>
        protected void InitCustomContentTree() {
            if (ultraTreeCatalog.InvokeRequired) {
                ultraTreeCatalog.Invoke(new InitCustomContentDelegate(InitCustomContentTree));
                return;
            }

            var isDiga = SearchInputControl.SearchChildWindow is DiGASearchChildWindowPatient;
			ultraTreeCatalog.SetDataBinding(catalogDataSet, null);

            var count = ultraTreeCatalog.Nodes == null ? 0 : ultraTreeCatalog.Nodes.Count;
            var defaultPatientBasedSearchFocus = new Dictionary<PatientSearchViewFocus, UltraTreeNode>(count);

            for (var i = 0; i < count; i++) {
                var node = ultraTreeCatalog.Nodes[i];

                if (node == null) {
                    continue;
                }

                string key;
                // Each root node's key is set to its band name, which is the table name;
                // OnPrescriptionFormularServicePrescriptionFormularsSaved uses these keys to find
                // the group again after a reload.
                node.Key = key = node.BandName;

                // Throws if a band name is not an enum member; the tables added in
                // InitCustomContentInternal are all named from the enum, so every root node
                // parses.
                var sourceTableType = (PatientHistorySourceTableType)Enum.Parse(typeof(PatientHistorySourceTableType), key);

                switch (sourceTableType) {
                    case PatientHistorySourceTableType.PreviousPrescriptions:
                        node.Text = SR.CatalogNode_PrevPrescriptions;

                        // Row nodes receive their Prescription in Tag, which is what GetSelected,
                        // the repeat and hide commands and the selection handler read; the group
                        // node itself keeps a null Tag.
                        foreach (var nodeDescendants in node.Nodes) {
                            nodeDescendants.Tag = nodeDescendants.Cells["Prescription"].Value;
                        }

                        defaultPatientBasedSearchFocus[PatientSearchViewFocus.PreviousPrescription] = node;
                        break;
                    case PatientHistorySourceTableType.PreviousMedications:
                        node.Text = isDiga ? SR.CatalogNode_PreviousDiGA : SR.CatalogNode_PrevMedications;
                        // The group nodes other than PreviousPrescriptions carry the patient ID as
                        // a long in Tag, which UltraTreeCatalog_AfterSelect passes to the PCN
                        // lookups.
                        node.Tag = _PatientID.Value;
                        defaultPatientBasedSearchFocus[PatientSearchViewFocus.PreviousMedications] = node;
                        break;

                    case PatientHistorySourceTableType.PreviousNonMedications:
                        node.Text = SR.CatalogNode_PrevNonMedications;
                        node.Tag = _PatientID.Value;
                        defaultPatientBasedSearchFocus[PatientSearchViewFocus.PreviousNonMedications] = node;
                        break;

                    case PatientHistorySourceTableType.ContinuousMedication:
                        // The continue skips the whole node setup, so a ContinuousMedication node
                        // left from binding keeps its default text and Tag in the DiGA window.
                        if (isDiga) {
                            continue;
                        }

                        node.Text = SR.CatalogNode_ContMedication;
                        node.Tag = _PatientID.Value;
                        defaultPatientBasedSearchFocus[PatientSearchViewFocus.ContinuousMedication] = node;
                        break;

					// Emergency medication has no entry in defaultPatientBasedSearchFocus, so it
					// can never be selected automatically.
					case PatientHistorySourceTableType.EmergencyMedication:
						if (isDiga) {
							continue;
						}
						node.Text = SR.CatalogNode_EmergencyMedications;
						node.Tag = _PatientID.Value;
						break;
				}
            }

            ultraTreeCatalog.HideSelection = false;
            ultraTreeCatalog.Override.NodeDoubleClickAction = NodeDoubleClickAction.SelectNode;
            ultraTreeCatalog.Override.ShowExpansionIndicator = ShowExpansionIndicator.CheckOnDisplay;
            ultraTreeCatalog.ViewStyle = ViewStyle.OutlookExpress;
            // The tree's Tag is replaced with a new, empty node-to-Pharmaceutical map on every
            // rebuild.
            ultraTreeCatalog.Tag = new Dictionary<UltraTreeNode, Pharmaceutical>();
            ultraTreeCatalog.Override.SelectionType = SelectType.Single;
            ultraTreeCatalog.Override.Sort = SortType.Ascending;
            ultraTreeCatalog.Override.SortComparer = new PatientHistoryNodesComparer();

            if (_Context != null) {
                var searchOptions = _Context.SearchOptions;
                // Preselects, expands and activates the group matching the user's default patient
                // search focus; when the setting names a group that was not built, such as
                // continuous medication in the DiGA window, nothing is selected.
                if (searchOptions != null && defaultPatientBasedSearchFocus.TryGetValue(searchOptions.DefaultPatientBasedSearchFocus, out UltraTreeNode node)) {
                    if (node != null) {
                        node.Selected = true;
                        if (node.HasExpansionIndicator && !node.Expanded) {
                            node.Expanded = true;
                        }
                        ultraTreeCatalog.ActiveNode = node;
                    }
                }
            }
        }

        /// <summary>
        /// is called when the selection of the catalog has changed
        /// </summary>
        protected internal override void InitCustomContent() {
            // Queues the load on a thread-pool thread through the delegate's BeginInvoke and
            // returns at once. Exceptions from the load surface in EndInvoke and are only traced.
            try {
                var load = new InitCustomContentDelegate(() => {
                    lock (_InitCustomContentLock) {
                        InitCustomContentInternal();
                    }
                });
                load.BeginInvoke(ar => {
                    try {
                        load.EndInvoke(ar);
                    } catch (Exception ex) {
                        Trace.WriteLine(ex.Message);
                    }
                }, null);
            } catch (Exception e) {
                Trace.WriteLine(e.Message);
            } finally {
                // This runs as soon as the work is queued, so it signals whichever event is
                // current at that moment; InitCustomContentInternal itself replaces
                // initCustomContentIsRunning with a new unsignalled event.
                if (initCustomContentIsRunning != null) {
                    initCustomContentIsRunning.Set();
                }
            }
        }

        protected override void OnInProgressChanged(EventArgs e) {
            base.OnInProgressChanged(e);
            // Shows a wait cursor for as long as the base class reports work in progress.
            this.Cursor = InProgress ? Cursors.WaitCursor : DefaultCursor;
        }

        protected internal override void ProcessCatalogSearch(object searchObject) {
            base.ProcessCatalogSearch(searchObject);

            // Only a boxed long is treated as a patient ID; it replaces the current one and the
            // control's load runs again.
            if (searchObject is long) {
                _PatientID = Convert.ToInt64(searchObject);
                OnLoad(EventArgs.Empty);
            }
        }

        protected override void UltraToolbarsManager_ToolClick(object sender, ToolClickEventArgs e) {
            base.UltraToolbarsManager_ToolClick(sender, e);

            if (e.Tool == null) {
                return;
            }

            // The context menu commands need the presenter of the enclosing medicament search
            // window; without it the click throws instead of being ignored.
            var medicamentInputControl = SearchInputControl.SearchChildWindow as AbstractMedicamentSearchChildWindow;

            if (medicamentInputControl == null || medicamentInputControl.Presenter == null) {
                throw new InvalidOperationException("missing presenter.");
            }

            switch (e.Tool.Key) {
                case "buttonToolRepeatPrescription":
                    medicamentInputControl.Presenter.CreateRepeatPrescription();
                        break;
                case "buttonToolHidePrescription":
                    medicamentInputControl.Presenter.HidePrescription();
                    break;
            }
        }

        protected override void UltraTreeCatalog_AfterSelect(object sender, SelectEventArgs e) {
            // Reset first so a selection that ends early, or an unrecognised node, does not leave
            // the previous group's search type behind.
            LastSelectedSearchType = SearchType.Unspecified;
            if (ultraTreeCatalog != null && ultraTreeCatalog.SelectedNodes != null && ultraTreeCatalog.SelectedNodes.Count > 0) {

                var _n = ultraTreeCatalog.SelectedNodes[0];

                if (_n != null && !string.IsNullOrEmpty(_n.BandName) && Enum.IsDefined(typeof(PatientHistorySourceTableType), _n.BandName)) {
                    var isDiga = SearchInputControl.SearchChildWindow is DiGASearchChildWindowPatient;
                    switch ((PatientHistorySourceTableType)Enum.Parse(typeof(PatientHistorySourceTableType), _n.BandName)) {
                        case PatientHistorySourceTableType.PreviousPrescriptions:
                            LastSelectedSearchType = SearchType.SearchByPatientPreviousPrescription;

                            // When the group node rather than a prescription row is selected, Tag
                            // is not a Prescription, the list is empty and the method returns
                            // before any search runs.
                            LastSelectedPcns = GetPcnsOfPrescription(_n.Tag as Prescription) ?? new string[0];

                            if (isDiga) {
                                LastSelectedPcnsAndTimeStamps = GetPcnsAndCacheDatesOfPrescription(_n.Tag as Prescription) ?? new Dictionary<string, DateTime?>();
                            } else {
                                LastSelectedPcnsAndTimeStamps = null;
                            }

                            // Returns without calling the base handler or the presenter, but the
                            // search type set above stays in place.
                            if (LastSelectedPcns.Length < 1)
                                return;

                            break;

                        case PatientHistorySourceTableType.PreviousMedications:
                            if (!(_n.Tag is long)) {
                                return;
                            }
                            LastSelectedPcns = GetPrescriptedPcnsOfPatient((long)_n.Tag) ?? new string[0];

                            if (isDiga) {
                                // Starts from the timestamps found in the prescriptions and adds
                                // each remaining PCN with a null timestamp; timestamps {A: t} and
                                // PCNs [A, B] give {A: t, B: null}.
                                LastSelectedPcnsAndTimeStamps = GetPcnsAndCacheDatesOfPrescriptionsByPatientID((long)_n.Tag) ?? new Dictionary<string, DateTime?>();

                                foreach (var item in LastSelectedPcns) {
                                    if (!LastSelectedPcnsAndTimeStamps.ContainsKey(item)) {
                                         LastSelectedPcnsAndTimeStamps.Add(item, null);
                                    }                                   
                                }
                            } else {
                                LastSelectedPcnsAndTimeStamps = null;
                            }

                            LastSelectedSearchType = SearchType.SearchByPatientPrevMeds;
                            break;

                        case PatientHistorySourceTableType.PreviousNonMedications:
                            if (!(_n.Tag is long)) {
                                return;
                            }
                            // This group filters by search type alone, so no PCN list is passed
                            // on.
                            LastSelectedPcns = null;
                            LastSelectedPcnsAndTimeStamps = new Dictionary<string, DateTime?>();
                            LastSelectedSearchType = SearchType.SearchByPatientPrevNonMeds;
                            break;

                        case PatientHistorySourceTableType.ContinuousMedication:
                            LastSelectedPcns = GetContinuousPcnsOfPatient((long)_n.Tag) ?? new string[0];
                            LastSelectedPcnsAndTimeStamps = new Dictionary<string, DateTime?>(); ;
                            LastSelectedSearchType = SearchType.SearchByPatientContinuousMedications;
                            break;

						case PatientHistorySourceTableType.EmergencyMedication:
							LastSelectedPcns = GetEmergencyMedicationPcnsOfCurrentPatient() ?? new string[0];
							LastSelectedPcnsAndTimeStamps = new Dictionary<string, DateTime?>();
							LastSelectedSearchType = SearchType.SearchByPatientEmergencyMedications;
							break;
					}

					// Every recognised group ends here: without a presenter nothing is searched,
					// and with one the filter search runs using the LastSelected values set above.
					// The base handler is not called on this path.
					var medicamentInputControl = SearchInputControl.SearchChildWindow as AbstractMedicamentSearchChildWindow;

                    if (medicamentInputControl == null || medicamentInputControl.Presenter == null) {
                        return;
                    }

                    medicamentInputControl.Presenter.ExecuteFilterSearch();

                    return;
                }
            }

            // Reached only when nothing is selected or the selected band is not a history group.
            base.UltraTreeCatalog_AfterSelect(sender, e);
        }

        protected override void UltraTreeCatalog_MouseDown(object sender, MouseEventArgs e) {
            // Only right clicks are handled; the node under the cursor is selected first so the
            // context menu acts on it.
            if (e.Button != MouseButtons.Right || ultraTreeCatalog == null) {
                return;
            }
            var node = ultraTreeCatalog.GetNodeFromPoint(e.Location);
            if (node != null) {
                node.Selected = true;
            }

            // Enables the repeat and hide commands only for a node that has a parent, non-null
            // child nodes and the PreviousPrescriptions band, that is a prescription row rather
            // than the group node.
            var enable = node != null && node.Nodes != null && (node.Nodes == null || node.Parent != null) &&
                         !String.IsNullOrEmpty(node.BandName) && Enum.IsDefined(typeof(PatientHistorySourceTableType), node.BandName) &&
                         (PatientHistorySourceTableType)Enum.Parse(typeof(PatientHistorySourceTableType), node.BandName) == PatientHistorySourceTableType.PreviousPrescriptions;
            this.ultraToolbarsManager.Tools["buttonToolRepeatPrescription"].SharedProps.Enabled = enable;
            this.ultraToolbarsManager.Tools["buttonToolHidePrescription"].SharedProps.Enabled = enable;
        }

        /// <summary>
        /// Rebuilds the tree so prescriptions changed by the deletion no longer appear.
        /// </summary>
        private void OnPrescriptionFormularServicePrescriptionFormularsDeleted(object sender, PrescriptionFormularsChangedEventArgs e) {
            ReInitUltraTreeResults();
            InitCustomContent();
        }

        private void OnPrescriptionFormularServicePrescriptionFormularsSaved(object sender, PrescriptionFormularsChangedEventArgs e) {
            // Keeps the key of the selected node so the same group can be selected again after the
            // rebuild.
            var key = (string)null;

            if (ultraTreeCatalog.SelectedNodes.Count > 0) {
                key = ultraTreeCatalog.SelectedNodes[0].Key;
            }

            ReInitUltraTreeResults();
            InitCustomContent();

            ultraTreeCatalog.Refresh();

            if (string.IsNullOrEmpty(key)) {
                return;
            }

            var node = ultraTreeCatalog.GetNodeByKey(key);

            if (node == null) {
                return;
            }

            // The flag suppresses the selected-catalog-item notification while the old selection
            // is cleared and the active node changes; selecting the node afterwards happens with
            // notifications enabled.
            SuspendSelectedCatalogItemChanged = true;
            ultraTreeCatalog.SelectedNodes.Clear();
            ultraTreeCatalog.ActiveNode = node;
            SuspendSelectedCatalogItemChanged = false;
            node.Selected = true;

            node.BringIntoView();
        }

        private void PmService_PatientUpdated(object sender, PatientUpdatedEventArgs e) {
            // Updates only for the patient shown here, so the ID check in the Patient setter
            // accepts the new object whenever the event's patient carries the same ID.
            if (_PatientID != e.PatientID) {
                return;
            }

            Patient = e.Patient;
        }
        /// <summary>
        /// Returns the Prescription objects stored in the Tag of the selected nodes and skips group
        /// nodes; with the single selection set in InitCustomContentTree this yields zero or one
        /// item.
        /// </summary>
        public Prescription[] GetSelected() {
            var nodes = (SelectedNodesCollection)null;
            var count = ultraTreeCatalog == null || (nodes = ultraTreeCatalog.SelectedNodes) == null ? 0 : nodes.Count;
            var ret = new List<Prescription>(count);

            for (var i = 0; i < count; i++) {
                var node = nodes[i];

                if (node == null) {
                    continue;
                }

                var res = node.Tag as Prescription;

                if (res == null) {
                    continue;
                }

                ret.Add(res);
            }

            return ret.ToArray();
        }

        /// <summary>
        /// Loading prescriptions into this view is not supported; the tree is filled only from the
        /// patient's history.
        /// </summary>
        public void Load(Prescription[] items) {
            throw new NotSupportedException();
        }
    }
}
