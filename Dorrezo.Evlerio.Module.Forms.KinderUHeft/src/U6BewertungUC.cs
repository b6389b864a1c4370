/*
 * Edits the U6 examination data of a child examination booklet through bindingSource1, which the
 * constructor points at the booklet's U6BOInstanz, and turns typed ICD codes into diagnosis
 * descriptions. InitializeComponent attaches the Leave handlers of the eight code boxes, four
 * confirmed and four suspected. When a code box holds text, its handler calls GetPatientDiagnosis,
 * which asks IDiagnosisService for the matching diagnosis and writes its FK6100 text into the
 * read-only box beside the code. For suspected diagnoses, the free-text "Klartext" box is editable
 * and white only while a code is present and resolved; otherwise it is read-only and WhiteSmoke.
 * The constructor sets that same state once from the stored record, and a shared TextChanged
 * handler keeps each description box's tooltip equal to its text.
 */
using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Beo.Diagnoses;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public partial class U6BewertungUC : Mutterpass.UI.ErrorProviderControl
    {
        #region Construction
        /// <summary>
        /// Only builds the layout: the binding source keeps the design-time U6BO type as its
        /// source, and the patient fields, tooltip handlers and Klartext states are not set up.
        /// </summary>
        public U6BewertungUC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// pKinderuntersuchungsheft is dereferenced at once, so it must not be null.
        /// </summary>
        public U6BewertungUC(KinderuntersuchungsheftBO pKinderuntersuchungsheft)
        {
            InitializeComponent();
            // Replaces the design-time type with the real U6 object, so every bound box now reads
            // and writes its properties. The inherited _errorProvider is pointed at the same
            // source.
            bindingSource1.DataSource = pKinderuntersuchungsheft.U6BOInstanz;
            this._errorProvider.DataSource = bindingSource1;


            // Birth date and gender are not data-bound: both are copied once into read-only
            // controls and do not follow later changes to the booklet.
            _dtpU6BodyGeburtsdatum.Value = pKinderuntersuchungsheft.PatientBirthDate;
            _tbKUHPatientGender.Text = pKinderuntersuchungsheft.GenderText;

            //Kurzinfo Gesicherte Diagnosen
            _tbU6BodyGesicherteDiagnoseText1.TextChanged += _TextChanged;
            // All eight description boxes share _TextChanged, so later lookups also refresh their
            // tooltips.
            _tbU6BodyGesicherteDiagnoseText2.TextChanged += _TextChanged;
            _tbU6BodyGesicherteDiagnoseText3.TextChanged += _TextChanged;
            _tbU6BodyGesicherteDiagnoseText4.TextChanged += _TextChanged;

            //Kurzinfo Verdachtsdiagnosen
            _tbU6BodyVerdachtsdiagnoseText1.TextChanged += _TextChanged;
            _tbU6BodyVerdachtsdiagnoseText2.TextChanged += _TextChanged;
            _tbU6BodyVerdachtsdiagnoseText3.TextChanged += _TextChanged;
            _tbU6BodyVerdachtsdiagnoseText4.TextChanged += _TextChanged;

            //Kurzinfo Klartext für Diagnose
            SetPropertyOfAbVerdachtsdiagnosen(pKinderuntersuchungsheft);
        }

        #endregion



        #region Methods

        /// <summary>
        /// Resolves pICD by FK6001 and returns the diagnosis's FK6100 text. If there is no match,
        /// it shows SR.Error_NoMatch_ICD10, empties pICDTextField, locks pICDTextFieldForDiagnoses
        /// when one is passed (read-only, WhiteSmoke) and returns an empty string. Callers learn of
        /// the failure by finding the code box empty afterwards. For example, an unknown code in
        /// suspected slot 2 leaves the code and the description both empty and the Klartext box
        /// locked.
        /// </summary>
        private string GetPatientDiagnosis(string pICD, TextBox pICDTextField, TextBox pICDTextFieldForDiagnoses)
        {
            Diagnosis diagnosis = ServiceManager.GetService<IDiagnosisService>().GetDiagnosisByFK6001(pICD);

            if (diagnosis != null)
            {
                return diagnosis.FK6100;
            }
            else
            {
                MessageDialog.ShowError(SR.Error_NoMatch_ICD10);
                pICDTextField.Text = string.Empty;
                if (pICDTextFieldForDiagnoses != null)
                {
                    pICDTextFieldForDiagnoses.ReadOnly = true;
                    pICDTextFieldForDiagnoses.BackColor = System.Drawing.Color.WhiteSmoke;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// For each suspected slot 1–4, the stored code decides the Klartext box: null or "" locks
        /// it, anything else unlocks it. The stored code is not looked up here, so a saved code
        /// unlocks its box even if the service would not resolve it. With a null U6BOInstanz
        /// nothing is changed, and the boxes keep their designer state.
        /// </summary>
        private void SetPropertyOfAbVerdachtsdiagnosen(KinderuntersuchungsheftBO pKinderuntersuchungsheft)
        {
            if (pKinderuntersuchungsheft.U6BOInstanz != null)
            {
                if (pKinderuntersuchungsheft.U6BOInstanz.U6BodyVerdachtsdiagnose1 == null || string.Empty.Equals(pKinderuntersuchungsheft.U6BOInstanz.U6BodyVerdachtsdiagnose1))
                {
                    _tbU6BodyAbzuklaerendeVerdachtsdiagnoseText1.ReadOnly = true;
                    _tbU6BodyAbzuklaerendeVerdachtsdiagnoseText1.BackColor = System.Drawing.Color.WhiteSmoke;
                }
                else
                {
                    _tbU6BodyAbzuklaerendeVerdachtsdiagnoseText1.ReadOnly = false;
                    _tbU6BodyAbzuklaerendeVerdachtsdiagnoseText1.BackColor = System.Drawing.Color.White;
                }

                if (pKinderuntersuchungsheft.U6BOInstanz.U6BodyVerdachtsdiagnose2 == null || string.Empty.Equals(pKinderuntersuchungsheft.U6BOInstanz.U6BodyVerdachtsdiagnose2))
                {
                    _tbU6BodyAbzuklaerendeVerdachtsdiagnoseText2.ReadOnly = true;
                    _tbU6BodyAbzuklaerendeVerdachtsdiagnoseText2.BackColor = System.Drawing.Color.WhiteSmoke;
                }
                else
                {
                    _tbU6BodyAbzuklaerendeVerdachtsdiagnoseText2.ReadOnly = false;
                    _tbU6BodyAbzuklaerendeVerdachtsdiagnoseText2.BackColor = System.Drawing.Color.White;
                }

                if (pKinderuntersuchungsheft.U6BOInstanz.U6BodyVerdachtsdiagnose3 == null || string.Empty.Equals(pKinderuntersuchungsheft.U6BOInstanz.U6BodyVerdachtsdiagnose3))
                {
                    _tbU6BodyAbzuklaerendeVerdachtsdiagnoseText3.ReadOnly = true;
                    _tbU6BodyAbzuklaerendeVerdachtsdiagnoseText3.BackColor = System.Drawing.Color.WhiteSmoke;
                }
                else
                {
                    _tbU6BodyAbzuklaerendeVerdachtsdiagnoseText3.ReadOnly = false;
                    _tbU6BodyAbzuklaerendeVerdachtsdiagnoseText3.BackColor = System.Drawing.Color.White;
                }

                if (pKinderuntersuchungsheft.U6BOInstanz.U6BodyVerdachtsdiagnose4 == null || string.Empty.Equals(pKinderuntersuchungsheft.U6BOInstanz.U6BodyVerdachtsdiagnose4))
                {
                    _tbU6BodyAbzuklaerendeVerdachtsdiagnoseText4.ReadOnly = true;
                    _tbU6BodyAbzuklaerendeVerdachtsdiagnoseText4.BackColor = System.Drawing.Color.WhiteSmoke;
                }
                else
                {
                    _tbU6BodyAbzuklaerendeVerdachtsdiagnoseText4.ReadOnly = false;
                    _tbU6BodyAbzuklaerendeVerdachtsdiagnoseText4.BackColor = System.Drawing.Color.White;
                }
            }
        }

        /// <summary>
        /// Only a non-empty code triggers a lookup; leaving an empty box changes nothing. Null is
        /// passed because confirmed diagnoses have no Klartext box to lock.
        /// </summary>
        private void _tbU6BodyGesicherteDiagnose1_Leave(object sender, EventArgs e)
        {
            if (!_tbU6BodyGesicherteDiagnose1.Text.Equals(string.Empty))
            {
                _tbU6BodyGesicherteDiagnoseText1.Text = GetPatientDiagnosis(_tbU6BodyGesicherteDiagnose1.Text, _tbU6BodyGesicherteDiagnose1, null);
                return;
            }
        }

        /// <summary>
        /// Same flow as slot 1, for confirmed slot 2.
        /// </summary>
        private void _tbU6BodyGesicherteDiagnose2_Leave(object sender, EventArgs e)
        {
            if (!_tbU6BodyGesicherteDiagnose2.Text.Equals(string.Empty))
            {
                _tbU6BodyGesicherteDiagnoseText2.Text = GetPatientDiagnosis(_tbU6BodyGesicherteDiagnose2.Text, _tbU6BodyGesicherteDiagnose2, null);
                return;
            }
        }

        /// <summary>
        /// Same flow as slot 1, for confirmed slot 3.
        /// </summary>
        private void _tbU6BodyGesicherteDiagnose3_Leave(object sender, EventArgs e)
        {
            if (!_tbU6BodyGesicherteDiagnose3.Text.Equals(string.Empty))
            {
                _tbU6BodyGesicherteDiagnoseText3.Text = GetPatientDiagnosis(_tbU6BodyGesicherteDiagnose3.Text, _tbU6BodyGesicherteDiagnose3, null);
                return;
            }
        }

        /// <summary>
        /// Same flow as slot 1, for confirmed slot 4.
        /// </summary>
        private void _tbU6BodyGesicherteDiagnose4_Leave(object sender, EventArgs e)
        {
            if (!_tbU6BodyGesicherteDiagnose4.Text.Equals(string.Empty))
            {
                _tbU6BodyGesicherteDiagnoseText4.Text = GetPatientDiagnosis(_tbU6BodyGesicherteDiagnose4.Text, _tbU6BodyGesicherteDiagnose4, null);
                return;
            }
        }

        /// <summary>
        /// Has three outcomes. An empty code locks the Klartext box. A resolved code fills the
        /// description and unlocks the box. An unresolved code is emptied by GetPatientDiagnosis,
        /// which also locks the box.
        /// </summary>
        private void _tbU6BodyVerdachtsdiagnose1_Leave(object sender, EventArgs e)
        {
            if (!_tbU6BodyVerdachtsdiagnose1.Text.Equals(string.Empty))
            {
                _tbU6BodyVerdachtsdiagnoseText1.Text = GetPatientDiagnosis(_tbU6BodyVerdachtsdiagnose1.Text, _tbU6BodyVerdachtsdiagnose1, _tbU6BodyAbzuklaerendeVerdachtsdiagnoseText1);

                // The code box is checked again because a failed lookup has just emptied it.
                // Without this check, the Klartext box would be unlocked next to a rejected code.
                if (!_tbU6BodyVerdachtsdiagnose1.Text.Equals(string.Empty))
                {
                    _tbU6BodyAbzuklaerendeVerdachtsdiagnoseText1.ReadOnly = false;
                    _tbU6BodyAbzuklaerendeVerdachtsdiagnoseText1.BackColor = System.Drawing.Color.White;
                    return;
                }
            }
            else
            {
                _tbU6BodyAbzuklaerendeVerdachtsdiagnoseText1.ReadOnly = true;
                _tbU6BodyAbzuklaerendeVerdachtsdiagnoseText1.BackColor = System.Drawing.Color.WhiteSmoke;
                return;
            }
        }

        /// <summary>
        /// Same three-way flow as slot 1, for suspected slot 2.
        /// </summary>
        private void _tbU6BodyVerdachtsdiagnose2_Leave(object sender, EventArgs e)
        {
            if (!_tbU6BodyVerdachtsdiagnose2.Text.Equals(string.Empty))
            {
                _tbU6BodyVerdachtsdiagnoseText2.Text = GetPatientDiagnosis(_tbU6BodyVerdachtsdiagnose2.Text, _tbU6BodyVerdachtsdiagnose2, _tbU6BodyAbzuklaerendeVerdachtsdiagnoseText2);

                if (!_tbU6BodyVerdachtsdiagnose2.Text.Equals(string.Empty))
                {
                    _tbU6BodyAbzuklaerendeVerdachtsdiagnoseText2.ReadOnly = false;
                    _tbU6BodyAbzuklaerendeVerdachtsdiagnoseText2.BackColor = System.Drawing.Color.White;
                    return;
                }
            }
            else
            {
                _tbU6BodyAbzuklaerendeVerdachtsdiagnoseText2.ReadOnly = true;
                _tbU6BodyAbzuklaerendeVerdachtsdiagnoseText2.BackColor = System.Drawing.Color.WhiteSmoke;
                return;
            }
        }

        /// <summary>
        /// Same three-way flow as slot 1, for suspected slot 3.
        /// </summary>
        private void _tbU6BodyVerdachtsdiagnose3_Leave(object sender, EventArgs e)
        {
            if (!_tbU6BodyVerdachtsdiagnose3.Text.Equals(string.Empty))
            {
                _tbU6BodyVerdachtsdiagnoseText3.Text = GetPatientDiagnosis(_tbU6BodyVerdachtsdiagnose3.Text, _tbU6BodyVerdachtsdiagnose3, _tbU6BodyAbzuklaerendeVerdachtsdiagnoseText3);

                if (!_tbU6BodyVerdachtsdiagnose3.Text.Equals(string.Empty))
                {
                    _tbU6BodyAbzuklaerendeVerdachtsdiagnoseText3.ReadOnly = false;
                    _tbU6BodyAbzuklaerendeVerdachtsdiagnoseText3.BackColor = System.Drawing.Color.White;
                    return;
                }
            }
            else
            {
                _tbU6BodyAbzuklaerendeVerdachtsdiagnoseText3.ReadOnly = true;
                _tbU6BodyAbzuklaerendeVerdachtsdiagnoseText3.BackColor = System.Drawing.Color.WhiteSmoke;
                return;
            }
        }

        /// <summary>
        /// Same three-way flow as slot 1, for suspected slot 4.
        /// </summary>
        private void _tbU6BodyVerdachtsdiagnose4_Leave(object sender, EventArgs e)
        {
            if (!_tbU6BodyVerdachtsdiagnose4.Text.Equals(string.Empty))
            {
                _tbU6BodyVerdachtsdiagnoseText4.Text = GetPatientDiagnosis(_tbU6BodyVerdachtsdiagnose4.Text, _tbU6BodyVerdachtsdiagnose4, _tbU6BodyAbzuklaerendeVerdachtsdiagnoseText4);

                if (!_tbU6BodyVerdachtsdiagnose4.Text.Equals(string.Empty))
                {
                    _tbU6BodyAbzuklaerendeVerdachtsdiagnoseText4.ReadOnly = false;
                    _tbU6BodyAbzuklaerendeVerdachtsdiagnoseText4.BackColor = System.Drawing.Color.White;
                    return;
                }
            }
            else
            {
                _tbU6BodyAbzuklaerendeVerdachtsdiagnoseText4.ReadOnly = true;
                _tbU6BodyAbzuklaerendeVerdachtsdiagnoseText4.BackColor = System.Drawing.Color.WhiteSmoke;
                return;
            }
        }

        //Shows the corresponding diagnose description when mouse hover the tbox
        private void _TextChanged(object sender, EventArgs e)
        {
            // The cast holds because the constructor attaches this handler to TextBoxes only. The
            // description boxes are one line high but can hold up to 255 characters, so the
            // tooltip shows the full text. The designer sets _tipDiagnose to appear after 150 ms
            // and stay for 10 seconds.
            _tipDiagnose.SetToolTip((TextBox)sender, ((TextBox)sender).Text);
        }

        #endregion
    }
}
