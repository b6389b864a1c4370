/*
 * Hosts one editable form as a document sub view. The factory methods build it from a template
 * name, a stored instance ID or a container, and they create one page control for each front or
 * back page of each sheet. Before validating, saving or printing, the values in the page controls
 * are copied back into the shared container, which can also set the modified flag. Commands are
 * bound to the ribbon when the view is shown and disabled when it is hidden. Save, close and the
 * print commands share one flow: refocus the patient header, possibly ask about an already printed
 * prescription, validate, run the warnings and store, then print or close. _SuspendSaving keeps
 * OnClosing from asking again after an explicit save or discard.
 */
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Module.Forms.Print;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using System;
using System.ComponentModel;

namespace Dorrezo.Evlerio.Module.Forms.UI
{
    /// <summary>
    /// This class represents a formular
    /// </summary>
    [ToolboxItem(false)]
    public class Formular : Dorrezo.Evlerio.Client.DocumentView.SubView
    {
        #region member variables

        /// <summary>
        /// Form data container shared by all page controls. RefreshFormularDataContainer writes
        /// control values into its elements, and saving, printing and key generation read from it.
        /// Dispose sets it to null.
        /// </summary>
        private FormularContainer _FormularInstanceData;
        /// <summary>
        /// Maps each page definition to the control created for it in ProcessFormularPages.
        /// Refreshing, validation, zoom and patient updates walk this map, so it stays null until a
        /// factory method has run and is null again after dispose.
        /// </summary>
        private Dictionary<FormularPage, Control> _PageControlRelation;
        /// <summary>
        /// Commands built by InitCommands, keyed by command key. ActivateCommands and
        /// DeactivateCommands iterate it and return early while it is still null.
        /// </summary>
        private Dictionary<string, FormularCommand> _FormularCommands;
        /// <summary>
        /// Patient cache filled lazily by the Patient property. A failed lookup leaves it null, so
        /// the next read tries again.
        /// </summary>
        private Dorrezo.Evlerio.Beo.PatientManagement.Patient _Patient;
        /// <summary>
        /// Key computed once by GetKey and then kept. It does not change even if the instance is
        /// saved later and would otherwise get a different key.
        /// </summary>
        private string _Key;
        /// <summary>
        /// Form-level modified flag. RefreshFormularDataContainer sets it when any element reports
        /// a change, and RemoveModificationFlag clears it after load, after save and after a "No"
        /// answer when closing.
        /// </summary>
        private bool _IsModified;
        /// <summary>
        /// True until OnLoaded has run once. Only that first idle pass may apply the automatic
        /// fit-to-width zoom.
        /// </summary>
        private bool _IsFirstShowUI = true;
        /// <summary>
        /// While true, OnClosing skips its save prompt. It is set after a successful save or a
        /// discard from the close command, and while MappingRequested handlers run.
        /// </summary>
        private bool _SuspendSaving;
        /// <summary>
        /// This and the service fields below are filled lazily by their properties and cleared on
        /// dispose.
        /// </summary>
        private Dorrezo.Evlerio.Client.Services.IScheinManagementService _SmService;
        private Dorrezo.Evlerio.Client.Services.IFormularService _FormService;
        private Dorrezo.Evlerio.Client.Services.IPatientManagementService _PmService;
        /// <summary>
        /// Search window taken from the last MedicationSearchFlyoutAdded event of a page control.
        /// As soon as it arrives it receives any cached search.
        /// </summary>
        internal Dorrezo.Evlerio.Module.Medication.Search.MedicamentSearchWindow MedicamentSearchFlyout;
        /// <summary>
        /// Filled on the first read of CurrentUser.
        /// </summary>
        private Dorrezo.Evlerio.Security.User _CurrentUser;
        private Dorrezo.Evlerio.Services.Printing.UI.Contract.IPrintService _PrintService;
        private Client.Services.IUserManagementService _UmService;
        private Client.Services.IUIService _UiService;
        /// <summary>
        /// Guards Dispose so that the cleanup and base.Dispose run only once.
        /// </summary>
        private bool _Disposed;

        /// <summary>
        /// Search arguments stored by CacheMedicationSearch. When a flyout is added later and all
        /// three are set, they are replayed into it.
        /// </summary>
        private string _SearchChildWindowKeyCache;
        private string _SearchInputControlKeyCache;
        private object _SearchObjectCache;

        #endregion

        #region events

        /// <summary>
        /// Ereignis, das ausgelöst wird, wenn Inhalte neu zugeordnet werden sollen
        /// </summary>
        public event EventHandler MappingRequested;
        /// <summary>
        /// Ereignis, das ausgelöst wird, wenn die Formulardaten gespeichert wurden
        /// </summary>
        public event Dorrezo.Evlerio.Client.Services.FormularSavedEventHandler Saved;
        /// <summary>
        /// Ereignis, das ausgelöst wird, wenn der Bearbeitungsdialog geschlossen werden soll
        /// </summary>
        public event EventHandler Canceled;

        #endregion events

        #region properties

        /// <summary>
        /// Ermittelt Patientenident-Nr.
        /// </summary>
        public long PatientID => this._FormularInstanceData.PatientID;
        /// <summary>
        /// Ermittelt Patient
        /// </summary>
        public Dorrezo.Evlerio.Beo.PatientManagement.Patient Patient
        {
            // Returns the cached patient if there is one; otherwise it asks the patient management
            // service by PatientID. Any exception from that lookup is logged as a warning and
            // yields null without caching, so callers must handle null and a later read retries.
            get
            {
                if (null != this._Patient)
                    return this._Patient;

                try
                {
                    this._Patient = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IPatientManagementService>().GetPatientByID(PatientID, this);
                    return this._Patient;
                }
                catch (System.Exception ex)
                {
                    Trace.TraceWarning(string.Format("Requesting patient data for ID {0} failed: '{1}'", PatientID, ex.Message));
                    return null;
                }
            }
        }
        /// <summary>
        /// Ruft den Formularnamen ab oder legt ihn fest
        /// </summary>
        public string FormularName
        {
            // Reads and writes the template name stored in the container. That name drives the
            // prescription checks, command enabling, the recourse warning and the generated key.
            get { return this._FormularInstanceData.FormularTemplateName; }
            set { this._FormularInstanceData.FormularTemplateName = value; }
        }
        /// <summary>
        /// Ermittelt gelöscht
        /// </summary>
        public bool IsDeleted => this._FormularInstanceData.IsDeleted;
        /// <summary>
        /// Ermittelt FormularFormularContainer
        /// </summary>
        public FormularContainer FormularInstanceData
        {
            // Each read first copies the current control values into the container, so it costs a
            // full refresh and may set IsModified. Code that must not trigger a refresh uses
            // _FormularInstanceData directly.
            get
            {
                this.RefreshFormularDataContainer();
                return this._FormularInstanceData;
            }
        }
        /// <summary>
        /// Rufen Werte ab, die angeben, ob das Formular geändert wurden oder nicht........
        /// </summary>
        public bool IsModified
        {
            // Plain access to the flag; unlike CheckIsModified it does not refresh from the
            // controls first.
            get { return this._IsModified; }
            set { this._IsModified = value; }
        }
        /// <summary>
        /// Schlüssel abrufen
        /// </summary>
        public string Key => this.GetKey();
        /// <summary>
        /// Ermittelt, ob Datensatz eine für Konnektor verwendbares Rezept ist
        /// </summary>
        internal bool IsConnectorUsablePrescription => Formular.CheckIsConnectorUsablePrescription(this._FormularInstanceData);
        /// <summary>
        /// Schablonenname abrufen
        /// </summary>
        internal string TemplateName => this._FormularInstanceData.FormularTemplateName;
        /// <summary>
        /// Passes straight through to the container. When true, ActivateCommands disables print and
        /// central print, and ProcessRecourseReceivableWarning returns at once.
        /// </summary>
        internal bool IsEPrescription { get => this._FormularInstanceData.IsEPrescription; set => this._FormularInstanceData.IsEPrescription = value; }

        /// <summary>
        /// Resolves the form service on first access and keeps it. It throws a general exception
        /// when the service manager returns none, so callers never receive null.
        /// </summary>
        internal Dorrezo.Evlerio.Client.Services.IFormularService FormService
        {
            get
            {
                if (this._FormService == null)
                {
                    this._FormService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IFormularService>();
                    if (this._FormService == null)
                        throw new System.Exception("form service not found.");
                }

                return this._FormService;
            }
        }

        /// <summary>
        /// Same lazy lookup and throw-on-missing pattern as FormService, applied to the patient
        /// management service.
        /// </summary>
        internal Dorrezo.Evlerio.Client.Services.IPatientManagementService PmService
        {
            get
            {
                if (this._PmService == null)
                {
                    this._PmService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IPatientManagementService>();
                    if (this._PmService == null)
                        throw new System.Exception("pm service not found.");
                }

                return this._PmService;
            }
        }

