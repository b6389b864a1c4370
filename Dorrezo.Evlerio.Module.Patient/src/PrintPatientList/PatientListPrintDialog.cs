using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Dialogs;

namespace Dorrezo.Evlerio.Module.Patient.PrintPatientList
{
    /// <summary>
    /// Defines the <see cref="PatientListPrintDialog" />.
    /// </summary>
    public partial class PatientListPrintDialog : DialogBase, IPatientListPrintDialog
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PatientListPrintDialog"/> class.
        /// </summary>
        public PatientListPrintDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets the PatientPrintType.
        /// </summary>
        public PatientListPrintType PatientPrintType
        {
            get
            {
                // Buttons are checked in order; anything not radioButton1 or radioButton2,
                // including radioButton3, maps to PatientListAll.
                if (this.radioButton1.Checked)
                {
                    return PatientListPrintType.Patient;
                }

                if (this.radioButton2.Checked)
                {
                    return PatientListPrintType.PatientListView;
                }

                return PatientListPrintType.PatientListAll;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether AllowPrintPatient.
        /// </summary>
        public bool AllowPrintPatient
        {
            set
            {
                this.radioButton1.Enabled = value;

                // A disabled radioButton1 must not stay checked, so the selection moves to
                // radioButton2 and PatientPrintType cannot return Patient.
                if (!value)
                {
                    this.radioButton2.Checked = true;
                }
            }

            get
            {
                // Reports whether the option is available, not whether it is selected.
                return this.radioButton1.Enabled;
            }
        }

        #region IPatientListPrintDialog Member

        /// <summary>
        /// The ShowDialog.
        /// </summary>
        /// <returns>The <see cref="DialogResult"/>.</returns>
        DialogResult IPatientListPrintDialog.ShowDialog() => base.ShowDialog();

        #endregion
    }
}
