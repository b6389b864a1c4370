/*
 * Edits the social and risk history of a maternity record: checkboxes, a smoking amount, free-text
 * fields and two date editors are bound through one BindingSource to the document's AnamneseSozial
 * instance. The document constructor attaches that instance, binds the embedded status control's
 * three radio buttons directly to it, caps both dates at today and then runs each enable rule
 * once. After that, the CheckedChanged handlers wired in InitializeComponent re-run the rules, so
 * each dependent field is enabled only while its controlling checkbox is checked. A button in the
 * embedded status control resets the instance to its defaults.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public class AnamneseSozialUC : ErrorProviderControl
    {
        private IContainer components;
        private GroupBox _gbBesondereBefunde;
        private CheckBox _chIntrauterinPessar;
        private CheckBox _chSozialanamneseKontrazeptionPille;
        private CheckBox _chSozialanamneserauchen;
        private CheckBox _chSozialanamneseKontrazeption;
        private Label _ulMengeRauchen;
        private CheckBox _chSozialanamneseSonstigeDrogen;
        private TextBox _tbSozialanamneseSonstigeDrogenText;
        private CheckBox _chSozialanamneseAlkohol;
        private Infragistics.Win.Misc.UltraLabel _ulKontrazeptionDatum;
        /// <summary>
        /// Holds the bound AnamneseSozial. The designer assigns only its type, and the document
        /// constructor replaces that with the real instance, which every designer binding and the
        /// error provider then read from.
        /// </summary>
        private BindingSource _bsAnamneseSozial;
        /// <summary>
        /// Embedded control that supplies the defaults button and the three status radio buttons
        /// bound in the document constructor.
        /// </summary>
        private UntersuchungsstatusUC untersuchungsstatusUC;
        private Infragistics.Win.Misc.UltraLabel _ulIntrauterinPessarBis;
        private ComboBox _cbSozialanamneseRauchenMenge;
        private CheckBox _cbKupferspirale;
        private CheckBox _cbHormon;
        private TextBox _tbPessar;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpIntrauterinPessarBis;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpSozialanamneseKontrazeptionLetzteEinnahme;

        public AnamneseSozialUC()
        {
            InitializeComponent();
            untersuchungsstatusUC._btgbUntersuchungsstatusStandardwerte.Click += _btgbUntersuchungsstatusStandardwerte_Click;
        }

        public AnamneseSozialUC(MutterpassDocument doc)
        {
            InitializeComponent();
            _bsAnamneseSozial.DataSource = doc.AnamneseSozialInstance;
            _errorProvider.DataSource = _bsAnamneseSozial;
            untersuchungsstatusUC._btgbUntersuchungsstatusStandardwerte.Click += _btgbUntersuchungsstatusStandardwerte_Click;

            // Untersuchungsstatus
            untersuchungsstatusUC._rbUntersuchungsstatusAuswahlMit.DataBindings.Add("Checked", doc.AnamneseSozialInstance, "SozialanamneseUntersuchungsstatusMit");
            // These radio buttons bind to the instance itself rather than through
            // _bsAnamneseSozial, unlike every binding set up in InitializeComponent.
            untersuchungsstatusUC._rbUntersuchungsstatusAuswahlOhne.DataBindings.Add("Checked", doc.AnamneseSozialInstance, "SozialanamneseUntersuchungsstatusOhne");
            untersuchungsstatusUC._rbUntersuchungsstatusAuswahlOffen.DataBindings.Add("Checked", doc.AnamneseSozialInstance, "SozialanamneseUntersuchungsstatusOffen");

            // MaxDate is fixed to the day of construction, and each editor is then handed to
            // UserControlUtil.RenewMaxDateOnEnter.
            _dtpSozialanamneseKontrazeptionLetzteEinnahme.MaxDate = DateTime.Today;
            UserControlUtil.RenewMaxDateOnEnter(_dtpSozialanamneseKontrazeptionLetzteEinnahme);
            _dtpIntrauterinPessarBis.MaxDate = DateTime.Today;
            UserControlUtil.RenewMaxDateOnEnter(_dtpIntrauterinPessarBis);
            // Run once here because CheckedChanged fires only on a change. Without these calls, a
            // checkbox that stays unchecked would leave its dependent fields at the designer's
            // default of enabled.
            SetActivateStatusOfDrugFields();
            SetActivateStatusOfPillFields();
            SetActivateStatusOfSmokeFields();
            SetActivateStatusOfIntrauterinPessarFields();
            SetActivateStatusOfPessarText();
            SetActivateStatusOfSpiralFields();
        }

        private void SetActivateStatusOfSmokeFields()
        {
            // Only CheckState.Checked enables the field, so Indeterminate counts as off. Disabling
            // leaves the bound SelectedItem, for example "10+", unchanged in the source.
            if (_chSozialanamneserauchen.CheckState.Equals(CheckState.Checked))
                _cbSozialanamneseRauchenMenge.Enabled = true;
            else
                _cbSozialanamneseRauchenMenge.Enabled = false;
        }

        private void SetActivateStatusOfPillFields()
        {
            if (_chSozialanamneseKontrazeptionPille.CheckState.Equals(CheckState.Checked))
                _dtpSozialanamneseKontrazeptionLetzteEinnahme.Enabled = true;
            else
                _dtpSozialanamneseKontrazeptionLetzteEinnahme.Enabled = false;
        }

        private void SetActivateStatusOfIntrauterinPessarFields()
        {
            if (_chIntrauterinPessar.CheckState.Equals(CheckState.Checked))
                _dtpIntrauterinPessarBis.Enabled = true;
            else
                _dtpIntrauterinPessarBis.Enabled = false;
        }

        private void SetActivateStatusOfPessarText()
        {
            // The text box serves three checkboxes. For example, IUD off, pill on and
            // contraception off still enables it; it is disabled only when all three are off, so
            // each of the three handlers must call this rule.
            if (_chIntrauterinPessar.CheckState.Equals(CheckState.Checked) || _chSozialanamneseKontrazeptionPille.CheckState.Equals(CheckState.Checked) || _chSozialanamneseKontrazeption.CheckState.Equals(CheckState.Checked))
                _tbPessar.Enabled = true;
            else
                _tbPessar.Enabled = false;
        }

        private void SetActivateStatusOfSpiralFields()
        {
            // The same checkbox also drives the date editor in
            // SetActivateStatusOfIntrauterinPessarFields, and the copper and hormone boxes always
            // switch together.
            if (_chIntrauterinPessar.CheckState.Equals(CheckState.Checked))
            {
                _cbHormon.Enabled = true;
                _cbKupferspirale.Enabled = true;
            }
            else
            {
                _cbHormon.Enabled = false;
                _cbKupferspirale.Enabled = false;
            }
        }

        private void SetActivateStatusOfDrugFields()
        {
            if (_chSozialanamneseSonstigeDrogen.CheckState.Equals(CheckState.Checked))
                _tbSozialanamneseSonstigeDrogenText.Enabled = true;
            else
                _tbSozialanamneseSonstigeDrogenText.Enabled = false;
        }


        /// <summary>
        /// Clears IsCheckActive while the defaults are applied and sets it back to true afterwards;
        /// an exception from the defaults call leaves it false. The cast needs the document
        /// constructor to have replaced the designer's Type data source, so with the parameterless
        /// constructor it throws.
        /// </summary>
        private void _btgbUntersuchungsstatusStandardwerte_Click(object sender, EventArgs e)
        {
            ((AnamneseSozial)_bsAnamneseSozial.DataSource).IsCheckActive = false;
            ((AnamneseSozial)_bsAnamneseSozial.DataSource).SeAnamneseSozialDefaults();
            ((AnamneseSozial)_bsAnamneseSozial.DataSource).IsCheckActive = true;
        }

        private void _chSozialanamneserauchen_CheckedChanged(object sender, EventArgs e)
        {
            SetActivateStatusOfSmokeFields();
        }

        /// <summary>
        /// The pill checkbox feeds two rules, the last-intake date and the shared text box, so both
        /// are refreshed.
        /// </summary>
        private void _chSozialanamneseKontrazeptionPilleDauer_CheckedChanged(object sender, EventArgs e)
        {
            SetActivateStatusOfPillFields();
            SetActivateStatusOfPessarText();
        }

        private void _chSozialanamneseSonstigeDrogen_CheckedChanged(object sender, EventArgs e)
        {
            SetActivateStatusOfDrugFields();
        }

        /// <summary>
        /// The IUD checkbox feeds three rules; all of them must be refreshed, or the date, text box
        /// and spiral boxes fall out of step with it.
        /// </summary>
        private void _chIntrauterinPessar_CheckedChanged(object sender, EventArgs e)
        {
            SetActivateStatusOfIntrauterinPessarFields();
            SetActivateStatusOfPessarText();
            SetActivateStatusOfSpiralFields();
        }

        /// <summary>
        /// This checkbox affects only the shared text box.
        /// </summary>
        private void _chSozialanamneseKontrazeption_CheckedChanged(object sender, EventArgs e)
        {
            SetActivateStatusOfPessarText();
        }

        #region Vom Komponentendesigner generierter Code

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the BindingSource created with it in InitializeComponent, so
            // disposing the container disposes that source as well.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._gbBesondereBefunde = new System.Windows.Forms.GroupBox();
            this._tbPessar = new System.Windows.Forms.TextBox();
            this._bsAnamneseSozial = new System.Windows.Forms.BindingSource(this.components);
            this._cbKupferspirale = new System.Windows.Forms.CheckBox();
            this._cbHormon = new System.Windows.Forms.CheckBox();
            this._dtpIntrauterinPessarBis = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._ulIntrauterinPessarBis = new Infragistics.Win.Misc.UltraLabel();
            this.untersuchungsstatusUC = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.UntersuchungsstatusUC();
            this._dtpSozialanamneseKontrazeptionLetzteEinnahme = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._ulKontrazeptionDatum = new Infragistics.Win.Misc.UltraLabel();
            this._cbSozialanamneseRauchenMenge = new System.Windows.Forms.ComboBox();
            this._ulMengeRauchen = new System.Windows.Forms.Label();
            this._tbSozialanamneseSonstigeDrogenText = new System.Windows.Forms.TextBox();
            this._chSozialanamneseAlkohol = new System.Windows.Forms.CheckBox();
            this._chSozialanamneseSonstigeDrogen = new System.Windows.Forms.CheckBox();
            this._chIntrauterinPessar = new System.Windows.Forms.CheckBox();
            this._chSozialanamneseKontrazeptionPille = new System.Windows.Forms.CheckBox();
            this._chSozialanamneserauchen = new System.Windows.Forms.CheckBox();
            this._chSozialanamneseKontrazeption = new System.Windows.Forms.CheckBox();
            this._gbBesondereBefunde.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsAnamneseSozial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpIntrauterinPessarBis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpSozialanamneseKontrazeptionLetzteEinnahme)).BeginInit();
            this.SuspendLayout();
            // 
            // _gbBesondereBefunde
            // 
            this._gbBesondereBefunde.Controls.Add(this._tbPessar);
            this._gbBesondereBefunde.Controls.Add(this._cbKupferspirale);
            this._gbBesondereBefunde.Controls.Add(this._cbHormon);
            this._gbBesondereBefunde.Controls.Add(this._dtpIntrauterinPessarBis);
            this._gbBesondereBefunde.Controls.Add(this._ulIntrauterinPessarBis);
            this._gbBesondereBefunde.Controls.Add(this.untersuchungsstatusUC);
            this._gbBesondereBefunde.Controls.Add(this._dtpSozialanamneseKontrazeptionLetzteEinnahme);
            this._gbBesondereBefunde.Controls.Add(this._ulKontrazeptionDatum);
            this._gbBesondereBefunde.Controls.Add(this._cbSozialanamneseRauchenMenge);
            this._gbBesondereBefunde.Controls.Add(this._ulMengeRauchen);
            this._gbBesondereBefunde.Controls.Add(this._tbSozialanamneseSonstigeDrogenText);
            this._gbBesondereBefunde.Controls.Add(this._chSozialanamneseAlkohol);
            this._gbBesondereBefunde.Controls.Add(this._chSozialanamneseSonstigeDrogen);
            this._gbBesondereBefunde.Controls.Add(this._chIntrauterinPessar);
            this._gbBesondereBefunde.Controls.Add(this._chSozialanamneseKontrazeptionPille);
            this._gbBesondereBefunde.Controls.Add(this._chSozialanamneserauchen);
            this._gbBesondereBefunde.Controls.Add(this._chSozialanamneseKontrazeption);
            this._gbBesondereBefunde.Location = new System.Drawing.Point(0, 0);
            this._gbBesondereBefunde.Name = "_gbBesondereBefunde";
            this._gbBesondereBefunde.Size = new System.Drawing.Size(755, 279);
            this._gbBesondereBefunde.TabIndex = 0;
            this._gbBesondereBefunde.TabStop = false;
            this._gbBesondereBefunde.Text = "Risiko-/Sozialanamnese";
            // 
            // _tbPessar
            // 
            this._tbPessar.BackColor = System.Drawing.Color.White;
            this._tbPessar.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsAnamneseSozial, "SozialanamneseIntrauterinPessarText", true));
            this._tbPessar.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbPessar.Location = new System.Drawing.Point(311, 202);
            this._tbPessar.MaxLength = 50;
            this._tbPessar.Multiline = true;
            this._tbPessar.Name = "_tbPessar";
            this._tbPessar.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._tbPessar.Size = new System.Drawing.Size(217, 54);
            this._tbPessar.TabIndex = 13;
            // 
            // _bsAnamneseSozial
            // 
            this._bsAnamneseSozial.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.AnamneseSozial);
            // 
            // _cbKupferspirale
            // 
            this._cbKupferspirale.AutoSize = true;
            this._cbKupferspirale.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsAnamneseSozial, "SozialanamneseKupferspirale", true));
            this._cbKupferspirale.Location = new System.Drawing.Point(552, 189);
            this._cbKupferspirale.Name = "_cbKupferspirale";
            this._cbKupferspirale.Size = new System.Drawing.Size(87, 17);
            this._cbKupferspirale.TabIndex = 12;
            this._cbKupferspirale.Text = "Kupferspirale";
            this._cbKupferspirale.UseVisualStyleBackColor = true;
            // 
            // _cbHormon
            // 
            this._cbHormon.AutoSize = true;
            this._cbHormon.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsAnamneseSozial, "SozialanamneseHormonspirale", true));
            this._cbHormon.Location = new System.Drawing.Point(552, 167);
            this._cbHormon.Name = "_cbHormon";
            this._cbHormon.Size = new System.Drawing.Size(93, 17);
            this._cbHormon.TabIndex = 11;
            this._cbHormon.Text = "Hormonspirale";
            this._cbHormon.UseVisualStyleBackColor = true;
            // 
            // _dtpIntrauterinPessarBis
            // 
            this._dtpIntrauterinPessarBis.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsAnamneseSozial, "SozialanamneseIntrauterinPessarBis", true));
            this._dtpIntrauterinPessarBis.Location = new System.Drawing.Point(442, 165);
            this._dtpIntrauterinPessarBis.Name = "_dtpIntrauterinPessarBis";
            this._dtpIntrauterinPessarBis.Size = new System.Drawing.Size(86, 21);
            this._dtpIntrauterinPessarBis.TabIndex = 10;
            this._dtpIntrauterinPessarBis.Value = null;
            // 
            // _ulIntrauterinPessarBis
            // 
            this._ulIntrauterinPessarBis.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ulIntrauterinPessarBis.Location = new System.Drawing.Point(311, 168);
            this._ulIntrauterinPessarBis.Name = "_ulIntrauterinPessarBis";
            this._ulIntrauterinPessarBis.Size = new System.Drawing.Size(113, 14);
            this._ulIntrauterinPessarBis.TabIndex = 56;
            this._ulIntrauterinPessarBis.Text = " Bis:";
            // 
            // untersuchungsstatusUC
            // 
            this.untersuchungsstatusUC.Location = new System.Drawing.Point(1, 20);
            this.untersuchungsstatusUC.Name = "untersuchungsstatusUC";
            this.untersuchungsstatusUC.Size = new System.Drawing.Size(753, 42);
            this.untersuchungsstatusUC.TabIndex = 0;
            // 
            // _dtpSozialanamneseKontrazeptionLetzteEinnahme
            // 
            this._dtpSozialanamneseKontrazeptionLetzteEinnahme.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsAnamneseSozial, "SozialanamneseKontrazeptionLetzteEinnahme", true));
            this._dtpSozialanamneseKontrazeptionLetzteEinnahme.Location = new System.Drawing.Point(442, 123);
            this._dtpSozialanamneseKontrazeptionLetzteEinnahme.Name = "_dtpSozialanamneseKontrazeptionLetzteEinnahme";
            this._dtpSozialanamneseKontrazeptionLetzteEinnahme.Size = new System.Drawing.Size(86, 21);
            this._dtpSozialanamneseKontrazeptionLetzteEinnahme.TabIndex = 8;
            this._dtpSozialanamneseKontrazeptionLetzteEinnahme.Value = null;
            // 
            // _ulKontrazeptionDatum
            // 
            this._ulKontrazeptionDatum.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ulKontrazeptionDatum.Location = new System.Drawing.Point(311, 126);
            this._ulKontrazeptionDatum.Name = "_ulKontrazeptionDatum";
            this._ulKontrazeptionDatum.Size = new System.Drawing.Size(113, 14);
            this._ulKontrazeptionDatum.TabIndex = 10;
            this._ulKontrazeptionDatum.Text = " Letzte Einnahme";
            // 
            // _cbSozialanamneseRauchenMenge
            // 
            this._cbSozialanamneseRauchenMenge.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this._bsAnamneseSozial, "SozialanamneseRauchenMenge", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._cbSozialanamneseRauchenMenge.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbSozialanamneseRauchenMenge.FormattingEnabled = true;
            this._cbSozialanamneseRauchenMenge.Items.AddRange(new object[] {
            "",
            "1-9",
            "10+",
            "20+",
            "40+"});
            this._cbSozialanamneseRauchenMenge.Location = new System.Drawing.Point(214, 76);
            this._cbSozialanamneseRauchenMenge.Name = "_cbSozialanamneseRauchenMenge";
            this._cbSozialanamneseRauchenMenge.Size = new System.Drawing.Size(50, 21);
            this._cbSozialanamneseRauchenMenge.TabIndex = 2;
            // 
            // _ulMengeRauchen
            // 
            this._ulMengeRauchen.AutoSize = true;
            this._ulMengeRauchen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulMengeRauchen.Location = new System.Drawing.Point(87, 81);
            this._ulMengeRauchen.Name = "_ulMengeRauchen";
            this._ulMengeRauchen.Size = new System.Drawing.Size(121, 13);
            this._ulMengeRauchen.TabIndex = 2;
            this._ulMengeRauchen.Text = "Menge (Zigaretten/Tag)";
            // 
            // _tbSozialanamneseSonstigeDrogenText
            // 
            this._tbSozialanamneseSonstigeDrogenText.BackColor = System.Drawing.Color.White;
            this._tbSozialanamneseSonstigeDrogenText.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsAnamneseSozial, "SozialanamneseSonstigeDrogenText", true));
            this._tbSozialanamneseSonstigeDrogenText.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbSozialanamneseSonstigeDrogenText.Location = new System.Drawing.Point(27, 146);
            this._tbSozialanamneseSonstigeDrogenText.MaxLength = 50;
            this._tbSozialanamneseSonstigeDrogenText.Multiline = true;
            this._tbSozialanamneseSonstigeDrogenText.Name = "_tbSozialanamneseSonstigeDrogenText";
            this._tbSozialanamneseSonstigeDrogenText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._tbSozialanamneseSonstigeDrogenText.Size = new System.Drawing.Size(236, 47);
            this._tbSozialanamneseSonstigeDrogenText.TabIndex = 5;
            // 
            // _chSozialanamneseAlkohol
            // 
            this._chSozialanamneseAlkohol.AutoSize = true;
            this._chSozialanamneseAlkohol.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsAnamneseSozial, "SozialanamneseAlkohol", true));
            this._chSozialanamneseAlkohol.Location = new System.Drawing.Point(10, 103);
            this._chSozialanamneseAlkohol.Name = "_chSozialanamneseAlkohol";
            this._chSozialanamneseAlkohol.Size = new System.Drawing.Size(95, 17);
            this._chSozialanamneseAlkohol.TabIndex = 3;
            this._chSozialanamneseAlkohol.Text = "Alkoholabusus";
            this._chSozialanamneseAlkohol.UseVisualStyleBackColor = true;
            // 
            // _chSozialanamneseSonstigeDrogen
            // 
            this._chSozialanamneseSonstigeDrogen.AutoSize = true;
            this._chSozialanamneseSonstigeDrogen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsAnamneseSozial, "SozialanamneseSonstigeDrogen", true));
            this._chSozialanamneseSonstigeDrogen.Location = new System.Drawing.Point(10, 126);
            this._chSozialanamneseSonstigeDrogen.Name = "_chSozialanamneseSonstigeDrogen";
            this._chSozialanamneseSonstigeDrogen.Size = new System.Drawing.Size(137, 17);
            this._chSozialanamneseSonstigeDrogen.TabIndex = 4;
            this._chSozialanamneseSonstigeDrogen.Text = "sonstige Drogenabusus";
            this._chSozialanamneseSonstigeDrogen.UseVisualStyleBackColor = true;
            this._chSozialanamneseSonstigeDrogen.CheckedChanged += new System.EventHandler(this._chSozialanamneseSonstigeDrogen_CheckedChanged);
            // 
            // _chIntrauterinPessar
            // 
            this._chIntrauterinPessar.AutoSize = true;
            this._chIntrauterinPessar.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsAnamneseSozial, "SozialanamneseIntrauterinPessar", true));
            this._chIntrauterinPessar.Location = new System.Drawing.Point(297, 145);
            this._chIntrauterinPessar.Name = "_chIntrauterinPessar";
            this._chIntrauterinPessar.Size = new System.Drawing.Size(136, 17);
            this._chIntrauterinPessar.TabIndex = 9;
            this._chIntrauterinPessar.Text = "Intrauterin-Pessar (IUD)";
            this._chIntrauterinPessar.UseVisualStyleBackColor = true;
            this._chIntrauterinPessar.CheckedChanged += new System.EventHandler(this._chIntrauterinPessar_CheckedChanged);
            // 
            // _chSozialanamneseKontrazeptionPille
            // 
            this._chSozialanamneseKontrazeptionPille.AutoSize = true;
            this._chSozialanamneseKontrazeptionPille.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsAnamneseSozial, "SozialanamneseKontrazeptionPilleDauer", true));
            this._chSozialanamneseKontrazeptionPille.Location = new System.Drawing.Point(297, 103);
            this._chSozialanamneseKontrazeptionPille.Name = "_chSozialanamneseKontrazeptionPille";
            this._chSozialanamneseKontrazeptionPille.Size = new System.Drawing.Size(90, 17);
            this._chSozialanamneseKontrazeptionPille.TabIndex = 7;
            this._chSozialanamneseKontrazeptionPille.Text = "Kontraz. Pille ";
            this._chSozialanamneseKontrazeptionPille.UseVisualStyleBackColor = true;
            this._chSozialanamneseKontrazeptionPille.CheckedChanged += new System.EventHandler(this._chSozialanamneseKontrazeptionPilleDauer_CheckedChanged);
            // 
            // _chSozialanamneserauchen
            // 
            this._chSozialanamneserauchen.AutoSize = true;
            this._chSozialanamneserauchen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsAnamneseSozial, "SozialanamneseRauchen", true));
            this._chSozialanamneserauchen.Location = new System.Drawing.Point(10, 80);
            this._chSozialanamneserauchen.Name = "_chSozialanamneserauchen";
            this._chSozialanamneserauchen.Size = new System.Drawing.Size(70, 17);
            this._chSozialanamneserauchen.TabIndex = 1;
            this._chSozialanamneserauchen.Text = "Rauchen";
            this._chSozialanamneserauchen.UseVisualStyleBackColor = true;
            this._chSozialanamneserauchen.CheckedChanged += new System.EventHandler(this._chSozialanamneserauchen_CheckedChanged);
            // 
            // _chSozialanamneseKontrazeption
            // 
            this._chSozialanamneseKontrazeption.AutoSize = true;
            this._chSozialanamneseKontrazeption.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsAnamneseSozial, "SozialanamneseKontrazeption", true));
            this._chSozialanamneseKontrazeption.Location = new System.Drawing.Point(297, 80);
            this._chSozialanamneseKontrazeption.Name = "_chSozialanamneseKontrazeption";
            this._chSozialanamneseKontrazeption.Size = new System.Drawing.Size(170, 17);
            this._chSozialanamneseKontrazeption.TabIndex = 6;
            this._chSozialanamneseKontrazeption.Text = "Konzeption trotz Kontrazeption";
            this._chSozialanamneseKontrazeption.UseVisualStyleBackColor = true;
            this._chSozialanamneseKontrazeption.CheckedChanged += new System.EventHandler(this._chSozialanamneseKontrazeption_CheckedChanged);
            // 
            // AnamneseSozialUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gbBesondereBefunde);
            this.Name = "AnamneseSozialUC";
            this.Size = new System.Drawing.Size(757, 280);
            this._gbBesondereBefunde.ResumeLayout(false);
            this._gbBesondereBefunde.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsAnamneseSozial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpIntrauterinPessarBis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpSozialanamneseKontrazeptionLetzteEinnahme)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
