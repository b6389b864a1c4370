/*
 * Hosts a shipping control that fills the whole view, and turns the services (Leistungen) selected
 * in it into invoices, one invoice per selected Schein. OnShowUI links the ribbon start button and
 * the print buttons to this view, and OnHideUI disables and hides the start button again.
 * ProcessInvoice first checks the cost center's invoice texts and PVS options, then walks each
 * selected patient and Schein. For each Schein it verifies that a diagnosis exists, creates the
 * invoice through PlService, and then either queues the invoice for a PVS export file or prints
 * its stored PDFs, removing the invoiced services from the control. After the loop, queued PVS
 * invoices are written to an export file in a configured or user-chosen folder, and an
 * accompanying document can be previewed. The cost center from the constructor or ChangeCostcenter
 * supplies texts, bank accounts and settings throughout.
 */
using Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation;
using static Dorrezo.Evlerio.Client.AppRuntime;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Printing.Common;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Dorrezo.Evlerio.Win.Print;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.Common;
using System.Resources;
using System.Reflection;
using System.ComponentModel;
using System.Diagnostics;
using Dorrezo.Evlerio.Module.Patient;
using Dorrezo.Common;
using Dorrezo.Evlerio.Services.Legacy.Contract;
using Print = System.Drawing.Printing;
using System.Collections;
using System.Drawing;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Security.Wrapper;

namespace Dorrezo.Evlerio.Module.Accounting.PrivateLiquidation
{
    /// <summary> 
    /// Ansicht PLShippingView:
    /// Zusammenstellung der Anschreiben, die BG, die Privatversicherungen
    /// und die privaten Patienten erhalten.
    /// </summary>
    [ToolboxItem(false)]
    public class PLShippingView : PLAccountingSubView
    {
        /// <summary>
        /// Created in the constructor and added as the view's only child; Response, CareProviderID,
        /// FetchPrintData and ProcessInvoice all read its data, selection and options.
        /// </summary>
        private PLShippingControl _PLShippingControl;

        /// <summary>
        /// Cost center whose invoice texts, dunning states, bank accounts, PVS options and property
        /// container drive ProcessInvoice; replaced by ChangeCostcenter.
        /// </summary>
        private CostCenterBase _CostCenter = null;

        private IPdfHandlingService _PdfService = ServiceManager.GetService<IPdfHandlingService>();

        /// <summary>
        /// Registers the ribbon print handlers in OnShowUI and toggles the print buttons through
        /// SynchronizePrintButtons.
        /// </summary>
        private PrintHelper _PrintHelper = new PrintHelper();

        /// <summary>
        /// Designer container; disposed in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;



        /// <summary>
        /// Also used as DocumentName and DocumentType of every central print item built in this
        /// view.
        /// </summary>
        public static string DefaultSubViewKey
        {
            get { return "PrivateLiquidationShippingViewKey"; }
        }

        /// <summary>
        /// Localized caption resource, read by whoever lists this sub view.
        /// </summary>
        public static string DefaultSubViewCaption
        {
            get { return SR.PrivateLiquidationAccountings; }
        }


        /// <summary>
        /// Pass-through to the control's cached accounting response; before the control exists the
        /// getter yields null and the setter does nothing.
        /// </summary>
        public AccountingDataCacheResponse Response
        {
            // Returns the control's response, or null when the control has not been created yet.
            get { return _PLShippingControl == null ? null : _PLShippingControl.Response; }
            set 
            { 
                // The setter ignores the value until the constructor has created the control.
                if( _PLShippingControl == null ) return;
                _PLShippingControl.Response = value;
            }
        }


        /// <summary>
        /// Print buttons are enabled only when the control holds a response that reports data; a
        /// missing control or response counts as no data.
        /// </summary>
        private void SynchronizePrintButtons()
        {
            if (_PLShippingControl != null &&
                _PLShippingControl.Response != null &&
                _PLShippingControl.Response.hasData)
            {
                // Response exists and reports data, so the print buttons become usable.
                _PrintHelper.EnablePrintButtons();
            }
            else
            {
                // No control, no response or no data leaves the print buttons disabled.
                _PrintHelper.DisablePrintButtons();
            }
        }

        /// <summary>
        /// Write-only; forwards straight to the control, so it relies on the constructor having
        /// created it.
        /// </summary>
        public long CareProviderID
        {
            set
            {
                // The value is not kept here; the control holds the care provider id.
                _PLShippingControl.CareProviderID = value;
            }
        }

        #region public PLShippingView(CostCenterBase selectedCostCenter)
        /// <summary> 
        /// Initialisieren    
        /// </summary>
        public PLShippingView(CostCenterBase selectedCostCenter)
            : base()
        {
            // Stored before anything else so the cost center is available to every later call.
            _CostCenter = selectedCostCenter;
            // Designer setup runs before the shipping control is built; it only applies resources
            // and the name.
            InitializeComponent();

            // The control receives the base view's PlService so it loads data through the same
            // service this view invoices with.
            _PLShippingControl = new PLShippingControl(PlService);
            // Fill docking makes the control take the whole view area.
            _PLShippingControl.Dock = DockStyle.Fill;

            // Removes anything the designer step added, leaving the shipping control as the sole
            // child.
            this.Controls.Clear();
            // From here on the shipping control is the view's only child.
            this.Controls.Add(_PLShippingControl);
        }
        #endregion


