using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Client.Services;

namespace Dorrezo.Evlerio.Module.Patient.Phr.Dialogs
{
    /// <summary>
    /// Lists a patient's record entries (the table of a record filter result) with a tick box each;
    /// on OK the ticked entries are handed back as their texts (<see cref="Selected"/>, for form
    /// fields) or as the entries themselves (<see cref="SelectedEntries"/>).
    /// </summary>
    public class SelectPatientRecordEntryDialog : Form
    {
        private const string ColSelect = "Select";
        private readonly DataGridView _Grid = new DataGridView();
        private readonly List<DataRow> _Rows = new List<DataRow>();

        /// <param name="entries">The record filter's result; its first table holds one row per entry.</param>
        /// <param name="caption">The question shown as the window title.</param>
        /// <param name="showMEPComplete">Passed by the callers for medication plan entries; the list shows every entry's
        /// long text either way (nothing in the record's table tells a shortened plan apart).</param>
        /// <param name="showePAEntries">Entries that came from the ePA are listed too.</param>
        public SelectPatientRecordEntryDialog(DataSet entries, string caption, bool showMEPComplete, bool showePAEntries)
        {
            Text = caption;
            Width = 800;
            Height = 500;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;

            _Grid.Dock = DockStyle.Fill;
            _Grid.AllowUserToAddRows = _Grid.AllowUserToDeleteRows = false;
            _Grid.RowHeadersVisible = false;
            _Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _Grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            _Grid.Columns.Add(new DataGridViewCheckBoxColumn { Name = ColSelect, HeaderText = string.Empty, FillWeight = 8 });
            _Grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "Date", HeaderText = "Datum", ReadOnly = true, FillWeight = 20 });
            _Grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "Type", HeaderText = "Typ", ReadOnly = true, FillWeight = 12 });
            _Grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "Text", HeaderText = "Inhalt", ReadOnly = true, FillWeight = 60 });

            DataTable table = entries != null && entries.Tables.Count > 0 ? entries.Tables[0] : null;
            if (table != null)
            {
                foreach (DataRow row in table.Rows)
                {
                    if (!showePAEntries && Value(row, "ePA") == "1")
                        continue;
                    _Rows.Add(row);
                    _Grid.Rows.Add(false, Value(row, "TimeInserted"), Value(row, "ShortText"), EntryText(row));
                }
            }

            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Right | AnchorStyles.Top };
            Button cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Right | AnchorStyles.Top };
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            cancel.Location = new System.Drawing.Point(buttons.Width - cancel.Width - 8, 6);
            ok.Location = new System.Drawing.Point(cancel.Left - ok.Width - 8, 6);
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            Controls.Add(_Grid);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>The texts of the ticked entries, in the list's order.</summary>
        public List<string> Selected
        {
            get { return TickedRows().Select(EntryText).ToList(); }
        }

        /// <summary>The ticked entries, loaded with their details.</summary>
        public List<PatientRecordEntry> SelectedEntries
        {
            get
            {
                long[] ids = TickedRows().Select(r => Convert.ToInt64(r["IDEntry"])).ToArray();
                if (ids.Length == 0)
                    return new List<PatientRecordEntry>();
                IPatientRecordService service = ServiceManager.GetService<IPatientRecordService>();
                return new List<PatientRecordEntry>(service.GetPhrEntriesWithAttachments(ids));
            }
        }

        private IEnumerable<DataRow> TickedRows()
        {
            for (int i = 0; i < _Rows.Count; i++)
                if (true.Equals(_Grid.Rows[i].Cells[ColSelect].Value))
                    yield return _Rows[i];
        }

        private static string EntryText(DataRow row)
        {
            return Value(row, "DetailTextLong");
        }

        private static string Value(DataRow row, string column)
        {
            return row.Table.Columns.Contains(column) && row[column] != DBNull.Value ? Convert.ToString(row[column]) : string.Empty;
        }
    }
}