        /// <summary>
        /// Looks up the current Schein through the service's per-patient indexer. CurrentKvk treats
        /// a null result as "no Schein".
        /// </summary>
        internal Dorrezo.Evlerio.Beo.ScheinManagement.Schein CurrentSchein => this.SmService.CurrentScheinByPatientID[this.PatientID];

        internal Dorrezo.Evlerio.Beo.PatientManagement.KVK CurrentKvk
        {
            get
            {
                var schein = this.CurrentSchein;

                // Without a Schein, the KVK is taken for the quarter of the form's creation date.
                // With one, the KVK referenced by the Schein's KvkId is loaded directly.
                return (null == schein) ? this.PmService.GetKvkForQuarter(this.PatientID, this._FormularInstanceData.CreationDate, false, this) : this.PmService.GetKvkByKvkID(schein.KvkId);
            }
        }
        internal Dorrezo.Evlerio.Security.User CurrentUser
        {
            get
            {
                if (this._CurrentUser != null)
                    return this._CurrentUser;

                // The logged-in user is cached after the first successful read. When nobody is
                // logged in, InvalidOperationException is thrown and the cache stays empty, so the
                // next read tries again.
                this._CurrentUser = Dorrezo.Evlerio.Security.World.Instance.CurrentUser;
                return this._CurrentUser == null
                    ? throw new InvalidOperationException("no valid user logged in.")
                    : this._CurrentUser;
            }
        }

        /// <summary>
        /// Lazy lookup of the print service, used only for queuing central print items.
        /// </summary>
        internal Dorrezo.Evlerio.Services.Printing.UI.Contract.IPrintService PrintService
        {
            get
            {
                if (this._PrintService == null)
                {
                    this._PrintService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Printing.UI.Contract.IPrintService>();
                    if (this._PrintService == null)
                        throw new System.Exception("print service not found.");
                }

                return this._PrintService;
            }
        }

        /// <summary>
        /// Lazy lookup of the Schein management service, needed by CurrentSchein and thus by
        /// CurrentKvk.
        /// </summary>
        internal Dorrezo.Evlerio.Client.Services.IScheinManagementService SmService
        {
            get
            {
                if (this._SmService == null)
                {
                    this._SmService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IScheinManagementService>();
                    if (this._SmService == null)
                        throw new System.Exception("sm service not found.");
                }

                return this._SmService;
            }
        }

        /// <summary>
        /// Lazy lookup of the user management service, which supplies the selected care provider
        /// and cost center for central printing.
        /// </summary>
        internal Dorrezo.Evlerio.Client.Services.IUserManagementService UmService
        {
            get
            {
                if (null == _UmService)
                {
                    _UmService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IUserManagementService>();
                    if (null == _UmService)
                        throw new Exception("um service not found.");
                }

                return _UmService;
            }
        }

        /// <summary>
        /// Lazy lookup of the UI service. Every ribbon command binding, enabling and hiding in this
        /// class goes through it.
        /// </summary>
        internal Dorrezo.Evlerio.Client.Services.IUIService UiService
        {
            get
            {
                if (null == _UiService)
                {
                    _UiService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IUIService>();
                    if (null == _UiService)
                        throw new Exception("um service not found.");
                }

                return _UiService;
            }
        }

        #endregion properties

        #region constructor

        /// <summary>
        /// Konstruktor
        /// </summary>
        private Formular(FormularContainer formularData)
        {
            // The constructor is private, so instances come only from the factory methods, which
            // also build the page controls. Saving starts unsuspended.
            this._FormularInstanceData = formularData;
            this._SuspendSaving = false;
        }

        #endregion constructor

        #region public members

        /// <summary>
        /// Methode, die ermittelt, ob Datensatz eine für Konnektor verwendbares Rezept ist
        /// </summary>
        internal static bool CheckIsConnectorUsablePrescription(FormularContainer formularInstanceData)
        {
            // A null container is not a usable prescription.
            if (formularInstanceData == null)
                return false;

            // True only for an exact, case-sensitive match with the KV prescription or private
            // prescription template name; every other template gives false.
            if (string.Compare(formularInstanceData.FormularTemplateName, FormularTemplateName.KvPrescription, false) == 0
                || string.Compare(formularInstanceData.FormularTemplateName, FormularTemplateName.PrivatePrescription, false) == 0)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Stellt fest, ob Formular geändert wurde
        /// </summary>
        public bool CheckIsModified()
        {
            // Returns true at once if the flag is already set. Otherwise it refreshes from the
            // controls, which may set the flag from element changes, and checks again.
            if (this._IsModified) return true;
            this.RefreshFormularDataContainer();
            if (this.IsModified) return true;
            // For a form that was never stored (no instance ID), a selection element that already
            // carries serialized data also counts as a change even when no flag is set, so closing
            // such a form asks whether to save. Stored forms skip this check by using an empty
            // array.
            var container = this._FormularInstanceData.FormularInstanceID == null ? this._FormularInstanceData.GetAllElements() ?? new FormularElement[0] : new FormularElement[0];
            for (int i = 0; i < container.Length; i++)
            {
                // Null entries and non-selection elements are ignored here.
                if (container[i] == null) continue;
                if (container[i].Type != FormularElementType.Selection) continue;
                if (!string.IsNullOrEmpty(container[i].SerializedData)) return true;
            }
            return this.IsModified;

        }

        /// <summary>
        /// Erstellt ein Formular aus einem Schablonennamen
        /// </summary>

        public static Formular CreateFromFormularTemplateName(string formularTemplateName, Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, Dorrezo.Evlerio.Beo.PatientManagement.KVK kvk, Dorrezo.Evlerio.Beo.ScheinManagement.Schein schein)
        {
            // Returns null when the form service is missing, but throws DataException when the
            // service exists and yields no instance. A null patient maps to patient ID -1, both
            // for the request and on the instance.
            var svc = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IFormularService>();
            if (svc == null) return null;

            var instance = svc.CreateFormularInstanceFromTemplateName(formularTemplateName, patient == null ? -1 : patient.PatientID);
            if (instance == null)
                throw new DataException();

            // The patient ID is written again onto the returned instance, so the container's
            // PatientID matches the argument whatever the service filled in.
            instance.PatientID = patient == null ? -1 : patient.PatientID;

            // Patient, KVK and Schein are passed on to every page control.
            return CreateFromFormularData(instance, patient, kvk, schein);
        }
        /// <summary>
        /// Erstellt ein Formular aus einer Formularinstanz-ID
        /// </summary>
        public static Formular CreateFromFormularInstanceID(long formularInstanceID)
        {
            // Returns null if anything is missing: either service, the stored instance or its
            // patient. KVK and Schein are passed as null, so the page controls are built without
            // them.
            var formService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IFormularService>();
            var pmservice = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IPatientManagementService>();

            if (formService == null || pmservice == null) return null;
            var form = formService.GetFormularInstanceFromID(formularInstanceID);
            if (form == null) return null;

            // The main window serves as owner for the patient lookup, because no view exists yet
            // at this point.
            var patient = pmservice.GetPatientByID(form.PatientID, Dorrezo.Evlerio.Client.AppRuntime.MainWindow);
            if (patient == null) return null;

            return CreateFromFormularData(form, patient, null, null);
        }

        private static void ProcessFormularPages(Formular formular, Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, Dorrezo.Evlerio.Beo.PatientManagement.KVK kvk, Dorrezo.Evlerio.Beo.ScheinManagement.Schein schein)
        {
            // Without a formular or a container no pages are built, and _PageControlRelation stays
            // null.
            if (formular == null || formular._FormularInstanceData == null) return;

            //1 relation sheet add as many pages as are existing dependend on the sheet number
            var sheetPageRelation = new Dictionary<FormularPage, int>();
            // Collects front and back pages with their sheet number, so both pages of one sheet
            // map to the same number. Dictionary.Add throws if the same page object is listed
            // twice, and CreateFromFormularData wraps that into FormularInitializationException.
            foreach (FormularSheet sheet in formular._FormularInstanceData.FormularSheets)
            {
                if (sheet.FrontPage != null)
                    sheetPageRelation.Add(sheet.FrontPage, sheet.SheetNumber);
                if (sheet.BackPage != null)
                    sheetPageRelation.Add(sheet.BackPage, sheet.SheetNumber);
            }

            //create a relation for each page (front and back page have the same sheet number)
            formular._PageControlRelation = new Dictionary<FormularPage, Control>(sheetPageRelation.Count);

            //2 create formular control for each page and add to result as well as to control collections
            foreach (var relation in sheetPageRelation)
            {
                // Each page gets its own control, built from the page definition, the container's
                // FulfilsVaendg value, the patient context and the template name.
                var formCtrl = FormularControl.CreateFromPage(relation.Key, formular._FormularInstanceData.FulfilsVaendg, patient, kvk, schein, formular._FormularInstanceData.FormularTemplateName);
                formCtrl.SheetNumber = relation.Value;


                // The control is added to the view before it is sized and allocated, so it already
                // has its parent during AllocateVandgBack.
                formular.Controls.Add(formCtrl);

                // The view takes the size of each page control in turn, so after the loop it has
                // the size of the last page processed.
                formular.Size = formCtrl.Size;

                formCtrl.AllocateVandgBack(formular._FormularInstanceData);

                // The map entry and the three event subscriptions are added once per page. Dispose
                // detaches the same three handlers.
                if (!formular._PageControlRelation.ContainsKey(relation.Key))
                {
                    formular._PageControlRelation.Add(relation.Key, formCtrl);
                    formCtrl.MappingRequested += formular.OnMappingRequested;
                    formCtrl.CreationDateChanged += formular.FormularControl_CreationDateChanged;
                    formCtrl.MedicationSearchFlyoutAdded += formular.FormularControl_MedicationSearchFlyoutAdded;
                }
            }
        }

        #endregion public members

        #region protected members

        /// <summary>
        /// Disposes
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Cleanup runs once: references are dropped and handlers are detached from each
            // FormularControl child. Any exception is only traced, and base.Dispose still runs in
            // the finally block.
            if (!_Disposed)
            {
                try
                {
                    if (disposing)
                    {
                        _FormularInstanceData = null;
                        _PageControlRelation = null;
                        _Patient = null;
                        _SmService = null;
                        _FormService = null;
                        _PmService = null;
                        MedicamentSearchFlyout = null;
                        _CurrentUser = null;
                        _PrintService = null;
                        _UmService = null;
                        _UiService = null;


                        // Page controls are still reachable through Controls even though the map
                        // was already cleared above, so unsubscribing works here.
                        foreach (object control in Controls)
                        {
                            FormularControl formCtrl = control as FormularControl;
                            // Only FormularControl children carry the subscriptions made in
                            // ProcessFormularPages.
                            if (formCtrl == null) continue;

                            formCtrl.MappingRequested -= OnMappingRequested;
                            formCtrl.CreationDateChanged -= FormularControl_CreationDateChanged;
                            formCtrl.MedicationSearchFlyoutAdded -= FormularControl_MedicationSearchFlyoutAdded;
                        }
                    }
                }
                catch (Exception ex)
                {

                    Trace.WriteLine(ex.Message);
                }
                finally
                {
                    base.Dispose(disposing);
                }

                // Set once the try/finally has completed, so a failing cleanup still counts as
                // disposed.
                _Disposed = true;
            }
        }

