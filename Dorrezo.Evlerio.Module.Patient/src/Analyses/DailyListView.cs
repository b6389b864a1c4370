/*
 * Shows a paged, three-level list of patients with their Scheine and patient record entries for
 * the current cost center. The user picks a care provider, an accounting mode, an entry filter and
 * either a quarter or a date range. btStart_Click (also reached through the ribbon refresh
 * command) turns these into a DailyListRequest, and LoadData stores the service's answer in _Data
 * and sets the paging total. FillGrid renders one page of _Data into a related DataSet whose page
 * range comes from the paging control or from RefreshGrid. Init resets every selector and runs on
 * InitializeControls and on each cost center change. OnShowUI and OnHideUI bind and release the
 * ribbon commands and swap the main window's accept button, and each print path renders _Data
 * through GetPrintingData.
 */
namespace Dorrezo.Evlerio.Module.Patient.Analyses
{
    using ComboBoxItem = Dorrezo.Evlerio.Beo.Forms.ComboBoxItem;
    using PatientRecordEntry = Dorrezo.Evlerio.Beo.Analyses.SmartObjects.PatientRecordEntry;
    using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
    #region Using

    using System;
    using System.Data;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;
    using Dorrezo.Evlerio.Beo.Analyses;
    using Dorrezo.Evlerio.Security;
    using Dorrezo.Evlerio.Beo.Analyses.SmartObjects;
    using Dorrezo.Evlerio.Client;
    using Dorrezo.Evlerio.Client.Services;
    using Dorrezo.Evlerio.Client.Tools;
    using Dorrezo.Evlerio.Client.UI;
    using Dorrezo.Evlerio.Services.Legacy.Contract.Analyses;
    using Dorrezo.Evlerio.Services.Printing.UI.Contract;
    using Dorrezo.Evlerio.Services.PropertyService.Common;
    using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
    using Dorrezo.Evlerio.Client.DocumentView;
    using StringResources;
    using Dorrezo.Evlerio.Beo.Phr;
    using Dorrezo.Common.Services;
    using Dorrezo.Evlerio.Win;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using Dorrezo.Evlerio.Services.Prg.Common;
    using Dorrezo.Evlerio.Services.Legacy.Contract.Phr;
    using Dorrezo.Evlerio.Services.Catalogs.Contract;
    using Dorrezo.Evlerio.Services.Printing.Contract;
    using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;
    #endregion Using

