using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.Medication;
using Dorrezo.Evlerio.Module.Patient.AdditionalPatientInformations.Search;
using Dorrezo.Evlerio.Module.Patient.PatientManagement.Library;
using Dorrezo.Evlerio.Beo.PatientManagement;
using BeoPatient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
using SR = Dorrezo.Evlerio.Module.Patient.StringResources.SR;
using PMSubviewChoice = Dorrezo.Evlerio.Module.UserManagement.View.Base.PMSubviewChoice;

namespace Dorrezo.Evlerio.Module.Patient
{
    /// <summary>
    /// The document of one opened patient: one child window per patient, found again by
    /// <see cref="GenerateID"/>, with the master data, record (Phr), contract and additional views.
    /// </summary>
    public class PatientDocument : Document
    {
        public const string KeyPatientView = "PatientMainView";
        public const string KeyPhr = "KeyPhr";
        public const string KeyContracts = "PatientContracts";
        public const string KeyAdditionalData = "AddPMInfo";
        public const string KeySocialAnamnesis = "SocialAnamnesis";
        public const string KeyNFDMDPE = "NFDMDPE";
        public const string KeyRecall = "KeyRecall";

        private BeoPatient _SelectedPatient;
        private PatientViewMode _ViewMode;
        private readonly string _ShortTitle;
        private RecordEntryCallbackDelegate _Callback;
        private Guid _ServiceCallId;

        public PatientDocument(BeoPatient patient)
            : this(patient, PatientViewMode.View, null)
        {
        }

        public PatientDocument(BeoPatient patient, PatientViewMode viewMode, string shortTitle)
        {
            _SelectedPatient = patient;
            _ViewMode = viewMode;
            _ShortTitle = shortTitle;
            IsPatientDocument = true;
        }

        /// <summary>Raised by views when the patient's data were changed, so the others reload.</summary>
        public event PMLibrary.PatientDocumentChangedDelegate PatientDataChangedEvent;

        public BeoPatient SelectedPatient
        {
            get { return _SelectedPatient; }
            // The patient view puts the patient an admission created in place of the entered one.
            set { _SelectedPatient = value; }
        }

        public PatientViewMode ViewMode
        {
            get { return _ViewMode; }
        }

        /// <summary>Whether opening the document is recorded as "patient opened".</summary>
        public bool SetPatientOpened { get; set; }

        /// <summary>End of the patient's ePA consent, shown in the status bar by the record view.</summary>
        public DateTime ePAValidTo { get; set; }

        public static string GenerateID(long patientId)
        {
            return typeof(PatientDocument).FullName + patientId;
        }

        public override string DocumentId
        {
            get { return _SelectedPatient == null ? typeof(PatientDocument).FullName : GenerateID(_SelectedPatient.PatientID); }
        }

        public override string Title
        {
            get
            {
                // the admission's short title ("Neuer Patient") until the patient is stored
                if (!String.IsNullOrEmpty(_ShortTitle) && (_SelectedPatient == null || _SelectedPatient.IsNew))
                    return _ShortTitle;
                return _SelectedPatient == null ? String.Empty : _SelectedPatient.ToString();
            }
        }

        public override string ToString()
        {
            // A new patient has no name yet: the window's short title ("Neuer Patient") names it.
            string name = _SelectedPatient == null ? null : _SelectedPatient.ToString();
            return !String.IsNullOrEmpty(name) ? name : !String.IsNullOrEmpty(_ShortTitle) ? _ShortTitle : base.ToString();
        }

        #region ShowPatient

        public static PatientDocument ShowPatient(long patientId)
        {
            return ShowPatient(patientId, PMSubviewChoice.RootData, true);
        }

        public static PatientDocument ShowPatient(long patientId, PMSubviewChoice subview)
        {
            return ShowPatient(patientId, subview, true);
        }

        /// <summary>
        /// Brings the patient's open document to front, or loads the patient and opens a new one,
        /// then activates the chosen view. Returns null when the patient can't be loaded.
        /// </summary>
        public static PatientDocument ShowPatient(long patientId, PMSubviewChoice subview, bool setPatientOpened)
        {
            PatientDocument document = AppRuntime.LayoutManager.FindDocument(GenerateID(patientId)) as PatientDocument;
            if (document == null)
            {
                // the views list the patient's contacts, doctors, relations and links: the full patient
                BeoPatient patient;
                using (Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService proxy =
                       Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>())
                    patient = proxy.GetFullPatientByID(patientId);
                if (patient == null)
                    return null;
                // the loader sets only the cards: the view works on the current one (the quarter's, else the latest)
                patient.KVK = patient.GetKvk();
                document = new PatientDocument(patient);
            }
            document.SetPatientOpened = setPatientOpened;
            Show(document);
            document.ActivateSubView(subview);
            return document;
        }