        private void FormularControl_MedicationSearchFlyoutAdded(object sender, ControlEventArgs e)
        {
            // Stores the added control as the flyout when it is a MedicamentSearchWindow. Any
            // other control type sets the field to null.
            if (e != null)
            {
                MedicamentSearchFlyout = e.Control as Dorrezo.Evlerio.Module.Medication.Search.MedicamentSearchWindow;
            }

            // Replays a search cached by CacheMedicationSearch, but only when all three cached
            // values are present. The cache is not cleared here, so every later flyout addition
            // replays it again.
            if (MedicamentSearchFlyout != null && !string.IsNullOrEmpty(_SearchChildWindowKeyCache) &&
                !string.IsNullOrEmpty(_SearchInputControlKeyCache) && _SearchObjectCache != null)
            {
                MedicamentSearchFlyout.ProcessSearch(_SearchChildWindowKeyCache, _SearchInputControlKeyCache,
                    _SearchObjectCache);
            }
        }

        private void FormularControl_CreationDateChanged(object sender, PatientHeader.CreationDateChangedEventArgs e)
        {
            // A missing date falls back to the current time. Going through FormularInstanceData
            // refreshes the container from the controls before the date is written.
            this.FormularInstanceData.CreationDate = e.CreationDate != null ? e.CreationDate.Value : System.DateTime.Now;
        }

        /// <summary>
        /// Erstellt Instanz.
        /// </summary>
        public static Formular CreateFromFormularData(FormularContainer formularData, Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, Dorrezo.Evlerio.Beo.PatientManagement.KVK kvk, Dorrezo.Evlerio.Beo.ScheinManagement.Schein schein)
        {
            // Any failure while constructing the view or building its pages is rethrown as
            // FormularInitializationException, with the original as the inner exception.
            try
            {
                Formular formular = new Formular(formularData);

                ProcessFormularPages(formular, patient, kvk, schein);

                return formular;
            }
            catch (Exception ex)
            {
                throw new FormularInitializationException(string.Format(SR.Formular_InitializationFailedException,
                                                                        ex.Message),
                                                          ex);
            }
        }


        private void RefreshFormularDataContainer()
        {
            // Copies control values into the element tree of every page. It needs the page map, so
            // it only works after a factory method and before dispose.
            foreach (KeyValuePair<FormularPage, Control> relation in this._PageControlRelation)
                this.RefreshFormularDataContainer(relation.Key.Elements, relation.Value);
        }

        /// <summary>
        /// Prüft, dass der Formulareingabecontrol gültig ist
        /// </summary>
        public List<string> ValidateFormularDataContainer()
        {
            // Refreshes first so that the control-level checks and the container agree.
            this.RefreshFormularDataContainer();


            List<string> validationErrors = new List<string>();

            foreach (KeyValuePair<FormularPage, Control> page in this._PageControlRelation)
            {
                // Each page control is probed by reflection for a public parameterless
                // ValidateFormularControl method. Controls without it contribute nothing, and only
                // a List<string> result is collected; null or any other result type is ignored.
                if (page.Value.GetType().GetMethod("ValidateFormularControl", Type.EmptyTypes) != null)
                {
                    var validateMethod = page.Value.GetType().GetMethod("ValidateFormularControl", Type.EmptyTypes);
                    var methodResult = validateMethod.Invoke(page.Value, new object[] { });

                    if (methodResult == null) continue;

                    if (methodResult is List<string>)
                    {
                        validationErrors.AddRange((List<string>)methodResult);
                    }

                }

            }

            // With errors, the flyout is shown and the list returned. Without errors, any open
            // error flyout is removed. An empty list therefore means the form is valid.
            if (validationErrors.Count > 0)
            {
                ShowValidationErrors(validationErrors);
                return validationErrors;
            }

            try
            {
                // Failure to remove a flyout that is not there is only traced.
                this.RemoveFlyoutWindow("FormularValidationErrors");

            }
            catch (Exception ex)
            {
                Trace.TraceWarning(string.Format("Removing formular validation error flyout window failed: '{0}'", ex.Message));
            }

            return validationErrors;
        }

        /// <summary>
        /// Anzeige von Formular Validation Errors
        /// </summary>
        public void ShowValidationErrors(List<string> validationErrors)
        {

            try
            {
                // An earlier error flyout is removed first, so the new panel reflects only the
                // current list.
                this.RemoveFlyoutWindow("FormularValidationErrors");

            }
            catch (Exception ex)
            {
                Trace.TraceWarning(string.Format("Removing formular validation error flyout window failed: '{0}'", ex.Message));
            }

            Panel panel = new Panel();

            int count = 0;
            foreach (string error in validationErrors)
            {
                Label errorlbl = new Label();
                errorlbl.Text = string.Format("* {0}", error);
                errorlbl.Height = 50;
                // The width comes from the new, not yet docked panel. The right anchor then
                // stretches each label with the panel once it is resized.
                errorlbl.Width = panel.Width;
                errorlbl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                // Labels are 50 pixels high and stacked 55 pixels apart; for example, the third
                // error (count 2) sits at y 110.
                errorlbl.Location = new System.Drawing.Point(0, 55 * count);
                panel.Controls.Add(errorlbl);
                count++;


            }

            try
            {
                // The flyout is docked on the right.
                this.FlyoutLocation = Dorrezo.Evlerio.Client.UI.DockLocation.Right;

                string key = "FormularValidationErrors";
                try
                {
                    // FlyoutControlFromKey serves as an existence test. The window is added only
                    // when the lookup throws InvalidOperationException or
                    // ArgumentOutOfRangeException; any other exception is swallowed by this inner
                    // catch without adding.
                    this.FlyoutControlFromKey(key);
                }
                catch (Exception ex)
                {
                    if (ex is System.InvalidOperationException || ex is ArgumentOutOfRangeException)
                    {
                        // The panel is registered under the fixed key with a width of 400, so
                        // ValidateFormularDataContainer and the next call can find and remove it.
                        this.AddFlyoutWindow(key, panel, "Validierungsfehler", "Validierungsfehler", "Validierungsfehler", "Validierungsfehler", 400, true);

                    }
                }


            }
            catch (Exception ex)
            {
                Trace.TraceWarning(string.Format("Adding flyout window FormularValidationErrors failed: '{0}'", ex.Message));
            }

            //when didnt exist show otherwise activate it
            try
            {
                // Activates the flyout and then its dock pane. The code expects the panel's parent
                // to be the DockableWindow the flyout host placed it in, and any failure here is
                // only traced.
                this.ActivateFlyoutWindow("FormularValidationErrors");
                var dockableWindow = (Infragistics.Win.UltraWinDock.DockableWindow)panel.Parent;
                if (null != dockableWindow.Pane)
                {
                    dockableWindow.Pane.Activate();

                }

            }
            catch (Exception ex)
            {
                Trace.TraceWarning(string.Format("Activationg flyout window FormularValidationErrors failed: '{0}'", ex.Message));
            }
        }