    /// <summary>
    /// This view is used for showing a list of patients  
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public partial class DailyListView : AnalysesSubView, IDisposable
    {
        #region Constructor

        /// <summary>
        /// Hooks the cost center change so the view resets itself. Dispose removes this handler
        /// with the same null check, so the two must stay in step.
        /// </summary>
        public DailyListView()
        {
            this.InitializeComponent();
            // When UmService is null nothing is subscribed, and a cost center change then leaves
            // the selectors as they are.
            if (this.UmService != null) { this.UmService.CostCenterSelectionChanged += this.userService_CostCenterSelectionChanged; }
        }

        #endregion

        #region Event handling

        private void userService_CostCenterSelectionChanged(object sender, EventArgs e)
        {
            // Rebuilds the selectors and empties the grid. _Data is not reloaded here, so new rows
            // appear only after the next start.
            this.Init();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Accounting Costcenter to display
        /// </summary>
        public CostCenterBase CostCenter
        {
            // Direct cast: a document of another type fails with InvalidCastException, and a null
            // document fails with NullReferenceException.
            get { return ((AnalysesDocument)base.Document).CostCenter; }
        }

        /// <summary>
        /// Defines the key, by which the main view is identified
        /// </summary>
        public static string DefaultSubViewKey
        {
            // Passed as the document key to CreateCentralPrintdocument by all four print commands.
            get { return "DailyListView"; }
        }

        #endregion Properties

        #region General methodes

        /// <summary>
        /// Fills cbFilter with the entry filters from the PHR service plus a synthetic "all" entry,
        /// and selects the first item.
        /// </summary>
        internal void FillFilter()
        {
            BindingList<ComboBoxItem> items = new BindingList<ComboBoxItem>();

            using (IPhrService phrService = Dorrezo.Common.Services.ServiceManager.GetService<IPhrService>())
            {
                // The result is keyed by filter id. The -1 argument asks for the filters of all
                // patients, as the inline note says.
                Dictionary<long, EntryFilter> dict = phrService.GetAllFiltersByPatient(-1).Dictionary;       //ALL = -1

                // Adds the synthetic "all" filter under key -1. Dictionary.Add throws
                // ArgumentException if the service already returned a filter with key -1.
                dict.Add(-1, new EntryFilter(-1, StringResources.SR.PhrView_FilterAll, true, FilterGroupBy.ServicePerson, FilterOrderBy.EntryDateTimeDescending, null, -1, 0, new Dictionary<long, EntryType>())); // Filter.ALL

                foreach (EntryFilter filter in dict.Values)
                {
                    // A filter whose name equals the "all" text goes to position 0, so the
                    // SelectedIndex = 0 below picks it. Every other filter is appended in
                    // dictionary order.
                    if (filter.FilterName.Equals(StringResources.SR.PhrView_FilterAll))
                        items.Insert(0, new ComboBoxItem(filter.FilterName, filter));
                    else
                        items.Add(new ComboBoxItem(filter.FilterName, filter));
                }
                // Each ComboBoxItem shows its Text and yields its Tag, the EntryFilter, as
                // SelectedValue. btStart_Click and GridAfterCellActivate read that value.
                this.cbFilter.DataSource = items;
                this.cbFilter.DisplayMember = "Text";
                this.cbFilter.ValueMember = "Tag";
                this.cbFilter.SelectedIndex = 0;

                // The box is disabled when only the synthetic "all" entry exists, because there is
                // nothing else to choose.
                this.cbFilter.Enabled = cbFilter.Items.Count > 1;
            }


        }

        /// <summary>
        /// index.Key is the 1-based first row of the page and index.Value is the inclusive last
        /// row. For example, page 2 at 10 rows gives Key 11 and Value 20, so the loop visits
        /// positions 10 to 19 of _Data.Patients.
        /// </summary>
        private void FillGrid(KeyValuePair<int, int> index)
        {
            // Paired with SetWaitCursor(false) at the end of the method.
            SetWaitCursor(true);

            DataSet ds = new DataSet("DailyList");
            DataTable dtPatient = new DataTable("Patient");
            DataTable dtSchein = new DataTable("Schein");
            DataTable dtPatientRecordEntries = new DataTable("PatientRecordEntry");

            // Holds the whole patient object. getSelectedPatientContainer and
            // ugPatients_InitializeRow read it back, and GridInitializeLayout hides it.
            dtPatient.Columns.Add("container", typeof(DailyListPatientContainer));
            // Stays empty for every row. GridInitializeLayout gives it an empty caption and a
            // fixed width of 150.
            dtPatient.Columns.Add("placeholder", typeof(string));       //just for Header!
            dtPatient.Columns.Add("patientid", typeof(long));
            dtPatient.Columns.Add("patient", typeof(string));
            dtPatient.Columns.Add("birthdate", typeof(string));
            dtPatient.Columns.Add("opened", typeof(DateTime));

            // Child table for band 1. The hidden "schein" column keeps the object for the
            // double-click handler.
            dtSchein.Columns.Add("schein", typeof(Schein));
            dtSchein.Columns.Add("patientid", typeof(long));
            dtSchein.Columns.Add("creationdate", typeof(DateTime));
            dtSchein.Columns.Add("quarterscheintype", typeof(string));
            dtSchein.Columns.Add("isapproved", typeof(bool));

            // Child table for band 2. The hidden "patientrecordentry" column keeps the object for
            // row coloring and double-click navigation.
            dtPatientRecordEntries.Columns.Add("patientrecordentry", typeof(PatientRecordEntry));
            dtPatientRecordEntries.Columns.Add("patientid", typeof(long));
            dtPatientRecordEntries.Columns.Add("inserted", typeof(DateTime));
            dtPatientRecordEntries.Columns.Add("detailtextlong", typeof(string));
            dtPatientRecordEntries.Columns.Add("typelong", typeof(string));

            // A page is built from a slice of _Data.Patients, so the list is loaded once and
            // paging works only on the client.
            for (int i = index.Key - 1; i < index.Value; i++)
            {
                // Skips positions past the end of the list. With 15 patients and a page of 11 to
                // 20, only positions 10 to 14 produce rows.
                if (i < _Data.Patients.Count)
                {
                    DailyListPatientContainer pc = _Data.Patients[i];

                    DataRow dr = dtPatient.NewRow();
                    dr["container"] = pc;
                    dr["patientid"] = pc.Patient.PatientId;
                    dr["patient"] = pc.Patient.StatisticPatientName;
                    dr["placeholder"] = string.Empty;
                    dr["birthdate"] = pc.Patient.getBirthDayDateString(true);
                    dr["opened"] = pc.Patient.Opened;
                    dtPatient.Rows.Add(dr);

                    // Child rows take their patientid from the Schein itself. The relation below
                    // links them to the patient row carrying the same id.
                    if (pc.Scheine.Count > 0)
                    {
                        foreach (Schein schein in pc.Scheine)
                        {
                            DataRow drSchein = dtSchein.NewRow();
                            drSchein["schein"] = schein;
                            drSchein["patientid"] = schein.PatientId;
                            drSchein["creationdate"] = schein.CreationDate;
                            drSchein["quarterscheintype"] = schein.QuarterScheinType;
                            drSchein["isapproved"] = schein.KVK.IsApproved;
                            dtSchein.Rows.Add(drSchein);
                        }
                    }

                    // Record entries are linked the same way, through pre.PatientId.
                    if (pc.PHR.Count > 0)
                    {
                        foreach (PatientRecordEntry pre in pc.PHR)
                        {
                            DataRow drSchein = dtPatientRecordEntries.NewRow();
                            drSchein["patientrecordentry"] = pre;
                            drSchein["patientid"] = pre.PatientId;
                            drSchein["inserted"] = pre.Inserted;
                            drSchein["detailtextlong"] = pre.DetailTextLong;
                            drSchein["typelong"] = pre.EntryType.TypeLong;
                            dtPatientRecordEntries.Rows.Add(drSchein);
                        }
                    }
                }
            }

            //tables to dataset
            ds.Tables.Add(dtPatient);
            // Table order does not set the band order. The grid takes band 1 and band 2 from the
            // order in which the relations are added below, Schein first and record entries
            // second, and GridInitializeLayout and the mouse handlers rely on that order.
            ds.Tables.Add(dtPatientRecordEntries);
            ds.Tables.Add(dtSchein);


            //patient to schein
            DataColumn parentColumn = dtPatient.Columns["patientid"];
            DataColumn childColumn = dtSchein.Columns["patientid"];
            // This DataRelation constructor creates constraints. Patient ids must therefore be
            // unique in dtPatient, and every child patientid must exist there, or adding the
            // relation throws.
            DataRelation drScheine = new DataRelation("drPatientSchein", parentColumn, childColumn);
            ds.Relations.Add(drScheine);

            //patient to phr
            parentColumn = dtPatient.Columns["patientid"];
            childColumn = dtPatientRecordEntries.Columns["patientid"];
            DataRelation drPRE = new DataRelation("drPatientPRE", parentColumn, childColumn);
            ds.Relations.Add(drPRE);

            // The caption count is the total of _Data, not the page size. With 23 patients on
            // pages of 10 it shows "(23)", and with none it shows the bare title.
            if (this.Document != null) { this.Document.ChildWindow.ChangeSubViewCaption(this.Key, SR.DailyList + (_Data.Patients.Count > 0 ? " (" + _Data.Patients.Count.ToString() + ")" : "")); }

            // Binding the DataSet raises GridInitializeLayout, and ugPatients_InitializeRow runs
            // for each row.
            this.ugPatients.DataSource = ds;

            // Activates the first patient row so keyboard use and the context menu have a current
            // patient.
            if (this.ugPatients.Rows.Count > 0)
            {
                this.ugPatients.Rows[0].Selected = true;
                this.ugPatients.ActiveRow = this.ugPatients.Rows[0];
            }

            SetWaitCursor(false);
        }

        /// <summary>
        /// Returns the container of the active row only when it is a patient row (band 0). A Schein
        /// row, an entry row or no active row gives null.
        /// </summary>
        internal DailyListPatientContainer getSelectedPatientContainer()
        {
            DailyListPatientContainer pc = null;

            UltraGridRow row = this.ugPatients.ActiveRow;

            if (row != null && row.Band.Index == 0)
                pc = (DailyListPatientContainer)row.Cells["container"].Value;

            return pc;
        }


        /// <summary>
        /// Init paging/costcenter/care providers/abrechnungsart/filter/statistic with costcenter and default filter
        /// </summary>
        internal void Init()
        {
            // Reads the saved page size before handing it to the paging control.
            LoadPagingMaxRowCount();
            _CountControl.RowCountPerPage = _PagingMaxRowCount;
            _CountControl.ShowExpandCollapse = true;
            // Clears the binding and disables the box before the helper refills it for the new
            // cost center.
            comboBoxCareProviders.DataSource = null;
            comboBoxCareProviders.Enabled = false;
            StatisticHelper.FillCareProviders(CostCenter, comboBoxCareProviders, true, null);
            StatisticHelper.FillAbrechnungsArt(CostCenter, cbAccountingMode);
            FillFilter();
            // Setting Checked to a value it already holds raises no CheckedChanged event. Both
            // handlers are therefore called directly, so the quarter box and the date pickers
            // always end up enabled to match.
            _rbTimeSpan.Checked = true;
            _rbQuarter_CheckedChanged(null, null);
            _rbTimeSpan_CheckedChanged(null, null);
            // The items are cleared before refilling, so each call to Init, including every
            // cost center change, leaves exactly one set of quarter entries.
            _cbQuartal.Items.Clear();
            // Quarter items come from StatisticHelper, and the first one is selected.
            _cbQuartal.Items.AddRange(StatisticHelper.GetQuarterItems(8, 0));
            _cbQuartal.SelectedIndex = 0;
            // Both date pickers start on today, so a range search with no other input covers a
            // single day.
            _dtpStartDate.Value = DateTime.Today;
            _dtpMaxDate.Value = DateTime.Today;
            // Empties the grid until the user presses start again.
            ugPatients.DataSource = null;
        }

        /// <summary>
        /// The base initialization runs first, then the view's own reset.
        /// </summary>
        public override void InitializeControls()
        {
            base.InitializeControls();
            Init();
        }


        /// <summary>
        /// Replaces _Data with the service result for the request and passes the patient count to
        /// paging. The grid itself is filled by FillGrid.
        /// </summary>
        internal void LoadData(DailyListRequest dlr)
        {
            SetWaitCursor(true);

            using (IAnalysesService analysesService = Dorrezo.Common.Services.ServiceManager.GetService<IAnalysesService>())
            {
                _Data = analysesService.GetDailyList(dlr);
            }

            // Updates both the base class and _CountControl through the override below.
            SetPagingTotalRowCount(_Data.Patients.Count);

            // Focus and Select move keyboard input to the grid after a load.
            this.ugPatients.Focus();
            this.ugPatients.Select();

            SetWaitCursor(false);
        }

        /// <summary>
        /// Reads the page size from the current user's property container under the view's path.
        /// Without a stored value the size is 10.
        /// </summary>
        private void LoadPagingMaxRowCount()
        {
            IPropertyContainer propertyContainer = AppRuntime.PropertyService.GetPropertyContainer(
                World.Instance.CurrentUser.ID, UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath(_AnalysesDailyListKey)), false);

            if (propertyContainer == null)
            {
                // A missing container stops Init with an exception instead of using a default.
                throw new ArgumentNullException("property container");
            }

            // The key is run through ExtractKey here before the lookup.
            _PagingMaxRowCount = propertyContainer.GetInt32(UncPathHelper.ExtractKey(_PagingKey), 10);
        }


        /// <summary>
        /// Renders the page the paging control currently shows and selects its first row again.
        /// </summary>
        internal void RefreshGrid()
        {
            FillGrid(new KeyValuePair<int, int>(_CountControl.CurrentPageStartIndex, _CountControl.CurrentPageEndIndex));
            if (this.ugPatients.Rows.Count > 0)
            {
                this.ugPatients.Rows[0].Selected = true;
                this.ugPatients.ActiveRow = this.ugPatients.Rows[0];
            }
        }

        /// <summary>
        /// Setzt die Abrechnungsstart-Schaltfläche in den Modus um bei Enter ditekt abrechnen zu können
        /// </summary>
        /// <param name="enable">true - wenn Start-Schaltfläche auf Enter reagieren soll</param>
        public void SetAccountingStartButtonAsAcceptButton(bool enable)
        {
            // Enabling stores the main window's current accept button and installs btStart, so
            // Enter runs the list. Disabling puts the stored button back. The calls have to
            // alternate: two enables in a row would store btStart as the earlier button.
            if (enable)
            {
                _FormerAcceptButton = AppRuntime.MainWindow.AcceptButton;
                AppRuntime.MainWindow.AcceptButton = btStart;
                // Focus and Select move input to btStart, so the first Enter goes to it.
                btStart.Focus();
                btStart.Select();
            }
            else
            {
                // Restores whatever was stored by the last enable, which is null if enable never
                // ran.
                AppRuntime.MainWindow.AcceptButton = _FormerAcceptButton;
            }
        }

        /// <summary>
        /// Handle user changes to paging (must be saved)
        /// </summary>
        private void SavePagingMaxRowCount()
        {
            // Uses the same user and path as LoadPagingMaxRowCount, so a saved value is found on
            // the next Init.
            IPropertyContainer propertyContainer = AppRuntime.PropertyService.GetPropertyContainer(
                World.Instance.CurrentUser.ID, UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath(_AnalysesDailyListKey)), false);

            if (propertyContainer == null)
            {
                throw new ArgumentNullException("property container");
            }

            // The value is written with _PagingKey as given, then the container is persisted.
            propertyContainer.SetInt32(_PagingKey, _PagingMaxRowCount);

            AppRuntime.PropertyService.SaveProperties(propertyContainer);
        }

