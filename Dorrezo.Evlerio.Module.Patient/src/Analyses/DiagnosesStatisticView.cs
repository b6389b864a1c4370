/*
 * Lists the diagnoses a cost center recorded in a period, with paging, opening of patients and
 * records, and PDF printing. Start (or the ribbon refresh) reads the search panel into a
 * DiagnosesStatisticRequest, and LoadData asks IAnalysesService for a DiagnosesStatistic, which it
 * keeps in _Data. LoadData then hands the total to the paging control, and the control's
 * PagingChanged handler copies one page of _Data into a fresh DataSet bound to the grid. Printing
 * rebuilds the same date range and filters from the panel and renders a PDF through
 * AnalysesPrintDiagnosesStatistic for preview, a printer or central print. Init clears _Data
 * whenever the cost center changes, and OnShowUI/OnHideUI bind and release the ribbon commands and
 * the form's accept button in pairs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;

using Dorrezo.Evlerio.Beo.Analyses;
using Dorrezo.Evlerio.Beo.Analyses.SmartObjects;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Communication;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Tools;
using Dorrezo.Evlerio.DataExchange;
using Dorrezo.Evlerio.Module.Patient.Communication;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Services.Legacy.Contract.Analyses;

using Dorrezo.Evlerio.Client.UI;
using System.ComponentModel;
using System.IO;
using System.Web.Services.Protocols;
using AppRuntime = Dorrezo.Evlerio.Client.AppRuntime;

namespace Dorrezo.Evlerio.Module.Patient.Analyses
{
    using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
    #region Classes & Interfaces

    #region DiagnosesStatisticView

    /// <summary>
    /// View for analyses list
    /// </summary>
    [ToolboxItem(false)]
    public class DiagnosesStatisticView : AnalysesSubView, IDisposable
    {
        #region Fields

        /// <summary>
        /// Analyses list key, shows what kind of analyses should be shown
        /// </summary>
        private string _AnalysesListKey = "/System/DiagnosesStatisticView/";

        /// <summary>
        /// Paging key
        /// </summary>
        private string _PagingKey = "PagingRowCount";

        /// <summary>
        /// max rows per page
        /// </summary>
        private int _PagingMaxRowCount = 0;

        /// <summary>
        ///   Contains result data from server
        /// </summary>
        private DiagnosesStatistic _Data = null;

        /// <summary>
        /// Holds the accept button (IButtonControl) of the main form
        /// during the show of this view 
        /// </summary>
        private IButtonControl _FormerAcceptButton = null;

        /// <summary>
        /// Flag for checking if object is disposed
        /// </summary>
        private bool _Disposed = false;

        #endregion

        #region Controls

        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Bound to a DataSet rebuilt for every page; its hidden "container" column carries the
        /// DiagnosesStatisticRow, so selection and row handlers can reach the object behind a row.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid ugData = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox comboBoxCareProviders;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btStart;
        private System.Windows.Forms.ContextMenuStrip cmsContext;
        private System.Windows.Forms.ToolStripMenuItem tsmiPrintAsCopy;
        private System.Windows.Forms.ToolStripMenuItem tsmiCreateDunning;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmiDelete;
        private System.Windows.Forms.ToolStripMenuItem tsmiCreatePayment;
        private System.Windows.Forms.ToolStripMenuItem tsmiRemoveDunning;
        /// <summary>
        /// Paging control whose RowCountPerPage comes from the user property in Init, and whose
        /// PagingChanged event decides which slice of _Data FillGrid shows.
        /// </summary>
        private PagingControl _CountControl;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpStartDate;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpMaxDate;
        private System.Windows.Forms.Label _lblTime;
        private System.Windows.Forms.RadioButton _rbTimeSpan;
        private System.Windows.Forms.RadioButton _rbQuarter;
        private System.Windows.Forms.ComboBox _cbQuartal;
        private ToolStripMenuItem tsmiOpenPatient;
        private ToolStripMenuItem tsmiOpenSchein;
        private TextBox tbIncludePermanentDiagnoses;
        private Label label3;
        private TextBox tbIncludeDiagnoses;
        private Label label2;
        private TextBox tbExcludePermanentDiagnoses;
        private Label label5;
        private TextBox tbExcludeDiagnoses;
        private Label label4;

        #endregion

        #region Constructors

        /// <summary>
        /// constructor
        /// </summary>
        public DiagnosesStatisticView()
        {
            // Controls must exist before the subscription below, because its handler calls Init,
            // which reads and writes them.
            InitializeComponent();
            
            if (UmService != null)
            {
                // Dispose removes this subscription with a new delegate for the same method;
                // delegate equality makes that removal match.
                UmService.CostCenterSelectionChanged += new EventHandler(userService_CostCenterSelectionChanged);
            }
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Handles Costcenter ChangedEvent
        /// </summary>
        private void userService_CostCenterSelectionChanged(object sender, EventArgs e)
        {
            // Re-runs Init for the new cost center: paging size, care provider list and period are
            // reset, and the previous result is dropped.
            Init();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the cost center.
        /// </summary>
        /// <value>The cost center.</value>
        public CostCenterBase CostCenter
        {
            // Casts Document to AnalysesDocument, so another document type raises
            // InvalidCastException and a null Document a NullReferenceException.
            get { return ((AnalysesDocument)Document).CostCenter; }
        }

        /// <summary>
        /// Gets the default key of this subview
        /// </summary>
        /// <value>The default sub view key.</value>
        public static string DefaultSubViewKey
        {
            // Passed as the key to StatisticHelper.CreateCentralPrintdocument by every print
            // handler.
            get { return "DiagnosesStatisticView"; }
        }
        #endregion

        #region Methods

        #region FillGrid

        /// <summary>
        /// Refresh the data in the grid
        /// </summary>
        /// <param name="index">Startindex and endindex</param>
        private void FillGrid(KeyValuePair<int,int> index)
        {
            // The wait cursor is switched off at the end of this method.
            SetWaitCursor(true);

            // A new DataSet per call means the grid holds only the current page, and sorting and
            // merging work on those rows alone; the "Patient" table becomes band 0.
            DataSet ds = new DataSet("List");
            DataTable dt = new DataTable("Patient");
            // The row object itself is stored here; the column is hidden in GridInitializeLayout
            // and read by getSelectedRow and ugPatients_InitializeRow.
            dt.Columns.Add("container",typeof(DiagnosesStatisticRow));
            dt.Columns.Add("patientid", typeof(long));
            dt.Columns.Add("scheinid", typeof(long));
            dt.Columns.Add("patient", typeof(string));
            dt.Columns.Add("birthdate", typeof(string));
            dt.Columns.Add("quarterscheintype", typeof(string));
            dt.Columns.Add("diagnosisdate", typeof(DateTime));
            dt.Columns.Add("diagnosiscode", typeof(string));
            dt.Columns.Add("diagnosisdescription", typeof(string));
            // index holds a 1-based inclusive range (Key first, Value last), so the loop visits
            // 0-based positions Key-1 to Value-1; page 2 with 10 rows per page, (11,20), reads
            // _Data.Data[10] to [19].
            for (int i = index.Key - 1; i < index.Value; i++)
            {
                // Skips positions past the result; with 15 results and page (11,20) only positions
                // 10 to 14 are added, five rows. _Data must not be null here.
                if (i < _Data.Count)
                {
                    DiagnosesStatisticRow sdiag = _Data.Data[i];

                    DataRow newrow = dt.NewRow();
                    newrow["container"] = sdiag;
                    newrow["patientid"] = sdiag.Patient.PatientId;
                    newrow["patient"] = sdiag.Patient.StatisticPatientName;
                    // Birth date is stored as preformatted text, so the column is typed string,
                    // unlike diagnosisdate.
                    newrow["birthdate"] = sdiag.Patient.getBirthDayDateString(true);
                    newrow["scheinid"] = sdiag.Schein.ScheinId;
                    newrow["quarterscheintype"] = sdiag.Schein.QuarterScheinType;
                    newrow["diagnosisdate"] = sdiag.DiagnosisDate;
                    // Code and the display text of the diagnostic sureness are joined into one
                    // cell, separated by ", ".
                    newrow["diagnosiscode"] = sdiag.DiagnosisCode+", "+ ContainerTools.GetDisplayText(sdiag.DiagnosticSureness, null);
                    newrow["diagnosisdescription"] = sdiag.DiagnosisDescription;
                    dt.Rows.Add(newrow);
                }
            }
            ds.Tables.Add(dt);

            //change subview caption
            if (Document != null)
            {
                // The caption shows the total over all pages, not the page size: 37 results give
                // the caption plus " (37)", and zero results give the bare caption.
                Document.ChildWindow.ChangeSubViewCaption(Key, 
                    SR.DiagnosesStatisticView + (_Data.Count > 0 ? " (" + _Data.Count.ToString()+")" : ""));
            }

            //create and fill datasource
            ugData.DataSource = ds;

            if (ugData.Rows.Count > 0)
            {
                // Selects and activates the first row so keyboard and context menu work on a row
                // at once.
                ugData.Rows[0].Selected = true;
                ugData.ActiveRow = ugData.Rows[0];
            }
            SetWaitCursor(false);
        }

        /// <summary>
        /// Returns the object of the active row from its hidden container column, or null when no
        /// row is active or the row is not in band 0. Menu handlers call it without a null check;
        /// cmsContext_Opening cancels the menu when it returns null.
        /// </summary>
        internal DiagnosesStatisticRow getSelectedRow()
        {
            DiagnosesStatisticRow sdiag = null;
            UltraGridRow row = ugData.ActiveRow;
            if (row != null && row.Band.Index == 0)
            {
                sdiag = (DiagnosesStatisticRow)row.Cells["container"].Value;
            }
            return sdiag;
        }

        #endregion

        #region Init

        /// <summary>
        /// Initialize the control
        /// </summary>
        internal void Init()
        {
            // The stored page size must be loaded before it is handed to the paging control.
            LoadPagingMaxRowCount();
            _CountControl.RowCountPerPage = _PagingMaxRowCount;

            // The old binding is detached and the box disabled before
            // StatisticHelper.FillCareProviders refills it for the current cost center.
            comboBoxCareProviders.DataSource = null;
            comboBoxCareProviders.Enabled = false;
            StatisticHelper.FillCareProviders(CostCenter, comboBoxCareProviders, true, null);
    
            // Quarter mode is the default; the handler for _rbQuarter enables the quarter combo
            // box, and entry 0 of the freshly built list is selected.
            _rbQuarter.Checked = true;
            _cbQuartal.Items.Clear();
            _cbQuartal.Items.AddRange(StatisticHelper.GetQuarterItems(8,0));
            _cbQuartal.SelectedIndex = 0;

            // Both date pickers reset to today and stay disabled until _rbTimeSpan is checked,
            // whose handler enables them.
            _dtpStartDate.Value = DateTime.Today;
            _dtpStartDate.Enabled = false;
            _dtpMaxDate.Value = DateTime.Today;
            _dtpMaxDate.Enabled = false;
            
            // Clearing the data source and _Data drops the old results, so paging and printing
            // no longer refer to the result of the previous cost center.
            ugData.DataSource = null;
            _Data = null;
            // Zero total reaches both the base view and the paging control, so no page of the old
            // result can be shown again.
            SetPagingTotalRowCount(0);
        }

        /// <summary>
        /// Initialize Controls
        /// Overriden from <see cref="AnalysesSubView"/>
        /// </summary>
        public override void InitializeControls()
        {
            // Base initialization runs before Init so the base view is ready when the paging total
            // is reset.
            base.InitializeControls();
            Init();
        }
        #endregion

        #region LoadData

        /// <summary>
        /// Loading the diagnoses statistics data from server and filling the grid
        /// </summary>
        internal void LoadData(DiagnosesStatisticRequest r)
        {
            SetWaitCursor(true);
            // The service is fetched for this call only and disposed by the using block when the
            // call returns.
            using (IAnalysesService analysesService = Dorrezo.Common.Services.ServiceManager.GetService<IAnalysesService>())
            {
                // Replaces any earlier result; _Data.Count is read right after, so the service
                // call has to return an object.
                _Data = analysesService.GetDiagnosesStatistic(r);
            }
            // LoadData does not call FillGrid itself; rows reach the grid through the paging
            // control's PagingChanged handler.
            SetPagingTotalRowCount(_Data.Count);
            ugData.Focus();
            ugData.Select();
            SetWaitCursor(false);
        }

        #endregion

        #region pagingRowCount

        /// <summary>
        /// Load max rows per page from a property
        /// </summary>
        private void LoadPagingMaxRowCount()
        {
            // The property container is per user (current user ID) and lives under the path taken
            // from _AnalysesListKey; a missing container raises ArgumentNullException.
            IPropertyContainer pc = (IPropertyContainer)AppRuntime.PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID, UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath(_AnalysesListKey)), false);

            if (pc == null)
                throw new System.ArgumentNullException("property container");

            // Falls back to 10 rows per page when the property has no value yet.
            _PagingMaxRowCount = pc.GetInt32(UncPathHelper.ExtractKey(_PagingKey), 10);
        }
        #endregion

        #region RefreshGrid

        /// <summary>
        /// Call this to refresh the grid from the already loaded data
        /// </summary>
        internal void RefreshGrid()
        {
            // Rebuilds the visible page from _Data without a server call, using the page range the
            // paging control currently shows.
            FillGrid(new KeyValuePair<int, int>(_CountControl.CurrentPageStartIndex, _CountControl.CurrentPageEndIndex));
            if (ugData.Rows.Count > 0)
            {
                ugData.Rows[0].Selected = true;
                ugData.ActiveRow = ugData.Rows[0];
            }
        }

        #endregion

        #region SetAccountingStartButtonAsAcceptButton

        /// <summary>
        /// Sets the accounting start button as AcceptButton
        /// </summary>
        /// <param name="enable">enable = true sets this the AcceptButton, enable = false reset the AcceptButton</param>
        public void SetAccountingStartButtonAsAcceptButton(bool enable) 
        {
            if (enable) {
                // Saves the form's current accept button and makes Enter run Start while this view
                // is shown. Calls must alternate true and false, because a second true in a row
                // would save btStart itself as the former button.
                _FormerAcceptButton = AppRuntime.MainWindow.AcceptButton;
                AppRuntime.MainWindow.AcceptButton = (IButtonControl)btStart;
                btStart.Focus();
                btStart.Select();
            } else {
                // Restores whatever was saved by the last call with true, which may be null.
                AppRuntime.MainWindow.AcceptButton = _FormerAcceptButton;
            }
        }
        #endregion

        #region SavePagingMaxRowCount

        /// <summary>
        /// Save max rows per page to property
        /// </summary>
        private void SavePagingMaxRowCount()
        {
            IPropertyContainer pc = (IPropertyContainer)AppRuntime.PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID, UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath(_AnalysesListKey)), false);

            if (pc == null)
                throw new System.ArgumentNullException("property container");

            // Each change is written and saved at once; _CountControl_PagingChanged calls this
            // only when the size really changed.
            pc.SetInt32(_PagingKey, _PagingMaxRowCount);
            AppRuntime.PropertyService.SaveProperties(pc);
        }
        #endregion


        /// <summary>
        /// Set the total row count in control
        /// </summary>
        /// <param name="totalRowCount">current row count (analyses result rows)</param>
        public override void SetPagingTotalRowCount(int totalRowCount)
        {
            // Keeps the base view and this view's paging control at the same total.
            base.SetPagingTotalRowCount(totalRowCount);
            _CountControl.TotalRowCount = totalRowCount;
        }

        #region SetWaitCursor

        /// <summary>
        /// Sets the the UI cursor to a wait cursor.
        /// </summary>
        /// <param name="set">If set to <c>true</c> the cursor is set to wait cursor otherwise to default pointer cursor.</param>
        internal void SetWaitCursor(bool set)
        {
            if (set)
            {
                // Sets both the control's Cursor and UseWaitCursor so child controls show the wait
                // cursor too.
                Cursor = Cursors.WaitCursor;
                this.UseWaitCursor = true;
            }
            else
            {
                Cursor = Cursors.Default;
                this.UseWaitCursor = false;
            }
        }
        #endregion

        #region SizeGrid

        /// <summary>
        /// This method sets size of grid columns
        /// </summary>
        /// <param name="layout"></param>
        private void SizeGrid(Infragistics.Win.UltraWinGrid.UltraGridLayout layout)
        {
            // Maps column keys to relative widths and hands them to
            // GridHelper.StyleUltraGridLayout.
            SortedList<string, int> colToWidth = new SortedList<string, int>();
            colToWidth.Add("patient", 11);
            colToWidth.Add("birthdate", 8);
            colToWidth.Add("scheinquarter", 8);
            colToWidth.Add("leistungdate", 8);
            colToWidth.Add("leistung", 20);
            colToWidth.Add("careprovider", 10);
            colToWidth.Add("errormessage", 20);
            GridHelper.StyleUltraGridLayout(layout, colToWidth);
        }
        #endregion

        #region ShowPDFViewer
        internal void ShowPdfViewer(Byte[] data, string title)
        {
            // Null or empty PDF data is ignored and no viewer opens.
            if (data != null && data.Length > 0)
                PdfService.ShowPDFInAnyViewer(data, title, false);
        }
        #endregion

        #region dunning & payment

        /// <summary>
        /// returns printing data
        /// </summary>
        /// <returns> printing data</returns>
        private byte[] GetPrintingData()
        {
            // A SelectedValue of -1 stands for all care providers; carId then stays 0 and null is
            // passed as provider below. A null SelectedValue would make the cast throw.
            long carId = 0;
            if (((long) comboBoxCareProviders.SelectedValue) != -1)
                carId = (long) comboBoxCareProviders.SelectedValue;

            // Same start and end rules as btStart_Click, so the printout names the period the list
            // was loaded for.
            DateTime start = StatisticHelper.GetStartDate(
                _rbQuarter.Checked,
                _cbQuartal.SelectedItem as StatisticHelper.QuarterItem,
                _dtpStartDate.DateTime);
            DateTime end = StatisticHelper.GetEndDate(
                _rbQuarter.Checked,
                _cbQuartal.SelectedItem as StatisticHelper.QuarterItem,
                _dtpMaxDate.DateTime);

            // Caps the span at NumberOfMonthStatic months ending at end; with a limit of 12, a
            // 20-month span moves the start to 12 months before the end. Unlike btStart_Click, the
            // picker is left unchanged.
            if (start.AddMonths(PatientListByLeistungRequest.NumberOfMonthStatic) < end)
            {
                start = end.AddMonths(-PatientListByLeistungRequest.NumberOfMonthStatic);
            }

            AnalysesPrintDiagnosesStatistic analysesPrinting = new AnalysesPrintDiagnosesStatistic();
            // The filter texts go in as typed, spaces included, whereas btStart_Click strips
            // spaces before sending the request.
            analysesPrinting.CreatePrintingData(
                CostCenter, 
                carId > 0 ? CareProvider.FindByID(carId) : null, 
                start, 
                end, 
                _Data,
                tbIncludeDiagnoses.Text,
                tbExcludeDiagnoses.Text,
                tbIncludePermanentDiagnoses.Text,
                tbExcludePermanentDiagnoses.Text
                );
            // Returns the rendered PDF bytes that Print writes to disk and Print2CentralPrint
            // sends on.
            return analysesPrinting.Print();
        }

        #endregion
        #endregion

        #region Printing
        internal IPrintDocumentDescriptor Print(IPrintDocumentDescriptor descriptor, bool showPreview, bool showSettings)
        {
            // _Data is null until Start has run since the last Init, for example right after a
            // cost center change.
            if (_Data == null)
            {
                MessageDialog.ShowError(SR.Print_NoData);
                return null;
            }

            long Documentid = descriptor.DocumentID;

            try
            {
                Byte[] data = GetPrintingData();
                // Fixed file name in the temp folder, so each print overwrites the previous file.
                string filename = Path.Combine(Path.GetTempPath(), "ErfassteDiagnosen." + "pdf");

                File.WriteAllBytes(filename, data);

                IPdfHandlingService pdfservice = ServiceManager.GetService<IPdfHandlingService>();

                // get pdf printing service
                using (Dorrezo.Evlerio.Services.Printing.UI.Contract.IPrintService printService = ServiceManager.GetService<Dorrezo.Evlerio.Services.Printing.UI.Contract.IPrintService>())
                {
                    if (printService == null)
                        throw new Exception("print service not found.");

                    // Settings come from the descriptor first and are replaced by the dialog's
                    // result only when showSettings is set.
                    Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings.ProfileSettingsResult result = printService.CreatePrintSettings(descriptor);
                    if (showPreview)
                    {
                        // Preview marks the descriptor as printed once the viewer has been asked
                        // to open the file.
                        pdfservice.ShowPDFInAnyViewer(filename, true);
                        descriptor.SuccessfulPrinted = true;
                    }
                    else
                    {
                        if (showSettings)
                        {
                            result = printService.ShowPrintSettings(descriptor);
                        }

                        // When printing is not allowed, SuccessfulPrinted keeps whatever value the
                        // descriptor already had.
                        if (result.IsPrintingAllowed)
                        {
                            pdfservice.Print(filename, result.PrintingSettings.ProfilePrinterSettings, result.PrintingSettings.ProfilePageSettings);
                            descriptor.SuccessfulPrinted = true;
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                // Any failure in rendering, writing or printing, a missing print service included,
                // ends here with a generic message; the descriptor is still returned.
                descriptor.SuccessfulPrinted = false;
                MessageDialog.ShowError(SR.PrintError);
            }
            return descriptor;
        }

        internal void Print(object sender, Client.DocumentView.CommandEventArgs e)
        {
            // The descriptor returned by Print is not used by this command handler.
            IPrintDocumentDescriptor descriptor = StatisticHelper.CreateCentralPrintdocument(PdfService, UmService, DefaultSubViewKey, SR.DiagnosesStatisticView);

            Print(descriptor, false, false);
        }

        internal void PrintPreview(object sender, Client.DocumentView.CommandEventArgs e)
        {
            IPrintDocumentDescriptor descriptor = StatisticHelper.CreateCentralPrintdocument(PdfService, UmService, DefaultSubViewKey, SR.DiagnosesStatisticView);

            // Only the preview path sets a document version before printing.
            descriptor.DocumentVersion = "1.0";

            Print(descriptor, true, false);
        }

        internal void PrintSettings(object sender, Client.DocumentView.CommandEventArgs e)
        {
            IPrintDocumentDescriptor descriptor = StatisticHelper.CreateCentralPrintdocument(PdfService, UmService, DefaultSubViewKey, SR.DiagnosesStatisticView);
            Print(descriptor, false, true);
        }

        internal void Print2CentralPrint(object sender, Client.DocumentView.CommandEventArgs e)
        {
            // The descriptor is built before the empty-result check, so a refused print still
            // creates one.
            IPrintDocumentDescriptor descriptor = StatisticHelper.CreateCentralPrintdocument(PdfService, UmService, DefaultSubViewKey, SR.DiagnosesStatisticView);

            // Printing is refused when nothing has been loaded yet, as in Print.
            if (_Data == null)
            {
                MessageDialog.ShowError(SR.Print_NoData);
                return;
            }

            if (descriptor == null)
                throw new System.ArgumentNullException("NULL");

            using (Dorrezo.Evlerio.Services.Printing.UI.Contract.IPrintService printService = ServiceManager.GetService<Dorrezo.Evlerio.Services.Printing.UI.Contract.IPrintService>())
            {
                if (printService == null)
                    throw new System.Exception("print service not found.");

                // Content is rendered fresh from the current panel values and _Data at the moment
                // of the call.
                printService.Put2CentralPrintWithContent(descriptor, GetPrintingData());
            }
        }
        #endregion

        #region Event Handling

        #region Paging

        /// <summary>
        /// Paging changed event, load data when needed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _CountControl_PagingChanged(object sender, Dorrezo.Evlerio.Win.PagingChangedEventArgs e)
        {
            // The paging control reports 1-based inclusive start and end indexes, the form
            // FillGrid expects.
            KeyValuePair<int,int> pagingMinMax=new KeyValuePair<int,int>(e.PageStartIndex, e.PageEndIndex);

            // Compares with the stored size so the property is saved only when the user actually
            // changed the rows per page.
            if (_PagingMaxRowCount != e.RowCountPerPage)
            {
                _PagingMaxRowCount = e.RowCountPerPage;
                SavePagingMaxRowCount();
            }
            // A range with end at or after start is a real page and is filled.
            if (pagingMinMax.Value >= pagingMinMax.Key)
            { 
                FillGrid(pagingMinMax); 
            }
            else
            {
                // Start 1 with end 0 stands for an empty result: the grid is unbound and the
                // caption loses its count. Other reversed ranges leave the grid as it is.
                if (pagingMinMax.Key == 1 && pagingMinMax.Value == 0)
                {
                    ugData.DataSource = null;
                    if (Document != null)
                    {
                        Document.ChildWindow.ChangeSubViewCaption(Key, SR.DiagnosesStatisticView);
                    }
                }
            }
        }
        #endregion

        #region Search Criteria Tab
        
        private void _dtpStartDate_Validating(object sender, CancelEventArgs e)
        {
            // Both pickers go to the shared helper; the last argument differs between this handler
            // and the one for _dtpMaxDate.
            StatisticHelper.DateTimeValidating(_dtpStartDate, _dtpMaxDate, e, true);
        }

        private void _dtpMaxDate_Validating(object sender, CancelEventArgs e)
        {
            StatisticHelper.DateTimeValidating(_dtpStartDate, _dtpMaxDate, e, false);
        }
        #endregion

        #region Grid Events

        #region InitializeLayout

        private void GridInitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                #region Appearance

                // Read-only grid with whole-row selection and multi-column sorting on header
                // click; merged cells join equal adjacent values, so a patient's repeated name
                // shows once.
                e.Layout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
                e.Layout.Override.AllowRowSummaries = AllowRowSummaries.False;
                e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
                e.Layout.Override.ExpansionIndicator = ShowExpansionIndicator.Never;
                e.Layout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
                e.Layout.Override.MergedCellStyle = MergedCellStyle.Always;
                e.Layout.Override.MergedCellContentArea = MergedCellContentArea.VisibleRect;
                e.Layout.Override.RowSizingAutoMaxLines = 3;
                e.Layout.Override.RowSizing = RowSizing.AutoFree;
                e.Layout.Override.RowAlternateAppearance.BackColor = System.Drawing.Color.FromArgb(222, 231, 245);
                e.Layout.Override.SelectTypeCell = SelectType.Single;
                e.Layout.Override.SelectTypeRow = SelectType.Single;
                e.Layout.AutoFitStyle = AutoFitStyle.None;
                #endregion

                #region Column management
                e.Layout.Bands[0].Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;

                #region SummaryFooter
                // Uses the total over all pages, singular text for exactly one diagnosis, and a
                // separate text when nothing has been loaded.
                e.Layout.Bands[0].SummaryFooterCaption = _Data != null ? ( _Data.Count == 1 ? "1 "+SR.DiagnosesStatisticView_Diagnosis : _Data.Count.ToString()+" "+SR.DiagnosesStatisticView_Diagnoses ) : SR.DiagnosesStatisticView_NoDiagnoses;
                #endregion

                #region hide columns
                // The hidden id columns are still read by handlers, for example patientid in
                // GridAfterCellActivate.
                e.Layout.Bands[0].Columns["container"].Hidden = true;
                e.Layout.Bands[0].Columns["patientid"].Hidden = true;
                e.Layout.Bands[0].Columns["scheinid"].Hidden = true;
                e.Layout.Bands[0].Columns["patient"].Header.Caption = SR.DiagnosesStatisticView_Header_Name;
                e.Layout.Bands[0].Columns["birthdate"].Header.Caption = SR.DiagnosesStatisticView_Header_BirthDate;
                e.Layout.Bands[0].Columns["quarterscheintype"].Header.Caption = SR.DiagnosesStatisticView_Header_Schein;
                e.Layout.Bands[0].Columns["diagnosisdate"].Header.Caption = SR.DiagnosesStatisticView_Header_DiagnosisDate;
                e.Layout.Bands[0].Columns["diagnosiscode"].Header.Caption = SR.DiagnosesStatisticView_Header_DiagnosisCode;
                e.Layout.Bands[0].Columns["diagnosisdescription"].Header.Caption = SR.DiagnosesStatisticView_Header_DiagnosisDescription;         
                #endregion

                e.Layout.Bands[0].Columns["patient"].MinWidth = 300;
                e.Layout.Bands[0].Columns["patient"].MaxWidth = 300;
                // Patient sorting uses AnalysesPatientSortComparer instead of plain text
                // comparison.
                e.Layout.Bands[0].Columns["patient"].SortComparer = new AnalysesPatientSortComparer();
                e.Layout.Bands[0].Columns["birthdate"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                e.Layout.Bands[0].Columns["birthdate"].MinWidth = 100;
                e.Layout.Bands[0].Columns["birthdate"].MaxWidth = 100;
                e.Layout.Bands[0].Columns["diagnosisdate"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                e.Layout.Bands[0].Columns["diagnosisdescription"].CellMultiLine = Infragistics.Win.DefaultableBoolean.True;

                // Hyperlink style marks the name as clickable; a click activates the cell, and
                // GridAfterCellActivate opens the patient.
                e.Layout.Bands[0].Columns["patient"].Style = ColumnStyle.TextWithHyperLinks;
                e.Layout.Bands[0].Columns["diagnosisdate"].Format = "dd.MM.yyyy";

                #region Set order in grid
                // Default order: patient and birth date ascending (false means not descending),
                // then schein type and diagnosis date descending; it applies to the rows of the
                // current page only.
                e.Layout.Bands[0].SortedColumns.Clear();
                e.Layout.Bands[0].SortedColumns.Add("patient", false);
                e.Layout.Bands[0].SortedColumns.Add("birthdate", false);
                e.Layout.Bands[0].SortedColumns.Add("quarterscheintype", true);
                e.Layout.Bands[0].SortedColumns.Add("diagnosisdate", true);
                #endregion
                #endregion

                // Columns are sized to the rows currently visible and set to NoEdit on top of
                // AllowUpdate being off.
                foreach (UltraGridColumn col in e.Layout.Bands[0].Columns)
                {
                    col.PerformAutoResize(PerformAutoSizeType.VisibleRows);
                    col.CellActivation = Activation.NoEdit;
                }
                e.Layout.AutoFitStyle = AutoFitStyle.None;
            }
            catch (Exception exc)
            {
                // Any layout failure, such as a missing column key, is only traced, and the grid
                // keeps whatever layout was already applied.
                Trace.WriteLine(exc.Message);
            }
        }

        #endregion

        #region GridResize

        /// <summary>
        /// resizes the data grid
        /// </summary>
        private void GridResize(object sender, System.EventArgs e)
        {
            if (ugData.DisplayLayout == null) return;
        }
        #endregion

        #region Click `Start´

        /// <summary>
        /// build the request from the search criteria and load the data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btStart_Click(object sender, EventArgs e)
        {
            // Builds the request from the panel as it stands; OnRefresh also comes here with null
            // arguments.
            DiagnosesStatisticRequest r = new DiagnosesStatisticRequest();

            long carId = 0;
            // -1 from the combo box and a value of 0 both end up as -1 in the request, so
            // CareProviderId is either the chosen provider's ID or -1.
            if (((long)comboBoxCareProviders.SelectedValue) != -1)
                carId = (long)comboBoxCareProviders.SelectedValue;

            r.CareProviderId = (carId != 0) ? carId : -1;
            r.CostCenterId = CostCenter.ID;
            r.From = StatisticHelper.GetStartDate(_rbQuarter.Checked, _cbQuartal.SelectedItem as StatisticHelper.QuarterItem, _dtpStartDate.DateTime);
            r.Until = StatisticHelper.GetEndDate(_rbQuarter.Checked, _cbQuartal.SelectedItem as StatisticHelper.QuarterItem, _dtpMaxDate.DateTime);

            // Caps the range at NumberOfMonthStatic months before Until and writes the new start
            // back into the picker, so the panel shows the period that was actually requested.
            if (r.From.Value.AddMonths(PatientListByLeistungRequest.NumberOfMonthStatic) < r.Until.Value)
            {
                r.From = r.Until.Value.AddMonths(-PatientListByLeistungRequest.NumberOfMonthStatic);
                _dtpStartDate.DateTime = r.From.Value;
            }

            // Spaces are stripped from all four filter texts; everything else is sent as typed.
            r.IncludeDiagnoses = tbIncludeDiagnoses.Text.Replace(" ", "");
            r.ExcludeDiagnoses = tbExcludeDiagnoses.Text.Replace(" ", "");
            r.IncludePermanentDiagnoses = tbIncludePermanentDiagnoses.Text.Replace(" ", "");
            r.ExcludePermanentDiagnoses = tbExcludePermanentDiagnoses.Text.Replace(" ", "");
            LoadData(r);
        }
        #endregion

        #region Close Document

        /// <summary>
        /// Interupt-Handling Close-Button 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CloseDocument(object sender, Client.DocumentView.CommandEventArgs e)
        {
            // Closes the whole child window, not only this sub-view.
            this.Document.ChildWindow.Close();
        }
        #endregion

        #region Show/Hide UI
        protected override void OnShowUI(EventArgs e)
        {
            try
            {
                // All command binding sits in this try; a failure is traced, and base.OnShowUI,
                // the title update and the accept button still run after it.
                UiService.ShowTab("ribbon.main");
                var command = UiService["General.Analyses.Refresh"];
                if (command != null)
                {
                    // Links the shared refresh command into the print menu and points it at
                    // OnRefresh, which reruns Start with the current criteria.
                    UiService.GetMenu("ribbon.print.refresh", "ribbon.centralprint.edit").LinkedCommand = command;
                    command.CommandHandler = new Client.DocumentView.CommandEventHandler(OnRefresh);
                    command.Enabled = true;
                }

                //Schließen-Button
                command = UiService.BindCommand("ribbon.cancel", "Patient.RootData.Cancel", new Client.DocumentView.CommandEventHandler(CloseDocument));
                command.Enabled = true;

                // Preview and settings buttons are shown here and hidden again in OnHideUI, so
                // they appear only while this view is active.
                UiService["CPV.Preview"].Visible = true;
                UiService["CPV.Settings"].Visible = true;
                UiService.BindCommand("ribbon.print", "CPV.Print", new Client.DocumentView.CommandEventHandler(Print)).Enabled = true;
                UiService.BindCommand("ribbon.cpv.printpreview", "CPV.Preview", new Client.DocumentView.CommandEventHandler(PrintPreview)).Enabled = true;
                UiService.BindCommand("ribbon.cpv.printsettings", "CPV.Settings", new Client.DocumentView.CommandEventHandler(PrintSettings)).Enabled = true;
                UiService.BindCommand("ribbon.print.centralprint", "ribbon.print.centralprint", new Client.DocumentView.CommandEventHandler(Print2CentralPrint)).Enabled = true;
                if (ugData.ActiveRow != null)
                    ugData.Focus();
            }
            catch (Exception x) { Trace.WriteLine(string.Format("OnShowUI (DiagnosesStatisticView): {0}", x.Message)); }
            base.OnShowUI(e);
            ((AnalysesDocument)Document).ForceUpdateTitle(string.Format("{0}", SR.DiagnosesStatisticView));
            // Paired with the false call in OnHideUI, which restores the form's former accept
            // button.
            SetAccountingStartButtonAsAcceptButton(true);
        }

        protected override void OnHideUI(EventArgs e)
        {
            // Disables and hides what OnShowUI enabled, so the shared ribbon commands don't reach
            // this view while another view is shown.
            UiService["General.Analyses.Refresh"].Enabled = false;
            UiService["CPV.Print"].Enabled = false;
            UiService["CPV.Preview"].Enabled = false;
            UiService["CPV.Settings"].Enabled = false;
            UiService["CPV.Preview"].Visible = false;
            UiService["CPV.Settings"].Visible = false;
            UiService["ribbon.print.centralprint"].Enabled = false;
            base.OnHideUI(e);
            ((AnalysesDocument)Document).ForceUpdateTitle(string.Format("{0}", SR.Analyses));
            SetAccountingStartButtonAsAcceptButton(false);
        }

        private void OnRefresh(object sender, Client.DocumentView.CommandEventArgs e)
        {
            // btStart_Click does not read its arguments, so null is enough here.
            btStart_Click(null, null);
        }
        #endregion

        #region After Cell Activate

        /// <summary>
        /// open patient
        /// </summary>
        private void GridAfterCellActivate(object sender, System.EventArgs e)
        {
            // Only the patient column opens the patient; activating any other cell does nothing.
            if ((ugData.ActiveCell != null) && (ugData.ActiveCell.Column != null))
            {
                if (string.Compare(ugData.ActiveCell.Column.Key, "patient") != 0)
                    return;
                // The id comes from the hidden patientid column of the same row.
                long patientId = (long)ugData.ActiveCell.Row.Cells["patientid"].Value;

                StatisticHelper.OpenPatient(PhrService, patientId);
                ugData.ActiveCell.Refresh();
                // Clearing the active cell lets a later click on the same name activate it again
                // and open the patient again; the row stays selected.
                ugData.ActiveCell = null;
                if (ugData.ActiveRow != null)
                    ugData.ActiveRow.Selected = true;
            }
        }
        #endregion

        #region After Row Activate

        /// <summary>
        /// Handles the activation of a grid row
        /// </summary>
        private void ugPatients_AfterRowActivate(object sender, System.EventArgs e)
        {
            DiagnosesStatisticRow sdiag = getSelectedRow();
            if (sdiag != null)
            {
            }
            else
            {
            }
        }
        #endregion

        #region BeforeRowDeactivate

        private void ugPatients_BeforeRowDeactivate(object sender, CancelEventArgs e)
        {}
        #endregion

        #region InitializeRow
        private void ugPatients_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Reinitialized rows keep their colour from the first pass.
            if (e.ReInitialize)
            {
                return;
            }

            try
            {

                if (e.Row.Band == ugData.DisplayLayout.Bands[0])
                {
                    DiagnosesStatisticRow sdiag = e.Row.Cells["container"].Value as DiagnosesStatisticRow;
                    // Only band-0 rows whose patient has a nonzero PatientColor get a background
                    // colour; all other rows keep the alternating colour.
                    if (sdiag != null && sdiag.Patient != null && sdiag.Patient.PatientColor != 0)
                        e.Row.Appearance.BackColor = sdiag.Patient.Color;
                }
                else
                    if (e.Row.Band == ugData.DisplayLayout.Bands[1] || e.Row.Band == ugData.DisplayLayout.Bands[2])
                    { }

            }
            catch (ArgumentException)
            {
            }
        }
        #endregion

        #region Leave
        private void ugPatients_Leave(object sender, EventArgs e)
        {
        }

        #endregion

        #region right mouse button down

        private void ugPatients_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Only left double clicks on a band-0 row open a patient, and the id is taken from
                // the active row through getSelectedRow.
                UltraGridRow row = GridHelper.GetRowAtPoint(ugData, e.Location);
                if (row != null && row.Band.Index == 0)
                    StatisticHelper.OpenPatient(PhrService, getSelectedRow().Patient.PatientId);
            }
        }

        private void ugPatients_MouseDown(object sender, MouseEventArgs e)
        {
            // A right click selects and activates the row under the pointer, so the context menu
            // and getSelectedRow act on that row.
            if (e.Button == MouseButtons.Right)
            {
                UltraGridRow row = Dorrezo.Evlerio.Client.Tools.GridHelper.GetRowAtPoint(ugData, e.Location);
                if (row != null)
                {
                    row.Selected = true;
                    ugData.ActiveRow = row;
                }
            }
        }

        #endregion

        #region cmsContext
        private void cmsContext_Opening(object sender, CancelEventArgs e)
        {
            // Cancels the menu when no band-0 row is active, so the menu items always have a row
            // to work on.
            DiagnosesStatisticRow sdiag = getSelectedRow();
            if (sdiag != null)
            {
            }
            else
                e.Cancel = true;
        }
        #endregion

        private void _rbQuarter_CheckedChanged(object sender, EventArgs e)
        {
            // Quarter selection is enabled only in quarter mode.
            _cbQuartal.Enabled = _rbQuarter.Checked;
        }

        private void _rbTimeSpan_CheckedChanged(object sender, EventArgs e)
        {
            // Both pickers follow the time-span radio button, the mirror of
            // _rbQuarter_CheckedChanged.
            _dtpStartDate.Enabled = _rbTimeSpan.Checked;
            _dtpMaxDate.Enabled = _rbTimeSpan.Checked;
        }

        private void tsmiOpenPatient_Click(object sender, EventArgs e)
        {
            StatisticHelper.OpenPatient(PhrService, getSelectedRow().Patient.PatientId);
        }
        private void tsmiOpenSchein_Click(object sender, EventArgs e)
        {
            // Patient and schein IDs both come from the active row; getSelectedRow is called once
            // for each.
            StatisticHelper.OpenSchein(PhrService,SmService , getSelectedRow().Patient.PatientId, getSelectedRow().Schein.ScheinId);

        }
        #endregion

        #region Dispose


        protected override void Dispose(bool disposing)
        {
            // The _Disposed flag turns any later call into a no-op.
            if (!_Disposed)
            {
                try
                {
                    if (disposing)
                    {
                        if (UmService != null)
                        {
                            UmService.CostCenterSelectionChanged -= new EventHandler(userService_CostCenterSelectionChanged);
                        }

                        // The former accept button is restored only if btStart still holds that
                        // role, so a button set by another view is kept.
                        if (AppRuntime.MainWindow.AcceptButton == btStart) { SetAccountingStartButtonAsAcceptButton(false); }

                        if (components != null)
                        {
                            components.Dispose();
                        }
                    }
                }
                finally
                {
                    // Base disposal runs in finally, so it happens even when the cleanup above
                    // throws.
                    base.Dispose(disposing);
                }
                _Disposed = true;
            }
        }
        #endregion

        #region Designer
        #region Designer Generated Code

        /// <summary>
        /// Container for designer-created components, disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region InitializeComponent
        /// <summary>
        /// Creates the controls, applies resources and wires events: grid events, the paging event,
        /// date validation, the radio toggles and Start; the context menu receives the open-patient
        /// and open-schein items.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiagnosesStatisticView));
            this.panel1 = new System.Windows.Forms.Panel();
            this._CountControl = new PagingControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tbExcludePermanentDiagnoses = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbExcludeDiagnoses = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbIncludePermanentDiagnoses = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbIncludeDiagnoses = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this._dtpStartDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._dtpMaxDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._lblTime = new System.Windows.Forms.Label();
            this._rbTimeSpan = new System.Windows.Forms.RadioButton();
            this._rbQuarter = new System.Windows.Forms.RadioButton();
            this._cbQuartal = new System.Windows.Forms.ComboBox();
            this.btStart = new System.Windows.Forms.Button();
            this.comboBoxCareProviders = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ugData = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.cmsContext = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiOpenPatient = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOpenSchein = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPrintAsCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCreateDunning = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRemoveDunning = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCreatePayment = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpMaxDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugData)).BeginInit();
            this.cmsContext.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this._CountControl);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Name = "panel1";
            // 
            // _CountControl
            // 
            resources.ApplyResources(this._CountControl, "_CountControl");
            this._CountControl.BackColor = System.Drawing.Color.Transparent;
            this._CountControl.Name = "_CountControl";
            this._CountControl.PagingChanged += new System.EventHandler<Dorrezo.Evlerio.Win.PagingChangedEventArgs>(this._CountControl_PagingChanged);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.tbExcludePermanentDiagnoses);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.tbExcludeDiagnoses);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.tbIncludePermanentDiagnoses);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.tbIncludeDiagnoses);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this._dtpStartDate);
            this.groupBox1.Controls.Add(this._dtpMaxDate);
            this.groupBox1.Controls.Add(this._lblTime);
            this.groupBox1.Controls.Add(this._rbTimeSpan);
            this.groupBox1.Controls.Add(this._rbQuarter);
            this.groupBox1.Controls.Add(this._cbQuartal);
            this.groupBox1.Controls.Add(this.btStart);
            this.groupBox1.Controls.Add(this.comboBoxCareProviders);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tbExcludePermanentDiagnoses
            // 
            resources.ApplyResources(this.tbExcludePermanentDiagnoses, "tbExcludePermanentDiagnoses");
            this.tbExcludePermanentDiagnoses.Name = "tbExcludePermanentDiagnoses";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // tbExcludeDiagnoses
            // 
            resources.ApplyResources(this.tbExcludeDiagnoses, "tbExcludeDiagnoses");
            this.tbExcludeDiagnoses.Name = "tbExcludeDiagnoses";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // tbIncludePermanentDiagnoses
            // 
            resources.ApplyResources(this.tbIncludePermanentDiagnoses, "tbIncludePermanentDiagnoses");
            this.tbIncludePermanentDiagnoses.Name = "tbIncludePermanentDiagnoses";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // tbIncludeDiagnoses
            // 
            resources.ApplyResources(this.tbIncludeDiagnoses, "tbIncludeDiagnoses");
            this.tbIncludeDiagnoses.Name = "tbIncludeDiagnoses";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // _dtpStartDate
            // 
            resources.ApplyResources(this._dtpStartDate, "_dtpStartDate");
            this._dtpStartDate.Name = "_dtpStartDate";
            this._dtpStartDate.Validating += new System.ComponentModel.CancelEventHandler(this._dtpStartDate_Validating);
            // 
            // _dtpMaxDate
            // 
            resources.ApplyResources(this._dtpMaxDate, "_dtpMaxDate");
            this._dtpMaxDate.Name = "_dtpMaxDate";
            this._dtpMaxDate.Validating += new System.ComponentModel.CancelEventHandler(this._dtpMaxDate_Validating);
            // 
            // _lblTime
            // 
            resources.ApplyResources(this._lblTime, "_lblTime");
            this._lblTime.Name = "_lblTime";
            // 
            // _rbTimeSpan
            // 
            resources.ApplyResources(this._rbTimeSpan, "_rbTimeSpan");
            this._rbTimeSpan.Name = "_rbTimeSpan";
            this._rbTimeSpan.TabStop = true;
            this._rbTimeSpan.UseVisualStyleBackColor = true;
            this._rbTimeSpan.CheckedChanged += new System.EventHandler(this._rbTimeSpan_CheckedChanged);
            // 
            // _rbQuarter
            // 
            resources.ApplyResources(this._rbQuarter, "_rbQuarter");
            this._rbQuarter.Name = "_rbQuarter";
            this._rbQuarter.TabStop = true;
            this._rbQuarter.UseVisualStyleBackColor = true;
            this._rbQuarter.CheckedChanged += new System.EventHandler(this._rbQuarter_CheckedChanged);
            // 
            // _cbQuartal
            // 
            resources.ApplyResources(this._cbQuartal, "_cbQuartal");
            this._cbQuartal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbQuartal.FormattingEnabled = true;
            this._cbQuartal.Name = "_cbQuartal";
            // 
            // btStart
            // 
            resources.ApplyResources(this.btStart, "btStart");
            this.btStart.Name = "btStart";
            this.btStart.UseVisualStyleBackColor = true;
            this.btStart.Click += new System.EventHandler(this.btStart_Click);
            // 
            // comboBoxCareProviders
            // 
            resources.ApplyResources(this.comboBoxCareProviders, "comboBoxCareProviders");
            this.comboBoxCareProviders.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCareProviders.FormattingEnabled = true;
            this.comboBoxCareProviders.Name = "comboBoxCareProviders";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // ugData
            // 
            resources.ApplyResources(this.ugData, "ugData");
            this.ugData.ContextMenuStrip = this.cmsContext;
            this.ugData.DisplayLayout.MaxColScrollRegions = 1;
            this.ugData.DisplayLayout.MaxRowScrollRegions = 1;
            this.ugData.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.ugData.Name = "ugData";
            this.ugData.AfterCellActivate += new System.EventHandler(this.GridAfterCellActivate);
            this.ugData.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridInitializeLayout);
            this.ugData.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugPatients_InitializeRow);
            this.ugData.AfterRowActivate += new System.EventHandler(this.ugPatients_AfterRowActivate);
            this.ugData.BeforeRowDeactivate += new System.ComponentModel.CancelEventHandler(this.ugPatients_BeforeRowDeactivate);
            this.ugData.Leave += new System.EventHandler(this.ugPatients_Leave);
            this.ugData.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ugPatients_MouseDoubleClick);
            this.ugData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ugPatients_MouseDown);
            this.ugData.Resize += new System.EventHandler(this.GridResize);
            // 
            // cmsContext
            // 
            this.cmsContext.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiOpenPatient,
            this.tsmiOpenSchein});
            this.cmsContext.Name = "cmsInvoices";
            resources.ApplyResources(this.cmsContext, "cmsContext");
            this.cmsContext.Opening += new System.ComponentModel.CancelEventHandler(this.cmsContext_Opening);
            // 
            // tsmiOpenPatient
            // 
            this.tsmiOpenPatient.Name = "tsmiOpenPatient";
            resources.ApplyResources(this.tsmiOpenPatient, "tsmiOpenPatient");
            this.tsmiOpenPatient.Click += new System.EventHandler(this.tsmiOpenPatient_Click);
            // 
            // tsmiOpenSchein
            // 
            this.tsmiOpenSchein.Name = "tsmiOpenSchein";
            resources.ApplyResources(this.tsmiOpenSchein, "tsmiOpenSchein");
            this.tsmiOpenSchein.Click += new System.EventHandler(this.tsmiOpenSchein_Click);
            // 
            // tsmiPrintAsCopy
            // 
            this.tsmiPrintAsCopy.Name = "tsmiPrintAsCopy";
            resources.ApplyResources(this.tsmiPrintAsCopy, "tsmiPrintAsCopy");
            // 
            // tsmiCreateDunning
            // 
            this.tsmiCreateDunning.Name = "tsmiCreateDunning";
            resources.ApplyResources(this.tsmiCreateDunning, "tsmiCreateDunning");
            // 
            // tsmiRemoveDunning
            // 
            this.tsmiRemoveDunning.Name = "tsmiRemoveDunning";
            resources.ApplyResources(this.tsmiRemoveDunning, "tsmiRemoveDunning");
            // 
            // tsmiCreatePayment
            // 
            this.tsmiCreatePayment.Name = "tsmiCreatePayment";
            resources.ApplyResources(this.tsmiCreatePayment, "tsmiCreatePayment");
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsmiDelete
            // 
            this.tsmiDelete.Name = "tsmiDelete";
            resources.ApplyResources(this.tsmiDelete, "tsmiDelete");
            // 
            // DiagnosesStatisticView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ugData);
            this.Controls.Add(this.panel1);
            this.Name = "DiagnosesStatisticView";
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpMaxDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugData)).EndInit();
            this.cmsContext.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
        #endregion

        
        #endregion
    }
    #endregion

    #endregion
}
