/*
 * Lets a user query entry files for the current cost center within a date span or a quarter,
 * optionally narrowed to one care provider and one entry type, and shows them in a two-band grid
 * of patients with their files below. btStart_Click builds an EntryFilesRequest and LoadData
 * fetches the result into _Data and passes the patient count to the paging control. FillGrid turns
 * one page slice of _Data into a DataSet with related Patient and EntryFile tables; it is reached
 * through RefreshGrid or the paging control's PagingChanged event. Ticking the isselected cell of
 * a patient row records that patient in _SelectedPatients, and OnClosing marks every file of those
 * patients as read. Double-clicking a file row writes its bytes to a temp folder and opens it on a
 * worker thread. OnShowUI and OnHideUI bind and release the ribbon commands and the main window's
 * accept button, and the page size is stored per user in a property container.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using Dorrezo.Evlerio.Beo.Analyses;
using Dorrezo.Evlerio.Beo.Analyses.SmartObjects;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Tools;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Services.Legacy.Contract.Analyses;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Win;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

namespace Dorrezo.Evlerio.Module.Patient.Analyses
{
    using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

    /// <summary>
    /// ToolboxItem(false) keeps this sub-view out of the designer toolbox; it is hosted by an
    /// AnalysesDocument, which the CostCenter property and the title updates cast Document to.
    /// </summary>
    [ToolboxItem(false)]
    public class NewFilesView : AnalysesSubView, IDisposable
    {
        #region Konstruktor

        /// <summary>
        /// Konstruktor
        /// </summary>
        public NewFilesView() : base()
        {
            // InitializeComponent creates ugData and wires most grid and paging events, so it must
            // run before the ClickCell handler is attached below.
            InitializeComponent();

            // The handler is removed again in Dispose, so the service does not keep this view
            // alive after it is disposed.
            if (UmService != null)
            {
                UmService.CostCenterSelectionChanged += new EventHandler(userService_CostCenterSelectionChanged);
            }

            ugData.ClickCell += new ClickCellEventHandler(ugData_ClickCell);
        }

        private void userService_CostCenterSelectionChanged(object sender, EventArgs e)
        {
            // A new cost center resets the filters and clears the grid; it does not run a new
            // query.
            Init();
        }

        #endregion

        #region Eigenschaften

        /// <summary>
        /// Kostenstelle
        /// </summary>
        public Dorrezo.Evlerio.Security.CostCenterBase CostCenter
        {
            get
            {
                // The cast throws if the hosting document is not an AnalysesDocument;
                // btStart_Click and Init read the cost center from here.
                return ((AnalysesDocument)base.Document).CostCenter;
            }
        }

        public static string DefaultSubViewKey
        {
            get
            {
                // This key is passed to StatisticHelper.CreateCentralPrintdocument by every print
                // entry point.
                return "NewFilesView";
            }
        }

        #endregion Eigenschaften

        #region Methoden

        #region dynamische Anzeigebehandlung

        /// <summary>
        /// index.Key is a 1-based first row and index.Value an inclusive last row. For page 2 with
        /// 10 rows per page, Key 11 and Value 20 give i from 10 to 19, which are patients 11 to 20
        /// of _Data.
        /// </summary>
        private void FillGrid(KeyValuePair<int, int> index)
        {
            SetWaitCursor(true);

            DataSet ds = new DataSet("NewEntryFiles");
            DataTable dtPatient = new DataTable("Patient");
            DataTable dtEntryFile = new DataTable("EntryFile");

            // The container column keeps the whole patient object so getSelectedPatientContainer
            // and ugData_ClickCell can read it back from the row; placeholder is always an empty
            // string and only takes up fixed width.
            dtPatient.Columns.Add("container", typeof(NewEntryFilesPatientContainer));
            dtPatient.Columns.Add("placeholder", typeof(string));
            dtPatient.Columns.Add("patientid", typeof(long));
            dtPatient.Columns.Add("patient", typeof(string));
            dtPatient.Columns.Add("birthdate", typeof(string));
            // Every fill starts all read checkboxes as false, so ticks from another page or an
            // earlier fill are not shown again.
            dtPatient.Columns.Add("isselected", typeof(bool));

            // Child rows keep the EntryFile object itself so a double-click can read its
            // IDEntryFile.
            dtEntryFile.Columns.Add("entryfile", typeof(Dorrezo.Evlerio.Beo.Analyses.SmartObjects.EntryFile));
            dtEntryFile.Columns.Add("patientid", typeof(long));
            dtEntryFile.Columns.Add("updated", typeof(DateTime));
            dtEntryFile.Columns.Add("detailtextlong", typeof(string));
            dtEntryFile.Columns.Add("filedescription", typeof(string));
            dtEntryFile.Columns.Add("entrytypelong", typeof(string));

            // When the last page is partly filled, Value can point past the end of Patients; the
            // check below skips those indices.
            for (int i = index.Key - 1; i < index.Value; i++)
            {
                if (i < _Data.Patients.Count)
                {
                    NewEntryFilesPatientContainer patCntr = _Data.Patients[i];

                    DataRow row = dtPatient.NewRow();

                    row["container"] = patCntr;
                    row["patientid"] = patCntr.Patient.PatientId;
                    row["patient"] = patCntr.Patient.StatisticPatientName;
                    row["placeholder"] = string.Empty;
                    // The birth date is stored as text, so the birthdate sort in
                    // GridInitializeLayout compares strings.
                    row["birthdate"] = patCntr.Patient.getBirthDayDateString(true);
                    row["isselected"] = false;

                    dtPatient.Rows.Add(row);

                    if (patCntr.EntryFiles.Count > 0)
                    {
                        foreach (Dorrezo.Evlerio.Beo.Analyses.SmartObjects.EntryFile entfile in patCntr.EntryFiles)
                        {
                            DataRow rowEntryFile = dtEntryFile.NewRow();

                            rowEntryFile["entryfile"] = entfile;
                            rowEntryFile["patientid"] = entfile.PatientId;
                            rowEntryFile["updated"] = entfile.Updated;
                            rowEntryFile["detailtextlong"] = entfile.DetailTextLong;
                            rowEntryFile["filedescription"] = entfile.FileDescription;
                            rowEntryFile["entrytypelong"] = entfile.EntryTypeLong;

                            dtEntryFile.Rows.Add(rowEntryFile);
                        }
                    }
                }
            }

            ds.Tables.Add(dtPatient);
            ds.Tables.Add(dtEntryFile);

            DataColumn parentCol;
            DataColumn childCol;

            parentCol = dtPatient.Columns["patientid"];
            childCol = dtEntryFile.Columns["patientid"];

            // The relation on patientid makes the grid show each patient's files as band 1 below
            // the patient row. Adding it to the DataSet also sets up a unique constraint on the
            // patient ids, so one patient may appear once per page.
            DataRelation relPatNewEntryFile = new DataRelation("drPatientSchein", parentCol, childCol);

            ds.Relations.Add(relPatNewEntryFile);

            if (Document != null)
            {
                // The count in the caption is the total of the whole result, not of this page: 23
                // patients give the caption text followed by " (23)", and an empty result shows
                // the caption alone.
                Document.ChildWindow.ChangeSubViewCaption(this.Key, SR.NewFilesView + (_Data.Patients.Count > 0 ? " (" + _Data.Patients.Count.ToString() + ")" : ""));
            }

            // Binding the DataSet makes the grid raise its InitializeLayout and InitializeRow
            // handlers, which set up columns and row colors.
            this.ugData.DataSource = ds;

            if (this.ugData.Rows.Count > 0)
            {
                this.ugData.Rows[0].Selected = true;
                this.ugData.ActiveRow = this.ugData.Rows[0];
            }

            SetWaitCursor(false);
        }

        /// <summary>
        /// Returns the container only when the active row is a patient row in band 0; with a file
        /// row active or no active row it returns null.
        /// </summary>
        internal NewEntryFilesPatientContainer getSelectedPatientContainer()
        {
            NewEntryFilesPatientContainer _ret = null;

            UltraGridRow row = this.ugData.ActiveRow;

            if (row != null && row.Band.Index == 0)
            {
                _ret = (NewEntryFilesPatientContainer)row.Cells["container"].Value;
            }

            return _ret;
        }

        /// <summary>
        /// Resets the filter controls to their defaults and clears the grid; called from
        /// InitializeControls and when the cost center changes.
        /// </summary>
        internal void Init()
        {
            //Paging max row count laden
            LoadPagingMaxRowCount();
            // The stored page size has to be loaded before it is handed to the paging control.
            this._CountControl.RowCountPerPage = _PagingMaxRowCount;
            this._CountControl.ShowExpandCollapse = true;

            // Both filter combos are emptied and disabled before being refilled for the current
            // cost center.
            comboBoxCareProviders.DataSource = null;
            comboBoxCareProviders.Enabled = false;

            cmbEntryType.DataSource = null;
            this.cmbEntryType.Enabled = false;

            StatisticHelper.FillCareProviders(this.CostCenter, comboBoxCareProviders, true, null);

            // Entry types offered in the type filter; btStart_Click sends at most one of them in
            // the request.
            List<Dorrezo.Evlerio.Beo.Phr.SystemEntryType> inc = new List<SystemEntryType>();
            inc.Add(SystemEntryType.Arztbrief);
            inc.Add(SystemEntryType.Diagnose);
            inc.Add(SystemEntryType.Dokument);
            inc.Add(SystemEntryType.Epikrise);
            inc.Add(SystemEntryType.Fremdbrief);
            inc.Add(SystemEntryType.Dorrezo);
            inc.Add(SystemEntryType.Labor);
            inc.Add(SystemEntryType.LaborFremd);
            inc.Add(SystemEntryType.Operation);
            inc.Add(SystemEntryType.Radiologie);
            inc.Add(SystemEntryType.Arztbrief);
            inc.Add(SystemEntryType.Prozedur);
            inc.Add(SystemEntryType.Schein);

            StatisticHelper.FillCriteriaType(cmbEntryType, inc);
            _cbQuartal.Items.Clear();
            // The quarter combo starts on its first item but stays disabled, because the time span
            // mode is checked right below.
            _cbQuartal.Items.AddRange(StatisticHelper.GetQuarterItems(8, 0));
            _cbQuartal.SelectedIndex = 0;
            _cbQuartal.Enabled = false;
            // Checking the time span radio raises its CheckedChanged handler, which enables the
            // two date pickers, and unchecks the quarter radio, whose handler disables the quarter
            // combo.
            _rbTimeSpan.Checked = true;

            this._dtpStartDate.Value = DateTime.Today;
            this._dtpMaxDate.Value = DateTime.Today;

            // Only the grid is cleared; _Data keeps the last query result, so printing still sees
            // it.
            this.ugData.DataSource = null;
        }

        /// <summary>
        /// Initialisierung der UI Controls
        /// </summary>
        public override void InitializeControls()
        {
            // The base setup runs first so Init can use the services and controls it prepares.
            base.InitializeControls();

            Init();
        }

        /// <summary>
        /// Fetches the result for the request and hands the patient count to paging; the grid
        /// itself is filled later by FillGrid for the current page.
        /// </summary>
        internal void LoadData(EntryFilesRequest r)
        {
            this.SetWaitCursor(true);

            // Any ticks not yet marked as read are dropped when a new query is loaded.
            _SelectedPatients = new Dictionary<long, NewEntryFilesPatientContainer>();

            // The service is disposed as soon as the call returns; _Data holds the returned
            // result.
            using (IAnalysesService analysesService = Dorrezo.Common.Services.ServiceManager.GetService<IAnalysesService>())
            {
                _Data = analysesService.GetEntryFiles(r);
            }

            // The paging control needs the total number of patients to work out its page start and
            // end indices.
            SetPagingTotalRowCount(this._Data.Patients.Count);

            // Focus moves to the grid so keyboard input reaches the result.
            this.ugData.Focus();
            this.ugData.Select();

            this.SetWaitCursor(false);
        }

        /// <summary>
        /// Rows per page; stays 0 until LoadPagingMaxRowCount runs in Init.
        /// </summary>
        private int _PagingMaxRowCount = 0;
        /// <summary>
        /// Reads the page size from the current user's property container under the path taken from
        /// _AnalysesListKey; 10 is passed as the fallback value.
        /// </summary>
        private void LoadPagingMaxRowCount()
        {
            IPropertyContainer pc = Dorrezo.Evlerio.Client.AppRuntime.PropertyService.GetPropertyContainer(
                Dorrezo.Evlerio.Security.World.Instance.CurrentUser.ID,
                UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath(_AnalysesListKey)), false);

            if (pc == null)
            {
                // A missing container stops Init with an exception instead of paging with a size
                // of 0.
                throw new ArgumentNullException("property container");
            }

            _PagingMaxRowCount = pc.GetInt32(UncPathHelper.ExtractKey(_PagingKey), 10);
        }

        #region Combobox

        /// <summary>
        /// letzten Zeitraum anzeigen
        /// </summary>
        internal void RefreshGrid()
        {
            // Ticks are reset because FillGrid recreates every row with isselected false.
            _SelectedPatients = new Dictionary<long, NewEntryFilesPatientContainer>();

            // Redraws the page the paging control currently shows, using its start and end
            // indices.
            FillGrid(new KeyValuePair<int, int>(_CountControl.CurrentPageStartIndex, _CountControl.CurrentPageEndIndex));

            if (this.ugData.Rows.Count > 0)
            {
                this.ugData.Rows[0].Selected = true;
                this.ugData.ActiveRow = this.ugData.Rows[0];
            }
        }

        #endregion Combobox

        #region Events

        /// <summary>
        /// Holds the main window's accept button from before this view took it over, so it can be
        /// handed back.
        /// </summary>
        private IButtonControl _FormerAcceptButton = null;

        /// <summary>
        /// Makes Enter in the main window start the query while this view is shown, and restores
        /// the previous accept button afterwards. Calling it with false only restores when this
        /// view's start button is the accept button.
        /// </summary>
        public void SetAccountingStartButtonAsAcceptButton(bool enable)
        {
            if(enable)
            {
                _FormerAcceptButton = AppRuntime.MainWindow.AcceptButton;
                // With the start button as accept button, Enter anywhere in the main window runs
                // the query.
                AppRuntime.MainWindow.AcceptButton = this.btStart;
                this.btStart.Focus();
                this.btStart.Select();
            }
            else
            {
                // Restores only while this view's button is still the accept button, so a button
                // set by another view is left alone.
                if (AppRuntime.MainWindow.AcceptButton == this.btStart)
                    AppRuntime.MainWindow.AcceptButton = _FormerAcceptButton;
            }
        }

        void _CountControl_ExpandAll(object sender, EventArgs e)
        {
            // ExpandAll(true) opens the patient rows and their child bands.
            this.ugData.Rows.ExpandAll(true);
        }

        void _CountControl_CollapseAll(object sender, EventArgs e)
        {
            this.ugData.Rows.CollapseAll(true);
        }

        /// <summary>
        /// Raised by the paging control when the page or the page size changes; its indices are
        /// passed straight to FillGrid.
        /// </summary>
        private void _CountControl_PagingChanged(object sender, PagingChangedEventArgs e)
        {
            KeyValuePair<int, int> index = new KeyValuePair<int, int>(e.PageStartIndex, e.PageEndIndex);

            // A new page size is saved for the user right away, so the next Init loads it.
            if (_PagingMaxRowCount != e.RowCountPerPage)
            {
                //zurückspeichern
                _PagingMaxRowCount = e.RowCountPerPage;
                SavePagingMaxRowCount();
            }

            // An end index below the start means there is nothing to show. With no rows at all the
            // control reports start 1 and end 0, which clears the grid and removes the count from
            // the caption.
            if (index.Value < index.Key)
            {
                if ((index.Key == 1) && (index.Value == 0))
                {
                    this.ugData.DataSource = null;

                    if (Document != null)
                    {
                        Document.ChildWindow.ChangeSubViewCaption(this.Key, SR.NewFilesView);
                    }
                }
            }
            else
            {
                FillGrid(index);
            }

            // Ticks are not kept across pages, since the new page's rows start unticked.
            _SelectedPatients = new Dictionary<long, NewEntryFilesPatientContainer>();
        }

        private void _dtpStartDate_Validating(object sender, CancelEventArgs e)
        {
            // hier die TimesSpan variante
            StatisticHelper.DateTimeValidating(this._dtpStartDate, this._dtpMaxDate, e, true);
        }

        private void _dtpMaxDate_Validating(object sender, CancelEventArgs e)
        {
            // hier die TimesSpan variante
            StatisticHelper.DateTimeValidating(this._dtpStartDate, this._dtpMaxDate, e, false);
        }

        /// <summary>
        /// Configures both bands each time the grid is bound. An exception is only traced, so
        /// layout settings after the failing line are not applied.
        /// </summary>
        private void GridInitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                // Layout
                e.Layout.Override.AllowUpdate = DefaultableBoolean.False;
                e.Layout.Override.AllowRowSummaries = AllowRowSummaries.False;
                // A click selects the whole row, except in the isselected column, which sets its
                // own click action below.
                e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
                e.Layout.Override.ExpansionIndicator = ShowExpansionIndicator.CheckOnExpand;
                e.Layout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
                e.Layout.Override.MergedCellStyle = MergedCellStyle.Never;
                e.Layout.Override.MergedCellContentArea = MergedCellContentArea.VisibleRect;

                // Rows grow with their content up to three text lines, which fits the multi-line
                // detail and description columns.
                e.Layout.Override.RowSizingAutoMaxLines = 3;
                e.Layout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;

                e.Layout.Override.RowAlternateAppearance.BackColor = Color.FromArgb(222, 231, 245);

                e.Layout.Override.SelectTypeCell = SelectType.Single;
                e.Layout.Override.SelectTypeRow = SelectType.Single;
                e.Layout.AutoFitStyle = AutoFitStyle.None;

                e.Layout.Bands[0].Override.RowSelectors = DefaultableBoolean.False;
                // The field is always set in this class, so the first branch is used: 1 patient
                // gives "1 " plus the singular text, 5 patients give "5 " plus the plural text.
                // The count is the whole result, not the page.
                e.Layout.Bands[0].SummaryFooterCaption = _AnalysesListKey != null
                    ? ((_Data.Patients.Count == 1 ? "1 " + SR.NewFilesView_Patient : _Data.Patients.Count.ToString() + " " + SR.NewFilesView_Patients))
                    : SR.NewFilesView_NoPatient;

                // The container and id columns stay in the data for code but are not shown.
                e.Layout.Bands[0].Columns["container"].Hidden = true;
                e.Layout.Bands[0].Columns["patientid"].Hidden = true;
                e.Layout.Bands[0].Columns["placeholder"].Header.Caption = string.Empty;
                e.Layout.Bands[0].Columns["patient"].Header.Caption = SR.NewFilesView_Header_Name;
                e.Layout.Bands[0].Columns["birthdate"].Header.Caption = SR.NewFilesView_Header_BirthDate;
                e.Layout.Bands[0].Columns["isselected"].Header.Caption = SR.NewFilesView_Header_IsRead;

                // Equal minimum and maximum widths fix the column width.
                e.Layout.Bands[0].Columns["placeholder"].MinWidth = 150;
                e.Layout.Bands[0].Columns["placeholder"].MaxWidth = 150;

                e.Layout.Bands[0].Columns["patient"].MinWidth = 450;
                e.Layout.Bands[0].Columns["patient"].MaxWidth = 450;
                // Patient names are sorted by AnalysesPatientSortComparer instead of plain text
                // order.
                e.Layout.Bands[0].Columns["patient"].SortComparer = new AnalysesPatientSortComparer();

                e.Layout.Bands[0].Columns["birthdate"].CellAppearance.TextHAlign = HAlign.Center;
                e.Layout.Bands[0].Columns["birthdate"].MinWidth = 100;
                e.Layout.Bands[0].Columns["birthdate"].MaxWidth = 100;

                e.Layout.Bands[0].Columns["isselected"].SortIndicator = SortIndicator.Descending;
                // Only the isselected column is meant to be editable. The loop below disables
                // the other band-0 columns except patient, and as updates are off, ugData_ClickCell
                // toggles the value in code instead of relying on the grid editor.
                e.Layout.Bands[0].Columns["isselected"].CellActivation = Activation.AllowEdit;
                e.Layout.Bands[0].Columns["isselected"].CellClickAction = CellClickAction.Edit;
                e.Layout.Bands[0].Columns["patient"].Style = ColumnStyle.CheckBoxWithText;

                // The second argument of SortedColumns.Add is the descending flag: patients are
                // sorted ascending by name, then by birth date text.
                e.Layout.Bands[0].SortedColumns.Clear();
                e.Layout.Bands[0].SortedColumns.Add("patient", false);
                e.Layout.Bands[0].SortedColumns.Add("birthdate", false);

                e.Layout.Bands[1].Columns["entryfile"].Hidden = true;
                e.Layout.Bands[1].Columns["patientid"].Hidden = true;
                e.Layout.Bands[1].Columns["updated"].Header.Caption = SR.NewFilesView_Header_UpdatedDate;
                e.Layout.Bands[1].Columns["detailtextlong"].Header.Caption = SR.NewFilesView_Header_DetailTextLong;
                e.Layout.Bands[1].Columns["filedescription"].Header.Caption = SR.NewFilesView_Header_FileDescription;
                e.Layout.Bands[1].Columns["entrytypelong"].Header.Caption = SR.NewFilesView_Header_Type;

                e.Layout.Bands[1].Columns["updated"].CellAppearance.TextHAlign = HAlign.Center;
                e.Layout.Bands[1].Columns["detailtextlong"].CellMultiLine = DefaultableBoolean.True;
                e.Layout.Bands[1].Columns["detailtextlong"].MinWidth = 400;
                e.Layout.Bands[1].Columns["detailtextlong"].MaxWidth = 400;
                e.Layout.Bands[1].Columns["filedescription"].CellMultiLine = DefaultableBoolean.True;
                e.Layout.Bands[1].Columns["filedescription"].MinWidth = 200;
                e.Layout.Bands[1].Columns["filedescription"].MaxWidth = 200;
                e.Layout.Bands[1].Columns["entrytypelong"].MinWidth = 150;
                e.Layout.Bands[1].Columns["entrytypelong"].MaxWidth = 150;

                // Only the date part of the update time is shown.
                e.Layout.Bands[1].Columns["updated"].Format = "dd.MM.yyyy";

                e.Layout.Bands[1].SortedColumns.Clear();
                // Files are sorted descending: newest update first, then by type, detail text and
                // description.
                e.Layout.Bands[1].SortedColumns.Add("updated", true);
                e.Layout.Bands[1].SortedColumns.Add("entrytypelong", true);
                e.Layout.Bands[1].SortedColumns.Add("detailtextlong", true);
                e.Layout.Bands[1].SortedColumns.Add("filedescription", true);

                //Rows (auch auf Root-Ebene) verbreitern
                foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn c in e.Layout.Bands[0].Columns)
                {
                    c.PerformAutoResize(Infragistics.Win.UltraWinGrid.PerformAutoSizeType.VisibleRows);
                    if (c.Key != "isselected" && c.Key != "patient")
                        c.CellActivation = Activation.Disabled;
                }

                e.Layout.AutoFitStyle = AutoFitStyle.None;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
        }

        private void GridResize(object sender, EventArgs e)
        {
            if (this.ugData.DisplayLayout == null)
            {

            }
        }

        /// <summary>
        /// Builds the request from the filter controls and runs LoadData; OnRefresh calls this as
        /// well.
        /// </summary>
        private void btStart_Click(object sender, EventArgs e)
        {
            EntryFilesRequest request = new EntryFilesRequest();
            long careProvider = 0;
            long entryType = 0;

            // A value of -1 stands for all providers; both -1 and 0 end up as -1 in the request.
            if ((long)comboBoxCareProviders.SelectedValue != (long)-1)
                careProvider = (long)comboBoxCareProviders.SelectedValue;

            // The first item of the type combo is treated as all types, so only a later item adds
            // a type filter.
            if (cmbEntryType.SelectedItem != null && cmbEntryType.SelectedIndex > 0)
                entryType = ((Dorrezo.Evlerio.Beo.Phr.EntryType)cmbEntryType.SelectedItem.DataValue).IdEntryType;

            request.CareProviderId = careProvider != 0 ? careProvider : -1;
            // The request is always limited to the cost center of the hosting document.
            request.CostCenterId = CostCenter.ID;

            if (entryType > 0)
                request.IncludeEntryTypes.Add(entryType);

            // Quarter mode takes the bounds from the selected quarter item, otherwise from the two
            // pickers.
            request.From = StatisticHelper.GetStartDate(_rbQuarter.Checked, _cbQuartal.SelectedItem as StatisticHelper.QuarterItem, _dtpStartDate.DateTime);
            request.Until = StatisticHelper.GetEndDate(_rbQuarter.Checked, _cbQuartal.SelectedItem as StatisticHelper.QuarterItem, _dtpMaxDate.DateTime);

            // The range is cut to EntryFilesRequest.NumberOfMonthStatic months before Until. With
            // a limit of 3, From 1 Jan and Until 30 Jun give 1 Apr before 30 Jun, so From becomes
            // 30 Mar, and the start picker is set to it so the user sees the shortened range.
            if (request.From.Value.AddMonths(EntryFilesRequest.NumberOfMonthStatic) < request.Until.Value)
            {
                request.From = request.Until.Value.AddMonths(-EntryFilesRequest.NumberOfMonthStatic);
                _dtpStartDate.DateTime = request.From.Value;
            }

            LoadData(request);
        }

        /// <summary>
        /// Druckausgabe auslösen
        /// </summary>
        /// <param name="descriptor">Ein Pruef­formularIdentifikation</param>
        /// <param name="showPreview">A prerview of the document should be shown before the print dialog appear</param>
        /// <param name="showSettings">Show the settings dialog if possible.</param>
        /// <returns>Die übermittelten Daten</returns>
        internal IPrintDocumentDescriptor Print(IPrintDocumentDescriptor descriptor, bool showPreview, bool showSettings)
        {
            // Without a loaded result the user gets an error and null is returned instead of the
            // descriptor.
            if (_Data == null)
            {
                MessageDialog.ShowError(SR.Print_NoData);

                return null;
            }

            long formularVersion = descriptor.DocumentID;
            long careProvider = 0;

            if ((long)comboBoxCareProviders.SelectedValue != (long)-1)
                careProvider = (long)comboBoxCareProviders.SelectedValue;
            DateTime dtStart = StatisticHelper.GetStartDate(_rbQuarter.Checked, _cbQuartal.SelectedItem as StatisticHelper.QuarterItem, _dtpStartDate.DateTime);
            DateTime dtEnd = StatisticHelper.GetEndDate(_rbQuarter.Checked, _cbQuartal.SelectedItem as StatisticHelper.QuarterItem, _dtpMaxDate.DateTime);
            // This range limit comes from DailyListRequest, whereas btStart_Click uses
            // EntryFilesRequest.
            if (dtStart.AddMonths(DailyListRequest.NumberOfMonthStatic) < dtEnd)
            {
                dtStart = dtEnd.AddMonths(-DailyListRequest.NumberOfMonthStatic);
            }


            try
            {
            }
            catch (Exception)
            {
                // Any failure marks the descriptor as not printed and reports a print error; the
                // descriptor is still returned.
                descriptor.SuccessfulPrinted = false;
                MessageDialog.ShowError(SR.PrintError);
            }

            return descriptor;
        }

        internal void Print(object sender, CommandEventArgs e)
        {
            // Each print command builds a new descriptor from the view key and caption; preview
            // also sets DocumentVersion to "1.0".
            IPrintDocumentDescriptor descriptor = StatisticHelper.CreateCentralPrintdocument(PdfService, UmService, DefaultSubViewKey, SR.NewFilesView);
            Print(descriptor, false, false);
        }

        internal void PrintPreview(object sender, CommandEventArgs e)
        {
            IPrintDocumentDescriptor descriptor = StatisticHelper.CreateCentralPrintdocument(PdfService, UmService, DefaultSubViewKey, SR.NewFilesView);
            descriptor.DocumentVersion = "1.0";
            Print(descriptor, true, false);
        }

        internal void PrintSettings(object sender, CommandEventArgs e)
        {
            IPrintDocumentDescriptor descriptor = StatisticHelper.CreateCentralPrintdocument(PdfService, UmService, DefaultSubViewKey, SR.NewFilesView);
            Print(descriptor, false, true);
        }

        /// <summary>
        /// Druckausgabe auslösen
        /// </summary>
        internal void Print2CentralPrint(object sender, CommandEventArgs e)
        {
            // Liste drucken
            IPrintDocumentDescriptor descriptor = StatisticHelper.CreateCentralPrintdocument(PdfService, UmService, DefaultSubViewKey, SR.NewFilesView);

            // Daten holen
            if (_Data == null)
            {
                // The descriptor is created before this check, so an empty view still builds one
                // before returning.
                MessageDialog.ShowError(SR.Print_NoData);
                return;
            }
            if (descriptor == null) throw new ArgumentNullException("NULL");
            // Datenmengen übermitteln

            using (IPrintService printService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IPrintService>())
            {
                if (printService == null)
                {
                    throw new Exception("print service not found.");
                }
                // The descriptor is handed to the central print service, which is disposed after
                // the call.
                printService.Put2CentralPrint(descriptor);
            }
        }

        /// <summary>
        /// Path part of this key locates the user's property container for the page size.
        /// </summary>
        private string _AnalysesListKey = "/System/NewFilesView/";
        private string _PagingKey = "PagingRowCount";
        /// <summary>
        /// Result of the last query; FillGrid, the footer caption and printing read from it.
        /// </summary>
        private NewEntryFiles _Data;
        /// <summary>
        /// Patients ticked on the current page, keyed by patient id; recreated by LoadData,
        /// RefreshGrid and on every page change.
        /// </summary>
        Dictionary<long, NewEntryFilesPatientContainer> _SelectedPatients;

        /// <summary>
        /// Handles Clicks in the grid. Here to detect a selection change in the patient's checkbox !
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ugData_ClickCell(object sender, ClickCellEventArgs e)
        {
            // Only clicks on the read checkbox of a patient row count. The value is flipped in
            // code because the layout does not allow updates.
            if (e.Cell.Band == ugData.DisplayLayout.Bands[0] && e.Cell.Column == ugData.DisplayLayout.Bands[0].Columns["isselected"])
            {
                // The value is flipped here because the layout turns off grid updates.
                if (Convert.ToBoolean(e.Cell.Value))
                {
                    e.Cell.Value = false;
                }
                else
                {
                    e.Cell.Value = true;
                }

                // The cell is deselected so the click does not leave it highlighted.
                e.Cell.Selected = false;

                long patid = (long)e.Cell.Row.Cells["patientid"].Value;

                // The dictionary follows the checkbox: a tick adds the patient once, clearing it
                // removes the patient; repeated clicks do not add duplicates.
                if (Convert.ToBoolean(e.Cell.Value) && !_SelectedPatients.ContainsKey(patid))
                {
                    _SelectedPatients.Add(patid, (NewEntryFilesPatientContainer)e.Cell.Row.Cells["container"].Value);
                }
                else if (!Convert.ToBoolean(e.Cell.Value) && _SelectedPatients.ContainsKey(patid))
                {
                    _SelectedPatients.Remove(patid);
                }
            }
        }

        /// <summary>
        /// Marks every file of each ticked patient as read, one service call per file; OnClosing
        /// runs it.
        /// </summary>
        private void SetSelectedPatientsAsRead()
        {
            foreach (NewEntryFilesPatientContainer patcont in _SelectedPatients.Values)
            {
                if (patcont.EntryFiles.Count > 0)
                {
                    foreach (Dorrezo.Evlerio.Beo.Analyses.SmartObjects.EntryFile ef in patcont.EntryFiles)
                    {
                        SetDocAsRead(ef.IDEntryFile);
                    }
                }
            }
        }

        private void SetDocAsRead(long IdEntryFile)
        {
            // Also called from the worker thread in OpenFile, so this service call can run off the
            // UI thread.
            this.PhrService.SetEntryFileRead(IdEntryFile, true);
        }

        #region InitializeComponent

        /// <summary>
        /// Creates the controls and applies their layout from resources. The grid, paging, date,
        /// radio and context menu handlers are wired here, and the context menu holds only the
        /// print item.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(NewFilesView));
            panel1 = new Panel();
            _CountControl = new PagingControl();
            groupBox1 = new GroupBox();
            lblFltEntryType = new Label();
            cmbEntryType = new UltraComboEditor();
            _dtpStartDate = new UltraDateTimeEditor();
            _dtpMaxDate = new UltraDateTimeEditor();
            _lblTime = new Label();
            _rbTimeSpan = new RadioButton();
            _rbQuarter = new RadioButton();
            _cbQuartal = new System.Windows.Forms.ComboBox();
            btStart = new Button();
            comboBoxCareProviders = new System.Windows.Forms.ComboBox();
            label1 = new Label();
            ugData = new UltraGrid();
            cmsContext = new System.Windows.Forms.ContextMenuStrip(components);
            tsmiPrint = new ToolStripMenuItem();
            tsmiPrintAsCopy = new ToolStripMenuItem();
            tsmiCreateDunning = new ToolStripMenuItem();
            tsmiRemoveDunning = new ToolStripMenuItem();
            tsmiCreatePayment = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            tsmiDelete = new ToolStripMenuItem();
            panel1.SuspendLayout();
            groupBox1.SuspendLayout();
            ((ISupportInitialize)(cmbEntryType)).BeginInit();
            ((ISupportInitialize)(this._dtpStartDate)).BeginInit();
            ((ISupportInitialize)(this._dtpMaxDate)).BeginInit();
            ((ISupportInitialize)(ugData)).BeginInit();
            cmsContext.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(panel1, "panel1");
            panel1.Controls.Add(_CountControl);
            panel1.Controls.Add(groupBox1);
            panel1.Name = "panel1";

            //
            // _CountControl
            // 
            resources.ApplyResources(this._CountControl, "_CountControl");
            this._CountControl.BackColor = System.Drawing.Color.Transparent;
            this._CountControl.Name = "_CountControl";
            this._CountControl.PagingChanged += new EventHandler<PagingChangedEventArgs>(_CountControl_PagingChanged);
            this._CountControl.CollapseAll += this._CountControl_CollapseAll;
            this._CountControl.ExpandAll += this._CountControl_ExpandAll;

            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.lblFltEntryType);
            this.groupBox1.Controls.Add(this.cmbEntryType);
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
            // lblFltEntryType
            // 
            resources.ApplyResources(this.lblFltEntryType, "lblFltEntryType");
            this.lblFltEntryType.Name = "lblFltEntryType";
            // 
            // cmbEntryType
            // 
            this.cmbEntryType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            resources.ApplyResources(this.cmbEntryType, "cmbEntryType");
            this.cmbEntryType.Name = "cmbEntryType";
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
            this.ugData.AfterCellActivate += new EventHandler(this.GridAfterCellActivate);
            this.ugData.InitializeLayout += new InitializeLayoutEventHandler(this.GridInitializeLayout);
            this.ugData.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugData_InitializeRow);
            this.ugData.AfterRowActivate += new System.EventHandler(this.ugData_AfterRowActivate);
            this.ugData.BeforeRowDeactivate += new System.ComponentModel.CancelEventHandler(this.ugData_BeforeRowDeactivate);
            this.ugData.Leave += new System.EventHandler(this.ugData_Leave);
            this.ugData.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ugData_MouseDoubleClick);
            this.ugData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ugData_MouseDown);
            this.ugData.Resize += new EventHandler(this.GridResize);
    
            // 
            // cmsContext
            // 
            this.cmsContext.Items.AddRange(new ToolStripItem[] {tsmiPrint});
            this.cmsContext.Name = "cmsInvoices";
            resources.ApplyResources(cmsContext, "cmsContext");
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
            resources.ApplyResources(this.toolStripSeparator1,"toolStripSeparator1");
            // 
            // tsmiDelete
            // 
            this.tsmiDelete.Name = "tsmiDelete";
            resources.ApplyResources(this.tsmiDelete, "tsmiDelete");
            // 
            // this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.ugData);
            this.Controls.Add(this.panel1);
            this.Name = "NewFilesView";
            panel1.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((ISupportInitialize)(cmbEntryType)).EndInit();
            ((ISupportInitialize)(this._dtpStartDate)).EndInit();
            ((ISupportInitialize)(this._dtpMaxDate)).EndInit();
            ((ISupportInitialize)(ugData)).EndInit();
            cmsContext.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion InitializeComponent

        #endregion Events

        #region Datenmember

        /// <summary>
        /// Keeps Dispose from running its cleanup twice.
        /// </summary>
        private bool _Disposed = false;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btStart;
        private System.Windows.Forms.ComboBox comboBoxCareProviders;
        private UltraGrid ugData;
        private System.Windows.Forms.ContextMenuStrip cmsContext;
        private System.Windows.Forms.ToolStripMenuItem tsmiPrintAsCopy;
        private System.Windows.Forms.ToolStripMenuItem tsmiCreateDunning;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmiDelete;
        private System.Windows.Forms.ToolStripMenuItem tsmiCreatePayment;
        private System.Windows.Forms.ToolStripMenuItem tsmiPrint;
        private System.Windows.Forms.ToolStripMenuItem tsmiRemoveDunning;
        /// <summary>
        /// Supplies the page start and end indices that FillGrid and RefreshGrid use, and raises
        /// PagingChanged, ExpandAll and CollapseAll.
        /// </summary>
        PagingControl _CountControl;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpStartDate;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpMaxDate;
        private Label _lblTime;
        private RadioButton _rbTimeSpan;
        private RadioButton _rbQuarter;
        private System.Windows.Forms.ComboBox _cbQuartal;
        private Label lblFltEntryType;
        private UltraComboEditor cmbEntryType;
        /// <summary>
        /// Lets the worker thread in OpenFile show its error message on the UI thread through
        /// Invoke.
        /// </summary>
        private delegate void OnShowProgramNotFoundError(String fileName);

        #endregion Datenmember

        #region Events

        private void OnRefresh(object sender, CommandEventArgs e)
        {
            // The ribbon refresh runs the same query as the start button, using the current filter
            // values.
            this.btStart_Click(null, null);
        }

        private void CloseDocument(object sender, CommandEventArgs e)
        {
            // The ribbon cancel command closes the whole document window.
            Document.ChildWindow.Close();
        }

        #endregion Events

        #region Überschreibungen

        /// <summary>
        /// Binds the ribbon commands to this view each time it is shown; OnHideUI disables them
        /// again. A failing step is only traced, and the base call, title and accept button still
        /// follow.
        /// </summary>
        protected override void OnShowUI(EventArgs e)
        {
            try
            {
                UiService.ShowTab("ribbon.main");

                // Refresh-Command mit Ribbon-Button verknüpfen.. Blödsinn, aber wird so schon immer gemacht..
                ApplicationCommand cmd = this.UiService["General.Analyses.Refresh"];
                if (cmd != null)
                {
                    // Links the refresh command to the ribbon button and points its handler at
                    // OnRefresh.
                    this.UiService.GetMenu("ribbon.print.refresh", "ribbon.centralprint.edit").LinkedCommand = cmd;
                    cmd.CommandHandler = new CommandEventHandler(this.OnRefresh);
                    cmd.Enabled = true;
                }

                cmd = this.UiService.BindCommand("ribbon.cancel", "Patient.RootData.Cancel", new CommandEventHandler(this.CloseDocument));
                cmd.Enabled = true;

                // Preview and settings are shown only while this view is visible; OnHideUI hides
                // them again.
                this.UiService["CPV.Preview"].Visible = true;
                this.UiService["CPV.Settings"].Visible = true;

                // Print, preview, settings and central print are bound to this view's handlers and
                // enabled.
                this.UiService.BindCommand("ribbon.print", "CPV.Print", new CommandEventHandler(this.Print)).Enabled = true;
                this.UiService.BindCommand("ribbon.cpv.printpreview", "CPV.Preview", new CommandEventHandler(this.PrintPreview)).Enabled = true;
                this.UiService.BindCommand("ribbon.cpv.printsettings", "CPV.Settings", new CommandEventHandler(this.PrintSettings)).Enabled = true;
                this.UiService.BindCommand("ribbon.print.centralprint", "ribbon.print.centralprint", new CommandEventHandler(Print2CentralPrint)).Enabled = true;

                if (this.ugData.ActiveRow != null)
                    ugData.Focus();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(String.Format("OnShowUI (NewFilesView): {0}", ex.Message));
            }

            base.OnShowUI(e);

            ((AnalysesDocument)base.Document).ForceUpdateTitle(String.Format("{0}", SR.NewFilesView));

            // From here on Enter in the main window starts the query.
            SetAccountingStartButtonAsAcceptButton(true);
        }

        protected override void OnClosing(FormClosingEventArgs e)
        {
            // Ticked patients are only marked as read here, when the view closes, not when they
            // are ticked.
            SetSelectedPatientsAsRead();
        }

        protected override void OnHideUI(EventArgs e)
        {
            // Disables each command OnShowUI enabled so the ribbon does not act on a hidden view.
            this.UiService["General.Analyses.Refresh"].Enabled = false;

            this.UiService["CPV.Print"].Enabled = false;
            this.UiService["CPV.Preview"].Enabled = false;
            this.UiService["CPV.Settings"].Enabled = false;

            this.UiService["CPV.Preview"].Visible = false;
            this.UiService["CPV.Settings"].Visible = false;

            this.UiService["ribbon.print.centralprint"].Enabled = false;

            base.OnHideUI(e);

            ((AnalysesDocument)base.Document).ForceUpdateTitle(String.Format("{0}", SR.Analyses));

            // Hands the accept button back if this view still holds it.
            SetAccountingStartButtonAsAcceptButton(false);
        }

        /// <summary>
        /// Activating a cell in the patient column opens that patient's document. The active cell
        /// is then cleared so the next click activates it again, and the row is kept selected.
        /// </summary>
        private void GridAfterCellActivate(object sender, EventArgs e)
        {
            if (this.ugData.ActiveCell == null || this.ugData.ActiveCell.Column == null) return;
            if (String.Compare(ugData.ActiveCell.Column.Key, "patient") != 0) return;

            long _PatID = (long)this.ugData.ActiveCell.Row.Cells["patientid"].Value;
            PhrService.OpenPatientDocument(_PatID, PatientSubviewChoice.Patient);

            ugData.ActiveCell.Refresh();
            ugData.ActiveCell = null;

            if (this.ugData.ActiveRow != null) this.ugData.ActiveRow.Selected = true;
        }

        private void ugData_AfterRowActivate(object sender, EventArgs e)
        {
            Dorrezo.Evlerio.Beo.Analyses.SmartObjects.PatientContainer patcont = (Dorrezo.Evlerio.Beo.Analyses.SmartObjects.PatientContainer)getSelectedPatientContainer();

            if (patcont != null)
            {

            }
            else
            {

            }
        }

        private void ugData_BeforeRowDeactivate(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// Runs once per new row; rows that are only reinitialized are left unchanged.
        /// </summary>
        private void ugData_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            if (e.ReInitialize)
            {

            }
            else
            {
                try
                {
                    if (e.Row.Band == ugData.DisplayLayout.Bands[0])
                    {
                        Dorrezo.Evlerio.Beo.Analyses.SmartObjects.NewEntryFilesPatientContainer container = e.Row.Cells["container"].Value as Dorrezo.Evlerio.Beo.Analyses.SmartObjects.NewEntryFilesPatientContainer;

                        // Patient rows take the patient's color only when PatientColor is not 0.
                        if (container != null && container.Patient != null && container.Patient.PatientColor != 0)
                            e.Row.Appearance.BackColor = container.Patient.Color;
                    }
                    else if (e.Row.Band == ugData.DisplayLayout.Bands[1])
                    {
                        Dorrezo.Evlerio.Beo.Analyses.SmartObjects.PatientRecordEntry pre = (Dorrezo.Evlerio.Beo.Analyses.SmartObjects.PatientRecordEntry)e.Row.Cells["patientrecordentry"].Value;
                        e.Row.RowSelectorAppearance.BackColor = pre.getColor();
                    }
                    else if (e.Row.Band == ugData.DisplayLayout.Bands[2])
                    {
                        //empty
                    }
                }
                catch (ArgumentException)
                {
                }
            }
        }

        private void ugData_Leave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A left double-click on a file row in band 1 opens that file; other rows are ignored.
        /// </summary>
        private void ugData_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                UltraGridRow rowAt = Dorrezo.Evlerio.Client.Tools.GridHelper.GetRowAtPoint(ugData, e.Location);

                // Um einen Doporklick auf EntrFile-Band zu überprüfen
                if (rowAt != null && rowAt.Band.Index == 1)
                {
                    Dorrezo.Evlerio.Beo.Analyses.SmartObjects.EntryFile _entry = (Dorrezo.Evlerio.Beo.Analyses.SmartObjects.EntryFile)rowAt.Cells["entryfile"].Value;

                    // The grid holds the analyses EntryFile; the full file with its bytes is
                    // fetched by id, and nothing opens if the lookup returns null.
                    Dorrezo.Evlerio.Beo.Phr.EntryFile f = this.PhrService.GetEntryFileById(_entry.IDEntryFile);

                    if (f != null)
                    {
                        OpenFile(f);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the file to a temp folder and opens it on a worker thread; a file that opens is
        /// marked as read.
        /// </summary>
        private void OpenFile(Dorrezo.Evlerio.Beo.Phr.EntryFile entryFile)
        {
            // create temp directory if not exists
            string fileName;

            string tmpPath = System.IO.Path.GetTempPath();
            // All files go into one subfolder of the user's temp path, created on first use.
            tmpPath += @"TempP4MFiles\";

            if (!Directory.Exists(tmpPath))
            {
                Directory.CreateDirectory(tmpPath);
            }

            // The name comes from FileName, or from FileUrl when FileName is empty, and
            // PathCreator keeps the resulting path length limited.
            if (!String.IsNullOrEmpty(entryFile.FileName))
                fileName = new Dorrezo.Common.Util.PathCreator().CreateLengthLimitedPath(tmpPath, System.IO.Path.GetFileName(entryFile.FileName));
            else
                fileName = new Dorrezo.Common.Util.PathCreator().CreateLengthLimitedPath(tmpPath, System.IO.Path.GetFileName(entryFile.FileUrl));

            try
            {
                // A failed write is only traced, and the file is not opened then.
                using (FileStream fs = File.Create(fileName))
                {
                    // File.Create replaces an earlier file with the same name in the temp folder.
                    fs.Write(entryFile.File, 0, entryFile.File.Length);
                    fs.Flush();
                    fs.Close();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
                return;
            }

            // Opening runs off the UI thread so starting an external program does not block the
            // view.
            Thread t = new Thread(new ThreadStart(() =>
            {
                try
                {
                    // The extension is compared in upper case, so ".gdt" and ".GDT" match alike.
                    switch (System.IO.Path.GetExtension(fileName).ToUpper(CultureInfo.CurrentCulture))
                    {
                        case ".BDT":
                        case ".CON":
                        case ".GDT":
                            // The viewer is a form, so it is created on the UI thread through
                            // Invoke; Invoke waits until the dialog closes before the file is
                            // marked as read.
                            this.Invoke(new MethodInvoker(() =>
                            {
                                using (XdtViewer xdtViewer = new XdtViewer())
                                {
                                    xdtViewer.XdtFilePath = fileName;
                                    xdtViewer.ShowDialog(this);
                                }
                            }));
                            SetDocAsRead(entryFile.IdEntryFile);
                            break;
                        default:
                            // Other files are opened with Process.Start on the file path; the file
                            // is marked as read once the start returns.
                            System.Diagnostics.Process p = new System.Diagnostics.Process();
                            p.StartInfo = new ProcessStartInfo(fileName);
                            p.Start();
                            SetDocAsRead(entryFile.IdEntryFile);
                            break;
                    }
                }
                catch
                {
                    // On any failure a PDF gets a second try through ShowPdf; anything else, or a
                    // PDF without a PDF service, shows the error on the UI thread.
                    bool bShowed = false;

                    if (System.IO.Path.GetExtension(fileName).ToUpper(CultureInfo.CurrentCulture).Equals(".PDF"))
                    {
                        bShowed = ShowPdf(fileName);
                    }

                    if (!bShowed)
                    {
                        this.Invoke(new OnShowProgramNotFoundError(ShowProgramNotFoundError), fileName);
                    }
                    else
                    {
                        this.SetDocAsRead(entryFile.IdEntryFile);
                    }
                }
            }));

            t.Start();
        }

        private void ugData_MouseDown(object sender, MouseEventArgs e)
        {
            // A right-click selects and activates the row under the mouse, so the context menu
            // works on that row.
            if (e.Button == MouseButtons.Right)
            {
                UltraGridRow rowAt = Dorrezo.Evlerio.Client.Tools.GridHelper.GetRowAtPoint(ugData, e.Location);

                if (rowAt != null)
                {
                    rowAt.Selected = true;
                    this.ugData.ActiveRow = rowAt;
                }
            }
        }

        private void cmsContext_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The menu opens only over a patient row, with its items disabled; for file rows or no
            // row it is cancelled.
            Dorrezo.Evlerio.Beo.Analyses.SmartObjects.PatientContainer pt = getSelectedPatientContainer();

            if (pt != null)
            {
                this.tsmiPrint.Enabled = false;
                this.tsmiDelete.Enabled = false;
            }
            else
                e.Cancel = true;
        }

        #endregion Überschreibungen

        private void _rbQuarter_CheckedChanged(object sender, EventArgs e)
        {
            // The quarter combo is usable only in quarter mode.
            _cbQuartal.Enabled = _rbQuarter.Checked;
        }

        private void _rbTimeSpan_CheckedChanged(object sender, EventArgs e)
        {
            // The date pickers are usable only in time span mode.
            this._dtpStartDate.Enabled = this._rbTimeSpan.Checked;
            this._dtpMaxDate.Enabled = this._rbTimeSpan.Checked;
        }

        /// <summary>
        /// Saves the PagingMaxRowCount to the PropertyContainer
        /// </summary>
        private void SavePagingMaxRowCount()
        {
            IPropertyContainer pc = Dorrezo.Evlerio.Client.AppRuntime.PropertyService.GetPropertyContainer(
                Dorrezo.Evlerio.Security.World.Instance.CurrentUser.ID,
                UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath(_AnalysesListKey)), false);

            if (pc == null)
            {
                throw new ArgumentNullException("property container");
            }

            // The value is written and saved at once, so it survives even if the view is never
            // closed normally.
            pc.SetInt32(_PagingKey, _PagingMaxRowCount);

            Dorrezo.Evlerio.Client.AppRuntime.PropertyService.SaveProperties(pc);
        }

        public override void SetPagingTotalRowCount(int totalRowCount)
        {
            base.SetPagingTotalRowCount(totalRowCount);
            // Forwards the total to the paging control as well, which works out the page indices
            // from it.
            _CountControl.TotalRowCount = totalRowCount;
        }

        /// <summary>
        /// Sets both the control cursor and UseWaitCursor, so child controls show the wait cursor
        /// too.
        /// </summary>
        internal void SetWaitCursor(bool set)
        {
            if (set)
            {
                Cursor = Cursors.WaitCursor;
                UseWaitCursor = true;
            }
            else
            {
                Cursor = Cursors.Default;
                UseWaitCursor = false;
            }
        }

        internal void ShowPdfViewer(byte[] data, string title)
        {
            // Null or empty data is ignored without a message.
            if (data == null || data.Length == 0)
            {
                return;
            }

            PdfService.ShowPDFInAnyViewer(data, title, false);
        }

        /// <summary>
        /// We don't have a native viewer, so try to embed a PDF-Viewer or fail silently.
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private bool ShowPdf(string fileName)
        {
            IPdfHandlingService pdfHandler = ServiceManager.GetService<IPdfHandlingService>();

            if (pdfHandler == null)
            {
                return false;
            }

            // Returns true once the service call returns; false only when no PDF service is
            // available.
            pdfHandler.ShowPDFInAnyViewer(fileName, false);
            return true;

        }

        private void ShowProgramNotFoundError(string fileName)
        {
            // The message names the file extension for which no program could open the file.
            MessageDialog.ShowError(this, String.Format(SR.Message_ProgramNotFound, System.IO.Path.GetExtension(fileName)));
        }

        #region IDisposable Member

        protected override void Dispose(bool disposing)
        {
            if (!this._Disposed)
            {
                try
                {
                    if (disposing)
                    {
                        // A new delegate for the same method removes the handler added in the
                        // constructor, since delegates compare equal by target and method.
                        if (UmService != null)
                        {
                            UmService.CostCenterSelectionChanged -= new EventHandler(userService_CostCenterSelectionChanged);
                        }

                        // Hands the accept button back so the main window does not keep a button
                        // of a disposed view.
                        SetAccountingStartButtonAsAcceptButton(false);

                        if (components != null)
                        {
                            components.Dispose();
                        }
                    }
                }
                finally
                {
                    // The base disposal runs in finally so it still happens when the cleanup above
                    // throws.
                    base.Dispose(disposing);
                }

                this._Disposed = true;
            }
        }

        #endregion IDisposable Member

        #endregion dynamische Anzeigebehandlung

        #endregion Methoden
    }
}
