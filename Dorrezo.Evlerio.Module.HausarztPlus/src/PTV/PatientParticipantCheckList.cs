/*
 * Shows a PTV participant check list for one response object and turns it into a PDF test-run
 * report. The constructor fills the header labels and a two-level grid from the response. The
 * grid's header rows are linked to their detail rows through a shared id. On OK, the report bytes
 * and the current user id are written back into the same response object, which callers read
 * through Data. The print button builds a central print descriptor and sends it to Print. Print
 * writes the PDF to a temp file and then either opens it in a viewer or prints it.
 */
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Printing.Common;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.HausarztPlus.PTV
{
    /// <summary>
    /// Anzeige Patienten-Aufstellung
    /// </summary>
    public partial class PatientParticipantCheckList : DialogBase
    {
        #region private fields

        /// <summary>
        /// HaService mit PTV-Methoden
        /// </summary>
        private IHausarztPlusService _HaService = null;

        /// <summary>
        /// Die Instanz des Pdf-Services
        /// </summary>
        private IPdfHandlingService _PdfService = null;

        /// <summary>
        /// Print-Service.
        /// </summary>
        private IPrintService _PrintService = null;

        /// <summary>
        /// UmService
        /// </summary>
        private IUserManagementService _UmService = null;

        /// <summary>
        /// Aktive Kostenstelle
        /// </summary>
        private CostCenterBase _CostCenter = null;

        /// <summary>
        /// Übergabedaten
        /// </summary>
        private PatientParticipantResponse _Data = null;

        /// <summary>
        /// Formular initialisiert
        /// </summary>
        private bool _Initialized = false;

        #endregion

        #region constructors

        /// <summary>
        /// Initialisiert die Klasse <see cref="PatientParticipantCheckList"/>.
        /// </summary>
        public PatientParticipantCheckList(PatientParticipantResponse ppr)
        {
            // Stays false until the constructor ends, so OK and Cancel handlers raised during
            // setup are ignored.
            _Initialized = false;
            // Must run before the Fill methods, because they write into the labels and grid that
            // it creates.
            InitializeComponent();

            // The services are looked up directly here rather than through the lazy properties
            // below, so a missing user management service fails on the next line rather than with
            // the property's exception.
            this._HaService = ServiceManager.GetService<IHausarztPlusService>();
            this._UmService = ServiceManager.GetService<IUserManagementService>();
            // The cost center is captured once here and reused by GetPrintingData for every later
            // report, even if the selection changes while the dialog is open.
            this._CostCenter = _UmService.GetSelectedCostCenter();
            this._Data = ppr;
            // FillInformations only reads _Data, so the order of these two calls only matters in
            // that FillGrid also mutates _Data.Patients.
            FillInformations();
            FillGrid();

            _Initialized = true;
        }

        /// <summary>
        /// Fill fixed elements 
        /// </summary>
        private void FillInformations()
        {
            // The lookup result is used without a null check when the provider label is built
            // below.
            var cp = CareProvider.FindByID(_Data.CareProviderId);
            var con = World.Instance.IntegratedCareContracts.getIntegratedCareContract(_Data.Contract);

            // Falls back to the raw contract key when the contract is not found in the integrated
            // care contracts.
            if (con != null)
            {
                lblContract.Text = con.Name;
            }
            else
            {
                lblContract.Text = _Data.Contract;
            }
            // The provider label joins the provider text with the VPID in brackets, for example
            // "Name (123)".
            lblCP.Text = cp.ToString() + " (" + _Data.VPID + ")";
            lblDate.Text = DateTime.Now.ToString("dd.MM.yyyy HH:mm Uhr");
            // The period label is the quarter, a slash and then the year, with no "Q" prefix,
            // unlike the printed protocol.
            lblPTVQuarterYear.Text = _Data.Quarter.ToString() + "/" + _Data.Year.ToString();
            lblUser.Text = World.Instance.CurrentUser.ToString();
        }

        /// <summary>
        /// Datenanzeige im Grid
        /// </summary>
        private void FillGrid()
        {
            SetWaitCursor(true);
            // A new DataSet is built on every call and replaces the grid's data source. The wait
            // cursor set just before is only reset at the end of the method.
            var ds = new DataSet("PPP");

            // Tabelle Kopfzeile
            var dtH = new DataTable("header");

            // Tabelle Details
            var dtD = new DataTable("details");

            // Header rows hold the group id, the caption, and a string count column. Being a
            // string, that column can carry a caption as well as a number.
            dtH.Columns.Add("id", typeof(long));
            dtH.Columns.Add("text", typeof(string));
            dtH.Columns.Add("count", typeof(string));

            // Detail rows share the id column with the header so the relation can nest them. Here
            // count and count1 are int, and count1 is only filled in the prognosis row.
            dtD.Columns.Add("id", typeof(long));
            dtD.Columns.Add("text", typeof(string));
            dtD.Columns.Add("count", typeof(int));
            dtD.Columns.Add("count1", typeof(int));

            // Zeilen in der Kopfzeile
            AddTexts(dtH, 1, new List<string>() { SR.PatientParticipantCheckList_Normal });
            AddTexts(dtH, 2, new List<string>() { SR.PatientParticipantCheckList_Special });
            AddTexts(dtH, 3, new List<string>() { SR.PatientParticipantCheckList_NotFound });
            AddTexts(dtH, 4, new List<string>() { SR.PatientParticipantCheckList_Prognose });
            // Only the first header row gets a value in the count column, the patient-count
            // caption, which works as a column title because the grid hides column headers.
            dtH.Rows[0][2] = SR.PatientParticipantCheckList_PatientCount;

            // Zeilen Details
            AddTexts(dtD, 1, new List<string>() {
                SR.PatientParticipantCheckList_Unchanged,
                string.Format(SR.PatientParticipantCheckList_NewParticipation, _Data.Quarter.ToString() + "/" + _Data.Year.ToString()),
                SR.PatientParticipantCheckList_NewlyTerminated,
                SR.PatientParticipantCheckList_InVerification,
                SR.PatientParticipantCheckList_NewlyDenied
            });
            // AddTexts appends in order, so the detail rows end up at fixed indexes: 0–4 for group
            // 1, 5 for group 2, 6–7 for group 3 and 8 for group 4. The assignments below depend on
            // those indexes.
            AddTexts(dtD, 2, new List<string>() { SR.PatientParticipantCheckList_NumberOfSpecial });
            AddTexts(dtD, 3, new List<string>() {
                SR.PatientParticipantCheckList_InPTVNotInVSW,
                SR.PatientParticipantCheckList_InVSWNotInPTV
            });
            AddTexts(dtD, 4, new List<string>() { SR.PatientParticipantCheckList_Prognose1 });

            // Statewerte in _Data.Patients setzen
            _Data.Patients.SetPTVStateForPatients(_Data.CareProviderId, _Data.QuarterStartDate, _Data.FullImport);

            // Every count below needs the states set by the SetPTVStateForPatients call just
            // above, and must match the row order created by AddTexts. Adding or moving a text
            // shifts every later index.
            dtD.Rows[0][2] = _Data.Patients.GetGroupState(PTVState.Normal, PTVGroupState.Unchanged);
            dtD.Rows[1][2] = _Data.Patients.GetGroupState(PTVState.Normal, PTVGroupState.NewParticipation);
            dtD.Rows[2][2] = _Data.Patients.GetGroupState(PTVState.Normal, PTVGroupState.NewlyTerminated);
            dtD.Rows[3][2] = _Data.Patients.GetGroupState(PTVState.Normal, PTVGroupState.InVerification);
            dtD.Rows[4][2] = _Data.Patients.GetGroupState(PTVState.Normal, PTVGroupState.NewlyDenied);
            // Row 5, the only group 2 row, counts AMSOnly patients in the Unchanged group state.
            dtD.Rows[5][2] = _Data.Patients.GetGroupState(PTVState.AMSOnly, PTVGroupState.Unchanged);
            // Rows 6 and 7 take the two mismatch counts between PTV and the patient records, in
            // the same order as their texts in group 3.
            dtD.Rows[6][2] = _Data.Patients.PatientInPTVAndNotInSW;
            dtD.Rows[7][2] = _Data.Patients.PatientInSWAndNotInPTV;
            // The prognosis row is the only one with two numbers: the count before the import in
            // count and the count after it in count1.
            dtD.Rows[8][2] = _Data.PatientsBeforeImport;
            dtD.Rows[8][3] = _Data.PatientsAfterImport;

            // Both tables must be in the DataSet before the relation is added, since a
            // DataRelation can only link columns of tables in the same set.
            ds.Tables.Add(dtH);
            ds.Tables.Add(dtD);

            // zuordnung der Spalten
            DataColumn colDtH = dtH.Columns["id"];
            DataColumn colDtD = dtD.Columns["id"];

            // Die Relation muss nun im DataSet hinzugefügt werden
            DataRelation dr = new DataRelation("drHeaderDetail", colDtH, colDtD);
            // The relation makes each header row the parent of the detail rows with the same id.
            // For example, header id 3 gets detail rows 6 and 7, which the grid shows as band 1.
            ds.Relations.Add(dr);

            // Binding the DataSet raises the grid's InitializeLayout event, so
            // GridInitializeLayout runs here with both bands present.
            ugData.DataSource = ds;
            // The guard avoids indexing an empty row collection, although four header rows are
            // always added above.
            if (ugData.Rows.Count > 0)
            {
                ugData.Rows[0].Selected = true;
                ugData.ActiveRow = ugData.Rows[0];
            }
            // All groups are expanded so every detail count is visible without user clicks.
            ugData.Rows.ExpandAll(true);

            // Hinweise zur Legende
            lblLegend1.Text = SR.PatientParticipantCheckList_Legend1;
            lblLegend2.Text = SR.PatientParticipantCheckList_Legend2;
            lblLegend3.Text = SR.PatientParticipantCheckList_Legend3;

            // Restores the cursor set at the start of the method.
            SetWaitCursor(false);
        }

        /// <summary>
        /// Füge Zeile hinzu
        /// </summary>
        /// <param name="table">Tabelle</param>
        /// <param name="id">Kennzeichen</param>
        /// <param name="texts">Anzuzeigende Texte</param>
        private void AddTexts(DataTable table, long id, List<String> texts)
        {
            // One row is added per text, all with the same id, so the list length decides how many
            // rows a group gets. Columns other than id and text stay DBNull until set by the
            // caller.
            foreach (var t in texts)
            {
                DataRow r = table.NewRow();
                r["id"] = id;
                r["text"] = t;
                table.Rows.Add(r);
            }
        }

        /// <summary>
        /// Handler, zur Anpassung des Grid-Layouts.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e"> The <see cref=" UltraWinGrid.InitializeLayoutEventArgs "/>Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs instance containing the event data.</param>
        private void GridInitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                // The grid is read-only, with whole-row selection and one selected row or cell at
                // a time.
                e.Layout.Override.AllowUpdate = DefaultableBoolean.False;
                e.Layout.Override.AllowRowSummaries = AllowRowSummaries.True;
                e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
                e.Layout.Override.ExpansionIndicator = ShowExpansionIndicator.CheckOnExpand;
                e.Layout.Override.HeaderClickAction = HeaderClickAction.Select;
                e.Layout.Override.MergedCellStyle = MergedCellStyle.Always;
                e.Layout.Override.MergedCellContentArea = MergedCellContentArea.VisibleRect;
                e.Layout.Override.RowSizingAutoMaxLines = 3;
                
                // Rows grow automatically up to the three-line limit above, so multi-line texts
                // stay readable.
                e.Layout.Override.RowSizing = RowSizing.AutoFree;
                e.Layout.Override.RowAlternateAppearance.BackColor = Color.FromArgb(222, 231, 245);
                e.Layout.Override.SelectTypeCell = SelectType.Single;
                e.Layout.Override.SelectTypeRow = SelectType.Single;

                e.Layout.AutoFitStyle = AutoFitStyle.None;

                //
                // Überschriften-Band
                //
                e.Layout.Bands[0].Override.RowSelectors = DefaultableBoolean.False;
                e.Layout.Bands[0].SummaryFooterCaption = "Footer";
                e.Layout.Bands[0].ColHeadersVisible = false;

                // Kennzeichen
                e.Layout.Bands[0].Columns["id"].Hidden = true;

                // Texte
                e.Layout.Bands[0].Columns["text"].MinWidth = Convert.ToInt32(500);
                // Equal minimum and maximum widths fix the header text column at 500 pixels.
                e.Layout.Bands[0].Columns["text"].MaxWidth = Convert.ToInt32(500);
                e.Layout.Bands[0].Columns["text"].CellMultiLine = DefaultableBoolean.True;

                // Anzahlen
                e.Layout.Bands[0].Columns["count"].MinWidth = Convert.ToInt32(200);
                e.Layout.Bands[0].Columns["count"].MaxWidth = Convert.ToInt32(200);
                e.Layout.Bands[1].Columns["count"].CellAppearance.TextHAlign = HAlign.Center;
                // The header count column is given a span of two columns and a fixed width of 200.
                e.Layout.Bands[0].Columns["count"].ColSpan = 2;

                //
                // Inhalts-Band
                //
                // Kennzeichen
                e.Layout.Bands[1].Columns["id"].Hidden = true;
                // Überschriften
                e.Layout.Bands[1].ColHeadersVisible = false;

                // Texte
                e.Layout.Bands[1].Columns["text"].CellMultiLine = DefaultableBoolean.True;
                // count and count1 in the detail band are each fixed at 100 pixels and
                // right-aligned.
                e.Layout.Bands[1].Columns["count"].MinWidth = Convert.ToInt32(100);
                e.Layout.Bands[1].Columns["count"].MaxWidth = Convert.ToInt32(100);
                e.Layout.Bands[1].Columns["count"].CellAppearance.TextHAlign = HAlign.Right;
                e.Layout.Bands[1].Columns["count1"].MinWidth = Convert.ToInt32(100);
                e.Layout.Bands[1].Columns["count1"].MaxWidth = Convert.ToInt32(100);
                e.Layout.Bands[1].Columns["count1"].CellAppearance.TextHAlign = HAlign.Right;


                //
                // Detail-Band
                //
                if (e.Layout.Bands.Count > 2)
                {
                    // A third band only exists if the bound data contains further relations, so it
                    // is guarded by the band count.
                    e.Layout.Bands[2].Columns["id"].Hidden = true;
                }


                // Only band 0 columns are auto-sized to visible rows and disabled, so header cells
                // cannot be activated.
                foreach (UltraGridColumn column in e.Layout.Bands[0].Columns)
                {
                    column.PerformAutoResize(PerformAutoSizeType.VisibleRows);
                    column.CellActivation = Activation.Disabled;
                }
                // AutoFitStyle is set to None again after the resizing loop.
                e.Layout.AutoFitStyle = AutoFitStyle.None;
            }
            catch (Exception ex)
            {
                // Any layout error, such as a missing column key, is only traced, so the dialog
                // still opens with a partly applied layout.
                Trace.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Setzt Data.TestRunReport, ohne die Verarbeitung abzubrechen
        /// Tragt User-ID in Data ein, falls andere ID aufgerufen
        /// </summary>
        public void SetTestRunReportData()
        {
            // Does the same write-back as OnOkButtonClick, but leaves the dialog result and
            // closing alone. The PDF is built from the current _Data each time.
            var data = GetPrintingData();

            // The response is stamped with the user who ran the check, replacing any other id
            // already stored.
            if (_Data.UserId != World.Instance.CurrentUser.ID)
            {
                _Data.UserId = World.Instance.CurrentUser.ID;
            }
            _Data.TestRunReport = data;
        }

        #endregion

        #region control events

        /// <summary>
        /// Setses the wait cursor.
        /// </summary>
        internal void SetWaitCursor(bool set)
        {
            // Both Cursor and UseWaitCursor are switched together, so the form and its child
            // controls show the same cursor.
            if (set)
            {
                this.Cursor = Cursors.WaitCursor;
                this.UseWaitCursor = true;
            }
            else
            {
                this.Cursor = Cursors.Default;
                this.UseWaitCursor = false;
            }
        }

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.Control"/> and its child controls and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // ServiceManager-Services reseten
            _HaService = null;
            // Clearing _Initialized makes any later OK or Cancel calls return early.
            _UmService = null;
            _CostCenter = null;
            _Data = null;
            _Initialized = false;

            // components holds the tooltip created in InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Erzeugt den Druck
        /// </summary>
        /// <returns>Byte-Array, PDF</returns>
        private byte[] GetPrintingData()
        {
            // A new print object is built per call, so each report reflects the current _Data and
            // _CostCenter.
            PrintPatientParticipantCheckList ppl = new PrintPatientParticipantCheckList();

            // Returns the PDF bytes produced from the cost center and response data.
            ppl.CreatePrintingData(_CostCenter, _Data);

            return ppl.Print();
        }

        /// <summary>
        /// Displays a print preview or print dialog for printing a document associated with the specified print service.
        /// </summary>
        /// <param name="descriptor">The print document descriptor.</param>
        /// <param name="showPreview">if set to <c>true</c> the preview will be shown.</param>
        /// <param name="showSettings">if set to <c>true</c> settings dialog will be shown.</param>
        /// <returns>The last print descriptor.</returns>
        internal IPrintDocumentDescriptor Print(IPrintDocumentDescriptor descriptor, bool showPreview, bool showSettings)
        {
            // After Dispose, _Data is null, so this branch shows an error and returns null instead
            // of a descriptor.
            if (_Data == null)
            {
                MessageDialog.ShowError(SR.Print_NoData);
                return null;
            }

            // documentId is not used further in this method.
            string documentId = descriptor.DocumentID.ToString();

            try
            {
                // Letzter Druck vom Datenartikel holen.
                byte[] data = GetPrintingData();

                // The PDF always goes to the same fixed file name in the temp folder, so each
                // print overwrites the previous report.
                string physicalFilename = Path.Combine(Path.GetTempPath(), "Prueflaufbericht.pdf");
                File.WriteAllBytes(physicalFilename, data);

                // The PDF service is fetched here instead of through the PdfService property, so a
                // missing service is not caught before use.
                IPdfHandlingService pdfService = ServiceManager.GetService<IPdfHandlingService>();
                using (IPrintService printService = ServiceManager.GetService<IPrintService>())
                {
                    // Throwing here lands in the catch below, which marks the descriptor as not
                    // printed and shows the print error.
                    if (printService == null)
                    {
                        throw new Exception("print service not found.");
                    }

                    var printSettings = printService.CreatePrintSettings(descriptor);
                    // With preview, the PDF opens in a viewer and the descriptor counts as printed
                    // without a printer being involved.
                    if (showPreview)
                    {
                        pdfService.ShowPDFInAnyViewer(physicalFilename, true);
                        // Success is set as soon as the viewer call returns.
                        descriptor.SuccessfulPrinted = true;
                    }
                    else
                    {
                        // Without the settings dialog, the default settings from
                        // CreatePrintSettings are used unchanged.
                        if (showSettings)
                        {
                            printSettings = printService.ShowPrintSettings(descriptor);
                        }

                        // If printing is not allowed, SuccessfulPrinted is left as it was on the
                        // incoming descriptor.
                        if (printSettings.IsPrintingAllowed)
                        {
                            pdfService.Print(physicalFilename, printSettings.PrintingSettings.ProfilePrinterSettings,
                                       printSettings.PrintingSettings.ProfilePageSettings);
                            descriptor.SuccessfulPrinted = true;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any failure, including writing the temp file, is reported to the user instead of
                // being thrown.
                descriptor.SuccessfulPrinted = false;
                MessageDialog.ShowError(SR.PrintError);
            }

            // The same descriptor that was passed in is returned, now carrying the print outcome.
            return descriptor;
        }

        /// <summary>
        /// Wird nach dem anklicken des OK Buttons aufgerufen.
        /// </summary>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        protected override void OnOkButtonClick(CancelEventArgs e)
        {
            // Cancelling the event keeps the dialog open while construction has not finished.
            if (!_Initialized)
            {
                e.Cancel = true;
                return;
            }

            // Same steps as SetTestRunReportData: the report and user id are stored in _Data
            // before the dialog closes, so the caller finds them through Data.
            var data = GetPrintingData();

            if (_Data.UserId != World.Instance.CurrentUser.ID)
            {
                _Data.UserId = World.Instance.CurrentUser.ID;
            }
            _Data.TestRunReport = data;

            // DialogResult is set before the base handler runs, so the base class sees OK.
            this.DialogResult = DialogResult.OK;

            // If GetPrintingData throws, this call and the DialogResult assignment are never
            // reached.
            base.OnOkButtonClick(e);
        }

        /// <summary>
        /// Wird nach dem anklicken des Cancel Buttons aufgerufen.
        /// </summary>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected override void OnCancelButtonClick(EventArgs e)
        {
            // Before initialization, the click is ignored and the base cancel handling is skipped.
            if (!_Initialized)
            {
                return;
            }

            base.OnCancelButtonClick(e);
        }

        /// <summary>
        /// Ausdruck Prüflaufbericht.
        /// </summary>
        private void pbPrint_Click(object sender, EventArgs e)
        {
            // The descriptor comes from the lazy PdfService and UmService properties and is
            // printed directly, with no preview or settings dialog.
            IPrintDocumentDescriptor descriptor = StatisticHelper.CreateCentralPrintdocument(this.PdfService, this.UmService, "Prueflaufbericht", "Prüflaufbericht");
            Print(descriptor, false, false);
        }

        #endregion

        #region properties

        /// <summary>
        /// Gets the print service.
        /// </summary>
        protected IPrintService PrintService
        {
            get
            {
                // In design mode no lookup happens and null is returned. At run time a missing
                // service throws, and a found one is cached.
                if (this._PrintService == null && this.DesignMode == false)
                {
                    this._PrintService = ServiceManager.GetService<IPrintService>();
                    if (this._PrintService == null)
                    {
                        throw new Exception("print service not found.");
                    }
                }
                return this._PrintService;
            }
        }

        /// <summary>
        /// Gets the pdf service.
        /// </summary>
        protected IPdfHandlingService PdfService
        {
            get
            {
                // Same lazy lookup as PrintService: cached after the first successful lookup,
                // throws if absent, and skipped in design mode.
                if (this._PdfService == null && this.DesignMode == false)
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

        /// <summary>
        /// Gets the um service.
        /// </summary>
        protected IUserManagementService UmService
        {
            get
            {
                // Usually already set by the constructor. After Dispose clears it, this lookup
                // runs again.
                if (this._UmService == null && this.DesignMode == false)
                {
                    this._UmService = ServiceManager.GetService<IUserManagementService>();
                    if (this._UmService == null)
                    {
                        throw new Exception("um service not found.");
                    }
                }
                return this._UmService;
            }
        }

        /// <summary>
        /// Gibt das PPR wieder, um das Shipping-Artikel füllen zu können.
        /// </summary>
        public PatientParticipantResponse Data
        {
            get
            {
                // Returns the same response object passed to the constructor, including the
                // TestRunReport and UserId written on OK. After Dispose it is null.
                return this._Data;
            }
        }

        #endregion
    }
}