        /// <summary>
        /// Switches to another cost center and drops the cached response, so services loaded for
        /// the old cost center are not invoiced against the new one.
        /// </summary>
        public void ChangeCostcenter(CostCenterBase newCostcenter)
        {
            // Later invoice runs read texts, bank accounts and settings from this new cost center.
            _CostCenter = newCostcenter;
            // Clearing the response means a new load is needed before anything can be invoiced.
            Response = null;
        }


        #region protected override void OnShowUI(EventArgs e)
        /// <summary>
        /// Wires ribbon commands when the view appears: cancel closes the document, the PL start
        /// button runs OnPLStart, and the four print commands go to this view's handlers. Any
        /// exception is only traced, so the base call and the title update still run.
        /// </summary>
        protected override void OnShowUI(EventArgs e)
        {
            try
            {
                // Binds the ribbon cancel command to CloseDocument and enables it.
                ApplicationCommand cmd = UiService.BindCommand("ribbon.cancel", "Patient.RootData.Cancel", new CommandEventHandler(CloseDocument));
                // Cancel is enabled unconditionally once it is bound.
                cmd.Enabled = true;
                // The start button may be absent from the ribbon; all linking below is skipped in
                // that case.
                UIButton PLStartButton = UiService.GetButton("ribbon.billing.plstart");
                if (PLStartButton != null)
                {
                    // The command's enabled state follows whether the client license includes the
                    // PrivateLiquidation function.
                    UiService["General.Accounting.PLAccounting_Start"].Enabled = Dorrezo.Evlerio.Client.AppRuntime.FeatureProvider.hasFunction(Dorrezo.Common.AppClientLicenseFunction.PrivateLiquidation);
                    // The button takes its behaviour from the shared ribbon command.
                    PLStartButton.LinkedCommand = UiService["General.Accounting.PLAccounting_Start"];
                    // The linked command's handler is replaced so a click reaches this view's
                    // OnPLStart.
                    PLStartButton.LinkedCommand.CommandHandler = new Dorrezo.Evlerio.Client.DocumentView.CommandEventHandler(this.OnPLStart);
                    // The button mirrors the same license check as its command, so both agree.
                    PLStartButton.Enabled = Dorrezo.Evlerio.Client.AppRuntime.FeatureProvider.hasFunction(Dorrezo.Common.AppClientLicenseFunction.PrivateLiquidation);
                    // Made visible here because OnHideUI hides it again.
                    PLStartButton.Visible = true;
                }

                // Initialize Print Manager
                _PrintHelper.RegisterPrintEventHandler(new CommandEventHandler(OnPrint), false, true);
                // Print preview is routed to this view's handler.
                _PrintHelper.RegisterPrintPreviewEventHandler(new CommandEventHandler(OnPrintPreview), false, true);
                // Central print is routed to this view's handler.
                _PrintHelper.RegisterCentralPrintEventHandler(new CommandEventHandler(OnCentralPrint), false, true);
                // Print settings are routed to this view's handler.
                _PrintHelper.RegisterPrintSettingsEventHandler(new CommandEventHandler(OnPrintSettings), false, true);
                // Runs after registration so the freshly bound buttons reflect whether data is
                // loaded.
                SynchronizePrintButtons();
            }
            catch (Exception x) 
            {
                // Only the message is traced; the stack trace is lost.
                System.Diagnostics.Trace.WriteLine(x.Message);
            }

            // Called outside the try so a ribbon failure cannot skip the base behaviour.
            base.OnShowUI(e);

            ((PrivateLiquidationDocument)(object)base.Document).ForceUpdateTitle(string.Format("{0} ({1})", SR.ContractAccountingDocument_Caption, SR.ShippingView_Caption));

        }
        #endregion


        #region private void CloseDocument(object sender, CommandEventArgs e)
        /// <summary>
        /// Closes the child window that hosts this view's document.
        /// </summary>
        private void CloseDocument(object sender, CommandEventArgs e)
        {

            // Assumes Document and its ChildWindow are both set when cancel fires.
            this.Document.ChildWindow.Close();
        }
        #endregion

        #region private void OnPrint(object sender, CommandEventArgs e)
        private void OnPrint(object sender, CommandEventArgs e)
        {
        }
        #endregion

        #region private void OnPrintPreview(object sender, CommandEventArgs e)
        private void OnPrintPreview(object sender, CommandEventArgs e)
        {
        }
        #endregion

        #region private void OnPrintSettings(object sender, CommandEventArgs e)
        private void OnPrintSettings(object sender, CommandEventArgs e)
        {
        }
        #endregion

        #region internal ProfileSettingsResult GetPrintSettings(string documentType, string documentVersion, string documentName, long documentId)
        /// <summary>
        /// Builds a central print item keyed by the daily statistic service id, the given document
        /// id and name, adds type and version, and returns the print service's settings for that
        /// item.
        /// </summary>
        internal ProfileSettingsResult GetPrintSettings(string documentType, string documentVersion,
                                            string documentName, long documentId)
        {
            // Both services come from the service manager on every call.
            IPrintService printService = ServiceManager.GetService<IPrintService>();
            IDailyStatisticService statisticService = 
                ServiceManager.GetService<IDailyStatisticService>();
            // The first argument is the daily statistic service's id as text.
            CentralPrintItem centralPrintItem =
                new CentralPrintItem(statisticService.ServiceID.ToString(),
                    documentId, documentName);
            // Type and version are set after construction because the constructor takes only
            // service, id and name.
            centralPrintItem.DocumentType = documentType;
            centralPrintItem.DocumentVersion = documentVersion;

            // Hands the finished item to the print service.
            return printService.CreatePrintSettings(centralPrintItem);
        }
        #endregion

