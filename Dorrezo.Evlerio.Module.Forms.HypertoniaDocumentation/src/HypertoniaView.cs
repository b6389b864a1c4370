/*
 * A sub view that hosts one HypertoniaControl filling its area and turns ribbon commands into
 * actions on it. OnRegisterHandlers maps each command name to a handler. Save and Close go through
 * SaveDocumentation, which either updates the patient record entry of a documentation that is
 * already stored or builds and saves a new entry. After a successful save or a discard, the view
 * raises DocumentationSaved or DocumentationCancelled, removes itself from its child window and
 * disposes the control. The command handlers, Close and Contains use the hosted control, which
 * only the two constructors that take arguments create.
 */
namespace Dorrezo.Evlerio.Module.Forms.HypertoniaDocumentation {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing.Printing;
    using System.Windows.Forms;
    using Dorrezo.Evlerio.Beo.HypertoniaDocumentation;
    using Dorrezo.Evlerio.Beo.Phr;
    using Dorrezo.Evlerio.Beo.PatientManagement;
    using Dorrezo.Evlerio.Client;
    using Dorrezo.Evlerio.Client.DocumentView;
    using Dorrezo.Evlerio.Client.Services;
    using Dorrezo.Evlerio.Client.UI;
    using Dorrezo.Evlerio.Security;
    using Infragistics.Win.Printing;
    using ILegacyHypertoniaService = Dorrezo.Evlerio.Services.Legacy.Contract.HypertoniaDocumentation.IHypertoniaService;
    using CommonServiceManager = Dorrezo.Common.Services.ServiceManager;

    /// <summary>
    /// Formular zum Anzeigen von HypertonieDokumentation; Hauptcontainer für HypertonieControl
    /// </summary>
    public class HypertoniaView : SubView {
        #region Members

        /// <summary>
        /// HypertoniaControl das die gesamte Ansicht beinhaltet
        /// </summary>
        private HypertoniaControl _HypertoniaControl;

        /// <summary>
        /// Container der Designer-Komponenten
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Dialog für die Druckvorschau
        /// </summary>
        private UltraPrintPreviewDialog printPreviewDialog;

