/*
 * Serves as the client's patient record service: it opens and activates patient documents and
 * their subviews, routes external record requests to per-type handlers, and wraps PHR data calls
 * to the server. InsertNewEntry creates new content and ShowRecordEntry reopens stored entries;
 * both dispatch on the entry type and report back through a RecordEntryCallbackDelegate, mostly
 * after OpenPatientDocumentForGivenPatient has produced a document with a window. _CurrentPatient
 * follows the layout manager's window activation and close events and the CurrentPatient setter,
 * and feeds the HzV check and the patient-opened record. Shared caches hold entry types, filled by
 * Initialize or on demand, GDT devices, and static per-subview quick-input stacks. The formular
 * services exist only after the service manager reports that initialization is complete, so the
 * prescription paths depend on that event having fired first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Dorrezo.Evlerio.Beo.Accounting.DailyStatistics;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.Gdt;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.PD;
using Dorrezo.Evlerio.Beo.Text;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.Gdt;
using Dorrezo.Evlerio.Client.Services.LeistungService;
using Dorrezo.Evlerio.Client.Services.Medication;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Patient.PatientManagement.Library;
using Dorrezo.Evlerio.Module.Patient.Phr.Dialogs;
using Dorrezo.Evlerio.Services.Communications.Pxs;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.Legacy.Contract.Analyses;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using Dorrezo.Evlerio.Services.Legacy.Contract.Phr;
using Dorrezo.Evlerio.Win;
using Dorrezo.Common;
using Dorrezo.Common.Collections;
using Dorrezo.Common.Diagnostics;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Security;
using Dorrezo.Fxr.Foundation;
using Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract;
using CommonServiceManager = Dorrezo.Common.Services.ServiceManager;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Beo.Analyses;
using Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses;
using Dorrezo.Evlerio.Beo.Diagnoses;
using PMSubviewChoice = Dorrezo.Evlerio.Module.UserManagement.View.Base.PMSubviewChoice;

namespace Dorrezo.Evlerio.Module.Patient

{
    using IPatientManagementService = Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService;
    using IWaitingRoomService = Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IWaitingRoomService;
    /// <summary>
    /// Implements IPatientRecordService.
    /// </summary>
    public class PatientRecordService : IPatientRecordService
    {
        #region Static Members

        /// <summary>
        /// Static, so every instance shares it: one stack of SystemEntryType per SubView, created
        /// on the first push and dropped only by ClearQuickInfoSystemEntryTypeStack. The dictionary
        /// holds strong references to its SubView keys, so a subview stays referenced here until
        /// its stack is cleared.
        /// </summary>
        private static Dictionary<SubView, Stack<SystemEntryType>> _QuickInputSystemEntryTypeStack = new Dictionary<SubView, Stack<SystemEntryType>>();

        /// <summary>
        /// Resolves the PHR view of the active window's patient document: the subview stored under
        /// "KeyPhr" if there is one, otherwise whatever LoadPhrView returns. The delete, retrieve,
        /// select and insert helpers below go through this property, so they work only while a
        /// patient document is the active window; any other document makes it throw.
        /// </summary>
        private static PhrView CurrentEHR
        {
            get
            {
                var pd = AppRuntime.LayoutManager.ActiveChildWindow.Document as PatientDocument;
                if (pd != null)
                {
                    var view = pd.GetSubViewByKey("KeyPhr") as PhrView;
                    if (view != null)
                        return view;

                    // No PHR subview exists yet, so the document loads one. The result is cast
                    // with as, so a result that is not a PhrView comes back as null, and callers
                    // such as SetPHRTextEntry check for that.
                    return pd.LoadPhrView() as PhrView;
                }

                throw new Exception("Internal Error: No access to PatientDocument.");
            }
        }
        
        #endregion

        /// <summary>
        /// Forwards a GDT cancel to the subview's document when it is a PatientDocument. A null
        /// subview returns at once, and a null or non-patient document fails
        /// IsValidPatientDocument, so nothing happens in either case.
        /// </summary>
        public void CancelGdtProcess(SubView subview)
        {
            if (subview == null)
                return;
            
            Document document = subview.Document;
            if (this.IsValidPatientDocument(document))
                ((PatientDocument)document).CancelGdtProcess();
        }

        #region IPatientRecordService Members

        /// <summary>
        /// Retrieves a DisplayedEHRExecutionCondition
        /// </summary>
        /// <returns>IExecutionCondition</returns>
        public IExecutionCondition GetPHRDisplayedExecutionCondition()
        {
            // Creates a new condition object on each call; nothing is cached or shared between
            // callers.
            return new ExecutionConditions.PHRDisplayedExecutionCondition();
        }

        /// <summary>
        /// Created in OnServiceManagerInitializationCompleted and null until then.
        /// PostProcessStandardRequest, ShowPatientRecordEntry and ShowStandardForms use it to open
        /// prescriptions and stored forms.
        /// </summary>
        private FormularServiceFacade _FormularService;
        /// <summary>
        /// Has the same timing as _FormularService. Its FormularSaved and FormularEditCanceled
        /// events are wired to one patient document at a time through
        /// _PrescriptionCallbackDocument.
        /// </summary>
        private IPrescriptionFormularService _PrescriptionFormularService;
        /// <summary>
        /// Maps each SystemEntryType to the first custom EntryType that GetEntryTypes found for it.
        /// GetEntryTypeBySystemEntryType adds server-fetched types to it on demand.
        /// </summary>
        private Dictionary<SystemEntryType, EntryType> _EntryTypes;
        /// <summary>
        /// Holds every entry type by id as the PHR service delivered it. GetEntryTypes replaces it
        /// as a whole, and GetEntryTypeBySystemEntryType extends it one type at a time.
        /// </summary>
        private Dictionary<long, EntryType> _EntryTypeIdsToEntryTypes;
        /// <summary>
        /// Holds the patient of the active patient window. The layout event handlers and the
        /// CurrentPatient setter keep it in step; it is null when no patient document is active.
        /// </summary>
        private Dorrezo.Evlerio.Beo.PatientManagement.Patient _CurrentPatient;
        /// <summary>
        /// Holds the document that is currently subscribed to the prescription service's save and
        /// cancel events, so its handlers can be detached before the next document is subscribed.
        /// </summary>
        private PatientDocument _PrescriptionCallbackDocument;

        /// <summary>
        /// Runs once, because it detaches itself before doing any work, so a repeated
        /// InitializationCompleted does not build the facades again. Both prescription services are
        /// resolved here, after the manager has reported initialization, rather than in the
        /// constructor.
        /// </summary>
        private void OnServiceManagerInitializationCompleted(object sender, EventArgs e)
        {
            ServiceManager.InitializationCompleted -= this.OnServiceManagerInitializationCompleted;
            _FormularService = new FormularServiceFacade(CommonServiceManager.GetService<IPrescriptionFormularService>(), CommonServiceManager.GetService<IFormFactoryService>());
            _PrescriptionFormularService = ServiceManager.GetService<IPrescriptionFormularService>();
        }

        /// <summary>
        /// Creates new PrescriptionView (kv or green) in PatientDocument.
        /// </summary>
        /// <param name="recordSerciveCall"></param>
        /// <param name="recordEntryCallback"></param>
        /// <param name="docName"></param>
        /// <param name="cp"></param>
        /// <param name="careProviderNumber"></param>
        /// <param name="ums"></param>
        private void PostProcessStandardRequest(IPatientRecordServiceCall recordSerciveCall,
            RecordEntryCallbackDelegate recordEntryCallback,
            string docName,
            CareProvider cp, string careProviderNumber, IUserManagementService ums)
        {
            // The patient's document is opened or activated first. Without a document and a window
            // the request is reported as ShowRecordEntryFailed and the method returns, so the care
            // provider stays as it was.
            PatientDocument pd = OpenPatientDocumentForGivenPatient(recordSerciveCall.ThePatient.PatientID);
            if (null == pd || null == pd.ChildWindow)
            {
                recordEntryCallback(new RecordEntryCallbackArgs(ServiceCallResult.ShowRecordEntryFailed,
                    recordSerciveCall.ServiceCallId, recordSerciveCall.ThePatient, null));
                return;
            }

            // The caller's care provider becomes the selection in user management before the
            // prescription view is opened.
            GetAndResetCareProvider(cp, careProviderNumber, ums);

            string createdSubview;

            // Case-sensitive invariant comparison against the KVEPrescription name. That one ident
            // opens an electronic prescription through the facade; every other ident routed here
            // (BtmPrescription and GreenPrescription from InsertNewEntry) opens through
            // OpenNewKvPrescription. The returned string is later used as a subview key and may be
            // null.
            if (String.Compare(recordSerciveCall.EntryType.IdentName, ProcedureType.KVEPrescription.ToString(), false, CultureInfo.InvariantCulture) == 0)
            {
                createdSubview = _FormularService.OpenNewKvEPrescription();
            }
            else
            {
                createdSubview = _PrescriptionFormularService.OpenNewKvPrescription();
            }
            

            // The callback and call id are stored on the document before it refreshes, so the
            // document already holds them when its OnSaved or OnCancelled handlers, subscribed
            // below, are raised.
            pd.SetCallBack(recordEntryCallback, recordSerciveCall.ServiceCallId);
            pd.ForceUpdatePatientView();
            pd.ForceUpdate();

            // This should show PrescriptionView even in case of charity prescription after double click.
            if (createdSubview != null)
            {
                // Only a non-null key is activated. Without one, the document stays on whatever
                // subview it showed after the refresh.
                pd.ChildWindow.ActivateSubView(createdSubview);
            }

            // Only the document of the latest request stays subscribed, so each save or cancel is
            // reported once.
            if (_PrescriptionCallbackDocument != null)
            {
                _PrescriptionFormularService.FormularSaved -= _PrescriptionCallbackDocument.OnSaved;
                _PrescriptionFormularService.FormularEditCanceled -= _PrescriptionCallbackDocument.OnCancelled;
            }
            // Remembering this document is what lets the next request detach its handlers from the
            // prescription service.
            _PrescriptionCallbackDocument = pd;
            _PrescriptionFormularService.FormularSaved += pd.OnSaved;
            _PrescriptionFormularService.FormularEditCanceled += pd.OnCancelled;
        }

        private void GetEntryTypes()
        {
            // The service is disposed when the using block ends, after both maps are built.
            using (IPhrService phr = CommonServiceManager.GetService<IPhrService>())
            {
                _EntryTypeIdsToEntryTypes = phr.GetAllEntryTypesBool(true).Dictionary;

                _EntryTypes = new Dictionary<SystemEntryType, EntryType>();
                foreach (EntryType entryType in _EntryTypeIdsToEntryTypes.Values)
                {
                    // Only custom types enter _EntryTypes. When several custom types share a
                    // SystemEntryType, the first in dictionary enumeration order is kept and later
                    // ones are skipped, so Add never throws on a duplicate key.
                    if (entryType.IsCustomType && !_EntryTypes.ContainsKey(entryType.SystemEntryType))
                        _EntryTypes.Add(entryType.SystemEntryType, entryType);
                }
            }
        }

        /// <summary>
        /// Sets for the current patient, that it is opened by the user
        /// </summary>
        private void SetPatientOpened()
        {
            // Records that the current patient was opened through the analyses service. It sends
            // the care provider (only if one is selected), the cost center, the patient, the fixed
            // PsColon type and the current user. The catch swallows every exception, so a missing
            // service or a null _CurrentPatient ends the call silently.
            try
            {
                IUserManagementService userManagementService = CommonServiceManager.GetService<IUserManagementService>();

                if (userManagementService != null)
                {
                    using (IAnalysesService analysesService = CommonServiceManager.GetService<IAnalysesService>())
                    {
                        PatientOpenedValues patientOpenedValues = new PatientOpenedValues();

                        // Without a selected care provider, CareProviderId keeps its default
                        // value.
                        if (userManagementService.SelectedCareProvider != null)
                            patientOpenedValues.CareProviderId = userManagementService.SelectedCareProvider.ID;

                        patientOpenedValues.CostCenterId = userManagementService.GetSelectedCostCenter().ID;
                        patientOpenedValues.PatientId = _CurrentPatient.PatientID;
                        patientOpenedValues.PatientOpenedType = PatientOpenedType.PsColon;
                        patientOpenedValues.UserId = World.Instance.CurrentUser.ID;

                        analysesService.SetPatientOpened(patientOpenedValues);
                    }
                }
            }
            catch
            {
                //AnalysesService maybe not installed
            }
        }

        /// <summary>
        /// Recomputes the patient's HzV and S3C flags from participations freshly loaded for the
        /// selected cost center. It runs when a patient is set and either ForceCheck is true or no
        /// HzV context was recorded before. Both services must be available; otherwise the flags
        /// are left exactly as they were.
        /// </summary>
        public void CheckForHzVContext(bool ForceCheck)
        {
            if (_CurrentPatient != null && 
                (!_CurrentPatient.hasHzVContextAlreadyChecked || ForceCheck))
            {
                IHausarztPlusService hausarztPlusService =
                    CommonServiceManager.GetService<IHausarztPlusService>();

                IUserManagementService userManagementService =
                    CommonServiceManager.GetService<IUserManagementService>();

                if (hausarztPlusService != null && userManagementService != null)
                {
                    // The participations are reloaded on the patient object itself, so later reads
                    // of _CurrentPatient.Participations see this result.
                    _CurrentPatient.Participations = hausarztPlusService.GetAllPatientParticipations(_CurrentPatient.PatientID,
                        userManagementService.GetSelectedCostCenter().ID, AppRuntime.MainWindow);

                    // Both flags are reset before they are evaluated, so a patient whose
                    // participation ended loses the old flag on a forced check.
                    _CurrentPatient.hasHzvContext = false;
                    _CurrentPatient.hasS3CContext = false;

                    // HzV takes precedence over S3C. Active HzV or S3CAndHzv sets hasHzvContext
                    // and marks the patient as checked. S3C alone sets only hasS3CContext and
                    // leaves the checked flag untouched, so a later non-forced call checks again.
                    // Example: active [S3C] gives hasHzvContext false and hasS3CContext true;
                    // [S3C, HzV] gives hasHzvContext true and hasS3CContext false.
                    if (_CurrentPatient.GetActiveParticipations(userManagementService.GetSelectedCostCenter().ID).Exists(p =>
                        p.TypeOfParticipation == ParticipationType.HzV ||
                        p.TypeOfParticipation == ParticipationType.S3CAndHzv))
                    {
                        _CurrentPatient.hasHzVContextAlreadyChecked = true;
                        _CurrentPatient.hasHzvContext = true;
                    }
                    else if (_CurrentPatient.GetActiveParticipations(userManagementService.GetSelectedCostCenter().ID).Exists(p =>
                        p.TypeOfParticipation == ParticipationType.S3C))
                    {
                        _CurrentPatient.hasS3CContext = true;
                    }

                }
            }
        }

        #endregion

        /// <summary>
        /// Only subscribes to events here. The formular services arrive once the service manager
        /// finishes initializing, and from then on _CurrentPatient follows child window activation
        /// and closing. The entry-type caches are filled separately by Initialize.
        /// </summary>
        public PatientRecordService()
        {
            ServiceManager.InitializationCompleted += this.OnServiceManagerInitializationCompleted;

            AppRuntime.LayoutManager.ChildWindowActivated += new ChildWindowNotifyEventHandler(LayoutManager_ChildWindowActivated);

            AppRuntime.LayoutManager.ChildWindowClosed += new ChildWindowNotifyEventHandler(LayoutManager_ChildWindowClosed);
        }

        /// <summary>
        /// Initializes the static members of the <see cref="PatientRecordService"/> class.
        /// </summary>
        static PatientRecordService()
        {
            // Runs once, before the type is first used, and removes the temp subfolder together
            // with everything in it. GetTempPath ends with a separator, so plain concatenation
            // forms the subfolder path. A failed delete is traced rather than thrown, so type
            // initialization cannot fail because of it.
            String path = Path.GetTempPath() + "TempP4MFiles\\";
            if (Directory.Exists(path))
            {
                try
                {
                    Directory.Delete(path, true);
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e.Message);
                }
            }
        }

        /// <summary>
        /// _CurrentPatient is cleared only when the close left no active child window; if another
        /// window is still active, the field is left as it is.
        /// </summary>
        private void LayoutManager_ChildWindowClosed(object sender, ChildWindowNotifyEventArgs e)
        {
            if (AppRuntime.LayoutManager.ActiveChildWindow == null)
            {
                _CurrentPatient = null;
            }
        }

        /// <summary>
        /// Takes the patient of the newly active window when that window shows a PatientDocument,
        /// and clears it for any other window. The opened event is recorded only if the document's
        /// SetPatientOpened flag asks for it. The HzV check is forced so the flags describe the
        /// patient now shown.
        /// </summary>
        private void LayoutManager_ChildWindowActivated(object sender, ChildWindowNotifyEventArgs e)
        {
            if (AppRuntime.LayoutManager.ActiveChildWindow != null &&
                AppRuntime.LayoutManager.ActiveChildWindow.Document != null &&
                AppRuntime.LayoutManager.ActiveChildWindow.Document is PatientDocument)
            {
                _CurrentPatient = ((PatientDocument)AppRuntime.LayoutManager.ActiveChildWindow.Document).SelectedPatient;

                if (((PatientDocument)AppRuntime.LayoutManager.ActiveChildWindow.Document).SetPatientOpened)
                    SetPatientOpened();

                CheckForHzVContext(true);
            }
            else
            {
                _CurrentPatient = null;
            }
        }

        /// <summary>
        /// EntryTypesChanged -event.
        /// </summary>
        public event EventHandler EntryTypesChanged;

        /// <summary>
        /// Retrieves all EntryTypes from the DataBase. All interested Views are notified via EntryTypesChanged-Event.
        /// </summary>
        public void ThrowEntryTypesChanged()
        {
            // The caches are reloaded before the event is raised, so handlers that read entry
            // types see the new set. Types added earlier by GetEntryTypeBySystemEntryType
            // disappear in this reload until they are looked up again. The event is raised with a
            // null sender.
            GetEntryTypes();
            if (EntryTypesChanged != null)
            {
                EntryTypesChanged(null, EventArgs.Empty);
            }
        }

        /// <summary>
        ///  Implementation of IPatientRecordService.CurrentPatient
        /// </summary>
        public Dorrezo.Evlerio.Beo.PatientManagement.Patient CurrentPatient
        {
            get
            {
                return _CurrentPatient;
            }
            set
            {
                // Order matters here. The field is set first because SetPatientOpened and
                // CheckForHzVContext both read _CurrentPatient. The HzV check is not forced, so it
                // is skipped for a patient already found to be in HzV context. Only after that is
                // the main window brought forward and the patient's document opened.
                _CurrentPatient = value;
                SetPatientOpened();

                //Check if hzV-State is known
                CheckForHzVContext(false);

                AppRuntime.LayoutManager.BringMainWindowToFront();


                // Failures while opening the document are only traced inside
                // OpenPatientDocumentForGivenPatient; the setter itself never reports them.
                PatientDocument pd = OpenPatientDocumentForGivenPatient(value.PatientID);
            }

        }

        /// <summary>
        /// Stores the filter last passed to OpenPatientDocument(patientID, ef, ...); the service
        /// keeps it without acting on it.
        /// </summary>
        private EntryFilter _CurrentFilter;
        public EntryFilter CurrentFilter
        {
            get
            {
                return _CurrentFilter;
            }
            set
            {
                _CurrentFilter = value;
            }
        }

        public bool OpenPatientDocument(long patientID)
        {
            // Returns true only when both a document and its window exist. Exceptions raised while
            // showing the patient are caught and traced by the helper and surface here as false.
            PatientDocument pd = OpenPatientDocumentForGivenPatient(patientID);
            if (null == pd || null == pd.ChildWindow)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        ///  Opens the Patientendocument for the given patient.
        /// </summary>
        /// <param name="patientID">The id of the Patient who user, who's document to open.</param>
        /// <param name="subViewKey">The subview to activate.</param>
        public void OpenPatientDocument(long patientID, string subViewKey)
        {
            // Records the patient-opened event by default; the three-argument overload lets
            // callers turn that off.
            OpenPatientDocument(patientID, subViewKey, true);
        }

        /// <summary>
        ///  Opens the Patientendocument for the given patient.
        /// </summary>
        /// <param name="patientID">The id of the Patient who user, who's document to open.</param>
        /// <param name="subViewKey">The subview to activate.</param>
        public void OpenPatientDocument(long patientID, string subViewKey, bool setPatientOpened)
        {
            // Maps a subview key string to a PMSubviewChoice, and null, empty or unknown keys open
            // the root data. The switch matches exactly and case-sensitively. Example: "KeyRecall"
            // opens PatientRecall, while "keyrecall" or "Other" falls back to RootData.
            PMSubviewChoice pmSubview = PMSubviewChoice.RootData;
            if (!String.IsNullOrEmpty(subViewKey))
            {
                switch (subViewKey)
                {
                    case "AddPMInfo":
                        pmSubview = PMSubviewChoice.AdditionalPatientData;
                        break;
                    case "PatientContracts":
                        pmSubview = PMSubviewChoice.PatientContracts;
                        break;
                    case "KeyPhr":
                        pmSubview = PMSubviewChoice.PatientHealthRecord;
                        break;
                    case "SocialAnamnesis":
                        pmSubview = PMSubviewChoice.SocialAnamnesis;
                        break;
                    case "NFDMDPE":
                        pmSubview = PMSubviewChoice.NFDMDPE;
                        break;
                    case "KeyRecall":
                        pmSubview = PMSubviewChoice.PatientRecall;
                        break;
                    default:
                        pmSubview = PMSubviewChoice.RootData;
                        break;
                }
            }

            // Unlike OpenPatientDocumentForGivenPatient, this calls ShowPatient directly, so any
            // exception it raises reaches the caller.
            PatientDocument.ShowPatient(patientID, pmSubview, setPatientOpened);
        }

        /// <summary>
        /// Opens the Patientendocument for the given patient and activate an given Entry
        /// </summary>
        /// <param name="patientID">The id of the Patient who user, who's document to open.</param>
        /// <param name="IDEntry">The id of the phr entry</param>
        public void OpenPatientDocument(long patientID, long IDEntry)
        {
            // Defaults setPatientOpened to true, like the other two-argument overloads.
            OpenPatientDocument(patientID, IDEntry, true);
        }

        /// <summary>
        /// Opens the Patientendocument for the given patient and activate an given Entry
        /// </summary>
        /// <param name="patientID">The id of the Patient who user, who's document to open.</param>
        /// <param name="IDEntry">The id of the phr entry</param>
        public void OpenPatientDocument(long patientID, long IDEntry, bool setPatientOpened)
        {
            // Opens the document on the health record view and then selects the entry. If
            // ShowPatient returns no document, no selection happens and nothing is reported to the
            // caller.
            PatientDocument pd = PatientDocument.ShowPatient(patientID, PMSubviewChoice.PatientHealthRecord, setPatientOpened);

            if (pd != null)
                pd.SelectEntryInPhr(IDEntry);
        }

        /// <summary>
        /// Opens the Patientendocument for the given patient and activate an given Entry
        /// </summary>
        /// <param name="patientID">The id of the Patient who user, who's document to open.</param>
        /// <param name="ef">The filter for the record</param>
        public void OpenPatientDocument(long patientID, EntryFilter ef)
        {
            OpenPatientDocument(patientID, ef, true);
        }

        /// <summary>
        /// Opens the Patientendocument for the given patient and activate an given Entry
        /// </summary>
        /// <param name="patientID">The id of the Patient who user, who's document to open.</param>
        /// <param name="ef">The filter for the record</param>
        public void OpenPatientDocument(long patientID, EntryFilter ef, bool setPatientOpened)
        {
            // The filter is stored before the document is shown, so CurrentFilter holds it even if
            // no document comes back. Only its FilterName is passed on to the PHR view.
            _CurrentFilter = ef;
            PatientDocument pd = PatientDocument.ShowPatient(patientID, PMSubviewChoice.PatientHealthRecord, setPatientOpened);

            if (pd != null)
                pd.FilterPhrView(ef.FilterName);
        }

        public void OpenPatientDocument(long patientID, PatientSubviewChoice subview)
        {
            OpenPatientDocument(patientID, subview, true);
        }

        public void OpenPatientDocument(long patientID, PatientSubviewChoice subview, bool setPatientOpened)
        {
            // Passes the PatientSubviewChoice straight through, unlike the string overload, which
            // first maps keys to a choice.
            PatientDocument.ShowPatient(patientID, subview, setPatientOpened);
        }

        public bool OpenPhrShowScheinError(long patientId, string error)
        {
            // The error is passed to the PHR refresh as its hint text, and the PHR subview is then
            // activated. False means no document or window was available.
            PatientDocument pd = OpenPatientDocumentForGivenPatient(patientId);
            if (null != pd && null != pd.ChildWindow)
            {
                pd.ForceUpdatePhr(null, error, null);
                pd.ChildWindow.ActivateSubView("KeyPhr");
                return true;
            }
            return false;
        }

        /// <summary>
        /// Central helper for most request handlers: it shows the patient on the root data view and
        /// returns the document. Any exception is traced as a warning and turned into null, so
        /// every caller checks both the document and its ChildWindow.
        /// </summary>
        private PatientDocument OpenPatientDocumentForGivenPatient(long patientID)
        {
            try
            {
                return PatientDocument.ShowPatient(patientID, PMSubviewChoice.RootData);
            }
            catch (Exception ex)
            {
                Trace.TraceWarning(String.Format("opening patient view failed: '{0}'", ex.Message));
            }
            return null;
        }

        /// <summary>
        /// Entry point for creating record content on request. The main window is maximized and
        /// brought to the front, then the call is routed by EntryType.Load: dynamic forms go to
        /// RequestDynForm and static ones are routed by IdentName. A handler returns true once it
        /// has taken the request, and only then is the caller's care provider applied through
        /// GetAndResetCareProvider. Load values that are neither dynamic nor static do nothing.
        /// </summary>
        public void InsertNewEntry(IPatientRecordServiceCall recordServiceCall, RecordEntryCallbackDelegate recordEntryCallback, 
            CareProvider selectedCareProvider, string selectedCareProviderNumber, List<GdtPermanentDiagnosis> permanentDiagnosis,
            string testIdent, string comment)
        {
            string docName = String.Empty;

            // User management is resolved once here and handed to every care-provider update in
            // the branches below.
            IUserManagementService ums = ServiceManager.GetService<IUserManagementService>();

            AppRuntime.MainWindow.WindowState = FormWindowState.Maximized;

            AppRuntime.LayoutManager.BringMainWindowToFront();

            if (recordServiceCall.EntryType.Load == GdtProcedureType.LoadAttribute.isDynamic)
            {
                // A dynamic request whose document could not be opened returns false after its
                // failed callback, so the care provider stays unchanged.
                if (RequestDynForm(recordServiceCall, recordEntryCallback))
                {
                    GetAndResetCareProvider(selectedCareProvider, selectedCareProviderNumber, ums);
                }
            }
            else if (recordServiceCall.EntryType.Load == GdtProcedureType.LoadAttribute.isStatic)
            {

                // Static idents are compared with the ProcedureType names using ordinal,
                // case-sensitive string equality. Only the three prescription idents fall through
                // to PostProcessStandardRequest after this chain. Every other branch returns, and
                // an ident that matches nothing returns without calling the callback.
                if (recordServiceCall.EntryType.IdentName == ProcedureType.KVEPrescription.ToString())
                {
                    docName = StringResources.SR.Forms_ePrescription;
                }
                else if (recordServiceCall.EntryType.IdentName == ProcedureType.BtmPrescription.ToString() ||
                    recordServiceCall.EntryType.IdentName == ProcedureType.GreenPrescription.ToString())
                {
                    docName = FormularTemplateName.GreenPrescription;
                }
                else if (recordServiceCall.EntryType.IdentName == ProcedureType.WoundTreatment.ToString())
                {
                    // Each non-prescription branch follows the same pattern: run the handler,
                    // apply the care provider only on true, then return before the standard
                    // prescription path.
                    if (RequestWoundTreatment(recordServiceCall, recordEntryCallback))
                        GetAndResetCareProvider(selectedCareProvider, selectedCareProviderNumber, ums);

                    return;
                }
                else if (recordServiceCall.EntryType.IdentName == ProcedureType.EMutterpass.ToString())
                {
                    if (RequestEMutterpass(recordServiceCall, recordEntryCallback))
                        GetAndResetCareProvider(selectedCareProvider, selectedCareProviderNumber, ums);

                    return;
                }

                else if (recordServiceCall.EntryType.IdentName == ProcedureType.Notfalldaten.ToString())
                {
                    if (RequestNotfalldaten(recordServiceCall, recordEntryCallback))
                        GetAndResetCareProvider(selectedCareProvider, selectedCareProviderNumber, ums);

                    return;
                }

                else if (recordServiceCall.EntryType.IdentName == ProcedureType.RequestAllPacsImages.ToString() || recordServiceCall.EntryType.IdentName == ProcedureType.RequestAllPacsImagesStudy.ToString())
                {
                    if (RequestPxsSynchronisation(recordServiceCall, recordEntryCallback))
                        GetAndResetCareProvider(selectedCareProvider, selectedCareProviderNumber, ums);

                    return;
                }

                else if (recordServiceCall.EntryType.IdentName == ProcedureType.HaLeistungsverwaltung.ToString())
                {
                    if (RequestHaLeistungsverwaltung(recordServiceCall, recordEntryCallback))
                        GetAndResetCareProvider(selectedCareProvider, selectedCareProviderNumber, ums);

                    return;
                }

                else if (recordServiceCall.EntryType.IdentName == ProcedureType.VersorgungRecord.ToString())
                {
                    if (RequestPcdLeistungsvergabe(recordServiceCall, recordEntryCallback))
                        GetAndResetCareProvider(selectedCareProvider, selectedCareProviderNumber, ums);

                    return;
                }

                else if (recordServiceCall.EntryType.IdentName == ProcedureType.ShowNewPatient.ToString() || recordServiceCall.EntryType.IdentName == ProcedureType.ShowFullNewPatient.ToString())
                {
                    // Both the short and the full new-patient idents share one handler.
                    if (RequestAddNewPatient(recordServiceCall, recordEntryCallback))
                        GetAndResetCareProvider(selectedCareProvider, selectedCareProviderNumber, ums);

                    return;
                }

                else if (recordServiceCall.EntryType.IdentName == ProcedureType.ShowPatientMainData.ToString() || recordServiceCall.EntryType.IdentName == ProcedureType.ShowFullPatientMainData.ToString())
                {
                    // Both main-data idents end up in ShowPatientFileCard, which shows the PHR.
                    if (RequestPatientFileCard(recordServiceCall, recordEntryCallback))
                        GetAndResetCareProvider(selectedCareProvider, selectedCareProviderNumber, ums);

                    return;
                }

                else if (recordServiceCall.EntryType.IdentName == ProcedureType.Vertragsteinahme.ToString())
                {
                    if (RequestVertragsteinahme(recordServiceCall, recordEntryCallback))
                        GetAndResetCareProvider(selectedCareProvider, selectedCareProviderNumber, ums);

                    return;
                }

                else if (recordServiceCall.EntryType.IdentName == ProcedureType.LongTermDiagnosis.ToString() || recordServiceCall.EntryType.IdentName == ProcedureType.FullLongTermDiagnosis.ToString())
                {
                    // Both the long-term and the full long-term diagnosis idents open the
                    // diagnosis search.
                    if (RequestDiagnosisManagement(recordServiceCall, recordEntryCallback))
                        GetAndResetCareProvider(selectedCareProvider, selectedCareProviderNumber, ums);

                    return;
                }
                else if (recordServiceCall.EntryType.IdentName == ProcedureType.FullPermanentDiagnosis.ToString() || recordServiceCall.EntryType.IdentName == ProcedureType.PermanentDiagnosis.ToString())
                {
                    // The GDT permanent diagnoses supplied by the caller are passed on for
                    // assignment.
                    if(RequestPermanentDiagnosisManagement(recordServiceCall, recordEntryCallback, permanentDiagnosis))
                        GetAndResetCareProvider(selectedCareProvider, selectedCareProviderNumber, ums);

                    return;
                }
                else if (recordServiceCall.EntryType.IdentName == ProcedureType.WaitingRoom.ToString())
                {
                    // testIdent carries the waiting room specification that RequestAddWaitingRoom
                    // parses, and comment becomes the note of the new entry.
                    if(RequestAddWaitingRoom(recordServiceCall, recordEntryCallback, testIdent, comment))
                        GetAndResetCareProvider(selectedCareProvider, selectedCareProviderNumber, ums);
                    return;
                }
                else
                {
                    return;
                }

                // Reached only for KVEPrescription, BtmPrescription and GreenPrescription. The
                // care provider is applied inside, once the document has opened.
                PostProcessStandardRequest(recordServiceCall, recordEntryCallback, docName,
                    selectedCareProvider, selectedCareProviderNumber, ums);
            }
        }

        private bool RequestPermanentDiagnosisManagement(IPatientRecordServiceCall recordServiceCall, RecordEntryCallbackDelegate recordEntryCallback, List<GdtPermanentDiagnosis > diagnosisList)
        {
            // Assigns each GDT permanent diagnosis to the patient through the diagnosis service
            // and reports one summary entry to the caller. If the service is missing, the method
            // returns true with no assignment and no callback.
            IDiagnosisService diagnosesSearchService = CommonServiceManager.GetService<IDiagnosisService>();

            if (diagnosesSearchService != null)
            {
                try
                {
                    SubView DiagnosisSearchSubView = null;
                    PatientRecordEntry Entry = new PatientRecordEntry();
                    string detailText = string.Empty;
                    
                    PatientDocument diagnosesSearchPatientDocument = OpenPatientDocumentForGivenPatient(recordServiceCall.ThePatient.PatientID);
                    if (null == diagnosesSearchPatientDocument || null == diagnosesSearchPatientDocument.ChildWindow)
                    {
                        recordEntryCallback(new RecordEntryCallbackArgs(ServiceCallResult.Succeded,
                            recordServiceCall.ServiceCallId, recordServiceCall.ThePatient, null));
                        return false;
                    }

                    // The callback is registered and the PHR activated first, so the subview
                    // fetched next is the PHR view that is passed to every assignment.
                    diagnosesSearchPatientDocument.SetCallBack(recordEntryCallback, recordServiceCall.ServiceCallId);
                    diagnosesSearchPatientDocument.ChildWindow.ActivateSubView("KeyPhr");
                    DiagnosisSearchSubView =
                        diagnosesSearchPatientDocument.GetSubViewByKey("KeyPhr");

                    
                    string DiagnosisSize = string.Empty;
                    // Each code is written with the current user and then appended followed by ",
                    // "; the TrimEnd below removes the trailing separator. Example: codes X1 and
                    // Y2 build "X1, Y2, ", which becomes "X1, Y2" in the detail text. An empty
                    // list produces the fixed notice text instead.
                    foreach (GdtPermanentDiagnosis diagnosis in diagnosisList)
                    {
                        diagnosesSearchService.AssignPermanentDiagnosis(diagnosis.IcdCode, diagnosis.Text, diagnosis.GdtDiagnosticSureness,
                            diagnosis.GdtSideLocalization, diagnosis.Description, diagnosis.Excemption, recordServiceCall.ThePatient,
                            World.Instance.CurrentUser.ID, diagnosis.Date, DiagnosisSearchSubView);
                        DiagnosisSize += string.Format("{0}, ", diagnosis.IcdCode);
                    }

                    if (diagnosisList.Count > 0)
                    {
                        Entry.DetailText = string.Format("Folgende Diagnosen wurden an P4M HZV übertragen: {0}", DiagnosisSize.TrimEnd(',', ' '));
                    }
                    else
                    {
                        Entry.DetailText = "Es wurden keine Diagnosen an P4M HZV übertragen. Bitte überprüfen Sie die Einstellungen Ihrer PEDV.";
                    }
                    // The short text repeats the full detail text.
                    Entry.DetailTextShort = Entry.DetailText;
                    // The entry is built here rather than loaded, so it carries IdEntry -1, the
                    // current time, the patient id and the patient's default external key as
                    // ThirdPartyId, the same shape the other request handlers report.
                    Entry.IdEntry = -1;
                    Entry.TimeInserted = DateTime.Now;
                    Entry.PatientId = recordServiceCall.ThePatient.PatientID;
                   
                    Entry.ThirdPartyId = GetDefaultExternalPatientKeyFromPatientEPKCollection(recordServiceCall.ThePatient.ExternalPatientKeys);
                    RecordEntryCallbackArgs diagnosesSearchPatientRecord = new RecordEntryCallbackArgs(ServiceCallResult.Succeded, recordServiceCall.ServiceCallId, recordServiceCall.ThePatient, Entry);

                    recordEntryCallback(diagnosesSearchPatientRecord);
                }
                catch (Exception e)
                {
                    // Any failure is rethrown as a new Exception that keeps the same message and
                    // carries the original as its inner exception.
                    throw new Exception(e.Message, e);
                }
            }
            return true;        
        }

        /// <summary>
        /// Opens the schein management for the patient in the selected cost center, according to
        /// the state that GetHaScheinState returns along with the related schein. Three states show
        /// the schein management subview, which is added under its default key only when missing;
        /// NotOnline shows a notice and the patient main view instead. Every branch reports
        /// ShowRecordEntryShowInContextFailed with a null entry when no document or window is
        /// available.
        /// </summary>
        private bool RequestHaLeistungsverwaltung(IPatientRecordServiceCall serviceCall, RecordEntryCallbackDelegate recordEntryCallback)
        {
            SubView subView = null;
            string view = String.Empty;
            PatientDocument pd = null;

            IScheinManagementService scheinManagementService = ServiceManager.GetService<IScheinManagementService>();
            IUserManagementService userManagementService = ServiceManager.GetService<IUserManagementService>();

            Schein schein;

            // schein is the out value of the state query; it is later passed to
            // DeactivateClosedSchein or GetEditScheinForm.
            HaScheinState haScheinState = scheinManagementService.GetHaScheinState(serviceCall.ThePatient.PatientID, userManagementService.GetSelectedCostCenter().ID, AppRuntime.MainWindow, out schein);
            bool newScheinOpened = false;
            bool closedScheinOpened = false;

            switch (haScheinState)
            {
                //HaSchein is already open
                case HaScheinState.IsOpen:
                    subView = scheinManagementService.GetScheinManagementSubView(serviceCall.ThePatient);
                    pd = OpenPatientDocumentForGivenPatient(serviceCall.ThePatient.PatientID);
                    if (null == pd || null == pd.ChildWindow)
                    {
                        recordEntryCallback(new RecordEntryCallbackArgs(ServiceCallResult.ShowRecordEntryShowInContextFailed,
                            serviceCall.ServiceCallId, serviceCall.ThePatient, null));
                        return false;
                    }
                    view = "Leistungsverwaltung";
                    // The subview is added only when the default key is missing, so repeated
                    // requests reuse the subview already in the window.
                    if (!pd.SubViewExists(scheinManagementService.ScheinManagementSubViewDefaultKey, pd.ChildWindow))
                    {
                        pd.ChildWindow.AddSubView(scheinManagementService.ScheinManagementSubViewDefaultKey, subView, view);
                    }

                    pd.ChildWindow.ActivateSubView(scheinManagementService.ScheinManagementSubViewDefaultKey);
                    // The return value goes into closedScheinOpened and selects the detail text
                    // reported below.
                    closedScheinOpened = scheinManagementService.DeactivateClosedSchein(schein, true, AppRuntime.MainWindow);
                    break;

                //No open Schein. No PRcount in Table "Quartal".
                //Possibly sync out of quarterly account is not done yet.
                case HaScheinState.NotOnline:
                    // This notice is modal on the main window and is shown before the document
                    // opens.
                    MessageDialog.Show(AppRuntime.MainWindow, StringResources.SR.InsertNewEntry_NoHaPatient);
                    pd = OpenPatientDocumentForGivenPatient(serviceCall.ThePatient.PatientID);
                    if (null == pd || null == pd.ChildWindow)
                    {
                        recordEntryCallback(new RecordEntryCallbackArgs(ServiceCallResult.ShowRecordEntryShowInContextFailed,
                            serviceCall.ServiceCallId, serviceCall.ThePatient, null));
                        return false;
                    }
                    pd.ChildWindow.ActivateSubView("PatientMainView");                    
                    subView = pd.GetSubViewByKey("PatientMainView");
                    break;

                //New HaSchein can be opened
                case HaScheinState.CanOpen:
                    subView = scheinManagementService.GetScheinManagementSubView(serviceCall.ThePatient);
                    pd = OpenPatientDocumentForGivenPatient(serviceCall.ThePatient.PatientID);
                    if (null == pd || null == pd.ChildWindow)
                    {
                        recordEntryCallback(new RecordEntryCallbackArgs(ServiceCallResult.ShowRecordEntryShowInContextFailed,
                            serviceCall.ServiceCallId, serviceCall.ThePatient, null));
                        return false;
                    }
                    view = "Leistungsverwaltung";
                    if (!pd.SubViewExists(scheinManagementService.ScheinManagementSubViewDefaultKey, pd.ChildWindow))
                    {
                        pd.ChildWindow.AddSubView(scheinManagementService.ScheinManagementSubViewDefaultKey, subView, view);
                    }

                    pd.ChildWindow.ActivateSubView(scheinManagementService.ScheinManagementSubViewDefaultKey);
                    //Confirmation for new schein. Will not be displayed if an finished open Schein exists (Ticket 2077)
                    newScheinOpened = scheinManagementService.OpenCreateScheinSelection(serviceCall.ThePatient, AccountingMode.IV, AppRuntime.MainWindow);
                    break;

                //Open closed Schein maintenance
                case HaScheinState.CanOpenClosed:
                    subView = scheinManagementService.GetScheinManagementSubView(serviceCall.ThePatient);
                    pd = OpenPatientDocumentForGivenPatient(serviceCall.ThePatient.PatientID);
                    if (null == pd || null == pd.ChildWindow)
                    {
                        recordEntryCallback(new RecordEntryCallbackArgs(ServiceCallResult.ShowRecordEntryShowInContextFailed,
                            serviceCall.ServiceCallId, serviceCall.ThePatient, null));
                        return false;
                    }
                    view = "Leistungsverwaltung";
                    if (!pd.SubViewExists(scheinManagementService.ScheinManagementSubViewDefaultKey, pd.ChildWindow))
                    {
                        pd.ChildWindow.AddSubView(scheinManagementService.ScheinManagementSubViewDefaultKey, subView, view);
                    }

                    pd.ChildWindow.ActivateSubView(scheinManagementService.ScheinManagementSubViewDefaultKey);
                    // The edit form is opened for the closed schein. Neither flag is set here, so
                    // the reported detail text stays empty.
                    scheinManagementService.GetEditScheinForm(schein, serviceCall.ThePatient);
                    break;
            }

            pd.ForceUpdatePatientView();
            pd.ForceUpdate();

            // The quarter of today's date goes into the detail text. A new schein reports its
            // quarter index and year, a reopened closed schein reports the same pair with the
            // other wording, and anything else reports an empty text.
            Quarter q = new Quarter(DateTime.Today);

            PatientRecordEntry Entry = new PatientRecordEntry();
            if (newScheinOpened)
                Entry.DetailText = string.Format("Schein im {0}. Quartal {1} angelegt.", (int)q.QuarterIndex, DateTime.Today.Year);
            else if (closedScheinOpened)
                Entry.DetailText = string.Format("Geschlossenen Schein im {0}. Quartal {1} geöffnet.", (int)q.QuarterIndex, DateTime.Today.Year);
            else
                Entry.DetailText = string.Empty;
            Entry.DetailTextShort = Entry.DetailText;
            Entry.IdEntry = -1;
            Entry.TimeInserted = DateTime.Now;
            Entry.PatientId = serviceCall.ThePatient.PatientID;
            Entry.ThirdPartyId = GetDefaultExternalPatientKeyFromPatientEPKCollection(serviceCall.ThePatient.ExternalPatientKeys);
            // The entry is sent with ShowRecordEntryShowInContextFailed, the same result code that
            // the other in-context handlers use when they have shown their view.
            RecordEntryCallbackArgs e = new RecordEntryCallbackArgs(ServiceCallResult.ShowRecordEntryShowInContextFailed, serviceCall.ServiceCallId, serviceCall.ThePatient, Entry);

            recordEntryCallback(e);

            return true;
        }

        private bool RequestPcdLeistungsvergabe(IPatientRecordServiceCall recordServiceCall, RecordEntryCallbackDelegate recordEntryCallback)
        {
            SubView subView = null;
            PatientRecordEntry recordEntries = new PatientRecordEntry();
            // Opens the PHR for the patient, registers the callback on the document and opens the
            // service search window when ILeistungsvergabeService is available. The fixed
            // opened-entry reported afterwards is sent whether or not that service existed.
            PatientDocument pd = OpenPatientDocumentForGivenPatient(recordServiceCall.ThePatient.PatientID);
            if (null == pd || null == pd.ChildWindow)
            {
                // With no document the callback receives Succeded with a null entry and false is
                // returned, so the care provider is not applied.
                recordEntryCallback(new RecordEntryCallbackArgs(ServiceCallResult.Succeded,
                    recordServiceCall.ServiceCallId, recordServiceCall.ThePatient, null));
                return false;
            }

            pd.SetCallBack(recordEntryCallback, recordServiceCall.ServiceCallId);
            pd.ForceUpdatePatientView();
            pd.ForceUpdate();

            // The PHR is activated after the refresh, so it is the subview shown while the search
            // window opens.
            pd.ChildWindow.ActivateSubView("KeyPhr");
            subView = pd.GetSubViewByKey("KeyPhr");
            
            ILeistungsvergabeService pcdService = ServiceManager.GetService<ILeistungsvergabeService>();
            if (pcdService != null)
                pcdService.OpenLeistungSearchWindow();

            recordEntries.DetailText = "Leistungsvergabe geöffnet";
            recordEntries.DetailTextShort = recordEntries.DetailText;
            recordEntries.IdEntry = -1;
            recordEntries.TimeInserted = DateTime.Now;
            recordEntries.PatientId = recordServiceCall.ThePatient.PatientID;

            recordEntries.ThirdPartyId = GetDefaultExternalPatientKeyFromPatientEPKCollection(recordServiceCall.ThePatient.ExternalPatientKeys);
            RecordEntryCallbackArgs e = new RecordEntryCallbackArgs(ServiceCallResult.Succeded, recordServiceCall.ServiceCallId, recordServiceCall.ThePatient, recordEntries);

            recordEntryCallback(e);
            return true;
        }

        private bool RequestDiagnosisManagement (IPatientRecordServiceCall recordServiceCall, RecordEntryCallbackDelegate recordEntryCallback)
        {
            SubView subView = null;
            PatientRecordEntry recordEntries = new PatientRecordEntry();
            string detailText = string.Empty;
            // Shows the diagnosis search flyout on the patient's PHR subview and reports a fixed
            // opened-entry with Succeded.
            PatientDocument pd = OpenPatientDocumentForGivenPatient(recordServiceCall.ThePatient.PatientID);
            if (null == pd || null == pd.ChildWindow)
            {
                recordEntryCallback(new RecordEntryCallbackArgs(ServiceCallResult.Succeded,
                    recordServiceCall.ServiceCallId, recordServiceCall.ThePatient, null));
                return false;
            }

            pd.SetCallBack(recordEntryCallback, recordServiceCall.ServiceCallId);
            pd.ForceUpdatePatientView();
            pd.ForceUpdate();

            pd.ChildWindow.ActivateSubView("KeyPhr");
            subView = pd.GetSubViewByKey("KeyPhr");

            // The search window is looked up by the key "DiaSearch" on that subview, so a second
            // request activates the existing flyout instead of adding another one. A new window is
            // set up for diagnoses and the current user, and the same resource string is passed
            // for all four titles.
            Diagnoses.Search.DiagnosesSearchWindow dsw =
                    (Diagnoses.Search.DiagnosesSearchWindow)(SearchWindow.GetSearchWindowByKey("DiaSearch", subView));

            if (dsw == null)
            {
                dsw = new Diagnoses.Search.DiagnosesSearchWindow();
                dsw.IsDiagnosis = true;
                dsw.UserId = World.Instance.CurrentUser.ID;

                SearchWindow.AddNewSearchWindowToSubView(dsw,
                    subView,
                    "DiaSearch",
                    Diagnoses.SR.DiagnosesView_DiagnosisSearch,
                    Diagnoses.SR.DiagnosesView_DiagnosisSearch,
                    Diagnoses.SR.DiagnosesView_DiagnosisSearch,
                    Diagnoses.SR.DiagnosesView_DiagnosisSearch,
                    true);
            }
            else
                subView.ActivateFlyoutWindow("DiaSearch");
                

            recordEntries.DetailText = "Diagnosenvergabe geöffnet ";
            recordEntries.DetailTextShort = recordEntries.DetailText;
            recordEntries.IdEntry = -1;
            recordEntries.TimeInserted = DateTime.Now;
            recordEntries.PatientId = recordServiceCall.ThePatient.PatientID;

            recordEntries.ThirdPartyId = GetDefaultExternalPatientKeyFromPatientEPKCollection(recordServiceCall.ThePatient.ExternalPatientKeys);
            RecordEntryCallbackArgs e = new RecordEntryCallbackArgs(ServiceCallResult.Succeded, recordServiceCall.ServiceCallId, recordServiceCall.ThePatient, recordEntries);

            recordEntryCallback(e);
            return true;
        }

        private String GetDefaultExternalPatientKeyFromPatientEPKCollection(ExternalPatientKeyCollection externalPatientKeys)
        {
            // Returns the value of the default external key. It returns an empty string when the
            // collection is null, has no keys, gives no default key, or its default key is empty.
            // GetDefaultPatientKey(true) is called only when HasPatientKeys is true.
            if (null == externalPatientKeys)
                return String.Empty;

            ExternalPatientKey epk = externalPatientKeys.HasPatientKeys ? externalPatientKeys.GetDefaultPatientKey(true) : null;
            return null != epk && !epk.IsEmpty ? epk.ExternalPatientKeyValue : String.Empty;
        }

		private bool RequestVertragsteinahme(IPatientRecordServiceCall recordServiceCall, RecordEntryCallbackDelegate recordEntryCallback)
        {
            SubView subView = null;
            PatientRecordEntry recordEntries = new PatientRecordEntry();
            string detailText = string.Empty;
            // Shows the patient's contracts subview and reports a fixed detail entry. No callback
            // is registered on the document, so this direct callback is the only report the caller
            // gets.
            PatientDocument pd = OpenPatientDocumentForGivenPatient(recordServiceCall.ThePatient.PatientID);
            if (null == pd || null == pd.ChildWindow)
            {
                recordEntryCallback(new RecordEntryCallbackArgs(ServiceCallResult.ShowRecordEntryShowInContextFailed,
                    recordServiceCall.ServiceCallId, recordServiceCall.ThePatient, null));
                return false;
            }
            
            pd.ChildWindow.ActivateSubView("PatientContracts");
            subView = pd.GetSubViewByKey("PatientContracts");
            // The document is refreshed after the contracts subview has been activated.
            pd.ForceUpdatePatientView();
            pd.ForceUpdate();

            recordEntries = new PatientRecordEntry();
            recordEntries.DetailText = string.Format("Vertragsteilnahme");
            recordEntries.DetailTextShort = recordEntries.DetailText;
            recordEntries.IdEntry = -1;
            recordEntries.TimeInserted = DateTime.Now;
            recordEntries.PatientId = recordServiceCall.ThePatient.PatientID;

            recordEntries.ThirdPartyId = GetDefaultExternalPatientKeyFromPatientEPKCollection(recordServiceCall.ThePatient.ExternalPatientKeys);
            RecordEntryCallbackArgs e = new RecordEntryCallbackArgs(ServiceCallResult.ShowRecordEntryShowInContextFailed, recordServiceCall.ServiceCallId, recordServiceCall.ThePatient, recordEntries);

            recordEntryCallback(e);
            return true;
        }

		private bool RequestPatientFileCard(IPatientRecordServiceCall recordServiceCall, RecordEntryCallbackDelegate recordEntryCallback)
        {
            // Delegates to ShowPatientFileCard, which shows the PHR; both main-data idents from
            // InsertNewEntry land here.
            return ShowPatientFileCard(recordServiceCall, recordEntryCallback);
        }

        private bool RequestAddNewPatient(IPatientRecordServiceCall recordServiceCall, RecordEntryCallbackDelegate recordEntryCallback)
        {
            SubView subView = null;
            PatientRecordEntry recordEntries = new PatientRecordEntry();
            string detailText = string.Empty;
            // Shows the patient main view and reports an accept-patient entry.
            PatientDocument pd = OpenPatientDocumentForGivenPatient(recordServiceCall.ThePatient.PatientID);
            if (null == pd || null == pd.ChildWindow)
            {
                recordEntryCallback(new RecordEntryCallbackArgs(ServiceCallResult.ShowRecordEntryShowInContextFailed,
                    recordServiceCall.ServiceCallId, recordServiceCall.ThePatient, null));
                return false;
            }

            pd.ChildWindow.ActivateSubView("PatientMainView");
            subView = pd.GetSubViewByKey("PatientMainView");
            {
                recordEntries = new PatientRecordEntry();
                // The detail text is formatted from a resource with the application title
                // inserted, or with an empty string when that title is "VFA".
                recordEntries.DetailText = string.Format(StringResources.SR.InsertNewEntry_AcceptPatient, AppRuntime.ContentManager.ApplicationTitle == "VFA" ? string.Empty : AppRuntime.ContentManager.ApplicationTitle);
                recordEntries.DetailTextShort = recordEntries.DetailText;
                recordEntries.IdEntry = -1;
                recordEntries.TimeInserted = DateTime.Now;
                recordEntries.PatientId = recordServiceCall.ThePatient.PatientID;

                recordEntries.ThirdPartyId = GetDefaultExternalPatientKeyFromPatientEPKCollection(recordServiceCall.ThePatient.ExternalPatientKeys);
                RecordEntryCallbackArgs e = new RecordEntryCallbackArgs(ServiceCallResult.ShowRecordEntryShowInContextFailed, recordServiceCall.ServiceCallId, recordServiceCall.ThePatient, recordEntries);

                recordEntryCallback(e);
                return true;
            }
        }

        private bool RequestPxsSynchronisation(IPatientRecordServiceCall recordServiceCall, RecordEntryCallbackDelegate recordEntryCallback)
        {
            // Starts an asynchronous PXS document import and reports its outcome later. The entry
            // object is created before the import and captured by the completion delegate, which
            // fills in the time and text, so this method returns true before the caller's callback
            // fires. Without IPxsClientService the method still returns true and the callback is
            // never called.
            IPxsClientService pxsClientService = CommonServiceManager.GetService<IPxsClientService>();
            PatientRecordEntry synchronisationEntry = new PatientRecordEntry();
            PatientRecordEntry pre = new PatientRecordEntry();
            synchronisationEntry.IdEntry = -1;            
            synchronisationEntry.PatientId = recordServiceCall.ThePatient.PatientID;

            PatientDocument pd = OpenPatientDocumentForGivenPatient(recordServiceCall.ThePatient.PatientID);
            if (null == pd || null == pd.ChildWindow)
            {
                recordEntryCallback(new RecordEntryCallbackArgs(ServiceCallResult.ShowRecordEntryFailed,
                    recordServiceCall.ServiceCallId, recordServiceCall.ThePatient, null));
                return false;
            }

            // The PHR is activated and the document refreshed before the import starts,
            // independent of the import's result.
            pd.ChildWindow.ActivateSubView("KeyPhr");
            pd.ForceUpdatePatientView();
            pd.ForceUpdate();

            if (pxsClientService != null)
            {
                // Completion delegate: the entry always receives the import timestamp. Without an
                // error it reports Succeded with the completed text; with an error it reports
                // ShowRecordEntryFailed with the aborted text, and the error object itself is not
                // passed on. The final null is the state argument.
                pxsClientService.ImportDocumentsAsync(delegate(DateTime importTimeStamp, Exception error, object state)
                {
                    //import works even if it has an error
                    synchronisationEntry.TimeInserted = importTimeStamp;

                    if (error == null)
                    {
                        synchronisationEntry.DetailText = String.Format("PXS Synchronisation am {0}", synchronisationEntry.TimeInserted);
                    }
                    else
                    {
                        synchronisationEntry.DetailText = String.Format("PXS Synchronisation am {0} abgebrochen", synchronisationEntry.TimeInserted);
                    }
                  
                    synchronisationEntry.DetailTextShort = synchronisationEntry.DetailText;

                    if (error == null)
                    {
                        recordEntryCallback(new RecordEntryCallbackArgs(ServiceCallResult.Succeded,
                        recordServiceCall.ServiceCallId, recordServiceCall.ThePatient, synchronisationEntry));
                    }
                    else
                    {
                        recordEntryCallback(new RecordEntryCallbackArgs(ServiceCallResult.ShowRecordEntryFailed,
                        recordServiceCall.ServiceCallId, recordServiceCall.ThePatient, synchronisationEntry));
                    }


               }, null);
            }
            return true;
        }


        private bool RequestWoundTreatment(IPatientRecordServiceCall recordServiceCall, RecordEntryCallbackDelegate recordEntryCallback)
        {
            // Opens a new wound diagnosis for the patient, with the dialog parented to the active
            // child window.
            AppRuntime.LayoutManager.BringMainWindowToFront();

            IWoundDocService woundDoc = ServiceManager.GetService<IWoundDocService>();

            PatientDocument pd = OpenPatientDocumentForGivenPatient(recordServiceCall.ThePatient.PatientID);

            if (null == pd || null == pd.ChildWindow)
            {
                recordEntryCallback(new RecordEntryCallbackArgs(ServiceCallResult.ShowRecordEntryFailed,
                    recordServiceCall.ServiceCallId, recordServiceCall.ThePatient, null));
                return false;
            }
            
            
            pd.ForceUpdatePatientView();
            pd.ForceUpdate();
            // The callback is stored on the document before ShowNewWoundDiagnosis, and the
            // document's OnWoundDocSaved and OnWoundDocCancelled are passed as handlers, so the
            // outcome reaches the caller through the document rather than through this method.
            pd.SetCallBack(recordEntryCallback, recordServiceCall.ServiceCallId);
            woundDoc.ShowNewWoundDiagnosis(recordServiceCall.ThePatient, pd.OnWoundDocSaved, pd.OnWoundDocCancelled, AppRuntime.LayoutManager.ActiveChildWindow);
            return true;
        }

        private bool RequestEMutterpass(IPatientRecordServiceCall recordServiceCall, RecordEntryCallbackDelegate recordEntryCallback)
        {
            // Opens a new e-Mutterpass. The caller's callback travels with the service call inside
            // a RecordEntryCallbackHandler instead of being stored on the document.
            IMutterpassService emutterpass = ServiceManager.GetService<IMutterpassService>();

            AppRuntime.LayoutManager.BringMainWindowToFront();

            PatientDocument pd = OpenPatientDocumentForGivenPatient(recordServiceCall.ThePatient.PatientID);

            if (null == pd || null == pd.ChildWindow)
            {
                recordEntryCallback(new RecordEntryCallbackArgs(ServiceCallResult.ShowRecordEntryFailed,
                    recordServiceCall.ServiceCallId, recordServiceCall.ThePatient, null));
                return false;
            }
            
            // The document is opened and refreshed before the Mutterpass is shown.
            pd.ForceUpdatePatientView();
            pd.ForceUpdate();

            emutterpass.ShowNewMutterpass(recordServiceCall.ThePatient, new RecordEntryCallbackHandler(recordServiceCall, recordEntryCallback));            
            return true;
        }

        private bool RequestNotfalldaten(IPatientRecordServiceCall recordServiceCall, RecordEntryCallbackDelegate recordEntryCallback)
        {
            // The emergency subview is built before the document opens, with the callback wrapped
            // in a RecordEntryCallbackHandler. After the document opens, the same callback is also
            // registered on it.
            IEmergencyManagementService emergencyManagementService = ServiceManager.GetService<IEmergencyManagementService>();            
            String viewKey = StringResources.SR.Phr_Service_Notfalldaten;
            SubView subView = emergencyManagementService.GetEmergencyManagementSubView(new RecordEntryCallbackHandler(recordServiceCall, recordEntryCallback));

            AppRuntime.LayoutManager.BringMainWindowToFront();

            PatientDocument pd = OpenPatientDocumentForGivenPatient(recordServiceCall.ThePatient.PatientID);

            if (null == pd || null == pd.ChildWindow)
            {
                recordEntryCallback(new RecordEntryCallbackArgs(ServiceCallResult.ShowRecordEntryFailed,
                    recordServiceCall.ServiceCallId, recordServiceCall.ThePatient, null));
                return false;
            }
            pd.SetCallBack(recordEntryCallback, recordServiceCall.ServiceCallId);

            // The subview is added under the service's default key only when that key is missing
            // and titled with the emergency resource string; either way that key is then
            // activated.
            if (!pd.SubViewExists(emergencyManagementService.EmergencyDataViewDefaultKey, pd.ChildWindow))
                pd.ChildWindow.AddSubView(emergencyManagementService.EmergencyDataViewDefaultKey, subView, viewKey);

            pd.ForceUpdatePatientView();
            pd.ChildWindow.ActivateSubView(emergencyManagementService.EmergencyDataViewDefaultKey);
            return true;
        }

        private void RequestKUH(IPatientRecordServiceCall recordServiceCall, RecordEntryCallbackDelegate recordEntryCallback)
        {
            IKinderuntersuchungsheftService kuhSerive = ServiceManager.GetService<IKinderuntersuchungsheftService>();

            AppRuntime.LayoutManager.BringMainWindowToFront();

            PatientDocument pd = OpenPatientDocumentForGivenPatient(recordServiceCall.ThePatient.PatientID);

            kuhSerive.ShowNewKinderuntersuchungsheft(recordServiceCall.ThePatient, new RecordEntryCallbackHandler(recordServiceCall, recordEntryCallback));
        }

        private bool RequestDynForm(IPatientRecordServiceCall patientRecordCall, RecordEntryCallbackDelegate recordEntryCallback)
        {
            // Dynamic forms need an open document. GdtFormDriver then calls the form named by the
            // entry type's IdentName and ValidFrom and reports through a
            // RecordEntryCallbackHandler. If no document opens, ShowRecordEntryFailed is reported.
            PatientDocument pd = OpenPatientDocumentForGivenPatient(patientRecordCall.ThePatient.PatientID);

            if (null == pd || null == pd.ChildWindow)
            {
                recordEntryCallback(new RecordEntryCallbackArgs(ServiceCallResult.ShowRecordEntryFailed,
                    patientRecordCall.ServiceCallId, patientRecordCall.ThePatient, null));
                return false;
            }

            GdtFormDriver formDriver = new GdtFormDriver(ServiceManager.GetService<IFormFactoryService>());
            formDriver.CallForm(patientRecordCall.EntryType.IdentName, patientRecordCall.EntryType.ValidFrom, new RecordEntryCallbackHandler(patientRecordCall, recordEntryCallback));
            return true;
        }

        private bool ShowPatientFileCard(IPatientRecordServiceCall recordServiceCall, RecordEntryCallbackDelegate recordEntryCallback)
        {
            SubView subView = null;
            PatientRecordEntry recordEntries = new PatientRecordEntry();
            string detailText = string.Empty;
            // Registers the callback on the document, shows and refreshes the PHR, then
            // immediately reports an entry with empty detail text using
            // ShowRecordEntryShowInContextFailed.
            PatientDocument pd = OpenPatientDocumentForGivenPatient(recordServiceCall.ThePatient.PatientID);
            if (null == pd || null == pd.ChildWindow)
            {
                recordEntryCallback(new RecordEntryCallbackArgs(ServiceCallResult.ShowRecordEntryShowInContextFailed,
                    recordServiceCall.ServiceCallId, recordServiceCall.ThePatient, null));
                return false;
            }

            pd.SetCallBack(recordEntryCallback, recordServiceCall.ServiceCallId);
            pd.ChildWindow.ActivateSubView("KeyPhr");
            subView = pd.GetSubViewByKey("KeyPhr");
            pd.ForceUpdatePatientView();
            pd.ForceUpdate();

            recordEntries = new PatientRecordEntry();
            recordEntries.DetailText = string.Empty;
            recordEntries.DetailTextShort = recordEntries.DetailText;
            recordEntries.IdEntry = -1;
            recordEntries.TimeInserted = DateTime.Now;
            recordEntries.PatientId = recordServiceCall.ThePatient.PatientID;
            recordEntries.ThirdPartyId = GetDefaultExternalPatientKeyFromPatientEPKCollection(recordServiceCall.ThePatient.ExternalPatientKeys);
            RecordEntryCallbackArgs e = new RecordEntryCallbackArgs(ServiceCallResult.ShowRecordEntryShowInContextFailed, recordServiceCall.ServiceCallId, recordServiceCall.ThePatient, recordEntries);

            recordEntryCallback(e);

            return true;
        }
        /// <summary>
        /// Adds a WaitingRoom entry to a content of type waiting room
        /// </summary>
        /// <param name="recordServiceCall"></param>
        private bool RequestAddWaitingRoom(IPatientRecordServiceCall recordServiceCall, RecordEntryCallbackDelegate recordEntryCallback, String waitingRoom, String comment)
        {
            // Creates one waiting room entry for the patient. waitingRoom has the form
            // name|flag|priority, and only the name is required. Example: "Lab|t|2" selects the
            // room named Lab and sets IsDate and priority Important; "Lab" alone gives IsDate
            // false and priority Normal. No rooms, or no room with that name, reports
            // ShowRecordEntryFailed and returns false.
            using (IWaitingRoomService waitingRoomService = CommonServiceManager.GetService<IWaitingRoomService>())
            {
                // The rooms are loaded for the current user's organisation and the patient's cost
                // center.
                WaitingRoom[] wrs = waitingRoomService.GetWaitingRooms(World.Instance.CurrentUser.Organisation.ID, recordServiceCall.ThePatient.CostCenterId, 0);                

                if (wrs.GetLength(0) == 0)
                {
                    //notify voice procedure bar of action                         
                    recordEntryCallback(new RecordEntryCallbackArgs(ServiceCallResult.ShowRecordEntryFailed,
                        recordServiceCall.ServiceCallId, recordServiceCall.ThePatient, null));
                    return false;
                }

                WaitingRoomEntry[] wre = new WaitingRoomEntry[1];
                wre[0] = new WaitingRoomEntry();
                // WaitingRoomID 0 stands for "no room found" and stays 0 unless a name matches
                // below.
                wre[0].WaitingRoomID = 0;

                string[] data = waitingRoom.Split('|');
                waitingRoom = data[0];

                bool isDate = false;
                if (data.GetLength(0) > 1)
                {
                    // The flag is compared after ToLower, so "t" or "T" means true and any other
                    // text means false.
                    if (data[1].ToLower() == "t")
                        isDate = true;
                }

                WaitingPriority prio = WaitingPriority.Normal;
                if (data.GetLength(0) > 2)
                {

                    // Priority codes "0" to "3" map to NotImportant, Normal, Important and
                    // SOSImportant; any other text keeps Normal.
                    switch (data[2])
                    {
                        case "0":
                            prio = WaitingPriority.NotImportant;
                            break;
                        case "1":
                            prio = WaitingPriority.Normal;
                            break;
                        case "2":
                            prio = WaitingPriority.Important;
                            break;
                        case "3":
                            prio = WaitingPriority.SOSImportant;
                            break;
                        default:
                            prio = WaitingPriority.Normal;
                            break;
                    }
                }

                // There is no break, so when several rooms share the name the last one wins. Names
                // are compared exactly, including case.
                foreach (WaitingRoom wr in wrs)
                {
                    if (wr.WaitingRoomName == waitingRoom)
                    {
                        wre[0].WaitingRoomID = wr.WaitingRoomID;                        
                    }
                } if (wre[0].WaitingRoomID == 0)
                {
                    recordEntryCallback(new RecordEntryCallbackArgs(ServiceCallResult.ShowRecordEntryFailed,
                        recordServiceCall.ServiceCallId, recordServiceCall.ThePatient, null));
                    return false;
                }
                wre[0].PatientID = recordServiceCall.ThePatient.PatientID;
                wre[0].Note = comment;
                wre[0].Time = DateTime.Now;
                wre[0].IsDate = isDate;
                wre[0].Priority = prio;
                wre[0].UserID = World.Instance.CurrentUser.ID;

                // The caller is notified with no entry before CreateWaitingRoomEntry runs.
                recordEntryCallback(new RecordEntryCallbackArgs(ServiceCallResult.ShowRecordEntryShowInContextFailed,
                        recordServiceCall.ServiceCallId, recordServiceCall.ThePatient, null));
                 
                waitingRoomService.CreateWaitingRoomEntry(wre);
            }
                return true;
        }

        private static void GetAndResetCareProvider(CareProvider cp, string careProviderNumber, IUserManagementService ums)
        {
            // Makes the given care provider and number the selection in user management, stored as
            // the provider ID paired with a one-element number array. Nothing happens if cp or ums
            // is null. Example: cp.ID 42 with number "123" stores (42, ["123"]); a null number is
            // stored as a one-element array holding null.
            if (null != cp && null != ums)
            {
                ums.SelectedCareProviderNumber = new KeyValuePair<long, string[]>(cp.ID, new string[] { careProviderNumber });
            }
        }

        /// <summary>
        /// This functions selects diffrent document/views controls how to show the patient
        /// record entry! 
        /// </summary>
        /// <param name="entry">the phr entry</param>
        /// <param name="hintText">the Hinttext</param>
        /// <returns>success</returns>
        public bool ShowPatientRecordEntry(PatientRecordEntry entry, String hintText)
        {
            // Opens the entry's patient and picks a view by SystemEntryType. It returns false only
            // when no document or window is available; every branch returns true otherwise.
            PatientDocument pd = OpenPatientDocumentForGivenPatient(entry.PatientId);
            if (null != pd && null != pd.ChildWindow)
            {
                IService serviceToShow = null;
                switch (entry.EntryType.SystemEntryType)
                {
                    case SystemEntryType.FormularKVRezept:
                    case SystemEntryType.FormularMuster6:
                    case SystemEntryType.FormularGruenesRezept:
                    case SystemEntryType.FormularMuster18:
                        // KV, Muster6, green and Muster18 forms are reopened by their detail id,
                        // formatted with the invariant culture so the id string does not depend on
                        // the user's culture.
                        _FormularService.OpenFormular(entry.EntryDetail.IdDetail.ToString(CultureInfo.InvariantCulture));
                        break;
                    case SystemEntryType.WoundDocumentation:
                        // The service is fetched untyped and then cast. A missing service or a
                        // failed cast shows nothing and still counts as success.
                        serviceToShow = ServiceManager.GetService(typeof(IWoundDocService));
                        if (serviceToShow != null)
                        {
                            IWoundDocService serviceToWoundDoc = serviceToShow as IWoundDocService;

                            if (serviceToWoundDoc == null)
                            {
                                return true;
                            }

                            serviceToWoundDoc.ShowWoundDiagnosis(entry.EntryDetail.IdDetail, entry.IdEntry, AppRuntime.LayoutManager.ActiveChildWindow);
                        }
                        break;
                    case SystemEntryType.AtcMedikamentverordnung:
                    case SystemEntryType.AtcMedikationsplan:
                        // Medication prescriptions and plans are selected in the PHR, while the
                        // HzV checklists and HA schein entries below are opened there for editing.
                        pd.ChildWindow.ActivateSubView("KeyPhr");
                        pd.SelectEntryInPhr(entry);
                        break;
                    case SystemEntryType.HzVchecklist:
                    case SystemEntryType.ScheinHaAbrechnung:
                    case SystemEntryType.ScheinHaStammdatenScheinAbrechnung:
                    case SystemEntryType.HzVchecklistExternal:
                        pd.ChildWindow.ActivateSubView("KeyPhr");
                        pd.EditEntryInPhr(entry);
                        break;
                    default:
                        // Any other type refreshes the PHR with the hint text and then shows it.
                        pd.ForceUpdatePhr(null, hintText, null);
                        pd.ChildWindow.ActivateSubView("KeyPhr");
                        break;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// This service builds a sub view for all Patient Record Entry forms and sends back result states to calling views or
        /// system services for reaching back in to a service call
        /// </summary>
        /// <param name="recordServiceCall">all arguments</param>
        /// <param name="recordEntryCallback">the method that is called on reaching back. This is called even in pop up views. 
        /// The user can store every information in a collection that will get send back</param>
        /// <param name="winContext">A windows to do some stuff with this information for the user. can be null</param>
        public void ShowRecordEntry(IPatientRecordServiceCall recordServiceCall,
            IRecordEntrySearchAttributes searchAttribut,
            RecordEntryCallbackDelegate recordEntryCallback,
            IWin32Window winContext)
        {
            // Like InsertNewEntry, this maximizes the main window and brings it to the front
            // before anything else.
            AppRuntime.MainWindow.WindowState = FormWindowState.Maximized;
            AppRuntime.LayoutManager.BringMainWindowToFront();

            //Get a specific patient Record entry from database with the given time so many forms can be identified
            using (IPhrService phrService = CommonServiceManager.GetService<IPhrService>())
            {
                // The patient's entries inserted at searchAttribut.PatientRecordInserted are
                // loaded, and their count chooses the path. null means not found (a message, then
                // a failed callback); none means a non-form request handled by ident; more than
                // one opens the filtered PHR; exactly one is shown by its type. The service stays
                // open until the chosen handler returns, because the dispatch runs inside the
                // using block.
                PatientRecordEntry[] recordEntries = phrService.GetPatientRecordEntriesByTimeInserted(
                    searchAttribut.PatientRecordInserted, recordServiceCall.ThePatient.PatientID);
    

                if (recordEntries == null)
                {
                    MessageDialog.Show(null, StringResources.SR.PRSRecordEntryNotFound);
                    DoCancelCallback(recordServiceCall, recordEntryCallback);
                }
                else if (recordEntries.Length == 0)
                {
                    //Detect non form components
                    ShowNonFromForms(recordServiceCall, recordEntryCallback);
                }
                else if (recordEntries.Length > 1)
                {
                    ShowPxsSynchronisation(recordServiceCall, recordEntryCallback, searchAttribut);
                }
                // Detect standard forms!
                else
                {
                    ShowStandardForms(recordServiceCall, recordEntryCallback, recordEntries[0], searchAttribut);
                }
            }
        }

        /// <summary>
        /// This builds up non form components be means of record entry service calls. its for example to open new patient
        /// </summary>
        /// <param name="recordServiceCall"></param>
        /// <param name="recordEntryCallback"></param>
        private void ShowNonFromForms(IPatientRecordServiceCall recordServiceCall,
            RecordEntryCallbackDelegate recordEntryCallback)
        {
            // Handles requests that have no stored entry, chosen by ident: new patient shows the
            // main view, main data and ShowPatient show the PHR, contract participation shows the
            // contracts, and HA schein management adds and activates the schein subview. Each
            // branch reports plain success with no entry. An ident that matches none of them
            // returns without any callback.
            if (recordServiceCall.EntryType.IdentName == ProcedureType.ShowNewPatient.ToString() || recordServiceCall.EntryType.IdentName == ProcedureType.ShowFullNewPatient.ToString())
            {
                PatientDocument pd = OpenPatientDocumentForGivenPatient(recordServiceCall.ThePatient.PatientID);
                if (null == pd || null == pd.ChildWindow)
                {
                    recordEntryCallback(new RecordEntryCallbackArgs(ServiceCallResult.ShowRecordEntryFailed,
                        recordServiceCall.ServiceCallId, recordServiceCall.ThePatient, null));
                    return;
                }

                pd.ChildWindow.ActivateSubView("PatientMainView");
                SubView subView = pd.GetSubViewByKey("PatientMainView");

                DoSuccessCallback(recordServiceCall, recordEntryCallback);
            }
            else if (recordServiceCall.EntryType.IdentName == ProcedureType.ShowPatientMainData.ToString() || recordServiceCall.EntryType.IdentName == ProcedureType.ShowFullPatientMainData.ToString() || recordServiceCall.EntryType.IdentName == ProcedureType.ShowPatient.ToString())
            {
                PatientDocument pd = OpenPatientDocumentForGivenPatient(recordServiceCall.ThePatient.PatientID);
                if (null == pd || null == pd.ChildWindow)
                {
                    recordEntryCallback(new RecordEntryCallbackArgs(ServiceCallResult.ShowRecordEntryFailed,
                        recordServiceCall.ServiceCallId, recordServiceCall.ThePatient, null));
                    return;
                }

                pd.ChildWindow.ActivateSubView("KeyPhr");
                SubView subView = pd.GetSubViewByKey("KeyPhr");

                DoSuccessCallback(recordServiceCall, recordEntryCallback);
            }
            else if (recordServiceCall.EntryType.IdentName == ProcedureType.Vertragsteinahme.ToString())
            {
                PatientDocument pd = OpenPatientDocumentForGivenPatient(recordServiceCall.ThePatient.PatientID);
                if (null == pd || null == pd.ChildWindow)
                {
                    recordEntryCallback(new RecordEntryCallbackArgs(ServiceCallResult.ShowRecordEntryFailed,
                        recordServiceCall.ServiceCallId, recordServiceCall.ThePatient, null));
                    return;
                }

                pd.ChildWindow.ActivateSubView("PatientContracts");
                SubView subView = pd.GetSubViewByKey("PatientContracts");

                DoSuccessCallback(recordServiceCall, recordEntryCallback);
            }
            else if (recordServiceCall.EntryType.IdentName == ProcedureType.HaLeistungsverwaltung.ToString())
            {
                IScheinManagementService scheinManagementService = ServiceManager.GetService<IScheinManagementService>();
                // The schein subview is built before the document opens and is added only when the
                // default key is not already present.
                SubView subView = scheinManagementService.GetScheinManagementSubView(recordServiceCall.ThePatient);

                PatientDocument pd = OpenPatientDocumentForGivenPatient(recordServiceCall.ThePatient.PatientID);
                if (null == pd || null == pd.ChildWindow)
                {
                    recordEntryCallback(new RecordEntryCallbackArgs(ServiceCallResult.ShowRecordEntryFailed,
                        recordServiceCall.ServiceCallId, recordServiceCall.ThePatient, null));
                    return;
                }
                string view = "Leistungsverwaltung";

                if (!pd.SubViewExists(scheinManagementService.ScheinManagementSubViewDefaultKey, pd.ChildWindow))
                    pd.ChildWindow.AddSubView(scheinManagementService.ScheinManagementSubViewDefaultKey, subView, view);

                pd.ChildWindow.ActivateSubView(scheinManagementService.ScheinManagementSubViewDefaultKey);
                DoSuccessCallback(recordServiceCall, recordEntryCallback);
            }
        }

        /// <summary>
        /// This methods show pxs synchronisation
        /// </summary>
        /// <param name="recordServiceCall">the record entry service call</param>
        /// <param name="recordEntryCallback"></param>
        /// <param name="searchAttribut"></param>
        private void ShowPxsSynchronisation(IPatientRecordServiceCall recordServiceCall,
            RecordEntryCallbackDelegate recordEntryCallback,
            IRecordEntrySearchAttributes searchAttribut)
        {
            #region Show Pxs view with PRE

            try
            {
                // Shows the PHR with a custom filter grouped and ordered by date, built for the
                // patient with PractitionerQualification.Arzt, AccountingMode.Gesetzlich and an
                // empty entry-type map, then reports success.
                PatientDocument pd = OpenPatientDocumentForGivenPatient(recordServiceCall.ThePatient.PatientID);
                if (null == pd || null == pd.ChildWindow)
                {
                    recordEntryCallback(new RecordEntryCallbackArgs(ServiceCallResult.ShowRecordEntryFailed,
                        recordServiceCall.ServiceCallId, recordServiceCall.ThePatient, null));
                    return;
                }

                // The active subview is cast to PhrView below, which relies on "KeyPhr" having
                // just been activated here.
                pd.ChildWindow.ActivateSubView("KeyPhr");
                
                EntryFilter ef = new EntryFilter("CustomFilter", false,
                    FilterGroupBy.Date,
                    FilterOrderBy.Date, recordServiceCall.ThePatient, (int)PractitionerQualification.Arzt, AccountingMode.Gesetzlich, new Dictionary<long, EntryType>());

                ((PhrView)pd.ActiveSubView).ForceUpdate(ef);
                DoSuccessCallback(recordServiceCall, recordEntryCallback);
            }
            catch (Exception excp)
            {
                // On any exception the caller first receives a failed callback and the exception
                // is then rethrown, so both the callback and the caller's own handling see the
                // failure. ShowStandardForms and ShowDynForm follow the same pattern.
                DoCancelCallback(recordServiceCall, recordEntryCallback);
                throw excp;
            }
            #endregion
        }

        private void ShowStandardForms(IPatientRecordServiceCall recordServieCall,
            RecordEntryCallbackDelegate recordEntryCallback,
            PatientRecordEntry entry,
            IRecordEntrySearchAttributes searchAttribut)
        {
            // Shows a single stored entry according to its SystemEntryType. Most branches open the
            // patient document first; if that fails they send a failed callback and leave the
            // switch, and on success they send a plain success callback without an entry.
            // Exceptions send a failed callback and are rethrown.
            switch (entry.EntryType.SystemEntryType)
            {
                case SystemEntryType.FormularMuster6:
                case SystemEntryType.FormularGruenesRezept:
                case SystemEntryType.FormularMuster18:
                    try
                    {
                        PatientDocument pd = OpenPatientDocumentForGivenPatient(recordServieCall.ThePatient.PatientID);
                        if (null == pd || null == pd.ChildWindow)
                        {
                            DoCancelCallback(recordServieCall, recordEntryCallback);
                            break;
                        }

                        // The stored form is reopened by its detail id as an invariant-culture
                        // string, as in ShowPatientRecordEntry.
                        _FormularService.OpenFormular(entry.EntryDetail.IdDetail.ToString(CultureInfo.InvariantCulture));
                        DoSuccessCallback(recordServieCall, recordEntryCallback);
                    }
                    catch (Exception excp)
                    {
                        DoCancelCallback(recordServieCall, recordEntryCallback);
                        throw excp;
                    }
                    break;
                case SystemEntryType.WoundDocumentation:
                    try
                    {
                        // A missing wound service or a failed cast leaves the switch with no
                        // callback at all. When the service is present, the callback is stored on
                        // the document before the diagnosis is shown.
                        IService serviceToShow = ServiceManager.GetService(typeof(IWoundDocService));
                        if (serviceToShow != null)
                        {
                            IWoundDocService serviceToWoundDoc = serviceToShow as IWoundDocService;

                            if (serviceToWoundDoc == null)
                            {
                                break;
                            }

                            AppRuntime.LayoutManager.BringMainWindowToFront();
                            PatientDocument pd = OpenPatientDocumentForGivenPatient(recordServieCall.ThePatient.PatientID);
                            if (null == pd || null == pd.ChildWindow)
                            {
                                DoCancelCallback(recordServieCall, recordEntryCallback);
                                break;
                            }
                            pd.SetCallBack(recordEntryCallback, recordServieCall.ServiceCallId);

                            serviceToWoundDoc.ShowWoundDiagnosis(entry.EntryDetail.IdDetail, entry.IdEntry, AppRuntime.LayoutManager.ActiveChildWindow);
                            DoSuccessCallback(recordServieCall, recordEntryCallback);
                        }
                    }
                    catch (Exception excp)
                    {
                        DoCancelCallback(recordServieCall, recordEntryCallback);
                        throw excp;
                    }
                    break;

                case SystemEntryType.JugenduntersuchungSchwangerschaftsvorsorge:
                    try
                    {
                        // The Mutterpass is shown only when the EMutterpass licence function is
                        // present. Without it, an error naming the application title is shown and
                        // no callback is sent.
                        if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.EMutterpass))
                        {
                            IMutterpassService msMs = ServiceManager.GetService<IMutterpassService>();
                            AppRuntime.LayoutManager.BringMainWindowToFront();
                            PatientDocument pd = OpenPatientDocumentForGivenPatient(recordServieCall.ThePatient.PatientID);
                            if (null == pd || null == pd.ChildWindow)
                            {
                                DoCancelCallback(recordServieCall, recordEntryCallback);
                                break;
                            }
                            msMs.ShowMutterpass(entry.EntryDetail.IdDetail, entry.IdEntry, AppRuntime.LayoutManager.ActiveChildWindow);
                            DoSuccessCallback(recordServieCall, recordEntryCallback);
                        }
                        else
                        {
                            MessageDialog.ShowError(AppRuntime.MainWindow, String.Format("Das gewählte Formular wird in {0} nicht unterstützt.", AppRuntime.ContentManager.ApplicationTitle));
                        }
                    }
                    catch (Exception)
                    {
                        DoCancelCallback(recordServieCall, recordEntryCallback);
                        throw;
                    }
                    break;

                case SystemEntryType.JugenduntersuchungKinderuntersuchung:
                    try
                    {
                        // The child examination booklet is shown by detail and entry id, parented
                        // to the active child window.
                        IKinderuntersuchungsheftService kuhMs = ServiceManager.GetService<IKinderuntersuchungsheftService>();
                        AppRuntime.LayoutManager.BringMainWindowToFront();

                        PatientDocument pd = OpenPatientDocumentForGivenPatient(recordServieCall.ThePatient.PatientID);
                        if (null == pd || null == pd.ChildWindow)
                        {
                            DoCancelCallback(recordServieCall, recordEntryCallback);
                            break;
                        }

                        kuhMs.ShowKinderuntersuchungsheft(entry.EntryDetail.IdDetail, entry.IdEntry, AppRuntime.LayoutManager.ActiveChildWindow);
                        DoSuccessCallback(recordServieCall, recordEntryCallback);
                    }
                    catch (Exception)
                    {
                        DoCancelCallback(recordServieCall, recordEntryCallback);
                        throw;
                    }
                    break;

               case SystemEntryType.Emergency:
                    try
                    {
                        AppRuntime.LayoutManager.BringMainWindowToFront();

                        PatientDocument pd = OpenPatientDocumentForGivenPatient(recordServieCall.ThePatient.PatientID);
                        if (null == pd || null == pd.ChildWindow)
                        {
                            DoCancelCallback(recordServieCall, recordEntryCallback);
                            break;
                        }

                        // The emergency subview is added under the service's default key on every
                        // call, titled with the emergency resource, and then activated.
                        IEmergencyManagementService urs = ServiceManager.GetService<IEmergencyManagementService>();
                        SubView subView = urs.GetEmergencyManagementSubView();
                        pd.ChildWindow.AddSubView(urs.EmergencyDataViewDefaultKey, subView, StringResources.SR.Phr_Service_Notfalldaten);
                        pd.ChildWindow.ActivateSubView(urs.EmergencyDataViewDefaultKey);
                        DoSuccessCallback(recordServieCall, recordEntryCallback);
                    }
                    catch (Exception excp)
                    {
                        DoCancelCallback(recordServieCall, recordEntryCallback);
                        throw excp;
                    }
                    break;
                case SystemEntryType.HzVchecklist:
                case SystemEntryType.FormularKVRezept:
                case SystemEntryType.FormularMuster06:
                case SystemEntryType.FormularGeMutterpass:
                case SystemEntryType.FormularEMutterpass:
                case SystemEntryType.FormularKinderuntersuchungsheft:
                case SystemEntryType.GesetzlicheBetreuung:
                case SystemEntryType.PersoenlicheAnamnese:
                case SystemEntryType.AnamneseArbeitsplatz:
                case SystemEntryType.KostenuebernahmeAntrag:
                case SystemEntryType.FormularMuster10:
                case SystemEntryType.HeilungskostenplanPlan:
                case SystemEntryType.HeilungskostenplanGenehmigung:
                case SystemEntryType.FormularMuster14Logopaedie:
                case SystemEntryType.BankeinzugsermaechtigungKarteikarte:
                case SystemEntryType.FormularMuster18Ergo:
                case SystemEntryType.FormularMuster13Phys:
                case SystemEntryType.UeberweisungPhysiotherapie:
                case SystemEntryType.UeberweisungErgotherapie:
                case SystemEntryType.UeberweisungLogopaedie:
                case SystemEntryType.UeberweisungPodologie:
                case SystemEntryType.Checkup:
                case SystemEntryType.UeberweisungZuArzt:
                case SystemEntryType.UeberweisungZuArztEinsehen:
                case SystemEntryType.Zytologie:
                case SystemEntryType.UeberweisungGesamtuebersicht:
                case SystemEntryType.FormularMuster10a:
                case SystemEntryType.FormularMuster56:
                case SystemEntryType.BeratungsprotokollErgotherapie:
                case SystemEntryType.BeratungsprotokollPhysiotherapie:
                case SystemEntryType.BeratungsprotokollLogopaedie:
                case SystemEntryType.CaseAndQualitymanagementCase:
                case SystemEntryType.CaseAndQualitymanagementCovisit:
                case SystemEntryType.CaseAndQualitymanagementDmpQm:
                case SystemEntryType.CaseAndQualitymanagementDocPreventation:
                case SystemEntryType.CaseAndQualitymanagementEMail:
                case SystemEntryType.CaseAndQualitymanagementKvInfoQuality:
                case SystemEntryType.CaseAndQualitymanagementQualifiedPhonecall:
                case SystemEntryType.CaseAndQualitymanagementTelephonecallProtocol:
                case SystemEntryType.CaseAndQualitymanagementTodo:
                case SystemEntryType.FormularMuster13Podo:
                case SystemEntryType.HzVProfile:
                case SystemEntryType.FormularMuster13Neu:
                case SystemEntryType.HzVMoas:
                case SystemEntryType.TherapieplanPT:
                case SystemEntryType.Verordnung:
                case SystemEntryType.DmpHzValSerives:
                case SystemEntryType.MammaNachweiskarte330:
                case SystemEntryType.HzVchecklistExternal:
                    // All of these types are stored as dynamic forms and are reopened from their
                    // PHR record id by ShowDynForm.
                    ShowDynForm(recordServieCall, recordEntryCallback, entry);
                    break;
                case SystemEntryType.JugenduntersuchungGebaerdentabelle:
                case SystemEntryType.JugenduntersuchungLaborheft:
                case SystemEntryType.JugenduntersuchungJugenduntersuchung:
                case SystemEntryType.JugenduntersuchungBewertungsbogenDickinson:
                case SystemEntryType.JugenduntersuchungBewertungsbogenKroger:
                case SystemEntryType.MammaFallakteDokumentenmappeVerkuerzt:
                case SystemEntryType.MammaFallakteDokumentemappe:
                case SystemEntryType.MammaFallakteQualitaetsdatenerhebung:
                case SystemEntryType.MammaNachweiskarte:
                case SystemEntryType.DiagnosesOverview:
                case SystemEntryType.AnamneseExtern:
                case SystemEntryType.MammaNachweiskarte007:
                case SystemEntryType.MammaNachweiskarte110:
                    try
                    {
                        // These types have no dedicated viewer here, so the PHR is shown with the
                        // same date-grouped custom filter that ShowPxsSynchronisation uses.
                        PatientDocument pd = OpenPatientDocumentForGivenPatient(recordServieCall.ThePatient.PatientID);
                        if (null == pd || null == pd.ChildWindow)
                        {
                            DoCancelCallback(recordServieCall, recordEntryCallback);
                            break;
                        }

                        pd.ChildWindow.ActivateSubView("KeyPhr");

                        EntryFilter ef = new EntryFilter("CustomFilter", false,
                            FilterGroupBy.Date,
                            FilterOrderBy.Date, recordServieCall.ThePatient, (int)PractitionerQualification.Arzt, AccountingMode.Gesetzlich, new Dictionary<long, EntryType>());

                        ((PhrView)pd.ActiveSubView).ForceUpdate(ef);
                        DoSuccessCallback(recordServieCall, recordEntryCallback);
                    }
                    catch (Exception excp)
                    {
                        DoCancelCallback(recordServieCall, recordEntryCallback);
                        throw excp;
                    }
                    break;

                
                default:
                    // Types not listed show a not-supported message and report
                    // ShowRecordEntryFailed.
                    MessageDialog.Show(null, StringResources.SR.PRSRecordEntryDocNotSupported);
                    recordEntryCallback(new RecordEntryCallbackArgs(ServiceCallResult.ShowRecordEntryFailed,
                        recordServieCall.ServiceCallId, recordServieCall.ThePatient, null));
                    break;
            }
        
        }

        /// <summary>
        /// This builds up new dyn forms and builds the patient data and the form data up for processing
        /// </summary>
        /// <param name="serviceCall"></param>
        /// <param name="recordEntryCallback"></param>
        /// <param name="entry"></param>
        private void ShowDynForm(IPatientRecordServiceCall serviceCall, RecordEntryCallbackDelegate recordEntryCallback,
            PatientRecordEntry entry)
        {
            try
            {
                // Loads the client form stored for the PHR record id, shows it and reports
                // success; the form service is resolved on each call.
                PatientDocument pd = OpenPatientDocumentForGivenPatient(serviceCall.ThePatient.PatientID);

                if (null == pd || null == pd.ChildWindow)
                {
                    DoCancelCallback(serviceCall, recordEntryCallback);
                    return;
                }


                IFormFactoryService ffs = ServiceManager.GetService<IFormFactoryService>();

                IClientForm cf = ffs.LoadForm(From.PhrRecordId(entry.IdEntry));
                cf.ShowView();

                DoSuccessCallback(serviceCall, recordEntryCallback);
            }
            catch (Exception excp)
            {
                DoCancelCallback(serviceCall, recordEntryCallback);
                throw excp;
            }
        }

        private static void DoSuccessCallback(IPatientRecordServiceCall recordServiceCall, RecordEntryCallbackDelegate recordEntryCallback)
        {
            // Reports success with no entry attached; every show path that does not build an entry
            // uses it.
            recordEntryCallback(new RecordEntryCallbackArgs(ServiceCallResult.Succeded,
                recordServiceCall.ServiceCallId, recordServiceCall.ThePatient, null));
        }

        private static void DoCancelCallback(IPatientRecordServiceCall serviceCall, RecordEntryCallbackDelegate recordEntryCallback)
        {
            // Reports ShowRecordEntryFailed with no entry attached.
            recordEntryCallback(new RecordEntryCallbackArgs(ServiceCallResult.ShowRecordEntryFailed,
                serviceCall.ServiceCallId, serviceCall.ThePatient, null));
        }

        #region IPatientRecordService Members

        /// <summary>
        /// Cache of GDT devices by id. GetAllGdtDevices loads it on its first call and
        /// ActualizeGdtDevicesCash replaces it; it is not reloaded otherwise.
        /// </summary>
        private Dictionary<long, GdtDevice> _GdtDevices;
        /// <summary>
        /// Retrieves GDT Devices available at the SMARTServer
        /// </summary>
        /// <returns></returns>
        public Dictionary<long, GdtDevice> GetAllGdtDevices()
        {
            // Lazy load: the empty dictionary assigned first is replaced by the service result,
            // and later calls return that same object. If the service call throws, the empty
            // dictionary stays in place and later calls return it without trying again.
            if (_GdtDevices == null)
            {
                _GdtDevices = new Dictionary<long, GdtDevice>();
                using (IPhrService phrService = CommonServiceManager.GetService<IPhrService>())
                {                    
                    _GdtDevices = phrService.GetAllGdtDevices().Dictionary;
                }
            }
            return _GdtDevices;
        }

        /// <summary>
        /// Actualizes GdtDevices cash with new set passed as parameter.
        /// </summary>
        /// <param name="gdtDevices"></param>
        public void ActualizeGdtDevicesCash(Dictionary<long, GdtDevice> gdtDevices)
        {
            // A null set is ignored and the current cache stays; any other dictionary becomes the
            // cache itself, not a copy.
            if (gdtDevices != null)
            {
                _GdtDevices = gdtDevices;
            }
        }

        /// <summary>
        /// Retrieves all EntryFiles for the given entry-id als DictionaryWrapper
        /// </summary>
        /// <param name="entryPrId">PatientRecordEntry-ID</param>
        /// <param name="window"></param>
        /// <returns>DictionaryWrapper[EntryFileId, EntryFiles]</returns>
        public DictionaryWrapper<long, EntryFile> GetEntryFilesByEntry(long entryPrId, IWin32Window window)
        {
            // Each of these data calls opens its own IPhrService and disposes it when the call
            // returns.
            using (IPhrService phrService = CommonServiceManager.GetService<IPhrService>())
            {
                return phrService.GetEntryFilesByEntry(entryPrId);
            }
        }


        /// <summary>
        /// Saves an EntryFile and returns the saved EntryFileId
        /// </summary>
        /// <param name="file">the EntryFile</param>
        /// <param name="window"></param>
        /// <returns></returns>
        public long SaveEntryFile(EntryFile file, IWin32Window window)
        {
            using (IPhrService phrService = CommonServiceManager.GetService<IPhrService>())
            {
                return phrService.SaveEntryFile(file);
            }
        }


        /// <summary>
        /// Retrieves one PatientRecordEntry PatientRecordEntries with an IDEntryPR that belongs to the Given Patient
        /// and who's id is in the given id list idEntryPrs
        /// </summary>
        /// <param name="entryDetailId"></param>
        /// <param name="systemEntryType"></param>
        /// <param name="winContext"></param>
        /// <returns>PatientRecordEntry[]</returns>
        public PatientRecordEntry GetPatientRecordEntryByIdEntryDetail(long entryDetailId, SystemEntryType systemEntryType, IWin32Window winContext)
        {
            using (IPhrService phrService = CommonServiceManager.GetService<IPhrService>())
            {
                return phrService.GetPatientRecordEntryByIdEntryDetail(entryDetailId, systemEntryType);
            }
        }

        /// <summary>
        /// Retrieves the PatientRecordEntry by patientRecordEntryId
        /// </summary>
        /// <param name="patientRecordEntryId"></param>
        /// <param name="winContext"></param>
        /// <returns>PatientRecordEntry</returns>
        public PatientRecordEntry GetPatientRecordEntryById(long patientRecordEntryId, IWin32Window winContext)
        {
            using (IPhrService phrService = CommonServiceManager.GetService<IPhrService>())
            {
                return phrService.GetPatientRecordEntryById(patientRecordEntryId);
            }
        }

        ///  <summary>
        /// Retrieves all PatientRecordEntries PatientRecordEntries with all the Given IDs in the array
        /// </summary>
        /// <param name="patientRecordEntryIds"></param>
        /// <returns></returns>
        public PatientRecordEntry[] GetPatientRecordEntriesByIDs(long[] patientRecordEntryIds)
        {
            // Null or empty input returns an empty array without calling the service, and a null
            // service result also becomes an empty array, so callers never receive null.
            if (patientRecordEntryIds == null || patientRecordEntryIds.Length == 0)
            {
                return new PatientRecordEntry[0];
            }
            else
            {
                using (IPhrService phrService = CommonServiceManager.GetService<IPhrService>())
                {
                    return phrService.GetPatientRecordEntriesByIds(patientRecordEntryIds) ?? new PatientRecordEntry[0];
                }
            }
        }

        /// <summary>
        /// Saves the passed PatientRecordEntry and all related PatientRecordEntryDetails.
        /// </summary>
        /// <param name="entry"></param>
        /// <param name="winContext"></param>
        /// <returns>the new IDR</returns>
        /// <exception cref="ValidationException">If incorrect properties at component PatientRecordEntry or PatientRecordEntryDetail occurs.</exception>
        public long[] SaveEntry(PatientRecordEntry entry, IWin32Window winContext)
        {
            long[] ids;

            // Saves through the PHR service and writes the first returned id back into
            // entry.IdEntry. If the entry had files, its EntryFiles are replaced with those stored
            // for the new id. Finally the open PHR of the patient is refreshed; an entry with
            // PatientId 0 or less makes that refresh throw after the save has happened.
            using (IPhrService phrService = CommonServiceManager.GetService<IPhrService>())
            {
                ids = phrService.SaveEntry(entry);
            }

            entry.IdEntry = ids[0];

            if (entry.EntryFiles.Count > 0)
                entry.EntryFiles = GetEntryFilesByEntry(entry.IdEntry, winContext).Dictionary;

            //update patient health record
            UpdateElectronicHealthRecord(entry);
            
            return ids;
        }

        /// <summary>
        /// Retrieves a EntryType from the database
        /// </summary>
        /// <param name="systemType">EntryType to retrieve</param>
        /// <returns>the EntryType</returns>
        private EntryType GetEntryTypeFromServer(SystemEntryType systemType)
        {
            // Used by GetEntryTypeBySystemEntryType for types that are not in the cache.
            using (IPhrService phrService = CommonServiceManager.GetService<IPhrService>())
            {
                return phrService.GetEntryTypeBySystemEntryType(systemType);
            }
        }

        /// <summary>
        /// Returns an dictionary with all available system entry types registered in the system
        /// </summary>
        /// <returns></returns>
        public Dictionary<long, EntryType> GetAllEntryTypes()
        {
            try
            {
                // Loads both caches when the id map is null or empty, then returns the cached map
                // itself rather than a copy. Any failure is wrapped in an Exception carrying the
                // unknown-type message.
                if ((null == _EntryTypeIdsToEntryTypes) || (_EntryTypeIdsToEntryTypes.Count <= 0))
                    GetEntryTypes();

                return _EntryTypeIdsToEntryTypes;
            }
            catch (Exception ex)
            {
                throw new Exception(StringResources.SR.UnkownSystemEntryType, ex);
            }
        }

        /// <summary>
        /// Retrieves a EntryType regarding the given SystemType
        /// </summary>
        /// <param name="sytemType">the SystemType</param>
        /// <returns>the EntryType</returns>
        public EntryType GetEntryTypeBySystemEntryType(SystemEntryType sytemType, IWin32Window winContext)
        {
            try
            {
                // _EntryTypes is filled by Initialize. Types that are not cached, such as
                // non-custom ones, are fetched from the server and added to both maps; a type the
                // server does not know (null) is not cached, so each lookup of it fails alike.
                if (!_EntryTypes.ContainsKey(sytemType))
                {
                    EntryType entryType = GetEntryTypeFromServer(sytemType);
                    _EntryTypeIdsToEntryTypes[entryType.IdEntryType] = entryType;
                    _EntryTypes[sytemType] = entryType;
                }

                return _EntryTypes[sytemType];
            }
            catch (Exception ex)
            {
                // Every failure, including an uninitialized cache or an unknown type, is rethrown
                // as a general Exception with the unknown-type message and the original as its
                // inner exception.
                throw new Exception(StringResources.SR.UnkownSystemEntryType, ex);
            }
        }

        /// <summary>
        /// Checks if the given Document is a PatientDocument
        /// </summary>
        /// <param name="Document">the Document to check for</param>
        /// <returns>true if, the validate Document is an PatientDocument</returns>
        public bool IsValidPatientDocument(Document document)
        {
            // A null document returns false, because is yields false for null.
            return document is PatientDocument;
        }

        /// <summary>
        /// Retrieves an PatientVisit for the given BehandlungsscheinId and Date
        /// </summary>
        /// <returns>the PatientVisit</returns>
        public List<PatientVisit> GetPatientVisitByDate(long scheinId, DateTime dateVisit, IWin32Window winContext)
        {
            using (IPhrService phrService = CommonServiceManager.GetService<IPhrService>())
            {
                // The service result is copied into a new List before the service is disposed.
                return new List <PatientVisit>(phrService.GetPatientVisitByDate(scheinId, dateVisit));
            }
        }

        /// <summary>
        /// Saves the given PatientVisit
        /// </summary>
        /// <param name="visit">the visit to save</param>
        /// <param name="winContext"></param>
        /// <returns>the PatientVisitId</returns>
        public long SavePatientVisit(PatientVisit visit, IWin32Window winContext)
        {
            using (IPhrService phrService = CommonServiceManager.GetService<IPhrService>())
            {
                return phrService.SavePatientVisit(visit);
            }
        }

        /// <summary>
        /// Opens the patient document in the dailystatistics context and the given subview
        /// </summary>
        /// <param name="res">all dailystatisticresults</param>
        /// <param name="currentResult">the current visible patient</param>
        /// <param name="subViewKey">the key of the subview to activate</param>
        /// <returns>true if activated, false if an error occured</returns>
        public bool OpenPatientDocument(DailyStatisticResult[] res, DailyStatisticResult currentResult, 
            string subViewKey)
        {
            // The daily statistic results are handed to the PHR refresh as its third argument,
            // then the given subview key is activated; false means no document or window was
            // available.
            PatientDocument pd = OpenPatientDocumentForGivenPatient(currentResult.Patient.PatientID);
            if (null == pd || null == pd.ChildWindow)
            {
                return false;
            }
            pd.ForceUpdatePhr(null, null, res);
            pd.ChildWindow.ActivateSubView(subViewKey);

            return true;
        }

        /// <summary>
        /// Mark entry file as read.
        /// </summary>
        /// <param name="entryFileId"></param>
        public void SetEntryFileRead(long entryFileId, bool isRead)
        {
            using (IPhrService phrService = CommonServiceManager.GetService<IPhrService>())
            {
                phrService.SetEntryFileRead(entryFileId, isRead);
            }
        }
        
		/// <summary>
        /// Get entry file by id
        /// </summary>
        /// <param name="entryFileId"></param>
        /// <returns>EntryFile</returns>
        public EntryFile GetEntryFileById(long entryFileId)
        {
            using (IPhrService phrService = CommonServiceManager.GetService<IPhrService>())
            {
                return phrService.GetEntryFileById(entryFileId);
            }
        }
		
		/// <summary>
        ///This method removes one PatientRecordEntry. It takes also care about the views in the
        ///front end side, and makes them update automaticly after this method is called. It gives
        ///back the amount of deleted entries. I this amount is unequal 1 something has gone wrong.
        /// </summary>
        /// <param name="objId">The id of the object to delete, called by the calling system.
        /// This id stands for a generic mix of different database-ids.
        /// </param>
        /// <param name="entryType">Ist der Typ der IDObject.</param>
        public bool DeletePatientRecordEntry(long objId, SystemEntryType entryType, IWin32Window callingWnd)
        {
            // Finds the entry by detail id and type, then deletes it through the active patient's
            // PHR view, whose answer is returned. CurrentEHR throws when the active window is not
            // a patient document.
            return CurrentEHR.PatientRecord.DeletePatientRecordEntry(GetPatientRecordEntryByIdEntryDetail(objId, entryType, callingWnd));
        }
		
        /// <summary>
        /// Reloads the patient health record (if opened).
        /// </summary>
        /// <param name="patientId"></param>
        public void ReloadElectronicHealthRecord(long patientId)
        {
            // Refreshes the PHR only when a document for this patient is already open, found by
            // the key that GenerateID builds; otherwise nothing happens. Id 0 is rejected with
            // ArgumentException.
            if (patientId == 0)
                throw new ArgumentException("patientId");

            string patientKey = PatientDocument.GenerateID(patientId);
            PatientDocument pd = AppRuntime.LayoutManager.FindDocument(patientKey) as PatientDocument;
            if (pd != null)
            {
                pd.ForceUpdatePhr(null, null, null);
            }
        }

        /// <summary>
        /// Reloads the patient health record (if opened).
        /// </summary>
        /// <param name="patient"></param>
        public void ReloadElectronicHealthRecord(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient)
        {
            // Null or unsaved patients are rejected with ArgumentException before the id overload
            // runs.
            if (patient == null || patient.IsNew)
                throw new ArgumentException("patient");

            ReloadElectronicHealthRecord(patient.PatientID);
        }

        public void UpdateElectronicHealthRecord(PatientRecordEntry entry, IList<AuditResultLog> auditResultLogs)
        {
            // The same open-document refresh as ReloadElectronicHealthRecord, keyed by the entry's
            // patient. A null entry or a PatientId of 0 or less throws ArgumentException.
            if (entry == null || entry.PatientId <= 0)
                throw new ArgumentException("entry");

            string patientKey = PatientDocument.GenerateID(entry.PatientId);
            PatientDocument pd = AppRuntime.LayoutManager.FindDocument(patientKey) as PatientDocument;
            if (pd != null)
            {
                pd.ForceUpdatePhr(null, null, null);
            }
        }

        /// <summary>
        /// //fuegt einen angefertigten Patientenakteneintrag hinzu.
        /// </summary>
        /// <param name="entry"></param>
        public void UpdateElectronicHealthRecord(PatientRecordEntry entry)
        {
            // Convenience overload; SaveEntry and SaveSimpleTextEntryDetail refresh through it.
            UpdateElectronicHealthRecord(entry, null);
        }

        /// <summary>
        /// Retrieves the seleceted phr entries or all
        /// </summary>
        /// <param name="selectedOnly">true if only selected</param>
        /// <param name="includeAttachments">Specify true, to save a reload. Attachements are included</param>
        /// <returns>all selected or all phr entries depends on parameter</returns>
        public PatientRecordEntry[] RetrieveHealthRecordEntries(bool selectedOnly, bool includeAttachments)
        {
            try
            {
                // Reads the ids from the active PHR grid (selected only, or all), then loads the
                // entries with or without attachments. Any exception, including having no active
                // patient document, is logged and yields an empty array.
                PhrView phrView = CurrentEHR;
                long[] ids = phrView.PatientRecord.FilterGrid.GetEntriesIDs(selectedOnly);
                if (includeAttachments)
                {
                    return GetPhrEntriesWithAttachments(ids);
                }
                else
                {
                    return GetPatientRecordEntriesByIDs(ids);
                }
            }
            catch (Exception excp)
            {
                Log.Error(excp.Message, excp);
                return new PatientRecordEntry[0];
            }
        }
        
        /// <summary>
        /// return the selected field ids from the current phr view
        /// </summary>
        /// <returns></returns>
        public long[] GetSelectedPhrEntriesIDs()
        {
            // Unlike RetrieveHealthRecordEntries, this lets exceptions from CurrentEHR reach the
            // caller.
            PhrView phrView = CurrentEHR;
            bool selectedOnly = true;
            return phrView.PatientRecord.FilterGrid.GetEntriesIDs(selectedOnly);
        }

        /// <summary>
        /// Retrieve selected ids and entry types
        /// </summary>
        /// <returns></returns>
        public Dictionary<long, EntryType> GetSelectedEntryIdsWithType()
        {
            var phrView = CurrentEHR;
            return phrView.PatientRecord.FilterGrid.GetEntryIdsWithType(true);
        }

        /// <summary>
        /// This methods deselect all checked phr entries. 
        /// </summary>
        public void DeselectHealthRecordEntries()
        {
            // Clears the checked entries in the active PHR grid; CurrentEHR must resolve for this
            // to work.
            PhrView phrView = CurrentEHR;            
            phrView.PatientRecord.FilterGrid.DeselectAllEntries();
        }

        /// <summary>
        /// Creates a new PatientRecordEntry and inserts it into the database.
        /// </summary>
        /// <returns>the created instance of type PatientRecordEntry</returns>
        public PatientRecordEntry CreateHealthRecordEntry(SystemEntryType systemEntryType, String entryText, List<EntryFile> attachedFiles, String thirdPartyId)
        {
            // Inserts through the active PHR view, attributed to the current user; CurrentEHR must
            // resolve.
            return CurrentEHR.PatientRecord.InsertNewEntry(systemEntryType, entryText, attachedFiles, World.Instance.CurrentUser.ID, thirdPartyId);
        }
        
        /// <summary>
        /// Inserts a SysemEntryType to the entry type stack
        /// </summary>
        /// <param name="systemEntryType">entry type</param>
        public void PushQuickInputSystemEntryTypeToStack(SubView subView, SystemEntryType systemEntryType)
        {
            // The stack for a subview is created on its first push. Example: pushing A and then B
            // on one subview makes Peek return B, and successive Pops return B, then A, then null.
            if (!_QuickInputSystemEntryTypeStack.ContainsKey(subView))
            {
                _QuickInputSystemEntryTypeStack[subView] = new Stack<SystemEntryType>();
            }
            _QuickInputSystemEntryTypeStack[subView].Push(systemEntryType);
        }

        /// <summary>
        /// Peeks quick input sytem entry type stack
        /// </summary>
        /// <returns></returns>
        public Nullable<SystemEntryType> PeekQuickInputSystemEntryTypeToStack(SubView subView)
        {
            if (!_QuickInputSystemEntryTypeStack.ContainsKey(subView))
            {
                return null;
            }
            try
            {
                // Peek on an empty stack throws InvalidOperationException; it is caught, so an
                // empty stack reads as null, the same as a subview that was never pushed to.
                return _QuickInputSystemEntryTypeStack[subView].Peek();
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Pops sytem entry type from the quick info stack
        /// </summary>
        public Nullable<SystemEntryType> PopQuickInputSystemEntryTypeToStack(SubView subView)
        {
            if (!_QuickInputSystemEntryTypeStack.ContainsKey(subView))
            {
                return null;
            }
            try
            {
                // Handles an empty stack the same way as Peek. The stack itself stays in the
                // dictionary even after it has been emptied.
                return _QuickInputSystemEntryTypeStack[subView].Pop();
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Clears sytem entry type from the quick info stack
        /// </summary>
        public void ClearQuickInfoSystemEntryTypeStack(SubView subView)
        {
            if (!_QuickInputSystemEntryTypeStack.ContainsKey(subView))
            {
                return;
            }
            // Removes the whole stack, so the next push for this subview starts a fresh one.
            _QuickInputSystemEntryTypeStack.Remove(subView);
        }

        public PatientRecordEntry SaveSimpleTextEntryDetail(PatientRecordEntry entry, IWin32Window owner)
        {
            using (IPhrService phrService = CommonServiceManager.GetService<IPhrService>())
            {
                // The service returns the saved entry, which replaces the argument; the file
                // reload and the PHR refresh then work on that returned object.
                entry = phrService.SaveSimpleTextEntryDetail(entry);
            }

            if (entry.EntryFiles.Count > 0)
                entry.EntryFiles = GetEntryFilesByEntry(entry.IdEntry, owner).Dictionary;

            //update patient health record
            UpdateElectronicHealthRecord(entry);

            return entry;
        }

        /// <summary>
        /// This method does the database call for deleting a SimpleTextEntryDetail.
        /// 
        /// The Attribute SimpleTextEntryDetailWithBlob.IdEntryDetail has to be >0 and should retrieved from the PatientRecordEntry.EntryDetail.IdDetail
        /// </summary>
        /// <param name="entry"></param>
        /// <returns></returns>
        public void DeleteSimpleTextEntryDetail(PatientRecordEntry entry)
        {
            // A null entry is ignored; any other entry is passed to the service as given.
            if (null == entry) { return; }
            using (IPhrService phrService = CommonServiceManager.GetService<IPhrService>())
            {
                phrService.DeleteSimpleTextEntryDetail(entry);
            }
        }

        /// <summary>
        /// Updates the Phr after an entry is deleted
        /// </summary>
        /// <param name="entry"></param>
        public void UpdatePhrAfterDelete(PatientRecordEntry entry)
        {
            // A null entry or a PatientId of 0 or less throws ArgumentException. Only an already
            // open document of that patient is updated.
            if (entry == null || entry.PatientId <= 0)
                throw new ArgumentException("entry");

            string patientKey = PatientDocument.GenerateID(entry.PatientId);
            PatientDocument pd = AppRuntime.LayoutManager.FindDocument(patientKey) as PatientDocument;
            if (pd != null)
            {
                pd.ForceUpdatePhrAfterDelete(entry);
            }
        }

        /// <summary>
        /// fuer Advice-Server-Aufruf
        /// </summary>
        /// <param name="patientID"></param>
        public void ShowHaAdvice(long patientId, bool showAdvice)
        {
            // Without a view, the patient's open document is looked up.
            ShowHaAdvice(patientId, null, showAdvice);
        }
        public void ShowHaAdvice(long patientId, SubView phrView, bool showAdvice)
        {
            // A view that is not a PhrView is treated like no view: the PHR subview of the
            // patient's open document is used, and nothing happens if there is no such document or
            // subview. The flag is set on the view's PatientRecord.
            if (phrView == null || !(phrView is PhrView) || (phrView as PhrView) == null)
            {
                PatientDocument pd = AppRuntime.LayoutManager.FindDocument(PatientDocument.GenerateID(patientId)) as PatientDocument;
                if (pd != null)
                {
                    phrView = pd.GetSubViewByKey("KeyPhr") as PhrView;
                    if (phrView != null)
                    {
                        (phrView as PhrView).PatientRecord.ShowHaAdvice = showAdvice;
                    }
                }

            }
            else
            {
                (phrView as PhrView).PatientRecord.ShowHaAdvice = showAdvice;
            }

        }

        /// <summary>
        /// liefert die ID des aktuell aktiven Patienten.
        /// </summary>
        /// <returns></returns>
        public long GetCurrentPatientID()
        {
            Dorrezo.Evlerio.Beo.PatientManagement.Patient p;
            // Returns -1 when no patient is current.
            if ((p = this.CurrentPatient) == null)
                return -1;

            return p.PatientID;
        }

        public DataSet FilterAllEntries(PatientRecordEntryRequest r)
        {
            using (IPhrService phrService = CommonServiceManager.GetService<IPhrService>())
            {
                return phrService.FilterAllEntries(r);
            }
        }

        public List<string> SelectPatientRecordEntries(
            long patientId,
            long costCenterId,
            long userId,
            List<SystemEntryType> lset,
            int lastXMonth)
        {
            // Builds a filter request from the client type, cost center, patient, user, included
            // types and month span, loads the matching entries and lets the user pick in a dialog.
            // Only OK returns the dialog's selection; otherwise the list is empty. The dialog is
            // closed and disposed afterwards.
            List<string> returValue = new List<string>();

            PatientRecordEntryRequest req = new PatientRecordEntryRequest();
            req.ClientType = AppRuntime.FeatureProvider.ClientType;
            req.CostCenterId = costCenterId;
            req.PatientId = patientId;
            req.UserId = userId;
            req.IncludeTypes = lset;
            req.LastXMonth = lastXMonth;

            DataSet existingEntries = FilterAllEntries(req);

            SelectPatientRecordEntryDialog sele = new SelectPatientRecordEntryDialog(existingEntries, "Bitte wählen Sie die zu übernehmende Karteikarteneinträge aus", false, true);

            if (sele.ShowDialog() == DialogResult.OK)
            {
                returValue = sele.Selected;
            }
            sele.Close();
            sele.Dispose();

            return returValue;
        }

        /// <summary>
        /// This methods selects Patient Record Entry. This returns a list of record entries
        /// </summary>
        /// <param name="patientId"></param>
        /// <param name="costCenterId"></param>
        /// <param name="userId"></param>
        /// <param name="lset"></param>
        /// <param name="lastXMonth"></param>
        /// <returns></returns>
        public List<PatientRecordEntry> SelectPatientRecordEntriesByEntry(
            long patientId, long costCenterId, long userId, List<SystemEntryType> lset, int lastXMonth, bool showMEPComplete = false, bool showePAEntries = false)
        {
            // Works like SelectPatientRecordEntries but returns the chosen entries themselves, and
            // passes the two display flags, both false by default, to the dialog.
            List<PatientRecordEntry> returValue = new List<PatientRecordEntry>();

            PatientRecordEntryRequest req = new PatientRecordEntryRequest();
            req.ClientType = AppRuntime.FeatureProvider.ClientType;
            req.CostCenterId = costCenterId;
            req.PatientId = patientId;
            req.UserId = userId;
            req.IncludeTypes = lset;
            req.LastXMonth = lastXMonth;

            DataSet existingEntries = FilterAllEntries(req);

            SelectPatientRecordEntryDialog sele = new SelectPatientRecordEntryDialog(existingEntries, "Bitte wählen Sie die zu übernehmende Karteikarteneinträge aus", showMEPComplete, showePAEntries);

            if (sele.ShowDialog() == DialogResult.OK)
            {
                returValue = sele.SelectedEntries;
            }
            sele.Close();
            sele.Dispose();

            return returValue;
        }

        /// <summary>
        /// This methods tries to retrieve all Patient Record Entries from the given id list
        /// </summary>
        /// <param name="patientRecordEntryIds">the id array</param>
        /// <returns>Thee Patient Record Entries. With all Entry Details! No document attachments are loaded! This is to
        /// load many Patient Record Entries for pdf or other export</returns>
        public PatientRecordEntry[] GetPhrEntriesWithAttachments(long[] patientRecordEntryIds)
        {
            // Handles null or empty input and a null service result the same way as
            // GetPatientRecordEntriesByIDs.
            if (patientRecordEntryIds == null || patientRecordEntryIds.Length == 0)
            {
                return new PatientRecordEntry[0];
            }
            else
            {
                using (IPhrService phrService = CommonServiceManager.GetService<IPhrService>())
                {
                    return phrService.GetPhrEntriesWithAttachments(patientRecordEntryIds) ?? new PatientRecordEntry[0];
                }
            }
        }

        /// <summary>
        /// Checks the given entries and
        /// shows the broken entry dialog and ask the user if he wants to delete them
        /// </summary>
        /// <param name="context"></param>
        public bool CheckLsEntriesAndShowDeleteQuestion(List<PatientRecordEntry> entries, Control control)
        {
            // An empty list returns false without touching the PHR. A non-empty list needs an
            // active patient document, because CurrentEHR throws otherwise, and the PHR record's
            // answer is returned.
            if (entries.Count > 0)
            {
                PhrView phrView = PatientRecordService.CurrentEHR;
                if (phrView != null)
                {
                    return phrView.PatientRecord.CheckLsEntriesAndShowDeleteQuestion(entries, control);
                }
            }

            return false;
        }

        /// <summary>
        /// Sets the text in the phr entry controll
        /// </summary>
        /// <param name="text">the text for the phr entry control</param>
        public void SetPHRTextEntry(string text)
        {
            // The null check covers CurrentEHR returning null when LoadPhrView yields no PhrView;
            // a non-patient document still makes it throw.
            PhrView view = PatientRecordService.CurrentEHR;
            if (view != null)
            {
                view.SetEntryText(text);
            }
        }

        /// <summary>
        /// Shows a form view that was created for the active patient (a follow-up prescription):
        /// it is activated in the patient document's window. Without an open patient window
        /// nothing happens.
        /// </summary>
        /// <param name="formularView">The formular view.</param>
        public void OpenFormularView(SubView formularView)
        {
            if (formularView == null || AppRuntime.LayoutManager.ActiveChildWindow == null)
                return;

            PatientDocument pd = AppRuntime.LayoutManager.ActiveChildWindow.Document as PatientDocument;
            if (pd == null || pd.ChildWindow == null)
                return;

            pd.ChildWindow.ActivateSubView(formularView.Key);
        }

        /// <summary>
        /// Opens the medication search
        /// </summary>
        public void OpenFormularsSearch()
        {
            OpenFormularsSearch(string.Empty);
        }
        
        /// <summary>
        /// Opens the medication search
        /// </summary>
        public void OpenFormularsSearch(string searchValue)
        {
            // Shows the formular search flyout on whichever subview is active. It creates the
            // window under the key "ForSearch" on first use and activates it afterwards. A
            // non-empty search value is then run through ProcessSearch for a new or a reused
            // window alike.
            if (AppRuntime.LayoutManager.ActiveChildWindow == null ||
                AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView == null)
            {
                return;
            }

            SubView view = AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView;
            Formulars.Search.FormularsSearchWindow fsw =
                (Formulars.Search.FormularsSearchWindow)(SearchWindow.GetSearchWindowByKey("ForSearch", view));

            if (fsw == null)
            {
                fsw = new Formulars.Search.FormularsSearchWindow();
                fsw.UserId = World.Instance.CurrentUser.ID;

                SearchWindow.AddNewSearchWindowToSubView(fsw,
                    view,
                    "ForSearch",
                    Formulars.SR.FormularsView_FormularSearch,
                    Formulars.SR.FormularsView_FormularSearch,
                    Formulars.SR.FormularsView_FormularSearch,
                    Formulars.SR.FormularsView_FormularSearch,
                    true);
            }
            else
                view.ActivateFlyoutWindow("ForSearch");

            if (!String.IsNullOrEmpty(searchValue) && fsw != null)
                fsw.ProcessSearch("surgeryBasedSearch", "surgerySearch", searchValue);
        }

        /// <summary>
        /// Opens the patient formular
        /// </summary>
        /// <param name="entryType">the EntryType</param>
        /// <param name="formularShort"></param>
        public void OpenFormular(EntryType entryType, String formularShort, bool showSearch = true)
        {
            // First tries to open a custom formular template whose text matches formularShort
            // exactly. If none fits the entry type, it falls back to the standard template for
            // that system entry type. The custom search needs all three services and a non-empty
            // formularShort.
            IUserManagementService ums = ServiceManager.GetService<IUserManagementService>();
            IHausarztPlusService has = ServiceManager.GetService<IHausarztPlusService>();
            IFormInfoService fis = ServiceManager.GetService<IFormInfoService>();

            bool foundForm = false;
            
            if (ums != null && has != null && fis != null && !String.IsNullOrEmpty(formularShort))
            {
                Dorrezo.Evlerio.Beo.Text.TextDataRequest request = new Dorrezo.Evlerio.Beo.Text.TextDataRequest(ums.GetSelectedCostCenter().ID);
                request.Exact = true;
                request.SearchFor = formularShort;
                request.TextType = Dorrezo.Evlerio.Beo.Text.TextType.FormularVorlage;
                request.TextRegion = TextRegion.Custom;
                request.WithData = true;

                List<TextData> forms = has.GetTextDataList(request);
                if (forms != null)
                {
                    foreach (TextData td in forms)
                    {
                        // The template text is split into non-empty lines, and the first line must
                        // split on "#####" into exactly two parts, the first of which names the
                        // form type. Example: a first line "TypeA#####Label" yields TypeA. A
                        // template counts only if today's valid form info for that type has a
                        // DisplayName equal to entryType.TypeShort, ignoring case; the first such
                        // template wins.
                        List<String> linesOfFormTextData = new List<String>(td.Data.Split(new String[] { Environment.NewLine },
                            StringSplitOptions.RemoveEmptyEntries));
                        if (linesOfFormTextData.Count > 0)
                        {
                            String[] splittedFormTypeLine = linesOfFormTextData[0].Split(new String[] { "#####" },
                                StringSplitOptions.RemoveEmptyEntries);
                            if (splittedFormTypeLine != null && splittedFormTypeLine.Length == 2)
                            {
                                FormInfo fi = fis.GetValidFormInfo(splittedFormTypeLine[0], DateTime.Today);
                                if (fi != null && entryType.TypeShort.Equals(fi.DisplayName,StringComparison.InvariantCultureIgnoreCase))
                                {
                                    OpenFormular(td);
                                    foundForm = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            
            if (foundForm == false)
            {
               
                // fallback - open mapping formularType to entryType

                    string formularType = string.Empty;

                    // Fallback table from system entry type to the unique name of the standard
                    // form definition; any other type leaves formularType empty and nothing opens.
                    switch (entryType.SystemEntryType)
                    {
                        case SystemEntryType.FormularMuster06:
                            formularType = FormularDefinitions.Muster06.UniqueName;
                            break;

                        case SystemEntryType.FormularMuster10a:
                            formularType = FormularDefinitions.Muster10a.UniqueName;
                            break;

                        case SystemEntryType.FormularMuster10:
                            formularType = FormularDefinitions.Muster10.UniqueName;
                            break;

                        case SystemEntryType.FormularMuster18Ergo:
                            formularType = FormularDefinitions.Muster18Ergo.UniqueName;
                            break;

                        case SystemEntryType.FormularMuster13Podo:
                            formularType = FormularDefinitions.Muster13Podo.UniqueName;
                            break;

                        case SystemEntryType.FormularMuster13Phys:
                            formularType = FormularDefinitions.Muster13Phys.UniqueName;
                            break;

                        case SystemEntryType.FormularMuster14Logopaedie:
                            formularType = FormularDefinitions.Muster14Logo.UniqueName;
                            break;

                        case SystemEntryType.FormularMuster13Neu:
                            formularType = FormularDefinitions.Muster13Neu.UniqueName;
                            break;

                        case SystemEntryType.FormularMuster56:
                            formularType = FormularDefinitions.Muster56.UniqueName;
                            break;

                        default:
                            break;
                    }

                    if (!string.IsNullOrEmpty(formularType))
                    {
                        IFormFactoryService formularService = ServiceManager.GetService<IFormFactoryService>();

                        // The form is created from today's valid version, shown as a subview and
                        // marked as loaded from the menu. No data is prefilled here, unlike in
                        // OpenFormular(TextData).
                        FormInfo oFormInfo = fis.GetValidFormInfo(formularType, DateTime.Today);

                        if (oFormInfo != null)
                        {
                            IClientForm myForm = formularService.CreateForm(From.TemplateIdentifiedBy(oFormInfo.UniqueName, oFormInfo.ValidFrom).DisplayedAsSubView().IsLoadedFromMenu());
                            if (myForm != null) myForm.ShowView();
                        }
                    }
                 
                
            }
            

        }

        /// <summary>
        /// Opens TextData containing a link to a formular
        /// </summary>
        /// <param name="td"></param>
        public void OpenFormular(Dorrezo.Evlerio.Beo.Text.TextData td)
        {
            // Opens a form from a template text: the first line gives the form type and each later
            // line gives a field and a value separated by "#####". The form is created from
            // today's valid version with these values prefilled, and is bound to the current
            // patient, the selected cost center and that patient's care provider selection. If any
            // of the three services or td is null, nothing happens.
            IUserManagementService ums = ServiceManager.GetService<IUserManagementService>();
            IFormFactoryService formularService = ServiceManager.GetService<IFormFactoryService>();
            IFormInfoService fis = ServiceManager.GetService<IFormInfoService>();
            if (ums != null && formularService != null && fis != null && td != null)
            {
                DataContext dc = new DataContext();
                
                List<String> linesOfFormTextData = new List<String>(td.Data.Split(new String[] { Environment.NewLine },
                    StringSplitOptions.RemoveEmptyEntries));
                if (linesOfFormTextData.Count > 0)
                {

                    String[] splittedFormTypeLine = linesOfFormTextData[0].Split(new String[] { "#####" },
                        StringSplitOptions.RemoveEmptyEntries);

                    if (splittedFormTypeLine != null && splittedFormTypeLine.Length == 2)
                    {
                        string formularType = splittedFormTypeLine[0];
                        // The type line is removed, so the loop below sees only field lines.
                        linesOfFormTextData.RemoveAt(0);

                        FormInfo formInfo = fis.GetValidFormInfo(formularType, DateTime.Today);
                        // Template field definitions for exactly this unique name and ValidFrom;
                        // null when there is no form info or no matching definition.
                        FormFields fFields = formInfo == null ? null : FormularDefinitions.Formular_TemplateFormFields.Find(
                            delegate(FormFields p) { return p.FormKey.UniqueName.Equals(formInfo.UniqueName) && p.FormKey.ValidFrom.Equals(formInfo.ValidFrom); });

                        foreach (String line in linesOfFormTextData)
                        {
                            splittedFormTypeLine = line.Split(new String[] { "#####" },
                                StringSplitOptions.RemoveEmptyEntries);
                            // Empty parts are dropped by the split, so "Field#####" or
                            // "#####Value" gives one part and the line is skipped. Example:
                            // "Color#####Blue" sets Color to Blue.
                            if (splittedFormTypeLine != null && splittedFormTypeLine.Length == 2)
                            {
                                string field = splittedFormTypeLine[0];
                                string data = splittedFormTypeLine[1];
                                // A field is prefilled when no definitions are known, when it is
                                // not defined in the template, or when it is defined with a type
                                // other than the two catalog serialized types. Names are compared
                                // after ToLower. A field defined only with a catalog serialized
                                // type is not prefilled from the text.
                                if ((fFields == null ||
                                    !fFields.Fields.Exists(delegate(FormField p)
                                    { return p.Name.ToLower().Equals(field.ToLower()); }) ||
                                    fFields.Fields.Exists(delegate(FormField p)
                                    { return p.Name.ToLower().Equals(field.ToLower()) && p.FieldType != Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FieldType.CatalogSerializedData && p.FieldType != Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FieldType.CatalogSerializedDataBase; })) &&
                                    !String.IsNullOrEmpty(field) && !String.IsNullOrEmpty(data))
                                    dc.SetData(field, data);
                            }
                        }
                        if (formInfo != null)
                        {
                            // CurrentPatient is read both for the patient binding and for the care
                            // provider lookup; the form is shown as a subview.
                            IClientForm myForm = formularService.CreateForm(From.TemplateIdentifiedBy(formInfo.UniqueName, formInfo.ValidFrom).DisplayedAsSubView()
                                .WithPrefilledData(dc)
                                .WithBinding<Dorrezo.Evlerio.Beo.PatientManagement.Patient>(this.CurrentPatient)
                                .WithBinding<CostCenterBase>(ums.GetSelectedCostCenter())
                                .WithBinding<CareProvider>(ums.GetCareProviderSelectionValue(this.CurrentPatient.PatientID)));

                            myForm.ShowView();
                        }
                        else
                        {
                            // With no valid form info for today, an error is shown instead of a
                            // form.
                            MessageDialog.ShowError("Das zugehörige Formulare konnte nicht ermittelt werden");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens PD Seach view and set key when is not empty
        /// </summary>
        public void OpenPDSearch()
        {
            OpenPDSearch(string.Empty);
        }
        /// <summary>
        /// Opens PD Seach view and set key when is not empty
        /// </summary>
        /// <param name="searchValue">Search value</param>
        public void OpenPDSearch(string searchValue)
        {
            // Follows the same pattern as OpenFormularsSearch, using the key "PDSearch" and the PD
            // search window.
            if (AppRuntime.LayoutManager.ActiveChildWindow == null ||
                AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView == null)
            {
                return;
            }

            SubView view = AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView;
            PD.Search.PDSearchWindow fsw =
                (PD.Search.PDSearchWindow)(SearchWindow.GetSearchWindowByKey("PDSearch", view));

            if (fsw == null)
            {
                fsw = new PD.Search.PDSearchWindow();
                fsw.UserId = World.Instance.CurrentUser.ID;

                SearchWindow.AddNewSearchWindowToSubView(fsw,
                    view,
                    "PDSearch",
                    PD.SR.PDSearchWindow_PDSearchTitle,
                    PD.SR.PDSearchWindow_PDSearchTitle,
                    PD.SR.PDSearchWindow_PDSearchTitle,
                    PD.SR.PDSearchWindow_PDSearchTitle,
                    true);
            }
            else
                view.ActivateFlyoutWindow("PDSearch");

            if (!String.IsNullOrEmpty(searchValue) && fsw != null)
                fsw.ProcessSearch("surgeryBasedSearch", "surgerySearch", searchValue);
        }

        /// <summary>
        /// Inserts a PD into the PHR
        /// </summary>
        /// <param name="pd">PD code</param>
        public void InsertPD(string pd, DateTime selectedDate)
        {
            // Parses a PD text of {command} markers and inserts the recognised entries into the
            // active PHR for selectedDate. The text must contain braces and at least one marker
            // that matches the pattern; otherwise nothing happens.
            if (!String.IsNullOrEmpty(pd) && pd.Contains("{") && pd.Contains("}"))
            {
                List<KeyValuePair<EntryType, string>> entriesToCreate = new List<KeyValuePair<EntryType, string>>();

                // A marker is a brace pair around word characters, '<', '.', ';', ',' or spaces.
                // The lookahead rejects a match that starts at a literal {Sprungmarke}, so that
                // marker never becomes a command.
                Regex rx = new Regex(
                    @"(?!\{Sprungmarke\})"
                    + @"\{[\w<.;, ]+\}"
                    , RegexOptions.Compiled);

                if (rx.IsMatch(pd))
                {
                    //parse pd into pdCommand/-value list
                    List<KeyValuePair<string, string>> pdCommandList = new List<KeyValuePair<string, string>>();
                    // Entry types come from the cache, which GetAllEntryTypes loads first if it is
                    // empty.
                    List<EntryType> availableTypes = new List<EntryType>(this.GetAllEntryTypes().Values);

                    MatchCollection matches = rx.Matches(pd);
                    foreach (Match m in matches)
                    {
                        // The command is the marker without its braces. Its value is the text up
                        // to the next marker, or to the end for the last one, trimmed of line
                        // breaks and spaces. A command that contains a space instead takes the
                        // rest after its first space as its value. Example: "{A x}\r\nfoo{B}bar"
                        // yields (A, x) and (B, bar).
                        string pdCommand = m.Value.Substring(1, m.Value.Length - 2).Trim();
                        string pdValue = string.Empty;

                        // NextMatch returns a failed Match after the last one, so Success decides
                        // which branch applies.
                        if (m.NextMatch() != null && m.NextMatch().Success)
                            pdValue = pd.Substring(m.Index + m.Length, m.NextMatch().Index - (m.Index + m.Length));
                        else
                            pdValue = pd.Substring(m.Index + m.Length);

                        pdValue = pdValue.TrimStart(new char[] { '\r', '\n' }).TrimEnd(new char[] { '\r', '\n' }).Trim();

                        if (pdCommand.Contains(" "))
                        {
                            pdValue = pdCommand.Substring(pdCommand.IndexOf(" ", StringComparison.InvariantCulture)).Trim();
                            pdCommand = pdCommand.Substring(0, pdCommand.IndexOf(" ", StringComparison.InvariantCulture)).Trim();
                        }

                        pdCommandList.Add(new KeyValuePair<string, string>(pdCommand, pdValue));
                    }


                    //create depending on type:
                    //Step 1 Medication plan doses
                    foreach (KeyValuePair<string, string> kvp in pdCommandList)
                    {
                        // Three passes over the same command list fix the insert order: dosing and
                        // medication-plan note types first, then prescriptions and medication
                        // plans, then Muster forms. Example: commands F (form), M (medication) and
                        // D (dose), in that order, produce D, M, F. A command whose TypeShort
                        // matches no entry type, that is not creatable, or that fits no pass is
                        // dropped; matching is exact and takes the first type with that short
                        // name.
                        EntryType et = availableTypes.Find(delegate(EntryType p) { return p.TypeShort.Equals(kvp.Key); });
                        if (et != null && PDHelper.IsCreatableEntryType(et.SystemEntryType, false, false))
                        {
                            switch (et.SystemEntryType)
                            {
                                case SystemEntryType.AtcEinnahmezeit:
                                case SystemEntryType.AtcEinnahmezeitbasisdosis:
                                case SystemEntryType.AtcZusatzdosis:
                                case SystemEntryType.AtcNotizMedikationsplan:
                                case SystemEntryType.AtcBedarfsdosis:
                                    entriesToCreate.Add(new KeyValuePair<EntryType, string>(et, kvp.Value));
                                    break;
                                default:
                                    break;
                            }
                        }
                    }

                    //Step 2rest
                    foreach (KeyValuePair<string, string> kvp in pdCommandList)
                    {
                        EntryType et = availableTypes.Find(delegate(EntryType p) { return p.TypeShort.Equals(kvp.Key); });
                        if (et != null && PDHelper.IsCreatableEntryType(et.SystemEntryType, false, false))
                        {
                            switch (et.SystemEntryType)
                            {
                                case SystemEntryType.AtcMedikamentverordnung:
                                case SystemEntryType.AtcSelbstansetzung:
                                case SystemEntryType.AtcMedikationsplan:
                                case SystemEntryType.Medikamentenabgabe:
                                    entriesToCreate.Add(new KeyValuePair<EntryType, string>(et, kvp.Value));
                                    break;
                                default:
                                    break;
                            }
                        }
                    }

                    //Step 3 - rest
                    foreach (KeyValuePair<string, string> kvp in pdCommandList)
                    {
                        EntryType et = availableTypes.Find(delegate(EntryType p) { return p.TypeShort.Equals(kvp.Key); });
                        if (et != null && PDHelper.IsCreatableEntryType(et.SystemEntryType, false, false))
                        {
                            switch (et.SystemEntryType)
                            {
                                case SystemEntryType.FormularMuster06:
                                case SystemEntryType.FormularMuster10:
                                case SystemEntryType.FormularMuster10a:
                                    entriesToCreate.Add(new KeyValuePair<EntryType, string>(et, kvp.Value));
                                    break;
                                default:
                                    break;
                            }
                        }
                    }

                    // All collected entries are inserted in one call through the active PHR;
                    // CurrentEHR throws when no patient document is active.
                    CurrentEHR.PatientRecord.InsertPD(entriesToCreate, selectedDate);
                }
            }
        }

        /// <summary>
        /// Opens an xray book entry
        /// </summary>
        /// <param name="e">the xray book entry</param>
        /// <returns>the new xray book entry</returns>
        public XRayBookEntry OpenXRayBookEntry(XRayBookEntry e)
        {
            // Shows the x-ray book dialog. Only on OK with a non-null item is the item saved and
            // the PHR of its patient reloaded, and the saved item is then returned. Cancel returns
            // the argument unchanged; OK without an item returns null.
            Phr.Dialogs.LannetorXRayBookEntry d = new Phr.Dialogs.LannetorXRayBookEntry(e);
            if (d.ShowDialog() == DialogResult.OK)
            {
                e = d.Item;
                if (e != null)
                {
                    using (IPatientManagementService patientManagement = CommonServiceManager.GetService<IPatientManagementService>())                        
                    {
                        e = patientManagement.XRayBookEntryToDB(e);
                    }

                    //reload PHR
                    this.ReloadElectronicHealthRecord(e.PatientId);
                }                
            }
            return e;
        }

        /// <summary>
        /// Opens a bvblhm prescription
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public BVBLHMPrescription OpenBVBLHMPrescription(BVBLHMPrescription e)
        {
            // Follows the same flow as OpenXRayBookEntry, for BVBLHM prescriptions.
            Phr.Dialogs.LannetorBVBLHMPrescription d = new Phr.Dialogs.LannetorBVBLHMPrescription(e);
            if (d.ShowDialog() == DialogResult.OK)
            {
                e = d.Item;
                if (e != null)
                {
                    using (IPatientManagementService patientManagement = CommonServiceManager.GetService<IPatientManagementService>())
                    {
                        e = patientManagement.BVBLHMPrescriptionToDB(e);
                    }

                    //reload PHR
                    this.ReloadElectronicHealthRecord(e.PatientId);
                }                
            }
            return e;
        }

        #endregion

        #region IService Members

        public string Description
        {
            get { return "Provides access to patient document."; }
        }

        public void Initialize()
        {
            // Fills both entry-type caches. GetEntryTypeBySystemEntryType depends on _EntryTypes
            // being filled, while GetAllEntryTypes also loads on demand.
            GetEntryTypes();
        }

        public string Name
        {
            // ToString is not overridden in this class, so this returns the full type name.
            get { return this.ToString(); }
        }

        public Guid ServiceID
        {
            // A new Guid is parsed from the same literal on each call, so every call returns an
            // equal value.
            get { return new Guid("3D64F8A9-5E0E-402A-868F-D484AB8B5FED"); }
        }

        public void Shutdown()
        {
        }

        #endregion
    }
}
