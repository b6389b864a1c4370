/*
 * Displays and edits one Gravidogramm record as a table row that switches between a one-line
 * summary and a full detail form. Every input and summary label binds by property name through the
 * single binding source `_bsGravidogramm`, so the record is attached by pointing that source at
 * it, either in the data constructor or in InitView. Check-box handlers keep dependent fields in
 * step: the signature box shows or hides the author fields, and two finding boxes unlock their
 * free-text boxes. The cm/QF radio pair swaps which fundus inputs are shown. When the QF layout is
 * active and no fundus code is set, SetFundusDefault derives one from the pregnancy week. InitView
 * must only be called after the inherited Data property holds a Gravidogramm.
 */
using System;
using System.Windows.Forms;

using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    /// <summary>
    /// Gravidogramm
    /// </summary>
    public class GravidogrammRowUC : TableRowUC
    {
        #region constructors

        /// <summary>
        /// Ctor
        /// </summary>
        public GravidogrammRowUC()
        {
            // InitializeComponent must run first because it creates every control the following
            // lines touch. The binding source still holds only the designer's type, so nothing
            // here reads the record.
            InitializeComponent();

            // Both check boxes start unchecked from the designer, so these calls make both
            // free-text boxes read-only until a record or the user checks them.
            ActivateIllnessField();
            ActivateSpecialsField();
            // Limits the date picker to today so that no future examination date can be picked;
            // the picker is then handed to the shared helper.
            _dtpGravidogrammDate.MaxDate = DateTime.Today;
            UserControlUtil.RenewMaxDateOnEnter(_dtpGravidogrammDate);
        }

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="doc"></param>
        public GravidogrammRowUC(Gravidogramm doc)
        {
            // Same setup as the default constructor, but the record is bound immediately. The
            // error provider follows the binding source, so it shows errors from that record.
            InitializeComponent();

            _bsGravidogramm.DataSource = doc;
            _errorProvider.DataSource = _bsGravidogramm;
            // SetSignature is not called here, so the signature box keeps its designer state
            // (unchecked) and the author fields start hidden whatever the record's author name is.
            SetSignatureVisible();
            ActivateIllnessField();
            ActivateSpecialsField();
            _dtpGravidogrammDate.MaxDate = DateTime.Today;
            UserControlUtil.RenewMaxDateOnEnter(_dtpGravidogrammDate);
        }

        #endregion

        #region private methods

        /// <summary>
        /// The three author text boxes and their label are shown or hidden together and follow the
        /// signature check box exactly.
        /// </summary>
        private void SetSignatureVisible()
        {
            if (_chUnterschriftDesArztes.Checked)
            {
                _tbGravidogrammArzt.Visible = true;
                _tbGravidogrammArztTitel.Visible = true;
                _tbGravidogrammArztVorname.Visible = true;
                _ulGravidogrammArzt.Visible = true;
            }
            else
            {
                _tbGravidogrammArzt.Visible = false;
                _tbGravidogrammArztTitel.Visible = false;
                _tbGravidogrammArztVorname.Visible = false;
                _ulGravidogrammArzt.Visible = false;
            }
        }

        /// <summary>
        /// Only ever checks the box, never clears it, and only when the last name is neither null
        /// nor "". If the box was unchecked, checking it raises CheckedChanged, which runs
        /// SetSignatureVisible and FillSignature.
        /// </summary>
        private void SetSignature(Gravidogramm data)
        {
            if (data.AuthorLastName != null && !string.Empty.Equals(data.AuthorLastName))
            {
                _chUnterschriftDesArztes.Checked = true;
            }
        }

        /// <summary>
        /// Does nothing when the box is unchecked, so unchecking leaves any author values already
        /// on the record in place. The cast assumes the binding source already holds a
        /// Gravidogramm.
        /// </summary>
        private void FillSignature()
        {
            if (_chUnterschriftDesArztes.Checked)
            {
                ((Gravidogramm)_bsGravidogramm.DataSource).FillSignature();
            }
        }

        /// <summary>
        /// The bound text is only locked, not cleared, so unchecking keeps an entered description
        /// on the record. The WhiteSmoke background matches the other read-only boxes in the form.
        /// </summary>
        private void ActivateIllnessField()
        {
            if (_chGravidogrammBehandlungAllgemeinerkrankungen.Checked)
            {
                _tbGravidogrammBehandlungAllgemeinerkrankungenArt.ReadOnly = false;
                _tbGravidogrammBehandlungAllgemeinerkrankungenArt.BackColor = System.Drawing.Color.White;
            }
            else
            {
                _tbGravidogrammBehandlungAllgemeinerkrankungenArt.ReadOnly = true;
                _tbGravidogrammBehandlungAllgemeinerkrankungenArt.BackColor = System.Drawing.Color.WhiteSmoke;
            }
        }

        /// <summary>
        /// Same pattern as ActivateIllnessField, applied to the "other findings" box: unchecked
        /// locks the text and greys it, checked unlocks it.
        /// </summary>
        private void ActivateSpecialsField()
        {
            if (_chGravidogrammAndereBesonderheiten.Checked)
            {
                _tbGravidogrammAndereBesonderheitenArt.ReadOnly = false;
                _tbGravidogrammAndereBesonderheitenArt.BackColor = System.Drawing.Color.White;
            }
            else
            {
                _tbGravidogrammAndereBesonderheitenArt.ReadOnly = true;
                _tbGravidogrammAndereBesonderheitenArt.BackColor = System.Drawing.Color.WhiteSmoke;
            }
        }

        #endregion

        #region public methods

        /// <inheritdoc />
        public override void InitView()
        {
            // Guards the order of calls: the caller must assign Data with a Gravidogramm before
            // InitView, or an InvalidOperationException is thrown before any binding changes.
            if (null == Data)
            {
                throw new InvalidOperationException("Property <Data> not initialized");
            }
            
            if (!(Data is Gravidogramm))
            {
                throw new InvalidOperationException("Property <Data> contains the wrong object type");
            }

            // Replaces the designer's type placeholder with the real record; every bound control
            // and the error provider now read and write this object.
            _bsGravidogramm.DataSource = Data;
            _errorProvider.DataSource = _bsGravidogramm;
            this.CancelButton = _btCancel;
            this.SaveButton = _btSpeichern;
            RegisterToolTips();

            // SetSignature must come before SetSignatureVisible so that visibility reflects a box
            // just checked for a record that already has an author.
            SetSignature((Gravidogramm)Data);
            SetSignatureVisible();
            // The fundus layout depends on the record's unit flag, so it can only be set once the
            // record is bound.
            ActivateFundusstandFields();
        }

        #endregion

        #region events

        /// <summary>
        /// Applies the record's default values, then re-reads the unit flag so the fundus inputs
        /// match whatever the defaults left in it.
        /// </summary>
        private void _btgbUntersuchungsstatusStandardwerte_Click(object sender, EventArgs e)
        {
            ((Gravidogramm)_bsGravidogramm.DataSource).SetGravidogrammBODefaults();
            ActivateFundusstandFields();
        }

        private void _tbGravidogrammDatumOut_Click(object sender, EventArgs e)
        {
            // A click on the date label in summary view whose text equals AddRecordText creates a
            // new row. Any other click toggles between summary and detail, so a second click on an
            // open row collapses it.
            if (_ulGravidogrammDatumOut.Text == AddRecordText &&
                CurrentViewState == ViewState.SummaryView)
            {
                CreateNewRow();
            }
            else
            {
                CurrentViewState = CurrentViewState == ViewState.SummaryView ?
                    ViewState.DetailView : ViewState.SummaryView;
            }
        }

        private void _btSpeichern_Click(object sender, EventArgs e)
        {
            // Only collapses the row to summary. The handler itself writes nothing; edits have
            // already reached the record through the bindings.
            CurrentViewState = ViewState.SummaryView;
        }

        private void _btCancel_Click(object sender, EventArgs e)
        {
            // Undoing the row is left to the inherited CancelRow.
            CancelRow();
        }

        private void _chUnterschriftDesArztes_CheckedChanged(object sender, EventArgs e)
        {
            SetSignatureVisible();
            // Visibility is updated before FillSignature, so the author boxes are already shown
            // when the record fills its signature fields.
            FillSignature();
        }

        private void _chGravidogrammBehandlungAllgemeinerkrankungenIn_CheckedChanged(object sender, EventArgs e)
        {
            ActivateIllnessField();
        }

        private void _chGravidogrammAndereBesonderheitenArtIn_CheckedChanged(object sender, EventArgs e)
        {
            ActivateSpecialsField();
        }

        /// <summary>
        /// Only the cm button has a handler. Because both radio buttons sit in the same panel,
        /// switching to QF also unchecks cm and raises this event, so one handler covers both
        /// directions.
        /// </summary>
        private void _rbFundusInCm_CheckedChanged(object sender, EventArgs e)
        {
            // Layout is suspended while six controls change visibility, so the group is laid out
            // once at ResumeLayout.
            SuspendLayout();
            if (_rbFundusInCm.Checked)
            {
                _ulGravidogrammFundusstand.Text = "Fundusstand (cm)";
                _cbGravidogrammFundusStand.Enabled = false;
                _cbGravidogrammFundusStand.Visible = false;
                _tbGravidogrammFundusstandQFIn.Enabled = false;
                _tbGravidogrammFundusstandQFIn.Visible = false;
                _tbCmValue.Enabled = true;
                _tbCmValue.Visible = true;
            }
            else
            {
                _ulGravidogrammFundusstand.Text = "Fundusstand (QF)";
                _cbGravidogrammFundusStand.Enabled = true;
                _cbGravidogrammFundusStand.Visible = true;
                _tbGravidogrammFundusstandQFIn.Enabled = true;
                _tbGravidogrammFundusstandQFIn.Visible = true;
                _tbCmValue.Enabled = false;
                _tbCmValue.Visible = false;
                // Switching to QF fills in a default fundus code only if none is set, so a chosen
                // code survives toggling back and forth.
                SetFundusDefault();
            }

            ResumeLayout();
        }

        #endregion

        #region private

        /// <summary>
        /// Mirrors the layout switch in _rbFundusInCm_CheckedChanged but takes the unit from the
        /// record instead of the radio button, so the two must be changed together.
        /// </summary>
        private void ActivateFundusstandFields()
        {
            var data = _bsGravidogramm.DataSource as Gravidogramm;
            // With no record bound (the source still holds the designer type), the cast yields
            // null and the QF layout is shown.
            if (data != null && data.GravidogrammFundusstandInCm)
            {
                _ulGravidogrammFundusstand.Text = "Fundusstand (cm)";
                _cbGravidogrammFundusStand.Enabled = false;
                _cbGravidogrammFundusStand.Visible = false;
                _tbGravidogrammFundusstandQFIn.Enabled = false;
                _tbGravidogrammFundusstandQFIn.Visible = false;
                _tbCmValue.Enabled = true;
                _tbCmValue.Visible = true;
            }
            else
            {
                _ulGravidogrammFundusstand.Text = "Fundusstand (QF)";
                _cbGravidogrammFundusStand.Enabled = true;
                _cbGravidogrammFundusStand.Visible = true;
                _tbGravidogrammFundusstandQFIn.Enabled = true;
                _tbGravidogrammFundusstandQFIn.Visible = true;
                _tbCmValue.Enabled = false;
                _tbCmValue.Visible = false;

                // The guard is needed because SetFundusDefault dereferences the record without
                // checking for null.
                if (data != null)
                {
                    SetFundusDefault();
                }
            }
        }

        private void SetFundusDefault()
        {
            // Precondition: the binding source holds a Gravidogramm; the method does not check for
            // null.
            var data = _bsGravidogramm.DataSource as Gravidogramm;

            // Only an empty or null code is replaced, so a value the user already picked is never
            // overwritten.
            if (string.IsNullOrEmpty(data.GravidogrammFundusstandBP))
            {
                int ssw;
                // The corrected value is used as soon as either weeks or days is present; only
                // when both are missing does the uncorrected value apply.
                if (!data.GravidogrammSswCorrectedWeeks.HasValue 
                    && !data.GravidogrammSswCorrectedDays.HasValue)
                {
                    ssw = 0;
                }
                else
                {
                    ssw = data.GetGravidogrammSswCorrectedCdaValue().Value;
                }

                // A result of 0, from no corrected input or a corrected value of 0, falls back to
                // GravidogrammSsw, and a missing GravidogrammSsw keeps 0.
                if (ssw == 0)
                {
                    ssw = !data.GravidogrammSsw.HasValue ?
                        0 : data.GravidogrammSsw.Value;
                }

                // Thresholds are checked from high to low. For example, 224 or 230 gives "Rb-",
                // 200 gives "Nb+", 168 gives "Nb-", and 140 or 0 gives "S+". "S-" is never chosen
                // by this method.
                if (ssw >= 224)
                {
                    data.GravidogrammFundusstandBP = "Rb-";
                }
                else if (ssw > 168)
                {
                    data.GravidogrammFundusstandBP = "Nb+";
                }
                else if (ssw > 140)
                {
                    data.GravidogrammFundusstandBP = "Nb-";
                }
                else
                {
                    data.GravidogrammFundusstandBP = "S+";
                }
            }
            // Repaints the fundus combo so it shows the code that may have just been written to
            // the record.
            _cbGravidogrammFundusStand.Refresh();
        }

        #endregion

        #region designer

        /// <summary>
        /// Owns the binding source and the tooltip created with it, and is disposed with the
        /// control.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox _gpSediment;
        private System.Windows.Forms.Label _ulGravidogrammBlut;
        private System.Windows.Forms.Label _ulGravidogrammEiweiss;
        private System.Windows.Forms.Label _ulGravidogrammNitrit;
        private System.Windows.Forms.ComboBox _cbGravidogrammEiweiss;
        private System.Windows.Forms.Label _ulGravidogrammZucker;
        private System.Windows.Forms.ComboBox _cbGravidogrammZucker;
        private System.Windows.Forms.Label _ulGravidogrammLeukozyten;
        private System.Windows.Forms.ComboBox _cbGravidogrammLeukozyten;
        private System.Windows.Forms.Button _btSpeichern;
        private System.Windows.Forms.GroupBox _gbGravidogramm;
        private System.Windows.Forms.Label _ulGravidogrammKindsbewegung;
        private System.Windows.Forms.Label _ulGravidogrammVarikosis;
        private System.Windows.Forms.Label _ulGravidogrammHerztoene;
        private System.Windows.Forms.TextBox _tbGravidogrammRrBlutdruckDiastolischIn;
        private System.Windows.Forms.CheckBox _chGravidogrammVarikosis;
        private System.Windows.Forms.Label _ulGravidogrammOedeme;
        private System.Windows.Forms.CheckBox _cbGravidogrammHerztoene;
        private System.Windows.Forms.CheckBox _cbGravidogrammKindsbewegung;
        private System.Windows.Forms.CheckBox _cbGravidogrammOedeme;
        private System.Windows.Forms.ComboBox _cbGravidogrammKindslageIn;
        private System.Windows.Forms.Label _ulGravidogrammKindslage;
        private System.Windows.Forms.Label _ulGravidogrammFundusstand;
        private System.Windows.Forms.Label _ulGravidogrammRrBlutdruckSystolisch;
        private System.Windows.Forms.TextBox _tbGravidogrammSswKorrigiertWochen;
        private System.Windows.Forms.TextBox _tbGravidogrammHbEry;
        private System.Windows.Forms.Label _ulGravidogrammSSWkorrigiert;
        private System.Windows.Forms.Label _ulGravidogrammRrBlutdruckDiastolisch;
        private System.Windows.Forms.TextBox _tbGravidogrammSchwangerschaftswoche;
        private System.Windows.Forms.Label _ulGravidogrammHbEryGDl;
        private System.Windows.Forms.TextBox _tbGravidogrammBlutdruckSystolisch;
        private System.Windows.Forms.Label _ulSchwangerschaftswoche;
        private System.Windows.Forms.TextBox _tbGravidogrammGewicht;
        private System.Windows.Forms.Label _ulGravidogrammGewichtKg;
        private System.Windows.Forms.GroupBox _gpVaginaleUntersuchung;
        private System.Windows.Forms.ComboBox _cbGravidogrammBeschreibungVaginaleUntersuchung;
        private System.Windows.Forms.TextBox _tbGravidogrammCervixLaenge;
        private System.Windows.Forms.Label _ulGravidogrammStellung;
        private System.Windows.Forms.ComboBox _cbGravidogrammStellung;
        private System.Windows.Forms.Label _ulGravidogrammMuttermundQualtitativ;
        private System.Windows.Forms.Label _ulGravidogrammVaginalerPh;
        private System.Windows.Forms.Label _ulGravidogrammCervixKonsistenz;
        private System.Windows.Forms.ComboBox _cbGravidogrammMuttermundQualtitativ;
        private System.Windows.Forms.Label _ulGravidogrammCervixLaengeCm;
        private System.Windows.Forms.ComboBox _cbGravidogrammCervixKonsistenz;
        private System.Windows.Forms.TextBox _tbGravidogrammVaginalerPh;
        private System.Windows.Forms.Label _ulGravidogrammMuttermundQuantitativCm;
        private System.Windows.Forms.TextBox _tbGravidogrammMuttermundQuantitativ;
        private System.Windows.Forms.Label _ulGravidogrammBeschreibung;
        private UltraLabel _ulGravidogrammDatumOut;
        private UltraLabel _ulGravidogrammSswGgfKorrigiertOut;
        private UltraLabel _ulGravidogrammSchwangerschaftswocheOut;
        private UltraLabel _ulGravidogrammOedemeOut;
        private UltraLabel _ulGravidogrammKindsbewegungOut;
        private UltraLabel _ulGravidogrammHerztoeneOut;
        private UltraLabel _ulGravidogrammKindslageOut;
        private UltraLabel _ulGravidogrammFundusstandOut;
        private UltraLabel _ulGravidogrammRisikonummern;
        private UltraLabel _ulGravidogrammVaginalerPhOut;
        private UltraLabel _ulGravidogrammBlutOut;
        private UltraLabel _ulGravidogrammNitritOut;
        private UltraLabel _ulGravidogrammZuckerOut;
        private UltraLabel _ulGravidogrammEiweissOut;
        private UltraLabel _ulGravidogrammHbEryOut;
        private UltraLabel _ulGravidogrammRrBlutdruckDiastolischOut;
        private UltraLabel _ulGravidogrammRrBlutdruckSystolischOut;
        private System.Windows.Forms.ComboBox _cbGravidogrammBlut;
        private UltraDateTimeEditor _dtpGravidogrammDate;
        private System.Windows.Forms.TextBox _tbGravidogrammArzt;
        private UltraLabel _ulAkSuchtestDatum;
        private System.Windows.Forms.Label _ulGravidogrammArzt;
        /// <summary>
        /// The one binding source all inputs and summary labels go through. It is internal, so code
        /// outside this class in the same assembly can reach the bound record.
        /// </summary>
        internal System.Windows.Forms.BindingSource _bsGravidogramm;
        private UltraLabel _ulSonstTherapie;
        private System.Windows.Forms.GroupBox _gbArzt;
        private System.Windows.Forms.GroupBox _gbRisikonummern;
        private System.Windows.Forms.Label _ulGravidogrammSonstiges;
        private System.Windows.Forms.TextBox _tbGravidogrammAndereBesonderheitenArt;
        private System.Windows.Forms.TextBox _tbGravidogrammBehandlungAllgemeinerkrankungenArt;
        private System.Windows.Forms.CheckBox _chGravidogrammBehandlungAllgemeinerkrankungen;
        private System.Windows.Forms.CheckBox _chGravidogrammAndereBesonderheiten;
        private System.Windows.Forms.CheckBox _chGravidogrammEinstellungsanomalie;
        private System.Windows.Forms.CheckBox _chGravidogrammGestationsdiabetes;
        private System.Windows.Forms.TextBox _tbSonstigesTherapieMassnahmen;
        private System.Windows.Forms.CheckBox _chGravidogrammHypotonie;
        private System.Windows.Forms.CheckBox _chGravidogrammMittelgradigeOedeme;
        private System.Windows.Forms.CheckBox _chGravidogrammEiweissauscheidung;
        private System.Windows.Forms.CheckBox _chGravidogrammHypertonie;
        private System.Windows.Forms.CheckBox _chGravidogrammRisikoAusAnderenSerologischenBefunden;
        private System.Windows.Forms.CheckBox _chGravidogrammIndirekterCoombstest;
        private System.Windows.Forms.CheckBox _chGravidogrammHarnwegsinfektion;
        private System.Windows.Forms.CheckBox _chGravidogrammAnaemie;
        private System.Windows.Forms.CheckBox _chGravidogrammVorzeitigeWehentaetigkeit;
        private System.Windows.Forms.CheckBox _chGravidogrammIsthmozervikaleInsuffizienz;
        private System.Windows.Forms.CheckBox _chGravidogrammPlacentaInsuffizenz;
        private System.Windows.Forms.CheckBox _chGravidogrammTerminunklarheit;
        private System.Windows.Forms.CheckBox _chGravidogrammOligohydramnie;
        private System.Windows.Forms.CheckBox _chravidogrammHydramnion;
        private System.Windows.Forms.CheckBox _chGravidogrammMehrlingsSchwangerschaft;
        private System.Windows.Forms.CheckBox _chGravidogrammPlacentePraevia;
        private System.Windows.Forms.CheckBox _chGravidogrammBlutungNach28Ssw;
        private System.Windows.Forms.CheckBox _chGravidogrammBlutungVor28Ssw;
        private System.Windows.Forms.CheckBox _chGravidogrammBesondereSozialeBelastung;
        private System.Windows.Forms.CheckBox _chGravidogrammBesonderePsychologischeBelastung;
        private System.Windows.Forms.CheckBox _chGravidogrammAbusus;
        private System.Windows.Forms.CheckBox _chGravidogrammDauermedikation;
        private System.Windows.Forms.TextBox _tbGravidogrammArztTitel;
        private System.Windows.Forms.TextBox _tbGravidogrammArztVorname;
        private System.Windows.Forms.Button _btCancel;
        private System.Windows.Forms.GroupBox _gbGravidogrammRow;
        private System.Windows.Forms.TextBox _tbGravidogrammSswKorrigiertTage;
        private System.Windows.Forms.Label _ulSeparator;
        internal System.Windows.Forms.Button _btgbUntersuchungsstatusStandardwerte;
        /// <summary>
        /// Has no data binding; its state comes only from SetSignature and from the user.
        /// </summary>
        private System.Windows.Forms.CheckBox _chUnterschriftDesArztes;
        private UltraLabel _ulGravidogrammGewichtKgOut;
        private UltraLabel _ulGravidogrammVarikosOut;
        /// <summary>
        /// One tooltip instance, shared by the cm and the QF fundus boxes.
        /// </summary>
        private System.Windows.Forms.ToolTip _ttpGravidogrammFundusstand;
        private System.Windows.Forms.TextBox _tbGravidogrammFundusstandQFIn;
        /// <summary>
        /// Holding both radio buttons in one panel makes them mutually exclusive, which the single
        /// CheckedChanged handler relies on.
        /// </summary>
        private System.Windows.Forms.Panel _pnMasseinheit;
        private System.Windows.Forms.RadioButton _rbFundusInQF;
        private System.Windows.Forms.RadioButton _rbFundusInCm;
        /// <summary>
        /// Sits at the same location as the fundus combo; only one of them is visible at a time.
        /// </summary>
        private System.Windows.Forms.TextBox _tbCmValue;
        private System.Windows.Forms.ComboBox _cbGravidogrammFundusStand;
        private System.Windows.Forms.ComboBox _cbGravidogrammNitrit;

        /// <inheritdoc />
        protected override void Dispose(bool disposing)
        {
            // components is null if InitializeComponent never assigned it, hence the check.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree. Summary labels go into the inherited _pnSummary and the detail
        /// group into _pnDetail. Each control is bound to `_bsGravidogramm` by a property-name
        /// string, so renaming a Gravidogramm property silently breaks its binding. Combos bound on
        /// SelectedItem only show values present in their Items list.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance("Link", 1728532);
            _tbGravidogrammCervixLaenge = new System.Windows.Forms.TextBox();
            _bsGravidogramm = new System.Windows.Forms.BindingSource(components);
            _cbGravidogrammStellung = new System.Windows.Forms.ComboBox();
            _ulGravidogrammMuttermundQualtitativ = new System.Windows.Forms.Label();
            _ulGravidogrammCervixKonsistenz = new System.Windows.Forms.Label();
            _cbGravidogrammMuttermundQualtitativ = new System.Windows.Forms.ComboBox();
            _cbGravidogrammCervixKonsistenz = new System.Windows.Forms.ComboBox();
            _tbGravidogrammVaginalerPh = new System.Windows.Forms.TextBox();
            _ulGravidogrammStellung = new System.Windows.Forms.Label();
            _ulGravidogrammCervixLaengeCm = new System.Windows.Forms.Label();
            _ulGravidogrammMuttermundQuantitativCm = new System.Windows.Forms.Label();
            _ulGravidogrammVaginalerPh = new System.Windows.Forms.Label();
            _gpSediment = new System.Windows.Forms.GroupBox();
            _cbGravidogrammNitrit = new System.Windows.Forms.ComboBox();
            _ulGravidogrammBlut = new System.Windows.Forms.Label();
            _ulGravidogrammEiweiss = new System.Windows.Forms.Label();
            _ulGravidogrammNitrit = new System.Windows.Forms.Label();
            _cbGravidogrammEiweiss = new System.Windows.Forms.ComboBox();
            _ulGravidogrammZucker = new System.Windows.Forms.Label();
            _cbGravidogrammBlut = new System.Windows.Forms.ComboBox();
            _cbGravidogrammZucker = new System.Windows.Forms.ComboBox();
            _ulGravidogrammLeukozyten = new System.Windows.Forms.Label();
            _cbGravidogrammLeukozyten = new System.Windows.Forms.ComboBox();
            _cbGravidogrammBeschreibungVaginaleUntersuchung = new System.Windows.Forms.ComboBox();
            _gpVaginaleUntersuchung = new System.Windows.Forms.GroupBox();
            _tbGravidogrammMuttermundQuantitativ = new System.Windows.Forms.TextBox();
            _ulGravidogrammBeschreibung = new System.Windows.Forms.Label();
            _btSpeichern = new System.Windows.Forms.Button();
            _cbGravidogrammKindslageIn = new System.Windows.Forms.ComboBox();
            _ulGravidogrammKindslage = new System.Windows.Forms.Label();
            _ulGravidogrammFundusstand = new System.Windows.Forms.Label();
            _ulGravidogrammRrBlutdruckSystolisch = new System.Windows.Forms.Label();
            _tbGravidogrammSswKorrigiertWochen = new System.Windows.Forms.TextBox();
            _tbGravidogrammHbEry = new System.Windows.Forms.TextBox();
            _ulGravidogrammSSWkorrigiert = new System.Windows.Forms.Label();
            _ulGravidogrammRrBlutdruckDiastolisch = new System.Windows.Forms.Label();
            _tbGravidogrammSchwangerschaftswoche = new System.Windows.Forms.TextBox();
            _cbGravidogrammOedeme = new System.Windows.Forms.CheckBox();
            _ulGravidogrammKindsbewegung = new System.Windows.Forms.Label();
            _ulGravidogrammVarikosis = new System.Windows.Forms.Label();
            _ulGravidogrammHerztoene = new System.Windows.Forms.Label();
            _tbGravidogrammRrBlutdruckDiastolischIn = new System.Windows.Forms.TextBox();
            _gbGravidogramm = new System.Windows.Forms.GroupBox();
            _cbGravidogrammFundusStand = new System.Windows.Forms.ComboBox();
            _tbCmValue = new System.Windows.Forms.TextBox();
            _pnMasseinheit = new System.Windows.Forms.Panel();
            _rbFundusInQF = new System.Windows.Forms.RadioButton();
            _rbFundusInCm = new System.Windows.Forms.RadioButton();
            _tbGravidogrammFundusstandQFIn = new System.Windows.Forms.TextBox();
            _tbGravidogrammSswKorrigiertTage = new System.Windows.Forms.TextBox();
            _ulSeparator = new System.Windows.Forms.Label();
            _chGravidogrammVarikosis = new System.Windows.Forms.CheckBox();
            _ulGravidogrammOedeme = new System.Windows.Forms.Label();
            _cbGravidogrammHerztoene = new System.Windows.Forms.CheckBox();
            _cbGravidogrammKindsbewegung = new System.Windows.Forms.CheckBox();
            _ulGravidogrammHbEryGDl = new System.Windows.Forms.Label();
            _tbGravidogrammBlutdruckSystolisch = new System.Windows.Forms.TextBox();
            _ulSchwangerschaftswoche = new System.Windows.Forms.Label();
            _tbGravidogrammGewicht = new System.Windows.Forms.TextBox();
            _ulGravidogrammGewichtKg = new System.Windows.Forms.Label();
            _dtpGravidogrammDate = new UltraDateTimeEditor();
            _ulAkSuchtestDatum = new UltraLabel();
            _ulGravidogrammDatumOut = new UltraLabel();
            _ulGravidogrammSchwangerschaftswocheOut = new UltraLabel();
            _ulGravidogrammSswGgfKorrigiertOut = new UltraLabel();
            _ulGravidogrammFundusstandOut = new UltraLabel();
            _ulGravidogrammKindslageOut = new UltraLabel();
            _ulGravidogrammHerztoeneOut = new UltraLabel();
            _ulGravidogrammKindsbewegungOut = new UltraLabel();
            _ulGravidogrammOedemeOut = new UltraLabel();
            _ulGravidogrammRrBlutdruckSystolischOut = new UltraLabel();
            _ulGravidogrammRrBlutdruckDiastolischOut = new UltraLabel();
            _ulGravidogrammHbEryOut = new UltraLabel();
            _ulGravidogrammEiweissOut = new UltraLabel();
            _ulGravidogrammZuckerOut = new UltraLabel();
            _ulGravidogrammNitritOut = new UltraLabel();
            _ulGravidogrammBlutOut = new UltraLabel();
            _ulGravidogrammVaginalerPhOut = new UltraLabel();
            _ulGravidogrammRisikonummern = new UltraLabel();
            _tbGravidogrammArzt = new System.Windows.Forms.TextBox();
            _ulGravidogrammArzt = new System.Windows.Forms.Label();
            _ulSonstTherapie = new UltraLabel();
            _gbArzt = new System.Windows.Forms.GroupBox();
            _chUnterschriftDesArztes = new System.Windows.Forms.CheckBox();
            _tbGravidogrammArztVorname = new System.Windows.Forms.TextBox();
            _tbGravidogrammArztTitel = new System.Windows.Forms.TextBox();
            _gbRisikonummern = new System.Windows.Forms.GroupBox();
            _ulGravidogrammSonstiges = new System.Windows.Forms.Label();
            _tbGravidogrammAndereBesonderheitenArt = new System.Windows.Forms.TextBox();
            _tbGravidogrammBehandlungAllgemeinerkrankungenArt = new System.Windows.Forms.TextBox();
            _chGravidogrammBehandlungAllgemeinerkrankungen = new System.Windows.Forms.CheckBox();
            _chGravidogrammAndereBesonderheiten = new System.Windows.Forms.CheckBox();
            _chGravidogrammEinstellungsanomalie = new System.Windows.Forms.CheckBox();
            _chGravidogrammGestationsdiabetes = new System.Windows.Forms.CheckBox();
            _tbSonstigesTherapieMassnahmen = new System.Windows.Forms.TextBox();
            _chGravidogrammHypotonie = new System.Windows.Forms.CheckBox();
            _chGravidogrammMittelgradigeOedeme = new System.Windows.Forms.CheckBox();
            _chGravidogrammEiweissauscheidung = new System.Windows.Forms.CheckBox();
            _chGravidogrammHypertonie = new System.Windows.Forms.CheckBox();
            _chGravidogrammRisikoAusAnderenSerologischenBefunden = new System.Windows.Forms.CheckBox();
            _chGravidogrammIndirekterCoombstest = new System.Windows.Forms.CheckBox();
            _chGravidogrammHarnwegsinfektion = new System.Windows.Forms.CheckBox();
            _chGravidogrammAnaemie = new System.Windows.Forms.CheckBox();
            _chGravidogrammVorzeitigeWehentaetigkeit = new System.Windows.Forms.CheckBox();
            _chGravidogrammIsthmozervikaleInsuffizienz = new System.Windows.Forms.CheckBox();
            _chGravidogrammPlacentaInsuffizenz = new System.Windows.Forms.CheckBox();
            _chGravidogrammTerminunklarheit = new System.Windows.Forms.CheckBox();
            _chGravidogrammOligohydramnie = new System.Windows.Forms.CheckBox();
            _chravidogrammHydramnion = new System.Windows.Forms.CheckBox();
            _chGravidogrammMehrlingsSchwangerschaft = new System.Windows.Forms.CheckBox();
            _chGravidogrammPlacentePraevia = new System.Windows.Forms.CheckBox();
            _chGravidogrammBlutungNach28Ssw = new System.Windows.Forms.CheckBox();
            _chGravidogrammBlutungVor28Ssw = new System.Windows.Forms.CheckBox();
            _chGravidogrammBesondereSozialeBelastung = new System.Windows.Forms.CheckBox();
            _chGravidogrammBesonderePsychologischeBelastung = new System.Windows.Forms.CheckBox();
            _chGravidogrammAbusus = new System.Windows.Forms.CheckBox();
            _chGravidogrammDauermedikation = new System.Windows.Forms.CheckBox();
            _btCancel = new System.Windows.Forms.Button();
            _gbGravidogrammRow = new System.Windows.Forms.GroupBox();
            _btgbUntersuchungsstatusStandardwerte = new System.Windows.Forms.Button();
            _ulGravidogrammVarikosOut = new UltraLabel();
            _ulGravidogrammGewichtKgOut = new UltraLabel();
            _ttpGravidogrammFundusstand = new System.Windows.Forms.ToolTip(components);
            _pnSummary.SuspendLayout();
            _pnDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_bsGravidogramm)).BeginInit();
            _gpSediment.SuspendLayout();
            _gpVaginaleUntersuchung.SuspendLayout();
            _gbGravidogramm.SuspendLayout();
            _pnMasseinheit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_dtpGravidogrammDate)).BeginInit();
            _gbArzt.SuspendLayout();
            _gbRisikonummern.SuspendLayout();
            _gbGravidogrammRow.SuspendLayout();
            SuspendLayout();
            // 
            // _pnSummary
            // 
            _pnSummary.Controls.Add(_ulGravidogrammDatumOut);
            _pnSummary.Controls.Add(_ulGravidogrammGewichtKgOut);
            _pnSummary.Controls.Add(_ulGravidogrammRisikonummern);
            _pnSummary.Controls.Add(_ulSonstTherapie);
            _pnSummary.Controls.Add(_ulGravidogrammVaginalerPhOut);
            _pnSummary.Controls.Add(_ulGravidogrammBlutOut);
            _pnSummary.Controls.Add(_ulGravidogrammNitritOut);
            _pnSummary.Controls.Add(_ulGravidogrammZuckerOut);
            _pnSummary.Controls.Add(_ulGravidogrammEiweissOut);
            _pnSummary.Controls.Add(_ulGravidogrammHbEryOut);
            _pnSummary.Controls.Add(_ulGravidogrammRrBlutdruckDiastolischOut);
            _pnSummary.Controls.Add(_ulGravidogrammRrBlutdruckSystolischOut);
            _pnSummary.Controls.Add(_ulGravidogrammVarikosOut);
            _pnSummary.Controls.Add(_ulGravidogrammOedemeOut);
            _pnSummary.Controls.Add(_ulGravidogrammKindsbewegungOut);
            _pnSummary.Controls.Add(_ulGravidogrammHerztoeneOut);
            _pnSummary.Controls.Add(_ulGravidogrammKindslageOut);
            _pnSummary.Controls.Add(_ulGravidogrammFundusstandOut);
            _pnSummary.Controls.Add(_ulGravidogrammSswGgfKorrigiertOut);
            _pnSummary.Controls.Add(_ulGravidogrammSchwangerschaftswocheOut);
            _pnSummary.Size = new System.Drawing.Size(765, 24);
            // 
            // _pnDetail
            // 
            _pnDetail.Controls.Add(_gbGravidogrammRow);
            _pnDetail.Size = new System.Drawing.Size(765, 924);
            // 
            // _tbGravidogrammCervixLaenge
            // 
            _tbGravidogrammCervixLaenge.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsGravidogramm, "GravidogrammCervixLaenge", true));
            _tbGravidogrammCervixLaenge.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            _tbGravidogrammCervixLaenge.Location = new System.Drawing.Point(396, 22);
            _tbGravidogrammCervixLaenge.MaxLength = 4;
            _tbGravidogrammCervixLaenge.Name = "_tbGravidogrammCervixLaenge";
            _tbGravidogrammCervixLaenge.Size = new System.Drawing.Size(44, 24);
            _tbGravidogrammCervixLaenge.TabIndex = 2;
            // 
            // _bsGravidogramm
            // 
            _bsGravidogramm.DataSource = typeof(Gravidogramm);
            // 
            // _cbGravidogrammStellung
            // 
            _cbGravidogrammStellung.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", _bsGravidogramm, "GravidogrammStellung", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            _cbGravidogrammStellung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            _cbGravidogrammStellung.FormattingEnabled = true;
            _cbGravidogrammStellung.Items.AddRange(new object[] { "", "sakral", "mediosakral", "zentriert" });
            _cbGravidogrammStellung.Location = new System.Drawing.Point(141, 50);
            _cbGravidogrammStellung.Name = "_cbGravidogrammStellung";
            _cbGravidogrammStellung.Size = new System.Drawing.Size(100, 21);
            _cbGravidogrammStellung.TabIndex = 1;
            // 
            // _ulGravidogrammMuttermundQualtitativ
            // 
            _ulGravidogrammMuttermundQualtitativ.AutoSize = true;
            _ulGravidogrammMuttermundQualtitativ.Location = new System.Drawing.Point(502, 26);
            _ulGravidogrammMuttermundQualtitativ.Name = "_ulGravidogrammMuttermundQualtitativ";
            _ulGravidogrammMuttermundQualtitativ.Size = new System.Drawing.Size(91, 13);
            _ulGravidogrammMuttermundQualtitativ.TabIndex = 11;
            _ulGravidogrammMuttermundQualtitativ.Text = "Muttermund Qual.";
            // 
            // _ulGravidogrammCervixKonsistenz
            // 
            _ulGravidogrammCervixKonsistenz.AutoSize = true;
            _ulGravidogrammCervixKonsistenz.Location = new System.Drawing.Point(256, 55);
            _ulGravidogrammCervixKonsistenz.Name = "_ulGravidogrammCervixKonsistenz";
            _ulGravidogrammCervixKonsistenz.Size = new System.Drawing.Size(90, 13);
            _ulGravidogrammCervixKonsistenz.TabIndex = 10;
            _ulGravidogrammCervixKonsistenz.Text = "Cervix Konsistenz";
            // 
            // _cbGravidogrammMuttermundQualtitativ
            // 
            _cbGravidogrammMuttermundQualtitativ.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", _bsGravidogramm, "GravidogrammMuttermundQualtitativ", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            _cbGravidogrammMuttermundQualtitativ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            _cbGravidogrammMuttermundQualtitativ.FormattingEnabled = true;
            _cbGravidogrammMuttermundQualtitativ.Items.AddRange(new object[] { "", "geschlossen", "F. einlegbar", "F. durchgängig", "2F. durchgängig" });
            _cbGravidogrammMuttermundQualtitativ.Location = new System.Drawing.Point(628, 22);
            _cbGravidogrammMuttermundQualtitativ.Name = "_cbGravidogrammMuttermundQualtitativ";
            _cbGravidogrammMuttermundQualtitativ.Size = new System.Drawing.Size(101, 21);
            _cbGravidogrammMuttermundQualtitativ.TabIndex = 4;
            // 
            // _cbGravidogrammCervixKonsistenz
            // 
            _cbGravidogrammCervixKonsistenz.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", _bsGravidogramm, "GravidogrammCervixKonsistenz", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            _cbGravidogrammCervixKonsistenz.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            _cbGravidogrammCervixKonsistenz.FormattingEnabled = true;
            _cbGravidogrammCervixKonsistenz.Items.AddRange(new object[] { "", "hart", "mittel", "weich" });
            _cbGravidogrammCervixKonsistenz.Location = new System.Drawing.Point(396, 50);
            _cbGravidogrammCervixKonsistenz.Name = "_cbGravidogrammCervixKonsistenz";
            _cbGravidogrammCervixKonsistenz.Size = new System.Drawing.Size(64, 21);
            _cbGravidogrammCervixKonsistenz.TabIndex = 3;
            // 
            // _tbGravidogrammVaginalerPh
            // 
            _tbGravidogrammVaginalerPh.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsGravidogramm, "GravidogrammVaginalerPh", true));
            _tbGravidogrammVaginalerPh.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            _tbGravidogrammVaginalerPh.Location = new System.Drawing.Point(628, 80);
            _tbGravidogrammVaginalerPh.MaxLength = 4;
            _tbGravidogrammVaginalerPh.Name = "_tbGravidogrammVaginalerPh";
            _tbGravidogrammVaginalerPh.Size = new System.Drawing.Size(44, 24);
            _tbGravidogrammVaginalerPh.TabIndex = 6;
            // 
            // _ulGravidogrammStellung
            // 
            _ulGravidogrammStellung.AutoSize = true;
            _ulGravidogrammStellung.Location = new System.Drawing.Point(5, 53);
            _ulGravidogrammStellung.Name = "_ulGravidogrammStellung";
            _ulGravidogrammStellung.Size = new System.Drawing.Size(45, 13);
            _ulGravidogrammStellung.TabIndex = 8;
            _ulGravidogrammStellung.Text = "Stellung";
            // 
            // _ulGravidogrammCervixLaengeCm
            // 
            _ulGravidogrammCervixLaengeCm.AutoSize = true;
            _ulGravidogrammCervixLaengeCm.Location = new System.Drawing.Point(256, 26);
            _ulGravidogrammCervixLaengeCm.Name = "_ulGravidogrammCervixLaengeCm";
            _ulGravidogrammCervixLaengeCm.Size = new System.Drawing.Size(92, 13);
            _ulGravidogrammCervixLaengeCm.TabIndex = 9;
            _ulGravidogrammCervixLaengeCm.Text = "Cervix Länge (cm)";
            // 
            // _ulGravidogrammMuttermundQuantitativCm
            // 
            _ulGravidogrammMuttermundQuantitativCm.AutoSize = true;
            _ulGravidogrammMuttermundQuantitativCm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            _ulGravidogrammMuttermundQuantitativCm.Location = new System.Drawing.Point(502, 55);
            _ulGravidogrammMuttermundQuantitativCm.Name = "_ulGravidogrammMuttermundQuantitativCm";
            _ulGravidogrammMuttermundQuantitativCm.Size = new System.Drawing.Size(121, 13);
            _ulGravidogrammMuttermundQuantitativCm.TabIndex = 12;
            _ulGravidogrammMuttermundQuantitativCm.Text = "Muttermund Quant. (cm)";
            // 
            // _ulGravidogrammVaginalerPh
            // 
            _ulGravidogrammVaginalerPh.AutoSize = true;
            _ulGravidogrammVaginalerPh.Location = new System.Drawing.Point(502, 83);
            _ulGravidogrammVaginalerPh.Name = "_ulGravidogrammVaginalerPh";
            _ulGravidogrammVaginalerPh.Size = new System.Drawing.Size(68, 13);
            _ulGravidogrammVaginalerPh.TabIndex = 13;
            _ulGravidogrammVaginalerPh.Text = "Vaginaler pH";
            // 
            // _gpSediment
            // 
            _gpSediment.Controls.Add(_cbGravidogrammNitrit);
            _gpSediment.Controls.Add(_ulGravidogrammBlut);
            _gpSediment.Controls.Add(_ulGravidogrammEiweiss);
            _gpSediment.Controls.Add(_ulGravidogrammNitrit);
            _gpSediment.Controls.Add(_cbGravidogrammEiweiss);
            _gpSediment.Controls.Add(_ulGravidogrammZucker);
            _gpSediment.Controls.Add(_cbGravidogrammBlut);
            _gpSediment.Controls.Add(_cbGravidogrammZucker);
            _gpSediment.Controls.Add(_ulGravidogrammLeukozyten);
            _gpSediment.Controls.Add(_cbGravidogrammLeukozyten);
            _gpSediment.Location = new System.Drawing.Point(4, 203);
            _gpSediment.Name = "_gpSediment";
            _gpSediment.Size = new System.Drawing.Size(735, 83);
            _gpSediment.TabIndex = 3;
            _gpSediment.TabStop = false;
            _gpSediment.Text = "Urinuntersuchung";
            // 
            // _cbGravidogrammNitrit
            // 
            _cbGravidogrammNitrit.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsGravidogramm, "GravidogrammNitrit", true));
            _cbGravidogrammNitrit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            _cbGravidogrammNitrit.FormattingEnabled = true;
            _cbGravidogrammNitrit.ItemHeight = 13;
            _cbGravidogrammNitrit.Items.AddRange(new object[] { "", "positiv", "negativ" });
            _cbGravidogrammNitrit.Location = new System.Drawing.Point(396, 23);
            _cbGravidogrammNitrit.Name = "_cbGravidogrammNitrit";
            _cbGravidogrammNitrit.Size = new System.Drawing.Size(100, 21);
            _cbGravidogrammNitrit.TabIndex = 9;
            // 
            // _ulGravidogrammBlut
            // 
            _ulGravidogrammBlut.AutoSize = true;
            _ulGravidogrammBlut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            _ulGravidogrammBlut.Location = new System.Drawing.Point(256, 53);
            _ulGravidogrammBlut.Name = "_ulGravidogrammBlut";
            _ulGravidogrammBlut.Size = new System.Drawing.Size(25, 13);
            _ulGravidogrammBlut.TabIndex = 7;
            _ulGravidogrammBlut.Text = "Blut";
            // 
            // _ulGravidogrammEiweiss
            // 
            _ulGravidogrammEiweiss.AutoSize = true;
            _ulGravidogrammEiweiss.Location = new System.Drawing.Point(5, 26);
            _ulGravidogrammEiweiss.Name = "_ulGravidogrammEiweiss";
            _ulGravidogrammEiweiss.Size = new System.Drawing.Size(38, 13);
            _ulGravidogrammEiweiss.TabIndex = 4;
            _ulGravidogrammEiweiss.Text = "Eiweiß";
            // 
            // _ulGravidogrammNitrit
            // 
            _ulGravidogrammNitrit.AutoSize = true;
            _ulGravidogrammNitrit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            _ulGravidogrammNitrit.Location = new System.Drawing.Point(256, 29);
            _ulGravidogrammNitrit.Name = "_ulGravidogrammNitrit";
            _ulGravidogrammNitrit.Size = new System.Drawing.Size(28, 13);
            _ulGravidogrammNitrit.TabIndex = 6;
            _ulGravidogrammNitrit.Text = "Nitrit";
            // 
            // _cbGravidogrammEiweiss
            // 
            _cbGravidogrammEiweiss.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", _bsGravidogramm, "GravidogrammEiweiss", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            _cbGravidogrammEiweiss.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            _cbGravidogrammEiweiss.FormattingEnabled = true;
            _cbGravidogrammEiweiss.ItemHeight = 13;
            _cbGravidogrammEiweiss.Items.AddRange(new object[] { "", "negativ", "unsicher positiv", "2 fach positiv", "3 fach positiv" });
            _cbGravidogrammEiweiss.Location = new System.Drawing.Point(141, 22);
            _cbGravidogrammEiweiss.Name = "_cbGravidogrammEiweiss";
            _cbGravidogrammEiweiss.Size = new System.Drawing.Size(100, 21);
            _cbGravidogrammEiweiss.TabIndex = 0;
            // 
            // _ulGravidogrammZucker
            // 
            _ulGravidogrammZucker.AutoSize = true;
            _ulGravidogrammZucker.Location = new System.Drawing.Point(5, 53);
            _ulGravidogrammZucker.Name = "_ulGravidogrammZucker";
            _ulGravidogrammZucker.Size = new System.Drawing.Size(41, 13);
            _ulGravidogrammZucker.TabIndex = 5;
            _ulGravidogrammZucker.Text = "Zucker";
            // 
            // _cbGravidogrammBlut
            // 
            _cbGravidogrammBlut.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", _bsGravidogramm, "GravidogrammBlut", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            _cbGravidogrammBlut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            _cbGravidogrammBlut.FormattingEnabled = true;
            _cbGravidogrammBlut.ItemHeight = 13;
            _cbGravidogrammBlut.Items.AddRange(new object[] { "", "negativ", "unsicher positiv", "2 fach positiv", "3 fach positiv" });
            _cbGravidogrammBlut.Location = new System.Drawing.Point(396, 50);
            _cbGravidogrammBlut.Name = "_cbGravidogrammBlut";
            _cbGravidogrammBlut.Size = new System.Drawing.Size(100, 21);
            _cbGravidogrammBlut.TabIndex = 3;
            // 
            // _cbGravidogrammZucker
            // 
            _cbGravidogrammZucker.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", _bsGravidogramm, "GravidogrammZucker", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            _cbGravidogrammZucker.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            _cbGravidogrammZucker.FormattingEnabled = true;
            _cbGravidogrammZucker.ItemHeight = 13;
            _cbGravidogrammZucker.Items.AddRange(new object[] { "", "negativ", "unsicher positiv", "2 fach positiv", "3 fach positiv" });
            _cbGravidogrammZucker.Location = new System.Drawing.Point(141, 49);
            _cbGravidogrammZucker.Name = "_cbGravidogrammZucker";
            _cbGravidogrammZucker.Size = new System.Drawing.Size(100, 21);
            _cbGravidogrammZucker.TabIndex = 1;
            // 
            // _ulGravidogrammLeukozyten
            // 
            _ulGravidogrammLeukozyten.AutoSize = true;
            _ulGravidogrammLeukozyten.Location = new System.Drawing.Point(502, 28);
            _ulGravidogrammLeukozyten.Name = "_ulGravidogrammLeukozyten";
            _ulGravidogrammLeukozyten.Size = new System.Drawing.Size(62, 13);
            _ulGravidogrammLeukozyten.TabIndex = 8;
            _ulGravidogrammLeukozyten.Text = "Leukozyten";
            // 
            // _cbGravidogrammLeukozyten
            // 
            _cbGravidogrammLeukozyten.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", _bsGravidogramm, "GravidogrammLeukozyten", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            _cbGravidogrammLeukozyten.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            _cbGravidogrammLeukozyten.FormattingEnabled = true;
            _cbGravidogrammLeukozyten.ItemHeight = 13;
            _cbGravidogrammLeukozyten.Items.AddRange(new object[] { "", "negativ", "unsicher positiv", "2 fach positiv", "3 fach positiv" });
            _cbGravidogrammLeukozyten.Location = new System.Drawing.Point(628, 23);
            _cbGravidogrammLeukozyten.Name = "_cbGravidogrammLeukozyten";
            _cbGravidogrammLeukozyten.Size = new System.Drawing.Size(101, 21);
            _cbGravidogrammLeukozyten.TabIndex = 4;
            // 
            // _cbGravidogrammBeschreibungVaginaleUntersuchung
            // 
            _cbGravidogrammBeschreibungVaginaleUntersuchung.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", _bsGravidogramm, "GravidogrammBeschreibungVaginaleUntersuchung", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            _cbGravidogrammBeschreibungVaginaleUntersuchung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            _cbGravidogrammBeschreibungVaginaleUntersuchung.FormattingEnabled = true;
            _cbGravidogrammBeschreibungVaginaleUntersuchung.Items.AddRange(new object[] { "", "ohne Befund", "pathologisch" });
            _cbGravidogrammBeschreibungVaginaleUntersuchung.Location = new System.Drawing.Point(141, 23);
            _cbGravidogrammBeschreibungVaginaleUntersuchung.Name = "_cbGravidogrammBeschreibungVaginaleUntersuchung";
            _cbGravidogrammBeschreibungVaginaleUntersuchung.Size = new System.Drawing.Size(100, 21);
            _cbGravidogrammBeschreibungVaginaleUntersuchung.TabIndex = 0;
            // 
            // _gpVaginaleUntersuchung
            // 
            _gpVaginaleUntersuchung.Controls.Add(_cbGravidogrammBeschreibungVaginaleUntersuchung);
            _gpVaginaleUntersuchung.Controls.Add(_tbGravidogrammCervixLaenge);
            _gpVaginaleUntersuchung.Controls.Add(_ulGravidogrammStellung);
            _gpVaginaleUntersuchung.Controls.Add(_cbGravidogrammStellung);
            _gpVaginaleUntersuchung.Controls.Add(_ulGravidogrammMuttermundQualtitativ);
            _gpVaginaleUntersuchung.Controls.Add(_ulGravidogrammVaginalerPh);
            _gpVaginaleUntersuchung.Controls.Add(_ulGravidogrammCervixKonsistenz);
            _gpVaginaleUntersuchung.Controls.Add(_cbGravidogrammMuttermundQualtitativ);
            _gpVaginaleUntersuchung.Controls.Add(_ulGravidogrammCervixLaengeCm);
            _gpVaginaleUntersuchung.Controls.Add(_cbGravidogrammCervixKonsistenz);
            _gpVaginaleUntersuchung.Controls.Add(_tbGravidogrammVaginalerPh);
            _gpVaginaleUntersuchung.Controls.Add(_ulGravidogrammMuttermundQuantitativCm);
            _gpVaginaleUntersuchung.Controls.Add(_tbGravidogrammMuttermundQuantitativ);
            _gpVaginaleUntersuchung.Controls.Add(_ulGravidogrammBeschreibung);
            _gpVaginaleUntersuchung.Location = new System.Drawing.Point(4, 292);
            _gpVaginaleUntersuchung.Name = "_gpVaginaleUntersuchung";
            _gpVaginaleUntersuchung.Size = new System.Drawing.Size(735, 111);
            _gpVaginaleUntersuchung.TabIndex = 4;
            _gpVaginaleUntersuchung.TabStop = false;
            _gpVaginaleUntersuchung.Text = "Vaginale Untersuchung";
            // 
            // _tbGravidogrammMuttermundQuantitativ
            // 
            _tbGravidogrammMuttermundQuantitativ.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsGravidogramm, "GravidogrammMuttermundQuantitativ", true));
            _tbGravidogrammMuttermundQuantitativ.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            _tbGravidogrammMuttermundQuantitativ.Location = new System.Drawing.Point(628, 50);
            _tbGravidogrammMuttermundQuantitativ.MaxLength = 2;
            _tbGravidogrammMuttermundQuantitativ.Name = "_tbGravidogrammMuttermundQuantitativ";
            _tbGravidogrammMuttermundQuantitativ.Size = new System.Drawing.Size(25, 24);
            _tbGravidogrammMuttermundQuantitativ.TabIndex = 5;
            _tbGravidogrammMuttermundQuantitativ.Tag = "Integer";
            // 
            // _ulGravidogrammBeschreibung
            // 
            _ulGravidogrammBeschreibung.AutoSize = true;
            _ulGravidogrammBeschreibung.Location = new System.Drawing.Point(5, 26);
            _ulGravidogrammBeschreibung.Name = "_ulGravidogrammBeschreibung";
            _ulGravidogrammBeschreibung.Size = new System.Drawing.Size(72, 13);
            _ulGravidogrammBeschreibung.TabIndex = 7;
            _ulGravidogrammBeschreibung.Text = "Beschreibung";
            // 
            // _btSpeichern
            // 
            _btSpeichern.Location = new System.Drawing.Point(646, 879);
            _btSpeichern.Name = "_btSpeichern";
            _btSpeichern.Size = new System.Drawing.Size(85, 23);
            _btSpeichern.TabIndex = 7;
            _btSpeichern.Text = "Speichern";
            _btSpeichern.UseVisualStyleBackColor = true;
            _btSpeichern.Click += new System.EventHandler(_btSpeichern_Click);
            // 
            // _cbGravidogrammKindslageIn
            // 
            _cbGravidogrammKindslageIn.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", _bsGravidogramm, "GravidogrammKindslage", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            _cbGravidogrammKindslageIn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            _cbGravidogrammKindslageIn.FormattingEnabled = true;
            _cbGravidogrammKindslageIn.Items.AddRange(new object[] { "", "Schädellage", "Beckenendlage", "Querlage", "Schräglage" });
            _cbGravidogrammKindslageIn.Location = new System.Drawing.Point(141, 128);
            _cbGravidogrammKindslageIn.Name = "_cbGravidogrammKindslageIn";
            _cbGravidogrammKindslageIn.Size = new System.Drawing.Size(156, 21);
            _cbGravidogrammKindslageIn.TabIndex = 8;
            // 
            // _ulGravidogrammKindslage
            // 
            _ulGravidogrammKindslage.AutoSize = true;
            _ulGravidogrammKindslage.Location = new System.Drawing.Point(5, 131);
            _ulGravidogrammKindslage.Name = "_ulGravidogrammKindslage";
            _ulGravidogrammKindslage.Size = new System.Drawing.Size(53, 13);
            _ulGravidogrammKindslage.TabIndex = 15;
            _ulGravidogrammKindslage.Text = "Kindslage";
            // 
            // _ulGravidogrammFundusstand
            // 
            _ulGravidogrammFundusstand.Location = new System.Drawing.Point(5, 105);
            _ulGravidogrammFundusstand.Name = "_ulGravidogrammFundusstand";
            _ulGravidogrammFundusstand.Size = new System.Drawing.Size(137, 13);
            _ulGravidogrammFundusstand.TabIndex = 14;
            _ulGravidogrammFundusstand.Text = "Fundusstand (QF)";
            // 
            // _ulGravidogrammRrBlutdruckSystolisch
            // 
            _ulGravidogrammRrBlutdruckSystolisch.AutoSize = true;
            _ulGravidogrammRrBlutdruckSystolisch.Location = new System.Drawing.Point(502, 24);
            _ulGravidogrammRrBlutdruckSystolisch.Name = "_ulGravidogrammRrBlutdruckSystolisch";
            _ulGravidogrammRrBlutdruckSystolisch.Size = new System.Drawing.Size(83, 13);
            _ulGravidogrammRrBlutdruckSystolisch.TabIndex = 21;
            _ulGravidogrammRrBlutdruckSystolisch.Text = "RR sys. (mmHg)";
            // 
            // _tbGravidogrammSswKorrigiertWochen
            // 
            _tbGravidogrammSswKorrigiertWochen.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsGravidogramm, "GravidogrammSswCorrectedWeeks", true));
            _tbGravidogrammSswKorrigiertWochen.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            _tbGravidogrammSswKorrigiertWochen.Location = new System.Drawing.Point(141, 50);
            _tbGravidogrammSswKorrigiertWochen.MaxLength = 2;
            _tbGravidogrammSswKorrigiertWochen.Name = "_tbGravidogrammSswKorrigiertWochen";
            _tbGravidogrammSswKorrigiertWochen.Size = new System.Drawing.Size(30, 24);
            _tbGravidogrammSswKorrigiertWochen.TabIndex = 1;
            _tbGravidogrammSswKorrigiertWochen.Tag = "Integer";
            // 
            // _tbGravidogrammHbEry
            // 
            _tbGravidogrammHbEry.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsGravidogramm, "GravidogrammHbEry", true));
            _tbGravidogrammHbEry.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            _tbGravidogrammHbEry.Location = new System.Drawing.Point(628, 76);
            _tbGravidogrammHbEry.MaxLength = 4;
            _tbGravidogrammHbEry.Name = "_tbGravidogrammHbEry";
            _tbGravidogrammHbEry.Size = new System.Drawing.Size(44, 24);
            _tbGravidogrammHbEry.TabIndex = 14;
            // 
            // _ulGravidogrammSSWkorrigiert
            // 
            _ulGravidogrammSSWkorrigiert.Location = new System.Drawing.Point(5, 55);
            _ulGravidogrammSSWkorrigiert.Name = "_ulGravidogrammSSWkorrigiert";
            _ulGravidogrammSSWkorrigiert.Size = new System.Drawing.Size(137, 13);
            _ulGravidogrammSSWkorrigiert.TabIndex = 13;
            _ulGravidogrammSSWkorrigiert.Text = "SSW ggf. korrigiert";
            // 
            // _ulGravidogrammRrBlutdruckDiastolisch
            // 
            _ulGravidogrammRrBlutdruckDiastolisch.AutoSize = true;
            _ulGravidogrammRrBlutdruckDiastolisch.Location = new System.Drawing.Point(502, 53);
            _ulGravidogrammRrBlutdruckDiastolisch.Name = "_ulGravidogrammRrBlutdruckDiastolisch";
            _ulGravidogrammRrBlutdruckDiastolisch.Size = new System.Drawing.Size(82, 13);
            _ulGravidogrammRrBlutdruckDiastolisch.TabIndex = 22;
            _ulGravidogrammRrBlutdruckDiastolisch.Text = "RR dia. (mmHg)";
            // 
            // _tbGravidogrammSchwangerschaftswoche
            // 
            _tbGravidogrammSchwangerschaftswoche.BackColor = System.Drawing.Color.WhiteSmoke;
            _tbGravidogrammSchwangerschaftswoche.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsGravidogramm, "GravidogrammSswAsString", true));
            _tbGravidogrammSchwangerschaftswoche.Enabled = false;
            _tbGravidogrammSchwangerschaftswoche.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            _tbGravidogrammSchwangerschaftswoche.Location = new System.Drawing.Point(141, 20);
            _tbGravidogrammSchwangerschaftswoche.MaxLength = 4;
            _tbGravidogrammSchwangerschaftswoche.Name = "_tbGravidogrammSchwangerschaftswoche";
            _tbGravidogrammSchwangerschaftswoche.ReadOnly = true;
            _tbGravidogrammSchwangerschaftswoche.Size = new System.Drawing.Size(45, 24);
            _tbGravidogrammSchwangerschaftswoche.TabIndex = 0;
            _tbGravidogrammSchwangerschaftswoche.Tag = "Integer";
            // 
            // _cbGravidogrammOedeme
            // 
            _cbGravidogrammOedeme.AutoSize = true;
            _cbGravidogrammOedeme.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsGravidogramm, "GravidogrammOedeme", true));
            _cbGravidogrammOedeme.Location = new System.Drawing.Point(396, 79);
            _cbGravidogrammOedeme.Name = "_cbGravidogrammOedeme";
            _cbGravidogrammOedeme.Size = new System.Drawing.Size(15, 14);
            _cbGravidogrammOedeme.TabIndex = 11;
            _cbGravidogrammOedeme.UseVisualStyleBackColor = true;
            // 
            // _ulGravidogrammKindsbewegung
            // 
            _ulGravidogrammKindsbewegung.AutoSize = true;
            _ulGravidogrammKindsbewegung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            _ulGravidogrammKindsbewegung.Location = new System.Drawing.Point(256, 53);
            _ulGravidogrammKindsbewegung.Name = "_ulGravidogrammKindsbewegung";
            _ulGravidogrammKindsbewegung.Size = new System.Drawing.Size(83, 13);
            _ulGravidogrammKindsbewegung.TabIndex = 17;
            _ulGravidogrammKindsbewegung.Text = "Kindsbewegung";
            // 
            // _ulGravidogrammVarikosis
            // 
            _ulGravidogrammVarikosis.AutoSize = true;
            _ulGravidogrammVarikosis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            _ulGravidogrammVarikosis.Location = new System.Drawing.Point(502, 107);
            _ulGravidogrammVarikosis.Name = "_ulGravidogrammVarikosis";
            _ulGravidogrammVarikosis.Size = new System.Drawing.Size(49, 13);
            _ulGravidogrammVarikosis.TabIndex = 19;
            _ulGravidogrammVarikosis.Text = "Varikosis";
            // 
            // _ulGravidogrammHerztoene
            // 
            _ulGravidogrammHerztoene.AutoSize = true;
            _ulGravidogrammHerztoene.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            _ulGravidogrammHerztoene.Location = new System.Drawing.Point(256, 25);
            _ulGravidogrammHerztoene.Name = "_ulGravidogrammHerztoene";
            _ulGravidogrammHerztoene.Size = new System.Drawing.Size(50, 13);
            _ulGravidogrammHerztoene.TabIndex = 16;
            _ulGravidogrammHerztoene.Text = "Herztöne";
            // 
            // _tbGravidogrammRrBlutdruckDiastolischIn
            // 
            _tbGravidogrammRrBlutdruckDiastolischIn.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsGravidogramm, "GravidogrammBlutdruckDiastolisch", true));
            _tbGravidogrammRrBlutdruckDiastolischIn.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            _tbGravidogrammRrBlutdruckDiastolischIn.Location = new System.Drawing.Point(628, 48);
            _tbGravidogrammRrBlutdruckDiastolischIn.MaxLength = 3;
            _tbGravidogrammRrBlutdruckDiastolischIn.Name = "_tbGravidogrammRrBlutdruckDiastolischIn";
            _tbGravidogrammRrBlutdruckDiastolischIn.Size = new System.Drawing.Size(33, 24);
            _tbGravidogrammRrBlutdruckDiastolischIn.TabIndex = 13;
            // 
            // _gbGravidogramm
            // 
            _gbGravidogramm.Controls.Add(_cbGravidogrammFundusStand);
            _gbGravidogramm.Controls.Add(_tbCmValue);
            _gbGravidogramm.Controls.Add(_pnMasseinheit);
            _gbGravidogramm.Controls.Add(_tbGravidogrammFundusstandQFIn);
            _gbGravidogramm.Controls.Add(_tbGravidogrammSswKorrigiertTage);
            _gbGravidogramm.Controls.Add(_ulSeparator);
            _gbGravidogramm.Controls.Add(_ulGravidogrammKindsbewegung);
            _gbGravidogramm.Controls.Add(_ulGravidogrammVarikosis);
            _gbGravidogramm.Controls.Add(_ulGravidogrammHerztoene);
            _gbGravidogramm.Controls.Add(_tbGravidogrammRrBlutdruckDiastolischIn);
            _gbGravidogramm.Controls.Add(_chGravidogrammVarikosis);
            _gbGravidogramm.Controls.Add(_ulGravidogrammOedeme);
            _gbGravidogramm.Controls.Add(_cbGravidogrammHerztoene);
            _gbGravidogramm.Controls.Add(_cbGravidogrammKindsbewegung);
            _gbGravidogramm.Controls.Add(_cbGravidogrammOedeme);
            _gbGravidogramm.Controls.Add(_cbGravidogrammKindslageIn);
            _gbGravidogramm.Controls.Add(_ulGravidogrammKindslage);
            _gbGravidogramm.Controls.Add(_ulGravidogrammFundusstand);
            _gbGravidogramm.Controls.Add(_ulGravidogrammRrBlutdruckSystolisch);
            _gbGravidogramm.Controls.Add(_tbGravidogrammSswKorrigiertWochen);
            _gbGravidogramm.Controls.Add(_tbGravidogrammHbEry);
            _gbGravidogramm.Controls.Add(_ulGravidogrammSSWkorrigiert);
            _gbGravidogramm.Controls.Add(_ulGravidogrammRrBlutdruckDiastolisch);
            _gbGravidogramm.Controls.Add(_tbGravidogrammSchwangerschaftswoche);
            _gbGravidogramm.Controls.Add(_ulGravidogrammHbEryGDl);
            _gbGravidogramm.Controls.Add(_tbGravidogrammBlutdruckSystolisch);
            _gbGravidogramm.Controls.Add(_ulSchwangerschaftswoche);
            _gbGravidogramm.Controls.Add(_tbGravidogrammGewicht);
            _gbGravidogramm.Controls.Add(_ulGravidogrammGewichtKg);
            _gbGravidogramm.Location = new System.Drawing.Point(4, 38);
            _gbGravidogramm.Name = "_gbGravidogramm";
            _gbGravidogramm.Size = new System.Drawing.Size(735, 159);
            _gbGravidogramm.TabIndex = 2;
            _gbGravidogramm.TabStop = false;
            _gbGravidogramm.Text = "Stammdaten";
            // 
            // _cbGravidogrammFundusStand
            // 
            _cbGravidogrammFundusStand.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", _bsGravidogramm, "GravidogrammFundusstandBP", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            _cbGravidogrammFundusStand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            _cbGravidogrammFundusStand.FormattingEnabled = true;
            _cbGravidogrammFundusStand.Items.AddRange(new object[] { "", "S-", "S+", "Nb-", "Nb+", "Rb-" });
            _cbGravidogrammFundusStand.Location = new System.Drawing.Point(141, 100);
            _cbGravidogrammFundusStand.Name = "_cbGravidogrammFundusStand";
            _cbGravidogrammFundusStand.Size = new System.Drawing.Size(64, 21);
            _cbGravidogrammFundusStand.TabIndex = 36;
            // 
            // _tbCmValue
            // 
            _tbCmValue.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsGravidogramm, "GravidogrammFundusstandCm", true));
            _tbCmValue.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            _tbCmValue.Location = new System.Drawing.Point(141, 100);
            _tbCmValue.MaxLength = 2;
            _tbCmValue.Name = "_tbCmValue";
            _tbCmValue.Size = new System.Drawing.Size(32, 24);
            _tbCmValue.TabIndex = 5;
            _tbCmValue.Tag = "negative";
            _ttpGravidogrammFundusstand.SetToolTip(_tbCmValue, "Fundusstand (Querfinger)");
            // 
            // _pnMasseinheit
            // 
            _pnMasseinheit.Controls.Add(_rbFundusInQF);
            _pnMasseinheit.Controls.Add(_rbFundusInCm);
            _pnMasseinheit.Location = new System.Drawing.Point(9, 76);
            _pnMasseinheit.Name = "_pnMasseinheit";
            _pnMasseinheit.Size = new System.Drawing.Size(86, 27);
            _pnMasseinheit.TabIndex = 35;
            // 
            // _rbFundusInQF
            // 
            _rbFundusInQF.AutoSize = true;
            _rbFundusInQF.DataBindings.Add(new System.Windows.Forms.Binding("Checked", _bsGravidogramm, "GravidogrammFundusstandInQF", true));
            _rbFundusInQF.Location = new System.Drawing.Point(0, 7);
            _rbFundusInQF.Name = "_rbFundusInQF";
            _rbFundusInQF.Size = new System.Drawing.Size(39, 17);
            _rbFundusInQF.TabIndex = 3;
            _rbFundusInQF.TabStop = true;
            _rbFundusInQF.Text = "QF";
            _rbFundusInQF.UseVisualStyleBackColor = true;
            // 
            // _rbFundusInCm
            // 
            _rbFundusInCm.AutoSize = true;
            _rbFundusInCm.DataBindings.Add(new System.Windows.Forms.Binding("Checked", _bsGravidogramm, "GravidogrammFundusstandInCm", true));
            _rbFundusInCm.Location = new System.Drawing.Point(45, 7);
            _rbFundusInCm.Name = "_rbFundusInCm";
            _rbFundusInCm.Size = new System.Drawing.Size(39, 17);
            _rbFundusInCm.TabIndex = 4;
            _rbFundusInCm.TabStop = true;
            _rbFundusInCm.Text = "cm";
            _rbFundusInCm.UseVisualStyleBackColor = true;
            _rbFundusInCm.CheckedChanged += new System.EventHandler(_rbFundusInCm_CheckedChanged);
            // 
            // _tbGravidogrammFundusstandQFIn
            // 
            _tbGravidogrammFundusstandQFIn.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsGravidogramm, "GravidogrammFundusstandQF", true));
            _tbGravidogrammFundusstandQFIn.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            _tbGravidogrammFundusstandQFIn.Location = new System.Drawing.Point(209, 100);
            _tbGravidogrammFundusstandQFIn.MaxLength = 1;
            _tbGravidogrammFundusstandQFIn.Name = "_tbGravidogrammFundusstandQFIn";
            _tbGravidogrammFundusstandQFIn.Size = new System.Drawing.Size(25, 24);
            _tbGravidogrammFundusstandQFIn.TabIndex = 7;
            _tbGravidogrammFundusstandQFIn.Tag = "negative";
            _ttpGravidogrammFundusstand.SetToolTip(_tbGravidogrammFundusstandQFIn, "Fundusstand (Querfinger)");
            // 
            // _tbGravidogrammSswKorrigiertTage
            // 
            _tbGravidogrammSswKorrigiertTage.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsGravidogramm, "GravidogrammSswCorrectedDays", true));
            _tbGravidogrammSswKorrigiertTage.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            _tbGravidogrammSswKorrigiertTage.Location = new System.Drawing.Point(185, 50);
            _tbGravidogrammSswKorrigiertTage.MaxLength = 1;
            _tbGravidogrammSswKorrigiertTage.Name = "_tbGravidogrammSswKorrigiertTage";
            _tbGravidogrammSswKorrigiertTage.Size = new System.Drawing.Size(20, 24);
            _tbGravidogrammSswKorrigiertTage.TabIndex = 2;
            // 
            // _ulSeparator
            // 
            _ulSeparator.Location = new System.Drawing.Point(173, 53);
            _ulSeparator.Name = "_ulSeparator";
            _ulSeparator.Size = new System.Drawing.Size(10, 13);
            _ulSeparator.TabIndex = 25;
            _ulSeparator.Text = "/";
            // 
            // _chGravidogrammVarikosis
            // 
            _chGravidogrammVarikosis.AutoSize = true;
            _chGravidogrammVarikosis.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsGravidogramm, "GravidogrammVarikosis", true));
            _chGravidogrammVarikosis.Location = new System.Drawing.Point(628, 107);
            _chGravidogrammVarikosis.Name = "_chGravidogrammVarikosis";
            _chGravidogrammVarikosis.Size = new System.Drawing.Size(15, 14);
            _chGravidogrammVarikosis.TabIndex = 15;
            _chGravidogrammVarikosis.UseVisualStyleBackColor = true;
            // 
            // _ulGravidogrammOedeme
            // 
            _ulGravidogrammOedeme.AutoSize = true;
            _ulGravidogrammOedeme.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            _ulGravidogrammOedeme.Location = new System.Drawing.Point(256, 79);
            _ulGravidogrammOedeme.Name = "_ulGravidogrammOedeme";
            _ulGravidogrammOedeme.Size = new System.Drawing.Size(41, 13);
            _ulGravidogrammOedeme.TabIndex = 18;
            _ulGravidogrammOedeme.Text = "Ödeme";
            // 
            // _cbGravidogrammHerztoene
            // 
            _cbGravidogrammHerztoene.AutoSize = true;
            _cbGravidogrammHerztoene.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsGravidogramm, "GravidogrammHerztoene", true));
            _cbGravidogrammHerztoene.Location = new System.Drawing.Point(396, 26);
            _cbGravidogrammHerztoene.Name = "_cbGravidogrammHerztoene";
            _cbGravidogrammHerztoene.Size = new System.Drawing.Size(15, 14);
            _cbGravidogrammHerztoene.TabIndex = 9;
            _cbGravidogrammHerztoene.UseVisualStyleBackColor = true;
            // 
            // _cbGravidogrammKindsbewegung
            // 
            _cbGravidogrammKindsbewegung.AutoSize = true;
            _cbGravidogrammKindsbewegung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsGravidogramm, "GravidogrammKindsbewegung", true));
            _cbGravidogrammKindsbewegung.Location = new System.Drawing.Point(396, 53);
            _cbGravidogrammKindsbewegung.Name = "_cbGravidogrammKindsbewegung";
            _cbGravidogrammKindsbewegung.Size = new System.Drawing.Size(15, 14);
            _cbGravidogrammKindsbewegung.TabIndex = 10;
            _cbGravidogrammKindsbewegung.UseVisualStyleBackColor = true;
            // 
            // _ulGravidogrammHbEryGDl
            // 
            _ulGravidogrammHbEryGDl.AutoSize = true;
            _ulGravidogrammHbEryGDl.Location = new System.Drawing.Point(502, 81);
            _ulGravidogrammHbEryGDl.Name = "_ulGravidogrammHbEryGDl";
            _ulGravidogrammHbEryGDl.Size = new System.Drawing.Size(49, 13);
            _ulGravidogrammHbEryGDl.TabIndex = 23;
            _ulGravidogrammHbEryGDl.Text = "Hb (g/dl)";
            // 
            // _tbGravidogrammBlutdruckSystolisch
            // 
            _tbGravidogrammBlutdruckSystolisch.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsGravidogramm, "GravidogrammBlutdruckSystolisch", true));
            _tbGravidogrammBlutdruckSystolisch.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            _tbGravidogrammBlutdruckSystolisch.Location = new System.Drawing.Point(628, 20);
            _tbGravidogrammBlutdruckSystolisch.MaxLength = 3;
            _tbGravidogrammBlutdruckSystolisch.Name = "_tbGravidogrammBlutdruckSystolisch";
            _tbGravidogrammBlutdruckSystolisch.Size = new System.Drawing.Size(33, 24);
            _tbGravidogrammBlutdruckSystolisch.TabIndex = 12;
            // 
            // _ulSchwangerschaftswoche
            // 
            _ulSchwangerschaftswoche.Location = new System.Drawing.Point(5, 24);
            _ulSchwangerschaftswoche.Name = "_ulSchwangerschaftswoche";
            _ulSchwangerschaftswoche.Size = new System.Drawing.Size(137, 13);
            _ulSchwangerschaftswoche.TabIndex = 12;
            _ulSchwangerschaftswoche.Text = "SSW";
            // 
            // _tbGravidogrammGewicht
            // 
            _tbGravidogrammGewicht.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsGravidogramm, "GravidogrammGewicht", true));
            _tbGravidogrammGewicht.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            _tbGravidogrammGewicht.Location = new System.Drawing.Point(628, 126);
            _tbGravidogrammGewicht.MaxLength = 5;
            _tbGravidogrammGewicht.Name = "_tbGravidogrammGewicht";
            _tbGravidogrammGewicht.Size = new System.Drawing.Size(54, 24);
            _tbGravidogrammGewicht.TabIndex = 16;
            _tbGravidogrammGewicht.Tag = "Integer";
            // 
            // _ulGravidogrammGewichtKg
            // 
            _ulGravidogrammGewichtKg.AutoSize = true;
            _ulGravidogrammGewichtKg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            _ulGravidogrammGewichtKg.Location = new System.Drawing.Point(502, 131);
            _ulGravidogrammGewichtKg.Name = "_ulGravidogrammGewichtKg";
            _ulGravidogrammGewichtKg.Size = new System.Drawing.Size(67, 13);
            _ulGravidogrammGewichtKg.TabIndex = 20;
            _ulGravidogrammGewichtKg.Text = "Gewicht (kg)";
            // 
            // _dtpGravidogrammDate
            // 
            _dtpGravidogrammDate.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsGravidogramm, "Date", true));
            _dtpGravidogrammDate.Location = new System.Drawing.Point(147, 14);
            _dtpGravidogrammDate.Name = "_dtpGravidogrammDate";
            _dtpGravidogrammDate.Size = new System.Drawing.Size(86, 21);
            _dtpGravidogrammDate.TabIndex = 1;
            _dtpGravidogrammDate.Value = null;
            // 
            // _ulAkSuchtestDatum
            // 
            _ulAkSuchtestDatum.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            _ulAkSuchtestDatum.Location = new System.Drawing.Point(7, 18);
            _ulAkSuchtestDatum.Name = "_ulAkSuchtestDatum";
            _ulAkSuchtestDatum.Size = new System.Drawing.Size(130, 13);
            _ulAkSuchtestDatum.TabIndex = 3;
            _ulAkSuchtestDatum.Text = "Datum der Untersuchung";
            // 
            // _ulGravidogrammDatumOut
            // 
            appearance1.TextHAlignAsString = "Left";
            appearance1.TextTrimming = TextTrimming.Word;
            appearance1.TextVAlignAsString = "Middle";
            appearance2.FontData.UnderlineAsString = "True";
            appearance2.ForeColor = System.Drawing.Color.Blue;
            appearance2.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance2.TextTrimming = TextTrimming.Word;
            appearance2.TextVAlignAsString = "Middle";
            _ulGravidogrammDatumOut.Appearances.Add(appearance1);
            _ulGravidogrammDatumOut.Appearances.Add(appearance2);
            _ulGravidogrammDatumOut.BorderStyleInner = UIElementBorderStyle.None;
            _ulGravidogrammDatumOut.BorderStyleOuter = UIElementBorderStyle.Etched;
            _ulGravidogrammDatumOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsGravidogramm, "Date", true));
            _ulGravidogrammDatumOut.Location = new System.Drawing.Point(10, 0);
            _ulGravidogrammDatumOut.Margin = new System.Windows.Forms.Padding(0);
            _ulGravidogrammDatumOut.Name = "_ulGravidogrammDatumOut";
            _ulGravidogrammDatumOut.Size = new System.Drawing.Size(70, 22);
            _ulGravidogrammDatumOut.TabIndex = 0;
            _ulGravidogrammDatumOut.Text = "Neu";
            _ulGravidogrammDatumOut.WrapText = false;
            _ulGravidogrammDatumOut.Click += new System.EventHandler(_tbGravidogrammDatumOut_Click);
            // 
            // _ulGravidogrammSchwangerschaftswocheOut
            // 
            appearance3.TextHAlignAsString = "Left";
            appearance3.TextTrimming = TextTrimming.Word;
            appearance3.TextVAlignAsString = "Middle";
            appearance4.ForeColor = System.Drawing.Color.Blue;
            appearance4.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance4.TextTrimming = TextTrimming.Word;
            appearance4.TextVAlignAsString = "Middle";
            _ulGravidogrammSchwangerschaftswocheOut.Appearances.Add(appearance3);
            _ulGravidogrammSchwangerschaftswocheOut.Appearances.Add(appearance4);
            _ulGravidogrammSchwangerschaftswocheOut.BorderStyleInner = UIElementBorderStyle.None;
            _ulGravidogrammSchwangerschaftswocheOut.BorderStyleOuter = UIElementBorderStyle.Etched;
            _ulGravidogrammSchwangerschaftswocheOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsGravidogramm, "GravidogrammSswAsString", true));
            _ulGravidogrammSchwangerschaftswocheOut.HotTrackAppearance = new LinkedAppearance(1728532);
            _ulGravidogrammSchwangerschaftswocheOut.Location = new System.Drawing.Point(82, 0);
            _ulGravidogrammSchwangerschaftswocheOut.Margin = new System.Windows.Forms.Padding(0);
            _ulGravidogrammSchwangerschaftswocheOut.Name = "_ulGravidogrammSchwangerschaftswocheOut";
            _ulGravidogrammSchwangerschaftswocheOut.Size = new System.Drawing.Size(28, 22);
            _ulGravidogrammSchwangerschaftswocheOut.TabIndex = 1;
            _ulGravidogrammSchwangerschaftswocheOut.UseHotTracking = DefaultableBoolean.True;
            _ulGravidogrammSchwangerschaftswocheOut.WrapText = false;
            // 
            // _ulGravidogrammSswGgfKorrigiertOut
            // 
            appearance5.TextHAlignAsString = "Left";
            appearance5.TextTrimming = TextTrimming.Word;
            appearance5.TextVAlignAsString = "Middle";
            appearance6.ForeColor = System.Drawing.Color.Blue;
            appearance6.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance6.TextTrimming = TextTrimming.Word;
            appearance6.TextVAlignAsString = "Middle";
            _ulGravidogrammSswGgfKorrigiertOut.Appearances.Add(appearance5);
            _ulGravidogrammSswGgfKorrigiertOut.Appearances.Add(appearance6);
            _ulGravidogrammSswGgfKorrigiertOut.BorderStyleInner = UIElementBorderStyle.None;
            _ulGravidogrammSswGgfKorrigiertOut.BorderStyleOuter = UIElementBorderStyle.Etched;
            _ulGravidogrammSswGgfKorrigiertOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsGravidogramm, "GravidogrammSswCorrectedAsString", true));
            _ulGravidogrammSswGgfKorrigiertOut.HotTrackAppearance = new LinkedAppearance(1728532);
            _ulGravidogrammSswGgfKorrigiertOut.Location = new System.Drawing.Point(111, 0);
            _ulGravidogrammSswGgfKorrigiertOut.Margin = new System.Windows.Forms.Padding(0);
            _ulGravidogrammSswGgfKorrigiertOut.Name = "_ulGravidogrammSswGgfKorrigiertOut";
            _ulGravidogrammSswGgfKorrigiertOut.Size = new System.Drawing.Size(34, 22);
            _ulGravidogrammSswGgfKorrigiertOut.TabIndex = 2;
            _ulGravidogrammSswGgfKorrigiertOut.UseHotTracking = DefaultableBoolean.True;
            _ulGravidogrammSswGgfKorrigiertOut.WrapText = false;
            // 
            // _ulGravidogrammFundusstandOut
            // 
            appearance7.TextHAlignAsString = "Left";
            appearance7.TextTrimming = TextTrimming.Word;
            appearance7.TextVAlignAsString = "Middle";
            appearance8.ForeColor = System.Drawing.Color.Blue;
            appearance8.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance8.TextTrimming = TextTrimming.Word;
            appearance8.TextVAlignAsString = "Middle";
            _ulGravidogrammFundusstandOut.Appearances.Add(appearance7);
            _ulGravidogrammFundusstandOut.Appearances.Add(appearance8);
            _ulGravidogrammFundusstandOut.BorderStyleInner = UIElementBorderStyle.None;
            _ulGravidogrammFundusstandOut.BorderStyleOuter = UIElementBorderStyle.Etched;
            _ulGravidogrammFundusstandOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsGravidogramm, "GravidogrammFundusstand", true));
            _ulGravidogrammFundusstandOut.HotTrackAppearance = new LinkedAppearance(1728532);
            _ulGravidogrammFundusstandOut.Location = new System.Drawing.Point(145, 0);
            _ulGravidogrammFundusstandOut.Margin = new System.Windows.Forms.Padding(0);
            _ulGravidogrammFundusstandOut.Name = "_ulGravidogrammFundusstandOut";
            _ulGravidogrammFundusstandOut.Size = new System.Drawing.Size(35, 22);
            _ulGravidogrammFundusstandOut.TabIndex = 3;
            _ulGravidogrammFundusstandOut.UseHotTracking = DefaultableBoolean.True;
            _ulGravidogrammFundusstandOut.WrapText = false;
            // 
            // _ulGravidogrammKindslageOut
            // 
            appearance9.TextHAlignAsString = "Left";
            appearance9.TextTrimming = TextTrimming.Word;
            appearance9.TextVAlignAsString = "Middle";
            appearance10.ForeColor = System.Drawing.Color.Blue;
            appearance10.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance10.TextTrimming = TextTrimming.Word;
            appearance10.TextVAlignAsString = "Middle";
            _ulGravidogrammKindslageOut.Appearances.Add(appearance9);
            _ulGravidogrammKindslageOut.Appearances.Add(appearance10);
            _ulGravidogrammKindslageOut.BorderStyleInner = UIElementBorderStyle.None;
            _ulGravidogrammKindslageOut.BorderStyleOuter = UIElementBorderStyle.Etched;
            _ulGravidogrammKindslageOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsGravidogramm, "GravidogrammKindslageShort", true));
            _ulGravidogrammKindslageOut.HotTrackAppearance = new LinkedAppearance(1728532);
            _ulGravidogrammKindslageOut.Location = new System.Drawing.Point(180, 0);
            _ulGravidogrammKindslageOut.Margin = new System.Windows.Forms.Padding(0);
            _ulGravidogrammKindslageOut.Name = "_ulGravidogrammKindslageOut";
            _ulGravidogrammKindslageOut.Size = new System.Drawing.Size(59, 22);
            _ulGravidogrammKindslageOut.TabIndex = 4;
            _ulGravidogrammKindslageOut.UseHotTracking = DefaultableBoolean.True;
            _ulGravidogrammKindslageOut.WrapText = false;
            // 
            // _ulGravidogrammHerztoeneOut
            // 
            appearance11.TextHAlignAsString = "Left";
            appearance11.TextTrimming = TextTrimming.Word;
            appearance11.TextVAlignAsString = "Middle";
            appearance12.ForeColor = System.Drawing.Color.Blue;
            appearance12.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance12.TextTrimming = TextTrimming.Word;
            appearance12.TextVAlignAsString = "Middle";
            _ulGravidogrammHerztoeneOut.Appearances.Add(appearance11);
            _ulGravidogrammHerztoeneOut.Appearances.Add(appearance12);
            _ulGravidogrammHerztoeneOut.BorderStyleInner = UIElementBorderStyle.None;
            _ulGravidogrammHerztoeneOut.BorderStyleOuter = UIElementBorderStyle.Etched;
            _ulGravidogrammHerztoeneOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsGravidogramm, "GravidogrammHerztoene", true));
            _ulGravidogrammHerztoeneOut.HotTrackAppearance = new LinkedAppearance(1728532);
            _ulGravidogrammHerztoeneOut.Location = new System.Drawing.Point(239, 0);
            _ulGravidogrammHerztoeneOut.Margin = new System.Windows.Forms.Padding(0);
            _ulGravidogrammHerztoeneOut.Name = "_ulGravidogrammHerztoeneOut";
            _ulGravidogrammHerztoeneOut.Size = new System.Drawing.Size(37, 22);
            _ulGravidogrammHerztoeneOut.TabIndex = 5;
            _ulGravidogrammHerztoeneOut.UseHotTracking = DefaultableBoolean.True;
            _ulGravidogrammHerztoeneOut.WrapText = false;
            // 
            // _ulGravidogrammKindsbewegungOut
            // 
            appearance13.TextHAlignAsString = "Left";
            appearance13.TextTrimming = TextTrimming.Word;
            appearance13.TextVAlignAsString = "Middle";
            appearance14.ForeColor = System.Drawing.Color.Blue;
            appearance14.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance14.TextTrimming = TextTrimming.Word;
            appearance14.TextVAlignAsString = "Middle";
            _ulGravidogrammKindsbewegungOut.Appearances.Add(appearance13);
            _ulGravidogrammKindsbewegungOut.Appearances.Add(appearance14);
            _ulGravidogrammKindsbewegungOut.BorderStyleInner = UIElementBorderStyle.None;
            _ulGravidogrammKindsbewegungOut.BorderStyleOuter = UIElementBorderStyle.Etched;
            _ulGravidogrammKindsbewegungOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsGravidogramm, "GravidogrammKindsbewegung", true));
            _ulGravidogrammKindsbewegungOut.HotTrackAppearance = new LinkedAppearance(1728532);
            _ulGravidogrammKindsbewegungOut.Location = new System.Drawing.Point(276, 0);
            _ulGravidogrammKindsbewegungOut.Margin = new System.Windows.Forms.Padding(0);
            _ulGravidogrammKindsbewegungOut.Name = "_ulGravidogrammKindsbewegungOut";
            _ulGravidogrammKindsbewegungOut.Size = new System.Drawing.Size(28, 22);
            _ulGravidogrammKindsbewegungOut.TabIndex = 6;
            _ulGravidogrammKindsbewegungOut.UseHotTracking = DefaultableBoolean.True;
            _ulGravidogrammKindsbewegungOut.WrapText = false;
            // 
            // _ulGravidogrammOedemeOut
            // 
            appearance15.TextHAlignAsString = "Left";
            appearance15.TextTrimming = TextTrimming.Word;
            appearance15.TextVAlignAsString = "Middle";
            appearance16.ForeColor = System.Drawing.Color.Blue;
            appearance16.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance16.TextTrimming = TextTrimming.Word;
            appearance16.TextVAlignAsString = "Middle";
            _ulGravidogrammOedemeOut.Appearances.Add(appearance15);
            _ulGravidogrammOedemeOut.Appearances.Add(appearance16);
            _ulGravidogrammOedemeOut.BorderStyleInner = UIElementBorderStyle.None;
            _ulGravidogrammOedemeOut.BorderStyleOuter = UIElementBorderStyle.Etched;
            _ulGravidogrammOedemeOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsGravidogramm, "GravidogrammOedeme", true));
            _ulGravidogrammOedemeOut.HotTrackAppearance = new LinkedAppearance(1728532);
            _ulGravidogrammOedemeOut.Location = new System.Drawing.Point(304, 0);
            _ulGravidogrammOedemeOut.Margin = new System.Windows.Forms.Padding(0);
            _ulGravidogrammOedemeOut.Name = "_ulGravidogrammOedemeOut";
            _ulGravidogrammOedemeOut.Size = new System.Drawing.Size(28, 22);
            _ulGravidogrammOedemeOut.TabIndex = 7;
            _ulGravidogrammOedemeOut.UseHotTracking = DefaultableBoolean.True;
            _ulGravidogrammOedemeOut.WrapText = false;
            // 
            // _ulGravidogrammRrBlutdruckSystolischOut
            // 
            appearance17.TextHAlignAsString = "Left";
            appearance17.TextTrimming = TextTrimming.Word;
            appearance17.TextVAlignAsString = "Middle";
            appearance18.ForeColor = System.Drawing.Color.Blue;
            appearance18.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance18.TextTrimming = TextTrimming.Word;
            appearance18.TextVAlignAsString = "Middle";
            _ulGravidogrammRrBlutdruckSystolischOut.Appearances.Add(appearance17);
            _ulGravidogrammRrBlutdruckSystolischOut.Appearances.Add(appearance18);
            _ulGravidogrammRrBlutdruckSystolischOut.BorderStyleInner = UIElementBorderStyle.None;
            _ulGravidogrammRrBlutdruckSystolischOut.BorderStyleOuter = UIElementBorderStyle.Etched;
            _ulGravidogrammRrBlutdruckSystolischOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsGravidogramm, "GravidogrammBlutdruckSystolisch", true));
            _ulGravidogrammRrBlutdruckSystolischOut.HotTrackAppearance = new LinkedAppearance(1728532);
            _ulGravidogrammRrBlutdruckSystolischOut.Location = new System.Drawing.Point(332, 0);
            _ulGravidogrammRrBlutdruckSystolischOut.Margin = new System.Windows.Forms.Padding(0);
            _ulGravidogrammRrBlutdruckSystolischOut.Name = "_ulGravidogrammRrBlutdruckSystolischOut";
            _ulGravidogrammRrBlutdruckSystolischOut.Size = new System.Drawing.Size(28, 22);
            _ulGravidogrammRrBlutdruckSystolischOut.TabIndex = 10;
            _ulGravidogrammRrBlutdruckSystolischOut.UseHotTracking = DefaultableBoolean.True;
            _ulGravidogrammRrBlutdruckSystolischOut.WrapText = false;
            // 
            // _ulGravidogrammRrBlutdruckDiastolischOut
            // 
            appearance19.TextHAlignAsString = "Left";
            appearance19.TextTrimming = TextTrimming.Word;
            appearance19.TextVAlignAsString = "Middle";
            appearance20.ForeColor = System.Drawing.Color.Blue;
            appearance20.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance20.TextTrimming = TextTrimming.Word;
            appearance20.TextVAlignAsString = "Middle";
            _ulGravidogrammRrBlutdruckDiastolischOut.Appearances.Add(appearance19);
            _ulGravidogrammRrBlutdruckDiastolischOut.Appearances.Add(appearance20);
            _ulGravidogrammRrBlutdruckDiastolischOut.BorderStyleInner = UIElementBorderStyle.None;
            _ulGravidogrammRrBlutdruckDiastolischOut.BorderStyleOuter = UIElementBorderStyle.Etched;
            _ulGravidogrammRrBlutdruckDiastolischOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsGravidogramm, "GravidogrammBlutdruckDiastolisch", true));
            _ulGravidogrammRrBlutdruckDiastolischOut.HotTrackAppearance = new LinkedAppearance(1728532);
            _ulGravidogrammRrBlutdruckDiastolischOut.Location = new System.Drawing.Point(360, 0);
            _ulGravidogrammRrBlutdruckDiastolischOut.Margin = new System.Windows.Forms.Padding(0);
            _ulGravidogrammRrBlutdruckDiastolischOut.Name = "_ulGravidogrammRrBlutdruckDiastolischOut";
            _ulGravidogrammRrBlutdruckDiastolischOut.Size = new System.Drawing.Size(28, 22);
            _ulGravidogrammRrBlutdruckDiastolischOut.TabIndex = 11;
            _ulGravidogrammRrBlutdruckDiastolischOut.UseHotTracking = DefaultableBoolean.True;
            _ulGravidogrammRrBlutdruckDiastolischOut.WrapText = false;
            // 
            // _ulGravidogrammHbEryOut
            // 
            appearance21.TextHAlignAsString = "Left";
            appearance21.TextTrimming = TextTrimming.Word;
            appearance21.TextVAlignAsString = "Middle";
            appearance22.ForeColor = System.Drawing.Color.Blue;
            appearance22.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance22.TextTrimming = TextTrimming.Word;
            appearance22.TextVAlignAsString = "Middle";
            _ulGravidogrammHbEryOut.Appearances.Add(appearance21);
            _ulGravidogrammHbEryOut.Appearances.Add(appearance22);
            _ulGravidogrammHbEryOut.BorderStyleInner = UIElementBorderStyle.None;
            _ulGravidogrammHbEryOut.BorderStyleOuter = UIElementBorderStyle.Etched;
            _ulGravidogrammHbEryOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsGravidogramm, "GravidogrammHbEry", true));
            _ulGravidogrammHbEryOut.HotTrackAppearance = new LinkedAppearance(1728532);
            _ulGravidogrammHbEryOut.Location = new System.Drawing.Point(388, 0);
            _ulGravidogrammHbEryOut.Margin = new System.Windows.Forms.Padding(0);
            _ulGravidogrammHbEryOut.Name = "_ulGravidogrammHbEryOut";
            _ulGravidogrammHbEryOut.Size = new System.Drawing.Size(39, 22);
            _ulGravidogrammHbEryOut.TabIndex = 12;
            _ulGravidogrammHbEryOut.UseHotTracking = DefaultableBoolean.True;
            _ulGravidogrammHbEryOut.WrapText = false;
            // 
            // _ulGravidogrammEiweissOut
            // 
            appearance23.TextHAlignAsString = "Left";
            appearance23.TextTrimming = TextTrimming.Word;
            appearance23.TextVAlignAsString = "Middle";
            appearance24.ForeColor = System.Drawing.Color.Blue;
            appearance24.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance24.TextTrimming = TextTrimming.Word;
            appearance24.TextVAlignAsString = "Middle";
            _ulGravidogrammEiweissOut.Appearances.Add(appearance23);
            _ulGravidogrammEiweissOut.Appearances.Add(appearance24);
            _ulGravidogrammEiweissOut.BorderStyleInner = UIElementBorderStyle.None;
            _ulGravidogrammEiweissOut.BorderStyleOuter = UIElementBorderStyle.Etched;
            _ulGravidogrammEiweissOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsGravidogramm, "GravidogrammEiweiss", true));
            _ulGravidogrammEiweissOut.HotTrackAppearance = new LinkedAppearance(1728532);
            _ulGravidogrammEiweissOut.Location = new System.Drawing.Point(495, 0);
            _ulGravidogrammEiweissOut.Margin = new System.Windows.Forms.Padding(0);
            _ulGravidogrammEiweissOut.Name = "_ulGravidogrammEiweissOut";
            _ulGravidogrammEiweissOut.Size = new System.Drawing.Size(28, 22);
            _ulGravidogrammEiweissOut.TabIndex = 13;
            _ulGravidogrammEiweissOut.UseHotTracking = DefaultableBoolean.True;
            _ulGravidogrammEiweissOut.WrapText = false;
            // 
            // _ulGravidogrammZuckerOut
            // 
            appearance25.TextHAlignAsString = "Left";
            appearance25.TextTrimming = TextTrimming.Word;
            appearance25.TextVAlignAsString = "Middle";
            appearance26.ForeColor = System.Drawing.Color.Blue;
            appearance26.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance26.TextTrimming = TextTrimming.Word;
            appearance26.TextVAlignAsString = "Middle";
            _ulGravidogrammZuckerOut.Appearances.Add(appearance25);
            _ulGravidogrammZuckerOut.Appearances.Add(appearance26);
            _ulGravidogrammZuckerOut.BorderStyleInner = UIElementBorderStyle.None;
            _ulGravidogrammZuckerOut.BorderStyleOuter = UIElementBorderStyle.Etched;
            _ulGravidogrammZuckerOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsGravidogramm, "GravidogrammZucker", true));
            _ulGravidogrammZuckerOut.HotTrackAppearance = new LinkedAppearance(1728532);
            _ulGravidogrammZuckerOut.Location = new System.Drawing.Point(523, 0);
            _ulGravidogrammZuckerOut.Margin = new System.Windows.Forms.Padding(0);
            _ulGravidogrammZuckerOut.Name = "_ulGravidogrammZuckerOut";
            _ulGravidogrammZuckerOut.Size = new System.Drawing.Size(28, 22);
            _ulGravidogrammZuckerOut.TabIndex = 14;
            _ulGravidogrammZuckerOut.UseHotTracking = DefaultableBoolean.True;
            _ulGravidogrammZuckerOut.WrapText = false;
            // 
            // _ulGravidogrammNitritOut
            // 
            appearance27.TextHAlignAsString = "Left";
            appearance27.TextTrimming = TextTrimming.Word;
            appearance27.TextVAlignAsString = "Middle";
            appearance28.ForeColor = System.Drawing.Color.Blue;
            appearance28.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance28.TextTrimming = TextTrimming.Word;
            appearance28.TextVAlignAsString = "Middle";
            _ulGravidogrammNitritOut.Appearances.Add(appearance27);
            _ulGravidogrammNitritOut.Appearances.Add(appearance28);
            _ulGravidogrammNitritOut.BorderStyleInner = UIElementBorderStyle.None;
            _ulGravidogrammNitritOut.BorderStyleOuter = UIElementBorderStyle.Etched;
            _ulGravidogrammNitritOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsGravidogramm, "GravidogrammNitrit", true));
            _ulGravidogrammNitritOut.HotTrackAppearance = new LinkedAppearance(1728532);
            _ulGravidogrammNitritOut.Location = new System.Drawing.Point(551, 0);
            _ulGravidogrammNitritOut.Margin = new System.Windows.Forms.Padding(0);
            _ulGravidogrammNitritOut.Name = "_ulGravidogrammNitritOut";
            _ulGravidogrammNitritOut.Size = new System.Drawing.Size(28, 22);
            _ulGravidogrammNitritOut.TabIndex = 15;
            _ulGravidogrammNitritOut.UseHotTracking = DefaultableBoolean.True;
            _ulGravidogrammNitritOut.WrapText = false;
            // 
            // _ulGravidogrammBlutOut
            // 
            appearance29.TextHAlignAsString = "Left";
            appearance29.TextTrimming = TextTrimming.Word;
            appearance29.TextVAlignAsString = "Middle";
            appearance30.ForeColor = System.Drawing.Color.Blue;
            appearance30.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance30.TextTrimming = TextTrimming.Word;
            appearance30.TextVAlignAsString = "Middle";
            _ulGravidogrammBlutOut.Appearances.Add(appearance29);
            _ulGravidogrammBlutOut.Appearances.Add(appearance30);
            _ulGravidogrammBlutOut.BorderStyleInner = UIElementBorderStyle.None;
            _ulGravidogrammBlutOut.BorderStyleOuter = UIElementBorderStyle.Etched;
            _ulGravidogrammBlutOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsGravidogramm, "GravidogrammBlut", true));
            _ulGravidogrammBlutOut.HotTrackAppearance = new LinkedAppearance(1728532);
            _ulGravidogrammBlutOut.Location = new System.Drawing.Point(579, 0);
            _ulGravidogrammBlutOut.Margin = new System.Windows.Forms.Padding(0);
            _ulGravidogrammBlutOut.Name = "_ulGravidogrammBlutOut";
            _ulGravidogrammBlutOut.Size = new System.Drawing.Size(28, 22);
            _ulGravidogrammBlutOut.TabIndex = 16;
            _ulGravidogrammBlutOut.UseHotTracking = DefaultableBoolean.True;
            _ulGravidogrammBlutOut.WrapText = false;
            // 
            // _ulGravidogrammVaginalerPhOut
            // 
            appearance31.TextHAlignAsString = "Left";
            appearance31.TextTrimming = TextTrimming.Word;
            appearance31.TextVAlignAsString = "Middle";
            appearance32.ForeColor = System.Drawing.Color.Blue;
            appearance32.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance32.TextTrimming = TextTrimming.Word;
            appearance32.TextVAlignAsString = "Middle";
            _ulGravidogrammVaginalerPhOut.Appearances.Add(appearance31);
            _ulGravidogrammVaginalerPhOut.Appearances.Add(appearance32);
            _ulGravidogrammVaginalerPhOut.BorderStyleInner = UIElementBorderStyle.None;
            _ulGravidogrammVaginalerPhOut.BorderStyleOuter = UIElementBorderStyle.Etched;
            _ulGravidogrammVaginalerPhOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsGravidogramm, "GravidogrammVaginalerPh", true));
            _ulGravidogrammVaginalerPhOut.HotTrackAppearance = new LinkedAppearance(1728532);
            _ulGravidogrammVaginalerPhOut.Location = new System.Drawing.Point(607, 0);
            _ulGravidogrammVaginalerPhOut.Margin = new System.Windows.Forms.Padding(0);
            _ulGravidogrammVaginalerPhOut.Name = "_ulGravidogrammVaginalerPhOut";
            _ulGravidogrammVaginalerPhOut.Size = new System.Drawing.Size(28, 22);
            _ulGravidogrammVaginalerPhOut.TabIndex = 17;
            _ulGravidogrammVaginalerPhOut.UseHotTracking = DefaultableBoolean.True;
            _ulGravidogrammVaginalerPhOut.WrapText = false;
            // 
            // _ulGravidogrammRisikonummern
            // 
            appearance33.TextHAlignAsString = "Left";
            appearance33.TextTrimming = TextTrimming.Word;
            appearance33.TextVAlignAsString = "Middle";
            appearance34.ForeColor = System.Drawing.Color.Blue;
            appearance34.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance34.TextTrimming = TextTrimming.Word;
            appearance34.TextVAlignAsString = "Middle";
            _ulGravidogrammRisikonummern.Appearances.Add(appearance33);
            _ulGravidogrammRisikonummern.Appearances.Add(appearance34);
            _ulGravidogrammRisikonummern.BorderStyleInner = UIElementBorderStyle.None;
            _ulGravidogrammRisikonummern.BorderStyleOuter = UIElementBorderStyle.Etched;
            _ulGravidogrammRisikonummern.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsGravidogramm, "GravidogrammRisikonummern", true));
            _ulGravidogrammRisikonummern.HotTrackAppearance = new LinkedAppearance(1728532);
            _ulGravidogrammRisikonummern.Location = new System.Drawing.Point(635, 0);
            _ulGravidogrammRisikonummern.Margin = new System.Windows.Forms.Padding(0);
            _ulGravidogrammRisikonummern.Name = "_ulGravidogrammRisikonummern";
            _ulGravidogrammRisikonummern.Size = new System.Drawing.Size(58, 22);
            _ulGravidogrammRisikonummern.TabIndex = 19;
            _ulGravidogrammRisikonummern.UseHotTracking = DefaultableBoolean.True;
            _ulGravidogrammRisikonummern.WrapText = false;
            // 
            // _tbGravidogrammArzt
            // 
            _tbGravidogrammArzt.BackColor = System.Drawing.Color.WhiteSmoke;
            _tbGravidogrammArzt.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsGravidogramm, "AuthorLastName", true));
            _tbGravidogrammArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            _tbGravidogrammArzt.Location = new System.Drawing.Point(502, 38);
            _tbGravidogrammArzt.MaxLength = 35;
            _tbGravidogrammArzt.Name = "_tbGravidogrammArzt";
            _tbGravidogrammArzt.ReadOnly = true;
            _tbGravidogrammArzt.Size = new System.Drawing.Size(221, 20);
            _tbGravidogrammArzt.TabIndex = 4;
            _tbGravidogrammArzt.Tag = "Integer";
            // 
            // _ulGravidogrammArzt
            // 
            _ulGravidogrammArzt.AutoSize = true;
            _ulGravidogrammArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            _ulGravidogrammArzt.Location = new System.Drawing.Point(5, 41);
            _ulGravidogrammArzt.Name = "_ulGravidogrammArzt";
            _ulGravidogrammArzt.Size = new System.Drawing.Size(139, 13);
            _ulGravidogrammArzt.TabIndex = 2;
            _ulGravidogrammArzt.Text = "Arzt  (Titel, Vorname, Name)";
            // 
            // _ulSonstTherapie
            // 
            appearance35.TextHAlignAsString = "Left";
            appearance35.TextTrimming = TextTrimming.Word;
            appearance35.TextVAlignAsString = "Middle";
            appearance36.ForeColor = System.Drawing.Color.Blue;
            appearance36.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance36.TextTrimming = TextTrimming.Word;
            appearance36.TextVAlignAsString = "Middle";
            _ulSonstTherapie.Appearances.Add(appearance35);
            _ulSonstTherapie.Appearances.Add(appearance36);
            _ulSonstTherapie.BorderStyleInner = UIElementBorderStyle.None;
            _ulSonstTherapie.BorderStyleOuter = UIElementBorderStyle.Etched;
            _ulSonstTherapie.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsGravidogramm, "GravidogrammSonstigesTherapieMassnahmen", true));
            _ulSonstTherapie.HotTrackAppearance = new LinkedAppearance(1728532);
            _ulSonstTherapie.Location = new System.Drawing.Point(693, 0);
            _ulSonstTherapie.Margin = new System.Windows.Forms.Padding(0);
            _ulSonstTherapie.Name = "_ulSonstTherapie";
            _ulSonstTherapie.Size = new System.Drawing.Size(49, 22);
            _ulSonstTherapie.TabIndex = 18;
            _ulSonstTherapie.UseHotTracking = DefaultableBoolean.True;
            _ulSonstTherapie.WrapText = false;
            // 
            // _gbArzt
            // 
            _gbArzt.Controls.Add(_chUnterschriftDesArztes);
            _gbArzt.Controls.Add(_ulGravidogrammArzt);
            _gbArzt.Controls.Add(_tbGravidogrammArztVorname);
            _gbArzt.Controls.Add(_tbGravidogrammArztTitel);
            _gbArzt.Controls.Add(_tbGravidogrammArzt);
            _gbArzt.Location = new System.Drawing.Point(4, 808);
            _gbArzt.Name = "_gbArzt";
            _gbArzt.Size = new System.Drawing.Size(735, 65);
            _gbArzt.TabIndex = 6;
            _gbArzt.TabStop = false;
            _gbArzt.Text = "Arzt";
            // 
            // _chUnterschriftDesArztes
            // 
            _chUnterschriftDesArztes.AutoSize = true;
            _chUnterschriftDesArztes.Location = new System.Drawing.Point(7, 19);
            _chUnterschriftDesArztes.Name = "_chUnterschriftDesArztes";
            _chUnterschriftDesArztes.Size = new System.Drawing.Size(132, 17);
            _chUnterschriftDesArztes.TabIndex = 1;
            _chUnterschriftDesArztes.Text = "Unterschrift des Arztes";
            _chUnterschriftDesArztes.UseVisualStyleBackColor = true;
            _chUnterschriftDesArztes.CheckedChanged += new System.EventHandler(_chUnterschriftDesArztes_CheckedChanged);
            // 
            // _tbGravidogrammArztVorname
            // 
            _tbGravidogrammArztVorname.BackColor = System.Drawing.Color.WhiteSmoke;
            _tbGravidogrammArztVorname.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsGravidogramm, "AuthorFirstName", true));
            _tbGravidogrammArztVorname.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            _tbGravidogrammArztVorname.Location = new System.Drawing.Point(257, 38);
            _tbGravidogrammArztVorname.MaxLength = 35;
            _tbGravidogrammArztVorname.Name = "_tbGravidogrammArztVorname";
            _tbGravidogrammArztVorname.ReadOnly = true;
            _tbGravidogrammArztVorname.Size = new System.Drawing.Size(216, 20);
            _tbGravidogrammArztVorname.TabIndex = 3;
            _tbGravidogrammArztVorname.Tag = "Integer";
            // 
            // _tbGravidogrammArztTitel
            // 
            _tbGravidogrammArztTitel.BackColor = System.Drawing.Color.WhiteSmoke;
            _tbGravidogrammArztTitel.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsGravidogramm, "AuthorTitle", true));
            _tbGravidogrammArztTitel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            _tbGravidogrammArztTitel.Location = new System.Drawing.Point(147, 38);
            _tbGravidogrammArztTitel.MaxLength = 15;
            _tbGravidogrammArztTitel.Name = "_tbGravidogrammArztTitel";
            _tbGravidogrammArztTitel.ReadOnly = true;
            _tbGravidogrammArztTitel.Size = new System.Drawing.Size(88, 20);
            _tbGravidogrammArztTitel.TabIndex = 2;
            _tbGravidogrammArztTitel.Tag = "Integer";
            // 
            // _gbRisikonummern
            // 
            _gbRisikonummern.Controls.Add(_ulGravidogrammSonstiges);
            _gbRisikonummern.Controls.Add(_tbGravidogrammAndereBesonderheitenArt);
            _gbRisikonummern.Controls.Add(_tbGravidogrammBehandlungAllgemeinerkrankungenArt);
            _gbRisikonummern.Controls.Add(_chGravidogrammBehandlungAllgemeinerkrankungen);
            _gbRisikonummern.Controls.Add(_chGravidogrammAndereBesonderheiten);
            _gbRisikonummern.Controls.Add(_chGravidogrammEinstellungsanomalie);
            _gbRisikonummern.Controls.Add(_chGravidogrammGestationsdiabetes);
            _gbRisikonummern.Controls.Add(_tbSonstigesTherapieMassnahmen);
            _gbRisikonummern.Controls.Add(_chGravidogrammHypotonie);
            _gbRisikonummern.Controls.Add(_chGravidogrammMittelgradigeOedeme);
            _gbRisikonummern.Controls.Add(_chGravidogrammEiweissauscheidung);
            _gbRisikonummern.Controls.Add(_chGravidogrammHypertonie);
            _gbRisikonummern.Controls.Add(_chGravidogrammRisikoAusAnderenSerologischenBefunden);
            _gbRisikonummern.Controls.Add(_chGravidogrammIndirekterCoombstest);
            _gbRisikonummern.Controls.Add(_chGravidogrammHarnwegsinfektion);
            _gbRisikonummern.Controls.Add(_chGravidogrammAnaemie);
            _gbRisikonummern.Controls.Add(_chGravidogrammVorzeitigeWehentaetigkeit);
            _gbRisikonummern.Controls.Add(_chGravidogrammIsthmozervikaleInsuffizienz);
            _gbRisikonummern.Controls.Add(_chGravidogrammPlacentaInsuffizenz);
            _gbRisikonummern.Controls.Add(_chGravidogrammTerminunklarheit);
            _gbRisikonummern.Controls.Add(_chGravidogrammOligohydramnie);
            _gbRisikonummern.Controls.Add(_chravidogrammHydramnion);
            _gbRisikonummern.Controls.Add(_chGravidogrammMehrlingsSchwangerschaft);
            _gbRisikonummern.Controls.Add(_chGravidogrammPlacentePraevia);
            _gbRisikonummern.Controls.Add(_chGravidogrammBlutungNach28Ssw);
            _gbRisikonummern.Controls.Add(_chGravidogrammBlutungVor28Ssw);
            _gbRisikonummern.Controls.Add(_chGravidogrammBesondereSozialeBelastung);
            _gbRisikonummern.Controls.Add(_chGravidogrammBesonderePsychologischeBelastung);
            _gbRisikonummern.Controls.Add(_chGravidogrammAbusus);
            _gbRisikonummern.Controls.Add(_chGravidogrammDauermedikation);
            _gbRisikonummern.Location = new System.Drawing.Point(4, 409);
            _gbRisikonummern.Name = "_gbRisikonummern";
            _gbRisikonummern.Size = new System.Drawing.Size(735, 395);
            _gbRisikonummern.TabIndex = 5;
            _gbRisikonummern.TabStop = false;
            _gbRisikonummern.Text = "Besondere Befunde im Schwangerschaftsverlauf";
            // 
            // _ulGravidogrammSonstiges
            // 
            _ulGravidogrammSonstiges.AutoSize = true;
            _ulGravidogrammSonstiges.Location = new System.Drawing.Point(13, 295);
            _ulGravidogrammSonstiges.Name = "_ulGravidogrammSonstiges";
            _ulGravidogrammSonstiges.Size = new System.Drawing.Size(164, 13);
            _ulGravidogrammSonstiges.TabIndex = 60;
            _ulGravidogrammSonstiges.Text = "Sonstiges/Therapie/Maßnahmen";
            _ulGravidogrammSonstiges.Visible = false;
            // 
            // _tbGravidogrammAndereBesonderheitenArt
            // 
            _tbGravidogrammAndereBesonderheitenArt.BackColor = System.Drawing.Color.White;
            _tbGravidogrammAndereBesonderheitenArt.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsGravidogramm, "GravidogrammAndereBesonderheitenArt", true));
            _tbGravidogrammAndereBesonderheitenArt.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            _tbGravidogrammAndereBesonderheitenArt.Location = new System.Drawing.Point(526, 203);
            _tbGravidogrammAndereBesonderheitenArt.MaxLength = 250;
            _tbGravidogrammAndereBesonderheitenArt.Multiline = true;
            _tbGravidogrammAndereBesonderheitenArt.Name = "_tbGravidogrammAndereBesonderheitenArt";
            _tbGravidogrammAndereBesonderheitenArt.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            _tbGravidogrammAndereBesonderheitenArt.Size = new System.Drawing.Size(197, 88);
            _tbGravidogrammAndereBesonderheitenArt.TabIndex = 27;
            // 
            // _tbGravidogrammBehandlungAllgemeinerkrankungenArt
            // 
            _tbGravidogrammBehandlungAllgemeinerkrankungenArt.BackColor = System.Drawing.Color.White;
            _tbGravidogrammBehandlungAllgemeinerkrankungenArt.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsGravidogramm, "GravidogrammBehandlungAllgemeinerkrankungenArt", true));
            _tbGravidogrammBehandlungAllgemeinerkrankungenArt.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            _tbGravidogrammBehandlungAllgemeinerkrankungenArt.Location = new System.Drawing.Point(27, 42);
            _tbGravidogrammBehandlungAllgemeinerkrankungenArt.MaxLength = 250;
            _tbGravidogrammBehandlungAllgemeinerkrankungenArt.Multiline = true;
            _tbGravidogrammBehandlungAllgemeinerkrankungenArt.Name = "_tbGravidogrammBehandlungAllgemeinerkrankungenArt";
            _tbGravidogrammBehandlungAllgemeinerkrankungenArt.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            _tbGravidogrammBehandlungAllgemeinerkrankungenArt.Size = new System.Drawing.Size(210, 65);
            _tbGravidogrammBehandlungAllgemeinerkrankungenArt.TabIndex = 1;
            // 
            // _chGravidogrammBehandlungAllgemeinerkrankungen
            // 
            _chGravidogrammBehandlungAllgemeinerkrankungen.AutoSize = true;
            _chGravidogrammBehandlungAllgemeinerkrankungen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsGravidogramm, "GravidogrammBehandlungAllgemeinerkrankungen", true));
            _chGravidogrammBehandlungAllgemeinerkrankungen.Location = new System.Drawing.Point(7, 24);
            _chGravidogrammBehandlungAllgemeinerkrankungen.Name = "_chGravidogrammBehandlungAllgemeinerkrankungen";
            _chGravidogrammBehandlungAllgemeinerkrankungen.Size = new System.Drawing.Size(222, 17);
            _chGravidogrammBehandlungAllgemeinerkrankungen.TabIndex = 0;
            _chGravidogrammBehandlungAllgemeinerkrankungen.Text = "27. Behandlungsbedürftige Allgemeinerkr.";
            _chGravidogrammBehandlungAllgemeinerkrankungen.UseVisualStyleBackColor = true;
            _chGravidogrammBehandlungAllgemeinerkrankungen.CheckedChanged += new System.EventHandler(_chGravidogrammBehandlungAllgemeinerkrankungenIn_CheckedChanged);
            // 
            // _chGravidogrammAndereBesonderheiten
            // 
            _chGravidogrammAndereBesonderheiten.AutoSize = true;
            _chGravidogrammAndereBesonderheiten.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsGravidogramm, "GravidogrammAndereBesonderheiten", true));
            _chGravidogrammAndereBesonderheiten.Location = new System.Drawing.Point(506, 185);
            _chGravidogrammAndereBesonderheiten.Name = "_chGravidogrammAndereBesonderheiten";
            _chGravidogrammAndereBesonderheiten.Size = new System.Drawing.Size(155, 17);
            _chGravidogrammAndereBesonderheiten.TabIndex = 26;
            _chGravidogrammAndereBesonderheiten.Text = "52. Andere Besonderheiten";
            _chGravidogrammAndereBesonderheiten.UseVisualStyleBackColor = true;
            _chGravidogrammAndereBesonderheiten.CheckedChanged += new System.EventHandler(_chGravidogrammAndereBesonderheitenArtIn_CheckedChanged);
            // 
            // _chGravidogrammEinstellungsanomalie
            // 
            _chGravidogrammEinstellungsanomalie.AutoSize = true;
            _chGravidogrammEinstellungsanomalie.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsGravidogramm, "GravidogrammEinstellungsanomalie", true));
            _chGravidogrammEinstellungsanomalie.Location = new System.Drawing.Point(506, 162);
            _chGravidogrammEinstellungsanomalie.Name = "_chGravidogrammEinstellungsanomalie";
            _chGravidogrammEinstellungsanomalie.Size = new System.Drawing.Size(142, 17);
            _chGravidogrammEinstellungsanomalie.TabIndex = 25;
            _chGravidogrammEinstellungsanomalie.Text = "51. Einstellungsanomalie";
            _chGravidogrammEinstellungsanomalie.UseVisualStyleBackColor = true;
            // 
            // _chGravidogrammGestationsdiabetes
            // 
            _chGravidogrammGestationsdiabetes.AutoSize = true;
            _chGravidogrammGestationsdiabetes.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsGravidogramm, "GravidogrammGestationsdiabetes", true));
            _chGravidogrammGestationsdiabetes.Location = new System.Drawing.Point(506, 139);
            _chGravidogrammGestationsdiabetes.Name = "_chGravidogrammGestationsdiabetes";
            _chGravidogrammGestationsdiabetes.Size = new System.Drawing.Size(134, 17);
            _chGravidogrammGestationsdiabetes.TabIndex = 24;
            _chGravidogrammGestationsdiabetes.Text = "50. Gestationsdiabetes";
            _chGravidogrammGestationsdiabetes.UseVisualStyleBackColor = true;
            // 
            // _tbSonstigesTherapieMassnahmen
            // 
            _tbSonstigesTherapieMassnahmen.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsGravidogramm, "GravidogrammSonstigesTherapieMassnahmen", true));
            _tbSonstigesTherapieMassnahmen.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            _tbSonstigesTherapieMassnahmen.Location = new System.Drawing.Point(8, 311);
            _tbSonstigesTherapieMassnahmen.MaxLength = 250;
            _tbSonstigesTherapieMassnahmen.Multiline = true;
            _tbSonstigesTherapieMassnahmen.Name = "_tbSonstigesTherapieMassnahmen";
            _tbSonstigesTherapieMassnahmen.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            _tbSonstigesTherapieMassnahmen.Size = new System.Drawing.Size(715, 77);
            _tbSonstigesTherapieMassnahmen.TabIndex = 28;
            // 
            // _chGravidogrammHypotonie
            // 
            _chGravidogrammHypotonie.AutoSize = true;
            _chGravidogrammHypotonie.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsGravidogramm, "GravidogrammHypotonie", true));
            _chGravidogrammHypotonie.Location = new System.Drawing.Point(506, 116);
            _chGravidogrammHypotonie.Name = "_chGravidogrammHypotonie";
            _chGravidogrammHypotonie.Size = new System.Drawing.Size(92, 17);
            _chGravidogrammHypotonie.TabIndex = 23;
            _chGravidogrammHypotonie.Text = "49. Hypotonie";
            _chGravidogrammHypotonie.UseVisualStyleBackColor = true;
            // 
            // _chGravidogrammMittelgradigeOedeme
            // 
            _chGravidogrammMittelgradigeOedeme.AutoSize = true;
            _chGravidogrammMittelgradigeOedeme.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsGravidogramm, "GravidogrammMittelgradigeOedeme", true));
            _chGravidogrammMittelgradigeOedeme.Location = new System.Drawing.Point(506, 93);
            _chGravidogrammMittelgradigeOedeme.Name = "_chGravidogrammMittelgradigeOedeme";
            _chGravidogrammMittelgradigeOedeme.Size = new System.Drawing.Size(190, 17);
            _chGravidogrammMittelgradigeOedeme.TabIndex = 22;
            _chGravidogrammMittelgradigeOedeme.Text = "48. Mittelgradige - schwere Ödeme";
            _chGravidogrammMittelgradigeOedeme.UseVisualStyleBackColor = true;
            // 
            // _chGravidogrammEiweissauscheidung
            // 
            _chGravidogrammEiweissauscheidung.AutoSize = true;
            _chGravidogrammEiweissauscheidung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsGravidogramm, "GravidogrammEiweissauscheidung", true));
            _chGravidogrammEiweissauscheidung.Location = new System.Drawing.Point(506, 70);
            _chGravidogrammEiweissauscheidung.Name = "_chGravidogrammEiweissauscheidung";
            _chGravidogrammEiweissauscheidung.Size = new System.Drawing.Size(217, 17);
            _chGravidogrammEiweissauscheidung.TabIndex = 21;
            _chGravidogrammEiweissauscheidung.Text = "47. Eiweißausscheidung (1%/1000mg/l) ";
            _chGravidogrammEiweissauscheidung.UseVisualStyleBackColor = true;
            // 
            // _chGravidogrammHypertonie
            // 
            _chGravidogrammHypertonie.AutoSize = true;
            _chGravidogrammHypertonie.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsGravidogramm, "GravidogrammHypertonie", true));
            _chGravidogrammHypertonie.Location = new System.Drawing.Point(506, 47);
            _chGravidogrammHypertonie.Name = "_chGravidogrammHypertonie";
            _chGravidogrammHypertonie.Size = new System.Drawing.Size(211, 17);
            _chGravidogrammHypertonie.TabIndex = 20;
            _chGravidogrammHypertonie.Text = "46. Hypertonie (Blutdruck über 140/90)";
            _chGravidogrammHypertonie.UseVisualStyleBackColor = true;
            // 
            // _chGravidogrammRisikoAusAnderenSerologischenBefunden
            // 
            _chGravidogrammRisikoAusAnderenSerologischenBefunden.AutoSize = true;
            _chGravidogrammRisikoAusAnderenSerologischenBefunden.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsGravidogramm, "GravidogrammRisikoAusAnderenSerologischenBefunden", true));
            _chGravidogrammRisikoAusAnderenSerologischenBefunden.Location = new System.Drawing.Point(506, 24);
            _chGravidogrammRisikoAusAnderenSerologischenBefunden.Name = "_chGravidogrammRisikoAusAnderenSerologischenBefunden";
            _chGravidogrammRisikoAusAnderenSerologischenBefunden.Size = new System.Drawing.Size(212, 17);
            _chGravidogrammRisikoAusAnderenSerologischenBefunden.TabIndex = 19;
            _chGravidogrammRisikoAusAnderenSerologischenBefunden.Text = "45. Risiko aus anderen serol. Befunden";
            _chGravidogrammRisikoAusAnderenSerologischenBefunden.UseVisualStyleBackColor = true;
            // 
            // _chGravidogrammIndirekterCoombstest
            // 
            _chGravidogrammIndirekterCoombstest.AutoSize = true;
            _chGravidogrammIndirekterCoombstest.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsGravidogramm, "GravidogrammIndirekterCoombstest", true));
            _chGravidogrammIndirekterCoombstest.Location = new System.Drawing.Point(260, 254);
            _chGravidogrammIndirekterCoombstest.Name = "_chGravidogrammIndirekterCoombstest";
            _chGravidogrammIndirekterCoombstest.Size = new System.Drawing.Size(179, 17);
            _chGravidogrammIndirekterCoombstest.TabIndex = 18;
            _chGravidogrammIndirekterCoombstest.Text = "44. Indirekter Coombstest positiv";
            _chGravidogrammIndirekterCoombstest.UseVisualStyleBackColor = true;
            // 
            // _chGravidogrammHarnwegsinfektion
            // 
            _chGravidogrammHarnwegsinfektion.AutoSize = true;
            _chGravidogrammHarnwegsinfektion.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsGravidogramm, "GravidogrammHarnwegsinfektion", true));
            _chGravidogrammHarnwegsinfektion.Location = new System.Drawing.Point(260, 231);
            _chGravidogrammHarnwegsinfektion.Name = "_chGravidogrammHarnwegsinfektion";
            _chGravidogrammHarnwegsinfektion.Size = new System.Drawing.Size(132, 17);
            _chGravidogrammHarnwegsinfektion.TabIndex = 17;
            _chGravidogrammHarnwegsinfektion.Text = "43. Harnwegsinfektion";
            _chGravidogrammHarnwegsinfektion.UseVisualStyleBackColor = true;
            // 
            // _chGravidogrammAnaemie
            // 
            _chGravidogrammAnaemie.AutoSize = true;
            _chGravidogrammAnaemie.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsGravidogramm, "GravidogrammAnaemie", true));
            _chGravidogrammAnaemie.Location = new System.Drawing.Point(260, 208);
            _chGravidogrammAnaemie.Name = "_chGravidogrammAnaemie";
            _chGravidogrammAnaemie.Size = new System.Drawing.Size(79, 17);
            _chGravidogrammAnaemie.TabIndex = 16;
            _chGravidogrammAnaemie.Text = "42. Anämie";
            _chGravidogrammAnaemie.UseVisualStyleBackColor = true;
            // 
            // _chGravidogrammVorzeitigeWehentaetigkeit
            // 
            _chGravidogrammVorzeitigeWehentaetigkeit.AutoSize = true;
            _chGravidogrammVorzeitigeWehentaetigkeit.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsGravidogramm, "GravidogrammVorzeitigeWehentaetigkeit", true));
            _chGravidogrammVorzeitigeWehentaetigkeit.Location = new System.Drawing.Point(260, 185);
            _chGravidogrammVorzeitigeWehentaetigkeit.Name = "_chGravidogrammVorzeitigeWehentaetigkeit";
            _chGravidogrammVorzeitigeWehentaetigkeit.Size = new System.Drawing.Size(165, 17);
            _chGravidogrammVorzeitigeWehentaetigkeit.TabIndex = 15;
            _chGravidogrammVorzeitigeWehentaetigkeit.Text = "41. Vorzeitige Wehentätigkeit";
            _chGravidogrammVorzeitigeWehentaetigkeit.UseVisualStyleBackColor = true;
            // 
            // _chGravidogrammIsthmozervikaleInsuffizienz
            // 
            _chGravidogrammIsthmozervikaleInsuffizienz.AutoSize = true;
            _chGravidogrammIsthmozervikaleInsuffizienz.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsGravidogramm, "GravidogrammIsthmozervikaleInsuffizienz", true));
            _chGravidogrammIsthmozervikaleInsuffizienz.Location = new System.Drawing.Point(260, 162);
            _chGravidogrammIsthmozervikaleInsuffizienz.Name = "_chGravidogrammIsthmozervikaleInsuffizienz";
            _chGravidogrammIsthmozervikaleInsuffizienz.Size = new System.Drawing.Size(172, 17);
            _chGravidogrammIsthmozervikaleInsuffizienz.TabIndex = 14;
            _chGravidogrammIsthmozervikaleInsuffizienz.Text = "40. Isthmozervikale Insuffizienz";
            _chGravidogrammIsthmozervikaleInsuffizienz.UseVisualStyleBackColor = true;
            // 
            // _chGravidogrammPlacentaInsuffizenz
            // 
            _chGravidogrammPlacentaInsuffizenz.AutoSize = true;
            _chGravidogrammPlacentaInsuffizenz.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsGravidogramm, "GravidogrammPlacentaInsuffizenz", true));
            _chGravidogrammPlacentaInsuffizenz.Location = new System.Drawing.Point(260, 139);
            _chGravidogrammPlacentaInsuffizenz.Name = "_chGravidogrammPlacentaInsuffizenz";
            _chGravidogrammPlacentaInsuffizenz.Size = new System.Drawing.Size(141, 17);
            _chGravidogrammPlacentaInsuffizenz.TabIndex = 13;
            _chGravidogrammPlacentaInsuffizenz.Text = "39. Placenta-Insuffizienz";
            _chGravidogrammPlacentaInsuffizenz.UseVisualStyleBackColor = true;
            // 
            // _chGravidogrammTerminunklarheit
            // 
            _chGravidogrammTerminunklarheit.AutoSize = true;
            _chGravidogrammTerminunklarheit.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsGravidogramm, "GravidogrammTerminunklarheit", true));
            _chGravidogrammTerminunklarheit.Location = new System.Drawing.Point(260, 116);
            _chGravidogrammTerminunklarheit.Name = "_chGravidogrammTerminunklarheit";
            _chGravidogrammTerminunklarheit.Size = new System.Drawing.Size(122, 17);
            _chGravidogrammTerminunklarheit.TabIndex = 12;
            _chGravidogrammTerminunklarheit.Text = "38. Terminunklarheit";
            _chGravidogrammTerminunklarheit.UseVisualStyleBackColor = true;
            // 
            // _chGravidogrammOligohydramnie
            // 
            _chGravidogrammOligohydramnie.AutoSize = true;
            _chGravidogrammOligohydramnie.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsGravidogramm, "GravidogrammOligohydramnie", true));
            _chGravidogrammOligohydramnie.Location = new System.Drawing.Point(260, 93);
            _chGravidogrammOligohydramnie.Name = "_chGravidogrammOligohydramnie";
            _chGravidogrammOligohydramnie.Size = new System.Drawing.Size(116, 17);
            _chGravidogrammOligohydramnie.TabIndex = 11;
            _chGravidogrammOligohydramnie.Text = "37. Oligohydramnie";
            _chGravidogrammOligohydramnie.UseVisualStyleBackColor = true;
            // 
            // _chravidogrammHydramnion
            // 
            _chravidogrammHydramnion.AutoSize = true;
            _chravidogrammHydramnion.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsGravidogramm, "GravidogrammHydramnion", true));
            _chravidogrammHydramnion.Location = new System.Drawing.Point(260, 70);
            _chravidogrammHydramnion.Name = "_chravidogrammHydramnion";
            _chravidogrammHydramnion.Size = new System.Drawing.Size(100, 17);
            _chravidogrammHydramnion.TabIndex = 10;
            _chravidogrammHydramnion.Text = "36. Hydramnion";
            _chravidogrammHydramnion.UseVisualStyleBackColor = true;
            // 
            // _chGravidogrammMehrlingsSchwangerschaft
            // 
            _chGravidogrammMehrlingsSchwangerschaft.AutoSize = true;
            _chGravidogrammMehrlingsSchwangerschaft.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsGravidogramm, "GravidogrammMehrlingsSchwangerschaft", true));
            _chGravidogrammMehrlingsSchwangerschaft.Location = new System.Drawing.Point(260, 47);
            _chGravidogrammMehrlingsSchwangerschaft.Name = "_chGravidogrammMehrlingsSchwangerschaft";
            _chGravidogrammMehrlingsSchwangerschaft.Size = new System.Drawing.Size(170, 17);
            _chGravidogrammMehrlingsSchwangerschaft.TabIndex = 9;
            _chGravidogrammMehrlingsSchwangerschaft.Text = "35. Mehrlingsschwangerschaft";
            _chGravidogrammMehrlingsSchwangerschaft.UseVisualStyleBackColor = true;
            // 
            // _chGravidogrammPlacentePraevia
            // 
            _chGravidogrammPlacentePraevia.AutoSize = true;
            _chGravidogrammPlacentePraevia.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsGravidogramm, "GravidogrammPlacentePraevia", true));
            _chGravidogrammPlacentePraevia.Location = new System.Drawing.Point(260, 24);
            _chGravidogrammPlacentePraevia.Name = "_chGravidogrammPlacentePraevia";
            _chGravidogrammPlacentePraevia.Size = new System.Drawing.Size(125, 17);
            _chGravidogrammPlacentePraevia.TabIndex = 8;
            _chGravidogrammPlacentePraevia.Text = "34. Placenta Praevia";
            _chGravidogrammPlacentePraevia.UseVisualStyleBackColor = true;
            // 
            // _chGravidogrammBlutungNach28Ssw
            // 
            _chGravidogrammBlutungNach28Ssw.AutoSize = true;
            _chGravidogrammBlutungNach28Ssw.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsGravidogramm, "GravidogrammBlutungNach28Ssw", true));
            _chGravidogrammBlutungNach28Ssw.Location = new System.Drawing.Point(7, 231);
            _chGravidogrammBlutungNach28Ssw.Name = "_chGravidogrammBlutungNach28Ssw";
            _chGravidogrammBlutungNach28Ssw.Size = new System.Drawing.Size(183, 17);
            _chGravidogrammBlutungNach28Ssw.TabIndex = 7;
            _chGravidogrammBlutungNach28Ssw.Text = "33. Blutungen nach der 28. SSW";
            _chGravidogrammBlutungNach28Ssw.UseVisualStyleBackColor = true;
            // 
            // _chGravidogrammBlutungVor28Ssw
            // 
            _chGravidogrammBlutungVor28Ssw.AutoSize = true;
            _chGravidogrammBlutungVor28Ssw.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsGravidogramm, "GravidogrammBlutungVor28Ssw", true));
            _chGravidogrammBlutungVor28Ssw.Location = new System.Drawing.Point(7, 208);
            _chGravidogrammBlutungVor28Ssw.Name = "_chGravidogrammBlutungVor28Ssw";
            _chGravidogrammBlutungVor28Ssw.Size = new System.Drawing.Size(174, 17);
            _chGravidogrammBlutungVor28Ssw.TabIndex = 6;
            _chGravidogrammBlutungVor28Ssw.Text = "32. Blutungen vor der 28. SSW";
            _chGravidogrammBlutungVor28Ssw.UseVisualStyleBackColor = true;
            // 
            // _chGravidogrammBesondereSozialeBelastung
            // 
            _chGravidogrammBesondereSozialeBelastung.AutoSize = true;
            _chGravidogrammBesondereSozialeBelastung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsGravidogramm, "GravidogrammBesondereSozialeBelastung", true));
            _chGravidogrammBesondereSozialeBelastung.Location = new System.Drawing.Point(7, 185);
            _chGravidogrammBesondereSozialeBelastung.Name = "_chGravidogrammBesondereSozialeBelastung";
            _chGravidogrammBesondereSozialeBelastung.Size = new System.Drawing.Size(180, 17);
            _chGravidogrammBesondereSozialeBelastung.TabIndex = 5;
            _chGravidogrammBesondereSozialeBelastung.Text = "31. Besondere soziale Belastung";
            _chGravidogrammBesondereSozialeBelastung.UseVisualStyleBackColor = true;
            // 
            // _chGravidogrammBesonderePsychologischeBelastung
            // 
            _chGravidogrammBesonderePsychologischeBelastung.AutoSize = true;
            _chGravidogrammBesonderePsychologischeBelastung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsGravidogramm, "GravidogrammBesonderePsychologischeBelastung", true));
            _chGravidogrammBesonderePsychologischeBelastung.Location = new System.Drawing.Point(7, 162);
            _chGravidogrammBesonderePsychologischeBelastung.Name = "_chGravidogrammBesonderePsychologischeBelastung";
            _chGravidogrammBesonderePsychologischeBelastung.Size = new System.Drawing.Size(201, 17);
            _chGravidogrammBesonderePsychologischeBelastung.TabIndex = 4;
            _chGravidogrammBesonderePsychologischeBelastung.Text = "30. Besondere psychische Belastung";
            _chGravidogrammBesonderePsychologischeBelastung.UseVisualStyleBackColor = true;
            // 
            // _chGravidogrammAbusus
            // 
            _chGravidogrammAbusus.AutoSize = true;
            _chGravidogrammAbusus.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsGravidogramm, "GravidogrammAbusus", true));
            _chGravidogrammAbusus.Location = new System.Drawing.Point(7, 139);
            _chGravidogrammAbusus.Name = "_chGravidogrammAbusus";
            _chGravidogrammAbusus.Size = new System.Drawing.Size(79, 17);
            _chGravidogrammAbusus.TabIndex = 3;
            _chGravidogrammAbusus.Text = "29. Abusus";
            _chGravidogrammAbusus.UseVisualStyleBackColor = true;
            // 
            // _chGravidogrammDauermedikation
            // 
            _chGravidogrammDauermedikation.AutoSize = true;
            _chGravidogrammDauermedikation.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsGravidogramm, "GravidogrammDauermedikation", true));
            _chGravidogrammDauermedikation.Location = new System.Drawing.Point(7, 116);
            _chGravidogrammDauermedikation.Name = "_chGravidogrammDauermedikation";
            _chGravidogrammDauermedikation.Size = new System.Drawing.Size(124, 17);
            _chGravidogrammDauermedikation.TabIndex = 2;
            _chGravidogrammDauermedikation.Text = "28. Dauermedikation";
            _chGravidogrammDauermedikation.UseVisualStyleBackColor = true;
            // 
            // _btCancel
            // 
            _btCancel.Location = new System.Drawing.Point(510, 879);
            _btCancel.Name = "_btCancel";
            _btCancel.Size = new System.Drawing.Size(85, 23);
            _btCancel.TabIndex = 8;
            _btCancel.Text = "Abbrechen";
            _btCancel.UseVisualStyleBackColor = true;
            _btCancel.Click += new System.EventHandler(_btCancel_Click);
            // 
            // _gbGravidogrammRow
            // 
            _gbGravidogrammRow.Controls.Add(_btgbUntersuchungsstatusStandardwerte);
            _gbGravidogrammRow.Controls.Add(_ulAkSuchtestDatum);
            _gbGravidogrammRow.Controls.Add(_gbArzt);
            _gbGravidogrammRow.Controls.Add(_gpVaginaleUntersuchung);
            _gbGravidogrammRow.Controls.Add(_dtpGravidogrammDate);
            _gbGravidogrammRow.Controls.Add(_gbGravidogramm);
            _gbGravidogrammRow.Controls.Add(_btCancel);
            _gbGravidogrammRow.Controls.Add(_gpSediment);
            _gbGravidogrammRow.Controls.Add(_gbRisikonummern);
            _gbGravidogrammRow.Controls.Add(_btSpeichern);
            _gbGravidogrammRow.Location = new System.Drawing.Point(3, 6);
            _gbGravidogrammRow.Name = "_gbGravidogrammRow";
            _gbGravidogrammRow.Size = new System.Drawing.Size(745, 910);
            _gbGravidogrammRow.TabIndex = 7;
            _gbGravidogrammRow.TabStop = false;
            // 
            // _btgbUntersuchungsstatusStandardwerte
            // 
            _btgbUntersuchungsstatusStandardwerte.BackColor = System.Drawing.SystemColors.Control;
            _btgbUntersuchungsstatusStandardwerte.FlatStyle = System.Windows.Forms.FlatStyle.System;
            _btgbUntersuchungsstatusStandardwerte.Location = new System.Drawing.Point(249, 14);
            _btgbUntersuchungsstatusStandardwerte.Name = "_btgbUntersuchungsstatusStandardwerte";
            _btgbUntersuchungsstatusStandardwerte.Size = new System.Drawing.Size(93, 23);
            _btgbUntersuchungsstatusStandardwerte.TabIndex = 0;
            _btgbUntersuchungsstatusStandardwerte.Text = "alle O.B.";
            _btgbUntersuchungsstatusStandardwerte.UseVisualStyleBackColor = false;
            _btgbUntersuchungsstatusStandardwerte.Click += new System.EventHandler(_btgbUntersuchungsstatusStandardwerte_Click);
            // 
            // _ulGravidogrammVarikosOut
            // 
            appearance37.TextHAlignAsString = "Left";
            appearance37.TextTrimming = TextTrimming.Word;
            appearance37.TextVAlignAsString = "Middle";
            appearance38.ForeColor = System.Drawing.Color.Blue;
            appearance38.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance38.TextTrimming = TextTrimming.Word;
            appearance38.TextVAlignAsString = "Middle";
            _ulGravidogrammVarikosOut.Appearances.Add(appearance37);
            _ulGravidogrammVarikosOut.Appearances.Add(appearance38);
            _ulGravidogrammVarikosOut.BorderStyleInner = UIElementBorderStyle.None;
            _ulGravidogrammVarikosOut.BorderStyleOuter = UIElementBorderStyle.Etched;
            _ulGravidogrammVarikosOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsGravidogramm, "GravidogrammVarikosis", true));
            _ulGravidogrammVarikosOut.HotTrackAppearance = new LinkedAppearance(1728532);
            _ulGravidogrammVarikosOut.Location = new System.Drawing.Point(427, 0);
            _ulGravidogrammVarikosOut.Margin = new System.Windows.Forms.Padding(0);
            _ulGravidogrammVarikosOut.Name = "_ulGravidogrammVarikosOut";
            _ulGravidogrammVarikosOut.Size = new System.Drawing.Size(28, 22);
            _ulGravidogrammVarikosOut.TabIndex = 8;
            _ulGravidogrammVarikosOut.UseHotTracking = DefaultableBoolean.True;
            _ulGravidogrammVarikosOut.WrapText = false;
            // 
            // _ulGravidogrammGewichtKgOut
            // 
            appearance39.TextHAlignAsString = "Left";
            appearance39.TextTrimming = TextTrimming.Word;
            appearance39.TextVAlignAsString = "Middle";
            appearance40.ForeColor = System.Drawing.Color.Blue;
            appearance40.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance40.TextTrimming = TextTrimming.Word;
            appearance40.TextVAlignAsString = "Middle";
            _ulGravidogrammGewichtKgOut.Appearances.Add(appearance39);
            _ulGravidogrammGewichtKgOut.Appearances.Add(appearance40);
            _ulGravidogrammGewichtKgOut.BorderStyleInner = UIElementBorderStyle.None;
            _ulGravidogrammGewichtKgOut.BorderStyleOuter = UIElementBorderStyle.Etched;
            _ulGravidogrammGewichtKgOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsGravidogramm, "GravidogrammGewicht", true));
            _ulGravidogrammGewichtKgOut.HotTrackAppearance = new LinkedAppearance(1728532);
            _ulGravidogrammGewichtKgOut.Location = new System.Drawing.Point(455, 0);
            _ulGravidogrammGewichtKgOut.Margin = new System.Windows.Forms.Padding(0);
            _ulGravidogrammGewichtKgOut.Name = "_ulGravidogrammGewichtKgOut";
            _ulGravidogrammGewichtKgOut.Size = new System.Drawing.Size(40, 22);
            _ulGravidogrammGewichtKgOut.TabIndex = 9;
            _ulGravidogrammGewichtKgOut.UseHotTracking = DefaultableBoolean.True;
            _ulGravidogrammGewichtKgOut.WrapText = false;
            // 
            // GravidogrammRowUC
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Name = "GravidogrammRowUC";
            Size = new System.Drawing.Size(765, 1261);
            _pnSummary.ResumeLayout(false);
            _pnDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(_bsGravidogramm)).EndInit();
            _gpSediment.ResumeLayout(false);
            _gpSediment.PerformLayout();
            _gpVaginaleUntersuchung.ResumeLayout(false);
            _gpVaginaleUntersuchung.PerformLayout();
            _gbGravidogramm.ResumeLayout(false);
            _gbGravidogramm.PerformLayout();
            _pnMasseinheit.ResumeLayout(false);
            _pnMasseinheit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(_dtpGravidogrammDate)).EndInit();
            _gbArzt.ResumeLayout(false);
            _gbArzt.PerformLayout();
            _gbRisikonummern.ResumeLayout(false);
            _gbRisikonummern.PerformLayout();
            _gbGravidogrammRow.ResumeLayout(false);
            _gbGravidogrammRow.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
