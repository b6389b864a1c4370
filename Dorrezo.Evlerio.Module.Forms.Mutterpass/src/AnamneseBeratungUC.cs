/*
 * A Windows Forms user control for the pregnancy counselling section. It shows checkboxes, a date
 * of the last cancer screening and its result, all bound through one BindingSource to the
 * document's AnamneseBeratung object. A nested status control adds three radio buttons bound to
 * that same object, plus a button that applies defaults. The date and result fields are usable
 * only while the cancer-screening box is fully checked, and this is checked on Load and on each
 * change.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public class AnamneseBeratungUC : ErrorProviderControl
    {
        private IContainer components;
        private CheckBox _chBeratungTaetikeitBerufSportReisen;
        private CheckBox _chBeratungRisikoberatung;
        private CheckBox _chBeratungGeburtsvorbereitungGymnastik;
        private CheckBox _chBeratungKrebsfrueherkennungsuntersuchung;
        private CheckBox _chBeratungErnaehrungsberatung;
        private GroupBox _gbBeratung;
        private Label _ulBesonderheitenResultatLetzteKrebsfrueherkennung;
        private CheckBox _chBeratungAufklaerungGrenzenUltraschall;
        private ComboBox _cbBeratungResultatLetzteKrebsfrueherkennung;
        private UltraDateTimeEditor _dtpBeratungLetzteKrebsfrueherkennung;
        private UltraLabel _ulBesonderheitenLetzteKrebsfrueherkennung;
        /// <summary>
        /// Designer bindings target this source; it starts as the AnamneseBeratung type and becomes
        /// a real instance only in the document constructor.
        /// </summary>
        private BindingSource _bsAnamneseBeratung;
        private UntersuchungsstatusUC untersuchungsstatusUC;
        private CheckBox _cbHivTest;

        /// <summary>
        /// Without a document no instance is attached, so the radio buttons stay unbound and the
        /// date has no upper limit.
        /// </summary>
        public AnamneseBeratungUC()
        {
            InitializeComponent();

            untersuchungsstatusUC._btgbUntersuchungsstatusStandardwerte.Click += new EventHandler(_btgbUntersuchungsstatusStandardwerte_Click);
        }

        public AnamneseBeratungUC(MutterpassDocument doc)
            : base()
        {
            InitializeComponent();

            // The data source is set before the error provider is linked, so the provider reads
            // errors from the live object.
            _bsAnamneseBeratung.DataSource = doc.AnamneseBeratungInstance;
            _errorProvider.DataSource = _bsAnamneseBeratung;

            untersuchungsstatusUC._btgbUntersuchungsstatusStandardwerte.Click += new EventHandler(_btgbUntersuchungsstatusStandardwerte_Click);

            // These bindings go straight to the instance, not through the BindingSource.
            untersuchungsstatusUC._rbUntersuchungsstatusAuswahlMit.DataBindings.Add("Checked", doc.AnamneseBeratungInstance, "BeratungUntersuchungsstatusMit");
            untersuchungsstatusUC._rbUntersuchungsstatusAuswahlOhne.DataBindings.Add("Checked", doc.AnamneseBeratungInstance, "BeratungUntersuchungsstatusOhne");
            untersuchungsstatusUC._rbUntersuchungsstatusAuswahlOffen.DataBindings.Add("Checked", doc.AnamneseBeratungInstance, "BeratungUntersuchungsstatusOffen");
            untersuchungsstatusUC._btgbUntersuchungsstatusStandardwerte.Text = "alle erfolgt";

            // Future dates are blocked, using today's date as it is when the control is built.
            _dtpBeratungLetzteKrebsfrueherkennung.MaxDate = DateTime.Today;
            UserControlUtil.RenewMaxDateOnEnter(_dtpBeratungLetzteKrebsfrueherkennung);
        }

        /// <summary>
        /// IsCheckActive is turned off only while SetAnamneseBeratungDefaults runs and is turned
        /// back on afterwards.
        /// </summary>
        private void _btgbUntersuchungsstatusStandardwerte_Click(object sender, EventArgs e)
        {
            ((AnamneseBeratung)_bsAnamneseBeratung.DataSource).IsCheckActive = false;
            ((AnamneseBeratung)_bsAnamneseBeratung.DataSource).SetAnamneseBeratungDefaults();
            ((AnamneseBeratung)_bsAnamneseBeratung.DataSource).IsCheckActive = true;
        }

        private void _chBeratungKrebsfrueherkennungsuntersuchung_CheckStateChanged(object sender, EventArgs e)
        {
            SetCancerData();
        }

        /// <summary>
        /// Checked enables both fields; Unchecked or Indeterminate disables both. Load also calls
        /// this through the same handler, so the first state matches the bound value.
        /// </summary>
        private void SetCancerData()
        {
            var cancer = CheckState.Checked == _chBeratungKrebsfrueherkennungsuntersuchung.CheckState;
            _dtpBeratungLetzteKrebsfrueherkennung.Enabled = cancer;
            _cbBeratungResultatLetzteKrebsfrueherkennung.Enabled = cancer;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._chBeratungTaetikeitBerufSportReisen = new System.Windows.Forms.CheckBox();
            this._bsAnamneseBeratung = new System.Windows.Forms.BindingSource(this.components);
            this._chBeratungRisikoberatung = new System.Windows.Forms.CheckBox();
            this._chBeratungGeburtsvorbereitungGymnastik = new System.Windows.Forms.CheckBox();
            this._chBeratungKrebsfrueherkennungsuntersuchung = new System.Windows.Forms.CheckBox();
            this._chBeratungErnaehrungsberatung = new System.Windows.Forms.CheckBox();
            this._gbBeratung = new System.Windows.Forms.GroupBox();
            this.untersuchungsstatusUC = new UntersuchungsstatusUC();
            this._dtpBeratungLetzteKrebsfrueherkennung = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._cbBeratungResultatLetzteKrebsfrueherkennung = new System.Windows.Forms.ComboBox();
            this._ulBesonderheitenLetzteKrebsfrueherkennung = new Infragistics.Win.Misc.UltraLabel();
            this._cbHivTest = new System.Windows.Forms.CheckBox();
            this._chBeratungAufklaerungGrenzenUltraschall = new System.Windows.Forms.CheckBox();
            this._ulBesonderheitenResultatLetzteKrebsfrueherkennung = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._bsAnamneseBeratung)).BeginInit();
            this._gbBeratung.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpBeratungLetzteKrebsfrueherkennung)).BeginInit();
            this.SuspendLayout();
            // 
            // _chBeratungTaetikeitBerufSportReisen
            // 
            this._chBeratungTaetikeitBerufSportReisen.AutoSize = true;
            this._chBeratungTaetikeitBerufSportReisen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsAnamneseBeratung, "BeratungTaetikeitBerufSportReisen", true));
            this._chBeratungTaetikeitBerufSportReisen.Location = new System.Drawing.Point(10, 89);
            this._chBeratungTaetikeitBerufSportReisen.Name = "_chBeratungTaetikeitBerufSportReisen";
            this._chBeratungTaetikeitBerufSportReisen.Size = new System.Drawing.Size(179, 17);
            this._chBeratungTaetikeitBerufSportReisen.TabIndex = 2;
            this._chBeratungTaetikeitBerufSportReisen.Text = "b) Tätigkeit/Beruf, Sport, Reisen";
            this._chBeratungTaetikeitBerufSportReisen.UseVisualStyleBackColor = true;
            // 
            // _bsAnamneseBeratung
            // 
            this._bsAnamneseBeratung.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.AnamneseBeratung);
            // 
            // _chBeratungRisikoberatung
            // 
            this._chBeratungRisikoberatung.AutoSize = true;
            this._chBeratungRisikoberatung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsAnamneseBeratung, "BeratungRisikoberatung", true));
            this._chBeratungRisikoberatung.Location = new System.Drawing.Point(10, 112);
            this._chBeratungRisikoberatung.Name = "_chBeratungRisikoberatung";
            this._chBeratungRisikoberatung.Size = new System.Drawing.Size(109, 17);
            this._chBeratungRisikoberatung.TabIndex = 3;
            this._chBeratungRisikoberatung.Text = "c) Risikoberatung";
            this._chBeratungRisikoberatung.UseVisualStyleBackColor = true;
            // 
            // _chBeratungGeburtsvorbereitungGymnastik
            // 
            this._chBeratungGeburtsvorbereitungGymnastik.AutoSize = true;
            this._chBeratungGeburtsvorbereitungGymnastik.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsAnamneseBeratung, "BeratungGeburtsvorbereitungGymnastik", true));
            this._chBeratungGeburtsvorbereitungGymnastik.Location = new System.Drawing.Point(10, 135);
            this._chBeratungGeburtsvorbereitungGymnastik.Name = "_chBeratungGeburtsvorbereitungGymnastik";
            this._chBeratungGeburtsvorbereitungGymnastik.Size = new System.Drawing.Size(274, 17);
            this._chBeratungGeburtsvorbereitungGymnastik.TabIndex = 4;
            this._chBeratungGeburtsvorbereitungGymnastik.Text = "d) Geburtsvorbereitung/Schwangerschaftsgymnastik";
            this._chBeratungGeburtsvorbereitungGymnastik.UseVisualStyleBackColor = true;
            // 
            // _chBeratungKrebsfrueherkennungsuntersuchung
            // 
            this._chBeratungKrebsfrueherkennungsuntersuchung.AutoSize = true;
            this._chBeratungKrebsfrueherkennungsuntersuchung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsAnamneseBeratung, "BeratungKrebsfrueherkennungsuntersuchung", true));
            this._chBeratungKrebsfrueherkennungsuntersuchung.Location = new System.Drawing.Point(10, 158);
            this._chBeratungKrebsfrueherkennungsuntersuchung.Name = "_chBeratungKrebsfrueherkennungsuntersuchung";
            this._chBeratungKrebsfrueherkennungsuntersuchung.Size = new System.Drawing.Size(204, 17);
            this._chBeratungKrebsfrueherkennungsuntersuchung.TabIndex = 5;
            this._chBeratungKrebsfrueherkennungsuntersuchung.Text = "e) Krebsfrüherkennungsuntersuchung";
            this._chBeratungKrebsfrueherkennungsuntersuchung.UseVisualStyleBackColor = true;
            this._chBeratungKrebsfrueherkennungsuntersuchung.CheckStateChanged += new System.EventHandler(this._chBeratungKrebsfrueherkennungsuntersuchung_CheckStateChanged);
            // 
            // _chBeratungErnaehrungsberatung
            // 
            this._chBeratungErnaehrungsberatung.AutoSize = true;
            this._chBeratungErnaehrungsberatung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsAnamneseBeratung, "BeratungErnaehrungsberatung", true));
            this._chBeratungErnaehrungsberatung.Location = new System.Drawing.Point(10, 66);
            this._chBeratungErnaehrungsberatung.Name = "_chBeratungErnaehrungsberatung";
            this._chBeratungErnaehrungsberatung.Size = new System.Drawing.Size(219, 17);
            this._chBeratungErnaehrungsberatung.TabIndex = 1;
            this._chBeratungErnaehrungsberatung.Text = "a) Ernährung, Medikamente, Genußmittel";
            this._chBeratungErnaehrungsberatung.UseVisualStyleBackColor = true;
            // 
            // _gbBeratung
            // 
            this._gbBeratung.Controls.Add(this.untersuchungsstatusUC);
            this._gbBeratung.Controls.Add(this._dtpBeratungLetzteKrebsfrueherkennung);
            this._gbBeratung.Controls.Add(this._cbBeratungResultatLetzteKrebsfrueherkennung);
            this._gbBeratung.Controls.Add(this._ulBesonderheitenLetzteKrebsfrueherkennung);
            this._gbBeratung.Controls.Add(this._cbHivTest);
            this._gbBeratung.Controls.Add(this._chBeratungAufklaerungGrenzenUltraschall);
            this._gbBeratung.Controls.Add(this._ulBesonderheitenResultatLetzteKrebsfrueherkennung);
            this._gbBeratung.Controls.Add(this._chBeratungErnaehrungsberatung);
            this._gbBeratung.Controls.Add(this._chBeratungKrebsfrueherkennungsuntersuchung);
            this._gbBeratung.Controls.Add(this._chBeratungGeburtsvorbereitungGymnastik);
            this._gbBeratung.Controls.Add(this._chBeratungRisikoberatung);
            this._gbBeratung.Controls.Add(this._chBeratungTaetikeitBerufSportReisen);
            this._gbBeratung.Location = new System.Drawing.Point(0, 3);
            this._gbBeratung.Name = "_gbBeratung";
            this._gbBeratung.Size = new System.Drawing.Size(755, 233);
            this._gbBeratung.TabIndex = 0;
            this._gbBeratung.TabStop = false;
            this._gbBeratung.Text = "Beratung der Schwangeren";
            // 
            // untersuchungsstatusUC
            // 
            this.untersuchungsstatusUC.Location = new System.Drawing.Point(1, 15);
            this.untersuchungsstatusUC.Name = "untersuchungsstatusUC";
            this.untersuchungsstatusUC.Size = new System.Drawing.Size(753, 42);
            this.untersuchungsstatusUC.TabIndex = 0;
            // 
            // _dtpBeratungLetzteKrebsfrueherkennung
            // 
            this._dtpBeratungLetzteKrebsfrueherkennung.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsAnamneseBeratung, "BeratungLetzteKrebsfrueherkennung", true));
            this._dtpBeratungLetzteKrebsfrueherkennung.Location = new System.Drawing.Point(642, 154);
            this._dtpBeratungLetzteKrebsfrueherkennung.Name = "_dtpBeratungLetzteKrebsfrueherkennung";
            this._dtpBeratungLetzteKrebsfrueherkennung.Size = new System.Drawing.Size(86, 21);
            this._dtpBeratungLetzteKrebsfrueherkennung.TabIndex = 9;
            this._dtpBeratungLetzteKrebsfrueherkennung.Value = null;
            // 
            // _cbBeratungResultatLetzteKrebsfrueherkennung
            // 
            this._cbBeratungResultatLetzteKrebsfrueherkennung.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsAnamneseBeratung, "BeratungResultatLetzteKrebsfrueherkennung", true));
            this._cbBeratungResultatLetzteKrebsfrueherkennung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbBeratungResultatLetzteKrebsfrueherkennung.FormattingEnabled = true;
            this._cbBeratungResultatLetzteKrebsfrueherkennung.Items.AddRange(new object[] {
            "",
            "PAP I",
            "PAP II",
            "PAP III",
            "PAP IIID",
            "PAP IVa",
            "PAP IVb",
            "PAP V"});
            this._cbBeratungResultatLetzteKrebsfrueherkennung.Location = new System.Drawing.Point(642, 179);
            this._cbBeratungResultatLetzteKrebsfrueherkennung.Name = "_cbBeratungResultatLetzteKrebsfrueherkennung";
            this._cbBeratungResultatLetzteKrebsfrueherkennung.Size = new System.Drawing.Size(86, 21);
            this._cbBeratungResultatLetzteKrebsfrueherkennung.TabIndex = 10;
            // 
            // _ulBesonderheitenLetzteKrebsfrueherkennung
            // 
            this._ulBesonderheitenLetzteKrebsfrueherkennung.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ulBesonderheitenLetzteKrebsfrueherkennung.Location = new System.Drawing.Point(502, 159);
            this._ulBesonderheitenLetzteKrebsfrueherkennung.Name = "_ulBesonderheitenLetzteKrebsfrueherkennung";
            this._ulBesonderheitenLetzteKrebsfrueherkennung.Size = new System.Drawing.Size(148, 13);
            this._ulBesonderheitenLetzteKrebsfrueherkennung.TabIndex = 9;
            this._ulBesonderheitenLetzteKrebsfrueherkennung.Text = "Letzte Krebsfrüherkennung";
            // 
            // _cbHivTest
            // 
            this._cbHivTest.AutoSize = true;
            this._cbHivTest.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsAnamneseBeratung, "BeratungHivTest", true));
            this._cbHivTest.Location = new System.Drawing.Point(10, 204);
            this._cbHivTest.Name = "_cbHivTest";
            this._cbHivTest.Size = new System.Drawing.Size(136, 17);
            this._cbHivTest.TabIndex = 7;
            this._cbHivTest.Text = "Beratung zum HIV-Test";
            this._cbHivTest.UseVisualStyleBackColor = true;
            // 
            // _chBeratungAufklaerungGrenzenUltraschall
            // 
            this._chBeratungAufklaerungGrenzenUltraschall.AutoSize = true;
            this._chBeratungAufklaerungGrenzenUltraschall.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsAnamneseBeratung, "BeratungAufklaerungGrenzenUltraschall", true));
            this._chBeratungAufklaerungGrenzenUltraschall.Location = new System.Drawing.Point(10, 181);
            this._chBeratungAufklaerungGrenzenUltraschall.Name = "_chBeratungAufklaerungGrenzenUltraschall";
            this._chBeratungAufklaerungGrenzenUltraschall.Size = new System.Drawing.Size(455, 17);
            this._chBeratungAufklaerungGrenzenUltraschall.TabIndex = 6;
            this._chBeratungAufklaerungGrenzenUltraschall.Text = "Aufklärung über Möglichkeiten und Grenzen der Schwangerschaftsultraschalluntersuch" +
    "ung";
            this._chBeratungAufklaerungGrenzenUltraschall.UseVisualStyleBackColor = true;
            // 
            // _ulBesonderheitenResultatLetzteKrebsfrueherkennung
            // 
            this._ulBesonderheitenResultatLetzteKrebsfrueherkennung.Location = new System.Drawing.Point(500, 182);
            this._ulBesonderheitenResultatLetzteKrebsfrueherkennung.Name = "_ulBesonderheitenResultatLetzteKrebsfrueherkennung";
            this._ulBesonderheitenResultatLetzteKrebsfrueherkennung.Size = new System.Drawing.Size(137, 13);
            this._ulBesonderheitenResultatLetzteKrebsfrueherkennung.TabIndex = 10;
            this._ulBesonderheitenResultatLetzteKrebsfrueherkennung.Text = "Ergebnis Krebsfrüherk.";
            // 
            // AnamneseBeratungUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gbBeratung);
            this.Name = "AnamneseBeratungUC";
            this.Size = new System.Drawing.Size(757, 240);
            this.Load += new System.EventHandler(this._chBeratungKrebsfrueherkennungsuntersuchung_CheckStateChanged);
            ((System.ComponentModel.ISupportInitialize)(this._bsAnamneseBeratung)).EndInit();
            this._gbBeratung.ResumeLayout(false);
            this._gbBeratung.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpBeratungLetzteKrebsfrueherkennung)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
