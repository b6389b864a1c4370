/*
 * Edits one section of a document, chosen by an ITVEeDataTypes value, inside a shared list of
 * OBVINORDocumentData entries. The constructor picks a layout for the section: a single text box,
 * or a free-text box beside a read-only grid. SetData then copies the entries of that section from
 * the list into the controls. Reading Data runs GetData, which writes text and grid rows back into
 * the same list: it adds entries, removes unsaved ones (ID 0) and flags saved ones Deleted.
 * btnSelect_Click, btnRemove_Click, the Delete key and the radio buttons change the controls and
 * the list directly and set _View.Changed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Data;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using Infragistics.Win.UltraWinGrid;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.Lab;
using Dorrezo.Evlerio.Beo.Vaccination;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Module.HausarztPlus.OBVINOR
{
	/// <summary>
	/// Keeps the control out of the designer toolbox; it is only usable through the constructor
	/// that takes a view, patient, section type and data list.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
    public class OBVINORSelectControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Section shown by this control; set once in the constructor and used by every switch
        /// below to pick layout, parsing and write-back rules.
        /// </summary>
        private Beo.HausarztPlus.ITVEeDataTypes _Type;
        /// <summary>
        /// Patient whose record entries btnSelect_Click queries; cleared in Dispose.
        /// </summary>
        private Beo.PatientManagement.Patient _Patient;
        /// <summary>
        /// Supplies the document kind (DataType) that decides the title and mandatory sections, the
        /// IsEditable flag, and the Changed flag that edits set.
        /// </summary>
        private eABView _View;
        /// <summary>
        /// Caller's list, held by reference, so additions, removals and Deleted flags made here are
        /// visible to the caller; it may hold entries of other sections, which SetData and GetData
        /// skip by type.
        /// </summary>
        private List<Beo.HausarztPlus.OBVINORDocumentData> _Data;
        /// <summary>
        /// Sections that IsMandatory reports for an eAB view.
        /// </summary>
        private List<Beo.HausarztPlus.ITVEeDataTypes> _MandantoriesAB = new List<Beo.HausarztPlus.ITVEeDataTypes>{Beo.HausarztPlus.ITVEeDataTypes.Diagnosen};
        /// <summary>
        /// Sections that IsMandatory reports for an EB view.
        /// </summary>
        private List<Beo.HausarztPlus.ITVEeDataTypes> _MandantoriesEE = new List<Beo.HausarztPlus.ITVEeDataTypes>
        {Beo.HausarztPlus.ITVEeDataTypes.Allergien,
         Beo.HausarztPlus.ITVEeDataTypes.Diagnosen,
         Beo.HausarztPlus.ITVEeDataTypes.Therapie,
         Beo.HausarztPlus.ITVEeDataTypes.Perscriptions};
        /// <summary>
        /// Index order must match the radio buttons: rbKA passes 0, rbNB 1, rbUI 2 to
        /// AdditionalInfoChanged, and index 2 is the only phrase that is prepended to existing text
        /// instead of replacing it.
        /// </summary>
        private List<string> listTextInfo = new List<string> 
	    {
	        "keine Angabe", 
	        "nicht bekannt",
            "Unvollständige Information"
	    };

        /// <summary>
        /// Leaves _View, _Type and _Data unset and does not run InitializeControls, so no layout or
        /// data is applied.
        /// </summary>
        public OBVINORSelectControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Controls must exist before they are docked. The fields must be set before
        /// InitializeControls, because it reads _Type and _View and ends in SetData, which reads
        /// _Data.
        /// </summary>
        public OBVINORSelectControl(eABView view, Beo.PatientManagement.Patient pat, Beo.HausarztPlus.ITVEeDataTypes type, List<Beo.HausarztPlus.OBVINORDocumentData> data)
        {
            InitializeComponent();
            // All three group boxes fill the control; InitializeControls makes at most one of them
            // visible.
            gbDataFreeTextTable.Dock = DockStyle.Fill;
            gbDataTextBox.Dock = DockStyle.Fill;
            gbPatientData.Dock = DockStyle.Fill;
            _View = view;
            _Type = type;
            _Patient = pat;
            _Data = data;

            InitializeControls();
        }

        /// <summary>
        /// Reading this property is not passive: each get runs GetData and writes the current
        /// control contents into the list before returning it.
        /// </summary>
        public List<Beo.HausarztPlus.OBVINORDocumentData> Data
        {
            get
            {
                // Gives GetData a list to add new entries to when the control was built with null.
                if (_Data == null)
                    _Data = new List<Beo.HausarztPlus.OBVINORDocumentData>();
                GetData();
                return _Data;
            }
            set
            {
                // Replacing the list redraws the controls from the new entries and drops any edits
                // not yet read back.
                _Data = value;
                SetData();
            }
        }

        public Beo.HausarztPlus.ITVEeDataTypes DataType
        {
            get { return _Type; }
        }

        /// <summary>
        /// True only when _Type is in the list for the view's document kind; any other kind yields
        /// false.
        /// </summary>
        public bool IsMandatory
        {
            get
            {
                switch (_View.DataType)
                {
                    case Beo.HausarztPlus.OBVINORDataType.eAB:
                        return _MandantoriesAB.Exists(delegate(Beo.HausarztPlus.ITVEeDataTypes p) { return p.Equals(DataType); });
                    case Beo.HausarztPlus.OBVINORDataType.EB:
                        return _MandantoriesEE.Exists(delegate (Beo.HausarztPlus.ITVEeDataTypes p) { return p.Equals(DataType); });
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// Sets which buttons and group boxes show for _Type. A type not named in any case keeps
        /// the designer's visibility, and then the title is set only if one of the boxes is already
        /// visible.
        /// </summary>
        private void InitializeControls()
        {
            switch (_Type)
            {
                // Sections backed by one text box that can also be filled from record entries
                // through btnSelect.
                case Beo.HausarztPlus.ITVEeDataTypes.Patient:
                case Beo.HausarztPlus.ITVEeDataTypes.Immobility:
                case Beo.HausarztPlus.ITVEeDataTypes.MICDetection:
                case Beo.HausarztPlus.ITVEeDataTypes.Impfungen:
                    btnAdd.Visible = false;
                    btnRemove.Visible = true;
                    btnSelect.Visible = true;
                    gbDataTextBox.Visible = true;
                    gbDataFreeTextTable.Visible = false;
                    gbPatientData.Visible = false;
                    break;
                // Attachments use only the grid: the free-text panel is collapsed and disabled, so
                // tbFTTText is not shown.
                case Beo.HausarztPlus.ITVEeDataTypes.ExamAttachment:
                    btnAdd.Visible = false;
                    btnRemove.Visible = true;
                    btnSelect.Visible = true;
                    gbDataTextBox.Visible = false;
                    gbDataFreeTextTable.Visible = true;
                    splitC.Panel1Collapsed = true;
                    splitC.Panel1.Enabled = false;
                    gbPatientData.Visible = false;
                    break;
                // Sections that show selected record entries in the grid plus a free-text box in
                // the left panel.
                case Beo.HausarztPlus.ITVEeDataTypes.Diagnosen:
                case Beo.HausarztPlus.ITVEeDataTypes.Perscriptions:
                case Beo.HausarztPlus.ITVEeDataTypes.Befunde:
                case Beo.HausarztPlus.ITVEeDataTypes.CurrentMedications:
                    btnAdd.Visible = false;
                    btnRemove.Visible = true;
                    btnSelect.Visible = true;
                    gbDataTextBox.Visible = false;
                    gbDataFreeTextTable.Visible = true;
                    splitC.Panel1Collapsed = false;
                    splitC.Panel1.Enabled = true;
                    gbPatientData.Visible = false;
                    break;
                // Sections typed by hand only: the select button is hidden.
                case Beo.HausarztPlus.ITVEeDataTypes.PatientCare:
                case Beo.HausarztPlus.ITVEeDataTypes.Allergien:
                case Beo.HausarztPlus.ITVEeDataTypes.Therapie:
                case Beo.HausarztPlus.ITVEeDataTypes.NursingLevel:
                case Beo.HausarztPlus.ITVEeDataTypes.ProcedureReportingDischarge:
                case Beo.HausarztPlus.ITVEeDataTypes.SignificantParameters:
                case Beo.HausarztPlus.ITVEeDataTypes.FurtherDocumentation:
                case Beo.HausarztPlus.ITVEeDataTypes.OrganizationalMeasures:
                case Beo.HausarztPlus.ITVEeDataTypes.MedicalMeasures:
                    btnAdd.Visible = false;
                    btnRemove.Visible = true;
                    btnSelect.Visible = false;
                    gbDataTextBox.Visible = true;
                    gbDataFreeTextTable.Visible = false;
                    gbPatientData.Visible = false;
                    break;

            }

            // The three radio buttons for the fixed phrases are offered only for mandatory
            // sections.
            rbKA.Visible = IsMandatory;
            rbNB.Visible = IsMandatory;
            rbUI.Visible = IsMandatory;

            // The title goes to whichever box is visible for this section.
            if (gbDataTextBox.Visible)
                gbDataTextBox.Text = GroupBoxTitle;
            else if (gbDataFreeTextTable.Visible)
                gbDataFreeTextTable.Text = GroupBoxTitle;

            // CreateGrid must run before SetData, because AddRow writes into the DataSet that
            // CreateGrid binds to the grid.
            CreateGrid();
            SetData();
        }

        /// <summary>
        /// Applies the view's IsEditable flag as it is at call time; it is called at the end of
        /// SetData, so a later change of the flag takes effect only on the next SetData.
        /// </summary>
        private void EnableDisableSheet()
        {
            btnAdd.Enabled = _View.IsEditable;
            btnRemove.Enabled = _View.IsEditable;
            btnSelect.Enabled = _View.IsEditable;
            
            rbKA.Enabled = _View.IsEditable;
            rbNB.Enabled = _View.IsEditable;
            rbUI.Enabled = _View.IsEditable;

            tbData.ReadOnly = !_View.IsEditable;
            tbFTTText.ReadOnly = !_View.IsEditable;
        }

        /// <summary>
        /// Starts from the display text of _Type and adjusts it only for EB views. Example: an EB
        /// view with Patient yields that text plus " (inkl. Schwangerschaft)", while
        /// ProcedureReportingDischarge and Impfungen replace the text entirely.
        /// </summary>
        private string GroupBoxTitle
        {
            get
            {
                string title = Beo.Common.ContainerTools.GetDisplayText(_Type, null);

                switch (_View.DataType)
                {
                    case Beo.HausarztPlus.OBVINORDataType.EB:
                        switch (_Type)
                        {
                            case Beo.HausarztPlus.ITVEeDataTypes.Allergien:
                                title += "/Einweisung";
                                break;
                            case Beo.HausarztPlus.ITVEeDataTypes.Patient:
                                title += " (inkl. Schwangerschaft)";
                                break;

                            case Beo.HausarztPlus.ITVEeDataTypes.MICDetection:
                                title += " (inkl. MRSA/MRE-Status)";
                                break;
                            case Beo.HausarztPlus.ITVEeDataTypes.ProcedureReportingDischarge:
                                title = "Prozeduren und Maßnahmen";
                                break;
                            case Beo.HausarztPlus.ITVEeDataTypes.Impfungen:
                                title = "Angaben zu Impfungen";
                                break;
                            default:
                                break; //Nothing to do here!
                        }
                        break;
                    case Beo.HausarztPlus.OBVINORDataType.eAB:
                        break; //Nothing to do here!
                }

                return title;
            }
        }

        /// <summary>
        /// Rebuilds the display from _Data in two passes: first clear the controls, then append
        /// each entry.
        /// </summary>
        internal void SetData()
        {
            // The controls are cleared even when no entry of this section exists, so nothing of a
            // previously shown document is kept.
            if (_Data != null)
            {
                // Clearing resets the grid rows and both text boxes. Setting Text also raises the
                // TextChanged handlers, which set _View.Changed.
                Beo.HausarztPlus.ITVEeDataTypes type;
                // Null when the grid has no DataSet bound, in which case only the text boxes are
                // cleared.
                DataSet gridData = ugFTTTable.DataSource as DataSet;
                if (gridData != null)
                    gridData.Tables[0].Clear();
                tbData.Text = string.Empty;
                tbFTTText.Text = string.Empty;

                // Several entries of one text section are joined one per line into tbData; GetData
                // later writes that whole text into the first matching entry and drops or flags
                // the others.
                foreach (Beo.HausarztPlus.OBVINORDocumentData dd in _Data)
                {

                    type = dd.DataType;
                    // Entries of other sections in the shared list are left untouched.
                    if (type.Equals(_Type))
                    {
                        switch ((dd.DataType))
                        {
                            case Beo.HausarztPlus.ITVEeDataTypes.Patient:
                            case Beo.HausarztPlus.ITVEeDataTypes.NursingLevel:
                            case Beo.HausarztPlus.ITVEeDataTypes.PatientCare:
                            case Beo.HausarztPlus.ITVEeDataTypes.Therapie:
                            case Beo.HausarztPlus.ITVEeDataTypes.Immobility:
                            case Beo.HausarztPlus.ITVEeDataTypes.Allergien:
                            case Beo.HausarztPlus.ITVEeDataTypes.MICDetection:
                            case Beo.HausarztPlus.ITVEeDataTypes.Impfungen:
                            case Beo.HausarztPlus.ITVEeDataTypes.SignificantParameters:
                            case Beo.HausarztPlus.ITVEeDataTypes.ProcedureReportingDischarge:
                            case Beo.HausarztPlus.ITVEeDataTypes.FurtherDocumentation:
                            case Beo.HausarztPlus.ITVEeDataTypes.OrganizationalMeasures:
                            case Beo.HausarztPlus.ITVEeDataTypes.MedicalMeasures:
                                tbData.Text += ((!string.IsNullOrEmpty(tbData.Text) ? Environment.NewLine : string.Empty) + dd.GetText); 
                                break;
                            // Attachments become grid rows even without a record entry; their text
                            // is the file path stored by btnSelect_Click.
                            case Beo.HausarztPlus.ITVEeDataTypes.ExamAttachment:
                                AddRow(dd, dd.RecordEntry, dd.DetailId, dd.GetText);
                                break;
                            case Beo.HausarztPlus.ITVEeDataTypes.Diagnosen:
                            case Beo.HausarztPlus.ITVEeDataTypes.Perscriptions:
                            case Beo.HausarztPlus.ITVEeDataTypes.CurrentMedications:
                                // An EntryId above zero marks an entry linked to a patient record
                                // entry, shown as a grid row; otherwise the entry is free text and
                                // its Text, not GetText, is appended to tbFTTText one per line.
                                if (dd.EntryId > 0)
                                    AddRow(dd, dd.RecordEntry, dd.DetailId, dd.GetText);
                                else
                                    tbFTTText.Text += ((!string.IsNullOrEmpty(tbFTTText.Text) ? Environment.NewLine : string.Empty) + dd.Text);
                                break;

                            case Beo.HausarztPlus.ITVEeDataTypes.Befunde:
                                // A linked findings entry is shown only when its record detail is
                                // an Order; other linked entries of this section produce no row
                                // and no text.
                                if (dd.EntryId > 0)
                                {
                                    if (dd.RecordEntry.EntryDetail is Order)
                                        AddRow(dd, dd.RecordEntry, dd.DetailId, dd.GetText);
                                }
                                else
                                    tbFTTText.Text += ((!string.IsNullOrEmpty(tbFTTText.Text) ? Environment.NewLine : string.Empty) + dd.Text);
                                break;
                        }
                    }
                }
                // Reached only when _Data is not null, so a null list also leaves the enabled
                // state as designed.
                EnableDisableSheet();
            }
        }

        /// <summary>
        /// Writes the controls back into _Data. Text sections map to one entry, and grid sections
        /// map each grid row to an entry plus one entry for the free text. Nothing happens when
        /// _Data is null.
        /// </summary>
        private void GetData()
        {
            Beo.HausarztPlus.OBVINORDocumentData dd = null;
            if (_Data != null)
            {
                switch (_Type)
                {
                    case Beo.HausarztPlus.ITVEeDataTypes.Allergien:
                    case Beo.HausarztPlus.ITVEeDataTypes.NursingLevel:
                    case Beo.HausarztPlus.ITVEeDataTypes.PatientCare:
                    case Beo.HausarztPlus.ITVEeDataTypes.Therapie:
                    case Beo.HausarztPlus.ITVEeDataTypes.Immobility:
                    case Beo.HausarztPlus.ITVEeDataTypes.MICDetection:
                    case Beo.HausarztPlus.ITVEeDataTypes.Patient:
                    case Beo.HausarztPlus.ITVEeDataTypes.Impfungen:
                    case Beo.HausarztPlus.ITVEeDataTypes.SignificantParameters:
                    case Beo.HausarztPlus.ITVEeDataTypes.ProcedureReportingDischarge:
                    case Beo.HausarztPlus.ITVEeDataTypes.FurtherDocumentation:
                    case Beo.HausarztPlus.ITVEeDataTypes.OrganizationalMeasures:
                    case Beo.HausarztPlus.ITVEeDataTypes.MedicalMeasures:

                        // The first entry of this section in list order becomes the one that keeps
                        // the text.
                        dd = _Data.Find(delegate(Beo.HausarztPlus.OBVINORDocumentData p) { return p.DataType.Equals(_Type); });
                        // A new entry is created only for non-empty text, so an empty box adds
                        // nothing.
                        if (dd == null && !string.IsNullOrEmpty(tbData.Text))
                        {
                            dd = new Beo.HausarztPlus.OBVINORDocumentData();
                            dd.DataType = _Type;
                            _Data.Add(dd);
                        }

                        // Non-empty text revives the entry (Deleted false); empty text flags it
                        // Deleted but keeps it in the list.
                        if (dd != null && !string.IsNullOrEmpty(tbData.Text))
                        {
                            dd.Text = tbData.Text;
                            dd.Deleted = false;
                        }
                        else if (dd != null && string.IsNullOrEmpty(tbData.Text))
                            dd.Deleted = true;

                        // Other entries of this section are then reduced. Example: entries A (ID
                        // 5), B (ID 0), C (ID 7) in that order with text "x": A receives "x", B is
                        // removed because it was never saved, and C is flagged Deleted by the next
                        // loop.
                        _Data.RemoveAll(delegate(Beo.HausarztPlus.OBVINORDocumentData p) { return p.DataType.Equals(_Type) && !ReferenceEquals(p, dd) && p.ID == 0; });
                        foreach (Beo.HausarztPlus.OBVINORDocumentData other in _Data)
                            if (other.DataType.Equals(_Type) && !ReferenceEquals(other, dd))
                                other.Deleted = true;

                        break;
                    case Beo.HausarztPlus.ITVEeDataTypes.Befunde:
                    case Beo.HausarztPlus.ITVEeDataTypes.Diagnosen:
                    case Beo.HausarztPlus.ITVEeDataTypes.CurrentMedications:
                    case Beo.HausarztPlus.ITVEeDataTypes.ExamAttachment:
                    case Beo.HausarztPlus.ITVEeDataTypes.Perscriptions:

                        // Each grid row is mapped back to its entry through the hidden container
                        // cell. Rows added by selection or file dialog have none yet and get a new
                        // entry here.
                        foreach (UltraGridRow ugr in ugFTTTable.Rows)
                        {
                            PatientRecordEntry pre = null;
                            dd = null;
                            long detailId = 0;

                            if (ugr.Cells["pre"].Value != null)
                                pre = ugr.Cells["pre"].Value as PatientRecordEntry;
                            if (ugr.Cells["container"].Value != null)
                                dd = ugr.Cells["container"].Value as Beo.HausarztPlus.OBVINORDocumentData;
                            // The detailid column is typed long and AddRow always fills it, so the
                            // cast reads the result ID for findings or 0 otherwise.
                            if (ugr.Cells["detailid"].Value != null)
                                detailId = (long)ugr.Cells["detailid"].Value;

                            if (dd == null)
                            {
                                dd = new Beo.HausarztPlus.OBVINORDocumentData();
                                dd.DataType = _Type;
                                _Data.Add(dd);
                            }
                            // RecordEntry is overwritten from the row, including null for
                            // attachments; EntryId changes only when a record entry exists.
                            dd.RecordEntry = pre;
                            if (pre != null)
                                dd.EntryId = pre.IdEntry;
                            dd.DetailId = detailId;

                            // Storing the entry back into the row makes the next GetData reuse it
                            // instead of adding a second entry for the same row.
                            ugr.Cells["container"].Value = dd;

                            // Only prescriptions and attachments copy the row text (for
                            // attachments the file path); other sections keep whatever text the
                            // entry already has.
                            if (_Type == Beo.HausarztPlus.ITVEeDataTypes.Perscriptions || _Type == Beo.HausarztPlus.ITVEeDataTypes.ExamAttachment)
                                dd.Text = (string)ugr.Cells["text"].Value;

                        }
                        // Attachment entries have EntryId 0 as well, so searching for a free-text
                        // entry in that section would pick an attachment entry instead.
                        if (_Type != Beo.HausarztPlus.ITVEeDataTypes.ExamAttachment)
                        {
                            //nun zu den freien Texten
                            dd = _Data.Find(delegate(Beo.HausarztPlus.OBVINORDocumentData p) { return p.DataType.Equals(_Type) && p.EntryId == 0; });
                            if (!string.IsNullOrEmpty(tbFTTText.Text))
                            {
                                if (dd == null)
                                {
                                    dd = new Beo.HausarztPlus.OBVINORDocumentData();
                                    dd.DataType = _Type;
                                    _Data.Add(dd);
                                }
                                dd.Text = tbFTTText.Text;
                                dd.Deleted = false;
                            }
                            else if (dd != null)
                            {
                                // Emptied free text is flagged Deleted when the entry was saved
                                // (ID above zero) and dropped from the list when it was not.
                                if (dd.ID > 0)
                                    dd.Deleted = true;
                                else
                                    _Data.Remove(dd);
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Sets both the control's own cursor and UseWaitCursor, so the wait cursor also covers
        /// child controls; pass false to restore the default.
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

        /// <summary>
        /// Builds a fresh one-table DataSet and binds it, replacing any previous rows. The column
        /// names used here are the keys that AddRow, GetData, GridInitializeLayout and the Delete
        /// key handler read.
        /// </summary>
        private void CreateGrid()
        {
            SetWaitCursor(true);
            DataSet ds = new DataSet("data");

            DataTable dt = new DataTable("info");
            // Hidden columns: the document entry (null until GetData assigns one), the patient
            // record entry, and the detail id of a single lab result.
            dt.Columns.Add("container", typeof(object));
            dt.Columns.Add("pre", typeof(object));
            dt.Columns.Add("detailid", typeof(long));
            // Diagnoses get date, code, main text and the creator's own text; every other section
            // has a single text column.
            if (_Type == Beo.HausarztPlus.ITVEeDataTypes.Diagnosen)
            {
                dt.Columns.Add("date", typeof(DateTime));
                dt.Columns.Add("icdcode", typeof(string));
                dt.Columns.Add("text", typeof(string));
                dt.Columns.Add("owntext", typeof(string));
            }
            else
            {
                dt.Columns.Add("text", typeof(string));
                
            }
            ds.Tables.Add(dt);

            ugFTTTable.DataSource = ds;

            if (ugFTTTable.Rows.Count > 0)
            {
                ugFTTTable.Rows[0].Selected = true;
                ugFTTTable.ActiveRow = ugFTTTable.Rows[0];
            }

            SetWaitCursor(false);
        }

        /// <summary>
        /// Appends one grid row. dd is null for rows that GetData has not yet linked to an entry,
        /// and text is the visible entry text for every section except diagnoses.
        /// </summary>
        private void AddRow(Beo.HausarztPlus.OBVINORDocumentData dd, PatientRecordEntry pre, long detailId, string text)
        {
            // Requires the DataSet bound by CreateGrid; with another data source this cast yields
            // null.
            DataTable dt = (ugFTTTable.DataSource as DataSet).Tables[0];
            DataRow dr = dt.NewRow();
            dr["container"] = dd;
            dr["pre"] = pre;
            dr["detailid"] = detailId;



            // For diagnoses the passed text is discarded; all visible columns are built from the
            // record entry's detail, so pre must not be null here.
            if (_Type == Beo.HausarztPlus.ITVEeDataTypes.Diagnosen)
            {
                // The detail is either a case diagnosis or a permanent diagnosis; if it is
                // neither, the row shows no date and empty texts.
                ScheinDiagnosis sd = pre.EntryDetail as ScheinDiagnosis;
                object date = DBNull.Value;
                string icdcode = string.Empty;
                string owntext = string.Empty;
                text = string.Empty;
                if (sd != null)
                {
                    date = sd.Date.Value;
                    // The code cell joins the code with the display texts of sureness and side,
                    // each added with a space only when it is not None; with both None it is just
                    // FK6001.
                    icdcode = sd.CustomDiagnosis.Diagnosis.FK6001 +
                              (sd.FK6003 != DiagnosticSureness.None
                                   ? " " + ContainerTools.GetDisplayText(sd.FK6003, null)
                                   : string.Empty) +
                              (sd.FK6004 != SideLocalization.None
                                   ? " " + ContainerTools.GetDisplayText(sd.FK6004, null)
                                   : string.Empty);
                    text = sd.CustomDiagnosis.Diagnosis.FK6100;
                    owntext = sd.CustomDiagnosis.CustomText;
                }
                else
                {
                    PermanentScheinDiagnosis psd = pre.EntryDetail as PermanentScheinDiagnosis;
                    if (psd != null)
                    {
                        date = psd.Date;
                        // Permanent diagnoses are marked by a "DD " prefix on the code, and their
                        // sureness and side come from FK3674 and FK3675.
                        icdcode = "DD " + psd.PermanentDiagnosis.FK3673 +
                                        (psd.FK3674 != DiagnosticSureness.None
                                             ? " " + ContainerTools.GetDisplayText(psd.FK3674, null)
                                             : string.Empty) +
                                        (psd.FK3675 != SideLocalization.None
                                             ? " " + ContainerTools.GetDisplayText(psd.FK3675, null)
                                             : string.Empty);
                        text = psd.PermanentDiagnosis.CustomDiagnosis.FK6100;
                        owntext = psd.PermanentDiagnosis.CustomDiagnosis.CustomText;
                    }

                }
                dr["date"] = date;
                dr["icdcode"] = icdcode;
                dr["text"] = text;
                dr["owntext"] = owntext;
 
            }
            else
            {
                dr["text"] = text;
            }
            dt.Rows.Add(dr);
        }

        /// <summary>
        /// Red titles mark a mandatory section; any text change or selection resets both titles to
        /// black.
        /// </summary>
        public void ColorAsMandatory()
        {
            if (IsMandatory)
            {
                gbDataTextBox.ForeColor = Color.Red;
                gbDataFreeTextTable.ForeColor = Color.Red;
            }
            else
            {
                gbDataTextBox.ForeColor = Color.Black;
                gbDataFreeTextTable.ForeColor = Color.Black;
            }
        }

        #region Event handlers
        /// <summary>
        /// Makes the grid read-only with single-row selection and hides the helper columns. Any
        /// exception is only written to Trace, so a failed step leaves the remaining layout
        /// settings unapplied.
        /// </summary>
        private void GridInitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                // Together with NoEdit on every column, this means rows change only through
                // AddRow, btnRemove and the Delete key.
                e.Layout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
                e.Layout.Override.AllowRowSummaries = AllowRowSummaries.False;
                e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
                e.Layout.Override.ExpansionIndicator = ShowExpansionIndicator.CheckOnExpand;
                e.Layout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
                e.Layout.Override.MergedCellStyle = MergedCellStyle.Always;
                e.Layout.Override.MergedCellContentArea = MergedCellContentArea.VisibleRect;
                e.Layout.Override.RowSizingAutoMaxLines = 3;
                e.Layout.Override.RowSizing = RowSizing.AutoFree;
                e.Layout.Override.RowAlternateAppearance.BackColor = Color.FromArgb(222, 231, 245);
                e.Layout.Override.SelectTypeCell = SelectType.Single;
                e.Layout.Override.SelectTypeRow = SelectType.Single;
                e.Layout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
                e.Layout.Bands[0].Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;

                // Footer text from the row count when the event runs: 0 gives "Kein Eintrag", 1
                // gives "1 Zeile", 5 gives "5 Zeilen".
                e.Layout.Bands[0].SummaryFooterCaption = (ugFTTTable.Rows.Count == 0) ? "Kein Eintrag" : (ugFTTTable.Rows.Count > 1) ? ugFTTTable.Rows.Count.ToString() + " Zeilen" : "1 Zeile";


                // These columns carry objects for GetData and must stay in the table even though
                // they are not shown.
                e.Layout.Bands[0].Columns["container"].Hidden = true;
                e.Layout.Bands[0].Columns["pre"].Hidden = true;
                e.Layout.Bands[0].Columns["detailid"].Hidden = true;
                if (_Type == Beo.HausarztPlus.ITVEeDataTypes.Diagnosen)
                {
                    e.Layout.Bands[0].Columns["date"].Header.Caption = "Datum";
                    e.Layout.Bands[0].Columns["date"].Format = "dd.MM.yyyy";
                    e.Layout.Bands[0].Columns["icdcode"].Header.Caption = "ICD-10 Code";
                    e.Layout.Bands[0].Columns["text"].Header.Caption = "Hauptbezeichnung";
                    e.Layout.Bands[0].Columns["owntext"].Header.Caption = "Bezeichnung beim Ersteller";
                }
                else
                {
                    e.Layout.Bands[0].Columns["text"].Header.Caption = "Einträge";
                }
                // Clearing first keeps the sort list from collecting duplicates when the layout is
                // initialized again.
                e.Layout.Bands[0].SortedColumns.Clear();
                if (_Type == Beo.HausarztPlus.ITVEeDataTypes.Diagnosen)
                {
                    // Diagnoses are sorted by date and then code; the date column holds date
                    // values shown as "dd.MM.yyyy", so the sort follows time order.
                    e.Layout.Bands[0].SortedColumns.Add("date", false);
                    e.Layout.Bands[0].SortedColumns.Add("icdcode", false);
                }
                else
                    e.Layout.Bands[0].SortedColumns.Add("text", false);

                // Column widths follow the rows visible at this moment.
                foreach (UltraGridColumn ugc in e.Layout.Bands[0].Columns)
                {
                    ugc.PerformAutoResize(PerformAutoSizeType.VisibleRows);
                    ugc.CellActivation = Activation.NoEdit;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Maps the section to the record entry types to offer, queries those entries for the
        /// patient, and adds each one as grid rows or as lines of text. For attachments a file
        /// dialog is opened instead.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            bool attachment = false;
            //entryType
            List<SystemEntryType> list = new List<SystemEntryType>();
            // Sections not named here leave the list empty, so no query is made.
            switch (_Type)
            {
                case Beo.HausarztPlus.ITVEeDataTypes.Immobility:
                    list.Add(SystemEntryType.OestMeasuresImmobility);
                    break;
                case Beo.HausarztPlus.ITVEeDataTypes.Patient:
                case Beo.HausarztPlus.ITVEeDataTypes.NursingLevel:
                    list.Add(SystemEntryType.OestPatient);
                    break;
                case Beo.HausarztPlus.ITVEeDataTypes.MICDetection:
                    list.Add(SystemEntryType.OestHygiene);
                    break;
                case Beo.HausarztPlus.ITVEeDataTypes.Diagnosen:
                    list.Add(SystemEntryType.OpenSchein);
                    list.Add(SystemEntryType.PermanentSchein);
                    break;
                case Beo.HausarztPlus.ITVEeDataTypes.Impfungen:
                    list.Add(SystemEntryType.Vaccination);
                    break;
                case Beo.HausarztPlus.ITVEeDataTypes.Befunde:
                    list.Add(SystemEntryType.LabOrderResult);
                    break;
                case Beo.HausarztPlus.ITVEeDataTypes.CurrentMedications:
                    list.Add(SystemEntryType.CurrentMedication);
                    list.Add(SystemEntryType.SelfMedication);
                    break;
                case Beo.HausarztPlus.ITVEeDataTypes.Perscriptions:
                    list.Add(SystemEntryType.PaperPrescription);
                    list.Add(SystemEntryType.ElectronPrescription);
                    list.Add(SystemEntryType.SelfMedication);
                    list.Add(SystemEntryType.SelfDispensation);
                    list.Add(SystemEntryType.ApplMedication);
                    list.Add(SystemEntryType.MdBuyPrescription);
                    break;
                case Beo.HausarztPlus.ITVEeDataTypes.ExamAttachment:
                    attachment = true;
                    break;
                default:
                    break; //Nothing to do here!
            }

            if (!attachment)
            {
                IPatientRecordService service = ServiceManager.GetService<IPatientRecordService>();
                IUserManagementService uservice = ServiceManager.GetService<IUserManagementService>();
                if (service != null && uservice != null && list.Count > 0)
                {
                    // Entries are selected for the current patient, the cost center selected in
                    // user management and the current user, limited to the entry types collected
                    // above.
                    List<PatientRecordEntry> entries = service.SelectPatientRecordEntriesByEntry(_Patient.PatientID, uservice.GetSelectedCostCenter().ID, World.Instance.CurrentUser.ID, list, 0, false, false);
                    if (entries != null && entries.Count > 0)
                    {
                        foreach (PatientRecordEntry pre in entries)
                        {
                            if (pre != null)
                            {
                                string resultOut = string.Empty;
                                string freeTextOut = string.Empty;
                                switch (_Type)
                                {
                                    // These sections add a grid row with no entry yet; GetData
                                    // creates the entry later. For diagnoses AddRow rebuilds the
                                    // text from the detail.
                                    case Beo.HausarztPlus.ITVEeDataTypes.Diagnosen:
                                    case Beo.HausarztPlus.ITVEeDataTypes.CurrentMedications:
                                        AddRow(null, pre, 0, (pre.DetailText));
                                        break;
                                    case Beo.HausarztPlus.ITVEeDataTypes.Perscriptions:
                                        AddRow(null, pre, 0, pre.DetailText);
                                        break;
                                    case Beo.HausarztPlus.ITVEeDataTypes.Impfungen:
                                        // The vaccination's reasons are joined with ", " into one
                                        // line for tbData.
                                        Vaccination v = pre.EntryDetail as Vaccination;
                                        if (v != null)
                                            foreach (VaccinationReason c in v.Reasons)
                                                resultOut += (!string.IsNullOrEmpty(resultOut) ? ", " : string.Empty) + c.Name;
                                        break;

                                    case Beo.HausarztPlus.ITVEeDataTypes.Patient:
                                        SimpleTextEntryDetail te = pre.EntryDetail as SimpleTextEntryDetail;
                                        if (te != null)
                                            resultOut = te.Text;
                                        break;
                                    case Beo.HausarztPlus.ITVEeDataTypes.MICDetection:
                                        SimpleTextEntryDetail te2 = pre.EntryDetail as SimpleTextEntryDetail;
                                        if (te2 != null)
                                            resultOut = te2.Text;
                                        break;
                                    case Beo.HausarztPlus.ITVEeDataTypes.Befunde:
                                        // Each lab result becomes its own row, keyed by its result
                                        // ID as detail id. Example: description "Hb", value "13",
                                        // unit "g/dl", bounds "12" and "16" give "Hb: 13 g/dl (12
                                        // - 16)"; with only one bound, just that bound appears in
                                        // brackets.
                                        Order o = pre.EntryDetail as Order;
                                        if (o != null && o.FindingList != null)
                                        {
                                            foreach (Finding f in o.FindingList)
                                            {
                                                if (f.Results != null)
                                                {
                                                    foreach (Result r in f.Results)
                                                    {
                                                        resultOut = r.Testdescription + ": " + r.ResultValue +
                                                                    " " + r.UnitOfMeasure;
                                                        if (!string.IsNullOrEmpty(r.ReferenceRangeLowerBound) &&
                                                            !string.IsNullOrEmpty(r.ReferenceRangeUpperBound))
                                                            resultOut += " (" + r.ReferenceRangeLowerBound + " - " +
                                                                         r.ReferenceRangeUpperBound + ")";
                                                        else if (!string.IsNullOrEmpty(r.ReferenceRangeLowerBound))
                                                            resultOut += " (" + r.ReferenceRangeLowerBound + ")";
                                                        else if (!string.IsNullOrEmpty(r.ReferenceRangeUpperBound))
                                                            resultOut += " (" + r.ReferenceRangeUpperBound + ")";
                                                        AddRow(null, pre, r.ResultID.Value, resultOut);
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    // Other sections, such as Immobility and NursingLevel, take
                                    // the entry's detail text as it is.
                                    default:
                                        resultOut = pre.DetailText;
                                        break;
                                }
                                // A non-empty result is appended to tbData with a line break
                                // between lines.
                                if (!string.IsNullOrEmpty(resultOut))
                                {
                                    tbData.Text += ((tbData.Text.Length > 0 ? Environment.NewLine : string.Empty) + resultOut);
                                }
                                else if (!string.IsNullOrEmpty(freeTextOut))
                                {
                                    tbFTTText.Text += ((tbFTTText.Text.Length > 0 ? Environment.NewLine : string.Empty) + freeTextOut);
                                }
                                       
                            }
                        }
                    }
                }
                // Set after every query attempt, even one that adds nothing.
                _View.Changed = true;

                // Selecting clears the red mandatory marking.
                gbDataTextBox.ForeColor = Color.Black;
                gbDataFreeTextTable.ForeColor = Color.Black;
            }
            else
            {
                // Multiselect is off, so at most one file is returned; an existing file becomes a
                // grid row whose text is its full path and which has no record entry.
                using (OpenFileDialog ofd = new OpenFileDialog())
                {
                    ofd.Filter = "PDF-Dokumente (*.pdf)|*.pdf|Bilder (*.jpg;*.png)|*.jpg;*.png";
                    ofd.Multiselect = false;
                    ofd.Title = "Bitte wählen Sie die gewünschten Anhänge aus";
                    DialogResult dr = ofd.ShowDialog();
                    if (dr == DialogResult.OK)
                    {
                        foreach (string file in ofd.FileNames)
                        {
                            FileInfo fi = new FileInfo(file);
                            if (fi.Exists)
                            {
                                AddRow(null, null, 0, file);
                            }
                        }
                        // Only a confirmed dialog marks the view as changed.
                        _View.Changed = true;
                    }
                }
            }
        }

        /// <summary>
        /// Empties both text boxes and the grid. Then every unsaved entry (ID 0) in _Data is
        /// removed and every remaining entry is flagged Deleted; neither step filters by section
        /// type.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            tbData.Text = string.Empty;
            tbFTTText.Text = string.Empty;

            DataSet ds = ugFTTTable.DataSource as DataSet;
            ds.Tables[0].Rows.Clear();

            _Data.RemoveAll(delegate (Beo.HausarztPlus.OBVINORDocumentData p) { return p.ID == 0; });

            foreach (Beo.HausarztPlus.OBVINORDocumentData dd in _Data)
                dd.Deleted = true;

            _View.Changed = true;
        }

        /// <summary>
        /// Writes one of the three fixed phrases into the visible text box. If another phrase is
        /// present it is replaced in place; if the chosen one is present nothing changes.
        /// </summary>
        private void AdditionalInfoChanged(int value)
        {
            var s = listTextInfo[value];
            string t = string.Empty;
            if (gbDataTextBox.Visible)
                t = tbData.Text;
            else if (gbDataFreeTextTable.Visible)
                t = tbFTTText.Text;
            // Example: with text "keine Angabe" and value 1, the first pass replaces it, giving
            // "nicht bekannt". With text "abc", value 0 or 1 overwrites the text with the phrase,
            // while value 2 gives the phrase, a line break and "abc".
            bool found = false;
            bool replaced = false;
            foreach (string text in listTextInfo)
            {
                if (t.Contains(text) && !t.Contains(s))
                {
                    s = t.Replace(text, s);
                    replaced = true;
                    break;
                }
                if (t.Contains(s))
                {
                    found = true;
                    break;
                }
            }
            // When the chosen phrase is already present, neither the text nor _View.Changed is
            // touched.
            if (!found)
            {
                if(!replaced && value == 2)
                    s = !string.IsNullOrEmpty(t) ? s + Environment.NewLine + t : s;
                if (gbDataTextBox.Visible)
                    tbData.Text = s;
                else if (gbDataFreeTextTable.Visible)
                    tbFTTText.Text = s;
                _View.Changed = true;
            }
        }

        /// <summary>
        /// Also raised when code assigns Text, as SetData, btnSelect_Click and
        /// AdditionalInfoChanged do, so those paths mark the view changed too.
        /// </summary>
        private void tbFTTText_TextChanged(object sender, EventArgs e)
        {
            _View.Changed = true;
            gbDataTextBox.ForeColor = Color.Black;
            gbDataFreeTextTable.ForeColor = Color.Black;
        }
        private void tbData_TextChanged(object sender, EventArgs e)
        {
            _View.Changed = true;
            gbDataTextBox.ForeColor = Color.Black;
            gbDataFreeTextTable.ForeColor = Color.Black;
        }

        /// <summary>
        /// CheckedChanged also fires for the button being unchecked; only the newly checked one
        /// applies its phrase.
        /// </summary>
        private void rbKA_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            if (rb != null && rb.Checked)
                AdditionalInfoChanged(0);
        }

        private void rbNB_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            if (rb != null && rb.Checked)
                AdditionalInfoChanged(1);
        }

        private void rbUI_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            if (rb != null && rb.Checked)
                AdditionalInfoChanged(2);
        }
        #endregion

        #region Dispose
        /// <summary>
        /// The _Disposed guard makes repeated calls do nothing. The finally block releases the view
        /// and patient and runs the base dispose even if disposing the components throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!_Disposed)
            {
                try
                {
                    if (disposing)
                    {
                        if (components != null)
                        {
                            components.Dispose();
                        }
                    }
                }
                finally
                {
                    _View = null;
                    _Patient = null;
                    base.Dispose(disposing);
                }

                _Disposed = true;
            }
        }
        #endregion

        /// <summary>
        /// Set after the first Dispose so later calls are skipped.
        /// </summary>
        private bool _Disposed;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.FlowLayoutPanel flpButtons;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.GroupBox gbDataTextBox;
        /// <summary>
        /// Text box used by the single-text sections; GetData reads its whole text into one entry.
        /// </summary>
        private System.Windows.Forms.TextBox tbData;
        private System.Windows.Forms.GroupBox gbDataFreeTextTable;
        /// <summary>
        /// Free-text box left of the grid; GetData stores its text in the section's entry with
        /// EntryId 0.
        /// </summary>
        private System.Windows.Forms.TextBox tbFTTText;
        /// <summary>
        /// Grid whose DataSource is the DataSet built by CreateGrid; its hidden container cells
        /// link rows to entries in _Data.
        /// </summary>
        private UltraGrid ugFTTTable;
        private System.Windows.Forms.SplitContainer splitC;
        private System.Windows.Forms.GroupBox gbPatientData;
        private System.Windows.Forms.Label lblPatient;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// rbKA, rbNB and rbUI insert listTextInfo phrases 0, 1 and 2; they are shown only for
        /// mandatory sections.
        /// </summary>
        private System.Windows.Forms.RadioButton rbKA;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.RadioButton rbNB;
        private System.Windows.Forms.RadioButton rbUI;
        private System.Windows.Forms.Button btnAdd;
        #region Component-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf mit dem Code-Editor nicht geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OBVINORSelectControl));
            this.flpButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.rbKA = new System.Windows.Forms.RadioButton();
            this.rbNB = new System.Windows.Forms.RadioButton();
            this.rbUI = new System.Windows.Forms.RadioButton();
            this.btnAdd = new System.Windows.Forms.Button();
            this.gbDataTextBox = new System.Windows.Forms.GroupBox();
            this.tbData = new System.Windows.Forms.TextBox();
            this.gbPatientData = new System.Windows.Forms.GroupBox();
            this.lblPatient = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gbDataFreeTextTable = new System.Windows.Forms.GroupBox();
            this.splitC = new System.Windows.Forms.SplitContainer();
            this.tbFTTText = new System.Windows.Forms.TextBox();
            this.ugFTTTable = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.flpButtons.SuspendLayout();
            this.gbDataTextBox.SuspendLayout();
            this.gbPatientData.SuspendLayout();
            this.gbDataFreeTextTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitC)).BeginInit();
            this.splitC.Panel1.SuspendLayout();
            this.splitC.Panel2.SuspendLayout();
            this.splitC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugFTTTable)).BeginInit();
            this.SuspendLayout();
            // 
            // flpButtons
            // 
            this.flpButtons.Controls.Add(this.btnSelect);
            this.flpButtons.Controls.Add(this.btnRemove);
            this.flpButtons.Controls.Add(this.rbKA);
            this.flpButtons.Controls.Add(this.rbNB);
            this.flpButtons.Controls.Add(this.rbUI);
            this.flpButtons.Controls.Add(this.btnAdd);
            resources.ApplyResources(this.flpButtons, "flpButtons");
            this.flpButtons.Name = "flpButtons";
            // 
            // btnSelect
            // 
            resources.ApplyResources(this.btnSelect, "btnSelect");
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Image = SR.delete;
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // rbKA
            // 
            resources.ApplyResources(this.rbKA, "rbKA");
            this.rbKA.Name = "rbKA";
            this.rbKA.TabStop = true;
            this.toolTip.SetToolTip(this.rbKA, resources.GetString("rbKA.ToolTip"));
            this.rbKA.UseVisualStyleBackColor = true;
            this.rbKA.CheckedChanged += new System.EventHandler(this.rbKA_CheckedChanged);
            // 
            // rbNB
            // 
            resources.ApplyResources(this.rbNB, "rbNB");
            this.rbNB.Name = "rbNB";
            this.rbNB.TabStop = true;
            this.toolTip.SetToolTip(this.rbNB, resources.GetString("rbNB.ToolTip"));
            this.rbNB.UseVisualStyleBackColor = true;
            this.rbNB.CheckedChanged += new System.EventHandler(this.rbNB_CheckedChanged);
            // 
            // rbUI
            // 
            resources.ApplyResources(this.rbUI, "rbUI");
            this.rbUI.Name = "rbUI";
            this.rbUI.TabStop = true;
            this.toolTip.SetToolTip(this.rbUI, resources.GetString("rbUI.ToolTip"));
            this.rbUI.UseVisualStyleBackColor = true;
            this.rbUI.CheckedChanged += new System.EventHandler(this.rbUI_CheckedChanged);
            // 
            // btnAdd
            // 
            this.btnAdd.Image = SR.document_new;
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            // 
            // gbDataTextBox
            // 
            this.gbDataTextBox.Controls.Add(this.tbData);
            resources.ApplyResources(this.gbDataTextBox, "gbDataTextBox");
            this.gbDataTextBox.Name = "gbDataTextBox";
            this.gbDataTextBox.TabStop = false;
            // 
            // tbData
            // 
            this.tbData.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.tbData, "tbData");
            this.tbData.Name = "tbData";
            this.tbData.TextChanged += new System.EventHandler(this.tbData_TextChanged);
            // 
            // gbPatientData
            // 
            this.gbPatientData.Controls.Add(this.lblPatient);
            this.gbPatientData.Controls.Add(this.label1);
            resources.ApplyResources(this.gbPatientData, "gbPatientData");
            this.gbPatientData.Name = "gbPatientData";
            this.gbPatientData.TabStop = false;
            // 
            // lblPatient
            // 
            resources.ApplyResources(this.lblPatient, "lblPatient");
            this.lblPatient.Name = "lblPatient";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // gbDataFreeTextTable
            // 
            this.gbDataFreeTextTable.Controls.Add(this.splitC);
            resources.ApplyResources(this.gbDataFreeTextTable, "gbDataFreeTextTable");
            this.gbDataFreeTextTable.Name = "gbDataFreeTextTable";
            this.gbDataFreeTextTable.TabStop = false;
            // 
            // splitC
            // 
            resources.ApplyResources(this.splitC, "splitC");
            this.splitC.Name = "splitC";
            // 
            // splitC.Panel1
            // 
            this.splitC.Panel1.Controls.Add(this.tbFTTText);
            // 
            // splitC.Panel2
            // 
            this.splitC.Panel2.Controls.Add(this.ugFTTTable);
            // 
            // tbFTTText
            // 
            resources.ApplyResources(this.tbFTTText, "tbFTTText");
            this.tbFTTText.Name = "tbFTTText";
            this.tbFTTText.TextChanged += new System.EventHandler(this.tbFTTText_TextChanged);
            // 
            // ugFTTTable
            // 
            this.ugFTTTable.DisplayLayout.MaxColScrollRegions = 1;
            this.ugFTTTable.DisplayLayout.MaxRowScrollRegions = 1;
            resources.ApplyResources(this.ugFTTTable, "ugFTTTable");
            this.ugFTTTable.Name = "ugFTTTable";
            this.ugFTTTable.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridInitializeLayout);
            this.ugFTTTable.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ugFTTTable_KeyDown);
            this.ugFTTTable.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ugFTTTable_KeyUp);
            // 
            // toolTip
            // 
            this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // OBVINORSelectControl
            // 
            this.Controls.Add(this.flpButtons);
            this.Controls.Add(this.gbDataFreeTextTable);
            this.Controls.Add(this.gbDataTextBox);
            this.Controls.Add(this.gbPatientData);
            this.Name = "OBVINORSelectControl";
            resources.ApplyResources(this, "$this");
            this.flpButtons.ResumeLayout(false);
            this.flpButtons.PerformLayout();
            this.gbDataTextBox.ResumeLayout(false);
            this.gbDataTextBox.PerformLayout();
            this.gbPatientData.ResumeLayout(false);
            this.gbPatientData.PerformLayout();
            this.gbDataFreeTextTable.ResumeLayout(false);
            this.splitC.Panel1.ResumeLayout(false);
            this.splitC.Panel1.PerformLayout();
            this.splitC.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitC)).EndInit();
            this.splitC.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugFTTTable)).EndInit();
            this.ResumeLayout(false);

        }

        private void ugFTTTable_KeyUp(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Delete removes the active grid row when the view is editable. Any key pressed in a
        /// non-editable view is marked handled, so the grid does not act on it.
        /// </summary>
        private void ugFTTTable_KeyDown(object sender, KeyEventArgs e)
        {
            if (ugFTTTable.ActiveRow != null && e.KeyCode == Keys.Delete && ugFTTTable.ActiveRow.IsDataRow && _View.IsEditable)
            {
                DataSet ds = ugFTTTable.DataSource as DataSet;
                DataTable dt = ds.Tables[0];
                // The container is null for rows not yet passed through GetData.
                Beo.HausarztPlus.OBVINORDocumentData c = ugFTTTable.ActiveRow.Cells["container"].Value as Beo.HausarztPlus.OBVINORDocumentData;
                DataRowView drv = ugFTTTable.ActiveRow.ListObject as DataRowView;
                DataRow dr = drv.Row;
                // A row added by selection has no container yet, so only the row itself is
                // removed.
                if (dr != null)
                {
                    // An unsaved entry (ID 0) leaves the list; a saved one stays, flagged Deleted,
                    // so its removal can be carried out later.
                    if (c != null && c.ID == 0)
                        _Data.Remove(c);
                    else if (c != null)
                        c.Deleted = true;
                    // Removing the row from the bound table removes it from the grid, so a later
                    // GetData no longer sees it.
                    dt.Rows.Remove(dr);
                }
                _View.Changed = true;
                e.Handled = true;
            }
            else if(!_View.IsEditable)
                e.Handled = true;

        }
        #endregion
    }
}
