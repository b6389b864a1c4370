/*
 * Shows the special cases carried in a PTV response, lets the user resolve them, and writes the
 * remaining ones back. The constructor stores the response in _Data and fills the header labels.
 * It then parses _Data.SpecialCases into a DataTable bound to the grid, and only after both steps
 * do the OK and Cancel handlers act. Double-clicking a grid row resolves a case by its code: proxy
 * cases are marked solved, cases not found in the contract software start a patient search, and
 * cases not found in the PTV can end or drop the local participation. Double-clicking a search hit
 * creates or updates a participation from the active grid row's parsed data. On OK the unsolved
 * rows are serialised back into _Data.SpecialCases, and _Data is replaced by what PTVHistoryToDB
 * returns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Common.Util;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ColumnHeader = System.Windows.Forms.ColumnHeader;

namespace Dorrezo.Evlerio.Module.HausarztPlus.PTV
{
    // Beo's Patient: the patient module's namespace Module.Patient would hide it here.
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;

    /// <summary>
    /// Modal dialog built on DialogBase; its working state is _Data, the DataSet bound to ugData
    /// and the search list, and the two double-click handlers share the grid's ActiveRow as the
    /// link between a special case and a chosen patient.
    /// </summary>
    public class PTVSpecialCases : DialogBase
    {
        /// <summary>
        /// Used by both double-click handlers to store participation changes:
        /// UpdatePatientParticipation for existing ones, CreatePatientParticipation for new ones
        /// built from a search hit.
        /// </summary>
        private IHausarztPlusService _HaService;
        private IUserManagementService _UmService;
        private CostCenterBase _CostCenter;
        /// <summary>
        /// The response being worked on; FillGrid reads its SpecialCases, OkBtn_Click rewrites
        /// them, and the saves through PTVHistoryToDB replace the whole object with their return
        /// value, which Data then exposes.
        /// </summary>
        private PatientParticipantResponse _Data;
        /// <summary>
        /// False until the constructor has filled labels and grid; while false, OK is cancelled and
        /// the Cancel override returns without calling the base handler.
        /// </summary>
        private bool _Initialized;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip toolTip1;
        private GroupBox gbSpecialCases;
        private GroupBox groupBox1;
        private Label lblDate;
        private Label Datum;
        private Label lblUser;
        private Label label6;
        private Label lblPTVQuarterYear;
        private Label label4;
        private Label lblCP;
        private Label label3;
        private Label lblContract;
        private Label label1;
        private GroupBox groupBox2;
        private SortedListView _lvSearchResult;
        private ColumnHeader _chPatientNumber;
        private ColumnHeader _chName;
        private ColumnHeader _chVorname;
        private ColumnHeader _chBirthDate;
        private ColumnHeader _chStreet;
        private ColumnHeader _chZipCode;
        private ColumnHeader _chCity;
        private ColumnHeader _chPhone;
        private UltraGrid ugData;
        private PictureBox _pbSearch;
        private TextBox _tbFilterTitel;

        public PTVSpecialCases(PatientParticipantResponse ppr)
        {
            _Initialized = false;

            InitializeComponent();

            // Services are looked up once here, before the fills, and kept for the dialog's
            // lifetime.
            _HaService = ServiceManager.GetService<IHausarztPlusService>();
            _UmService = ServiceManager.GetService<IUserManagementService>();
            _CostCenter = _UmService.GetSelectedCostCenter();

            //Data übernehmen, aufbereiten...
            _Data = ppr;

            FillInformations();

            FillGrid();

            _Initialized = true;
        }

        private void FillInformations()
        {
            //LBL SET TEXT
            CareProvider cp = CareProvider.FindByID(_Data.CareProviderId);
            // The contract code in _Data.Contract is resolved to a contract object only for its
            // display name; if the lookup yields null, the raw code is shown instead.
            IntegratedCareContract currenctContract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(_Data.Contract);

            if (currenctContract != null)
            {
                lblContract.Text = currenctContract.Name;
            }
            else
            {
                lblContract.Text = _Data.Contract;
            }

            // String concatenation turns cp into text; a null cp gives an empty name part, so VPID
            // 4711 would show as ' (4711)'.
            lblCP.Text = cp + " (" + _Data.VPID + ")";
            // Time the dialog was opened, not the time of the PTV data, formatted day.month.year
            // hours:minutes followed by 'Uhr'.
            lblDate.Text = DateTime.Now.ToString("dd.MM.yyyy HH:mm Uhr");
            // Quarter first, then year, separated by a slash, e.g. 'Q/YYYY'.
            lblPTVQuarterYear.Text = _Data.Quarter + "/" + _Data.Year;
            // Concatenating with an empty string converts the user object to text and gives an
            // empty label when CurrentUser is null.
            lblUser.Text = World.Instance.CurrentUser + "";
        }



        /// <summary>
        /// Builds a one-table DataSet from _Data.SpecialCases and binds it to ugData, whose layout
        /// GridInitializeLayout then sets. Entries are separated by '|', fields within an entry by
        /// '###', and entries without exactly 14 fields are skipped without notice. Hidden columns
        /// carry what later handlers need: container the parsed PatientParticipant, specialcase the
        /// raw entry, solved the resolution flag and codedproblem the code from field 5.
        /// </summary>
        private void FillGrid()
        {
            SetWaitCursor(true);

            DataSet ds = new DataSet("sp");
            DataTable dt = new DataTable("specialcases");
            // These column names are the keys GridInitializeLayout, ugData_MouseDoubleClick and
            // OkBtn_Click use to reach cells, so renaming one means changing every lookup.
            dt.Columns.Add("container", typeof(PatientParticipant));
            dt.Columns.Add("specialcase", typeof(string));
            dt.Columns.Add("membershipid", typeof(string));
            dt.Columns.Add("name", typeof(string));
            dt.Columns.Add("firstname", typeof(string));
            dt.Columns.Add("birthdate", typeof(DateTime));
            dt.Columns.Add("problem", typeof(string));
            dt.Columns.Add("solved", typeof(bool));
            dt.Columns.Add("codedproblem", typeof(string));

            // Null or empty SpecialCases still binds a table, just with no rows.
            if (!string.IsNullOrEmpty(_Data.SpecialCases))
            {
                // RemoveEmptyEntries drops empty segments, e.g. 'a||b|' yields the two entries 'a'
                // and 'b'.
                List<string> ppScs = new List<string>(_Data.SpecialCases.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries));
                if (ppScs.Count > 0)
                {
                    foreach (string scEntry in ppScs)
                    {
                        // StringSplitOptions.None keeps empty fields so positions stay fixed.
                        // Order: 0 patient id, 1 membership id, 2 name, 3 first name, 4 birth
                        // date, 5 problem code, 6 contract, 7 requested, 8 from, 9 until, 10
                        // cancelled, 11 rejected, 12 reason, 13 state.
                        string[] details = scEntry.Split(new string[] { "###" }, StringSplitOptions.None);
                        if ((details != null) && (details.Length == 14))
                        {
                            PatientParticipant creator = new PatientParticipant();
                            long tmpId = 0;
                            // An unparsable id leaves PatientId at 0; the NOTINPTV branch of
                            // ugData_MouseDoubleClick requires PatientId > 0, so such a row cannot
                            // end a participation there.
                            Int64.TryParse(details[0], out tmpId);
                            creator.PatientId = tmpId;
                            creator.Name = details[2];
                            creator.FirstName = details[3];
                            creator.BirthDate = details[4];
                            creator.MemberShipId = details[1];
                            creator.Contract = details[6];
                            // Each date is assigned only when ParseDate returns a value, so empty
                            // or unparsable fields leave the property as the PatientParticipant
                            // constructor set it.
                            DateTime? parse = null;
                            parse = ParseDate(details[7]);
                            if (parse.HasValue) creator.ParticipationRequested = parse.Value;
                            parse = ParseDate(details[8]);
                            if (parse.HasValue) creator.ParticipationFrom = parse.Value;
                            parse = ParseDate(details[9]);
                            if (parse.HasValue) creator.ParticipationUntil = parse.Value;
                            parse = ParseDate(details[10]);
                            if (parse.HasValue) creator.ParticipationCancelled = parse.Value;
                            parse = ParseDate(details[11]);
                            if (parse.HasValue) creator.ParticipationRejected = parse.Value;
                            creator.Reason = details[12];
                            ParticipationState pState = ParticipationState.Undefined;
                            // The state name is matched case-sensitively; an unknown name leaves
                            // State as constructed.
                            if (Enum.TryParse<ParticipationState>(details[13], out pState)) creator.State = pState;

                            DataRow dr = dt.NewRow();
                            // The whole parsed object goes into the hidden container cell, so
                            // later handlers reuse it without splitting the entry again.
                            dr["container"] = creator;
                            // The raw entry is tested by ugData_MouseDoubleClick for '###CODE###';
                            // field 5 always sits between two separators, so its code appears
                            // bracketed that way.
                            dr["specialcase"] = scEntry;
                            dr["membershipid"] = creator.MemberShipId;
                            dr["name"] = creator.Name;
                            dr["firstname"] = creator.FirstName;
                            DateTime birth = DateTime.MinValue;
                            // The birth date is expected as eight characters ddMMyyyy; it is
                            // rewritten as dd.MM.yyyy and parsed with the current culture. Shorter
                            // strings or failed parses leave birth at MinValue.
                            if (creator.BirthDate != null && creator.BirthDate.Length >= 8)
                            DateTime.TryParse(string.Format("{0}.{1}.{2}",
                                                creator.BirthDate.Substring(0, 2),
                                                creator.BirthDate.Substring(2, 2),
                                                creator.BirthDate.Substring(4, 4)), out birth);
                            // MinValue marks a failed parse, so the cell stays DBNull instead of
                            // showing a meaningless date.
                            if (birth > DateTime.MinValue) dr["birthdate"] = birth;
                            // The code sets the shown text and the starting flag. PROXY starts
                            // solved and is therefore left out of SpecialCases on OK. NOTINVSW and
                            // NOTINPTV start unsolved. Other codes leave problem and solved unset.
                            switch (details[5])
                            {
                                case "PROXY":
                                    dr["problem"] = "Statt dem Vertreterfall kann nun der volle Betreuarztfall abgerechnet werden. Ggfs. müssen die Ziffern angepasst werden.";
                                    dr["solved"] = true;
                                    break;
                                case "NOTINVSW":
                                    dr["problem"] = "nicht in der Vertragssoftware gefunden";
                                    dr["solved"] = false;
                                    break;
                                case "NOTINPTV":
                                    dr["problem"] = "nicht im Teilnehmerverzeichnis gefunden";
                                    dr["solved"] = false;
                                    break;
                            }
                            // The bare code is kept so OkBtn_Click can hand it back to
                            // GetSpecialCaseInfo when serialising the row again.
                            dr["codedproblem"] = details[5];

                            dt.Rows.Add(dr);
                        }
                    }
                }
            }

            ds.Tables.Add(dt);
            // The table becomes band 0 of the grid, the band GridInitializeLayout configures.
            ugData.DataSource = ds;

            // Ends the wait state begun at the top; nothing between the two calls catches
            // exceptions.
            SetWaitCursor(false);
        }

        /// <summary>
        /// Returns null for null, empty, unparsable or MinValue input and the parsed date
        /// otherwise. Parsing uses the current culture, so the text must match its date format.
        /// Callers read null as 'field not given'.
        /// </summary>
        private DateTime? ParseDate(string date)
        {
            DateTime? retValue = null;
            DateTime tryParse = DateTime.MinValue;
            if (!string.IsNullOrEmpty(date) && DateTime.TryParse(date, out tryParse) && (tryParse > DateTime.MinValue))
            {
                retValue = tryParse;
            }
            return retValue;
        }

        /// <summary>
        /// Makes band 0 a read-only list with single row selection, auto-sized rows of up to three
        /// lines and alternating row colour. Column keys must match the names created in FillGrid.
        /// Any exception, such as a missing key, is only written to the trace, which leaves the
        /// layout partly applied.
        /// </summary>
        private void GridInitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {

                e.Layout.Override.AllowUpdate = DefaultableBoolean.False;
                e.Layout.Override.AllowRowSummaries = AllowRowSummaries.True;
                e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
                e.Layout.Override.ExpansionIndicator = ShowExpansionIndicator.CheckOnExpand;
                e.Layout.Override.HeaderClickAction = HeaderClickAction.Select;
                e.Layout.Override.MergedCellStyle = MergedCellStyle.Always;
                e.Layout.Override.MergedCellContentArea = MergedCellContentArea.VisibleRect;

                // Rows grow with their content but stop at three lines, so a long problem text
                // wraps within that height.
                e.Layout.Override.RowSizingAutoMaxLines = 3;
                e.Layout.Override.RowSizing = RowSizing.AutoFree;
                e.Layout.Override.RowAlternateAppearance.BackColor = Color.FromArgb(222, 231, 245);

                e.Layout.Override.SelectTypeCell = SelectType.Single;
                e.Layout.Override.SelectTypeRow = SelectType.Single;

                e.Layout.AutoFitStyle = AutoFitStyle.None;

                e.Layout.Bands[0].Override.RowSelectors = DefaultableBoolean.False;

                e.Layout.Bands[0].ColHeadersVisible = false;

                e.Layout.Bands[0].Columns["membershipid"].Header.Caption = "Versichertennummer";
                e.Layout.Bands[0].Columns["name"].Header.Caption = "Name";
                e.Layout.Bands[0].Columns["firstname"].Header.Caption = "Vorname";
                e.Layout.Bands[0].Columns["birthdate"].Header.Caption = "Geburtsdatum";
                e.Layout.Bands[0].Columns["problem"].Header.Caption = "Ausnahmefall";

                // Hidden columns stay in each row, where ugData_MouseDoubleClick and OkBtn_Click
                // read them by key.
                e.Layout.Bands[0].Columns["container"].Hidden = true;
                e.Layout.Bands[0].Columns["specialcase"].Hidden = true;
                e.Layout.Bands[0].Columns["solved"].Hidden = true;
                e.Layout.Bands[0].Columns["codedproblem"].Hidden = true;

                e.Layout.Bands[0].Columns["membershipid"].MinWidth = 100;
                e.Layout.Bands[0].Columns["membershipid"].MaxWidth = 200;
                e.Layout.Bands[0].Columns["membershipid"].CellMultiLine = DefaultableBoolean.True;
                e.Layout.Bands[0].Columns["name"].MinWidth = 100;
                e.Layout.Bands[0].Columns["name"].MaxWidth = 200;
                e.Layout.Bands[0].Columns["name"].CellMultiLine = DefaultableBoolean.True;
                e.Layout.Bands[0].Columns["firstname"].MinWidth = 100;
                e.Layout.Bands[0].Columns["firstname"].MaxWidth = 200;
                e.Layout.Bands[0].Columns["firstname"].CellMultiLine = DefaultableBoolean.True;
                e.Layout.Bands[0].Columns["birthdate"].MinWidth = 100;
                e.Layout.Bands[0].Columns["birthdate"].MaxWidth = 200;
                e.Layout.Bands[0].Columns["birthdate"].CellAppearance.TextHAlign = HAlign.Right;
                e.Layout.Bands[0].Columns["problem"].MinWidth = 100;
                e.Layout.Bands[0].Columns["problem"].MaxWidth = 900;

                // Each column is sized to the rows currently visible, within the width limits set
                // above; NoEdit keeps cells from entering edit mode on top of AllowUpdate being
                // off.
                foreach (UltraGridColumn ugc in e.Layout.Bands[0].Columns)
                {
                    ugc.PerformAutoResize(PerformAutoSizeType.VisibleRows);
                    ugc.CellActivation = Activation.NoEdit;
                }

                e.Layout.AutoFitStyle = AutoFitStyle.None;
            }
            catch (Exception ex)
            {
                // Layout errors are traced and swallowed, so a layout failure does not stop the
                // dialog from showing its data.
                Trace.WriteLine(ex.Message);
            }
        }


        /// <summary>
        /// Sets both the form's Cursor and UseWaitCursor, the latter extending the wait cursor to
        /// child controls; true and false must be called in pairs.
        /// </summary>
        internal void SetWaitCursor(bool set)
        {
            if (set)
            {
                this.Cursor = Cursors.WaitCursor;
                UseWaitCursor = true;
            }
            else
            {
                this.Cursor = Cursors.Default;
                UseWaitCursor = false;
            }
        }

        /// <summary>
        /// unverarbeiteten Fall hinzufuegen (Nicht zaehlender Fall wenn nicht in PTV und keine Vertragssoftware dazu gefunden)
        /// </summary>
        /// <param name="pp"></param>
        /// <param name="specialCases"></param>
        private string AddSpecialCase(PatientParticipant pp, string specialCases, string error)
        {
            //doppelten SCEntry vermeiden
            if (!specialCases.Contains(pp.MemberShipId))
            {
                // The separator goes only between entries: an empty input gives 'X', and 'X' plus
                // a second entry gives 'X|Y'. The duplicate check above is a plain substring test
                // on the whole accumulated text, so an entry is skipped whenever its membership id
                // occurs anywhere in it.
                if (!string.IsNullOrEmpty(specialCases))
                {
                    specialCases += "|";
                }
                // FillGrid only reads back entries that split into 14 '###' fields.
                specialCases += pp.GetSpecialCaseInfo(error);
            }

            return specialCases;
        }

        /// <summary>
        /// Drops the references to services and data, then disposes the designer container and the
        /// base dialog. Resetting _Initialized makes the OK and Cancel overrides inert afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            _HaService = null;
            _UmService = null;
            _CostCenter = null;
            _Data = null;
            _Initialized = false;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Blocks OK until the dialog is initialised. Otherwise it stores _Data through
        /// PTVHistoryToDB of the legacy service and replaces _Data with the returned response. It
        /// then sets the dialog result to OK before the base handler runs.
        /// </summary>
        protected override void OnOkButtonClick(CancelEventArgs e)
        {
            if (!_Initialized)
            {
                e.Cancel = true;
            }
            else
            {
                // The legacy service is fetched for this call only and disposed by the using block
                // once the save has returned.
                using (Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService _HausarztPlusService = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService>())
                {
                    _Data = _HausarztPlusService.PTVHistoryToDB(_Data);
                }
                DialogResult = DialogResult.OK;
                base.OnOkButtonClick(e);
            }
        }

        /// <summary>
        /// Before initialisation the click is ignored.
        /// </summary>
        protected override void OnCancelButtonClick(EventArgs e)
        {
            if (!_Initialized)
            {
                return;
            }
            base.OnCancelButtonClick(e);
        }

        /// <summary>
        /// Provides a reference to the <see cref="IUserManagementService"/> service implementation.
        /// </summary>
 
        protected IUserManagementService UmService
        {
            // Lazy lookup: outside the designer the service is fetched on first access, and a
            // missing service raises an exception; in design mode null is returned.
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
        /// After a successful OK this is the object returned by PTVHistoryToDB, not the one passed
        /// to the constructor.
        /// </summary>
        public PatientParticipantResponse Data
        {
            get
            {
                return _Data;
            }
        }


        #region search

        /// <summary>
        /// Searches patients by the filter text. ugData_MouseDoubleClick fills the box with 'Name,
        /// FirstName' and calls this handler directly with null arguments, which are not used.
        /// </summary>
        private void _pbSearch_Click(object sender, EventArgs e)
        {
            IPatientManagementService ipms = ServiceManager.GetService<IPatientManagementService>();

            RefreshSearchResults(ipms.FindPatientsForAppointment(_tbFilterTitel.Text));
        }

        /// <summary>
        /// Each key maps to a DataSet. A non-empty key with a null DataSet counts as an error text,
        /// which is shown before returning false. Otherwise the DataSet of the last key enumerated
        /// is used and needs a first table with rows to count as a hit. True means hits were
        /// listed.
        /// </summary>
        private bool RefreshSearchResults(IDictionary<string, DataSet> result)
        {
            DataSet ds = null;
            foreach (string key in result.Keys)
            {
                ds = result[key];
                if (key != string.Empty && ds == null)	// Fehler
                {
                    MessageDialog.ShowError(this, key);
                    return false;
                }
            }

            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // ds.Tables[0].DataSet refers back to ds itself, so the whole DataSet is passed
                // on.
                FillSearchResultGrid(ds.Tables[0].DataSet);
                return true;
            }
            else // Keine Eintraege gefunden
            {
                // No hits clears the list before the message, so results of an earlier search do
                // not stay on screen.
                FillSearchResultGrid(null);
                MessageDialog.ShowInformation("Für die von Ihnen angegebenen Kriterien konnte in der VSW kein Patient ermittelt werden." +
                    Environment.NewLine + "Bitte nehmen Sie diesbezüglich Kontakt mit dem Kundenservice der HÄVG auf.");
                return false;
            }
        }

        /// <summary>
        /// Rebuilds the search list from the first table. BeginUpdate is paired with EndUpdate in
        /// finally, so painting resumes even after the early return or an exception. The early
        /// return also skips the column autosize at the end.
        /// </summary>
        private void FillSearchResultGrid(DataSet ds)
        {
            try
            {
                _lvSearchResult.BeginUpdate();
                _lvSearchResult.Items.Clear();

                if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                {
                    return;
                }

                if (ds.Tables.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        // Slots 0 to 7 follow the eight column headers in order; the source
                        // columns named below must exist in the table, or the indexer throws and
                        // the error is wrapped further down.
                        string[] sa = new string[9];

                        sa[0] = dr["PatientNumber"].ToString();
                        sa[1] = dr["Name"].ToString();
                        sa[2] = dr["FirstName"].ToString();
                        // DBNull birth dates become empty text; other values go through
                        // FormatDateWithDots.
                        sa[3] = dr["BirthDate"] != DBNull.Value ? ConvertUtil.FormatDateWithDots(dr["BirthDate"].ToString()) : string.Empty;

                        string hausnummer = dr["Hausnummer"].ToString();

                        // The house number is added after a space only when present, e.g. Street
                        // 'Main St' and Hausnummer '5' give 'Main St 5'.
                        sa[4] = dr["Street"].ToString() + (!string.IsNullOrEmpty(hausnummer) ? " " + hausnummer : string.Empty);
                        sa[5] = dr["ZipCode"].ToString();
                        sa[6] = dr["City"].ToString();
                        sa[7] = dr["TelephonePrivate"].ToString();

                        ListViewItem lvi = new ListViewItem(sa);

                        // colorieren nach patientstatus
                        int color = 0;
                        // Zero or unparsable Color values keep the default colours. A nonzero
                        // value is read as a packed ARGB integer and applied to the item and each
                        // subitem, so the whole row is tinted.
                        if (int.TryParse(dr["Color"].ToString(), out color))
                        {
                            if (color != 0)
                            {
                                Color backColor = Color.FromArgb((int)dr["Color"]);

                                lvi.BackColor = backColor;
                                foreach (ListViewItem.ListViewSubItem item in lvi.SubItems)
                                {
                                    item.BackColor = backColor;
                                }
                            }
                        }

                        // The patient id travels in Tag and is read back by
                        // _lvSearchResult_MouseDoubleClick.
                        lvi.Tag = dr["PatientID"];
                        _lvSearchResult.Items.Add(lvi);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while filling is rethrown wrapped, with the original kept as inner
                // exception.
                throw new ApplicationException("ToDo", ex);
            }
            finally
            {
                _lvSearchResult.EndUpdate();
            }

            // Sizes the last column; with eight headers that is index 7.
            _lvSearchResult.AutoSizeColumnWidth(_lvSearchResult.Columns.Count - 1);
        }

        #endregion

        /// <summary>
        /// Resolves the active grid row by the code embedded in its raw entry. PROXY is marked
        /// solved at once. An unsolved NOTINVSW row starts a patient search by name, so the user
        /// can pick the match in the list and finish through _lvSearchResult_MouseDoubleClick.
        /// NOTINPTV, only for rows with a positive PatientId, asks whether to end the local
        /// participation (Yes), just mark the case handled (No) or do nothing (Cancel). Rows
        /// already solved only get an information message.
        /// </summary>
        private void ugData_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (ugData.ActiveRow != null)
            {
                PatientParticipant ppc = ugData.ActiveRow.Cells["container"].Value as PatientParticipant;
                if (ppc != null)
                {
                    string specialCase = ugData.ActiveRow.Cells["specialcase"].Value as string;
                    if (!string.IsNullOrEmpty(specialCase))
                    {
                        //lösbar?
                        //PROXY
                        if (specialCase.Contains("###PROXY###"))
                        {
                            ugData.ActiveRow.Cells["solved"].Value = true;
                        }
                        //NOTINVSW
                        else if (specialCase.Contains("###NOTINVSW###"))
                        {
                            // The cast expects the solved cell to hold a bool, which FillGrid sets
                            // for the three known codes.
                            if (!(bool) ugData.ActiveRow.Cells["solved"].Value)
                            {
                                // Builds 'Name, FirstName' as the search text for
                                // FindPatientsForAppointment.
                                _tbFilterTitel.Text = ppc.Name + ", " + ppc.FirstName;
                                _pbSearch_Click(null, null);
                            }
                            else
                            {
                                MessageDialog.ShowInformation("Der Ausnahmefall wurde bereits bearbeitet");
                            }
                        }
                        //NOTINPTV
                        else if (specialCase.Contains("###NOTINPTV###") && ppc.PatientId > 0)
                        {
                            if (!(bool) ugData.ActiveRow.Cells["solved"].Value)
                            {
                                DialogResult dr = MessageDialog.YesNoCancel(this,
                                      "Der Patient konnte nicht im PTV gefunden werden, es ist aber eine Vertragsteilnahme vorhanden." + Environment.NewLine +
                                      "Soll die Vertragsteilnahme beendet werden <Ja> oder aber der Ausnahmefall als bearbeitet bewertet werden <Nein>?" + Environment.NewLine +
                                      "(Letzteres kann notwendig sein, wenn Patienten im System doppelt vorhanden sind oder aber nicht eindeutig identifiziert werden konnten (unkorrekte eGK)" + Environment.NewLine +
                                      " In diesen Fällen erscheinen Patienten in den Ausnahmefällen, sowohl als 'nicht in PTV' als auch als 'nicht in VSW' mit kleinen Unterschieden in der Versichertennummer");
                                if (dr == DialogResult.Yes) //ende Vertragsteilnahme
                                {
                                    // The row is marked solved before any lookup, so it counts as
                                    // solved on OK even if the patient cannot be loaded or no
                                    // single participation is found.
                                    ugData.ActiveRow.Cells["solved"].Value = true;

                                    // If either service is missing, no participation is changed,
                                    // though the row stays solved.
                                    if (ServiceManager.GetService<IPatientManagementService>() != null &&
                                         ServiceManager.GetService<IContractManagementService>() != null)
                                    {
                                        Patient p = ServiceManager.GetService<IPatientManagementService>().GetPatientByID(ppc.PatientId, this);
                                        if (p != null)
                                        {
                                            // Participations are reloaded for the response's cost
                                            // center before the active ones are taken from the
                                            // patient.
                                            p.Participations = ServiceManager.GetService<IContractManagementService>().
                                                GetCurrentPatientParticipations(p, _Data.CostCenterId);

                                            List<PatientParticipation> patientParticipants = p.GetActiveParticipations(_Data.CostCenterId);
                                            // Only a single active participation is changed; none
                                            // or several leave the data untouched.
                                            if (patientParticipants != null && patientParticipants.Count == 1)
                                            {
                                                PatientParticipation pp = patientParticipants[0];
                                                // A participation with a start date ends the day
                                                // before today, with the cancellation date the same
                                                // and the info set to Aufhebung; run on the 10th,
                                                // both dates become the 9th. One with only a request
                                                // date is marked deleted today. One with neither is
                                                // left alone.
                                                if (pp.ParticipationFrom.HasValue) // beendet
                                                {
                                                    pp.ParticipationUntil = DateTime.Today.AddDays(-1);
                                                    pp.PatientCancellationDate = DateTime.Today.AddDays(-1);
                                                    pp.ParticipationInfo = ParticipationInfoType.Aufhebung;
                                                    ugData.ActiveRow.Cells["solved"].Value = true;
                                                    _HaService.UpdatePatientParticipation(pp);
                                                }
                                                else if (pp.ParticipationRequested.HasValue) // abgelehnt
                                                {
                                                    pp.Deleted = DateTime.Today;
                                                    ugData.ActiveRow.Cells["solved"].Value = true;
                                                    _HaService.UpdatePatientParticipation(pp);
                                                }
                                            }
                                        }
                                    }
                                    // Yes and No return here; Cancel reaches the final return
                                    // without any change.
                                    return;
                                }
                                else if (dr == DialogResult.No)
                                {
                                    ugData.ActiveRow.Cells["solved"].Value = true;
                                    return;
                                }

                                return;

                            }
                            else
                            {
                                MessageDialog.ShowInformation("Der Ausnahmefall wurde bereits bearbeitet");
                            }
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Rebuilds _Data.SpecialCases from the grid. Solved rows are left out, and unsolved rows
        /// are serialised again through AddSpecialCase with their stored code. The result
        /// overwrites the old string even when it is empty. _Data is then stored through
        /// PTVHistoryToDB and replaced by its return value. The wait cursor is only reset at the
        /// end.
        /// </summary>
        private void OkBtn_Click(object sender, EventArgs e)
        {
            if (_Data != null)
            {
                using (Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService _HausarztPlusService = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService>())
                {
                    if (_Data != null)
                    {
                        string specialCases = string.Empty;

                        //solved liste
                        foreach (UltraGridRow row in ugData.Rows)
                        {
                            // solved is read as a bool for every row, including rows the user
                            // never touched.
                            if (!(bool)row.Cells["solved"].Value) // nicht gelöst - darüber nix machen...
                            {
                                //solved fällt in pp raus!
                                PatientParticipant pp = row.Cells["container"].Value as PatientParticipant;
                                if (pp != null)
                                {
                                    string error = row.Cells["codedproblem"].Value as string;
                                    //container sc zeilen
                                    specialCases = AddSpecialCase(pp, specialCases, error);
                                }
                            }
                        }
                        // If every row was solved, this stores an empty string, which FillGrid
                        // reads as no special cases.
                        _Data.SpecialCases = specialCases;

                        _Data = _HausarztPlusService.PTVHistoryToDB(_Data);
                    }
                }
                SetWaitCursor(false);
            }
        }

        /// <summary>
        /// After a Yes/No confirmation, applies the PTV data of the active grid row to the patient
        /// picked in the search list. The list selection gives the patient id through Tag. The
        /// grid's ActiveRow gives the parsed PatientParticipant, so the row that started the search
        /// must still be active. With no active participation a new one is created from the PTV
        /// state; with exactly one, that one is updated; with more, nothing happens.
        /// </summary>
        private void _lvSearchResult_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (_lvSearchResult.SelectedItems != null && _lvSearchResult.SelectedItems.Count == 1)
            {
                if (MessageDialog.YesNo(this, "Wollen Sie die gem. PTV hinterlegte Vertragsbeteiligung bei diesem Patienten anwenden?") == DialogResult.Yes)
                {
                    IPatientManagementService ipms = ServiceManager.GetService<IPatientManagementService>();
                    IContractManagementService icms = ServiceManager.GetService<IContractManagementService>();

                    if (ipms != null && icms != null)
                    {
                        // Tag holds PatientID from the search table and is converted with the
                        // invariant culture.
                        long patientId = System.Convert.ToInt64(_lvSearchResult.SelectedItems[0].Tag.ToString(), CultureInfo.InvariantCulture);

                        Patient p = ipms.GetPatientByID(patientId, this);
                        if (p != null)
                        {
                            p.Participations = icms.GetCurrentPatientParticipations(p, _Data.CostCenterId);

                            List<PatientParticipation> patientParticipants = p.GetActiveParticipations(_Data.CostCenterId);
                            
                            // Without an active grid row or a container object, nothing is
                            // applied.
                            PatientParticipant pp = ugData.ActiveRow != null ? ugData.ActiveRow.Cells["container"].Value as PatientParticipant : null;
                            if (pp != null && patientParticipants != null)
                            {
                                PatientParticipation ppart = null;
                                CareProvider cp = CareProvider.FindByID(_Data.CareProviderId);
                                //Vertragsbeteiligung erzeugen 
                                // 0 - keine Teilnahme, 
                                //		=> Teil.Seit - Datum, Info 0 
                                if (patientParticipants.Count == 0)
                                {
                                    // Active, Requested, TeilnahmeGekuendigt and Terminated build
                                    // a new participation; any other state leaves ppart null, so
                                    // nothing is created and the row stays unsolved. Each case
                                    // first needs a care-provider participation found by contract,
                                    // cost center and PTV start date; if none exists, nothing is
                                    // created.
                                    switch (pp.State)
                                    {
                                        case ParticipationState.Active:
                                            CareProviderParticipation cpPart = cp.getCareProviderParticipation(pp.Contract,_Data.CostCenterId, pp.ParticipationFrom);
                                            if (cpPart != null)
                                            {
                                                // Each newly built participation gets today's date
                                                // as privacy acknowledgement, no proxy flag, and no
                                                // handover or receipt dates.
                                                ppart = new PatientParticipation
                                                {
                                                  CareProviderId = _Data.CareProviderId,
                                                  CareProviderParticipationID = cpPart.CareProviderParticipationId,
                                                  CostCenterId = _Data.CostCenterId,
                                                  IdentifyingContractName = pp.Contract,
                                                  ParticipationFrom = pp.ParticipationFrom,
                                                  PatientId = p.PatientID,
                                                  PrivacyPolicyAcknowledged = DateTime.Today,
                                                  IsParticipationByProxy = false,
                                                  ParticipationInfo = ParticipationInfoType.None,
                                                  HandedOver = null,
                                                  Received = null,
                                                };
                                                // Optional dates are copied only when later than
                                                // MinValue, the value meaning 'not given'; an end
                                                // date also sets the patient cancellation date to
                                                // today.
                                                if (pp.ParticipationRequested > DateTime.MinValue)
                                                {
                                                    ppart.ParticipationRequested = pp.ParticipationRequested;
                                                }
                                                if (pp.ParticipationUntil > DateTime.MinValue)
                                                {
                                                    ppart.ParticipationUntil = pp.ParticipationUntil;
                                                    ppart.PatientCancellationDate = DateTime.Today;
                                                }
                                                if (pp.ParticipationRejected > DateTime.MinValue)
                                                {
                                                    ppart.ParticipationDeclined = pp.ParticipationRejected;
                                                }
                                            }
                                            break;
                                        case ParticipationState.Requested:
                                            CareProviderParticipation cpRPart = cp.getCareProviderParticipation(pp.Contract, _Data.CostCenterId, pp.ParticipationFrom);
                                            if (cpRPart != null)
                                            {
                                                ppart = new PatientParticipation
                                                {
                                                  CareProviderId = _Data.CareProviderId,
                                                  CareProviderParticipationID = cpRPart.CareProviderParticipationId,
                                                  CostCenterId = _Data.CostCenterId,
                                                  IdentifyingContractName = pp.Contract,
                                                  ParticipationRequested = pp.ParticipationRequested,
                                                  PatientId = p.PatientID,
                                                  PrivacyPolicyAcknowledged = DateTime.Today,
                                                  IsParticipationByProxy = false,
                                                  ParticipationInfo = ParticipationInfoType.None,
                                                  HandedOver = null,
                                                  Received = null,
                                                };
                                            }
                                            break;

                                        case ParticipationState.TeilnahmeGekuendigt:
                                            CareProviderParticipation cpCPart = cp.getCareProviderParticipation(pp.Contract, _Data.CostCenterId, pp.ParticipationFrom);
                                            if (cpCPart != null)
                                            {
                                                // The request date falls back to today. A rejection
                                                // date earlier than it moves the request date to the
                                                // day before the rejection, e.g. no request date and
                                                // a rejection on the 5th give the 4th, so the
                                                // request stays before the decline.
                                                DateTime reqDate = pp.ParticipationRequested > DateTime.MinValue ? pp.ParticipationRequested : DateTime.Today;
                                                if (pp.ParticipationRejected > DateTime.MinValue && pp.ParticipationRejected < reqDate)
                                                {
                                                    reqDate = pp.ParticipationRejected.AddDays(-1);
                                                }
                                                ppart = new PatientParticipation
                                                {
                                                  CareProviderId = _Data.CareProviderId,
                                                  CareProviderParticipationID = cpCPart.CareProviderParticipationId,
                                                  CostCenterId = _Data.CostCenterId,
                                                  IdentifyingContractName = pp.Contract,
                                                  ParticipationRequested = reqDate,
                                                  ParticipationDeclined = pp.ParticipationRejected,
                                                  PatientId = p.PatientID,
                                                  PrivacyPolicyAcknowledged = DateTime.Today,
                                                  IsParticipationByProxy = false,
                                                  ParticipationInfo = ParticipationInfoType.Aufhebung,
                                                  HandedOver = null,
                                                  Received = null,
                                                };
                                            }
                                            break;

                                        case ParticipationState.Terminated:
                                            CareProviderParticipation cpL2Part = cp.getCareProviderParticipation(pp.Contract, _Data.CostCenterId, pp.ParticipationFrom);
                                            if (cpL2Part != null)
                                            {
                                                // Unlike the other cases, the contract name comes
                                                // from the response (_Data.Contract), not from the
                                                // row's PatientParticipant.
                                                ppart = new PatientParticipation
                                                {
                                                  CareProviderId = _Data.CareProviderId,
                                                  CareProviderParticipationID = cpL2Part.CareProviderParticipationId,
                                                  CostCenterId = _Data.CostCenterId,
                                                  IdentifyingContractName = _Data.Contract,
                                                  ParticipationFrom = pp.ParticipationFrom,
                                                  PatientId = p.PatientID,
                                                  PrivacyPolicyAcknowledged = DateTime.Today,
                                                  IsParticipationByProxy = false,
                                                  ParticipationInfo = ParticipationInfoType.None,
                                                  HandedOver = null,
                                                  Received = null,
                                                };
                                                if (pp.ParticipationRequested > DateTime.MinValue)
                                                {
                                                    ppart.ParticipationRequested = pp.ParticipationRequested;
                                                }
                                                if (pp.ParticipationUntil > DateTime.MinValue)
                                                {
                                                    ppart.ParticipationUntil = pp.ParticipationUntil;
                                                    ppart.PatientCancellationDate = DateTime.Today;
                                                }
                                                if (pp.ParticipationRejected > DateTime.MinValue)
                                                {
                                                    ppart.ParticipationDeclined = pp.ParticipationRejected;
                                                }
                                            }
                                            break;
                                    }

                                    // The row is marked solved only when a participation was
                                    // built, and creation follows directly.
                                    if (ppart != null)
                                    {
                                        ugData.ActiveRow.Cells["solved"].Value = true;
                                        _HaService.CreatePatientParticipation(ppart);
                                    }
                                }

                                //Vertragsbeteiligung updaten (ausgehend von der teilnahme im PTV
                                // 1 - eine Teilnahme, 
                                //		=> Teil.Seit - Datum, Info 0 bzw. 2
                                else if (patientParticipants.Count == 1)
                                {
                                    // The single existing participation is changed in place and
                                    // stored below.
                                    ppart = patientParticipants[0];
                                    switch (pp.State)
                                    {
                                        // Active resets the proxy flag and the info and aligns the
                                        // start date with the PTV. A PTV end date that differs by
                                        // calendar day also sets the end date and a cancellation
                                        // date of today.
                                        case ParticipationState.Active:
                                            ppart.IsParticipationByProxy = false;
                                            ppart.ParticipationInfo = ParticipationInfoType.None;
                                            if (!ppart.ParticipationFrom.HasValue || pp.ParticipationFrom != ppart.ParticipationFrom.Value)
                                            {
                                                ppart.ParticipationFrom = pp.ParticipationFrom;
                                            }
                                            if (pp.ParticipationUntil > DateTime.MinValue)
                                            {
                                                if (!ppart.ParticipationUntil.HasValue || ppart.ParticipationUntil.Value.Date != pp.ParticipationUntil.Date)
                                                {
                                                    ppart.ParticipationUntil = pp.ParticipationUntil;
                                                    ppart.PatientCancellationDate = DateTime.Today;
                                                }
                                            }
                                            break;
                                        // Terminated aligns start and end dates as Active does but
                                        // keeps proxy and info, unless the end date changes and a
                                        // reason is given, which sets Aufhebung.
                                        case ParticipationState.Terminated:
                                            if (!ppart.ParticipationFrom.HasValue || pp.ParticipationFrom != ppart.ParticipationFrom.Value)
                                            {
                                                ppart.ParticipationFrom = pp.ParticipationFrom;
                                            }
                                            if (pp.ParticipationUntil > DateTime.MinValue)
                                            {
                                                if (!ppart.ParticipationUntil.HasValue || ppart.ParticipationUntil.Value.Date != pp.ParticipationUntil.Date)
                                                {
                                                    ppart.ParticipationUntil = pp.ParticipationUntil;
                                                    ppart.PatientCancellationDate = DateTime.Today;
                                                    if (!string.IsNullOrEmpty(pp.Reason))
                                                    {
                                                        ppart.ParticipationInfo = ParticipationInfoType.Aufhebung;
                                                    }
                                                }
                                            }
                                            break;

                                        case ParticipationState.Requested:
                                            // Comparing the nullable stored date with the plain
                                            // PTV date is true whenever the stored value is
                                            // missing or different, so the PTV request date is
                                            // copied in both cases.
                                            if ((pp.ParticipationRequested > DateTime.MinValue && !ppart.ParticipationRequested.HasValue) ||
                                                ppart.ParticipationRequested != pp.ParticipationRequested)
                                            {
                                                ppart.ParticipationRequested = pp.ParticipationRequested;
                                            }
                                            break;

                                        case ParticipationState.TeilnahmeGekuendigt:
                                            // The PTV rejection date is copied into
                                            // ParticipationDeclined without any check; a reason
                                            // also sets Aufhebung.
                                            ppart.ParticipationDeclined = pp.ParticipationRejected;
                                            if (!string.IsNullOrEmpty(pp.Reason))
                                            {
                                                ppart.ParticipationInfo = ParticipationInfoType.Aufhebung;
                                            }
                                            break;

                                        case ParticipationState.Rejected:
                                            // Rejected sets the cancellation date to today; a
                                            // reason also sets Aufhebung.
                                            ppart.PatientCancellationDate = DateTime.Today;
                                            if (!string.IsNullOrEmpty(pp.Reason))
                                            {
                                                ppart.ParticipationInfo = ParticipationInfoType.Aufhebung;
                                            }
                                            break;
                                    }

                                    // ppart comes from the list in this branch, so unless that
                                    // entry is null the row is marked solved and saved for every
                                    // state, including states the switch does not handle.
                                    if (ppart != null)
                                    {
                                        ugData.ActiveRow.Cells["solved"].Value = true;
                                        _HaService.UpdatePatientParticipation(ppart);
                                    }

                                }

                                //Vertragsbeteiligung updaten (individuell auf Clientseite zu handlen 
                                // >1 - mehrere Teilnahmen, 
                                //		=> so nicht lösbar
                            }
                        }
                    }
                }
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Sets up the designer layout. Sizes and texts come from the form's resources, and the
        /// wiring connects the grid's InitializeLayout and double-click, the search picture's
        /// click, the list's double-click and OkBtn's Click to the handlers above. FillInformations
        /// later overwrites the value labels, while the caption labels keep their resource text.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PTVSpecialCases));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gbSpecialCases = new GroupBox();
            this.ugData = new UltraGrid();
            this.groupBox1 = new GroupBox();
            this.lblDate = new Label();
            this.Datum = new Label();
            this.lblUser = new Label();
            this.label6 = new Label();
            this.lblPTVQuarterYear = new Label();
            this.label4 = new Label();
            this.lblCP = new Label();
            this.label3 = new Label();
            this.lblContract = new Label();
            this.label1 = new Label();
            this.groupBox2 = new GroupBox();
            this._pbSearch = new PictureBox();
            this._tbFilterTitel = new TextBox();
            this._lvSearchResult = new SortedListView();
            this._chPatientNumber = new ColumnHeader();
            this._chName = new ColumnHeader();
            this._chVorname = new ColumnHeader();
            this._chBirthDate = new ColumnHeader();
            this._chStreet = new ColumnHeader();
            this._chZipCode = new ColumnHeader();
            this._chCity = new ColumnHeader();
            this._chPhone = new ColumnHeader();
            this.ContentPanel.SuspendLayout();
            this.gbSpecialCases.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugData)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pbSearch)).BeginInit();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            this.ContentPanel.Controls.Add(this.groupBox2);
            this.ContentPanel.Controls.Add(this.groupBox1);
            this.ContentPanel.Controls.Add(this.gbSpecialCases);
            // 
            // BtnPanel
            // 
            resources.ApplyResources(this.BtnPanel, "BtnPanel");
            // 
            // CancelBtn
            // 
            resources.ApplyResources(this.CancelBtn, "CancelBtn");
            // 
            // OkBtn
            // 
            resources.ApplyResources(this.OkBtn, "OkBtn");
            this.OkBtn.Click += new EventHandler(this.OkBtn_Click);
            // 
            // gbSpecialCases
            // 
            resources.ApplyResources(this.gbSpecialCases, "gbSpecialCases");
            this.gbSpecialCases.Controls.Add(this.ugData);
            this.gbSpecialCases.Name = "gbSpecialCases";
            this.gbSpecialCases.TabStop = false;
            // 
            // ugData
            // 
            this.ugData.DisplayLayout.MaxColScrollRegions = 1;
            this.ugData.DisplayLayout.MaxRowScrollRegions = 1;
            this.ugData.DisplayLayout.Override.TipStyleCell = TipStyle.Hide;
            resources.ApplyResources(this.ugData, "ugData");
            this.ugData.Name = "ugData";
            this.ugData.InitializeLayout += new InitializeLayoutEventHandler(this.GridInitializeLayout);
            this.ugData.MouseDoubleClick += new MouseEventHandler(this.ugData_MouseDoubleClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblDate);
            this.groupBox1.Controls.Add(this.Datum);
            this.groupBox1.Controls.Add(this.lblUser);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.lblPTVQuarterYear);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.lblCP);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.lblContract);
            this.groupBox1.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // lblDate
            // 
            resources.ApplyResources(this.lblDate, "lblDate");
            this.lblDate.Name = "lblDate";
            // 
            // Datum
            // 
            resources.ApplyResources(this.Datum, "Datum");
            this.Datum.Name = "Datum";
            // 
            // lblUser
            // 
            resources.ApplyResources(this.lblUser, "lblUser");
            this.lblUser.Name = "lblUser";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // lblPTVQuarterYear
            // 
            resources.ApplyResources(this.lblPTVQuarterYear, "lblPTVQuarterYear");
            this.lblPTVQuarterYear.Name = "lblPTVQuarterYear";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // lblCP
            // 
            resources.ApplyResources(this.lblCP, "lblCP");
            this.lblCP.Name = "lblCP";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // lblContract
            // 
            resources.ApplyResources(this.lblContract, "lblContract");
            this.lblContract.Name = "lblContract";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this._pbSearch);
            this.groupBox2.Controls.Add(this._tbFilterTitel);
            this.groupBox2.Controls.Add(this._lvSearchResult);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // _pbSearch
            // 
            this._pbSearch.Cursor = Cursors.Hand;
            this._pbSearch.Image = SR.find;
            resources.ApplyResources(this._pbSearch, "_pbSearch");
            this._pbSearch.Name = "_pbSearch";
            this._pbSearch.TabStop = false;
            this._pbSearch.Click += new EventHandler(this._pbSearch_Click);
            // 
            // _tbFilterTitel
            // 
            this._tbFilterTitel.ForeColor = SystemColors.WindowText;
            resources.ApplyResources(this._tbFilterTitel, "_tbFilterTitel");
            this._tbFilterTitel.Name = "_tbFilterTitel";
            // 
            // _lvSearchResult
            // 
            this._lvSearchResult.Columns.AddRange(new ColumnHeader[] {
            this._chPatientNumber,
            this._chName,
            this._chVorname,
            this._chBirthDate,
            this._chStreet,
            this._chZipCode,
            this._chCity,
            this._chPhone});
            resources.ApplyResources(this._lvSearchResult, "_lvSearchResult");
            this._lvSearchResult.FullRowSelect = true;
            this._lvSearchResult.GridLines = true;
            this._lvSearchResult.HideSelection = false;
            this._lvSearchResult.MultiSelect = false;
            this._lvSearchResult.Name = "_lvSearchResult";
            this._lvSearchResult.TooltipEnabled = false;
            this._lvSearchResult.UseCompatibleStateImageBehavior = false;
            this._lvSearchResult.View = View.Details;
            this._lvSearchResult.MouseDoubleClick += new MouseEventHandler(this._lvSearchResult_MouseDoubleClick);
            // 
            // column headers
            // 
            resources.ApplyResources(this._chPatientNumber, "_chPatientNumber");
            resources.ApplyResources(this._chName, "_chName");
            resources.ApplyResources(this._chVorname, "_chVorname");
            resources.ApplyResources(this._chBirthDate, "_chBirthDate");
            resources.ApplyResources(this._chStreet, "_chStreet");
            resources.ApplyResources(this._chZipCode, "_chZipCode");
            resources.ApplyResources(this._chCity, "_chCity");
            resources.ApplyResources(this._chPhone, "_chPhone");
            // 
            // PTVSpecialCases
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.Name = "PTVSpecialCases";
            this.ContentPanel.ResumeLayout(false);
            this.gbSpecialCases.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugData)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pbSearch)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
