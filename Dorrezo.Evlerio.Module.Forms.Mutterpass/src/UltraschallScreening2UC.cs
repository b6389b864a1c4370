/*
 * A Windows Forms panel for entering the second ultrasound screening of a maternity record. Every
 * field binds through one BindingSource to the UltraschallScreening2 instance of the
 * MutterpassDocument passed to the constructor, so edits go straight into that object. The
 * constructor also sets up the signature checkbox, the doctor fields it shows or hides, the latest
 * allowed date and which per-child measurement boxes are enabled. Three chart buttons read the
 * stored document, build reference-curve values with NormkurvenUtility and open a NormkurvenForm.
 * The unit radio buttons and the single-fetus checkbox push changes back into the bound instance
 * or into the control state.
 */
#region Using

using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Beo.MutterKindPaket;

#endregion
namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    /// <summary>
    /// Derives from ErrorProviderControl, which supplies the _errorProvider that the constructor
    /// points at the screening binding source.
    /// </summary>
    public class UltraschallScreening2UC : ErrorProviderControl
    {
        /// <summary>
        /// Document given to the constructor and read by the three chart handlers; with the
        /// parameterless constructor it stays null, so those handlers end in an error message.
        /// </summary>
        MutterpassDocument _Doc = null;

        /// <summary>
        /// Container that owns both BindingSources; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private OpenFileDialog _dgBildanhang;
        private GroupBox _gbScreening2;
        private Label _ulScreening2ZeitgerechteEntw;
        private ComboBox _cbScreening2ZeitgerechteEntwicklung;
        private Label _ulScreening2Plazenta;
        private ComboBox _cbScreening2Plazentalokation;
        private TextBox _tbScreening2Au;
        private Label _ulScreening2AU;
        private TextBox _tbScreening2Ku;
        private Label _ulScreening2KU;
        private TextBox _tbScreening2Arzt;
        private Label _ulScreening2Arzt;
        private TextBox _tbScreening2Hl;
        private TextBox _tbScreening2Fl;
        private Label _ulScreening2HL;
        private Label _ulScreening2FL;
        private TextBox _tbScreening2Apd;
        private Label _ulScreening2APD;
        private GroupBox _gbScreening2Kontroll;
        private CheckBox _chScreening2Bewegung;
        private Label _ulScreening2Bewegung;
        private CheckBox _chScreening2Herztaetigkeit;
        private Label _ulScreening2Herztaetigkeit;
        private CheckBox _chScreening2FetalerStrukturen;
        private Label _ulScreening2FetaleStrukturen;
        private CheckBox _chScreening2Koerperumriss;
        private Label _ulScreening2Koerperumriss;
        private CheckBox _chScreening2KoerperlicheEntwicklung;
        private Label _ulScreening2KoerperEntwicklung;
        private CheckBox _chScreening2Fruchtwassermenge;
        private Label _ulScreening2Fruchtwassermenge;
        private Label _ulScreening2Konsiliaruntersuchung;
        private CheckBox _chScreening2KonsiliaruntersuchungVeranlasst;
        private Label _ulScreening2Bemerkungen;
        private TextBox _tbScreening2Bpd;
        private Label _ulScreening2BPD;
        private TextBox _tbScreening2Atd;
        private Label _ulScreening2ATD;
        private TextBox _tbScreening2Fod;
        private TextBox _tbScreening2SswKorrigiertWochen;
        private Label _ulScreening2KorrigierteSSW;
        private TextBox _tbScreening2RechnerischeSsw;
        private Label _ulScreening2RechnerischeSSSW;
        private Label _ulScreening2FOD;
        private CheckBox _chScreening2Lebenszeichen;
        private Label _ulScreening2Einling;
        private Label _ulScreening2Lebenszeichen;
        private CheckBox _chScreening2Einling;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpScreening2Datum;
        private TextBox _tbScreening2Bemerkung;
        private TextBox _tbScreening2PlazentalokationKommentar;
        /// <summary>
        /// All data-bound controls go through this source; handlers cast its DataSource to
        /// UltraschallScreening2, so it must hold the document's instance and not the design-time
        /// type.
        /// </summary>
        private BindingSource _bsUltraschallScreening2;
        private BindingSource _bsMutterpass;
        private Button _btScreening2NormkurvenATD;
        private UntersuchungsstatusUC untersuchungsstatusUC1;
        private Button _btNormkurvenBPD;
        private TextBox _tbScreening2ArztTitel;
        private TextBox _tbScreening2ArztVorname;
        private TextBox _tbScreening2SswKorrigiertTage;
        private Label _ulScreening2Separator;
        private CheckBox _chScreening2UnterschriftDesArztes;
        private Button _btNormkurven;
        private Panel _pnMasseinheit;
        private RadioButton _rbCm;
        private RadioButton _rbMm;
        private GroupBox _gbScreening2AngabenZumKind;
        private TextBox _tbScreening2Ku3;
        private Label _ulScreening2FOD3;
        private TextBox _tbScreening2Fod3;
        private Label _ulScreening2BPD3;
        private TextBox _tbScreening2Bpd3;
        private Label _ulScreening2KU3;
        private TextBox _tbScreening2Apd3;
        private Label _ulScreening2ATD3;
        private TextBox _tbScreening2Atd3;
        private Label _ulScreening2APD3;
        private TextBox _tbScreening2Au3;
        private Label _ulScreening2AU3;
        private Label _ulScreening2FL3;
        private TextBox _tbScreening2Fl3;
        private Label _ulScreening2HL3;
        private TextBox _tbScreening2Hl3;
        private TextBox _tbScreening2Ku2;
        private Label _ulScreening2FOD2;
        private TextBox _tbScreening2Fod2;
        private Label _ulScreening2BPD2;
        private TextBox _tbScreening2Bpd2;
        private Label _ulScreening2KU2;
        private TextBox _tbScreening2Apd2;
        private Label _ulScreening2ATD2;
        private TextBox _tbScreening2Atd2;
        private Label _ulScreening2APD2;
        private TextBox _tbScreening2Au2;
        private Label _ulScreening2AU2;
        private Label _ulScreening2FL2;
        private TextBox _tbScreening2Fl2;
        private Label _ulScreening2HL2;
        private TextBox _tbScreening2Hl2;

        #region Constructors
        /// <summary>
        /// Builds the controls and wires the standard-values button but assigns no data, so _Doc
        /// remains null.
        /// </summary>
        public UltraschallScreening2UC()
        {
            InitializeComponent();
            untersuchungsstatusUC1._btgbUntersuchungsstatusStandardwerte.Click += new EventHandler(_btgbUntersuchungsstatusStandardwerte_Click);
        }

        /// <summary>
        /// pMutterpass must not be null; the first statement reads its UltraschallS2Instance.
        /// </summary>
        public UltraschallScreening2UC(MutterpassDocument pMutterpass)
        {
            InitializeComponent();
            _bsUltraschallScreening2.DataSource = pMutterpass.UltraschallS2Instance;
            _errorProvider.DataSource = _bsUltraschallScreening2;
            _bsMutterpass.DataSource = pMutterpass;
            _Doc = pMutterpass;
            untersuchungsstatusUC1._btgbUntersuchungsstatusStandardwerte.Click += new EventHandler(_btgbUntersuchungsstatusStandardwerte_Click);
            // The three status radio buttons bind directly to the instance rather than through the
            // binding source.
            untersuchungsstatusUC1._rbUntersuchungsstatusAuswahlMit.DataBindings.Add("Checked", pMutterpass.UltraschallS2Instance, "UltraschallS2BOUntersuchungsstatusMit");
            untersuchungsstatusUC1._rbUntersuchungsstatusAuswahlOhne.DataBindings.Add("Checked", pMutterpass.UltraschallS2Instance, "UltraschallS2BOUntersuchungsstatusOhne");
            untersuchungsstatusUC1._rbUntersuchungsstatusAuswahlOffen.DataBindings.Add("Checked", pMutterpass.UltraschallS2Instance, "UltraschallS2BOUntersuchungsstatusOffen");
            // Checking the box here fires _chUnterschriftDesArztes_CheckedChanged, which already
            // updates visibility and fills the signature; the explicit SetSignatureVisible call
            // covers the unchecked case, where no event fires.
            SetSignature(pMutterpass);
            SetSignatureVisible();
            // Rules out dates after the day the control was built.
            _dtpScreening2Datum.MaxDate = DateTime.Today;
            UserControlUtil.RenewMaxDateOnEnter(_dtpScreening2Datum);
            // Applies the enable state for the extra children once at start rather than waiting
            // for a CheckedChanged event.
            EnableDisableFields(_chScreening2Einling.Checked);
        }
        #endregion

        #region Visible
        /// <summary>
        /// Title, first name, last name and their label are shown or hidden together, following the
        /// signature checkbox.
        /// </summary>
        private void SetSignatureVisible()
        {
            if (_chScreening2UnterschriftDesArztes.Checked)
            {
                _tbScreening2Arzt.Visible = true;
                _tbScreening2ArztTitel.Visible = true;
                _tbScreening2ArztVorname.Visible = true;
                _ulScreening2Arzt.Visible = true;
            }
            else
            {
                _tbScreening2Arzt.Visible = false;
                _tbScreening2ArztTitel.Visible = false;
                _tbScreening2ArztVorname.Visible = false;
                _ulScreening2Arzt.Visible = false;
            }
        }

        /// <summary>
        /// Setzt das gesetzt sein des Unterschriftscheckboxes
        /// </summary>
        private void SetSignature(MutterpassDocument data)
        {
            // A null document, a null instance, or a null or empty AuthorLastName leaves the box
            // as it is; this method only ever checks it and never unchecks it.
            if (data != null && data.UltraschallS2Instance != null && data.UltraschallS2Instance.AuthorLastName != null && !string.Empty.Equals(data.UltraschallS2Instance.AuthorLastName))
            {
                _chScreening2UnterschriftDesArztes.Checked = true;
            }
        }

        /// <summary>
        /// Writes the author data only while the box is checked; unchecking hides the fields but
        /// does not clear them here.
        /// </summary>
        private void FillSignature()
        {
            if (_chScreening2UnterschriftDesArztes.Checked)
            {
                ((UltraschallScreening2)_bsUltraschallScreening2.DataSource).FillSignature();
            }
        }

        /// <summary>
        /// When isEinling is true, the measurement boxes of the second and third child rows are
        /// disabled, for example Bpd2 and Bpd3. The first row stays enabled. Values already entered
        /// are kept.
        /// </summary>
        private void EnableDisableFields(bool isEinling)
        {
            _tbScreening2Apd2.Enabled = !isEinling;
            _tbScreening2Apd3.Enabled = !isEinling;
            _tbScreening2Atd2.Enabled = !isEinling;
            _tbScreening2Atd3.Enabled = !isEinling;
            _tbScreening2Au2.Enabled = !isEinling;
            _tbScreening2Au3.Enabled = !isEinling;
            _tbScreening2Bpd2.Enabled = !isEinling;
            _tbScreening2Bpd3.Enabled = !isEinling;
            _tbScreening2Fl2.Enabled = !isEinling;
            _tbScreening2Fl3.Enabled = !isEinling;
            _tbScreening2Fod2.Enabled = !isEinling;
            _tbScreening2Fod3.Enabled = !isEinling;
            _tbScreening2Hl2.Enabled = !isEinling;
            _tbScreening2Hl3.Enabled = !isEinling;
            _tbScreening2Ku2.Enabled = !isEinling;
            _tbScreening2Ku3.Enabled = !isEinling;
        }

        /// <summary>
        /// Resets the screening to its default status values when the status control's
        /// standard-values button is clicked.
        /// </summary>
        private void _btgbUntersuchungsstatusStandardwerte_Click(object sender, EventArgs e)
        {
            ((UltraschallScreening2)_bsUltraschallScreening2.DataSource).SetUltraschallS2BODefaults();
        }

        /// <summary>
        /// Loads the ATD values from _Doc and warns if any lie outside the chart range, but still
        /// shows the chart. Any exception, including the one thrown for a null _Doc, is caught and
        /// shown as an error dialog.
        /// </summary>
        private void _btNormkurveATD_Click(object sender, EventArgs e)
        {
            NormkurvenUtility normkurven = new NormkurvenUtility();

            try
            {
                if (_Doc != null)
                {
                    normkurven.MessWerte = normkurven.GetNormkurvenValuesATD(_Doc);
                    if (normkurven.ValueOutOfRange)
                    {
                        MessageBox.Show(this.ParentForm, SR.ChartMessage_Range, SR.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    NormkurvenForm normkurvenForm = new NormkurvenForm();
                    // The window is 30 pixels taller than the image (550 against 520), matching
                    // the other two charts (520/500 and 730/700).
                    normkurvenForm.Size = new Size(541, 550);
                    normkurvenForm.Text = "Normkurve für den fetalen Wachstumsverlauf";
                    normkurven.ImageHeight = 520;
                    normkurvenForm._pBNormkurve.Image = normkurven.CreateChart("FetalerWachstumsverlaufATD");
                    normkurvenForm.Show(this.ParentForm);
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
        /// Same flow as the ATD chart, but with BPD values and a shorter image.
        /// </summary>
        private void _btNormkurvenBPD_Click(object sender, EventArgs e)
        {
            NormkurvenUtility normkurven = new NormkurvenUtility();

            try
            {
                if (_Doc != null)
                {
                    normkurven.MessWerte = normkurven.GetNormkurvenValuesBPD(_Doc);
                    if (normkurven.ValueOutOfRange)
                    {
                        MessageBox.Show(this.ParentForm, SR.ChartMessage_Range, SR.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    NormkurvenForm normkurvenForm = new NormkurvenForm();
                    normkurvenForm.Size = new Size(541, 520);
                    normkurvenForm.Text = "Normkurve für den fetalen Wachstumsverlauf";
                    normkurven.ImageHeight = 500;
                    normkurvenForm._pBNormkurve.Image = normkurven.CreateChart("FetalerWachstumsverlaufBPD");
                    normkurvenForm.Show(this.ParentForm);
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
        /// If the status is still open, defaults are applied first; visibility and signature
        /// filling follow. This also runs when SetSignature checks the box during construction.
        /// </summary>
        private void _chUnterschriftDesArztes_CheckedChanged(object sender, EventArgs e)
        {
            if (((UltraschallScreening2)_bsUltraschallScreening2.DataSource).UltraschallS2BOUntersuchungsstatusOffen)
            {
                ((UltraschallScreening2)_bsUltraschallScreening2.DataSource).SetUltraschallS2BODefaults();
            }
            SetSignatureVisible();
            FillSignature();
        }

        /// <summary>
        /// Combined chart: ATD values are followed by BPD values with a vertical offset in the same
        /// list, and SSL values go into a separate list. The range warning is checked once, after
        /// all three sets are loaded.
        /// </summary>
        private void _btNormkurven_Click(object sender, EventArgs e)
        {
            NormkurvenUtility normkurven = new NormkurvenUtility();

            try
            {
                if (_Doc != null)
                {
                    normkurven.MessWerte = normkurven.GetNormkurvenValuesATD(_Doc);
                    normkurven.MessWerte.AddRange(normkurven.GetNormkurvenValuesBPDinklVertOffset(_Doc, "FetalerWachstumsverlaufALL"));
                    normkurven.SslMessWerte = normkurven.GetNormkurvenValuesSSL(_Doc);
                    if (normkurven.ValueOutOfRange)
                    {
                        MessageBox.Show(this.ParentForm, SR.ChartMessage_Range, SR.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    NormkurvenForm normkurvenForm = new NormkurvenForm();
                    normkurvenForm.Size = new Size(541, 730);
                    normkurvenForm.Text = "Normkurven für den fetalen Wachstumsverlauf";
                    normkurven.ImageHeight = 700;
                    normkurvenForm._pBNormkurve.Image = normkurven.CreateChart("FetalerWachstumsverlaufALL");
                    normkurvenForm.Show(this.ParentForm);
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
        /// Unchecking a radio button also raises CheckedChanged, so only the button that becomes
        /// checked writes the value; each switch sets Screening2InCm once, to false here.
        /// </summary>
        private void _rbMm_CheckedChanged(object sender, EventArgs e)
        {
            if (_rbMm.Checked) 
            {
                ((UltraschallScreening2)_bsUltraschallScreening2.DataSource).Screening2InCm = false;
            }
        }

        /// <summary>
        /// Counterpart of the mm handler; the cm button becoming checked sets Screening2InCm to
        /// true.
        /// </summary>
        private void _rbCm_CheckedChanged(object sender, EventArgs e)
        {
            if (_rbCm.Checked)
            {
                ((UltraschallScreening2)_bsUltraschallScreening2.DataSource).Screening2InCm = true;
            }
        }

        /// <summary>
        /// Re-applies the enable state of the second and third child rows each time the
        /// single-fetus box is toggled.
        /// </summary>
        private void _chScreening2Einling_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableFields(_chScreening2Einling.Checked);
        }
        #endregion

        /// <summary>
        /// Disposes the container, and with it the two BindingSources created on it, before base
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Lays out and binds all controls. Measurement boxes allow four characters and carry the
        /// Tag "Integer". The combo boxes write their selection back as soon as it changes
        /// (OnPropertyChanged). Until the constructor assigns the document, the binding sources
        /// hold only design-time types.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._dgBildanhang = new OpenFileDialog();
            this._gbScreening2 = new GroupBox();
            this._gbScreening2AngabenZumKind = new GroupBox();
            this._tbScreening2Ku3 = new TextBox();
            this._bsUltraschallScreening2 = new BindingSource(this.components);
            this._ulScreening2FOD3 = new Label();
            this._tbScreening2Fod3 = new TextBox();
            this._ulScreening2BPD3 = new Label();
            this._tbScreening2Bpd3 = new TextBox();
            this._ulScreening2KU3 = new Label();
            this._tbScreening2Apd3 = new TextBox();
            this._ulScreening2ATD3 = new Label();
            this._tbScreening2Atd3 = new TextBox();
            this._ulScreening2APD3 = new Label();
            this._tbScreening2Au3 = new TextBox();
            this._ulScreening2AU3 = new Label();
            this._ulScreening2FL3 = new Label();
            this._tbScreening2Fl3 = new TextBox();
            this._ulScreening2HL3 = new Label();
            this._tbScreening2Hl3 = new TextBox();
            this._tbScreening2Ku2 = new TextBox();
            this._ulScreening2FOD2 = new Label();
            this._tbScreening2Fod2 = new TextBox();
            this._ulScreening2BPD2 = new Label();
            this._tbScreening2Bpd2 = new TextBox();
            this._ulScreening2KU2 = new Label();
            this._tbScreening2Apd2 = new TextBox();
            this._ulScreening2ATD2 = new Label();
            this._tbScreening2Atd2 = new TextBox();
            this._ulScreening2APD2 = new Label();
            this._tbScreening2Au2 = new TextBox();
            this._ulScreening2AU2 = new Label();
            this._ulScreening2FL2 = new Label();
            this._tbScreening2Fl2 = new TextBox();
            this._ulScreening2HL2 = new Label();
            this._tbScreening2Hl2 = new TextBox();
            this._pnMasseinheit = new Panel();
            this._rbMm = new RadioButton();
            this._rbCm = new RadioButton();
            this._tbScreening2Ku = new TextBox();
            this._ulScreening2FOD = new Label();
            this._tbScreening2Fod = new TextBox();
            this._ulScreening2BPD = new Label();
            this._tbScreening2Bpd = new TextBox();
            this._ulScreening2KU = new Label();
            this._tbScreening2Apd = new TextBox();
            this._ulScreening2ATD = new Label();
            this._tbScreening2Atd = new TextBox();
            this._ulScreening2APD = new Label();
            this._tbScreening2Au = new TextBox();
            this._ulScreening2AU = new Label();
            this._ulScreening2FL = new Label();
            this._tbScreening2Fl = new TextBox();
            this._ulScreening2HL = new Label();
            this._tbScreening2Hl = new TextBox();
            this._btNormkurven = new Button();
            this._chScreening2UnterschriftDesArztes = new CheckBox();
            this._tbScreening2SswKorrigiertTage = new TextBox();
            this._ulScreening2Separator = new Label();
            this._btNormkurvenBPD = new Button();
            this.untersuchungsstatusUC1 = new UntersuchungsstatusUC();
            this._btScreening2NormkurvenATD = new Button();
            this._tbScreening2Bemerkung = new TextBox();
            this._tbScreening2PlazentalokationKommentar = new TextBox();
            this._dtpScreening2Datum = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._ulScreening2ZeitgerechteEntw = new Label();
            this._cbScreening2ZeitgerechteEntwicklung = new ComboBox();
            this._ulScreening2Konsiliaruntersuchung = new Label();
            this._chScreening2KonsiliaruntersuchungVeranlasst = new CheckBox();
            this._ulScreening2Plazenta = new Label();
            this._cbScreening2Plazentalokation = new ComboBox();
            this._tbScreening2ArztTitel = new TextBox();
            this._tbScreening2ArztVorname = new TextBox();
            this._tbScreening2Arzt = new TextBox();
            this._ulScreening2Arzt = new Label();
            this._gbScreening2Kontroll = new GroupBox();
            this._chScreening2Bewegung = new CheckBox();
            this._ulScreening2Bewegung = new Label();
            this._chScreening2Herztaetigkeit = new CheckBox();
            this._ulScreening2Herztaetigkeit = new Label();
            this._chScreening2FetalerStrukturen = new CheckBox();
            this._ulScreening2FetaleStrukturen = new Label();
            this._chScreening2Koerperumriss = new CheckBox();
            this._ulScreening2Koerperumriss = new Label();
            this._chScreening2KoerperlicheEntwicklung = new CheckBox();
            this._ulScreening2KoerperEntwicklung = new Label();
            this._chScreening2Fruchtwassermenge = new CheckBox();
            this._ulScreening2Fruchtwassermenge = new Label();
            this._ulScreening2Bemerkungen = new Label();
            this._tbScreening2SswKorrigiertWochen = new TextBox();
            this._ulScreening2KorrigierteSSW = new Label();
            this._tbScreening2RechnerischeSsw = new TextBox();
            this._ulScreening2RechnerischeSSSW = new Label();
            this._chScreening2Lebenszeichen = new CheckBox();
            this._ulScreening2Einling = new Label();
            this._ulScreening2Lebenszeichen = new Label();
            this._chScreening2Einling = new CheckBox();
            this._bsMutterpass = new BindingSource(this.components);
            this._gbScreening2.SuspendLayout();
            this._gbScreening2AngabenZumKind.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsUltraschallScreening2)).BeginInit();
            this._pnMasseinheit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpScreening2Datum)).BeginInit();
            this._gbScreening2Kontroll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsMutterpass)).BeginInit();
            this.SuspendLayout();
            // 
            // _dgBildanhang
            // 
            this._dgBildanhang.FileName = "openFileDialog1";
            // 
            // _gbScreening2
            // 
            this._gbScreening2.Controls.Add(this._gbScreening2AngabenZumKind);
            this._gbScreening2.Controls.Add(this._btNormkurven);
            this._gbScreening2.Controls.Add(this._chScreening2UnterschriftDesArztes);
            this._gbScreening2.Controls.Add(this._tbScreening2SswKorrigiertTage);
            this._gbScreening2.Controls.Add(this._ulScreening2Separator);
            this._gbScreening2.Controls.Add(this._btNormkurvenBPD);
            this._gbScreening2.Controls.Add(this.untersuchungsstatusUC1);
            this._gbScreening2.Controls.Add(this._btScreening2NormkurvenATD);
            this._gbScreening2.Controls.Add(this._tbScreening2Bemerkung);
            this._gbScreening2.Controls.Add(this._tbScreening2PlazentalokationKommentar);
            this._gbScreening2.Controls.Add(this._dtpScreening2Datum);
            this._gbScreening2.Controls.Add(this._ulScreening2ZeitgerechteEntw);
            this._gbScreening2.Controls.Add(this._cbScreening2ZeitgerechteEntwicklung);
            this._gbScreening2.Controls.Add(this._ulScreening2Konsiliaruntersuchung);
            this._gbScreening2.Controls.Add(this._chScreening2KonsiliaruntersuchungVeranlasst);
            this._gbScreening2.Controls.Add(this._ulScreening2Plazenta);
            this._gbScreening2.Controls.Add(this._cbScreening2Plazentalokation);
            this._gbScreening2.Controls.Add(this._tbScreening2ArztTitel);
            this._gbScreening2.Controls.Add(this._tbScreening2ArztVorname);
            this._gbScreening2.Controls.Add(this._tbScreening2Arzt);
            this._gbScreening2.Controls.Add(this._ulScreening2Arzt);
            this._gbScreening2.Controls.Add(this._gbScreening2Kontroll);
            this._gbScreening2.Controls.Add(this._ulScreening2Bemerkungen);
            this._gbScreening2.Controls.Add(this._tbScreening2SswKorrigiertWochen);
            this._gbScreening2.Controls.Add(this._ulScreening2KorrigierteSSW);
            this._gbScreening2.Controls.Add(this._tbScreening2RechnerischeSsw);
            this._gbScreening2.Controls.Add(this._ulScreening2RechnerischeSSSW);
            this._gbScreening2.Controls.Add(this._chScreening2Lebenszeichen);
            this._gbScreening2.Controls.Add(this._ulScreening2Einling);
            this._gbScreening2.Controls.Add(this._ulScreening2Lebenszeichen);
            this._gbScreening2.Controls.Add(this._chScreening2Einling);
            this._gbScreening2.Location = new Point(0, 0);
            this._gbScreening2.Name = "_gbScreening2";
            this._gbScreening2.Size = new Size(755, 518);
            this._gbScreening2.TabIndex = 0;
            this._gbScreening2.TabStop = false;
            this._gbScreening2.Text = "II. Screening 19. - 22. SSW";
            // 
            // _gbScreening2AngabenZumKind
            // 
            this._gbScreening2AngabenZumKind.Controls.Add(this._tbScreening2Ku3);
            this._gbScreening2AngabenZumKind.Controls.Add(this._ulScreening2FOD3);
            this._gbScreening2AngabenZumKind.Controls.Add(this._tbScreening2Fod3);
            this._gbScreening2AngabenZumKind.Controls.Add(this._ulScreening2BPD3);
            this._gbScreening2AngabenZumKind.Controls.Add(this._tbScreening2Bpd3);
            this._gbScreening2AngabenZumKind.Controls.Add(this._ulScreening2KU3);
            this._gbScreening2AngabenZumKind.Controls.Add(this._tbScreening2Apd3);
            this._gbScreening2AngabenZumKind.Controls.Add(this._ulScreening2ATD3);
            this._gbScreening2AngabenZumKind.Controls.Add(this._tbScreening2Atd3);
            this._gbScreening2AngabenZumKind.Controls.Add(this._ulScreening2APD3);
            this._gbScreening2AngabenZumKind.Controls.Add(this._tbScreening2Au3);
            this._gbScreening2AngabenZumKind.Controls.Add(this._ulScreening2AU3);
            this._gbScreening2AngabenZumKind.Controls.Add(this._ulScreening2FL3);
            this._gbScreening2AngabenZumKind.Controls.Add(this._tbScreening2Fl3);
            this._gbScreening2AngabenZumKind.Controls.Add(this._ulScreening2HL3);
            this._gbScreening2AngabenZumKind.Controls.Add(this._tbScreening2Hl3);
            this._gbScreening2AngabenZumKind.Controls.Add(this._tbScreening2Ku2);
            this._gbScreening2AngabenZumKind.Controls.Add(this._ulScreening2FOD2);
            this._gbScreening2AngabenZumKind.Controls.Add(this._tbScreening2Fod2);
            this._gbScreening2AngabenZumKind.Controls.Add(this._ulScreening2BPD2);
            this._gbScreening2AngabenZumKind.Controls.Add(this._tbScreening2Bpd2);
            this._gbScreening2AngabenZumKind.Controls.Add(this._ulScreening2KU2);
            this._gbScreening2AngabenZumKind.Controls.Add(this._tbScreening2Apd2);
            this._gbScreening2AngabenZumKind.Controls.Add(this._ulScreening2ATD2);
            this._gbScreening2AngabenZumKind.Controls.Add(this._tbScreening2Atd2);
            this._gbScreening2AngabenZumKind.Controls.Add(this._ulScreening2APD2);
            this._gbScreening2AngabenZumKind.Controls.Add(this._tbScreening2Au2);
            this._gbScreening2AngabenZumKind.Controls.Add(this._ulScreening2AU2);
            this._gbScreening2AngabenZumKind.Controls.Add(this._ulScreening2FL2);
            this._gbScreening2AngabenZumKind.Controls.Add(this._tbScreening2Fl2);
            this._gbScreening2AngabenZumKind.Controls.Add(this._ulScreening2HL2);
            this._gbScreening2AngabenZumKind.Controls.Add(this._tbScreening2Hl2);
            this._gbScreening2AngabenZumKind.Controls.Add(this._pnMasseinheit);
            this._gbScreening2AngabenZumKind.Controls.Add(this._tbScreening2Ku);
            this._gbScreening2AngabenZumKind.Controls.Add(this._ulScreening2FOD);
            this._gbScreening2AngabenZumKind.Controls.Add(this._tbScreening2Fod);
            this._gbScreening2AngabenZumKind.Controls.Add(this._ulScreening2BPD);
            this._gbScreening2AngabenZumKind.Controls.Add(this._tbScreening2Bpd);
            this._gbScreening2AngabenZumKind.Controls.Add(this._ulScreening2KU);
            this._gbScreening2AngabenZumKind.Controls.Add(this._tbScreening2Apd);
            this._gbScreening2AngabenZumKind.Controls.Add(this._ulScreening2ATD);
            this._gbScreening2AngabenZumKind.Controls.Add(this._tbScreening2Atd);
            this._gbScreening2AngabenZumKind.Controls.Add(this._ulScreening2APD);
            this._gbScreening2AngabenZumKind.Controls.Add(this._tbScreening2Au);
            this._gbScreening2AngabenZumKind.Controls.Add(this._ulScreening2AU);
            this._gbScreening2AngabenZumKind.Controls.Add(this._ulScreening2FL);
            this._gbScreening2AngabenZumKind.Controls.Add(this._tbScreening2Fl);
            this._gbScreening2AngabenZumKind.Controls.Add(this._ulScreening2HL);
            this._gbScreening2AngabenZumKind.Controls.Add(this._tbScreening2Hl);
            this._gbScreening2AngabenZumKind.Location = new Point(5, 277);
            this._gbScreening2AngabenZumKind.Name = "_gbScreening2AngabenZumKind";
            this._gbScreening2AngabenZumKind.Size = new Size(744, 145);
            this._gbScreening2AngabenZumKind.TabIndex = 16;
            this._gbScreening2AngabenZumKind.TabStop = false;
            this._gbScreening2AngabenZumKind.Text = "Angaben zum Kind/den Kindern";
            // 
            // _tbScreening2Ku3
            // 
            this._tbScreening2Ku3.DataBindings.Add(new Binding("Text", this._bsUltraschallScreening2, "Screening2Ku3", true));
            this._tbScreening2Ku3.Font = new Font("Courier New", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._tbScreening2Ku3.Location = new Point(226, 111);
            this._tbScreening2Ku3.MaxLength = 4;
            this._tbScreening2Ku3.Name = "_tbScreening2Ku3";
            this._tbScreening2Ku3.Size = new Size(45, 24);
            this._tbScreening2Ku3.TabIndex = 19;
            this._tbScreening2Ku3.Tag = "Integer";
            // 
            // _bsUltraschallScreening2
            // 
            this._bsUltraschallScreening2.DataSource = typeof(UltraschallScreening2);
            // 
            // _ulScreening2FOD3
            // 
            this._ulScreening2FOD3.AutoSize = true;
            this._ulScreening2FOD3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._ulScreening2FOD3.Location = new Point(102, 117);
            this._ulScreening2FOD3.Name = "_ulScreening2FOD3";
            this._ulScreening2FOD3.Size = new Size(29, 13);
            this._ulScreening2FOD3.TabIndex = 70;
            this._ulScreening2FOD3.Text = "FOD";
            // 
            // _tbScreening2Fod3
            // 
            this._tbScreening2Fod3.DataBindings.Add(new Binding("Text", this._bsUltraschallScreening2, "Screening2Fod3", true));
            this._tbScreening2Fod3.Font = new Font("Courier New", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._tbScreening2Fod3.Location = new Point(137, 111);
            this._tbScreening2Fod3.MaxLength = 4;
            this._tbScreening2Fod3.Name = "_tbScreening2Fod3";
            this._tbScreening2Fod3.Size = new Size(45, 24);
            this._tbScreening2Fod3.TabIndex = 18;
            this._tbScreening2Fod3.Tag = "Integer";
            // 
            // _ulScreening2BPD3
            // 
            this._ulScreening2BPD3.AutoSize = true;
            this._ulScreening2BPD3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._ulScreening2BPD3.Location = new Point(6, 117);
            this._ulScreening2BPD3.Name = "_ulScreening2BPD3";
            this._ulScreening2BPD3.Size = new Size(29, 13);
            this._ulScreening2BPD3.TabIndex = 75;
            this._ulScreening2BPD3.Text = "BPD";
            // 
            // _tbScreening2Bpd3
            // 
            this._tbScreening2Bpd3.DataBindings.Add(new Binding("Text", this._bsUltraschallScreening2, "Screening2Bpd3", true));
            this._tbScreening2Bpd3.Font = new Font("Courier New", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._tbScreening2Bpd3.Location = new Point(41, 111);
            this._tbScreening2Bpd3.MaxLength = 4;
            this._tbScreening2Bpd3.Name = "_tbScreening2Bpd3";
            this._tbScreening2Bpd3.Size = new Size(45, 24);
            this._tbScreening2Bpd3.TabIndex = 17;
            this._tbScreening2Bpd3.Tag = "Integer";
            // 
            // _ulScreening2KU3
            // 
            this._ulScreening2KU3.AutoSize = true;
            this._ulScreening2KU3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._ulScreening2KU3.Location = new Point(198, 117);
            this._ulScreening2KU3.Name = "_ulScreening2KU3";
            this._ulScreening2KU3.Size = new Size(22, 13);
            this._ulScreening2KU3.TabIndex = 73;
            this._ulScreening2KU3.Text = "KU";
            // 
            // _tbScreening2Apd3
            // 
            this._tbScreening2Apd3.DataBindings.Add(new Binding("Text", this._bsUltraschallScreening2, "Screening2Apd3", true));
            this._tbScreening2Apd3.Font = new Font("Courier New", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._tbScreening2Apd3.Location = new Point(418, 111);
            this._tbScreening2Apd3.MaxLength = 4;
            this._tbScreening2Apd3.Name = "_tbScreening2Apd3";
            this._tbScreening2Apd3.Size = new Size(45, 24);
            this._tbScreening2Apd3.TabIndex = 21;
            this._tbScreening2Apd3.Tag = "Integer";
            // 
            // _ulScreening2ATD3
            // 
            this._ulScreening2ATD3.AutoSize = true;
            this._ulScreening2ATD3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._ulScreening2ATD3.Location = new Point(287, 117);
            this._ulScreening2ATD3.Name = "_ulScreening2ATD3";
            this._ulScreening2ATD3.Size = new Size(29, 13);
            this._ulScreening2ATD3.TabIndex = 76;
            this._ulScreening2ATD3.Text = "ATD";
            // 
            // _tbScreening2Atd3
            // 
            this._tbScreening2Atd3.DataBindings.Add(new Binding("Text", this._bsUltraschallScreening2, "Screening2Atd3", true));
            this._tbScreening2Atd3.Font = new Font("Courier New", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._tbScreening2Atd3.Location = new Point(322, 111);
            this._tbScreening2Atd3.MaxLength = 4;
            this._tbScreening2Atd3.Name = "_tbScreening2Atd3";
            this._tbScreening2Atd3.Size = new Size(45, 24);
            this._tbScreening2Atd3.TabIndex = 20;
            this._tbScreening2Atd3.Tag = "Integer";
            // 
            // _ulScreening2APD3
            // 
            this._ulScreening2APD3.AutoSize = true;
            this._ulScreening2APD3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._ulScreening2APD3.Location = new Point(383, 117);
            this._ulScreening2APD3.Name = "_ulScreening2APD3";
            this._ulScreening2APD3.Size = new Size(29, 13);
            this._ulScreening2APD3.TabIndex = 71;
            this._ulScreening2APD3.Text = "APD";
            // 
            // _tbScreening2Au3
            // 
            this._tbScreening2Au3.DataBindings.Add(new Binding("Text", this._bsUltraschallScreening2, "Screening2Au3", true));
            this._tbScreening2Au3.Font = new Font("Courier New", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._tbScreening2Au3.Location = new Point(507, 111);
            this._tbScreening2Au3.MaxLength = 4;
            this._tbScreening2Au3.Name = "_tbScreening2Au3";
            this._tbScreening2Au3.Size = new Size(45, 24);
            this._tbScreening2Au3.TabIndex = 22;
            this._tbScreening2Au3.Tag = "Integer";
            // 
            // _ulScreening2AU3
            // 
            this._ulScreening2AU3.AutoSize = true;
            this._ulScreening2AU3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._ulScreening2AU3.Location = new Point(479, 117);
            this._ulScreening2AU3.Name = "_ulScreening2AU3";
            this._ulScreening2AU3.Size = new Size(22, 13);
            this._ulScreening2AU3.TabIndex = 74;
            this._ulScreening2AU3.Text = "AU";
            // 
            // _ulScreening2FL3
            // 
            this._ulScreening2FL3.AutoSize = true;
            this._ulScreening2FL3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._ulScreening2FL3.Location = new Point(568, 117);
            this._ulScreening2FL3.Name = "_ulScreening2FL3";
            this._ulScreening2FL3.Size = new Size(19, 13);
            this._ulScreening2FL3.TabIndex = 77;
            this._ulScreening2FL3.Text = "FL";
            // 
            // _tbScreening2Fl3
            // 
            this._tbScreening2Fl3.DataBindings.Add(new Binding("Text", this._bsUltraschallScreening2, "Screening2Fl3", true));
            this._tbScreening2Fl3.Font = new Font("Courier New", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._tbScreening2Fl3.Location = new Point(593, 111);
            this._tbScreening2Fl3.MaxLength = 4;
            this._tbScreening2Fl3.Name = "_tbScreening2Fl3";
            this._tbScreening2Fl3.Size = new Size(45, 24);
            this._tbScreening2Fl3.TabIndex = 23;
            this._tbScreening2Fl3.Tag = "Integer";
            // 
            // _ulScreening2HL3
            // 
            this._ulScreening2HL3.AutoSize = true;
            this._ulScreening2HL3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._ulScreening2HL3.Location = new Point(654, 117);
            this._ulScreening2HL3.Name = "_ulScreening2HL3";
            this._ulScreening2HL3.Size = new Size(21, 13);
            this._ulScreening2HL3.TabIndex = 72;
            this._ulScreening2HL3.Text = "HL";
            // 
            // _tbScreening2Hl3
            // 
            this._tbScreening2Hl3.DataBindings.Add(new Binding("Text", this._bsUltraschallScreening2, "Screening2Hl3", true));
            this._tbScreening2Hl3.Font = new Font("Courier New", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._tbScreening2Hl3.Location = new Point(681, 111);
            this._tbScreening2Hl3.MaxLength = 4;
            this._tbScreening2Hl3.Name = "_tbScreening2Hl3";
            this._tbScreening2Hl3.Size = new Size(45, 24);
            this._tbScreening2Hl3.TabIndex = 24;
            this._tbScreening2Hl3.Tag = "Integer";
            // 
            // _tbScreening2Ku2
            // 
            this._tbScreening2Ku2.DataBindings.Add(new Binding("Text", this._bsUltraschallScreening2, "Screening2Ku2", true));
            this._tbScreening2Ku2.Font = new Font("Courier New", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._tbScreening2Ku2.Location = new Point(226, 81);
            this._tbScreening2Ku2.MaxLength = 4;
            this._tbScreening2Ku2.Name = "_tbScreening2Ku2";
            this._tbScreening2Ku2.Size = new Size(45, 24);
            this._tbScreening2Ku2.TabIndex = 11;
            this._tbScreening2Ku2.Tag = "Integer";
            // 
            // _ulScreening2FOD2
            // 
            this._ulScreening2FOD2.AutoSize = true;
            this._ulScreening2FOD2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._ulScreening2FOD2.Location = new Point(102, 87);
            this._ulScreening2FOD2.Name = "_ulScreening2FOD2";
            this._ulScreening2FOD2.Size = new Size(29, 13);
            this._ulScreening2FOD2.TabIndex = 54;
            this._ulScreening2FOD2.Text = "FOD";
            // 
            // _tbScreening2Fod2
            // 
            this._tbScreening2Fod2.DataBindings.Add(new Binding("Text", this._bsUltraschallScreening2, "Screening2Fod2", true));
            this._tbScreening2Fod2.Font = new Font("Courier New", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._tbScreening2Fod2.Location = new Point(137, 81);
            this._tbScreening2Fod2.MaxLength = 4;
            this._tbScreening2Fod2.Name = "_tbScreening2Fod2";
            this._tbScreening2Fod2.Size = new Size(45, 24);
            this._tbScreening2Fod2.TabIndex = 10;
            this._tbScreening2Fod2.Tag = "Integer";
            // 
            // _ulScreening2BPD2
            // 
            this._ulScreening2BPD2.AutoSize = true;
            this._ulScreening2BPD2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._ulScreening2BPD2.Location = new Point(6, 87);
            this._ulScreening2BPD2.Name = "_ulScreening2BPD2";
            this._ulScreening2BPD2.Size = new Size(29, 13);
            this._ulScreening2BPD2.TabIndex = 59;
            this._ulScreening2BPD2.Text = "BPD";
            // 
            // _tbScreening2Bpd2
            // 
            this._tbScreening2Bpd2.AcceptsReturn = true;
            this._tbScreening2Bpd2.DataBindings.Add(new Binding("Text", this._bsUltraschallScreening2, "Screening2Bpd2", true));
            this._tbScreening2Bpd2.Font = new Font("Courier New", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._tbScreening2Bpd2.Location = new Point(41, 81);
            this._tbScreening2Bpd2.MaxLength = 4;
            this._tbScreening2Bpd2.Name = "_tbScreening2Bpd2";
            this._tbScreening2Bpd2.Size = new Size(45, 24);
            this._tbScreening2Bpd2.TabIndex = 9;
            this._tbScreening2Bpd2.Tag = "Integer";
            // 
            // _ulScreening2KU2
            // 
            this._ulScreening2KU2.AutoSize = true;
            this._ulScreening2KU2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._ulScreening2KU2.Location = new Point(198, 87);
            this._ulScreening2KU2.Name = "_ulScreening2KU2";
            this._ulScreening2KU2.Size = new Size(22, 13);
            this._ulScreening2KU2.TabIndex = 57;
            this._ulScreening2KU2.Text = "KU";
            // 
            // _tbScreening2Apd2
            // 
            this._tbScreening2Apd2.DataBindings.Add(new Binding("Text", this._bsUltraschallScreening2, "Screening2Apd2", true));
            this._tbScreening2Apd2.Font = new Font("Courier New", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._tbScreening2Apd2.Location = new Point(418, 81);
            this._tbScreening2Apd2.MaxLength = 4;
            this._tbScreening2Apd2.Name = "_tbScreening2Apd2";
            this._tbScreening2Apd2.Size = new Size(45, 24);
            this._tbScreening2Apd2.TabIndex = 13;
            this._tbScreening2Apd2.Tag = "Integer";
            // 
            // _ulScreening2ATD2
            // 
            this._ulScreening2ATD2.AutoSize = true;
            this._ulScreening2ATD2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._ulScreening2ATD2.Location = new Point(287, 87);
            this._ulScreening2ATD2.Name = "_ulScreening2ATD2";
            this._ulScreening2ATD2.Size = new Size(29, 13);
            this._ulScreening2ATD2.TabIndex = 60;
            this._ulScreening2ATD2.Text = "ATD";
            // 
            // _tbScreening2Atd2
            // 
            this._tbScreening2Atd2.AcceptsReturn = true;
            this._tbScreening2Atd2.DataBindings.Add(new Binding("Text", this._bsUltraschallScreening2, "Screening2Atd2", true));
            this._tbScreening2Atd2.Font = new Font("Courier New", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._tbScreening2Atd2.Location = new Point(322, 81);
            this._tbScreening2Atd2.MaxLength = 4;
            this._tbScreening2Atd2.Name = "_tbScreening2Atd2";
            this._tbScreening2Atd2.Size = new Size(45, 24);
            this._tbScreening2Atd2.TabIndex = 12;
            this._tbScreening2Atd2.Tag = "Integer";
            // 
            // _ulScreening2APD2
            // 
            this._ulScreening2APD2.AutoSize = true;
            this._ulScreening2APD2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._ulScreening2APD2.Location = new Point(383, 87);
            this._ulScreening2APD2.Name = "_ulScreening2APD2";
            this._ulScreening2APD2.Size = new Size(29, 13);
            this._ulScreening2APD2.TabIndex = 55;
            this._ulScreening2APD2.Text = "APD";
            // 
            // _tbScreening2Au2
            // 
            this._tbScreening2Au2.DataBindings.Add(new Binding("Text", this._bsUltraschallScreening2, "Screening2Au2", true));
            this._tbScreening2Au2.Font = new Font("Courier New", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._tbScreening2Au2.Location = new Point(507, 81);
            this._tbScreening2Au2.MaxLength = 4;
            this._tbScreening2Au2.Name = "_tbScreening2Au2";
            this._tbScreening2Au2.Size = new Size(45, 24);
            this._tbScreening2Au2.TabIndex = 14;
            this._tbScreening2Au2.Tag = "Integer";
            // 
            // _ulScreening2AU2
            // 
            this._ulScreening2AU2.AutoSize = true;
            this._ulScreening2AU2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._ulScreening2AU2.Location = new Point(479, 87);
            this._ulScreening2AU2.Name = "_ulScreening2AU2";
            this._ulScreening2AU2.Size = new Size(22, 13);
            this._ulScreening2AU2.TabIndex = 58;
            this._ulScreening2AU2.Text = "AU";
            // 
            // _ulScreening2FL2
            // 
            this._ulScreening2FL2.AutoSize = true;
            this._ulScreening2FL2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._ulScreening2FL2.Location = new Point(568, 87);
            this._ulScreening2FL2.Name = "_ulScreening2FL2";
            this._ulScreening2FL2.Size = new Size(19, 13);
            this._ulScreening2FL2.TabIndex = 61;
            this._ulScreening2FL2.Text = "FL";
            // 
            // _tbScreening2Fl2
            // 
            this._tbScreening2Fl2.DataBindings.Add(new Binding("Text", this._bsUltraschallScreening2, "Screening2Fl2", true));
            this._tbScreening2Fl2.Font = new Font("Courier New", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._tbScreening2Fl2.Location = new Point(593, 81);
            this._tbScreening2Fl2.MaxLength = 4;
            this._tbScreening2Fl2.Name = "_tbScreening2Fl2";
            this._tbScreening2Fl2.Size = new Size(45, 24);
            this._tbScreening2Fl2.TabIndex = 15;
            this._tbScreening2Fl2.Tag = "Integer";
            // 
            // _ulScreening2HL2
            // 
            this._ulScreening2HL2.AutoSize = true;
            this._ulScreening2HL2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._ulScreening2HL2.Location = new Point(654, 87);
            this._ulScreening2HL2.Name = "_ulScreening2HL2";
            this._ulScreening2HL2.Size = new Size(21, 13);
            this._ulScreening2HL2.TabIndex = 56;
            this._ulScreening2HL2.Text = "HL";
            // 
            // _tbScreening2Hl2
            // 
            this._tbScreening2Hl2.DataBindings.Add(new Binding("Text", this._bsUltraschallScreening2, "Screening2Hl2", true));
            this._tbScreening2Hl2.Font = new Font("Courier New", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._tbScreening2Hl2.Location = new Point(681, 81);
            this._tbScreening2Hl2.MaxLength = 4;
            this._tbScreening2Hl2.Name = "_tbScreening2Hl2";
            this._tbScreening2Hl2.Size = new Size(45, 24);
            this._tbScreening2Hl2.TabIndex = 16;
            this._tbScreening2Hl2.Tag = "Integer";
            // 
            // _pnMasseinheit
            // 
            this._pnMasseinheit.Controls.Add(this._rbMm);
            this._pnMasseinheit.Controls.Add(this._rbCm);
            this._pnMasseinheit.Location = new Point(6, 19);
            this._pnMasseinheit.Name = "_pnMasseinheit";
            this._pnMasseinheit.Size = new Size(84, 27);
            this._pnMasseinheit.TabIndex = 0;
            // 
            // _rbMm
            // 
            this._rbMm.AutoSize = true;
            this._rbMm.DataBindings.Add(new Binding("Checked", this._bsUltraschallScreening2, "Screening2InMm", true));
            this._rbMm.Location = new Point(45, 3);
            this._rbMm.Name = "_rbMm";
            this._rbMm.Size = new Size(41, 17);
            this._rbMm.TabIndex = 2;
            this._rbMm.TabStop = true;
            this._rbMm.Text = "mm";
            this._rbMm.UseVisualStyleBackColor = true;
            this._rbMm.CheckedChanged += new EventHandler(this._rbMm_CheckedChanged);
            // 
            // _rbCm
            // 
            this._rbCm.AutoSize = true;
            this._rbCm.DataBindings.Add(new Binding("Checked", this._bsUltraschallScreening2, "Screening2InCm", true));
            this._rbCm.Location = new Point(3, 3);
            this._rbCm.Name = "_rbCm";
            this._rbCm.Size = new Size(39, 17);
            this._rbCm.TabIndex = 1;
            this._rbCm.TabStop = true;
            this._rbCm.Text = "cm";
            this._rbCm.UseVisualStyleBackColor = true;
            this._rbCm.CheckedChanged += new EventHandler(this._rbCm_CheckedChanged);
            // 
            // _tbScreening2Ku
            // 
            this._tbScreening2Ku.DataBindings.Add(new Binding("Text", this._bsUltraschallScreening2, "Screening2Ku1", true));
            this._tbScreening2Ku.Font = new Font("Courier New", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._tbScreening2Ku.Location = new Point(226, 51);
            this._tbScreening2Ku.MaxLength = 4;
            this._tbScreening2Ku.Name = "_tbScreening2Ku";
            this._tbScreening2Ku.Size = new Size(45, 24);
            this._tbScreening2Ku.TabIndex = 3;
            this._tbScreening2Ku.Tag = "Integer";
            // 
            // _ulScreening2FOD
            // 
            this._ulScreening2FOD.AutoSize = true;
            this._ulScreening2FOD.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._ulScreening2FOD.Location = new Point(102, 57);
            this._ulScreening2FOD.Name = "_ulScreening2FOD";
            this._ulScreening2FOD.Size = new Size(29, 13);
            this._ulScreening2FOD.TabIndex = 27;
            this._ulScreening2FOD.Text = "FOD";
            // 
            // _tbScreening2Fod
            // 
            this._tbScreening2Fod.DataBindings.Add(new Binding("Text", this._bsUltraschallScreening2, "Screening2Fod1", true));
            this._tbScreening2Fod.Font = new Font("Courier New", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._tbScreening2Fod.Location = new Point(137, 51);
            this._tbScreening2Fod.MaxLength = 4;
            this._tbScreening2Fod.Name = "_tbScreening2Fod";
            this._tbScreening2Fod.Size = new Size(45, 24);
            this._tbScreening2Fod.TabIndex = 2;
            this._tbScreening2Fod.Tag = "Integer";
            // 
            // _ulScreening2BPD
            // 
            this._ulScreening2BPD.AutoSize = true;
            this._ulScreening2BPD.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._ulScreening2BPD.Location = new Point(6, 57);
            this._ulScreening2BPD.Name = "_ulScreening2BPD";
            this._ulScreening2BPD.Size = new Size(29, 13);
            this._ulScreening2BPD.TabIndex = 39;
            this._ulScreening2BPD.Text = "BPD";
            // 
            // _tbScreening2Bpd
            // 
            this._tbScreening2Bpd.DataBindings.Add(new Binding("Text", this._bsUltraschallScreening2, "Screening2Bpd1", true));
            this._tbScreening2Bpd.Font = new Font("Courier New", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._tbScreening2Bpd.Location = new Point(41, 51);
            this._tbScreening2Bpd.MaxLength = 4;
            this._tbScreening2Bpd.Name = "_tbScreening2Bpd";
            this._tbScreening2Bpd.Size = new Size(45, 24);
            this._tbScreening2Bpd.TabIndex = 1;
            this._tbScreening2Bpd.Tag = "Integer";
            // 
            // _ulScreening2KU
            // 
            this._ulScreening2KU.AutoSize = true;
            this._ulScreening2KU.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._ulScreening2KU.Location = new Point(198, 57);
            this._ulScreening2KU.Name = "_ulScreening2KU";
            this._ulScreening2KU.Size = new Size(22, 13);
            this._ulScreening2KU.TabIndex = 30;
            this._ulScreening2KU.Text = "KU";
            // 
            // _tbScreening2Apd
            // 
            this._tbScreening2Apd.DataBindings.Add(new Binding("Text", this._bsUltraschallScreening2, "Screening2Apd1", true));
            this._tbScreening2Apd.Font = new Font("Courier New", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._tbScreening2Apd.Location = new Point(418, 51);
            this._tbScreening2Apd.MaxLength = 4;
            this._tbScreening2Apd.Name = "_tbScreening2Apd";
            this._tbScreening2Apd.Size = new Size(45, 24);
            this._tbScreening2Apd.TabIndex = 5;
            this._tbScreening2Apd.Tag = "Integer";
            // 
            // _ulScreening2ATD
            // 
            this._ulScreening2ATD.AutoSize = true;
            this._ulScreening2ATD.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._ulScreening2ATD.Location = new Point(287, 57);
            this._ulScreening2ATD.Name = "_ulScreening2ATD";
            this._ulScreening2ATD.Size = new Size(29, 13);
            this._ulScreening2ATD.TabIndex = 40;
            this._ulScreening2ATD.Text = "ATD";
            // 
            // _tbScreening2Atd
            // 
            this._tbScreening2Atd.DataBindings.Add(new Binding("Text", this._bsUltraschallScreening2, "Screening2Atd1", true));
            this._tbScreening2Atd.Font = new Font("Courier New", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._tbScreening2Atd.Location = new Point(322, 51);
            this._tbScreening2Atd.MaxLength = 4;
            this._tbScreening2Atd.Name = "_tbScreening2Atd";
            this._tbScreening2Atd.Size = new Size(45, 24);
            this._tbScreening2Atd.TabIndex = 4;
            this._tbScreening2Atd.Tag = "Integer";
            // 
            // _ulScreening2APD
            // 
            this._ulScreening2APD.AutoSize = true;
            this._ulScreening2APD.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._ulScreening2APD.Location = new Point(383, 57);
            this._ulScreening2APD.Name = "_ulScreening2APD";
            this._ulScreening2APD.Size = new Size(29, 13);
            this._ulScreening2APD.TabIndex = 28;
            this._ulScreening2APD.Text = "APD";
            // 
            // _tbScreening2Au
            // 
            this._tbScreening2Au.DataBindings.Add(new Binding("Text", this._bsUltraschallScreening2, "Screening2Au1", true));
            this._tbScreening2Au.Font = new Font("Courier New", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._tbScreening2Au.Location = new Point(507, 51);
            this._tbScreening2Au.MaxLength = 4;
            this._tbScreening2Au.Name = "_tbScreening2Au";
            this._tbScreening2Au.Size = new Size(45, 24);
            this._tbScreening2Au.TabIndex = 6;
            this._tbScreening2Au.Tag = "Integer";
            // 
            // _ulScreening2AU
            // 
            this._ulScreening2AU.AutoSize = true;
            this._ulScreening2AU.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._ulScreening2AU.Location = new Point(479, 57);
            this._ulScreening2AU.Name = "_ulScreening2AU";
            this._ulScreening2AU.Size = new Size(22, 13);
            this._ulScreening2AU.TabIndex = 31;
            this._ulScreening2AU.Text = "AU";
            // 
            // _ulScreening2FL
            // 
            this._ulScreening2FL.AutoSize = true;
            this._ulScreening2FL.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._ulScreening2FL.Location = new Point(568, 57);
            this._ulScreening2FL.Name = "_ulScreening2FL";
            this._ulScreening2FL.Size = new Size(19, 13);
            this._ulScreening2FL.TabIndex = 41;
            this._ulScreening2FL.Text = "FL";
            // 
            // _tbScreening2Fl
            // 
            this._tbScreening2Fl.DataBindings.Add(new Binding("Text", this._bsUltraschallScreening2, "Screening2Fl1", true));
            this._tbScreening2Fl.Font = new Font("Courier New", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._tbScreening2Fl.Location = new Point(593, 51);
            this._tbScreening2Fl.MaxLength = 4;
            this._tbScreening2Fl.Name = "_tbScreening2Fl";
            this._tbScreening2Fl.Size = new Size(45, 24);
            this._tbScreening2Fl.TabIndex = 7;
            this._tbScreening2Fl.Tag = "Integer";
            // 
            // _ulScreening2HL
            // 
            this._ulScreening2HL.AutoSize = true;
            this._ulScreening2HL.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._ulScreening2HL.Location = new Point(654, 57);
            this._ulScreening2HL.Name = "_ulScreening2HL";
            this._ulScreening2HL.Size = new Size(21, 13);
            this._ulScreening2HL.TabIndex = 29;
            this._ulScreening2HL.Text = "HL";
            // 
            // _tbScreening2Hl
            // 
            this._tbScreening2Hl.DataBindings.Add(new Binding("Text", this._bsUltraschallScreening2, "Screening2Hl1", true));
            this._tbScreening2Hl.Font = new Font("Courier New", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._tbScreening2Hl.Location = new Point(681, 51);
            this._tbScreening2Hl.MaxLength = 4;
            this._tbScreening2Hl.Name = "_tbScreening2Hl";
            this._tbScreening2Hl.Size = new Size(45, 24);
            this._tbScreening2Hl.TabIndex = 8;
            this._tbScreening2Hl.Tag = "Integer";
            // 
            // _btNormkurven
            // 
            this._btNormkurven.Location = new Point(663, 29);
            this._btNormkurven.Name = "_btNormkurven";
            this._btNormkurven.Size = new Size(86, 23);
            this._btNormkurven.TabIndex = 5;
            this._btNormkurven.Text = "Normkurven";
            this._btNormkurven.UseVisualStyleBackColor = true;
            this._btNormkurven.Click += new EventHandler(this._btNormkurven_Click);
            // 
            // _chScreening2UnterschriftDesArztes
            // 
            this._chScreening2UnterschriftDesArztes.AutoSize = true;
            this._chScreening2UnterschriftDesArztes.Location = new Point(13, 467);
            this._chScreening2UnterschriftDesArztes.Name = "_chScreening2UnterschriftDesArztes";
            this._chScreening2UnterschriftDesArztes.Size = new Size(132, 17);
            this._chScreening2UnterschriftDesArztes.TabIndex = 18;
            this._chScreening2UnterschriftDesArztes.Text = "Unterschrift des Arztes";
            this._chScreening2UnterschriftDesArztes.UseVisualStyleBackColor = true;
            this._chScreening2UnterschriftDesArztes.CheckedChanged += new EventHandler(this._chUnterschriftDesArztes_CheckedChanged);
            // 
            // _tbScreening2SswKorrigiertTage
            // 
            this._tbScreening2SswKorrigiertTage.DataBindings.Add(new Binding("Text", this._bsUltraschallScreening2, "Screening2SswCorrectedDays", true));
            this._tbScreening2SswKorrigiertTage.Font = new Font("Courier New", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._tbScreening2SswKorrigiertTage.Location = new Point(441, 68);
            this._tbScreening2SswKorrigiertTage.MaxLength = 1;
            this._tbScreening2SswKorrigiertTage.Name = "_tbScreening2SswKorrigiertTage";
            this._tbScreening2SswKorrigiertTage.Size = new Size(17, 24);
            this._tbScreening2SswKorrigiertTage.TabIndex = 8;
            // 
            // _ulScreening2Separator
            // 
            this._ulScreening2Separator.Location = new Point(425, 73);
            this._ulScreening2Separator.Name = "_ulScreening2Separator";
            this._ulScreening2Separator.Size = new Size(10, 13);
            this._ulScreening2Separator.TabIndex = 44;
            this._ulScreening2Separator.Text = "/";
            // 
            // _btNormkurvenBPD
            // 
            this._btNormkurvenBPD.Location = new Point(571, 29);
            this._btNormkurvenBPD.Name = "_btNormkurvenBPD";
            this._btNormkurvenBPD.Size = new Size(86, 23);
            this._btNormkurvenBPD.TabIndex = 4;
            this._btNormkurvenBPD.Text = "Normk. BPD";
            this._btNormkurvenBPD.UseVisualStyleBackColor = true;
            this._btNormkurvenBPD.Click += new EventHandler(this._btNormkurvenBPD_Click);
            // 
            // untersuchungsstatusUC1
            // 
            this.untersuchungsstatusUC1.Location = new Point(3, 20);
            this.untersuchungsstatusUC1.Name = "untersuchungsstatusUC1";
            this.untersuchungsstatusUC1.Size = new Size(362, 42);
            this.untersuchungsstatusUC1.TabIndex = 1;
            // 
            // _btScreening2NormkurvenATD
            // 
            this._btScreening2NormkurvenATD.Location = new Point(479, 29);
            this._btScreening2NormkurvenATD.Name = "_btScreening2NormkurvenATD";
            this._btScreening2NormkurvenATD.Size = new Size(86, 23);
            this._btScreening2NormkurvenATD.TabIndex = 3;
            this._btScreening2NormkurvenATD.Text = "Normk. ATD";
            this._btScreening2NormkurvenATD.UseVisualStyleBackColor = true;
            this._btScreening2NormkurvenATD.Click += new EventHandler(this._btNormkurveATD_Click);
            // 
            // _tbScreening2Bemerkung
            // 
            this._tbScreening2Bemerkung.DataBindings.Add(new Binding("Text", this._bsUltraschallScreening2, "Screening2Bemerkung", true));
            this._tbScreening2Bemerkung.Font = new Font("Courier New", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._tbScreening2Bemerkung.Location = new Point(150, 434);
            this._tbScreening2Bemerkung.MaxLength = 50;
            this._tbScreening2Bemerkung.Multiline = true;
            this._tbScreening2Bemerkung.Name = "_tbScreening2Bemerkung";
            this._tbScreening2Bemerkung.Size = new Size(462, 24);
            this._tbScreening2Bemerkung.TabIndex = 17;
            // 
            // _tbScreening2PlazentalokationKommentar
            // 
            this._tbScreening2PlazentalokationKommentar.DataBindings.Add(new Binding("Text", this._bsUltraschallScreening2, "Screening2PlazentalokationKommentar", true));
            this._tbScreening2PlazentalokationKommentar.Font = new Font("Courier New", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._tbScreening2PlazentalokationKommentar.Location = new Point(479, 105);
            this._tbScreening2PlazentalokationKommentar.MaxLength = 50;
            this._tbScreening2PlazentalokationKommentar.Multiline = true;
            this._tbScreening2PlazentalokationKommentar.Name = "_tbScreening2PlazentalokationKommentar";
            this._tbScreening2PlazentalokationKommentar.Size = new Size(270, 41);
            this._tbScreening2PlazentalokationKommentar.TabIndex = 11;
            // 
            // _dtpScreening2Datum
            // 
            this._dtpScreening2Datum.DataBindings.Add(new Binding("Text", this._bsUltraschallScreening2, "Date", true));
            this._dtpScreening2Datum.Location = new Point(387, 30);
            this._dtpScreening2Datum.Name = "_dtpScreening2Datum";
            this._dtpScreening2Datum.Size = new Size(86, 21);
            this._dtpScreening2Datum.TabIndex = 2;
            // 
            // _ulScreening2ZeitgerechteEntw
            // 
            this._ulScreening2ZeitgerechteEntw.AutoSize = true;
            this._ulScreening2ZeitgerechteEntw.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._ulScreening2ZeitgerechteEntw.Location = new Point(10, 164);
            this._ulScreening2ZeitgerechteEntw.Name = "_ulScreening2ZeitgerechteEntw";
            this._ulScreening2ZeitgerechteEntw.Size = new Size(113, 13);
            this._ulScreening2ZeitgerechteEntw.TabIndex = 38;
            this._ulScreening2ZeitgerechteEntw.Text = "Zeitgerechte Entwickl.";
            // 
            // _cbScreening2ZeitgerechteEntwicklung
            // 
            this._cbScreening2ZeitgerechteEntwicklung.DataBindings.Add(new Binding("SelectedItem", this._bsUltraschallScreening2, "Screening2ZeitgerechteEntwicklung", true, DataSourceUpdateMode.OnPropertyChanged));
            this._cbScreening2ZeitgerechteEntwicklung.DropDownStyle = ComboBoxStyle.DropDownList;
            this._cbScreening2ZeitgerechteEntwicklung.FormattingEnabled = true;
            this._cbScreening2ZeitgerechteEntwicklung.Items.AddRange(new object[] {
            "",
            "ja",
            "nein",
            "Kontrolle"});
            this._cbScreening2ZeitgerechteEntwicklung.Location = new Point(150, 161);
            this._cbScreening2ZeitgerechteEntwicklung.Name = "_cbScreening2ZeitgerechteEntwicklung";
            this._cbScreening2ZeitgerechteEntwicklung.Size = new Size(70, 21);
            this._cbScreening2ZeitgerechteEntwicklung.TabIndex = 14;
            // 
            // _ulScreening2Konsiliaruntersuchung
            // 
            this._ulScreening2Konsiliaruntersuchung.AutoSize = true;
            this._ulScreening2Konsiliaruntersuchung.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._ulScreening2Konsiliaruntersuchung.Location = new Point(256, 144);
            this._ulScreening2Konsiliaruntersuchung.Name = "_ulScreening2Konsiliaruntersuchung";
            this._ulScreening2Konsiliaruntersuchung.Size = new Size(125, 13);
            this._ulScreening2Konsiliaruntersuchung.TabIndex = 38;
            this._ulScreening2Konsiliaruntersuchung.Text = "Konsiliarunters. veranlaßt";
            // 
            // _chScreening2KonsiliaruntersuchungVeranlasst
            // 
            this._chScreening2KonsiliaruntersuchungVeranlasst.AutoSize = true;
            this._chScreening2KonsiliaruntersuchungVeranlasst.DataBindings.Add(new Binding("CheckState", this._bsUltraschallScreening2, "Screening2KonsiliaruntersuchungVeranlasst", true));
            this._chScreening2KonsiliaruntersuchungVeranlasst.Location = new Point(387, 144);
            this._chScreening2KonsiliaruntersuchungVeranlasst.Name = "_chScreening2KonsiliaruntersuchungVeranlasst";
            this._chScreening2KonsiliaruntersuchungVeranlasst.Size = new Size(15, 14);
            this._chScreening2KonsiliaruntersuchungVeranlasst.TabIndex = 13;
            this._chScreening2KonsiliaruntersuchungVeranlasst.UseVisualStyleBackColor = true;
            // 
            // _ulScreening2Plazenta
            // 
            this._ulScreening2Plazenta.AutoSize = true;
            this._ulScreening2Plazenta.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._ulScreening2Plazenta.Location = new Point(256, 108);
            this._ulScreening2Plazenta.Name = "_ulScreening2Plazenta";
            this._ulScreening2Plazenta.Size = new Size(105, 13);
            this._ulScreening2Plazenta.TabIndex = 37;
            this._ulScreening2Plazenta.Text = "Plazentalok./struktur";
            // 
            // _cbScreening2Plazentalokation
            // 
            this._cbScreening2Plazentalokation.DataBindings.Add(new Binding("SelectedItem", this._bsUltraschallScreening2, "Screening2Plazentalokation", true, DataSourceUpdateMode.OnPropertyChanged));
            this._cbScreening2Plazentalokation.DropDownStyle = ComboBoxStyle.DropDownList;
            this._cbScreening2Plazentalokation.FormattingEnabled = true;
            this._cbScreening2Plazentalokation.Items.AddRange(new object[] {
            "",
            "normal",
            "Kontrolle"});
            this._cbScreening2Plazentalokation.Location = new Point(387, 105);
            this._cbScreening2Plazentalokation.Name = "_cbScreening2Plazentalokation";
            this._cbScreening2Plazentalokation.Size = new Size(88, 21);
            this._cbScreening2Plazentalokation.TabIndex = 10;
            // 
            // _tbScreening2ArztTitel
            // 
            this._tbScreening2ArztTitel.BackColor = Color.WhiteSmoke;
            this._tbScreening2ArztTitel.DataBindings.Add(new Binding("Text", this._bsUltraschallScreening2, "AuthorTitle", true));
            this._tbScreening2ArztTitel.Font = new Font("Microsoft Sans Serif", 8.25F);
            this._tbScreening2ArztTitel.Location = new Point(150, 490);
            this._tbScreening2ArztTitel.MaxLength = 15;
            this._tbScreening2ArztTitel.Name = "_tbScreening2ArztTitel";
            this._tbScreening2ArztTitel.ReadOnly = true;
            this._tbScreening2ArztTitel.Size = new Size(88, 20);
            this._tbScreening2ArztTitel.TabIndex = 20;
            this._tbScreening2ArztTitel.TabStop = false;
            this._tbScreening2ArztTitel.Tag = "Integer";
            // 
            // _tbScreening2ArztVorname
            // 
            this._tbScreening2ArztVorname.BackColor = Color.WhiteSmoke;
            this._tbScreening2ArztVorname.DataBindings.Add(new Binding("Text", this._bsUltraschallScreening2, "AuthorFirstName", true));
            this._tbScreening2ArztVorname.Font = new Font("Microsoft Sans Serif", 8.25F);
            this._tbScreening2ArztVorname.Location = new Point(259, 490);
            this._tbScreening2ArztVorname.MaxLength = 35;
            this._tbScreening2ArztVorname.Name = "_tbScreening2ArztVorname";
            this._tbScreening2ArztVorname.ReadOnly = true;
            this._tbScreening2ArztVorname.Size = new Size(237, 20);
            this._tbScreening2ArztVorname.TabIndex = 21;
            this._tbScreening2ArztVorname.TabStop = false;
            this._tbScreening2ArztVorname.Tag = "Integer";
            // 
            // _tbScreening2Arzt
            // 
            this._tbScreening2Arzt.BackColor = Color.WhiteSmoke;
            this._tbScreening2Arzt.DataBindings.Add(new Binding("Text", this._bsUltraschallScreening2, "AuthorLastName", true));
            this._tbScreening2Arzt.Font = new Font("Microsoft Sans Serif", 8.25F);
            this._tbScreening2Arzt.Location = new Point(506, 490);
            this._tbScreening2Arzt.MaxLength = 35;
            this._tbScreening2Arzt.Name = "_tbScreening2Arzt";
            this._tbScreening2Arzt.ReadOnly = true;
            this._tbScreening2Arzt.Size = new Size(221, 20);
            this._tbScreening2Arzt.TabIndex = 22;
            this._tbScreening2Arzt.TabStop = false;
            this._tbScreening2Arzt.Tag = "Integer";
            // 
            // _ulScreening2Arzt
            // 
            this._ulScreening2Arzt.AutoSize = true;
            this._ulScreening2Arzt.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._ulScreening2Arzt.Location = new Point(10, 493);
            this._ulScreening2Arzt.Name = "_ulScreening2Arzt";
            this._ulScreening2Arzt.Size = new Size(139, 13);
            this._ulScreening2Arzt.TabIndex = 42;
            this._ulScreening2Arzt.Text = "Arzt  (Titel, Vorname, Name)";
            // 
            // _gbScreening2Kontroll
            // 
            this._gbScreening2Kontroll.Controls.Add(this._chScreening2Bewegung);
            this._gbScreening2Kontroll.Controls.Add(this._ulScreening2Bewegung);
            this._gbScreening2Kontroll.Controls.Add(this._chScreening2Herztaetigkeit);
            this._gbScreening2Kontroll.Controls.Add(this._ulScreening2Herztaetigkeit);
            this._gbScreening2Kontroll.Controls.Add(this._chScreening2FetalerStrukturen);
            this._gbScreening2Kontroll.Controls.Add(this._ulScreening2FetaleStrukturen);
            this._gbScreening2Kontroll.Controls.Add(this._chScreening2Koerperumriss);
            this._gbScreening2Kontroll.Controls.Add(this._ulScreening2Koerperumriss);
            this._gbScreening2Kontroll.Controls.Add(this._chScreening2KoerperlicheEntwicklung);
            this._gbScreening2Kontroll.Controls.Add(this._ulScreening2KoerperEntwicklung);
            this._gbScreening2Kontroll.Controls.Add(this._chScreening2Fruchtwassermenge);
            this._gbScreening2Kontroll.Controls.Add(this._ulScreening2Fruchtwassermenge);
            this._gbScreening2Kontroll.Location = new Point(5, 194);
            this._gbScreening2Kontroll.Name = "_gbScreening2Kontroll";
            this._gbScreening2Kontroll.Size = new Size(744, 77);
            this._gbScreening2Kontroll.TabIndex = 15;
            this._gbScreening2Kontroll.TabStop = false;
            this._gbScreening2Kontroll.Text = "Kontrollbedürftige Befunde hinsichtlich";
            // 
            // _chScreening2Bewegung
            // 
            this._chScreening2Bewegung.AutoSize = true;
            this._chScreening2Bewegung.DataBindings.Add(new Binding("CheckState", this._bsUltraschallScreening2, "Screening2Bewegung", true));
            this._chScreening2Bewegung.Location = new Point(632, 47);
            this._chScreening2Bewegung.Name = "_chScreening2Bewegung";
            this._chScreening2Bewegung.Size = new Size(15, 14);
            this._chScreening2Bewegung.TabIndex = 5;
            this._chScreening2Bewegung.UseVisualStyleBackColor = true;
            // 
            // _ulScreening2Bewegung
            // 
            this._ulScreening2Bewegung.AutoSize = true;
            this._ulScreening2Bewegung.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._ulScreening2Bewegung.Location = new Point(497, 45);
            this._ulScreening2Bewegung.Name = "_ulScreening2Bewegung";
            this._ulScreening2Bewegung.Size = new Size(58, 13);
            this._ulScreening2Bewegung.TabIndex = 48;
            this._ulScreening2Bewegung.Text = "Bewegung";
            // 
            // _chScreening2Herztaetigkeit
            // 
            this._chScreening2Herztaetigkeit.AutoSize = true;
            this._chScreening2Herztaetigkeit.DataBindings.Add(new Binding("CheckState", this._bsUltraschallScreening2, "Screening2Herztaetigkeit", true));
            this._chScreening2Herztaetigkeit.Location = new Point(382, 46);
            this._chScreening2Herztaetigkeit.Name = "_chScreening2Herztaetigkeit";
            this._chScreening2Herztaetigkeit.Size = new Size(15, 14);
            this._chScreening2Herztaetigkeit.TabIndex = 4;
            this._chScreening2Herztaetigkeit.UseVisualStyleBackColor = true;
            // 
            // _ulScreening2Herztaetigkeit
            // 
            this._ulScreening2Herztaetigkeit.AutoSize = true;
            this._ulScreening2Herztaetigkeit.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._ulScreening2Herztaetigkeit.Location = new Point(251, 46);
            this._ulScreening2Herztaetigkeit.Name = "_ulScreening2Herztaetigkeit";
            this._ulScreening2Herztaetigkeit.Size = new Size(66, 13);
            this._ulScreening2Herztaetigkeit.TabIndex = 46;
            this._ulScreening2Herztaetigkeit.Text = "Herztätigkeit";
            // 
            // _chScreening2FetalerStrukturen
            // 
            this._chScreening2FetalerStrukturen.AutoSize = true;
            this._chScreening2FetalerStrukturen.DataBindings.Add(new Binding("CheckState", this._bsUltraschallScreening2, "Screening2FetalerStrukturen", true));
            this._chScreening2FetalerStrukturen.Location = new Point(145, 47);
            this._chScreening2FetalerStrukturen.Name = "_chScreening2FetalerStrukturen";
            this._chScreening2FetalerStrukturen.Size = new Size(15, 14);
            this._chScreening2FetalerStrukturen.TabIndex = 3;
            this._chScreening2FetalerStrukturen.UseVisualStyleBackColor = true;
            // 
            // _ulScreening2FetaleStrukturen
            // 
            this._ulScreening2FetaleStrukturen.AutoSize = true;
            this._ulScreening2FetaleStrukturen.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._ulScreening2FetaleStrukturen.Location = new Point(5, 47);
            this._ulScreening2FetaleStrukturen.Name = "_ulScreening2FetaleStrukturen";
            this._ulScreening2FetaleStrukturen.Size = new Size(88, 13);
            this._ulScreening2FetaleStrukturen.TabIndex = 44;
            this._ulScreening2FetaleStrukturen.Text = "fetaler Strukturen";
            // 
            // _chScreening2Koerperumriss
            // 
            this._chScreening2Koerperumriss.AutoSize = true;
            this._chScreening2Koerperumriss.DataBindings.Add(new Binding("CheckState", this._bsUltraschallScreening2, "Screening2Koerperumriss", true));
            this._chScreening2Koerperumriss.Location = new Point(632, 26);
            this._chScreening2Koerperumriss.Name = "_chScreening2Koerperumriss";
            this._chScreening2Koerperumriss.Size = new Size(15, 14);
            this._chScreening2Koerperumriss.TabIndex = 2;
            this._chScreening2Koerperumriss.UseVisualStyleBackColor = true;
            // 
            // _ulScreening2Koerperumriss
            // 
            this._ulScreening2Koerperumriss.AutoSize = true;
            this._ulScreening2Koerperumriss.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._ulScreening2Koerperumriss.Location = new Point(497, 25);
            this._ulScreening2Koerperumriss.Name = "_ulScreening2Koerperumriss";
            this._ulScreening2Koerperumriss.Size = new Size(63, 13);
            this._ulScreening2Koerperumriss.TabIndex = 47;
            this._ulScreening2Koerperumriss.Text = "Körperumriß";
            // 
            // _chScreening2KoerperlicheEntwicklung
            // 
            this._chScreening2KoerperlicheEntwicklung.AutoSize = true;
            this._chScreening2KoerperlicheEntwicklung.DataBindings.Add(new Binding("CheckState", this._bsUltraschallScreening2, "Screening2KoerperlicheEntwicklung", true));
            this._chScreening2KoerperlicheEntwicklung.Location = new Point(382, 25);
            this._chScreening2KoerperlicheEntwicklung.Name = "_chScreening2KoerperlicheEntwicklung";
            this._chScreening2KoerperlicheEntwicklung.Size = new Size(15, 14);
            this._chScreening2KoerperlicheEntwicklung.TabIndex = 1;
            this._chScreening2KoerperlicheEntwicklung.UseVisualStyleBackColor = true;
            // 
            // _ulScreening2KoerperEntwicklung
            // 
            this._ulScreening2KoerperEntwicklung.AutoSize = true;
            this._ulScreening2KoerperEntwicklung.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._ulScreening2KoerperEntwicklung.Location = new Point(251, 25);
            this._ulScreening2KoerperEntwicklung.Name = "_ulScreening2KoerperEntwicklung";
            this._ulScreening2KoerperEntwicklung.Size = new Size(103, 13);
            this._ulScreening2KoerperEntwicklung.TabIndex = 45;
            this._ulScreening2KoerperEntwicklung.Text = "körperl. Entwicklung";
            // 
            // _chScreening2Fruchtwassermenge
            // 
            this._chScreening2Fruchtwassermenge.AutoSize = true;
            this._chScreening2Fruchtwassermenge.DataBindings.Add(new Binding("CheckState", this._bsUltraschallScreening2, "Screening2Fruchtwassermenge", true));
            this._chScreening2Fruchtwassermenge.Location = new Point(145, 24);
            this._chScreening2Fruchtwassermenge.Name = "_chScreening2Fruchtwassermenge";
            this._chScreening2Fruchtwassermenge.Size = new Size(15, 14);
            this._chScreening2Fruchtwassermenge.TabIndex = 0;
            this._chScreening2Fruchtwassermenge.UseVisualStyleBackColor = true;
            // 
            // _ulScreening2Fruchtwassermenge
            // 
            this._ulScreening2Fruchtwassermenge.AutoSize = true;
            this._ulScreening2Fruchtwassermenge.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._ulScreening2Fruchtwassermenge.Location = new Point(5, 25);
            this._ulScreening2Fruchtwassermenge.Name = "_ulScreening2Fruchtwassermenge";
            this._ulScreening2Fruchtwassermenge.Size = new Size(102, 13);
            this._ulScreening2Fruchtwassermenge.TabIndex = 43;
            this._ulScreening2Fruchtwassermenge.Text = "Fruchtwassermenge";
            // 
            // _ulScreening2Bemerkungen
            // 
            this._ulScreening2Bemerkungen.AutoSize = true;
            this._ulScreening2Bemerkungen.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._ulScreening2Bemerkungen.Location = new Point(10, 439);
            this._ulScreening2Bemerkungen.Name = "_ulScreening2Bemerkungen";
            this._ulScreening2Bemerkungen.Size = new Size(73, 13);
            this._ulScreening2Bemerkungen.TabIndex = 42;
            this._ulScreening2Bemerkungen.Text = "Bemerkungen";
            // 
            // _tbScreening2SswKorrigiertWochen
            // 
            this._tbScreening2SswKorrigiertWochen.DataBindings.Add(new Binding("Text", this._bsUltraschallScreening2, "Screening2SswCorrectedWeeks", true));
            this._tbScreening2SswKorrigiertWochen.Font = new Font("Courier New", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._tbScreening2SswKorrigiertWochen.Location = new Point(387, 68);
            this._tbScreening2SswKorrigiertWochen.MaxLength = 2;
            this._tbScreening2SswKorrigiertWochen.Name = "_tbScreening2SswKorrigiertWochen";
            this._tbScreening2SswKorrigiertWochen.Size = new Size(34, 24);
            this._tbScreening2SswKorrigiertWochen.TabIndex = 7;
            this._tbScreening2SswKorrigiertWochen.Tag = "Integer";
            // 
            // _ulScreening2KorrigierteSSW
            // 
            this._ulScreening2KorrigierteSSW.AutoSize = true;
            this._ulScreening2KorrigierteSSW.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._ulScreening2KorrigierteSSW.Location = new Point(256, 73);
            this._ulScreening2KorrigierteSSW.Name = "_ulScreening2KorrigierteSSW";
            this._ulScreening2KorrigierteSSW.Size = new Size(75, 13);
            this._ulScreening2KorrigierteSSW.TabIndex = 34;
            this._ulScreening2KorrigierteSSW.Text = "SSW korrigiert";
            // 
            // _tbScreening2RechnerischeSsw
            // 
            this._tbScreening2RechnerischeSsw.BackColor = Color.WhiteSmoke;
            this._tbScreening2RechnerischeSsw.DataBindings.Add(new Binding("Text", this._bsUltraschallScreening2, "Screening2SswAsString", true));
            this._tbScreening2RechnerischeSsw.Enabled = false;
            this._tbScreening2RechnerischeSsw.Font = new Font("Courier New", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._tbScreening2RechnerischeSsw.Location = new Point(150, 68);
            this._tbScreening2RechnerischeSsw.MaxLength = 4;
            this._tbScreening2RechnerischeSsw.Name = "_tbScreening2RechnerischeSsw";
            this._tbScreening2RechnerischeSsw.ReadOnly = true;
            this._tbScreening2RechnerischeSsw.Size = new Size(45, 24);
            this._tbScreening2RechnerischeSsw.TabIndex = 6;
            this._tbScreening2RechnerischeSsw.TabStop = false;
            this._tbScreening2RechnerischeSsw.Tag = "Integer";
            // 
            // _ulScreening2RechnerischeSSSW
            // 
            this._ulScreening2RechnerischeSSSW.AutoSize = true;
            this._ulScreening2RechnerischeSSSW.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._ulScreening2RechnerischeSSSW.Location = new Point(10, 73);
            this._ulScreening2RechnerischeSSSW.Name = "_ulScreening2RechnerischeSSSW";
            this._ulScreening2RechnerischeSSSW.Size = new Size(55, 13);
            this._ulScreening2RechnerischeSSSW.TabIndex = 33;
            this._ulScreening2RechnerischeSSSW.Text = "SSW (LR)";
            // 
            // _chScreening2Lebenszeichen
            // 
            this._chScreening2Lebenszeichen.AutoSize = true;
            this._chScreening2Lebenszeichen.DataBindings.Add(new Binding("CheckState", this._bsUltraschallScreening2, "Screening2Lebenszeichen", true));
            this._chScreening2Lebenszeichen.Location = new Point(150, 133);
            this._chScreening2Lebenszeichen.Name = "_chScreening2Lebenszeichen";
            this._chScreening2Lebenszeichen.Size = new Size(15, 14);
            this._chScreening2Lebenszeichen.TabIndex = 12;
            this._chScreening2Lebenszeichen.UseVisualStyleBackColor = true;
            // 
            // _ulScreening2Einling
            // 
            this._ulScreening2Einling.AutoSize = true;
            this._ulScreening2Einling.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._ulScreening2Einling.Location = new Point(10, 105);
            this._ulScreening2Einling.Name = "_ulScreening2Einling";
            this._ulScreening2Einling.Size = new Size(38, 13);
            this._ulScreening2Einling.TabIndex = 35;
            this._ulScreening2Einling.Text = "Einling";
            // 
            // _ulScreening2Lebenszeichen
            // 
            this._ulScreening2Lebenszeichen.AutoSize = true;
            this._ulScreening2Lebenszeichen.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this._ulScreening2Lebenszeichen.Location = new Point(10, 133);
            this._ulScreening2Lebenszeichen.Name = "_ulScreening2Lebenszeichen";
            this._ulScreening2Lebenszeichen.Size = new Size(79, 13);
            this._ulScreening2Lebenszeichen.TabIndex = 36;
            this._ulScreening2Lebenszeichen.Text = "Lebenszeichen";
            // 
            // _chScreening2Einling
            // 
            this._chScreening2Einling.AutoSize = true;
            this._chScreening2Einling.DataBindings.Add(new Binding("CheckState", this._bsUltraschallScreening2, "Screening2Einling", true));
            this._chScreening2Einling.Location = new Point(150, 105);
            this._chScreening2Einling.Name = "_chScreening2Einling";
            this._chScreening2Einling.Size = new Size(15, 14);
            this._chScreening2Einling.TabIndex = 9;
            this._chScreening2Einling.UseVisualStyleBackColor = true;
            this._chScreening2Einling.CheckedChanged += new EventHandler(this._chScreening2Einling_CheckedChanged);
            // 
            // _bsMutterpass
            // 
            this._bsMutterpass.DataSource = typeof(MutterpassDocument);
            // 
            // UltraschallScreening2UC
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._gbScreening2);
            this.Name = "UltraschallScreening2UC";
            this.Size = new Size(755, 521);
            this._gbScreening2.ResumeLayout(false);
            this._gbScreening2.PerformLayout();
            this._gbScreening2AngabenZumKind.ResumeLayout(false);
            this._gbScreening2AngabenZumKind.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsUltraschallScreening2)).EndInit();
            this._pnMasseinheit.ResumeLayout(false);
            this._pnMasseinheit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpScreening2Datum)).EndInit();
            this._gbScreening2Kontroll.ResumeLayout(false);
            this._gbScreening2Kontroll.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsMutterpass)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

    }
}