        #region private void OnCentralPrint(object sender, CommandEventArgs e)
        private void OnCentralPrint(object sender, CommandEventArgs e)
        {
        }
        #endregion

        #region private DataTable FetchPrintData()
        /// <summary>
        /// Flattens the control's data source into a print table with ten captioned columns,
        /// converting the service date and the dispatch type to display text; returns null when
        /// there is no data source.
        /// </summary>
        private System.Data.DataTable FetchPrintData()
        {
            if (_PLShippingControl.DataSource == null)
                return null;

            // The ten column names below match the source columns one to one; captions come from
            // localized resources.
            DataTable dtResult = new DataTable();
            DataColumn colPatient = new DataColumn("patient");
            colPatient.Caption = SR.ShippingView_HeaderPatient_Caption;
            dtResult.Columns.Add(colPatient);
            DataColumn colBirthdate = new DataColumn("birthdate");
            colBirthdate.Caption = SR.ShippingView_HeaderBirthday_Caption;
            dtResult.Columns.Add(colBirthdate);
            DataColumn colContract = new DataColumn("contract");
            colContract.Caption = SR.ShippingView_HeaderContract_Caption;
            dtResult.Columns.Add(colContract);
            DataColumn colQuarter = new DataColumn("scheinquarter");
            colQuarter.Caption = SR.ShippingView_HeaderSchein_Caption;
            dtResult.Columns.Add(colQuarter);
            DataColumn coldate = new DataColumn("leistungdate");
            coldate.Caption = SR.ShippingView_HeaderLeistungDate_Caption;
            dtResult.Columns.Add(coldate);
            DataColumn colLeistung = new DataColumn("leistung");
            colLeistung.Caption = SR.ShippingView_HeaderLeistung_Caption;
            dtResult.Columns.Add(colLeistung);
            DataColumn colCareProvider = new DataColumn("careprovider");
            colCareProvider.Caption = SR.PrintColumnHeader_CareProvider;
            dtResult.Columns.Add(colCareProvider);
            DataColumn colErrortext = new DataColumn("errortext");
            colErrortext.Caption = SR.ErrorLogView_HeaderInformation_Caption;
            dtResult.Columns.Add(colErrortext);
            DataColumn colDispatchType = new DataColumn("shippingtype");
            colDispatchType.Caption = SR.ShippingView_HeaderShippingKinds_Caption;
            dtResult.Columns.Add(colDispatchType);
            DataColumn colServererrortext = new DataColumn("servererrortext");
            colServererrortext.Caption = SR.ShippingView_HeaderError_Caption;
            dtResult.Columns.Add(colServererrortext);
            
            // Every source row becomes one print row; an empty source gives a table with columns
            // but no rows.
            foreach (DataRow dr in _PLShippingControl.DataSource.Rows)
            {
                DataRow newRow = dtResult.NewRow();
                newRow["patient"] = dr["patient"];
                newRow["birthdate"] = dr["birthdate"];
                newRow["contract"] = dr["contract"];
                newRow["scheinquarter"] = dr["scheinquarter"];
                // The cell must hold a DateTime, which is written as day.month.four-digit year;
                // any other content makes the cast throw.
                newRow["leistungdate"] = ((DateTime)dr["leistungdate"]).ToString("dd.MM.yyyy");
                newRow["leistung"] = dr["leistung"];
                newRow["careprovider"] = dr["careprovider"]; 
                newRow["errortext"] = dr["errortext"];
                // The stored text is parsed as a DispatchType name or number; unknown text makes
                // Enum.Parse throw, and a null display text becomes an empty string.
                DispatchType dt = (DispatchType)Enum.Parse(typeof(DispatchType), dr["shippingtype"].ToString());
                newRow["shippingtype"] = dt.GetDisplayText() ?? string.Empty;
                newRow["servererrortext"] = dr["servererrortext"];
                dtResult.Rows.Add(newRow);
            }
            // Uses the control's current grid sort so the printout shows the same order; an empty
            // array leaves the rows in source order.
            SortData[] sortColumnNames = _PLShippingControl.GetSortedColumnNames();
            if (sortColumnNames.Length > 0)
            {
                // SortDataTable returns the table in the control's sort order; it replaces the
                // unsorted one.
                dtResult = SortData.SortDataTable(dtResult, sortColumnNames);
            }
            // Null when there is no data source, otherwise the filled and possibly sorted table.
            return dtResult;
            
        }
        #endregion

