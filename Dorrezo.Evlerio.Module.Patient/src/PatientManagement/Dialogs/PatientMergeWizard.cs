using System;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.PatientManagement.Contacts;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using BeoPatient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;

namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs
{
    /// <summary>
    /// Merges a duplicate patient into the patient shown: the user gives the duplicate's patient
    /// number, checks its data and confirms; the duplicate's records (subtables) and then its
    /// patient row go over to the patient kept (the patient service's merge steps). OK once merged.
    /// </summary>
    public class PatientMergeWizard : Form
    {
        private readonly BeoPatient _KeptPatient;
        private readonly TextBox _TbNumber = new TextBox();
        private readonly Label _LblDissolving = new Label { AutoSize = false };
        private readonly Button _BtnMerge = new Button { Text = "Zusammenführen", Enabled = false };
        private BeoPatient _DissolvingPatient;

        public PatientMergeWizard(BeoPatient keptPatient)
        {
            _KeptPatient = keptPatient;
            Text = "Patienten zusammenführen";
            ClientSize = new Size(520, 220);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;

            Label kept = new Label { AutoSize = false, Text = "Erhalten bleibt: " + Describe(keptPatient) };
            kept.SetBounds(12, 12, 496, 36);
            Label number = new Label { Text = "Patientennummer des Duplikats:", AutoSize = true, Location = new Point(12, 60) };
            _TbNumber.SetBounds(220, 57, 120, 22);
            Button find = new Button { Text = "Suchen" };
            find.SetBounds(348, 56, 88, 24);
            find.Click += (s, e) => FindDissolvingPatient();
            _LblDissolving.SetBounds(12, 92, 496, 60);
            _BtnMerge.SetBounds(314, 184, 110, 26);
            _BtnMerge.Click += (s, e) => Merge();
            Button cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel };
            cancel.SetBounds(430, 184, 78, 26);
            AcceptButton = find;
            CancelButton = cancel;
            Controls.AddRange(new Control[] { kept, number, _TbNumber, find, _LblDissolving, _BtnMerge, cancel });
        }

        private static string Describe(BeoPatient patient)
        {
            return string.Format("{0}, {1} (* {2}), Nr. {3}", patient.Name, patient.FirstName,
                patient.BirthDayAsDateTime.HasValue ? patient.BirthDayAsDateTime.Value.ToString("dd.MM.yyyy") : patient.BirthDate, patient.PatientID);
        }

        private void FindDissolvingPatient()
        {
            _DissolvingPatient = null;
            _BtnMerge.Enabled = false;
            long id;
            if (!long.TryParse(_TbNumber.Text.Trim(), out id) || id == _KeptPatient.PatientID)
            {
                _LblDissolving.Text = "Bitte geben Sie die Nummer eines anderen Patienten ein.";
                return;
            }
            _DissolvingPatient = ServiceManager.GetService<IPatientManagementService>().GetPatientByID(id, this);
            if (_DissolvingPatient == null)
            {
                _LblDissolving.Text = "Es gibt keinen Patienten dieser Nummer.";
                return;
            }
            _LblDissolving.Text = "Wird aufgelöst: " + Describe(_DissolvingPatient) + Environment.NewLine
                + "Alle Daten dieses Patienten gehen auf den erhaltenen Patienten über.";
            _BtnMerge.Enabled = true;
        }

        private void Merge()
        {
            if (_DissolvingPatient == null || MessageDialog.YesNo(this, "Sollen die Patienten jetzt zusammengeführt werden?") != DialogResult.Yes)
                return;

            IPatientManagementService service = ServiceManager.GetService<IPatientManagementService>();
            // The records go over first; the duplicate's patient row only once they all did.
            PatientMergeStatus status = service.MergeSubtables(_DissolvingPatient.PatientID, _KeptPatient.PatientID);
            if (status != null && status.MergeWasSuccessful)
                status = service.MergePatientTable(_DissolvingPatient.PatientID, _KeptPatient.PatientID);
            if (status == null || !status.MergeWasSuccessful)
            {
                MessageDialog.ShowError(this, string.Format("Die Zusammenführung ist fehlgeschlagen{0}{1}",
                    status == null ? string.Empty : ": " + status.PatientTableWithError + Environment.NewLine,
                    status == null ? string.Empty : status.ContainedExceptionMessages));
                return;
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>Closes the dissolved patient's record window, where one is open.</summary>
        public void TryToCloseDissolvingPatient()
        {
            if (_DissolvingPatient == null)
                return;
            string documentId = PatientDocument.GenerateID(_DissolvingPatient.PatientID);
            foreach (IChildWindow child in AppRuntime.LayoutManager.ChildWindows)
            {
                if (child.Document != null && child.Document.DocumentId == documentId)
                {
                    child.Close();
                    return;
                }
            }
        }
    }
}
