/*
 * Wraps the diagnosis activation control in a DialogBase window. The parameterless constructor
 * builds the dialog and hides its cancel button; the patient constructor then creates the control
 * with this dialog as owner and docks it into the content panel.
 */
using System.Windows.Forms;

using Dorrezo.Evlerio.Client.Dialogs;


namespace Dorrezo.Evlerio.Module.Patient.Diagnoses.Dialogs
{
    public partial class PermanentDiagnosesBlockActivationDialog : DialogBase
    {
        PermanentDiagnosesBlockActivationControl _diagBockActiveControl;

        public PermanentDiagnosesBlockActivationDialog()
        {
            InitializeComponent();
            this.CancelButtonVisible = false;
        }

        public PermanentDiagnosesBlockActivationDialog(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, long userId)
            : this()
        {
            _diagBockActiveControl = new PermanentDiagnosesBlockActivationControl(this, patient, userId);
            _diagBockActiveControl.Dock = DockStyle.Fill;
            this.ContentPanel.Controls.Add(_diagBockActiveControl);
        }
    }
}