        /// <summary>
        /// Elements are matched to controls by name among the direct children of the given control
        /// only. When there are zero or several matches, the element and its whole subtree are
        /// skipped.
        /// </summary>
        private void RefreshFormularDataContainer(ICollection<FormularElement> formularElements, Control control)
        {
            foreach (FormularElement formularElement in formularElements)
            {
                Control[] controls = control.Controls.Find(formularElement.Name, false);

                if (controls.Length == 1)
                {
                    // Every matched element first gets the print text of its control. The
                    // type-specific branches below then add serialized data.
                    formularElement.Text = FormularPrintDocument.GetPrintTextFromControl(controls[0], this._FormularInstanceData);
                    // For a diagnosis selection, the chosen diagnosis is stored as XML, or the
                    // data is set to empty when none is selected. A serialization failure keeps
                    // the previous data and is only traced.
                    if (controls[0] is DiagnosisSelection)
                    {
                        Dorrezo.Evlerio.Beo.Diagnoses.FormDiagnosis selectedDiagnosis = ((DiagnosisSelection)controls[0]).SelectedDiagnosis;
                        if (selectedDiagnosis != null)
                        {
                            try
                            {
                                formularElement.SerializedData = Dorrezo.Evlerio.Beo.Common.ContainerTools.SerializeObjectToXml(selectedDiagnosis);
                            }
                            catch (Exception ex)
                            {
                                Trace.TraceWarning(string.Format("Serializing from Diagnosis Selection failed: '{0}'", ex.Message));
                            }

                        }
                        else
                            formularElement.SerializedData = string.Empty;
                    }

                    // In a MedicamentSelections, entries without a selected product have AutIdem
                    // switched off on the control itself, before the nested elements are read.
                    if (controls[0] is MedicamentSelections)
                    {
                        MedicamentSelections medSelections = (MedicamentSelections)controls[0];

                        foreach (MedicamentSelection medSelection in medSelections)
                        {
                            if (medSelection.SelectedPharmaceuticalOccurence == null)
                            {
                                medSelection.AutIdem = false;
                            }
                        }
                    }
                    // A selected product is stored only as XML, and the print text set above is
                    // cleared. With no selection, only the serialized data is emptied and the
                    // print text stays.
                    if (controls[0] is MedicamentSelection)
                    {
                        Dorrezo.Evlerio.Beo.Medication.PharmaceuticalOccurence pharmaceuticalOccurence = ((MedicamentSelection)controls[0]).SelectedPharmaceuticalOccurence;

                        if (pharmaceuticalOccurence != null)
                        {
                            try
                            {
                                formularElement.Text = String.Empty;
                                formularElement.SerializedData = Dorrezo.Evlerio.Beo.Common.ContainerTools.SerializeObjectToXml(pharmaceuticalOccurence);

                            }
                            catch (Exception ex)
                            {
                                Trace.TraceWarning(string.Format("Serializing from Medicament Selection failed: '{0}'", ex.Message));
                            }

                        }
                        else
                            formularElement.SerializedData = String.Empty;


                    }

                    // Date pickers store their value as XML in addition to the print text, and
                    // failures are only traced.
                    if (controls[0] is DateTimePicker)
                    {
                        try
                        {
                            formularElement.SerializedData = Dorrezo.Evlerio.Beo.Common.ContainerTools.SerializeObjectToXml(((DateTimePicker)controls[0]).Value);

                        }
                        catch (Exception ex)
                        {
                            Trace.TraceWarning(string.Format("Serializing from datetimepicker failed: '{0}'", ex.Message));
                        }

                    }

                    // This only moves the form flag from false to true; nothing in this method
                    // clears it.
                    if (!this.IsModified && formularElement.IsModified)
                        this.IsModified = true;

                    // Recurses with the matched control as the new parent, so nested elements are
                    // looked up among that control's direct children.
                    this.RefreshFormularDataContainer(formularElement.ChildElements, controls[0]);
                }
            }
        }

