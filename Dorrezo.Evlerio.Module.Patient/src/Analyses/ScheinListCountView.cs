/*
 * Counts vouchers per voucher type for one cost center, optionally narrowed to one care provider,
 * a period and an accounting mode. Each type gets a grid row with counts split by insurant type
 * and a total, and the footer shows column totals. btStart_Click or the ribbon refresh builds a
 * ScheinListCountRequest, LoadData fetches the result from IAnalysesService into _Data, and
 * FillGrid binds it. GridInitializeLayout then styles the columns and adds footer sums from
 * ScheinListCountTotals. The print paths turn the same _Data into a PDF for preview, printing or
 * central print. OnShowUI and OnHideUI bind and release the ribbon commands and the Enter-key
 * button, and Dispose undoes the subscriptions.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Dorrezo.Evlerio.Beo.Analyses;
using Dorrezo.Evlerio.Beo.Analyses.SmartObjects;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;

using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Tools;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Legacy.Contract.Analyses;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Win;

using Infragistics.Win.UltraWinGrid;
using System.Collections.Generic;
using System.Linq;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;

namespace Dorrezo.Evlerio.Module.Patient.Analyses
{	/// <summary>
	/// Summary description for ScheinListCountView.
	/// </summary>
	[ToolboxItem(false)]
	public class ScheinListCountView : AnalysesSubView, IDisposable
	{
		/// <summary>
		/// 
		/// </summary>
		public ScheinListCountView()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

		    // UmService may be null here, and then no cost-center notifications arrive; Dispose
		    // removes this subscription under the same check.
		    if (UmService != null)
            {
                UmService.CostCenterSelectionChanged += userService_CostCenterSelectionChanged;
            }
		}

        /// <summary>
        /// A cost-center change resets the filter controls and clears the grid, because any loaded
        /// counts belong to the previous cost center.
        /// </summary>
        private void userService_CostCenterSelectionChanged(object sender, EventArgs e)
        {
            Init();
        }

        /// <summary>
        /// Casts the hosting document, so it throws if Document is null or not an AnalysesDocument;
        /// every request and printout takes its cost center from here.
        /// </summary>
        public CostCenterBase CostCenter => ((AnalysesDocument)Document).CostCenter;

        /// <summary>
        /// Used as the key when central print descriptors are created for this view.
        /// </summary>
        public static string DefaultSubViewKey
        {
            get { return "ScheinListCountView"; }
        }

        /// <summary>
        /// Rebuilds the grid from _Data, one row per voucher type, and updates the sub-view caption
        /// with the number of types. It requires _Data to be loaded and toggles the wait cursor on
        /// its own.
        /// </summary>
        private void FillGrid()
        {
            SetWaitCursor(true);

            var dataSet = new DataSet("ds");
            var dataTableM = new DataTable("tableM");
            dataTableM.Columns.Add("container", typeof(ScheinListCountContainer));
            dataTableM.Columns.Add("scheintype", typeof(string));
            dataTableM.Columns.Add("itM", typeof(string));
            dataTableM.Columns.Add("itF", typeof(string));
            dataTableM.Columns.Add("itR", typeof(string));
            dataTableM.Columns.Add("itSO", typeof(string));
            dataTableM.Columns.Add("total", typeof(int));

            foreach (ScheinType scheinType in _Data.ScheinTypes)
            {
                DataRow dr = null;
                dr = dataTableM.NewRow();
                dr["scheintype"] = _Data.getScheinTypeText(scheinType);
                dr["itM"] = _Data.GetCountBy(scheinType, InsurantTypes.Male);
                dr["itF"] = _Data.GetCountBy(scheinType, InsurantTypes.Female);
                dr["itR"] = _Data.GetCountBy(scheinType, InsurantTypes.Child);
                // The "other" column adds two insurant types, Unknown and Undefined; for example 2
                // Unknown and 1 Undefined show as 3.
                dr["itSO"] = _Data.GetCountBy(scheinType, InsurantTypes.Unknown) +
                                         _Data.GetCountBy(scheinType, InsurantTypes.Undefined);
                // The total is queried per voucher type rather than summed from the four columns
                // above.
                dr["total"] = _Data.GetCountBy(scheinType);
                dataTableM.Rows.Add(dr);
            }

            dataSet.Tables.Add(dataTableM);

            if (Document != null)
            {
                // With 3 voucher types the caption becomes the view title followed by " (3)"; with
                // none it stays the bare title.
                Document.ChildWindow.ChangeSubViewCaption(Key, SR.ScheinListCountView +
                                                               (_Data.ScheinTypes.Count > 0 ? " (" + _Data.ScheinTypes.Count + ")" : ""));
            }

            // Binding the data set lets the grid raise its layout event, where
            // GridInitializeLayout sets captions, alignment and footer sums.
            ugData.DataSource = dataSet;
            if (ugData.Rows.Count > 0)
            {
                // Selecting and activating the first row gives keyboard focus a starting point
                // after each load.
                ugData.Rows[0].Selected = true;
                ugData.ActiveRow = ugData.Rows[0];
            }

            SetWaitCursor(false);
        }

        /// <summary>
        /// Returns null when no row is active, the active row is not in the top band, or its
        /// container cell holds null or DBNull.
        /// </summary>
        internal ScheinListCountContainer getSelectedPatientContainer()
        {
            ScheinListCountContainer patientContainer = null;

            UltraGridRow row = ugData.ActiveRow;
            if (row != null && row.Band.Index == 0)
            {
                if (row.Cells["container"].Value != null && row.Cells["container"].Value != DBNull.Value)
                    patientContainer = (ScheinListCountContainer)row.Cells["container"].Value;
            }

            return patientContainer;
        }

        /// <summary>
        /// Puts the filter controls into their starting state: quarter mode with the latest of
        /// eight quarters selected, both date pickers on today and disabled, and an empty grid. It
        /// runs on first display and again after every cost-center change.
        /// </summary>
        internal void Init()
        {
            // prepare combobox care provider
            this.comboBoxCareProviders.DataSource = null;
            this.comboBoxCareProviders.Enabled = false;
            // The care-provider combo is cleared and disabled first, then filled for the current
            // cost center by StatisticHelper.
            StatisticHelper.FillCareProviders(CostCenter, this.comboBoxCareProviders, true);

            // prepare combobox abrechnungsart
            StatisticHelper.FillAbrechnungsArt(CostCenter, this.cbAccountingMode);

            // Quarter mode is the default, so the date pickers stay disabled until the time-span
            // radio button is chosen.
            _rbQuarter.Checked = true;
            this._cbQuartal.Items.Clear();
            this._cbQuartal.Items.AddRange(StatisticHelper.GetQuarterItems(8));
            this._cbQuartal.SelectedIndex = 0;
            _dtpStartDate.Value = DateTime.Today;
            _dtpStartDate.Enabled = false;
            _dtpMaxDate.Value = DateTime.Today;
            _dtpMaxDate.Enabled = false;

            ugData.DataSource = null;
        }

        public override void InitializeControls()
        {
            base.InitializeControls();
            Init();
        }

        /// <summary>
        /// The service agent is disposed right after the call; only the returned ScheinListCount is
        /// kept in _Data, which the grid, the footer sums and every print path then read.
        /// </summary>
        internal void LoadData(ScheinListCountRequest r)
        {
            SetWaitCursor(true);
            using (var serviceAgent = Dorrezo.Common.Services.ServiceManager.GetService<IAnalysesService>())
            {
                _Data = serviceAgent.GetScheinListCount(r);
            }

            FillGrid();
            
            // Focus moves to the grid so the selected first row can be used with the keyboard at
            // once.
            ugData.Focus();
            ugData.Select();

            SetWaitCursor(false);
        }
        /// <summary>
        /// Reads the stored page size for the current user from the property container under the
        /// view's system path; when no value is stored it falls back to 10 rows.
        /// </summary>
        private void LoadPagingMaxRowCount()
        {
            IPropertyContainer iPropertyContainer = AppRuntime.PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID, UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath(_AnalysesScheinListCountKey)), false);
            if (iPropertyContainer == null)
            {
                // A missing property container is reported as an exception rather than silently
                // using the default.
                throw new ArgumentNullException("property container");
            }

            // Only the key part of _PagingKey is used for the lookup; the path part comes from
            // _AnalysesScheinListCountKey.
            _PagingMaxRowCount = iPropertyContainer.GetInt32(UncPathHelper.ExtractKey(_PagingKey), 10);
        }

        #region fields

        /// <summary>
        /// 
        /// </summary>
        private int _PagingMaxRowCount;

        /// <summary>
        /// 
        /// </summary>
        private ScheinListCount _Data;
        /// <summary>
        /// Path under which the per-user paging settings are kept; both the load and the save
        /// helper build the property container path from it.
        /// </summary>
        private string _AnalysesScheinListCountKey = "/System/ScheinListCountView/";
        private string _PagingKey = "PagingRowCount";

        /// <summary>
        /// Set at the end of Dispose so a second Dispose call does nothing.
        /// </summary>
        private bool _Disposed = false;

        /// <summary>
        /// 
        /// </summary>
        internal void RefreshGrid()
        {
            // Rebuilds the grid from the already loaded _Data without asking the service again,
            // then selects the first row.
            FillGrid();

            if (ugData.Rows.Count > 0)
            {
                ugData.Rows[0].Selected = true;
                ugData.ActiveRow = ugData.Rows[0];
            }
        }
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugData;
        /// <summary>
        /// Paging control whose PagingChanged event drives _CountControl_PagingChanged and which
        /// receives the total row count.
        /// </summary>
        private PagingControl _CountControl;

        #endregion fields

        /// <summary>
        ///     Last window which had focus before ScheinListCountView was inizialized
        /// </summary>
        private IButtonControl _FormerAcceptButton;

        /// <summary>
        /// 
        /// </summary>
        /// <param name="enable">sets of returns if the accounting-start button was set as the acceptbutton</param>
        public void SetAccountingStartButtonAsAcceptButton(bool enable)
        {
            // Enabling remembers the main window's current accept button before replacing it, so
            // disabling can put it back. If disabling runs before any enabling, the stored value
            // is still null and the main window ends up without an accept button.
            if (enable)
            {
                _FormerAcceptButton = AppRuntime.MainWindow.AcceptButton;
                // With btStart as accept button, pressing Enter anywhere in the main window starts
                // the query.
                AppRuntime.MainWindow.AcceptButton = btStart;
                btStart.Focus();
                btStart.Select();
            }
            else
            {
                AppRuntime.MainWindow.AcceptButton = _FormerAcceptButton;
            }
        }


        /// <summary>
        /// Persists the page size for the current user, using the same container path as the load
        /// helper, and saves the container immediately.
        /// </summary>
        private void SavePagingMaxRowCount()
        {
            IPropertyContainer iPropertyContainer = AppRuntime.PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID, UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath(_AnalysesScheinListCountKey)), false);
            if (iPropertyContainer == null)
            {
                throw new ArgumentNullException("property container");
            }

            iPropertyContainer.SetInt32(_PagingKey, _PagingMaxRowCount);
            AppRuntime.PropertyService.SaveProperties(iPropertyContainer);
        }

        #region IDisposable Implement

        /// <summary>
        /// 
        /// </summary>
        /// <param name="totalRowCount"></param>
        public override void SetPagingTotalRowCount(int totalRowCount)
        {
            // The base class gets the count first, then the paging control shows it.
            base.SetPagingTotalRowCount(totalRowCount);

            _CountControl.TotalRowCount = totalRowCount;
        }
        /// <summary>
        /// Sets both the control cursor and UseWaitCursor, so child controls also show the wait
        /// cursor; false restores the default.
        /// </summary>
        internal void SetWaitCursor(bool set)
        {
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

        #endregion IDisposable Implement

        /// <summary>
        /// 
        /// </summary>
        /// <param name="layout"></param>
        private void SizeGrid(UltraGridLayout layout)
        {
            // Width hints are percentages of the grid width, keyed by column name. SortedList
            // throws on a duplicate key, so each name may appear only once.
            SortedList<string, int> widthHints = new SortedList<string, int>();		// <column name tag, percent width value>
            widthHints.Add("patient", 11);
            widthHints.Add("birthdate", 8);
            widthHints.Add("scheinquarter", 8);
            widthHints.Add("leistungdate", 8);
            widthHints.Add("leistung", 20);
            widthHints.Add("careprovider", 10);
            widthHints.Add("errormessage", 20);

            GridHelper.StyleUltraGridLayout(layout, widthHints);
        }

        internal void ShowPdfViewer(byte[] data, string title)
        {
            // Null or empty PDF data is ignored, so no empty viewer opens.
            if (data != null && data.Length > 0)
                PdfService.ShowPDFInAnyViewer(data, title);
        }

        /// <summary>
        /// Renders the loaded _Data as a PDF, using the same filter values the current controls
        /// show.
        /// </summary>
        private byte[] GetPrintingData()
        {
            long careProviderId = 0;
            // A care-provider value of -1 means no single provider; it stays 0 and the printer
            // receives null instead of a CareProvider.
            if ((long)comboBoxCareProviders.SelectedValue != -1)
                careProviderId = (long)comboBoxCareProviders.SelectedValue;

            DateTime startDt = StatisticHelper.GetStartDate(_rbQuarter.Checked, _cbQuartal.SelectedItem as StatisticHelper.QuarterItem, _dtpStartDate.DateTime);
            DateTime endDt = StatisticHelper.GetEndDate(_rbQuarter.Checked, _cbQuartal.SelectedItem as StatisticHelper.QuarterItem, _dtpMaxDate.DateTime);
            // Caps the printed period at NumberOfMonthStatic months back from the end date: with a
            // limit of 12, a 20-month span keeps its end date and starts 12 months earlier.
            if (startDt.AddMonths(PatientListByLeistungRequest.NumberOfMonthStatic) < endDt)
            {
                startDt = endDt.AddMonths(-PatientListByLeistungRequest.NumberOfMonthStatic);
            }

            AnalysesPrintScheinListCountStatistic printer = new AnalysesPrintScheinListCountStatistic();
            printer.CreatePrintingData(CostCenter, careProviderId > 0 ? CareProvider.FindByID(careProviderId) : null, startDt, endDt, _Data, (AccountingMode)cbAccountingMode.SelectedValue);
            return printer.Print();
        }

        /// <summary>
        /// Shared print routine for the three ribbon commands, which differ only in the preview and
        /// settings flags. It returns null with an error message when nothing has been loaded;
        /// otherwise it returns the descriptor with SuccessfulPrinted set.
        /// </summary>
        internal IPrintDocumentDescriptor Print(IPrintDocumentDescriptor descriptor, bool showPreview, bool showSettings)
        {
            if (_Data == null)
            {
                MessageDialog.ShowError(SR.Print_NoData);
                return null;
            }

            long dId = descriptor.DocumentID;
            try
            {
                byte[] data = GetPrintingData();
                // The PDF goes to a fixed file name in the temp folder, so each print run
                // overwrites the previous file.
                string printerFileName = Path.Combine(Path.GetTempPath(), "Scheinzahlen.pdf");
                File.WriteAllBytes(printerFileName, data);

                IPdfHandlingService pdfHandlingService = ServiceManager.GetService<IPdfHandlingService>();

                using (var printService = ServiceManager.GetService<IPrintService>())
                {
                    if (printService == null)
                    {
                        throw new Exception("print service not found.");
                    }

                    // Default settings are created first, so a plain print without the settings
                    // dialog still has printer and page settings.
                    ProfileSettingsResult settings = printService.CreatePrintSettings(descriptor);
                    // Preview opens the file in a viewer and already counts as printed; the
                    // settings and IsPrintingAllowed checks are only applied on the print branch.
                    if (showPreview)
                    {
                        // preview
                        pdfHandlingService.ShowPDFInAnyViewer(printerFileName, true);

                        // save printed flag
                        descriptor.SuccessfulPrinted = true;
                    }
                    else
                    {
                        // settings
                        if (showSettings)
                        {
                            // The settings dialog result replaces the defaults, and its
                            // IsPrintingAllowed decides below whether anything is printed.
                            settings = printService.ShowPrintSettings(descriptor);
                        }

                        // print
                        if (settings.IsPrintingAllowed)
                        {
                            pdfHandlingService.Print(printerFileName, settings.PrintingSettings.ProfilePrinterSettings, settings.PrintingSettings.ProfilePageSettings);

                            // save printed flag
                            descriptor.SuccessfulPrinted = true;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any failure while rendering, writing the file or printing marks the descriptor
                // as not printed and shows one generic error; the descriptor is still returned.
                descriptor.SuccessfulPrinted = false;
                MessageDialog.ShowError(SR.PrintError);
            }

            return descriptor;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void Print(object sender, CommandEventArgs e)
        {
            // Direct print with default settings and no dialog.
            var descriptor = StatisticHelper.CreateCentralPrintdocument(PdfService, UmService, DefaultSubViewKey, SR.ScheinListCountView);

            Print(descriptor, false, false);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void PrintPreview(object sender, CommandEventArgs e)
        {
            // Creates the same central print descriptor as the other print commands; the preview
            // flag is passed below.
            var descriptor = StatisticHelper.CreateCentralPrintdocument(PdfService, UmService, DefaultSubViewKey, SR.ScheinListCountView);
            descriptor.DocumentVersion = "1.0"; // for preview only

            Print(descriptor, true, false);
        }

        internal void PrintSettings(object sender, CommandEventArgs e)
        {
            var descriptor = StatisticHelper.CreateCentralPrintdocument(PdfService, UmService, DefaultSubViewKey, SR.ScheinListCountView);

            // Opens the print settings dialog before printing.
            Print(descriptor, false, true);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void Print2CentralPrint(object sender, CommandEventArgs e)
        {
            // Instead of printing locally, the rendered PDF bytes are handed to the central print
            // service together with the descriptor.
            var descriptor = StatisticHelper.CreateCentralPrintdocument(PdfService, UmService, DefaultSubViewKey, SR.ScheinListCountView);

            // Checked after the descriptor is created, so the no-data message still appears and
            // nothing is queued.
            if (_Data == null)
            {
                MessageDialog.ShowError(SR.Print_NoData);
                return;
            }

            if (descriptor == null)
                throw new ArgumentNullException("NULL");

            using (var printService = ServiceManager.GetService<IPrintService>())
            {
                if (printService == null)
                {
                    throw new Exception("print service not found.");
                }

                printService.Put2CentralPrintWithContent(descriptor, GetPrintingData());
            }
        }

        private void _CountControl_PagingChanged(object sender, PagingChangedEventArgs e)
        {
            KeyValuePair<int, int> pagingConfiguration = new KeyValuePair<int, int>(e.PageStartIndex, e.PageEndIndex);
            // A changed page size is stored right away so it is kept for this user.
            if (_PagingMaxRowCount != e.RowCountPerPage)
            {
                _PagingMaxRowCount = e.RowCountPerPage;

                SavePagingMaxRowCount();
            }

            // An end index below the start index means an empty result; the exact case start 1 and
            // end 0 clears the grid and drops the count from the caption.
            if (pagingConfiguration.Value < pagingConfiguration.Key)
            {
                int value = 0;
                if (pagingConfiguration.Key == 1 && pagingConfiguration.Value == value)
                {
                    ugData.DataSource = null;

                    if (Document != null)
                    {
                        Document.ChildWindow.ChangeSubViewCaption(Key, SR.ScheinListCountView);
                    }
                }
            }
        }

        private void _dtpStartDate_Validating(object sender, CancelEventArgs e)
        {
            // The shared validator gets both pickers; the last argument tells it that the start
            // date is being validated.
            StatisticHelper.DateTimeValidating(_dtpStartDate, _dtpMaxDate, e, true);
        }

        private void _dtpMaxDate_Validating(object sender, CancelEventArgs e)
        {
            // Same validation with false, marking the end date as the field being checked.
            StatisticHelper.DateTimeValidating(_dtpStartDate, _dtpMaxDate, e, false);
        }

        #region Events

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridInitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Runs each time the grid binds a new data set; any exception is only traced, so a
            // failed step leaves the grid with partial styling.
            try
            {
                // The grid is read-only, and clicking anywhere selects the whole row.
                e.Layout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
                e.Layout.Override.AllowRowSummaries = AllowRowSummaries.True;
                e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
                e.Layout.Override.ExpansionIndicator = ShowExpansionIndicator.CheckOnExpand;
                e.Layout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
                e.Layout.Override.MergedCellStyle = MergedCellStyle.OnlyWhenSorted;
                e.Layout.Override.MergedCellContentArea = MergedCellContentArea.VisibleRect;
                e.Layout.Override.RowSizingAutoMaxLines = 3;
                e.Layout.Override.RowSizing = RowSizing.AutoFree;
                e.Layout.Override.RowAlternateAppearance.BackColor = Color.FromArgb(222, 231, 245);
                e.Layout.Override.SelectTypeCell = SelectType.Single;
                e.Layout.Override.SelectTypeRow = SelectType.Single;
                e.Layout.AutoFitStyle = AutoFitStyle.None;
                e.Layout.Bands[0].Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
                e.Layout.Bands[0].SummaryFooterCaption = string.Empty;
                // Old summaries are cleared first because the layout event runs again on every
                // rebind and the keys below must be unique.
                e.Layout.Bands[0].Summaries.Clear();

                // Footer summaries are added only when at least one voucher exists; they show
                // the totals of each column.
                if (_Data.ScheinCount != 0)
                {
                    // The count columns are typed as string, so the totals come from the
                    // totals calculator; "{0:##0}" displays the result without decimals.
                    e.Layout.Bands[0].Summaries.Add("sumM", SummaryType.Custom, new ScheinListCountTotals(SumColumn.M, _Data), e.Layout.Bands[0].Columns["itM"], SummaryPosition.UseSummaryPositionColumn, e.Layout.Bands[0].Columns["itM"]);
                    // Each footer sum gets its own ScheinListCountTotals tied to one column and to
                    // the current _Data.
                    e.Layout.Bands[0].Summaries["sumM"].DisplayFormat = "{0:##0}";
                    e.Layout.Bands[0].Summaries["sumM"].Appearance.TextHAlign = Infragistics.Win.HAlign.Right;
                    e.Layout.Bands[0].Summaries["sumM"].Appearance.ForeColor = Color.Blue;

                    // Female column total, built the same way as the male one.
                    e.Layout.Bands[0].Summaries.Add("sumF", SummaryType.Custom, new ScheinListCountTotals(SumColumn.F, _Data), e.Layout.Bands[0].Columns["itF"], SummaryPosition.UseSummaryPositionColumn, e.Layout.Bands[0].Columns["itF"]);
                    e.Layout.Bands[0].Summaries["sumF"].DisplayFormat = "{0:##0}";
                    e.Layout.Bands[0].Summaries["sumF"].Appearance.TextHAlign = Infragistics.Win.HAlign.Right;
                    e.Layout.Bands[0].Summaries["sumF"].Appearance.ForeColor = Color.Blue;

                    // Child column total.
                    e.Layout.Bands[0].Summaries.Add("sumR", SummaryType.Custom, new ScheinListCountTotals(SumColumn.R, _Data), e.Layout.Bands[0].Columns["itR"], SummaryPosition.UseSummaryPositionColumn, e.Layout.Bands[0].Columns["itR"]);
                    e.Layout.Bands[0].Summaries["sumR"].DisplayFormat = "{0:##0}";
                    e.Layout.Bands[0].Summaries["sumR"].Appearance.TextHAlign = Infragistics.Win.HAlign.Right;
                    e.Layout.Bands[0].Summaries["sumR"].Appearance.ForeColor = Color.Blue;

                    // The "other" total adds Unknown and Undefined, matching the itSO cells.
                    e.Layout.Bands[0].Summaries.Add("sumSO", SummaryType.Custom, new ScheinListCountTotals(SumColumn.SO, _Data), e.Layout.Bands[0].Columns["itSO"], SummaryPosition.UseSummaryPositionColumn, e.Layout.Bands[0].Columns["itSO"]);
                    e.Layout.Bands[0].Summaries["sumSO"].DisplayFormat = "{0:##0}";
                    e.Layout.Bands[0].Summaries["sumSO"].Appearance.TextHAlign = Infragistics.Win.HAlign.Right;
                    e.Layout.Bands[0].Summaries["sumSO"].Appearance.ForeColor = Color.Blue;

                    // The overall total adds every container regardless of insurant type.
                    e.Layout.Bands[0].Summaries.Add("sumTotal", SummaryType.Custom, new ScheinListCountTotals(SumColumn.Total, _Data), e.Layout.Bands[0].Columns["total"], SummaryPosition.UseSummaryPositionColumn, e.Layout.Bands[0].Columns["total"]);
                    e.Layout.Bands[0].Summaries["sumTotal"].DisplayFormat = "{0:##0}";
                    e.Layout.Bands[0].Summaries["sumTotal"].Appearance.TextHAlign = Infragistics.Win.HAlign.Right;
                    e.Layout.Bands[0].Summaries["sumTotal"].Appearance.ForeColor = Color.Blue;
                }

                // Columns-Overrides
                e.Layout.Bands[0].Columns["container"].Hidden = true;

                e.Layout.Bands[0].Columns["scheintype"].Header.Caption = SR.ScheinListCountView_Header_ScheinType;
                e.Layout.Bands[0].Columns["itM"].Header.Caption = SR.ScheinListCountView_Header_M;
                e.Layout.Bands[0].Columns["itF"].Header.Caption = SR.ScheinListCountView_Header_F;
                e.Layout.Bands[0].Columns["itR"].Header.Caption = SR.ScheinListCountView_Header_R;
                e.Layout.Bands[0].Columns["itSO"].Header.Caption = SR.ScheinListCountView_Header_SO;
                e.Layout.Bands[0].Columns["total"].Header.Caption = SR.ScheinListCountView_Header_Total;

                // Equal minimum and maximum fix the type column at 500 pixels.
                e.Layout.Bands[0].Columns["scheintype"].MinWidth = 500;
                e.Layout.Bands[0].Columns["scheintype"].MaxWidth = 500;
                e.Layout.Bands[0].Columns["itM"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                e.Layout.Bands[0].Columns["itF"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                e.Layout.Bands[0].Columns["itR"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                e.Layout.Bands[0].Columns["itSO"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
                e.Layout.Bands[0].Columns["total"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

                e.Layout.Bands[0].SortedColumns.Clear();
                // Sorted ascending by type text; false here means not descending.
                e.Layout.Bands[0].SortedColumns.Add("scheintype", false);

                foreach (UltraGridColumn c in e.Layout.Bands[0].Columns)
                {
                    // Each column is auto-sized to its visible rows, then its cells are disabled
                    // so they cannot be activated or edited.
                    c.PerformAutoResize(PerformAutoSizeType.VisibleRows);
                    c.CellActivation = Activation.Disabled;
                }

                e.Layout.AutoFitStyle = AutoFitStyle.None;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridResize(object sender, EventArgs e)
        {
            if (ugData.DisplayLayout == null)
            {
                return;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btStart_Click(object sender, EventArgs e)
        {
            // Builds the query from the filter controls and hands it to LoadData; the ribbon
            // refresh runs this same path.
            var r = new ScheinListCountRequest();

            long careProviderId = 0;
            if ((long)comboBoxCareProviders.SelectedValue != -1)
                careProviderId = (long)comboBoxCareProviders.SelectedValue;

            // Both -1 (no single provider) and 0 end up as -1 in the request.
            r.CareProviderId = careProviderId != 0 ? careProviderId : -1;
            r.CostCenterId = CostCenter.ID;
            // In quarter mode the dates come from the selected quarter item; in time-span mode
            // they come from the two pickers.
            r.From = StatisticHelper.GetStartDate(_rbQuarter.Checked, _cbQuartal.SelectedItem as StatisticHelper.QuarterItem, _dtpStartDate.DateTime);
            r.Until = StatisticHelper.GetEndDate(_rbQuarter.Checked, _cbQuartal.SelectedItem as StatisticHelper.QuarterItem, _dtpMaxDate.DateTime);

            // Spans longer than the request's NumberOfMonth are cut back from the end date, and
            // the start picker is updated so the screen shows the date actually queried.
            if (r.From.Value.AddMonths(r.NumberOfMonth) < r.Until.Value)
            {
                r.From = r.Until.Value.AddMonths(-r.NumberOfMonth);
                _dtpStartDate.DateTime = r.From.Value;
            }

            // The default accounting mode leaves the request's AccountingMode at its own initial
            // value.
            if ((AccountingMode)cbAccountingMode.SelectedValue != default(AccountingMode))
                r.AccountingMode = (AccountingMode)cbAccountingMode.SelectedValue;

            LoadData(r);
        }

        // ribbon commands  
        private void CloseDocument(object sender, CommandEventArgs e)
        {
            // Closing the child window ends the whole analyses document, not just this sub-view.
            Document.ChildWindow.Close();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="e"></param>
        protected override void OnShowUI(EventArgs e)
        {
            // Wires the ribbon to this view: refresh reruns the query, cancel closes the document,
            // and the print, preview, settings and central print commands go to the handlers
            // above. An exception here is only traced; base.OnShowUI, the title update and the
            // accept button still run.
            try
            {
                UiService.ShowTab("ribbon.main");

                ApplicationCommand cmd = UiService["General.Analyses.Refresh"];
                if (cmd != null)
                {
                    // Links the refresh command into a ribbon menu, with OnRefresh as its handler.
                    UiService.GetMenu("ribbon.print.refresh", "ribbon.centralprint.edit").LinkedCommand = cmd;
                    cmd.CommandHandler = OnRefresh;
                    cmd.Enabled = true;
                }

                cmd = UiService.BindCommand("ribbon.cancel", "Patient.RootData.Cancel", CloseDocument);
                cmd.Enabled = true;

                UiService["CPV.Preview"].Visible = true;
                UiService["CPV.Settings"].Visible = true;

                UiService.BindCommand("ribbon.print", "CPV.Print", Print).Enabled = true;
                UiService.BindCommand("ribbon.cpv.printpreview", "CPV.Preview", PrintPreview).Enabled = true;
                UiService.BindCommand("ribbon.cpv.printsettings", "CPV.Settings", PrintSettings).Enabled = true;

                UiService.BindCommand("ribbon.print.centralprint", "ribbon.print.centralprint", Print2CentralPrint).Enabled = true;

                if (ugData.ActiveRow != null)
                    ugData.Focus();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(string.Format("OnShowUI (ScheinListCountView): {0}", ex.Message));
            }

            base.OnShowUI(e);

#pragma warning disable 618
            ((AnalysesDocument)Document).ForceUpdateTitle(string.Format("{0}", SR.ScheinListCountView));
#pragma warning restore 618 

            // Done last, after the base class has shown the UI, so Enter starts the query while
            // this view is visible.
            SetAccountingStartButtonAsAcceptButton(true);
        }

        protected override void OnHideUI(EventArgs e)
        {
            // Undoes OnShowUI: the commands it enabled are disabled, preview and settings are
            // hidden again, and the title and accept button are restored.
            ApplicationCommand refreshCmd = UiService["General.Analyses.Refresh"];
            if (refreshCmd != null)
                refreshCmd.Enabled = false;

            UiService["CPV.Print"].Enabled = false;
            UiService["CPV.Preview"].Enabled = false;
            UiService["CPV.Settings"].Enabled = false;
            UiService["CPV.Preview"].Visible = false;
            UiService["CPV.Settings"].Visible = false;

            UiService["ribbon.print.centralprint"].Enabled = false;

            base.OnHideUI(e);
            
#pragma warning disable 618
            ((AnalysesDocument)Document).ForceUpdateTitle(string.Format("{0}", SR.Analyses));
#pragma warning restore 618

            SetAccountingStartButtonAsAcceptButton(false);
        }

        private void OnRefresh(object sender, CommandEventArgs e)
        {
            // The null sender and arguments are fine because btStart_Click does not read them.
            btStart_Click(null, null);
        }

        #region Grid Events

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridAfterCellActivate(object sender, EventArgs e)
        {
            // Clearing the active cell right after activation keeps the row highlight instead of a
            // focused cell.
            ugData.ActiveCell.Refresh();
            ugData.ActiveCell = null;

            if (ugData.ActiveRow != null)
                ugData.ActiveRow.Selected = true;
        }

        private void ugPatients_AfterRowActivate(object sender, System.EventArgs e)
        {
            // Returns right away when the active row carries no container.
            ScheinListCountContainer patientContainer = getSelectedPatientContainer();

            if (patientContainer == null)
                return;
        }

        private void ugPatients_BeforeRowDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void ugPatients_InitializeRow(object sender, InitializeRowEventArgs e)
        {
        }

        private void ugPatients_Leave(object sender, EventArgs e)
        {
        }

        private void ugPatients_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        private void ugPatients_MouseDown(object sender, MouseEventArgs e)
        {
            // A right click first selects and activates the row under the pointer, so the context
            // menu that opens next works on that row.
            if (e.Button == MouseButtons.Right)
            {
                UltraGridRow row = GridHelper.GetRowAtPoint(ugData, e.Location);
                if (row != null)
                {
                    row.Selected = true;
                    ugData.ActiveRow = row;
                }
            }
        }

        private void cmsContext_Opening(object sender, CancelEventArgs e)
        {
            // The menu does not open when the active row has no container; otherwise it opens with
            // print and delete disabled.
            ScheinListCountContainer patientContainer = getSelectedPatientContainer();

            if (patientContainer == null)
                e.Cancel = true;
            else
            {
                tsmiPrint.Enabled = false;
                tsmiDelete.Enabled = false;
            }
        }

        private void _rbQuarter_CheckedChanged(object sender, EventArgs e)
        {
            // Only quarter mode uses the quarter combo.
            _cbQuartal.Enabled = _rbQuarter.Checked;
        }

        private void _rbTimeSpan_CheckedChanged(object sender, System.EventArgs e)
        {
            // Only time-span mode uses the two date pickers; Init disables them, and this handler
            // enables them again.
            _dtpStartDate.Enabled = _rbTimeSpan.Checked;
            _dtpMaxDate.Enabled = _rbTimeSpan.Checked;
        }
        #endregion Grid Events

        /// <summary>
        /// Clean up any resources being used.
        /// 
        /// Standard Dispose implementation
        /// to avoid namespace clash with System.Form
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls do nothing.
            if (!_Disposed)
            {
                try
                {
                    if (disposing)
                    {
                        if (UmService != null)
                        {
                            UmService.CostCenterSelectionChanged -= userService_CostCenterSelectionChanged;
                        }

                        // The accept button is restored only if btStart still holds it, so one set
                        // by another view is not overwritten.
                        if (AppRuntime.MainWindow.AcceptButton == btStart) { SetAccountingStartButtonAsAcceptButton(false); }

                        if (components != null)
                        {
                            components.Dispose();
                        }
                    }
                }
                finally
                {
                    // The base class is disposed even if the cleanup above throws.
                    base.Dispose(disposing);
                }
                
                _Disposed = true;
            }
        }

        #endregion Events

        #region Designer

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox comboBoxCareProviders;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbAccountingMode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btStart;
        private ContextMenuStrip cmsContext;
        private ToolStripMenuItem tsmiPrintAsCopy;
        private ToolStripMenuItem tsmiCreateDunning;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem tsmiDelete;
        private ToolStripMenuItem tsmiCreatePayment;
        private ToolStripMenuItem tsmiPrint;
        private ToolStripMenuItem tsmiRemoveDunning;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScheinListCountView));
            this.panel1 = new System.Windows.Forms.Panel();
            this._CountControl = new PagingControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._dtpStartDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._dtpMaxDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._lblTime = new System.Windows.Forms.Label();
            this._rbTimeSpan = new System.Windows.Forms.RadioButton();
            this._rbQuarter = new System.Windows.Forms.RadioButton();
            this._cbQuartal = new System.Windows.Forms.ComboBox();
            this.btStart = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.cbAccountingMode = new System.Windows.Forms.ComboBox();
            this.comboBoxCareProviders = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ugData = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.cmsContext = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiPrint = new System.Windows.Forms.ToolStripMenuItem();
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
            this._CountControl.PagingChanged += new System.EventHandler<PagingChangedEventArgs>(this._CountControl_PagingChanged);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this._dtpStartDate);
            this.groupBox1.Controls.Add(this._dtpMaxDate);
            this.groupBox1.Controls.Add(this._lblTime);
            this.groupBox1.Controls.Add(this._rbTimeSpan);
            this.groupBox1.Controls.Add(this._rbQuarter);
            this.groupBox1.Controls.Add(this._cbQuartal);
            this.groupBox1.Controls.Add(this.btStart);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cbAccountingMode);
            this.groupBox1.Controls.Add(this.comboBoxCareProviders);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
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
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // cbAccountingMode
            // 
            resources.ApplyResources(this.cbAccountingMode, "cbAccountingMode");
            this.cbAccountingMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAccountingMode.FormattingEnabled = true;
            this.cbAccountingMode.Name = "cbAccountingMode";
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
            this.tsmiPrint});
            this.cmsContext.Name = "cmsInvoices";
            resources.ApplyResources(this.cmsContext, "cmsContext");
            this.cmsContext.Opening += new System.ComponentModel.CancelEventHandler(this.cmsContext_Opening);
            // 
            // tsmiPrint
            // 
            this.tsmiPrint.Name = "tsmiPrint";
            resources.ApplyResources(this.tsmiPrint, "tsmiPrint");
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
            // ScheinListCountView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ugData);
            this.Controls.Add(this.panel1);
            this.Name = "ScheinListCountView";
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpMaxDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugData)).EndInit();
            this.cmsContext.ResumeLayout(false);
            this.ResumeLayout(false);
        }

		/// <summary>
		/// TotalsCalculator for use in Filter and DataSource Grids
		/// </summary>
		internal class ScheinListCountTotals: ICustomSummaryCalculator
		{
			/// <summary>
			/// Computes one footer total for the given column by scanning the loaded result's
			/// containers directly instead of the grid rows.
			/// </summary>
			public ScheinListCountTotals(SumColumn sumColumn, ScheinListCount slc)
			{
				_sumColumn = sumColumn;
				_slc = slc;
			}
			private SumColumn _sumColumn;

			private ScheinListCount _slc;
			private int _totals = 0;

			#region Implementation of ICustomSummaryCalculator interface

			/// <summary>
			/// Does the whole sum here, resetting to 0 first because the grid can ask for the
			/// summary again after a sort or rebind. For example, containers Male 4, Female 3 and
			/// Undefined 2 give M 4, F 3, SO 2 and Total 9.
			/// </summary>
			public void BeginCustomSummary(SummarySettings summarySettings, RowsCollection rows)
			{
				_totals = 0;
				foreach(ScheinListCountContainer container in _slc.Scheine)
				{
					switch (_sumColumn)
					{
						case SumColumn.M:
							if (container.InsurantType == InsurantTypes.Male)
								_totals += container.Total;
							break;
						case SumColumn.F:
							if (container.InsurantType == InsurantTypes.Female)
								_totals += container.Total;
							break;
						case SumColumn.R:
							if (container.InsurantType == InsurantTypes.Child)
								_totals += container.Total;
							break;
						case SumColumn.SO:
							if (container.InsurantType == InsurantTypes.Unknown || container.InsurantType == InsurantTypes.Undefined)
								_totals += container.Total;
							break;
						case SumColumn.Total:
							_totals += container.Total;
							break;
					}
				}
			}

			/// <summary>
			/// Left empty because the total does not depend on the grid rows passed in.
			/// </summary>
			public void AggregateCustomSummary(SummarySettings summarySettings, UltraGridRow row)
			{
			}

			/// <summary>
			/// Returns the sum built in BeginCustomSummary; the footer format shows it without
			/// decimals.
			/// </summary>
			public object EndCustomSummary(SummarySettings summarySettings, RowsCollection rows)
			{
				return _totals;
			}
			#endregion
		}

		/// <summary>
		/// Selects which insurant types a footer total adds up, one value per count column in the
		/// grid.
		/// </summary>
		internal enum SumColumn
		{
			M,
			F,
			R,
			SO,
			Total
		}
        /// <summary>
        /// Start of the time span; enabled only in time-span mode and checked by the shared date
        /// validator.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpStartDate;
        /// <summary>
        /// End of the time span; it also serves as the anchor when a span is cut to the month
        /// limit.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpMaxDate;
        private Label _lblTime;
        private RadioButton _rbTimeSpan;
        private RadioButton _rbQuarter;
        /// <summary>
        /// Quarter list filled by Init with eight items; its selection gives the period in quarter
        /// mode.
        /// </summary>
        private ComboBox _cbQuartal;

        #endregion Designer
    }
}
