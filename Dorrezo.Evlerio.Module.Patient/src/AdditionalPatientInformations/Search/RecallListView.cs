/*
 * Shows recalls and patient flags for the current cost center in a paged grid, with filters for a
 * quarter or date span, recall type, recall state and description. A search (the start button or
 * the refresh command) builds a RecallRequest and/or a PatientFlagRequest, and LoadData puts the
 * results into _Data and hands the total to the paging control. FillGrid then builds a fresh
 * DataSet holding only the current page. While doing so it marks overdue recalls as missed and
 * writes them back at once. Print, preview, settings and central print all render the whole of
 * _Data to a PDF through RecallPrintList. OnShowUI binds the ribbon commands and makes the start
 * button the main window's accept button, and OnHideUI reverses both. The rows-per-page setting is
 * stored per user and per workstation.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Text;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Tools;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Patient.Controls;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Evlerio.Win;
using Dorrezo.Common.Services;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolTip;
using IUIService = Dorrezo.Evlerio.Client.Services.IUIService;
using ServiceManager = Dorrezo.Evlerio.Client.Services.ServiceManager;
using IPatientManagementService = Dorrezo.Evlerio.Client.Services.IPatientManagementService;
using Dorrezo.Evlerio.Module.Patient.Analyses;
using System.Diagnostics;
using Dorrezo.Evlerio.DataExchange;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using PagingControl = Dorrezo.Evlerio.Module.Patient.Controls.PagingControl;

namespace Dorrezo.Evlerio.Module.Patient.AdditionalPatientInformations.Search
{
    using SR = Dorrezo.Evlerio.Module.Patient.StringResources.SR;
    using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
    /// <summary>
    /// Subview listing recalls and patient flags
    /// </summary>
    [ToolboxItem(false)]
    public class RecallListView : SubView, IDisposable
    {

        #region Events

        /// <summary>
        /// default constuctor initializes comonents and attach event-handlers of services used
        /// </summary>
        public RecallListView()
        {
             // Creates ugData and the other controls, so it has to run before the header check box
             // filter below is attached to the grid.
             InitializeComponent();

             // The getter returns null in design mode instead of resolving the service, and this
             // check covers that case. Outside design mode a missing service throws from the
             // getter.
             if (UmService != null)
             {
                 // With this subscription every cost center change reruns Init, which resets the
                 // filters and clears the grid. Dispose detaches the handler again.
                 UmService.CostCenterSelectionChanged += userService_CostCenterSelectionChanged;
             }

            // Draws a check box into the header of the "selected" column. Its Clicked event goes
            // to the same handler as a check change in a single cell.
            _CheckBoxOnHeaderCreationFilter = new CheckBoxOnHeaderCreationFilter(ugData, new string[] { "selected" });
            _CheckBoxOnHeaderCreationFilter.Clicked += _CheckBoxOnHeaderCreationFilterClicked;
            // The grid consults the creation filter while it builds its UI elements, which is how
            // the header check box is drawn.
            ugData.CreationFilter = _CheckBoxOnHeaderCreationFilter;
        }

        #endregion Events

        /// <summary>
        /// The path part of this key, plus the workstation name and a trailing slash, names the
        /// property container under the current user's ID. That makes the stored paging setting
        /// specific to both user and workstation.
        /// </summary>
        private string _RecallListKey = @"/System/RecallListView/";
        /// <summary>
        /// LoadPagingMaxRowCount reads this through UncPathHelper.ExtractKey, while
        /// SavePagingMaxRowCount writes it as it stands.
        /// </summary>
        private string _PagingKey = @"PagingRowCount";

        #region PrivateFields

        private CheckBoxOnHeaderCreationFilter _CheckBoxOnHeaderCreationFilter;

        /// <summary>
        ///  reference that is used to an event handler is de attached.
        /// (for C++ developers: this is to circumvent the fact that each event handler delegate is a temporay object
        ///  and hence cannot be detached properly)
        /// </summary>
        private CheckEditor.AfterCheckStateChangedHandler _CheckHandler;

        /// <summary>
        /// criteria
        /// </summary>
        private Dorrezo.Evlerio.Beo.Text.TextData _Criteria;

        /// <summary>
        /// Datainstance loaded according to criteria
        /// </summary>
        private List<BasePatientSubData> _Data;

        /// <summary>
        /// True if this instace was disposed
        /// </summary>
        private bool _Disposed = false;

        /// <summary>
        /// remembers the button that was AcceptButton
        /// </summary>
        private IButtonControl _FormerAcceptButton;

        /// <summary>
        /// defines how many rows are shown in subview
        /// </summary>
        private int _PagingMaxRowCount;

        /// <summary>
        /// Instance of IPatientRecordService, see <see cref="PhrService"/>
        /// </summary>
        private IPatientRecordService _PhrService;

        /// <summary>
        /// Instance of IPatientManagementService, see <see cref="PmService"/>
        /// </summary>
        private IPatientManagementService _PmService;

        /// <summary>
        /// Instance of IPrintService, see <see cref="PrintService"/>
        /// </summary>
        private IPrintService _PrintService;

        /// <summary>
        /// Instance of IPdfHandlingService, see <see cref="PdfService"/>
        /// </summary>
        private IPdfHandlingService _PdfService;

        /// <summary>
        /// Instance of IScheinManagementService, see <see cref="SmService"/>
        /// </summary>
        private IScheinManagementService _SmService;

        /// <summary>
        /// Instance of IUIService, see <see cref="UiService"/>
        /// </summary>
        private IUIService _UiService;

        /// <summary>
        /// Instance of IUserManagementService, see <see cref="UmService"/>
        /// </summary>
        private IUserManagementService _UmService;

        /// <summary>
        /// Owns the context menu strip and the tooltip manager created in InitializeComponent.
        /// Dispose disposes it along with them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion PrivateFields

        #region PrivateInstances

        private Panel panel1;
        private UltraGrid ugData;
        private GroupBox groupBox1;
        private Button btStart;
        private ToolStripMenuItem tsmiPrintAsCopy;
        private ToolStripMenuItem tsmiCreateDunning;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem tsmiDelete;
        private ToolStripMenuItem tsmiCreatePayment;
        private ToolStripMenuItem tsmiRemoveDunning;
        private PagingControl _CountControl;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpStartDate;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpMaxDate;
        private Label _lblTime;
        private RadioButton _rbTimeSpan;
        private RadioButton _rbQuarter;
        private ComboBox _cbQuartal;
        private Label label4;
        private ComboBox cmbRecallType;
        private Label label2;
        private ComboBox cmbRecallState;
        private UltraToolTipManager uttmToolTip;
        private ContextMenuStrip cmsContext;
        private ToolStripMenuItem tsmiBulkLetter;
        private TextBox tbDescription;
        private Label label1;

        #endregion PrivateInstances

        /// <summary>
        /// Gets IPatientRecordService-service
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected IPatientRecordService PhrService
        {
            get
            {
                // Resolves the service on first use, caches it in the field and throws if it is
                // not registered. In design mode it returns null. OnClosed clears the cached
                // field, so a later access resolves the service again. The other service getters
                // follow the same pattern.
                if (_PhrService == null && !DesignMode)
                {

                    _PhrService = ServiceManager.GetService<IPatientRecordService>();
                    if (_PhrService == null)
                    {
                        throw new Exception("PHR service not found");
                    }
                }
                return _PhrService;
            }
        }

        /// <summary>
        /// Gets IPatientManagementService-service
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected IPatientManagementService PmService
        {
            get
            {
                if (_PmService == null && !DesignMode)
                {
                    _PmService = ServiceManager.GetService<IPatientManagementService>();
                    if (_PmService == null)
                    {
                        throw new Exception("PM service not found");
                    }
                }
                return _PmService;
            }
        }

        /// <summary>
        /// Gets IPrintService-service
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected IPrintService PrintService
        {
            get
            {
                if (_PrintService == null && !DesignMode)
                {
                    _PrintService = ServiceManager.GetService<IPrintService>();
                    if (_PrintService == null)
                    {
                        throw new Exception("print service not found.");
                    }
                }
                return _PrintService;
            }
        }

        /// <summary>
        /// Gets IPdfHandlingService-service
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected IPdfHandlingService PdfService
        {
            get
            {
                if (_PdfService == null && !DesignMode)
                {
                    _PdfService = ServiceManager.GetService<IPdfHandlingService>();
                    if (_PdfService == null)
                    {
                        throw new Exception("pdf service not found.");
                    }
                }
                return _PdfService;
            }
        }

        /// <summary>
        /// Gets IScheinManagementService-service
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected IScheinManagementService SmService
        {
            get
            {
                if (_SmService == null && !DesignMode)
                {
                    _SmService = ServiceManager.GetService<IScheinManagementService>();
                    if (_SmService == null)
                    {
                        throw new Exception("SM service not found");
                    }
                }
                return _SmService;
            }
        }

        /// <summary>
        /// Gets IUIService-service
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected IUIService UiService
        {
            get
            {
                if (_UiService == null && !DesignMode)
                {
                    _UiService = ServiceManager.GetService<IUIService>();
                    if (_UiService == null)
                    {
                        throw new Exception("ui service not found.");
                    }
                }
                return _UiService;
            }
        }

        /// <summary>
        /// Gets IUserManagementService-service
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected IUserManagementService UmService
        {
            get
            {
                if (_UmService == null && !DesignMode)
                {
                    _UmService = ServiceManager.GetService<IUserManagementService>();
                    if (_UmService == null)
                    {
                        throw new Exception("um service not found.");
                    }
                }
                return _UmService;
            }
        }

        /// <summary>
        /// Gibt die aktuelle Kostenstelle für dieses Dokument zurück
        /// </summary>
        public CostCenterBase CostCenter
        {
            get
            {
                // Document must be a RecallDocument, otherwise the cast throws. With no document
                // the result is null, and then btStart_Click, StartBulkLetter and
                // GetDocumentToPrint build no request or output.
                if (Document != null)
                    return ((RecallDocument)Document).CostCenter;
                return null;
            }
        }

        /// <summary>
        /// Gibt den Standard-Key für die Subview zurück
        /// </summary>
        public static string DefaultSubViewKey
        {
            get
            {
                // Used as both the document name and the document type of the central print
                // descriptor.
                return "RecallListView";
            }
        }

        /// <summary>
        /// Fills the grid
        /// </summary>
        /// <param name="index">index from which to start filling</param>
        private void FillGrid(KeyValuePair<int, int> index)
        {
            // index.Key is a 1-based first row and index.Value a 1-based last row, both inclusive.
            // For example, page 2 at 10 rows per page is (11, 20), which reads _Data[10] through
            // _Data[19].
            SetWaitCursor(true);
            // A new DataSet on every call replaces the previous page completely. Binding it raises
            // GridInitializeLayout again.
            DataSet ds = new DataSet("List");

            DataTable dt = new DataTable("Patient");
            // Holds the actual Recall or PatientFlag object, so selection, marking and tooltip
            // code can get it back from a row. The layout hides this column.
            dt.Columns.Add("container", typeof(BasePatientSubData));
            dt.Columns.Add("recallstate", typeof(RecallState));
            dt.Columns.Add("recallstatebitmap", typeof(Bitmap));
            dt.Columns.Add("patientid", typeof(long));
            dt.Columns.Add("patient", typeof(string));
            dt.Columns.Add("recalltype", typeof(string));
            dt.Columns.Add("description", typeof(string));
            dt.Columns.Add("cypher", typeof(string));
            dt.Columns.Add("diagnosis", typeof(string));
            dt.Columns.Add("targetdate", typeof(DateTime));
            dt.Columns.Add("reminded", typeof(DateTime));
            dt.Columns.Add("selected", typeof(bool));

            // The i < _Data.Count guard trims a short last page. With 25 entries, the range (21,
            // 30) yields only rows 21 to 25.
            for (int i = index.Key - 1; (i < index.Value); i++)
            {
                if (i < _Data.Count)
                {
                    BasePatientSubData bpsd = _Data[i];
                    Recall recall = bpsd as Recall;
                    PatientFlag pf = bpsd as PatientFlag;

                    //UPDATE RecallState, if necessary. The new state is written back to DB.
                    if (recall != null)
                    {
                        // A recall whose target date is before today and whose state is neither
                        // RecallMissed nor Done is switched to RecallMissed. For example, target
                        // date yesterday with state Reminded becomes RecallMissed. Only rows on
                        // the page being shown are checked, so paging through the list writes
                        // these changes to the database.
                        if (recall.TargetDate < DateTime.Today
                            && recall.RecallState != RecallState.RecallMissed
                            && recall.RecallState != RecallState.Done)
                        {
                            recall.RecallState = RecallState.RecallMissed;
                            // The service is resolved for each changed recall and disposed right
                            // after the single write.
                            using (var pms = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>())
                            {
                                pms.RecallToDB(recall);
                            }
                        }
                    }

                    DataRow dr = dt.NewRow();
                    dr["container"] = bpsd;
                    // Patient flags leave the state, bitmap, target date, reminded, cypher and
                    // diagnosis cells empty.
                    if (recall != null)
                    {
                        dr["recallstate"] = recall.RecallState;
                        // Only Done, RecallMissed and Reminded get a status image; any other state
                        // leaves the bitmap cell empty.
                        switch (recall.RecallState)
                        {
                            case RecallState.Done:
                                dr["recallstatebitmap"] = SR.Status_OK;
                                break;

                            case RecallState.RecallMissed:
                                dr["recallstatebitmap"] = SR.Status_Missed;
                                break;

                            case RecallState.Reminded:
                                dr["recallstatebitmap"] = SR.Status_Reminder;
                                break;
                        }
                        dr["targetdate"] = recall.TargetDate;
                        // A missing value and DateTime.MinValue both count as "not reminded" and
                        // give an empty cell.
                        if (recall.Reminded.HasValue && recall.Reminded.Value > DateTime.MinValue)
                            dr["reminded"] = recall.Reminded.Value;
                        else
                            dr["reminded"] = DBNull.Value;
                        dr["cypher"] = recall.Cypher;
                        dr["diagnosis"] = recall.Diagnosis;
                    }

                    dr["patientid"] = bpsd.Patient.PatientId;
                    dr["patient"] = bpsd.Patient.FullNameBirthDate;
                    dr["description"] = bpsd.Description;
                    // LoadData fills _Data only with Recall and PatientFlag objects. The type text
                    // therefore comes from whichever of the two the entry is.
                    dr["recalltype"] = recall != null ? recall.RecallTypeText : pf.PatientFlagTypeText;
                    // Marks start unchecked on every fill, so checked rows are lost on a page
                    // change or refresh.
                    dr["selected"] = false;
                    dt.Rows.Add(dr);
                }
            }

            ds.Tables.Add(dt);
            if (this.Document != null)
            {
                // The caption counts all loaded entries, not just the rows on this page. For
                // example, 25 entries shown 10 per page still read "(25)". With no entries the
                // count is left off.
                Document.ChildWindow.ChangeSubViewCaption(this.Key, SR.RecallListView + (_Data.Count > 0
                    ? " (" + _Data.Count.ToString() + ")"
                    : ""));
            }

            // Binding the new DataSet triggers GridInitializeLayout, which hides columns, sets
            // captions and sorts.
            ugData.DataSource = ds;

            if (ugData.Rows.Count > 0)
            {
                ugData.Rows[0].Selected = true;
                ugData.ActiveRow = ugData.Rows[0];
            }

            SetWaitCursor(false);
        }

        /// <summary>
        /// Initialize combobox with recall types
        /// </summary>
        private void FillRecallType()
        {
            // Adds one item per RecallType value with its display text. When there is more than
            // one value, an "all" item tagged -1 goes to index 0. btStart_Click treats index 0 as
            // "no type filter".
            List<ComboBoxItem> items = new List<ComboBoxItem>(Enum.GetValues(typeof(RecallType)).Length);
            foreach (RecallType rt in Enum.GetValues(typeof(RecallType)))
            {
                var resourceKey = ContainerTools.GetDisplayText(rt);
                ComboBoxItem item = new ComboBoxItem(resourceKey, rt);
                items.Add(item);
            }
            if (items.Count > 1)
                items.Insert(0, new ComboBoxItem(StringResources.SR.Print_All, -1));

            cmbRecallType.DataSource = items;
            cmbRecallType.DisplayMember = "Text";
            cmbRecallType.ValueMember = "Tag";
            cmbRecallType.SelectedIndex = 0;
            // The combo stays disabled when it offers only a single choice.
            cmbRecallType.Enabled = (cmbRecallType.Items.Count > 1);
        }

        /// <summary>
        /// //Initialize combobox with recall states
        /// </summary>
        private void FillRecallState()
        {
            // Built the same way as the type list: one item per RecallState value, plus a leading
            // "all" item tagged -1 when there is more than one.
            List<ComboBoxItem> items = new List<ComboBoxItem>(Enum.GetValues(typeof(RecallState)).Length);
            foreach (RecallState rs in Enum.GetValues(typeof(RecallState)))
            {
                var resourceKey = ContainerTools.GetDisplayText(rs);
                ComboBoxItem item = new ComboBoxItem(resourceKey, rs);
                items.Add(item);
            }
            if (items.Count > 1)
                items.Insert(0, new ComboBoxItem(StringResources.SR.Print_All, -1));


            cmbRecallState.DataSource = items;
            cmbRecallState.DisplayMember = "Text";
            cmbRecallState.ValueMember = "Tag";
            cmbRecallState.SelectedIndex = 0;
            cmbRecallState.Enabled = (cmbRecallState.Items.Count > 1);

        }

        /// <summary>
        /// Returns the object behind the active row, or null when no row is active or the active
        /// row is not in band 0.
        /// </summary>
        internal BasePatientSubData getSelectedContainer()
        {
            BasePatientSubData container = null;
            UltraGridRow activeRow = ugData.ActiveRow;

            if (activeRow != null && activeRow.Band.Index == 0)
            {
                container = (BasePatientSubData)activeRow.Cells["container"].Value;
            }
            return container;
        }

        internal void InitializeControls()
        {
            var doc = this.Document as RecallDocument;
            if (doc != null)
            {
            }

            // All setup goes through Init, which also reruns on every cost center change.
            Init();

        }

        /// <summary>
        /// Initializes the Document Body
        /// </summary>
        internal void Init()
        {
            // Letzte festgelegte Paging-Einstellung laden
            LoadPagingMaxRowCount();
            // The stored row count has to be loaded first, because the paging control takes its
            // page size from _PagingMaxRowCount.
            _CountControl.RowCountPerPage = _PagingMaxRowCount;

            FillRecallType();
            FillRecallState();

            //Set up radiobutton options: Default is quarter
            _rbQuarter.Checked = true;
            // The quarter list is cleared and then built with AddRange. Init runs again every time
            // the cost center changes, so the list is rebuilt on each change.
            _cbQuartal.Items.Clear();
            // The list is cleared first so that repeated Init calls do not add the quarter items
            // twice. The next line preselects the third entry of the list StatisticHelper returns.
            _cbQuartal.Items.AddRange(StatisticHelper.GetQuarterItems(20, 2));
            _cbQuartal.SelectedIndex = 2;

            // The date span defaults to today through today plus two years. Both pickers stay
            // disabled until the time span radio button is chosen.
            _dtpStartDate.Value = DateTime.Today;
            _dtpStartDate.Enabled = false;
            _dtpMaxDate.Value = DateTime.Today.AddYears(2);
            _dtpMaxDate.Enabled = false;

            // Only the grid is cleared. _Data keeps the last loaded list, so printing still works
            // on it.
            ugData.DataSource = null;
        }

        /// <summary>
        /// Load the data according to the request.
        /// </summary>
        /// <param name="r"></param>
        /// <param name="pfr"></param>
        internal void LoadData(RecallRequest r, PatientFlagRequest pfr)
        {
            SetWaitCursor(true);
            // Each load replaces _Data with a new list: recalls first, then patient flags. A null
            // request skips that kind, and a null response adds nothing.
            _Data = new List<BasePatientSubData>();

            using (var service = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>())
            {
                if (r != null)
                {
                    RecallResponse response = service.RecallGetList(r);
                    if (response != null)
                    {
                        foreach (Recall recall in response.Data)
                            _Data.Add(recall);
                    }
                }

                if (pfr != null)
                {
                    PatientFlagResponse response = service.PatientFlagGetList(pfr);
                    if (response != null)
                    {
                        foreach (PatientFlag patientFlag in response.Data)
                            _Data.Add(patientFlag);
                    }
                }
            }

            // LoadData does not fill the grid itself. FillGrid runs from
            // _CountControl_PagingChanged or from RefreshGrid.
            SetPagingTotalRowCount(_Data.Count);

            ugData.Focus();
            ugData.Select();
            SetWaitCursor(false);
        }

        private void LoadPagingMaxRowCount()
        {
            // Opens the container for the current user at the path built from _RecallListKey and
            // the workstation name. It throws if no container is returned, and falls back to 10
            // rows per page when no value is stored.
            IPropertyContainer props = AppRuntime.PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID, UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath(_RecallListKey) + AppRuntime.GetWorkStationName() + "/"), false);
            if (props == null)
                throw new ArgumentNullException("property container");
            _PagingMaxRowCount = props.GetInt32(UncPathHelper.ExtractKey(_PagingKey), 10); ;
        }

        /// <summary>
        /// Refreshes the data
        /// </summary>
        internal void RefreshGrid()
        {
            // Refills the grid for the page the paging control currently shows, using its start
            // and end indices.
            this.FillGrid(
                new KeyValuePair<int, int>(
                    this._CountControl.CurrentPageStartIndex,
                    this._CountControl.CurrentPageEndIndex));

            if (ugData.Rows.Count > 0)
            {
                ugData.Rows[0].Selected = true;
                ugData.ActiveRow = ugData.Rows[0];
            }
        }

        /// <summary>
        /// Set btStart as accept-Button for the main application window.
        /// This is necessary because otherwise the user cannot 'enter' the
        /// parameter values while pressing 'enter'-key.
        /// </summary>
        /// <param name="enable">true to set btStart as accept-Button</param>
        public void SetAccountingStartButtonAsAcceptButton(bool enable)
        {
            // Stores the main window's current accept button before putting btStart in its place,
            // so that Enter in the filter fields starts a search. Passing false puts the stored
            // button back. OnShowUI, OnHideUI and Dispose drive this.
            if (enable)
            {
                _FormerAcceptButton = AppRuntime.MainWindow.AcceptButton;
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
        /// saves or refreshes settings for paging subview
        /// </summary>
        private void SavePagingMaxRowCount()
        {
            // Uses the same container path as LoadPagingMaxRowCount and saves straight away, so a
            // changed page size survives a restart.
            IPropertyContainer props = AppRuntime.PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID, UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath(_RecallListKey) + AppRuntime.GetWorkStationName() + "/"), false);
            if (props == null)
                throw new ArgumentNullException("property container");
            props.SetInt32(_PagingKey, _PagingMaxRowCount);
            AppRuntime.PropertyService.SaveProperties(props);
        }

        /// <summary>
        /// Sets total rowcount of the paging control
        /// </summary>
        /// <param name="totalRowCount">anzahl der zeilen als integer</param>
        internal void SetPagingTotalRowCount(int totalRowCount)
        {
            _CountControl.TotalRowCount = totalRowCount;
        }

        internal void SetWaitCursor(bool set)
        {
            if (set)
            {
                // Sets the control's own cursor and UseWaitCursor together, and the else branch
                // resets both together.
                this.Cursor = Cursors.WaitCursor;
                UseWaitCursor = true;
            }
            else
            {
                this.Cursor = Cursors.Default;
                UseWaitCursor = false;
            }
        }

        private void SizeGrid(UltraGridLayout layout)
        {
            // Relative widths for the visible columns, adding up to 100 (7 + 25 + 15 + 25 + 14 +
            // 14). Hidden columns and "selected" are not in the lookup.
            SortedList<string, int> columnSizeLookup = new SortedList<string, int>();
            columnSizeLookup.Add("recallstatebitmap", 7);
            columnSizeLookup.Add("patient", 25);
            columnSizeLookup.Add("recalltype", 15);
            columnSizeLookup.Add("description", 25);
            columnSizeLookup.Add("targetdate", 14);
            columnSizeLookup.Add("reminded", 14);
            GridHelper.StyleUltraGridLayout(layout, columnSizeLookup);
        }

        internal void ShowPdfViewer(Byte[] data, String title)
        {
            // Null or empty PDF data opens no viewer.
            if (data != null && data.Length > 0)
                PdfService.ShowPDFInAnyViewer(data, title, false);
        }

        /// <summary>
        /// Works the same way as getSelectedContainer. It is what the context menu and the bulk
        /// letter use as the fallback when no row is marked.
        /// </summary>
        internal BasePatientSubData getSelectedPatientContainer()
        {
            BasePatientSubData container = null;
            UltraGridRow activeRow = ugData.ActiveRow;

            if (activeRow != null && activeRow.Band.Index == 0)
                container = (BasePatientSubData)activeRow.Cells["container"].Value;

            return container;
        }

        internal List<BasePatientSubData> getMarkedEntries()
        {
            List<BasePatientSubData> markedEntries = new List<BasePatientSubData>();
            // The grid holds only the current page, so marks on other pages are never collected.
            // Each cell text is converted with Convert.ToBoolean.
            foreach (UltraGridRow r in ugData.Rows)
            {
                if (Convert.ToBoolean(r.Cells["selected"].Text))
                {
                    markedEntries.Add((BasePatientSubData)r.Cells["container"].Value);
                }
            }
            return markedEntries;
        }

        internal Boolean hasMarked
        {
            get
            {
                // Stops at the first checked row on the current page.
                Boolean hasMarked = false;
                foreach (UltraGridRow r in ugData.Rows)
                {
                    if (Convert.ToBoolean(r.Cells["selected"].Text))
                    {
                        hasMarked = true;
                        break;
                    }
                }
                return hasMarked;
            }
        }

        internal void StartBulkLetter()
        {
            // Does nothing without the service or a cost center. Checked rows take priority;
            // otherwise the active row alone is used.
            var hps = ServiceManager.GetService<IHausarztPlusService>();
            if (hps != null && CostCenter != null)
            {
                long filterProviderId = 0;
                List<BasePatientSubData> markedEntries = new List<BasePatientSubData>();
                if (hasMarked)
                    markedEntries = getMarkedEntries();
                else
                    if (getSelectedPatientContainer() != null)
                        markedEntries.Add(getSelectedPatientContainer());

                // Collapses duplicate patients and keeps the order in which they first appear. For
                // example, two recalls for patient 42 and a flag for patient 7 give [42, 7].
                List<long> patientIds = new List<long>();
                foreach (var m in markedEntries)
                    if (!patientIds.Contains(m.PatientId))
                        patientIds.Add(m.PatientId);

                // The provider filter is fixed at 0 here. The loaded text data is kept in
                // _Criteria.
                _Criteria = hps.TextDataFromDB(
                    0,
                    true,
                    "Serienbrief laden",
                    CostCenter.ID,
                    filterProviderId,
                    TextRegion.Intern,
                    TextType.Letter,
                    patientIds);
                if (_Criteria != null)
                {
                }
            }
        }

        private IPrintDocumentDescriptor CreateCentralPrintdocument()
        {
            CentralPrintItem item = null;
            // The selected cost center ID serves as both DocumentID and CostCenterID. The subview
            // key serves as both name and type, so every print from this view carries the same
            // identity.
            item = new CentralPrintItem();
            item.UserID = World.Instance.CurrentUser.ID;
            item.ServiceGUID = PdfService.ServiceID.ToString();
            item.DocumentID = UmService.GetSelectedCostCenter().ID;
            item.DocumentName = DefaultSubViewKey;
            item.DocumentType = DefaultSubViewKey.ToString();
            item.CostCenterID = UmService.GetSelectedCostCenter().ID;
            item.DocumentTypeCaption = SR.RecallListView;
            return item;
        }

        private Byte[] GetDocumentToPrint()
        {
            Byte[] pdfData = null;

            if (CostCenter != null)
            {
                long filterProviderId = 0;

                // Uses the same date logic as the search, but reads the filter controls as they
                // are now. If they were changed after the last search, the heading values can
                // differ from what was loaded.
                DateTime startDate = StatisticHelper.GetStartDate(_rbQuarter.Checked, _cbQuartal.SelectedItem as StatisticHelper.QuarterItem, _dtpStartDate.DateTime);
                DateTime endDate = StatisticHelper.GetEndDate(_rbQuarter.Checked, _cbQuartal.SelectedItem as StatisticHelper.QuarterItem, _dtpMaxDate.DateTime);

                RecallPrintList recallPrintList = new RecallPrintList();
                // Passes all of _Data, not only the visible page. With the "all" item selected,
                // the combo value is -1 cast to the enum.
                recallPrintList.CreatePrintingData(CostCenter, filterProviderId > 0
                    ? CareProvider.FindByID(filterProviderId)
                    : null, startDate, endDate, (RecallType)cmbRecallType.SelectedValue, (RecallState)cmbRecallState.SelectedValue, _Data);

                try
                {
                    // A rendering failure is only written to debug output, and the method returns
                    // null.
                    pdfData = recallPrintList.Print();
                }
                catch (Exception ex)
                {
                    Debug.WriteLine(ex.Message);
                }
            }
            return pdfData;
        }

        /// <summary>
        /// Prints the data
        /// </summary>
        internal IPrintDocumentDescriptor Print(IPrintDocumentDescriptor descriptor, Boolean showPreview, Boolean showSettings)
        {
            // Without a search since construction, _Data is null and only a message is shown. An
            // empty list still goes on to print.
            if (_Data == null)
            {
                MessageDialog.ShowError(SR.Print_NoData); return null;
            }
            long docId = descriptor.DocumentID;

            try
            {
                byte[] pdfData = GetDocumentToPrint();
                // The same temp file name is reused and overwritten on every print. If no PDF was
                // produced, the write throws and ends in the generic print error below.
                string filename = Path.Combine(Path.GetTempPath(), SR.RecallListPrint_FileName);
                File.WriteAllBytes(filename, pdfData);

                IPdfHandlingService pdfService = ServiceManager.GetService<IPdfHandlingService>();
               
                using (IPrintService ps = ServiceManager.GetService<IPrintService>())
                {
                    if (ps == null)
                    {
                        throw new Exception("print service not found.");
                    }

                    // Preview opens the file and counts as printed. Otherwise the settings dialog
                    // is optional, and printing happens only if the profile allows it. If it does
                    // not, SuccessfulPrinted is left as it was.
                    var profileSettings = ps.CreatePrintSettings(descriptor);
                    if (showPreview)
                    {
                        pdfService.ShowPDFInAnyViewer(filename, true);
                        descriptor.SuccessfulPrinted = true;
                    }
                    else
                    {
                        if (showSettings)
                        {
                            profileSettings = ps.ShowPrintSettings(descriptor);
                        }

                        if (profileSettings.IsPrintingAllowed)
                        {
                            pdfService.Print(filename, profileSettings.PrintingSettings.ProfilePrinterSettings, profileSettings.PrintingSettings.ProfilePageSettings);
                            descriptor.SuccessfulPrinted = true;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any failure while writing, resolving services or printing ends here. The
                // descriptor is still returned.
                descriptor.SuccessfulPrinted = false;
                MessageDialog.ShowError(SR.PrintError);
            }
            return descriptor;
        }

        internal void Print(object sender, CommandEventArgs e)
        {
            // Ribbon "print" handler: prints directly, with no preview or settings dialog.
            var descriptor = CreateCentralPrintdocument();
            Print(descriptor, false, false);
        }

        internal void PrintPreview(object sender, CommandEventArgs e)
        {
            var descriptor = CreateCentralPrintdocument();
            // Only the preview path sets a document version on the descriptor.
            descriptor.DocumentVersion = "1.0";
            this.Print(descriptor, true, false);
        }

        internal void PrintSettings(object sender, CommandEventArgs e)
        {
            // Ribbon handler that shows the print settings dialog before printing.
            var descriptor = CreateCentralPrintdocument();
            this.Print(descriptor, false, true);
        }

        internal void Print2CentralPrint(object sender, CommandEventArgs e)
        {
            var descriptor = CreateCentralPrintdocument();

            // Same check as Print: with nothing loaded, no PDF is built and no central print job
            // is queued.
            if (_Data == null)
            {
                MessageDialog.ShowError(SR.Print_NoData);
                return;
            }
            if (descriptor == null)
                throw new ArgumentNullException("NULL");

            using (IPrintService ps = ServiceManager.GetService<IPrintService>())
            {
                if (ps == null)
                {
                    throw new Exception("print service not found.");
                }

                // Content is queued for central printing only when rendering produced data.
                byte[] pdfData = GetDocumentToPrint();
                if (pdfData != null)
                    PrintService.Put2CentralPrintWithContent(descriptor, pdfData);
            }
        }

        private void btStart_Click(object sender, EventArgs e)
        {
            RecallRequest rr = null;
            // Recalls are requested for "all" or for any type other than RecallType.None. Patient
            // flags are requested below for "all" or for None. So None lists flags only, any other
            // type lists recalls only, and "all" lists both.
            if (CostCenter != null && (cmbRecallType.SelectedIndex == 0 || (RecallType)cmbRecallType.SelectedValue != RecallType.None))
            {
                rr = new RecallRequest(CostCenter.ID);
                rr.From = StatisticHelper.GetStartDate(_rbQuarter.Checked, _cbQuartal.SelectedItem as StatisticHelper.QuarterItem, _dtpStartDate.DateTime);
                rr.Until = StatisticHelper.GetEndDate(_rbQuarter.Checked, _cbQuartal.SelectedItem as StatisticHelper.QuarterItem, _dtpMaxDate.DateTime);

                //If Recall State is selected, set parameter.
                if (cmbRecallState.SelectedIndex > 0)
                    rr.RecallState = (RecallState?)cmbRecallState.SelectedValue;

                //If Recall Type is selected, set parameter.
                if (cmbRecallType.SelectedIndex > 0)
                    rr.RecallType = (RecallType?)cmbRecallType.SelectedValue;

                // An empty description box adds no description filter.
                if (!String.IsNullOrEmpty(tbDescription.Text))
                    rr.Description = tbDescription.Text;
            }

            PatientFlagRequest pfr = null;
            if (CostCenter != null && (cmbRecallType.SelectedIndex == 0 || (RecallType)cmbRecallType.SelectedValue == RecallType.None))
            {
                pfr = new PatientFlagRequest(CostCenter.ID);
                DateTime startDate = StatisticHelper.GetStartDate(_rbQuarter.Checked, _cbQuartal.SelectedItem as StatisticHelper.QuarterItem, _dtpStartDate.DateTime);
                DateTime endDate = StatisticHelper.GetEndDate(_rbQuarter.Checked, _cbQuartal.SelectedItem as StatisticHelper.QuarterItem, _dtpMaxDate.DateTime);
                pfr.From = startDate;
                pfr.Until = endDate;
                // The flag request uses the same date range both for its period and for its
                // validity window.
                pfr.ValidFrom = startDate;
                pfr.ValidUntil = endDate;
            }
                
            // With no cost center both requests stay null, and LoadData ends with an empty list.
            LoadData(rr, pfr);
        }

        private void CloseDocument(object sender, CommandEventArgs e)
        {
            Document.ChildWindow.Close();
        }

        private void _CountControl_PagingChanged(object sender, PagingChangedEventArgs e)
        {
            KeyValuePair<int, int> index = new KeyValuePair<int, int>(e.PageStartIndex, e.PageEndIndex);

            // A changed page size is saved immediately, so the next LoadPagingMaxRowCount picks it
            // up.
            if (this._PagingMaxRowCount != e.RowCountPerPage)
            {
                this._PagingMaxRowCount = e.RowCountPerPage;
                SavePagingMaxRowCount();
            }

            // A range with end at or after start is filled. An inverted range is filled only when
            // it is exactly (1, 0): the grid is cleared and the caption loses its count. Any other
            // inverted range changes nothing.
            if (!(index.Value < index.Key))
                FillGrid(index);
            else
                if ((index.Key == 1) && (index.Value == 0))
                {
                    ugData.DataSource = null;
                    if (Document != null)
                    {
                        Document.ChildWindow.ChangeSubViewCaption(this.Key, SR.RecallListView);
                    }
                }
        }

        private void _dtpStartDate_ValueChanged(object sender, EventArgs e)
        {
        }

        private void _dtpMaxDate_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs whenever a new DataSource is bound, so the layout, captions and sort are rebuilt
        /// for each page. Exceptions are only traced.
        /// </summary>
        private void GridInitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                e.Layout.Override.AllowRowSummaries = AllowRowSummaries.True;
                e.Layout.Override.ExpansionIndicator = ShowExpansionIndicator.CheckOnExpand;
                e.Layout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
                e.Layout.Override.MergedCellStyle = MergedCellStyle.Always;
                e.Layout.Override.MergedCellContentArea = MergedCellContentArea.VisibleRect;
                e.Layout.Override.RowSizingAutoMaxLines = 3;
                e.Layout.Override.RowSizing = RowSizing.AutoFree;
                e.Layout.Override.RowAlternateAppearance.BackColor = Color.FromArgb(222, 231, 245);
                e.Layout.Override.SelectTypeCell = SelectType.Single;
                e.Layout.Override.SelectTypeRow = SelectType.Single;

                e.Layout.AutoFitStyle = AutoFitStyle.None;

                e.Layout.Bands[0].Override.RowSelectors = DefaultableBoolean.False;
                if (_RecallListKey != null)
                {
                    // The footer caption counts every loaded entry, not just the current page. One
                    // entry uses the singular text.
                    e.Layout.Bands[0].SummaryFooterCaption = _Data.Count == 1
                        ? "1 " + StringResources.SR.RecallListView_Recall
                        : _Data.Count.ToString() + " " + StringResources.SR.RecallListView_Recalls;
                }
                else
                    e.Layout.Bands[0].SummaryFooterCaption = StringResources.SR.RecallListView_NoRecalls;

                e.Layout.Bands[0].Columns["container"].Hidden = true;
                e.Layout.Bands[0].Columns["patientid"].Hidden = true;
                e.Layout.Bands[0].Columns["recallstate"].Hidden = true;
                e.Layout.Bands[0].Columns["cypher"].Hidden = true;
                e.Layout.Bands[0].Columns["diagnosis"].Hidden = true;

                // Spaltenüberschriften übersetzen
                e.Layout.Bands[0].Columns["recallstatebitmap"].Header.Caption = string.Empty;
                e.Layout.Bands[0].Columns["patient"].Header.Caption = SR.RecallListView_Header_Name;
                e.Layout.Bands[0].Columns["recalltype"].Header.Caption = SR.RecallListView_Header_Type;
                e.Layout.Bands[0].Columns["description"].Header.Caption = SR.RecallListView_Header_Description;
                e.Layout.Bands[0].Columns["cypher"].Header.Caption = SR.RecallListView_Header_Cypher;
                e.Layout.Bands[0].Columns["diagnosis"].Header.Caption = SR.RecallListView_Header_Diagnosis;
                e.Layout.Bands[0].Columns["targetdate"].Header.Caption = SR.RecallListView_Header_TargetDate;
                e.Layout.Bands[0].Columns["reminded"].Header.Caption = SR.RecallListView_Header_Reminded;
                e.Layout.Bands[0].Columns["selected"].Header.Caption = string.Empty;

                e.Layout.Bands[0].Columns["targetdate"].CellAppearance.TextHAlign = HAlign.Center;
                e.Layout.Bands[0].Columns["targetdate"].Format = "dd.MM.yyyy";
                e.Layout.Bands[0].Columns["reminded"].CellAppearance.TextHAlign = HAlign.Center;
                e.Layout.Bands[0].Columns["reminded"].Format = "dd.MM.yyyy";

                e.Layout.Bands[0].Columns["recallstatebitmap"].MinWidth = 30;
                e.Layout.Bands[0].Columns["recallstatebitmap"].MaxWidth = 30;
                e.Layout.Bands[0].Columns["recallstatebitmap"].CellAppearance.ImageHAlign = HAlign.Center;
                e.Layout.Bands[0].Columns["recallstatebitmap"].CellAppearance.ImageVAlign = VAlign.Middle;

                e.Layout.Bands[0].Columns["targetdate"].MinWidth = 80;
                e.Layout.Bands[0].Columns["targetdate"].MaxWidth = 80;
                e.Layout.Bands[0].Columns["reminded"].MinWidth = 80;
                e.Layout.Bands[0].Columns["reminded"].MaxWidth = 80;
                e.Layout.Bands[0].Columns["recalltype"].MinWidth = 80;
                e.Layout.Bands[0].Columns["recalltype"].MaxWidth = 130;

                e.Layout.Bands[0].Columns["patient"].Style = ColumnStyle.TextArea;//better readability

                //Sort default:
                e.Layout.Bands[0].SortedColumns.Clear();
                // Default sort is patient first, then target date, both ascending (false means not
                // descending).
                e.Layout.Bands[0].SortedColumns.Add("patient", false);
                e.Layout.Bands[0].SortedColumns.Add("targetdate", false);
                
                // Every column becomes read-only and is sized to its visible rows. The "selected"
                // column is then made editable with click-to-edit, so one click toggles its check
                // box.
                foreach (var col in e.Layout.Bands[0].Columns)
                {
                    col.PerformAutoResize(PerformAutoSizeType.VisibleRows);
                    col.CellActivation = Activation.NoEdit;
                }
                e.Layout.Bands[0].Columns["selected"].CellClickAction = CellClickAction.Edit;
                e.Layout.Bands[0].Columns["selected"].CellActivation = Activation.AllowEdit;

                CheckEditor ce = e.Layout.Bands[0].Columns["selected"].Editor as CheckEditor;
                // Detaching the previous delegate before attaching a new one keeps a single
                // subscription, however often the layout is initialized. That is why the delegate
                // is kept in _CheckHandler.
                ce.AfterCheckStateChanged -= _CheckHandler;
                _CheckHandler = new CheckEditor.AfterCheckStateChangedHandler(Check_AfterCheckStateChanged);
                ce.AfterCheckStateChanged += _CheckHandler;

                ce.CheckAlign = ContentAlignment.MiddleCenter;

                e.Layout.AutoFitStyle = AutoFitStyle.None;
                // The relative sizes are applied last, after the per-column autosize.
                SizeGrid(e.Layout);

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
        }

        private void GridResize(object sender, EventArgs e)
        {
            if (ugData.DisplayLayout == null)
                return;
        }

        protected override void OnClosed(FormClosedEventArgs e)
        {
            // Clearing the cached services makes the getters resolve them again if they are used
            // after closing.
            this._PdfService = null;
            this._PhrService = null;
            this._PmService = null;
            this._PrintService = null;
            this._SmService = null;
            this._UiService = null;
            this._UmService = null;
            base.OnClosed(e);
        }

        protected override void OnShowUI(EventArgs e)
        {
            try
            {
                // Failures while binding commands are only traced. The base call, the title update
                // and the accept button swap after the try block still run.
                UiService.ShowTab("ribbon.main");

                // Refresh
                ApplicationCommand c = UiService[@"cmd.recall.Refresh"];
                if (c != null)
                {
                    // Links the refresh command to the ribbon menu and routes it to OnRefresh,
                    // which reruns the search.
                    UiService.GetMenu("ribbon.print.refresh", "ribbon.centralprint.edit").LinkedCommand = c;
                    c.CommandHandler = this.OnRefresh;
                    c.Enabled = true;
                }

                // Schließen
                c = UiService.BindCommand("ribbon.cancel", "Patient.RootData.Cancel", CloseDocument);
                c.Enabled = true;

                //Commands CPV
                UiService[@"CPV.Preview"].Visible = true;
                UiService[@"CPV.Settings"].Visible = true;

                // Each CPV print command and central print are bound to this view's handlers
                // whenever the view is shown. OnHideUI disables them again.
                UiService.BindCommand("ribbon.print", "CPV.Print", this.Print).Enabled = true;
                UiService.BindCommand("ribbon.cpv.printpreview", "CPV.Preview", this.PrintPreview).Enabled = true;
                UiService.BindCommand("ribbon.cpv.printsettings", "CPV.Settings", this.PrintSettings).Enabled = true;
                UiService.BindCommand("ribbon.print.centralprint", "ribbon.print.centralprint", this.Print2CentralPrint).Enabled = true;

                if (ugData.ActiveRow != null)
                    ugData.Focus();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(String.Format("OnShowUI (RecallListView): {0}", ex.Message));
            }

            base.OnShowUI(e);
            ((RecallDocument)Document).ForceUpdateTitle(String.Format("{0}", SR.RecallListView));

            SetAccountingStartButtonAsAcceptButton(true);
        }

        protected override void OnHideUI(EventArgs e)
        {
            // Disables the refresh, print and central print commands and hides preview and
            // settings, so they cannot act on this view while another one is shown.
            UiService[@"cmd.recall.Refresh"].Enabled = false;
            UiService[@"CPV.Print"].Enabled = false;
            UiService[@"CPV.Preview"].Enabled = false;
            UiService[@"CPV.Settings"].Enabled = false;
            UiService[@"CPV.Preview"].Visible = false;
            UiService[@"CPV.Settings"].Visible = false;

            UiService[@"ribbon.print.centralprint"].Enabled = false;

            base.OnHideUI(e);
            ((RecallDocument)Document).ForceUpdateTitle(String.Format(@"{0}", SR.Recall));

            SetAccountingStartButtonAsAcceptButton(false);
        }

        private void OnRefresh(object sender, CommandEventArgs e)
        {
            // Refresh reruns the search with the current filter values.
            btStart_Click(null, null);
        }

        private void _rbQuarter_CheckedChanged(object sender, EventArgs e)
        {
            // Quarter and time span are alternatives; each radio button enables only its own
            // inputs.
            _cbQuartal.Enabled = _rbQuarter.Checked;
        }

        private void _rbTimeSpan_CheckedChanged(object sender, EventArgs e)
        {
            _dtpStartDate.Enabled = _rbTimeSpan.Checked;
            _dtpMaxDate.Enabled = _rbTimeSpan.Checked;
        }

        private void ugData_AfterCellActivate(object sender, EventArgs e)
        {
            // Reacts only to a click on a "patient" cell.
            if (ugData.ActiveCell == null || ugData.ActiveCell.Column == null || ugData.ActiveCell.Column.Key.CompareTo("patient") != 0)
                return;
            var patid = (Int64)ugData.ActiveCell.Row.Cells["patientid"].Value;

            // Opens the patient's record on its recall subview.
            PhrService.OpenPatientDocument(patid, PatientSubviewChoice.Recall, false);

            ugData.ActiveCell.Refresh();
            // Clearing the active cell lets a second click on the same patient cell fire this
            // handler again. The row stays selected.
            ugData.ActiveCell = null;
            if (ugData.ActiveRow != null)
                ugData.ActiveRow.Selected = true;
        }

        private void ugData_AfterRowActivate(object sender, EventArgs e)
        {
            var container = getSelectedContainer();
            if (container == null)
                return;
        }

        private void ugData_BeforeRowDeactivate(object sender, CancelEventArgs e)
        {
        }

        private void ugData_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Rows being re-initialized are skipped; only the first initialization reaches the
            // band checks.
            if (e.ReInitialize)
            {
                return;
            }
            try
            {
                if (e.Row.Band == ugData.DisplayLayout.Bands[0])
                {
                }
                else if (e.Row.Band == ugData.DisplayLayout.Bands[1])
                {
                }
                else if (e.Row.Band == ugData.DisplayLayout.Bands[2])
                {
                }
            }
            catch (System.ArgumentException)
            {
                // This is a bug in the Infragistcs pivot-grid which has been confirmed by Infragistcs-management.
            }
        }

        private void ugData_Leave(object sender, EventArgs e)
        {
        }

        private void ugData_MouseDoubleClick(object sender, MouseEventArgs e)
        { 
        }

        private void ugData_MouseDown(object sender, MouseEventArgs e)
        {
            // A right click selects and activates the row under the pointer, so the context menu
            // and getSelectedPatientContainer act on that row.
            if (e.Button == MouseButtons.Right)
            {
                UltraGridRow cell = GridHelper.GetRowAtPoint(ugData, e.Location);
                if (cell != null)
                {
                    cell.Selected = true;
                    ugData.ActiveRow = cell;
                }
            }
        }

        private void ugData_MouseEnterElement(object sender, UIElementEventArgs e)
        {
            if (e.Element is CellUIElement)
            {
                // Tooltips appear only over description cells. The title depends on whether the
                // row is a recall or a patient flag, and the text is that object's ToString.
                if (((CellUIElement)e.Element).Cell.Column.Key == "description")
                {
                    CellUIElement ce = e.Element as CellUIElement;
                    Dorrezo.Evlerio.Beo.PatientManagement.BasePatientSubData container = ce.Row.Cells["container"].Value as Dorrezo.Evlerio.Beo.PatientManagement.BasePatientSubData;
                    String toolTipText = string.Empty;
                    String toolTipTitle = string.Empty;
                    if (container is Recall)
                    {
                        Recall recall = container as Recall;
                        toolTipTitle = SR.Recall;
                        toolTipText = recall.ToString();
                    }
                    else if(container is PatientFlag)
                    {
                        PatientFlag patientFlag = container as PatientFlag;
                        toolTipTitle = SR.PatientFlag;
                        toolTipText = patientFlag.ToString();
                    }
                    
                    // An empty text, including rows that are neither kind, shows no tooltip.
                    if (!string.IsNullOrEmpty(toolTipText))
                    {
                        uttmToolTip.SetUltraToolTip(ugData, new UltraToolTipInfo()
                        {
                            ToolTipTitle = toolTipTitle,
                            ToolTipText = toolTipText
                        });
                        uttmToolTip.ShowToolTip(ugData);
                    }
                }
            }
        }

        private void ugData_MouseLeaveElement(object sender, UIElementEventArgs e)
        {
            if (e.Element is CellUIElement)
            {
                // Clears the tooltip info as well as hiding it, so no stale text is left attached
                // to the grid.
                if (((CellUIElement)e.Element).Cell.Column.Key == "description")
                {
                    uttmToolTip.SetUltraToolTip(ugData, null as UltraToolTipInfo);
                    uttmToolTip.HideToolTip();
                }
            }
        }

        private void userService_CostCenterSelectionChanged(object sender, EventArgs e)
        {
            // A cost center change resets the filters and clears the grid, but _Data keeps the
            // previous list until the next search.
            Init();
        }

        # region Checkbox on Header creation

        private void _CheckBoxOnHeaderCreationFilterClicked(object sender, CheckBoxOnHeaderCreationFilter.HeaderCheckBoxEventArgs e)
        {
            // A header check box click runs the same handler as a change in a single cell's check
            // box.
            Check_AfterCheckStateChanged(null, null);
        }

        private void Check_AfterCheckStateChanged(object sender, EventArgs e)
        {
        }

        # endregion Checkbox on Header creation

        # region Context-menu

        private void cmsContext_Opening(object sender, CancelEventArgs e)
        {
            // The menu opens only when there is an active row or a checked row; otherwise opening
            // is cancelled.
            BasePatientSubData selectedContainer = getSelectedPatientContainer();

            if ((selectedContainer != null) || hasMarked)
            {
                tsmiBulkLetter.Enabled = true;
            }
            else
                e.Cancel = true;
        }

        private void cmsContext_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Dispatches on the item's Name and ignores disabled items.
            if (e.ClickedItem.Enabled)
            {
                switch (e.ClickedItem.Name)
                {
                    case "tsmiBulkLetter":
                        StartBulkLetter();
                        break;
                    default:
                        break;
                }
            }
        }

        #endregion Context-menu

        /// <summary>
        /// Free all instanced resources
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // _Disposed makes repeated calls do nothing. base.Dispose sits in finally so it runs
            // even if cleanup throws, and the flag is set after that.
            if (!_Disposed)
            {
                try
                {
                    if (disposing)
                    {
                        if (UmService != null)
                        {
                            // Detaching here pairs with the subscription in the constructor.
                            // Without it the service would keep this view alive and call Init on a
                            // disposed control.
                            UmService.CostCenterSelectionChanged -= userService_CostCenterSelectionChanged;
                        }

                        if (_CheckBoxOnHeaderCreationFilter != null)
                            _CheckBoxOnHeaderCreationFilter.Clicked -= _CheckBoxOnHeaderCreationFilterClicked;

                        // The previous accept button is restored only when btStart still holds
                        // that role.
                        if (AppRuntime.MainWindow.AcceptButton == btStart) { SetAccountingStartButtonAsAcceptButton(false); }

                        if (components != null)
                        {
                            components.Dispose();
                        }

                    }
                }
                finally
                {
                    base.Dispose(disposing);
                }
                _Disposed = true;
            }
        }

        /// <summary>
        /// Creates and lays out the controls, applies their resources and wires the grid, paging,
        /// radio button, date picker, start button and context menu handlers. Of the menu items
        /// created here, only tsmiBulkLetter is added to cmsContext.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecallListView));
            this.panel1 = new System.Windows.Forms.Panel();
            this._CountControl = new Dorrezo.Evlerio.Module.Patient.Controls.PagingControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbRecallState = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbRecallType = new System.Windows.Forms.ComboBox();
            this._dtpStartDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._dtpMaxDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._lblTime = new System.Windows.Forms.Label();
            this._rbTimeSpan = new System.Windows.Forms.RadioButton();
            this._rbQuarter = new System.Windows.Forms.RadioButton();
            this._cbQuartal = new System.Windows.Forms.ComboBox();
            this.btStart = new System.Windows.Forms.Button();
            this.ugData = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.cmsContext = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiBulkLetter = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPrintAsCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCreateDunning = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRemoveDunning = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCreatePayment = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.uttmToolTip = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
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
            this.groupBox1.Controls.Add(this.tbDescription);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cmbRecallState);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.cmbRecallType);
            this.groupBox1.Controls.Add(this._dtpStartDate);
            this.groupBox1.Controls.Add(this._dtpMaxDate);
            this.groupBox1.Controls.Add(this._lblTime);
            this.groupBox1.Controls.Add(this._rbTimeSpan);
            this.groupBox1.Controls.Add(this._rbQuarter);
            this.groupBox1.Controls.Add(this._cbQuartal);
            this.groupBox1.Controls.Add(this.btStart);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tbDescription
            // 
            resources.ApplyResources(this.tbDescription, "tbDescription");
            this.tbDescription.Name = "tbDescription";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cmbRecallState
            // 
            resources.ApplyResources(this.cmbRecallState, "cmbRecallState");
            this.cmbRecallState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRecallState.FormattingEnabled = true;
            this.cmbRecallState.Name = "cmbRecallState";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // cmbRecallType
            // 
            resources.ApplyResources(this.cmbRecallType, "cmbRecallType");
            this.cmbRecallType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRecallType.FormattingEnabled = true;
            this.cmbRecallType.Name = "cmbRecallType";
            // 
            // _dtpStartDate
            // 
            resources.ApplyResources(this._dtpStartDate, "_dtpStartDate");
            this._dtpStartDate.Name = "_dtpStartDate";
            this._dtpStartDate.ValueChanged += new System.EventHandler(this._dtpStartDate_ValueChanged);
            // 
            // _dtpMaxDate
            // 
            resources.ApplyResources(this._dtpMaxDate, "_dtpMaxDate");
            this._dtpMaxDate.Name = "_dtpMaxDate";
            this._dtpMaxDate.ValueChanged += new System.EventHandler(this._dtpMaxDate_ValueChanged);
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
            // ugData
            // 
            resources.ApplyResources(this.ugData, "ugData");
            this.ugData.ContextMenuStrip = this.cmsContext;
            this.ugData.DisplayLayout.MaxColScrollRegions = 1;
            this.ugData.DisplayLayout.MaxRowScrollRegions = 1;
            this.ugData.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.ugData.Name = "ugData";
            this.ugData.AfterCellActivate += new System.EventHandler(this.ugData_AfterCellActivate);
            this.ugData.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridInitializeLayout);
            this.ugData.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugData_InitializeRow);
            this.ugData.AfterRowActivate += new System.EventHandler(this.ugData_AfterRowActivate);
            this.ugData.BeforeRowDeactivate += new System.ComponentModel.CancelEventHandler(this.ugData_BeforeRowDeactivate);
            this.ugData.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.ugData_MouseEnterElement);
            this.ugData.MouseLeaveElement += new Infragistics.Win.UIElementEventHandler(this.ugData_MouseLeaveElement);
            this.ugData.Leave += new System.EventHandler(this.ugData_Leave);
            this.ugData.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ugData_MouseDoubleClick);
            this.ugData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ugData_MouseDown);
            this.ugData.Resize += new System.EventHandler(this.GridResize);
            // 
            // cmsContext
            // 
            this.cmsContext.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiBulkLetter});
            this.cmsContext.Name = "cmsInvoices";
            resources.ApplyResources(this.cmsContext, "cmsContext");
            this.cmsContext.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsContext_ItemClicked);
            // 
            // tsmiBulkLetter
            // 
            this.tsmiBulkLetter.Name = "tsmiBulkLetter";
            resources.ApplyResources(this.tsmiBulkLetter, "tsmiBulkLetter");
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
            // uttmToolTip
            // 
            this.uttmToolTip.ContainingControl = this;
            // 
            // RecallListView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ugData);
            this.Controls.Add(this.panel1);
            this.Name = "RecallListView";
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpMaxDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugData)).EndInit();
            this.cmsContext.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
