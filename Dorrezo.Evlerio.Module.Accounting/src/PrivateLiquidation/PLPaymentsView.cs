/*
 * Searches private-liquidation payments for the selected cost center, shows each payment with its
 * invoices in a two-band grid, and lets the user create, edit, delete and print them. A search
 * runs in three steps: GetCurrentFilters copies the filter controls into _currentFilters on the UI
 * thread. The background worker's DoWork then queries and reloads the payments, builds a DataSet
 * with a Payments and an Invoices table linked by PaymentID, and stores the filtered list in
 * _Payments. Finally RunWorkerCompleted binds that DataSet, and the grid's InitializeLayout reads
 * _Payments for its custom totals. OnShowUI and OnHideUI attach and release the ribbon commands
 * and the main window's accept button, and row activation turns edit and delete on and off.
 * Printing builds PDF bytes from the payment rows currently in the grid and sends them to a
 * viewer, a printer or central printing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Printing.Common;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System.IO;

namespace Dorrezo.Evlerio.Module.Accounting.PrivateLiquidation
{
    using ContainerTools = Dorrezo.Evlerio.Beo.Common.ContainerTools;
    /// <summary>
    /// Hidden from the designer toolbox. OnShowUI and OnHideUI cast Document to
    /// PLInvoicingDocument, so the view expects to be hosted in that document type.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class PLPaymentsView : PLInvoicingSubView, IDisposable
    {
        #region Private members

        /// <summary>
        /// True only while Init writes control values. The two date ValueChanged handlers return at
        /// once while it is set, so Init neither ticks the date checkboxes nor moves MinDate and
        /// MaxDate.
        /// </summary>
        private bool _isInitializing = false;
        /// <summary>
        /// Held as object and cast to BackgroundWorker at every use. It is created and wired in the
        /// constructor, runs DoWork for each search, and is unwired and disposed in Dispose.
        /// </summary>
        private System.Object _bgThread = null;
        /// <summary>
        /// Filtered payment list of the last finished DoWork, null before the first search. The
        /// custom grid totals read this list, not the grid rows, so it must be set before the grid
        /// gets the new DataSet.
        /// </summary>
        private List<Payment> _Payments = null;
        /// <summary>
        /// Filter snapshot shared across threads: GetCurrentFilters writes it on the UI thread,
        /// DoWork reads it on the worker thread, and CreateNewPayment passes it to the payment
        /// dialog.
        /// </summary>
        FilterCriteria _currentFilters;
        /// <summary>
        /// Main window accept button as it was before this view took over, saved by
        /// SetStartButtonAsAcceptButton(true) and put back by the false call in OnHideUI.
        /// </summary>
        private IButtonControl _FormerAcceptButton = null;

        // Flag: Has Dispose already been called?
        bool _Disposed = false;

        #endregion

        #region Public and internal members

        /// <summary>
        /// Also used as the name and type of the central print document.
        /// </summary>
        public static string DefaultSubViewKey { get { return "PLPaymentsView"; } }

        #endregion

        #region Constructor

        /// <summary>
        /// Builds the controls, the background worker and the cost center subscription, then resets
        /// every filter through Init.
        /// </summary>
        public PLPaymentsView()
        {
            // Runs first, because the worker handlers, Init and FillCareProviders all use controls
            // created here.
            InitializeComponent();

            // The three handlers attached here are removed again in Dispose before the worker is
            // disposed.
            _bgThread = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.BackgroundWorker)_bgThread).DoWork += new System.ComponentModel.DoWorkEventHandler(_bgThread_DoWork);
            ((System.ComponentModel.BackgroundWorker)_bgThread).ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(_bgThread_ProgressChanged);
            ((System.ComponentModel.BackgroundWorker)_bgThread).RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(_bgThread_RunWorkerCompleted);

            // Without a user service, cost center changes are not followed, and FillCareProviders
            // leaves the care provider combo empty and disabled.
            if (this.UmService != null)
            {
                this.UmService.CostCenterSelectionChanged += userService_CostCenterSelectionChanged;
            }

            // Init runs last, after the worker and the cost center handler are wired.
            Init();
        }
        #endregion

        #region Eventhandlers UmService

        /// <summary>
        /// A cost center change resets all filters and clears the grid, because the care providers
        /// depend on the cost center.
        /// </summary>
        void userService_CostCenterSelectionChanged(object sender, System.EventArgs e)
        {
            // Init also refills the care provider combo for the newly selected cost center and
            // resets the caption.
            this.Init();
        }

        #endregion

        #region Implementation

        //Anzeige initial beim Öffnen vorbereiten
        internal void Init()
        {
            // Any exception in these steps is only traced; the finally block still clears
            // _isInitializing so the date handlers react to user input again.
            try
            {
                // Keeps the date ValueChanged handlers from reacting to the values set below.
                _isInitializing = true;
                // GetCurrentFilters later turns the selected index back into this enum, so the
                // fill order is what gives each index its meaning.
                ContainerTools.FillComboBoxEnum(this._cbInvoiceAccountingType, typeof(InvoiceAccountingType));
                // With only one enum value there is nothing to choose, so the combo stays disabled
                // but still shows that value.
                this._cbInvoiceAccountingType.Enabled = _cbInvoiceAccountingType.Items.Count > 1;
                // Index 0 needs at least one item; on an empty combo this throws, and the catch
                // below traces it and skips the remaining steps.
                this._cbInvoiceAccountingType.SelectedIndex = 0;
                // Both dates start at today. The date checkboxes are not touched here, so whether
                // a date limits the next search depends on their current state.
                this._dtpStartDate.Value = DateTime.Today;
                this._dtpEndDate.Value = DateTime.Today;

                // Cleared and disabled first, so the combo stays empty when FillCareProviders
                // returns early.
                comboBoxCareProviders.DataSource = null;
                comboBoxCareProviders.Enabled = false;

                // Refills the combo for the current user and cost center; it may return early and
                // leave the combo cleared.
                FillCareProviders();

                #region Buchungen-Grid leeren
                // Tabelle ggf. leeren
                try
                {
                    // Removes the rows of a previous search; the empty catch ignores any error
                    // from the grid while unbinding.
                    this.grdBuchungen.DataSource = null;
                }
                catch { }
                #endregion

                #region documentheader //5.1.2011
                // document hadler
                if (this.Document != null)
                {
                    // Resets the subview caption to the plain text, dropping any count appended
                    // after a search.
                    this.Document.ChildWindow.ChangeSubViewCaption(this.Key, SR.PLPayments);
                }
                #endregion
                _isInitializing = false;
            }
            catch (Exception exc)
            {
                System.Diagnostics.Trace.WriteLine(string.Format("Init (PLPaymentsView): {0}", exc.Message));
            }
            finally
            {
                _isInitializing = false;
            }
        }

        //Behandler laden
        internal void FillCareProviders()
        {
            // Stays null when there is no user service or no selected cost center.
            CostCenterBase c = null;
            // fix to handle without uservice
            if (this.UmService != null) { c = this.UmService.GetSelectedCostCenter(); }

            // Without a current user or a selected cost center, the combo stays as Init left it:
            // empty and disabled.
            if (World.Instance.CurrentUser == null || c == null) return;

            // A null result from GetAbrechnungsInfos counts as no infos. The array is copied into
            // a list so entries can be removed in place.
            List<AbrechnungsInfo> list = new List<AbrechnungsInfo>(c.GetAbrechnungsInfos(World.Instance.CurrentUser) ?? new AbrechnungsInfo[0]);

            //entsprechende abrechnungsarten
            for (int i = list.Count - 1; i >= 0; i--)
            {
                // Keeps only infos whose AbrechnungsArt is Privat or IGEL. The loop runs from the
                // end, so RemoveAt never shifts an entry that has not been checked yet.
                if (list[i].AbrechnungsArt == AccountingMode.Privat ||
                    list[i].AbrechnungsArt == AccountingMode.IGEL)
                {
                    continue;
                }
                list.RemoveAt(i);
            }

            //doppelte behandler rausefiltern
            var newlist = new List<KeyValuePair<long, string>>();
            // Keeps the first entry per care provider ID. For example, infos for providers 5, 5
            // and 7 give two entries, and with "Alle" below, three items.
            foreach (AbrechnungsInfo li in list)
            {
                bool exists = false;
                foreach (KeyValuePair<long, string> nli in newlist)
                {
                    if (nli.Key == li.RelatedCareProvider.ID)
                    {
                        exists = true;
                        break;
                    }
                }
                if (exists) continue;

                // Each combo item pairs the care provider's ID (key) with its display text
                // (value); the text comes from the care provider's ToString.
                newlist.Add(new KeyValuePair<long, string>(li.RelatedCareProvider.ID, li.RelatedCareProvider.ToString()));
            }

            //mehr als einen -> einfügen alle
            if (newlist.Count > 1)
            {
                // The "Alle" item gets key -1, which GetCurrentFilters and GetPrintingData both
                // read as no care provider filter. Inserted at index 0, it is the one selected
                // below.
                newlist.Insert(0, new KeyValuePair<long, string>(-1, SR.Alle));
            }

            // Binding to KeyValuePair items lets SelectedItem and SelectedValue give the care
            // provider ID directly. For example, two providers 5 and 7 give the items -1, 5 and 7.
            this.comboBoxCareProviders.DataSource = newlist;
            this.comboBoxCareProviders.DisplayMember = "Value";
            this.comboBoxCareProviders.ValueMember = "Key";

            // A single care provider is shown and selected but cannot be changed; an empty list
            // leaves the combo disabled.
            this.comboBoxCareProviders.Enabled = newlist.Count > 1;


            if (newlist.Count > 0)
            {
                // Selects "Alle" when it exists, otherwise the only provider; with no items
                // nothing is selected and GetCurrentFilters falls back to -1.
                this.comboBoxCareProviders.SelectedIndex = 0;
            }

            this.comboBoxCareProviders.Enabled = newlist.Count > 1;
        }

        /// <summary>
        /// Called with true from OnShowUI and with false from OnHideUI. A false call made before
        /// any true call sets the accept button to the null saved value.
        /// </summary>
        public void SetStartButtonAsAcceptButton(bool enable)
        {
            if (enable)
            {
                // The former accept button is saved so OnHideUI can restore it. While this view is
                // shown, Enter starts the search.
                _FormerAcceptButton = AppRuntime.MainWindow.AcceptButton;
                AppRuntime.MainWindow.AcceptButton = this._btnStartSearch;
                _btnStartSearch.Focus();
                _btnStartSearch.Select();
            }
            else
            {
                AppRuntime.MainWindow.AcceptButton = this._FormerAcceptButton;
            }
        }

        /// <summary>
        /// Only defers to the base class; this view adds no control setup of its own here.
        /// </summary>
        public override void InitializeControls()
        {
            base.InitializeControls();
        }

        /// <summary>
        /// Copies every filter control into _currentFilters. It must run on the UI thread before
        /// the worker starts, because DoWork reads only the snapshot.
        /// </summary>
        private void GetCurrentFilters()
        {

            // -1 is also the "Alle" key, so having nothing selected means all care providers.
            long selectCP = -1;
            if (comboBoxCareProviders.SelectedItem != null)
            {
                // Items are KeyValuePair<long, string> as bound in FillCareProviders, so the unbox
                // to that pair type holds.
                selectCP = ((KeyValuePair<long, string>)comboBoxCareProviders.SelectedItem).Key;
            }

            _currentFilters.selectedCPID = selectCP;

            int iInvoiceAccoutType = 0;

            // SelectedIndex is -1 when nothing is selected, which falls back to index 0.
            if (_cbInvoiceAccountingType.SelectedIndex >= 0)
            {
                iInvoiceAccoutType = _cbInvoiceAccountingType.SelectedIndex;
            }

            // The selected index is cast straight to the enum, so the combo's item order must
            // match the enum's numeric values, starting at 0.
            _currentFilters.selectedAT = (InvoiceAccountingType)iInvoiceAccoutType;

            if (chbAbDatum.Checked)
            {
                // An unchecked box means no bound in that direction.
                _currentFilters.datumAb = this._dtpStartDate.Value as DateTime?;
            }
            else
            {
                _currentFilters.datumAb = null;
            }

            if (chbBisDatum.Checked)
            {
                _currentFilters.datumBis = this._dtpEndDate.Value as DateTime?;
            }
            else
            {
                _currentFilters.datumBis = null;
            }

            #region Pat-Name-oder-Nr
            // die Eingabe könnte auch eine Patientennummer sein
            if (!string.IsNullOrEmpty(this._utbPatient.Text))
            {
                long pnr = 0;
                // Text that parses as a long is treated as a patient number and the name filter is
                // cleared: "1234" searches by number only, "abc" by name only, and "12a" by name
                // because it does not parse.
                if (long.TryParse(this._utbPatient.Text, out pnr) == true)
                {
                    _currentFilters.pNR = pnr;
                    _currentFilters.pName = string.Empty;
                }
                else
                {
                    _currentFilters.pNR = null;
                    _currentFilters.pName = _utbPatient.Text;
                }
            }
            else
            {
                _currentFilters.pName = string.Empty;
                _currentFilters.pNR = null;
            }
            #endregion

            // The invoice number text is taken as typed, without trimming; the print path trims
            // the same text box.
            _currentFilters.rNr = _utbRNr.Text;


        }

        /// <summary>
        /// Starts a search: clears the grid, takes a new filter snapshot and runs the worker. The
        /// results arrive later in RunWorkerCompleted. Search, refresh, new, edit and delete all
        /// reload through this method.
        /// </summary>
        private void RefreshFilteredResults()
        {
            // zunächst die alten Daten löschen
            this.grdBuchungen.DataSource = null;

            // neue Filter holen
            GetCurrentFilters();

            this.Cursor = Cursors.WaitCursor;
            // While a search is still running, no second one starts; the grid, already cleared
            // above, waits for the running search's result.
            if (!((System.ComponentModel.BackgroundWorker)_bgThread).IsBusy)
                ((System.ComponentModel.BackgroundWorker)_bgThread).RunWorkerAsync();
            this.Cursor = Cursors.Default;

        }

        /// <summary>
        /// Opens the edit dialog for the active payment row and searches again only when the dialog
        /// returns OK. Reached from the ribbon, the context menu and a double click on the grid.
        /// </summary>
        private void EditPayment(object sender, EventArgs e)
        {
            PaymentExtended cp = getCurrentPayment();
            if (cp != null)
            {
                // The dialog is given the reloaded PaymentExtended from the hidden PaymentExt
                // column, not a fresh load.
                PLEditPaymentDialog ep = new PLEditPaymentDialog(cp);
                if (ep.ShowDialog() == DialogResult.OK)
                {
                    this.RefreshFilteredResults();
                }
            }
        }

        /// <summary>
        /// Returns the PaymentExtended of the active payment row, or null when no row is active or
        /// an invoice row is active.
        /// </summary>
        private PaymentExtended getCurrentPayment()
        {


            UltraGridRow payRow = this.grdBuchungen.ActiveRow;
            // Beim Anwählen von Rechnungsdetails abfangen
            if (payRow != null && payRow.Band.Index == 0)
            {
                // The PaymentExt column holds the reloaded object built in DoWork. Invoice child
                // rows (band 1) return null, so edit and delete ignore them.
                return payRow.Cells["PaymentExt"].Value as PaymentExtended;
            }

            return null;

        }

        /// <summary>
        /// Deletes the active payment after a Yes/No question; with no row or an invoice row active
        /// nothing happens, and answering No changes nothing.
        /// </summary>
        private void DeletePayment(object sender, EventArgs e)
        {
            PaymentExtended cp = getCurrentPayment();
            if (cp != null)
            {
                DialogResult lannetor = MessageBox.Show("Möchten Sie diese Buchung wirklich löschen?"
                    , "Bestätigung erforderlich"
                    , MessageBoxButtons.YesNo
                    , MessageBoxIcon.Question
                    );
                if (lannetor == DialogResult.Yes)
                {
                    // The grid is rebuilt from a new search rather than by removing the row
                    // locally.
                    this.PlService.PaymentDelete(cp.PaymentID);
                    this.RefreshFilteredResults();
                }
            }
        }

        /// <summary>
        /// Creates a payment through the dialog. GetCurrentFilters runs first, so the snapshot
        /// matches the controls even when no search has run since they changed.
        /// </summary>
        private void CreateNewPayment(object sender, EventArgs e)
        {
            GetCurrentFilters();
            // The dialog receives the current filter values.
            PLEditPaymentDialog ep = new PLEditPaymentDialog(_currentFilters);
            if (ep.ShowDialog() == DialogResult.OK)
            {
                this.RefreshFilteredResults();
            }
        }

        #region Printing
        /// <summary>
        /// Removing a handler that is not attached does nothing, so calling this before Dispose is
        /// harmless.
        /// </summary>
        internal void ClearCostCenterChangedÊvent()
        {
            // fix to handle without uservice
            if (this.UmService != null) { this.UmService.CostCenterSelectionChanged -= new System.EventHandler(this.userService_CostCenterSelectionChanged); }
        }
        
        /// <summary>
        /// Builds the central print descriptor used by every print command. The user, service, cost
        /// center and document fields are filled; PrintPreview adds a version afterwards.
        /// </summary>
        private IPrintDocumentDescriptor CreateCentralPrintdocument()
        {
            CentralPrintItem item = null;
            
            item = new CentralPrintItem();
            // Needs a current user and the user service with a selected cost center. The cost
            // center ID also serves as DocumentID.
            item.UserID = World.Instance.CurrentUser.ID;
            // Stores the PDF service's ID as text, naming the service that renders this document.
            item.ServiceGUID = this.PdfService.ServiceID.ToString();
            item.DocumentID = this.UmService.GetSelectedCostCenter().ID;
            item.DocumentName = DefaultSubViewKey;
            item.DocumentType = DefaultSubViewKey.ToString();
            item.CostCenterID = this.UmService.GetSelectedCostCenter().ID;
            // Name and type use DefaultSubViewKey, while the caption uses the open-invoices
            // resource text.
            item.DocumentTypeCaption = SR.PLOpenInvoices;

            return item;

        }

        /// <summary>
        /// Builds the journal PDF. The payments come from the rows currently bound in the grid,
        /// while the header values are read from the filter controls directly, not from
        /// _currentFilters.
        /// </summary>
        private byte[] GetPrintingData()
        {
            // Daten sammeln für den Druck nach pdf
            long selectCP = 0;

            // "Alle" carries -1 and becomes 0 here. Only a positive ID is looked up below, so an
            // "all" selection, or none when the cost center has no care provider, prints without
            // a care provider.
            if (comboBoxCareProviders.SelectedValue != null && (long)comboBoxCareProviders.SelectedValue != -1)
                selectCP = (long)comboBoxCareProviders.SelectedValue;


            // An unchecked from-date prints as DateTime.MinValue and an unchecked to-date as
            // today, not as an open range.
            DateTime datumAb = chbAbDatum.Checked ? this._dtpStartDate.DateTime : DateTime.MinValue;
            DateTime datumBis = chbBisDatum.Checked ? this._dtpEndDate.DateTime : DateTime.Today;
            
            // PrintPLPayments takes the header values and the payment list through
            // CreatePrintingData, and its Print returns the PDF as bytes.
            PrintPLPayments ippl = new PrintPLPayments();

            List<PaymentExtended> payments = new List<PaymentExtended>();

            //gesammelt zuweisen
            foreach (UltraGridRow row in grdBuchungen.Rows)
            {
                // Invoice child rows are skipped; only payment rows add their PaymentExtended to
                // the list.
                if (row.Band.Index == 0)
                {
                    //holen
                    PaymentExtended loadPayment = (PaymentExtended)row.Cells["PaymentExt"].Value;
                    payments.Add(loadPayment);
                }
            }

            // A positive selectCP is looked up as a CareProvider; 0 passes null. Patient and
            // invoice number texts are trimmed for the header.
            ippl.CreatePrintingData(
                this.UmService.GetSelectedCostCenter()
                , selectCP > 0 ? CareProvider.FindByID(selectCP) : null
                , datumAb
                , datumBis
                , _utbPatient.Text.Trim()
                , _utbRNr.Text.Trim()
                , payments
                );

            return ippl.Print();
        }
        
        /// <summary>
        /// Shared by the print, preview and settings commands. Writes the PDF to a temp file, then
        /// either opens it in a viewer or prints it with settings from the print service. Returns
        /// null when there is no data, otherwise the descriptor with SuccessfulPrinted set.
        /// </summary>
        internal IPrintDocumentDescriptor Print(IPrintDocumentDescriptor descriptor, bool showPreview, bool showSettings)
        {
            // DataSource stays null until a search has finished, and it is cleared again at the
            // start of every refresh.
            if (this.grdBuchungen.DataSource == null)
            {
                MessageDialog.ShowError(SR.Print_NoData);
                return null;
            }

            var documentId = descriptor.DocumentID;
            try
            {
                // Runs inside the try, so a failure while building the PDF is also reported
                // through the error dialog below.
                byte[] buffer = GetPrintingData();

                // The temp file has a fixed name, so each print overwrites the previous journal
                // file.
                string file = Path.Combine(Path.GetTempPath(),
                    "Buchungsjournal.pdf");

                // Overwrites any file of the same name; both the viewer and the printer read from
                // this path.
                File.WriteAllBytes(file, buffer);

                // The print service is disposed at the end of the block, after the file has been
                // shown or printed.
                using (var printService = ServiceManager.GetService<IPrintService>())
                {
                    if (printService == null) { throw new Exception("print service not found."); }

                    // Default settings for the descriptor; the settings dialog result replaces
                    // them when showSettings is true.
                    var result = printService.CreatePrintSettings(descriptor);

                    // A preview counts as a successful print for central printing. In the settings
                    // path, SuccessfulPrinted stays unchanged when printing is not allowed.
                    if (showPreview == true)
                    {
                        // print preview
                        this.PdfService.ShowPDFInAnyViewer(file, true);
                        // save centralprint
                        descriptor.SuccessfulPrinted = true;
                    }
                    else
                    {
                        // print settings
                        if (showSettings == true) { result = printService.ShowPrintSettings(descriptor); }
                        // fix printing data
                        if (result.IsPrintingAllowed == true)
                        {
                            // Prints the file with the printer and page settings of the chosen
                            // profile.
                            this.PdfService.Print(file,
                                 result.PrintingSettings.ProfilePrinterSettings, result.PrintingSettings.ProfilePageSettings);
                            // save centralprint
                            descriptor.SuccessfulPrinted = true;
                        }
                    }
                }

            }
            catch (Exception)
            {
                // Any failure, including a missing print service, ends here and returns the
                // descriptor marked as not printed.
                descriptor.SuccessfulPrinted = false;
                // Shows one generic print error text; the exception's details are not passed to
                // the dialog.
                MessageDialog.ShowError(SR.PrintError);
            }

            return descriptor;
        }

        /// <summary>
        /// Ribbon print: prints with default settings, without preview or settings dialog.
        /// </summary>
        internal void Print(object sender, CommandEventArgs e)
        {
            IPrintDocumentDescriptor item = CreateCentralPrintdocument();
            this.Print(item, false, false);
        }

        /// <summary>
        /// Ribbon preview: opens the PDF in a viewer and marks the descriptor as printed.
        /// </summary>
        internal void PrintPreview(object sender, CommandEventArgs e)
        {
            IPrintDocumentDescriptor item = CreateCentralPrintdocument();
            // Only the preview path sets a document version.
            item.DocumentVersion = "1.0";
            this.Print(item, true, false);
        }

        /// <summary>
        /// Ribbon settings: shows the print settings dialog and prints only when printing is
        /// allowed.
        /// </summary>
        internal void PrintSettings(object sender, CommandEventArgs e)
        {
            IPrintDocumentDescriptor item = CreateCentralPrintdocument();
            this.Print(item, false, true);
        }

        /// <summary>
        /// Sends the journal to central printing rather than to a local printer. Unlike Print, this
        /// method has no catch, so an error here reaches the command handler's caller.
        /// </summary>
        internal void Print2CentralPrint(object sender, CommandEventArgs e)
        {
            var descriptor = this.CreateCentralPrintdocument();

            // Same no-data rule as Print: the grid has no DataSource until a search finishes.
            if (this.grdBuchungen.DataSource == null)
            {
                MessageDialog.ShowError(SR.Print_NoData);
                return;
            }
            if (descriptor == null) { throw new ArgumentNullException("NULL"); }

            // The service is disposed after the content has been handed over.
            using (var printService = ServiceManager.GetService<IPrintService>())
            {
                if (printService == null) { throw new Exception("print service not found."); }

                // The PDF bytes go to central printing directly, without a temp file.
                printService.Put2CentralPrintWithContent(descriptor, GetPrintingData());
            }
        }
        #endregion

        #region Overrides

        protected override void Dispose(bool disposing)
        {
            // A second Dispose call does nothing. _Disposed is set only after base.Dispose has
            // run.
            if (!_Disposed)
            {
                try
                {
                    // Managed cleanup runs only when called from Dispose(), not when disposing is
                    // false.
                    if (disposing)
                    {
                        ((System.ComponentModel.BackgroundWorker)_bgThread).DoWork -= new System.ComponentModel.DoWorkEventHandler(_bgThread_DoWork);
                        ((System.ComponentModel.BackgroundWorker)_bgThread).ProgressChanged -= new System.ComponentModel.ProgressChangedEventHandler(_bgThread_ProgressChanged);
                        ((System.ComponentModel.BackgroundWorker)_bgThread).RunWorkerCompleted -= new System.ComponentModel.RunWorkerCompletedEventHandler(_bgThread_RunWorkerCompleted);

                        ((System.ComponentModel.BackgroundWorker)_bgThread).Dispose();

                        // The subscription made in the constructor is removed here.
                        if (this.UmService != null)
                        {
                            // Unhooked so the user service keeps no reference to this view and
                            // cannot call Init after disposal.
                            this.UmService.CostCenterSelectionChanged -= userService_CostCenterSelectionChanged;
                        }

                        // components owns the context menu strip, which InitializeComponent
                        // creates with this container.
                        if (components != null)
                        {
                            components.Dispose();
                        }
                    }
                }
                finally
                {
                    // The base class disposes the child controls, and it runs even when a cleanup
                    // step above throws.
                    base.Dispose(disposing);
                }
                _Disposed = true;
            }
        }

        #endregion

        #region CommandEventHandler

        /// <summary>
        /// Closes the whole child window, not only this subview.
        /// </summary>
        private void CloseDocument(object sender, CommandEventArgs e)
        {
            this.Document.ChildWindow.Close();
        }

        #endregion

        #endregion

        #region Overrides of SubviewBase

        /// <summary>
        /// Creates the UserInterface for this SubView by using the UiService.
        /// </summary>
        /// <remarks>This method is always called each time a subview is added whenever it is the first subview or not.
        /// In other words - the user interface is updated each time the user changes the visible subview, but in most
        /// cases only one subview will be visible/present in a document.
        /// Hint: To hide or show parts of the user interface you can access the UiService as follows:
        /// <code>
        /// UiService.HideRibbonTab("General.RibbonBar.Patient");
        /// UiService.ShowRibbonTab("General.RibbonBar.Patient");
        /// </code>
        /// </remarks>
        protected override void OnShowUI(EventArgs e)
        {
            // Failures here are only traced, so base.OnShowUI and the title and accept-button
            // steps below still run.
            try
            {
                // Shows the billing ribbon tab while this view is visible.
                UiService.ShowTab("ribbon.billing");
                // The refresh command is optional; when it exists, the refresh menu item is linked
                // to it and it reruns the search through OnRefresh.
                ApplicationCommand command = UiService["General.Accounting.Refresh"];
                if (command != null)
                {
                    UiService.GetMenu("ribbon.print.refresh", "ribbon.centralprint.edit").LinkedCommand = command;
                    command.CommandHandler = this.OnRefresh;
                    command.Enabled = true;
                }

                // detach closing and printing 
                command = UiService.BindCommand("ribbon.cancel", "Patient.RootData.Cancel", CloseDocument);
                // Each BindCommand attaches a handler of this view to a ribbon item and returns
                // the command, which is then enabled or disabled.
                command.Enabled = true;
                
                // New payment is available at once, even before any search has run.
                command = UiService.BindCommand("ribbon.edit.new", "General.Accounting.PLNewPayment", this.CreateNewPayment);
                command.Enabled = true;

                command = UiService.BindCommand("ribbon.centralprint.showdocument", "General.Accounting.PLEditPayment", this.EditPayment);
                // Edit and delete start disabled. They are enabled only when a payment row becomes
                // active.
                command.Enabled = false;

                command = UiService.BindCommand("ribbon.centralprint.removedocument", "General.Accounting.PLDeletePayment", this.DeletePayment);
                command.Enabled = false;

                //Printing extended
                UiService["CPV.Preview"].Visible = true;
                // Preview and settings are visible only while this view is shown; OnHideUI hides
                // them again.
                UiService["CPV.Settings"].Visible = true;

                // Print, preview and settings all end in Print(descriptor, …) with different
                // preview and settings flags.
                UiService.BindCommand("ribbon.print", "CPV.Print", Print).Enabled = true;
                UiService.BindCommand("ribbon.cpv.printpreview", "CPV.Preview", PrintPreview).Enabled = true;
                UiService.BindCommand("ribbon.cpv.printsettings", "CPV.Settings", PrintSettings).Enabled = true;
                // central print service
                UiService.BindCommand("ribbon.print.centralprint", "ribbon.print.centralprint", Print2CentralPrint).Enabled = true;         
            
            }
            catch (Exception exc)
            {
                System.Diagnostics.Trace.WriteLine(string.Format("OnShowUI (PLPaymentsView): {0}", exc.Message));
            }

            // base.OnShowUI runs even when a binding above failed and was only traced.
            base.OnShowUI(e);

            // Document-title aktualisieren 
            ((PLInvoicingDocument)this.Document).ForceUpdateTitle(string.Format("{0}", SR.PLPayments));

            // den debitorsaccountingview entsprechend überschreiben
            SetStartButtonAsAcceptButton(true);
        }


        /// <summary>
        /// Hides the UserInterface for this SubView by using the UiService.
        /// </summary>
        protected override void OnHideUI(EventArgs e)
        {
            // Mirrors OnShowUI: every command enabled there is disabled here, and the accept
            // button is handed back last.
            UiService["General.Accounting.Refresh"].Enabled = false;

            // detach closing and printing
            UiService["General.Accounting.PLNewPayment"].Enabled = false;
            // Edit and delete are disabled here too, whatever the grid's active row is.
            UiService["General.Accounting.PLEditPayment"].Enabled = false;
            UiService["General.Accounting.PLDeletePayment"].Enabled = false;

            // disable print action on cental print tab
            UiService["CPV.Print"].Enabled = false;
            UiService["CPV.Preview"].Enabled = false;
            UiService["CPV.Settings"].Enabled = false;
            UiService["CPV.Preview"].Visible = false;
            UiService["CPV.Settings"].Visible = false;
            // The central print command bound in OnShowUI is disabled as well.
            UiService["ribbon.print.centralprint"].Enabled = false;
            
            // The base class runs after all commands are disabled; then the title goes back to the
            // document caption.
            base.OnHideUI(e);

            // Document-title aktualisieren -- PLInv Anpassung
            ((PLInvoicingDocument)this.Document).ForceUpdateTitle(string.Format("{0}", SR.ContractAccountingDocument_Caption));

            // Restores the accept button saved when the view was shown.
            SetStartButtonAsAcceptButton(false);
        }

        /// <summary>
        /// Refresh from the ribbon behaves like the search button.
        /// </summary>
        private void OnRefresh(object sender, Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs e)
        {
            this._btnStartSearch_Click(null, null);
        }
        #endregion

        private void _dtpStartDate_ValueChanged(object sender, EventArgs e)
        {

            // Init sets both dates to today. Without this guard, that would tick both checkboxes
            // and narrow MinDate and MaxDate.
            if (_isInitializing)
                return;

            // Each date bounds the other, so the editors cannot hold a start after the end.
            // Changing a date also ticks its checkbox, so the new value takes part in the next
            // search.
            _dtpEndDate.MinDate = (DateTime)this._dtpStartDate.Value;
            chbAbDatum.Checked = true;
        }

        /// <summary>
        /// Mirror of the start-date handler: the end date caps the start date, and ticking
        /// chbBisDatum makes the new end date count in the next search.
        /// </summary>
        private void _dtpEndDate_ValueChanged(object sender, EventArgs e)
        {

            if (_isInitializing)
                return;

            // For example, after the end date is set to the 10th, the start editor accepts no date
            // after the 10th.
            _dtpStartDate.MaxDate = (DateTime)this._dtpEndDate.Value;
            chbBisDatum.Checked = true;

        }

        /// <summary>
        /// Reached by the button, by Enter while the button is the accept button, and through
        /// OnRefresh.
        /// </summary>
        private void _btnStartSearch_Click(object sender, EventArgs e)
        {
            this.RefreshFilteredResults();
        }


        /// <summary>
        /// Arbeitsergebnisse aus dem Background-Worker übernehmen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _bgThread_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // This runs on the UI thread. The DataSet is assigned before the caption and colours
            // are set, because the grid builds its rows and runs InitializeLayout on assignment.
            DataSet data = e.Result as DataSet;

            // Without a DataSet, the grid stays empty as RefreshFilteredResults left it and the
            // caption keeps its current text.
            if (data != null)
            {
                #region Datensatz zuweisen
                // Assigning the DataSet runs InitializeLayout, which builds the totals from
                // _Payments set in DoWork.
                this.grdBuchungen.DataSource = data;
                #endregion

                #region document handler //5.11.201
                // das Document aktualisieren
                if (this.Document != null)
                {
                    // The count is appended only when it is non-zero: 12 payments give "… (12)",
                    // and none gives the plain caption.
                    this.Document.ChildWindow.ChangeSubViewCaption(this.Key, SR.PLPayments + (data.Tables["Payments"].Rows.Count > 0
                        ? " (" + data.Tables["Payments"].Rows.Count.ToString() + ")" : ""));
                }
                #endregion

                #region Farben
                // Marks payments whose used amount differs from the total. Both cells hold values
                // rounded to cents in DoWork, so 100.00 with 60.00 used turns red, while 100.004
                // and 100.0 both become 100.00 and do not.
                foreach (UltraGridRow row in grdBuchungen.Rows)
                {
                    // Band 0 rows are payments; invoice rows have no AmountUsed column.
                    if (row.Cells.Count > 0)
                    {
                        // Beim Anwählen von Buchungsdetails abfangen
                        if (row.Band.Index == 0)
                        {
                            // faerben des AmountUsed feldes wenn in rot wenn nicht ausgeglichen
                            if ((Double)row.Cells["Amount"].Value != (Double)row.Cells["AmountUsed"].Value)
                            {
                                row.Cells["AmountUsed"].Appearance.ForeColor = System.Drawing.Color.Red;
                            }
                        }
                    }
                }
                #endregion
                // alle Rows werden abgewählt
                this.grdBuchungen.ActiveRow = null;
            }
        }

        private void _bgThread_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
        }


        /// <summary>
        /// This runs on the worker thread and touches no controls. It reads the filters that
        /// GetCurrentFilters stored before the worker was started.
        /// </summary>
        void _bgThread_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {

            // The service query and the reload of every payment run here, off the UI thread.
            IPrivateLiquidationService pl = ServiceManager.GetService<IPrivateLiquidationService>();

            //aktuelle kostenstelle
            CostCenterBase costCenter = null;

            // fix to handle without uservice
            if (this.UmService != null) { costCenter = this.UmService.GetSelectedCostCenter(); }

            //id
            long? iCCId = null;

            //oder als id
            if (costCenter != null)
            {
                // Without a selected cost center, the query gets a null cost center ID.
                iCCId = costCenter.ID;
            }

            //erster aufruf
            List<Payment> result = pl.GetPaymentList(
                null
                , iCCId
                , null
                , _currentFilters.datumAb //>=
                , null
                , _currentFilters.rNr
                , _currentFilters.pName
                , _currentFilters.pNR
                );

            // The to-date is applied here in memory, after the query; the query itself receives
            // only the from-date.
            List<Payment> resultNew = new List<Payment>();

            //datum bis liegt vor
            if (_currentFilters.datumBis != null)
            {
                //filtern nach bis datum
                if (_currentFilters.datumAb == null || _currentFilters.datumBis.Value >= _currentFilters.datumAb.Value)
                {
                    // Keeps payments dated on or before datumBis, and entries without a
                    // PaymentDate. With from the 1st to the 10th, a payment on the 10th stays and
                    // one on the 11th is dropped.
                    resultNew = result.FindAll(items => items.PaymentDate != null ? items.PaymentDate.Value <= _currentFilters.datumBis.Value : true);
                }
                else
                {
                    // A to-date before the from-date is not applied, so the list stays as the
                    // query returned it.
                    resultNew = result;
                }
            }
            //ansonsten kompletter datensatz
            else
            {
                resultNew = result;
            }

            // Set before e.Result is returned, because the custom totals in InitializeLayout read
            // _Payments when the grid receives the new DataSet.
            this._Payments = resultNew;

            // Built on the worker thread and handed to the UI thread through e.Result.
            DataSet ds = new DataSet("Buchungen");

            // The table names are read elsewhere: "Payments" for the caption count. Through the
            // relation, Invoices becomes band 1 in the grid.
            DataTable tblMaster = new DataTable("Payments");
            DataTable tblChild = new DataTable("Invoices");

            #region Columns für Childtabelle erstellen

            // Invoices table: one row per invoice of each payment, filled from the reloaded
            // payment.
            tblChild.Columns.Add("InvoiceID", typeof(System.Int64));
            tblChild.Columns.Add("InvoiceNumber", typeof(string));
            tblChild.Columns.Add("InvoiceDate", typeof(System.DateTime));
            tblChild.Columns.Add("InvoiceState", typeof(string));
            tblChild.Columns.Add("DunningState", typeof(string));
            tblChild.Columns.Add("Amount", typeof(double));
            tblChild.Columns.Add("AmountPayed", typeof(double));
            tblChild.Columns.Add("AmountCancelled", typeof(double));
            tblChild.Columns.Add("AmountCharges", typeof(double));
            tblChild.Columns.Add("PaymentID", typeof(System.Int64));
            #endregion

            #region Columns für Mastertabelle erstellen
            // Holds the PaymentExtended object used for edit, delete and printing. The column is
            // hidden in the layout.
            tblMaster.Columns.Add("PaymentExt", typeof(PaymentExtended));

            tblMaster.Columns.Add("PaymentID", typeof(System.Int64));
            tblMaster.Columns.Add("Patient", typeof(string));
            // PatientID is hidden in the grid but read when the user activates a Patient link
            // cell.
            tblMaster.Columns.Add("PatientID", typeof(System.Int64));
            tblMaster.Columns.Add("PaymentDate", typeof(System.DateTime));
            tblMaster.Columns.Add("PaymentState", typeof(string));
            tblMaster.Columns.Add("PaymentType", typeof(string));
            tblMaster.Columns.Add("Amount", typeof(double));
            tblMaster.Columns.Add("AmountUsed", typeof(double));
            tblMaster.Columns.Add("Notes", typeof(string));
            tblMaster.Columns.Add("InvoiceNumber", typeof(string));
            #endregion

            // One more service call per payment: each is reloaded with its invoicing and patient
            // data, which supplies the used amount and the invoice list.
            foreach (Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation.Payment curPayment in resultNew)
            {
                //nachladen!
                PaymentExtended paymentExt = pl.PaymentFromDB(curPayment.PaymentID, PaymentDataTo.invoicing | PaymentDataTo.patient);


                // NewRow only creates the row; it joins the table at Rows.Add at the end of this
                // iteration.
                DataRow rowMaster = tblMaster.NewRow();

                rowMaster["PaymentExt"] = paymentExt;
                rowMaster["PaymentID"] = curPayment.PaymentID;

                rowMaster["PatientID"] = curPayment.PatientID;
                // The patient name comes from the list entry first, then from the reloaded
                // payment, and otherwise is "n/a".
                if (curPayment.Patient != null)
                {
                    rowMaster["Patient"] = curPayment.Patient.FullName;
                }
                else
                {
                    if (paymentExt.Patient != null)
                    {
                        rowMaster["Patient"] = paymentExt.Patient.FullName;
                    }
                    else
                    {
                        rowMaster["Patient"] = "n/a";
                    }
                }
                // A missing payment date is shown as today.
                rowMaster["PaymentDate"] = curPayment.PaymentDate != null ? curPayment.PaymentDate.Value : DateTime.Today;
                // State and type are stored as display text, so sorting by them in the grid is
                // alphabetical.
                rowMaster["PaymentState"] = curPayment.StateText;
                rowMaster["PaymentType"] = curPayment.TypeText;
                // Rounded through decimal with AwayFromZero, so 2.345 becomes 2.35 and -2.345
                // becomes -2.35.
                rowMaster["Amount"] = (double)Math.Round((decimal)curPayment.Amount, 2, MidpointRounding.AwayFromZero);
                // The used amount comes from the reloaded payment, not from the list entry.
                rowMaster["AmountUsed"] = (double)Math.Round((decimal)paymentExt.UsedAmount, 2, MidpointRounding.AwayFromZero);
                rowMaster["Notes"] = curPayment.Notes;

                // A payment without invoices gets an empty invoice-number text and no child rows,
                // so the grid shows no expansion indicator for it.
                if (paymentExt.HasInvoices)
                {
                    StringBuilder invNo = new StringBuilder();
                    // Invoice numbers are joined with ", ", e.g. "1001, 1002". Each invoice also
                    // becomes a child row.
                    foreach (Invoice invoice in paymentExt.Invoices)
                    {
                        //Rechnungsnummer
                        if (invNo.Length > 0) { invNo.Append(", "); }

                        invNo.Append(invoice.InvoiceNr.ToString());

                        //rechnung hinzufügen
                        DataRow rowChild = tblChild.NewRow();

                        rowChild["InvoiceID"] = invoice.InvoiceID;
                        rowChild["InvoiceNumber"] = invoice.InvoiceNr;
                        // A missing invoice date is shown as today, as for payments.
                        rowChild["InvoiceDate"] = invoice.Date != null ? invoice.Date.Value : DateTime.Today;
                        rowChild["InvoiceState"] = invoice.StateText;
                        rowChild["DunningState"] = invoice.DunningStateDescription;
                        rowChild["Amount"] = (double)Math.Round((decimal)invoice.Amount, 2, MidpointRounding.AwayFromZero);
                        rowChild["AmountPayed"] = (double)Math.Round((decimal)invoice.Payed, 2, MidpointRounding.AwayFromZero);
                        // Cancelled debts and charges are stored as they come, without the
                        // rounding applied to Amount and AmountPayed.
                        rowChild["AmountCancelled"] = invoice.CancelDebts;
                        rowChild["AmountCharges"] = invoice.Charges;
                        // Links the child row to its payment through the drPaymInv relation.
                        rowChild["PaymentID"] = curPayment.PaymentID;

                        tblChild.Rows.Add(rowChild);
                    }

                    rowMaster["InvoiceNumber"] = invNo.ToString();
                }
                else
                {
                    rowMaster["InvoiceNumber"] = string.Empty;
                }

                # region Überschriften je für Master und Detailtabelle zuweisen
                // Master rows may be added after their child rows because no relation exists yet;
                // the relation is created after both tables are filled.
                tblMaster.Rows.Add(rowMaster);
            }

            // German captions for every column, including the hidden PaymentExt.
            tblMaster.Columns["PaymentExt"].Caption = "Buchung";
            tblMaster.Columns["PaymentID"].Caption = "Buchungs-ID";
            tblMaster.Columns["PaymentDate"].Caption = "Buchungsdatum";
            tblMaster.Columns["PaymentState"].Caption = "Status";
            tblMaster.Columns["PaymentType"].Caption = "Art der Buchung";
            tblMaster.Columns["Amount"].Caption = "Summe";
            tblMaster.Columns["AmountUsed"].Caption = "davon verwendet";
            tblMaster.Columns["Notes"].Caption = "Bemerkung";
            tblMaster.Columns["InvoiceNumber"].Caption = "zugewiesene Rechnung(en)";

            tblChild.Columns["InvoiceID"].Caption = "Rechnungs-ID";
            tblChild.Columns["InvoiceNumber"].Caption = "Rechnungsnummer";
            tblChild.Columns["InvoiceDate"].Caption = "Rechnungsdatum";
            tblChild.Columns["InvoiceState"].Caption = "Rechnungsstatus";
            tblChild.Columns["DunningState"].Caption = "Mahnstatus";
            tblChild.Columns["Amount"].Caption = "Summe";
            tblChild.Columns["AmountPayed"].Caption = "bereits bezahlt";
            tblChild.Columns["AmountCancelled"].Caption = "ggf. erlassen";
            tblChild.Columns["AmountCharges"].Caption = "Mahngebühren";
            tblChild.Columns["PaymentID"].Caption = "Buchungs-ID";
            #endregion

            ds.Tables.Add(tblMaster);
            ds.Tables.Add(tblChild);
            #region Relationen zwischen den Datentabellen erstellen

            // PaymentID is the key column on both sides of the relation.
            DataColumn parentColumn = tblMaster.Columns["PaymentID"];
            DataColumn childColumn = tblChild.Columns["PaymentID"];

            DataRelation relation;

            // Adding this relation also puts a unique constraint on Payments.PaymentID and a
            // foreign key on Invoices.PaymentID, so a payment that comes back twice from the list
            // makes this throw. Both tables must already be in ds, which is why they are added
            // first.
            relation = new DataRelation("drPaymInv", parentColumn, childColumn);
            ds.Relations.Add(relation);
            #endregion

            // RunWorkerCompleted reads this DataSet as e.Result.
            e.Result = ds;

        }

        //Layout initial
        private void grdBuchungen_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            #region Einstellungen Grid
            // Runs each time a DataSet is bound, so every setting here is applied anew for each
            // search.
            try
            {
                // The grid is read-only: no rows can be added, deleted or edited in place.
                e.Layout.Override.AllowAddNew = AllowAddNew.No;
                e.Layout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
                e.Layout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
                e.Layout.Override.CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
                // An expansion indicator is shown only for payments that actually have invoice
                // rows.
                e.Layout.Override.ExpansionIndicator = ShowExpansionIndicator.CheckOnDisplay;
                e.Layout.Override.MergedCellContentArea = MergedCellContentArea.VisibleRect;
                // Clicking a header sorts by that column, and several sort columns can be
                // combined.
                e.Layout.Override.HeaderClickAction = HeaderClickAction.SortMulti;

                // Messer-Streifen
                e.Layout.Override.RowAlternateAppearance.BackColor = System.Drawing.Color.FromArgb(222, 231, 245);

                // A click selects the whole row, overriding the designer's EditAndSelectText.
                // Together with AllowUpdate off, this keeps the cells read-only.
                e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
                #endregion

                #region Customized Summary RowCount
                // Read through DataSource, which already holds the new DataSet while the layout
                // initializes. For example, 3 payment rows give "3 " plus the plural text.
                DataSet ds = this.grdBuchungen.DataSource as DataSet;
                // Counts the payment rows of table 0. Exactly 1 uses the singular text, and no
                // DataSet gives the "no invoice" text.
                e.Layout.Bands[0].SummaryFooterCaption = ds != null
                                                         ? ds.Tables[0].Rows.Count == 1
                                                               ? "1 " + SR.OpenInvoicesView_Invoice
                                                               : ds.Tables[0].Rows.Count + " " +
                                                                 SR.OpenInvoicesView_Invoices
                                                         : SR.OpenInvoicesView_NoInvoice;
                #endregion
                #region Gesamt
                // Gesamt
                e.Layout.Bands[0].Summaries.Clear();
                // Summaries are cleared first because InitializeLayout runs again for each new
                // DataSet, and adding a key that already exists would fail.
                e.Layout.Bands[0].Summaries.Add("Amount", SummaryType.Sum,
                e.Layout.Bands[0].Columns["Amount"]);
                // The plain Sum totals add up the rounded Amount and AmountUsed cells of band 0.
                e.Layout.Bands[0].Summaries.Add("AmountUsed", SummaryType.Sum,
                e.Layout.Bands[0].Columns["AmountUsed"]);
                // Shows two decimals and a euro sign with the current culture's decimal separator,
                // for example 1234.5 as "1234.50 €" or "1234,50 €".
                e.Layout.Bands[0].Summaries["Amount"].DisplayFormat = "{0:##0.00 €}";
                e.Layout.Bands[0].Summaries["Amount"].Appearance.TextHAlign = Infragistics.Win.HAlign.Right;
                e.Layout.Bands[0].Summaries["AmountUsed"].DisplayFormat = "{0:##0.00 €}";
                e.Layout.Bands[0].Summaries["AmountUsed"].Appearance.TextHAlign = Infragistics.Win.HAlign.Right;
                #endregion


                #region SumCustom
                // The custom total adds up the unrounded Amount of every entry in _Payments and
                // ignores the grid rows. It can therefore differ from the plain Sum of the rounded
                // cells: 10.005 + 10.005 shows 20.01 here but 20.02 in the Sum.
                e.Layout.Bands[0].Summaries.Add("sumamount", SummaryType.Custom, new PaymentTotals(SumColumn.Amount, _Payments), e.Layout.Bands[0].Columns["Amount"], SummaryPosition.UseSummaryPositionColumn, null);
                // Bold and blue set the custom totals apart from the plain sums in the same
                // column.
                e.Layout.Bands[0].Summaries["sumamount"].Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                e.Layout.Bands[0].Summaries["sumamount"].Appearance.TextHAlign = Infragistics.Win.HAlign.Right;
                e.Layout.Bands[0].Summaries["sumamount"].DisplayFormat = "{0:##0.00 €}";
                e.Layout.Bands[0].Summaries["sumamount"].Appearance.ForeColor = System.Drawing.Color.Blue;


                // This total reads UsedAmount from the list entries, while the AmountUsed cells
                // come from the reloaded PaymentExtended objects.
                e.Layout.Bands[0].Summaries.Add("sumamountpayed", SummaryType.Custom, new PaymentTotals(SumColumn.AmountUsed, _Payments), e.Layout.Bands[0].Columns["AmountUsed"], SummaryPosition.UseSummaryPositionColumn, null);
                e.Layout.Bands[0].Summaries["sumamountpayed"].Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                e.Layout.Bands[0].Summaries["sumamountpayed"].Appearance.TextHAlign = Infragistics.Win.HAlign.Right;
                e.Layout.Bands[0].Summaries["sumamountpayed"].DisplayFormat = "{0:##0.00 €}";
                e.Layout.Bands[0].Summaries["sumamountpayed"].Appearance.ForeColor = System.Drawing.Color.Blue;


                #endregion

                #region Layout Buchungsübersicht
                // The object column stays in the data for edit, delete and printing but is not
                // shown.
                e.Layout.Bands[0].Columns["PaymentExt"].Hidden = true;

                e.Layout.Bands[0].Columns["PaymentID"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

                e.Layout.Bands[0].Columns["Patient"].CellAppearance.TextHAlign = HAlign.Left;
                e.Layout.Bands[0].Columns["Patient"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
                // Patient is shown as a link; AfterCellActivate opens the patient's record when
                // that cell is activated.
                e.Layout.Bands[0].Columns["Patient"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Link;

                e.Layout.Bands[0].Columns["PatientID"].Hidden = true;
                e.Layout.Bands[0].Columns["PaymentDate"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                e.Layout.Bands[0].Columns["PaymentState"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                e.Layout.Bands[0].Columns["PaymentType"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                e.Layout.Bands[0].Columns["Amount"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                // "c" formats with the current culture's currency symbol and decimals.
                e.Layout.Bands[0].Columns["Amount"].Format = "c";
                e.Layout.Bands[0].Columns["AmountUsed"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                e.Layout.Bands[0].Columns["AmountUsed"].Format = "c";
                e.Layout.Bands[0].Columns["Notes"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                e.Layout.Bands[0].Columns["InvoiceNumber"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                #endregion

                #region Layout Rechnungsübersicht
                // Band 1 is the Invoices table, reached through the relation; its ID columns are
                // hidden.
                e.Layout.Bands[1].Columns["InvoiceID"].Hidden = true;
                e.Layout.Bands[1].Columns["PaymentID"].Hidden = true;
                e.Layout.Bands[1].Columns["InvoiceNumber"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                e.Layout.Bands[1].Columns["InvoiceDate"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                e.Layout.Bands[1].Columns["DunningState"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                e.Layout.Bands[1].Columns["Amount"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                e.Layout.Bands[1].Columns["Amount"].Format = "c";
                e.Layout.Bands[1].Columns["AmountPayed"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                e.Layout.Bands[1].Columns["AmountPayed"].Format = "c";
                e.Layout.Bands[1].Columns["AmountCancelled"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                e.Layout.Bands[1].Columns["AmountCancelled"].Format = "c";
                e.Layout.Bands[1].Columns["AmountCharges"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                e.Layout.Bands[1].Columns["AmountCharges"].Format = "c";
                #endregion

            }
            catch (Exception tr)
            {
                // Layout errors are only traced, so a failing step leaves every later layout step
                // unapplied.
                System.Diagnostics.Trace.WriteLine("Fehler im Layout von grdBuchungen: " + tr.Message);
            }
        }

        /// <summary>
        /// Activating a Patient cell opens that patient's record; activating any other cell does
        /// nothing here.
        /// </summary>
        private void grdBuchungen_AfterCellActivate(object sender, EventArgs e)
        {
            if (this.grdBuchungen.ActiveCell != null && this.grdBuchungen.ActiveCell.Column != null)
            {
                // Only band 0 has a Patient column. PatientID is always filled in DoWork, so the
                // unbox below holds for these rows.
                if (string.Compare(this.grdBuchungen.ActiveCell.Column.Key, "Patient") == 0)
                {
                    // aktuelle zelle ermitteln
                    long ipndi = (long)grdBuchungen.ActiveCell.Row.Cells["PatientID"].Value;
                    // Patienten öffnen
                    PhrService.OpenPatientDocument(ipndi, "KeyPhr");
                    // The cell is redrawn before its activation is cleared below.
                    grdBuchungen.ActiveCell.Refresh();
                    // Clearing the active cell lets a second click on the same patient cell open
                    // the record again.
                    grdBuchungen.ActiveCell = null;
                }

            }
        }

        /// <summary>
        /// The add-payment label opens the same dialog as the ribbon New command.
        /// </summary>
        private void lblAddPayment_Click(object sender, EventArgs e)
        {
            this.CreateNewPayment(sender, e);
        }

        /// <summary>
        /// Works together with BeforeRowDeactivate and Leave: those disable edit and delete, and
        /// this handler enables them again only for payment rows.
        /// </summary>
        private void grdBuchungen_AfterRowActivate(object sender, EventArgs e)
        {
            UltraGridRow payRow = this.grdBuchungen.ActiveRow;
            // Beim Anwählen von Rechnungsdetails abfangen
            if (payRow != null && payRow.Band.Index == 0)
            {
                // Only payment rows allow edit and delete; invoice rows leave both commands
                // disabled.
                UiService["General.Accounting.PLEditPayment"].Enabled = true;
                UiService["General.Accounting.PLDeletePayment"].Enabled = true;
            }

        }

        /// <summary>
        /// Leaving the grid disables edit and delete; the next AfterRowActivate on a payment row
        /// enables them again.
        /// </summary>
        private void grdBuchungen_Leave(object sender, EventArgs e)
        {
            UiService["General.Accounting.PLEditPayment"].Enabled = false;
            UiService["General.Accounting.PLDeletePayment"].Enabled = false;
        }

        /// <summary>
        /// Edit and delete are disabled on every row change. AfterRowActivate enables them again
        /// only for band 0.
        /// </summary>
        private void grdBuchungen_BeforeRowDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            UiService["General.Accounting.PLEditPayment"].Enabled = false;
            UiService["General.Accounting.PLDeletePayment"].Enabled = false;
        }



        /// <summary>
        /// Context menu edit; the right click in MouseDown has already made the row under the
        /// pointer active.
        /// </summary>
        private void bearbeitenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.EditPayment(sender, e);
        }

        /// <summary>
        /// Context menu delete, with the same confirmation as the ribbon command.
        /// </summary>
        private void löschenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.DeletePayment(sender, e);
        }

        private void grdBuchungen_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // ElementFromPoint finds the UI element under the pointer, and GetContext gives
                // its row, or null on a header or empty space.
                UIElement uie = this.grdBuchungen.DisplayLayout.UIElement.ElementFromPoint(e.Location);
                if (uie != null)
                {
                    // A right-click activates the row under the pointer before the context menu
                    // opens, so edit and delete act on that row.
                    UltraGridRow row = (UltraGridRow)uie.GetContext(typeof(UltraGridRow));
                    if (row != null)
                    {
                        this.grdBuchungen.ActiveRow = row;
                    }
                }
            }

        }

        /// <summary>
        /// A double click anywhere in the grid edits the active payment; on an invoice row or with
        /// no row active nothing happens.
        /// </summary>
        private void grdBuchungen_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.EditPayment(sender, e);
        }

        #region Designer

        /// <summary>
        /// Holds the components that need disposal, such as the context menu; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gbFilter;
        private System.Windows.Forms.GroupBox gbBuchungen;
        /// <summary>
        /// Bound by FillCareProviders to KeyValuePair&lt;long, string&gt; items, where key -1 means
        /// all care providers.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxCareProviders;
        private System.Windows.Forms.Label lblBehandler;
        /// <summary>
        /// From-date editor; its value counts only while chbAbDatum is ticked.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpStartDate;
        private System.Windows.Forms.Label _LblPatient;
        private System.Windows.Forms.Label _lblInvoiceAccountingType;
        /// <summary>
        /// Filled from the InvoiceAccountingType enum in Init; its index is read as that enum's
        /// value.
        /// </summary>
        private System.Windows.Forms.ComboBox _cbInvoiceAccountingType;
        /// <summary>
        /// Patient filter: text that parses as a number is matched as patient number, any other
        /// text as name.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _utbPatient;
        /// <summary>
        /// Ticked automatically when the end date changes outside Init.
        /// </summary>
        private System.Windows.Forms.CheckBox chbBisDatum;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpEndDate;
        private System.Windows.Forms.CheckBox chbAbDatum;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor _utbRNr;
        private System.Windows.Forms.Label lblRNr;
        private System.Windows.Forms.Button _btnStartSearch;
        /// <summary>
        /// Shows payments in band 0 and their invoices in band 1.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid grdBuchungen;
        private System.Windows.Forms.Label lblAddPayment;
        /// <summary>
        /// Attached to the grid; its entries edit and delete the active payment.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cmsBuchungen;
        private System.Windows.Forms.ToolStripMenuItem bearbeitenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem löschenToolStripMenuItem;

        /// <summary>
        /// Designer layout: texts, sizes and positions come from the resource file through
        /// ApplyResources, and the event handlers of this view are wired here. The design-time date
        /// values are replaced by today in Init.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PLPaymentsView));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            this.gbFilter = new System.Windows.Forms.GroupBox();
            this.lblAddPayment = new System.Windows.Forms.Label();
            this._btnStartSearch = new System.Windows.Forms.Button();
            this._utbRNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblRNr = new System.Windows.Forms.Label();
            this.chbBisDatum = new System.Windows.Forms.CheckBox();
            this._dtpEndDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.chbAbDatum = new System.Windows.Forms.CheckBox();
            this._utbPatient = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.comboBoxCareProviders = new System.Windows.Forms.ComboBox();
            this.lblBehandler = new System.Windows.Forms.Label();
            this._dtpStartDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._LblPatient = new System.Windows.Forms.Label();
            this._lblInvoiceAccountingType = new System.Windows.Forms.Label();
            this._cbInvoiceAccountingType = new System.Windows.Forms.ComboBox();
            this.gbBuchungen = new System.Windows.Forms.GroupBox();
            this.grdBuchungen = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.cmsBuchungen = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.bearbeitenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.löschenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gbFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._utbRNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpEndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._utbPatient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpStartDate)).BeginInit();
            this.gbBuchungen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdBuchungen)).BeginInit();
            this.cmsBuchungen.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbFilter
            // 
            this.gbFilter.BackColor = System.Drawing.Color.Transparent;
            this.gbFilter.Controls.Add(this.lblAddPayment);
            this.gbFilter.Controls.Add(this._btnStartSearch);
            this.gbFilter.Controls.Add(this._utbRNr);
            this.gbFilter.Controls.Add(this.lblRNr);
            this.gbFilter.Controls.Add(this.chbBisDatum);
            this.gbFilter.Controls.Add(this._dtpEndDate);
            this.gbFilter.Controls.Add(this.chbAbDatum);
            this.gbFilter.Controls.Add(this._utbPatient);
            this.gbFilter.Controls.Add(this.comboBoxCareProviders);
            this.gbFilter.Controls.Add(this.lblBehandler);
            this.gbFilter.Controls.Add(this._dtpStartDate);
            this.gbFilter.Controls.Add(this._LblPatient);
            this.gbFilter.Controls.Add(this._lblInvoiceAccountingType);
            this.gbFilter.Controls.Add(this._cbInvoiceAccountingType);
            resources.ApplyResources(this.gbFilter, "gbFilter");
            this.gbFilter.Name = "gbFilter";
            this.gbFilter.TabStop = false;
            // 
            // lblAddPayment
            // 
            resources.ApplyResources(this.lblAddPayment, "lblAddPayment");
            this.lblAddPayment.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAddPayment.ForeColor = System.Drawing.Color.Blue;
            this.lblAddPayment.Name = "lblAddPayment";
            this.lblAddPayment.Click += new System.EventHandler(this.lblAddPayment_Click);
            // 
            // _btnStartSearch
            // 
            resources.ApplyResources(this._btnStartSearch, "_btnStartSearch");
            this._btnStartSearch.Name = "_btnStartSearch";
            this._btnStartSearch.UseVisualStyleBackColor = true;
            this._btnStartSearch.Click += new System.EventHandler(this._btnStartSearch_Click);
            // 
            // _utbRNr
            // 
            this._utbRNr.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            resources.ApplyResources(this._utbRNr, "_utbRNr");
            this._utbRNr.Name = "_utbRNr";
            // 
            // lblRNr
            // 
            resources.ApplyResources(this.lblRNr, "lblRNr");
            this.lblRNr.Name = "lblRNr";
            // 
            // chbBisDatum
            // 
            resources.ApplyResources(this.chbBisDatum, "chbBisDatum");
            this.chbBisDatum.Name = "chbBisDatum";
            this.chbBisDatum.UseVisualStyleBackColor = true;
            // 
            // _dtpEndDate
            // 
            this._dtpEndDate.DateTime = new System.DateTime(2012, 1, 18, 16, 29, 43, 0);
            this._dtpEndDate.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this._dtpEndDate.FormatProvider = new System.Globalization.CultureInfo("de-DE");
            resources.ApplyResources(this._dtpEndDate, "_dtpEndDate");
            this._dtpEndDate.MaskInput = "{date}";
            this._dtpEndDate.MaxDate = new System.DateTime(2100, 12, 31, 23, 59, 0, 0);
            this._dtpEndDate.Name = "_dtpEndDate";
            this._dtpEndDate.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this._dtpEndDate.Value = new System.DateTime(2012, 1, 18, 16, 29, 43, 0);
            this._dtpEndDate.ValueChanged += new System.EventHandler(this._dtpEndDate_ValueChanged);
            // 
            // chbAbDatum
            // 
            resources.ApplyResources(this.chbAbDatum, "chbAbDatum");
            this.chbAbDatum.Name = "chbAbDatum";
            this.chbAbDatum.UseVisualStyleBackColor = true;
            // 
            // _utbPatient
            // 
            this._utbPatient.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            resources.ApplyResources(this._utbPatient, "_utbPatient");
            this._utbPatient.Name = "_utbPatient";
            // 
            // comboBoxCareProviders
            // 
            this.comboBoxCareProviders.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCareProviders.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxCareProviders, "comboBoxCareProviders");
            this.comboBoxCareProviders.Name = "comboBoxCareProviders";
            // 
            // lblBehandler
            // 
            resources.ApplyResources(this.lblBehandler, "lblBehandler");
            this.lblBehandler.Name = "lblBehandler";
            // 
            // _dtpStartDate
            // 
            this._dtpStartDate.DateTime = new System.DateTime(2012, 1, 18, 16, 29, 43, 0);
            this._dtpStartDate.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this._dtpStartDate.FormatProvider = new System.Globalization.CultureInfo("de-DE");
            resources.ApplyResources(this._dtpStartDate, "_dtpStartDate");
            this._dtpStartDate.MaskInput = "{date}";
            this._dtpStartDate.MaxDate = new System.DateTime(2100, 12, 31, 23, 59, 0, 0);
            this._dtpStartDate.Name = "_dtpStartDate";
            this._dtpStartDate.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this._dtpStartDate.Value = new System.DateTime(2012, 1, 18, 16, 29, 43, 0);
            this._dtpStartDate.ValueChanged += new System.EventHandler(this._dtpStartDate_ValueChanged);
            // 
            // _LblPatient
            // 
            resources.ApplyResources(this._LblPatient, "_LblPatient");
            this._LblPatient.BackColor = System.Drawing.Color.Transparent;
            this._LblPatient.Name = "_LblPatient";
            // 
            // _lblInvoiceAccountingType
            // 
            resources.ApplyResources(this._lblInvoiceAccountingType, "_lblInvoiceAccountingType");
            this._lblInvoiceAccountingType.Name = "_lblInvoiceAccountingType";
            // 
            // _cbInvoiceAccountingType
            // 
            this._cbInvoiceAccountingType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbInvoiceAccountingType.FormattingEnabled = true;
            resources.ApplyResources(this._cbInvoiceAccountingType, "_cbInvoiceAccountingType");
            this._cbInvoiceAccountingType.Name = "_cbInvoiceAccountingType";
            // 
            // gbBuchungen
            // 
            this.gbBuchungen.BackColor = System.Drawing.Color.Transparent;
            this.gbBuchungen.Controls.Add(this.grdBuchungen);
            resources.ApplyResources(this.gbBuchungen, "gbBuchungen");
            this.gbBuchungen.Name = "gbBuchungen";
            this.gbBuchungen.TabStop = false;
            // 
            // grdBuchungen
            // 
            this.grdBuchungen.ContextMenuStrip = this.cmsBuchungen;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
            resources.ApplyResources(appearance1, "appearance1");
            appearance1.ForceApplyResources = "FontData|";
            this.grdBuchungen.DisplayLayout.Appearance = appearance1;
            this.grdBuchungen.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.grdBuchungen.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
            resources.ApplyResources(appearance2, "appearance2");
            appearance2.ForceApplyResources = "FontData|";
            this.grdBuchungen.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(appearance4.FontData, "appearance4.FontData");
            resources.ApplyResources(appearance4, "appearance4");
            appearance4.ForceApplyResources = "FontData|";
            this.grdBuchungen.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
            this.grdBuchungen.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance3.BackColor2 = System.Drawing.SystemColors.Control;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(appearance3.FontData, "appearance3.FontData");
            resources.ApplyResources(appearance3, "appearance3");
            appearance3.ForceApplyResources = "FontData|";
            this.grdBuchungen.DisplayLayout.GroupByBox.PromptAppearance = appearance3;
            this.grdBuchungen.DisplayLayout.MaxColScrollRegions = 1;
            this.grdBuchungen.DisplayLayout.MaxRowScrollRegions = 1;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            appearance9.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance9.FontData, "appearance9.FontData");
            resources.ApplyResources(appearance9, "appearance9");
            appearance9.ForceApplyResources = "FontData|";
            this.grdBuchungen.DisplayLayout.Override.ActiveCellAppearance = appearance9;
            appearance5.BackColor = System.Drawing.SystemColors.Highlight;
            appearance5.ForeColor = System.Drawing.SystemColors.HighlightText;
            resources.ApplyResources(appearance5.FontData, "appearance5.FontData");
            resources.ApplyResources(appearance5, "appearance5");
            appearance5.ForceApplyResources = "FontData|";
            this.grdBuchungen.DisplayLayout.Override.ActiveRowAppearance = appearance5;
            this.grdBuchungen.DisplayLayout.Override.AllowMultiCellOperations = Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.None;
            this.grdBuchungen.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grdBuchungen.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance12.FontData, "appearance12.FontData");
            resources.ApplyResources(appearance12, "appearance12");
            appearance12.ForceApplyResources = "FontData|";
            this.grdBuchungen.DisplayLayout.Override.CardAreaAppearance = appearance12;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            resources.ApplyResources(appearance8.FontData, "appearance8.FontData");
            resources.ApplyResources(appearance8, "appearance8");
            appearance8.ForceApplyResources = "FontData|";
            this.grdBuchungen.DisplayLayout.Override.CellAppearance = appearance8;
            this.grdBuchungen.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grdBuchungen.DisplayLayout.Override.CellPadding = 0;
            appearance6.BackColor = System.Drawing.SystemColors.Control;
            appearance6.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance6.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance6.BorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(appearance6.FontData, "appearance6.FontData");
            resources.ApplyResources(appearance6, "appearance6");
            appearance6.ForceApplyResources = "FontData|";
            this.grdBuchungen.DisplayLayout.Override.GroupByRowAppearance = appearance6;
            resources.ApplyResources(appearance7, "appearance7");
            resources.ApplyResources(appearance7.FontData, "appearance7.FontData");
            appearance7.ForceApplyResources = "FontData|";
            this.grdBuchungen.DisplayLayout.Override.HeaderAppearance = appearance7;
            this.grdBuchungen.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance10.BackColor = System.Drawing.SystemColors.Window;
            appearance10.BorderColor = System.Drawing.Color.Silver;
            resources.ApplyResources(appearance10.FontData, "appearance10.FontData");
            resources.ApplyResources(appearance10, "appearance10");
            appearance10.ForceApplyResources = "FontData|";
            this.grdBuchungen.DisplayLayout.Override.RowAppearance = appearance10;
            this.grdBuchungen.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance11.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(appearance11.FontData, "appearance11.FontData");
            resources.ApplyResources(appearance11, "appearance11");
            appearance11.ForceApplyResources = "FontData|";
            this.grdBuchungen.DisplayLayout.Override.TemplateAddRowAppearance = appearance11;
            this.grdBuchungen.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grdBuchungen.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            resources.ApplyResources(this.grdBuchungen, "grdBuchungen");
            this.grdBuchungen.Name = "grdBuchungen";
            this.grdBuchungen.AfterCellActivate += new System.EventHandler(this.grdBuchungen_AfterCellActivate);
            this.grdBuchungen.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grdBuchungen_InitializeLayout);
            this.grdBuchungen.AfterRowActivate += new System.EventHandler(this.grdBuchungen_AfterRowActivate);
            this.grdBuchungen.BeforeRowDeactivate += new System.ComponentModel.CancelEventHandler(this.grdBuchungen_BeforeRowDeactivate);
            this.grdBuchungen.Leave += new System.EventHandler(this.grdBuchungen_Leave);
            this.grdBuchungen.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.grdBuchungen_MouseDoubleClick);
            this.grdBuchungen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdBuchungen_MouseDown);
            // 
            // cmsBuchungen
            // 
            this.cmsBuchungen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bearbeitenToolStripMenuItem,
            this.löschenToolStripMenuItem});
            this.cmsBuchungen.Name = "cmsBuchungen";
            resources.ApplyResources(this.cmsBuchungen, "cmsBuchungen");
            // 
            // bearbeitenToolStripMenuItem
            // 
            this.bearbeitenToolStripMenuItem.Name = "bearbeitenToolStripMenuItem";
            resources.ApplyResources(this.bearbeitenToolStripMenuItem, "bearbeitenToolStripMenuItem");
            this.bearbeitenToolStripMenuItem.Click += new System.EventHandler(this.bearbeitenToolStripMenuItem_Click);
            // 
            // löschenToolStripMenuItem
            // 
            this.löschenToolStripMenuItem.Name = "löschenToolStripMenuItem";
            resources.ApplyResources(this.löschenToolStripMenuItem, "löschenToolStripMenuItem");
            this.löschenToolStripMenuItem.Click += new System.EventHandler(this.löschenToolStripMenuItem_Click);
            // 
            // PLPaymentsView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbBuchungen);
            this.Controls.Add(this.gbFilter);
            this.Name = "PLPaymentsView";
            this.gbFilter.ResumeLayout(false);
            this.gbFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._utbRNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpEndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._utbPatient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpStartDate)).EndInit();
            this.gbBuchungen.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdBuchungen)).EndInit();
            this.cmsBuchungen.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region summary
        /// <summary>
        /// Selects which field PaymentTotals adds up.
        /// </summary>
        internal enum SumColumn
        {
            /// <summary>
            /// Adds up Payment.Amount, the full amount of each payment.
            /// </summary>
            Amount = 0,
            /// <summary>
            /// Adds up Payment.UsedAmount, the part already used of each payment.
            /// </summary>
            AmountUsed = 1,
        }


        /// <summary>
        /// Custom summary that totals Amount or UsedAmount over the whole payment list; the rows
        /// passed in by the grid are not used. For example, payments of 50.00 and 25.50 give 75.50.
        /// </summary>
        internal class PaymentTotals : ICustomSummaryCalculator
        {
            /// <summary>
            /// Fixed at construction; selects which field BeginCustomSummary adds.
            /// </summary>
            private SumColumn _sumColumn;
            /// <summary>
            /// The list is kept by reference. InitializeLayout creates a new calculator for each
            /// bound DataSet, so each one holds the list of its own search.
            /// </summary>
            private List<Payment> _payments;

            /// <summary>
            /// Running total built in BeginCustomSummary and returned by EndCustomSummary.
            /// </summary>
            private double _totals = 0;


            public PaymentTotals(SumColumn sumColumn, List<Payment> payments)
            {
                _sumColumn = sumColumn;
                _payments = payments;

            }

            #region ICustomSummaryCalculator Members

            /// <summary>
            /// Adds the chosen field over every payment in the list, in double. For example,
            /// amounts 50.00 and 25.50 give 75.50, then DisplayFormat shows it with two decimals.
            /// </summary>
            public void BeginCustomSummary(SummarySettings summarySettings, RowsCollection rows)
            {
                // Reset first: the grid can call this more than once on the same calculator, and
                // without the reset the totals would add up across recalculations.
                _totals = 0;
                foreach (Payment currPayment in _payments)
                {
                    switch (_sumColumn)
                    {
                        case SumColumn.Amount:
                            _totals += currPayment.Amount;
                            break;
                        case SumColumn.AmountUsed:
                            _totals += currPayment.UsedAmount;
                            break;
                    }
                }
            }
            /// <summary>
            /// Totals come from BeginCustomSummary alone, so per-row aggregation does nothing.
            /// </summary>
            public void AggregateCustomSummary(SummarySettings summarySettings, UltraGridRow row)
            {
            }
            /// <summary>
            /// Returns the total as a boxed double; the summary's DisplayFormat formats it.
            /// </summary>
            public object EndCustomSummary(SummarySettings summarySettings, RowsCollection rows)
            {
                return _totals;
            }
            #endregion
        }
        #endregion
    }
}
