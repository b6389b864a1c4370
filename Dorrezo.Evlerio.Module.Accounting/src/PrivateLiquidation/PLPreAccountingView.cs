/*
 * Runs a trial private-liquidation accounting for the selected cost center and shows the result as
 * one grid row per patient, giving the span of service dates, the diagnoses and the summed amount,
 * and then prints that result. PLAccountingControl calls StartAccountingProcess through the
 * delegate set in the constructor. That method marks the request as a pre-accounting, sends it to
 * the HausarztPlus service and, when the response has accountable Leistungen, passes it to
 * FillGrid. FillGrid builds a DataTable, stores it in _Data and binds it to ugData. _ADCR and
 * _Data are the state the print paths read, and both print entry points refuse while _Data is
 * null. OnShowUI binds the ribbon commands to the refresh, cancel and print handlers, and OnHideUI
 * disables those commands again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation;
using Dorrezo.Evlerio.Beo.Analyses.SmartObjects;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Tools;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Printing.Common;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Dorrezo.Evlerio.Module.Accounting.PrivateLiquidation
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    // Schein names the Schein management's Schein here, not the analyses' smart object.
    using Schein = Dorrezo.Evlerio.Beo.ScheinManagement.Schein;
    using Leistung = Dorrezo.Evlerio.Beo.Leistungsvergabe.Leistung;
    [ToolboxItem(false)]
    public class PLPreAccountingView : PLAccountingSubView
    {
        #region fields

        /// <summary>
        /// Cost center given at construction or through ChangeCostcenter and used only to
        /// initialise the accounting control; StartAccountingProcess and the print descriptor read
        /// the cost center currently selected in UmService instead.
        /// </summary>
        private CostCenterBase _CostCenter = null;
        /// <summary>
        /// Request of the last run whose response was non-null; it is cleared at the start of every
        /// run and handed to the print generator together with _Data.
        /// </summary>
        private AccountingDataCacheRequest _ADCR = null;
        /// <summary>
        /// Table currently bound to the grid; null means there is nothing to print, which both
        /// Print and Print2CentralPrint check.
        /// </summary>
        private DataTable _Data = null;
        /// <summary>
        /// Cache for the PdfService property, filled on first access.
        /// </summary>
        private IPdfHandlingService _PdfService = null;

        #endregion


        #region constants

        /// <summary>
        /// Used as both DocumentName and DocumentType of the central-print descriptor.
        /// </summary>
        public static string DefaultSubViewKey
        {
            get
            {
                return "PLPreAccountingView";
            }
        }

        public static string DefaultSubViewCaption
        {
            get
            {
                return SR.PLPreAccountingView_Caption_General;
            }
        }

        #endregion


        #region service management

        /// <summary>
        /// Gets or Sets the pdf printing service
        /// </summary>
        protected IPdfHandlingService PdfService
        {
            get
            {
                // Resolved lazily and then reused; if the service is not registered an exception
                // is thrown on every access, which the try block in Print turns into a print error
                // message.
                if (this._PdfService == null)
                {
                    this._PdfService = ServiceManager.GetService<IPdfHandlingService>();
                    if (this._PdfService == null)
                    {
                        throw new Exception("pdf service not found.");
                    }
                }

                return this._PdfService;
            }
        }

        #endregion


        #region initialization

        public PLPreAccountingView(CostCenterBase selectedCostCenter)
        {
            this._CostCenter = selectedCostCenter;
            // Must run before the accounting control is touched, because it creates
            // _PLAccountingControl.
            this.InitializeComponent();

            //Ribbonanzeigen initialisieren
            this._PLAccountingControl.StartAccountingProcessMethod = new StartAccountingProcess(this.StartAccountingProcess);
            // The start delegate is assigned first, so the control has its callback to
            // StartAccountingProcess by the time it is initialised for the cost center.
            this._PLAccountingControl.Init(this._CostCenter);

            // Event Handlers
            IUserManagementService ums = ServiceManager.GetService<IUserManagementService>();
            // Dispose detaches this handler again through UmService.
            ums.CostCenterSelectionChanged += new EventHandler(UmService_CostCenterSelectionChanged);
        }

        /// <summary>
        /// Kostenträger geändert
        /// </summary>
        public void ChangeCostcenter(CostCenterBase newCostcenter)
        {
            // Re-initialises the control and drops the grid and _Data, so printing refuses until a
            // new run has filled the grid; _ADCR is left as it was.
            this._CostCenter = newCostcenter;
            this._PLAccountingControl.Init(this._CostCenter);
            this.ugData.DataSource = null;
            this._Data = null;
        }

        /// <summary>
        /// Aggregates the response per PatientID into three dictionaries (earliest and latest
        /// Leistung date, summed cost, distinct diagnosis texts) and then writes one DataTable row
        /// per patient in response.Patients.
        /// </summary>
        internal void FillGrid(AccountingDataCacheResponse response)
        {
            // Reset at the end of the method once the table is bound.
            Application.UseWaitCursor = true;

            // single datasource
            DataTable table = new DataTable();
            // These column names are referenced by GridInitializeLayout, SizeGrid and the
            // double-click handler, so all of them must change together.
            table.Columns.Add("patientid", typeof(long));
            table.Columns.Add("patient", typeof(string));
            table.Columns.Add("leistungdate", typeof(string));
            table.Columns.Add("diagnoses", typeof(string));
            table.Columns.Add("amount", typeof(double));

            // evaluate request
            Dictionary<long, KeyValuePair<DateTime, DateTime>> patientDates = new Dictionary<long, KeyValuePair<DateTime, DateTime>>();
            // Each patient's date entry starts as (MaxValue, MinValue), so the first Leistung sets
            // both the earliest and the latest date.
            Dictionary<long, double> patientAmounts = new Dictionary<long, double>();
            Dictionary<long, List<string>> patientDiagnoses = new Dictionary<long, List<string>>();

            // iterate into accountable Leistungen
            foreach (Leistung l in response.AccountableLeistungen)
            {
                // Patientendaten holen
                Patient p = response.getPatient(l);

                // dates -> leistungdate
                if (!patientDates.ContainsKey(p.PatientID)) patientDates.Add(p.PatientID, new KeyValuePair<DateTime, DateTime>(DateTime.MaxValue, DateTime.MinValue));
                // Widens the patient's span. For example, Leistungen on 03.02 and then 10.01 give
                // (03.02, 03.02) and then (10.01, 03.02).
                if (l.Date < patientDates[p.PatientID].Key) patientDates[p.PatientID] = new KeyValuePair<DateTime, DateTime>(l.Date, patientDates[p.PatientID].Value);
                if (l.Date > patientDates[p.PatientID].Value) patientDates[p.PatientID] = new KeyValuePair<DateTime, DateTime>(patientDates[p.PatientID].Key, l.Date);

                // The Schein type decides whether VAT and special costs apply to this Leistung.
                Schein s = response.getSchein(l);

                double tax = 0.0;
                // Only IGEL Scheins add VAT; MwstSatz is a percentage and is divided by 100 below.
                if (s is IGELSchein) tax = (s as IGELSchein).MwstSatz;

                // A missing Bewertung counts as 0, which makes the fee zero, and a missing
                // Steigerungsfaktor counts as 1.
                double bwLT = ((l.Bewertung.HasValue ? l.Bewertung.Value : 0.0) * (l.Steigerungsfaktor.HasValue ? l.Steigerungsfaktor.Value : 1));

                // The unit fee is rounded to cents, VAT is applied, the result is rounded to 5 and
                // then 2 places, and it is multiplied by Quantity. For example, 10.0 × 2.3 = 23.00
                // and 23.00 × 1.19 = 27.37, so a quantity of 2 gives 54.74. BG Scheins add
                // Quantity × BesondereKosten rounded to cents in decimal arithmetic.
                double cost =
                    (l.Quantity * System.Math.Round(System.Math.Round(System.Math.Round(bwLT, 2, MidpointRounding.AwayFromZero) * (1.0 + tax / 100.0), 5, MidpointRounding.AwayFromZero), 2, MidpointRounding.AwayFromZero)
                        + ((s is BGSchein) ? (double)((decimal)l.Quantity * System.Math.Round(System.Math.Round((decimal)(l.BesondereKosten.HasValue ? l.BesondereKosten.Value : 0.0), 5, MidpointRounding.AwayFromZero), 2, MidpointRounding.AwayFromZero)) : 0.0));



                // costs
                if (!patientAmounts.ContainsKey(p.PatientID)) patientAmounts.Add(p.PatientID, cost);
                else patientAmounts[p.PatientID] += cost;
            }

            // iterate into diagnoses
            foreach (Diagnosis d in response.ScheinDiagnoses)
            {
                // needs Leistung
                if (patientDates.ContainsKey(d.PatientId))
                    if (d.Date >= patientDates[d.PatientId].Key && d.Date <= patientDates[d.PatientId].Value)
                    {
                        // A diagnosis is kept only if its patient has an accountable Leistung and
                        // its date lies inclusively within that patient's earliest-to-latest span;
                        // the list is created on the first hit.
                        if (!patientDiagnoses.ContainsKey(d.PatientId)) patientDiagnoses.Add(d.PatientId, new List<string>());
                        // Duplicates are removed by their ToString text, so the same text from
                        // several Scheins or dates appears once.
                        if (!patientDiagnoses[d.PatientId].Contains(d.ToString())) patientDiagnoses[d.PatientId].Add(d.ToString());
                    }
            }
            // iterate into continuous diagnoses
            foreach (Diagnosis d in response.ScheinContinuousDiagnoses)
            {
                // needs Leistung
                if (patientDates.ContainsKey(d.PatientId))
                    if (d.Date >= patientDates[d.PatientId].Key && d.Date <= patientDates[d.PatientId].Value)
                    {
                        // Same rules for continuous diagnoses; they are appended after the regular
                        // ones, and any whose text is already present are skipped.
                        if (!patientDiagnoses.ContainsKey(d.PatientId)) patientDiagnoses.Add(d.PatientId, new List<string>());
                        if (!patientDiagnoses[d.PatientId].Contains(d.ToString())) patientDiagnoses[d.PatientId].Add(d.ToString());
                    }
            }

            // Sorts the response's lists in place by ascending date, so the Find calls below
            // return each patient's earliest diagnosis.
            response.ScheinDiagnoses.Sort(delegate (Diagnosis entry1, Diagnosis entry2)
            {
                return entry1.Date.CompareTo(entry2.Date);
            });
            response.ScheinContinuousDiagnoses.Sort(delegate (Diagnosis entry1, Diagnosis entry2)
            {
                return entry1.Date.CompareTo(entry2.Date);
            });
            // Fallback for patients with no diagnosis inside their span but with some diagnosis at
            // all, including patients without accountable Leistungen.
            foreach (Patient p in response.Patients)
            {
                // For such a patient the earliest regular diagnosis is added, and then the
                // earliest continuous one unless its text equals the one already added.
                if (!patientDiagnoses.ContainsKey(p.PatientID) && ((response.ScheinDiagnoses.Exists(delegate (Diagnosis a) { return a.PatientId.Equals(p.PatientID); })) || (response.ScheinContinuousDiagnoses.Exists(delegate (Diagnosis a) { return a.PatientId.Equals(p.PatientID); }))))
                {
                    patientDiagnoses.Add(p.PatientID, new List<string>());
                    if (response.ScheinDiagnoses.Exists(delegate (Diagnosis a) { return a.PatientId.Equals(p.PatientID); })) patientDiagnoses[p.PatientID].Add(response.ScheinDiagnoses.Find(delegate (Diagnosis a) { return a.PatientId.Equals(p.PatientID); }).ToString());
                    if (response.ScheinContinuousDiagnoses.Exists(delegate (Diagnosis a) { return a.PatientId.Equals(p.PatientID); }) && (!patientDiagnoses[p.PatientID].Contains(response.ScheinContinuousDiagnoses.Find(delegate (Diagnosis a) { return a.PatientId.Equals(p.PatientID); }).ToString()))) patientDiagnoses[p.PatientID].Add(response.ScheinContinuousDiagnoses.Find(delegate (Diagnosis a) { return a.PatientId.Equals(p.PatientID); }).ToString());
                }
            }

            // value per patient:
            //  - patient
            //  - from/to dates (string)
            //  - diagnoses (string)
            //  - costs (double)
            this.ugData.DisplayLayout.Bands[0].SummaryFooterCaption = (response != null ? ((response.Patients.Count == 1) ? "1 " + SR.PLPreAccountingView_Info_Patient : response.Patients.Count.ToString() + " " + SR.PLPreAccountingView_Info_Patients) : SR.PLPreAccountingView_Info_NoPatient);

            // One row for every patient in the response; a patient without accountable Leistungen
            // gets an empty date, whatever diagnoses the steps above added, and an amount of 0.
            foreach (Patient p in response.Patients)
            {
                DataRow row = table.NewRow();
                row["patientid"] = p.PatientID;
                row["patient"] = String.Format("{0}, {1} ({2})", p.Name, p.FirstName, p.PatientNumber);
                string leistungdate = String.Empty;
                if (patientDates.ContainsKey(p.PatientID))
                {
                    // When the earliest and latest dates are equal one date is shown, for example
                    // 10.01.2000; otherwise both are shown, for example 10.01.2000 - 03.02.2000.
                    if (patientDates[p.PatientID].Key.Equals(patientDates[p.PatientID].Value))
                    {
                        leistungdate = patientDates[p.PatientID].Key.ToString("dd.MM.yyyy");
                    }
                    else
                    {
                        leistungdate = patientDates[p.PatientID].Key.ToString("dd.MM.yyyy") + " - " + patientDates[p.PatientID].Value.ToString("dd.MM.yyyy");
                    }
                }
                row["leistungdate"] = leistungdate;

                // Diagnosis texts are joined with "; " in the order they were collected.
                string diagnoses = string.Empty;
                if (patientDiagnoses.ContainsKey(p.PatientID))
                {
                    foreach (string p0 in patientDiagnoses[p.PatientID])
                        diagnoses += (diagnoses.Length > 0 ? "; " : string.Empty) + p0;
                }
                row["diagnoses"] = diagnoses;

                double amount = 0.0;
                if (patientAmounts.ContainsKey(p.PatientID))
                    amount = patientAmounts[p.PatientID];
                row["amount"] = amount;

                table.Rows.Add(row);
            }

            // sort
            table.DefaultView.Sort = "patient";

            // The same table is kept for printing, so the printout matches what the grid shows.
            this._Data = table;
            this.ugData.DataSource = table;

            // reready
            Application.UseWaitCursor = false;
        }

        #endregion

        #region grid

        /// <summary>
        /// Relative width weights per visible column are passed to GridHelper; patientid is omitted
        /// because GridInitializeLayout hides it.
        /// </summary>
        private void SizeGrid(UltraGridLayout layout)
        {
            SortedList<string, int> proportions = new SortedList<string, int>();
            proportions.Add("patient", 9);
            proportions.Add("leistungdate", 20);
            proportions.Add("diagnoses", 20);
            proportions.Add("amount", 7);
            GridHelper.StyleUltraGridLayout(layout, proportions);
        }

        #endregion

        #region events

        /// <summary>
        /// delegate from PLAccountingControl fires if accounting starts 
        /// </summary>
        /// <param name="adcr"></param>
        internal void StartAccountingProcess(AccountingDataCacheRequest adcr)
        {
            // Uses the cost center selected in UmService, not _CostCenter; without one the run
            // stops with an error before any state is cleared.
            CostCenterBase costCenter = UmService.GetSelectedCostCenter();
            if (costCenter == null)
            {
                MessageDialog.ShowError("Mandant fehlt");
                return;
            }

            IHausarztPlusService hausarztPlusService = ServiceManager.GetService<IHausarztPlusService>();
            // The previous result is cleared before the call, so a missing service, a null
            // response or a run without results all leave _Data null and printing refuses.
            this._ADCR = null;
            this._Data = null;
            if (hausarztPlusService != null)
            {
                // Marks the request as a pre-accounting and stamps it with the selected cost
                // center before it goes to the service.
                adcr.IsPreAccount = true;
                adcr.CostCenterId = costCenter.ID;

                try
                {
                    AccountingDataCacheResponse response = hausarztPlusService.ProcessPrivatAccount(adcr, this);
                    if (response != null)
                    {
                        this._ADCR = adcr;
                        // With no accountable Leistungen, _ADCR is set but _Data stays null, so
                        // only a message is shown.
                        if (!response.hasAccountableLeistungen)
                        {
                            MessageDialog.Show(this, "Für die angegebenen Kriterien konnten keine abrechenbaren Leistungen gefunden werden!");
                        }
                        else
                        {
                            this.FillGrid(response);
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw (ex);
                }
            }
        }

        #endregion

        /// <summary>
        /// Builds the printable document from the last run's request and table; Print writes these
        /// bytes to a .pdf file and the central-print path sends them directly.
        /// </summary>
        private byte[] GetPrintingData()
        {
            PrintPLPreAccounting printBlaha = new PrintPLPreAccounting();
            printBlaha.CreatePrintingData(this._ADCR, this._Data);
            return printBlaha.Print();
        }

        // Dokument für CentralPrint erstellen
        private IPrintDocumentDescriptor CreateCentralPrintdocument()
        {
            // Both DocumentID and CostCenterID carry the ID of the currently selected cost center.
            CentralPrintItem descriptor = null;
            descriptor = new CentralPrintItem();
            descriptor.UserID = Dorrezo.Evlerio.Security.World.Instance.CurrentUser.ID;
            // Reading PdfService here throws if the pdf service is not registered.
            descriptor.ServiceGUID = PdfService.ServiceID.ToString();
            descriptor.DocumentID = UmService.GetSelectedCostCenter().ID;
            descriptor.DocumentName = DefaultSubViewKey;
            descriptor.DocumentType = DefaultSubViewKey.ToString();
            descriptor.CostCenterID = UmService.GetSelectedCostCenter().ID;
            descriptor.DocumentTypeCaption = SR.PLPreAccountingView_Caption_General;
            return descriptor;
        }

        // Dokument drucken, Dokument für Print erstellen
        internal IPrintDocumentDescriptor Print(IPrintDocumentDescriptor descriptor, bool showPreview, bool showSettings)
        {
            // Without a filled grid, an error is shown and null is returned instead of the
            // descriptor.
            if (this._Data == null)
            {
                MessageDialog.ShowError(SR.Print_NoData);
                return null;
            }

            long refPatid = descriptor.DocumentID;
            try
            {
                byte[] tmpData = this.GetPrintingData();

                // A fixed file name in the temp folder, so each print or preview overwrites the
                // previous file.
                string tmpFile = Path.Combine(Path.GetTempPath(), "AbzurechnendePatienten.pdf");
                File.WriteAllBytes(tmpFile, tmpData);

                // The print service is disposed when the block ends.
                using (IPrintService printService = ServiceManager.GetService<IPrintService>())
                {
                    if (printService == null)
                    {
                        throw new Exception("print service not found.");
                    }

                    // Default profile settings are used unless the settings dialog is requested,
                    // in which case its result replaces them; the preview ignores them.
                    ProfileSettingsResult options = printService.CreatePrintSettings(descriptor);
                    if (showPreview)
                    {
                        // The preview counts as successful once the PDF has been handed to a
                        // viewer.
                        this.PdfService.ShowPDFInAnyViewer(tmpFile, true);
                        descriptor.SuccessfulPrinted = true;
                    }
                    else
                    {
                        if (showSettings)
                        {
                            options = printService.ShowPrintSettings(descriptor);
                        }

                        // When printing is not allowed, nothing is printed and SuccessfulPrinted
                        // is left unchanged.
                        if (options.IsPrintingAllowed == true)
                        {
                            this.PdfService.Print(
                                tmpFile,
                                options.PrintingSettings.ProfilePrinterSettings,
                                options.PrintingSettings.ProfilePageSettings
                            );
                            descriptor.SuccessfulPrinted = true;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any failure while generating, writing or printing is reported here and not
                // rethrown.
                descriptor.SuccessfulPrinted = false;
                MessageDialog.ShowError(SR.PrintError);
            }
            return descriptor;
        }

        // Command von Ribbon: Drucken
        internal void Print(object sender, CommandEventArgs e)
        {
            // The three ribbon handlers differ only in the preview and settings flags passed to
            // Print; the preview also sets a DocumentVersion.
            IPrintDocumentDescriptor centralPrintDescriptor = this.CreateCentralPrintdocument();
            // Drucken
            Print(centralPrintDescriptor, false, false);
        }

        // Command von Ribbon: Druckansicht
        internal void PrintPreview(object sender, CommandEventArgs e)
        {
            IPrintDocumentDescriptor centralPrintDescriptor = this.CreateCentralPrintdocument();
            centralPrintDescriptor.DocumentVersion = "1.0";
            // Anzeigen
            Print(centralPrintDescriptor, true, false);
        }

        // Command von Ribbon: Einrichten
        internal void PrintSettings(object sender, CommandEventArgs e)
        {
            IPrintDocumentDescriptor centralPrintDescriptor = this.CreateCentralPrintdocument();
            // Einstellen
            Print(centralPrintDescriptor, false, true);
        }

        // Command von Ribbon: CentralPrint
        internal void Print2CentralPrint(object sender, CommandEventArgs e)
        {
            // Same guard as in Print: without a filled grid nothing is queued.
            if (this._Data == null)
            {
                MessageDialog.ShowError(SR.Print_NoData);
                return;
            }

            IPrintDocumentDescriptor pDesc = this.CreateCentralPrintdocument();

            if ((pDesc == null) && (this.ugData.Rows != null) && (this.ugData.Rows.Count > 0))
                throw new System.ArgumentNullException("NULL");

            using (IPrintService ps = ServiceManager.GetService<IPrintService>())
            {
                if (ps == null)
                {
                    throw new Exception("print service not found.");
                }

                // This puts the current printing data into the central print queue; _Data was
                // checked above, as in Print.
                ps.Put2CentralPrintWithContent(pDesc, this.GetPrintingData());
            }
        }

        /// <summary>
        /// UmService hat cost center geändert
        /// </summary>
        private void UmService_CostCenterSelectionChanged(object sender, EventArgs e)
        {
            ((PrivateLiquidationDocument)this.Document).ChangeCostcenter(UmService.GetSelectedCostCenter());
        }

        #region ultragrid

        /// <summary>
        /// Makes the grid read-only with single-row selection, sorts it by patient, hides the id
        /// column, captions the columns and adds a bold sum footer for the amount. Any exception is
        /// only written to the trace.
        /// </summary>
        private void GridInitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                e.Layout.Override.AllowUpdate = DefaultableBoolean.False;
                e.Layout.Override.AllowRowSummaries = AllowRowSummaries.False;
                e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
                e.Layout.Override.ExpansionIndicator = ShowExpansionIndicator.Never;
                // Clicking the headers lets users sort by several columns at once.
                e.Layout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
                e.Layout.Override.MergedCellStyle = Infragistics.Win.UltraWinGrid.MergedCellStyle.Always;
                e.Layout.Override.MergedCellContentArea = MergedCellContentArea.VisibleRect;
                e.Layout.Override.RowSizingAutoMaxLines = 3;
                // Rows grow to at most three lines, which leaves room for long diagnosis lists.
                e.Layout.Override.RowSizing = RowSizing.AutoFree;
                e.Layout.Override.RowAlternateAppearance.BackColor = Color.FromArgb(222, 231, 245);
                e.Layout.Override.SelectTypeCell = SelectType.Single;
                e.Layout.Override.SelectTypeRow = SelectType.Single;

                e.Layout.AutoFitStyle = AutoFitStyle.None;
                e.Layout.Bands[0].Override.RowSelectorHeaderStyle = RowSelectorHeaderStyle.None;
                e.Layout.Bands[0].Override.RowSelectors = DefaultableBoolean.False;

                foreach (UltraGridColumn c in e.Layout.Bands[0].Columns)
                {
                    c.CellActivation = Activation.NoEdit;
                }
                e.Layout.Bands[0].SortedColumns.Clear();
                // Initial sort is ascending by patient text (false means not descending).
                e.Layout.Bands[0].SortedColumns.Add("patient", false);

                // Hidden but kept, because the double-click handler reads the patient id from this
                // cell.
                e.Layout.Bands[0].Columns["patientid"].Hidden = true;


                e.Layout.Bands[0].Columns["patient"].Header.Caption = SR.PLPreAccountingView_Header_Patient;
                e.Layout.Bands[0].Columns["leistungdate"].Header.Caption = SR.PLPreAccountingView_Header_LeistungDate;
                e.Layout.Bands[0].Columns["diagnoses"].Header.Caption = SR.PLPreAccountingView_Header_Diagnoses;
                e.Layout.Bands[0].Columns["amount"].Header.Caption = SR.PLPreAccountingView_Header_Amount;
                e.Layout.Bands[0].Columns["amount"].Format = "##0.00 €";
                e.Layout.Bands[0].Columns["amount"].CellAppearance.TextHAlign = HAlign.Right;

                e.Layout.Bands[0].Summaries.Clear();
                // The footer sums the amount column over all rows of the band.
                e.Layout.Bands[0].Summaries.Add("sumA", SummaryType.Sum, e.Layout.Bands[0].Columns["amount"]);
                e.Layout.Bands[0].Summaries["sumA"].DisplayFormat = "{0:##0.00 €}";
                e.Layout.Bands[0].Summaries["sumA"].Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                e.Layout.Bands[0].Summaries["sumA"].Appearance.TextHAlign = HAlign.Right;
                e.Layout.Bands[0].Summaries["sumA"].Appearance.ForeColor = Color.Blue;

                SizeGrid(e.Layout);
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
        }


        /// <summary>
        /// A left double-click on a row opens that patient's document; the cast to long relies on
        /// the column being typed long in FillGrid.
        /// </summary>
        private void ugData_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                UltraGridRow row = GridHelper.GetRowAtPoint(this.ugData, e.Location);
                if (row != null)
                {
                    long patientId = (long)row.Cells["patientid"].Value;
                    this.PhrService.OpenPatientDocument(patientId, PatientSubviewChoice.None, false);
                }
            }
        }

        #endregion

        private void OnRefresh(object sender, CommandEventArgs e)
        {
            // Refresh hands over to the accounting control's search, passing the sender through.
            this._PLAccountingControl.StartSearch(sender);
        }

        // Dokument angezeigt
        /// <summary>
        /// Called when the document is displayed.
        /// </summary>
        /// <param name="e">Arguments</param>
        protected override void OnShowUI(EventArgs e)
        {
            // The refresh command is linked and enabled only if it exists; the other commands
            // below are used without a null check.
            ApplicationCommand aC = this.UiService["CPV.Refresh.Refresh"];
            if (aC != null)
            {
                this.UiService.GetMenu("ribbon.print.refresh", "ribbon.centralprint.edit").LinkedCommand = aC;
                aC.CommandHandler = OnRefresh;
                aC.Enabled = true;
            }

            // The cancel command closes the window that hosts this document.
            aC = this.UiService.BindCommand("ribbon.cancel", "Patient.RootData.Cancel", CloseDocument);
            aC.Enabled = true;

            // buttons for Vorschau/Einrichten
            this.UiService["CPV.Preview"].Visible = true;
            // The preview and settings buttons are shown only while this view is displayed, and
            // OnHideUI hides them again.
            this.UiService["CPV.Settings"].Visible = true;
            // Drucken/Vorschau/Einstellungen
            this.UiService.BindCommand("ribbon.print", "CPV.Print", this.Print).Enabled = true;
            // The print, preview and settings commands all lead to Print with different flags;
            // OnHideUI disables each of them.
            this.UiService.BindCommand("ribbon.cpv.printpreview", "CPV.Preview", this.PrintPreview).Enabled = true;
            this.UiService.BindCommand("ribbon.cpv.printsettings", "CPV.Settings", this.PrintSettings).Enabled = true;
            // CentralPrint
            this.UiService.BindCommand("ribbon.print.centralprint", "ribbon.print.centralprint", this.Print2CentralPrint).Enabled = true;

            if (this.ugData.ActiveRow != null) this.ugData.Focus();

            base.OnShowUI(e);

            // Runs after the base class, so pressing Enter starts the accounting while this view
            // is shown; OnHideUI undoes it.
            this._PLAccountingControl.SetAccountingStartButtonAsAcceptButton(true);
        }

        /// <summary>
        /// Called when the document is hidden.
        /// </summary>
        /// <param name="e">Arguments</param>
        protected override void OnHideUI(EventArgs e)
        {
            // Refresh
            this.UiService["CPV.Refresh.Refresh"].Enabled = false;
            // Drucken/Vorschau/Einstellungen
            this.UiService["CPV.Print"].Enabled = false;
            // The disable calls here mirror the bindings made in OnShowUI, so the ribbon does not
            // act on a hidden view.
            this.UiService["CPV.Preview"].Enabled = false;
            this.UiService["CPV.Settings"].Enabled = false;
            // buttons for Vorschau/Einrichten
            this.UiService["CPV.Preview"].Visible = false;
            this.UiService["CPV.Settings"].Visible = false;
            // CentralPrint
            this.UiService["ribbon.print.centralprint"].Enabled = false;

            base.OnHideUI(e);

            // The reverse of the accept-button setting made in OnShowUI.
            this._PLAccountingControl.SetAccountingStartButtonAsAcceptButton(false);
        }

        // Dokument schließen
        private void CloseDocument(object sender, CommandEventArgs e)
        {
            // Closes the child window that hosts this document.
            this.Document.ChildWindow.Close();
        }

        #region dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Event Handlers
            UmService.CostCenterSelectionChanged -= new EventHandler(UmService_CostCenterSelectionChanged);

            // The cost-center handler has already been detached above, whether or not this is a
            // disposing call.
            if (disposing && (this.components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PLPreAccountingView));
            this._PLAccountingControl = new Dorrezo.Evlerio.Module.Accounting.PrivateLiquidation.PLAccountingControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ugData = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugData)).BeginInit();
            this.SuspendLayout();
            // 
            // _PLAccountingControl
            // 
            resources.ApplyResources(this._PLAccountingControl, "_PLAccountingControl");
            this._PLAccountingControl.Name = "_PLAccountingControl";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ugData);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // ugData
            // 
            this.ugData.DisplayLayout.MaxColScrollRegions = 1;
            this.ugData.DisplayLayout.MaxRowScrollRegions = 1;
            this.ugData.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Show;
            resources.ApplyResources(this.ugData, "ugData");
            this.ugData.Name = "ugData";
            this.ugData.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridInitializeLayout);
            this.ugData.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ugData_MouseDoubleClick);
            // 
            // PLPreAccountingView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this._PLAccountingControl);
            this.Name = "PLPreAccountingView";
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugData)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region private member

        /// <summary>
        /// The designer-created controls: the accounting criteria control, the group box holding
        /// the grid, the result grid, and a tooltip tied to the components container.
        /// </summary>
        private PLAccountingControl _PLAccountingControl;
        private System.Windows.Forms.GroupBox groupBox1;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugData;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.ComponentModel.IContainer components = null;

        #endregion

    }
}
