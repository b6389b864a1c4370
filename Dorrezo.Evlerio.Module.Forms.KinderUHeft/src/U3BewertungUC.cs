/*
 * Drives the U3 assessment panel. The constructor binds the designer's controls to the record's U3
 * object, shows birth date and gender, and locks or unlocks each suspected-diagnosis free-text box
 * according to whether its code is stored. When the user leaves an ICD code box, its Leave handler
 * passes the code to GetPatientDiagnosis. That method looks the code up through the diagnosis
 * service and returns the description for the read-only box beside it, or shows an error and
 * clears the code when nothing matches. A suspected-diagnosis free-text box is editable only while
 * its code is present, and every description box shows its full text as a tooltip.
 */
using System;
using System.Windows.Forms;

using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Beo.MutterKindPaket;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI {
    public partial class U3BewertungUC : Mutterpass.UI.ErrorProviderControl {
        /// <summary>
        /// Resolves the first suspected-diagnosis code when focus leaves its box and keeps the
        /// matching free-text box in step with it. The handlers for rows 2 to 4 below repeat these
        /// steps for their own controls.
        /// </summary>
        private void _tbU3BodyVerdachtsdiagnose1_Leave(object sender, EventArgs e) {
            if (!_tbU3BodyVerdachtsdiagnose1.Text.Equals(string.Empty)) {
                _tbU3BodyVerdachtsdiagnoseText1.Text = GetPatientDiagnosis(_tbU3BodyVerdachtsdiagnose1.Text, _tbU3BodyVerdachtsdiagnose1, _tbU3BodyAbzuklaerendeVerdachtsdiagnoseText1);

                // Checked again because GetPatientDiagnosis empties the code box after a failed
                // lookup and locks the free-text box itself. Only a code that matched unlocks the
                // free-text box.
                if (!_tbU3BodyVerdachtsdiagnose1.Text.Equals(string.Empty)) {
                    _tbU3BodyAbzuklaerendeVerdachtsdiagnoseText1.ReadOnly = false;
                    _tbU3BodyAbzuklaerendeVerdachtsdiagnoseText1.BackColor = System.Drawing.Color.White;
                }
            }
            else {
                // An empty code locks the free-text box again (read-only, grey), but any text
                // already typed into it stays.
                _tbU3BodyAbzuklaerendeVerdachtsdiagnoseText1.ReadOnly = true;
                _tbU3BodyAbzuklaerendeVerdachtsdiagnoseText1.BackColor = System.Drawing.Color.WhiteSmoke;
            }
        }

        /// <summary>
        /// Same steps as the row 1 handler, for suspected diagnosis 2.
        /// </summary>
        private void _tbU3BodyVerdachtsdiagnose2_Leave(object sender, EventArgs e) {
            if (!_tbU3BodyVerdachtsdiagnose2.Text.Equals(string.Empty)) {
                _tbU3BodyVerdachtsdiagnoseText2.Text = GetPatientDiagnosis(_tbU3BodyVerdachtsdiagnose2.Text, _tbU3BodyVerdachtsdiagnose2, _tbU3BodyAbzuklaerendeVerdachtsdiagnoseText2);

                if (!_tbU3BodyVerdachtsdiagnose2.Text.Equals(string.Empty)) {
                    _tbU3BodyAbzuklaerendeVerdachtsdiagnoseText2.ReadOnly = false;
                    _tbU3BodyAbzuklaerendeVerdachtsdiagnoseText2.BackColor = System.Drawing.Color.White;
                }
            }
            else {
                _tbU3BodyAbzuklaerendeVerdachtsdiagnoseText2.ReadOnly = true;
                _tbU3BodyAbzuklaerendeVerdachtsdiagnoseText2.BackColor = System.Drawing.Color.WhiteSmoke;
            }
        }

        /// <summary>
        /// Same steps as the row 1 handler, for suspected diagnosis 3.
        /// </summary>
        private void _tbU3BodyVerdachtsdiagnose3_Leave(object sender, EventArgs e) {
            if (!_tbU3BodyVerdachtsdiagnose3.Text.Equals(string.Empty)) {
                _tbU3BodyVerdachtsdiagnoseText3.Text = GetPatientDiagnosis(_tbU3BodyVerdachtsdiagnose3.Text, _tbU3BodyVerdachtsdiagnose3, _tbU3BodyAbzuklaerendeVerdachtsdiagnoseText3);

                if (!_tbU3BodyVerdachtsdiagnose3.Text.Equals(string.Empty)) {
                    _tbU3BodyAbzuklaerendeVerdachtsdiagnoseText3.ReadOnly = false;
                    _tbU3BodyAbzuklaerendeVerdachtsdiagnoseText3.BackColor = System.Drawing.Color.White;
                }
            }
            else {
                _tbU3BodyAbzuklaerendeVerdachtsdiagnoseText3.ReadOnly = true;
                _tbU3BodyAbzuklaerendeVerdachtsdiagnoseText3.BackColor = System.Drawing.Color.WhiteSmoke;
            }
        }

        /// <summary>
        /// Same steps as the row 1 handler, for suspected diagnosis 4.
        /// </summary>
        private void _tbU3BodyVerdachtsdiagnose4_Leave(object sender, EventArgs e) {
            if (!_tbU3BodyVerdachtsdiagnose4.Text.Equals(string.Empty)) {
                _tbU3BodyVerdachtsdiagnoseText4.Text = GetPatientDiagnosis(_tbU3BodyVerdachtsdiagnose4.Text, _tbU3BodyVerdachtsdiagnose4, _tbU3BodyAbzuklaerendeVerdachtsdiagnoseText4);

                if (!_tbU3BodyVerdachtsdiagnose4.Text.Equals(string.Empty)) {
                    _tbU3BodyAbzuklaerendeVerdachtsdiagnoseText4.ReadOnly = false;
                    _tbU3BodyAbzuklaerendeVerdachtsdiagnoseText4.BackColor = System.Drawing.Color.White;
                }
            }
            else {
                _tbU3BodyAbzuklaerendeVerdachtsdiagnoseText4.ReadOnly = true;
                _tbU3BodyAbzuklaerendeVerdachtsdiagnoseText4.BackColor = System.Drawing.Color.WhiteSmoke;
            }
        }

        /// <summary>
        /// Looks up pICD by FK6001 through the registered IDiagnosisService and returns that
        /// diagnosis' FK6100 value as the description text. When nothing matches, it shows the
        /// error message, clears pICDTextField and returns an empty string, so the caller blanks
        /// the description box as well.
        /// </summary>
        private string GetPatientDiagnosis(string pICD, System.Windows.Forms.TextBox pICDTextField, System.Windows.Forms.TextBox pICDTextFieldForDiagnoses) {
            Dorrezo.Evlerio.Beo.Diagnoses.Diagnosis diagnosis =
                ServiceManager.GetService<IDiagnosisService>().GetDiagnosisByFK6001(pICD);

            if (diagnosis != null) {
                return diagnosis.FK6100;
            }
            else {
                MessageDialog.ShowError(SR.Error_NoMatch_ICD10);
                pICDTextField.Text = string.Empty;
                // The companion free-text box is optional. The confirmed-diagnosis handlers pass
                // null, so only suspected rows are locked here.
                if (pICDTextFieldForDiagnoses != null) {
                    pICDTextFieldForDiagnoses.ReadOnly = true;
                    pICDTextFieldForDiagnoses.BackColor = System.Drawing.Color.WhiteSmoke;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Confirmed diagnoses have no free-text box, so null is passed and only the description is
        /// filled. An empty code skips the lookup and leaves the description box as it was;
        /// handlers 2 to 4 below work the same way.
        /// </summary>
        private void _tbU3BodyGesicherteDiagnose1_Leave(object sender, EventArgs e) {
            if (!_tbU3BodyGesicherteDiagnose1.Text.Equals(string.Empty)) {
                _tbU3BodyGesicherteDiagnoseText1.Text = GetPatientDiagnosis(_tbU3BodyGesicherteDiagnose1.Text, _tbU3BodyGesicherteDiagnose1, null);
            }
        }

        private void _tbU3BodyGesicherteDiagnose2_Leave(object sender, EventArgs e) {
            if (!_tbU3BodyGesicherteDiagnose2.Text.Equals(string.Empty)) {
                _tbU3BodyGesicherteDiagnoseText2.Text = GetPatientDiagnosis(_tbU3BodyGesicherteDiagnose2.Text, _tbU3BodyGesicherteDiagnose2, null);
            }
        }

        private void _tbU3BodyGesicherteDiagnose3_Leave(object sender, EventArgs e) {
            if (!_tbU3BodyGesicherteDiagnose3.Text.Equals(string.Empty)) {
                _tbU3BodyGesicherteDiagnoseText3.Text = GetPatientDiagnosis(_tbU3BodyGesicherteDiagnose3.Text, _tbU3BodyGesicherteDiagnose3, null);
            }
        }

        private void _tbU3BodyGesicherteDiagnose4_Leave(object sender, EventArgs e) {
            if (!_tbU3BodyGesicherteDiagnose4.Text.Equals(string.Empty)) {
                _tbU3BodyGesicherteDiagnoseText4.Text = GetPatientDiagnosis(_tbU3BodyGesicherteDiagnose4.Text, _tbU3BodyGesicherteDiagnose4, null);
            }
        }

        /// <summary>
        /// Only builds the controls. No data source is set, so the panel is not tied to any record.
        /// </summary>
        public U3BewertungUC() {
            InitializeComponent();
        }

        /// <summary>
        /// InitializeComponent must run first because every following step uses the controls it
        /// creates. pKinderuntersuchungsheft is dereferenced at once, so it must not be null.
        /// </summary>
        public U3BewertungUC(KinderuntersuchungsheftBO pKinderuntersuchungsheft) {
            InitializeComponent();

            bindingSource1.DataSource = pKinderuntersuchungsheft.U3BOInstanz;
            // The error provider is pointed at the same binding source as the controls, so it
            // reports on the same U3 object.
            _errorProvider.DataSource = bindingSource1;

            // Birth date and gender are copied from the record once and are not bound. Their boxes
            // are read-only, so the user cannot change them here.
            _dtpU3BodyGeburtsdatum.Value = pKinderuntersuchungsheft.PatientBirthDate;
            _tbKUHPatientGender.Text = pKinderuntersuchungsheft.GenderText;

            // Wires the eight description boxes to one shared handler, so later text changes
            // refresh their tooltips, including the text that the Leave handlers write.
            _tbU3BodyGesicherteDiagnoseText1.TextChanged += new EventHandler(_TextChanged);
            _tbU3BodyGesicherteDiagnoseText2.TextChanged += new EventHandler(_TextChanged);
            _tbU3BodyGesicherteDiagnoseText3.TextChanged += new EventHandler(_TextChanged);
            _tbU3BodyGesicherteDiagnoseText4.TextChanged += new EventHandler(_TextChanged);
            _tbU3BodyVerdachtsdiagnoseText1.TextChanged += new EventHandler(_TextChanged);
            _tbU3BodyVerdachtsdiagnoseText2.TextChanged += new EventHandler(_TextChanged);
            _tbU3BodyVerdachtsdiagnoseText3.TextChanged += new EventHandler(_TextChanged);
            _tbU3BodyVerdachtsdiagnoseText4.TextChanged += new EventHandler(_TextChanged);
            // Sets the starting lock state of the four free-text boxes from the stored codes. The
            // Leave handlers only act after the user leaves a code box, so the starting state is
            // not set anywhere else.
            SetPropertyOfAbVerdachtsdiagnosen(pKinderuntersuchungsheft);
        }

        /// <summary>
        /// A null or empty stored code locks the matching free-text box (read-only, WhiteSmoke),
        /// and any other value unlocks it (White). If U3BOInstanz is null, nothing changes and the
        /// boxes keep their designer state, which is editable and white.
        /// </summary>
        private void SetPropertyOfAbVerdachtsdiagnosen(KinderuntersuchungsheftBO pKinderuntersuchungsheft) {
            if (pKinderuntersuchungsheft.U3BOInstanz != null) {
                if (pKinderuntersuchungsheft.U3BOInstanz.U3BodyVerdachtsdiagnose1 == null || string.Empty.Equals(pKinderuntersuchungsheft.U3BOInstanz.U3BodyVerdachtsdiagnose1)) {
                    _tbU3BodyAbzuklaerendeVerdachtsdiagnoseText1.ReadOnly = true;
                    _tbU3BodyAbzuklaerendeVerdachtsdiagnoseText1.BackColor = System.Drawing.Color.WhiteSmoke;
                }
                else {
                    _tbU3BodyAbzuklaerendeVerdachtsdiagnoseText1.ReadOnly = false;
                    _tbU3BodyAbzuklaerendeVerdachtsdiagnoseText1.BackColor = System.Drawing.Color.White;
                }
                if (pKinderuntersuchungsheft.U3BOInstanz.U3BodyVerdachtsdiagnose2 == null || string.Empty.Equals(pKinderuntersuchungsheft.U3BOInstanz.U3BodyVerdachtsdiagnose2)) {
                    _tbU3BodyAbzuklaerendeVerdachtsdiagnoseText2.ReadOnly = true;
                    _tbU3BodyAbzuklaerendeVerdachtsdiagnoseText2.BackColor = System.Drawing.Color.WhiteSmoke;
                }
                else {
                    _tbU3BodyAbzuklaerendeVerdachtsdiagnoseText2.ReadOnly = false;
                    _tbU3BodyAbzuklaerendeVerdachtsdiagnoseText2.BackColor = System.Drawing.Color.White;
                }

                if (pKinderuntersuchungsheft.U3BOInstanz.U3BodyVerdachtsdiagnose3 == null || string.Empty.Equals(pKinderuntersuchungsheft.U3BOInstanz.U3BodyVerdachtsdiagnose3)) {
                    _tbU3BodyAbzuklaerendeVerdachtsdiagnoseText3.ReadOnly = true;
                    _tbU3BodyAbzuklaerendeVerdachtsdiagnoseText3.BackColor = System.Drawing.Color.WhiteSmoke;
                }
                else {
                    _tbU3BodyAbzuklaerendeVerdachtsdiagnoseText3.ReadOnly = false;
                    _tbU3BodyAbzuklaerendeVerdachtsdiagnoseText3.BackColor = System.Drawing.Color.White;
                }

                if (pKinderuntersuchungsheft.U3BOInstanz.U3BodyVerdachtsdiagnose4 == null || string.Empty.Equals(pKinderuntersuchungsheft.U3BOInstanz.U3BodyVerdachtsdiagnose4)) {
                    _tbU3BodyAbzuklaerendeVerdachtsdiagnoseText4.ReadOnly = true;
                    _tbU3BodyAbzuklaerendeVerdachtsdiagnoseText4.BackColor = System.Drawing.Color.WhiteSmoke;
                }
                else {
                    _tbU3BodyAbzuklaerendeVerdachtsdiagnoseText4.ReadOnly = false;
                    _tbU3BodyAbzuklaerendeVerdachtsdiagnoseText4.BackColor = System.Drawing.Color.White;
                }
            }
        }

        /// <summary>
        /// Sets the tooltip to the box's whole text, so a description longer than the box can show
        /// is still readable. The cast assumes sender is a TextBox, which holds for every box
        /// subscribed in the constructor.
        /// </summary>
        private void _TextChanged(object sender, EventArgs e) {
            _tipDiagnose.SetToolTip((TextBox)sender, ((TextBox)sender).Text);
        }
    }
}
