/*
 * Runs a combined patient search and shows the results as a paged two-level grid. Each criteria
 * row sits in a CriteriaControl in tlpCriterias, and the header controls add care provider, entry
 * type, text and order settings; GetCriteriaRequest gathers all of it into one request, which
 * LoadData sends to the analyses service. The result is kept in _Data, and FillGrid builds a
 * DataSet for the page range that _CountControl reports, with patients as parents and their
 * matching entries as children. Marked or active patients then feed printing, bulk letters and
 * patient flags. Criteria sets can be saved to and loaded from the database as XML inside a
 * TextData record, kept in _Criteria.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.Analyses;
using Dorrezo.Evlerio.Beo.Analyses.SmartObjects;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.Text;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Properties;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Tools;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Patient.AdditionalPatientInformations.Dialogs;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Legacy.Contract;
using Dorrezo.Evlerio.Services.Legacy.Contract.Analyses;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Evlerio.Win;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System.IO;

namespace Dorrezo.Evlerio.Module.Patient.Analyses
{
    using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
    using Schein = Dorrezo.Evlerio.Beo.Analyses.SmartObjects.Schein;
    [ToolboxItem(false)]
    public partial class PatientCombinedSearchStatisticView : AnalysesSubView, IDisposable
    {
        #region private
        #region fields
        
        /// <summary>
        /// Most criteria rows before the add buttons on every CriteriaControl are hidden; the check
        /// is on tlpCriterias.RowCount, so 21 rows hides them and removing back to 20 shows them
        /// again.
        /// </summary>
        private const int _CriteriaRowCount = 20;
        /// <summary>
        /// Rows per grid page, read per user from the property service (default 10) and written
        /// back when the paging control reports a different page size.
        /// </summary>
        private int _PagingMaxRowCount;

        /// <summary>
        /// Result of the last search; null before a search and after ClearGrid, which is how Print
        /// detects that there is nothing to print.
        /// </summary>
        private PatientCombinedSearchList _Data = null;
        /// <summary>
        /// Property path for the per-user paging setting; LoadPagingMaxRowCount and
        /// SavePagingMaxRowCount both derive the container path from it.
        /// </summary>
        private string _AnalysesListKey = "/System/PatientCombinedSearchStatisticView/";
        private string _PagingKey = "PagingRowCount";
        /// <summary>
        /// Criteria record last loaded or saved; null means the next save creates a new record,
        /// otherwise the same record is written again.
        /// </summary>
        private TextData _Criteria = null;
        /// <summary>
        /// Main window accept button saved while btStart takes its place, restored when this view
        /// is hidden or disposed.
        /// </summary>
        private IButtonControl _FormerAcceptButton;
        /// <summary>
        /// Draws the check box in the header of the "selected" column and reports its clicks so the
        /// command state can be refreshed.
        /// </summary>
        private CheckBoxOnHeaderCreationFilter _CheckBoxOnHeaderCreationFilter;
        /// <summary>
        /// Kept so GridInitializeLayout can remove the previous handler before adding a new one
        /// when the layout is initialized again.
        /// </summary>
        private CheckEditor.AfterCheckStateChangedHandler _CheckHandler;

        #endregion
        #region constructors

        /// <summary>
        /// Sets up the designer controls, follows cost center changes through Init, and installs
        /// the header check box filter on the grid.
        /// </summary>
        public PatientCombinedSearchStatisticView()
        {
            // Erforderlich für Windows.Forms-Designer-Unterstützung
            InitializeComponent();
            
            // The cost center subscription is dropped again in Dispose; without the null check the
            // constructor would fail when no user service is available.
            if (UmService != null)
            {
                UmService.CostCenterSelectionChanged += new EventHandler(userService_CostCenterSelectionChanged);

            }

            // The filter targets the "selected" column, which FillGrid creates in the patient
            // table.
            _CheckBoxOnHeaderCreationFilter = new CheckBoxOnHeaderCreationFilter(ugData, new string[] { "selected" });
            _CheckBoxOnHeaderCreationFilter.Clicked += new CheckBoxOnHeaderCreationFilter.HeaderCheckBoxClickedHandler(_CheckBoxOnHeaderCreationFilterClicked);
            ugData.CreationFilter = _CheckBoxOnHeaderCreationFilter;


        }

        #endregion

        #region event

        /// <summary>
        /// A new cost center changes the care provider list and the CostCenter used in requests, so
        /// the whole view is reset through Init.
        /// </summary>
        private void userService_CostCenterSelectionChanged(object sender, EventArgs e)
        {
            Init();
        }

        #endregion

        #region properties

        /// <summary>
        /// care unit
        /// </summary>
        public Dorrezo.Evlerio.Security.CostCenterBase CostCenter
        {
            // Throws if Document is not an AnalysesDocument; GetCriteriaRequest, Init and the bulk
            // letter and load paths all depend on it.
            get { return ((AnalysesDocument)Document).CostCenter; }
        }

        #endregion

        #endregion
        #region protected properties

        /// <summary>
        /// default subview key
        /// </summary>
        public static string DefaultSubViewKey
        {
            // Passed to StatisticHelper.CreateCentralPrintdocument by every print command to
            // identify this view's print documents.
            get { return "PatientCombinedSearchStatisticView"; }
        }
        #endregion
        #region protected methodes
        /// <summary>
        /// Adds one CriteriaControl at the bottom of tlpCriterias, wiring its add, change and
        /// remove events. With no criteria given it gets the next letter after the highest existing
        /// RowNumber; a loaded criteria keeps its stored letter.
        /// </summary>
        internal void AddCriteriaRow(PatientCombinedCriteria pcc = null)
        {
            CriteriaControl cc = new CriteriaControl();
            cc.CriteriaAdd += new EventHandler(CriteriaControl_CriteriaAdd);
            cc.CriteriaChanged += new EventHandler(CriteriaControl_CriteriaChanged);
            cc.CriteriaRemove += new EventHandler(CriteriaControl_CriteriaRemove);

            // Starts empty so any non-empty RowNumber compares greater and becomes the current
            // maximum.
            string RowNum = "";
            if (pcc == null)
            {
                foreach (Control c in tlpCriterias.Controls)
                    if (c is CriteriaControl)
                    {
                        CriteriaControl ccontrol = c as CriteriaControl;
                        if (ccontrol.RowNumber.CompareTo(RowNum) > 0)
                            RowNum = ccontrol.RowNumber;
                    }
                // Only the first character is advanced: with rows "A" and "C" present the maximum
                // is "C" and the new row is "D"; with no rows the first one is "A".
                if (!string.IsNullOrEmpty(RowNum))
                {
                    char cNum = RowNum[0];
                    RowNum = ((char)(cNum + 1)).ToString();
                }
                else
                {
                    RowNum = "A";
                }
            }
            else
            {
                RowNum = pcc.RowNumber;
            }
            cc.RowNumber = RowNum;
            // Each row gets an absolute height of the control height plus 2 pixels, and the table
            // scrolls to the bottom so the new row is visible.
            tlpCriterias.RowCount += 1;
            tlpCriterias.RowStyles.Add(new RowStyle(SizeType.Absolute, cc.Height + 2));
            tlpCriterias.Controls.Add(cc, 0, tlpCriterias.RowCount - 1);
            tlpCriterias.AutoScrollPosition = new Point(0, tlpCriterias.VerticalScroll.Maximum);
            // Criteria is set after the control is placed in the table; a null value leaves the
            // row empty.
            cc.Criteria = pcc;
            // Past the limit every row's add button is hidden; CriteriaControl_CriteriaRemove
            // shows them again once the count falls back to the limit.
            if (tlpCriterias.RowCount > _CriteriaRowCount)
            {
                foreach (Control criteria in tlpCriterias.Controls)
                    if (criteria is CriteriaControl)
                    {
                        CriteriaControl ccontrol = criteria as CriteriaControl;
                        ccontrol.HideShowAdd(tlpCriterias.RowCount > _CriteriaRowCount);
                    }
            }
        }

        /// <summary>
        /// Opens one flag dialog for all marked patients and writes a separate copy of the flag for
        /// each of them. Does nothing when no row is marked.
        /// </summary>
        internal void AddPatientFlag(object sender, EventArgs e)
        {
            if (hasMarked)
            {
                // The dialog edits a single flag whose placeholder patient only provides a display
                // name; the real patient is set per entry below.
                PatientFlag pf = new PatientFlag();
                pf.Patient = new Dorrezo.Evlerio.Beo.Analyses.SmartObjects.Patient();
                pf.Patient.Name = "ausgewählte Patienten";

                PatientFlagEditDialog pfed = new PatientFlagEditDialog(pf);

                if (pfed.ShowDialog(this) == DialogResult.OK)
                {
                    // One service instance is used for all writes and disposed after the loop.
                    using (var ipms = Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>())
                    {
                        foreach (PatientCombinedSearchContainer pcsc in getMarkedEntries())
                        {
                            pf.CostCenterId = UmService.GetSelectedCostCenter().ID;
                            pf.PatientId = pcsc.Patient.PatientId;
                            pf.Patient = pcsc.Patient;

                            // Resetting Id before every write makes each patient get a new flag
                            // rather than updating the one returned for the previous patient,
                            // since pf is replaced by the service result.
                            pf.Id = 0;

                            pf = ipms.PatientFlagToDB(pf);
                            // Tells other views that the flag changed, using the stored object
                            // returned by the service.
                            PmService.ThrowPatientFlagUpdated(pf);

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Accepts an empty value or a string that parses to a positive 64-bit number: "" and "12"
        /// give true, "0", "-5" and "abc" give false, because a failed TryParse leaves l at 0.
        /// </summary>
        internal bool CheckLong(string value)
        {
            bool isLong = false;
            long l = 0;
            if (!string.IsNullOrEmpty(value))
            {
                Int64.TryParse(value, out l);
                isLong = l > 0;
            }
            else
                isLong = true;
            return isLong;
        }

        /// <summary>
        /// Runs backwards because removing from tlpCriterias.Controls shifts the later indices;
        /// each removed CriteriaControl is also disposed.
        /// </summary>
        internal void ClearAllCriteriaRows()
        {
            for (int i = tlpCriterias.Controls.Count - 1; i >= 0; i--)
            {
                if (tlpCriterias.Controls[i] is CriteriaControl)
                {
                    CriteriaControl c = tlpCriterias.Controls[i] as CriteriaControl;
                    tlpCriterias.Controls.Remove(c);
                    c.Dispose();
                }
            }
            // Resetting RowCount and RowStyles lets AddCriteriaRow start again from row 0 with
            // fresh styles.
            tlpCriterias.RowCount = 0;
            tlpCriterias.RowStyles.Clear();
        }

        /// <summary>
        /// Removes the sending criteria row. Because the table is never left empty, removing the
        /// last row adds a new empty one at once.
        /// </summary>
        private void CriteriaControl_CriteriaRemove(object sender, EventArgs e)
        {
            if (sender is CriteriaControl)
            {
                CriteriaControl ccontrol = sender as CriteriaControl;
                tlpCriterias.Controls.Remove(ccontrol);
                tlpCriterias.RowCount -= 1;
                ccontrol = null;
                // Once at or under the limit, every remaining row gets its add button back.
                if (tlpCriterias.RowCount <= _CriteriaRowCount)
                {
                    foreach (Control criteria in tlpCriterias.Controls)
                        if (criteria is CriteriaControl)
                        {
                            ccontrol = criteria as CriteriaControl;
                            ccontrol.HideShowAdd(tlpCriterias.RowCount > _CriteriaRowCount);
                        }
                }
                if (tlpCriterias.RowCount == 0)
                    AddCriteriaRow(null);
            }
        }

        private void CriteriaControl_CriteriaChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each add request appends one empty row at the end, whichever row raised it.
        /// </summary>
        private void CriteriaControl_CriteriaAdd(object sender, EventArgs e)
        {
            AddCriteriaRow(null);
        }

        /// <summary>
        /// Builds the grid source for one page: index.Key is the 1-based first row and index.Value
        /// the last row, inclusive. For page 2 with 10 rows per page, Key 11 and Value 20 read
        /// _Data.Patients[10] to [19]; indices past the end are skipped.
        /// </summary>
        private void FillGrid(KeyValuePair<int, int> index)
        {
            SetWaitCursor(true);

            DataSet ds = new DataSet("List");
            DataTable dtPatient = new DataTable("Patient");
            DataTable dtEntries = new DataTable("Entries");

            #region columns
            // The "container" and "entry" columns hold the business objects so later code can read
            // them back from grid rows; they are hidden in GridInitializeLayout.
            dtPatient.Columns.Add("container", typeof(PatientCombinedSearchContainer));
            dtPatient.Columns.Add("patientid", typeof(long));
            dtPatient.Columns.Add("patient", typeof(string));
            dtPatient.Columns.Add("birthdate", typeof(string));
            // Every row starts unmarked; a new page or search therefore clears all marks.
            dtPatient.Columns.Add("selected", typeof(bool));

            dtEntries.Columns.Add("entry", typeof(PatientCombinedSearchEntry));
            dtEntries.Columns.Add("patientid", typeof(long));
            dtEntries.Columns.Add("identry", typeof(long));
            dtEntries.Columns.Add("detailtextlong", typeof(string));
            dtEntries.Columns.Add("timeinserted", typeof(DateTime));
            #endregion
            for (int i = index.Key - 1; i < index.Value; i++)
            {
                if (i < _Data.Patients.Count)
                {
                    #region patients
                    PatientCombinedSearchContainer pcsc = _Data.Patients[i];

                    DataRow drWE = dtPatient.NewRow();
                    drWE["container"] = pcsc;
                    drWE["patientid"] = pcsc.Patient.PatientId;
                    drWE["patient"] = pcsc.Patient.StatisticPatientName;
                    drWE["birthdate"] = pcsc.Patient.getBirthDayDateString(true);
                    drWE["selected"] = false;
                    dtPatient.Rows.Add(drWE);
                    #endregion
                    // Child entries are only added when the user asked to see patient criteria;
                    // otherwise the entry table stays empty and rows cannot expand.
                    if (cbShowPatientCriteria.Checked && pcsc.Entries.Count > 0)
                    {
                        #region entries
                        foreach (PatientCombinedSearchEntry entry in pcsc.Entries)
                        {
                            // These three operator and count pairs are left out of the entry list:
                            // a not-equal match with count 0, and a less-than or greater-than
                            // match with count 1.
                            if ((entry.Operator == Operator.NotEqual && entry.Count == 0) ||
                                (entry.Operator == Operator.Less && entry.Count == 1) ||
                                (entry.Operator == Operator.Greater && entry.Count == 1))
                            {
                                continue;
                            }
                            DataRow drI = dtEntries.NewRow();
                            drI["entry"] = entry;
                            drI["patientid"] = entry.PatientId;
                            drI["identry"] = entry.IDEntry;
                            string enttype = string.Empty;
                            // Entries with IDEntry 0 get a type prefix: TypeShort is parsed as a
                            // CriteriaType name and shown by its display text; if parsing fails,
                            // the raw TypeShort is used when it is not empty.
                            if (entry.IDEntry == 0)
                            {
                                try
                                {
                                    CriteriaType ct = (CriteriaType)Enum.Parse(typeof(CriteriaType), entry.EntryType.TypeShort);
                                    enttype = ct.GetDisplayText();
                                }
                                catch
                                {
                                    if (!string.IsNullOrEmpty(entry.EntryType.TypeShort))
                                        enttype = entry.EntryType.TypeShort;
                                }
                            }
                            // Example: a prefix "Diagnose" and detail "X" give "Diagnose: X"; with
                            // no prefix only the detail text is shown.
                            drI["detailtextlong"] = (!string.IsNullOrEmpty(enttype) ? enttype + ": " : string.Empty) + entry.DetailTextLong;
                            // DateTime.MinValue marks a missing date, so the cell stays DBNull and
                            // shows empty.
                            if (!entry.Inserted.Equals(DateTime.MinValue))
                                drI["timeinserted"] = entry.Inserted;
                            dtEntries.Rows.Add(drI);
                        }
                        #endregion
                    }
                }
            }

            ds.Tables.Add(dtPatient);
            ds.Tables.Add(dtEntries);

            //create the relationship between tables with relation object
            DataColumn dcPatient;
            DataColumn dcEntry;
            DataRelation drTemp;

            // Create a DataRelation to link the two tables
            // based on the patientid column.
            dcPatient = dtPatient.Columns["patientid"];
            dcEntry = dtEntries.Columns["patientid"];
            // By default this relation puts a unique constraint on the patient column and a
            // foreign key on the entry column, so each page must hold a patient once and every
            // entry's PatientId must match a patient row on that page.
            drTemp = new DataRelation("drPatientEntry", dcPatient, dcEntry);
            ds.Relations.Add(drTemp);

            if (Document != null)
            {
                // The caption shows the total number of found patients, not the page size, e.g. 37
                // results give the title followed by " (37)".
                Document.ChildWindow.ChangeSubViewCaption(Key, SR.PatientCombinedSearchStatisticView + (_Data.Patients.Count > 0 ? " (" + _Data.Patients.Count.ToString() + ")" : ""));
            }
            // Bind it to the grid.
            ugData.DataSource = ds;
            if (ugData.Rows.Count > 0)
            {
                ugData.Rows[0].Selected = true;
                ugData.ActiveRow = ugData.Rows[0];
            }
            SetWaitCursor(false);
        }

        /// <summary>
        /// Drops the search result and the grid data and resets the caption to its plain title;
        /// Print and the patient count in the footer then treat the view as empty.
        /// </summary>
        private void ClearGrid()
        {
            _Data = null;
            if (ugData != null)
                ugData.DataSource = null;
            if (Document != null)
            {
                Document.ChildWindow.ChangeSubViewCaption(Key, SR.PatientCombinedSearchStatisticView);
            }
        }

        /// <summary>
        /// Reads every filter control into a new request. A care provider value of -1 or 0 is sent
        /// as -1; the entry text is only kept when an entry type is chosen.
        /// </summary>
        private PatientCombinedSearchStatisticRequest GetCriteriaRequest()
        {
            PatientCombinedSearchStatisticRequest r = new PatientCombinedSearchStatisticRequest();

            // Casting SelectedValue to long throws if the combo box holds no long value, for
            // example before FillCareProviders has run.
            long cp = 0; if (((long)cmbCareProviders.SelectedValue) != -1) cp = (long)cmbCareProviders.SelectedValue;
            r.CareProviderId = cp != 0 ? cp : -1;
            r.CostCenterId = CostCenter.ID;
            r.ShowDetails = cbShowPatientCriteria.Checked;
            r.CheckPatientOpened = cbCheckPatientOpened.Checked;
            r.CriteriaOrder = tbCriteriaOrder.Text;
            if (cmbEntryType.SelectedValue is EntryType)
            {
                r.EntryType = (EntryType)cmbEntryType.SelectedValue;
            }
            else
            {
                r.EntryType = null;
            }
            r.EntryText = r.EntryType != null ? tbEntryText.Text : string.Empty;

            foreach (Control c in tlpCriterias.Controls)
                if (c is CriteriaControl)
                {
                    CriteriaControl ccontrol = c as CriteriaControl;
                    if (ccontrol != null)
                    {
                        PatientCombinedCriteria pcc = ccontrol.Criteria;
                        // Criteria rows left blank, with neither a criteria type nor an entry
                        // type, are not sent.
                        if ((pcc != null) && ((pcc.CriteriaType != CriteriaType.Empty) || (pcc.EntryType != null)))
                        {
                            r.Criterias.Add(pcc);
                        }
                    }
                }

            return r;
        }

        /// <summary>
        /// Returns the container of the active patient row, or null when no row is active or the
        /// active row is a child entry row.
        /// </summary>
        internal PatientCombinedSearchContainer getSelectedPatientContainer()
        {
            PatientCombinedSearchContainer result = null;
            UltraGridRow activeRow = ugData.ActiveRow;
            if ((activeRow != null) && (activeRow.Band.Index == 0))
            {
                result = (PatientCombinedSearchContainer)activeRow.Cells["container"].Value;
            }
            return result;
        }

        /// <summary>
        /// Collects the containers of the grid's top-level rows, which are the patients of the
        /// current page only.
        /// </summary>
        internal List<PatientCombinedSearchContainer> getAllEntries()
        {
            List<PatientCombinedSearchContainer> result = new List<PatientCombinedSearchContainer>();
            foreach (UltraGridRow row in ugData.Rows)
            {
                result.Add((PatientCombinedSearchContainer)row.Cells["container"].Value);
            }
            return result;
        }

        internal List<PatientCombinedSearchContainer> getMarkedEntries()
        {
            List<PatientCombinedSearchContainer> result = new List<PatientCombinedSearchContainer>();
            foreach (UltraGridRow row in ugData.Rows)
            {
                // The cell text is "True" or "False" and Convert.ToBoolean turns it into the mark
                // state.
                if (Convert.ToBoolean(row.Cells["selected"].Text))
                {
                    result.Add((PatientCombinedSearchContainer)row.Cells["container"].Value);
                }
            }
            return result;
        }

        /// <summary>
        /// True as soon as one patient row on the current page is marked; used to choose between
        /// marked and active or all patients, and to enable the new-flag command.
        /// </summary>
        internal bool hasMarked
        {
            get
            {
                bool result = false;
                foreach (UltraGridRow row in ugData.Rows)
                {
                    if (Convert.ToBoolean(row.Cells["selected"].Text))
                    {
                        result = true;
                        break;
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Resets the view for the current cost center: page size, care provider and entry type
        /// lists, a single empty criteria row and an empty grid.
        /// </summary>
        internal void Init()
        {
            LoadPagingMaxRowCount();
            _CountControl.RowCountPerPage = _PagingMaxRowCount;
            _CountControl.ShowExpandCollapse = true;

            cmbCareProviders.DataSource = null;
            cmbCareProviders.Enabled = false;

            // The care provider combo box is disabled first and refilled here.
            StatisticHelper.FillCareProviders(CostCenter, cmbCareProviders, true, null);
            StatisticHelper.FillCriteriaType(cmbEntryType, false);
            // The table is reset and existing CriteriaControls are removed.
            ClearAllCriteriaRows();
            AddCriteriaRow(null);

            ClearGrid();
        }
        /// <summary>
        /// Initialisieren
        /// </summary>
        public override void InitializeControls()
        {
            // The base setup runs before Init so the view's services and document are available to
            // it.
            base.InitializeControls();
            Init();
        }


        /// <summary>
        /// Runs the search and hands only the total count to the paging control; the grid itself is
        /// filled by FillGrid through _CountControl_PagingChanged or RefreshGrid.
        /// </summary>
        internal void LoadData(PatientCombinedSearchStatisticRequest r)
        {

            SetWaitCursor(true);
            // The service is disposed right after the call; _Data holds the returned list.
            using (IAnalysesService IAnalysesService = Common.Services.ServiceManager.GetService<IAnalysesService>())
            {
                _Data = IAnalysesService.GetPatientCombinedSearchStatistic(r);
            }

            SetPagingTotalRowCount(_Data.Patients.Count);
            // Focus and selection go to the grid so keyboard navigation continues in the results.
            ugData.Focus();
            ugData.Select();
            SetWaitCursor(false);
        }

        /// <summary>
        /// Reads the page size from the current user's property container and falls back to 10 when
        /// no value is stored.
        /// </summary>
        private void LoadPagingMaxRowCount()
        {
            IPropertyContainer container = AppRuntime.PropertyService.GetPropertyContainer(((Party)World.Instance.CurrentUser).ID, UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath(_AnalysesListKey)), false);
            if (container == null)
            {
                // A missing container stops initialization with an exception instead of leaving
                // the page size at 0.
                throw new ArgumentNullException("property container");
            }
            _PagingMaxRowCount = container.GetInt32(UncPathHelper.ExtractKey(_PagingKey), 10);
        }

        /// <summary>
        /// Rebuilds the current page from _Data without a new search, using the paging control's
        /// current start and end indices.
        /// </summary>
        internal void RefreshGrid()
        {
            FillGrid(new KeyValuePair<int, int>(_CountControl.CurrentPageStartIndex, _CountControl.CurrentPageEndIndex));
            if (ugData.Rows.Count > 0)
            {
                ugData.Rows[0].Selected = true;
                ugData.ActiveRow = ugData.Rows[0];
            }
        }

        /// <summary>
        /// While this view is shown, Enter in the main window starts the search. Enabling must come
        /// before disabling, since disabling restores whatever was saved at the last enable.
        /// </summary>
        public void SetAccountingStartButtonAsAcceptButton(bool enable)
        {
            if (enable)
            {
                //Fokus setzten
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
        /// Writes the current page size into the same per-user container that LoadPagingMaxRowCount
        /// reads and saves it at once.
        /// </summary>
        private void SavePagingMaxRowCount()
        {
            IPropertyContainer container = AppRuntime.PropertyService.GetPropertyContainer(((Party)World.Instance.CurrentUser).ID, UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath(_AnalysesListKey)), false);
            if (container == null)
            {
                throw new ArgumentNullException("property container");
            }
            container.SetInt32(_PagingKey, _PagingMaxRowCount);
            AppRuntime.PropertyService.SaveProperties(container);
        }

        /// <summary>
        /// Keeps the base view and the paging control in step with the number of found patients.
        /// </summary>
        public override void SetPagingTotalRowCount(int totalRowCount)
        {
            base.SetPagingTotalRowCount(totalRowCount);
            _CountControl.TotalRowCount = totalRowCount;
        }

        /// <summary>
        /// Sets both the control cursor and UseWaitCursor so the wait cursor also shows over child
        /// controls during long calls.
        /// </summary>
        internal void SetWaitCursor(bool set)
        {
            if (set)
            {
                Cursor = Cursors.WaitCursor;
                this.UseWaitCursor = true;
            }
            else
            {
                Cursor = Cursors.Default;
                this.UseWaitCursor = false;
            }
        }

        /// <summary>
        /// Gridlayout
        /// </summary>
        /// <param name="layout">Layout</param>
        private void SizeGrid(UltraGridLayout layout)
        {
            // Widths are relative values passed to GridHelper.StyleUltraGridLayout, keyed by
            // column name.
            SortedList<string, int> defaultColWidths = new SortedList<string, int>();
            defaultColWidths.Add("patient", 25);
            defaultColWidths.Add("birthdate", 8);
            defaultColWidths.Add("careprovider", 10);
            GridHelper.StyleUltraGridLayout(layout, defaultColWidths);
        }
        internal void ShowPdfViewer(byte[] data, string title)
        {
            // Null or empty PDF data is ignored rather than opening an empty viewer.
            if (data != null && data.Length > 0)
                PdfService.ShowPDFInAnyViewer(data, title, false);
        }

        /// <summary>
        /// Takes the marked patients, or the active patient if none is marked. Duplicate patient
        /// ids are removed before the letter dialog opens. The result does not touch _Criteria.
        /// </summary>
        internal void StartBulkLetter()
        {
            // Without the service nothing happens.
            IHausarztPlusService ihp = ServiceManager.GetService<IHausarztPlusService>();
            if (ihp != null)
            {
                // A care provider of -1 is passed on as 0.
                long CareProviderId = 0; if (((long)cmbCareProviders.SelectedValue) != -1) CareProviderId = (long)cmbCareProviders.SelectedValue;
                List<PatientCombinedSearchContainer> pcsc = new List<PatientCombinedSearchContainer>();
                if (hasMarked)
                    pcsc = getMarkedEntries();
                else
                    if (getSelectedPatientContainer() != null)
                        pcsc.Add(getSelectedPatientContainer());
                List<long> patIDs = new List<long>();
                foreach (PatientCombinedSearchContainer p in pcsc)
                    if (!patIDs.Contains(p.Patient.PatientId))
                        patIDs.Add(p.Patient.PatientId);
                ihp.TextDataFromDB(0, true, "Serienbrief laden", CostCenter.ID, CareProviderId, TextRegion.PatientCombinedSearch,TextType.File,patIDs);
            }
        }

        /// <summary>
        /// Renders the marked patients of the current page, or all patients on it if none is
        /// marked, to a PDF and then previews or prints it. Returns null when there is no search
        /// result, otherwise the descriptor with SuccessfulPrinted set.
        /// </summary>
        internal IPrintDocumentDescriptor Print(IPrintDocumentDescriptor descriptor, bool showPreview, bool showSettings)
        {
            if (_Data == null)
            {
                MessageDialog.ShowError(SR.Print_NoData);
                return null;
            }

            long documentId = descriptor.DocumentID;
            // The request is rebuilt from the controls so the printout shows the current criteria,
            // which may differ from the ones used for the search if they were changed afterwards.
            PatientCombinedSearchStatisticRequest r = GetCriteriaRequest();

            List<PatientCombinedSearchContainer> data = null;
            if (hasMarked)
                data = getMarkedEntries();
            else
                data = getAllEntries();

            string careProviderName =  string.Empty;

            AnalysesPrintPatientCombinedSearchStatistic ap = new AnalysesPrintPatientCombinedSearchStatistic();
            ap.CreatePrintingData(r, data);
            try
            {
                byte[] bytePDF = ap.Print();

                //write a temp pdf
                string sTempFileName = Path.Combine(Path.GetTempPath(), "KombinierteSuche.pdf");
                File.WriteAllBytes(sTempFileName, bytePDF);


                //show the printingdialog
                IPdfHandlingService _IPdfHandlingService = ServiceManager.GetService<IPdfHandlingService>();
                using (IPrintService ips = ServiceManager.GetService<IPrintService>())
                {
                    if (ips == null)
                    {
                        throw new Exception("print service not found.");
                    }
                    // Default settings are made first; they are used as they are when no settings
                    // dialog is shown.
                    ProfileSettingsResult ret = ips.CreatePrintSettings(descriptor);
                    // A preview counts as printed as soon as the viewer is opened.
                    if (showPreview)
                    {
                        _IPdfHandlingService.ShowPDFInAnyViewer(sTempFileName, true);
                        //mark as printed
                        descriptor.SuccessfulPrinted = true;
                    }
                    else
                    {
                        // The settings dialog result replaces the defaults and decides through
                        // IsPrintingAllowed whether anything is printed.
                        if (showSettings)
                        {
                            //show the printingdialog
                            ret = ips.ShowPrintSettings(descriptor);
                        }
                        if (ret.IsPrintingAllowed)
                        {
                            _IPdfHandlingService.Print(sTempFileName, ret.PrintingSettings.ProfilePrinterSettings, ret.PrintingSettings.ProfilePageSettings);
                            //mark as printed
                            descriptor.SuccessfulPrinted = true;
                        }
                    }
                }
            }
            catch (Exception ex) 
            {
                // Any failure while rendering, writing or printing marks the document as not
                // printed and shows one general error.
                descriptor.SuccessfulPrinted = false;
                MessageDialog.ShowError(SR.PrintError);
            }
            return descriptor;
        }

        internal void Print(object sender, CommandEventArgs e)
        {
                        // Prints straight away with default settings, without preview or dialog.
                        IPrintDocumentDescriptor printData = StatisticHelper.CreateCentralPrintdocument(PdfService, UmService, DefaultSubViewKey, SR.PatientCombinedSearchStatisticView);
            Print(printData, false, false);
        }

        internal void PrintPreview(object sender, CommandEventArgs e)
        {
            // The preview path also sets the document version before rendering.
            IPrintDocumentDescriptor printData = StatisticHelper.CreateCentralPrintdocument(PdfService, UmService, DefaultSubViewKey, SR.PatientCombinedSearchStatisticView);

            printData.DocumentVersion = "1.0";
            Print(printData, true, false);
        }

        internal void PrintSettings(object sender, CommandEventArgs e)
        {
            // Shows the print settings dialog before printing.
            IPrintDocumentDescriptor printData = StatisticHelper.CreateCentralPrintdocument(PdfService, UmService, DefaultSubViewKey, SR.PatientCombinedSearchStatisticView);

             Print(printData, false, true);
        }

        /// <summary>
        /// Hands the descriptor to central print without rendering the PDF here.
        /// </summary>
        internal void Print2CentralPrint(object sender, CommandEventArgs e)
        {
            IPrintDocumentDescriptor printData = StatisticHelper.CreateCentralPrintdocument(PdfService, UmService, DefaultSubViewKey, SR.PatientCombinedSearchStatisticView);

            if (printData == null && _Data != null)
                throw new ArgumentNullException("NULL");

            using (IPrintService ips = Client.Services.ServiceManager.GetService<IPrintService>())
            {
                if (ips == null)
                {
                    throw new Exception("print service not found.");
                }
                ips.Put2CentralPrint(printData);
            }

        }

        /// <summary>
        /// Hiding the criteria list also moves the splitter between the filter area and the grid,
        /// to 133 or 333 pixels, so the grid gets the freed space.
        /// </summary>
        private void cbShowCriteria_CheckedChanged(object sender, EventArgs e)
        {
            if (!cbShowCriteria.Checked)
            {
                scCriterias.Panel2Collapsed = true;
                scCriteriaData.SplitterDistance = 133;
            }
            else
            {
                scCriterias.Panel2Collapsed = false;
                scCriteriaData.SplitterDistance = 333;
            }
        }

        /// <summary>
        /// Expands all rows of all bands, showing every patient's entries.
        /// </summary>
        private void _CountControl_ExpandAll(object sender, EventArgs e)
        {
            ugData.Rows.ExpandAll(true);
        }

        private void _CountControl_CollapseAll(object sender, EventArgs e)
        {
            ugData.Rows.CollapseAll(true);
        }

        /// <summary>
        /// Handles page changes from the paging control. A new page size is saved before the page
        /// is rebuilt.
        /// </summary>
        private void _CountControl_PagingChanged(object sender, PagingChangedEventArgs e)
        {
            KeyValuePair<int, int> index = new KeyValuePair<int, int>(e.PageStartIndex, e.PageEndIndex);
            if (_PagingMaxRowCount != e.RowCountPerPage)
            {
                _PagingMaxRowCount = e.RowCountPerPage;
                SavePagingMaxRowCount();
            }
            // A valid range fills the grid; the pair start 1 and end 0 clears the grid and the
            // search result, while any other empty range leaves the grid as it is.
            if (index.Value >= index.Key)
                FillGrid(index);
            else
                if (index.Key == 1 && index.Value == 0)
                {
                    ClearGrid();
                }
        }

        /// <summary>
        /// Sets up both bands after each binding: read-only cells, fixed column widths, sorting,
        /// captions and the editable "selected" check box column. Errors are only traced so a
        /// layout problem does not stop the binding.
        /// </summary>
        private void GridInitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                e.Layout.Override.AllowUpdate = DefaultableBoolean.False;
                e.Layout.Override.AllowRowSummaries = AllowRowSummaries.False;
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
                #region band 0 (patient)
                e.Layout.Bands[0].Override.RowSelectors = DefaultableBoolean.False;
                // The footer reads "1" with the singular text, a count with the plural text, or
                // the no-patient text when there is no result.
                e.Layout.Bands[0].SummaryFooterCaption = _Data != null ? _Data.Patients.Count == 1 ? "1 " + SR.PatientCombinedSearchStatisticView_Patient : _Data.Patients.Count.ToString() + " " + SR.PatientCombinedSearchStatisticView_Patients : SR.PatientCombinedSearchStatisticView_NoPatient;

                e.Layout.Bands[0].Columns["container"].Hidden = true;
                e.Layout.Bands[0].Columns["patientid"].Hidden = true;

                e.Layout.Bands[0].Columns["patient"].Header.Caption = SR.PatientCombinedSearchStatisticView_Header_Name;
                e.Layout.Bands[0].Columns["birthdate"].Header.Caption = SR.PatientCombinedSearchStatisticView_Header_BirthDate;
                e.Layout.Bands[0].Columns["selected"].Header.Caption = string.Empty;

                // The patient column sorts with AnalysesPatientSortComparer instead of plain text
                // order.
                e.Layout.Bands[0].Columns["patient"].SortComparer = new AnalysesPatientSortComparer();
                e.Layout.Bands[0].Columns["patient"].MinWidth = 650;
                e.Layout.Bands[0].Columns["patient"].MaxWidth = 650;

                e.Layout.Bands[0].Columns["birthdate"].CellAppearance.TextHAlign = HAlign.Center;
                e.Layout.Bands[0].Columns["birthdate"].MinWidth = 100;
                e.Layout.Bands[0].Columns["birthdate"].MaxWidth = 100;

                // URL style makes the name look like a link; activating the cell opens the patient
                // through GridAfterCellActivate.
                e.Layout.Bands[0].Columns["patient"].Style = ColumnStyle.URL;

                e.Layout.Bands[0].SortedColumns.Clear();
                // The second argument is the descending flag: patients sort by name then birth
                // date ascending, and entries below by creation date newest first.
                e.Layout.Bands[0].SortedColumns.Add("patient", false);
                e.Layout.Bands[0].SortedColumns.Add("birthdate",false);

                #endregion
                #region band 1 (entries)
                
                e.Layout.Bands[1].Columns["entry"].Hidden = true;
                e.Layout.Bands[1].Columns["patientid"].Hidden = true;
                e.Layout.Bands[1].Columns["identry"].Hidden = true;

                e.Layout.Bands[1].Columns["detailtextlong"].Header.Caption = SR.PatientCombinedSearchStatisticView_Header_Entry;
                e.Layout.Bands[1].Columns["timeinserted"].Header.Caption = SR.PatientCombinedSearchStatisticView_Header_CreationDate;
                e.Layout.Bands[1].Columns["timeinserted"].CellAppearance.TextHAlign = HAlign.Center;
                e.Layout.Bands[1].Columns["timeinserted"].Format = "dd.MM.yyyy";

                e.Layout.Bands[1].SortedColumns.Clear();
                e.Layout.Bands[1].SortedColumns.Add("timeinserted", true);
                #endregion
                // All columns are disabled in the loops below, so the "selected" column must be
                // made editable after them.
                CheckEditor ce;
                using (var enumer = e.Layout.Bands[0].Columns.GetEnumerator())
                {
                    while (enumer.MoveNext())
                    {
                        enumer.Current.PerformAutoResize(PerformAutoSizeType.VisibleRows);
                        enumer.Current.CellActivation = Activation.Disabled;
                    }
                }
                using (var enumer = e.Layout.Bands[1].Columns.GetEnumerator())
                {
                    while (enumer.MoveNext())
                    {
                        enumer.Current.PerformAutoResize(PerformAutoSizeType.VisibleRows);
                        enumer.Current.CellActivation = Activation.Disabled;
                    }
                }
                e.Layout.Bands[0].Columns["selected"].CellClickAction = CellClickAction.Edit;
                e.Layout.Bands[0].Columns["selected"].CellActivation = Activation.AllowEdit;
                ce = e.Layout.Bands[0].Columns["selected"].Editor as CheckEditor;
                // Removing the old handler first keeps a single subscription when the layout is
                // initialized again after a new binding.
                ce.AfterCheckStateChanged -= _CheckHandler;
                _CheckHandler = new CheckEditor.AfterCheckStateChangedHandler(Check_AfterCheckStateChanged);
                ce.AfterCheckStateChanged += _CheckHandler;
                ce.CheckAlign = ContentAlignment.MiddleCenter;

                e.Layout.AutoFitStyle = AutoFitStyle.None;

            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Returns early when the grid has no display layout yet.
        /// </summary>
        private void GridResize(object sender, EventArgs e)
        {
            if (ugData.DisplayLayout == null)
            {
                return;
            }
        }

        /// <summary>
        /// Resets every filter control, forgets the loaded criteria record so the next save creates
        /// a new one, and leaves one empty criteria row and an empty grid.
        /// </summary>
        private void btnClearCriteria_Click(object sender, EventArgs e)
        {
            _Criteria = null;
            // Index 0 is the first entry in each combo box as filled by StatisticHelper.
            cmbCareProviders.SelectedIndex = 0;
            gbCriteriaName.Text = "Filter";
            cbCheckPatientOpened.Checked = false;
            cbShowPatientCriteria.Checked = false;
            tbCriteriaOrder.Text = string.Empty;
            cmbEntryType.SelectedIndex = 0;
            tbEntryText.Text = string.Empty;
            ClearAllCriteriaRows();
            AddCriteriaRow(null);
            ClearGrid();
        }

        /// <summary>
        /// Lets the user pick a saved criteria record and rebuilds all filter controls from its
        /// XML. Both services are required; nothing changes if the dialog returns no record.
        /// </summary>
        private void btnLoadCriteria_Click(object sender, EventArgs e)
        {
            IHausarztPlusService ihps = ServiceManager.GetService<IHausarztPlusService>();
            IPatientRecordService iprs = ServiceManager.GetService<IPatientRecordService>();
            if (ihps != null && iprs != null)
            {
                ClearGrid();
                _Criteria = ihps.TextDataFromDB(0, true, SR.PatientCombinedSearchStatisticView_LoadSearchCriteria1, CostCenter.ID, 0, TextRegion.General, TextType.Combined_Search_Criteria);
                if (_Criteria != null)
                {
                    Dictionary<long, EntryType> dicET = iprs.GetAllEntryTypes();
                    // The entry type with key -1 is removed before parsing so the XML cannot
                    // resolve to it.
                    if (dicET.ContainsKey(-1)) dicET.Remove(-1);

                    PatientCombinedSearchStatisticRequest r = new PatientCombinedSearchStatisticRequest();
                    List<EntryType> ets = new List<EntryType>(dicET.Values);
                    r.setFromXML(_Criteria.Data,ets);
                    // A stored care provider is only applied when its id is positive; otherwise
                    // the current selection stays.
                    if (r.CareProviderId > 0)
                        cmbCareProviders.SelectedValue = r.CareProviderId;
                    cbShowPatientCriteria.Checked = r.ShowDetails;
                    cbCheckPatientOpened.Checked = r.CheckPatientOpened;
                    tbCriteriaOrder.Text = r.CriteriaOrder;
                    ComboBoxItem cbi1 = null;
                    if (r.EntryType != null )
                    {
                        // The entry type is matched by its long name against the combo box texts;
                        // with no match the selection becomes null.
                        foreach (ComboBoxItem cb in cmbEntryType.Items)
                        {
                            if (cb.Text.Equals(r.EntryType.TypeLong))
                            {
                                cbi1 = cb;
                                break;
                            }
                        }
                    }
                    cmbEntryType.SelectedItem = cbi1;
                    tbEntryText.Text = r.EntryText;
                    ClearAllCriteriaRows();
                    // Stored criteria rows come back with their stored letters, followed by one
                    // empty row for new input.
                    foreach (PatientCombinedCriteria pcc in r.Criterias)
                        AddCriteriaRow(pcc);
                    AddCriteriaRow(null);
                
                    // The group box title becomes the description, with the short name in brackets
                    // when it has one.
                    gbCriteriaName.Text = _Criteria.Description + (!string.IsNullOrEmpty(_Criteria.Short) ? " (" + _Criteria.Short + ")" : string.Empty);
                }
            }
        }

        /// <summary>
        /// Saves the current filters as XML in _Criteria, creating a new record for the cost center
        /// if none is loaded. The returned record replaces _Criteria, so later saves write that
        /// same record.
        /// </summary>
        private void btnSaveCriteria_Click(object sender, EventArgs e)
        {
            PatientCombinedSearchStatisticRequest r = GetCriteriaRequest();
            if (_Criteria == null)
            {
                _Criteria = new TextData();
                _Criteria.CostCenterId = r.CostCenterId;
                _Criteria.TextType = TextType.Combined_Search_Criteria;
                _Criteria.TextRegion = TextRegion.General;
            }
            _Criteria.Data = r.getXML();
            IHausarztPlusService ihps = ServiceManager.GetService<IHausarztPlusService>();
            if (ihps != null)
            {
                TextData result = ihps.TextDataToDB(_Criteria,
                    true, SR.PatientCombinedSearchStatisticView_SaveSearchCriteria);
                // A null result leaves _Criteria as it was and shows no message.
                if (result != null)
                {
                    _Criteria = result;
                    MessageDialog.ShowInformation(string.Format(SR.PatientCombinedSearchStatisticView_CriteriaSaved, _Criteria.Description));

                    gbCriteriaName.Text = _Criteria.Description + (!string.IsNullOrEmpty(_Criteria.Short) ? " (" + _Criteria.Short + ")" : string.Empty);
                }
            }
        }

        /// <summary>
        /// Each start builds a fresh request from the controls and runs a new search.
        /// </summary>
        private void btStart_Click(object sender, EventArgs e)
        {            
            LoadData(GetCriteriaRequest());
            
        }

        private void CloseDocument(object sender, CommandEventArgs e)
        {
            Document.ChildWindow.Close();
        }

        /// <summary>
        /// when subview is activated 
        /// </summary>
        /// <param name="e"></param>
        protected override void OnShowUI(EventArgs e)
        {
            // Binds the ribbon commands to this view's handlers each time it becomes active; a
            // failure is traced so the base call and accept button setup still run.
            try
            {
				UiService.ShowTab("ribbon.main");

                ApplicationCommand cmd = UiService["General.Analyses.Refresh"];
                if (cmd != null)
                {
                    UiService.GetMenu("ribbon.print.refresh", "ribbon.centralprint.edit").LinkedCommand = cmd;
                    // The shared refresh command is pointed at OnRefresh, which reruns the search.
                    cmd.CommandHandler = new CommandEventHandler(OnRefresh);
                    cmd.Enabled = true;
                }
                cmd = UiService.BindCommand("ribbon.edit.new", "CPV.Edit.New", new CommandEventHandler(AddPatientFlag));
                // The new-flag command is only usable while patients are marked;
                // Check_AfterCheckStateChanged keeps this state current.
                cmd.Enabled = hasMarked;
                cmd = UiService.BindCommand("ribbon.cancel", "Patient.RootData.Cancel", new CommandEventHandler(CloseDocument));
                cmd.Enabled = true;
                UiService["CPV.Preview"].Visible = true;
                UiService["CPV.Settings"].Visible = true;
                UiService.BindCommand("ribbon.print", "CPV.Print", new CommandEventHandler(Print)).Enabled = true;
                UiService.BindCommand("ribbon.cpv.printpreview", "CPV.Preview", new CommandEventHandler(PrintPreview)).Enabled = true;
                UiService.BindCommand("ribbon.cpv.printsettings", "CPV.Settings", new CommandEventHandler(PrintSettings)).Enabled = true;
                UiService.BindCommand("ribbon.print.centralprint", "ribbon.print.centralprint", new CommandEventHandler(Print2CentralPrint)).Enabled = true;

                //set focus on gridview
                if (ugData.ActiveRow != null)
                    ugData.Focus();

            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(string.Format("OnShowUI (PatientCombinedSearchStatisticView): {0}", ex.Message));
            }
            // The base class runs after the command binding, then the document title is set to
            // this view's name.
            base.OnShowUI(e);
            ((AnalysesDocument)Document).ForceUpdateTitle(string.Format("{0}", SR.PatientCombinedSearchStatisticView));
            
            SetAccountingStartButtonAsAcceptButton(true);

        }

        /// <summary>
        /// when subview is disactivated 
        /// </summary>
        /// <param name="e"></param>
        protected override void OnHideUI(EventArgs e)
        {
            // Disables the commands that OnShowUI bound and drops the new-flag handler so it no
            // longer reaches this view.
            UiService["General.Analyses.Refresh"].Enabled = false;
            UiService["CPV.Edit.New"].Enabled = false;
            UiService["CPV.Edit.New"].CommandHandler = null;
            UiService["CPV.Print"].Enabled = false;
            UiService["CPV.Preview"].Enabled = false;
            UiService["CPV.Settings"].Enabled = false;
            UiService["CPV.Preview"].Visible = false;
            UiService["CPV.Settings"].Visible = false;
            UiService["ribbon.print.centralprint"].Enabled = false;
            base.OnHideUI(e);
            ((AnalysesDocument)Document).ForceUpdateTitle(string.Format("{0}", SR.Analyses));
            // Gives the main window its former accept button back.
            SetAccountingStartButtonAsAcceptButton(false);
        }

        private void OnRefresh(object sender, CommandEventArgs e)
        {
            // Reruns the search with the current criteria.
            btStart_Click(null, null);
        }

        /// <summary>
        /// Opens the patient record when a cell of the patient column becomes active. The active
        /// cell is cleared afterwards so a later click on the same name activates it again, while
        /// the row stays selected.
        /// </summary>
        private void GridAfterCellActivate(object sender, EventArgs e)
        {
            if ((ugData.ActiveCell == null) || (ugData.ActiveCell.Column == null) || string.Compare(ugData.ActiveCell.Column.Key, "patient") != 0)
            {
                return;
            }
            
            long patID = (long)ugData.ActiveCell.Row.Cells["patientid"].Value;
            PhrService.OpenPatientDocument(patID);
            ugData.ActiveCell.Refresh();
            ugData.ActiveCell = null;
            if (ugData.ActiveRow != null)
                ugData.ActiveRow.Selected = true;
        }

        private void ugPatients_AfterRowActivate(object sender, EventArgs e)
        {
            PatientCombinedSearchContainer pce = getSelectedPatientContainer();
        }

        private void ugPatients_BeforeRowDeactivate(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// Colors patient rows with the patient's color and entry row selectors with the entry's
        /// color. Rows that are only reinitialized keep their colors.
        /// </summary>
        private void ugPatients_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            if (e.ReInitialize)
                return;

            try
            {

                if (e.Row.Band == ugData.DisplayLayout.Bands[0])
                {
                    #region bigRow
                    PatientCombinedSearchContainer pc = e.Row.Cells["container"].Value as PatientCombinedSearchContainer;
                    if (pc != null && pc.Patient != null)
                        e.Row.CellAppearance.BackColor = pc.Patient.Color;
                    #endregion
                }
                else if (e.Row.Band == ugData.DisplayLayout.Bands[1])
                {
                    #region record
                    try
                    {
                        PatientCombinedSearchEntry pce = (PatientCombinedSearchEntry)e.Row.Cells["entry"].Value;
                        e.Row.RowSelectorAppearance.BackColor = pce.getColor();
                    }
                    catch (ArgumentException) { } //Color was not valid, keep background color
                    #endregion
                }
                else if (e.Row.Band ==  ugData.DisplayLayout.Bands[2])
                {

                }
            }
            catch (ArgumentException) { }
        }

        private void ugPatients_Leave(object sender, EventArgs e)
        {

        }
        
        /// <summary>
        /// On a left double-click on an entry row, opens the patient and loads the row's Schein;
        /// for a Versatz type it also selects it in its view and opens its edit form.
        /// </summary>
        private void ugPatients_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
			{
                UltraGridRow ugr = GridHelper.GetRowAtPoint(ugData, e.Location);
                if ((ugr != null) && (ugr.Band.Index == 1))
                {
                    long iPat = (long)ugr.Cells["patientid"].Value;
                    long iSchein = (long)ugr.Cells["scheinid"].Value;
                    PatientCombinedSearchContainer parent = null;
                    if (ugr.ParentRow != null)
                        parent = ugr.ParentRow.Cells["container"].Value as PatientCombinedSearchContainer;
                    PhrService.OpenPatientDocument(iPat);
                    Dorrezo.Evlerio.Beo.ScheinManagement.Schein s = SmService.GetScheinByID(iSchein);
                    if (s.ScheinType.Equals(ScheinType.Versatz))
                    {
                        SmService.SelectScheinInView(iSchein, true);
                        // Lets pending window messages run so the selection is processed before
                        // the modal edit form opens.
                        Application.DoEvents();
                        SmService.GetEditScheinForm(s, PhrService.CurrentPatient).ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// A right-click selects and activates the row under the pointer, so the context menu and
        /// getSelectedPatientContainer act on that row.
        /// </summary>
        private void ugPatients_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                UltraGridRow ugr = GridHelper.GetRowAtPoint(ugData, e.Location);
                if (ugr != null)
                {
                    ugr.Selected = true;
                    ugData.ActiveRow = ugr;
                }

            }
        }

        /// <summary>
        /// The menu only opens when a patient row is active or patients are marked; otherwise
        /// opening is cancelled.
        /// </summary>
        private void cmsContext_Opening(object sender, CancelEventArgs e)
        {
            PatientCombinedSearchContainer pcsc = getSelectedPatientContainer();


            if ((pcsc != null) || (hasMarked))
            {
                tsmiPrint.Enabled = true;
                tsmiDelete.Enabled = true;
                tsmiBulkLetter.Enabled = true;
            }
            else
                e.Cancel = true;
        }

        /// <summary>
        /// Dispatches on the item name, and only for enabled items.
        /// </summary>
        private void cmsContext_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Enabled)
            {
                switch (e.ClickedItem.Name)
                {
                    #region print
                    case "tsmiPrint":
                        Print(null, null);
                        break;
                    #endregion
                    #region bulkletter
                    case "tsmiBulkLetter":
                        StartBulkLetter();
                        break;
                    #endregion
                }
            }
        }

        #region header checkbox
        /// <summary>
        /// A header check box click may mark or unmark all rows, so the command state is refreshed
        /// just as for a single check box.
        /// </summary>
        void _CheckBoxOnHeaderCreationFilterClicked(object sender, CheckBoxOnHeaderCreationFilter.HeaderCheckBoxEventArgs e)
        {
            //check if last selected row is deselected
            Check_AfterCheckStateChanged(null, null);
        }
        #endregion

        /// <summary>
        /// Enables the new-flag command only while at least one patient row is marked.
        /// </summary>
        void Check_AfterCheckStateChanged(object sender, EventArgs e)
        {
            UiService["CPV.Edit.New"].Enabled = hasMarked;
            UiService["CPV.Edit.New"].Visible = true;
        }
        
        #endregion
        #region IDisposable-patterns
        /// <summary>
        /// Keeps Dispose from running its cleanup twice.
        /// </summary>
        private bool _Disposed = false;

        /// <summary>
        /// Undoes the event subscriptions and the accept button change, disposes the designer
        /// components, and always calls the base class.
        /// </summary>
        protected override void Dispose(bool disposing)

        {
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

                        if (_CheckBoxOnHeaderCreationFilter != null)
                            _CheckBoxOnHeaderCreationFilter.Clicked -= new CheckBoxOnHeaderCreationFilter.HeaderCheckBoxClickedHandler(_CheckBoxOnHeaderCreationFilterClicked);
                        // The accept button is only restored when btStart still holds it, so a
                        // button set by another view is left in place.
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
        #endregion
    }
}
