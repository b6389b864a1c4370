/*
 * Hosts a DmpMainControl for editing the DMP documentation held by a DmpDocumentationDocument, and
 * wires ribbon commands to it. When the view is shown, it binds save, cancel, edit, print,
 * preview, central print and validation, enabling each according to the document's ViewMode. Save,
 * cancel, edit and validation are passed straight to the document. Print and preview first save,
 * then fetch PDF print data from IDmpService for the document's ids. The constructor must run
 * before InitializeControls(bool), and that must run before the main control is used, because it
 * supplies _IsHKS.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Services.Dmp.Contract;
using Dorrezo.Evlerio.Services.Dmp.Contract.Dto;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Printing.Common;
using Dorrezo.Common.Services;
using Dorrezo.Common.Diagnostics;
using Dorrezo.Evlerio.Beo.PatientManagement;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations
{
    [ToolboxItem(false)]
    internal class DmpDocumentationView : SubView
    {
        /// <summary>
        /// The document owns the documentation objects and performs save, cancel, edit and
        /// validation; this view only forwards commands to it.
        /// </summary>
        private DmpDocumentationDocument _Document;
        /// <summary>
        /// Each service is resolved once per view instance when the field initializers run, before
        /// the constructor body.
        /// </summary>
        private Client.Services.IUIService _UIService = Client.Services.ServiceManager.GetService<Client.Services.IUIService>();
        private Services.Printing.UI.Contract.IPrintingSettingsService _PrinterProfileService = Client.Services.ServiceManager.GetService<Services.Printing.UI.Contract.IPrintingSettingsService>();
        private IDmpService _DmpService = ServiceManager.GetService<IDmpService>();
        private Client.Services.IPdfHandlingService _PdfService = Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IPdfHandlingService>();
        private Client.Services.IDmpClientService _DmpClientService = Client.Services.ServiceManager.GetService<Client.Services.IDmpClientService>();
        private Services.Printing.UI.Contract.IPrintService _PrintService = Client.Services.ServiceManager.GetService<Services.Printing.UI.Contract.IPrintService>();
        private Client.Services.IUserManagementService _UmService = Client.Services.ServiceManager.GetService<Client.Services.IUserManagementService>();
        private Client.Services.IPatientRecordService _PRService = Client.Services.ServiceManager.GetService<Client.Services.IPatientRecordService>();

        /// <summary>
        /// The designer layout is built first, but the main control receives the document only
        /// later, in InitializeControls.
        /// </summary>
        internal DmpDocumentationView(DmpDocumentationDocument document)
        {
            InitializeComponent();
            _Document = document;
        }

        /// <summary>
        /// The {0} placeholder is left for the caller to fill with String.Format.
        /// </summary>
        public static string DefaultSubViewKey
        {
            get
            {
                return "DMP.Documentation.{0}";
            }
        }

        public DmpDocumentationDocument DmpDocument
        {
            get
            {
                return _Document;
            }
        }

        /// <summary>
        /// Set only by InitializeControls(bool). It chooses between the HKS path and the path with
        /// five documentation kinds, both in the main control and in ReportValidationResults.
        /// </summary>
        private bool _IsHKS;

        /// <summary>
        /// Stores the flag before delegating, because the parameterless overload reads _IsHKS.
        /// Calling that overload on its own uses the field's default of false.
        /// </summary>
        internal void InitializeControls(bool IsHKS)
        {
            _IsHKS = IsHKS;
            InitializeControls();
        }

        /// <summary>
        /// The document is assigned before the main control initializes. Existing documentation is
        /// loaded only in Update and ReadOnly mode; Create mode starts without it.
        /// </summary>
        internal void InitializeControls()
        {
            _ucMainControl.Document = _Document;
            _ucMainControl.InitializeControls(_IsHKS);

            if (_Document.ViewMode == DmpDocumentationViewMode.Update ||
                _Document.ViewMode == DmpDocumentationViewMode.ReadOnly)
            {
                _ucMainControl.InitializeDocumentation(_IsHKS);
            }
        }

        /// <summary>
        /// Save starts disabled and is enabled only in Update mode, or in Create mode once
        /// CreateModeStarted is set. It is stored on the document so the document can toggle it
        /// later. Create mode also disables the "dmp.documentation" command.
        /// </summary>
        protected override void OnShowUI(EventArgs e)
        {
            ApplicationCommand Save = this._UIService.BindCommand("ribbon.save", "Patient.RootData.Save", new CommandEventHandler(this.SaveData));
            Save.Enabled = false;
            _Document.SaveCommand = Save;

            if (_Document.ViewMode == DmpDocumentationViewMode.Update)
            {
                Save.Enabled = true;
            }

            if (_Document.ViewMode == DmpDocumentationViewMode.Create)
            {
                _UIService["dmp.documentation"].Enabled = false;
                if (_Document.CreateModeStarted) { Save.Enabled = true; }
            }

            ApplicationCommand Cancel = this._UIService.BindCommand("ribbon.cancel", "Patient.RootData.Cancel", new CommandEventHandler(this.Cancel_Clicked));
            Cancel.Enabled = true;
            
            // The edit handler is bound only in ReadOnly mode; in other modes this command keeps
            // the handler and enabled state it already had.
            ApplicationCommand EditShowDocument = _UIService["CPV.Edit.ShowDocument"];
            if (_Document.ViewMode == DmpDocumentationViewMode.ReadOnly)
            {
                EditShowDocument.CommandHandler = new CommandEventHandler(this.Edit_Clicked);
                EditShowDocument.Enabled = true;
            }

            ApplicationCommand Print = _UIService["CPV.Print"];
            Print.CommandHandler = new CommandEventHandler(this.PrintDmpDocumentation);
            Print.Visible = true;
            Print.Enabled = true;

            ApplicationCommand Preview = _UIService["CPV.Preview"];
            Preview.CommandHandler = new CommandEventHandler(this.PreviewDmpDocumentation);
            Preview.Enabled = true;
            Preview.Visible = true;

            // Central print is bound in every view mode, and the returned command is not kept.
            _UIService.BindCommand("ribbon.print.centralprint", "dmp.centralprint", new Client.DocumentView.CommandEventHandler(this.CentralPrint));

            // Validation
            ApplicationCommand Validation = _UIService["dmp.docchecking"];
            Validation.CommandHandler = new CommandEventHandler(this.CheckDocumentation_Click);
            Validation.Visible = true;
            Validation.Enabled = false;

            if (_Document.ViewMode == DmpDocumentationViewMode.Update)
            {
                Validation.Enabled = true;
            }

            // In Create mode, validation is enabled only once at least one of the five
            // documentation objects exists; the HKS documentation objects are not checked here.
            if (_Document.ViewMode == DmpDocumentationViewMode.Create)
            {
                if (_Document.DocumentationDiabetes != null ||
                    _Document.DocumentationKhk != null ||
                    _Document.DocumentationOsteoporose != null ||
                    _Document.DocumentationAsthma != null ||
                    _Document.DocumentationCopd != null)
                {
                    Validation.Enabled = true;
                }
            }


            // Kept on the document so it can enable validation later, for example once
            // documentation is created.
            _Document.ValidationCommand = Validation;

            base.OnShowUI(e);
        }

        /// <summary>
        /// Only print and validation are reset here; save, cancel, preview and edit keep their
        /// current state.
        /// </summary>
        protected override void OnHideUI(EventArgs e)
        {
            _UIService["CPV.Print"].Enabled = false;
            _UIService["dmp.docchecking"].Visible = false;

            base.OnHideUI(e);
        }

        /// <summary>
        /// CancelDocumentation(true) decides whether closing proceeds. On false, e.Cancel is set,
        /// base.OnClosing is skipped and the view stays open.
        /// </summary>
        protected override void OnClosing(FormClosingEventArgs e)
        {
            if (_Document.CancelDocumentation(true))
            {
                base.OnClosing(e);
                return;
            }

            e.Cancel = true;
        }

        /// <summary>
        /// The document validates first, so the IsValid flags are current when
        /// ReportValidationResults counts them.
        /// </summary>
        private void CheckDocumentation_Click(object sender, CommandEventArgs e)
        {
            CheckDocuments();
            ReportValidationResults();
        }

        /// <summary>
        /// Outside HKS, each non-null documentation counts once in total, and once in either valid
        /// or not valid. Example: diabetes valid, KHK invalid, others null gives total 2, valid 1,
        /// not valid 1, and nothing is reported. The report call is made only when the not-valid
        /// count is 0.
        /// </summary>
        private void ReportValidationResults()
        {
            if (!_IsHKS)
            {
                int TotalSubmitted = ((_Document.DocumentationAsthma == null) ? 0 : 1) +
                                     ((_Document.DocumentationCopd == null) ? 0 : 1) +
                                     ((_Document.DocumentationDiabetes == null) ? 0 : 1) +
                                     ((_Document.DocumentationKhk == null) ? 0 : 1) +
                                     ((_Document.DocumentationOsteoporose == null) ? 0 : 1);

                int ValidDoms = ((_Document.DocumentationAsthma == null) ? 0 : (_Document.DocumentationAsthma.IsValid ? 1 : 0)) +
                                ((_Document.DocumentationCopd == null) ? 0 : (_Document.DocumentationCopd.IsValid ? 1 : 0)) +
                                ((_Document.DocumentationDiabetes == null) ? 0 : (_Document.DocumentationDiabetes.IsValid ? 1 : 0)) +
                                ((_Document.DocumentationKhk == null) ? 0 : (_Document.DocumentationKhk.IsValid ? 1 : 0)) +
                                ((_Document.DocumentationOsteoporose == null) ? 0 : (_Document.DocumentationOsteoporose.IsValid ? 1 : 0));

                int NotValidDoms = ((_Document.DocumentationAsthma == null) ? 0 : (_Document.DocumentationAsthma.IsValid ? 0 : 1)) +
                                   ((_Document.DocumentationCopd == null) ? 0 : (_Document.DocumentationCopd.IsValid ? 0 : 1)) +
                                   ((_Document.DocumentationDiabetes == null) ? 0 : (_Document.DocumentationDiabetes.IsValid ? 0 : 1)) +
                                   ((_Document.DocumentationKhk == null) ? 0 : (_Document.DocumentationKhk.IsValid ? 0 : 1)) +
                                   ((_Document.DocumentationOsteoporose == null) ? 0 : (_Document.DocumentationOsteoporose.IsValid ? 0 : 1));

                if (NotValidDoms == 0)
                {
                    DmpUtilities.ReportDocumentValidationResults(this, TotalSubmitted, ValidDoms, NotValidDoms, false,
                                                                eMDExportType.DMP);
                }
            }

            // For HKS the total is fixed at 1. If both HksD and HksND exist, the HksND result
            // stands because it is assigned second. If neither exists, valid stays 0 and not valid
            // becomes 1, so nothing is reported.
            if (_IsHKS)
            {
                int TotalSubmitted = 1;
                int ValidDoms = 0;

                if (_Document.DocumentationHksD != null)
                {
                    ValidDoms = (_Document.DocumentationHksD.IsValid) ? 1 : 0;
                }

                if (_Document.DocumentationHksND != null)
                {
                    ValidDoms = (_Document.DocumentationHksND.IsValid) ? 1 : 0;
                }

                int NotValidDoms = (ValidDoms != 0) ? 0 : 1;

                if (NotValidDoms == 0)
                {
                    DmpUtilities.ReportDocumentValidationResults(this, TotalSubmitted, ValidDoms, NotValidDoms, false,
                                                                eMDExportType.HKS);
                }
            }
        }

        private void CheckDocuments()
        {
            _Document.ValidateDmpDocumentations();
        }

        /// <summary>
        /// The ribbon save passes false for both flags. Print and preview pass true as the second
        /// flag.
        /// </summary>
        private void SaveData(Object sender, CommandEventArgs e)
        {
            _Document.SaveDocumentation(false, false);
        }

        /// <summary>
        /// Passes false, where OnClosing passes true. The return value is ignored here because no
        /// close is being decided.
        /// </summary>
        private void Cancel_Clicked(Object sender, CommandEventArgs e)
        {
            _Document.CancelDocumentation(false);
        }

        /// <summary>
        /// Only the first non-null documentation is checked, in the order Diabetes, KHK,
        /// Osteoporose, Asthma, COPD. If it is Exported, the user must confirm, with No as the
        /// default button; answering No leaves the document read-only.
        /// </summary>
        private void Edit_Clicked(Object sender, CommandEventArgs e)
        {
            DmpDocumentation doc = null;
            bool saveDoc = true;

            if (_Document.DocumentationDiabetes != null)
            {
                doc = _Document.DocumentationDiabetes as DmpDocumentation;
            }
            else if (_Document.DocumentationKhk != null)
            {
                doc = _Document.DocumentationKhk as DmpDocumentation;
            }
            else if (_Document.DocumentationOsteoporose != null)
            {
                doc = _Document.DocumentationOsteoporose as DmpDocumentation;
            }
            else if (_Document.DocumentationAsthma != null)
            {
                doc = _Document.DocumentationAsthma as DmpDocumentation;
            }
            else if (_Document.DocumentationCopd != null)
            {
                doc = _Document.DocumentationCopd as DmpDocumentation;
            }

            if (doc != null)
            {
                // A null status, or any status other than Exported, goes to editing without a
                // prompt.
                if (doc.Status.HasValue)
                {
                    if (doc.Status.Value == DmpDocumentStatus.Exported)
                    {
                        if (MessageDialog.YesNo(this, Evlerio.Module.Dmp.SR.Msg_EditExportedDmp, System.Windows.Forms.MessageBoxDefaultButton.Button2) == DialogResult.No)
                        {
                            saveDoc = false;
                        }
                    }
                }
            }

            // The edit command is disabled before the document switches to editing.
            if (saveDoc)
            {
                _UIService["CPV.Edit.ShowDocument"].Enabled = false;
                _Document.EditDocumentation();
                MessageDialog.Show(this, Evlerio.Module.Dmp.SR.Msg_EditClicked);
            }
        }

        /// <summary>
        /// Unlike printing, preview continues whatever SaveDocumentation returns. A save exception
        /// is logged and rethrown, so no preview follows it.
        /// </summary>
        private void PreviewDmpDocumentation(Object sender, CommandEventArgs e)
        {
            try
            {
                _Document.SaveDocumentation(false, true);
            }
            catch (Exception ex)
            {
                Log.Error("Unable to save DMP documentation.", ex);
                throw ex;
            }

            // An empty id array shows nothing. ErrorOutput is displayed, but any returned print
            // data entries are still opened afterwards.
            long[] ids = _Document.DocumentIds;
            if (ids.Length > 0)
            {
                var printData = _DmpService.GetDmpPrintData(ids, AppRuntime.ContentManager.ApplicationTitle, AppRuntime.ContentManager.ApplicationVersion);

                if (printData.ErrorOutput != null)
                    MessageDialog.Show(this, printData.ErrorOutput);

                foreach (var kvp in printData.PrintData)
                {
                    // Each PDF gets a freshly created temp file path, which is handed to the
                    // viewer.
                    var tempfile = System.IO.Path.GetTempFileName();
                    _PdfService.ShowPDFInAnyViewer(kvp.Value, tempfile, false);
                }
            }
        }

        /// <summary>
        /// A true result from SaveDocumentation ends printing before any print data is fetched.
        /// </summary>
        private void PrintDmpDocumentation(Object sender, CommandEventArgs e)
        {
            try
            {
                if (_Document.SaveDocumentation(false, true))
                    return;
            }
            catch (Exception ex)
            {
                Log.Error("Unable to save DMP documentation.", ex);
                throw ex;
            }

            long[] ids = _Document.DocumentIds;
            if (ids.Length > 0)
            {
                var printData = _DmpService.GetDmpPrintData(ids, AppRuntime.ContentManager.ApplicationTitle, AppRuntime.ContentManager.ApplicationVersion);

                if (printData.ErrorOutput != null)
                    MessageDialog.Show(this, printData.ErrorOutput);

                foreach (var kvp in printData.PrintData)
                {
                    // The standard printer profile is checked for each entry. Without one, the
                    // entry is skipped with no message and its status is unchanged. With one, the
                    // PDF is printed and the status for that key is set to Printed.
                    if (_PrinterProfileService.GetStandardPrinterProfile(null) != null)
                    {
                        _PdfService.Print(kvp.Value);

                        _DmpService.UpdateDmpDocumentationStatus(kvp.Key, DmpDocumentStatus.Printed);
                    }
                }
            }
        }

        #region Central print
        /// <summary>
        /// Queues every stored document id for central printing without saving first. An id of 0 or
        /// less means the document is not saved yet: an error tells the user to save first, that id
        /// is skipped, and the remaining ids are still queued.
        /// </summary>
        private void CentralPrint(object sender, CommandEventArgs e)
        {
            var ids = _Document.DocumentIds;
            if (ids.Length > 0)
            {
                foreach (var id in ids)
                {
                    if (id <= 0)
                    {
                        var msg = String.Empty;
                        msg += "Um ein Dokument in die Druckauftragsverwaltung zu stellen muss das Dokument erst gespeichert werden.";
                        msg += Environment.NewLine;
                        msg += "Bitte holen Sie das nun nach und drucken danach erneut in die Druckauftragsverwaltung.";
                        MessageDialog.ShowError(msg);
                        continue;
                    }
                    // The item is identified by the DMP client service ID, as a string, together
                    // with the document id.
                    var nonloaded = new Services.Printing.Common.CentralPrint.CentralPrintItem(_DmpClientService.ServiceID.ToString(), id, SR.DmpDocPateint_Caption);
                    nonloaded.DocumentType = "PDF";     //Immer PDF, weil Blockrahmendruck
                    nonloaded.UserID = Security.World.Instance.CurrentUser.ID;
                    nonloaded.CostCenterID = _UmService.GetSelectedCostCenter().ID;
                    // When a current patient exists, the caption gets the patient's first name and
                    // name and the item gets the patient ID. Otherwise the caption is the bare
                    // text and PatientID is not set.
                    Dorrezo.Evlerio.Beo.PatientManagement.Patient patient = _PRService.CurrentPatient;
                    if (patient != null)
                    {
                        nonloaded.DocumentTypeCaption = String.Format("{0} - {1} {2}", SR.DmpDocPateint_Caption, patient.FirstName, patient.Name);
                        nonloaded.PatientID = patient.PatientID;
                    }
                    else
                    {
                        nonloaded.DocumentTypeCaption = SR.DmpDocPateint_Caption;
                    }

                    // Print settings are created for the item before it is put into central print.
                    _PrintService.CreatePrintSettings(nonloaded);
                    _PrintService.Put2CentralPrint(nonloaded);
                }
            }
        }
        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private DmpMainControl _ucMainControl;

        /// <summary>
        /// Disposes the designer components container, if one was created, before base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The main control's layout comes from the resources; its white background matches the
        /// view's.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DmpDocumentationView));
            this._ucMainControl = new DmpMainControl();
            this.SuspendLayout();
            // 
            // _ucMainControl
            // 
            this._ucMainControl.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this._ucMainControl, "_ucMainControl");
            this._ucMainControl.Name = "_ucMainControl";
            // 
            // DmpDocumentationView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._ucMainControl);
            this.Name = "DmpDocumentationView";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
