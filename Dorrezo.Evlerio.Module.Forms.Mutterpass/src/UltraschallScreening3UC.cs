/*
 * Edits the third ultrasound screening record of a Mutterpass document in a Windows Forms user
 * control. Almost every field is bound through one binding source whose data source is the
 * document's screening object, and the error provider reads from that same source. The document
 * constructor binds the embedded status control, ticks the signature box when an author is stored,
 * limits the date and sets which measurement boxes can be edited. Event handlers write the unit
 * choice back, show or fill the signature, reset defaults and open growth charts built from the
 * whole document. Handlers that cast the data source to UltraschallScreening3 assume the document
 * constructor has replaced the design-time type set in InitializeComponent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
	public class UltraschallScreening3UC : ErrorProviderControl
	{
		/// <summary>
		/// Document kept for the chart handlers; it stays null after the parameterless constructor,
		/// and those handlers then show an error instead of a chart.
		/// </summary>
		private MutterpassDocument _Doc;
		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox _gbScreening3;
		private System.Windows.Forms.ComboBox _cbScreening3Kindslage;
		private System.Windows.Forms.Label _ulScreening3Kindslage;
		private System.Windows.Forms.Label _ulScreening3ZeitgerechteEntw;
		private System.Windows.Forms.ComboBox _cbScreening3ZeitgerechteEntwicklung;
		private System.Windows.Forms.Label _ulScreening3Plazenta;
		private System.Windows.Forms.ComboBox _cbScreening3Plazentalokation;
		private System.Windows.Forms.TextBox _tbScreening3Arzt;
		private System.Windows.Forms.Label _ulScreening3Arzt;
		private System.Windows.Forms.GroupBox grpKontrollBefunde;
		private System.Windows.Forms.CheckBox _chScreening3Bewegung;
		private System.Windows.Forms.Label _ulScreening3Bewegung;
		private System.Windows.Forms.CheckBox _chScreening3Herztaetigkeit;
		private System.Windows.Forms.Label _ulScreening3Herztaetigkeit;
		private System.Windows.Forms.CheckBox _chScreening3FetalerStrukturen;
		private System.Windows.Forms.Label _ulScreening3FetaleStrukturen;
		private System.Windows.Forms.CheckBox _chScreening3Koerperumriss;
		private System.Windows.Forms.Label _ulScreening3Koerperumriss;
		private System.Windows.Forms.CheckBox _chScreening3KoerperlicheEntwicklung;
		private System.Windows.Forms.Label _ulScreening3KoerperEntwicklung;
		private System.Windows.Forms.CheckBox _chScreening3Fruchtwassermenge;
		private System.Windows.Forms.Label _ulScreening3Fruchtwassermenge;
		private System.Windows.Forms.Label _ulScreening3Konsiliaruntersuchung;
		private System.Windows.Forms.CheckBox _chScreening3KonsiliaruntersuchungVeranlasst;
		private System.Windows.Forms.Label _ulScreening3Bemerkungen;
		/// <summary>
		/// Shows a computed week value; it is read-only and disabled, so it is only filled by the
		/// binding.
		/// </summary>
		private System.Windows.Forms.TextBox _tbRechnerischeSswInWochenUndTagen;
		private System.Windows.Forms.Label _ulScreening3RechnerischeSSSW;
		private System.Windows.Forms.CheckBox _chScreening3Lebenszeichen;
		private System.Windows.Forms.Label _ulScreening3Einling;
		private System.Windows.Forms.Label _ulScreening3Lebenszeichen;
		private System.Windows.Forms.CheckBox _chScreening3Einling;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpScreening3Datum;
        private TextBox _tbScreening3Bemerkung;
        private TextBox _tbScreening3PlazentalokationKommentar;
        /// <summary>
        /// Binding source that the designer bindings and the error provider go through; it holds
        /// only a type until the document constructor assigns the screening instance.
        /// </summary>
        private BindingSource _bSUltraschallS3BO;
        private BindingSource _bSMutterpassBO;
        private Button _btNormkurvenATD;
        /// <summary>
        /// Embedded status control; its three radio buttons are bound and its defaults button is
        /// hooked up in the document constructor.
        /// </summary>
        private UntersuchungsstatusUC untersuchungsstatusUC1;
        private Button _btNormkurvenBPD;
        private TextBox _tbScreening3ArztTitel;
        private TextBox _tbScreening3ArztVorname;
        private CheckBox _chScreening3UnterschriftDesArztes;
        private Button _btNormkurven;
        private GroupBox _gbScreening3AngabenZumKind;
        private TextBox _tbScreening3Ku3;
        private Label _ulScreening3FOD3;
        private TextBox _tbScreening3Fod3;
        private Label _ulScreening3BPD3;
        private TextBox _tbScreening3Bpd3;
        private Label _ulScreening3KU3;
        private TextBox _tbScreening3Apd3;
        private Label _ulScreening3ATD3;
        private TextBox _tbScreening3Atd3;
        private Label _ulScreening3APD3;
        private TextBox _tbScreening3Au3;
        private Label _ulScreening3AU3;
        private Label _ulScreening3FL3;
        private TextBox _tbScreening3Fl3;
        private Label _ulScreening3HL3;
        private TextBox _tbScreening3Hl3;
        private TextBox _tbScreening3Ku2;
        private Label _ulScreening3FOD2;
        private TextBox _tbScreening3Fod2;
        private Label _ulScreening3BPD2;
        private TextBox _tbScreening3Bpd2;
        private Label _ulScreening3KU2;
        private TextBox _tbScreening3Apd2;
        private Label _ulScreening3ATD2;
        private TextBox _tbScreening3Atd2;
        private Label _ulScreening3APD2;
        private TextBox _tbScreening3Au2;
        private Label _ulScreening3AU2;
        private Label _ulScreening3FL2;
        private TextBox _tbScreening3Fl2;
        private Label _ulScreening3HL2;
        private TextBox _tbScreening3Hl2;
        private Panel _pnMasseinheit;
        private RadioButton _rbMm;
        private RadioButton _rbCm;
        private TextBox _tbScreening3Ku;
        private Label _ulScreening3FOD;
        private TextBox _tbScreening3Fod;
        private Label _ulScreening3BPD;
        private TextBox _tbScreening3Bpd;
        private Label _ulScreening3KU;
        private TextBox _tbScreening3Apd;
        private Label _ulScreening3ATD;
        private TextBox _tbScreening3Atd;
        private Label _ulScreening3APD;
        private TextBox _tbScreening3Au;
        private Label _ulScreening3AU;
        private Label _ulScreening3FL;
        private TextBox _tbScreening3Fl;
        private Label _ulScreening3HL;
        private TextBox _tbScreening3Hl;

        /// <summary>
        /// Constructor without a document: controls are built, but no instance is bound and _Doc
        /// stays null.
        /// </summary>
        public UltraschallScreening3UC()
		{
			InitializeComponent();
		}
		public UltraschallScreening3UC(MutterpassDocument doc)
			: base()
		{
			//
			// Erforderlich für die Unterstützung des Windows Form-Designers
			//
			InitializeComponent();
            // Assigning the instance here turns the design-time type into live data, so every
            // designer binding now reads and writes this object.
            _bSUltraschallS3BO.DataSource = doc.UltraschallS3Instance;
            _errorProvider.DataSource = _bSUltraschallS3BO;
            _Doc = doc;

            untersuchungsstatusUC1._btgbUntersuchungsstatusStandardwerte.Click += new EventHandler(_btgbUntersuchungsstatusStandardwerte_Click);
            // These three bindings go straight to the instance, not through _bSUltraschallS3BO,
            // with one boolean property for each status choice.
            untersuchungsstatusUC1._rbUntersuchungsstatusAuswahlMit.DataBindings.Add("Checked", doc.UltraschallS3Instance, "UltraschallS3BOUntersuchungsstatusMit");
            untersuchungsstatusUC1._rbUntersuchungsstatusAuswahlOhne.DataBindings.Add("Checked", doc.UltraschallS3Instance, "UltraschallS3BOUntersuchungsstatusOhne");
            untersuchungsstatusUC1._rbUntersuchungsstatusAuswahlOffen.DataBindings.Add("Checked", doc.UltraschallS3Instance, "UltraschallS3BOUntersuchungsstatusOffen");

            // If a last name is stored, ticking the box raises its CheckedChanged handler, which
            // may reset defaults and calls FillSignature on the business object during
            // construction.
            SetSignature(doc);
            // Needed for the unticked case, where no change event fires and the author fields
            // would otherwise keep their designer visibility.
            SetSignatureVisible();
            // Caps the date at the day the control was built.
            _dtpScreening3Datum.MaxDate = DateTime.Today;
            UserControlUtil.RenewMaxDateOnEnter(_dtpScreening3Datum);
            // Sets the initial enabled state from the bound Einling value, whether or not a change
            // event fired while binding.
            EnableDisableFields(_chScreening3Einling.Checked);
		}

        /// <summary>
        /// Shows or hides the label and the three read-only author boxes together, following the
        /// signature checkbox.
        /// </summary>
        private void SetSignatureVisible()
        {
            if (_chScreening3UnterschriftDesArztes.Checked)
            {
                _tbScreening3Arzt.Visible = true;
                _tbScreening3ArztTitel.Visible = true;
                _tbScreening3ArztVorname.Visible = true;
                _ulScreening3Arzt.Visible = true;
            }
            else
            {
                _tbScreening3Arzt.Visible = false;
                _tbScreening3ArztTitel.Visible = false;
                _tbScreening3ArztVorname.Visible = false;
                _ulScreening3Arzt.Visible = false;
            }
        }
        /// <summary>
        /// Only ever ticks the box: a null document, a null instance, or a null or empty last name
        /// leaves it as it was.
        /// </summary>
        private void SetSignature(MutterpassDocument data)
        {
            if (data != null
                    && data.UltraschallS3Instance != null
                    && data.UltraschallS3Instance.AuthorLastName != null
                    && !string.Empty.Equals(data.UltraschallS3Instance.AuthorLastName))
            {
                _chScreening3UnterschriftDesArztes.Checked = true;
            }
        }

        // Signatur einfüllen
        private void FillSignature()
        {
            // Runs only when the box is ticked, so unticking hides the author fields but does not
            // clear the stored author.
            if (_chScreening3UnterschriftDesArztes.Checked)
            {
            ((UltraschallScreening3)_bSUltraschallS3BO.DataSource).FillSignature();
            }	
        }

        // deaktiviert die Messfelder für Kind 2 und 3, falls Einling gesetzt
        private void EnableDisableFields(bool isEinling)
        {
            // Only the boxes for the second and third child are switched, and the first child's
            // row stays editable. Example: with Einling ticked, isEinling is true and all 16 boxes
            // below are disabled. Disabling does not clear values that are already bound.
            _tbScreening3Apd2.Enabled = !isEinling;
            _tbScreening3Apd3.Enabled = !isEinling;
            _tbScreening3Atd2.Enabled = !isEinling;
            _tbScreening3Atd3.Enabled = !isEinling;
            _tbScreening3Au2.Enabled = !isEinling;
            _tbScreening3Au3.Enabled = !isEinling;
            _tbScreening3Bpd2.Enabled = !isEinling;
            _tbScreening3Bpd3.Enabled = !isEinling;
            _tbScreening3Fl2.Enabled = !isEinling;
            _tbScreening3Fl3.Enabled = !isEinling;
            _tbScreening3Fod2.Enabled = !isEinling;
            _tbScreening3Fod3.Enabled = !isEinling;
            _tbScreening3Hl2.Enabled = !isEinling;
            _tbScreening3Hl3.Enabled = !isEinling;
            _tbScreening3Ku2.Enabled = !isEinling;
            _tbScreening3Ku3.Enabled = !isEinling;
        }
      
        /// <summary>
        /// Lets the embedded status control's defaults button reset the bound screening object.
        /// </summary>
        private void _btgbUntersuchungsstatusStandardwerte_Click(object sender, EventArgs e)
        {
            ((UltraschallScreening3)_bSUltraschallS3BO.DataSource).SetUltraschallS3BODefaults();
        }

        private void _btNormkurvenATD_Click(object sender, EventArgs e)
        {
            // Created outside the try block; every failure inside, including a missing document,
            // ends in the error dialog below.
            NormkurvenUtility normKurve = new NormkurvenUtility();
            try
            {
                if (_Doc != null)
                {
                    normKurve.MessWerte = normKurve.GetNormkurvenValuesATD(_Doc);

                    // An out-of-range value only produces a warning, and the chart is still built
                    // and shown.
                    if (normKurve.ValueOutOfRange)
                    {
                        System.Windows.Forms.MessageBox.Show(ParentForm, SR.ChartMessage_Range, SR.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    NormkurvenForm chartForm = new NormkurvenForm();

                    chartForm.Size = new System.Drawing.Size(541, 550);
                    chartForm.Text = "Normkurve für den fetalen Wachstumsverlauf";
                    // The image height is set below the form height of 550, which leaves room for
                    // the window frame.
                    normKurve.ImageHeight = 520;
                    chartForm._pBNormkurve.Image = normKurve.CreateChart("FetalerWachstumsverlaufATD");

                    // Opened without blocking and owned by the parent form, so several chart
                    // windows can be open at once.
                    chartForm.Show(ParentForm);
                }
                else
                {
                    // Thrown on purpose so that the catch block shows the missing document as an
                    // error message.
                    throw new ArgumentNullException("Mutterpass");
                }
            }
            catch (Exception ex)
            {
                MessageDialog.ShowError(this, ex.Message);
            }
        }

        /// <summary>
        /// Same flow as the ATD chart but with BPD values and a smaller window (520 high, image
        /// 500).
        /// </summary>
        private void _btNormkurvenBPD_Click(object sender, EventArgs e)
        {
            NormkurvenUtility normKurve = new NormkurvenUtility();
            try
            {
                if (_Doc != null)
                {
                    normKurve.MessWerte = normKurve.GetNormkurvenValuesBPD(_Doc);
                    if (normKurve.ValueOutOfRange)
                    {
                        System.Windows.Forms.MessageBox.Show(this.ParentForm, SR.ChartMessage_Range, SR.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    NormkurvenForm chartForm = new NormkurvenForm();

                    chartForm.Size = new System.Drawing.Size(541, 520);
                    chartForm.Text = "Normkurve für den fetalen Wachstumsverlauf";
                    normKurve.ImageHeight = 500;
                    chartForm._pBNormkurve.Image = normKurve.CreateChart("FetalerWachstumsverlaufBPD");

                    chartForm.Show(this.ParentForm);
                }
                else
                {
                    throw new ArgumentNullException("Mutterpass");
                }
            }
            catch (Exception ex)
            {
                MessageDialog.ShowError(this, ex.Message);
            }
        }

        private void _chUnterschriftDesArztes_CheckedChanged(object sender, System.EventArgs e)
        {
            // With status Offen set, defaults are applied before FillSignature, so the author data
            // are filled after the defaults are in place.
            if (((UltraschallScreening3)(_bSUltraschallS3BO.DataSource)).UltraschallS3BOUntersuchungsstatusOffen == true)
            {
                ((UltraschallScreening3)_bSUltraschallS3BO.DataSource).SetUltraschallS3BODefaults();
            }
            
            SetSignatureVisible();
            FillSignature();
        }

        /// <summary>
        /// Builds one combined chart: ATD values plus BPD values with an offset for this chart
        /// name, and SSL values kept in a separate list, drawn in the tallest window (730, image
        /// 700).
        /// </summary>
        private void _btNormkurven_Click(object sender, EventArgs e)
        {
            NormkurvenUtility normKurve = new NormkurvenUtility();
            try
            {
                if (_Doc != null)
                {
                    normKurve.MessWerte = normKurve.GetNormkurvenValuesATD(_Doc);
                    // Appends to the list returned by the ATD call, so both series end up in
                    // MessWerte.
                    normKurve.MessWerte.AddRange(normKurve.GetNormkurvenValuesBPDinklVertOffset(_Doc, "FetalerWachstumsverlaufALL"));
                    normKurve.SslMessWerte = normKurve.GetNormkurvenValuesSSL(_Doc);
                    if (normKurve.ValueOutOfRange)
                    {
                        System.Windows.Forms.MessageBox.Show(ParentForm, SR.ChartMessage_Range, SR.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    NormkurvenForm chartForm = new NormkurvenForm();

                    chartForm.Size = new System.Drawing.Size(541, 730);
                    chartForm.Text = "Normkurven für den fetalen Wachstumsverlauf";
                    normKurve.ImageHeight = 700;
                    chartForm._pBNormkurve.Image = normKurve.CreateChart("FetalerWachstumsverlaufALL");

                    chartForm.Show(ParentForm);
                }
                else
                {
                    throw new ArgumentNullException("Mutterpass");
                }
            }
            catch (Exception ex)
            {
                MessageDialog.ShowError(this, ex.Message);
            }
        }

        /// <summary>
        /// A switch raises CheckedChanged on both radio buttons; acting only on the newly checked
        /// one means each switch writes the unit once.
        /// </summary>
        private void _rbCm_CheckedChanged(object sender, EventArgs e)
        {
            if (_rbCm.Checked)
                ((UltraschallScreening3)_bSUltraschallS3BO.DataSource).Screening3InCm = true;
        }

        private void _rbMm_CheckedChanged(object sender, EventArgs e)
        {
            // Selecting mm is stored as Screening3InCm false; the button itself is also bound to
            // Screening3InMm.
            if(_rbMm.Checked)
                ((UltraschallScreening3)_bSUltraschallS3BO.DataSource).Screening3InCm = false;
        }

        private void _chScreening3Einling_CheckedChanged(object sender, EventArgs e)
        {
            // Re-evaluates the editable measurement boxes whenever Einling changes, including
            // changes that come from the binding.
            EnableDisableFields(_chScreening3Einling.Checked);
        }

        /// <summary> 
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code
        /// <summary>
        /// Measurement boxes bind to properties named after the measure and child number, and the
        /// first row uses the suffix 1. They take at most four characters and are tagged "Integer".
        /// Kindslage binds Text, while the other combo boxes bind SelectedItem and update on every
        /// change. Checkboxes bind CheckState. Each combo list starts with an empty entry.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._gbScreening3 = new System.Windows.Forms.GroupBox();
            this._gbScreening3AngabenZumKind = new System.Windows.Forms.GroupBox();
            this._tbScreening3Ku3 = new System.Windows.Forms.TextBox();
            this._bSUltraschallS3BO = new System.Windows.Forms.BindingSource(this.components);
            this._ulScreening3FOD3 = new System.Windows.Forms.Label();
            this._tbScreening3Fod3 = new System.Windows.Forms.TextBox();
            this._ulScreening3BPD3 = new System.Windows.Forms.Label();
            this._tbScreening3Bpd3 = new System.Windows.Forms.TextBox();
            this._ulScreening3KU3 = new System.Windows.Forms.Label();
            this._tbScreening3Apd3 = new System.Windows.Forms.TextBox();
            this._ulScreening3ATD3 = new System.Windows.Forms.Label();
            this._tbScreening3Atd3 = new System.Windows.Forms.TextBox();
            this._ulScreening3APD3 = new System.Windows.Forms.Label();
            this._tbScreening3Au3 = new System.Windows.Forms.TextBox();
            this._ulScreening3AU3 = new System.Windows.Forms.Label();
            this._ulScreening3FL3 = new System.Windows.Forms.Label();
            this._tbScreening3Fl3 = new System.Windows.Forms.TextBox();
            this._ulScreening3HL3 = new System.Windows.Forms.Label();
            this._tbScreening3Hl3 = new System.Windows.Forms.TextBox();
            this._tbScreening3Ku2 = new System.Windows.Forms.TextBox();
            this._ulScreening3FOD2 = new System.Windows.Forms.Label();
            this._tbScreening3Fod2 = new System.Windows.Forms.TextBox();
            this._ulScreening3BPD2 = new System.Windows.Forms.Label();
            this._tbScreening3Bpd2 = new System.Windows.Forms.TextBox();
            this._ulScreening3KU2 = new System.Windows.Forms.Label();
            this._tbScreening3Apd2 = new System.Windows.Forms.TextBox();
            this._ulScreening3ATD2 = new System.Windows.Forms.Label();
            this._tbScreening3Atd2 = new System.Windows.Forms.TextBox();
            this._ulScreening3APD2 = new System.Windows.Forms.Label();
            this._tbScreening3Au2 = new System.Windows.Forms.TextBox();
            this._ulScreening3AU2 = new System.Windows.Forms.Label();
            this._ulScreening3FL2 = new System.Windows.Forms.Label();
            this._tbScreening3Fl2 = new System.Windows.Forms.TextBox();
            this._ulScreening3HL2 = new System.Windows.Forms.Label();
            this._tbScreening3Hl2 = new System.Windows.Forms.TextBox();
            this._pnMasseinheit = new System.Windows.Forms.Panel();
            this._rbMm = new System.Windows.Forms.RadioButton();
            this._rbCm = new System.Windows.Forms.RadioButton();
            this._tbScreening3Ku = new System.Windows.Forms.TextBox();
            this._ulScreening3FOD = new System.Windows.Forms.Label();
            this._tbScreening3Fod = new System.Windows.Forms.TextBox();
            this._ulScreening3BPD = new System.Windows.Forms.Label();
            this._tbScreening3Bpd = new System.Windows.Forms.TextBox();
            this._ulScreening3KU = new System.Windows.Forms.Label();
            this._tbScreening3Apd = new System.Windows.Forms.TextBox();
            this._ulScreening3ATD = new System.Windows.Forms.Label();
            this._tbScreening3Atd = new System.Windows.Forms.TextBox();
            this._ulScreening3APD = new System.Windows.Forms.Label();
            this._tbScreening3Au = new System.Windows.Forms.TextBox();
            this._ulScreening3AU = new System.Windows.Forms.Label();
            this._ulScreening3FL = new System.Windows.Forms.Label();
            this._tbScreening3Fl = new System.Windows.Forms.TextBox();
            this._ulScreening3HL = new System.Windows.Forms.Label();
            this._tbScreening3Hl = new System.Windows.Forms.TextBox();
            this._btNormkurven = new System.Windows.Forms.Button();
            this._chScreening3UnterschriftDesArztes = new System.Windows.Forms.CheckBox();
            this._btNormkurvenBPD = new System.Windows.Forms.Button();
            this.untersuchungsstatusUC1 = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.UntersuchungsstatusUC();
            this._btNormkurvenATD = new System.Windows.Forms.Button();
            this._tbScreening3Bemerkung = new System.Windows.Forms.TextBox();
            this._tbScreening3PlazentalokationKommentar = new System.Windows.Forms.TextBox();
            this._dtpScreening3Datum = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._cbScreening3Kindslage = new System.Windows.Forms.ComboBox();
            this._ulScreening3Kindslage = new System.Windows.Forms.Label();
            this._ulScreening3ZeitgerechteEntw = new System.Windows.Forms.Label();
            this._cbScreening3ZeitgerechteEntwicklung = new System.Windows.Forms.ComboBox();
            this._ulScreening3Konsiliaruntersuchung = new System.Windows.Forms.Label();
            this._chScreening3KonsiliaruntersuchungVeranlasst = new System.Windows.Forms.CheckBox();
            this._ulScreening3Plazenta = new System.Windows.Forms.Label();
            this._cbScreening3Plazentalokation = new System.Windows.Forms.ComboBox();
            this._tbScreening3ArztTitel = new System.Windows.Forms.TextBox();
            this._tbScreening3ArztVorname = new System.Windows.Forms.TextBox();
            this._tbScreening3Arzt = new System.Windows.Forms.TextBox();
            this._ulScreening3Arzt = new System.Windows.Forms.Label();
            this.grpKontrollBefunde = new System.Windows.Forms.GroupBox();
            this._chScreening3Bewegung = new System.Windows.Forms.CheckBox();
            this._ulScreening3Bewegung = new System.Windows.Forms.Label();
            this._chScreening3Herztaetigkeit = new System.Windows.Forms.CheckBox();
            this._ulScreening3Herztaetigkeit = new System.Windows.Forms.Label();
            this._chScreening3FetalerStrukturen = new System.Windows.Forms.CheckBox();
            this._ulScreening3FetaleStrukturen = new System.Windows.Forms.Label();
            this._chScreening3Koerperumriss = new System.Windows.Forms.CheckBox();
            this._ulScreening3Koerperumriss = new System.Windows.Forms.Label();
            this._chScreening3KoerperlicheEntwicklung = new System.Windows.Forms.CheckBox();
            this._ulScreening3KoerperEntwicklung = new System.Windows.Forms.Label();
            this._chScreening3Fruchtwassermenge = new System.Windows.Forms.CheckBox();
            this._ulScreening3Fruchtwassermenge = new System.Windows.Forms.Label();
            this._ulScreening3Bemerkungen = new System.Windows.Forms.Label();
            this._tbRechnerischeSswInWochenUndTagen = new System.Windows.Forms.TextBox();
            this._ulScreening3RechnerischeSSSW = new System.Windows.Forms.Label();
            this._chScreening3Lebenszeichen = new System.Windows.Forms.CheckBox();
            this._ulScreening3Einling = new System.Windows.Forms.Label();
            this._ulScreening3Lebenszeichen = new System.Windows.Forms.Label();
            this._chScreening3Einling = new System.Windows.Forms.CheckBox();
            this._bSMutterpassBO = new System.Windows.Forms.BindingSource(this.components);
            this._gbScreening3.SuspendLayout();
            this._gbScreening3AngabenZumKind.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bSUltraschallS3BO)).BeginInit();
            this._pnMasseinheit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpScreening3Datum)).BeginInit();
            this.grpKontrollBefunde.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bSMutterpassBO)).BeginInit();
            this.SuspendLayout();
            // 
            // _gbScreening3
            // 
            this._gbScreening3.Controls.Add(this._gbScreening3AngabenZumKind);
            this._gbScreening3.Controls.Add(this._btNormkurven);
            this._gbScreening3.Controls.Add(this._chScreening3UnterschriftDesArztes);
            this._gbScreening3.Controls.Add(this._btNormkurvenBPD);
            this._gbScreening3.Controls.Add(this.untersuchungsstatusUC1);
            this._gbScreening3.Controls.Add(this._btNormkurvenATD);
            this._gbScreening3.Controls.Add(this._tbScreening3Bemerkung);
            this._gbScreening3.Controls.Add(this._tbScreening3PlazentalokationKommentar);
            this._gbScreening3.Controls.Add(this._dtpScreening3Datum);
            this._gbScreening3.Controls.Add(this._cbScreening3Kindslage);
            this._gbScreening3.Controls.Add(this._ulScreening3Kindslage);
            this._gbScreening3.Controls.Add(this._ulScreening3ZeitgerechteEntw);
            this._gbScreening3.Controls.Add(this._cbScreening3ZeitgerechteEntwicklung);
            this._gbScreening3.Controls.Add(this._ulScreening3Konsiliaruntersuchung);
            this._gbScreening3.Controls.Add(this._chScreening3KonsiliaruntersuchungVeranlasst);
            this._gbScreening3.Controls.Add(this._ulScreening3Plazenta);
            this._gbScreening3.Controls.Add(this._cbScreening3Plazentalokation);
            this._gbScreening3.Controls.Add(this._tbScreening3ArztTitel);
            this._gbScreening3.Controls.Add(this._tbScreening3ArztVorname);
            this._gbScreening3.Controls.Add(this._tbScreening3Arzt);
            this._gbScreening3.Controls.Add(this._ulScreening3Arzt);
            this._gbScreening3.Controls.Add(this.grpKontrollBefunde);
            this._gbScreening3.Controls.Add(this._ulScreening3Bemerkungen);
            this._gbScreening3.Controls.Add(this._tbRechnerischeSswInWochenUndTagen);
            this._gbScreening3.Controls.Add(this._ulScreening3RechnerischeSSSW);
            this._gbScreening3.Controls.Add(this._chScreening3Lebenszeichen);
            this._gbScreening3.Controls.Add(this._ulScreening3Einling);
            this._gbScreening3.Controls.Add(this._ulScreening3Lebenszeichen);
            this._gbScreening3.Controls.Add(this._chScreening3Einling);
            this._gbScreening3.Location = new System.Drawing.Point(0, 0);
            this._gbScreening3.Name = "_gbScreening3";
            this._gbScreening3.Size = new System.Drawing.Size(755, 528);
            this._gbScreening3.TabIndex = 0;
            this._gbScreening3.TabStop = false;
            this._gbScreening3.Text = "III. Screening 29. - 32. SSW";
            // 
            // _gbScreening3AngabenZumKind
            // 
            this._gbScreening3AngabenZumKind.Controls.Add(this._tbScreening3Ku3);
            this._gbScreening3AngabenZumKind.Controls.Add(this._ulScreening3FOD3);
            this._gbScreening3AngabenZumKind.Controls.Add(this._tbScreening3Fod3);
            this._gbScreening3AngabenZumKind.Controls.Add(this._ulScreening3BPD3);
            this._gbScreening3AngabenZumKind.Controls.Add(this._tbScreening3Bpd3);
            this._gbScreening3AngabenZumKind.Controls.Add(this._ulScreening3KU3);
            this._gbScreening3AngabenZumKind.Controls.Add(this._tbScreening3Apd3);
            this._gbScreening3AngabenZumKind.Controls.Add(this._ulScreening3ATD3);
            this._gbScreening3AngabenZumKind.Controls.Add(this._tbScreening3Atd3);
            this._gbScreening3AngabenZumKind.Controls.Add(this._ulScreening3APD3);
            this._gbScreening3AngabenZumKind.Controls.Add(this._tbScreening3Au3);
            this._gbScreening3AngabenZumKind.Controls.Add(this._ulScreening3AU3);
            this._gbScreening3AngabenZumKind.Controls.Add(this._ulScreening3FL3);
            this._gbScreening3AngabenZumKind.Controls.Add(this._tbScreening3Fl3);
            this._gbScreening3AngabenZumKind.Controls.Add(this._ulScreening3HL3);
            this._gbScreening3AngabenZumKind.Controls.Add(this._tbScreening3Hl3);
            this._gbScreening3AngabenZumKind.Controls.Add(this._tbScreening3Ku2);
            this._gbScreening3AngabenZumKind.Controls.Add(this._ulScreening3FOD2);
            this._gbScreening3AngabenZumKind.Controls.Add(this._tbScreening3Fod2);
            this._gbScreening3AngabenZumKind.Controls.Add(this._ulScreening3BPD2);
            this._gbScreening3AngabenZumKind.Controls.Add(this._tbScreening3Bpd2);
            this._gbScreening3AngabenZumKind.Controls.Add(this._ulScreening3KU2);
            this._gbScreening3AngabenZumKind.Controls.Add(this._tbScreening3Apd2);
            this._gbScreening3AngabenZumKind.Controls.Add(this._ulScreening3ATD2);
            this._gbScreening3AngabenZumKind.Controls.Add(this._tbScreening3Atd2);
            this._gbScreening3AngabenZumKind.Controls.Add(this._ulScreening3APD2);
            this._gbScreening3AngabenZumKind.Controls.Add(this._tbScreening3Au2);
            this._gbScreening3AngabenZumKind.Controls.Add(this._ulScreening3AU2);
            this._gbScreening3AngabenZumKind.Controls.Add(this._ulScreening3FL2);
            this._gbScreening3AngabenZumKind.Controls.Add(this._tbScreening3Fl2);
            this._gbScreening3AngabenZumKind.Controls.Add(this._ulScreening3HL2);
            this._gbScreening3AngabenZumKind.Controls.Add(this._tbScreening3Hl2);
            this._gbScreening3AngabenZumKind.Controls.Add(this._pnMasseinheit);
            this._gbScreening3AngabenZumKind.Controls.Add(this._tbScreening3Ku);
            this._gbScreening3AngabenZumKind.Controls.Add(this._ulScreening3FOD);
            this._gbScreening3AngabenZumKind.Controls.Add(this._tbScreening3Fod);
            this._gbScreening3AngabenZumKind.Controls.Add(this._ulScreening3BPD);
            this._gbScreening3AngabenZumKind.Controls.Add(this._tbScreening3Bpd);
            this._gbScreening3AngabenZumKind.Controls.Add(this._ulScreening3KU);
            this._gbScreening3AngabenZumKind.Controls.Add(this._tbScreening3Apd);
            this._gbScreening3AngabenZumKind.Controls.Add(this._ulScreening3ATD);
            this._gbScreening3AngabenZumKind.Controls.Add(this._tbScreening3Atd);
            this._gbScreening3AngabenZumKind.Controls.Add(this._ulScreening3APD);
            this._gbScreening3AngabenZumKind.Controls.Add(this._tbScreening3Au);
            this._gbScreening3AngabenZumKind.Controls.Add(this._ulScreening3AU);
            this._gbScreening3AngabenZumKind.Controls.Add(this._ulScreening3FL);
            this._gbScreening3AngabenZumKind.Controls.Add(this._tbScreening3Fl);
            this._gbScreening3AngabenZumKind.Controls.Add(this._ulScreening3HL);
            this._gbScreening3AngabenZumKind.Controls.Add(this._tbScreening3Hl);
            this._gbScreening3AngabenZumKind.Location = new System.Drawing.Point(5, 285);
            this._gbScreening3AngabenZumKind.Name = "_gbScreening3AngabenZumKind";
            this._gbScreening3AngabenZumKind.Size = new System.Drawing.Size(744, 145);
            this._gbScreening3AngabenZumKind.TabIndex = 13;
            this._gbScreening3AngabenZumKind.TabStop = false;
            this._gbScreening3AngabenZumKind.Text = "Angaben zum Kind/den Kindern";
            // 
            // _tbScreening3Ku3
            // 
            this._tbScreening3Ku3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bSUltraschallS3BO, "Screening3Ku3", true));
            this._tbScreening3Ku3.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbScreening3Ku3.Location = new System.Drawing.Point(226, 111);
            this._tbScreening3Ku3.MaxLength = 4;
            this._tbScreening3Ku3.Name = "_tbScreening3Ku3";
            this._tbScreening3Ku3.Size = new System.Drawing.Size(45, 24);
            this._tbScreening3Ku3.TabIndex = 19;
            this._tbScreening3Ku3.Tag = "Integer";
            // 
            // _bSUltraschallS3BO
            // 
            this._bSUltraschallS3BO.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.UltraschallScreening3);
            // 
            // _ulScreening3FOD3
            // 
            this._ulScreening3FOD3.AutoSize = true;
            this._ulScreening3FOD3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulScreening3FOD3.Location = new System.Drawing.Point(102, 117);
            this._ulScreening3FOD3.Name = "_ulScreening3FOD3";
            this._ulScreening3FOD3.Size = new System.Drawing.Size(29, 13);
            this._ulScreening3FOD3.TabIndex = 70;
            this._ulScreening3FOD3.Text = "FOD";
            // 
            // _tbScreening3Fod3
            // 
            this._tbScreening3Fod3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bSUltraschallS3BO, "Screening3Fod3", true));
            this._tbScreening3Fod3.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbScreening3Fod3.Location = new System.Drawing.Point(137, 111);
            this._tbScreening3Fod3.MaxLength = 4;
            this._tbScreening3Fod3.Name = "_tbScreening3Fod3";
            this._tbScreening3Fod3.Size = new System.Drawing.Size(45, 24);
            this._tbScreening3Fod3.TabIndex = 18;
            this._tbScreening3Fod3.Tag = "Integer";
            // 
            // _ulScreening3BPD3
            // 
            this._ulScreening3BPD3.AutoSize = true;
            this._ulScreening3BPD3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulScreening3BPD3.Location = new System.Drawing.Point(6, 117);
            this._ulScreening3BPD3.Name = "_ulScreening3BPD3";
            this._ulScreening3BPD3.Size = new System.Drawing.Size(29, 13);
            this._ulScreening3BPD3.TabIndex = 75;
            this._ulScreening3BPD3.Text = "BPD";
            // 
            // _tbScreening3Bpd3
            // 
            this._tbScreening3Bpd3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bSUltraschallS3BO, "Screening3Bpd3", true));
            this._tbScreening3Bpd3.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbScreening3Bpd3.Location = new System.Drawing.Point(41, 111);
            this._tbScreening3Bpd3.MaxLength = 4;
            this._tbScreening3Bpd3.Name = "_tbScreening3Bpd3";
            this._tbScreening3Bpd3.Size = new System.Drawing.Size(45, 24);
            this._tbScreening3Bpd3.TabIndex = 17;
            this._tbScreening3Bpd3.Tag = "Integer";
            // 
            // _ulScreening3KU3
            // 
            this._ulScreening3KU3.AutoSize = true;
            this._ulScreening3KU3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulScreening3KU3.Location = new System.Drawing.Point(198, 117);
            this._ulScreening3KU3.Name = "_ulScreening3KU3";
            this._ulScreening3KU3.Size = new System.Drawing.Size(22, 13);
            this._ulScreening3KU3.TabIndex = 73;
            this._ulScreening3KU3.Text = "KU";
            // 
            // _tbScreening3Apd3
            // 
            this._tbScreening3Apd3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bSUltraschallS3BO, "Screening3Apd3", true));
            this._tbScreening3Apd3.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbScreening3Apd3.Location = new System.Drawing.Point(418, 111);
            this._tbScreening3Apd3.MaxLength = 4;
            this._tbScreening3Apd3.Name = "_tbScreening3Apd3";
            this._tbScreening3Apd3.Size = new System.Drawing.Size(45, 24);
            this._tbScreening3Apd3.TabIndex = 21;
            this._tbScreening3Apd3.Tag = "Integer";
            // 
            // _ulScreening3ATD3
            // 
            this._ulScreening3ATD3.AutoSize = true;
            this._ulScreening3ATD3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulScreening3ATD3.Location = new System.Drawing.Point(287, 117);
            this._ulScreening3ATD3.Name = "_ulScreening3ATD3";
            this._ulScreening3ATD3.Size = new System.Drawing.Size(29, 13);
            this._ulScreening3ATD3.TabIndex = 76;
            this._ulScreening3ATD3.Text = "ATD";
            // 
            // _tbScreening3Atd3
            // 
            this._tbScreening3Atd3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bSUltraschallS3BO, "Screening3Atd3", true));
            this._tbScreening3Atd3.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbScreening3Atd3.Location = new System.Drawing.Point(322, 111);
            this._tbScreening3Atd3.MaxLength = 4;
            this._tbScreening3Atd3.Name = "_tbScreening3Atd3";
            this._tbScreening3Atd3.Size = new System.Drawing.Size(45, 24);
            this._tbScreening3Atd3.TabIndex = 20;
            this._tbScreening3Atd3.Tag = "Integer";
            // 
            // _ulScreening3APD3
            // 
            this._ulScreening3APD3.AutoSize = true;
            this._ulScreening3APD3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulScreening3APD3.Location = new System.Drawing.Point(383, 117);
            this._ulScreening3APD3.Name = "_ulScreening3APD3";
            this._ulScreening3APD3.Size = new System.Drawing.Size(29, 13);
            this._ulScreening3APD3.TabIndex = 71;
            this._ulScreening3APD3.Text = "APD";
            // 
            // _tbScreening3Au3
            // 
            this._tbScreening3Au3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bSUltraschallS3BO, "Screening3Au3", true));
            this._tbScreening3Au3.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbScreening3Au3.Location = new System.Drawing.Point(507, 111);
            this._tbScreening3Au3.MaxLength = 4;
            this._tbScreening3Au3.Name = "_tbScreening3Au3";
            this._tbScreening3Au3.Size = new System.Drawing.Size(45, 24);
            this._tbScreening3Au3.TabIndex = 22;
            this._tbScreening3Au3.Tag = "Integer";
            // 
            // _ulScreening3AU3
            // 
            this._ulScreening3AU3.AutoSize = true;
            this._ulScreening3AU3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulScreening3AU3.Location = new System.Drawing.Point(479, 117);
            this._ulScreening3AU3.Name = "_ulScreening3AU3";
            this._ulScreening3AU3.Size = new System.Drawing.Size(22, 13);
            this._ulScreening3AU3.TabIndex = 74;
            this._ulScreening3AU3.Text = "AU";
            // 
            // _ulScreening3FL3
            // 
            this._ulScreening3FL3.AutoSize = true;
            this._ulScreening3FL3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulScreening3FL3.Location = new System.Drawing.Point(568, 117);
            this._ulScreening3FL3.Name = "_ulScreening3FL3";
            this._ulScreening3FL3.Size = new System.Drawing.Size(19, 13);
            this._ulScreening3FL3.TabIndex = 77;
            this._ulScreening3FL3.Text = "FL";
            // 
            // _tbScreening3Fl3
            // 
            this._tbScreening3Fl3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bSUltraschallS3BO, "Screening3Fl3", true));
            this._tbScreening3Fl3.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbScreening3Fl3.Location = new System.Drawing.Point(593, 111);
            this._tbScreening3Fl3.MaxLength = 4;
            this._tbScreening3Fl3.Name = "_tbScreening3Fl3";
            this._tbScreening3Fl3.Size = new System.Drawing.Size(45, 24);
            this._tbScreening3Fl3.TabIndex = 23;
            this._tbScreening3Fl3.Tag = "Integer";
            // 
            // _ulScreening3HL3
            // 
            this._ulScreening3HL3.AutoSize = true;
            this._ulScreening3HL3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulScreening3HL3.Location = new System.Drawing.Point(654, 117);
            this._ulScreening3HL3.Name = "_ulScreening3HL3";
            this._ulScreening3HL3.Size = new System.Drawing.Size(21, 13);
            this._ulScreening3HL3.TabIndex = 72;
            this._ulScreening3HL3.Text = "HL";
            // 
            // _tbScreening3Hl3
            // 
            this._tbScreening3Hl3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bSUltraschallS3BO, "Screening3Hl3", true));
            this._tbScreening3Hl3.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbScreening3Hl3.Location = new System.Drawing.Point(681, 111);
            this._tbScreening3Hl3.MaxLength = 4;
            this._tbScreening3Hl3.Name = "_tbScreening3Hl3";
            this._tbScreening3Hl3.Size = new System.Drawing.Size(45, 24);
            this._tbScreening3Hl3.TabIndex = 24;
            this._tbScreening3Hl3.Tag = "Integer";
            // 
            // _tbScreening3Ku2
            // 
            this._tbScreening3Ku2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bSUltraschallS3BO, "Screening3Ku2", true));
            this._tbScreening3Ku2.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbScreening3Ku2.Location = new System.Drawing.Point(226, 81);
            this._tbScreening3Ku2.MaxLength = 4;
            this._tbScreening3Ku2.Name = "_tbScreening3Ku2";
            this._tbScreening3Ku2.Size = new System.Drawing.Size(45, 24);
            this._tbScreening3Ku2.TabIndex = 11;
            this._tbScreening3Ku2.Tag = "Integer";
            // 
            // _ulScreening3FOD2
            // 
            this._ulScreening3FOD2.AutoSize = true;
            this._ulScreening3FOD2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulScreening3FOD2.Location = new System.Drawing.Point(102, 87);
            this._ulScreening3FOD2.Name = "_ulScreening3FOD2";
            this._ulScreening3FOD2.Size = new System.Drawing.Size(29, 13);
            this._ulScreening3FOD2.TabIndex = 54;
            this._ulScreening3FOD2.Text = "FOD";
            // 
            // _tbScreening3Fod2
            // 
            this._tbScreening3Fod2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bSUltraschallS3BO, "Screening3Fod2", true));
            this._tbScreening3Fod2.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbScreening3Fod2.Location = new System.Drawing.Point(137, 81);
            this._tbScreening3Fod2.MaxLength = 4;
            this._tbScreening3Fod2.Name = "_tbScreening3Fod2";
            this._tbScreening3Fod2.Size = new System.Drawing.Size(45, 24);
            this._tbScreening3Fod2.TabIndex = 10;
            this._tbScreening3Fod2.Tag = "Integer";
            // 
            // _ulScreening3BPD2
            // 
            this._ulScreening3BPD2.AutoSize = true;
            this._ulScreening3BPD2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulScreening3BPD2.Location = new System.Drawing.Point(6, 87);
            this._ulScreening3BPD2.Name = "_ulScreening3BPD2";
            this._ulScreening3BPD2.Size = new System.Drawing.Size(29, 13);
            this._ulScreening3BPD2.TabIndex = 59;
            this._ulScreening3BPD2.Text = "BPD";
            // 
            // _tbScreening3Bpd2
            // 
            this._tbScreening3Bpd2.AcceptsReturn = true;
            this._tbScreening3Bpd2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bSUltraschallS3BO, "Screening3Bpd2", true));
            this._tbScreening3Bpd2.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbScreening3Bpd2.Location = new System.Drawing.Point(41, 81);
            this._tbScreening3Bpd2.MaxLength = 4;
            this._tbScreening3Bpd2.Name = "_tbScreening3Bpd2";
            this._tbScreening3Bpd2.Size = new System.Drawing.Size(45, 24);
            this._tbScreening3Bpd2.TabIndex = 9;
            this._tbScreening3Bpd2.Tag = "Integer";
            // 
            // _ulScreening3KU2
            // 
            this._ulScreening3KU2.AutoSize = true;
            this._ulScreening3KU2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulScreening3KU2.Location = new System.Drawing.Point(198, 87);
            this._ulScreening3KU2.Name = "_ulScreening3KU2";
            this._ulScreening3KU2.Size = new System.Drawing.Size(22, 13);
            this._ulScreening3KU2.TabIndex = 57;
            this._ulScreening3KU2.Text = "KU";
            // 
            // _tbScreening3Apd2
            // 
            this._tbScreening3Apd2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bSUltraschallS3BO, "Screening3Apd2", true));
            this._tbScreening3Apd2.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbScreening3Apd2.Location = new System.Drawing.Point(418, 81);
            this._tbScreening3Apd2.MaxLength = 4;
            this._tbScreening3Apd2.Name = "_tbScreening3Apd2";
            this._tbScreening3Apd2.Size = new System.Drawing.Size(45, 24);
            this._tbScreening3Apd2.TabIndex = 13;
            this._tbScreening3Apd2.Tag = "Integer";
            // 
            // _ulScreening3ATD2
            // 
            this._ulScreening3ATD2.AutoSize = true;
            this._ulScreening3ATD2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulScreening3ATD2.Location = new System.Drawing.Point(287, 87);
            this._ulScreening3ATD2.Name = "_ulScreening3ATD2";
            this._ulScreening3ATD2.Size = new System.Drawing.Size(29, 13);
            this._ulScreening3ATD2.TabIndex = 60;
            this._ulScreening3ATD2.Text = "ATD";
            // 
            // _tbScreening3Atd2
            // 
            this._tbScreening3Atd2.AcceptsReturn = true;
            this._tbScreening3Atd2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bSUltraschallS3BO, "Screening3Atd2", true));
            this._tbScreening3Atd2.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbScreening3Atd2.Location = new System.Drawing.Point(322, 81);
            this._tbScreening3Atd2.MaxLength = 4;
            this._tbScreening3Atd2.Name = "_tbScreening3Atd2";
            this._tbScreening3Atd2.Size = new System.Drawing.Size(45, 24);
            this._tbScreening3Atd2.TabIndex = 12;
            this._tbScreening3Atd2.Tag = "Integer";
            // 
            // _ulScreening3APD2
            // 
            this._ulScreening3APD2.AutoSize = true;
            this._ulScreening3APD2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulScreening3APD2.Location = new System.Drawing.Point(383, 87);
            this._ulScreening3APD2.Name = "_ulScreening3APD2";
            this._ulScreening3APD2.Size = new System.Drawing.Size(29, 13);
            this._ulScreening3APD2.TabIndex = 55;
            this._ulScreening3APD2.Text = "APD";
            // 
            // _tbScreening3Au2
            // 
            this._tbScreening3Au2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bSUltraschallS3BO, "Screening3Au2", true));
            this._tbScreening3Au2.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbScreening3Au2.Location = new System.Drawing.Point(507, 81);
            this._tbScreening3Au2.MaxLength = 4;
            this._tbScreening3Au2.Name = "_tbScreening3Au2";
            this._tbScreening3Au2.Size = new System.Drawing.Size(45, 24);
            this._tbScreening3Au2.TabIndex = 14;
            this._tbScreening3Au2.Tag = "Integer";
            // 
            // _ulScreening3AU2
            // 
            this._ulScreening3AU2.AutoSize = true;
            this._ulScreening3AU2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulScreening3AU2.Location = new System.Drawing.Point(479, 87);
            this._ulScreening3AU2.Name = "_ulScreening3AU2";
            this._ulScreening3AU2.Size = new System.Drawing.Size(22, 13);
            this._ulScreening3AU2.TabIndex = 58;
            this._ulScreening3AU2.Text = "AU";
            // 
            // _ulScreening3FL2
            // 
            this._ulScreening3FL2.AutoSize = true;
            this._ulScreening3FL2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulScreening3FL2.Location = new System.Drawing.Point(568, 87);
            this._ulScreening3FL2.Name = "_ulScreening3FL2";
            this._ulScreening3FL2.Size = new System.Drawing.Size(19, 13);
            this._ulScreening3FL2.TabIndex = 61;
            this._ulScreening3FL2.Text = "FL";
            // 
            // _tbScreening3Fl2
            // 
            this._tbScreening3Fl2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bSUltraschallS3BO, "Screening3Fl2", true));
            this._tbScreening3Fl2.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbScreening3Fl2.Location = new System.Drawing.Point(593, 81);
            this._tbScreening3Fl2.MaxLength = 4;
            this._tbScreening3Fl2.Name = "_tbScreening3Fl2";
            this._tbScreening3Fl2.Size = new System.Drawing.Size(45, 24);
            this._tbScreening3Fl2.TabIndex = 15;
            this._tbScreening3Fl2.Tag = "Integer";
            // 
            // _ulScreening3HL2
            // 
            this._ulScreening3HL2.AutoSize = true;
            this._ulScreening3HL2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulScreening3HL2.Location = new System.Drawing.Point(654, 87);
            this._ulScreening3HL2.Name = "_ulScreening3HL2";
            this._ulScreening3HL2.Size = new System.Drawing.Size(21, 13);
            this._ulScreening3HL2.TabIndex = 56;
            this._ulScreening3HL2.Text = "HL";
            // 
            // _tbScreening3Hl2
            // 
            this._tbScreening3Hl2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bSUltraschallS3BO, "Screening3Hl2", true));
            this._tbScreening3Hl2.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbScreening3Hl2.Location = new System.Drawing.Point(681, 81);
            this._tbScreening3Hl2.MaxLength = 4;
            this._tbScreening3Hl2.Name = "_tbScreening3Hl2";
            this._tbScreening3Hl2.Size = new System.Drawing.Size(45, 24);
            this._tbScreening3Hl2.TabIndex = 16;
            this._tbScreening3Hl2.Tag = "Integer";
            // 
            // _pnMasseinheit
            // 
            this._pnMasseinheit.Controls.Add(this._rbMm);
            this._pnMasseinheit.Controls.Add(this._rbCm);
            this._pnMasseinheit.Location = new System.Drawing.Point(6, 19);
            this._pnMasseinheit.Name = "_pnMasseinheit";
            this._pnMasseinheit.Size = new System.Drawing.Size(84, 27);
            this._pnMasseinheit.TabIndex = 0;
            // 
            // _rbMm
            // 
            this._rbMm.AutoSize = true;
            this._rbMm.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bSUltraschallS3BO, "Screening3InMm", true));
            this._rbMm.Location = new System.Drawing.Point(45, 3);
            this._rbMm.Name = "_rbMm";
            this._rbMm.Size = new System.Drawing.Size(41, 17);
            this._rbMm.TabIndex = 2;
            this._rbMm.TabStop = true;
            this._rbMm.Text = "mm";
            this._rbMm.UseVisualStyleBackColor = true;
            this._rbMm.CheckedChanged += new System.EventHandler(this._rbMm_CheckedChanged);
            // 
            // _rbCm
            // 
            this._rbCm.AutoSize = true;
            this._rbCm.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bSUltraschallS3BO, "Screening3InCm", true));
            this._rbCm.Location = new System.Drawing.Point(3, 3);
            this._rbCm.Name = "_rbCm";
            this._rbCm.Size = new System.Drawing.Size(39, 17);
            this._rbCm.TabIndex = 1;
            this._rbCm.TabStop = true;
            this._rbCm.Text = "cm";
            this._rbCm.UseVisualStyleBackColor = true;
            this._rbCm.CheckedChanged += new System.EventHandler(this._rbCm_CheckedChanged);
            // 
            // _tbScreening3Ku
            // 
            this._tbScreening3Ku.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bSUltraschallS3BO, "Screening3Ku1", true));
            this._tbScreening3Ku.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbScreening3Ku.Location = new System.Drawing.Point(226, 51);
            this._tbScreening3Ku.MaxLength = 4;
            this._tbScreening3Ku.Name = "_tbScreening3Ku";
            this._tbScreening3Ku.Size = new System.Drawing.Size(45, 24);
            this._tbScreening3Ku.TabIndex = 3;
            this._tbScreening3Ku.Tag = "Integer";
            // 
            // _ulScreening3FOD
            // 
            this._ulScreening3FOD.AutoSize = true;
            this._ulScreening3FOD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulScreening3FOD.Location = new System.Drawing.Point(102, 57);
            this._ulScreening3FOD.Name = "_ulScreening3FOD";
            this._ulScreening3FOD.Size = new System.Drawing.Size(29, 13);
            this._ulScreening3FOD.TabIndex = 27;
            this._ulScreening3FOD.Text = "FOD";
            // 
            // _tbScreening3Fod
            // 
            this._tbScreening3Fod.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bSUltraschallS3BO, "Screening3Fod1", true));
            this._tbScreening3Fod.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbScreening3Fod.Location = new System.Drawing.Point(137, 51);
            this._tbScreening3Fod.MaxLength = 4;
            this._tbScreening3Fod.Name = "_tbScreening3Fod";
            this._tbScreening3Fod.Size = new System.Drawing.Size(45, 24);
            this._tbScreening3Fod.TabIndex = 2;
            this._tbScreening3Fod.Tag = "Integer";
            // 
            // _ulScreening3BPD
            // 
            this._ulScreening3BPD.AutoSize = true;
            this._ulScreening3BPD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulScreening3BPD.Location = new System.Drawing.Point(6, 57);
            this._ulScreening3BPD.Name = "_ulScreening3BPD";
            this._ulScreening3BPD.Size = new System.Drawing.Size(29, 13);
            this._ulScreening3BPD.TabIndex = 39;
            this._ulScreening3BPD.Text = "BPD";
            // 
            // _tbScreening3Bpd
            // 
            this._tbScreening3Bpd.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bSUltraschallS3BO, "Screening3Bpd1", true));
            this._tbScreening3Bpd.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbScreening3Bpd.Location = new System.Drawing.Point(41, 51);
            this._tbScreening3Bpd.MaxLength = 4;
            this._tbScreening3Bpd.Name = "_tbScreening3Bpd";
            this._tbScreening3Bpd.Size = new System.Drawing.Size(45, 24);
            this._tbScreening3Bpd.TabIndex = 1;
            this._tbScreening3Bpd.Tag = "Integer";
            // 
            // _ulScreening3KU
            // 
            this._ulScreening3KU.AutoSize = true;
            this._ulScreening3KU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulScreening3KU.Location = new System.Drawing.Point(198, 57);
            this._ulScreening3KU.Name = "_ulScreening3KU";
            this._ulScreening3KU.Size = new System.Drawing.Size(22, 13);
            this._ulScreening3KU.TabIndex = 30;
            this._ulScreening3KU.Text = "KU";
            // 
            // _tbScreening3Apd
            // 
            this._tbScreening3Apd.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bSUltraschallS3BO, "Screening3Apd1", true));
            this._tbScreening3Apd.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbScreening3Apd.Location = new System.Drawing.Point(418, 51);
            this._tbScreening3Apd.MaxLength = 4;
            this._tbScreening3Apd.Name = "_tbScreening3Apd";
            this._tbScreening3Apd.Size = new System.Drawing.Size(45, 24);
            this._tbScreening3Apd.TabIndex = 5;
            this._tbScreening3Apd.Tag = "Integer";
            // 
            // _ulScreening3ATD
            // 
            this._ulScreening3ATD.AutoSize = true;
            this._ulScreening3ATD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulScreening3ATD.Location = new System.Drawing.Point(287, 57);
            this._ulScreening3ATD.Name = "_ulScreening3ATD";
            this._ulScreening3ATD.Size = new System.Drawing.Size(29, 13);
            this._ulScreening3ATD.TabIndex = 40;
            this._ulScreening3ATD.Text = "ATD";
            // 
            // _tbScreening3Atd
            // 
            this._tbScreening3Atd.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bSUltraschallS3BO, "Screening3Atd1", true));
            this._tbScreening3Atd.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbScreening3Atd.Location = new System.Drawing.Point(322, 51);
            this._tbScreening3Atd.MaxLength = 4;
            this._tbScreening3Atd.Name = "_tbScreening3Atd";
            this._tbScreening3Atd.Size = new System.Drawing.Size(45, 24);
            this._tbScreening3Atd.TabIndex = 4;
            this._tbScreening3Atd.Tag = "Integer";
            // 
            // _ulScreening3APD
            // 
            this._ulScreening3APD.AutoSize = true;
            this._ulScreening3APD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulScreening3APD.Location = new System.Drawing.Point(383, 57);
            this._ulScreening3APD.Name = "_ulScreening3APD";
            this._ulScreening3APD.Size = new System.Drawing.Size(29, 13);
            this._ulScreening3APD.TabIndex = 28;
            this._ulScreening3APD.Text = "APD";
            // 
            // _tbScreening3Au
            // 
            this._tbScreening3Au.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bSUltraschallS3BO, "Screening3Au1", true));
            this._tbScreening3Au.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbScreening3Au.Location = new System.Drawing.Point(507, 51);
            this._tbScreening3Au.MaxLength = 4;
            this._tbScreening3Au.Name = "_tbScreening3Au";
            this._tbScreening3Au.Size = new System.Drawing.Size(45, 24);
            this._tbScreening3Au.TabIndex = 6;
            this._tbScreening3Au.Tag = "Integer";
            // 
            // _ulScreening3AU
            // 
            this._ulScreening3AU.AutoSize = true;
            this._ulScreening3AU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulScreening3AU.Location = new System.Drawing.Point(479, 57);
            this._ulScreening3AU.Name = "_ulScreening3AU";
            this._ulScreening3AU.Size = new System.Drawing.Size(22, 13);
            this._ulScreening3AU.TabIndex = 31;
            this._ulScreening3AU.Text = "AU";
            // 
            // _ulScreening3FL
            // 
            this._ulScreening3FL.AutoSize = true;
            this._ulScreening3FL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulScreening3FL.Location = new System.Drawing.Point(568, 57);
            this._ulScreening3FL.Name = "_ulScreening3FL";
            this._ulScreening3FL.Size = new System.Drawing.Size(19, 13);
            this._ulScreening3FL.TabIndex = 41;
            this._ulScreening3FL.Text = "FL";
            // 
            // _tbScreening3Fl
            // 
            this._tbScreening3Fl.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bSUltraschallS3BO, "Screening3Fl1", true));
            this._tbScreening3Fl.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbScreening3Fl.Location = new System.Drawing.Point(593, 51);
            this._tbScreening3Fl.MaxLength = 4;
            this._tbScreening3Fl.Name = "_tbScreening3Fl";
            this._tbScreening3Fl.Size = new System.Drawing.Size(45, 24);
            this._tbScreening3Fl.TabIndex = 7;
            this._tbScreening3Fl.Tag = "Integer";
            // 
            // _ulScreening3HL
            // 
            this._ulScreening3HL.AutoSize = true;
            this._ulScreening3HL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulScreening3HL.Location = new System.Drawing.Point(654, 57);
            this._ulScreening3HL.Name = "_ulScreening3HL";
            this._ulScreening3HL.Size = new System.Drawing.Size(21, 13);
            this._ulScreening3HL.TabIndex = 29;
            this._ulScreening3HL.Text = "HL";
            // 
            // _tbScreening3Hl
            // 
            this._tbScreening3Hl.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bSUltraschallS3BO, "Screening3Hl1", true));
            this._tbScreening3Hl.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbScreening3Hl.Location = new System.Drawing.Point(681, 51);
            this._tbScreening3Hl.MaxLength = 4;
            this._tbScreening3Hl.Name = "_tbScreening3Hl";
            this._tbScreening3Hl.Size = new System.Drawing.Size(45, 24);
            this._tbScreening3Hl.TabIndex = 8;
            this._tbScreening3Hl.Tag = "Integer";
            // 
            // _btNormkurven
            // 
            this._btNormkurven.Location = new System.Drawing.Point(663, 31);
            this._btNormkurven.Name = "_btNormkurven";
            this._btNormkurven.Size = new System.Drawing.Size(86, 23);
            this._btNormkurven.TabIndex = 4;
            this._btNormkurven.Text = "Normkurven";
            this._btNormkurven.UseVisualStyleBackColor = true;
            this._btNormkurven.Click += new System.EventHandler(this._btNormkurven_Click);
            // 
            // _chScreening3UnterschriftDesArztes
            // 
            this._chScreening3UnterschriftDesArztes.AutoSize = true;
            this._chScreening3UnterschriftDesArztes.Location = new System.Drawing.Point(13, 478);
            this._chScreening3UnterschriftDesArztes.Name = "_chScreening3UnterschriftDesArztes";
            this._chScreening3UnterschriftDesArztes.Size = new System.Drawing.Size(132, 17);
            this._chScreening3UnterschriftDesArztes.TabIndex = 15;
            this._chScreening3UnterschriftDesArztes.Text = "Unterschrift des Arztes";
            this._chScreening3UnterschriftDesArztes.UseVisualStyleBackColor = true;
            this._chScreening3UnterschriftDesArztes.CheckedChanged += new System.EventHandler(this._chUnterschriftDesArztes_CheckedChanged);
            // 
            // _btNormkurvenBPD
            // 
            this._btNormkurvenBPD.Location = new System.Drawing.Point(571, 31);
            this._btNormkurvenBPD.Name = "_btNormkurvenBPD";
            this._btNormkurvenBPD.Size = new System.Drawing.Size(86, 23);
            this._btNormkurvenBPD.TabIndex = 3;
            this._btNormkurvenBPD.Text = "Normk. BPD";
            this._btNormkurvenBPD.UseVisualStyleBackColor = true;
            this._btNormkurvenBPD.Click += new System.EventHandler(this._btNormkurvenBPD_Click);
            // 
            // untersuchungsstatusUC1
            // 
            this.untersuchungsstatusUC1.Location = new System.Drawing.Point(1, 20);
            this.untersuchungsstatusUC1.Name = "untersuchungsstatusUC1";
            this.untersuchungsstatusUC1.Size = new System.Drawing.Size(361, 42);
            this.untersuchungsstatusUC1.TabIndex = 0;
            // 
            // _btNormkurvenATD
            // 
            this._btNormkurvenATD.Location = new System.Drawing.Point(479, 31);
            this._btNormkurvenATD.Name = "_btNormkurvenATD";
            this._btNormkurvenATD.Size = new System.Drawing.Size(86, 23);
            this._btNormkurvenATD.TabIndex = 2;
            this._btNormkurvenATD.Text = "Normk. ATD";
            this._btNormkurvenATD.UseVisualStyleBackColor = true;
            this._btNormkurvenATD.Click += new System.EventHandler(this._btNormkurvenATD_Click);
            // 
            // _tbScreening3Bemerkung
            // 
            this._tbScreening3Bemerkung.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bSUltraschallS3BO, "Screening3Bemerkung", true));
            this._tbScreening3Bemerkung.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbScreening3Bemerkung.Location = new System.Drawing.Point(150, 443);
            this._tbScreening3Bemerkung.MaxLength = 50;
            this._tbScreening3Bemerkung.Multiline = true;
            this._tbScreening3Bemerkung.Name = "_tbScreening3Bemerkung";
            this._tbScreening3Bemerkung.Size = new System.Drawing.Size(463, 24);
            this._tbScreening3Bemerkung.TabIndex = 14;
            // 
            // _tbScreening3PlazentalokationKommentar
            // 
            this._tbScreening3PlazentalokationKommentar.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bSUltraschallS3BO, "Screening3PlazentalokationKommentar", true));
            this._tbScreening3PlazentalokationKommentar.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbScreening3PlazentalokationKommentar.Location = new System.Drawing.Point(479, 69);
            this._tbScreening3PlazentalokationKommentar.MaxLength = 50;
            this._tbScreening3PlazentalokationKommentar.Multiline = true;
            this._tbScreening3PlazentalokationKommentar.Name = "_tbScreening3PlazentalokationKommentar";
            this._tbScreening3PlazentalokationKommentar.Size = new System.Drawing.Size(270, 45);
            this._tbScreening3PlazentalokationKommentar.TabIndex = 6;
            // 
            // _dtpScreening3Datum
            // 
            this._dtpScreening3Datum.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bSUltraschallS3BO, "Date", true));
            this._dtpScreening3Datum.Location = new System.Drawing.Point(388, 32);
            this._dtpScreening3Datum.Name = "_dtpScreening3Datum";
            this._dtpScreening3Datum.Size = new System.Drawing.Size(85, 21);
            this._dtpScreening3Datum.TabIndex = 1;
            // 
            // _cbScreening3Kindslage
            // 
            this._cbScreening3Kindslage.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bSUltraschallS3BO, "Screening3Kindslage", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._cbScreening3Kindslage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbScreening3Kindslage.FormattingEnabled = true;
            this._cbScreening3Kindslage.Items.AddRange(new object[] {
            "",
            "Schädellage",
            "Beckenendlage",
            "Querlage",
            "Schräglage"});
            this._cbScreening3Kindslage.Location = new System.Drawing.Point(150, 175);
            this._cbScreening3Kindslage.Name = "_cbScreening3Kindslage";
            this._cbScreening3Kindslage.Size = new System.Drawing.Size(150, 21);
            this._cbScreening3Kindslage.TabIndex = 11;
            // 
            // _ulScreening3Kindslage
            // 
            this._ulScreening3Kindslage.AutoSize = true;
            this._ulScreening3Kindslage.Location = new System.Drawing.Point(10, 178);
            this._ulScreening3Kindslage.Name = "_ulScreening3Kindslage";
            this._ulScreening3Kindslage.Size = new System.Drawing.Size(53, 13);
            this._ulScreening3Kindslage.TabIndex = 30;
            this._ulScreening3Kindslage.Text = "Kindslage";
            // 
            // _ulScreening3ZeitgerechteEntw
            // 
            this._ulScreening3ZeitgerechteEntw.AutoSize = true;
            this._ulScreening3ZeitgerechteEntw.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulScreening3ZeitgerechteEntw.Location = new System.Drawing.Point(11, 151);
            this._ulScreening3ZeitgerechteEntw.Name = "_ulScreening3ZeitgerechteEntw";
            this._ulScreening3ZeitgerechteEntw.Size = new System.Drawing.Size(113, 13);
            this._ulScreening3ZeitgerechteEntw.TabIndex = 29;
            this._ulScreening3ZeitgerechteEntw.Text = "Zeitgerechte Entwickl.";
            // 
            // _cbScreening3ZeitgerechteEntwicklung
            // 
            this._cbScreening3ZeitgerechteEntwicklung.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this._bSUltraschallS3BO, "Screening3ZeitgerechteEntwicklung", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._cbScreening3ZeitgerechteEntwicklung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbScreening3ZeitgerechteEntwicklung.FormattingEnabled = true;
            this._cbScreening3ZeitgerechteEntwicklung.Items.AddRange(new object[] {
            "",
            "ja",
            "nein",
            "Kontrolle"});
            this._cbScreening3ZeitgerechteEntwicklung.Location = new System.Drawing.Point(150, 147);
            this._cbScreening3ZeitgerechteEntwicklung.Name = "_cbScreening3ZeitgerechteEntwicklung";
            this._cbScreening3ZeitgerechteEntwicklung.Size = new System.Drawing.Size(70, 21);
            this._cbScreening3ZeitgerechteEntwicklung.TabIndex = 10;
            // 
            // _ulScreening3Konsiliaruntersuchung
            // 
            this._ulScreening3Konsiliaruntersuchung.AutoSize = true;
            this._ulScreening3Konsiliaruntersuchung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulScreening3Konsiliaruntersuchung.Location = new System.Drawing.Point(256, 101);
            this._ulScreening3Konsiliaruntersuchung.Name = "_ulScreening3Konsiliaruntersuchung";
            this._ulScreening3Konsiliaruntersuchung.Size = new System.Drawing.Size(125, 13);
            this._ulScreening3Konsiliaruntersuchung.TabIndex = 32;
            this._ulScreening3Konsiliaruntersuchung.Text = "Konsiliarunters. veranlaßt";
            // 
            // _chScreening3KonsiliaruntersuchungVeranlasst
            // 
            this._chScreening3KonsiliaruntersuchungVeranlasst.AutoSize = true;
            this._chScreening3KonsiliaruntersuchungVeranlasst.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bSUltraschallS3BO, "Screening3KonsiliaruntersuchungVeranlasst", true));
            this._chScreening3KonsiliaruntersuchungVeranlasst.Location = new System.Drawing.Point(388, 101);
            this._chScreening3KonsiliaruntersuchungVeranlasst.Name = "_chScreening3KonsiliaruntersuchungVeranlasst";
            this._chScreening3KonsiliaruntersuchungVeranlasst.Size = new System.Drawing.Size(15, 14);
            this._chScreening3KonsiliaruntersuchungVeranlasst.TabIndex = 8;
            this._chScreening3KonsiliaruntersuchungVeranlasst.UseVisualStyleBackColor = true;
            // 
            // _ulScreening3Plazenta
            // 
            this._ulScreening3Plazenta.AutoSize = true;
            this._ulScreening3Plazenta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulScreening3Plazenta.Location = new System.Drawing.Point(256, 73);
            this._ulScreening3Plazenta.Name = "_ulScreening3Plazenta";
            this._ulScreening3Plazenta.Size = new System.Drawing.Size(105, 13);
            this._ulScreening3Plazenta.TabIndex = 31;
            this._ulScreening3Plazenta.Text = "Plazentalok./struktur";
            // 
            // _cbScreening3Plazentalokation
            // 
            this._cbScreening3Plazentalokation.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this._bSUltraschallS3BO, "Screening3Plazentalokation", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._cbScreening3Plazentalokation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbScreening3Plazentalokation.FormattingEnabled = true;
            this._cbScreening3Plazentalokation.Items.AddRange(new object[] {
            "",
            "normal",
            "Kontrolle"});
            this._cbScreening3Plazentalokation.Location = new System.Drawing.Point(388, 69);
            this._cbScreening3Plazentalokation.Name = "_cbScreening3Plazentalokation";
            this._cbScreening3Plazentalokation.Size = new System.Drawing.Size(85, 21);
            this._cbScreening3Plazentalokation.TabIndex = 5;
            // 
            // _tbScreening3ArztTitel
            // 
            this._tbScreening3ArztTitel.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbScreening3ArztTitel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bSUltraschallS3BO, "AuthorTitle", true));
            this._tbScreening3ArztTitel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbScreening3ArztTitel.Location = new System.Drawing.Point(150, 500);
            this._tbScreening3ArztTitel.MaxLength = 15;
            this._tbScreening3ArztTitel.Name = "_tbScreening3ArztTitel";
            this._tbScreening3ArztTitel.ReadOnly = true;
            this._tbScreening3ArztTitel.Size = new System.Drawing.Size(85, 20);
            this._tbScreening3ArztTitel.TabIndex = 20;
            this._tbScreening3ArztTitel.TabStop = false;
            this._tbScreening3ArztTitel.Tag = "Integer";
            // 
            // _tbScreening3ArztVorname
            // 
            this._tbScreening3ArztVorname.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbScreening3ArztVorname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bSUltraschallS3BO, "AuthorFirstName", true));
            this._tbScreening3ArztVorname.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbScreening3ArztVorname.Location = new System.Drawing.Point(263, 500);
            this._tbScreening3ArztVorname.MaxLength = 35;
            this._tbScreening3ArztVorname.Name = "_tbScreening3ArztVorname";
            this._tbScreening3ArztVorname.ReadOnly = true;
            this._tbScreening3ArztVorname.Size = new System.Drawing.Size(237, 20);
            this._tbScreening3ArztVorname.TabIndex = 21;
            this._tbScreening3ArztVorname.TabStop = false;
            this._tbScreening3ArztVorname.Tag = "Integer";
            // 
            // _tbScreening3Arzt
            // 
            this._tbScreening3Arzt.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbScreening3Arzt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bSUltraschallS3BO, "AuthorLastName", true));
            this._tbScreening3Arzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbScreening3Arzt.Location = new System.Drawing.Point(528, 500);
            this._tbScreening3Arzt.MaxLength = 35;
            this._tbScreening3Arzt.Name = "_tbScreening3Arzt";
            this._tbScreening3Arzt.ReadOnly = true;
            this._tbScreening3Arzt.Size = new System.Drawing.Size(221, 20);
            this._tbScreening3Arzt.TabIndex = 22;
            this._tbScreening3Arzt.TabStop = false;
            this._tbScreening3Arzt.Tag = "Integer";
            // 
            // _ulScreening3Arzt
            // 
            this._ulScreening3Arzt.AutoSize = true;
            this._ulScreening3Arzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulScreening3Arzt.Location = new System.Drawing.Point(10, 503);
            this._ulScreening3Arzt.Name = "_ulScreening3Arzt";
            this._ulScreening3Arzt.Size = new System.Drawing.Size(139, 13);
            this._ulScreening3Arzt.TabIndex = 33;
            this._ulScreening3Arzt.Text = "Arzt  (Titel, Vorname, Name)";
            // 
            // grpKontrollBefunde
            // 
            this.grpKontrollBefunde.Controls.Add(this._chScreening3Bewegung);
            this.grpKontrollBefunde.Controls.Add(this._ulScreening3Bewegung);
            this.grpKontrollBefunde.Controls.Add(this._chScreening3Herztaetigkeit);
            this.grpKontrollBefunde.Controls.Add(this._ulScreening3Herztaetigkeit);
            this.grpKontrollBefunde.Controls.Add(this._chScreening3FetalerStrukturen);
            this.grpKontrollBefunde.Controls.Add(this._ulScreening3FetaleStrukturen);
            this.grpKontrollBefunde.Controls.Add(this._chScreening3Koerperumriss);
            this.grpKontrollBefunde.Controls.Add(this._ulScreening3Koerperumriss);
            this.grpKontrollBefunde.Controls.Add(this._chScreening3KoerperlicheEntwicklung);
            this.grpKontrollBefunde.Controls.Add(this._ulScreening3KoerperEntwicklung);
            this.grpKontrollBefunde.Controls.Add(this._chScreening3Fruchtwassermenge);
            this.grpKontrollBefunde.Controls.Add(this._ulScreening3Fruchtwassermenge);
            this.grpKontrollBefunde.Location = new System.Drawing.Point(5, 208);
            this.grpKontrollBefunde.Name = "grpKontrollBefunde";
            this.grpKontrollBefunde.Size = new System.Drawing.Size(744, 72);
            this.grpKontrollBefunde.TabIndex = 12;
            this.grpKontrollBefunde.TabStop = false;
            this.grpKontrollBefunde.Text = "Kontrollbedürftige Befunde hinsichtlich";
            // 
            // _chScreening3Bewegung
            // 
            this._chScreening3Bewegung.AutoSize = true;
            this._chScreening3Bewegung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bSUltraschallS3BO, "Screening3Bewegung", true));
            this._chScreening3Bewegung.Location = new System.Drawing.Point(609, 49);
            this._chScreening3Bewegung.Name = "_chScreening3Bewegung";
            this._chScreening3Bewegung.Size = new System.Drawing.Size(15, 14);
            this._chScreening3Bewegung.TabIndex = 5;
            this._chScreening3Bewegung.UseVisualStyleBackColor = true;
            // 
            // _ulScreening3Bewegung
            // 
            this._ulScreening3Bewegung.AutoSize = true;
            this._ulScreening3Bewegung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulScreening3Bewegung.Location = new System.Drawing.Point(497, 50);
            this._ulScreening3Bewegung.Name = "_ulScreening3Bewegung";
            this._ulScreening3Bewegung.Size = new System.Drawing.Size(58, 13);
            this._ulScreening3Bewegung.TabIndex = 13;
            this._ulScreening3Bewegung.Text = "Bewegung";
            // 
            // _chScreening3Herztaetigkeit
            // 
            this._chScreening3Herztaetigkeit.AutoSize = true;
            this._chScreening3Herztaetigkeit.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bSUltraschallS3BO, "Screening3Herztaetigkeit", true));
            this._chScreening3Herztaetigkeit.Location = new System.Drawing.Point(383, 49);
            this._chScreening3Herztaetigkeit.Name = "_chScreening3Herztaetigkeit";
            this._chScreening3Herztaetigkeit.Size = new System.Drawing.Size(15, 14);
            this._chScreening3Herztaetigkeit.TabIndex = 4;
            this._chScreening3Herztaetigkeit.UseVisualStyleBackColor = true;
            // 
            // _ulScreening3Herztaetigkeit
            // 
            this._ulScreening3Herztaetigkeit.AutoSize = true;
            this._ulScreening3Herztaetigkeit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulScreening3Herztaetigkeit.Location = new System.Drawing.Point(251, 49);
            this._ulScreening3Herztaetigkeit.Name = "_ulScreening3Herztaetigkeit";
            this._ulScreening3Herztaetigkeit.Size = new System.Drawing.Size(66, 13);
            this._ulScreening3Herztaetigkeit.TabIndex = 11;
            this._ulScreening3Herztaetigkeit.Text = "Herztätigkeit";
            // 
            // _chScreening3FetalerStrukturen
            // 
            this._chScreening3FetalerStrukturen.AutoSize = true;
            this._chScreening3FetalerStrukturen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bSUltraschallS3BO, "Screening3FetalerStrukturen", true));
            this._chScreening3FetalerStrukturen.Location = new System.Drawing.Point(145, 47);
            this._chScreening3FetalerStrukturen.Name = "_chScreening3FetalerStrukturen";
            this._chScreening3FetalerStrukturen.Size = new System.Drawing.Size(15, 14);
            this._chScreening3FetalerStrukturen.TabIndex = 3;
            this._chScreening3FetalerStrukturen.UseVisualStyleBackColor = true;
            // 
            // _ulScreening3FetaleStrukturen
            // 
            this._ulScreening3FetaleStrukturen.AutoSize = true;
            this._ulScreening3FetaleStrukturen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulScreening3FetaleStrukturen.Location = new System.Drawing.Point(6, 48);
            this._ulScreening3FetaleStrukturen.Name = "_ulScreening3FetaleStrukturen";
            this._ulScreening3FetaleStrukturen.Size = new System.Drawing.Size(88, 13);
            this._ulScreening3FetaleStrukturen.TabIndex = 8;
            this._ulScreening3FetaleStrukturen.Text = "fetaler Strukturen";
            // 
            // _chScreening3Koerperumriss
            // 
            this._chScreening3Koerperumriss.AutoSize = true;
            this._chScreening3Koerperumriss.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bSUltraschallS3BO, "Screening3Koerperumriss", true));
            this._chScreening3Koerperumriss.Location = new System.Drawing.Point(609, 26);
            this._chScreening3Koerperumriss.Name = "_chScreening3Koerperumriss";
            this._chScreening3Koerperumriss.Size = new System.Drawing.Size(15, 14);
            this._chScreening3Koerperumriss.TabIndex = 2;
            this._chScreening3Koerperumriss.UseVisualStyleBackColor = true;
            // 
            // _ulScreening3Koerperumriss
            // 
            this._ulScreening3Koerperumriss.AutoSize = true;
            this._ulScreening3Koerperumriss.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulScreening3Koerperumriss.Location = new System.Drawing.Point(497, 26);
            this._ulScreening3Koerperumriss.Name = "_ulScreening3Koerperumriss";
            this._ulScreening3Koerperumriss.Size = new System.Drawing.Size(63, 13);
            this._ulScreening3Koerperumriss.TabIndex = 12;
            this._ulScreening3Koerperumriss.Text = "Körperumriß";
            // 
            // _chScreening3KoerperlicheEntwicklung
            // 
            this._chScreening3KoerperlicheEntwicklung.AutoSize = true;
            this._chScreening3KoerperlicheEntwicklung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bSUltraschallS3BO, "Screening3KoerperlicheEntwicklung", true));
            this._chScreening3KoerperlicheEntwicklung.Location = new System.Drawing.Point(383, 26);
            this._chScreening3KoerperlicheEntwicklung.Name = "_chScreening3KoerperlicheEntwicklung";
            this._chScreening3KoerperlicheEntwicklung.Size = new System.Drawing.Size(15, 14);
            this._chScreening3KoerperlicheEntwicklung.TabIndex = 1;
            this._chScreening3KoerperlicheEntwicklung.UseVisualStyleBackColor = true;
            // 
            // _ulScreening3KoerperEntwicklung
            // 
            this._ulScreening3KoerperEntwicklung.AutoSize = true;
            this._ulScreening3KoerperEntwicklung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulScreening3KoerperEntwicklung.Location = new System.Drawing.Point(251, 26);
            this._ulScreening3KoerperEntwicklung.Name = "_ulScreening3KoerperEntwicklung";
            this._ulScreening3KoerperEntwicklung.Size = new System.Drawing.Size(103, 13);
            this._ulScreening3KoerperEntwicklung.TabIndex = 10;
            this._ulScreening3KoerperEntwicklung.Text = "körperl. Entwicklung";
            // 
            // _chScreening3Fruchtwassermenge
            // 
            this._chScreening3Fruchtwassermenge.AutoSize = true;
            this._chScreening3Fruchtwassermenge.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bSUltraschallS3BO, "Screening3Fruchtwassermenge", true));
            this._chScreening3Fruchtwassermenge.Location = new System.Drawing.Point(145, 25);
            this._chScreening3Fruchtwassermenge.Name = "_chScreening3Fruchtwassermenge";
            this._chScreening3Fruchtwassermenge.Size = new System.Drawing.Size(15, 14);
            this._chScreening3Fruchtwassermenge.TabIndex = 0;
            this._chScreening3Fruchtwassermenge.UseVisualStyleBackColor = true;
            // 
            // _ulScreening3Fruchtwassermenge
            // 
            this._ulScreening3Fruchtwassermenge.AutoSize = true;
            this._ulScreening3Fruchtwassermenge.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulScreening3Fruchtwassermenge.Location = new System.Drawing.Point(5, 26);
            this._ulScreening3Fruchtwassermenge.Name = "_ulScreening3Fruchtwassermenge";
            this._ulScreening3Fruchtwassermenge.Size = new System.Drawing.Size(102, 13);
            this._ulScreening3Fruchtwassermenge.TabIndex = 7;
            this._ulScreening3Fruchtwassermenge.Text = "Fruchtwassermenge";
            // 
            // _ulScreening3Bemerkungen
            // 
            this._ulScreening3Bemerkungen.AutoSize = true;
            this._ulScreening3Bemerkungen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulScreening3Bemerkungen.Location = new System.Drawing.Point(10, 448);
            this._ulScreening3Bemerkungen.Name = "_ulScreening3Bemerkungen";
            this._ulScreening3Bemerkungen.Size = new System.Drawing.Size(73, 13);
            this._ulScreening3Bemerkungen.TabIndex = 32;
            this._ulScreening3Bemerkungen.Text = "Bemerkungen";
            // 
            // _tbRechnerischeSswInWochenUndTagen
            // 
            this._tbRechnerischeSswInWochenUndTagen.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbRechnerischeSswInWochenUndTagen.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bSUltraschallS3BO, "RechnerischeSswInWochenUndTagen", true));
            this._tbRechnerischeSswInWochenUndTagen.Enabled = false;
            this._tbRechnerischeSswInWochenUndTagen.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbRechnerischeSswInWochenUndTagen.Location = new System.Drawing.Point(150, 68);
            this._tbRechnerischeSswInWochenUndTagen.MaxLength = 4;
            this._tbRechnerischeSswInWochenUndTagen.Name = "_tbRechnerischeSswInWochenUndTagen";
            this._tbRechnerischeSswInWochenUndTagen.ReadOnly = true;
            this._tbRechnerischeSswInWochenUndTagen.Size = new System.Drawing.Size(45, 24);
            this._tbRechnerischeSswInWochenUndTagen.TabIndex = 5;
            this._tbRechnerischeSswInWochenUndTagen.TabStop = false;
            this._tbRechnerischeSswInWochenUndTagen.Tag = "Integer";
            // 
            // _ulScreening3RechnerischeSSSW
            // 
            this._ulScreening3RechnerischeSSSW.AutoSize = true;
            this._ulScreening3RechnerischeSSSW.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulScreening3RechnerischeSSSW.Location = new System.Drawing.Point(11, 74);
            this._ulScreening3RechnerischeSSSW.Name = "_ulScreening3RechnerischeSSSW";
            this._ulScreening3RechnerischeSSSW.Size = new System.Drawing.Size(55, 13);
            this._ulScreening3RechnerischeSSSW.TabIndex = 26;
            this._ulScreening3RechnerischeSSSW.Text = "SSW (LR)";
            // 
            // _chScreening3Lebenszeichen
            // 
            this._chScreening3Lebenszeichen.AutoSize = true;
            this._chScreening3Lebenszeichen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bSUltraschallS3BO, "Screening3Lebenszeichen", true));
            this._chScreening3Lebenszeichen.Location = new System.Drawing.Point(150, 125);
            this._chScreening3Lebenszeichen.Name = "_chScreening3Lebenszeichen";
            this._chScreening3Lebenszeichen.Size = new System.Drawing.Size(15, 14);
            this._chScreening3Lebenszeichen.TabIndex = 9;
            this._chScreening3Lebenszeichen.UseVisualStyleBackColor = true;
            // 
            // _ulScreening3Einling
            // 
            this._ulScreening3Einling.AutoSize = true;
            this._ulScreening3Einling.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulScreening3Einling.Location = new System.Drawing.Point(10, 101);
            this._ulScreening3Einling.Name = "_ulScreening3Einling";
            this._ulScreening3Einling.Size = new System.Drawing.Size(38, 13);
            this._ulScreening3Einling.TabIndex = 27;
            this._ulScreening3Einling.Text = "Einling";
            // 
            // _ulScreening3Lebenszeichen
            // 
            this._ulScreening3Lebenszeichen.AutoSize = true;
            this._ulScreening3Lebenszeichen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulScreening3Lebenszeichen.Location = new System.Drawing.Point(10, 125);
            this._ulScreening3Lebenszeichen.Name = "_ulScreening3Lebenszeichen";
            this._ulScreening3Lebenszeichen.Size = new System.Drawing.Size(79, 13);
            this._ulScreening3Lebenszeichen.TabIndex = 28;
            this._ulScreening3Lebenszeichen.Text = "Lebenszeichen";
            // 
            // _chScreening3Einling
            // 
            this._chScreening3Einling.AutoSize = true;
            this._chScreening3Einling.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bSUltraschallS3BO, "Screening3Einling", true));
            this._chScreening3Einling.Location = new System.Drawing.Point(150, 101);
            this._chScreening3Einling.Name = "_chScreening3Einling";
            this._chScreening3Einling.Size = new System.Drawing.Size(15, 14);
            this._chScreening3Einling.TabIndex = 7;
            this._chScreening3Einling.UseVisualStyleBackColor = true;
            this._chScreening3Einling.CheckedChanged += new System.EventHandler(this._chScreening3Einling_CheckedChanged);
            // 
            // _bSMutterpassBO
            // 
            this._bSMutterpassBO.DataSource = typeof(MutterpassDocument);
            // 
            // UltraschallScreening3UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gbScreening3);
            this.Name = "UltraschallScreening3UC";
            this.Size = new System.Drawing.Size(755, 531);
            this._gbScreening3.ResumeLayout(false);
            this._gbScreening3.PerformLayout();
            this._gbScreening3AngabenZumKind.ResumeLayout(false);
            this._gbScreening3AngabenZumKind.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bSUltraschallS3BO)).EndInit();
            this._pnMasseinheit.ResumeLayout(false);
            this._pnMasseinheit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpScreening3Datum)).EndInit();
            this.grpKontrollBefunde.ResumeLayout(false);
            this.grpKontrollBefunde.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bSMutterpassBO)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