        public static PatientDocument ShowPatient(long patientId, PatientSubviewChoice subview, bool setPatientOpened)
        {
            return ShowPatient(patientId, ToPMSubview(subview), setPatientOpened);
        }

        /// <summary>Opens a document for a patient already in hand (new admissions, card reads).</summary>
        public static PatientDocument ShowPatient(BeoPatient patient, PatientViewMode viewMode, string shortTitle)
        {
            PatientDocument document = null;
            if (patient.PatientID > 0)
                document = AppRuntime.LayoutManager.FindDocument(GenerateID(patient.PatientID)) as PatientDocument;
            if (document == null)
                document = new PatientDocument(patient, viewMode, shortTitle);
            Show(document);
            document.ActivateSubView(PMSubviewChoice.RootData);
            return document;
        }

        private static void Show(PatientDocument document)
        {
            if (document.ChildWindow == null)
                AppRuntime.LayoutManager.CreateChildWindow(document, document.Title);
            else
                document.ChildWindow.BringToFront();
        }

        private static PMSubviewChoice ToPMSubview(PatientSubviewChoice subview)
        {
            switch (subview)
            {
                case PatientSubviewChoice.Diagnosis:
                case PatientSubviewChoice.DiagnosenUndHinweise:
                case PatientSubviewChoice.Anamnesis_OBVINOR:
                case PatientSubviewChoice.Anamnesis_WELDELOR:
                    return PMSubviewChoice.PatientHealthRecord;
                case PatientSubviewChoice.ParticipationSubview:
                    return PMSubviewChoice.PatientContracts;
                case PatientSubviewChoice.Recall:
                    return PMSubviewChoice.PatientRecall;
                default:
                    return PMSubviewChoice.RootData;
            }
        }

        private static string KeyOf(PMSubviewChoice subview)
        {
            switch (subview)
            {
                case PMSubviewChoice.PatientHealthRecord: return KeyPhr;
                case PMSubviewChoice.AdditionalPatientData: return KeyAdditionalData;
                case PMSubviewChoice.PatientContracts: return KeyContracts;
                case PMSubviewChoice.SocialAnamnesis: return KeySocialAnamnesis;
                case PMSubviewChoice.NFDMDPE: return KeyNFDMDPE;
                case PMSubviewChoice.PatientRecall: return KeyRecall;
                default: return KeyPatientView;
            }
        }

        private void ActivateSubView(PMSubviewChoice subview)
        {
            if (ChildWindow == null)
                return;
            string key = KeyOf(subview);
            if (!SubViewExists(key, ChildWindow))
            {
                // A patient not yet saved has only its master data view (as InitSubViews adds it).
                if (!IsSaved && key != KeyPatientView)
                    return;
                SubView view = CreateSubView(key);
                if (view == null)
                    return;
                ChildWindow.AddSubView(key, view, TitleOf(key) ?? view.Text);
            }
            ChildWindow.ActivateSubView(key);
        }

        /// <summary>
        /// The patient tab's sub view calls (049's "ribbon.patient.subviewcalls") act on the patient
        /// window in front: its master data, contracts, additional data, record or Schein management.
        /// </summary>
        public override void OnActivated(ChildWindowNotifyEventArgs e)
        {
            base.OnActivated(e);
            if (e.Document != this)
                return;
            IUIService ui = ServiceManager.GetService<IUIService>();
            ui["patient.patientdata"].CommandHandler = (s, a) => ActivateSubView(PMSubviewChoice.RootData);
            ui["patient.hacontract"].CommandHandler = (s, a) => ActivateSubView(PMSubviewChoice.PatientContracts);
            ui["patient.adddata"].CommandHandler = (s, a) => ActivateSubView(PMSubviewChoice.AdditionalPatientData);
            ui["patient.phrdata"].CommandHandler = (s, a) => ActivateSubView(PMSubviewChoice.PatientHealthRecord);
            ui["patient.patientschein"].CommandHandler = (s, a) => ShowScheinManagement();
        }