        /// <summary>
        /// Sets the total row count of the main view
        /// </summary>
        /// <param name="totalRowCount">Total row count of the main view</param>
        public override void SetPagingTotalRowCount(int totalRowCount)
        {
            // The base class runs first, then the view's own paging control gets the total.
            base.SetPagingTotalRowCount(totalRowCount);

            this._CountControl.TotalRowCount = totalRowCount;
        }

        /// <summary>
        /// Enable or disable the wait cursor
        /// </summary>
        /// <param name="set">Indicator if the wait cursor should be enabled or disabled.</param>
        internal void SetWaitCursor(bool set)
        {
            // Sets both the control cursor and UseWaitCursor, and clears both again when set is
            // false.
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
        /// Handles sizing of patient view
        /// </summary>
        private void SizeGrid(UltraGridLayout layout)
        {
            SortedList<string, int> percentageColumnList = new SortedList<string, int>();
            percentageColumnList.Add("patient", 11);
            percentageColumnList.Add("birthdate", 8);
            percentageColumnList.Add("scheinquarter", 8);
            percentageColumnList.Add("leistungdate", 8);
            percentageColumnList.Add("leistung", 20);
            percentageColumnList.Add("careprovider", 10);
            percentageColumnList.Add("errormessage", 20);

            GridHelper.StyleUltraGridLayout(layout, percentageColumnList);
        }


        /// <summary>
        /// Shows the pdf viewer
        /// </summary>
        /// <param name="data">pdf document data</param>
        /// <param name="title">title</param>
        internal void ShowPdfViewer(byte[] data, string title)
        {
            // A null or empty buffer opens no viewer.
            if (data != null && data.Length > 0)
                PdfService.ShowPDFInAnyViewer(data, title, false);
        }

        #endregion General methodes

        #region Print methodes

        /// <summary>
        /// Builds the printout from the current selections and from _Data, and returns the rendered
        /// bytes. Print writes them to a .pdf file, and Print2CentralPrint hands them to the
        /// central print service.
        /// </summary>
        private byte[] GetPrintingData()
        {
            //the id = 0  is a dummy entry and results in an invalid
            //non-existent a mandatory individual, Kvk, -schein from..
            long? careProviderId = null;

            // -1 is the "no care provider" item. SelectedValue must hold a boxed long, or the
            // unboxing cast throws.
            if (((long)this.comboBoxCareProviders.SelectedValue) != -1)
                careProviderId = (long)this.comboBoxCareProviders.SelectedValue;


            // StatisticHelper chooses between the quarter item and the date pickers, depending on
            // whether _rbQuarter is checked.
            DateTime startDate = StatisticHelper.GetStartDate(this._rbQuarter.Checked, this._cbQuartal.SelectedItem as StatisticHelper.QuarterItem, this._dtpStartDate.DateTime);
            DateTime endDate = StatisticHelper.GetEndDate(this._rbQuarter.Checked, this._cbQuartal.SelectedItem as StatisticHelper.QuarterItem, this._dtpMaxDate.DateTime);

            // If the range is longer than NumberOfMonthStatic months, the start is moved to that
            // many months before the end. The picker is not changed here.
            if (startDate.AddMonths(PatientListByLeistungRequest.NumberOfMonthStatic) < endDate)
            {//adjust to server logic
                startDate = endDate.AddMonths(-PatientListByLeistungRequest.NumberOfMonthStatic);
            }

            AnalysesPrintDailyList p = new AnalysesPrintDailyList();

            // A null careProviderId compared with > 0 is false, so no care provider is passed when
            // the "no care provider" item is selected.
            p.CreatePrintingData(this.CostCenter, careProviderId > 0 ? CareProvider.FindByID((long)careProviderId) : null, startDate, endDate, _Data, (AccountingMode)this.cbAccountingMode.SelectedValue, (EntryFilter)this.cbFilter.SelectedValue);
            return p.Print();
        }

        /// <summary>
        /// Print the daily list
        /// </summary>
        /// <param name="descriptor">Descriptor for central print</param>
        internal IPrintDocumentDescriptor Print(IPrintDocumentDescriptor descriptor, bool showPreview, bool showSettings)
        {
            // Nothing loaded yet: shows an error and returns null instead of a descriptor.
            if (this._Data == null)
            {
                MessageDialog.ShowError(SR.Print_NoData);
                return null;
            }

            long documentId = descriptor.DocumentID;

            try
            {
                // Any failure from here on is caught below and reported as a print error.
                byte[] tmp = this.GetPrintingData();

                // Write File to TempFile
                string filename = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "Tagesliste.pdf");

                System.IO.File.WriteAllBytes(filename, tmp);

                // Fetched outside the using block below; the PDF service is not disposed here.
                IPdfHandlingService prns = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IPdfHandlingService>();

                // Get Print Service
                using (IPrintService service = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IPrintService>())
                {
                    // This throw is caught by the handler below, so the user sees the general
                    // print error.
                    if (service == null) { throw new Exception("print service not found."); }
                    // Initially create the PrintingSettings
                    ProfileSettingsResult profileSettings = service.CreatePrintSettings(descriptor);

                    // Do not show any GUI, if preview button has been pressed. = show Reporting viewer
                    if (showPreview)
                    {
                        // Preview only opens the file, yet still counts as a successful print.
                        prns.ShowPDFInAnyViewer(filename, true);
                        descriptor.SuccessfulPrinted = true;
                    }
                    else
                    {
                        // Show the settings dialog
                        if (showSettings)
                        {
                            // The dialog's result replaces the settings created above.
                            profileSettings = service.ShowPrintSettings(descriptor);
                        }

                        // Print the report.
                        if (profileSettings.IsPrintingAllowed)
                        {
                            // Printing runs only when the settings allow it. Otherwise
                            // SuccessfulPrinted is left as it was.
                            prns.Print(filename, profileSettings.PrintingSettings.ProfilePrinterSettings, profileSettings.PrintingSettings.ProfilePageSettings);
                            descriptor.SuccessfulPrinted = true;

                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception, including one from generating the data, marks the print as failed
                // and shows a single message.
                descriptor.SuccessfulPrinted = false;
                MessageDialog.ShowError(SR.PrintError);
            }

            // The same descriptor comes back, with SuccessfulPrinted set by the path taken.
            return descriptor;
        }

        internal void Print(object sender, CommandEventArgs e)
        {
            // Ribbon print: default settings, no dialog and no preview.
            IPrintDocumentDescriptor descriptor = StatisticHelper.CreateCentralPrintdocument(this.PdfService, this.UmService, DefaultSubViewKey, SR.DailyList);
            // Print the report.
            Print(descriptor, false, false);
        }

        internal void PrintPreview(object sender, CommandEventArgs e)
        {
            IPrintDocumentDescriptor descriptor = StatisticHelper.CreateCentralPrintdocument(this.PdfService, this.UmService, DefaultSubViewKey, SR.DailyList);
            // Preview sets a document version before it calls Print.
            descriptor.DocumentVersion = "1.0";

            Print(descriptor, true, false);
        }

        internal void PrintSettings(object sender, CommandEventArgs e)
        {
            IPrintDocumentDescriptor descriptor = StatisticHelper.CreateCentralPrintdocument(this.PdfService, this.UmService, DefaultSubViewKey, SR.DailyList);

            // Shows the settings dialog before printing.
            Print(descriptor, false, true);
        }

        internal void Print2CentralPrint(object sender, CommandEventArgs e)
        {
            // The descriptor is built before the data check, and it is simply dropped when nothing
            // is loaded.
            IPrintDocumentDescriptor descriptor = StatisticHelper.CreateCentralPrintdocument(this.PdfService, this.UmService, DefaultSubViewKey, SR.DailyList);
            // Printing is refused when nothing has been loaded yet, as in Print.
            if (this._Data == null)
            {
                MessageDialog.ShowError(SR.Print_NoData);
                return;
            }
            if (descriptor == null) throw new ArgumentNullException("NULL");


            // Get Print Service
            using (IPrintService service = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IPrintService>())
            {
                if (service == null) { throw new Exception("print service not found."); }

                // Sends the generated bytes straight to central print, without the temp file Print
                // uses.
                service.Put2CentralPrintWithContent(descriptor, this.GetPrintingData());
            }
        }

        #endregion Print methodes

        #region - grid, paging, search and view events -

        /// <summary>
        /// User expands all in list
        /// </summary>
        private void _CountControl_ExpandAll(object sender, EventArgs e)
        {
            // true makes the expansion recursive, so Scheine and record entries of every patient
            // are shown.
            ugPatients.Rows.ExpandAll(true);
        }

        /// <summary>
        /// User collapses all in list
        /// </summary>
        private void _CountControl_CollapseAll(object sender, EventArgs e)
        {
            // true collapses every level.
            ugPatients.Rows.CollapseAll(true);
        }


        /// <summary>
        /// Paging changed
        /// </summary>
        private void _CountControl_PagingChanged(object sender, Dorrezo.Evlerio.Win.PagingChangedEventArgs e)
        {
            // A changed page size is saved first. The page is rendered when its end is at or after
            // its start. Start 1 with end 0 is the empty result: the grid is cleared and the
            // caption loses its count.
            KeyValuePair<int, int> index = new KeyValuePair<int, int>(e.PageStartIndex, e.PageEndIndex);
            if (_PagingMaxRowCount != e.RowCountPerPage)
            {
                _PagingMaxRowCount = e.RowCountPerPage;
                this.SavePagingMaxRowCount();
            }

            // keine Patienten gefunden
            if (index.Value >= index.Key)
                this.FillGrid(index);
            else if (index.Key == 1 && index.Value == 0)
            {
                this.ugPatients.DataSource = null;
                if (this.Document != null) { this.Document.ChildWindow.ChangeSubViewCaption(this.Key, SR.DailyList); }
            }
        }

        /// <summary>
        /// Fill the grid
        /// </summary>
        private void GridInitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                // The grid is read-only. A click selects the whole row, and the header click
                // allows sorting on several columns.
                e.Layout.Override.AllowUpdate = DefaultableBoolean.False;
                e.Layout.Override.AllowRowSummaries = AllowRowSummaries.False;
                e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
                e.Layout.Override.ExpansionIndicator = ShowExpansionIndicator.CheckOnExpand;
                e.Layout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
                e.Layout.Override.MergedCellStyle = MergedCellStyle.Always;
                e.Layout.Override.MergedCellContentArea = MergedCellContentArea.VisibleRect;
                e.Layout.Override.RowSizingAutoMaxLines = 3;
                e.Layout.Override.RowSizing = RowSizing.AutoFree;
                // Alternate rows get a light blue background.
                e.Layout.Override.RowAlternateAppearance.BackColor = Color.FromArgb(222, 231, 245);
                e.Layout.Override.SelectTypeCell = SelectType.Single;
                e.Layout.Override.SelectTypeRow = SelectType.Single;

                e.Layout.AutoFitStyle = AutoFitStyle.None;

                e.Layout.Bands[0].Override.RowSelectors = DefaultableBoolean.False;
                // No data gives the "no patient" text, one patient gives "1 " with the singular,
                // and any other count, 0 included, gives the number with the plural. The count is
                // the total of _Data, not the page.
                e.Layout.Bands[0].SummaryFooterCaption = this._Data != null ? this._Data.Patients.Count == 1 ? "1 " + SR.DailyListView_Patient : this._Data.Patients.Count.ToString() + " " + SR.DailyListView_Patients : SR.DailyListView_NoPatient;

                // The object and key columns are needed for lookups and relations but are never
                // shown.
                e.Layout.Bands[0].Columns["container"].Hidden = true;
                e.Layout.Bands[0].Columns["patientid"].Hidden = true;
                e.Layout.Bands[0].Columns["opened"].Hidden = true;
                e.Layout.Bands[0].Columns["placeholder"].Header.Caption = string.Empty; // placeholder to set height of header
                e.Layout.Bands[0].Columns["patient"].Header.Caption = SR.DailyListView_Header_Name;
                e.Layout.Bands[0].Columns["birthdate"].Header.Caption = SR.DailyListView_Header_BirthDate;

                // Equal minimum and maximum widths fix these columns at 150, 650 and 100.
                e.Layout.Bands[0].Columns["placeholder"].MinWidth = 150;
                e.Layout.Bands[0].Columns["placeholder"].MaxWidth = 150;
                e.Layout.Bands[0].Columns["patient"].MinWidth = 650;
                e.Layout.Bands[0].Columns["patient"].MaxWidth = 650;
                // The patient column sorts through AnalysesPatientSortComparer instead of its
                // text.
                e.Layout.Bands[0].Columns["patient"].SortComparer = new AnalysesPatientSortComparer();
                e.Layout.Bands[0].Columns["birthdate"].CellAppearance.TextHAlign = HAlign.Center;
                e.Layout.Bands[0].Columns["birthdate"].MinWidth = 100;
                e.Layout.Bands[0].Columns["birthdate"].MaxWidth = 100;

                // The URL style makes the name look clickable. GridAfterCellActivate opens the
                // patient when this cell becomes active.
                e.Layout.Bands[0].Columns["patient"].Style = ColumnStyle.URL; // mainly for open and color indicator

                // Default order is by name, then by birth date, both ascending (false means not
                // descending).
                e.Layout.Bands[0].SortedColumns.Clear();
                e.Layout.Bands[0].SortedColumns.Add("patient", false);
                e.Layout.Bands[0].SortedColumns.Add("birthdate", false);

                // Band 1 holds the Scheine: objects and keys are hidden, creation dates use
                // day.month.year, and the rows are sorted by Schein type, descending.
                e.Layout.Bands[1].Columns["schein"].Hidden = true;
                e.Layout.Bands[1].Columns["patientid"].Hidden = true;
                e.Layout.Bands[1].Columns["quarterscheintype"].Header.Caption = SR.DailyListView_Header_Schein;
                e.Layout.Bands[1].Columns["creationdate"].Header.Caption = SR.DailyListView_Header_CreationDate;
                e.Layout.Bands[1].Columns["isapproved"].Header.Caption = SR.DailyListView_Header_IsApproved;
                e.Layout.Bands[1].Columns["creationdate"].CellAppearance.TextHAlign = HAlign.Center;
                e.Layout.Bands[1].Columns["isapproved"].CellAppearance.TextHAlign = HAlign.Center;
                e.Layout.Bands[1].Columns["creationdate"].Format = "dd.MM.yyyy";

                e.Layout.Bands[1].SortedColumns.Clear();
                e.Layout.Bands[1].SortedColumns.Add("quarterscheintype", true);

                // Band 2 holds the record entries: newest entries first, then by type and text
                // ascending, with the long text allowed to wrap.
                e.Layout.Bands[2].Columns["patientrecordentry"].Hidden = true;
                e.Layout.Bands[2].Columns["patientid"].Hidden = true;
                e.Layout.Bands[2].Columns["detailtextlong"].Header.Caption = SR.DailyListView_Header_DetailTextLong;
                e.Layout.Bands[2].Columns["inserted"].Header.Caption = SR.DailyListView_Header_Inserted;
                e.Layout.Bands[2].Columns["typelong"].Header.Caption = SR.DailyListView_Header_Type;
                e.Layout.Bands[2].Columns["typelong"].MinWidth = 150;
                e.Layout.Bands[2].Columns["typelong"].MaxWidth = 150;
                e.Layout.Bands[2].Columns["detailtextlong"].CellMultiLine = DefaultableBoolean.True;
                e.Layout.Bands[2].Columns["inserted"].CellAppearance.TextHAlign = HAlign.Center;
                e.Layout.Bands[2].Columns["inserted"].Format = "dd.MM.yyyy";

                e.Layout.Bands[2].SortedColumns.Clear();
                e.Layout.Bands[2].SortedColumns.Add("inserted", true);
                e.Layout.Bands[2].SortedColumns.Add("typelong", false);
                e.Layout.Bands[2].SortedColumns.Add("detailtextlong", false);

                // Only patient-band columns are sized to the visible rows, and their cells get
                // Activation.Disabled.
                foreach (UltraGridColumn col in e.Layout.Bands[0].Columns)
                {
                    col.PerformAutoResize(PerformAutoSizeType.VisibleRows);
                    col.CellActivation = Activation.Disabled;
                }


                e.Layout.AutoFitStyle = AutoFitStyle.None;

            }
            catch (Exception ex)
            {
                // Any exception in the layout code ends the setup at that point and is only
                // traced.
                Trace.WriteLine(ex.Message);
            }
        }

        private void GridResize(object sender, EventArgs e)
        {
        }

        #endregion - grid events -

        private void btExpand_Click(object sender, EventArgs e)
        {
            this.ugPatients.Rows.ExpandAll(true);
        }

        private void btCollapse_Click(object sender, EventArgs e)
        {
            this.ugPatients.Rows.CollapseAll(true);
        }

        private void btStart_Click(object sender, EventArgs e)
        {
            // Builds the request from the current selections and loads it. OnRefresh runs the same
            // path.
            var dlr = new DailyListRequest();

            long _invalid = 0;
            long careProviderId = 0;

            // An id of -1 or 0 both end up as -1 in the request. For example, selecting -1 leaves
            // careProviderId at 0, which the next line turns into -1, while selecting 42 sends 42.
            if (((long)this.comboBoxCareProviders.SelectedValue) != -1)
                careProviderId = (long)this.comboBoxCareProviders.SelectedValue;

            dlr.CareProviderId = careProviderId != _invalid ? careProviderId : -1;
            // CostCenter comes from the hosting AnalysesDocument.
            dlr.CostCenterId = this.CostCenter.ID;
            dlr.From = StatisticHelper.GetStartDate(this._rbQuarter.Checked, this._cbQuartal.SelectedItem as StatisticHelper.QuarterItem, this._dtpStartDate.DateTime);
            dlr.Until = StatisticHelper.GetEndDate(this._rbQuarter.Checked, this._cbQuartal.SelectedItem as StatisticHelper.QuarterItem, this._dtpMaxDate.DateTime);

            // Same limit as in GetPrintingData, but here it uses
            // DailyListRequest.NumberOfMonthStatic. The shortened start is also written back into
            // _dtpStartDate so the user sees the range that was used.
            if (dlr.From.Value.AddMonths(DailyListRequest.NumberOfMonthStatic) < dlr.Until)
            {//adjust to server logic
                dlr.From = dlr.Until.Value.AddMonths(-DailyListRequest.NumberOfMonthStatic);
                this._dtpStartDate.DateTime = dlr.From.Value;
            }

            // With AccountingMode.None the request keeps its own default.
            if ((AccountingMode)cbAccountingMode.SelectedValue != AccountingMode.None) dlr.AccountingMode = (AccountingMode)cbAccountingMode.SelectedValue;

            //filter
            EntryFilter ef = cbFilter.SelectedValue as EntryFilter;
            // The synthetic "all" filter sends its id -1. A null selection leaves FilterId unset.
            if (ef != null)
                dlr.FilterId = ef.IdFilter;

            // Loads the data synchronously on the UI thread.
            LoadData(dlr);
        }

        private void CloseDocument(object sender, CommandEventArgs e)
        {
            // Bound to the ribbon cancel command in OnShowUI.
            base.Document.ChildWindow.Close();
        }

        #region - view events -

        protected override void OnShowUI(EventArgs e)
        {
            try
            {
                // Switches the ribbon to its main tab before the commands are bound.
                this.UiService.ShowTab("ribbon.main");

                // Navigate
                // Refresh - This command has been devined in the ribbon.xml file of Dorrezo.Evlerio (Module), thus it is globally available.
                ApplicationCommand command = UiService["General.Analyses.Refresh"];
                // The command can be missing. When it is there, the ribbon refresh entry is linked
                // to it and handled by OnRefresh.
                if (command != null)
                {
                    UiService.GetMenu("ribbon.print.refresh", "ribbon.centralprint.edit").LinkedCommand = command;
                    command.CommandHandler = this.OnRefresh;
                    command.Enabled = true;
                }

                // The cancel button closes the hosting child window.
                command = UiService.BindCommand("ribbon.cancel", "Patient.RootData.Cancel", new Dorrezo.Evlerio.Client.DocumentView.CommandEventHandler(CloseDocument));
                command.Enabled = true;

                // Printing
                UiService["CPV.Preview"].Visible = true;
                UiService["CPV.Settings"].Visible = true;

                // The four print commands route to Print, PrintPreview, PrintSettings and
                // Print2CentralPrint. OnHideUI disables them again.
                UiService.BindCommand("ribbon.print", "CPV.Print", new CommandEventHandler(this.Print)).Enabled = true;
                UiService.BindCommand("ribbon.cpv.printpreview", "CPV.Preview", new CommandEventHandler(this.PrintPreview)).Enabled = true;
                UiService.BindCommand("ribbon.cpv.printsettings", "CPV.Settings", new CommandEventHandler(this.PrintSettings)).Enabled = true;
                UiService.BindCommand("ribbon.print.centralprint", "ribbon.print.centralprint", new CommandEventHandler(this.Print2CentralPrint)).Enabled = true;


                // Keyboard focus returns to the grid only when a row is active.
                if (this.ugPatients.ActiveRow != null) ugPatients.Focus();

            }
            catch (Exception ex)
            {
                // A failure while binding commands is traced and does not stop the base call, the
                // title update or the accept-button swap.
                Trace.WriteLine(string.Format("OnShowUI (DailyListView): {0}", ex.Message));
            }

            // The base call runs after the commands are bound.
            base.OnShowUI(e);

            // titelung anpassen
            ((AnalysesDocument)base.Document).ForceUpdateTitle(String.Format("{0}", SR.DailyList));

            // Enter now starts the list while the view is shown. OnHideUI and Dispose undo this.
            SetAccountingStartButtonAsAcceptButton(true);
        }

        protected override void OnHideUI(EventArgs e)
        {
            // These indexer lookups have no null checks, unlike the refresh lookup in OnShowUI.
            UiService["General.Analyses.Refresh"].Enabled = false;

            UiService["CPV.Print"].Enabled = false;
            UiService["CPV.Preview"].Enabled = false;
            UiService["CPV.Settings"].Enabled = false;

            // The preview and settings entries are hidden again; print is only disabled.
            UiService["CPV.Preview"].Visible = false;
            UiService["CPV.Settings"].Visible = false;

            UiService["ribbon.print.centralprint"].Enabled = false;

            base.OnHideUI(e);

            // titelung anpassen
            ((AnalysesDocument)base.Document).ForceUpdateTitle(String.Format("{0}", SR.Analyses));
            // Puts back the accept button that was stored in OnShowUI.
            SetAccountingStartButtonAsAcceptButton(false);
        }

        private void OnRefresh(object sender, CommandEventArgs e)
        {
            // Refresh repeats a full start with the current selections, so it queries the service
            // again instead of redrawing _Data.
            btStart_Click(null, null);
        }

        #endregion - view events -

        #region Grid and tree view events

        private void GridAfterCellActivate(object sender, System.EventArgs e)
        {
            // Reacts only when a cell of the "patient" column becomes active.
            if (ugPatients.ActiveCell != null && this.ugPatients.ActiveCell.Column != null && string.Compare(this.ugPatients.ActiveCell.Column.Key, "patient") == 0)
            {
                long patientId = (long)ugPatients.ActiveCell.Row.Cells["patientid"].Value;

                // The chosen entry filter is passed on, so the patient document opens with the
                // same filter.
                EntryFilter entryFilter = cbFilter.SelectedValue as EntryFilter;

                PhrService.OpenPatientDocument(patientId, entryFilter, false);
                this.ugPatients.ActiveCell.Refresh();
                // Clearing the active cell lets the same cell activate again on the next click,
                // and the row stays selected.
                this.ugPatients.ActiveCell = null;
                if (this.ugPatients.ActiveRow != null) this.ugPatients.ActiveRow.Selected = true;
            }
        }

        private void ugPatients_AfterRowActivate(object sender, System.EventArgs e)
        {
            DailyListPatientContainer pc = this.getSelectedPatientContainer();

            if (pc != null)
            {

            }
            else
            {

            }
        }

        private void ugPatients_BeforeRowDeactivate(object sender, CancelEventArgs e)
        {
        }

        private void ugPatients_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Runs only on the first initialization of a row, not on reinitializations.
            if (!e.ReInitialize)
            {
                try
                {
                    if (e.Row.Band == this.ugPatients.DisplayLayout.Bands[0])
                    {
                        DailyListPatientContainer pc = e.Row.Cells["container"].Value as DailyListPatientContainer;

                        // Patient rows take the patient's color only when PatientColor is
                        // non-zero.
                        if (pc != null && pc.Patient != null && pc.Patient.PatientColor != 0)
                            e.Row.Appearance.BackColor = pc.Patient.Color;
                    }

                    else if (e.Row.Band == this.ugPatients.DisplayLayout.Bands[1])
                    {
                    }
                    else if (e.Row.Band == this.ugPatients.DisplayLayout.Bands[2])
                    {
                        // Entry rows color their row selector through the entry's getColor.
                        PatientRecordEntry pre = (PatientRecordEntry)e.Row.Cells["patientrecordentry"].Value;
                        
                        e.Row.RowSelectorAppearance.BackColor = pre.getColor();
                    }
                }
                catch (ArgumentException)
                {
                    // invalid chars in check digit, no show
                }
            }
        }