        #region protected override void OnHideUI(EventArgs e)
        /// <summary>
        /// Disables and hides the PL start command and button when the view goes away, so they are
        /// not usable from other views; errors are traced and the base call still runs.
        /// </summary>
        protected override void OnHideUI(EventArgs e)
        {

            try
            {

                // Same null check as in OnShowUI; nothing is reset when the ribbon lacks the
                // button.
                UIButton PLStartButton = UiService.GetButton("ribbon.billing.plstart");
                if (PLStartButton != null)
                {
                    // Both the shared command and the button are reset.
                    UiService["General.Accounting.PLAccounting_Start"].Enabled = false;
                    UiService["General.Accounting.PLAccounting_Start"].Visible = false;
                    PLStartButton.Enabled = false;
                    PLStartButton.Visible = false;
                }

            }
            catch (Exception x)
            {
                // As in OnShowUI, only the message is traced.
                System.Diagnostics.Trace.WriteLine(x.Message);
            }

            // Runs after the ribbon reset, even when that reset threw.
            base.OnHideUI(e);
        }
        #endregion

        #region protected override IDictionary<string, CommandEventHandler> OnRegisterHandlers()
        /// <summary>
        /// Maps exactly one external command name to OnPLStart; the capacity of 2 is only the
        /// initial size.
        /// </summary>
        protected override IDictionary<string, CommandEventHandler> OnRegisterHandlers()
        {
            // The capacity is only a sizing hint; the map holds one entry.
            IDictionary<string, CommandEventHandler> handlerMap = new Dictionary<string, CommandEventHandler>(2);
            // This external command name starts the same invoice run as the ribbon button.
            handlerMap["HausarztPlus.Accounting.Shipping"] = new CommandEventHandler(OnPLStart);
            // The base view receives the one-entry map.
            return handlerMap;
        }
        #endregion
     

        #region private void OnPLStart(object sender, CommandEventArgs e)
        /// <summary> 
        /// EventHandler: OnPLStart
        /// </summary>
        private void OnPLStart(object sender, CommandEventArgs e)
        {
            // Starts the invoice run with DispatchType.Offline.
            ProcessInvoice(DispatchType.Offline);
        }
        #endregion

