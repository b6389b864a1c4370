/*
 * Shows one U5 examination record on the controls built in InitializeComponent, which are bound to
 * the record's properties through bindingSource1. The data constructor binds the record, fills the
 * read-only birth date and gender fields, attaches tooltip handlers and sets which clarification
 * boxes can be edited. At run time, leaving a confirmed or suspected diagnosis code box looks the
 * code up through GetPatientDiagnosis. A match writes the description into the neighbouring
 * read-only box. No match clears the code, and for suspected diagnoses it keeps the matching
 * clarification text box locked until a valid code is entered.
 */
using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Client.UI;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    /// <summary>
    /// UserControl für die Abbildung des U5-Datensatzes
    /// </summary>
    public partial class U5BewertungUC : Mutterpass.UI.ErrorProviderControl
    {
        /// <summary>
        /// Builds the controls only: bindingSource1 keeps the designer's type as its data source,
        /// so no record is shown, no tooltips are wired and the clarification boxes keep their
        /// designer state, which is editable.
        /// </summary>
        public U5BewertungUC()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Konstruktor für die Darstellung der U5-Daten des zugehörigen Kind-Patienten (Plausi-Prüfung)
        /// </summary>
        /// <param name="pKinderuntersuchungsheft">Businessobjekt für die ggf. benötigten Kind-Patienten-Daten</param>
        public U5BewertungUC(KinderuntersuchungsheftBO pKinderuntersuchungsheft)
            : base()
        {
            // Must run first, because bindingSource1, _tipDiagnose and every text box used below
            // are created here.
            InitializeComponent();

            // Replacing the designer's type with the record instance makes every designer binding
            // read and write that object, and the error provider is given the same source.
            bindingSource1.DataSource = pKinderuntersuchungsheft.U5BOInstanz;
            this._errorProvider.DataSource = bindingSource1;

            //Kind Geburtsdatum
            this._dtpU5BodyGeburtsdatum.Value = pKinderuntersuchungsheft.PatientBirthDate;
            //Kind Geschlecht
            this._tbKUHPatientGender.Text = pKinderuntersuchungsheft.GenderText;

            //ToolTip befüllen
            this._tbU5BodyGesicherteDiagnoseText1.TextChanged += new EventHandler(_TextChanged);
            // Each description box is read-only and narrower than its text can be, so its full
            // text is mirrored into a tooltip. This also fires when a Leave handler writes a
            // looked-up description into the box.
            this._tbU5BodyGesicherteDiagnoseText2.TextChanged += new EventHandler(_TextChanged);
            this._tbU5BodyGesicherteDiagnoseText3.TextChanged += new EventHandler(_TextChanged);
            this._tbU5BodyGesicherteDiagnoseText4.TextChanged += new EventHandler(_TextChanged);
            this._tbU5BodyVerdachtsdiagnoseText1.TextChanged += new EventHandler(_TextChanged);
            this._tbU5BodyVerdachtsdiagnoseText2.TextChanged += new EventHandler(_TextChanged);
            this._tbU5BodyVerdachtsdiagnoseText3.TextChanged += new EventHandler(_TextChanged);
            this._tbU5BodyVerdachtsdiagnoseText4.TextChanged += new EventHandler(_TextChanged);

            // Uses the codes already stored in the record to decide which clarification boxes
            // start editable.
            this.SetPropertyOfAbVerdachtsdiagnosen(pKinderuntersuchungsheft);
        }

        /// <summary>
        /// Queries the diagnosis service by code and returns the match's FK6100 text. If nothing
        /// matches, it shows an error, empties the code box and locks the optional clarification
        /// box. It then returns an empty string, so the caller also blanks the description.
        /// Example: an unmatched code leaves both the code box and the description box empty.
        /// </summary>
        private string GetPatientDiagnosis(string pICD, TextBox pICDTextField, TextBox pICDTextFieldForDiagnoses)
        {
            Diagnosis lDiagnose = ServiceManager.GetService<IDiagnosisService>().GetDiagnosisByFK6001(pICD);

            //Gibt es für den gesuchten ICD10-Code eine Diagnose?
            if (lDiagnose != null)
                return lDiagnose.FK6100;
            else
            {
                //Wenn nein, Entsprechende Error-Message und Texfelder leeren
                Dorrezo.Evlerio.Client.UI.MessageDialog.ShowError(SR.Error_NoMatch_ICD10);
                pICDTextField.Text = string.Empty;

                if (pICDTextFieldForDiagnoses != null)
                {
                    // Read-only with a WhiteSmoke background is the locked look; White with
                    // ReadOnly false is the unlocked look used elsewhere.
                    pICDTextFieldForDiagnoses.ReadOnly = true;
                    pICDTextFieldForDiagnoses.BackColor = System.Drawing.Color.WhiteSmoke;
                }
            }

            // Reached only when no diagnosis matched, because a match returns earlier.
            return string.Empty;
        }

        /// <summary>
        /// Setzt die Read-Only-Eigenschaft und die Hintergrundfarbe einzelner Textboxes
        /// </summary>
        /// <param name="pKinderuntersuchungsheft"></param>
        private void SetPropertyOfAbVerdachtsdiagnosen(KinderuntersuchungsheftBO pKinderuntersuchungsheft)
        {
            // When there is no record, nothing is changed, so all four clarification boxes stay
            // editable as the designer left them.
            if (pKinderuntersuchungsheft.U5BOInstanz != null)
            {
                // A null or empty code locks the box. Any other value unlocks it, including
                // whitespace, since only string.Empty is compared. Slots 2 to 4 below follow the
                // same rule.
                if (pKinderuntersuchungsheft.U5BOInstanz.U5BodyVerdachtsdiagnose1 == null || string.Empty.Equals(pKinderuntersuchungsheft.U5BOInstanz.U5BodyVerdachtsdiagnose1))
                {
                    _tbU5BodyAbzuklaerendeVerdachtsdiagnoseText1.ReadOnly = true;
                    _tbU5BodyAbzuklaerendeVerdachtsdiagnoseText1.BackColor = System.Drawing.Color.WhiteSmoke;
                }
                else
                {
                    _tbU5BodyAbzuklaerendeVerdachtsdiagnoseText1.ReadOnly = false;
                    _tbU5BodyAbzuklaerendeVerdachtsdiagnoseText1.BackColor = System.Drawing.Color.White;
                }

                if (pKinderuntersuchungsheft.U5BOInstanz.U5BodyVerdachtsdiagnose2 == null || string.Empty.Equals(pKinderuntersuchungsheft.U5BOInstanz.U5BodyVerdachtsdiagnose2))
                {
                    _tbU5BodyAbzuklaerendeVerdachtsdiagnoseText2.ReadOnly = true;
                    _tbU5BodyAbzuklaerendeVerdachtsdiagnoseText2.BackColor = System.Drawing.Color.WhiteSmoke;
                }
                else
                {
                    _tbU5BodyAbzuklaerendeVerdachtsdiagnoseText2.ReadOnly = false;
                    _tbU5BodyAbzuklaerendeVerdachtsdiagnoseText2.BackColor = System.Drawing.Color.White;
                }

                if (pKinderuntersuchungsheft.U5BOInstanz.U5BodyVerdachtsdiagnose3 == null || string.Empty.Equals(pKinderuntersuchungsheft.U5BOInstanz.U5BodyVerdachtsdiagnose3))
                {
                    _tbU5BodyAbzuklaerendeVerdachtsdiagnoseText3.ReadOnly = true;
                    _tbU5BodyAbzuklaerendeVerdachtsdiagnoseText3.BackColor = System.Drawing.Color.WhiteSmoke;
                }
                else
                {
                    _tbU5BodyAbzuklaerendeVerdachtsdiagnoseText3.ReadOnly = false;
                    _tbU5BodyAbzuklaerendeVerdachtsdiagnoseText3.BackColor = System.Drawing.Color.White;
                }

                if (pKinderuntersuchungsheft.U5BOInstanz.U5BodyVerdachtsdiagnose4 == null || string.Empty.Equals(pKinderuntersuchungsheft.U5BOInstanz.U5BodyVerdachtsdiagnose4))
                {
                    _tbU5BodyAbzuklaerendeVerdachtsdiagnoseText4.ReadOnly = true;
                    _tbU5BodyAbzuklaerendeVerdachtsdiagnoseText4.BackColor = System.Drawing.Color.WhiteSmoke;
                }                
                else
                {
                    _tbU5BodyAbzuklaerendeVerdachtsdiagnoseText4.ReadOnly = false;
                    _tbU5BodyAbzuklaerendeVerdachtsdiagnoseText4.BackColor = System.Drawing.Color.White;
                }
            }
        }

        /// <summary>
        /// Confirmed diagnoses have no clarification box, so null is passed. An empty code skips
        /// the lookup and leaves any earlier description text in place.
        /// </summary>
        private void _tbU5BodyGesicherteDiagnose1_Leave(object sender, EventArgs e)
        {
            if(!this._tbU5BodyGesicherteDiagnose1.Text.Equals(string.Empty))
                this._tbU5BodyGesicherteDiagnoseText1.Text = GetPatientDiagnosis(this._tbU5BodyGesicherteDiagnose1.Text, this._tbU5BodyGesicherteDiagnose1, null);
        }

        private void _tbU5BodyGesicherteDiagnose2_Leave(object sender, EventArgs e)
        {
            if (!this._tbU5BodyGesicherteDiagnose2.Text.Equals(string.Empty))
                this._tbU5BodyGesicherteDiagnoseText2.Text = GetPatientDiagnosis(this._tbU5BodyGesicherteDiagnose2.Text, this._tbU5BodyGesicherteDiagnose2, null);
        }

        private void _tbU5BodyGesicherteDiagnose3_Leave(object sender, EventArgs e)
        {
            if (!this._tbU5BodyGesicherteDiagnose3.Text.Equals(string.Empty))
                this._tbU5BodyGesicherteDiagnoseText3.Text = GetPatientDiagnosis(this._tbU5BodyGesicherteDiagnose3.Text, this._tbU5BodyGesicherteDiagnose3, null);
        }

        private void _tbU5BodyGesicherteDiagnose4_Leave(object sender, EventArgs e)
        {
            if (!this._tbU5BodyGesicherteDiagnose4.Text.Equals(string.Empty))
                this._tbU5BodyGesicherteDiagnoseText4.Text = GetPatientDiagnosis(this._tbU5BodyGesicherteDiagnose4.Text, this._tbU5BodyGesicherteDiagnose4, null);
        }

        /// <summary>
        /// Slot 1 of the suspected diagnoses: this looks the code up and then sets the editability
        /// of the matching clarification box.
        /// </summary>
        private void _tbU5BodyVerdachtsdiagnose1_Leave(object sender, EventArgs e)
        {
            if (!this._tbU5BodyVerdachtsdiagnose1.Text.Equals(string.Empty))
            {
                this._tbU5BodyVerdachtsdiagnoseText1.Text = GetPatientDiagnosis(this._tbU5BodyVerdachtsdiagnose1.Text, this._tbU5BodyVerdachtsdiagnose1, this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText1);

                // This is checked again because GetPatientDiagnosis empties the code box on a
                // failed lookup. A still non-empty code therefore means the lookup matched, and
                // only then is the clarification box unlocked.
                if (!this._tbU5BodyVerdachtsdiagnose1.Text.Equals(string.Empty))
                {
                    this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText1.ReadOnly = false;
                    this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText1.BackColor = System.Drawing.Color.White;
                }
            }
            else
            {
                // Clearing the code locks the clarification box but does not erase the text
                // already in it or in the description box.
                this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText1.ReadOnly = true;
                this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText1.BackColor = System.Drawing.Color.WhiteSmoke;
            }
        }

        /// <summary>
        /// Same flow as slot 1, for the second suspected diagnosis and its clarification box.
        /// </summary>
        private void _tbU5BodyVerdachtsdiagnose2_Leave(object sender, EventArgs e)
        {
            if (!this._tbU5BodyVerdachtsdiagnose2.Text.Equals(string.Empty))
            {
                this._tbU5BodyVerdachtsdiagnoseText2.Text = GetPatientDiagnosis(this._tbU5BodyVerdachtsdiagnose2.Text, this._tbU5BodyVerdachtsdiagnose2, this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText2);

                if (!this._tbU5BodyVerdachtsdiagnose2.Text.Equals(string.Empty))
                {
                    this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText2.ReadOnly = false;
                    this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText2.BackColor = System.Drawing.Color.White;
                }
            }
            else
            {
                this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText2.ReadOnly = true;
                this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText2.BackColor = System.Drawing.Color.WhiteSmoke;
            }
        }

        /// <summary>
        /// Same flow as slot 1, for the third suspected diagnosis.
        /// </summary>
        private void _tbU5BodyVerdachtsdiagnose3_Leave(object sender, EventArgs e)
        {
            if (!this._tbU5BodyVerdachtsdiagnose3.Text.Equals(string.Empty))
            {
                this._tbU5BodyVerdachtsdiagnoseText3.Text = GetPatientDiagnosis(this._tbU5BodyVerdachtsdiagnose3.Text, this._tbU5BodyVerdachtsdiagnose3, this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText3);

                if (!this._tbU5BodyVerdachtsdiagnose3.Text.Equals(string.Empty))
                {
                    this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText3.ReadOnly = false;
                    this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText3.BackColor = System.Drawing.Color.White;
                }
            }
            else
            {
                this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText3.ReadOnly = true;
                this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText3.BackColor = System.Drawing.Color.WhiteSmoke;
            }
        }

        /// <summary>
        /// Same flow as slot 1, for the fourth suspected diagnosis.
        /// </summary>
        private void _tbU5BodyVerdachtsdiagnose4_Leave(object sender, EventArgs e)
        {
            if (!this._tbU5BodyVerdachtsdiagnose4.Text.Equals(string.Empty))
            {
                this._tbU5BodyVerdachtsdiagnoseText4.Text = GetPatientDiagnosis(this._tbU5BodyVerdachtsdiagnose4.Text, this._tbU5BodyVerdachtsdiagnose4, this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText4);

                if (!this._tbU5BodyVerdachtsdiagnose4.Text.Equals(string.Empty))
                {
                    this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText4.ReadOnly = false;
                    this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText4.BackColor = System.Drawing.Color.White;
                }
            }
            else
            {
                this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText4.ReadOnly = true;
                this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText4.BackColor =System.Drawing.Color.WhiteSmoke;
            }
        }

        /// <summary>
        /// The cast holds because the constructor attaches this handler only to the eight TextBox
        /// description fields. The tooltip always shows the box's current text, and is empty after
        /// a failed lookup.
        /// </summary>
        private void _TextChanged(object sender, EventArgs e)
        {
            this._tipDiagnose.SetToolTip((TextBox)sender, ((TextBox)sender).Text);
        }
    }
}