        #endregion Members

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="HypertoniaView"/> Klasse
        /// </summary>
        public HypertoniaView() {
            // Creates the components container and the preview dialog. The other constructors
            // chain to this one, so the dialog exists before any command can use it.
            this.InitializeComponent();
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="HypertoniaView"/> Klasse
        /// </summary>
        /// <param name="doctor">Der aktuelle Arzt</param>
        /// <param name="patient">Der aktuelle Patient</param>
        /// <exception cref="System.ArgumentNullException">doctor or patient is null</exception>
        public HypertoniaView(CareProvider doctor, Patient patient)
            : this() {
            // The arguments are checked before anything is built, so a null argument leaves the
            // view without a hosted control.
            if (doctor == null) {
                throw new ArgumentNullException("doctor");
            }

            if (patient == null) {
                throw new ArgumentNullException("patient");
            }

            // Docking to fill makes the control resize with the view, and adding it to Controls is
            // what makes it visible.
            this._HypertoniaControl = new HypertoniaControl(doctor, patient);
            this._HypertoniaControl.Dock = DockStyle.Fill;
            this.Controls.Add(this._HypertoniaControl);
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="HypertoniaView"/> Klasse
        /// </summary>
        /// <param name="doc">Repräsentiert die Dokumentation</param>
        /// <exception cref="System.ArgumentNullException">doc is null</exception>
        public HypertoniaView(HypertoniaDocumentation doc)
            : this() {
            if (doc == null) {
                throw new ArgumentNullException("doc");
            }

            // Unlike the doctor and patient constructor, this one also turns on AutoScroll for the
            // view.
            this._HypertoniaControl = new HypertoniaControl(doc);

            AutoScroll = true;
            this._HypertoniaControl.Dock = DockStyle.Fill;
            this.Controls.Add(this._HypertoniaControl);
        }

        /// <summary>
        /// Eigenschaft für Dokumentationsspeicherung
        /// </summary>
        public event EventHandler<WoundDocCallbackArgs> DocumentationSaved;

        /// <summary>
        /// Evenvthandler für Dokumentationsabbruch
        /// </summary>
        public event EventHandler DocumentationCancelled;

        /// <summary>
        /// HypertonieDokumegtation.CmdClose!
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Enthält EventDaten</param>
        [ExecuteHandler("Formular.HypertoniaDocumentation.Close")]
        private void OnCommandClose(object sender, CommandEventArgs e) {
            // The initial Yes is replaced at once by the dialog result. Cancel, or any other
            // result, matches no case, so the view stays open untouched.
            DialogResult result = DialogResult.Yes;
            result = MessageDialog.YesNoCancel(this, "Soll die aktuelle Hypertonie-Dokumentation gespeichert werden?", MessageBoxDefaultButton.Button1);

            switch (result) {
                case DialogResult.Yes:
                    long? storedDocId;
                    // The view closes only when saving succeeded. On failure SaveDocumentation has
                    // already shown the error, and the view stays open with its entries.
                    if (SaveDocumentation(out storedDocId)) {
                        OnDocumentationSaved(new WoundDocCallbackArgs(storedDocId.Value));
                        this.Close();
                    }
                    break;
                case DialogResult.No:
                    // The cancel event is raised before Close, so subscribers still see the view
                    // in its child window.
                    OnDocumentationCancelled(EventArgs.Empty);
                    this.Close();
                    break;
            }
        }

        /// <summary>
        /// View.ZoomFit
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Enthält EventDaten</param>
        [ExecuteHandler("Formular.HypertoniaDocumentation.ZoomFit")]
        private void OnCommandZoomFit(object sender, CommandEventArgs e) {
            // All four zoom handlers only forward to the hosted control.
            this._HypertoniaControl.ZoomFit();
        }

        /// <summary>
        /// View.ZoomIn
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Enthält EventDaten</param>
        [ExecuteHandler("Formular.HypertoniaDocumentation.ZoomIn")]
        private void OnCommandZoomIn(object sender, CommandEventArgs e) {
            this._HypertoniaControl.ZoomIn();
        }

        /// <summary>
        /// View.ZoomRestore
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Enthält EventDaten</param>
        [ExecuteHandler("Formular.HypertoniaDocumentation.ZoomRestore")]
        private void OnCommandZoomRestore(object sender, CommandEventArgs e) {
            this._HypertoniaControl.RestoreOriginalSize();
        }

        /// <summary>
        /// View.ZoomOut
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Enthält EventDaten</param>
        [ExecuteHandler("Formular.HypertoniaDocumentation.ZoomOut")]
        private void OnCommandZoomOut(object sender, CommandEventArgs e) {
            this._HypertoniaControl.ZoomOut();
        }

        /// <summary>
        /// HypertoniaDokumentations.CmdSave!
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Enthält EventDaten</param>
        [ExecuteHandler("Formular.HypertoniaDocumentation.Save")]
        private void OnCommandSave(object sender, CommandEventArgs e) {
            long? storedDocId;
            // This is the same sequence as answering Yes on close, but without asking first.
            if (SaveDocumentation(out storedDocId)) {
                OnDocumentationSaved(new WoundDocCallbackArgs(storedDocId.Value));
                this.Close();
            }
        }

        /// <summary>
        /// Zeigt Vorschau an
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Enthält EventDaten</param>
        [ExecuteHandler("Formular.HypertoniaDocumentation.PrintPreview")]
        private void OnCommandPrintPreview(object sender, CommandEventArgs e) {
            // Printers are checked before any print document is built. With none installed, the
            // error is shown on the active sub view of the active child window.
            if (PrinterSettings.InstalledPrinters == null || PrinterSettings.InstalledPrinters.Count == 0) {
                MessageDialog.ShowError(AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView, SR.HypertoniaView_NoPrintersInstalled);
                return;
            }

            // The preview is sized like the main window and centred on its parent.
            this.printPreviewDialog.Size = AppRuntime.MainWindow.Size;
            this.printPreviewDialog.StartPosition = FormStartPosition.CenterParent;

            HypertoniaDocumentation doc = this._HypertoniaControl.Documentation;

            // The print document is built through the IHypertoniaService registered with
            // ServiceManager. It comes from the documentation object the control holds now, not
            // from a stored copy loaded again.
            PrintDocument printDoc = ServiceManager.GetService<IHypertoniaService>().GetPrintableHypertoniaDocumentation(doc);

            this.printPreviewDialog.Document = printDoc;
            this.printPreviewDialog.ShowDialog();

            // ShowDialog blocks until the preview is closed, so the print document is disposed
            // only after its last use.
            printDoc.Dispose();
        }

        /// <summary>
        /// Löst Event DocumentationSaved aus
        /// </summary>
        /// <param name="args">Argumente</param>
        protected virtual void OnDocumentationSaved(WoundDocCallbackArgs args) {
            // The null check keeps raising the event safe when nobody subscribed.
            // HypertoniaService attaches callbacks only when non-null ones are passed.
            if (this.DocumentationSaved != null) {
                DocumentationSaved(this, args);
            }
        }

        /// <summary>
        /// Löst Event DocumentationCancelled aus
        /// </summary>
        /// <param name="args">Argumente</param>
        protected virtual void OnDocumentationCancelled(EventArgs args) {
            if (this.DocumentationCancelled != null) {
                DocumentationCancelled(this, args);
            }
        }

        /// <summary>
        /// Return stores command handler
        /// </summary>
        /// <returns>Dict'y containing all handler</returns>
        protected sealed override IDictionary<string, CommandEventHandler> OnRegisterHandlers() {
            // The capacity of 7 matches the seven entries, and each key is the same string as the
            // handler's ExecuteHandler attribute.
            return new Dictionary<string, Dorrezo.Evlerio.Client.DocumentView.CommandEventHandler>(7) {
                {"Formular.HypertoniaDocumentation.Close", OnCommandClose},
                {"Formular.HypertoniaDocumentation.ZoomFit", OnCommandZoomFit},
                {"Formular.HypertoniaDocumentation.ZoomIn", OnCommandZoomIn},
                {"Formular.HypertoniaDocumentation.ZoomRestore", OnCommandZoomRestore},
                {"Formular.HypertoniaDocumentation.ZoomOut", OnCommandZoomOut},
                {"Formular.HypertoniaDocumentation.Save", OnCommandSave},
                {"Formular.HypertoniaDocumentation.PrintPreview", OnCommandPrintPreview}
            };
        }

        /// <summary>
        /// Speichert die Dokumentation
        /// </summary>
        /// <param name="id">Eventuelle id beim Speichern</param>
        /// <returns>Erfolg</returns>
        /// <exception cref="System.ArgumentNullException">doc</exception>
        private bool SaveDocumentation(out long? id) {
            // Bogen überprüfen
            HypertoniaDocumentation doc = this._HypertoniaControl.Documentation;

            // The out value is set first, so it is assigned on every path, including the failure
            // path.
            id = null;

            // This throw sits outside the try, so it is not turned into an error dialog; it
            // propagates to whoever ran the command.
            if (doc == null) {
                throw new ArgumentNullException("doc");
            }

            // Aktuelle Dokumentation speichern
            try {
                using (ILegacyHypertoniaService hypertoniaService = CommonServiceManager.GetService<ILegacyHypertoniaService>()) {
                    IPatientRecordService patientService = ServiceManager.GetService<IPatientRecordService>();

                    // An Id marks a stored documentation. Its record entry is loaded by id and
                    // entry type, its detail is replaced by the edited documentation, the entry is
                    // updated, and the documentation's own Id is reported.
                    if (doc.Id.HasValue) {
                        // #1541 - Update entry
                        PatientRecordEntry entry = patientService.GetPatientRecordEntryByIdEntryDetail(
                                doc.Id.Value,
                                doc.SystemEntryType,
                                this);

                        entry.EntryDetail = doc;

                        entry = hypertoniaService.UpdateDocumentation(entry);
                        id = doc.Id;
                    } else {
                        // #1541 - save entry
                        IUserManagementService umService = ServiceManager.GetService<IUserManagementService>();
                        if (umService == null) {
                            throw new Exception("umService not found");
                        }

                        // A new entry takes its fields from the documentation and from the current
                        // user management state, with the local time as insertion time.
                        // doc.UserId.Value throws if UserId is unset; HypertoniaService sets it to
                        // the current user before creating the view.
                        PatientRecordEntry entry = new PatientRecordEntry();
                        entry.DetailText = doc.ToPatientRecordString();
                        entry.EntryDetail = doc;
                        entry.EntryType = patientService.GetEntryTypeBySystemEntryType(doc.SystemEntryType, this);
                        entry.PatientId = doc.PatientContext.Patient.PatientID;
                        entry.ThirdPartyId = string.Empty;
                        entry.TimeInserted = DateTime.Now;
                        entry.UserId = doc.UserId.Value;
                        entry.CostCenterId = umService.GetSelectedCostCenter().ID;
                        // The care provider and the accounting mode are set only when a care
                        // provider is selected; otherwise both keep the entry's defaults.
                        if (umService.SelectedCareProvider != null) {
                            entry.CareProviderId = umService.SelectedCareProvider.ID;
                            entry.AccountingMode = AccountingMode.None;
                        }

                        entry = hypertoniaService.SaveDocumentation(entry);
                        // The new id is read back from the entry that SaveDocumentation returns,
                        // whose detail is cast to HypertoniaDocumentation.
                        id = ((HypertoniaDocumentation)entry.EntryDetail).Id;
                    }
                }

                return true;
            } catch (Exception ex) {
                // Any exception in the try, including a missing user management service, is shown
                // with its message and reported as false, so callers keep the view open.
                MessageDialog.ShowError(this, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// (Formverderungen-)Ansicht schließen
        /// </summary>
        public void Close() {
            // The sub view is removed by its Key first, and then the hosted control is disposed.
            // The view itself is not disposed here.
            this.Document.ChildWindow.RemoveSubView(Key);

            this._HypertoniaControl.Dispose();
        }

        /// <summary>
        /// Prüft die Dokumentation auf Gleichheit
        /// </summary>
        /// <param name="doc">Die zu prüfende Dokumentation</param>
        /// <returns>Gleichheit</returns>
        public bool Contains(HypertoniaDocumentation doc) {
            long? id = this._HypertoniaControl.Documentation.Id;

            // Only stored documentations can match, because a null Id never equals anything here.
            // For example, if this view holds Id 42 and Id 42 is loaded again, this returns true
            // and HypertoniaService activates this view instead of adding a new one. An unsaved
            // documentation always gets a new view.
            return (id != null) && (id == doc.Id);
        }

        /// <summary>
        /// Gibt die verwendeten Ressourcen frei
        /// </summary>
        /// <param name="disposing">true, wenn verwaltete Ressourcen freigegeben werden sollen</param>
        protected override void Dispose(bool disposing) {
            // The designer components, including the preview dialog, are disposed only when
            // disposing is true; the base class then releases the rest.
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialisiert die Designer-Komponenten
        /// </summary>
        private void InitializeComponent() {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(HypertoniaView));
            this.printPreviewDialog = new UltraPrintPreviewDialog(this.components);
            this.SuspendLayout();
            // 
            // printPreviewDialog
            // 
            this.printPreviewDialog.Name = "printPreviewDialog";
            // 
            // HypertoniaView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "HypertoniaView";
            this.ResumeLayout(false);
        }
    }
}