        private void ugPatients_Leave(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// A left double-click on a Schein row opens the patient and selects that Schein. On an
        /// entry row it opens the patient at that entry. Patient rows do nothing here.
        /// </summary>
        private void ugPatients_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // Ermittle die Stelle des Doppelklicks.
                UltraGridRow gridRow = GridHelper.GetRowAtPoint(ugPatients, e.Location);

                if (gridRow != null && gridRow.Band.Index == 1)
                {
                    long patientId = (long)gridRow.Cells["patientid"].Value;
                    Schein selectedSchein = (Schein)gridRow.Cells["schein"].Value;

                    // The patient document must be open before the Schein can be selected in it.
                    PhrService.OpenPatientDocument(patientId, Dorrezo.Evlerio.Beo.PatientManagement.PatientSubviewChoice.Unknown, false);
                    SmService.SelectScheinInView(selectedSchein.ScheinId, true);
                }
                else if (gridRow != null && gridRow.Band.Index == 2)
                {
                    long patientId = (long)gridRow.Cells["patientid"].Value;
                    PatientRecordEntry selectedPatientRecordEntry = (PatientRecordEntry)gridRow.Cells["patientrecordentry"].Value;
                    PhrService.OpenPatientDocument(patientId, selectedPatientRecordEntry.IDEntry, false);
                }
            }
        }

        private void ugPatients_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // A right-click first selects and activates the row under the mouse, so the
                // context menu works on that row.
                UltraGridRow gridRow = Dorrezo.Evlerio.Client.Tools.GridHelper.GetRowAtPoint(this.ugPatients, e.Location);

                if (gridRow != null)
                {
                    gridRow.Selected = true;
                    this.ugPatients.ActiveRow = gridRow;
                }
            }
        }

        #endregion

        private void cmsDailyList_Opening(object sender, CancelEventArgs e)
        {
            // The menu opens only for an active patient row. For Scheine, entries or an empty grid
            // it is canceled.
            DailyListPatientContainer pc = getSelectedPatientContainer();
            if (pc != null)
            {
                // Both items are disabled whenever the menu is shown.
                this.tsmiPrint.Enabled = false;
                this.tsmiDelete.Enabled = false;
            }
            else
                e.Cancel = true;
        }

        #region DatumVorgabe

        private void _rbQuarter_CheckedChanged(object sender, EventArgs e)
        {
            // The quarter box is usable only while quarter mode is checked.
            this._cbQuartal.Enabled = this._rbQuarter.Checked;
        }

        private void _rbTimeSpan_CheckedChanged(object sender, EventArgs e)
        {
            // Both date pickers follow the time-span radio button.
            this._dtpStartDate.Enabled = this._rbTimeSpan.Checked;
            this._dtpMaxDate.Enabled = this._rbTimeSpan.Checked;
        }

        private void _dtpStartDate_Validating(object sender, CancelEventArgs e)
        {
            // The shared helper checks the two pickers together. The last argument is true when
            // the start date is the one being validated.
            StatisticHelper.DateTimeValidating(this._dtpStartDate, this._dtpMaxDate, e, true);
        }

        private void _dtpMaxDate_Validating(object sender, CancelEventArgs e)
        {
            // The same check with false, for the end date.
            StatisticHelper.DateTimeValidating(this._dtpStartDate, this._dtpMaxDate, e, false);
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Releases the resources.
        /// </summary>
        /// <param name="disposing">True if disposing, false if finalizing</param>
        protected override void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls do nothing.
            if (!this._Disposed)
            {
                try
                {
                    if (disposing)
                    {
                        // release managed resources here..
                        if (this.UmService != null) { this.UmService.CostCenterSelectionChanged -= this.userService_CostCenterSelectionChanged; }
                        // Gives the main window its earlier accept button back if this view still
                        // holds it.
                        if (AppRuntime.MainWindow.AcceptButton == btStart) { this.SetAccountingStartButtonAsAcceptButton(false); }

                        if (components != null)
                        {
                            components.Dispose();
                        }
                    }
                }
                finally
                {
                    // Runs even if the managed cleanup throws, and _Disposed is set only after the
                    // base call.
                    base.Dispose(disposing);
                }
                this._Disposed = true;
            }

        }

        #endregion
    }
}