        /// <summary>Adds the patient's Schein management view (025) when it isn't there yet and shows it.</summary>
        private void ShowScheinManagement()
        {
            if (!IsSaved)
                return;
            IScheinManagementService scheine = ServiceManager.GetService<IScheinManagementService>();
            string key = scheine.ScheinManagementSubViewDefaultKey;
            if (!SubViewExists(key, ChildWindow))
                ChildWindow.AddSubView(key, scheine.GetScheinManagementSubView(_SelectedPatient), SR.ScheinManagement_Caption);
            ChildWindow.ActivateSubView(key);
        }

        #endregion

        #region Sub views

        protected override void InitSubViews(IChildWindow childWindow)
        {
            base.InitSubViews(childWindow);
            // The patient's ribbon tabs (049's, 067's, 100's: ContextGroup "context.patient") show while this window is in front.
            childWindow.ContextGroup = "context.patient";
            if (childWindow.TaskPaneView == null)
                childWindow.AddTaskPaneView(new PatientTaskPaneView(this), ToString());
            childWindow.AddSubView(KeyPatientView, CreateSubView(KeyPatientView), TitleOf(KeyPatientView));
            // A patient not yet saved has no record, contracts or additional data to show.
            if (IsSaved)
            {
                // the record's view is made when its tab is first shown (049's UcFilterGrid binds its grid only then)
                childWindow.AddSubView(KeyPhr, TitleOf(KeyPhr));
                childWindow.AddSubView(KeyContracts, CreateSubView(KeyContracts), TitleOf(KeyContracts));
                childWindow.AddSubView(KeyAdditionalData, CreateSubView(KeyAdditionalData), TitleOf(KeyAdditionalData));
            }
        }

        private bool IsSaved
        {
            get { return _SelectedPatient != null && _SelectedPatient.PatientID > 0; }
        }

        protected override SubView CreateSubView(string key)
        {
            switch (key)
            {
                case KeyPatientView: return new PatientView(this);
                case KeyPhr: return new PhrView(this);
                case KeyContracts: return new ContractView(this);
                case KeyAdditionalData: return new AdditionalPatientDataView(this);
                case KeySocialAnamnesis: return new SocialAnamnesisView(this);
                case KeyNFDMDPE: return new NFDMDPEView(this);
                // KeyRecall: no patient recall view in these parts; 049's RecallListView is the
                // practice's licensed list and needs its RecallDocument (its cost center, title).
                default: return base.CreateSubView(key);
            }
        }

        private static string TitleOf(string key)
        {
            switch (key)
            {
                case KeyPhr: return SR.PatientModule_SubViewPhr;
                case KeyContracts: return SR.PatientModule_Contracts;
                case KeyAdditionalData: return SR.PatientModule_AdditionalInfoSubViewLabel;
                case KeyPatientView: return SR.PatientModule_SubViewLabel;
                default: return null; // the view's own title
            }
        }

        /// <summary>Adds the record view when it isn't there yet and returns it.</summary>
        public SubView LoadPhrView()
        {
            ActivateSubView(PMSubviewChoice.PatientHealthRecord);
            return GetSubViewByKey(KeyPhr);
        }

        private PhrView Phr
        {
            get { return ChildWindow == null ? null : GetSubViewByKey(KeyPhr) as PhrView; }
        }

        private PatientTaskPaneView TaskPane
        {
            get { return ChildWindow == null ? null : ChildWindow.TaskPaneView as PatientTaskPaneView; }
        }

        /// <summary>Lists the patient's contract participations in the task pane again (after one changed).</summary>
        public void CreateContractUI()
        {
            PatientTaskPaneView pane = TaskPane;
            if (pane != null)
                pane.CreateContractUI();
        }

        /// <summary>Shows the patient's participation state in the task pane again.</summary>
        public void ForceIconUpdate()
        {
            PatientTaskPaneView pane = TaskPane;
            if (pane != null)
                pane.CheckTeilnahmeState();
        }

        private bool _InitialMessageShown;

        /// <summary>
        /// Shows the patient's note once per opened window, when the first of its views is shown;
        /// the views call this each time they are shown.
        /// </summary>
        public void ShowInitialMessageDialog()
        {
            if (_InitialMessageShown || _SelectedPatient == null || _SelectedPatient.IsNew)
                return;
            _InitialMessageShown = true;
            if (!string.IsNullOrEmpty(_SelectedPatient.Note))
                Dorrezo.Evlerio.Client.UI.MessageDialog.ShowInformation(_SelectedPatient.Note);
        }