        /// <summary>
        /// Builds a name-to-element map of the top-level elements of all pages. When a name repeats
        /// across pages, the element from the first page in sheet order wins.
        /// </summary>
        private static Dictionary<string, FormularElement> GetElementsFromFormular(Formular formular)
        {
            Dictionary<string, FormularElement> result = new Dictionary<string, FormularElement>();

            foreach (FormularPage page in GetPagesFromFormular(formular))
            {
                foreach (FormularElement element in page.Elements)
                {
                    if (!result.ContainsKey(element.Name))
                        result.Add(element.Name, element);
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the pages in sheet order, front page before back page, and skips the ones that
        /// are missing.
        /// </summary>
        private static List<FormularPage> GetPagesFromFormular(Formular formular)
        {
            List<FormularPage> result = new List<FormularPage>();

            foreach (FormularSheet sheet in formular._FormularInstanceData.FormularSheets)
            {
                if (sheet.FrontPage != null)
                    result.Add(sheet.FrontPage);
                if (sheet.BackPage != null)
                    result.Add(sheet.BackPage);
            }

            return result;
        }

        /// <summary>
        /// Flattens a control tree into a name map, depth-first, including the root. The first
        /// control found with a name keeps it, so later duplicates, deeper or on later branches,
        /// are dropped.
        /// </summary>
        private static Dictionary<string, Control> GetChildControlsFromControl(Control control)
        {
            Dictionary<string, Control> result = new Dictionary<string, Control>();

            result.Add(control.Name, control);

            foreach (Control child in control.Controls)
            {
                if (!result.ContainsKey(child.Name))
                    result.Add(child.Name, child);

                foreach (KeyValuePair<string, Control> childControl in GetChildControlsFromControl(child))
                {
                    if (!result.ContainsKey(childControl.Key))
                        result.Add(childControl.Key, childControl.Value);
                }
            }

            return result;
        }

        internal string GetSerializedFormularDataContainer()
        {
            try
            {
                // Serializes the whole container as it is, without a refresh, so callers that need
                // current input refresh first.
                return Dorrezo.Evlerio.Beo.Common.ContainerTools.SerializeObjectToXml(this._FormularInstanceData);
            }
            catch (Exception ex)
            {
                // Any serialization failure surfaces as FormularPrintSerializationException
                // carrying the original exception.
                throw new FormularPrintSerializationException(string.Format(SR.Formular_SerializationFailedException, ex.Message), ex);
            }
        }


        /// <summary>
        /// Initialsiert Befehle.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506: Avoid excessive class coupling", Justification = "Will be optimized in the next refactoring.")]
        public void InitCommands()
        {
            // Commands are rebuilt on every call, and ActivateCommands calls this each time the
            // view is shown.
            List<FormularCommand> formularCommands = new List<FormularCommand>();

            // The save command exists only while the view is enabled, so a disabled view has no
            // save entry in the dictionary, and DeactivateCommands never touches it.
            if (Enabled)
            {
                FormularCommand saveCommand = new FormularCommand("Forms.Save",
                                                                  SR.Command_FormularSave_Caption,
                                                                  SR.Command_FormularSave_ToolTip,
                                                                  SR.Command_Category_Formular,
                                                                  Shortcut.CtrlS,
                                                                  Dorrezo.Evlerio.Client.UI.StockImage.Save,
                                                                  Dorrezo.Evlerio.Client.Layouts.CommandPosition.General_FirstCommand,
                                                                  "General.FirstCommand",
                                                                  "ribbon.save",
                                                                  new Dorrezo.Evlerio.Client.DocumentView.CommandEventHandler(this.OnCommandSave));
                formularCommands.Add(saveCommand);
            }

            FormularCommand closeCommand = new FormularCommand("Forms.Close",
                                                               SR.Command_FormularClose_Caption,
                                                               SR.Command_FormularClose_ToolTip,
                                                               Dorrezo.Evlerio.Client.UI.StockImage.Cancel,
                                                               "ribbon.cancel",
                                                               new Dorrezo.Evlerio.Client.DocumentView.CommandEventHandler(this.OnCommandClose));
            formularCommands.Add(closeCommand);

            FormularCommand previewCommand = new FormularCommand("CPV.Preview",
                                                                 SR.Command_ShowPreview_Caption,
                                                                 SR.Command_ShowPreview_ToolTip,
                                                                 Dorrezo.Evlerio.Client.UI.StockImage.Invoice,
                                                                 "ribbon.formular.printpreview",
                                                                 new Dorrezo.Evlerio.Client.DocumentView.CommandEventHandler(this.OnCommandPrintPreview),
                                                                 true);
            formularCommands.Add(previewCommand);


            FormularCommand configPrintCommand = new FormularCommand("CPV.Settings",
                                                                     SR.Command_ConfigurePrint_Caption,
                                                                     SR.Command_ConfigurePrint_ToolTip,
                                                                     Dorrezo.Evlerio.Client.UI.StockImage.Settings,
                                                                     "ribbon.formular.printsettings",
                                                                     new Dorrezo.Evlerio.Client.DocumentView.CommandEventHandler(this.OnCommandPrintSettings),
                                                                     true);
            formularCommands.Add(configPrintCommand);

            FormularCommand printCommand = new FormularCommand("CPV.Print",
                                                               SR.Command_Print_Caption,
                                                               SR.Command_Print_ToolTip,
                                                               Dorrezo.Evlerio.Client.UI.StockImage.Print,
                                                               "ribbon.formular.print",
                                                               new Dorrezo.Evlerio.Client.DocumentView.CommandEventHandler(this.OnCommandPrint));
            formularCommands.Add(printCommand);

            FormularCommand zoomInCommand = new FormularCommand("Forms.ZoomIn",
                                                                SR.Command_ZoomIn_Caption,
                                                                SR.Command_ZoomIn_ToolTip,
                                                                Dorrezo.Evlerio.Client.UI.StockImage.ZoomIn,
                                                                "ribbon.dynforms_zoomin",
                                                                new Dorrezo.Evlerio.Client.DocumentView.CommandEventHandler(this.OnCommandZoomIn));
            formularCommands.Add(zoomInCommand);



            FormularCommand zoomOutCommand = new FormularCommand("Forms.ZoomOut",
                                                                 SR.Command_ZoomOut_Caption,
                                                                 SR.Command_ZoomOut_ToolTip,
                                                                 Dorrezo.Evlerio.Client.UI.StockImage.ZoomOut,
                                                                 "ribbon.dynforms_zoomout",
                                                                 new Dorrezo.Evlerio.Client.DocumentView.CommandEventHandler(this.OnCommandZoomOut));
            formularCommands.Add(zoomOutCommand);

            FormularCommand zoomFitCommand = new FormularCommand("Forms.ZoomFit",
                                                                 SR.Command_ZoomFit_Caption,
                                                                 SR.Command_ZoomFit_ToolTip,
                                                                 Dorrezo.Evlerio.Client.UI.StockImage.MoveToFirst,
                                                                 "ribbon.dynforms_zoomfit",
                                                                 new Dorrezo.Evlerio.Client.DocumentView.CommandEventHandler(this.OnCommandZoomFit));
            formularCommands.Add(zoomFitCommand);


            FormularCommand zoomResetCommand = new FormularCommand("Forms.ZoomRestore",
                                                                   SR.Command_ZoomRestore_Caption,
                                                                   SR.Command_ZoomRestore_ToolTip,
                                                                   Dorrezo.Evlerio.Client.UI.StockImage.Reset,
                                                                   "ribbon.dynforms_zoomrestore",
                                                                   new Dorrezo.Evlerio.Client.DocumentView.CommandEventHandler(this.OnCommandZoomRestore));
            formularCommands.Add(zoomResetCommand);

            FormularCommand centralPrintCommand = new FormularCommand("Forms.CentralPrint",
                                                                      SR.Command_OpenCentralPrint_Caption,
                                                                      string.Empty,
                                                                      Dorrezo.Evlerio.Client.UI.StockImage.Print,
                                                                      "ribbon.print.centralprint",
                                                                      new Dorrezo.Evlerio.Client.DocumentView.CommandEventHandler(this.OnCommandCentralPrint));

            formularCommands.Add(centralPrintCommand);

            // initialize commands dictionary:
            this._FormularCommands = new Dictionary<string, FormularCommand>(formularCommands.Count);

            // convert list of commands to dictionary for better searching:
            foreach (FormularCommand command in formularCommands)
            {
                this._FormularCommands[command.Key] = command;

                try
                {
                    // Ribbon binding depends on the key. Print is bound to "ribbon.print" and
                    // enabled; the zoom keys link their first ribbon name to a status button; all
                    // others link to a regular button. Missing buttons are skipped, and each
                    // command's failure is traced without stopping the others.
                    switch (command.Key)
                    {
                        case "CPV.Print":
                            this.UiService.BindCommand("ribbon.print", "CPV.Print", command.CommandHandler).Enabled = true;
                            break;
                        case "Forms.ZoomFit":
                        case "Forms.ZoomIn":
                        case "Forms.ZoomOut":
                        case "Forms.ZoomRestore":
                            var StatusButton = UiService.GetStatusButton(command.RibbonCommands[0]);
                            if (null == StatusButton) break;
                            StatusButton.LinkedCommand = UiService[command.Key];
                            break;
                        default:
                            var Button = this.UiService.GetButton(command.RibbonCommands[0]);
                            if (Button != null)
                                Button.LinkedCommand = this.UiService[command.Key];
                            break;
                    }

                    // The handler and visibility are set on the command the UI service holds under
                    // the same key, so the ribbon calls this view's handler methods.
                    this.UiService[command.Key].CommandHandler = command.CommandHandler;
                    this.UiService[command.Key].Visible = true;

                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                }

            }

            try
            {
                // A second pass sets handler and visibility again for all commands inside a single
                // try, so here the first failing command stops the rest of this pass.
                foreach (FormularCommand command in formularCommands)
                {
                    this.UiService[command.Key].CommandHandler = command.CommandHandler;
                    this.UiService[command.Key].Visible = true;
                }

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
        }

        private void ActivateCommands()
        {
            // Commands are rebuilt before enabling, so the handlers registered in the UI service
            // point at this view.
            this.InitCommands();

            // InitCommands always assigns the dictionary, so this only matters if it threw before
            // doing so.
            if (this._FormularCommands == null) return;

            // commands aktivieren bzw. die Buttons darauf "verlinken":

            // alle erst mal anzeigen:
            foreach (KeyValuePair<string, FormularCommand> kvp in this._FormularCommands)
                this.UiService[kvp.Key].Visible = true;

            // Rules are applied in order for each command, each in its own try. Save is disabled
            // when the view is disabled; then the template check sets save's final state (enabled
            // except for the raw patient header template); print and central print are disabled
            // for e-prescriptions.
            foreach (KeyValuePair<string, FormularCommand> kvp in this._FormularCommands)
            {
                try
                {
                
                    if (!Enabled && string.Compare(kvp.Key, "Forms.Save", true) == 0)
                        this.UiService[kvp.Key].Enabled = false;

                    else
                        this.UiService[kvp.Key].Enabled = true;
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                }

                try
                {
                    if (string.Compare(kvp.Key, "Forms.Save", true) == 0)
                        this.UiService[kvp.Key].Enabled = !(string.Compare(this._FormularInstanceData.FormularTemplateName, FormularTemplateName.RawPatientHeader) == 0);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                }

                try
                {
                    if (string.Compare(kvp.Key, "CPV.Print") == 0 || string.Compare(kvp.Key, "Forms.CentralPrint") == 0)
                        this.UiService[kvp.Key].Enabled = !IsEPrescription;
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                }
            }

            try
            {

                // Central print is set again after the loop from the same e-prescription rule.
                this.UiService["Forms.CentralPrint"].Enabled = !IsEPrescription;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
        }

        private void DeactivateCommands()
        {
            // Nothing to deactivate before commands were built.
            if (this._FormularCommands == null) return;

            foreach (KeyValuePair<string, FormularCommand> kvp in this._FormularCommands)
            {
                try
                {
                    this.UiService[kvp.Key].Enabled = false;
                    // All commands are disabled. Only those flagged HideAfterSubViewClose are also
                    // hidden; the others stay visible but inert.
                    if (kvp.Value.HideAfterSubViewClose)
                        this.UiService[kvp.Key].Visible = false;
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                }
            }
        }
        #endregion protected members

        #region event handler

        /// <summary>
        /// Behandelt Sie schliessen Befehl.
        /// </summary>
        private void OnCommandClose(object sender,
                                    Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs e)
        {
            // Runs before the modified check below, as in the other command handlers.
            ValidateBeforeCommandExecution();

            // A disabled or unchanged form closes without a prompt, after Canceled is raised.
            if (!Enabled || !CheckIsModified())
            {
                ThrowCanceled();
                Close();
                return;
            }

            DialogResult result = DialogResult.Yes;

            result = Dorrezo.Evlerio.Client.UI.MessageDialog.YesNoCancel(this,
                                                                    string.Format(SR.Formular_Save_Question,
                                                                                  this._FormularInstanceData.FormularInstanceName),
                                                                    MessageBoxDefaultButton.Button1);

            // Yes closes only if the save succeeded, so the view stays open when validation or a
            // warning stops the save. No discards changes, raises Canceled and suspends saving so
            // that OnClosing does not ask again. Cancel and any other answer keep the view.
            switch (result)
            {
                case DialogResult.Yes:
                    if (this.SaveFormular()) Close();
                    break;
                case DialogResult.No:
                    {
                        RemoveModificationFlag();
                        ThrowCanceled();
                        this._SuspendSaving = true;
                        Close();
                        break;
                    }
                default:
                    break;
            }


        }

        /// <summary>
        /// Methode, die den Formular-Control schließt
        /// </summary>
        public void Close()
        {
            // Activating the "KeyPhr" sub view first moves the child window away from this view
            // before it is removed.
            try
            {
                // bei aktivem Befehl immer zu KH-Kompakt zurück
                Dorrezo.Evlerio.Client.AppRuntime.LayoutManager.ActiveChildWindow.ActivateSubView("KeyPhr");

                // The view is removed by its Key. Failures of either step are only traced, so the
                // view can stay open.
                Dorrezo.Evlerio.Client.AppRuntime.LayoutManager.ActiveChildWindow.RemoveSubView(Key);
            }
            catch (Exception ex)
            {
                Trace.TraceWarning(string.Format("Unable to activate patient record: '{0}'", ex.Message));
            }
        }

        /// <summary>
        /// Nachfocusieren der PatientHeader Daten vor einer Command Execution um bspw Eingabefelder vor einem KH-Rezept/Rezept-Speichern noch ordentlich zu validieren
        /// </summary>
        private void ValidateBeforeCommandExecution()
        {
            // Searches the whole control tree. When several controls match, only the first is
            // focused; when none exists, nothing happens.
            var patientHeader = Controls.Find("patientHeader", true);
            var res = patientHeader;
            if (patientHeader == null || res.Length < 1 || res[0] == null) return;

            res[0].Focus();
        }



        /// <summary>
        /// Behandelt Sie speichern Befehl.
        /// </summary>
        private void OnCommandSave(object sender,
                                   Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs e)
        {
            ValidateBeforeCommandExecution();

            // The view closes only after a successful save.
            if (this.SaveFormular())
                this.Close();
        }

        /// <summary>
        /// Formular speichern
        /// </summary>
        /// <exception cref="System.Exception">form service not found.</exception>
        private bool SaveFormular()
        {
            // Stops with an error message when the patient can no longer be found.
            if (this.PmService.GetPatientByID(this.PatientID, this) == null)
            {
                Dorrezo.Evlerio.Client.UI.MessageDialog.ShowError(this, SR.Formular_Save_PatientDeleted);
                return false;
            }

            // ValidateFormularDataContainer refreshes once more and already shows the error flyout
            // itself.
            this.RefreshFormularDataContainer();

            List<string> validationErrors = ValidateFormularDataContainer();
            string allValidationErrors = string.Empty;

            foreach (string validationerror in validationErrors)
            {
                // Joins the errors line by line, each prefixed with "* "; for example, errors A
                // and B give "* A", a newline, then "* B".
                allValidationErrors += string.Format("{0}* {1}", string.IsNullOrEmpty(allValidationErrors) ? string.Empty : System.Environment.NewLine, validationerror);
            }

            if (!string.IsNullOrEmpty(allValidationErrors))
            {
                Dorrezo.Evlerio.Client.UI.MessageDialog.Show(this, string.Format(
                    "Bevor das Formular gespeichert werden kann, müssen folgende nicht erfüllte Validierungsanforderungen erfüllt werden:{0}{1}",
                    System.Environment.NewLine, allValidationErrors));
                // The flyout is shown again after the message box, because the message box call
                // comes after the flyout built during validation.
                ShowValidationErrors(validationErrors);
                return false;
            }

            try
            {
                // Autocompletion entries of all nested controls are stored. Failures are traced
                // and do not block saving.
                SaveAutoCompletion(this);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }

            // The user may decline a large package amount, which cancels the save. The recourse
            // warning after it is informational and cannot stop the save.
            if (!this.CheckPrescribeHugePackageAmount())
                return false;
            ProcessRecourseReceivableWarning();

            // check card valid before print
            FormService.GetOrShowInsuranceCardIsInvalidForPrintingModal(this._FormularInstanceData.FormularTemplateName, this.CurrentKvk, this._FormularInstanceData.IsOriginal ? this._FormularInstanceData.CreationDate : this._FormularInstanceData.ModificationDate.Value, true);


            // The form service is looked up again here. A missing service ends the save with false
            // after the dialogs above have already run.
            Dorrezo.Evlerio.Client.Services.IFormularService svc = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService(typeof(Dorrezo.Evlerio.Client.Services.IFormularService)) as Dorrezo.Evlerio.Client.Services.IFormularService;
            if (svc == null) return false;

            // A description is generated before storing. Both calls read FormularInstanceData,
            // which refreshes from the controls each time.
            svc.CreateFormularInstanceDescription(this.FormularInstanceData);
            svc.SaveFormularData(this.FormularInstanceData);

            // After storing, the flags are cleared, Saved subscribers receive the container, and
            // OnClosing is told not to prompt.
            RemoveModificationFlag();
            ThrowSaved();
            this._SuspendSaving = true;

            return true;
        }

        private bool CheckPrescribeHugePackageAmount()
        {
            // Only prescriptions are checked, and a missing medication service lets the save
            // continue.
            if (this._FormularInstanceData == null || !this._FormularInstanceData.IsAnyPrescription)
                return true;

            Dorrezo.Evlerio.Client.Services.IMedicationService service = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IMedicationService>();
            if (service == null)
                return true;

            // A null result from the extraction is treated as no medications, which leads to empty
            // arrays.
            List<Dorrezo.Evlerio.Beo.Medication.PharmaceuticalOccurence> pharmaceuticalOccurences = service.ExtractMedicationsFromPrescription(this._FormularInstanceData) ?? new List<Dorrezo.Evlerio.Beo.Medication.PharmaceuticalOccurence>();

            // Three parallel arrays use the same index as the extracted list. Null entries leave 0
            // and null at their index.
            int[] amounts = new int[pharmaceuticalOccurences.Count];
            string[] packageNames = new string[pharmaceuticalOccurences.Count];
            string[] pcns = new string[pharmaceuticalOccurences.Count];

            for (int i = 0; i < pharmaceuticalOccurences.Count; i++)
            {
                if (pharmaceuticalOccurences[i] != null)
                {
                    amounts[i] = pharmaceuticalOccurences[i].Amount;
                    packageNames[i] = pharmaceuticalOccurences[i].LongName;
                    pcns[i] = pharmaceuticalOccurences[i].PharmaceuticalCentralNumber;
                }
            }

            using (MedicationHugeAmountYesNoDialog dialog = new MedicationHugeAmountYesNoDialog())
            {
                dialog.Amounts = amounts;
                dialog.PackageNames = packageNames;
                dialog.Pcns = pcns;
                // The dialog decides whether any amount needs acknowledgment. Only then is it
                // shown, and only Yes lets the save continue.
                if (!dialog.CheckAcknowledgmentRequired())
                    return true;
                return dialog.ShowDialog(this) == DialogResult.Yes;
            }
        }
        /// <summary>
        /// Behandelt Sie Zentraldruck Befehl.
        /// </summary>
        private void OnCommandCentralPrint(object sender, Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs e)
        {
            ValidateBeforeCommandExecution();

            // Null means stop, true means save first, and false means continue with the stored
            // data.
            var checkKPResult = this.CheckKvPrescriptionByPrint();
            if (!checkKPResult.HasValue)
                return;

            // Without a selected care provider and a selected cost center, the command ends
            // silently.
            if (null == this.UmService.SelectedCareProvider || null == this.UmService.GetSelectedCostCenter())
                return;

            if (checkKPResult.Value && !this.SaveFormular())
                return;

            // Reading FormularInstanceID.Value throws for a form that has no stored ID yet, so the
            // instance must have been saved, either in this call or earlier.
            var item = new Dorrezo.Evlerio.Services.Printing.Common.CentralPrint.CentralPrintItem(this.FormService.ServiceID.ToString(), this._FormularInstanceData.FormularInstanceID.Value, this._FormularInstanceData.FormularInstanceDescription);
            item.PatientID = this.PatientID;
            item.UserID = Dorrezo.Evlerio.Security.World.Instance.CurrentUser.ID;
            item.DocumentTypeCaption = this._FormularInstanceData.FormularTemplateName;
            item.DocumentType = this._FormularInstanceData.FormularTemplateName;

            if (null != this.UmService.SelectedCareProvider) item.CareProviderID = this.UmService.SelectedCareProvider.ID;
            item.CostCenterID = this.UmService.GetSelectedCostCenter().ID;
            // Queues the item for central printing and closes the view; nothing is printed
            // directly here.
            this.PrintService.Put2CentralPrint(item);
            this.Close();
        }
        /// <summary>
        /// Behandelt Sie Druckvorschau-Befehl.
        /// </summary>
        private void OnCommandPrintPreview(object sender, Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs e)
        {
            ValidateBeforeCommandExecution();

            var checkKPResult = this.CheckKvPrescriptionByPrint();
            if (!checkKPResult.HasValue)
                return;
            // Same gate as printing: stop on null, save on true, continue unsaved on false.
            if (checkKPResult.Value && !this.SaveFormular())
                return;


            // Preview sets the output device on the container directly, without the refresh that
            // FormularInstanceData performs, and then prints to the page view.
            this._FormularInstanceData.PrintSettings.StandardOutputDevice = StandardOutputDevice.PageView;
            this.PrintForm();
        }

        /// <summary>
        /// Behandelt Sie Druckeinstellungen-Befehl.
        /// </summary>
        private void OnCommandPrintSettings(object sender, Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs e)
        {
            // Settings saves unconditionally, skips the printed-prescription question, and then
            // asks for a print profile.
            if (!SaveFormular()) return;

            this.FormularInstanceData.PrintSettings.StandardOutputDevice = StandardOutputDevice.SelectProfile;
            this.PrintForm();
        }

        /// <summary>
        /// Behandelt Sie Drucken Befehl.
        /// </summary>
        private void OnCommandPrint(object sender, Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs e)
        {
            ValidateBeforeCommandExecution();

            var checkKPResult = this.CheckKvPrescriptionByPrint();
            if (!checkKPResult.HasValue)
                return;

            if (checkKPResult.Value && !this.SaveFormular())
                return;

            // Printing uses the default profile after the same gate as preview.
            this.FormularInstanceData.PrintSettings.StandardOutputDevice = StandardOutputDevice.DefaultProfile;
            this.PrintForm();
        }

        private void PrintForm()
        {
            try
            {
                // The view closes only when the print request reports success. Exceptions appear
                // as an error dialog and leave the view open.
                if (FormularPrinterAccess.ProcessFormularPrintRequest(this.FormularInstanceData, this.CurrentUser.ID, string.Empty))
                    this.Close();
            }
            catch (Exception ex)
            {
                Dorrezo.Evlerio.Client.UI.MessageDialog.ShowError(this, string.Format(SR.FormularPrintDocument_ExceptionOccured, ex.Message));
            }

        }

        /// <summary>
        /// Regressforderung-Prüfung
        /// </summary>
        private void ProcessRecourseReceivableWarning()
        {
            try
            {
                // E-prescriptions skip the warning entirely.
                if (IsEPrescription)
                    return;

                var service = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IPatientManagementService>();
                var smService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IScheinManagementService>();
                var kvk = service.GetKvkForQuarter(PatientID, FormularInstanceData.CreationDate, false, this);
                // Warns when no KVK exists for the creation quarter, or it has neither a read time
                // nor an approval date, and the template is BTM prescription, KV prescription or
                // referral.
                if (kvk == null || (kvk.LastRead == null && kvk.ApprovalDate == null))
                {
                    if (string.Compare(Dorrezo.Evlerio.Beo.Forms.FormularTemplateName.BtmPrescription, FormularInstanceData.FormularTemplateName) == 0 ||
                        string.Compare(Dorrezo.Evlerio.Beo.Forms.FormularTemplateName.KvPrescription, FormularInstanceData.FormularTemplateName) == 0 ||
                        string.Compare(Dorrezo.Evlerio.Beo.Forms.FormularTemplateName.Referral, FormularInstanceData.FormularTemplateName) == 0)
                    {
                        // If the creation date falls in the current quarter, the generic message
                        // is shown. Otherwise the quarter value is split by 10000 into quotient
                        // and remainder for the explicit message; for example, 123456 gives 12 and
                        // 3456.
                        if (smService.GetCurrentQuarter() == smService.GetQuarter(FormularInstanceData.CreationDate))
                            Dorrezo.Evlerio.Client.UI.MessageDialog.Show(this, SR.Formular_P7_100_current);
                        else
                        {
                            var quarter = smService.GetQuarter(FormularInstanceData.CreationDate);
                            Dorrezo.Evlerio.Client.UI.MessageDialog.Show(this, string.Format(SR.Formular_P7_100_explicit, quarter / 10000, quarter % 10000));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
        }

        private void OnCommandZoomFit(object sender, Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs e)
        {
            try
            {
                // Layout is suspended during resizing and resumed in finally, even after an
                // exception.
                this.SuspendLayout();
                foreach (var c in _PageControlRelation)
                {
                    // check if it is zoomair
                    var zoomAir = c.Value as ZoomableControl;

                    if (zoomAir != null)
                    {
                        // get widthfactor
                        var widthFactor = (Parent.Width - 40d) / c.Value.ClientRectangle.Width;
                        var ribinOffset = Math.Round(widthFactor, 2);
                        if (ribinOffset > 0.97 && ribinOffset < 1.03)
                        {
                            Dorrezo.Evlerio.Client.UI.MessageDialog.Show(this, SR.Formular_ZoomAlreadyFitted);
                            break;
                        }

                        // Zoomable pages are resized by the computed factor; other page controls
                        // are left alone.
                        zoomAir.ChangeControlSizeRelative(widthFactor);
                    }
                }
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.Write(ex.Message);
            }
            finally
            {
                this.ResumeLayout();
            }
        }
        private void OnCommandZoomIn(object sender, Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs e)
        {
            // Each zoomable page gets the factor 1.1; ZoomOut uses 0.9, and ZoomRestore calls
            // ResetControlSize instead.
            foreach (KeyValuePair<FormularPage, Control> page in this._PageControlRelation)
            {
                // check if it is zoomair
                ZoomableControl zoomAir = page.Value as ZoomableControl;

                if (zoomAir != null)
                    zoomAir.ChangeControlSizeRelative(1.1);

            }
        }
        private void OnCommandZoomRestore(object sender, Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs e)
        {
            foreach (KeyValuePair<FormularPage, Control> page in this._PageControlRelation)
            {
                // check if it is zoomair
                ZoomableControl zoomAir = page.Value as ZoomableControl;

                if (zoomAir != null) zoomAir.ResetControlSize();
            }
        }

        private void OnCommandZoomOut(object sender, Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs e)
        {
            foreach (KeyValuePair<FormularPage, Control> page in this._PageControlRelation)
            {
                // check if it is zoomair
                ZoomableControl zoomAir = page.Value as ZoomableControl;

                if (zoomAir != null)
                    zoomAir.ChangeControlSizeRelative(0.9);
            }
        }

        /// <summary>
        /// Bindet und aktiviert die Befehle, wenn die Ansicht angezeigt wird
        /// </summary>
        protected override void OnShowUI(EventArgs e)
        {
            // Save and cancel ribbon entries are pointed at this view before the commands are
            // activated; OnHideUI clears them again.
            base.OnShowUI(e);

            this.UiService["ribbon.save"].CommandHandler = new Dorrezo.Evlerio.Client.DocumentView.CommandEventHandler(this.OnCommandSave);
            this.UiService["ribbon.cancel"].CommandHandler = new Dorrezo.Evlerio.Client.DocumentView.CommandEventHandler(this.OnCommandClose);
            this.ActivateCommands();
        }


        /// <summary>
        /// Deaktiviert die Befehle, wenn die Ansicht verborgen wird
        /// </summary>
        protected override void OnHideUI(EventArgs e)
        {
            base.OnHideUI(e);
            // Disables the commands, removes the save and cancel handlers, disables the three
            // print commands and hides preview and settings. Failures in that last part are only
            // traced.
            this.DeactivateCommands();

            // deactivate the old ribbon bar
            this.UiService["ribbon.save"].CommandHandler = null;
            this.UiService["ribbon.cancel"].CommandHandler = null;
            try
            {
                this.UiService["CPV.Print"].Enabled = false;
                this.UiService["CPV.Preview"].Enabled = false;
                this.UiService["CPV.Settings"].Enabled = false;

                this.UiService["CPV.Preview"].Visible = false;
                this.UiService["CPV.Settings"].Visible = false;

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }

        }
        protected override void OnLoad(EventArgs e)
        {
            // AutoScroll is set before base.OnLoad.
            this.AutoScroll = true;
            base.OnLoad(e);
            // Passes the stored creation date through the change handler, which refreshes from the
            // controls and writes it back. RemoveModificationFlag then clears the flags set by
            // that initial population, so a freshly loaded form counts as unmodified.
            this.FormularControl_CreationDateChanged(this, new PatientHeader.CreationDateChangedEventArgs(this.FormularInstanceData.CreationDate));
            this.RemoveModificationFlag();
            // The remaining work runs on the next idle tick, and only once, because OnLoaded
            // unsubscribes at its start.
            Application.Idle += this.OnLoaded;
        }

        private void PmService_PatientUpdated(object sender, Client.Services.PatientUpdatedEventArgs e)
        {
            // Only an unsaved form of the updated patient reacts. Each page control then
            // reinitialises its context-sensitive controls with the new patient data.
            if (_FormularInstanceData == null) return;

            // Only change, if we are dealing with a not-yet-persisted form
            if (_FormularInstanceData.FormularInstanceID != null || _FormularInstanceData.PatientID != e.PatientID)
                return;

            foreach (Control pageCtrl in _PageControlRelation.Values)
            {
                var formCtrl = pageCtrl as FormularControl;
                formCtrl?.InitiateContextSensitiveControls(e.Patient);
            }
        }

        private void OnLoaded(object sender, EventArgs args)
        {
            Application.Idle -= this.OnLoaded;

            try
            {

                // On the first run, the fit factor for each zoomable page is the parent width
                // minus 30, divided by the page width, rounded. For example, parent 630 and page
                // 800 give 0.75, which is below 1 and triggers a fit; the fit itself uses a
                // 40-pixel margin, giving 0.7375. Each fit call resizes all pages.
                if (this._IsFirstShowUI)
                {
                    foreach (KeyValuePair<FormularPage, Control> relation in this._PageControlRelation)
                    {
                        ZoomableControl zoomAir = relation.Value as ZoomableControl;

                        if (zoomAir != null)
                        {
                            var decimalValueFitFactor = Math.Round((Parent.Width - 30d) / relation.Value.ClientRectangle.Width, 2);
                            if (decimalValueFitFactor < 1)
                            {
                                this.OnCommandZoomFit(this, null);
                            }

                        }


                    }
                }

            }
            catch (Exception ex)
            {
                Trace.Write(ex.Message);
            }
            finally
            {
                // Cleared in finally, so a failure still prevents another automatic fit.
                this._IsFirstShowUI = false;
            }


            try
            {
                if (null == _FormularInstanceData) return;

                // For an unsaved form, opening runs the recourse warning and the insurance card
                // check against the creation date. Stored forms skip both.
                if (!_FormularInstanceData.FormularInstanceID.HasValue)
                {
                    // warning 7-100 etc
                    this.ProcessRecourseReceivableWarning();

                    // check card valid before open
                    FormService.GetOrShowInsuranceCardIsInvalidForPrintingModal(TemplateName, this.CurrentKvk, this._FormularInstanceData.CreationDate, true);
                }

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Removes the modification flag from all if the formular instance data.
        /// </summary>
        private void RemoveModificationFlag()
        {
            // Without the form service nothing is cleared, not even the form flag. Otherwise the
            // form flag and every element of the flattened element tree are reset.
            Dorrezo.Evlerio.Client.Services.IFormularService svc = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IFormularService>();
            if (svc == null) return;

            this.IsModified = false;
            foreach (FormularElement element in svc.FlatFormularElements(this._FormularInstanceData).Values)
                element.IsModified = false;
        }

        private void OnMappingRequested(object sender, EventArgs e)
        {
            try
            {
                // Saving is suspended while handlers run and released in finally, so the flag is
                // false afterwards whatever it was before. Only MappingRequestedEventArgs are
                // forwarded.
                this._SuspendSaving = true;
                if (this.MappingRequested != null && e is MappingRequestedEventArgs) this.MappingRequested(this, e);
            }
            finally
            {
                this._SuspendSaving = false;
            }
        }

        private void ThrowSaved()
        {
            if (this.Saved != null)
            {
                // Subscribers receive the container in the state just saved.
                Dorrezo.Evlerio.Client.Services.FormularSavedEventArgs e = new Dorrezo.Evlerio.Client.Services.FormularSavedEventArgs(this._FormularInstanceData);
                this.Saved(this, e);
            }
        }

        private void ThrowCanceled()
        {
            if (this.Canceled != null) this.Canceled(this, EventArgs.Empty);
        }

        public string GetKey()
        {
            // if the key is already set, the item keeps this key:
            if (this._Key != null) return this._Key;

            // Stored forms are keyed by their instance name. Unsaved prescriptions are keyed by
            // template name plus creation time to the second, so several can be open at once.
            // Other unsaved forms use the template name alone, so two of the same template share a
            // key.
            if (this._FormularInstanceData.FormularInstanceID.HasValue)
                this._Key = this._FormularInstanceData.FormularInstanceName;

            else if (this._FormularInstanceData.IsAnyPrescription)
                this._Key = string.Format("{0}{1}", this.TemplateName, this._FormularInstanceData.CreationDate.ToString("dd.MM.yyyy.HH.mm.ss"));

            else
                this._Key = this._FormularInstanceData.FormularTemplateName;

            return this._Key;
        }

        /// <summary>
        /// OnClosing
        /// </summary>
        protected override void OnClosing(FormClosingEventArgs e)
        {
            base.OnClosing(e);

            // Skipped after an explicit save or discard, and for disabled or unchanged forms.
            if (this._SuspendSaving)
                return;

            if (!Enabled || !CheckIsModified())
                return;

            DialogResult result = DialogResult.Yes;

            result = Dorrezo.Evlerio.Client.UI.MessageDialog.YesNoCancel(this,
                                                                    string.Format(SR.Formular_Save_Question,
                                                                                  this._FormularInstanceData.FormularInstanceName),
                                                                    MessageBoxDefaultButton.Button1);

            // Yes keeps the view open when the save fails. Cancel stops the closing. No raises
            // Canceled and lets the view close without saving.
            switch (result)
            {
                case DialogResult.Yes:
                    if (!SaveFormular()) { e.Cancel = true; return; }
                    break;
                case DialogResult.Cancel:
                    e.Cancel = true;
                    return;
                case DialogResult.No:
                    ThrowCanceled();
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Saves the auto completion.
        /// </summary>
        private void SaveAutoCompletion(Control control)
        {
            // Walks the whole tree depth-first, starting at the given control; a null argument
            // throws ArgumentNullException.
            if (control == null) throw new ArgumentNullException("control");

            if (control is Dorrezo.Evlerio.Win.AutoCompleteBox)
                ((Dorrezo.Evlerio.Win.AutoCompleteBox)control).Save();

            foreach (Control child in control.Controls)
                SaveAutoCompletion(child);
        }

        /// <summary>
        /// No support of shortcuts in the new MDI
        /// </summary>
        /// <returns>An empty dictionary</returns>
        protected override IDictionary<string, Dorrezo.Evlerio.Client.DocumentView.CommandEventHandler> OnRegisterHandlers()
        {
            // Returns an empty dictionary, so no shortcut handlers are registered; 9 is only its
            // initial capacity.
            return new Dictionary<string, Client.DocumentView.CommandEventHandler>(9);
        }

        internal MedicamentSelections GetMedicamentSelectionsControl()
        {
            // Returns the first control named "medicamentSelections" anywhere in the tree, or null
            // when it is missing or of another type.
            var foundControls = Controls.Find("medicamentSelections", true);
            var ctrls = foundControls;
            if (foundControls == null || ctrls.Length < 1 || ctrls[0] == null) return null;

            return ctrls[0] as MedicamentSelections;
        }

        internal void CacheMedicationSearch(string searchChildWindowKey, string searchInputControlKey,
            object searchObject)
        {
            // Stored so the search can be replayed when the search flyout is added later; a flyout
            // that already exists does not receive it from here.
            _SearchChildWindowKeyCache = searchChildWindowKey;
            _SearchInputControlKeyCache = searchInputControlKey;
            _SearchObjectCache = searchObject;
        }

        private bool? CheckKvPrescriptionByPrint()
        {
            // Defaults to true, meaning save before printing. Only a KV prescription that was
            // already printed and is unchanged shows the dialog: Abort gives false (print without
            // saving), Retry gives true, and Cancel or any other result gives null (stop).
            bool? result = true;
            // The modified check runs before the template check, so the container is refreshed for
            // every form type.
            bool isModified = this.CheckIsModified();

            if (this._FormularInstanceData != null)
            {
                // This template comparison ignores case, unlike
                // CheckIsConnectorUsablePrescription.
                if (this._FormularInstanceData.FormularTemplateName.Equals(
                    FormularTemplateName.KvPrescription, StringComparison.CurrentCultureIgnoreCase))
                {
                    if (this._FormularInstanceData.PrintDate.HasValue && !isModified)
                    {
                        using (var dialog = new KvPrescriptionIsPrintedDialog())
                        {
                            switch (dialog.ShowDialog(this))
                            {
                                case DialogResult.Abort:
                                    result = false;
                                    break;
                                case DialogResult.Cancel:
                                    result = null;
                                    break;
                                case DialogResult.Retry:
                                    result = true;
                                    break;
                                default:
                                    result = null;
                                    break;
                            }
                        }

                    }
                }
            }


            return result;

        }
        #endregion event handler
    }
}
