/*
 * Edits one child examination record, the U7BOInstanz of a KinderuntersuchungsheftBO, through
 * bindingSource1, and points the inherited error provider at that same source. When focus leaves
 * an ICD code box, the code is looked up through IDiagnosisService and the matching FK6100 text
 * goes into the read-only box beside it. If there is no match, an error dialog appears and the
 * code box is cleared. For the four suspected diagnoses, a free-text box beside each code is
 * locked or unlocked from its code. This happens once at construction from the bound record, then
 * again on each Leave. One TextChanged handler copies each lookup box's text into its tooltip.
 */
using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.Services;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    /// <summary>
    /// Uses the _errorProvider from ErrorProviderControl, so this control must derive from that
    /// base for the constructor to compile.
    /// </summary>
    public class U7BewertungUC : Mutterpass.UI.ErrorProviderControl
    {
        private Label _ulU7BodyKopfumfangCm;
        private TextBox _tbU7BodyKopfumfangCm;
        private Label _ulU7BodyKoerperlaengeCm;
        private TextBox _tbU7BodyKoerperlaengeCm;
        private TextBox _tbU7BodyBemerkungen;
        private TextBox _tbU7BodyGesicherteDiagnose4;
        private TextBox _tbU7BodyGesicherteDiagnose3;
        private TextBox _tbU7BodyGesicherteDiagnose2;
        private TextBox _tbU7BodyVerdachtsdiagnose4;
        private System.ComponentModel.IContainer components;
        private Panel _pnlU7Bewertung;
        private CheckBox _chU7BodyGesamteindruck;
        private CheckBox _chU7BodyImpfungenErfolgt;
        private Label _lbU7BodyImpfungenErfolgt;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpU7BodyNaechsterImpftermin;
        private Infragistics.Win.Misc.UltraLabel _ulU7BodyNaechsterImpftermin;
        private CheckBox _chU7BodyAufklaerungUeberImpfungenErfolgt;
        private Label _lbU7BodyAufklaerungUeberImpfungenErfolgt;
        private TextBox _tbU7BodyVerdachtsdiagnose3;
        private TextBox _tbU7BodyVerdachtsdiagnose2;
        private TextBox _tbU7BodyVerdachtsdiagnose1;
        private Label _ulU7BodyGesicherteDiagnose4;
        private Label _ulU7BodyVerdachtsdiagnose2;
        private Label _ulU7BodyGesicherteDiagnose2;
        private Label _ulU7BodyVerdachtsdiagnose1;
        private Label _ulU7BodyGesicherteDiagnose3;
        private Label _ulU7BodyGesicherteDiagnose1;
        private Label _ulU7BodyKoerpergewichtG;
        private Label _ulU7BodyVerdachtsdiagnose4;
        private TextBox _tbU7BodyGesicherteDiagnose1;
        private GroupBox _gbU7Bewertung;
        private TextBox _tbU7BodyKoerpergewichtG;
        private Label _ulU7BodyVerdachtsdiagnose3;
        /// <summary>
        /// Typed to U7BO at design time; the record constructor replaces DataSource with the live
        /// instance, and every bound field reads and writes through it by property name.
        /// </summary>
        private BindingSource bindingSource1;
        private Label _ulU7BodyBemerkungen;
        /// <summary>
        /// Read-only and unbound; filled once from the parent record's PatientBirthDate in the
        /// record constructor.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpU7BodyGeburtsdatum;
        private Label _ulU7BodyGeburtsdatum;
        private Label _ulU7KindGeschlecht;
        /// <summary>
        /// Unbound; gets the parent record's GenderText once and is never written back.
        /// </summary>
        private TextBox _tbKUHPatientGender;
        private Label label1;
        /// <summary>
        /// Receives the text looked up for confirmed codes; ReadOnly and WhiteSmoke from the
        /// designer, so users cannot type into it.
        /// </summary>
        private TextBox _tbU7BodyGesicherteDiagnoseText4;
        private TextBox _tbU7BodyGesicherteDiagnoseText3;
        private TextBox _tbU7BodyGesicherteDiagnoseText2;
        private TextBox _tbU7BodyGesicherteDiagnoseText1;
        private TextBox _tbU7BodyVerdachtsdiagnoseText4;
        private TextBox _tbU7BodyVerdachtsdiagnoseText3;
        private TextBox _tbU7BodyVerdachtsdiagnoseText2;
        private TextBox _tbU7BodyVerdachtsdiagnoseText1;
        /// <summary>
        /// Free-text boxes for the suspected diagnoses; the code below toggles ReadOnly and
        /// BackColor per row according to the matching ICD code.
        /// </summary>
        private TextBox _tbU7BodyAbzuklaerendeVerdachtsdiagnoseText2;
        private Label label10;
        private TextBox _tbU7BodyAbzuklaerendeVerdachtsdiagnoseText1;
        private TextBox _tbU7BodyAbzuklaerendeVerdachtsdiagnoseText4;
        private Label label12;
        private TextBox _tbU7BodyAbzuklaerendeVerdachtsdiagnoseText3;
        private Label label11;
        /// <summary>
        /// Shows the whole text of the eight lookup boxes on hover; its delays are set in
        /// InitializeComponent.
        /// </summary>
        private ToolTip _tipDiagnose;
        private GroupBox _gbGesicherteDiagnosen;
        private GroupBox _gpVerdachtsdiagnosen;

        #region Konstruktoren

        /// <summary>
        /// Builds the controls only: bindingSource1 stays typed to U7BO with no instance, and no
        /// tooltip handlers or lock states are applied.
        /// </summary>
        public U7BewertungUC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// pKinderuntersuchungsheft is dereferenced straight away, so null throws;
        /// InitializeComponent must run first because it creates bindingSource1 and every box used
        /// below.
        /// </summary>
        public U7BewertungUC(KinderuntersuchungsheftBO pKinderuntersuchungsheft)
        {
            InitializeComponent();

            bindingSource1.DataSource = pKinderuntersuchungsheft.U7BOInstanz;
            // Shares the binding source, so the errors it reports refer to the same object the
            // controls edit.
            _errorProvider.DataSource = bindingSource1;
            _dtpU7BodyGeburtsdatum.Value = pKinderuntersuchungsheft.PatientBirthDate;
            _tbKUHPatientGender.Text = pKinderuntersuchungsheft.GenderText;

            // All eight lookup boxes share one handler, so their tooltips refresh whenever a Leave
            // handler writes a new lookup result.
            _tbU7BodyGesicherteDiagnoseText1.TextChanged += new EventHandler(_TextChanged);
            _tbU7BodyGesicherteDiagnoseText2.TextChanged += new EventHandler(_TextChanged);
            _tbU7BodyGesicherteDiagnoseText3.TextChanged += new EventHandler(_TextChanged);
            _tbU7BodyGesicherteDiagnoseText4.TextChanged += new EventHandler(_TextChanged);
            _tbU7BodyVerdachtsdiagnoseText1.TextChanged += new EventHandler(_TextChanged);
            _tbU7BodyVerdachtsdiagnoseText2.TextChanged += new EventHandler(_TextChanged);
            _tbU7BodyVerdachtsdiagnoseText3.TextChanged += new EventHandler(_TextChanged);
            _tbU7BodyVerdachtsdiagnoseText4.TextChanged += new EventHandler(_TextChanged);

            // Loaded codes never trigger Leave, so the free-text boxes need their initial lock
            // state set from the saved values here.
            SetPropertyOfAbVerdachtsdiagnosen(pKinderuntersuchungsheft);
        }

        #endregion

        #region Methoden

        /// <summary>
        /// Returns FK6100 of the diagnosis whose FK6001 equals pICD. On no match it shows
        /// SR.Error_NoMatch_ICD10, clears pICDTextField and locks pICDTextFieldForDiagnoses if one
        /// is given, then returns empty so the caller clears the description. For example, an
        /// unknown code on suspected row 2 leaves code, description and free text all empty, with
        /// the free-text box locked.
        /// </summary>
        private string GetPatientDiagnosis(string pICD, TextBox pICDTextField, TextBox pICDTextFieldForDiagnoses)
        {
            // The service is resolved on each call, not cached in a field.
            IDiagnosisService _svcDiagnoses = ServiceManager.GetService<IDiagnosisService>();
            Diagnosis _d = _svcDiagnoses.GetDiagnosisByFK6001(pICD);
            if (_d != null)
            {
                return _d.FK6100;
            }
            else
            {
                MessageDialog.ShowError(SR.Error_NoMatch_ICD10);
                // Clearing the code box is how the suspected-diagnosis Leave handlers detect a
                // failed lookup, because they check the box's text again afterwards.
                pICDTextField.Text = string.Empty;
                // Confirmed-diagnosis rows pass null because they have no free-text box.
                if (pICDTextFieldForDiagnoses != null)
                {
                    pICDTextFieldForDiagnoses.ReadOnly = true;
                    // WhiteSmoke follows the designer's convention for read-only boxes.
                    pICDTextFieldForDiagnoses.BackColor = System.Drawing.Color.WhiteSmoke;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Each of the four rows is locked with a WhiteSmoke background when its saved code is null
        /// or "", otherwise unlocked with White. A whitespace-only code counts as filled. If
        /// U7BOInstanz is null, nothing changes, and the boxes keep their designer state: editable,
        /// with the Window color.
        /// </summary>
        private void SetPropertyOfAbVerdachtsdiagnosen(KinderuntersuchungsheftBO pKinderuntersuchungsheft)
        {
            if (pKinderuntersuchungsheft.U7BOInstanz != null)
            {
                if (pKinderuntersuchungsheft.U7BOInstanz.U7BodyVerdachtsdiagnose1 == null || String.Empty.Equals(pKinderuntersuchungsheft.U7BOInstanz.U7BodyVerdachtsdiagnose1))
                {
                    _tbU7BodyAbzuklaerendeVerdachtsdiagnoseText1.ReadOnly = true;
                    _tbU7BodyAbzuklaerendeVerdachtsdiagnoseText1.BackColor = System.Drawing.Color.WhiteSmoke;
                }
                else
                {
                    _tbU7BodyAbzuklaerendeVerdachtsdiagnoseText1.ReadOnly = false;
                    _tbU7BodyAbzuklaerendeVerdachtsdiagnoseText1.BackColor = System.Drawing.Color.White;
                }
                if (pKinderuntersuchungsheft.U7BOInstanz.U7BodyVerdachtsdiagnose2 == null || String.Empty.Equals(pKinderuntersuchungsheft.U7BOInstanz.U7BodyVerdachtsdiagnose2))
                {
                    _tbU7BodyAbzuklaerendeVerdachtsdiagnoseText2.ReadOnly = true;
                    _tbU7BodyAbzuklaerendeVerdachtsdiagnoseText2.BackColor = System.Drawing.Color.WhiteSmoke;
                }
                else
                {
                    _tbU7BodyAbzuklaerendeVerdachtsdiagnoseText2.ReadOnly = false;
                    _tbU7BodyAbzuklaerendeVerdachtsdiagnoseText2.BackColor = System.Drawing.Color.White;
                }
                if (pKinderuntersuchungsheft.U7BOInstanz.U7BodyVerdachtsdiagnose3 == null || String.Empty.Equals(pKinderuntersuchungsheft.U7BOInstanz.U7BodyVerdachtsdiagnose3))
                {
                    _tbU7BodyAbzuklaerendeVerdachtsdiagnoseText3.ReadOnly = true;
                    _tbU7BodyAbzuklaerendeVerdachtsdiagnoseText3.BackColor = System.Drawing.Color.WhiteSmoke;
                }
                else
                {
                    _tbU7BodyAbzuklaerendeVerdachtsdiagnoseText3.ReadOnly = false;
                    _tbU7BodyAbzuklaerendeVerdachtsdiagnoseText3.BackColor = System.Drawing.Color.White;
                }
                if (pKinderuntersuchungsheft.U7BOInstanz.U7BodyVerdachtsdiagnose4 == null || String.Empty.Equals(pKinderuntersuchungsheft.U7BOInstanz.U7BodyVerdachtsdiagnose4))
                {
                    _tbU7BodyAbzuklaerendeVerdachtsdiagnoseText4.ReadOnly = true;
                    _tbU7BodyAbzuklaerendeVerdachtsdiagnoseText4.BackColor = System.Drawing.Color.WhiteSmoke;
                }
                else
                {
                    _tbU7BodyAbzuklaerendeVerdachtsdiagnoseText4.ReadOnly = false;
                    _tbU7BodyAbzuklaerendeVerdachtsdiagnoseText4.BackColor = System.Drawing.Color.White;
                }
            }
        }

        #endregion

        #region Ereignismethoden

        /// <summary>
        /// Runs the lookup only when the code box has text. Clearing the code leaves the previous
        /// description in place. The other three confirmed rows below follow the same pattern.
        /// </summary>
        private void _tbU7BodyGesicherteDiagnose1_Leave(object sender, EventArgs e)
        {
            if (!_tbU7BodyGesicherteDiagnose1.Text.Equals(string.Empty))
            {
                // The focus-left box is passed as the field to clear on no match.
                _tbU7BodyGesicherteDiagnoseText1.Text = this.GetPatientDiagnosis(_tbU7BodyGesicherteDiagnose1.Text, _tbU7BodyGesicherteDiagnose1, null);
            }
        }

        private void _tbU7BodyGesicherteDiagnose2_Leave(object sender, EventArgs e)
        {
            if (!_tbU7BodyGesicherteDiagnose2.Text.Equals(string.Empty))
            {
                _tbU7BodyGesicherteDiagnoseText2.Text = this.GetPatientDiagnosis(_tbU7BodyGesicherteDiagnose2.Text, _tbU7BodyGesicherteDiagnose2, null);
            }
        }

        private void _tbU7BodyGesicherteDiagnose3_Leave(object sender, EventArgs e)
        {
            if (!_tbU7BodyGesicherteDiagnose3.Text.Equals(string.Empty))
            {
                _tbU7BodyGesicherteDiagnoseText3.Text = this.GetPatientDiagnosis(_tbU7BodyGesicherteDiagnose3.Text, _tbU7BodyGesicherteDiagnose3, null);
            }
        }

        private void _tbU7BodyGesicherteDiagnose4_Leave(object sender, EventArgs e)
        {
            if (!_tbU7BodyGesicherteDiagnose4.Text.Equals(string.Empty))
            {
                _tbU7BodyGesicherteDiagnoseText4.Text = GetPatientDiagnosis(_tbU7BodyGesicherteDiagnose4.Text, _tbU7BodyGesicherteDiagnose4, null);
            }
        }

        /// <summary>
        /// Has three outcomes. An empty code locks the free text. A found code fills the
        /// description and unlocks the free text. An unknown code gets cleared and locked inside
        /// GetPatientDiagnosis, and the check below then fails, so the box stays locked. Rows 2 to
        /// 4 repeat this with their own boxes.
        /// </summary>
        private void _tbU7BodyVerdachtsdiagnose1_Leave(object sender, EventArgs e)
        {
            if (!_tbU7BodyVerdachtsdiagnose1.Text.Equals(string.Empty))
            {
                _tbU7BodyVerdachtsdiagnoseText1.Text = GetPatientDiagnosis(_tbU7BodyVerdachtsdiagnose1.Text, _tbU7BodyVerdachtsdiagnose1, _tbU7BodyAbzuklaerendeVerdachtsdiagnoseText1);
                // Checked again because the lookup may have just emptied the code box.
                if (!_tbU7BodyVerdachtsdiagnose1.Text.Equals(string.Empty))
                {
                    _tbU7BodyAbzuklaerendeVerdachtsdiagnoseText1.ReadOnly = false; 
                    _tbU7BodyAbzuklaerendeVerdachtsdiagnoseText1.BackColor = System.Drawing.Color.White;
                }
            }
            else
            {
                // Locks the free text as soon as the code is blanked; any text already typed stays
                // in the box.
                _tbU7BodyAbzuklaerendeVerdachtsdiagnoseText1.ReadOnly = true;
                _tbU7BodyAbzuklaerendeVerdachtsdiagnoseText1.BackColor = System.Drawing.Color.WhiteSmoke;
            }
        }

        /// <summary>
        /// Same three-way logic as row 1, applied to row 2.
        /// </summary>
        private void _tbU7BodyVerdachtsdiagnose2_Leave(object sender, EventArgs e)
        {
            if (!_tbU7BodyVerdachtsdiagnose2.Text.Equals(string.Empty))
            {
                _tbU7BodyVerdachtsdiagnoseText2.Text = GetPatientDiagnosis(_tbU7BodyVerdachtsdiagnose2.Text, _tbU7BodyVerdachtsdiagnose2, _tbU7BodyAbzuklaerendeVerdachtsdiagnoseText2);
                if (!_tbU7BodyVerdachtsdiagnose2.Text.Equals(string.Empty))
                {
                    _tbU7BodyAbzuklaerendeVerdachtsdiagnoseText2.ReadOnly = false;
                    _tbU7BodyAbzuklaerendeVerdachtsdiagnoseText2.BackColor = System.Drawing.Color.White;
                }
            }
            else
            {
                _tbU7BodyAbzuklaerendeVerdachtsdiagnoseText2.ReadOnly = true;
                _tbU7BodyAbzuklaerendeVerdachtsdiagnoseText2.BackColor = System.Drawing.Color.WhiteSmoke;
            }
        }

        /// <summary>
        /// Same three-way logic as row 1, applied to row 3.
        /// </summary>
        private void _tbU7BodyVerdachtsdiagnose3_Leave(object sender, EventArgs e)
        {
            if (!_tbU7BodyVerdachtsdiagnose3.Text.Equals(string.Empty))
            {
                _tbU7BodyVerdachtsdiagnoseText3.Text = GetPatientDiagnosis(_tbU7BodyVerdachtsdiagnose3.Text, _tbU7BodyVerdachtsdiagnose3, _tbU7BodyAbzuklaerendeVerdachtsdiagnoseText3);
                if (!_tbU7BodyVerdachtsdiagnose3.Text.Equals(string.Empty))
                {
                    _tbU7BodyAbzuklaerendeVerdachtsdiagnoseText3.ReadOnly = false;
                    _tbU7BodyAbzuklaerendeVerdachtsdiagnoseText3.BackColor = System.Drawing.Color.White;
                }
            }
            else
            {
                _tbU7BodyAbzuklaerendeVerdachtsdiagnoseText3.ReadOnly = true;
                _tbU7BodyAbzuklaerendeVerdachtsdiagnoseText3.BackColor = System.Drawing.Color.WhiteSmoke;
            }
        }

        /// <summary>
        /// Same three-way logic as row 1, applied to row 4.
        /// </summary>
        private void _tbU7BodyVerdachtsdiagnose4_Leave(object sender, EventArgs e)
        {
            if (!_tbU7BodyVerdachtsdiagnose4.Text.Equals(string.Empty))
            {
                _tbU7BodyVerdachtsdiagnoseText4.Text = GetPatientDiagnosis(_tbU7BodyVerdachtsdiagnose4.Text, _tbU7BodyVerdachtsdiagnose4, _tbU7BodyAbzuklaerendeVerdachtsdiagnoseText4);
                if (!_tbU7BodyVerdachtsdiagnose4.Text.Equals(string.Empty))
                {
                    _tbU7BodyAbzuklaerendeVerdachtsdiagnoseText4.ReadOnly = false;
                    _tbU7BodyAbzuklaerendeVerdachtsdiagnoseText4.BackColor = System.Drawing.Color.White;
                }
            }
            else
            {
                _tbU7BodyAbzuklaerendeVerdachtsdiagnoseText4.ReadOnly = true;
                _tbU7BodyAbzuklaerendeVerdachtsdiagnoseText4.BackColor = System.Drawing.Color.WhiteSmoke;
            }
        }

        private void _TextChanged(object sender, EventArgs e)
        {
            // The cast assumes sender is a TextBox, which holds because the constructor attaches
            // this handler only to TextBoxes.
            _tipDiagnose.SetToolTip((TextBox)sender, ((TextBox)sender).Text);
        }

        #endregion

        #region vom Windows Form Designer generierter Code

        /// <summary>
        /// bindingSource1 and _tipDiagnose were created with the components container, so disposing
        /// it releases them; child controls are disposed by the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Each editable box binds its Text or CheckState to a U7BO property by
        /// string name, so renaming a property breaks that binding silently. The eight ICD code
        /// boxes get their Leave handlers here; the tooltip handlers are attached in the record
        /// constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            this._tbU7BodyKopfumfangCm = new System.Windows.Forms.TextBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._ulU7BodyKopfumfangCm = new System.Windows.Forms.Label();
            this._tbU7BodyKoerperlaengeCm = new System.Windows.Forms.TextBox();
            this._ulU7BodyKoerperlaengeCm = new System.Windows.Forms.Label();
            this._tbU7BodyBemerkungen = new System.Windows.Forms.TextBox();
            this._tbU7BodyGesicherteDiagnose4 = new System.Windows.Forms.TextBox();
            this._tbU7BodyGesicherteDiagnose3 = new System.Windows.Forms.TextBox();
            this._tbU7BodyGesicherteDiagnose2 = new System.Windows.Forms.TextBox();
            this._tbU7BodyVerdachtsdiagnose4 = new System.Windows.Forms.TextBox();
            this._pnlU7Bewertung = new System.Windows.Forms.Panel();
            this._chU7BodyGesamteindruck = new System.Windows.Forms.CheckBox();
            this._chU7BodyImpfungenErfolgt = new System.Windows.Forms.CheckBox();
            this._lbU7BodyImpfungenErfolgt = new System.Windows.Forms.Label();
            this._dtpU7BodyNaechsterImpftermin = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._ulU7BodyNaechsterImpftermin = new Infragistics.Win.Misc.UltraLabel();
            this._chU7BodyAufklaerungUeberImpfungenErfolgt = new System.Windows.Forms.CheckBox();
            this._lbU7BodyAufklaerungUeberImpfungenErfolgt = new System.Windows.Forms.Label();
            this._tbU7BodyVerdachtsdiagnose3 = new System.Windows.Forms.TextBox();
            this._tbU7BodyVerdachtsdiagnose2 = new System.Windows.Forms.TextBox();
            this._tbU7BodyVerdachtsdiagnose1 = new System.Windows.Forms.TextBox();
            this._ulU7BodyGesicherteDiagnose4 = new System.Windows.Forms.Label();
            this._ulU7BodyVerdachtsdiagnose2 = new System.Windows.Forms.Label();
            this._ulU7BodyGesicherteDiagnose2 = new System.Windows.Forms.Label();
            this._ulU7BodyVerdachtsdiagnose1 = new System.Windows.Forms.Label();
            this._ulU7BodyGesicherteDiagnose3 = new System.Windows.Forms.Label();
            this._ulU7BodyGesicherteDiagnose1 = new System.Windows.Forms.Label();
            this._ulU7BodyKoerpergewichtG = new System.Windows.Forms.Label();
            this._ulU7BodyVerdachtsdiagnose4 = new System.Windows.Forms.Label();
            this._tbU7BodyGesicherteDiagnose1 = new System.Windows.Forms.TextBox();
            this._gbU7Bewertung = new System.Windows.Forms.GroupBox();
            this._gpVerdachtsdiagnosen = new System.Windows.Forms.GroupBox();
            this._tbU7BodyAbzuklaerendeVerdachtsdiagnoseText4 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this._tbU7BodyAbzuklaerendeVerdachtsdiagnoseText3 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this._tbU7BodyAbzuklaerendeVerdachtsdiagnoseText2 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this._tbU7BodyAbzuklaerendeVerdachtsdiagnoseText1 = new System.Windows.Forms.TextBox();
            this._tbU7BodyVerdachtsdiagnoseText4 = new System.Windows.Forms.TextBox();
            this._tbU7BodyVerdachtsdiagnoseText3 = new System.Windows.Forms.TextBox();
            this._tbU7BodyVerdachtsdiagnoseText2 = new System.Windows.Forms.TextBox();
            this._tbU7BodyVerdachtsdiagnoseText1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this._ulU7BodyVerdachtsdiagnose3 = new System.Windows.Forms.Label();
            this._gbGesicherteDiagnosen = new System.Windows.Forms.GroupBox();
            this._tbU7BodyGesicherteDiagnoseText4 = new System.Windows.Forms.TextBox();
            this._tbU7BodyGesicherteDiagnoseText3 = new System.Windows.Forms.TextBox();
            this._tbU7BodyGesicherteDiagnoseText2 = new System.Windows.Forms.TextBox();
            this._tbU7BodyGesicherteDiagnoseText1 = new System.Windows.Forms.TextBox();
            this._dtpU7BodyGeburtsdatum = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._ulU7BodyGeburtsdatum = new System.Windows.Forms.Label();
            this._ulU7KindGeschlecht = new System.Windows.Forms.Label();
            this._tbKUHPatientGender = new System.Windows.Forms.TextBox();
            this._tbU7BodyKoerpergewichtG = new System.Windows.Forms.TextBox();
            this._ulU7BodyBemerkungen = new System.Windows.Forms.Label();
            this._tipDiagnose = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this._pnlU7Bewertung.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpU7BodyNaechsterImpftermin)).BeginInit();
            this._gbU7Bewertung.SuspendLayout();
            this._gpVerdachtsdiagnosen.SuspendLayout();
            this._gbGesicherteDiagnosen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpU7BodyGeburtsdatum)).BeginInit();
            this.SuspendLayout();
            // 
            // _tbU7BodyKopfumfangCm
            // 
            this._tbU7BodyKopfumfangCm.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U7BodyKopfumfangCm", true));
            this._tbU7BodyKopfumfangCm.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU7BodyKopfumfangCm.Location = new System.Drawing.Point(704, 49);
            this._tbU7BodyKopfumfangCm.MaxLength = 2;
            this._tbU7BodyKopfumfangCm.Name = "_tbU7BodyKopfumfangCm";
            this._tbU7BodyKopfumfangCm.Size = new System.Drawing.Size(25, 24);
            this._tbU7BodyKopfumfangCm.TabIndex = 2;
            this._tbU7BodyKopfumfangCm.Tag = "Double";
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(U7BO);
            // 
            // _ulU7BodyKopfumfangCm
            // 
            this._ulU7BodyKopfumfangCm.AutoSize = true;
            this._ulU7BodyKopfumfangCm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU7BodyKopfumfangCm.Location = new System.Drawing.Point(610, 54);
            this._ulU7BodyKopfumfangCm.Name = "_ulU7BodyKopfumfangCm";
            this._ulU7BodyKopfumfangCm.Size = new System.Drawing.Size(87, 13);
            this._ulU7BodyKopfumfangCm.TabIndex = 300;
            this._ulU7BodyKopfumfangCm.Text = "Kopfumfang (cm)";
            // 
            // _tbU7BodyKoerperlaengeCm
            // 
            this._tbU7BodyKoerperlaengeCm.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U7BodyKoerperlaengeCm", true));
            this._tbU7BodyKoerperlaengeCm.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU7BodyKoerperlaengeCm.Location = new System.Drawing.Point(411, 49);
            this._tbU7BodyKoerperlaengeCm.MaxLength = 2;
            this._tbU7BodyKoerperlaengeCm.Name = "_tbU7BodyKoerperlaengeCm";
            this._tbU7BodyKoerperlaengeCm.Size = new System.Drawing.Size(25, 24);
            this._tbU7BodyKoerperlaengeCm.TabIndex = 1;
            this._tbU7BodyKoerperlaengeCm.Tag = "Double";
            // 
            // _ulU7BodyKoerperlaengeCm
            // 
            this._ulU7BodyKoerperlaengeCm.AutoSize = true;
            this._ulU7BodyKoerperlaengeCm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU7BodyKoerperlaengeCm.Location = new System.Drawing.Point(318, 54);
            this._ulU7BodyKoerperlaengeCm.Name = "_ulU7BodyKoerperlaengeCm";
            this._ulU7BodyKoerperlaengeCm.Size = new System.Drawing.Size(87, 13);
            this._ulU7BodyKoerperlaengeCm.TabIndex = 300;
            this._ulU7BodyKoerperlaengeCm.Text = "Körperlänge (cm)";
            // 
            // _tbU7BodyBemerkungen
            // 
            this._tbU7BodyBemerkungen.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U7BodyBemerkungen", true));
            this._tbU7BodyBemerkungen.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU7BodyBemerkungen.Location = new System.Drawing.Point(119, 689);
            this._tbU7BodyBemerkungen.MaxLength = 250;
            this._tbU7BodyBemerkungen.Multiline = true;
            this._tbU7BodyBemerkungen.Name = "_tbU7BodyBemerkungen";
            this._tbU7BodyBemerkungen.Size = new System.Drawing.Size(610, 74);
            this._tbU7BodyBemerkungen.TabIndex = 9;
            this._tbU7BodyBemerkungen.Tag = "Double;RangeOfValuesB";
            // 
            // _tbU7BodyGesicherteDiagnose4
            // 
            this._tbU7BodyGesicherteDiagnose4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U7BodyGesicherteDiagnose4", true));
            this._tbU7BodyGesicherteDiagnose4.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU7BodyGesicherteDiagnose4.Location = new System.Drawing.Point(105, 113);
            this._tbU7BodyGesicherteDiagnose4.MaxLength = 6;
            this._tbU7BodyGesicherteDiagnose4.Name = "_tbU7BodyGesicherteDiagnose4";
            this._tbU7BodyGesicherteDiagnose4.Size = new System.Drawing.Size(60, 24);
            this._tbU7BodyGesicherteDiagnose4.TabIndex = 3;
            this._tbU7BodyGesicherteDiagnose4.Tag = "Double;RangeOfValuesB";
            this._tbU7BodyGesicherteDiagnose4.Leave += new System.EventHandler(this._tbU7BodyGesicherteDiagnose4_Leave);
            // 
            // _tbU7BodyGesicherteDiagnose3
            // 
            this._tbU7BodyGesicherteDiagnose3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U7BodyGesicherteDiagnose3", true));
            this._tbU7BodyGesicherteDiagnose3.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU7BodyGesicherteDiagnose3.Location = new System.Drawing.Point(105, 83);
            this._tbU7BodyGesicherteDiagnose3.MaxLength = 6;
            this._tbU7BodyGesicherteDiagnose3.Name = "_tbU7BodyGesicherteDiagnose3";
            this._tbU7BodyGesicherteDiagnose3.Size = new System.Drawing.Size(60, 24);
            this._tbU7BodyGesicherteDiagnose3.TabIndex = 2;
            this._tbU7BodyGesicherteDiagnose3.Tag = "Double;RangeOfValuesB";
            this._tbU7BodyGesicherteDiagnose3.Leave += new System.EventHandler(this._tbU7BodyGesicherteDiagnose3_Leave);
            // 
            // _tbU7BodyGesicherteDiagnose2
            // 
            this._tbU7BodyGesicherteDiagnose2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U7BodyGesicherteDiagnose2", true));
            this._tbU7BodyGesicherteDiagnose2.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU7BodyGesicherteDiagnose2.Location = new System.Drawing.Point(105, 53);
            this._tbU7BodyGesicherteDiagnose2.MaxLength = 6;
            this._tbU7BodyGesicherteDiagnose2.Name = "_tbU7BodyGesicherteDiagnose2";
            this._tbU7BodyGesicherteDiagnose2.Size = new System.Drawing.Size(60, 24);
            this._tbU7BodyGesicherteDiagnose2.TabIndex = 1;
            this._tbU7BodyGesicherteDiagnose2.Tag = "Double;RangeOfValuesB";
            this._tbU7BodyGesicherteDiagnose2.Leave += new System.EventHandler(this._tbU7BodyGesicherteDiagnose2_Leave);
            // 
            // _tbU7BodyVerdachtsdiagnose4
            // 
            this._tbU7BodyVerdachtsdiagnose4.BackColor = System.Drawing.SystemColors.Window;
            this._tbU7BodyVerdachtsdiagnose4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U7BodyVerdachtsdiagnose4", true));
            this._tbU7BodyVerdachtsdiagnose4.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbU7BodyVerdachtsdiagnose4.Location = new System.Drawing.Point(105, 216);
            this._tbU7BodyVerdachtsdiagnose4.MaxLength = 255;
            this._tbU7BodyVerdachtsdiagnose4.Multiline = true;
            this._tbU7BodyVerdachtsdiagnose4.Name = "_tbU7BodyVerdachtsdiagnose4";
            this._tbU7BodyVerdachtsdiagnose4.Size = new System.Drawing.Size(60, 24);
            this._tbU7BodyVerdachtsdiagnose4.TabIndex = 6;
            this._tbU7BodyVerdachtsdiagnose4.Tag = "Double;RangeOfValuesB";
            this._tbU7BodyVerdachtsdiagnose4.Leave += new System.EventHandler(this._tbU7BodyVerdachtsdiagnose4_Leave);
            // 
            // _pnlU7Bewertung
            // 
            this._pnlU7Bewertung.BackColor = System.Drawing.Color.SandyBrown;
            this._pnlU7Bewertung.Controls.Add(this._chU7BodyGesamteindruck);
            this._pnlU7Bewertung.Location = new System.Drawing.Point(14, 81);
            this._pnlU7Bewertung.Name = "_pnlU7Bewertung";
            this._pnlU7Bewertung.Size = new System.Drawing.Size(715, 25);
            this._pnlU7Bewertung.TabIndex = 3;
            // 
            // _chU7BodyGesamteindruck
            // 
            this._chU7BodyGesamteindruck.AutoSize = true;
            this._chU7BodyGesamteindruck.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyGesamteindruck", true));
            this._chU7BodyGesamteindruck.ForeColor = System.Drawing.Color.Black;
            this._chU7BodyGesamteindruck.Location = new System.Drawing.Point(12, 5);
            this._chU7BodyGesamteindruck.Name = "_chU7BodyGesamteindruck";
            this._chU7BodyGesamteindruck.Size = new System.Drawing.Size(241, 17);
            this._chU7BodyGesamteindruck.TabIndex = 3;
            this._chU7BodyGesamteindruck.Text = "Gesamteindruck: Kind altersgemäß entwickelt";
            this._chU7BodyGesamteindruck.UseVisualStyleBackColor = true;
            // 
            // _chU7BodyImpfungenErfolgt
            // 
            this._chU7BodyImpfungenErfolgt.AutoSize = true;
            this._chU7BodyImpfungenErfolgt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyImpfungenErfolgt", true));
            this._chU7BodyImpfungenErfolgt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._chU7BodyImpfungenErfolgt.Location = new System.Drawing.Point(119, 597);
            this._chU7BodyImpfungenErfolgt.Name = "_chU7BodyImpfungenErfolgt";
            this._chU7BodyImpfungenErfolgt.Size = new System.Drawing.Size(15, 14);
            this._chU7BodyImpfungenErfolgt.TabIndex = 7;
            this._chU7BodyImpfungenErfolgt.UseVisualStyleBackColor = true;
            // 
            // _lbU7BodyImpfungenErfolgt
            // 
            this._lbU7BodyImpfungenErfolgt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lbU7BodyImpfungenErfolgt.Location = new System.Drawing.Point(23, 597);
            this._lbU7BodyImpfungenErfolgt.Name = "_lbU7BodyImpfungenErfolgt";
            this._lbU7BodyImpfungenErfolgt.Size = new System.Drawing.Size(81, 42);
            this._lbU7BodyImpfungenErfolgt.TabIndex = 20;
            this._lbU7BodyImpfungenErfolgt.Text = "Impfungen \r\naltersentspr. erfolgt";
            // 
            // _dtpU7BodyNaechsterImpftermin
            // 
            this._dtpU7BodyNaechsterImpftermin.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U7BodyNaechsterImpftermin", true));
            this._dtpU7BodyNaechsterImpftermin.Location = new System.Drawing.Point(119, 649);
            this._dtpU7BodyNaechsterImpftermin.Name = "_dtpU7BodyNaechsterImpftermin";
            this._dtpU7BodyNaechsterImpftermin.Size = new System.Drawing.Size(86, 21);
            this._dtpU7BodyNaechsterImpftermin.TabIndex = 8;
            this._dtpU7BodyNaechsterImpftermin.Value = null;
            // 
            // _ulU7BodyNaechsterImpftermin
            // 
            this._ulU7BodyNaechsterImpftermin.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ulU7BodyNaechsterImpftermin.Location = new System.Drawing.Point(23, 649);
            this._ulU7BodyNaechsterImpftermin.Name = "_ulU7BodyNaechsterImpftermin";
            this._ulU7BodyNaechsterImpftermin.Size = new System.Drawing.Size(85, 29);
            this._ulU7BodyNaechsterImpftermin.TabIndex = 21;
            this._ulU7BodyNaechsterImpftermin.Text = "Nächster Impftermin";
            // 
            // _chU7BodyAufklaerungUeberImpfungenErfolgt
            // 
            this._chU7BodyAufklaerungUeberImpfungenErfolgt.AutoSize = true;
            this._chU7BodyAufklaerungUeberImpfungenErfolgt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyAufklaerungUeberImpfungenErfolgt", true));
            this._chU7BodyAufklaerungUeberImpfungenErfolgt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._chU7BodyAufklaerungUeberImpfungenErfolgt.Location = new System.Drawing.Point(119, 559);
            this._chU7BodyAufklaerungUeberImpfungenErfolgt.Name = "_chU7BodyAufklaerungUeberImpfungenErfolgt";
            this._chU7BodyAufklaerungUeberImpfungenErfolgt.Size = new System.Drawing.Size(15, 14);
            this._chU7BodyAufklaerungUeberImpfungenErfolgt.TabIndex = 6;
            this._chU7BodyAufklaerungUeberImpfungenErfolgt.UseVisualStyleBackColor = true;
            // 
            // _lbU7BodyAufklaerungUeberImpfungenErfolgt
            // 
            this._lbU7BodyAufklaerungUeberImpfungenErfolgt.AutoSize = true;
            this._lbU7BodyAufklaerungUeberImpfungenErfolgt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lbU7BodyAufklaerungUeberImpfungenErfolgt.Location = new System.Drawing.Point(23, 559);
            this._lbU7BodyAufklaerungUeberImpfungenErfolgt.Name = "_lbU7BodyAufklaerungUeberImpfungenErfolgt";
            this._lbU7BodyAufklaerungUeberImpfungenErfolgt.Size = new System.Drawing.Size(85, 26);
            this._lbU7BodyAufklaerungUeberImpfungenErfolgt.TabIndex = 300;
            this._lbU7BodyAufklaerungUeberImpfungenErfolgt.Text = "Aufklärung über \r\nImpfungen";
            // 
            // _tbU7BodyVerdachtsdiagnose3
            // 
            this._tbU7BodyVerdachtsdiagnose3.BackColor = System.Drawing.SystemColors.Window;
            this._tbU7BodyVerdachtsdiagnose3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U7BodyVerdachtsdiagnose3", true));
            this._tbU7BodyVerdachtsdiagnose3.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbU7BodyVerdachtsdiagnose3.Location = new System.Drawing.Point(105, 152);
            this._tbU7BodyVerdachtsdiagnose3.MaxLength = 255;
            this._tbU7BodyVerdachtsdiagnose3.Multiline = true;
            this._tbU7BodyVerdachtsdiagnose3.Name = "_tbU7BodyVerdachtsdiagnose3";
            this._tbU7BodyVerdachtsdiagnose3.Size = new System.Drawing.Size(60, 24);
            this._tbU7BodyVerdachtsdiagnose3.TabIndex = 4;
            this._tbU7BodyVerdachtsdiagnose3.Tag = "Double;RangeOfValuesB";
            this._tbU7BodyVerdachtsdiagnose3.Leave += new System.EventHandler(this._tbU7BodyVerdachtsdiagnose3_Leave);
            // 
            // _tbU7BodyVerdachtsdiagnose2
            // 
            this._tbU7BodyVerdachtsdiagnose2.BackColor = System.Drawing.SystemColors.Window;
            this._tbU7BodyVerdachtsdiagnose2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U7BodyVerdachtsdiagnose2", true));
            this._tbU7BodyVerdachtsdiagnose2.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbU7BodyVerdachtsdiagnose2.Location = new System.Drawing.Point(105, 88);
            this._tbU7BodyVerdachtsdiagnose2.MaxLength = 255;
            this._tbU7BodyVerdachtsdiagnose2.Multiline = true;
            this._tbU7BodyVerdachtsdiagnose2.Name = "_tbU7BodyVerdachtsdiagnose2";
            this._tbU7BodyVerdachtsdiagnose2.Size = new System.Drawing.Size(60, 24);
            this._tbU7BodyVerdachtsdiagnose2.TabIndex = 2;
            this._tbU7BodyVerdachtsdiagnose2.Tag = "Double;RangeOfValuesB";
            this._tbU7BodyVerdachtsdiagnose2.Leave += new System.EventHandler(this._tbU7BodyVerdachtsdiagnose2_Leave);
            // 
            // _tbU7BodyVerdachtsdiagnose1
            // 
            this._tbU7BodyVerdachtsdiagnose1.BackColor = System.Drawing.SystemColors.Window;
            this._tbU7BodyVerdachtsdiagnose1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U7BodyVerdachtsdiagnose1", true));
            this._tbU7BodyVerdachtsdiagnose1.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbU7BodyVerdachtsdiagnose1.Location = new System.Drawing.Point(105, 24);
            this._tbU7BodyVerdachtsdiagnose1.MaxLength = 255;
            this._tbU7BodyVerdachtsdiagnose1.Multiline = true;
            this._tbU7BodyVerdachtsdiagnose1.Name = "_tbU7BodyVerdachtsdiagnose1";
            this._tbU7BodyVerdachtsdiagnose1.Size = new System.Drawing.Size(60, 24);
            this._tbU7BodyVerdachtsdiagnose1.TabIndex = 0;
            this._tbU7BodyVerdachtsdiagnose1.Tag = "Double;RangeOfValuesB";
            this._tbU7BodyVerdachtsdiagnose1.Leave += new System.EventHandler(this._tbU7BodyVerdachtsdiagnose1_Leave);
            // 
            // _ulU7BodyGesicherteDiagnose4
            // 
            this._ulU7BodyGesicherteDiagnose4.AutoSize = true;
            this._ulU7BodyGesicherteDiagnose4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU7BodyGesicherteDiagnose4.Location = new System.Drawing.Point(9, 117);
            this._ulU7BodyGesicherteDiagnose4.Name = "_ulU7BodyGesicherteDiagnose4";
            this._ulU7BodyGesicherteDiagnose4.Size = new System.Drawing.Size(25, 13);
            this._ulU7BodyGesicherteDiagnose4.TabIndex = 28;
            this._ulU7BodyGesicherteDiagnose4.Text = "ICD";
            this._ulU7BodyGesicherteDiagnose4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _ulU7BodyVerdachtsdiagnose2
            // 
            this._ulU7BodyVerdachtsdiagnose2.AutoSize = true;
            this._ulU7BodyVerdachtsdiagnose2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU7BodyVerdachtsdiagnose2.Location = new System.Drawing.Point(9, 92);
            this._ulU7BodyVerdachtsdiagnose2.Name = "_ulU7BodyVerdachtsdiagnose2";
            this._ulU7BodyVerdachtsdiagnose2.Size = new System.Drawing.Size(25, 13);
            this._ulU7BodyVerdachtsdiagnose2.TabIndex = 25;
            this._ulU7BodyVerdachtsdiagnose2.Text = "ICD";
            this._ulU7BodyVerdachtsdiagnose2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _ulU7BodyGesicherteDiagnose2
            // 
            this._ulU7BodyGesicherteDiagnose2.AutoSize = true;
            this._ulU7BodyGesicherteDiagnose2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU7BodyGesicherteDiagnose2.Location = new System.Drawing.Point(9, 57);
            this._ulU7BodyGesicherteDiagnose2.Name = "_ulU7BodyGesicherteDiagnose2";
            this._ulU7BodyGesicherteDiagnose2.Size = new System.Drawing.Size(25, 13);
            this._ulU7BodyGesicherteDiagnose2.TabIndex = 24;
            this._ulU7BodyGesicherteDiagnose2.Text = "ICD";
            this._ulU7BodyGesicherteDiagnose2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _ulU7BodyVerdachtsdiagnose1
            // 
            this._ulU7BodyVerdachtsdiagnose1.AutoSize = true;
            this._ulU7BodyVerdachtsdiagnose1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU7BodyVerdachtsdiagnose1.Location = new System.Drawing.Point(9, 28);
            this._ulU7BodyVerdachtsdiagnose1.Name = "_ulU7BodyVerdachtsdiagnose1";
            this._ulU7BodyVerdachtsdiagnose1.Size = new System.Drawing.Size(25, 13);
            this._ulU7BodyVerdachtsdiagnose1.TabIndex = 23;
            this._ulU7BodyVerdachtsdiagnose1.Text = "ICD";
            this._ulU7BodyVerdachtsdiagnose1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _ulU7BodyGesicherteDiagnose3
            // 
            this._ulU7BodyGesicherteDiagnose3.AutoSize = true;
            this._ulU7BodyGesicherteDiagnose3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU7BodyGesicherteDiagnose3.Location = new System.Drawing.Point(9, 87);
            this._ulU7BodyGesicherteDiagnose3.Name = "_ulU7BodyGesicherteDiagnose3";
            this._ulU7BodyGesicherteDiagnose3.Size = new System.Drawing.Size(25, 13);
            this._ulU7BodyGesicherteDiagnose3.TabIndex = 26;
            this._ulU7BodyGesicherteDiagnose3.Text = "ICD";
            this._ulU7BodyGesicherteDiagnose3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _ulU7BodyGesicherteDiagnose1
            // 
            this._ulU7BodyGesicherteDiagnose1.AutoSize = true;
            this._ulU7BodyGesicherteDiagnose1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU7BodyGesicherteDiagnose1.Location = new System.Drawing.Point(9, 27);
            this._ulU7BodyGesicherteDiagnose1.Name = "_ulU7BodyGesicherteDiagnose1";
            this._ulU7BodyGesicherteDiagnose1.Size = new System.Drawing.Size(25, 13);
            this._ulU7BodyGesicherteDiagnose1.TabIndex = 22;
            this._ulU7BodyGesicherteDiagnose1.Text = "ICD";
            this._ulU7BodyGesicherteDiagnose1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _ulU7BodyKoerpergewichtG
            // 
            this._ulU7BodyKoerpergewichtG.AutoSize = true;
            this._ulU7BodyKoerpergewichtG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU7BodyKoerpergewichtG.Location = new System.Drawing.Point(23, 54);
            this._ulU7BodyKoerpergewichtG.Name = "_ulU7BodyKoerpergewichtG";
            this._ulU7BodyKoerpergewichtG.Size = new System.Drawing.Size(90, 13);
            this._ulU7BodyKoerpergewichtG.TabIndex = 300;
            this._ulU7BodyKoerpergewichtG.Text = "Körpergewicht (g)";
            this._ulU7BodyKoerpergewichtG.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _ulU7BodyVerdachtsdiagnose4
            // 
            this._ulU7BodyVerdachtsdiagnose4.AutoSize = true;
            this._ulU7BodyVerdachtsdiagnose4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU7BodyVerdachtsdiagnose4.Location = new System.Drawing.Point(9, 220);
            this._ulU7BodyVerdachtsdiagnose4.Name = "_ulU7BodyVerdachtsdiagnose4";
            this._ulU7BodyVerdachtsdiagnose4.Size = new System.Drawing.Size(25, 13);
            this._ulU7BodyVerdachtsdiagnose4.TabIndex = 29;
            this._ulU7BodyVerdachtsdiagnose4.Text = "ICD";
            this._ulU7BodyVerdachtsdiagnose4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _tbU7BodyGesicherteDiagnose1
            // 
            this._tbU7BodyGesicherteDiagnose1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U7BodyGesicherteDiagnose1", true));
            this._tbU7BodyGesicherteDiagnose1.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU7BodyGesicherteDiagnose1.Location = new System.Drawing.Point(105, 23);
            this._tbU7BodyGesicherteDiagnose1.MaxLength = 6;
            this._tbU7BodyGesicherteDiagnose1.Name = "_tbU7BodyGesicherteDiagnose1";
            this._tbU7BodyGesicherteDiagnose1.Size = new System.Drawing.Size(60, 24);
            this._tbU7BodyGesicherteDiagnose1.TabIndex = 0;
            this._tbU7BodyGesicherteDiagnose1.Tag = "Double;RangeOfValuesB";
            this._tbU7BodyGesicherteDiagnose1.Leave += new System.EventHandler(this._tbU7BodyGesicherteDiagnose1_Leave);
            // 
            // _gbU7Bewertung
            // 
            this._gbU7Bewertung.Controls.Add(this._gpVerdachtsdiagnosen);
            this._gbU7Bewertung.Controls.Add(this._gbGesicherteDiagnosen);
            this._gbU7Bewertung.Controls.Add(this._dtpU7BodyGeburtsdatum);
            this._gbU7Bewertung.Controls.Add(this._ulU7BodyGeburtsdatum);
            this._gbU7Bewertung.Controls.Add(this._ulU7KindGeschlecht);
            this._gbU7Bewertung.Controls.Add(this._tbKUHPatientGender);
            this._gbU7Bewertung.Controls.Add(this._chU7BodyImpfungenErfolgt);
            this._gbU7Bewertung.Controls.Add(this._lbU7BodyImpfungenErfolgt);
            this._gbU7Bewertung.Controls.Add(this._dtpU7BodyNaechsterImpftermin);
            this._gbU7Bewertung.Controls.Add(this._ulU7BodyNaechsterImpftermin);
            this._gbU7Bewertung.Controls.Add(this._chU7BodyAufklaerungUeberImpfungenErfolgt);
            this._gbU7Bewertung.Controls.Add(this._lbU7BodyAufklaerungUeberImpfungenErfolgt);
            this._gbU7Bewertung.Controls.Add(this._pnlU7Bewertung);
            this._gbU7Bewertung.Controls.Add(this._tbU7BodyKopfumfangCm);
            this._gbU7Bewertung.Controls.Add(this._ulU7BodyKopfumfangCm);
            this._gbU7Bewertung.Controls.Add(this._tbU7BodyKoerperlaengeCm);
            this._gbU7Bewertung.Controls.Add(this._ulU7BodyKoerperlaengeCm);
            this._gbU7Bewertung.Controls.Add(this._tbU7BodyBemerkungen);
            this._gbU7Bewertung.Controls.Add(this._tbU7BodyKoerpergewichtG);
            this._gbU7Bewertung.Controls.Add(this._ulU7BodyBemerkungen);
            this._gbU7Bewertung.Controls.Add(this._ulU7BodyKoerpergewichtG);
            this._gbU7Bewertung.Location = new System.Drawing.Point(0, 4);
            this._gbU7Bewertung.Name = "_gbU7Bewertung";
            this._gbU7Bewertung.Size = new System.Drawing.Size(755, 768);
            this._gbU7Bewertung.TabIndex = 0;
            this._gbU7Bewertung.TabStop = false;
            this._gbU7Bewertung.Text = "Bewertung";
            // 
            // _gpVerdachtsdiagnosen
            // 
            this._gpVerdachtsdiagnosen.Controls.Add(this._tbU7BodyAbzuklaerendeVerdachtsdiagnoseText4);
            this._gpVerdachtsdiagnosen.Controls.Add(this.label12);
            this._gpVerdachtsdiagnosen.Controls.Add(this._tbU7BodyAbzuklaerendeVerdachtsdiagnoseText3);
            this._gpVerdachtsdiagnosen.Controls.Add(this.label11);
            this._gpVerdachtsdiagnosen.Controls.Add(this._tbU7BodyAbzuklaerendeVerdachtsdiagnoseText2);
            this._gpVerdachtsdiagnosen.Controls.Add(this.label10);
            this._gpVerdachtsdiagnosen.Controls.Add(this._tbU7BodyAbzuklaerendeVerdachtsdiagnoseText1);
            this._gpVerdachtsdiagnosen.Controls.Add(this._tbU7BodyVerdachtsdiagnoseText4);
            this._gpVerdachtsdiagnosen.Controls.Add(this._tbU7BodyVerdachtsdiagnoseText3);
            this._gpVerdachtsdiagnosen.Controls.Add(this._tbU7BodyVerdachtsdiagnoseText2);
            this._gpVerdachtsdiagnosen.Controls.Add(this._tbU7BodyVerdachtsdiagnoseText1);
            this._gpVerdachtsdiagnosen.Controls.Add(this.label1);
            this._gpVerdachtsdiagnosen.Controls.Add(this._tbU7BodyVerdachtsdiagnose4);
            this._gpVerdachtsdiagnosen.Controls.Add(this._tbU7BodyVerdachtsdiagnose3);
            this._gpVerdachtsdiagnosen.Controls.Add(this._tbU7BodyVerdachtsdiagnose2);
            this._gpVerdachtsdiagnosen.Controls.Add(this._tbU7BodyVerdachtsdiagnose1);
            this._gpVerdachtsdiagnosen.Controls.Add(this._ulU7BodyVerdachtsdiagnose4);
            this._gpVerdachtsdiagnosen.Controls.Add(this._ulU7BodyVerdachtsdiagnose3);
            this._gpVerdachtsdiagnosen.Controls.Add(this._ulU7BodyVerdachtsdiagnose2);
            this._gpVerdachtsdiagnosen.Controls.Add(this._ulU7BodyVerdachtsdiagnose1);
            this._gpVerdachtsdiagnosen.Location = new System.Drawing.Point(14, 265);
            this._gpVerdachtsdiagnosen.Name = "_gpVerdachtsdiagnosen";
            this._gpVerdachtsdiagnosen.Size = new System.Drawing.Size(715, 281);
            this._gpVerdachtsdiagnosen.TabIndex = 5;
            this._gpVerdachtsdiagnosen.TabStop = false;
            this._gpVerdachtsdiagnosen.Text = "Verdachtsdiagnosen";
            // 
            // _tbU7BodyAbzuklaerendeVerdachtsdiagnoseText4
            // 
            this._tbU7BodyAbzuklaerendeVerdachtsdiagnoseText4.BackColor = System.Drawing.SystemColors.Window;
            this._tbU7BodyAbzuklaerendeVerdachtsdiagnoseText4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U7BodyAbzuklaerendeVerdachtsdiagnoseText4", true));
            this._tbU7BodyAbzuklaerendeVerdachtsdiagnoseText4.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbU7BodyAbzuklaerendeVerdachtsdiagnoseText4.Location = new System.Drawing.Point(105, 246);
            this._tbU7BodyAbzuklaerendeVerdachtsdiagnoseText4.MaxLength = 65;
            this._tbU7BodyAbzuklaerendeVerdachtsdiagnoseText4.Multiline = true;
            this._tbU7BodyAbzuklaerendeVerdachtsdiagnoseText4.Name = "_tbU7BodyAbzuklaerendeVerdachtsdiagnoseText4";
            this._tbU7BodyAbzuklaerendeVerdachtsdiagnoseText4.Size = new System.Drawing.Size(603, 24);
            this._tbU7BodyAbzuklaerendeVerdachtsdiagnoseText4.TabIndex = 7;
            this._tbU7BodyAbzuklaerendeVerdachtsdiagnoseText4.Tag = "Double;RangeOfValuesB";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(9, 252);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(42, 13);
            this.label12.TabIndex = 122;
            this.label12.Text = "Klartext";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _tbU7BodyAbzuklaerendeVerdachtsdiagnoseText3
            // 
            this._tbU7BodyAbzuklaerendeVerdachtsdiagnoseText3.BackColor = System.Drawing.SystemColors.Window;
            this._tbU7BodyAbzuklaerendeVerdachtsdiagnoseText3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U7BodyAbzuklaerendeVerdachtsdiagnoseText3", true));
            this._tbU7BodyAbzuklaerendeVerdachtsdiagnoseText3.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbU7BodyAbzuklaerendeVerdachtsdiagnoseText3.Location = new System.Drawing.Point(105, 182);
            this._tbU7BodyAbzuklaerendeVerdachtsdiagnoseText3.MaxLength = 65;
            this._tbU7BodyAbzuklaerendeVerdachtsdiagnoseText3.Multiline = true;
            this._tbU7BodyAbzuklaerendeVerdachtsdiagnoseText3.Name = "_tbU7BodyAbzuklaerendeVerdachtsdiagnoseText3";
            this._tbU7BodyAbzuklaerendeVerdachtsdiagnoseText3.Size = new System.Drawing.Size(603, 24);
            this._tbU7BodyAbzuklaerendeVerdachtsdiagnoseText3.TabIndex = 5;
            this._tbU7BodyAbzuklaerendeVerdachtsdiagnoseText3.Tag = "Double;RangeOfValuesB";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(9, 188);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(42, 13);
            this.label11.TabIndex = 120;
            this.label11.Text = "Klartext";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _tbU7BodyAbzuklaerendeVerdachtsdiagnoseText2
            // 
            this._tbU7BodyAbzuklaerendeVerdachtsdiagnoseText2.BackColor = System.Drawing.SystemColors.Window;
            this._tbU7BodyAbzuklaerendeVerdachtsdiagnoseText2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U7BodyAbzuklaerendeVerdachtsdiagnoseText2", true));
            this._tbU7BodyAbzuklaerendeVerdachtsdiagnoseText2.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbU7BodyAbzuklaerendeVerdachtsdiagnoseText2.Location = new System.Drawing.Point(105, 118);
            this._tbU7BodyAbzuklaerendeVerdachtsdiagnoseText2.MaxLength = 65;
            this._tbU7BodyAbzuklaerendeVerdachtsdiagnoseText2.Multiline = true;
            this._tbU7BodyAbzuklaerendeVerdachtsdiagnoseText2.Name = "_tbU7BodyAbzuklaerendeVerdachtsdiagnoseText2";
            this._tbU7BodyAbzuklaerendeVerdachtsdiagnoseText2.Size = new System.Drawing.Size(603, 24);
            this._tbU7BodyAbzuklaerendeVerdachtsdiagnoseText2.TabIndex = 3;
            this._tbU7BodyAbzuklaerendeVerdachtsdiagnoseText2.Tag = "Double;RangeOfValuesB";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(9, 124);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(42, 13);
            this.label10.TabIndex = 118;
            this.label10.Text = "Klartext";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _tbU7BodyAbzuklaerendeVerdachtsdiagnoseText1
            // 
            this._tbU7BodyAbzuklaerendeVerdachtsdiagnoseText1.BackColor = System.Drawing.SystemColors.Window;
            this._tbU7BodyAbzuklaerendeVerdachtsdiagnoseText1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U7BodyAbzuklaerendeVerdachtsdiagnoseText1", true));
            this._tbU7BodyAbzuklaerendeVerdachtsdiagnoseText1.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbU7BodyAbzuklaerendeVerdachtsdiagnoseText1.Location = new System.Drawing.Point(105, 54);
            this._tbU7BodyAbzuklaerendeVerdachtsdiagnoseText1.MaxLength = 65;
            this._tbU7BodyAbzuklaerendeVerdachtsdiagnoseText1.Multiline = true;
            this._tbU7BodyAbzuklaerendeVerdachtsdiagnoseText1.Name = "_tbU7BodyAbzuklaerendeVerdachtsdiagnoseText1";
            this._tbU7BodyAbzuklaerendeVerdachtsdiagnoseText1.Size = new System.Drawing.Size(603, 24);
            this._tbU7BodyAbzuklaerendeVerdachtsdiagnoseText1.TabIndex = 1;
            this._tbU7BodyAbzuklaerendeVerdachtsdiagnoseText1.Tag = "Double;RangeOfValuesB";
            // 
            // _tbU7BodyVerdachtsdiagnoseText4
            // 
            this._tbU7BodyVerdachtsdiagnoseText4.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU7BodyVerdachtsdiagnoseText4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U7BodyVerdachtsdiagnoseText4", true));
            this._tbU7BodyVerdachtsdiagnoseText4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbU7BodyVerdachtsdiagnoseText4.Location = new System.Drawing.Point(170, 216);
            this._tbU7BodyVerdachtsdiagnoseText4.MaxLength = 255;
            this._tbU7BodyVerdachtsdiagnoseText4.Multiline = true;
            this._tbU7BodyVerdachtsdiagnoseText4.Name = "_tbU7BodyVerdachtsdiagnoseText4";
            this._tbU7BodyVerdachtsdiagnoseText4.ReadOnly = true;
            this._tbU7BodyVerdachtsdiagnoseText4.Size = new System.Drawing.Size(538, 20);
            this._tbU7BodyVerdachtsdiagnoseText4.TabIndex = 111;
            this._tbU7BodyVerdachtsdiagnoseText4.TabStop = false;
            this._tbU7BodyVerdachtsdiagnoseText4.Tag = "Double;RangeOfValuesB";
            // 
            // _tbU7BodyVerdachtsdiagnoseText3
            // 
            this._tbU7BodyVerdachtsdiagnoseText3.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU7BodyVerdachtsdiagnoseText3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U7BodyVerdachtsdiagnoseText3", true));
            this._tbU7BodyVerdachtsdiagnoseText3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbU7BodyVerdachtsdiagnoseText3.Location = new System.Drawing.Point(170, 152);
            this._tbU7BodyVerdachtsdiagnoseText3.MaxLength = 255;
            this._tbU7BodyVerdachtsdiagnoseText3.Multiline = true;
            this._tbU7BodyVerdachtsdiagnoseText3.Name = "_tbU7BodyVerdachtsdiagnoseText3";
            this._tbU7BodyVerdachtsdiagnoseText3.ReadOnly = true;
            this._tbU7BodyVerdachtsdiagnoseText3.Size = new System.Drawing.Size(538, 20);
            this._tbU7BodyVerdachtsdiagnoseText3.TabIndex = 112;
            this._tbU7BodyVerdachtsdiagnoseText3.TabStop = false;
            this._tbU7BodyVerdachtsdiagnoseText3.Tag = "Double;RangeOfValuesB";
            // 
            // _tbU7BodyVerdachtsdiagnoseText2
            // 
            this._tbU7BodyVerdachtsdiagnoseText2.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU7BodyVerdachtsdiagnoseText2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U7BodyVerdachtsdiagnoseText2", true));
            this._tbU7BodyVerdachtsdiagnoseText2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbU7BodyVerdachtsdiagnoseText2.Location = new System.Drawing.Point(170, 88);
            this._tbU7BodyVerdachtsdiagnoseText2.MaxLength = 255;
            this._tbU7BodyVerdachtsdiagnoseText2.Multiline = true;
            this._tbU7BodyVerdachtsdiagnoseText2.Name = "_tbU7BodyVerdachtsdiagnoseText2";
            this._tbU7BodyVerdachtsdiagnoseText2.ReadOnly = true;
            this._tbU7BodyVerdachtsdiagnoseText2.Size = new System.Drawing.Size(538, 20);
            this._tbU7BodyVerdachtsdiagnoseText2.TabIndex = 109;
            this._tbU7BodyVerdachtsdiagnoseText2.TabStop = false;
            this._tbU7BodyVerdachtsdiagnoseText2.Tag = "Double;RangeOfValuesB";
            // 
            // _tbU7BodyVerdachtsdiagnoseText1
            // 
            this._tbU7BodyVerdachtsdiagnoseText1.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU7BodyVerdachtsdiagnoseText1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U7BodyVerdachtsdiagnoseText1", true));
            this._tbU7BodyVerdachtsdiagnoseText1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbU7BodyVerdachtsdiagnoseText1.Location = new System.Drawing.Point(170, 24);
            this._tbU7BodyVerdachtsdiagnoseText1.MaxLength = 255;
            this._tbU7BodyVerdachtsdiagnoseText1.Multiline = true;
            this._tbU7BodyVerdachtsdiagnoseText1.Name = "_tbU7BodyVerdachtsdiagnoseText1";
            this._tbU7BodyVerdachtsdiagnoseText1.ReadOnly = true;
            this._tbU7BodyVerdachtsdiagnoseText1.Size = new System.Drawing.Size(538, 20);
            this._tbU7BodyVerdachtsdiagnoseText1.TabIndex = 110;
            this._tbU7BodyVerdachtsdiagnoseText1.TabStop = false;
            this._tbU7BodyVerdachtsdiagnoseText1.Tag = "Double;RangeOfValuesB";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(9, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 100;
            this.label1.Text = "Klartext";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _ulU7BodyVerdachtsdiagnose3
            // 
            this._ulU7BodyVerdachtsdiagnose3.AutoSize = true;
            this._ulU7BodyVerdachtsdiagnose3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU7BodyVerdachtsdiagnose3.Location = new System.Drawing.Point(9, 156);
            this._ulU7BodyVerdachtsdiagnose3.Name = "_ulU7BodyVerdachtsdiagnose3";
            this._ulU7BodyVerdachtsdiagnose3.Size = new System.Drawing.Size(25, 13);
            this._ulU7BodyVerdachtsdiagnose3.TabIndex = 27;
            this._ulU7BodyVerdachtsdiagnose3.Text = "ICD";
            this._ulU7BodyVerdachtsdiagnose3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _gbGesicherteDiagnosen
            // 
            this._gbGesicherteDiagnosen.Controls.Add(this._tbU7BodyGesicherteDiagnoseText4);
            this._gbGesicherteDiagnosen.Controls.Add(this._tbU7BodyGesicherteDiagnoseText3);
            this._gbGesicherteDiagnosen.Controls.Add(this._tbU7BodyGesicherteDiagnoseText2);
            this._gbGesicherteDiagnosen.Controls.Add(this._tbU7BodyGesicherteDiagnoseText1);
            this._gbGesicherteDiagnosen.Controls.Add(this._tbU7BodyGesicherteDiagnose4);
            this._gbGesicherteDiagnosen.Controls.Add(this._tbU7BodyGesicherteDiagnose3);
            this._gbGesicherteDiagnosen.Controls.Add(this._tbU7BodyGesicherteDiagnose2);
            this._gbGesicherteDiagnosen.Controls.Add(this._tbU7BodyGesicherteDiagnose1);
            this._gbGesicherteDiagnosen.Controls.Add(this._ulU7BodyGesicherteDiagnose4);
            this._gbGesicherteDiagnosen.Controls.Add(this._ulU7BodyGesicherteDiagnose2);
            this._gbGesicherteDiagnosen.Controls.Add(this._ulU7BodyGesicherteDiagnose3);
            this._gbGesicherteDiagnosen.Controls.Add(this._ulU7BodyGesicherteDiagnose1);
            this._gbGesicherteDiagnosen.Location = new System.Drawing.Point(14, 112);
            this._gbGesicherteDiagnosen.Name = "_gbGesicherteDiagnosen";
            this._gbGesicherteDiagnosen.Size = new System.Drawing.Size(715, 148);
            this._gbGesicherteDiagnosen.TabIndex = 4;
            this._gbGesicherteDiagnosen.TabStop = false;
            this._gbGesicherteDiagnosen.Text = "Gesicherte Diagnosen";
            // 
            // _tbU7BodyGesicherteDiagnoseText4
            // 
            this._tbU7BodyGesicherteDiagnoseText4.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU7BodyGesicherteDiagnoseText4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U7BodyGesicherteDiagnoseText4", true));
            this._tbU7BodyGesicherteDiagnoseText4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbU7BodyGesicherteDiagnoseText4.Location = new System.Drawing.Point(170, 113);
            this._tbU7BodyGesicherteDiagnoseText4.MaxLength = 6;
            this._tbU7BodyGesicherteDiagnoseText4.Name = "_tbU7BodyGesicherteDiagnoseText4";
            this._tbU7BodyGesicherteDiagnoseText4.ReadOnly = true;
            this._tbU7BodyGesicherteDiagnoseText4.Size = new System.Drawing.Size(538, 20);
            this._tbU7BodyGesicherteDiagnoseText4.TabIndex = 104;
            this._tbU7BodyGesicherteDiagnoseText4.TabStop = false;
            this._tbU7BodyGesicherteDiagnoseText4.Tag = "Double;RangeOfValuesB";
            // 
            // _tbU7BodyGesicherteDiagnoseText3
            // 
            this._tbU7BodyGesicherteDiagnoseText3.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU7BodyGesicherteDiagnoseText3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U7BodyGesicherteDiagnoseText3", true));
            this._tbU7BodyGesicherteDiagnoseText3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbU7BodyGesicherteDiagnoseText3.Location = new System.Drawing.Point(170, 83);
            this._tbU7BodyGesicherteDiagnoseText3.MaxLength = 6;
            this._tbU7BodyGesicherteDiagnoseText3.Name = "_tbU7BodyGesicherteDiagnoseText3";
            this._tbU7BodyGesicherteDiagnoseText3.ReadOnly = true;
            this._tbU7BodyGesicherteDiagnoseText3.Size = new System.Drawing.Size(538, 20);
            this._tbU7BodyGesicherteDiagnoseText3.TabIndex = 103;
            this._tbU7BodyGesicherteDiagnoseText3.TabStop = false;
            this._tbU7BodyGesicherteDiagnoseText3.Tag = "Double;RangeOfValuesB";
            // 
            // _tbU7BodyGesicherteDiagnoseText2
            // 
            this._tbU7BodyGesicherteDiagnoseText2.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU7BodyGesicherteDiagnoseText2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U7BodyGesicherteDiagnoseText2", true));
            this._tbU7BodyGesicherteDiagnoseText2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbU7BodyGesicherteDiagnoseText2.Location = new System.Drawing.Point(170, 53);
            this._tbU7BodyGesicherteDiagnoseText2.MaxLength = 6;
            this._tbU7BodyGesicherteDiagnoseText2.Name = "_tbU7BodyGesicherteDiagnoseText2";
            this._tbU7BodyGesicherteDiagnoseText2.ReadOnly = true;
            this._tbU7BodyGesicherteDiagnoseText2.Size = new System.Drawing.Size(538, 20);
            this._tbU7BodyGesicherteDiagnoseText2.TabIndex = 102;
            this._tbU7BodyGesicherteDiagnoseText2.TabStop = false;
            this._tbU7BodyGesicherteDiagnoseText2.Tag = "Double;RangeOfValuesB";
            // 
            // _tbU7BodyGesicherteDiagnoseText1
            // 
            this._tbU7BodyGesicherteDiagnoseText1.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU7BodyGesicherteDiagnoseText1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U7BodyGesicherteDiagnoseText1", true));
            this._tbU7BodyGesicherteDiagnoseText1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbU7BodyGesicherteDiagnoseText1.Location = new System.Drawing.Point(170, 23);
            this._tbU7BodyGesicherteDiagnoseText1.MaxLength = 6;
            this._tbU7BodyGesicherteDiagnoseText1.Name = "_tbU7BodyGesicherteDiagnoseText1";
            this._tbU7BodyGesicherteDiagnoseText1.ReadOnly = true;
            this._tbU7BodyGesicherteDiagnoseText1.Size = new System.Drawing.Size(538, 20);
            this._tbU7BodyGesicherteDiagnoseText1.TabIndex = 101;
            this._tbU7BodyGesicherteDiagnoseText1.TabStop = false;
            this._tbU7BodyGesicherteDiagnoseText1.Tag = "Double;RangeOfValuesB";
            // 
            // _dtpU7BodyGeburtsdatum
            // 
            appearance10.BackColor = System.Drawing.Color.WhiteSmoke;
            this._dtpU7BodyGeburtsdatum.Appearance = appearance10;
            this._dtpU7BodyGeburtsdatum.ImageTransparentColor = System.Drawing.Color.WhiteSmoke;
            this._dtpU7BodyGeburtsdatum.Location = new System.Drawing.Point(411, 19);
            this._dtpU7BodyGeburtsdatum.Name = "_dtpU7BodyGeburtsdatum";
            this._dtpU7BodyGeburtsdatum.ReadOnly = true;
            this._dtpU7BodyGeburtsdatum.Size = new System.Drawing.Size(89, 21);
            this._dtpU7BodyGeburtsdatum.TabIndex = 86;
            this._dtpU7BodyGeburtsdatum.Value = null;
            // 
            // _ulU7BodyGeburtsdatum
            // 
            this._ulU7BodyGeburtsdatum.AutoSize = true;
            this._ulU7BodyGeburtsdatum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU7BodyGeburtsdatum.Location = new System.Drawing.Point(318, 23);
            this._ulU7BodyGeburtsdatum.Name = "_ulU7BodyGeburtsdatum";
            this._ulU7BodyGeburtsdatum.Size = new System.Drawing.Size(73, 13);
            this._ulU7BodyGeburtsdatum.TabIndex = 89;
            this._ulU7BodyGeburtsdatum.Text = "Geburtsdatum";
            // 
            // _ulU7KindGeschlecht
            // 
            this._ulU7KindGeschlecht.AutoSize = true;
            this._ulU7KindGeschlecht.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU7KindGeschlecht.Location = new System.Drawing.Point(23, 23);
            this._ulU7KindGeschlecht.Name = "_ulU7KindGeschlecht";
            this._ulU7KindGeschlecht.Size = new System.Drawing.Size(61, 13);
            this._ulU7KindGeschlecht.TabIndex = 88;
            this._ulU7KindGeschlecht.Text = "Geschlecht";
            // 
            // _tbKUHPatientGender
            // 
            this._tbKUHPatientGender.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbKUHPatientGender.Location = new System.Drawing.Point(119, 20);
            this._tbKUHPatientGender.Name = "_tbKUHPatientGender";
            this._tbKUHPatientGender.ReadOnly = true;
            this._tbKUHPatientGender.Size = new System.Drawing.Size(20, 20);
            this._tbKUHPatientGender.TabIndex = 87;
            this._tbKUHPatientGender.Tag = "Integer";
            // 
            // _tbU7BodyKoerpergewichtG
            // 
            this._tbU7BodyKoerpergewichtG.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U7BodyKoerpergewichtG", true));
            this._tbU7BodyKoerpergewichtG.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU7BodyKoerpergewichtG.Location = new System.Drawing.Point(119, 49);
            this._tbU7BodyKoerpergewichtG.MaxLength = 5;
            this._tbU7BodyKoerpergewichtG.Name = "_tbU7BodyKoerpergewichtG";
            this._tbU7BodyKoerpergewichtG.Size = new System.Drawing.Size(60, 24);
            this._tbU7BodyKoerpergewichtG.TabIndex = 0;
            this._tbU7BodyKoerpergewichtG.Tag = "Double;RangeOfValuesB";
            // 
            // _ulU7BodyBemerkungen
            // 
            this._ulU7BodyBemerkungen.AutoSize = true;
            this._ulU7BodyBemerkungen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU7BodyBemerkungen.Location = new System.Drawing.Point(23, 694);
            this._ulU7BodyBemerkungen.Name = "_ulU7BodyBemerkungen";
            this._ulU7BodyBemerkungen.Size = new System.Drawing.Size(73, 13);
            this._ulU7BodyBemerkungen.TabIndex = 30;
            this._ulU7BodyBemerkungen.Text = "Bemerkungen";
            this._ulU7BodyBemerkungen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _tipDiagnose
            // 
            this._tipDiagnose.AutomaticDelay = 150;
            this._tipDiagnose.AutoPopDelay = 10000;
            this._tipDiagnose.InitialDelay = 150;
            this._tipDiagnose.ReshowDelay = 10;
            // 
            // U7BewertungUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gbU7Bewertung);
            this.Name = "U7BewertungUC";
            this.Size = new System.Drawing.Size(755, 775);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this._pnlU7Bewertung.ResumeLayout(false);
            this._pnlU7Bewertung.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpU7BodyNaechsterImpftermin)).EndInit();
            this._gbU7Bewertung.ResumeLayout(false);
            this._gbU7Bewertung.PerformLayout();
            this._gpVerdachtsdiagnosen.ResumeLayout(false);
            this._gpVerdachtsdiagnosen.PerformLayout();
            this._gbGesicherteDiagnosen.ResumeLayout(false);
            this._gbGesicherteDiagnosen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpU7BodyGeburtsdatum)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