        /// <summary>
        /// A record entry of the patient was saved for the given day: the patient was seen then, and
        /// the master data view shows it.
        /// </summary>
        public void PatientVisitSaved(DateTime visitDate, object sender)
        {
            if (_SelectedPatient == null || visitDate <= _SelectedPatient.LastSeen)
                return;
            _SelectedPatient.LastSeen = visitDate;
            if (!(sender is PatientView))
                ForceUpdatePatientView();
        }

        /// <summary>Copies a file of the patient's archive to the target path (an existing file there is not overwritten).</summary>
        public void CopyFile(string sourcePath, string targetPath)
        {
            System.IO.File.Copy(sourcePath, targetPath);
        }

        #endregion

        #region ePA and printing

        /// <summary>The client's ePA service (null where none is registered).</summary>
        public static SOLVORO.Evlerio.Services.Communication.Contract.IePAService ePAService
        {
            get { return Dorrezo.Common.Services.ServiceManager.GetService<SOLVORO.Evlerio.Services.Communication.Contract.IePAService>(); }
        }

        /// <summary>Whether the ePA is switched on for the party (the EasyTI setting the ePA service reads).</summary>
        public static bool ePAIsActive(long partyId)
        {
            return AppRuntime.PropertyService.GetPropertyContainer(partyId,
                Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.BuildDbsUncPath("/System/EasyTI/"), true).GetBoolean("active", false);
        }

        /// <summary>Prints the patient's data from one of its views (the print dialog offers the patient alone here).</summary>
        public void OnPrintDocument(Control view, PMSubviewChoice subview) { PrintPatient(false, false, false); }

        public void OnPrintPreviewDocument(Control view, PMSubviewChoice subview) { PrintPatient(true, false, false); }

        public void OnPrintSettings(Control view, PMSubviewChoice subview) { PrintPatient(false, true, false); }

        public void OnCentralPrint(Control view, PMSubviewChoice subview) { PrintPatient(false, false, true); }

        private void PrintPatient(bool showPreview, bool showSettings, bool printViaCentralPrint)
        {
            IUserManagementService userManagement = ServiceManager.GetService<IUserManagementService>();
            // The patient lists: the open patient search's result lists and the one it shows.
            SearchDocument search = AppRuntime.LayoutManager.FindDocument("#SEARCHVIEW#") as SearchDocument;
            CommonSearchView shown = search == null || search.ChildWindow == null ? null : search.ChildWindow.ActiveSubView as CommonSearchView;
            using (var presenter = new PrintPatientList.PatientListPrintDialogPresenter(new PrintPatientList.PatientListPrintDialog(),
                search == null ? null : search.PatientSearchList, shown == null ? null : shown.Search, SelectedPatient, userManagement == null ? null : userManagement.GetSelectedCostCenter()))
            {
                presenter.ShowDialog(showPreview, showSettings, printViaCentralPrint);
            }
        }

        #endregion

        #region Updates

        /// <summary>
        /// Set by the patient view when the insurer or the insurance evidence was changed; cleared
        /// once the patient is saved.
        /// </summary>
        public bool InsuranceInformationChanged { get; set; }

        /// <summary>
        /// Saves the patient the view's manager holds. A patient saved for the first time gets the
        /// record, contract and additional views, which a new patient's window leaves out, and its
        /// task pane the Schein and doctor selections and the contract list.
        /// </summary>
        internal void SavePatient(PatientManagement.PatientManager manager)
        {
            bool wasNew = manager.CurrentPatient.PatientID <= 0;
            manager.SaveChanges();
            InsuranceInformationChanged = false;
            if (wasNew && ChildWindow != null && manager.CurrentPatient.PatientID > 0)
            {
                // from now on the stored patient's view, no longer the admission's (card or manual)
                _ViewMode = PatientViewMode.View;
                foreach (string key in new[] { KeyPhr, KeyContracts, KeyAdditionalData })
                {
                    if (SubViewExists(key, ChildWindow))
                        continue;
                    // as in InitSubViews, the record's view is made when its tab is first shown
                    if (key == KeyPhr)
                        ChildWindow.AddSubView(key, TitleOf(key));
                    else
                        ChildWindow.AddSubView(key, CreateSubView(key), TitleOf(key));
                }
                // the task pane was made for the unsaved patient, without its selections
                PatientTaskPaneView pane = TaskPane;
                if (pane != null)
                    pane.AddPatientParts(manager.CurrentPatient.PatientID);
                OnTitleChanged(EventArgs.Empty);
            }
        }

