/*
 * Shows the BDT import error log in a read-only grid and lets the user act on each entry. On Load,
 * FillGrid builds a DataTable from the import log service and binds it, so the grid's cell indices
 * follow the column order in GetDTFromLog: 0 ErrorId, 1 EditSourceId, 2 ErrorSource, 6 EditSource,
 * 7 Done. Clicking the EditSource cell of a patient row opens that patient's record, and clicking
 * the Done cell flips the entry's state through the service and reloads the grid. CellFormatting
 * and the mouse handlers use getPatientId to decide which rows get strike-through, link styling
 * and a hand cursor.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Dorrezo.Common;
using Dorrezo.Common.Services;

using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.BDT;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services.BDTImportLog;

namespace Dorrezo.Evlerio.Module.Import.BDTImportLog
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    using ServiceManager = Dorrezo.Common.Services.ServiceManager;
    /// <summary>
    /// This control shows the log of the BDT import errors.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.ComponentModel.ToolboxItem(false)]
    public partial class BDTImportLogView : SubView
    {
        /// <summary>
        /// Resolved once in the constructor and used both to read the log and to update an entry's
        /// done state.
        /// </summary>
        IBDTImportLogClientService importLogService;
        /// <summary>
        /// Each font is created on first use and then reused for every styled cell, so it is
        /// allocated once per view.
        /// </summary>
        private Font disabledFont;
        private Font hotTrackFont;

        #region Constructor
        public BDTImportLogView()
        {
            InitializeComponent();
            // The grid is only filled on Load, so the service is already set when GetImportLog is
            // first called.
            importLogService = ServiceManager.GetService<IBDTImportLogClientService>();
        }
        #endregion

        #region WorkspacePartExtensions

        /// <summary>
        /// Fixed key string for this view, identical to the property name.
        /// </summary>
        public static string BDTImportLogViewKey
        {
            get
            {
                return "BDTImportLogViewKey";
            }
        }
        #endregion
      
        private void FillGrid()
        {
            dgvImportLog.SuspendLayout();
            dgvImportLog.DataSource = null;       
            DataTable table = this.GetDTFromLog();          
            dgvImportLog.DataSource = table;
            // These name lookups must match the column names in GetDTFromLog; for a missing name
            // the indexer returns null and the line throws.
            dgvImportLog.Columns["EditSourceId"].Visible = false;
            dgvImportLog.Columns["ErrorId"].HeaderText = "Lfd. Nr.";
            dgvImportLog.Columns["ErrorSource"].HeaderText = "Quelle";
            dgvImportLog.Columns["PatientString"].HeaderText = "Patient";
            dgvImportLog.Columns["ErrorMsg"].HeaderText = "Fehler";
            dgvImportLog.Columns["Quarter"].HeaderText = "Quartal";
            dgvImportLog.Columns["EditSource"].HeaderText = "Korrektur";
            dgvImportLog.Columns["Done"].HeaderText = "Erledigt";
            dgvImportLog.Refresh();
            dgvImportLog.ResumeLayout();
        }

        /// <summary>
        /// Builds one row per log entry. The order of the Columns.Add calls fixes the cell indices
        /// used by the event handlers, so inserting or reordering a column here shifts them.
        /// </summary>
        private DataTable GetDTFromLog()
        {
            DataTable table = new DataTable("BDTImportLog");
            table.Columns.Add("ErrorId", typeof(long));
            table.Columns.Add("EditSourceId", typeof(long));
            table.Columns.Add("ErrorSource", typeof(ImportFehlerQuelle));
            table.Columns.Add("PatientString", typeof(string));
            table.Columns.Add("ErrorMsg", typeof(string));
            table.Columns.Add("Quarter", typeof(int));
            table.Columns.Add("EditSource", typeof(string));
            table.Columns.Add("Done", typeof(bool));               

            foreach (BDTImportLogEntry entry in importLogService.GetImportLog(false))
            {
                DataRow row = table.NewRow();                
                row["ErrorId"] = entry.LogID;
                row["EditSourceId"] = entry.P4MQuellID;                
                row["ErrorSource"] = entry.Quelle;               
                row["PatientString"] = entry.PatientString;
                row["ErrorMsg"] = entry.FehlerMessage;
                row["Quarter"] = entry.Quartal;
                // EditSource holds the link text. Behandler and Mandant rows only tell the user to
                // fix the entry elsewhere as admin. Every value without its own case, Patient
                // included, gets the patient link text.
                switch (entry.Quelle)
                {
                    case ImportFehlerQuelle.Behandler:
                        {
                            row["EditSource"] = "(Behandler als Admin aufrufen)";
                            break;
                        }
                    case ImportFehlerQuelle.Mandant:
                        {
                            row["EditSource"] = "(Mandanten als Admin aufrufen)";
                            break;
                        }
                    case ImportFehlerQuelle.Sonstiges:
                        {
                            row["EditSource"] = "hier klicken";
                            break;
                        }
                   default:
                        {
                            row["EditSource"] = "Patienten aufrufen";
                            break;
                        }
                }
                row["Done"] = entry.Erledigt;                
                table.Rows.Add(row);
            }
           
            return table;
        }

        #region Event Handler
        private void dgvImportLog_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the header row, which is ignored.
            if (e.RowIndex >= 0)
            {
                // Column 6 is EditSource. Only Patient rows with an EditSourceId yield an id, so
                // clicks on other rows do nothing.
                if (e.ColumnIndex == 6) //zu bearbeitender Vorgang
                {
                    long? patId = this.getPatientId(e.RowIndex);                    
                    if (patId != null)
                    {
                        IPatientRecordService patRecordService = ServiceManager.GetService<IPatientRecordService>();
                        patRecordService.OpenPatientDocument(patId.Value, PatientSubviewChoice.GeneralData);
                    }                    
                }
                else if (e.ColumnIndex == 7)
                {
                    // Cells 0 and 7 are ErrorId and Done. A DBNull value gives null through the as
                    // cast, and the click is then ignored.
                    long? errorId = dgvImportLog.Rows[e.RowIndex].Cells[0].Value as long?;
                    bool? erledigt = dgvImportLog.Rows[e.RowIndex].Cells[7].Value as bool?;
                    if (errorId != null && erledigt!=null)
                    {                    
                        // Stores the negated state, so Done false becomes true, then rebuilds the
                        // whole grid so the row's styling follows the new state.
                        importLogService.UpdateLogEntryState(errorId.Value, !erledigt.Value);
                        this.FillGrid();
                    }
                }
            }            
        }

        /// <summary>
        /// Returns EditSourceId only when ErrorSource is Patient, otherwise null. Any exception,
        /// such as the one from Rows[-1] when a header cell is passed, also yields null.
        /// </summary>
        private long? getPatientId(int RowIndex)
        {
            long? patId = null;
            try
            {
                ImportFehlerQuelle? quelle = dgvImportLog.Rows[RowIndex].Cells[2].Value as ImportFehlerQuelle?;
                if (quelle != null && quelle == ImportFehlerQuelle.Patient)
                {
                    long? patId2 = dgvImportLog.Rows[RowIndex].Cells[1].Value as long?;
                    if (patId2 != null)
                    {
                        patId = patId2.Value;
                    }
                }
            }
            catch
            {
                return null;
            }
            return patId;
        }

        private void BDTImportLogView_Load(object sender, EventArgs e)
        {
            this.FillGrid();
        }

        private void dgvImportLog_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Styling runs once per row, when its Done cell is formatted, and restyles the row's
            // other cells rather than the cell being formatted.
            if (e.ColumnIndex == 7)
            {
                bool? erledigt = dgvImportLog.Rows[e.RowIndex].Cells["Done"].Value as bool?;
                if (erledigt != null && erledigt.Value == true)
                {
                    DataGridViewCellStyle DISABLED_CELL_STYLE = this.GetDisabledCellStyle();
                    // Restyles cells 2 to 6 and cell 0 only when their formatted type is string,
                    // which skips the checkbox Done cell. Column 1 is hidden.
                    for (int i = 2; i < 7; i++)
                    {
                        DataGridViewCell cell = dgvImportLog.Rows[e.RowIndex].Cells[i];
                        if (cell.FormattedValueType == typeof(string))
                        {
                            cell.Style = DISABLED_CELL_STYLE;
                        }
                    }
                    DataGridViewCell id = dgvImportLog.Rows[e.RowIndex].Cells[0];
                    if (id.FormattedValueType == typeof(string))
                    {
                        id.Style = DISABLED_CELL_STYLE;
                    }
                }
                else
                {
                    // Open entries of Patient rows get the link style on EditSource. Because
                    // FillGrid recreates the rows after each toggle, no branch needs to clear an
                    // earlier strike-through style.
                    long? patId = this.getPatientId(e.RowIndex);
                    if (patId != null)
                    {
                        DataGridViewCellStyle HOT_TRACK = this.GetHotTrackCellStyle();
                        dgvImportLog.Rows[e.RowIndex].Cells[6].Style = HOT_TRACK;                        
                    }
                }
            }
        }

        /// <summary>
        /// A new style is created on every call; the font is created once, deriving size and family
        /// from the grid's default font.
        /// </summary>
        private DataGridViewCellStyle GetDisabledCellStyle()
        {
            // The font copies the grid default's family and size, so a default of 8.25 pt yields
            // an 8.25 pt struck-out font.
            if (disabledFont == null)
            {
                disabledFont = new Font(dgvImportLog.DefaultCellStyle.Font.FontFamily, dgvImportLog.DefaultCellStyle.Font.Size, FontStyle.Strikeout);
            }
            // A new style is returned per call, copied from the default style so alignment and
            // wrapping are kept.
            return new DataGridViewCellStyle(dgvImportLog.DefaultCellStyle)
            {
                ForeColor = Color.Gray,                
                Font = disabledFont
            };
        }

        /// <summary>
        /// Uses the same caching as GetDisabledCellStyle, with underline and the system hot-track
        /// color so the EditSource text looks like a link.
        /// </summary>
        private DataGridViewCellStyle GetHotTrackCellStyle()
        {
            if (hotTrackFont == null)
            {
                hotTrackFont = new Font(dgvImportLog.DefaultCellStyle.Font.FontFamily, dgvImportLog.DefaultCellStyle.Font.Size, FontStyle.Underline);
            }
            return new DataGridViewCellStyle(dgvImportLog.DefaultCellStyle)
            {
                ForeColor = SystemColors.HotTrack,
                Font = hotTrackFont
            };
        }

        private void dgvImportLog_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Shows a hand cursor only over the EditSource cell of a Patient row. Any other
                // column resets the cursor, and header cells get null from getPatientId.
                if (e.ColumnIndex == 6)
                {
                    long? PatID = this.getPatientId(e.RowIndex);
                    if (PatID != null)
                    {
                        dgvImportLog.Cursor = Cursors.Hand;
                    }
                }
                else
                {
                    dgvImportLog.Cursor = Cursors.Default;
                }
            }
            catch
            {
                dgvImportLog.Cursor = Cursors.Default;
            }         
        }

        private void dgvImportLog_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Leaving an EditSource cell always resets the cursor, which covers moving from a
                // patient row to a non-patient row in the same column.
                if (e.ColumnIndex == 6)
                {
                    dgvImportLog.Cursor = Cursors.Default;
                }
            }
            catch
            {
                dgvImportLog.Cursor = Cursors.Default;
            }
        }
        #endregion
    }
}