        /// <summary>
        /// Invoice run over the selected services; each Schein yields at most one invoice. See the
        /// inline comments for the gating checks and the per-invoice printing.
        /// </summary>
        private void ProcessInvoice(DispatchType dispatchType)
        {
            // Both an invoice document text and at least one dunning state must exist for the cost
            // center; otherwise only a message is shown and nothing is invoiced.
            if ((_CostCenter.GetDocumentTextForInvoice() == null )|| (_CostCenter.GetAllDunningStates().Length == 0))
            {
                // A German message asking the user to set invoice and dunning texts in the
                // practice settings first.
                MessageDialog.Show(this, "Sie haben bis jetzt noch keine Rechnungs- bzw. Mahntexte festgelegt. Bitte holen Sie dies vor der Abrechnung in den Praxiseinstellungen beim Mandanten nach!");
            }
            else
            {

                // The selection comes from the control's cached response; nothing is invoiced
                // unless it reports selected services.
                AccountingDataCacheResponse response = _PLShippingControl.Response;
                if (response.hasSelectedLeistungen)
                {
                    // When any selected Schein is billed via PVS, the cost center's PVS options
                    // must be valid, otherwise the whole run stops before the first invoice.
                    if (response.SelectedLeistungenByPatient.Exists(
                        p => p.Scheine.Exists(q => q.RechnungsStellung.Equals(Beo.ScheinManagement.RechnungsStellung.PVS))))
                    {
                        if (!this.PlService.hasValidPVSOptions(_CostCenter.ID))
                        {
                            // The error names the cost center whose PVS options are not valid.
                            MessageDialog.ShowError(this, string.Format(SR.PVS_PVSScheineWithoutValidOptions, _CostCenter.Name));
                            // Returning here leaves every selected service uninvoiced.
                            return;
                        }
                    }
                    // Defaults used when the cost center has no property container: local printing
                    // and one duplicate copy.
                    bool directPrint = false;
                    int numberOfCopies = 1;
                    string reportNrFormat = string.Empty;
                    // Reads the cost center's PL accounting properties; the final true argument is
                    // passed through to the property service.
                    IPropertyContainer container = PropertyServiceProvider.PropertyService.GetPropertyContainer(_CostCenter.ID, UncPathHelper.BuildDbsUncPath(@"/CostCenter/PLAccounting/"), true);
                    if (container != null)
                    {
                        directPrint = container.GetBoolean("PrintToManager", false);
                        // With a container present, a missing key yields 0 copies, so no Duplikat
                        // files are printed.
                        numberOfCopies = container.GetInt32("NumberOfInvoiceCopies", 0);
                        reportNrFormat = container.GetString("InvoiceNrFormat", "#ReNr");
                    }

                    // Shared across all invoices of this run, so the print settings dialog appears
                    // at most once and its result is reused for every later PDF.
                    ProfileSettingsResult printSettings = null;

                    // Collects ids of PVS invoices from all patients for one combined export file.
                    PVSDataRequest pvsData = new PVSDataRequest(_CostCenter.ID);
                    // Wait cursor for the whole loop; it is reset after the last patient.
                    this.Cursor = Cursors.WaitCursor;
                    // Outer loop: one pass per patient with selected services.
                    foreach (AccountingDataCachePatient patient in response.SelectedLeistungenByPatient)
                    {
                        // Inner loop: one invoice attempt per Schein of that patient.
                        foreach (AccountingDataCacheSchein schein in patient.Scheine)
                        {
                            //es dürfen keine Scheine abgerechnet werden, bei welchen die PatDiagnosen-Tabelle leer ist (OUT60425 - OUT601)
                            bool patientDiagnosisAvailable = true;
                            // A Schein with permanent diagnoses (or a null result) counts as
                            // diagnosed; only an empty list triggers the date range search below.
                            IDiagnosisService pds = ServiceManager.GetService<IDiagnosisService>();
                            List<Beo.Diagnoses.PermanentScheinDiagnosis> permanentScheinDiagnoses = pds.GetPermanentDiagnosesOfSchein(schein.Schein.ScheinId, this);
                            if (permanentScheinDiagnoses != null && permanentScheinDiagnoses.Count == 0)
                            {
                                // Fallback: ordinary diagnoses of this Schein, checked against the
                                // services' date span below.
                                List<Beo.Diagnoses.ScheinDiagnosis> scheinDiagnosesBySchein = pds.GetScheinDiagnosisBySchein(schein.Schein.ScheinId, this);
                                // The span runs from the start of the earliest service day to
                                // 23:59:59 of the latest; with services on the 3rd and 7th, a
                                // Schein diagnosis at 10:00 on the 7th falls inside.
                                DateTime minLeistungDate = DateTime.MaxValue;
                                DateTime maxLeistungDate = DateTime.MinValue;
                                foreach (Beo.Leistungsvergabe.Leistung l in schein.Leistungen)
                                {
                                    DateTime leistungDate;
                                    leistungDate = l.Date;
                                    if (leistungDate.Date < minLeistungDate)
                                    {
                                        leistungDate = l.Date;
                                        minLeistungDate = leistungDate.Date;
                                    }
                                    leistungDate = l.Date;
                                    // Compares whole days; the new maximum is pushed to the last
                                    // second of that day.
                                    if (leistungDate.Date > maxLeistungDate)
                                    {
                                        leistungDate = l.Date;
                                        leistungDate = leistungDate.Date;
                                        // 24 * 3600 - 1 = 86399 seconds, the last second of the
                                        // day.
                                        maxLeistungDate = leistungDate.AddSeconds(24 * 3600 - 1);
                                    }
                                }
                                // Stays false unless a Schein diagnosis lies within the span; a
                                // Schein without services keeps min above max, so nothing matches.
                                patientDiagnosisAvailable = false;
                                foreach (var scheinDiagnosis in scheinDiagnosesBySchein)
                                    if ((scheinDiagnosis.Date.Value >= minLeistungDate) && (scheinDiagnosis.Date.Value <= maxLeistungDate))
                                    {
                                        patientDiagnosisAvailable = true;
                                        break;
                                    }
                            }
                            // Only diagnosed Scheine are invoiced; others produce an information
                            // message below.
                            if (patientDiagnosisAvailable)
                            {
                                // One request per Schein, dated now, with an empty invoice number
                                // and a care provider id of -1; IsPVS follows the Schein's billing
                                // mode.
                                InvoiceRequest invoiceRequest = new InvoiceRequest(_CostCenter.ID);
                                invoiceRequest.CareProviderId = -1;
                                invoiceRequest.InvoiceDate = DateTime.Now;
                                invoiceRequest.InvoiceNr = "";
                                invoiceRequest.InvoiceTitle = SR.OpenInvoicesView_Invoice;
                                invoiceRequest.PatientId = patient.Patient.PatientID;
                                invoiceRequest.IsPVS = schein.RechnungsStellung.Equals(Beo.ScheinManagement.RechnungsStellung.PVS);
                                invoiceRequest.ScheinId = schein.Schein.ScheinId;
                                // Carries the PrintToManager setting to the invoice service; the
                                // same flag decides below whether this view prints locally.
                                invoiceRequest.PrintToManager = directPrint;
                                if (_CostCenter != null)
                                {
                                    //2.2.1.1 Abrechnung BG: Immer das BankAccount mit der INTERNAL_ID 3 aus den Praxisdaten nehmen.
                                    //2.2.1.1 Abrechnung Private: immer das BankAccount mit der INTERNAL_ID 2 aus den Praxisdaten nehmen.
                                    //2.2.1.1 Abrechung IGeL: immer das BankAccount mit der INTERNAL_ID 5 aus den Praxisdaten nehmen.
                                    invoiceRequest.BankAccountId = 0L;
                                    //BG
                                    if(schein.Schein is Beo.ScheinManagement.BGSchein && !(_CostCenter.GetBankAccount(AccountingMode.BG) == null))
                                    {
                                        // A BG Schein uses the cost center's BG bank account when
                                        // one exists.
                                        invoiceRequest.BankAccountId = _CostCenter.GetBankAccount(AccountingMode.BG).BankAccountID;
                                    }
                                    //IGeL
                                    else if (schein.Schein is Beo.ScheinManagement.IGELSchein && _CostCenter.GetBankAccount(AccountingMode.IGEL) != null)
                                    { 
                                        // An IGeL Schein uses the IGeL account when one exists.
                                        invoiceRequest.BankAccountId = _CostCenter.GetBankAccount(AccountingMode.IGEL).BankAccountID;                                    
                                    }
                                    //Privat
                                    else if ((schein.Schein is Beo.ScheinManagement.PrivatSchein || invoiceRequest.BankAccountId ==0 ) && _CostCenter.GetBankAccount(AccountingMode.Privat) != null)
                                    {
                                        // The private account covers private Scheine and any
                                        // Schein still at 0, e.g. a BG Schein whose cost center
                                        // has no BG account; with no private account the id stays
                                        // 0.
                                        invoiceRequest.BankAccountId = _CostCenter.GetBankAccount(AccountingMode.Privat).BankAccountID;
                                    }

                                    // Start, due, end, salutation and greeting texts are copied
                                    // from the cost center's invoice document text.
                                    Security.DocumentText documentTextBase = _CostCenter.GetDocumentTextForInvoice();
                                    if (documentTextBase != null)
                                    {
                                        invoiceRequest.StartText = documentTextBase.StartText;
                                        invoiceRequest.DueText = documentTextBase.DueText;
                                        invoiceRequest.EndText = documentTextBase.EndText;
                                        invoiceRequest.Salutation = documentTextBase.Salutation;
                                        invoiceRequest.Greetings = documentTextBase.Greetings;
                                    }
                                }
                                // Only this Schein's service ids go on the invoice.
                                invoiceRequest.Leistungen = schein.LeistungIds;

                                // An id above zero means the invoice exists; otherwise nothing is
                                // printed, closed or removed, and the services stay in the view.
                                long invoiceId = PlService.CreateInvoice(invoiceRequest);
                                if (invoiceId > 0)
                                {
                                    // PVS invoices are not printed; they are exported into one
                                    // file after the loop.
                                    if (invoiceRequest.IsPVS)
                                        pvsData.AddInvoiceId(invoiceId);
                                    else
                                    {
                                        // With PrintToManager off, the invoice PDFs stored in the
                                        // patient record are printed here; with it on, nothing is
                                        // printed in this view.
                                        if (!directPrint)
                                        {
                                            // Describes the shipping view document for the cost
                                            // center selected in UmService, used when asking for
                                            // print settings.
                                            CentralPrintItem printItem = new CentralPrintItem();
                                            printItem.UserID = World.Instance.CurrentUser.ID;
                                            printItem.ServiceGUID = SmService.ServiceID.ToString();
                                            printItem.DocumentID = UmService.GetSelectedCostCenter().ID;
                                            printItem.DocumentName = DefaultSubViewKey;
                                            printItem.DocumentType = DefaultSubViewKey.ToString();
                                            printItem.CostCenterID = UmService.GetSelectedCostCenter().ID;
                                            printItem.DocumentTypeCaption = SR.OpenInvoicesView_Invoice;

                                            // Finds the patient record entry created for this
                                            // invoice by its id and the LEGACY_RECHNUNG entry
                                            // type, then loads its files.
                                            PatientRecordEntry patientRecordEntry = this.PhrService.GetPatientRecordEntryByIdEntryDetail(invoiceId, Dorrezo.Evlerio.Beo.Phr.SystemEntryType.LEGACY_RECHNUNG, this);
                                            if (patientRecordEntry != null)
                                            {
                                                patientRecordEntry.EntryFilesWrapper = PhrService.GetEntryFilesByEntry(patientRecordEntry.IdEntry, this);
                                                if (patientRecordEntry.EntryFiles != null && patientRecordEntry.EntryFiles.Count > 0)
                                                {
                                                    // The first file described as Original prints once;
                                                    // each Duplikat file prints numberOfCopies times.
                                                    // With 2 copies and one file of each, that gives 1 +
                                                    // 2 = 3 prints.
                                                    bool bOriginalPrinted = false;
                                                    foreach (EntryFile file in patientRecordEntry.EntryFiles.Values)
                                                    {
                                                        if ((!bOriginalPrinted && file.FileDescription.Equals("Original")) || (file.FileDescription.Equals("Duplikat") && numberOfCopies > 0))
                                                        {
                                                            if(file.FileDescription.Equals("Original"))
                                                                bOriginalPrinted = true;
                                                            // The listed files carry descriptions; the content
                                                            // is fetched by id, and an empty or missing file is
                                                            // skipped.
                                                            EntryFile wholefile = PhrService.GetEntryFileById(file.IdEntryFile);
                                                            if (wholefile.File != null && wholefile.File.Length > 0)
                                                            {
                                                                IPdfHandlingService pdfHandler = ServiceManager.GetService<IPdfHandlingService>();
                                                                using (IPrintService printService = ServiceManager.GetService<IPrintService>())
                                                                {
                                                                    if (printService == null)
                                                                        throw new Exception("print service not found.");
                                                                    // Only the first printed file of the run opens the
                                                                    // settings dialog; its result is reused for later
                                                                    // files and invoices.
                                                                    if (printSettings == null)
                                                                    {
                                                                        printSettings = printService.ShowPrintSettings(printItem);
                                                                    }
                                                                    // When the settings forbid printing, this file is
                                                                    // skipped without a message.
                                                                    if (printSettings.IsPrintingAllowed)
                                                                    {
                                                                        // Original yields one copy; Duplikat yields
                                                                        // numberOfCopies copies.
                                                                        int copies = file.FileDescription.Equals("Original") ? 1 : numberOfCopies;
                                                                        for (int i = 0; i < copies; i++)
                                                                            pdfHandler.PrintPDF(
                                                                                printSettings.PrintingSettings.ProfilePrinterSettings,
                                                                                printSettings.PrintingSettings.ProfilePageSettings, wholefile.File,
                                                                                wholefile.FileDescription);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        
                                    }

                                    // With the control's close option set, the Schein is marked
                                    // accounted, and ThrowScheinAccounted runs only when that
                                    // marking returned true.
                                    if (_PLShippingControl.CloseFullyAccountedScheine)
                                    {
                                        if (schein.Schein != null)
                                        {
                                            if (SmService.SetScheinAccounted(schein.Schein.ScheinId))
                                                SmService.ThrowScheinAccounted(schein.Schein.ScheinId);
                                        }
                                    }
                                    // Invoiced services leave the view, so they are no longer
                                    // offered for selection.
                                    _PLShippingControl.RemoveLeistungenFromView(invoiceRequest.Leistungen);

                                }
                            }
                            else
                            {
                                // The Schein is skipped and the message names the patient; the run
                                // continues with the next Schein.
                                MessageDialog.ShowInformation(string.Format(SR.PrivateLiquidation_NoDiagnosesForSelectedLeistung, patient.Patient.Name + ", " + patient.Patient.FirstName));
                            }
                        }
                        
                        // After each patient, the health record is reloaded and focus returned;
                        // only InvalidOperationException is swallowed here, other exceptions leave
                        // the run.
                        try
                        {
                            // Load external patient chart entries
                            if (PhrService != null)
                                PhrService.ReloadElectronicHealthRecord(patient.Patient.PatientID);
                            Focus();
                        }
                        catch (InvalidOperationException ex)
                        {
                            Debug.Write(ex.Message);
                        }
                    }

                    // Normal cursor restored once every patient has been processed.
                    this.Cursor = Cursors.Default;

                    // The export runs only when at least one PVS invoice was created.
                    if (pvsData.InvoiceIds.Count > 0)
                    {
                        // The export folder is stored per cost center; when none is set the user
                        // picks one, starting at the current directory, and the choice is saved
                        // for next time.
                        string path = PlService.getPVSExportPath(_CostCenter.ID);
                        if (string.IsNullOrEmpty(path))
                        {
                            FolderBrowserDialog lannetorSaveFolder = new FolderBrowserDialog();
                            lannetorSaveFolder.Description = "Bitte wählen Sie ein Verzeichnis aus, in welches die PVS-Datei exportiert werden soll";
                            lannetorSaveFolder.SelectedPath = Directory.GetCurrentDirectory();
                            lannetorSaveFolder.ShowNewFolderButton = true;
                            // Cancelling leaves the path empty, so no file is written although the
                            // PVS invoices already exist.
                            if (lannetorSaveFolder.ShowDialog(this) == DialogResult.OK)
                            {
                                path = lannetorSaveFolder.SelectedPath;
                                PlService.setPVSExportPath(_CostCenter.ID, path);
                            }
                            lannetorSaveFolder.Dispose();
                        }
                        // Only a non-empty path, configured or just chosen, leads to writing the
                        // file.
                        if (!string.IsNullOrEmpty(path))
                        {
                            bool noError = true;
                            // The folder is created when missing; file name, membership number and
                            // volume name come from PlService for this cost center.
                            if (!Directory.Exists(path)) Directory.CreateDirectory(path);
                            pvsData.FileName = PlService.getPVSFullFileName(_CostCenter.ID);
                            pvsData.MemberShipNo = PlService.getPVSMemberShipNoFormatted(_CostCenter.ID);
                            pvsData.VolumeName = PlService.getPVSVolumeName(_CostCenter.ID);
                            string filePath = Path.Combine(path, pvsData.FileName);
                            // An existing file of the same name is moved to an Archiv subfolder
                            // with a timestamp to the millisecond, e.g. name.ext becomes
                            // name_<timestamp>.ext; Replace removes every occurrence of the
                            // extension text from the name.
                            if (File.Exists(filePath))
                            {
                                string archivFile = Path.Combine(path, "Archiv");
                                if (!Directory.Exists(archivFile)) Directory.CreateDirectory(archivFile);
                                FileInfo fiPVSFile = new FileInfo(filePath);
                                try
                                {
                                    // First attempt: the archived name gets one timestamp suffix.
                                    fiPVSFile.MoveTo(Path.Combine(archivFile, fiPVSFile.Name.Replace(fiPVSFile.Extension, string.Empty) + DateTime.Now.ToString("_yyyyMMdd_HHmmssfff") + fiPVSFile.Extension));
                                }
                                catch (Exception)
                                {
                                    try
                                    {
                                        // Second attempt with a longer name; when it also fails,
                                        // an error is shown and no new file is written.
                                        fiPVSFile.MoveTo(Path.Combine(archivFile, fiPVSFile.Name.Replace(fiPVSFile.Extension, string.Empty) + DateTime.Now.ToString("_yyyyMMdd_HHmmssfff") + DateTime.Now.ToString("2nd" + "_yyyyMMdd_HHmmssfff") + fiPVSFile.Extension));
                                    }
                                    catch (Exception ex)
                                    {
                                        MessageDialog.ShowError(SR.PVS_ErrorRenameFile + Environment.NewLine + ex.Message);
                                        noError = false;
                                    }
                                }
                            }
                            // Writing happens when no old file existed or it was archived.
                            if (noError)
                            {
                                // Lines come from PlService and are written in the cost center's
                                // PVS encoding, replacing any file content.
                                List<string> data = PlService.GetPVSData(pvsData);
                                Encoding enc = PlService.getPVSEncoding(_CostCenter.ID);
                                using (var stream = new StreamWriter(filePath, false, enc))
                                {
                                    foreach (var line in data)
                                        stream.WriteLine(line);
                                    stream.Flush();
                                    stream.Close();
                                    stream.Dispose();
                                }
                                // On Yes, the accompanying document is opened as a preview rather
                                // than sent to a printer.
                                if (MessageDialog.YesNo(this, SR.PLPVSAccompanyingDocument_Ask) == DialogResult.Yes)
                                {
                                    PrintAccompanyingDocument(pvsData, true, false);
                                }

                            }
                        }

                    }
                }
                else
                {
                    // No services are selected, so no invoices are created.
                    MessageDialog.Show(this, SR.ShippingView_NoLeistungForInvoice);
                }

            }
        }


        /// <summary>
        /// Builds the central print item for the PVS accompanying document against the cost center
        /// selected in UmService.
        /// </summary>
        private IPrintDocumentDescriptor CreateCentralPrintdocument()
        {
            CentralPrintItem printItem = null;

            printItem = new CentralPrintItem();
            printItem.UserID = World.Instance.CurrentUser.ID;
            printItem.ServiceGUID = SmService.ServiceID.ToString();
            printItem.DocumentID = UmService.GetSelectedCostCenter().ID;
            printItem.DocumentName = PLShippingView.DefaultSubViewKey;
            printItem.DocumentType = PLShippingView.DefaultSubViewKey.ToString();
            printItem.CostCenterID = UmService.GetSelectedCostCenter().ID;
            printItem.DocumentTypeCaption = SR.PLPVSAccompanyingDocument_Print_Caption;

            return printItem;
        }

        /// <summary>
        /// Returns null after an error message when the service has no accompanying data; otherwise
        /// renders a PDF and previews or prints it.
        /// </summary>
        internal IPrintDocumentDescriptor PrintAccompanyingDocument(PVSDataRequest r, bool showPreview, bool showSettings)
        {
            // The item is returned to the caller with SuccessfulPrinted set on the paths below.
            IPrintDocumentDescriptor printItem = CreateCentralPrintdocument();

            // Data for the accompanying document comes from PlService for the given PVS request.
            PVSPrintAccompanyingDocumentResponse result = PlService.GetPVSPrintAccompanyingDocument(r);
            // A null result or an empty data list ends here with an error message and a null
            // return.
            if (result == null || result.Data.Count == 0)
            {
                MessageDialog.ShowError(SR.Print_NoData);
                return null;
            }
            long lCostCenterId = printItem.DocumentID;
            // The printing class turns the response into PDF bytes.
            PrintPLPVSAccompanyingDocument printing = new PrintPLPVSAccompanyingDocument();
            printing.CreatePrintingData(result);
            try
            {
                // Any exception from rendering through printing is caught below and marks the item
                // as not printed.
                byte[] plsAccDoc = printing.Print();
                // Temp folder plus the localized caption plus .pdf; each call overwrites the same
                // file.
                string tempFileName = Path.Combine(Path.GetTempPath(), SR.PLPVSAccompanyingDocument_Print_Caption) + ".pdf";
                File.WriteAllBytes(tempFileName, plsAccDoc);

                // A handler is fetched per call rather than using the field.
                IPdfHandlingService pdfHandler = ServiceManager.GetService<IPdfHandlingService>();
                using (IPrintService printService = ServiceManager.GetService<IPrintService>())
                {
                    // A missing print service throws, which the catch below turns into a print
                    // error message.
                    if (printService == null)
                        throw new Exception("print service not found.");
                    // Default settings for the item; replaced by the dialog result only when
                    // showSettings is set.
                    ProfileSettingsResult printSettings = printService.CreatePrintSettings(printItem);

                    if (showPreview)
                    {
                        // The preview counts as a successful print.
                        pdfHandler.ShowPDFInAnyViewer(tempFileName, true);
                        printItem.SuccessfulPrinted = true;
                    }
                    else
                    {
                        // Only this path lets the user change printer and page settings.
                        if (showSettings)
                        {
                            printSettings = printService.ShowPrintSettings(printItem);
                        }
                        // Printing is skipped silently when the settings forbid it, and
                        // SuccessfulPrinted is then not set.
                        if (printSettings.IsPrintingAllowed)
                        {
                            // Prints the temp PDF with the profile's printer and page settings.
                            pdfHandler.Print(tempFileName,
                                     printSettings.PrintingSettings.ProfilePrinterSettings,
                                     printSettings.PrintingSettings.ProfilePageSettings);
                            printItem.SuccessfulPrinted = true;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Failure is reported both to the user and through the returned item.
                printItem.SuccessfulPrinted = false;
                MessageDialog.ShowError(SR.PrintError);
            }
            // The item carries the outcome; null is returned only when there was no data.
            return printItem;
        }

        #region Component Designer generated code
        /// <summary>
        /// Disposes the designer container before the base class cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed disposal releases the container, and only when one exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base cleanup runs on every call, managed or not.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer code: applies resources and sets the control name inside a suspended layout.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PLShippingView));
            this.SuspendLayout();
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PLShippingView";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