        /// <summary>Tells every view that the patient's data changed.</summary>
        public void ForceUpdate()
        {
            PatientDataChangedEvent?.Invoke();
        }

        public void ForceUpdatePatientView()
        {
            PatientView view = ChildWindow == null ? null : GetSubViewByKey(KeyPatientView) as PatientView;
            if (view != null)
                view.ForceUpdate();
        }

        /// <summary>Reloads the record, with a hint text and daily statistic results where given.</summary>
        public void ForceUpdatePhr(EntryFilter filter, string hintText, Dorrezo.Evlerio.Beo.Accounting.DailyStatistics.DailyStatisticResult[] results)
        {
            PhrView phr = LoadPhrView() as PhrView;
            if (phr == null)
                return;
            // Like the results and the filter, a hint only where one is given (the record's tooltip takes no null).
            if (hintText != null)
                phr.HintText = hintText;
            if (results != null)
                phr.SetDailyStatisticResult(results);
            if (filter != null)
                phr.ForceUpdate(filter);
            else
                phr.ForceUpdate();
        }

        /// <summary>Whether the chosen files can be imported as one entry: at least one is given.</summary>
        public bool ValidateNumberImportFiles(EntryFile[] files, IWin32Window owner)
        {
            return files != null && files.Length > 0;
        }

        /// <summary>
        /// Imports the files as one record entry of the given type, text and date for this patient
        /// and reloads an open record.
        /// </summary>
        public PatientRecordEntry ImportEntryFiles(EntryType entryType, EntryFile[] files, string entryText, IWin32Window owner, DateTime entryDate)
        {
            PatientRecordEntry entry = ServiceManager.GetService<IPatientManagementService>().InsertEntryFilesForPatient(entryType, files, entryText, owner, _SelectedPatient, entryDate);
            PhrView phr = Phr;
            if (entry != null && phr != null)
                phr.ForceUpdate();
            return entry;
        }

        public void ForceUpdatePhrAfterDelete(PatientRecordEntry entry)
        {
            PhrView phr = Phr;
            if (phr != null)
                phr.UpdateGridAfterDelete(entry);
        }

        public void SelectEntryInPhr(long entryId)
        {
            PhrView phr = LoadPhrView() as PhrView;
            if (phr != null)
                phr.SelectEntry(entryId);
        }

        public void SelectEntryInPhr(PatientRecordEntry entry)
        {
            SelectEntryInPhr(entry.IdEntry);
        }

        public void EditEntryInPhr(PatientRecordEntry entry)
        {
            PhrView phr = LoadPhrView() as PhrView;
            if (phr != null)
                phr.EditEntry(entry);
        }

        public void FilterPhrView(string filterName)
        {
            PhrView phr = LoadPhrView() as PhrView;
            if (phr != null)
                phr.FilterEntries(filterName);
        }

        #endregion

        #region Callbacks of services

        /// <summary>Keeps the caller's callback until the opened form is saved or cancelled.</summary>
        public void SetCallBack(RecordEntryCallbackDelegate callback, Guid serviceCallId)
        {
            _Callback = callback;
            _ServiceCallId = serviceCallId;
        }

        private void Callback(ServiceCallResult result)
        {
            RecordEntryCallbackDelegate callback = _Callback;
            _Callback = null;
            if (callback != null)
                callback(new RecordEntryCallbackArgs(result, _ServiceCallId, _SelectedPatient, null));
        }

        public void OnSaved(object sender, PrescriptionFormularChangedEventArgs e)
        {
            Callback(ServiceCallResult.Succeded);
            ForceUpdatePhr(null, null, null);
        }

        public void OnCancelled(object sender, PrescriptionFormularChangedEventArgs e)
        {
            Callback(ServiceCallResult.Canceled);
        }

        public void OnWoundDocSaved(object sender, WoundDocCallbackArgs e)
        {
            Callback(ServiceCallResult.Succeded);
            ForceUpdatePhr(null, null, null);
        }

        public void OnWoundDocCancelled(object sender, EventArgs e)
        {
            Callback(ServiceCallResult.Canceled);
        }

        /// <summary>A GDT exchange started from this patient is dropped: its pending callback ends cancelled.</summary>
        public void CancelGdtProcess()
        {
            Callback(ServiceCallResult.Canceled);
        }

        #endregion
    }
}
