using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.WoundDocumentation;
using Dorrezo.Evlerio.Beo.WoundDocumentation.SpecificDocumentation;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Forms.UI;
using Dorrezo.Evlerio.Module.Forms.WoundDocumentation.Properties;
using Dorrezo.Evlerio.Security;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Module.Forms.WoundDocumentation
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    /// <summary>
    /// Main user control of the Wound Documentation form.
    /// </summary>
    public class WoundDocumentationControl : ZoomableControl
    {
        WoundDoc _Documentation;  //Das Datenmodell der Wundedokumentation
        Expander _Expander;  //Container um aufklappbare Bereiche bereitzustellen
        WoundDocumentationView _View; //View in der Das Formular gehostet ist
        System.ComponentModel.IContainer components;

        /// <summary>
        /// Initialisiert eine neue Instanz der WoundDocumentationControl-Klasse.
        /// Hier fließen zusätzlichkeiten ein, wenn das Formular z.B. vom VitalView aufgerufen wird
        /// </summary>
        /// <param name="patient">Der Patient</param>
        /// <param name="currentDoctor">Der Arzt der die Dokumentation durchführt</param>
        /// <param name="view">Die View</param>
        public WoundDocumentationControl(Patient patient, CareProvider currentDoctor, WoundDocumentationView view) : this(patient, currentDoctor)
        {
            Guard.ArgumentNotNull(patient, "patient");
            Guard.ArgumentNotNull(currentDoctor, "currentDoctor");
            Guard.ArgumentNotNull(view, "view");

            // The view is set after the chained constructor has built the child controls, so
            // SetDocumentDirty must not be called during construction.
            _View = view;
        }

        public WoundDocumentationControl(Patient patient, CareProvider currentDoctor)
        {


            Guard.ArgumentNotNull(currentDoctor, "currentDoctor");
            Guard.ArgumentNotNull(patient, "patient");

            InitializeComponent();
            _Documentation = new WoundDoc(patient, currentDoctor);

            this.InitContainedControls();

        }

        public WoundDocumentationControl(WoundDoc documentation, WoundDocumentationView view)
        {
            Guard.ArgumentNotNull(documentation, "documentation");
            Guard.ArgumentNotNull(view, "view");

            this.InitializeComponent();

            _Documentation = documentation;
            this.InitContainedControls();

            // The view is also set only after the contained controls are built.
            _View = view;
        }

        /// <summary>
        /// Hier werden die Container UI-Elemente gesetzt
        /// </summary>
        private void InitContainedControls()
        {
            IsZoomable = true;

            // Builds three top-level sections: administrative data expanded at start, then general
            // data with emergency diagnoses as a child, then additional data with wound entries
            // and photos as children.
            ExpanderContainer[] containers = new ExpanderContainer[3];
            containers[0] =
                new ExpanderContainer(Resources.WoundDocumentationControl_AdministrativeInformations, true,
                    SystemColors.InactiveCaption, new AdministrationInfoControl(_Documentation, this), null);

            ExpanderContainer diag = new ExpanderContainer(Resources.WoundDocumentationControl_EmergencyDiagnoses,
                    false, Color.GhostWhite, new EmergencyDiagnosesViewer(_Documentation.Patient), null);

            containers[1] =
                new ExpanderContainer(Resources.WoundDocumentationControl_GeneralData, false, SystemColors.InactiveCaption,
                    new GeneralDataControl(_Documentation, this), new[] { diag });

            // Empty 670 pixel wide placeholder used as the body of the wound entries section,
            // whose content is only its child containers.
            Panel p = new Panel();
            p.Size = new Size(670, 0);
            p.BackColor = Color.Transparent;

            ICollection<ExpanderContainer> specDocContainer = new List<ExpanderContainer>();

            // One collapsed, deletable container per existing entry; Tag holds the entry so the
            // delete handler can find it again.
            foreach (WoundSpecificDocumentation doc in _Documentation.SpecificDocumentations)
            {
                ExpanderContainer c = new ExpanderContainer(string.Format(Resources.WoundDocumentationControl_SpecificDocumentationFromDate, doc.DocumentationDate.ToString()), false, Color.GhostWhite, new WoundSpecificDocControl(_Documentation, doc, this), null, false, true);
                c.DeleteClick += this.OnDeleteSelectedDocumentation;
                c.Tag = doc;

                specDocContainer.Add(c);
            }

            ExpanderContainer wdocs = new ExpanderContainer(Resources.WoundDocumentationControl_WoundDocumentations, false,
                SystemColors.GradientInactiveCaption, p, specDocContainer, true, false);
            wdocs.AddClick += this.OnNewSpecifcDocumentation;

            ExpanderContainer picts = new ExpanderContainer(Resources.WoundDocumentationControl_Images, false,
                SystemColors.GradientInactiveCaption, new PhotoDocumentationControl(_Documentation.PhotoList, this), null);

            containers[2] =
                new ExpanderContainer(Resources.WoundDocumentationControl_AdditionalData, false, SystemColors.InactiveCaption,
                    new AdditionalInformationControl(_Documentation, this), new[] { wdocs, picts });

            _Expander = new Expander(containers);
            _Expander.Dock = DockStyle.Fill;

            Controls.Add(_Expander);
        }

        /// <summary>
        /// Handler zum Hinzufügen neuer Wunddokumentationen
        /// </summary>
        private void OnNewSpecifcDocumentation(object sender, EventArgs e)
        {
            // Only an ExpanderContainer raises this; the section is expanded first so the new
            // entry is visible.
            ExpanderContainer c = sender as ExpanderContainer;

            if (c == null)
            {
                return;
            }

            if (!c.Expanded)
            {
                c.Expanded = true;
            }

            WoundSpecificDocumentation doc = new WoundSpecificDocumentation();
            // The entry is added to the model before its control is built, so the control and
            // model always refer to the same object.
            _Documentation.SpecificDocumentations.Add(doc);

            WoundSpecificDocControl wsdc = new WoundSpecificDocControl(_Documentation, doc, this);
            // AutoScaleMode None keeps the added control at its designed size instead of rescaling
            // it again under the zoom. It is set first: Mono scales a control as soon as its
            // AutoScaleDimensions change under the Font mode.
            wsdc.AutoScaleMode = AutoScaleMode.None;
            wsdc.AutoScaleDimensions = new SizeF(wsdc.Width, wsdc.Height);

            this.OnControlAdded(new ControlEventArgs(wsdc));

            ExpanderContainer newDocControl = new ExpanderContainer(Resources.WoundDocService_NewDocumentation, true,
                    Color.GhostWhite, wsdc, null, false, true);
            newDocControl.DeleteClick += this.OnDeleteSelectedDocumentation;
            newDocControl.Tag = doc;

            this.OnControlAdded(new ControlEventArgs(newDocControl));

            // Inserts the new entry under the wound entries section, then marks the record dirty.
            _Expander.Add(c, newDocControl);


            this.SetDocumentDirty();

        }
        /// <summary>
        /// Handler zum löschen von hinzugefügten Wunddokumentationen 
        /// </summary>
        private void OnDeleteSelectedDocumentation(object sender, EventArgs e)
        {
            // Nothing is removed unless the user confirms; No is the default button.
            DialogResult res = MessageDialog.YesNo(this, Resources.ConfirmDeletion, MessageBoxDefaultButton.Button2);

            if (res == DialogResult.Yes)
            {
                ExpanderContainer c = sender as ExpanderContainer;

                if (c == null)
                {
                    return;
                }

                WoundSpecificDocumentation doc = c.Tag as WoundSpecificDocumentation;

                if (doc == null)
                {
                    return;
                }

                // The container is removed from the expander and the entry from the model, so what
                // is shown matches what is saved.
                _Expander.Remove(c);

                _Documentation.SpecificDocumentations.Remove(doc);

                OnControlRemoved(new ControlEventArgs(c));
                OnControlRemoved(new ControlEventArgs(c.Control));

                this.SetDocumentDirty();


            }

        }

        /// <summary>
        /// Fits the top control's width into the parent with a 50 pixel margin, rounded to two
        /// places. Example: parent 720 and top control 668 gives 670 / 668 = 1.0030, rounded to
        /// 1.00. If there is no top control, nothing changes.
        /// </summary>
        public override void ZoomFit()
        {
            Control topControl = _Expander.TopControl;

            if (topControl == null)
            {
                return;
            }
            //von der parent breite 50 abziehen   und das Verhältnis der breite vom Parent zur topControl berechnen und den Zoom params setzen
            double zoom = (double)(Parent.Width - 50) / (double)topControl.Width;
            zoom = Math.Round(zoom, 2);

            ChangeControlSizeRelative(zoom);
        }
        /// <summary>
        /// Überschrieben, damit der Designer korrekt arbeitet.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = SystemColors.Window;
            this.Name = "WoundDocumentationControl";
            this.Size = new System.Drawing.Size(668, 484);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// retrieves the documentation currently viewed in the wounddocumentation.
        /// </summary>
        public WoundDoc Documentation { get { return _Documentation; } }

        /// <summary>
        /// Setzt das Dokument als modifiziert
        /// </summary>
        public void SetDocumentDirty()
        {
            // Valid only when a view was passed in; the constructor that takes only patient and
            // doctor leaves _View null.
            _View.SetDocumentDirty();
        }
    }


    /// <summary>
    /// View für die Wundedokumentation
    /// </summary>
    public class WoundDocumentationView : SubView
    {

        private WoundDocumentationControl _WoundDocControl;

        private System.ComponentModel.IContainer _Components;

        private Dorrezo.Evlerio.Client.UI.ApplicationCommand _CancelCommand;
        private Dorrezo.Evlerio.Client.UI.ApplicationCommand _SaveCommand;

        private bool _AllPicturesLoaded;
        private bool _DirtyFlag;

        private Infragistics.Win.Printing.UltraPrintPreviewDialog _PrintPreviewDialog;

        private Dorrezo.Evlerio.Client.Services.IUIService _UIService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Client.Services.IUIService>();

        /// <summary>
        /// Creates a new instance of the WoundDocumentationView-Class
        /// </summary>
        public WoundDocumentationView()
        {

            InitializeComponent();
        }

        /// <summary>
        /// Initialisiert die UI-Komponenete
        /// </summary>
        private void InitializeComponent()
        {
            _Components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WoundDocumentationView));
            this._PrintPreviewDialog = new Infragistics.Win.Printing.UltraPrintPreviewDialog(_Components);
            this.SuspendLayout();
            // 
            // _PrintPreviewDialog
            // 
            this._PrintPreviewDialog.Name = "printPreviewDialog";
            // 
            // WoundDocumentationView
            // 
            resources.ApplyResources(this, "$this");

            this.Name = "WoundDocumentationView";
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Gibt die Komponenten der View frei.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (_Components != null))
            {
                _Components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates a new instance of the WoundDocumentationView-Class
        /// </summary>
        public WoundDocumentationView(CareProvider doctor, Patient patient)
            : this()
        {
            Guard.ArgumentNotNull(doctor, "doctor");
            Guard.ArgumentNotNull(patient, "patient");

            _AllPicturesLoaded = true;

            _WoundDocControl = new WoundDocumentationControl(patient, doctor, this);
            _WoundDocControl.Dock = DockStyle.Fill;
            Controls.Add(_WoundDocControl);
        }

        /// <summary>
        /// Creates a new instance of the WoundDocumentationView-Class
        /// </summary>
        public WoundDocumentationView(WoundDoc doc)
            : this()
        {
            Guard.ArgumentNotNull(doc, "doc");
            // Whether all images loaded is read from the loaded documentation and reported in
            // OnRenderComplete.
            _AllPicturesLoaded = doc.AllImagesSuccessfullyLoaded;


            _WoundDocControl = new WoundDocumentationControl(doc, this);
            AutoScroll = true;
            _WoundDocControl.Dock = DockStyle.Fill;
            Controls.Add(_WoundDocControl);
        }

        /// <summary>
        /// Handler Methode um das Scliessen des Formulars zu veranlassen.
        /// </summary>
        [ExecuteHandler("Formular.WoundDocumentation.Close")]
        private void OnCommandClose(object sender, CommandEventArgs e)
        {
            // Unsaved changes ask Yes/No/Cancel. Yes saves and closes only if the save succeeds;
            // No raises DocumentationCancelled and closes; Cancel or any other result keeps the
            // form open.
            if (_DirtyFlag)
            {
                // The assignment is overwritten right away by the dialog result.
                DialogResult result = DialogResult.Yes;
                result = MessageDialog.YesNoCancel(this, Dorrezo.Evlerio.Module.Forms.WoundDocumentation.Properties.Resources.WoundDocumentationView_ShouldSave, MessageBoxDefaultButton.Button1);
                switch (result)
                {
                    case DialogResult.Yes:
                        SaveWoundDocumentation(this);
                        break;

                    case DialogResult.No:
                        OnDocumentationCancelled(EventArgs.Empty);
                        this.Close();
                        break;
                    case DialogResult.Cancel:
                    default:
                        break;
                }
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// Handler Methode für die Zoom Funktion fit
        /// </summary>
        [ExecuteHandler("Formular.WoundDocumentation.ZoomFit")]
        private void OnCommandZoomFit(object sender, CommandEventArgs e)
        {
            _WoundDocControl.ZoomFit();
        }

        /// <summary>
        /// Handler Methode für die Zoom Funktion Zoom In
        /// </summary>
        [ExecuteHandler("Formular.WoundDocumentation.ZoomIn")]
        private void OnCommandZoomIn(object sender, CommandEventArgs e)
        {
            _WoundDocControl.ZoomIn();
        }

        /// <summary>
        /// Handler Methode für die Zoom Funktion Restire Original Size
        /// </summary>
        [ExecuteHandler("Formular.WoundDocumentation.ZoomRestore")]
        private void OnCommandZoomRestore(object sender, CommandEventArgs e)
        {
            _WoundDocControl.RestoreOriginalSize();
        }

        /// <summary>
        /// Handler Methode für die Zoom Funktion Zoom Out
        /// </summary>
        [ExecuteHandler("Formular.WoundDocumentation.ZoomOut")]
        private void OnCommandZoomOut(object sender, CommandEventArgs e)
        {
            _WoundDocControl.ZoomOut();
        }

        /// <summary>
        /// Handler Methode um die Wund Documentation zu sichern
        /// </summary>
        [ExecuteHandler("Formular.WoundDocumentation.Save")]
        private void OnCommandSave(object sender, CommandEventArgs e)
        {

            SaveWoundDocumentation(this);

        }


        /// <summary>
        /// Handler Methode um den Print dialog anzuzeigen
        /// </summary>
        [ExecuteHandler("Formular.WoundDocumentation.PrintPreview")]
        private void OnCommandPrintPreview(object sender, CommandEventArgs e)
        {
            // Print preview needs at least one installed printer; without one an error is shown
            // and no document is built.
            if (System.Drawing.Printing.PrinterSettings.InstalledPrinters == null || System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count == 0)
            {
                MessageDialog.ShowError(AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView,
                        Resources.WoundDocumentationView_NoPrintersInstalled);
                return;
            }
            _PrintPreviewDialog.Size = AppRuntime.MainWindow.Size;
            _PrintPreviewDialog.StartPosition = FormStartPosition.CenterParent;

            WoundDoc doc = _WoundDocControl.Documentation;
            System.Drawing.Printing.PrintDocument p = Client.Services.ServiceManager.GetService<Client.Services.IWoundDocService>().GetPrintableWoundDocumentation(doc);

            _PrintPreviewDialog.Document = p;
            _PrintPreviewDialog.ShowDialog();

            // The print document is disposed once the modal preview has closed, so it is not
            // reused for the next preview.
            p.Dispose();

        }

        /// <summary>
        /// Persists the record and then closes the view; on success Close() always runs, so callers
        /// never see the view afterwards. Any exception, including service failures, is shown to
        /// the user as an error message and the view stays open with its dirty state unchanged.
        /// </summary>
        private void SaveWoundDocumentation(IWin32Window windowContext)
        {
            WoundDoc doc = _WoundDocControl.Documentation;
            //used for setting the cost center of the documentation.
            long savedCostCenter = -1;

            if (doc == null)
            {
                throw new ArgumentNullException("doc");
            }

            try
            {
                long id;
                using (Services.Legacy.Contract.WoundDocumentation.IWoundDocService service = Common.Services.ServiceManager.GetService<Services.Legacy.Contract.WoundDocumentation.IWoundDocService>())
                {
                    Client.Services.IPatientRecordService prService = Client.Services.ServiceManager.GetService<Client.Services.IPatientRecordService>();

                    // A record that already has an Id is updated through its existing patient
                    // record entry; one without an Id is inserted as a new entry, and the id comes
                    // back on the saved entry detail.
                    if (doc.Id.HasValue)
                    {
                        Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry = prService.GetPatientRecordEntryByIdEntryDetail(doc.Id.Value, doc.SystemEntryType, windowContext);
                        entry.EntryDetail = doc;

                        entry = service.UpdateWoundDocumentation(entry);
                        id = doc.Id.Value;

                    }
                    else
                    {
                        Client.Services.IUserManagementService uMService = Client.Services.ServiceManager.GetService<Client.Services.IUserManagementService>();
                        if (uMService == null)
                        {
                            throw new Exception("umService not found");
                        }

                        Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry entry = new Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry();
                        entry.DetailText = doc.ToPatientRecordString();
                        entry.EntryDetail = doc;
                        entry.EntryType = prService.GetEntryTypeBySystemEntryType(doc.SystemEntryType, windowContext);
                        entry.PatientId = doc.Patient.PatientID;
                        entry.ThirdPartyId = string.Empty;
                        entry.TimeInserted = DateTime.Now;
                        // Assumes UserId is set for a new documentation; Value throws if it is
                        // null, and the exception ends in the error message below.
                        entry.UserId = doc.UserId.Value;
                        entry.CostCenterId = uMService.GetSelectedCostCenter().ID;

                        // Remembered so the cost center is only copied back to the documentation
                        // after the save has succeeded; it stays -1 on the update path, so an
                        // update never touches CostCenterId.
                        savedCostCenter = entry.CostCenterId;

                        // Care provider and accounting mode are only set when a care provider is
                        // selected; otherwise the entry is saved without them.
                        if (uMService.SelectedCareProvider != null)
                        {
                            entry.CareProviderId = uMService.SelectedCareProvider.ID;
                            entry.AccountingMode = AccountingMode.EmployeeMedicationAccounting;
                        }

                        entry = service.SaveWoundDocumentation(entry);
                        // The id is read from the returned entry, not from doc, because for a new
                        // record only the service result carries the assigned Id.
                        id = ((WoundDoc)entry.EntryDetail).Id.Value;
                    }
                }

                // Raised before Close(), so subscribers still get the id while the view is open.
                if (DocumentationSaved != null)
                {
                    OnDocumentationSaved(new Client.Services.WoundDocCallbackArgs(id));
                }

                if (savedCostCenter >= 0)
                {
                    _WoundDocControl.Documentation.CostCenterId = savedCostCenter;
                }

                // Close runs only after a successful save; a failing save keeps the form and
                // unsaved data open.
                Close();
            }
            catch (Exception exc)
            {

                MessageDialog.ShowError(AppRuntime.LayoutManager.ActiveChildWindow?.ActiveSubView, exc.Message);
            }

        }

        /// <summary>
        /// Removes the sub view from its child window and then disposes the control, so the view
        /// must not be used afterwards.
        /// </summary>
        public void Close()
        {
            Document.ChildWindow.RemoveSubView(this.Key);

            _WoundDocControl.Dispose();
        }


        /// <summary>
        /// true wenn die Woundedokumentation in der View ist
        /// </summary>
        public bool Contains(WoundDoc doc)
        {
            // An unsaved documentation has no Id and never matches, even another unsaved one.
            if (!_WoundDocControl.Documentation.Id.HasValue)
            {
                return false;
            }

            return (_WoundDocControl.Documentation.Id == doc.Id);
        }

        /// <summary>
        /// Ereignis das aufgerufen wird sobald die WundDocu gespeicehrt wird.
        /// </summary>
        public event EventHandler<Dorrezo.Evlerio.Client.Services.WoundDocCallbackArgs> DocumentationSaved;

        /// <summary>
        /// Ereignis das aufgerufen wird sobald die wunddocumentation abgebrochen wird.
        /// </summary>
        public event EventHandler DocumentationCancelled;

        /// <summary>
        /// Löst bei bedarf das Ereignis <see cref="DocumentationSaved"/> aus.
        /// </summary>
        protected virtual void OnDocumentationSaved(Client.Services.WoundDocCallbackArgs args)
        {
            if (DocumentationSaved != null)
            {
                DocumentationSaved(this, args);
            }
        }

        /// <summary>
        /// Löst bei bedarf das Ereignis <see cref="DocumentationCancelled"/> aus.
        /// </summary>
        protected virtual void OnDocumentationCancelled(EventArgs args)
        {
            if (DocumentationCancelled != null)
            {
                DocumentationCancelled(this, args);
            }
        }

        /// <summary>
        /// Wird aufgerufen wenn die SubView anzeigt wird.
        /// </summary>
        /// <param name="e">
        /// Ein <see cref="System.EventArgs"/> welches die Ereignisberechtigung enthält.
        /// </param>
        protected override void OnShowUI(EventArgs e)
        {
            // The save command is bound every time the UI is shown and enabled only when there are
            // unsaved changes, so a record opened without changes cannot be saved until
            // something is edited.
            this._SaveCommand = this._UIService.BindCommand("Formular.WoundDocumentation.Save", new CommandEventHandler(this.OnCommandSave));
            this._UIService.GetButton("ribbon.save").LinkedCommand = this._SaveCommand;
            this._SaveCommand.Enabled = _DirtyFlag;

            this._CancelCommand = this._UIService.BindCommand("ribbon.cancel", "Patient.RootData.Cancel", new CommandEventHandler(this.OnCommandClose));
            this._CancelCommand.Enabled = true;
        }

        /// <summary>
        /// Wird aufgerufen wenn die SubView verborgen wird.
        /// </summary>
        /// <param name="e">
        /// Ein <see cref="System.EventArgs"/> welches die Ereignisberechtigung enthält.
        /// </param>
        protected override void OnHideUI(EventArgs e)
        {
            // Only the cancel command is disabled on hide; the save command keeps its state.
            base.OnHideUI(e);
            _CancelCommand.Enabled = false;
        }

        /// <summary>
        /// Wird aufgerufen um den Handler zu registrieren.
        /// </summary>
        /// <returns>
        /// Ein <see cref="System.Collections.Generic.IDictionary{string,CommandEventHandler}"/> welches
        /// den Key-Namen und den entsprechenden <see cref="Dorrezo.Evlerio.Client.DocumentView.CommandEventHandler"/>
        /// enthält.
        /// </returns>
        protected sealed override IDictionary<string, CommandEventHandler> OnRegisterHandlers()
        {
            // Keys must match the ExecuteHandler names on the handlers; the capacity 7 equals the
            // number of entries.
            return new Dictionary<string, CommandEventHandler>(7)
            {
                {"Formular.WoundDocumentation.Close", OnCommandClose},
                {"Formular.WoundDocumentation.ZoomFit", OnCommandZoomFit},
                {"Formular.WoundDocumentation.ZoomIn", OnCommandZoomIn},
                {"Formular.WoundDocumentation.ZoomRestore", OnCommandZoomRestore},
                {"Formular.WoundDocumentation.ZoomOut", OnCommandZoomOut},
                {"Formular.WoundDocumentation.Save", OnCommandSave},
                {"Formular.WoundDocumentation.PrintPreview", OnCommandPrintPreview},
            };
        }

        /// <summary>
        /// Wird aufgerufen nach der Anzeige.
        /// </summary>
        /// <param name="e">
        /// Ein <see cref="System.EventArgs"/> das die Ereignisberechtigung enthält.
        /// </param>
        public override void OnRenderComplete(EventArgs e)
        {
            base.OnRenderComplete(e);
            // Documentations loaded with missing images show a notice once rendering is done; new
            // documentations set the flag to true and never show it.
            if (!_AllPicturesLoaded)
            {
                System.Windows.Forms.MessageBox.Show(SR.MissingPhotosText, SR.MissingPhotosCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Setzt das Dokument als modifiziert
        /// </summary>
        public void SetDocumentDirty()
        {
            // The flag is never reset here; it decides whether closing asks to save.
            _DirtyFlag = true;
            // The save command exists only after OnShowUI, so edits made before then only set the
            // flag.
            if (_SaveCommand != null)
            {
                _SaveCommand.Enabled = true;
            }
        }

        public WoundDoc Documentation
        {
            get { return _WoundDocControl.Documentation; }
        }
    }
}
