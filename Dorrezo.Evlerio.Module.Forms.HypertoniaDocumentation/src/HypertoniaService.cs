namespace Dorrezo.Evlerio.Module.Forms.HypertoniaDocumentation {
    using System;
    using System.Drawing.Printing;
    using System.Windows.Forms;
    using Dorrezo.Evlerio.Beo.HypertoniaDocumentation;
    using Dorrezo.Evlerio.Beo.PatientManagement;
    using Dorrezo.Evlerio.Client;
    using Dorrezo.Evlerio.Client.DocumentView;
    using Dorrezo.Evlerio.Client.Layouts;
    using Dorrezo.Evlerio.Client.Services;
    using Dorrezo.Evlerio.Client.UI;
    using Dorrezo.Evlerio.Security;
    using ILegacyHypertoniaService = Dorrezo.Evlerio.Services.Legacy.Contract.HypertoniaDocumentation.IHypertoniaService;
    using CommonServiceManager = Dorrezo.Common.Services.ServiceManager;

    /// <summary>
    /// Service für Hypertonie-Dokumentation
    /// </summary>
    public class HypertoniaService : IHypertoniaService {
        /// <summary>
        /// Basisschlüssel für Hypertonie-Views
        /// </summary>
        private const string _BaseKey = "KeyHypertonia";

        /// <summary>
        /// Anzahl generierter Document-Views
        /// </summary>
        private int _GeneratedViews;

        /// <summary>
        /// Basisschlüssel für Hypertonie-Views
        /// </summary>
        public static string BaseKey {
            get {
                return _BaseKey;
            }
        }

        /// <summary>
        /// Beschreibung des Dienstes
        /// </summary>
        public string Description {
            get {
                return "Show, edit, store a hypertonia documentation";
            }
        }

        /// <summary>
        /// Called after the service is initialized
        /// </summary>
        public void Initialize() {
        }

        /// <summary>
        /// Name
        /// </summary>
        public string Name {
            get {
                return "HypertoniaService";
            }
        }

        /// <summary>
        /// Gets service identifier
        /// </summary>
        public Guid ServiceID {
            get {
                return new Guid("0fe4066f-86af-49d5-aee0-b1b0d4f69785");
            }
        }

        /// <summary>
        /// Called when the serice is closed
        /// </summary>
        public void Shutdown() {
        }

        /// <summary>
        /// Erstellt neuen hypertoniaDokument für aktuellen Patienten
        /// </summary>
        /// <param name="windowContext">IWin32Window als Parameter für den Dialog Fehler</param>
        public void ShowNewHypertoniaDocumentation(IWin32Window windowContext) {
            // The window context is only checked for null; errors in this method are shown on the
            // main window's active control instead.
            if (windowContext == null) {
                throw new ArgumentNullException("windowContext");
            }

            // A missing record service or user management service ends the call silently with no
            // message and no tab.
            IPatientRecordService recordService = ServiceManager.GetService<IPatientRecordService>();

            if (recordService == null) {
                return;
            }

            Patient patient = recordService.CurrentPatient;
            if (patient == null) {
                return;
            }

            IUserManagementService umService = ServiceManager.GetService<IUserManagementService>();

            if (umService == null) {
                return;
            }

            CareProvider doctor = umService.SelectedCareProvider;

            // A documentation cannot be created without a selected care provider, because its ID
            // is passed to the creation call.
            if (doctor == null) {
                MessageDialog.ShowError(AppRuntime.MainWindow.ActiveControl, SR.HypertoniaService_NoCareProvider);
                return;
            }

            HypertoniaDocumentation doc;
            // The legacy service is disposed right after creation, so the returned documentation
            // must not depend on an open service connection.
            using (ILegacyHypertoniaService hypertoniaService = CommonServiceManager.GetService<ILegacyHypertoniaService>()) {
                doc = hypertoniaService.CreateDocumentationByIds(patient.PatientID, doctor.ID);
            }
            // The current user is stamped on the documentation here, and SaveDocumentation later
            // reads UserId.Value, so a view built without this step would fail on save.
            doc.UserId = World.Instance.CurrentUser.ID;

            HypertoniaView view = new HypertoniaView(doc);

            ShowControl(view);
        }

        /// <summary>
        /// Erstellt neue HypertoniaDokumentation für angegeben Patient
        /// </summary>
        /// <param name="patient">Patient für den Dokumentation erstellt werden soll</param>
        /// <param name="DocumentationSavedCallback">Methode, die aufgerufen wird, wenn die Dokumentation erfolgreich gespeichert wurde</param>
        /// <param name="DocumentationCancelledCallback">Methode, die aufgerufen wird, wenn die Dokumentation abgebrochen wurde</param>
        /// <param name="windowContext">IWin32Window als Parameter für den Dialog Fehler</param>
        public void ShowNewHypertoniaDocumentation(
            Patient patient, 
            EventHandler<WoundDocCallbackArgs> DocumentationSavedCallback, 
            EventHandler DocumentationCancelledCallback,
            IWin32Window windowContext) {

            if (patient == null) {
                throw new ArgumentNullException("patient");
            }

            if (windowContext == null) {
                throw new ArgumentNullException("windowContext");
            }

            IUserManagementService umService = ServiceManager.GetService<IUserManagementService>();
            if (umService == null) {
                return;
            }

            // The scheine management service is only checked for presence; when it is missing, no
            // documentation is created.
            if (ServiceManager.GetService<IScheinManagementService>() == null) {
                return;
            }

            CareProvider doctor = umService.SelectedCareProvider;
            if (doctor == null) {
                MessageDialog.ShowError(AppRuntime.MainWindow.ActiveControl, SR.HypertoniaService_NoCareProvider);
                return;
            }

            HypertoniaDocumentation doc;
            using (ILegacyHypertoniaService hypertoniaService = CommonServiceManager.GetService<ILegacyHypertoniaService>()) {
                doc = hypertoniaService.CreateDocumentationByIds(patient.PatientID, doctor.ID);
            }
            doc.UserId = World.Instance.CurrentUser.ID;

            HypertoniaView view = new HypertoniaView(doc);

            // Callbacks are attached before ShowControl, so a save or cancel can never fire before
            // the caller is subscribed.
            if (DocumentationSavedCallback != null) {
                view.DocumentationSaved += DocumentationSavedCallback;
            }
            if (DocumentationCancelledCallback != null) {
                view.DocumentationCancelled += DocumentationCancelledCallback;
            }

            ShowControl(view);
        }

        /// <summary>
        /// Anzeigen vorhandener Hypertoniedokumentation
        /// </summary>
        /// <param name="id">Dokumentenid</param>
        /// <param name="recordEntryid"></param>
        /// <param name="windowContext">IWin32Window als Parameter für den Dialog Fehler</param>
        public void ShowHypertoniaDocumentation(long id, long recordEntryid, IWin32Window windowContext) {

            if (windowContext == null) {
                throw new ArgumentNullException("windowContext");
            }

            // Load failures are caught and shown as an error message; the caller gets no exception
            // and no tab opens.
            try {
                HypertoniaDocumentation doc;
                using (ILegacyHypertoniaService service = CommonServiceManager.GetService<ILegacyHypertoniaService>()) {
                    doc = service.LoadDocumentation(id, recordEntryid);
                }

                // As with a new documentation, UserId is set to the current user, so saving a
                // loaded one records the user who edits it.
                doc.UserId = World.Instance.CurrentUser.ID;

                HypertoniaView view = new HypertoniaView(doc);

                this.ShowControl(view, doc);

            } catch (Exception ex) {
                // Without an active child window the error is shown without an owner.
                MessageDialog.ShowError(AppRuntime.LayoutManager.ActiveChildWindow?.ActiveSubView, ex.Message);
            }
        }

        /// <summary>
        /// Liefert einen PrintDocument-Wrapper für eine vorhandene Dokumentation
        /// </summary>
        /// <param name="id">Id</param>
        /// <param name="windowContext">IWin32Window als Parameter für den Dialog Fehler</param>
        /// <returns>PrintDocument-Wrapper</returns>
        public PrintDocument GetPrintableHypertoniaDocumentation(long id, IWin32Window windowContext) {
            if (windowContext == null) {
                throw new ArgumentNullException("windowContext");
            }
            // Declared outside the try so the catch can reach it; on failure the method returns
            // null rather than throwing.
            HypertoniaPrintDocument doc = null;

            try {
                HypertoniaDocumentation document;
                using (ILegacyHypertoniaService service = CommonServiceManager.GetService<ILegacyHypertoniaService>()) {
                    // No record entry id is passed here, unlike ShowHypertoniaDocumentation, which
                    // passes one.
                    document = service.LoadDocumentation(id, null);
                }

                doc = new HypertoniaPrintDocument(document);
                return doc;
            } catch (Exception) {
                if (doc != null) {
                    doc.Dispose();
                }
            }
            return doc;
        }

        /// <summary>
        /// Liefert einen PrintDocument-Wrapper für eine Dokumentation
        /// </summary>
        /// <param name="doc">Eine HypertoniaDocumentation</param>
        /// <returns>PrintDocument-Wrapper</returns>
        public PrintDocument GetPrintableHypertoniaDocumentation(HypertoniaDocumentation doc) {
            // The caller owns the returned print document and has to dispose it, as
            // OnCommandPrintPreview does.
            return new HypertoniaPrintDocument(doc);
        }

        /// <summary>
        /// Löscht bestehende Hypertoniedokumentation
        /// </summary>
        /// <param name="id">Dokumenten-ID</param>
        /// <param name="windowContext">IWin32Window als Parameter für den Dialog Fehler</param>
        public void DeleteHypertoniaDocumentation(long id, IWin32Window windowContext) {
            // The window context is not used here; deletion goes straight to the legacy service.
            using (ILegacyHypertoniaService service = CommonServiceManager.GetService<ILegacyHypertoniaService>()) {
                service.DeleteDocumentation(id);
            }
        }

        /// <summary>
        /// Hypertoniedokumentation anzeigen
        /// </summary>
        /// <param name="view">HypertonieView</param>
        private void ShowControl(HypertoniaView view) {
            // With no active child window the view is dropped without a message.
            IChildWindow childWindow = AppRuntime.LayoutManager.ActiveChildWindow;
            if (childWindow == null) {
                return;
            }
            // ReSharper disable once PossibleNullReferenceException
            childWindow.AddSubView(
                String.Format("{0}{1}", HypertoniaService._BaseKey, ++this._GeneratedViews),
                view,
                SR.HypertoniaService_NewDocumentation);
            // view.Key is read after AddSubView, so the key has to be assigned by AddSubView.
            childWindow.ActivateSubView(view.Key);
        }

        /// <summary>
        /// Vorhandene Hypertoniedokumentation anzeigen; ist sie schon offen, wird ihre Ansicht aktiviert.
        /// </summary>
        /// <param name="view">HypertonieView</param>
        /// <param name="doc">Hypertonie-Dokus</param>
        private void ShowControl(HypertoniaView view, HypertoniaDocumentation doc) {
            IChildWindow childWindow = AppRuntime.LayoutManager.ActiveChildWindow;
            if (childWindow == null) {
                return;
            }
            foreach (HypertoniaView docView in childWindow.Document.GetAllSubViewsOfType<HypertoniaView>()) {
                if (docView.Contains(doc)) {
                    childWindow.ActivateSubView(docView.Key);
                    return;
                }
            }
            childWindow.AddSubView(
                String.Format("{0}{1}", HypertoniaService._BaseKey, ++this._GeneratedViews),
                view,
                String.Format(SR.HypertoniaService_DocumentationFromDate, doc.DocumentationDate));
            childWindow.ActivateSubView(view.Key);
        }
    }
}
