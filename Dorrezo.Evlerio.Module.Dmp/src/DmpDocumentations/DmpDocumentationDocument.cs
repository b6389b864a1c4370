using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Dorrezo;
using Dorrezo.Evlerio;
using Dorrezo.Common;
using Dorrezo.Common.DataContainer;
using Dorrezo.Common.Services;

using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.KT;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.Sdkv;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Layouts;

using Dorrezo.Evlerio.Services.Dmp.Contract;
using Dorrezo.Evlerio.Services.Dmp.Contract.Dto;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using Dorrezo.Evlerio.Services;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Attributes;

using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Printing.Common;


namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    /// <summary>
    /// Holds the editing state of one documentation sub-view and raises PropertyChanged when one of
    /// the shared medication or training objects is replaced through its property.
    /// </summary>
    public class DmpDocumentationDocument : Document, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Raised only by the setters of the medication properties and TrainingAdvised, with the
        /// property name as a literal string; the indication and general-data properties are plain
        /// setters and raise nothing.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged for the given name if any handler is attached; with no handler
        /// the null check turns the call into a no-op instead of a NullReferenceException.
        /// </summary>
        private void OnPropertyChanged(string name)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
            }
        }

        /// <summary>
        /// The service references are resolved by field initializers, which run before either
        /// constructor body, so LoadDocumentation called from the constructor can already use them.
        /// IDmpService comes from the common ServiceManager, while the client-side services come
        /// from the client ServiceManager.
        /// </summary>
        IDmpService _DmpService = Dorrezo.Common.Services.ServiceManager.GetService<IDmpService>();
        IDmpClientService _DmpClientService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IDmpClientService>();
        IPatientRecordService _PrService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IPatientRecordService>();
        IUserManagementService _UmService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IUserManagementService>();
        IScheinManagementService _ScheinMgmtService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IScheinManagementService>();
        /// <summary>
        /// Indexed by command name; CancelDocumentation uses it to switch four buttons back on when
        /// the user cancels.
        /// </summary>
        IUIService _UIService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IUIService>();

        /// <summary>
        /// Single general-data object shared by every indication object while editing.
        /// SaveDocumentation temporarily replaces it on each indication with a clone and then puts
        /// this instance back, and MapGeneralData writes copied values straight into it.
        /// </summary>
        private DmpDocumentationGeneral _DocumentationGeneral = null;
        /// <summary>
        /// At most one object per indication, and null means that indication is not part of this
        /// document. CreateDocumentations and LoadDocumentation reset all of them to null before
        /// filling the ones that apply, and saving, validation, captions and DocumentIds all branch
        /// on these nulls.
        /// </summary>
        private DmpDocumentationDiabetes _DocumentationDiabetes = null;
        private DmpDocumentationKhk _DocumentationKhk = null;
        private DmpDocumentationAsthma _DocumentationAsthma = null;
        private DmpDocumentationCopd _DocumentationCopd = null;
        private DmpDocumentationBrustkrebs _DocumentationBrk = null;
        private DmpDocumentationOsteoporose _DocumentationOsteoporose = null;

        /// <summary>
        /// Both HKS variants use HksDocumentation and are told apart only by KbvIdentifierDmp,
        /// which LoadDocumentation reads to choose the field.
        /// </summary>
        private HksDocumentation _DocumentationHksD = null;
        private HksDocumentation _DocumentationHksND = null;

        /// <summary>
        /// Medication objects shared by reference. CreateDocumentations hands the same instances to
        /// the diabetes and KHK objects, so a change made under one indication shows under the
        /// other. FillDmpWithOldValues may replace them with the copied instances before they are
        /// attached.
        /// </summary>
        private DmpMedicationStatus _AceInhibitor = null;
        private DmpMedicationStatus _BetaBlocker = null;
        private DmpMedicationStatus _Glibenclamid = null;
        private DmpMedicationStatus _HmgCoaReductaseInhibitor = null;
        private DmpMedicationStatus _Metformin = null;
        private DmpMedicationStatus _PlateletAggregationInhibitor = null;
        private DmpMedicationStatus _Thiazid = null;
        private DmpMedicationStatus _SGLT2_Inhibitor = null;
        private DmpMedicationStatus _GLP_1_RezeptorAgonist = null;

        /// <summary>
        /// Shared training object; diabetes stores it as TrainingAdvised and KHK as
        /// TrainingAdvisedOld.
        /// </summary>
        private DmpTrainingAdvised _TrainingAdvised = null;

        /// <summary>
        /// Filled by GetPossibleDocumentations. CreateDocumentations reads its ID, which works
        /// there because the combination check before it reads PossibleDocumentations and so runs
        /// the loader first.
        /// </summary>
        private CareProvider _CareProvider = null;
        /// <summary>
        /// Cached patient, filled lazily from the patient record service by CurrentPatient,
        /// GetPossibleDocumentations, GetExportedDmpDocumentations and ValidateAssuranceData.
        /// GetScheinId and the case-number checks read _Patient.PatientID directly and so depend on
        /// one of those having run first.
        /// </summary>
        private Patient _Patient = null;

        /// <summary>
        /// Selections keyed by DocumentationType, such as "DMP_KHK" or "HKSD". The dictionary is
        /// built with Add, so two selections of the same type from the service would raise an
        /// ArgumentException.
        /// </summary>
        private Dictionary<string, DmpDocumentationSelection> _PossibleDocumentations = null;
        /// <summary>
        /// Cache behind ExportedDmpDocumentations; it is computed once per instance, so exports
        /// made later are not seen by this document.
        /// </summary>
        private List<DmpDocumentation> _ExportedDmpDocumentations = null;

        /// <summary>
        /// Stored documentation to load; null or -1 leaves the document empty for create mode.
        /// </summary>
        protected long? _DmpDocumentationId = null;
        /// <summary>
        /// Sub-view key assigned by CreateDocumentationView; CloseDocumentation removes the view
        /// under this key.
        /// </summary>
        protected string _DocumentKey = null;

        //We need a flag, because we don't want to save an unchanged document when closing it...
        protected bool _HasChanges = false;

        //Flag to determine if create mode was started.
        private bool _CreateModeStarted = false;

        /// <summary>
        /// Hosting control. Validation, saving and every date-dependent branch read the signature
        /// picker, the dates and the validation tool from it.
        /// </summary>
        private DmpMainControl _ParentControl = null;
        /// <summary>
        /// Create by default; CreateDocumentationView sets it per requested mode and
        /// EditDocumentation switches it to Update. ShowReminderIfNecessary only reacts in Create.
        /// </summary>
        private DmpDocumentationViewMode _ViewMode = DmpDocumentationViewMode.Create;

        /// <summary>
        /// Assigned from outside through the properties; StartDocumentation enables both commands.
        /// </summary>
        private ApplicationCommand _SaveCommand;
        private ApplicationCommand _ValidationCommand;

        /// <summary>
        /// Case numbers the service reported in the last check as used by another patient;
        /// ShowDmpNumberErrorMessage formats them and IsCaseNumberInUseByOtherPatient tests their
        /// count.
        /// </summary>
        private string[] _FallnrsUsed;

        /// <summary>
        /// Switches the document between the HKS pair (HKSD, HKSND) and the other DMP indications.
        /// CreateDocumentations skips selections of the other group, the export search picks
        /// eMDExportType from it, and the view receives it on initialization.
        /// </summary>
        private bool _IsHKS = false;
        public bool IsHKS
        {
            get
            {
                return _IsHKS;
            }
            set
            {
                _IsHKS = value;
            }
        }

        #region Properties


        /// <summary>
        /// True once an edit, StartDocumentation, EditDocumentation or Update mode has marked the
        /// document. It is reset on save, discard or close, so closing an unchanged view does not
        /// save again.
        /// </summary>
        public bool IsChanged
        {
            get
            {
                return _HasChanges;
            }
        }

        public bool CreateModeStarted
        {
            get { return _CreateModeStarted; }
            set { _CreateModeStarted = value; }
        }

        /// <summary>
        /// Replacing the object raises PropertyChanged; changes made inside the existing object are
        /// not reported by this property.
        /// </summary>
        public DmpMedicationStatus AceInhibitor
        {
            get
            {
                return _AceInhibitor;
            }
            set
            {
                _AceInhibitor = value;
                // The name passed matches the property name, so listeners keyed on property names
                // see the right one.
                this.OnPropertyChanged("AceInhibitor");
            }
        }

        public DmpMedicationStatus BetaBlocker
        {
            get
            {
                return _BetaBlocker;
            }
            set
            {
                _BetaBlocker = value;
                this.OnPropertyChanged("BetaBlocker");
            }
        }

        /// <summary>
        /// Loads the current patient on first access and keeps it; later switches of the current
        /// patient in the record service are not picked up by this instance.
        /// </summary>
        public Patient CurrentPatient
        {
            get
            {
                if (_Patient == null)
                {
                    _Patient = this._PrService.CurrentPatient;
                }

                return _Patient;
            }
        }

        public long? DmpDocumentationId
        {
            get { return _DmpDocumentationId; }
        }

        public DmpDocumentationDiabetes DocumentationDiabetes
        {
            get
            {
                return _DocumentationDiabetes;
            }
            set
            {
                _DocumentationDiabetes = value;
            }
        }

        public DmpDocumentationGeneral DocumentationGeneral
        {
            get
            {
                return _DocumentationGeneral;
            }
            set
            {
                _DocumentationGeneral = value;
            }
        }

        public DmpDocumentationKhk DocumentationKhk
        {
            get
            {
                return _DocumentationKhk;
            }
            set
            {
                _DocumentationKhk = value;
            }
        }
        public DmpDocumentationAsthma DocumentationAsthma
        {
            get
            {
                return _DocumentationAsthma;
            }
            set
            {
                _DocumentationAsthma = value;
            }
        }
        public DmpDocumentationCopd DocumentationCopd
        {
            get
            {
                return _DocumentationCopd;
            }
            set
            {
                _DocumentationCopd = value;
            }
        }
        public DmpDocumentationBrustkrebs DocumentationBrk
        {
            get
            {
                return _DocumentationBrk;
            }
            set
            {
                _DocumentationBrk = value;
            }
        }
        public DmpDocumentationOsteoporose DocumentationOsteoporose
        {
            get
            {
                return _DocumentationOsteoporose;
            }
            set
            {
                _DocumentationOsteoporose = value;
            }
        }

        public HksDocumentation DocumentationHksD
        {
            get
            {
                return _DocumentationHksD;
            }
            set
            {
                _DocumentationHksD = value;
            }
        }

        public HksDocumentation DocumentationHksND
        {
            get
            {
                return _DocumentationHksND;
            }
            set
            {
                _DocumentationHksND = value;
            }
        }

        /// <summary>
        /// Returns Title, which comes from a fixed SR property, so every instance reports the same
        /// document id.
        /// </summary>
        public override string DocumentId
        {
            get { return Title; }
        }

        public string DocumentKey
        {
            get
            {
                return _DocumentKey;
            }
        }

        /// <summary>
        /// Loaded on first access through GetExportedDmpDocumentations, using IsHKS at that moment.
        /// FillDmpWithOldValues reads the list through this property first and only then iterates
        /// the field.
        /// </summary>
        public List<DmpDocumentation> ExportedDmpDocumentations
        {
            get
            {
                if (_ExportedDmpDocumentations == null)
                {
                    _ExportedDmpDocumentations = GetExportedDmpDocumentations();
                }
                return _ExportedDmpDocumentations;
            }
        }

        public DmpMedicationStatus Glibenclamid
        {
            get
            {
                return _Glibenclamid;
            }
            set
            {
                _Glibenclamid = value;
                this.OnPropertyChanged("Glibenclamid");
            }
        }

        public DmpMedicationStatus HmgCoaReductaseInhibitor
        {
            get
            {
                return _HmgCoaReductaseInhibitor;
            }
            set
            {
                _HmgCoaReductaseInhibitor = value;
                this.OnPropertyChanged("HmgCoaReductaseInhibitor");
            }
        }

        public override string LongTitle
        {
            get { return Title; }
        }

        public DmpMedicationStatus Metformin
        {
            get
            {
                return _Metformin;
            }
            set
            {
                _Metformin = value;
                this.OnPropertyChanged("Metformin");
            }
        }

        public DmpMainControl ParentControl
        {
            get
            {
                return _ParentControl;
            }
            // Accepts a value only while no control is set, so the first non-null assignment
            // sticks and later assignments are ignored.
            set
            {
                if (_ParentControl == null)
                {
                    _ParentControl = value;
                }
            }
        }

        public DmpMedicationStatus PlateletAggregationInhibitor
        {
            get
            {
                return _PlateletAggregationInhibitor;
            }
            set
            {
                _PlateletAggregationInhibitor = value;
                this.OnPropertyChanged("PlateletAggregationInhibitor");
            }
        }

        /// <summary>
        /// Loaded lazily. If a required service is missing, GetPossibleDocumentations leaves the
        /// field null, the getter returns null and the next access tries again.
        /// </summary>
        public Dictionary<string, DmpDocumentationSelection> PossibleDocumentations
        {
            get
            {
                if (_PossibleDocumentations == null)
                {
                    GetPossibleDocumentations();
                }

                return _PossibleDocumentations;
            }
        }

        public ApplicationCommand SaveCommand
        {
            get { return _SaveCommand; }
            set { _SaveCommand = value; }
        }

        public override string Title
        {
            get { return SR.DmpDocumentationTitle; }
        }

        public DmpTrainingAdvised TrainingAdvised
        {
            get { return _TrainingAdvised; }
            set
            {
                _TrainingAdvised = value;
                this.OnPropertyChanged("TrainingAdvised");
            }
        }

        public ApplicationCommand ValidationCommand
        {
            get { return _ValidationCommand; }
            set { _ValidationCommand = value; }
        }

        public DmpDocumentationViewMode ViewMode
        {
            get { return _ViewMode; }
            set { _ViewMode = value; }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Loads the stored documentation immediately; CreateDocumentationView uses this
        /// constructor for the ReadOnly and Update modes.
        /// </summary>
        internal DmpDocumentationDocument(long? documentationId)
        {
            _DmpDocumentationId = documentationId;
            LoadDocumentation();
        }

        /// <summary>
        /// Empty document for create mode; the indication objects are built later by
        /// CreateDocumentations.
        /// </summary>
        internal DmpDocumentationDocument()
        {
        }

        /// <summary>
        /// Asks whether to save pending changes and closes the sub-view unless the caller is
        /// already closing it. Returns false only when the user cancels, so callers can abort their
        /// close. Yes saves with cancelling set, so SaveDocumentation asks no question and leaves
        /// the closing to this method.
        /// </summary>
        public bool CancelDocumentation(bool closing)
        {
            // Without changes nothing is asked and the method goes straight to closing.
            if (_HasChanges)
            {
                // Save Open Document?
                DialogResult questionResult = MessageDialog.YesNoCancel(
                   this._ParentControl, SR.CancelDmpDocumentationQuestion);
                switch (questionResult)
                {
                    case DialogResult.Yes:
                        // The result of the save is not checked; the method continues to the close
                        // step either way.
                        SaveDocumentation(true, false);
                        break;

                    case DialogResult.No:
                        // Discarding only clears the flag, so nothing is written to the service.
                        _HasChanges = false;
                        break;

                    case DialogResult.Abort:
                    case DialogResult.Cancel:
                        //Cancel: reactivate Buttons which are normally (de)activated on closing/opening document
                        IChildWindow parentWindow = AppRuntime.LayoutManager.ActiveChildWindow;
                        // Only done when the active sub-view of the active window is a
                        // DmpDocumentationView; either way the method then returns false without
                        // closing.
                        if (parentWindow != null && parentWindow.ActiveSubView is DmpDocumentationView)
                        {
                            this._UIService["Patient.RootData.Cancel"].Enabled = true;
                            this._UIService["CPV.Print"].Enabled = true;
                            this._UIService["CPV.Preview"].Enabled = true;
                            this._UIService["dmp.centralprint"].Enabled = true;
                        }

                        return false;
                }
            }

            // When closing is true the caller is already removing the view, so only a direct
            // cancel closes it here.
            if (!closing)
            {
                CloseDocumentation();
            }

            return true;
        }


        /// <summary>
        /// Removes the sub-view under DocumentKey from whichever child window is active and then
        /// resynchronizes the DMP documentation button.
        /// </summary>
        public void CloseDocumentation()
        {
            AppRuntime.LayoutManager.ActiveChildWindow.RemoveSubView(DocumentKey);
           _DmpClientService.SynchronizeDmpDocumentationButton();
        }

        /// <summary>
        /// Maps every ticked selection (first or follow-up) to its DmpKbvIdentifier, in dictionary
        /// order, and skips unknown types. Example: DMP_DIA2 follow-up and DMP_KHK first give DM2
        /// and KHK. The _PossibleDocumentations field is read directly, so the selections must
        /// already be loaded.
        /// </summary>
        private List<DmpKbvIdentifier> GetSelectedIdentifiers()
        {
            List<DmpKbvIdentifier> kbvIdentifiers = new List<DmpKbvIdentifier>();

            // HKS selections are included too, so the copy dialogs receive both groups when both
            // are ticked.
            foreach (DmpDocumentationSelection docSelection in this._PossibleDocumentations.Values)
            {
                if (docSelection.FirstDocumentation || docSelection.FollowupDocumentation)
                {
                    switch (docSelection.DocumentationType)
                    {
                        case "DMP_ASTHMA":
                            kbvIdentifiers.Add(DmpKbvIdentifier.Asthma);
                            break;
                        case "DMP_COPD":
                            kbvIdentifiers.Add(DmpKbvIdentifier.COPD);
                            break;
                        case "DMP_BRK":
                            kbvIdentifiers.Add(DmpKbvIdentifier.BRK);
                            break;
                        case "DMP_DIA1":
                            kbvIdentifiers.Add(DmpKbvIdentifier.DM1);
                            break;
                        case "DMP_DIA2":
                            kbvIdentifiers.Add(DmpKbvIdentifier.DM2);
                            break;
                        case "DMP_KHK":
                            kbvIdentifiers.Add(DmpKbvIdentifier.KHK);
                            break;
                        case "DMP_OST":
                            kbvIdentifiers.Add(DmpKbvIdentifier.Osteoporose);
                            break;
                        case "HKSD":
                            kbvIdentifiers.Add(DmpKbvIdentifier.HKSD);
                            break;
                        case "HKSND":
                            kbvIdentifiers.Add(DmpKbvIdentifier.HKSND);
                            break;
                    }
                }
            }

            return kbvIdentifiers;
        }

        /// <summary>
        /// Asks the service which documentation types this patient already has in the year of
        /// DateTime.Now and returns their IdentifyingName values. Uses _Patient when set, otherwise
        /// the current patient without caching it.
        /// </summary>
        public List<string> GetIndicationsOfThisYear()
        {
            long patientId = -1;
            if (_Patient != null)
                patientId = _Patient.PatientID;
            else
                patientId = _PrService.CurrentPatient.PatientID;

            // The returned names are later compared with the RegistrationCause constants to decide
            // which follow-ups may receive old values.
            List<DmpDocumentationSameYear> docs = _DmpService.GetDocumentationTypesOfPatientOfSameYear(patientId, DateTime.Now);

            List<string> indications = new List<string>();
            foreach (DmpDocumentationSameYear docs1 in docs)
            {
                indications.Add(docs1.IdentifyingName);
            }

            return indications;
        }

        /// <summary>
        /// Builds a fresh set of indication objects from the ticked selections and returns a status
        /// key instead of throwing. The key is DMPCREATION_SUCCESS, or the first failing check, in
        /// the order combination, case number, Schein, then KHK module participation. A failed
        /// check returns before any field is reset, so a previously built set stays in place.
        /// </summary>
        public string CreateDocumentations(bool askUserToFillOldValues)
        {
            long? scheinId = null;

            // check cost center type
            long costCenterId = -1;
            // Annex cost centers are identified by AnnexID and other cost centers by ID; with no
            // selected cost center the id stays -1.
            CostCenterBase selectedCostCenter = _UmService.GetSelectedCostCenter();
            if (selectedCostCenter is CostCenterAnnex)
                costCenterId = ((CostCenterAnnex)selectedCostCenter).AnnexID;
            else if (selectedCostCenter != null)
            {
                costCenterId = selectedCostCenter.ID;
            }

            // Shows its own error message before returning false, so the caller only needs to act
            // on the key.
            if (!CheckPossibleDocumentationCombinations())
            {
                return "DMPCREATION_NOPOSSIBLECOMBINATION";
            }

            // Also sets DmpNumberAlreadyUsed on each ticked selection so the view can mark the
            // affected rows.
            if (FallnummerUsedByOtherPatient())
            {
                return "DMPCREATION_FALLNUMMERUSED";
            }

            // May open the Schein dialog through AssureCurrentScheinExists when the patient has no
            // current Schein.
            scheinId = this.GetScheinId();
            if (!scheinId.HasValue)
            {
                return "DMPCREATION_SCHEINISMISSING";
            }



            //Check if new Module Participation should be evaluated or not
            if (PossibleDocumentations.ContainsKey("DMP_KHK"))
            {
                // Only a ticked KHK selection needs the module participation answer, and only when
                // the signature date, or today if the picker is empty, satisfies
                // DmpUtilities.IsPreQ22018.
                if (PossibleDocumentations["DMP_KHK"].FirstDocumentation ||
                    PossibleDocumentations["DMP_KHK"].FollowupDocumentation)
                {
                    DmpDocumentationSelection khk = PossibleDocumentations["DMP_KHK"];
                    if (DmpUtilities.IsPreQ22018(ParentControl.SignatureDatePicker.Value != null
                        ? ParentControl.SignatureDatePicker.DateTime
                        : DateTime.Today))
                    {
                        if (khk.ModuleParticipation == null)
                        {
                            return "MANDATORY_MODULE_PARTICIPATION_CHOICE";
                        }
                    }
                }
            }

            //Create empty common data instances, so we needn't to check if values were set or not
            _DocumentationGeneral = new DmpDocumentationGeneral();

            // New medication objects on every call, so values from an earlier CreateDocumentations
            // run are not carried into the new set.
            _BetaBlocker = new DmpMedicationStatus();
            _AceInhibitor = new DmpMedicationStatus();
            // The ACE inhibitor object carries an extra boolean value whose label depends on
            // whether the signature date, or today, passes DmpUtilities.IsPreQ22021. The platelet
            // aggregation object below gets a fixed extra value in the same way.
            _AceInhibitor.AdditionalValue = false;
            _AceInhibitor.AdditionalValueIdentifier = "AceInhibitorAT1";
            _AceInhibitor.AdditionalValueName = Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsPreQ22021(ParentControl.SignatureDatePicker.Value != null ? ParentControl.SignatureDatePicker.DateTime : DateTime.Today) ? "AT1-Rezeptorantagonisten" : "ARB";
            _Glibenclamid = new DmpMedicationStatus();
            _HmgCoaReductaseInhibitor = new DmpMedicationStatus();
            _Metformin = new DmpMedicationStatus();
            _Thiazid = new DmpMedicationStatus();
            _GLP_1_RezeptorAgonist = new DmpMedicationStatus();
            _SGLT2_Inhibitor = new DmpMedicationStatus();
            _PlateletAggregationInhibitor = new DmpMedicationStatus();
            _PlateletAggregationInhibitor.AdditionalValue = false;
            _PlateletAggregationInhibitor.AdditionalValueIdentifier = "PlateletAggregationInhibitorCoagulation";
            _PlateletAggregationInhibitor.AdditionalValueName = "Orale Antikoagulation";
            _TrainingAdvised = new DmpTrainingAdvised();

            // Indications not ticked in this run must end up null, because saving, validation,
            // captions and DocumentIds all test these fields for null.
            _DocumentationDiabetes = null;
            _DocumentationKhk = null;
            _DocumentationOsteoporose = null;
            _DocumentationAsthma = null;
            _DocumentationCopd = null;
            _DocumentationBrk = null;

            _DocumentationHksD = null;
            _DocumentationHksND = null;

            // Snapshot of the keys so the loop can index the dictionary by position.
            string[] docs = new string[this.PossibleDocumentations.Keys.Count];
            this.PossibleDocumentations.Keys.CopyTo(docs, 0);

            // Counts ticked follow-up selections that were exported before and whose registration
            // cause already appears among this year's types. Example: follow-ups for DMP_DIA2 and
            // DMP_KHK, both exported and both listed in indications2, give 2. In HKS mode the
            // count stays 0 and indications2 stays empty, so no old values are copied there.
            int followUpDocumentationCount = 0;
            List<string> indications2 = new List<string>();

            if (!IsHKS)
            {
                indications2 = GetIndicationsOfThisYear();

                for (int i = 0; i < docs.Length; i++)
                {
                    DmpDocumentationSelection doc = this.PossibleDocumentations[docs[i]];
                    if (doc.FollowupDocumentation && doc.HasIndicationBeenExported)
                    {
                        // && binds tighter than ||, so each pair of lines is one type-and-cause
                        // test and any match counts the selection once.
                        if (doc.DocumentationType == "DMP_ASTHMA" &&
                            indications2.Contains(Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Attributes.Results.RegistrationCauseAsthma) ||
                            doc.DocumentationType == "DMP_DIA1" &&
                            indications2.Contains(Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Attributes.Results.RegistrationCauseDia1) ||
                            doc.DocumentationType == "DMP_DIA2" &&
                            indications2.Contains(Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Attributes.Results.RegistrationCauseDia2) ||
                            doc.DocumentationType == "DMP_COPD" &&
                            indications2.Contains(Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Attributes.Results.RegistrationCauseCOPD) ||
                            doc.DocumentationType == "DMP_KHK" &&
                            indications2.Contains(Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Attributes.Results.RegistrationCauseKHK) ||
                            doc.DocumentationType == "DMP_OST" &&
                            indications2.Contains(Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Attributes.Results.RegistrationCauseOsteoporose) ||
                            doc.DocumentationType == "DMP_DIA1" &&
                            indications2.Contains(Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Attributes.Results.RegistrationCauseDia1))
                        {
                            followUpDocumentationCount++;
                        }
                    }
                }
            }

            // Identifiers of every ticked selection, passed to both copy dialogs.
            List<DmpKbvIdentifier> dmpKbvIdentifiers = GetSelectedIdentifiers();


            DmpCopyOldValuesPreConfirmationDialog pre_copy_dialog;

            Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.AdministrativeData.PreliminaryData preliminaryData = null;
            // Asks once up front which general values to carry over, but only if at least one
            // follow-up qualifies and copying was requested. preliminaryData is created before the
            // dialog, so it is non-null even when the answer is not Yes; FillDmpWithOldValues then
            // shows the single-indication dialog and reads the overall values from
            // preliminaryData. The & evaluates both plain boolean operands.
            if (followUpDocumentationCount >= 1 & askUserToFillOldValues)
            {
                preliminaryData = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.AdministrativeData.PreliminaryData();
                    pre_copy_dialog = new DmpCopyOldValuesPreConfirmationDialog(dmpKbvIdentifiers);
                    if (pre_copy_dialog.ShowDialog() == DialogResult.Yes)
                    {
                        preliminaryData.BodyHeight = pre_copy_dialog.BodyHeight;
                        preliminaryData.BodyWeight = pre_copy_dialog.Weight;
                        preliminaryData.Smoker = pre_copy_dialog.Smoker;
                        preliminaryData.SecondaryDisorders = pre_copy_dialog.SecondaryDisorders;
                    }
            }

            // Non-HKS mode skips the HKS selections and HKS mode skips every other one, so one run
            // builds objects for one group only.
            foreach (DmpDocumentationSelection doc in this.PossibleDocumentations.Values)
            {
                if (!IsHKS && (doc.DocumentationType == "HKSD" || doc.DocumentationType == "HKSND"))
                    continue;

                if (IsHKS && (doc.DocumentationType != "HKSD" && doc.DocumentationType != "HKSND"))
                    continue;

                // Unticked selections produce no object, so their fields stay null from the reset
                // above.
                if (doc.FirstDocumentation || doc.FollowupDocumentation)
                {
                    DmpDocumentation newDoc = null;

                    switch (doc.DocumentationType)
                    {
                        case "DMP_DIA1":
                        case "DMP_DIA2":

                            // One object serves both diabetes types; DiabetesType and the KBV
                            // identifier below record which.
                            // CheckPossibleDocumentationCombinations stops both from being ticked
                            // together.
                            _DocumentationDiabetes = new DmpDocumentationDiabetes();

                            if (doc.DocumentationType == "DMP_DIA1")
                            {
                                _DocumentationDiabetes.DiabetesType = DmpDiabetesType.Type1;
                            }
                            else
                            {
                                _DocumentationDiabetes.DiabetesType = DmpDiabetesType.Type2;
                            }

                            // Old values are only offered for a follow-up that was exported before
                            // and whose diabetes registration cause appears among this year's
                            // types.
                            if (askUserToFillOldValues)
                            {
                                if (doc.FollowupDocumentation && doc.HasIndicationBeenExported)
                                {
                                    // check the user's registrationCause


                                    if (indications2.Contains(Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Attributes.Results.RegistrationCauseDia1) ||
                                        indications2.Contains(Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Attributes.Results.RegistrationCauseDia2))
                                    {
                                        _DocumentationDiabetes = (DmpDocumentationDiabetes)FillDmpWithOldValues(_DocumentationDiabetes, preliminaryData, followUpDocumentationCount, dmpKbvIdentifiers);
                                    }
                                }
                            }

                            // Shared objects are attached after the copy step:
                            // FillDmpWithOldValues may replace the medication fields, and reading
                            // the fields here puts the copied instances on the new object.
                            _DocumentationDiabetes.DocumentationGeneral = _DocumentationGeneral;
                            _DocumentationDiabetes.AceInhibitor = _AceInhibitor;
                            _DocumentationDiabetes.BetaBlocker = _BetaBlocker;
                            _DocumentationDiabetes.Glibenclamid = _Glibenclamid;
                            _DocumentationDiabetes.HmgCoaReductaseInhibitor = _HmgCoaReductaseInhibitor;
                            _DocumentationDiabetes.Metformin = _Metformin;
                            _DocumentationDiabetes.PlateletAggregationInhibitor = _PlateletAggregationInhibitor;
                            _DocumentationDiabetes.Thiaziddiuretika = _Thiazid;
                            _DocumentationDiabetes.SGLT2_Inhibitor = _SGLT2_Inhibitor;
                            _DocumentationDiabetes.GLP_1_Rezeptoragonist = _GLP_1_RezeptorAgonist;

                            _DocumentationDiabetes.TrainingAdvised = _TrainingAdvised;

                            newDoc = _DocumentationDiabetes;

                            if (doc.DocumentationType == "DMP_DIA1")
                            {
                                // The KBV identifier is stored as a nullable int and tells the two
                                // diabetes types apart on save and load.
                                newDoc.KbvIdentifierDmp = (int?)DmpKbvIdentifier.DM1;
                            }
                            else
                            {
                                newDoc.KbvIdentifierDmp = (int?)DmpKbvIdentifier.DM2;
                            }

                            // Edits on the diabetes object set _HasChanges and mirror the training
                            // answers to KHK.
                            _DocumentationDiabetes.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(_DocumentationDiabetes_PropertyChanged);  

                            break;
                        case "DMP_KHK":

                            _DocumentationKhk = new DmpDocumentationKhk();

                            if (askUserToFillOldValues)
                            {
                                if (doc.FollowupDocumentation && doc.HasIndicationBeenExported)
                                {
                                    // check the user's registrationCause
                                    if (indications2.Contains(Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Attributes.Results.RegistrationCauseKHK))
                                    {
                                        _DocumentationKhk = (DmpDocumentationKhk)FillDmpWithOldValues(_DocumentationKhk, preliminaryData, followUpDocumentationCount, dmpKbvIdentifiers);
                                    }
                                }
                            }

                            // KHK shares AceInhibitor, BetaBlocker, HmgCoaReductaseInhibitor and
                            // PlateletAggregationInhibitor with diabetes, plus the training object
                            // as TrainingAdvisedOld; the other five medication objects stay
                            // diabetes-only.
                            _DocumentationKhk.DocumentationGeneral = _DocumentationGeneral;
                            _DocumentationKhk.AceInhibitor = _AceInhibitor;
                            _DocumentationKhk.BetaBlocker = _BetaBlocker;

                            _DocumentationKhk.HmgCoaReductaseInhibitor = _HmgCoaReductaseInhibitor;
                            _DocumentationKhk.PlateletAggregationInhibitor = _PlateletAggregationInhibitor;
                            _DocumentationKhk.TrainingAdvisedOld = _TrainingAdvised;

                            _DocumentationKhk.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(_DocumentationKhk_PropertyChanged);
                            

                            newDoc = _DocumentationKhk;

                            newDoc.KbvIdentifierDmp = (int?)DmpKbvIdentifier.KHK;

                            // Before the IsPreQ22018 cut-off the KHK module answer is written into
                            // the shared general data, so every indication saved with it carries
                            // the same value; asthma, COPD and HKSND do the same with their own
                            // selection.
                            if (DmpUtilities.IsPreQ22018(ParentControl.SignatureDatePicker.Value != null
                                ? ParentControl.SignatureDatePicker.DateTime
                                : DateTime.Today))
                            {
                                _DocumentationGeneral.ModuleParticipation.ChronicHeartFailure = doc.ModuleParticipation;
                            }

                            break;
                        case "DMP_OST":

                            _DocumentationOsteoporose = new DmpDocumentationOsteoporose();

                            if (askUserToFillOldValues)
                            {
                                if (doc.FollowupDocumentation && doc.HasIndicationBeenExported)
                                {
                                    // check the user's registrationCause
                                    if (indications2.Contains(Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Attributes.Results.RegistrationCauseOsteoporose))
                                    {
                                        _DocumentationOsteoporose = (DmpDocumentationOsteoporose)FillDmpWithOldValues(_DocumentationOsteoporose, preliminaryData, followUpDocumentationCount, dmpKbvIdentifiers);
                                    }
                                }
                            }

                            _DocumentationOsteoporose.DocumentationGeneral = _DocumentationGeneral;
                            _DocumentationOsteoporose.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(_DocumentationOsteoporose_PropertyChanged);
                            

                            newDoc = _DocumentationOsteoporose;

                            newDoc.KbvIdentifierDmp = (int?)DmpKbvIdentifier.Osteoporose;

                            break;
                        case "DMP_ASTHMA":

                            _DocumentationAsthma = new DmpDocumentationAsthma();

                            if (askUserToFillOldValues)
                            {
                                if (doc.FollowupDocumentation && doc.HasIndicationBeenExported)
                                {
                                    if (indications2.Contains(Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Attributes.Results.RegistrationCauseAsthma))
                                    {
                                        _DocumentationAsthma = (DmpDocumentationAsthma)FillDmpWithOldValues(_DocumentationAsthma, preliminaryData, followUpDocumentationCount, dmpKbvIdentifiers);
                                    }
                                }
                            }

                            _DocumentationAsthma.DocumentationGeneral = _DocumentationGeneral;
                            _DocumentationAsthma.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(_DocumentationAsthma_PropertyChanged);
                            

                            newDoc = _DocumentationAsthma;

                            newDoc.KbvIdentifierDmp = (int?)DmpKbvIdentifier.Asthma;

                            if (DmpUtilities.IsPreQ22018(ParentControl.SignatureDatePicker.Value != null
                                ? ParentControl.SignatureDatePicker.DateTime
                                : DateTime.Today))
                            {
                                _DocumentationGeneral.ModuleParticipation.ChronicHeartFailure = doc.ModuleParticipation;
                            }

                            break;
                        case "DMP_COPD":

                            _DocumentationCopd = new DmpDocumentationCopd();

                            if (askUserToFillOldValues)
                            {
                                if (doc.FollowupDocumentation && doc.HasIndicationBeenExported)
                                {
                                    if (indications2.Contains(Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Attributes.Results.RegistrationCauseCOPD))
                                    {
                                        _DocumentationCopd = (DmpDocumentationCopd)FillDmpWithOldValues(_DocumentationCopd, preliminaryData, followUpDocumentationCount, dmpKbvIdentifiers);
                                    }
                                }
                            }

                            _DocumentationCopd.DocumentationGeneral = _DocumentationGeneral;
                            _DocumentationCopd.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(_DocumentationCopd_PropertyChanged);
                            

                            newDoc = _DocumentationCopd;

                            newDoc.KbvIdentifierDmp = (int?)DmpKbvIdentifier.COPD;

                            if (DmpUtilities.IsPreQ22018(ParentControl.SignatureDatePicker.Value != null
                                ? ParentControl.SignatureDatePicker.DateTime
                                : DateTime.Today))
                            {
                                _DocumentationGeneral.ModuleParticipation.ChronicHeartFailure = doc.ModuleParticipation;
                            }

                            break;
                        case "DMP_BRK":

                            // Brustkrebs gets no old-value copy; IsPnp comes straight from the
                            // selection.
                            _DocumentationBrk = new DmpDocumentationBrustkrebs();
                            _DocumentationBrk.DocumentationGeneral = _DocumentationGeneral;
                            _DocumentationBrk.IsPnp = doc.PnpDocumentation;
                            _DocumentationBrk.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(_DocumentationBrk_PropertyChanged);
                            

                            newDoc = _DocumentationBrk;

                            newDoc.KbvIdentifierDmp = (int?)DmpKbvIdentifier.BRK;

                            break;
                        case "HKSD":

                            // HKSD is not linked to the shared general data here;
                            // SaveDocumentation assigns a clone before saving and the shared
                            // object afterwards.
                            _DocumentationHksD = new HksDocumentation();
                            _DocumentationHksD.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(_DocumentationHksD_PropertyChanged);
                            
                            newDoc = _DocumentationHksD;
                            newDoc.KbvIdentifierDmp = (int?)DmpKbvIdentifier.HKSD;

                            break;

                        case "HKSND":

                            _DocumentationHksND = new HksDocumentation();
                            _DocumentationHksND.DocumentationGeneral = _DocumentationGeneral;
                            _DocumentationHksND.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(_DocumentationHksND_PropertyChanged);
                            
                            newDoc = _DocumentationHksND;
                            newDoc.KbvIdentifierDmp = (int?)DmpKbvIdentifier.HKSND;

                            if (DmpUtilities.IsPreQ22018(ParentControl.SignatureDatePicker.Value != null
                                ? ParentControl.SignatureDatePicker.DateTime
                                : DateTime.Today))
                            {
                                _DocumentationGeneral.ModuleParticipation.ChronicHeartFailure = doc.ModuleParticipation;
                            }

                            break;
                    }


                    // Fields common to every indication. IsValid starts false and only
                    // ValidateDmpDocumentations sets it again.
                    if (newDoc != null)
                    {
                        newDoc.Arztwechsel = doc.Arztwechsel;

                        // _CareProvider was loaded together with the possible documentations, and
                        // CurrentPatient loads the patient if needed.
                        newDoc.CareProviderId = this._CareProvider.ID;
                        newDoc.ScheinId = scheinId;
                        // CreatedDate is a provisional value; SaveDocumentation overwrites it with
                        // the creation date from the parent control.
                        newDoc.CreatedDate = DateTime.Today;
                        newDoc.IsFirstDocumentation = doc.FirstDocumentation;
                        newDoc.IsValid = false;
                        // The participation ties the documentation to the patient, the selected
                        // case number and the indication type string.
                        newDoc.DmpPatientParticipation.DmpFallNummer = doc.SelectedDmpFallnummer;
                        newDoc.DmpPatientParticipation.IdentifyingName = doc.DocumentationType;
                        newDoc.DmpPatientParticipation.PatientId = CurrentPatient.PatientID;
                        newDoc.DmpPatientParticipation.RevisionValidFrom = doc.RevisionValidFrom;

                        // KV is only set when the cost center's KV parses as an integer and the
                        // service finds a mapping for it at DateTime.Now; otherwise newDoc.KV
                        // keeps its default.
                        int okvInt;
                        ISdkvService sdkvService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<ISdkvService>();
                        if (int.TryParse(selectedCostCenter.KV, out okvInt))
                        {
                            // convert okv to okv #
                            UKV2OKV uk2Okv = sdkvService.GetUkv2Okv(okvInt, DateTime.Now, AppRuntime.MainWindow);
                            if (uk2Okv != null)
                                newDoc.KV = (int)uk2Okv.OKV;
                        }
                       
                        // Takes the first number of the selected care provider number pair.
                        newDoc.LANR = this._UmService.SelectedCareProviderNumber.Value[0];
                        newDoc.CostCenterBaseID = costCenterId;
                    }
                }
            }

            return "DMPCREATION_SUCCESS";
        }

        /// <summary>
        /// Returns the id of the patient's current Schein. If there is none,
        /// AssureCurrentScheinExists may show the Schein dialog, and the lookup is repeated
        /// regardless of its result, so a Schein created by that dialog is still found; null means
        /// the patient still has none.
        /// </summary>
        protected long? GetScheinId()
        {
            PatientIdIndexedSchein currentSchein = this._ScheinMgmtService.CurrentScheinByPatientID;
            if (currentSchein[_Patient.PatientID] != null)
            {
                return currentSchein[_Patient.PatientID].ScheinId;
            }

            this.AssureCurrentScheinExists();
            currentSchein = this._ScheinMgmtService.CurrentScheinByPatientID;
            if (currentSchein[_Patient.PatientID] != null)
            {
                return currentSchein[_Patient.PatientID].ScheinId;
            }

            return null;
        }

        /// <summary>
        /// Marks each ticked selection whose case number the service reports as used by another
        /// patient in the selected cost center, clears the mark on all others, and returns true if
        /// any number is taken. With nothing ticked the service is not called and the result is
        /// false.
        /// </summary>
        public bool FallnummerUsedByOtherPatient()
        {
            List<string> selectedFallnummern = new List<string>();

            foreach (DmpDocumentationSelection doc in this.PossibleDocumentations.Values)
            {
                // Every mark is cleared first so results from an earlier check do not linger on
                // selections that are no longer ticked.
                doc.DmpNumberAlreadyUsed = false;

                if (doc.FirstDocumentation || doc.FollowupDocumentation)
                {
                    selectedFallnummern.Add(doc.SelectedDmpFallnummer);
                }
            }

            if (0 < selectedFallnummern.Count)
            {
                // The service is queried with the base cost center ID, even when the selected cost
                // center is an annex.
                this._FallnrsUsed = _DmpService.FallnummerUsedByOtherPatient(
                    selectedFallnummern.ToArray(),
                    this._Patient.PatientID,
                    this._UmService.GetSelectedCostCenter().ID);

                if (this._FallnrsUsed.Length > 0)
                {
                    List<string> usedFallnummern = new List<string>(this._FallnrsUsed);

                    foreach (DmpDocumentationSelection doc in this.PossibleDocumentations.Values)
                    {
                        if (doc.FirstDocumentation || doc.FollowupDocumentation)
                        {
                            doc.DmpNumberAlreadyUsed = usedFallnummern.Contains(doc.SelectedDmpFallnummer);
                        }
                    }
                }

                return (this._FallnrsUsed.Length > 0);
            }

            return false;
        }

        /// <summary>
        /// Shows nothing unless the last check found numbers. Several numbers are joined with ", "
        /// and the trailing separator is cut: two numbers A and B give "A, B, " and then "A, B".
        /// </summary>
        internal void ShowDmpNumberErrorMessage()
        {
            if (this._FallnrsUsed != null)
            {
                if (this._FallnrsUsed.Length > 0)
                {
                    if (1 == this._FallnrsUsed.Length)
                    {
                        // With one number the array itself is passed as the argument list, so its
                        // only element fills the first placeholder.
                        MessageDialog.ShowError(string.Format(SR.Msg_FallnrAlreadyUsed, this._FallnrsUsed));
                    }
                    else
                    {
                        StringBuilder strBldr = new StringBuilder();
                        foreach (string s in this._FallnrsUsed)
                        {
                            strBldr.Append(s);
                            strBldr.Append(", ");
                        }
                        MessageDialog.ShowError(string.Format(SR.Msg_FallnrAlreadyUsed, strBldr.ToString().Substring(0, strBldr.ToString().Length - 2)));
                    }
                }
            }
        }

        /// <summary>
        /// Enforces three exclusions among ticked DMP selections: Brustkrebs with any other
        /// indication, DMP_ASTHMA with DMP_COPD, and DMP_DIA1 with DMP_DIA2. Each shows its own
        /// message and returns false at the first hit, in that order. Example: BRK and DIA2 ticked
        /// set brkSelected and otherSelected, so the first message is shown. HKS mode and HKS
        /// selections are not checked.
        /// </summary>
        private bool CheckPossibleDocumentationCombinations()
        {
            if (IsHKS) return true;

            bool brkSelected = false;
            bool otherSelected = false;

            bool asthmaSelected = false;
            bool copdSelected = false;
            bool dm1Selected = false;
            bool dm2Selected = false;

            foreach (DmpDocumentationSelection doc in this.PossibleDocumentations.Values)
            {
                // HKS selections neither count as another indication nor block Brustkrebs.
                if (doc.DocumentationType != "HKSD" && doc.DocumentationType != "HKSND")
                {
                    if (doc.FirstDocumentation || doc.FollowupDocumentation)
                    {
                        if (doc.DocumentationType == "DMP_BRK")
                        {
                            brkSelected = true;
                        }
                        else
                        {
                            otherSelected = true;

                            if (doc.DocumentationType == "DMP_ASTHMA")
                            {
                                asthmaSelected = true;
                            }
                            if (doc.DocumentationType == "DMP_COPD")
                            {
                                copdSelected = true;
                            }
                            if (doc.DocumentationType == "DMP_DIA1")
                            {
                                dm1Selected = true;
                            }
                            if (doc.DocumentationType == "DMP_DIA2")
                            {
                                dm2Selected = true;
                            }
                        }
                    }
                }
            }

            if (brkSelected && otherSelected)
            {
                MessageDialog.ShowError(SR.Msg_BrkAndOtherNotPossible);
                return false;
            }

            if (asthmaSelected && copdSelected)
            {
                MessageDialog.ShowError(SR.Msg_AsthmaAndCopdNotPossible);
                return false;
            }

            if (dm1Selected && dm2Selected)
            {
                MessageDialog.ShowError(SR.Msg_DM1AndDM2NotPossible);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Opens the view in DMP mode; HKS is still chosen when the loaded documentation is an
        /// HksDocumentation.
        /// </summary>
        public static void CreateDocumentationView(DmpDocumentationViewMode mode, long? documentationId)
        {
            CreateDocumentationView(mode, documentationId, false);
        }

        /// <summary>
        /// Opens or activates the documentation sub-view. For a stored documentation it first opens
        /// that documentation's patient and targets the child window whose document id matches that
        /// patient. An existing view under the same key is only activated; otherwise a document is
        /// created for the mode, captioned and added.
        /// </summary>
        public static void CreateDocumentationView(DmpDocumentationViewMode mode, long? documentationId, bool IsHKS)
        {
            IChildWindow activeWindow = AppRuntime.LayoutManager.ActiveChildWindow;
            
            if (documentationId != null)
            {
                DmpDocumentation docToReload = Dorrezo.Common.Services.ServiceManager.GetService<IDmpService>().
                    GetDmpDocumentation((long)documentationId, new DmpQueryContext());

                // A documentation the service cannot find keeps the active window and the IsHKS
                // value passed in.
                if (docToReload != null)
                {
                    // A stored HKS documentation switches the view to HKS even if the caller
                    // passed false.
                    if (docToReload is HksDocumentation) IsHKS = true;
                   
                    // Patient to which the selected documentation belongs has to be opened and activated
                    // => Find appropriate child window
                    Dorrezo.Common.Services.ServiceManager.GetService<IPatientRecordService>().OpenPatientDocument(docToReload.DmpPatientParticipation.PatientId);
                    
                    // Patient windows are found by this id pattern; if none matches, the
                    // previously active window is used.
                    string patientDocumentId = string.Format("Dorrezo.Evlerio.Module.Patient.PatientDocument{0}", docToReload.DmpPatientParticipation.PatientId);

                    foreach (IChildWindow iChild in AppRuntime.LayoutManager.ChildWindows)
                    {
                        if (iChild.Document.DocumentId == patientDocumentId)
                        {
                            activeWindow = iChild;
                            break;
                        }
                    }

                }                
            }

            // The key depends only on the documentation id, so opening the same id again in a
            // window reuses its sub-view.
            string subViewKey = DmpClientService.GetViewKey(documentationId);

            // Only create a new view if there's not already a corresponding one
            DmpDocumentationDocument document = null;

            if (!activeWindow.Views.ContainsKey(subViewKey))
            {
                switch (mode)
                {
                    case DmpDocumentationViewMode.Create:
                        document = new DmpDocumentationDocument();
                        // Create mode needs a Schein; if the patient has none and the Schein
                        // dialog gives none back, no view is opened.
                        if (!document.AssureCurrentScheinExists())
                        {
                            return;
                        }
                        document.ViewMode = mode;
                        break;

                    case DmpDocumentationViewMode.ReadOnly:
                        // ReadOnly and Update need a stored documentation; without an id an error
                        // is shown and no view is opened.
                        if (documentationId.HasValue)
                        {
                            document = new DmpDocumentationDocument(documentationId);
                            document.ViewMode = mode;
                        }
                        else
                        {
                            MessageDialog.ShowError(SR.Msg_DmpDocCouldNotBeOpened);
                            return;
                        }
                        break;

                    case DmpDocumentationViewMode.Update:
                        if (documentationId.HasValue)
                        {
                            document = new DmpDocumentationDocument(documentationId);
                            document.ViewMode = mode;
                            // Update starts marked as changed so that cancelling asks whether to
                            // save.
                            document._HasChanges = true;
                        }
                        else
                        {
                            MessageDialog.ShowError(SR.Msg_DmpDocCouldNotBeOpened);
                            return;
                        }
                        break;

                    default:
                        return;
                }

                string caption = null;

                if (document != null)
                {
                    caption = GetSubViewCaption(document);
                }

                // A create document has no indication objects yet and a Brustkrebs-only document
                // matches no branch in GetSubViewCaption, so both get the generic DMP or HKS
                // caption.
                if (string.IsNullOrEmpty(caption))
                {
                    if(IsHKS) caption = SR.HksDocumentationView_Caption;
                    else caption = SR.DmpDocumentationView_Caption;
                }

                // Assigned before the view is built so CloseDocumentation can later find the
                // sub-view.
                document._DocumentKey = subViewKey;

                DmpDocumentationView documentationView = new DmpDocumentationView(document);
                activeWindow.AddSubView(subViewKey, documentationView, caption);
                activeWindow.ActivateSubView(subViewKey);

                // Controls are initialized after the sub-view is added and activated, with IsHKS
                // as corrected for a loaded HKS documentation.
                documentationView.InitializeControls(IsHKS);
            }
            else
            {
                activeWindow.ActivateSubView(subViewKey);
            }

            // Runs for both new and reused views so the ribbon matches the sub-view that is now
            // active.
            IDmpClientService dmpService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IDmpClientService>();
            if (dmpService != null)
            {
                dmpService.SynchronizeDmpRibbon();
            }
        }

        /// <summary>
        /// Switches a read-only view into Update, rebuilds the controls and marks the document
        /// changed so a later cancel asks to save.
        /// </summary>
        public void EditDocumentation()
        {
            this._ViewMode = DmpDocumentationViewMode.Update;
            this._ParentControl.InitializeControls(IsHKS);
            this._HasChanges = true;
            _DmpClientService.SynchronizeDmpRibbon();
        }

        /// <summary>
        /// Reloads the stored documentation and puts it into the matching indication field. Only
        /// diabetes and KHK also restore the shared medication and training fields; other types
        /// leave those fields as they were. An HKS documentation whose KbvIdentifierDmp is neither
        /// HKSD nor HKSND fills no field.
        /// </summary>
        public void LoadDocumentation()
        {

            if (this.DmpDocumentationId == null || this.DmpDocumentationId == -1)
                return;

            this._DocumentationKhk = null;
            this._DocumentationOsteoporose = null;
            this._DocumentationDiabetes = null;
            this._DocumentationAsthma = null;
            this._DocumentationCopd = null;
            this._DocumentationBrk = null;
            this._DocumentationHksD = null;
            this._DocumentationHksND = null;

            // Export details are requested here; the lookup in CreateDocumentationView uses a
            // plain context.
            DmpDocumentation d = this._DmpService.GetDmpDocumentation((long)this.DmpDocumentationId, new DmpQueryContext() { IncludeExportDetails = true });

            // Each branch also takes the loaded object's general data as the shared instance, so
            // the tabs edit what was stored.
            if (d is DmpDocumentationDiabetes)
            {
                this._DocumentationDiabetes = d as DmpDocumentationDiabetes;
                this._DocumentationGeneral = this._DocumentationDiabetes.DocumentationGeneral;
                this._AceInhibitor = this._DocumentationDiabetes.AceInhibitor;
                this._BetaBlocker = this._DocumentationDiabetes.BetaBlocker;
                this._Glibenclamid = this._DocumentationDiabetes.Glibenclamid;
                this._HmgCoaReductaseInhibitor = this._DocumentationDiabetes.HmgCoaReductaseInhibitor;
                this._Metformin = this._DocumentationDiabetes.Metformin;
                this._PlateletAggregationInhibitor = this._DocumentationDiabetes.PlateletAggregationInhibitor;
                this._Thiazid = this._DocumentationDiabetes.Thiaziddiuretika;
                this._SGLT2_Inhibitor = this._DocumentationDiabetes.SGLT2_Inhibitor;
                this._GLP_1_RezeptorAgonist = this._DocumentationDiabetes.GLP_1_Rezeptoragonist;
                this._TrainingAdvised = this._DocumentationDiabetes.TrainingAdvised;
            }
            else if (d is DmpDocumentationKhk)
            {
                this._DocumentationKhk = d as DmpDocumentationKhk;
                this._DocumentationGeneral = this._DocumentationKhk.DocumentationGeneral;
                this._AceInhibitor = this._DocumentationKhk.AceInhibitor;
                this._BetaBlocker = this._DocumentationKhk.BetaBlocker;
      
                this._HmgCoaReductaseInhibitor = this._DocumentationKhk.HmgCoaReductaseInhibitor;
                this._PlateletAggregationInhibitor = this._DocumentationKhk.PlateletAggregationInhibitor;
                // The KHK training object is stored as TrainingAdvisedOld and becomes the shared
                // TrainingAdvised here.
                this._TrainingAdvised = this._DocumentationKhk.TrainingAdvisedOld;
                
            }
            else if (d is DmpDocumentationOsteoporose)
            {
                this._DocumentationOsteoporose = d as DmpDocumentationOsteoporose;
                this._DocumentationGeneral = this._DocumentationOsteoporose.DocumentationGeneral;
            }
            else if (d is DmpDocumentationAsthma)
            {
                this._DocumentationAsthma = d as DmpDocumentationAsthma;
                this._DocumentationGeneral = this._DocumentationAsthma.DocumentationGeneral;
            }
            else if (d is DmpDocumentationCopd)
            {
                this._DocumentationCopd = d as DmpDocumentationCopd;
                this._DocumentationGeneral = this._DocumentationCopd.DocumentationGeneral;
            }
            else if (d is DmpDocumentationBrustkrebs)
            {
                this._DocumentationBrk = d as DmpDocumentationBrustkrebs;
                this._DocumentationGeneral = this._DocumentationBrk.DocumentationGeneral;
            }
            else if (d is HksDocumentation)
            {
                // The HKS variant is chosen by the stored KBV identifier, since both variants
                // share one type.
                if (d.KbvIdentifierDmp.Value == (int)DmpKbvIdentifier.HKSD)
                {
                    this._DocumentationHksD = d as HksDocumentation;
                    this._DocumentationGeneral = this._DocumentationHksD.DocumentationGeneral;
                }
                else if (d.KbvIdentifierDmp.Value == (int)DmpKbvIdentifier.HKSND)
                {
                    this._DocumentationHksND = d as HksDocumentation;
                    this._DocumentationGeneral = this._DocumentationHksND.DocumentationGeneral;
                }
            }
        }

        /// <summary>
        /// Does nothing unless the service exists and both ids are positive; the view is opened
        /// read-only.
        /// </summary>
        public static void OpenPatientAndCreateDocumentationView(long patientID, long documentationId)
        {
            IPatientRecordService patientRecordService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IPatientRecordService>();

            // Make sure everything is available
            if (patientRecordService != null &&
                patientID > 0 && documentationId > 0)
            {
                // Open the patient file, if it isn't already open
                patientRecordService.OpenPatientDocument(patientID);
 
                // Create the DMP Doc view
                CreateDocumentationView(DmpDocumentationViewMode.ReadOnly, documentationId);
            }
        }

        /// <summary>
        /// Passes the service result through; no open view is closed or refreshed.
        /// </summary>
        public static bool DeleteDocumentation(long documentationId)
        {
            return Dorrezo.Common.Services.ServiceManager.GetService<IDmpService>().DeleteDmpDocumentation(documentationId);
        }

        /// <summary>
        /// Used before saving. It asks the service with the ticked case numbers, optionally lists
        /// the taken numbers through ShowDmpNumberErrorMessage, and returns true if the stored list
        /// is non-empty.
        /// </summary>
        private bool IsCaseNumberInUseByOtherPatient(bool showErrorMessage)
        {
            List<string> selectedFallnummern = new List<string>();

            foreach (DmpDocumentationSelection doc in this.PossibleDocumentations.Values)
            {
                doc.DmpNumberAlreadyUsed = false;

                if (doc.FirstDocumentation || doc.FollowupDocumentation)
                {
                    selectedFallnummern.Add(doc.SelectedDmpFallnummer);
                }
            }

            if (selectedFallnummern.Count > 0)
            {
                _FallnrsUsed = _DmpService.FallnummerUsedByOtherPatient(
                    selectedFallnummern.ToArray(),
                    _Patient.PatientID,
                    _UmService.GetSelectedCostCenter().ID);

                if (showErrorMessage)
                {
                    ShowDmpNumberErrorMessage();
                }
            }

            return (_FallnrsUsed != null && _FallnrsUsed.Length > 0);
        }

        /// <summary>
        /// Validates, then saves every non-null indication through IDmpService, each with its own
        /// copy of the general data, and decides whether to close. Returns false when a case number
        /// is taken or no Schein exists, true only when the user chooses to keep a view with
        /// validation errors open, and false on every other path.
        /// </summary>
        public bool SaveDocumentation(bool cancelling, bool printing)
        {

            // Checked first so a taken number stops the save before any validation or dialog.
            if (IsCaseNumberInUseByOtherPatient(true)) return false;

            // Moves focus to the header control before validation reads the entered values.
            _ParentControl.HeaderControl.Focus();

            // Sets IsValid and Status on every indication and fills
            // GuiValidationTool.ValidationErrorOccured, which the closing logic below reads.
            this.ValidateDmpDocumentations();

            DateTime? signatureDate = _ParentControl.SignatureDate;

            // A missing signature date falls back to now, so the HKS interval rule below applies
            // on every save.
            if (signatureDate == null)
                signatureDate = DateTime.Now;

            // CreationDate is taken as is; a null value has already made validation mark every
            // indication invalid.
            DateTime? creationDate = _ParentControl.CreationDate;

            DmpQueryContext context = new DmpQueryContext();
            // VKNR is empty when the patient has no KVK.
            context.VKNR = _Patient.KVK != null ? _Patient.KVK.VKNR : string.Empty;

            CostCenterBase costCenterBase = _UmService.GetSelectedCostCenter();
            // The saved objects carry the annex id when the cost center is an annex, while the
            // query context gets the base ID.
            long costCenterId = (costCenterBase is CostCenterAnnex) ? ((CostCenterAnnex)costCenterBase).AnnexID : costCenterBase.ID;
            context.CostCenterId = costCenterBase.ID;

            // May open the Schein dialog; without a Schein nothing is saved.
            context.ScheinId = this.GetScheinId();
            if (!context.ScheinId.HasValue)
            {
                return false;
            }
            

            // Printing starts from No and cancelling from Yes; only a plain save asks. The answer
            // does not gate the service calls below, which depend on IsChanged; it decides what
            // happens afterwards, where No goes on to the error prompt or closes the view and Yes
            // keeps it open.
            DialogResult res = printing ? DialogResult.No : DialogResult.Yes;
            if (!cancelling && !printing)
            {
                res = MessageDialog.YesNo(this._ParentControl, SR.SaveDmpDocumentationQuestion);
            }

            bool arztwechsel = false;
            bool deputy = false;

            // Arztwechsel and Deputy are taken from the first non-null selection and written onto
            // every saved indication; a null Arztwechsel counts as false.
            if (_PossibleDocumentations != null && _PossibleDocumentations.Count > 0) {
                DmpDocumentationSelection doc = null;
                foreach (DmpDocumentationSelection d in _PossibleDocumentations.Values)
                {
                    if (d != null)
                    {
                        doc = d;
                        break;
                    }
                }

                 if(doc != null){
                     if(doc.Arztwechsel.HasValue)
                        arztwechsel = doc.Arztwechsel.Value;

                    deputy = doc.Deputy; 
                }
            }


            // Shown before saving and only in Create mode.
            ShowReminderIfNecessary();

            // Unchanged documents skip every service call but still run the closing logic below.
            if (IsChanged)
            {
                #region Diabetes

                if (DocumentationDiabetes != null)
                {
                    this.DocumentationDiabetes.CreatedDate = creationDate;
                    this.DocumentationDiabetes.SignatureDate = signatureDate;
                    this.DocumentationDiabetes.UpdatedDate = DateTime.Now;
                    this.DocumentationDiabetes.Arztwechsel = arztwechsel;
                    this.DocumentationDiabetes.Deputy = deputy;
                    this.DocumentationDiabetes.ScheinId = context.ScheinId;


                    // Diabetes is saved with a clone whose own DiabetesMellitus flag is cleared
                    // and, when more than one DMP indication exists, with KHK, asthma and COPD
                    // flagged as secondary disorders if present. Example: diabetes plus KHK saves
                    // diabetes with Khk true and DiabetesMellitus false, and KHK with the reverse.
                    DmpDocumentationGeneral commonData = CloneCommonData();
                    commonData.SecondaryDisorders.DiabetesMellitus = false;

                    if (MultipleIndicationsAreCreated())
                    {
                        if (_DocumentationKhk != null)
                        {
                            commonData.SecondaryDisorders.Khk = true;
                        }

                        if (_DocumentationAsthma != null)
                        {
                            commonData.SecondaryDisorders.AsthmaBronchiale = true;
                        }

                        if (_DocumentationCopd != null)
                        {
                            commonData.SecondaryDisorders.Copd = true;
                        }
                    }

                    this.DocumentationDiabetes.DocumentationGeneral = commonData;
                    this.DocumentationDiabetes.CostCenterBaseID = costCenterId;

                    // The service returns the stored object; only its id and patient participation
                    // are copied back onto the edited object.
                    DmpDocumentationDiabetes doc = (DmpDocumentationDiabetes)this._DmpService.SaveDmpDocumentation(this.DocumentationDiabetes, context);
                    this.DocumentationDiabetes.DmpDocumentationId = doc.DmpDocumentationId;
                    this.DocumentationDiabetes.DmpPatientParticipation = doc.DmpPatientParticipation;

                    // The shared general object is put back so the tabs keep editing one instance
                    // and later saves clone from it again.
                    this.DocumentationDiabetes.DocumentationGeneral = this._DocumentationGeneral;
                }

                #endregion Diabetes

                #region KHK

                if (DocumentationKhk != null)
                {
                    this.DocumentationKhk.CreatedDate = creationDate;
                    this.DocumentationKhk.SignatureDate = signatureDate;
                    this.DocumentationKhk.UpdatedDate = DateTime.Now;
                    this.DocumentationKhk.Arztwechsel = arztwechsel;
                    this.DocumentationKhk.Deputy = deputy;
                    this.DocumentationKhk.ScheinId = context.ScheinId;

                    DmpDocumentationGeneral commonData = this.CloneCommonData();
                    // Same pattern as diabetes: KHK clears its own flag and flags diabetes, asthma
                    // and COPD when present alongside another indication.
                    commonData.SecondaryDisorders.Khk = false;

                    if (MultipleIndicationsAreCreated())
                    {
                        if (_DocumentationDiabetes != null)
                        {
                            commonData.SecondaryDisorders.DiabetesMellitus = true;
                        }

                        if (_DocumentationAsthma != null)
                        {
                            commonData.SecondaryDisorders.AsthmaBronchiale = true;
                        }

                        if (_DocumentationCopd != null)
                        {
                            commonData.SecondaryDisorders.Copd = true;
                        }
                    }

                    this.DocumentationKhk.DocumentationGeneral = commonData;
                    this.DocumentationKhk.CostCenterBaseID = costCenterId;

                    DmpDocumentationKhk doc = (DmpDocumentationKhk)this._DmpService.SaveDmpDocumentation(this.DocumentationKhk, context);
                    this.DocumentationKhk.DmpDocumentationId = doc.DmpDocumentationId;
                    this.DocumentationKhk.DmpPatientParticipation = doc.DmpPatientParticipation;

                    this.DocumentationKhk.DocumentationGeneral = this._DocumentationGeneral;
                }

                #endregion KHK

                #region Osteoporose

                if (DocumentationOsteoporose != null)
                {
                    this.DocumentationOsteoporose.CreatedDate = creationDate;
                    this.DocumentationOsteoporose.SignatureDate = signatureDate;
                    this.DocumentationOsteoporose.UpdatedDate = DateTime.Now;
                    this.DocumentationOsteoporose.Arztwechsel = arztwechsel;
                    this.DocumentationOsteoporose.Deputy = deputy;
                    this.DocumentationOsteoporose.ScheinId = context.ScheinId;

                    // Osteoporose gets an unmodified clone, so its secondary disorder flags are
                    // saved as entered.
                    this.DocumentationOsteoporose.DocumentationGeneral = this.CloneCommonData();
                    this.DocumentationOsteoporose.CostCenterBaseID = costCenterId;

                    DmpDocumentationOsteoporose doc = (DmpDocumentationOsteoporose)this._DmpService.SaveDmpDocumentation(this.DocumentationOsteoporose, context);
                    this.DocumentationOsteoporose.DmpDocumentationId = doc.DmpDocumentationId;
                    this.DocumentationOsteoporose.DmpPatientParticipation = doc.DmpPatientParticipation;

                    this.DocumentationOsteoporose.DocumentationGeneral = this._DocumentationGeneral;
                }

                #endregion Osteoporose

                #region Asthma

                if (DocumentationAsthma != null)
                {
                    this.DocumentationAsthma.CreatedDate = creationDate;
                    this.DocumentationAsthma.SignatureDate = signatureDate;
                    this.DocumentationAsthma.UpdatedDate = DateTime.Now;
                    this.DocumentationAsthma.Arztwechsel = arztwechsel;
                    this.DocumentationAsthma.Deputy = deputy;
                    this.DocumentationAsthma.ScheinId = context.ScheinId;

                    DmpDocumentationGeneral commonData = this.CloneCommonData();
                    // Asthma clears its own flag and flags only diabetes and KHK; a COPD object is
                    // not added here.
                    commonData.SecondaryDisorders.AsthmaBronchiale = false;

                    if (MultipleIndicationsAreCreated())
                    {
                        if (_DocumentationDiabetes != null)
                        {
                            commonData.SecondaryDisorders.DiabetesMellitus = true;
                        }

                        if (_DocumentationKhk != null)
                        {
                            commonData.SecondaryDisorders.Khk = true;
                        }
                    }

                    this.DocumentationAsthma.DocumentationGeneral = commonData;
                    this.DocumentationAsthma.CostCenterBaseID = costCenterId;

                    DmpDocumentationAsthma doc = (DmpDocumentationAsthma)this._DmpService.SaveDmpDocumentation(this.DocumentationAsthma, context);
                    this.DocumentationAsthma.DmpDocumentationId = doc.DmpDocumentationId;
                    this.DocumentationAsthma.DmpPatientParticipation = doc.DmpPatientParticipation;

                    this.DocumentationAsthma.DocumentationGeneral = this._DocumentationGeneral;
                }

                #endregion Asthma

                #region Copd

                if (DocumentationCopd != null)
                {
                    this.DocumentationCopd.CreatedDate = creationDate;
                    this.DocumentationCopd.SignatureDate = signatureDate;
                    this.DocumentationCopd.UpdatedDate = DateTime.Now;
                    this.DocumentationCopd.Arztwechsel = arztwechsel;
                    this.DocumentationCopd.Deputy = deputy;
                    this.DocumentationCopd.ScheinId = context.ScheinId;

                    DmpDocumentationGeneral commonData = this.CloneCommonData();
                    // COPD clears its own flag and flags only diabetes and KHK.
                    commonData.SecondaryDisorders.Copd = false;

                    if (MultipleIndicationsAreCreated())
                    {
                        if (_DocumentationDiabetes != null)
                        {
                            commonData.SecondaryDisorders.DiabetesMellitus = true;
                        }

                        if (_DocumentationKhk != null)
                        {
                            commonData.SecondaryDisorders.Khk = true;
                        }
                    }

                    this.DocumentationCopd.DocumentationGeneral = commonData;
                    this.DocumentationCopd.CostCenterBaseID = costCenterId;

                    DmpDocumentationCopd doc = (DmpDocumentationCopd)this._DmpService.SaveDmpDocumentation(this.DocumentationCopd, context);
                    this.DocumentationCopd.DmpDocumentationId = doc.DmpDocumentationId;
                    this.DocumentationCopd.DmpPatientParticipation = doc.DmpPatientParticipation;

                    this.DocumentationCopd.DocumentationGeneral = this._DocumentationGeneral;
                }

                #endregion Copd

                #region Brutkrebs

                if (DocumentationBrk != null)
                {
                    this.DocumentationBrk.CreatedDate = creationDate;
                    this.DocumentationBrk.SignatureDate = signatureDate;
                    this.DocumentationBrk.UpdatedDate = DateTime.Now;
                    this.DocumentationBrk.Arztwechsel = arztwechsel;
                    this.DocumentationBrk.Deputy = deputy;
                    this.DocumentationBrk.ScheinId = context.ScheinId;

                    // Brustkrebs also gets an unmodified clone.
                    DmpDocumentationGeneral commonData = this.CloneCommonData();

                    this.DocumentationBrk.DocumentationGeneral = commonData;
                    this.DocumentationBrk.CostCenterBaseID = costCenterId;


                    DmpDocumentationBrustkrebs doc = (DmpDocumentationBrustkrebs)this._DmpService.SaveDmpDocumentation(this.DocumentationBrk, context);
                    this.DocumentationBrk.DmpDocumentationId = doc.DmpDocumentationId;
                    this.DocumentationBrk.DmpPatientParticipation = doc.DmpPatientParticipation;

                    this.DocumentationBrk.DocumentationGeneral = this._DocumentationGeneral;
                }

                #endregion Brutkrebs

                #region HKS D

                if (DocumentationHksD != null)
                {
                    this.DocumentationHksD.CreatedDate = creationDate;
                    this.DocumentationHksD.SignatureDate = signatureDate;
                    this.DocumentationHksD.UpdatedDate = DateTime.Now;
                    this.DocumentationHksD.Arztwechsel = arztwechsel;
                    this.DocumentationHksD.Deputy = deputy;
                    this.DocumentationHksD.ScheinId = context.ScheinId;

                    DmpDocumentationGeneral commonData = this.CloneCommonData();

                    this.DocumentationHksD.DocumentationGeneral = commonData;
                    // HKS documentations are saved with the EverySecondYear interval whenever a
                    // signature date is set.
                    if (this.DocumentationHksD.SignatureDate != null)
                    {
                        this.DocumentationHksD.DocumentationGeneral.DocumentationInterval = DmpDocumentationInterval.EverySecondYear;
                    }
                    
                    this.DocumentationHksD.CostCenterBaseID = costCenterId;

                    HksDocumentation doc = (HksDocumentation)this._DmpService.SaveDmpDocumentation(this.DocumentationHksD, context);
                    this.DocumentationHksD.DmpDocumentationId = doc.DmpDocumentationId;
                    this.DocumentationHksD.DmpPatientParticipation = doc.DmpPatientParticipation;

                    this.DocumentationHksD.DocumentationGeneral = this._DocumentationGeneral;
                }

                #endregion HKS D

                #region HKS ND

                if (DocumentationHksND != null)
                {
                    this.DocumentationHksND.CreatedDate = creationDate;
                    this.DocumentationHksND.SignatureDate = signatureDate;
                    this.DocumentationHksND.UpdatedDate = DateTime.Now;
                    this.DocumentationHksND.Arztwechsel = arztwechsel;
                    this.DocumentationHksND.Deputy = deputy;
                    this.DocumentationHksND.ScheinId = context.ScheinId;

                    DmpDocumentationGeneral commonData = this.CloneCommonData();

                    this.DocumentationHksND.DocumentationGeneral = commonData;
                    if (this.DocumentationHksND.SignatureDate != null)
                    {
                        this.DocumentationHksND.DocumentationGeneral.DocumentationInterval = DmpDocumentationInterval.EverySecondYear;
                    }
                    this.DocumentationHksND.CostCenterBaseID = costCenterId;

                    HksDocumentation doc = (HksDocumentation)this._DmpService.SaveDmpDocumentation(this.DocumentationHksND, context);
                    this.DocumentationHksND.DmpDocumentationId = doc.DmpDocumentationId;
                    this.DocumentationHksND.DmpPatientParticipation = doc.DmpPatientParticipation;

                    this.DocumentationHksND.DocumentationGeneral = this._DocumentationGeneral;
                }

                #endregion HKS ND
            }


            // On the No path, with validation errors outside a cancel the user chooses between
            // closing (No) and staying in the view (Yes, returns true); without errors the view
            // closes unless cancelling, where CancelDocumentation closes it.
            if (res == DialogResult.No)
            {
                if (this._ParentControl.GuiValidationTool.ValidationErrorOccured && !cancelling)
                {
                    // The question text differs when the save was triggered by printing.
                    res = MessageDialog.YesNo(this._ParentControl, (printing) ? SR.Msg_DocHasErrorsWhilePrinting : SR.Msg_DocHasErrors);
                    if (res == DialogResult.No)
                    {
                        _HasChanges = false;
                        CloseDocumentation();
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    if (!cancelling)
                    {
                        _HasChanges = false;
                        CloseDocumentation();
                    }
                }
            }

            // Assigns false and returns it, so every path that reaches here clears the change flag
            // and yields false.
            return (_HasChanges = false);
        }

        /// <summary>
        /// Lists the first documentations about to be created and shows them in an information box
        /// before saving.
        /// </summary>
        private void ShowReminderIfNecessary()
        {
            if (this._ViewMode == DmpDocumentationViewMode.Create)    // Will only show up when Document will be created...
            {
                string msgStr = this.GetFirstDocumentationStrings();
                if (!string.IsNullOrEmpty(msgStr))
                {
                    // Shown with MessageBox directly and a fixed caption, so it has no owner
                    // window.
                    MessageBox.Show(
                        string.Format(SR.GeneralMsg_Reminder_P3_13, msgStr),
                        "Hinweis",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Get List of first documentation types of one Patient, which will be used to create a reminder and show it via MessageBox...
        /// </summary>
        /// <returns>IndicationString for reminder</returns>
        private string GetFirstDocumentationStrings()
        {
            // KHK is listed whenever present, the other indications only when IsFirstDocumentation
            // is true, and HKS objects are never listed. Example: a KHK follow-up plus a first
            // asthma documentation gives "KHK, Asthma".
            StringBuilder sb = new StringBuilder();
            if (this.DocumentationKhk != null)
            {
                sb.Append("KHK");
            }
            if (DocumentationOsteoporose != null)
            {
                if (DocumentationOsteoporose.IsFirstDocumentation != null)
                {
                    if (DocumentationOsteoporose.IsFirstDocumentation.Value)
                    {
                        if (sb.Length > 0)
                        {
                            sb.Append(", ");
                        }
                        sb.Append(SR.Dmp_IndicationNameOST);
                    }
                }
            }
            if (DocumentationDiabetes != null)
            {
                if (DocumentationDiabetes.IsFirstDocumentation != null)
                {
                    if (DocumentationDiabetes.IsFirstDocumentation.Value)
                    {
                        if (sb.Length > 0)
                        {
                            sb.Append(", ");
                        }
                        sb.Append("Diabetes 1/2");
                    }
                }
            }
            if (DocumentationAsthma != null)
            {
                if (DocumentationAsthma.IsFirstDocumentation != null)
                {
                    if (DocumentationAsthma.IsFirstDocumentation.Value)
                    {
                        if (sb.Length > 0)
                        {
                            sb.Append(", ");
                        }
                        sb.Append("Asthma");
                    }
                }
            }
            if (DocumentationCopd != null)
            {
                if (DocumentationCopd.IsFirstDocumentation != null)
                {
                    if (DocumentationCopd.IsFirstDocumentation.Value)
                    {
                        if (sb.Length > 0)
                        {
                            sb.Append(", ");
                        }
                        sb.Append("COPD");
                    }
                }
            }

            if (DocumentationBrk != null)
            {
                if (DocumentationBrk.IsFirstDocumentation != null)
                {
                    if (DocumentationBrk.IsFirstDocumentation.Value)
                    {
                        if (sb.Length > 0)
                        {
                            sb.Append(", ");
                        }
                        sb.Append("Brustkrebs");
                    }
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// 
        /// Indicates if more than one DMP indication exists
        /// 
        /// </summary>
        /// <returns>True if more than one DMP indication exists</returns>
        public bool MultipleIndicationsAreCreated()
        {
            // Counts the six DMP indication fields; the HKS fields are not counted, so HKSD plus
            // HKSND alone gives false. Example: diabetes and KHK give 2 and true.
            int indications = 0;
            indications += DocumentationKhk == null ? 0 : 1;
            indications += DocumentationOsteoporose == null ? 0 : 1;
            indications += DocumentationDiabetes == null ? 0 : 1;
            indications += DocumentationAsthma == null ? 0 : 1;
            indications += DocumentationCopd == null ? 0 : 1;
            indications += DocumentationBrk == null ? 0 : 1;

            return indications > 1;
        }

        /// <summary>
        /// 
        /// Gets the ids of all created Dmp Documentations
        /// 
        /// </summary>
        public long[] DocumentIds
        {
            // Ids in the fixed order KHK, Osteoporose, diabetes, asthma, COPD, Brustkrebs, HKSD,
            // HKSND, skipping null fields; an object not yet saved contributes whatever id it
            // currently holds.
            get
            {
                List<long> ids = new List<long>();

                if (DocumentationKhk != null)
                {
                    ids.Add(DocumentationKhk.DmpDocumentationId);
                }

                if (DocumentationOsteoporose != null)
                {
                    ids.Add(DocumentationOsteoporose.DmpDocumentationId);
                }

                if (DocumentationDiabetes != null)
                {
                    ids.Add(DocumentationDiabetes.DmpDocumentationId);
                }

                if (DocumentationAsthma != null)
                {
                    ids.Add(DocumentationAsthma.DmpDocumentationId);
                }

                if (DocumentationCopd != null)
                {
                    ids.Add(DocumentationCopd.DmpDocumentationId);
                }

                if (DocumentationBrk != null)
                {
                    ids.Add(DocumentationBrk.DmpDocumentationId);
                }

                if (DocumentationHksD != null)
                {
                    ids.Add(DocumentationHksD.DmpDocumentationId);
                }

                if (DocumentationHksND != null)
                {
                    ids.Add(DocumentationHksND.DmpDocumentationId);
                }

                return ids.ToArray();
            }
        }

        /// <summary>
        /// Called when the user starts entry: shows the hidden tabs, initializes the documentation
        /// controls, enables save and validate, and marks the document changed so closing asks to
        /// save. Both commands must have been assigned before.
        /// </summary>
        public void StartDocumentation()
        {
            this._ParentControl.ShowHiddenTabPages();
            this._ParentControl.InitializeDocumentation(IsHKS);

            this._SaveCommand.Enabled = true;
            this._ValidationCommand.Enabled = true;

            this._CreateModeStarted = true;

            this._HasChanges = true;
        }

        /// <summary>
        /// Recomputes IsValid and Status for every indication from shared checks (creation date,
        /// signature date, gender and insurance data) and shows the collected GUI errors. Does
        /// nothing when no indication exists.
        /// </summary>
        public void ValidateDmpDocumentations()
        {
            if (this.DocumentationDiabetes == null &&
                this.DocumentationKhk == null &&
                this.DocumentationOsteoporose == null &&
                this.DocumentationAsthma == null &&
                this.DocumentationCopd == null &&
                this.DocumentationBrk == null &&
                this.DocumentationHksND == null &&
                this.DocumentationHksD == null)
            {
                return;
            }

            // Every existing indication starts as valid; the chained checks below can only turn it
            // false.
            if (this.DocumentationDiabetes != null)
            {
                this.DocumentationDiabetes.IsValid = true;
            }

            if (this.DocumentationKhk != null)
            {
                this.DocumentationKhk.IsValid = true;
            }

            if (this.DocumentationOsteoporose != null)
            {
                this.DocumentationOsteoporose.IsValid = true;
            }

            if (this.DocumentationAsthma != null)
            {
                this.DocumentationAsthma.IsValid = true;
            }

            if (this.DocumentationCopd != null)
            {
                this.DocumentationCopd.IsValid = true;
            }

            if (this.DocumentationBrk != null)
            {
                this.DocumentationBrk.IsValid = true;
            }

            if (this.DocumentationHksND != null)
            {
                this.DocumentationHksND.IsValid = true;
            }

            if (this.DocumentationHksD != null)
            {
                this.DocumentationHksD.IsValid = true;
            }

            // Old error marks are cleared before all fields are validated again, so errors from an
            // earlier run do not linger.
            _ParentControl.GuiValidationTool.ValidationErrorProvider.Clear();
            _ParentControl.GuiValidationTool.ValidateAllFields();

            // Creation date and signature date problems are both attached to SignatureDatePicker.
            string msgStr = this._ParentControl.ValidateCreationDate();
            if (!string.IsNullOrEmpty(msgStr))
            {
                _ParentControl.GuiValidationTool.ValidationErrorProvider.SetError(this._ParentControl.SignatureDatePicker, msgStr);
                _ParentControl.GuiValidationTool.ValidationErrorOccured = true;
            }

            string signatureMsgStr = this._ParentControl.ValidateSignatureDate();
            if (!string.IsNullOrEmpty(signatureMsgStr))
            {
                _ParentControl.GuiValidationTool.ValidationErrorProvider.SetError(this._ParentControl.SignatureDatePicker, signatureMsgStr);
                _ParentControl.GuiValidationTool.ValidationErrorOccured = true;
            }

            // Insurance problems are reported in a dialog straight away rather than on a field.
            string assuranceMsgStr = ValidateAssuranceData();
            if (!string.IsNullOrEmpty(assuranceMsgStr))
            {
                MessageDialog.ShowError(this._ParentControl, assuranceMsgStr);
                _ParentControl.GuiValidationTool.ValidationErrorOccured = true;
            }
         

            // An unspecified gender marks GenderPanel and invalidates every indication.
            GenderDef gender = this.CurrentPatient.Gender;
            bool genderIsValid = true;

            if (gender == GenderDef.Unspecified)
            {
                genderIsValid = false;
                _ParentControl.GuiValidationTool.ValidationErrorProvider.SetError(_ParentControl.GenderPanel, SR.ValMsg_NotSet);
                _ParentControl.GuiValidationTool.ValidationErrorOccured = true;
            }

            #region Diabetes

            // Each check only runs while the object is still valid, so the first failing one
            // decides and any failure leads to Status Incorrect. The same chain is repeated for
            // every indication below.
            if (this.DocumentationDiabetes != null)
            {
                if (this.DocumentationDiabetes.IsValid)
                {
                    this.DocumentationDiabetes.IsValid = (_ParentControl.CreationDate != null && string.IsNullOrEmpty(msgStr));
                }

                if (this.DocumentationDiabetes.IsValid)
                {
                    this.DocumentationDiabetes.IsValid = (_ParentControl.SignatureDate != null && string.IsNullOrEmpty(signatureMsgStr));
                }

                if (this.DocumentationDiabetes.IsValid)
                {
                    this.DocumentationDiabetes.IsValid = genderIsValid;
                }

                if (this.DocumentationDiabetes.IsValid)
                {
                    this.DocumentationDiabetes.IsValid = (assuranceMsgStr == string.Empty);
                }

                if (this.DocumentationDiabetes.IsValid)
                {
                    this.DocumentationDiabetes.Status = DmpDocumentStatus.OK;
                }
                else
                {
                    this.DocumentationDiabetes.Status = DmpDocumentStatus.Incorrect;
                }
            }

            #endregion Diabetes

            #region KHK

            if (this.DocumentationKhk != null)
            {
                if (this.DocumentationKhk.IsValid)
                {
                    this.DocumentationKhk.IsValid = (_ParentControl.CreationDate != null && string.IsNullOrEmpty(msgStr));
                }

                if (this.DocumentationKhk.IsValid)
                {
                    this.DocumentationKhk.IsValid = (_ParentControl.SignatureDate != null && string.IsNullOrEmpty(signatureMsgStr));
                }

                if (this.DocumentationKhk.IsValid)
                {
                    this.DocumentationKhk.IsValid = genderIsValid;
                }

                if (this.DocumentationKhk.IsValid)
                {
                    this.DocumentationKhk.IsValid = string.IsNullOrEmpty(assuranceMsgStr);
                }

                if (this.DocumentationKhk.IsValid)
                {
                    this.DocumentationKhk.Status = DmpDocumentStatus.OK;
                }
                else
                {
                    this.DocumentationKhk.Status = DmpDocumentStatus.Incorrect;
                }
            }

            #endregion KHK

            #region Osteoporose

            if (this.DocumentationOsteoporose != null)
            {
                if (this.DocumentationOsteoporose.IsValid)
                {
                    this.DocumentationOsteoporose.IsValid = (_ParentControl.CreationDate != null && string.IsNullOrEmpty(msgStr));
                }

                if (this.DocumentationOsteoporose.IsValid)
                {
                    this.DocumentationOsteoporose.IsValid = (_ParentControl.SignatureDate != null && string.IsNullOrEmpty(signatureMsgStr));
                }

                if (this.DocumentationOsteoporose.IsValid)
                {
                    this.DocumentationOsteoporose.IsValid = genderIsValid;
                }

                if (this.DocumentationOsteoporose.IsValid)
                {
                    this.DocumentationOsteoporose.IsValid = string.IsNullOrEmpty(assuranceMsgStr);
                }

                if (this.DocumentationOsteoporose.IsValid)
                {
                    
                    this.DocumentationOsteoporose.Status = DmpDocumentStatus.OK;
                }
                else
                {
                    this.DocumentationOsteoporose.Status = DmpDocumentStatus.Incorrect;
                }
            }

            #endregion Osteoporose

            #region Asthma

            if (this.DocumentationAsthma != null)
            {
                if (this.DocumentationAsthma.IsValid)
                {
                    this.DocumentationAsthma.IsValid = (_ParentControl.CreationDate != null && string.IsNullOrEmpty(msgStr));
                }

                if (this.DocumentationAsthma.IsValid)
                {
                    this.DocumentationAsthma.IsValid = (_ParentControl.SignatureDate != null && string.Empty.Equals(signatureMsgStr));
                }

                if (this.DocumentationAsthma.IsValid)
                {
                    this.DocumentationAsthma.IsValid = genderIsValid;
                }

                if (this.DocumentationAsthma.IsValid)
                {
                    this.DocumentationAsthma.IsValid = (assuranceMsgStr == string.Empty);
                }

                if (this.DocumentationAsthma.IsValid)
                {
                    this.DocumentationAsthma.Status = DmpDocumentStatus.OK;
                }
                else
                {
                    this.DocumentationAsthma.Status = DmpDocumentStatus.Incorrect;
                }
            }

            #endregion Asthma

            #region Copd

            if (this.DocumentationCopd != null)
            {
                if (this.DocumentationCopd.IsValid)
                {
                    this.DocumentationCopd.IsValid = (_ParentControl.CreationDate != null && string.IsNullOrEmpty(msgStr));
                }

                if (this.DocumentationCopd.IsValid)
                {
                    this.DocumentationCopd.IsValid = (_ParentControl.SignatureDate != null && string.Empty.Equals(signatureMsgStr));
                }

                if (this.DocumentationCopd.IsValid)
                {
                    this.DocumentationCopd.IsValid = genderIsValid;
                }

                if (this.DocumentationCopd.IsValid)
                {
                    this.DocumentationCopd.IsValid = assuranceMsgStr == string.Empty;
                }

                if (this.DocumentationCopd.IsValid)
                {
                    this.DocumentationCopd.Status = DmpDocumentStatus.OK;
                }
                else
                {
                    this.DocumentationCopd.Status = DmpDocumentStatus.Incorrect;
                }
            }

            #endregion Copd

            #region Brutkrebs

            if (this.DocumentationBrk != null)
            {
                if (this.DocumentationBrk.IsValid)
                {
                    this.DocumentationBrk.IsValid = (_ParentControl.CreationDate != null && string.IsNullOrEmpty(msgStr));
                }

                if (this.DocumentationBrk.IsValid)
                {
                    this.DocumentationBrk.IsValid = (_ParentControl.SignatureDate != null && string.Empty.Equals(signatureMsgStr));
                }

                if (this.DocumentationBrk.IsValid)
                {
                    this.DocumentationBrk.IsValid = genderIsValid;
                }

                if (this.DocumentationBrk.IsValid)
                {
                    this.DocumentationBrk.IsValid = assuranceMsgStr == string.Empty;
                }

                if (this.DocumentationBrk.IsValid)
                {
                    this.DocumentationBrk.Status = DmpDocumentStatus.OK;
                }
                else
                {
                    this.DocumentationBrk.Status = DmpDocumentStatus.Incorrect;
                }
            }

            #endregion Brutkrebs

            #region HKS D

            if (this.DocumentationHksD != null)
            {
                if (this.DocumentationHksD.IsValid)
                {
                    this.DocumentationHksD.IsValid = (_ParentControl.CreationDate != null && string.IsNullOrEmpty(msgStr));
                }

                if (this.DocumentationHksD.IsValid)
                {
                    this.DocumentationHksD.IsValid = (_ParentControl.SignatureDate != null && string.Empty.Equals(signatureMsgStr));
                }

                if (this.DocumentationHksD.IsValid)
                {
                    this.DocumentationHksD.IsValid = genderIsValid;
                }

                if (this.DocumentationHksD.IsValid)
                {
                    this.DocumentationHksD.IsValid = assuranceMsgStr == string.Empty;
                }

                if (this.DocumentationHksD.IsValid)
                {
                    this.DocumentationHksD.Status = DmpDocumentStatus.OK;
                }
                else
                {
                    this.DocumentationHksD.Status = DmpDocumentStatus.Incorrect;
                }
            }

            #endregion HKS D

            #region HKS ND

            if (this.DocumentationHksND != null)
            {
                if (this.DocumentationHksND.IsValid)
                {
                    this.DocumentationHksND.IsValid = (_ParentControl.CreationDate != null && string.IsNullOrEmpty(msgStr));
                }

                if (this.DocumentationHksND.IsValid)
                {
                    this.DocumentationHksND.IsValid = (_ParentControl.SignatureDate != null && string.Empty.Equals(signatureMsgStr));
                }

                if (this.DocumentationHksND.IsValid)
                {
                    this.DocumentationHksND.IsValid = genderIsValid;
                }

                if (this.DocumentationHksND.IsValid)
                {
                    this.DocumentationHksND.IsValid = assuranceMsgStr == string.Empty;
                }

                if (this.DocumentationHksND.IsValid)
                {
                    this.DocumentationHksND.Status = DmpDocumentStatus.OK;
                }
                else
                {
                    this.DocumentationHksND.Status = DmpDocumentStatus.Incorrect;
                }
            }

            #endregion HKS ND

            // Status changes are pushed to the view before the error panel is shown or hidden.
            _ParentControl.RefreshStatusInfo();

            // The error panel is linked to the validation tool only when errors exist.
            if (_ParentControl.GuiValidationTool.ValidationErrorOccured)
            {
                _ParentControl.HeaderControl.ErrorPanel.Visible = true;
                _ParentControl.GuiValidationTool.PnlError = _ParentControl.HeaderControl.ErrorPanel;
                _ParentControl.GuiValidationTool.ShowLinkedErrors();
            }
            else
            {
                _ParentControl.HeaderControl.ErrorPanel.Visible = false;
            }

            // This one signature message is also shown as a warning dialog in addition to the
            // field mark.
            if (SR.ValMsg_SignatureDateBeforeJuly2008.Equals(signatureMsgStr))
            {
                MessageDialog.Show(_ParentControl, signatureMsgStr, SR.MessageCaption_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Returns false only when the Schein dialog was needed and CreateNewSchein gave back no
        /// Schein. The check is made against the current date, and the active sub-view serves as
        /// owner for dialogs.
        /// </summary>
        internal bool AssureCurrentScheinExists()
        {
            //Verify Schein; Check Schein-Quarter
            Patient patient = this._PrService.CurrentPatient;
            SubView activeView = AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView;
            // Null when the current patient has no current Schein; CheckShowScheinDialog then
            // falls back to the service-wide current Schein.
            Schein schein = this._ScheinMgmtService.CurrentScheinByPatientID[patient.PatientID];

            //Show Schein-Dialog if no Schein for Patient exists, current-schein is from wrong quarter, Patient wants create Kostenerstattungsschein, ...
            if (this.CheckShowScheinDialog(ref schein, DateTime.Now, activeView))
            {
                schein = this.CreateNewSchein(patient, activeView);
                if (null == schein)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Check if the Schein-Dialog shall be shown; For checking the prior Schein should be given through parameter <paramref name="schein"/>. If no Schein is given current-Schein will be used...
        /// </summary>
        /// <param name="schein">Prior Schein; replaced by the current Schein if null</param>
        /// <param name="date">The date to check</param>
        /// <param name="owner">The owner to be used for displaying dialogs</param>
        /// <returns>True if the Schein-Dialog shall be shown</returns>
        private bool CheckShowScheinDialog(ref Schein schein, DateTime date, IWin32Window owner)
        {
            //If no Schein was given, use current Schein...
            if (null == schein)
            {
                if (null == this._ScheinMgmtService.CurrentSchein)
                {
                    // No Schein for the patient and no current Schein at all means the dialog is
                    // needed.
                    return true;
                }
                // The ref parameter hands the fallback Schein back to the caller.
                schein = this._ScheinMgmtService.CurrentSchein;
            }

            //The checked date (see parameter date) is not in the quarter of the Schein
            if (schein.FK4101 != this._ScheinMgmtService.GetQuarter(date))
            {
                // Outside the Schein's quarter the dialog is only considered when the date lies in
                // the current quarter, and then only if the patient has no non-accounted Schein
                // there; a date in any other quarter never shows it.
                if (this._ScheinMgmtService.GetQuarter(date) == this._ScheinMgmtService.GetCurrentQuarter())
                {
                    //Current Quarter: Check if there is a Non-Accounted Schein for given Quarter. If this is the case, return false, to prevent showing the Schein-Dialog...
                    if (0 < this._ScheinMgmtService.GetNonAccountedScheineForQuarter(schein.PatientId, date, owner).Count)
                    {
                        // Any non-accounted Schein in the quarter is enough to skip the dialog.
                        return false;
                    }

                    return true;
                }

                return false;
            }

            //Check the treatment period of referrals and outpatient treatments
            DateTime? periodFrom = null;
            DateTime? periodUntil = null;
            // Only referrals and outpatient treatments carry a treatment period; for other Schein
            // types both bounds stay null and dateInPeriod is true.
            if (schein is Ueberweisung)
            {
                Ueberweisung ueberweisung = (Ueberweisung)schein;
                periodFrom = ueberweisung.FK4125Von;
                periodUntil = ueberweisung.FK4125Bis;
            }
            else if (schein is AmbulanteBehandlung)
            {
                AmbulanteBehandlung ambulanteBehandlung = (AmbulanteBehandlung)schein;
                periodFrom = ambulanteBehandlung.FK4125Von;
                periodUntil = ambulanteBehandlung.FK4125Bis;
            }

            // Only date parts are compared, and a missing bound is open. Example: a period from
            // the 10th to the 20th and a date on the 21st give dateInPeriod false.
            bool dateInPeriod = !((periodFrom.HasValue && date.Date < periodFrom.Value.Date) ||
                                  (periodUntil.HasValue && date.Date > periodUntil.Value.Date));

            // The validity range of the Schein is only enforced when the date lies in the current
            // quarter.
            bool dateOutOfValidity = this._ScheinMgmtService.GetQuarter(date) == this._ScheinMgmtService.GetCurrentQuarter() &&
                                     (schein.ValidFrom.Date > date.Date || schein.ValidUntil.Date < date.Date);

            if (dateOutOfValidity || !dateInPeriod)
            {
                //Show the Schein-Dialog only if there is no other Non-Accounted Schein for the quarter
                List<Schein> otherScheine = this._ScheinMgmtService.GetNonAccountedScheineForQuarter(schein.PatientId, date, owner);
                long scheinId = schein.ScheinId;
                // The Schein under test is removed so it does not count as an alternative; any
                // other non-accounted Schein suppresses the dialog.
                otherScheine.RemoveAll(delegate(Schein item) { return item.ScheinId == scheinId; });

                return otherScheine.Count == 0;
            }

            return false;
        }

        /// <summary>
        /// Creates a new Schein
        /// </summary>
        /// <param name="patient">The Patient</param>
        /// <param name="owner">The Owner to be used for displaying Error-Boxes...</param>
        /// <returns>The Schein or null, if the user cancelled...</returns>
        private Schein CreateNewSchein(Patient patient, IWin32Window owner)
        {
            // If the service returns a prior Schein it is used directly. Otherwise the creation
            // dialog runs and null is returned whatever that dialog did, which
            // AssureCurrentScheinExists reports as false.
            IScheinManagementService service = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IScheinManagementService>();

            // determine kostenerstattungsvariable, but discard result
            Boolean isKostenerstattung;
            Schein prior = service.CheckAccountedDmpKostenerstattung(patient, owner, out isKostenerstattung);
            if (prior != null)
            {
                return prior;
            }

            service.HandleScheinCreation(patient, owner);
            return null;
        }

        protected override void InitCommands()
        {
            // Adds no commands of its own.
            base.InitCommands();
        }

        /// <summary>
        /// Adds the view under the fixed key "DmpDocumentationViewDocument" with the DMP caption
        /// and activates it by documentationView.Key. DocumentKey is not assigned on this path.
        /// </summary>
        protected override void InitSubViews(IChildWindow childWindow)
        {
            base.InitSubViews(childWindow);

            DmpDocumentationView documentationView = new DmpDocumentationView(this);
            childWindow.AddSubView(
                "DmpDocumentationViewDocument",
                documentationView,
                SR.DmpDocumentationView_Caption);

            childWindow.ActivateSubView(documentationView.Key);

            // Controls are initialized after the view is added and activated.
            documentationView.InitializeControls(IsHKS);
        }

        private void _DocumentationDiabetes_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // When KHK is null there is nothing to mirror and the handler only sets _HasChanges.
            if (_DocumentationKhk != null)
            {
                // A first KHK documentation is not synchronized from diabetes.
                if (_DocumentationKhk.IsFirstDocumentation != null && _DocumentationKhk.IsFirstDocumentation.Value == true)
                {
                    return;
                }

                switch (e.PropertyName)
                {
                    case "DiabeticTraining":

                        // The inequality test keeps the KHK handler, which mirrors back, from
                        // assigning again and looping between the two objects.
                        if (this._DocumentationKhk.DiabeticTraining != this._DocumentationDiabetes.DiabeticTraining)
                        {
                            this._DocumentationKhk.DiabeticTraining = this._DocumentationDiabetes.DiabeticTraining;
                        }

                        break;
                    case "HypertensionTraining":

                        if (this._DocumentationKhk.HypertensionTraining != this._DocumentationDiabetes.HypertensionTraining)
                        {
                            this._DocumentationKhk.HypertensionTraining = this._DocumentationDiabetes.HypertensionTraining;
                        }

                        break;
                }
            }

            // Any diabetes change that reaches this point marks the document for saving.
            _HasChanges = true;
        }

        /// <summary>
        /// Mirror image of the diabetes handler: training answers flow from KHK to diabetes unless
        /// diabetes is a first documentation.
        /// </summary>
        private void _DocumentationKhk_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (_DocumentationDiabetes != null)
            {
                if (_DocumentationDiabetes.IsFirstDocumentation != null && _DocumentationDiabetes.IsFirstDocumentation.Value == true)
                {
                    return;
                }

                switch (e.PropertyName)
                {
                    case "DiabeticTraining":

                        if (this._DocumentationDiabetes.DiabeticTraining != this._DocumentationKhk.DiabeticTraining)
                        {
                            this._DocumentationDiabetes.DiabeticTraining = this._DocumentationKhk.DiabeticTraining;
                        }

                        break;
                    case "HypertensionTraining":

                        if (this._DocumentationDiabetes.HypertensionTraining != this._DocumentationKhk.HypertensionTraining)
                        {
                            this._DocumentationDiabetes.HypertensionTraining = this._DocumentationKhk.HypertensionTraining;
                        }

                        break;
                }
            }

            _HasChanges = true;
        }

        /// <summary>
        /// The other indications have nothing to mirror and only mark the document changed.
        /// </summary>
        private void _DocumentationOsteoporose_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            _HasChanges = true;
        }

        private void _DocumentationAsthma_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            _HasChanges = true;
        }
        private void _DocumentationCopd_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            _HasChanges = true;
        }
        private void _DocumentationBrk_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            _HasChanges = true;
        }
        private void _DocumentationHksD_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            _HasChanges = true;
        }
        private void _DocumentationHksND_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            _HasChanges = true;
        }

        /// <summary>
        /// Builds a new general-data object from the shared one so SaveDocumentation can change
        /// secondary disorder flags per indication without touching what the tabs show.
        /// OfferOfInformation and SecondaryDisorders are rebuilt as new objects; only the members
        /// listed here are carried over.
        /// </summary>
        private DmpDocumentationGeneral CloneCommonData()
        {
            DmpDocumentationGeneral clone = new DmpDocumentationGeneral();

            clone.BloodPressureDiastolic = this._DocumentationGeneral.BloodPressureDiastolic;
            clone.BloodPressureSystolic = this._DocumentationGeneral.BloodPressureSystolic;
            clone.BodyHeight = this._DocumentationGeneral.BodyHeight;
            clone.DocumentationInterval = this._DocumentationGeneral.DocumentationInterval;
            clone.IsSmoker = this._DocumentationGeneral.IsSmoker;

            DmpModuleParticipation moduleParticipation = new DmpModuleParticipation();

            // writing value for documentations before schein period 2/2018
            if (DmpUtilities.IsPreQ22018(ParentControl.SignatureDatePicker.Value != null
                ? ParentControl.SignatureDatePicker.DateTime
                : DateTime.Today))
            {
                // Before the IsPreQ22018 cut-off only ChronicHeartFailure is carried into a new
                // module participation object.
                moduleParticipation.ChronicHeartFailure = this._DocumentationGeneral.ModuleParticipation.ChronicHeartFailure;
                clone.ModuleParticipation = moduleParticipation;
            }
            else
            {
                // if new participation module, so the hole node will set to null
                moduleParticipation.ChronicHeartFailure = null;
                clone.ModuleParticipation = null;
            }

            // NextDocumentationPlanned is carried only while DmpUtilities.IsPreQ32015() holds;
            // otherwise the clone keeps the value a new object starts with.
            if (DmpUtilities.IsPreQ32015())
            {
                clone.NextDocumentationPlanned = this._DocumentationGeneral.NextDocumentationPlanned;
            }
            
            DmpOfferOfInformation offInfo = new DmpOfferOfInformation();
            offInfo.NonSmoking = this._DocumentationGeneral.OfferOfInformation.NonSmoking;
            offInfo.NutritionalAdvice = this._DocumentationGeneral.OfferOfInformation.NutritionalAdvice;
            offInfo.Workout = this._DocumentationGeneral.OfferOfInformation.Workout;
            clone.OfferOfInformation = offInfo;

            DmpSecondaryDisorders secondaryDisorders = new DmpSecondaryDisorders();
            secondaryDisorders.ArterialHypertension = this._DocumentationGeneral.SecondaryDisorders.ArterialHypertension;
            secondaryDisorders.AsthmaBronchiale = this._DocumentationGeneral.SecondaryDisorders.AsthmaBronchiale;
            secondaryDisorders.Avk = this._DocumentationGeneral.SecondaryDisorders.Avk;
            secondaryDisorders.ChronCardiacInsufficiency = this._DocumentationGeneral.SecondaryDisorders.ChronCardiacInsufficiency;
            secondaryDisorders.Copd = this._DocumentationGeneral.SecondaryDisorders.Copd;
            secondaryDisorders.DiabetesMellitus = this._DocumentationGeneral.SecondaryDisorders.DiabetesMellitus;
            secondaryDisorders.Khk = this._DocumentationGeneral.SecondaryDisorders.Khk;
            secondaryDisorders.LipometabolicDisorder = this._DocumentationGeneral.SecondaryDisorders.LipometabolicDisorder;
            secondaryDisorders.NotSpecified = this._DocumentationGeneral.SecondaryDisorders.NotSpecified;
            secondaryDisorders.Stroke = this._DocumentationGeneral.SecondaryDisorders.Stroke;
            clone.SecondaryDisorders = secondaryDisorders;

            clone.SerumCreatinineMg = this._DocumentationGeneral.SerumCreatinineMg;
            clone.SerumCreatinineMol = this._DocumentationGeneral.SerumCreatinineMol;
            clone.SerumCreatinineNotSpecified = this._DocumentationGeneral.SerumCreatinineNotSpecified;
            clone.Weight = this._DocumentationGeneral.Weight;

            return clone;
        }

        /// <summary>
        /// Seeds a new indication object from the patient's exported documentations. It finds the
        /// latest documentation of the same type and the latest of any type by SignatureDate, lets
        /// the service fill the blank object from both, asks which groups to copy and applies them,
        /// then maps general values through MapGeneralData. Returns the passed object; with no
        /// exported documentations, or none of this type, nothing changes.
        /// </summary>
        private DmpDocumentation FillDmpWithOldValues(DmpDocumentation dmpDocumentation, Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.AdministrativeData.PreliminaryData preliminaryData, int followUpDocumentationCount, List<DmpKbvIdentifier> selectedIdentifiers)
        {
            // Read through the property so the list is loaded before the loop below iterates the
            // field.
            if (this.ExportedDmpDocumentations.Count > 0)
            {
                DmpDocumentation lastMatchedDocumentation = null;
                // Starts from default(DateTime), the earliest possible value, so any exported
                // documentation beats it; SignatureDate must be set on each of them because .Value
                // is read.
                DateTime lastMatchedDocumentationDate = new DateTime();

                DmpDocumentation lastDocumentation = null;
                DateTime lastDocumentationDate = new DateTime();

                DialogResult result = DialogResult.None;

                DmpDocumentation tempDocumentation = null;

                DmpCopyOldValuesConfirmationDialog copyDialog = null;
                foreach (DmpDocumentation currentDmpDocumentation in this._ExportedDmpDocumentations)
                {

                    /*
                     * Process only DMP documentations of the current DMP type
                     */
                    if (currentDmpDocumentation.GetType() == dmpDocumentation.GetType())
                    {
                        // A later signature date wins; on equal dates the first one seen is kept.
                        if (currentDmpDocumentation.SignatureDate.Value > lastMatchedDocumentationDate)
                        {
                            lastMatchedDocumentationDate = currentDmpDocumentation.SignatureDate.Value;
                            lastMatchedDocumentation = currentDmpDocumentation;
                        }
                    }

                    /*
                     * Process all DMP documentations last documentation date
                     */
                    if (currentDmpDocumentation.SignatureDate.Value > lastDocumentationDate)
                    {
                        // Tracks the latest documentation of any type, which the service uses
                        // alongside the latest matching one.
                        lastDocumentationDate = currentDmpDocumentation.SignatureDate.Value;
                        lastDocumentation = currentDmpDocumentation;
                    }
                }

                /*
                 * Try to restore medication values from documentation
                 */
                if (dmpDocumentation is DmpDocumentationDiabetes)
                {
                    // The service fills blankDocumentation from the latest documentation overall
                    // and the latest diabetes one; the ref parameter lets it hand back a different
                    // instance, which then serves as the copy source.
                    if (lastMatchedDocumentation != null)
                    {

                        DmpDocumentationDiabetes blankDocumentation = dmpDocumentation as DmpDocumentationDiabetes;
                        this._DmpService.FillDmpDocumentationDiabetesWithOldValues(
                            lastDocumentation as DmpDocumentationDiabetes,
                            lastMatchedDocumentation as DmpDocumentationDiabetes,
                            ref blankDocumentation);




                        tempDocumentation = blankDocumentation;


                        /*
                         * Get the user's answer about the values he wants to keep & restore
                         */
                        bool dmPdocumentationIsType1 = ((DmpDocumentationDiabetes)tempDocumentation).DiabetesType == DmpDiabetesType.Type1;

                        // With preliminaryData the dialog names only this diabetes type and shows
                        // the extra diabetes options, while the overall values come from
                        // preliminaryData.
                        if (preliminaryData != null)
                        {
                            copyDialog = new DmpCopyOldValuesConfirmationDialog(dmPdocumentationIsType1 ? SR.DmpDocumentationTypeDm1 : SR.DmpDocumentationTypeDm2);
                            copyDialog.ShowOverallIndicationParameters(false);
                            copyDialog.ShowAdditionalDiabetesParameters(true);
                        }
                        else if (selectedIdentifiers != null && selectedIdentifiers.Count > 0)
                        {
                            copyDialog = new DmpCopyOldValuesConfirmationDialog(selectedIdentifiers);
                        }

                        result = copyDialog.ShowDialog();

                        if (result == DialogResult.Yes)
                        {
                            /*
                             * Set the medication values
                             */
                            if (copyDialog.LongtermConsequences.HasValue)
                            {
                                // Long-term consequences are copied only when the dialog answer
                                // for that group is explicitly true.
                                if (copyDialog.LongtermConsequences.Value)
                                {
                                    ((DmpDocumentationDiabetes)dmpDocumentation).LongTermConsequences = ((DmpDocumentationDiabetes)tempDocumentation).LongTermConsequences;
                                }
                            }

                            // Copied medication replaces both the diabetes object's entries and
                            // the shared fields, so CreateDocumentations attaches the copied
                            // instances afterwards; an existing KHK object is pointed at the same
                            // four shared objects.
                            if (copyDialog.Medication.HasValue)
                            {
                                if (copyDialog.Medication.Value)
                                {
                                    this._DocumentationDiabetes.AceInhibitor = ((DmpDocumentationDiabetes)tempDocumentation).AceInhibitor;
                                    this._AceInhibitor = this._DocumentationDiabetes.AceInhibitor;
                                    this._DocumentationDiabetes.BetaBlocker = ((DmpDocumentationDiabetes)tempDocumentation).BetaBlocker;
                                    this._BetaBlocker = this._DocumentationDiabetes.BetaBlocker;
                                    this._DocumentationDiabetes.HmgCoaReductaseInhibitor = ((DmpDocumentationDiabetes)tempDocumentation).HmgCoaReductaseInhibitor;
                                    this._HmgCoaReductaseInhibitor = this._DocumentationDiabetes.HmgCoaReductaseInhibitor;
                                    this._DocumentationDiabetes.PlateletAggregationInhibitor = ((DmpDocumentationDiabetes)tempDocumentation).PlateletAggregationInhibitor;
                                    this._PlateletAggregationInhibitor = this._DocumentationDiabetes.PlateletAggregationInhibitor;
                                    this._Glibenclamid = ((DmpDocumentationDiabetes)tempDocumentation).Glibenclamid;
                                    this._Metformin = ((DmpDocumentationDiabetes)tempDocumentation).Metformin;
                                    this._Thiazid = ((DmpDocumentationDiabetes)tempDocumentation).Thiaziddiuretika;
                                    this._SGLT2_Inhibitor = ((DmpDocumentationDiabetes)tempDocumentation).SGLT2_Inhibitor;
                                    this._GLP_1_RezeptorAgonist = ((DmpDocumentationDiabetes)tempDocumentation).GLP_1_Rezeptoragonist;
                                    ((DmpDocumentationDiabetes)dmpDocumentation).OtherAntihypertensiveMedication = ((DmpDocumentationDiabetes)tempDocumentation).OtherAntihypertensiveMedication;
                                    ((DmpDocumentationDiabetes)dmpDocumentation).OtherOralAntiDiabeticMedication = ((DmpDocumentationDiabetes)tempDocumentation).OtherOralAntiDiabeticMedication;
                                    ((DmpDocumentationDiabetes)dmpDocumentation).InsulinTreatment = ((DmpDocumentationDiabetes)tempDocumentation).InsulinTreatment;

                                    /*
                                     * Switch medication listing if necessary
                                     */
                                    if (_DocumentationKhk != null)
                                    {
                                        _DocumentationKhk.AceInhibitor = _DocumentationDiabetes.AceInhibitor;
                                        _DocumentationKhk.BetaBlocker = _DocumentationDiabetes.BetaBlocker;
                                        _DocumentationKhk.HmgCoaReductaseInhibitor = _DocumentationDiabetes.HmgCoaReductaseInhibitor;
                                        _DocumentationKhk.PlateletAggregationInhibitor = _DocumentationDiabetes.PlateletAggregationInhibitor;

                                    }
                                }
                            }

                            if (copyDialog.FootStatus.HasValue)
                            {
                                // Esthesiometry and PulseStatus are copied whenever the foot
                                // option is chosen; the four foot status values only when the
                                // source was signed before the IsPreQ32017 cut-off.
                                if (copyDialog.FootStatus.Value)
                                {

                                    /*
                                    * From Q322017 on these indexes are no longer filled
                                    */
                                    if (DmpUtilities.IsPreQ32017(lastMatchedDocumentationDate))
                                    {
                                        ((DmpDocumentationDiabetes)dmpDocumentation).FootStatus = ((DmpDocumentationDiabetes)tempDocumentation).FootStatus;
                                        ((DmpDocumentationDiabetes)dmpDocumentation).AffectedFoot = ((DmpDocumentationDiabetes)tempDocumentation).AffectedFoot;
                                        ((DmpDocumentationDiabetes)dmpDocumentation).WagnerStage = ((DmpDocumentationDiabetes)tempDocumentation).WagnerStage;
                                        ((DmpDocumentationDiabetes)dmpDocumentation).ArmstrongClassification = ((DmpDocumentationDiabetes)tempDocumentation).ArmstrongClassification;

                                    }
                                    ((DmpDocumentationDiabetes)dmpDocumentation).Esthesiometry = ((DmpDocumentationDiabetes)tempDocumentation).Esthesiometry;
                                    ((DmpDocumentationDiabetes)dmpDocumentation).PulseStatus = ((DmpDocumentationDiabetes)tempDocumentation).PulseStatus;

                                }
                            }
                        }
                    }
                }
                else if (dmpDocumentation is DmpDocumentationKhk)
                {
                    if (lastMatchedDocumentation != null)
                    {
                        DmpDocumentationKhk blankDocumentation = dmpDocumentation as DmpDocumentationKhk;
                        this._DmpService.FillDmpDocumentationKhkWithOldValues(
                            lastDocumentation as DmpDocumentationKhk,
                            lastMatchedDocumentation as DmpDocumentationKhk,
                            ref blankDocumentation);

                        // KHK copies only its medication group and OtherMedication, and points an
                        // existing diabetes object at the four shared medication objects.
                        tempDocumentation = blankDocumentation;
                        if (preliminaryData != null)
                        {
                            copyDialog = new DmpCopyOldValuesConfirmationDialog(SR.DmpDocumentationTypeKhk);
                            copyDialog.ShowOverallIndicationParameters(false);
                            copyDialog.ShowAdditionalDiabetesParameters(false);
                        }
                        else if (selectedIdentifiers != null && selectedIdentifiers.Count > 0)
                        {
                            copyDialog = new DmpCopyOldValuesConfirmationDialog(selectedIdentifiers);
                        }

                        result = copyDialog.ShowDialog();

                        if (result == DialogResult.Yes)
                        {
                            if (copyDialog.Medication.HasValue)
                            {
                                if (copyDialog.Medication.Value)
                                {
                                    this._DocumentationKhk.AceInhibitor = ((DmpDocumentationKhk)tempDocumentation).AceInhibitor;
                                    this._AceInhibitor = this._DocumentationKhk.AceInhibitor;
                                    this._DocumentationKhk.BetaBlocker = ((DmpDocumentationKhk)tempDocumentation).BetaBlocker;
                                    this._BetaBlocker = this._DocumentationKhk.BetaBlocker;
                                    this._DocumentationKhk.HmgCoaReductaseInhibitor = ((DmpDocumentationKhk)tempDocumentation).HmgCoaReductaseInhibitor;
                                    this._HmgCoaReductaseInhibitor = this._DocumentationKhk.HmgCoaReductaseInhibitor;
                                    this._DocumentationKhk.PlateletAggregationInhibitor = ((DmpDocumentationKhk)tempDocumentation).PlateletAggregationInhibitor;
                                    this._PlateletAggregationInhibitor = this._DocumentationKhk.PlateletAggregationInhibitor;


                                    ((DmpDocumentationKhk)dmpDocumentation).OtherMedication = ((DmpDocumentationKhk)tempDocumentation).OtherMedication;


                                    /*
                                     * Switch medication listing if necessary
                                     */
                                    if (_DocumentationDiabetes != null)
                                    {
                                        _DocumentationDiabetes.AceInhibitor = _DocumentationKhk.AceInhibitor;
                                        _DocumentationDiabetes.BetaBlocker = _DocumentationKhk.BetaBlocker;
                                        _DocumentationDiabetes.HmgCoaReductaseInhibitor = _DocumentationKhk.HmgCoaReductaseInhibitor;
                                        _DocumentationDiabetes.PlateletAggregationInhibitor = _DocumentationKhk.PlateletAggregationInhibitor;

                                    }
                                }
                            }
                        }
                    }
                }
                else if (dmpDocumentation is DmpDocumentationOsteoporose)
                {
                    if (lastMatchedDocumentation != null)
                    {
                        DmpDocumentationOsteoporose blankDocumentation = dmpDocumentation as DmpDocumentationOsteoporose;
                        this._DmpService.FillDmpDocumentationOstWithOldValues(
                            lastDocumentation as DmpDocumentationOsteoporose,
                            lastMatchedDocumentation as DmpDocumentationOsteoporose,
                            ref blankDocumentation);

                        tempDocumentation = blankDocumentation;

                            // Osteoporose picks the dialog by preliminaryData alone and, on Yes,
                            // copies CurrentOstMedication and OstMedicationDuration with no
                            // per-group choice.
                            copyDialog = (preliminaryData != null) ? new DmpCopyOldValuesConfirmationDialog(SR.DmpDocumentationTypeOst) : new DmpCopyOldValuesConfirmationDialog(selectedIdentifiers);
                        if (preliminaryData != null) {
                            copyDialog.ShowOverallIndicationParameters(false);
                            copyDialog.ShowAdditionalDiabetesParameters(false);
                        }
                        
                        result = copyDialog.ShowDialog();

                        if (result == DialogResult.Yes)
                        {



                            this._DocumentationOsteoporose.CurrentOstMedication = ((DmpDocumentationOsteoporose)tempDocumentation).CurrentOstMedication;
                            this._DocumentationOsteoporose.OstMedicationDuration = ((DmpDocumentationOsteoporose)tempDocumentation).OstMedicationDuration;
                        }
                    }
                }
                else if (dmpDocumentation is DmpDocumentationAsthma)
                {
                    if (lastMatchedDocumentation != null)
                    {
                        DmpDocumentationAsthma blankDocumentation = dmpDocumentation as DmpDocumentationAsthma;
                        this._DmpService.FillDmpDocumentationAsthmaWithOldValues(
                            lastDocumentation as DmpDocumentationAsthma,
                            lastMatchedDocumentation as DmpDocumentationAsthma,
                            ref blankDocumentation);

                        tempDocumentation = blankDocumentation;

                        // Asthma copies only its medication group when Medication is chosen; COPD
                        // below works the same way.
                        if (preliminaryData != null)
                        {
                            copyDialog = new DmpCopyOldValuesConfirmationDialog(SR.DmpDocumentationTypeAsthma);
                            copyDialog.ShowOverallIndicationParameters(false);
                            copyDialog.ShowAdditionalDiabetesParameters(false);
                        }
                        else if (selectedIdentifiers != null && selectedIdentifiers.Count > 0)
                        {
                            copyDialog = new DmpCopyOldValuesConfirmationDialog(selectedIdentifiers);
                        }

                        result = copyDialog.ShowDialog();

                        if (result == DialogResult.Yes)
                        {
                            if (copyDialog.Medication.HasValue)
                            {
                                if (copyDialog.Medication.Value)
                                {
                                    (dmpDocumentation as DmpDocumentationAsthma).InhalativeGlucocorticoids = ((DmpDocumentationAsthma)tempDocumentation).InhalativeGlucocorticoids;
                                    (dmpDocumentation as DmpDocumentationAsthma).SystemicGlucocorticoids = ((DmpDocumentationAsthma)tempDocumentation).SystemicGlucocorticoids;
                                    (dmpDocumentation as DmpDocumentationAsthma).InhalativeSympathomimetics = ((DmpDocumentationAsthma)tempDocumentation).InhalativeSympathomimetics;
                                    (dmpDocumentation as DmpDocumentationAsthma).Sympathomimetics = ((DmpDocumentationAsthma)tempDocumentation).Sympathomimetics;
                                    (dmpDocumentation as DmpDocumentationAsthma).OtherMedicationsNone = ((DmpDocumentationAsthma)tempDocumentation).OtherMedicationsNone;
                                    (dmpDocumentation as DmpDocumentationAsthma).OtherMedicationsSystemicGlucocorticoids = ((DmpDocumentationAsthma)tempDocumentation).OtherMedicationsSystemicGlucocorticoids;
                                    (dmpDocumentation as DmpDocumentationAsthma).OtherMedicationsOther = ((DmpDocumentationAsthma)tempDocumentation).OtherMedicationsOther;
                                    (dmpDocumentation as DmpDocumentationAsthma).InhalationTechniqueReviewed = ((DmpDocumentationAsthma)tempDocumentation).InhalationTechniqueReviewed;
                                }
                            }
                        }
                    }
                }
                else if (dmpDocumentation is DmpDocumentationCopd)
                {
                    if (lastMatchedDocumentation != null)
                    {
                        DmpDocumentationCopd blankDocumentation = dmpDocumentation as DmpDocumentationCopd;
                        this._DmpService.FillDmpDocumentationCopdWithOldValues(
                            lastDocumentation as DmpDocumentationCopd,
                            lastMatchedDocumentation as DmpDocumentationCopd,
                            ref blankDocumentation);

                        tempDocumentation = blankDocumentation;

                        if (preliminaryData != null)
                        {
                            copyDialog = new DmpCopyOldValuesConfirmationDialog(SR.DmpDocumentationTypeCopd);
                            copyDialog.ShowOverallIndicationParameters(false);
                            copyDialog.ShowAdditionalDiabetesParameters(false);
                        }
                        else if (selectedIdentifiers != null && selectedIdentifiers.Count > 0)
                        {
                            copyDialog = new DmpCopyOldValuesConfirmationDialog(selectedIdentifiers);
                        }

                        result = copyDialog.ShowDialog();

                        if (result == DialogResult.Yes)
                        {
                            if (copyDialog.Medication.HasValue)
                            {
                                if (copyDialog.Medication.Value)
                                {
                                    (dmpDocumentation as DmpDocumentationCopd).ShortTimeSympathomimetics = ((DmpDocumentationCopd)tempDocumentation).ShortTimeSympathomimetics;
                                    (dmpDocumentation as DmpDocumentationCopd).LongTimeSympathomimetics = ((DmpDocumentationCopd)tempDocumentation).LongTimeSympathomimetics;
                                    (dmpDocumentation as DmpDocumentationCopd).LongTimeAnticholinergics = ((DmpDocumentationCopd)tempDocumentation).LongTimeAnticholinergics;
                                    (dmpDocumentation as DmpDocumentationCopd).InhalationTechniqueReviewed = ((DmpDocumentationCopd)tempDocumentation).InhalationTechniqueReviewed;
                                    (dmpDocumentation as DmpDocumentationCopd).OtherMedicationsNone = ((DmpDocumentationCopd)tempDocumentation).OtherMedicationsNone;
                                    (dmpDocumentation as DmpDocumentationCopd).OtherMedicationsTheophylline = ((DmpDocumentationCopd)tempDocumentation).OtherMedicationsTheophylline;
                                    (dmpDocumentation as DmpDocumentationCopd).OtherMedicationsInhalativeGlucocorticoids = ((DmpDocumentationCopd)tempDocumentation).OtherMedicationsInhalativeGlucocorticoids;
                                    (dmpDocumentation as DmpDocumentationCopd).OtherMedicationsSystemicGlucocorticoids = ((DmpDocumentationCopd)tempDocumentation).OtherMedicationsSystemicGlucocorticoids;
                                    (dmpDocumentation as DmpDocumentationCopd).OtherMedicationsOther = ((DmpDocumentationCopd)tempDocumentation).OtherMedicationsOther;
                                }
                            }
                        }
                    }
                }


                // General values are mapped when a dialog was shown and the answer was Yes, or
                // whenever preliminaryData exists, because its answers came from the earlier
                // combined dialog.
                if (copyDialog != null && tempDocumentation != null && (result == DialogResult.Yes || preliminaryData != null))
                {
                    MapGeneralData(preliminaryData, copyDialog, tempDocumentation, followUpDocumentationCount);
                }
            }

            return dmpDocumentation;
        }

        /// <summary>
        /// Copies height, weight, smoking status and secondary disorders from the source into the
        /// shared general data when either the per-indication dialog or the earlier preliminary
        /// answers ask for them.
        /// </summary>
        private void MapGeneralData(Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.AdministrativeData.PreliminaryData preliminaryData, DmpCopyOldValuesConfirmationDialog copyDialog, DmpDocumentation tempDocumentation, int followUpDocumentationCount)
        {

            /*
            * Set body height
            */
            if ((copyDialog.BodyHeight.HasValue && copyDialog.BodyHeight.Value) || (preliminaryData != null && preliminaryData.BodyHeight))
            {
                this._DocumentationGeneral.BodyHeight = tempDocumentation.DocumentationGeneral.BodyHeight;
            }

            /*
             * Set body weight
             */
            if ((copyDialog.Weight.HasValue && copyDialog.Weight.Value) || (preliminaryData != null && preliminaryData.BodyWeight))
            {
                this._DocumentationGeneral.Weight = tempDocumentation.DocumentationGeneral.Weight;
            }

            /*
             * Set smoking statuts
             */
            if ((copyDialog.Smoker.HasValue && copyDialog.Smoker.Value) || (preliminaryData != null && preliminaryData.Smoker))
            {
                this._DocumentationGeneral.IsSmoker = tempDocumentation.DocumentationGeneral.IsSmoker;
            }

            /*
             * Set secondary disorders
             */
            if ((copyDialog.SecondaryDisorders.HasValue && copyDialog.SecondaryDisorders.Value) || (preliminaryData != null && preliminaryData.SecondaryDisorders))
            {
                // Secondary disorders are taken from a single qualifying follow-up, or with
                // several follow-ups only when the source has NotSpecified explicitly false.
                // Example: two follow-ups and a source with NotSpecified null keep the current
                // disorders.
                if (followUpDocumentationCount == 1 ||
                    (followUpDocumentationCount > 1 &&
                    (tempDocumentation.DocumentationGeneral.SecondaryDisorders.NotSpecified.HasValue &&
                     !tempDocumentation.DocumentationGeneral.SecondaryDisorders.NotSpecified.Value)))
                {

                    this._DocumentationGeneral.SecondaryDisorders = tempDocumentation.DocumentationGeneral.SecondaryDisorders;

                }

            }
        }

        /// <summary>
        /// Collects this patient's documentations with status OK that appear among the OK exports
        /// of the selected cost center, limited to DMP or HKS by IsHKS. The exports are searched
        /// first, then all documentations of the patient are loaded and filtered by the export ids.
        /// No exports means an empty list and no second call.
        /// </summary>
        private List<DmpDocumentation> GetExportedDmpDocumentations()
        {
            List<DmpDocumentation> docs = new List<DmpDocumentation>();

            if (this._Patient == null)
            {
                this._Patient = _PrService.CurrentPatient;
            }

            DmpExportSearchCriteria searchCriteria = new DmpExportSearchCriteria();


            searchCriteria.CostCenterId = _UmService.GetSelectedCostCenter().ID;



            searchCriteria.PatientId = _Patient.PatientID;
            searchCriteria.Status = DmpDocumentStatus.OK;
            // Non-HKS documents search DMP exports and HKS documents search HKS exports.
            if (!IsHKS)
            {
                searchCriteria.eMDExportType = eMDExportType.DMP;
            }
            else if (IsHKS)
            {
                searchCriteria.eMDExportType = eMDExportType.HKS;
            }
            else
            {
                searchCriteria.eMDExportType = eMDExportType.All;
            }

            List<DmpExportSearchResult> exports = new List<DmpExportSearchResult>(this._DmpService.SearchDocumentations(searchCriteria));

            if (0 < exports.Count)
            {
                // Sorts by ExportedDate, newest first; a pair with a missing date compares as
                // equal.
                exports.Sort(
               /* sort exports by exported date in descending order */
                    delegate(Dorrezo.Evlerio.Services.Dmp.Contract.DmpExportSearchResult dmpExport1, Dorrezo.Evlerio.Services.Dmp.Contract.DmpExportSearchResult dmpExport2)
                    {
                        if ((dmpExport1.ExportedDate == null) || (dmpExport2.ExportedDate == null))
                        {
                            return 0;
                        }
                        else
                        {
                            return dmpExport2.ExportedDate.Value.CompareTo(dmpExport1.ExportedDate.Value);
                        }
                    }
                );

                List<string> docsIdentifyingNames = new List<string>();
                List<long> docsIds = new List<long>();

                foreach (DmpExportSearchResult export in exports)
                {
                    if (!docsIdentifyingNames.Contains(export.IdentifyingName))
                    {
                        docsIdentifyingNames.Add(export.IdentifyingName);
                    }

                    docsIds.Add(export.DmpDocumentationId);
                }

                // Documentations with a null Status are left out as well as those not OK.
                foreach (DmpDocumentation doc in this._DmpService.GetDmpDocumentationsByPatientId(this._Patient.PatientID))
                {
                    if (doc.Status != null)
                    {
                        if (doc.Status.Value == DmpDocumentStatus.OK && docsIds.Contains(doc.DmpDocumentationId))
                        {
                            docs.Add(doc);
                        }
                    }
                }
            }

            return docs;
        }

        /// <summary>
        /// Loads the selections the service allows for this patient, care provider and cost center,
        /// names each by its type, and drops those the patient cannot take: asthma at age 0, COPD
        /// under 18, and Brustkrebs for any gender other than female.
        /// </summary>
        private void GetPossibleDocumentations()
        {
            if (this._DmpService == null)
            {
                return;
            }

            if (this._UmService == null)
            {
                return;
            }

            if (this._PrService == null)
            {
                return;
            }

            if (this._Patient == null)
            {
                this._Patient = this._PrService.CurrentPatient;
            }

            // The care provider is looked up once per document and reused by CreateDocumentations.
            if (this._CareProvider == null && this._Patient != null)
            {
                this._CareProvider = _UmService.GetCareProviderSelectionValue(this._Patient.PatientID);
            }

            // The service is asked with the first number of the care provider number pair.
            KeyValuePair<long, string[]> careproviderNumber = this._UmService.GetCareProviderNumberSelectionValue(this._Patient.PatientID);

            DmpDocumentationSelection[] possibleDocumentations =
                this._DmpService.GetPossibleDocumentations(
                    this._CareProvider.ID,
                    this._Patient.PatientID,
                    _UmService.GetSelectedCostCenter().ID,
                    careproviderNumber.Value[0]);

            // A new dictionary replaces any earlier one, so reloading discards previous ticks.
            _PossibleDocumentations = new Dictionary<string, DmpDocumentationSelection>();

            bool addToPossibleList = true;
            bool addedAsthma = false;
            bool addedCopd = false;


            // Age checks use a proxy patient built from a normalized birth date.
            Patient checkAgePatientProxy = this.GetPatientAgeProxy(this._Patient);

            foreach (DmpDocumentationSelection doc in possibleDocumentations)
            {
                /* 
                 * Due to inconsistency between some DMP export functions
                 * the document name as defined by the documentation type
                 * is set here additionally
                 */
                if (doc.DocumentationType == "DMP_ASTHMA")
                {
                    doc.DocumentationIndicationName = SR.Dmp_IndicationNameASTHMA;
                    int age = checkAgePatientProxy.GetAgeAtSpecificDate(DateTime.Today);
                    // An age of -1 passes both age filters. Example: age 0 drops asthma, age 17
                    // drops COPD, age 18 keeps both.
                    if (age > -1 && age < 1)
                    {
                        addToPossibleList = false;
                    }
                    else
                    {
                        addedAsthma = true;
                    }
                }
                if (doc.DocumentationType == "DMP_COPD")
                {
                    doc.DocumentationIndicationName = SR.Dmp_IndicationNameCOPD;
                    int age = checkAgePatientProxy.GetAgeAtSpecificDate(DateTime.Today);
                    if (age > -1 && age < 18)
                    {
                        addToPossibleList = false;
                    }
                    else
                    {
                        addedCopd = true;
                    }
                }
                if (doc.DocumentationType == "DMP_BRK")
                {
                    doc.DocumentationIndicationName = SR.Dmp_IndicationNameBRK;
                    // Brustkrebs is kept only for female patients.
                    if (this._Patient.Gender != GenderDef.Female)
                    {
                        addToPossibleList = false;
                    }
                }
                if (doc.DocumentationType == "DMP_DIA2")
                {
                    doc.DocumentationIndicationName = SR.Dmp_IndicationNameDM2;
                }
                if (doc.DocumentationType == "DMP_DIA1")
                {
                    doc.DocumentationIndicationName = SR.Dmp_IndicationNameDM1;
                }
                if (doc.DocumentationType == "DMP_KHK")
                {
                    doc.DocumentationIndicationName = SR.Dmp_IndicationNameKHK;
                }
                if (doc.DocumentationType == "DMP_OST")
                {
                    doc.DocumentationIndicationName = SR.Dmp_IndicationNameOST;
                }
                if (doc.DocumentationType == "HKSD")
                {
                    doc.DocumentationIndicationName = SR.Hks_IndicationNameDerma;
                }
                if (doc.DocumentationType == "HKSND")
                {
                    doc.DocumentationIndicationName = SR.Hks_IndicationNameNoDerma;
                }

                if (addToPossibleList)
                {
                    _PossibleDocumentations.Add(doc.DocumentationType, doc);
                }

                // Reset for the next selection, since the flag is only ever cleared inside the
                // type checks.
                addToPossibleList = true;
            }
        }

        /// <summary>
        /// Copies the birth date as is when BirthDayAsDateTime is set. Otherwise an eight-character
        /// day-month-year string gets a 00 day or month replaced with 01, for example 00001975
        /// becomes 01011975. Year 0000, non-digits or another length leave the proxy without a
        /// birth date.
        /// </summary>
        protected Patient GetPatientAgeProxy(Patient _Patient)
        {
            Patient patientProxy = new Patient();

            if (_Patient.BirthDayAsDateTime != null)
            {
                patientProxy.BirthDate = _Patient.BirthDate;
            }
            else
            {
                if (!string.IsNullOrEmpty(_Patient.BirthDate) && _Patient.BirthDate.Length == 8)
                {
                    // Takes advantage of the Named group in Regular expression
                    Match m = Regex.Match(_Patient.BirthDate, @"^((?<d>\d{2})(?<m>\d{2})(?<y>\d{4}))");
                    string year = m.Groups["y"].Value;
                    string month = m.Groups["m"].Value;
                    string day = m.Groups["d"].Value;

                    if ((!string.IsNullOrEmpty(day)) && day.Equals("00"))
                    {
                        day = "01";
                    }
                    if ((!string.IsNullOrEmpty(month)) && month.Equals("00"))
                    {
                        month = "01";
                    }
                    if ((!string.IsNullOrEmpty(year)) && !year.Equals("0000"))
                    {
                        patientProxy.BirthDate = string.Format("{0}{1}{2}", (!string.IsNullOrEmpty(day)) ? day : "01", (!string.IsNullOrEmpty(month)) ? month : "01", year);
                    }
                }
            }

            return patientProxy;
        }

        /// <summary>
        /// Builds the tab caption from the first present indication in the order diabetes, KHK,
        /// Osteoporose, asthma, COPD, HKSD, HKSND, then appends the first or follow-up suffix when
        /// IsFirstDocumentation is set. Brustkrebs-only and create documents yield an empty string.
        /// </summary>
        private static string GetSubViewCaption(DmpDocumentationDocument doc)
        {
            string caption = "";
            DmpDocumentation dmpDoc = null;

            if (doc.DocumentationDiabetes != null)
            {
                caption = "DMP ";
                caption += SR.DmpDiabetes;

                if (doc.DocumentationDiabetes.DiabetesType == DmpDiabetesType.Type1)
                {
                    caption += SR.DmpType1;
                }
                else if (doc.DocumentationDiabetes.DiabetesType == DmpDiabetesType.Type2)
                {
                    caption += SR.DmpType2;
                }
                dmpDoc = (DmpDocumentation)doc.DocumentationDiabetes;
            }
            else if (doc.DocumentationKhk != null)
            {
                caption = "DMP ";
                caption += SR.DmpKHK;
                dmpDoc = (DmpDocumentation)doc.DocumentationKhk;
            }
            else if (doc.DocumentationOsteoporose != null)
            {
                caption = "DMP " + SR.Dmp_IndicationNameOST;
                dmpDoc = (DmpDocumentation)doc.DocumentationOsteoporose;
            }
            else if (doc.DocumentationAsthma != null)
            {
                caption = "DMP ";
                caption += SR.DmpAsthma;
                dmpDoc = (DmpDocumentation)doc.DocumentationAsthma;
            }
            else if (doc.DocumentationCopd != null)
            {
                caption = "DMP ";
                caption += SR.DmpCopd;
                dmpDoc = (DmpDocumentation)doc.DocumentationCopd;
            }
            else if (doc.DocumentationHksD != null)
            {
                caption = "HKS ";
                caption += SR.HksDerma;
                dmpDoc = (DmpDocumentation)doc.DocumentationHksD;
            }
            else if (doc.DocumentationHksND != null)
            {
                caption = "HKS ";
                caption += SR.HksNoDerma;
                dmpDoc = (DmpDocumentation)doc.DocumentationHksND;
            }

            if (dmpDoc != null)
            {
                // A null IsFirstDocumentation adds no suffix.
                if (dmpDoc.IsFirstDocumentation != null)
                {
                    if (dmpDoc.IsFirstDocumentation.Value)
                    {
                        caption += SR.DmpFirst;
                    }
                    else
                    {
                        caption += SR.DmpFollowDoc;
                    }
                }
            }

            return caption;
        }

        /// <summary>
        /// Validates the insurance data (KVK) of the patient
        /// </summary>
        private string ValidateAssuranceData()
        {
            // Returns an empty string when the data passes or cannot be checked (no KVK or no IK),
            // otherwise the refund or missing-insurance message.
            string returnString = string.Empty;

            if (this._Patient == null)
            {
                this._Patient = _PrService.CurrentPatient;
            }

            // Dates and Schein id come from one indication: COPD, else KHK, Osteoporose, diabetes,
            // HKSD, HKSND. Asthma's values remain only when none of those exist, since the chain
            // after it overwrites them; the signature date is taken from CreatedDate.
            DateTime creationDate = DateTime.Now;
            DateTime signatureDate = DateTime.Now;
            long scheinId = 0;
            if (this._DocumentationAsthma != null)
            {
                creationDate = this._DocumentationAsthma.CreatedDate.Value;
                signatureDate = creationDate;
                if (this._DocumentationAsthma.ScheinId != null)
                {
                    scheinId = this._DocumentationAsthma.ScheinId.Value;
                }
            }
            

            if (this._DocumentationCopd != null)
            {
                 creationDate = this._DocumentationCopd.CreatedDate.Value;
                 signatureDate = creationDate;
                if (this._DocumentationCopd.ScheinId != null)
                {
                    scheinId = this._DocumentationCopd.ScheinId.Value;
                }
            }
            else if (this._DocumentationKhk != null)
            {
                creationDate = this._DocumentationKhk.CreatedDate.Value;
                signatureDate = creationDate;
                if (this._DocumentationKhk.ScheinId != null)
                {
                    scheinId = this._DocumentationKhk.ScheinId.Value;
                }
            }
            else if (this._DocumentationOsteoporose != null)
            {
                creationDate = this._DocumentationOsteoporose.CreatedDate.Value;
                signatureDate = creationDate;
                if (this._DocumentationOsteoporose.ScheinId != null)
                {
                    scheinId = this._DocumentationOsteoporose.ScheinId.Value;
                }
            }
            else if (this._DocumentationDiabetes != null)
            {
                creationDate = this._DocumentationDiabetes.CreatedDate.Value;
                signatureDate = creationDate;
                if (this._DocumentationDiabetes.ScheinId != null)
                {
                    scheinId = this._DocumentationDiabetes.ScheinId.Value;
                }
            }
            else if (this._DocumentationHksD != null)
            {
                creationDate = this._DocumentationHksD.CreatedDate.Value;
                signatureDate = creationDate;
                if (this._DocumentationHksD.ScheinId != null)
                {
                    scheinId = this._DocumentationHksD.ScheinId.Value;
                }
            }
            else if (this._DocumentationHksND != null)
            {
                creationDate = this._DocumentationHksND.CreatedDate.Value;
                signatureDate = creationDate;
                if (this._DocumentationHksND.ScheinId != null)
                {
                    scheinId = this._DocumentationHksND.ScheinId.Value;
                }
            }

            KVK kvk = _Patient.KVK;
            bool hzv = false;
            // With a Schein the KVK and the HZV context come from that Schein; without one the KVK
            // valid in the quarter of the date is looked up, starting from the patient's own KVK
            // as fallback.
            if (scheinId > 0)
            {
                Schein schein = _ScheinMgmtService.GetScheinByID(scheinId);

                if (schein != null)
                {
                    hzv = schein.HasHZVContext;

                    // The KVK service is disposed after each lookup by the using block.
                    using (Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IKvkService service = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IKvkService>())
                    {
                        kvk = service.GetKvkByID(schein.KvkId);
                    }
                }
            } 
            else if (signatureDate > DateTime.MinValue) {
                using (Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IKvkService service = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IKvkService>())
                {
                    kvk = service.GetKvkForQuarter(this._Patient.PatientID, this._UmService.GetSelectedCostCenter().ID, signatureDate, false);
                }
            }

            if (kvk == null)
            {
                return returnString;
            }
            // Without an IK no validation is attempted and the data passes.
            if (kvk.IK == null) return returnString;
            // The IK is validated against the selected cost center's KV at the creation date.
            KTValidationResult validationIK = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IKTService>().KTIkValidation(kvk.IK, _UmService.GetSelectedCostCenter().KV, creationDate);
            ValidationResultSet validationVKNR = null;
            if (kvk != null)
            {
                validationVKNR = kvk.Validate(hzv, signatureDate, true);
            }

            
            // && binds tighter than ||, so the message is returned when the KVK is not approved
            // for a non-refund patient, when its VKNR validation fails, or when the IK validation
            // found no valid billing area. Refund patients get the refund message instead.
            if (kvk == null || !_Patient.IsRefund && !kvk.IsApproved || (validationVKNR != null && !validationVKNR.IsValid) || (validationIK != null && validationIK.KTAbrechnungsbereichValidationResult.KtAbrechnungsbereichValidList.Count == 0))
            {
                if (_Patient != null && _Patient.IsRefund)
                {
                    returnString = SR.Msg_RefundNotValid;
                }
                else
                {
                    returnString = SR.Msg_NoValidInsurance_ExportReminder;
                }
            }


            return returnString;
        }
        #endregion Methods
    }
}
