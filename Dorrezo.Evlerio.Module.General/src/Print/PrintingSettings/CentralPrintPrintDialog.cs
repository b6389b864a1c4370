using System;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings
{
    /// <summary>
    /// The central print's printer choice: one row a form of the batch, each with the printer
    /// profile it prints on. OK hands the form profiles back with the chosen printer profiles.
    /// </summary>
    public class CentralPrintPrintDialog : Form, ICentralPrintPrintDialog
    {
        private readonly DataGridView _Grid = new DataGridView();
        private readonly DataGridViewComboBoxColumn _PrinterColumn = new DataGridViewComboBoxColumn();
        private PrinterProfile[] _PrinterProfiles = new PrinterProfile[0];
        private FormProfile[] _FormProfiles;

        public CentralPrintPrintDialog()
        {
            Text = "Zentraldruck";
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(520, 300);

            _Grid.Location = new Point(12, 12);
            _Grid.Size = new Size(496, 240);
            _Grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _Grid.AllowUserToAddRows = false;
            _Grid.AllowUserToDeleteRows = false;
            _Grid.RowHeadersVisible = false;
            _Grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            _Grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Formular", ReadOnly = true });
            _PrinterColumn.HeaderText = "Druckerprofil";
            _Grid.Columns.Add(_PrinterColumn);

            Button ok = new Button { Text = "Drucken", DialogResult = DialogResult.OK, Location = new Point(352, 264), Size = new Size(75, 25), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Button cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Location = new Point(433, 264), Size = new Size(75, 25), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.AddRange(new Control[] { _Grid, ok, cancel });
            ok.Click += delegate { ApplyChoice(); };
        }

        public PrinterProfile[] PrinterProfiles
        {
            set
            {
                _PrinterProfiles = value ?? new PrinterProfile[0];
                _PrinterColumn.Items.Clear();
                foreach (PrinterProfile profile in _PrinterProfiles)
                    _PrinterColumn.Items.Add(profile.ToString());
                ShowRows();
            }
        }

        public FormProfile[] SelectedFormProfiles
        {
            get { return _FormProfiles; }
            set { _FormProfiles = value; ShowRows(); }
        }

        private void ShowRows()
        {
            _Grid.Rows.Clear();
            if (_FormProfiles == null)
                return;
            foreach (FormProfile profile in _FormProfiles)
            {
                string printer = profile.PrinterProfile == null ? null : profile.PrinterProfile.ToString();
                _Grid.Rows.Add(profile.FormularDisplayName, _PrinterColumn.Items.Contains(printer) ? printer : null);
            }
        }

        // Each form profile gets the printer profile chosen in its row; a row without a choice
        // keeps its profile.
        private void ApplyChoice()
        {
            if (_FormProfiles == null)
                return;
            for (int i = 0; i < _FormProfiles.Length; i++)
            {
                string chosen = _Grid.Rows[i].Cells[1].Value as string;
                PrinterProfile printer = Array.Find(_PrinterProfiles, p => p.ToString() == chosen);
                if (printer != null)
                    _FormProfiles[i].PrinterProfile = printer;
            }
        }
    }
}
