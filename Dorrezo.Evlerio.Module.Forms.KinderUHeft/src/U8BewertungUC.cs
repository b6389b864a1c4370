/*
 * A user control for the U8 assessment of a child examination booklet. Its fields are bound
 * through bindingSource1 to the booklet's U8 object, and birth date and gender are copied in once.
 * When a diagnosis code field loses focus, its handler looks the code up through IDiagnosisService
 * and writes the result into the read-only text box beside it. For suspected diagnoses, whether a
 * code is present also decides whether the matching free-text field can be edited. That editable
 * state is set once from the stored codes at construction and then updated by each Leave handler,
 * while every read-only diagnosis text box shows its full text as a tooltip.
 */
using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Beo.Diagnoses;
using System.Drawing;

/***************************************************************************************
 * Description: Untersuchung U8 des Kinder-Untersuchungsheftes                         *
 ***************************************************************************************/
namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public partial class U8BewertungUC : Mutterpass.UI.ErrorProviderControl
    {
        /// <summary>
        /// Only builds the controls; the booklet constructor chains here so InitializeComponent has
        /// created every field before any of them is touched.
        /// </summary>
        public U8BewertungUC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// pKinderuntersuchungsheft must not be null, because its members are read directly with no
        /// check.
        /// </summary>
        public U8BewertungUC(KinderuntersuchungsheftBO pKinderuntersuchungsheft)
            : this()
        {
            // Replaces the type that the designer gave as the data source with the actual U8
            // object, so the bound fields read from and write to that instance.
            this.bindingSource1.DataSource = pKinderuntersuchungsheft.U8BOInstanz;
            // Points the base class's _errorProvider at the same binding source, so its error
            // marks follow the object the fields edit.
            this._errorProvider.DataSource = bindingSource1;
            // Birth date and gender are not bound. They are copied once here into read-only
            // controls and do not follow later changes to the booklet.
            this._dtpU8BodyGeburtsdatum.Value = pKinderuntersuchungsheft.PatientBirthDate;
            this._tbKUHPatientGender.Text = pKinderuntersuchungsheft.GenderText;
            // Tooltip handlers go only on the eight read-only diagnosis text boxes. Code fields
            // and free-text fields get none, and text written before these lines does not reach a
            // tooltip.
            _tbU8BodyGesicherteDiagnoseText1.TextChanged += new EventHandler(_TextChanged);
            _tbU8BodyGesicherteDiagnoseText2.TextChanged += new EventHandler(_TextChanged);
            _tbU8BodyGesicherteDiagnoseText3.TextChanged += new EventHandler(_TextChanged);
            _tbU8BodyGesicherteDiagnoseText4.TextChanged += new EventHandler(_TextChanged);
            _tbU8BodyVerdachtsdiagnoseText1.TextChanged += new EventHandler(_TextChanged);
            _tbU8BodyVerdachtsdiagnoseText2.TextChanged += new EventHandler(_TextChanged);
            _tbU8BodyVerdachtsdiagnoseText3.TextChanged += new EventHandler(_TextChanged);
            _tbU8BodyVerdachtsdiagnoseText4.TextChanged += new EventHandler(_TextChanged);
            // Leave handlers run only after the user visits a code field, so the editable state of
            // the free-text fields has to be set here from the codes already stored.
            SetPropertyOfAbVerdachtsdiagnosen(pKinderuntersuchungsheft);
        }

        /// <summary>
        /// Returns the diagnosis text for pICD, or an empty string when the service finds no match.
        /// On a miss it clears pICDTextField and, when a companion field is given, makes that field
        /// read-only and grey. Its existing text is left as it is.
        /// </summary>
        private string GetPatientDiagnosis(string pICD, TextBox pICDTextField, TextBox pICDTextFieldForDiagnoses)
        {
            // The service lookup runs on every call, so each Leave with a non-empty code makes one
            // request.
            Diagnosis diag = ServiceManager.GetService<IDiagnosisService>().GetDiagnosisByFK6001(pICD);
            if (diag != null)
            {
                return diag.FK6100;
            }
            else
            {
                // Shows the error dialog before the fields are reset.
                MessageDialog.ShowError(SR.Error_NoMatch_ICD10);
                // Clearing the code here is how the Verdachtsdiagnose handlers tell a miss from a
                // hit: their second emptiness check sees the empty field and leaves the free-text
                // field locked.
                pICDTextField.Text = string.Empty;
                if (pICDTextFieldForDiagnoses != null)
                {
                    pICDTextFieldForDiagnoses.ReadOnly = true;
                    pICDTextFieldForDiagnoses.BackColor = Color.WhiteSmoke;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Sets each of the four free-text fields for suspected diagnoses from the stored code in
        /// the same slot. A null or empty code locks the field and greys it; any other value makes
        /// it editable and white.
        /// </summary>
        private void SetPropertyOfAbVerdachtsdiagnosen(KinderuntersuchungsheftBO pKinderuntersuchungsheft)
        {
            // With no U8 object nothing changes, so the four fields keep their designer state,
            // which is editable.
            if (pKinderuntersuchungsheft.U8BOInstanz != null)
            {
                // Example: a stored U8BodyVerdachtsdiagnose1 of null or "" makes free-text field 1
                // read-only and WhiteSmoke, while any stored code makes it editable and White.
                // Slots 2 to 4 repeat this with their own fields.
                if (pKinderuntersuchungsheft.U8BOInstanz.U8BodyVerdachtsdiagnose1 == null || string.Empty.Equals(pKinderuntersuchungsheft.U8BOInstanz.U8BodyVerdachtsdiagnose1))
                {
                    this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText1.ReadOnly = true;
                    this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText1.BackColor = Color.WhiteSmoke;
                }
                else
                {
                    this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText1.ReadOnly = false;
                    this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText1.BackColor = Color.White;
                }

                if (pKinderuntersuchungsheft.U8BOInstanz.U8BodyVerdachtsdiagnose2 == null || string.Empty.Equals(pKinderuntersuchungsheft.U8BOInstanz.U8BodyVerdachtsdiagnose2))
                {
                    this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText2.ReadOnly = true;
                    this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText2.BackColor = Color.WhiteSmoke;
                }
                else
                {
                    this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText2.ReadOnly = false;
                    this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText2.BackColor = Color.White;
                }

                if (pKinderuntersuchungsheft.U8BOInstanz.U8BodyVerdachtsdiagnose3 == null || string.Empty.Equals(pKinderuntersuchungsheft.U8BOInstanz.U8BodyVerdachtsdiagnose3))
                {
                    this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText3.ReadOnly = true;
                    this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText3.BackColor = Color.WhiteSmoke;
                }
                else
                {
                    this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText3.ReadOnly = false;
                    this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText3.BackColor = Color.White;
                }

                if (pKinderuntersuchungsheft.U8BOInstanz.U8BodyVerdachtsdiagnose4 == null || string.Empty.Equals(pKinderuntersuchungsheft.U8BOInstanz.U8BodyVerdachtsdiagnose4))
                {
                    this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText4.ReadOnly = true;
                    this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText4.BackColor = Color.WhiteSmoke;
                }
                else
                {
                    this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText4.ReadOnly = false;
                    this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText4.BackColor = Color.White;
                }
            }
        }

        /// <summary>
        /// Diagnose im Klartext "übersetzen"
        /// und im Feld Gesicherte Diagnose 1 plazieren
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _tbU8BodyGesicherteDiagnose1_Leave(object sender, EventArgs e)
        {
            // An empty code skips the lookup, so the text field beside it keeps whatever it held
            // before.
            if (!_tbU8BodyGesicherteDiagnose1.Text.Equals(string.Empty))
            {
                // Passes null as the companion because confirmed diagnoses have no free-text field
                // to lock on a miss.
                this._tbU8BodyGesicherteDiagnoseText1.Text = GetPatientDiagnosis(_tbU8BodyGesicherteDiagnose1.Text, this._tbU8BodyGesicherteDiagnose1, null);
            }
        }

        /// <summary>
        /// Diagnose im Klartext "übersetzen" 
        /// und im Feld Gesicherte Diagnose 2 plazieren
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _tbU8BodyGesicherteDiagnose2_Leave(object sender, EventArgs e)
        {
            if (!_tbU8BodyGesicherteDiagnose2.Text.Equals(string.Empty))
            {
                this._tbU8BodyGesicherteDiagnoseText2.Text = GetPatientDiagnosis(_tbU8BodyGesicherteDiagnose2.Text, this._tbU8BodyGesicherteDiagnose2, null);
            }
        }

        /// <summary>
        /// Diagnose im Klartext "übersetzen"  
        /// und im Feld Gesicherte Diagnose 3 plazieren
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _tbU8BodyGesicherteDiagnose3_Leave(object sender, EventArgs e)
        {
            if (!_tbU8BodyGesicherteDiagnose3.Text.Equals(string.Empty))
            {
                this._tbU8BodyGesicherteDiagnoseText3.Text = GetPatientDiagnosis(_tbU8BodyGesicherteDiagnose3.Text, this._tbU8BodyGesicherteDiagnose3, null);
            }
        }

        /// <summary>
        /// Diagnose im Klartext "übersetzen"  
        /// und im Feld Gesicherte Diagnose 4 plazieren
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _tbU8BodyGesicherteDiagnose4_Leave(object sender, EventArgs e)
        {
            if (!_tbU8BodyGesicherteDiagnose4.Text.Equals(string.Empty))
            {
                this._tbU8BodyGesicherteDiagnoseText4.Text = GetPatientDiagnosis(_tbU8BodyGesicherteDiagnose4.Text, this._tbU8BodyGesicherteDiagnose4, null);
            }
        }

        /// <summary>
        /// Diagnose im Klartext "übersetzen" 
        /// und im Feld Verdachtsdiagnose 1 plazieren
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _tbU8BodyVerdachtsdiagnose1_Leave(object sender, EventArgs e)
        {
            if (!_tbU8BodyVerdachtsdiagnose1.Text.Equals(string.Empty))
            {
                // On a miss, GetPatientDiagnosis has already cleared the code field and locked
                // free-text field 1 before the empty result is written to the text box.
                this._tbU8BodyVerdachtsdiagnoseText1.Text = GetPatientDiagnosis(_tbU8BodyVerdachtsdiagnose1.Text, this._tbU8BodyVerdachtsdiagnose1, this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText1);
                // The code is checked again because a failed lookup empties it. Only a code that
                // matched reaches the unlock below.
                if (!_tbU8BodyVerdachtsdiagnose1.Text.Equals(string.Empty))
                {
                    _tbU8BodyAbzuklaerendeVerdachtsdiagnoseText1.ReadOnly = false;
                    _tbU8BodyAbzuklaerendeVerdachtsdiagnoseText1.BackColor = Color.White;
                }
            }
            else
            {
                // An empty code locks free-text field 1 without clearing the text already in it.
                _tbU8BodyAbzuklaerendeVerdachtsdiagnoseText1.ReadOnly = true;
                _tbU8BodyAbzuklaerendeVerdachtsdiagnoseText1.BackColor = Color.WhiteSmoke;
            }
        }

        /// <summary>
        /// Diagnose im Klartext "übersetzen"  
        /// und im Feld Verdachtsdiagnose 2 plazieren
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _tbU8BodyVerdachtsdiagnose2_Leave(object sender, EventArgs e)
        {
            if (!_tbU8BodyVerdachtsdiagnose2.Text.Equals(string.Empty))
            {
                // Same steps as slot 1: lookup, a second check after a possible clear, then unlock
                // on a match or lock on an empty code.
                this._tbU8BodyVerdachtsdiagnoseText2.Text = GetPatientDiagnosis(_tbU8BodyVerdachtsdiagnose2.Text, this._tbU8BodyVerdachtsdiagnose2, this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText2);
                if (!_tbU8BodyVerdachtsdiagnose2.Text.Equals(string.Empty))
                {
                    this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText2.ReadOnly = false;
                    this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText2.BackColor = Color.White;
                }
            }
            else
            {
                this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText2.ReadOnly = true;
                this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText2.BackColor = Color.WhiteSmoke;
            }
        }

        /// <summary>
        /// Diagnose im Klartext "übersetzen" 
        /// und im Feld Verdachtsdiagnose 3 plazieren
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _tbU8BodyVerdachtsdiagnose3_Leave(object sender, EventArgs e)
        {
            if (!_tbU8BodyVerdachtsdiagnose3.Text.Equals(string.Empty))
            {
                // Same steps for slot 3, using its own code field, text box and free-text field.
                this._tbU8BodyVerdachtsdiagnoseText3.Text = GetPatientDiagnosis(_tbU8BodyVerdachtsdiagnose3.Text, this._tbU8BodyVerdachtsdiagnose3, this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText3);
                if (!_tbU8BodyVerdachtsdiagnose3.Text.Equals(string.Empty))
                {
                    this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText3.ReadOnly = false;
                    this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText3.BackColor = Color.White;
                }
            }
            else
            {
                this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText3.ReadOnly = true;
                this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText3.BackColor = Color.WhiteSmoke;
            }
        }

        /// <summary>
        /// Diagnose im Klartext "übersetzen"  
        /// und im Feld Verdachtsdiagnose 4 plazieren
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _tbU8BodyVerdachtsdiagnose4_Leave(object sender, EventArgs e)
        {
            if (!_tbU8BodyVerdachtsdiagnose4.Text.Equals(string.Empty))
            {
                // Same steps for slot 4, using its own code field, text box and free-text field.
                this._tbU8BodyVerdachtsdiagnoseText4.Text = GetPatientDiagnosis(_tbU8BodyVerdachtsdiagnose4.Text, this._tbU8BodyVerdachtsdiagnose4, this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText4);
                if (!_tbU8BodyVerdachtsdiagnose4.Text.Equals(string.Empty))
                {
                    this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText4.ReadOnly = false;
                    this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText4.BackColor = Color.White;
                }
            }
            else
            {
                this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText4.ReadOnly = true;
                this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText4.BackColor = Color.WhiteSmoke;
            }
        }

        /// <summary>
        /// Erzeugt zur Anzeige der gesamten Diagnose ein ToolTip 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _TextChanged(object sender, EventArgs e)
        {
            // The casts hold only because this handler is attached only to TextBox controls. The
            // tooltip is reset to the current text on every change, so the whole diagnosis can be
            // read on hover.
            this._tipDiagnose.SetToolTip((Control)sender, ((TextBox)sender).Text);
        }
    }
}
