/*
 * Hosts a diagnoses control that fills the content panel, shows a marquee progress bar while that
 * control searches, and on OK saves any pending changes, then announces them with the patient's
 * ID. The parameterless constructor only builds the designer layout, while the four-argument one
 * creates and wires the control that the OK handler relies on.
 */
using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Dialogs;

namespace Dorrezo.Evlerio.Module.Patient.Diagnoses.Dialogs
{
    public partial class DiagnosesAcountableDialog : DialogBase
    {
        /// <summary>
        /// Static, so subscribers hear saves from every instance of this dialog, and their handlers
        /// stay attached until they are removed.
        /// </summary>
        public static event EventHandler<DiagnosesChangedEventArgs> DiagnosesChanged;

        private DiagnosesAccountableControl _diagAcctblControl;

        public DiagnosesAcountableDialog()
        {
            InitializeComponent();
        }

        public DiagnosesAcountableDialog(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, long userId, DiagnosesAccountableDialogMode mode, bool areAKRActivated)
            : this()
        {
            _diagAcctblControl = new DiagnosesAccountableControl(this, patient, userId, mode, areAKRActivated);
            _diagAcctblControl.Dock = DockStyle.Fill;
            ContentPanel.Controls.Add(_diagAcctblControl);
            _diagAcctblControl.SearchInitiated += _diagAcctblControl_SearchInitiated;
            _diagAcctblControl.SearchFinished += _diagAcctblControl_SearchFinished;
        }

        void _diagAcctblControl_SearchFinished(object sender, EventArgs e)
        {
            // Hides the marquee bar and asks for a repaint once the control reports its search is
            // done.
            pbWait.Visible = false;
            Invalidate();
        }

        void _diagAcctblControl_SearchInitiated(object sender, EventArgs e)
        {
            pbWait.Visible = true;
            Invalidate();
        }

        protected override void OnOkButtonClick(System.ComponentModel.CancelEventArgs e)
        {
            base.OnOkButtonClick(e);

            if (_diagAcctblControl.HasChanges)
            {
                _diagAcctblControl.SaveChanges();
                // The event is raised only after SaveChanges returns, and only when the control
                // reported changes.
                if (DiagnosesChanged != null)
                {
                    DiagnosesChanged(this, new DiagnosesChangedEventArgs(_diagAcctblControl.CurrentPatient.PatientID));
                }
            }
        }
    }
}
