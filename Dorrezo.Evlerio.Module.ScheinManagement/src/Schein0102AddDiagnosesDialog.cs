using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Client.Dialogs;

namespace Dorrezo.Evlerio.Module.ScheinManagement
{
    /// <summary>
    /// Offers the diagnoses of a referral (Muster 10) for taking over: each row is taken as a
    /// diagnosis of the Schein, as a permanent diagnosis of the patient, or not at all. The
    /// referral editor stores the two lists (written from Schein0102EditControl, its caller).
    /// </summary>
    public class Schein0102AddDiagnosesDialog : DialogBase
    {
        private readonly List<CustomDiagnosis> _Diagnoses;
        private readonly DataGridView _Grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };

        public Schein0102AddDiagnosesDialog(List<CustomDiagnosis> diagnosen, long scheinId)
        {
            _Diagnoses = diagnosen ?? new List<CustomDiagnosis>();
            NeueDiagnosen = new List<CustomDiagnosis>();
            NeueDauerdiagnosen = new List<PermanentDiagnosis>();
            Text = "Diagnosen übernehmen";
            _Grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Diagnose", ReadOnly = true, FillWeight = 300 });
            _Grid.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "Scheindiagnose" });
            _Grid.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "Dauerdiagnose" });
            foreach (CustomDiagnosis dia in _Diagnoses)
                _Grid.Rows.Add(dia.FK6001 + " " + dia.CustomText, true, false);
            ContentPanel.Controls.Add(_Grid);
            OkBtn.Click += (s, e) => TakeChoice();
        }

        /// <summary>The diagnoses chosen for the Schein.</summary>
        public List<CustomDiagnosis> NeueDiagnosen { get; private set; }

        /// <summary>The diagnoses chosen as permanent diagnoses of the patient.</summary>
        public List<PermanentDiagnosis> NeueDauerdiagnosen { get; private set; }

        private void TakeChoice()
        {
            _Grid.EndEdit();
            NeueDiagnosen.Clear();
            NeueDauerdiagnosen.Clear();
            for (int i = 0; i < _Diagnoses.Count; i++)
            {
                if (true.Equals(_Grid.Rows[i].Cells[1].Value)) NeueDiagnosen.Add(_Diagnoses[i]);
                if (true.Equals(_Grid.Rows[i].Cells[2].Value)) NeueDauerdiagnosen.Add(new PermanentDiagnosis { CustomDiagnosis = _Diagnoses[i] });
            }
        }
    }
}
