namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    using System.ComponentModel;

    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinToolbars;

    public class UebersichtUC : ErrorProviderControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox _gbUebersicht;
        private System.Windows.Forms.TextBox _tbUebersichtStreptokokken;
        private System.Windows.Forms.Label _ulUebersichtStreptokokken;
        private System.Windows.Forms.Label _ulUebersichtAkKontrolle;
        private System.Windows.Forms.Label _ulUebersichtAntikoerper;
        private System.Windows.Forms.Label _ulUebersichtRhesus;
        private System.Windows.Forms.Label _ulUebersichtBlutgruppe;
        private System.Windows.Forms.Label _ulUebersichtClamydien;
        private System.Windows.Forms.Label _ulUebersichtHbsag;
        private System.Windows.Forms.Label _ulUebersichtRoeteln;
        private System.Windows.Forms.Label _ulUebersichtRoetelnKontrolle;
        private System.Windows.Forms.TextBox _tbUebersichtRhesus;
        private System.Windows.Forms.TextBox _tbUebersichtBlutgruppe;
        private System.Windows.Forms.TextBox _tbUebersichtRoetelnKontrolle;
        private System.Windows.Forms.TextBox _tbUebersichtRoeteln;
        private System.Windows.Forms.TextBox _tbUebersichtHbsag;
        private System.Windows.Forms.TextBox _tbUebersichtClamydien;
        private System.Windows.Forms.TextBox _tbUebersichtAntikoerper;
        private System.Windows.Forms.TextBox _tbUebersichtAkKontrolle;
        private System.Windows.Forms.TextBox _tbUebersichtTripleTest;
        private System.Windows.Forms.Label _ulUebersichtTripleTest;
        private System.Windows.Forms.TextBox _tbUebersichtNtMessung;
        private System.Windows.Forms.Label _ulUebersichtNtMessung;
        private System.Windows.Forms.TextBox _tbUebersichtHivErgebnis;
        private System.Windows.Forms.Label _ulUebersichtHiv;
        private System.Windows.Forms.TextBox _tbUebersichtToxoplasmose;
        private System.Windows.Forms.Label _ulUebersichtToxoplasmose;
        private System.Windows.Forms.TextBox _tbUebersichtAbusus;
        private System.Windows.Forms.Label _ulUebersichtAbusus;
        private System.Windows.Forms.TextBox _tbUebersichtWichtigeDatenAusGraviditaeten;
        private System.Windows.Forms.Label _ulUebersichtWichtigeDatenAusGraviditaeten;
        private System.Windows.Forms.TextBox _tbUebersichtBesonderheiten;
        private System.Windows.Forms.Label _ulUebersichtBesonderheiten;
        private System.Windows.Forms.TextBox _tbUebersichtNaechsterTerminUhrzeit;
        private System.Windows.Forms.Label _ulUebersichtStillberatung;
        private System.Windows.Forms.TextBox _tbUebersichtRisikonummern;
        private System.Windows.Forms.Label _ulUebersichtRisikonummern;
        private System.Windows.Forms.Label _ulUebersichtNaechsterTerminUhrzeit;
        private UltraDateTimeEditor _dtpUebersichtNaechsterTermin;
        private Infragistics.Win.Misc.UltraLabel _ulUebersichtNaechsterTermin;
        private System.Windows.Forms.BindingSource _bsMutterpass;
        private System.Windows.Forms.CheckBox _chUebersichtUebersichtStillberatungIn;
        private System.Windows.Forms.ToolTip _ttpRiskNumbers;

        public UebersichtUC()
        {
            this.InitializeComponent();
        }

        public UebersichtUC(Beo.MutterKindPaket.MutterpassDocument doc)
        {
            this.InitializeComponent();

            this._bsMutterpass.DataSource = doc;

            this._errorProvider.DataSource = this._bsMutterpass;

            // Setting default pop-up
            this._tbUebersichtRisikonummern.TextChanged += new System.EventHandler(this._tbUebersichtRisikonummern_TextChanged);
        }

        private void _tbUebersichtRisikonummern_TextChanged(object sender, System.EventArgs e)
        {
            this._ttpRiskNumbers.SetToolTip(this._tbUebersichtRisikonummern, ((Beo.MutterKindPaket.MutterpassDocument)this._bsMutterpass.DataSource).ConsolidatedRiskNumbers);
        }

        #region Component Designer generated code
        override protected void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._gbUebersicht = new System.Windows.Forms.GroupBox();
            this._chUebersichtUebersichtStillberatungIn = new System.Windows.Forms.CheckBox();
            this._bsMutterpass = new System.Windows.Forms.BindingSource(this.components);
            this._dtpUebersichtNaechsterTermin = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._ulUebersichtNaechsterTermin = new Infragistics.Win.Misc.UltraLabel();
            this._tbUebersichtNaechsterTerminUhrzeit = new System.Windows.Forms.TextBox();
            this._ulUebersichtNaechsterTerminUhrzeit = new System.Windows.Forms.Label();
            this._ulUebersichtStillberatung = new System.Windows.Forms.Label();
            this._tbUebersichtRisikonummern = new System.Windows.Forms.TextBox();
            this._ulUebersichtRisikonummern = new System.Windows.Forms.Label();
            this._tbUebersichtAbusus = new System.Windows.Forms.TextBox();
            this._ulUebersichtAbusus = new System.Windows.Forms.Label();
            this._tbUebersichtWichtigeDatenAusGraviditaeten = new System.Windows.Forms.TextBox();
            this._ulUebersichtWichtigeDatenAusGraviditaeten = new System.Windows.Forms.Label();
            this._tbUebersichtBesonderheiten = new System.Windows.Forms.TextBox();
            this._ulUebersichtBesonderheiten = new System.Windows.Forms.Label();
            this._tbUebersichtTripleTest = new System.Windows.Forms.TextBox();
            this._ulUebersichtTripleTest = new System.Windows.Forms.Label();
            this._tbUebersichtNtMessung = new System.Windows.Forms.TextBox();
            this._ulUebersichtNtMessung = new System.Windows.Forms.Label();
            this._tbUebersichtHivErgebnis = new System.Windows.Forms.TextBox();
            this._ulUebersichtHiv = new System.Windows.Forms.Label();
            this._tbUebersichtToxoplasmose = new System.Windows.Forms.TextBox();
            this._ulUebersichtToxoplasmose = new System.Windows.Forms.Label();
            this._tbUebersichtRhesus = new System.Windows.Forms.TextBox();
            this._tbUebersichtBlutgruppe = new System.Windows.Forms.TextBox();
            this._tbUebersichtRoetelnKontrolle = new System.Windows.Forms.TextBox();
            this._tbUebersichtRoeteln = new System.Windows.Forms.TextBox();
            this._tbUebersichtHbsag = new System.Windows.Forms.TextBox();
            this._tbUebersichtClamydien = new System.Windows.Forms.TextBox();
            this._tbUebersichtAntikoerper = new System.Windows.Forms.TextBox();
            this._tbUebersichtAkKontrolle = new System.Windows.Forms.TextBox();
            this._ulUebersichtRoetelnKontrolle = new System.Windows.Forms.Label();
            this._ulUebersichtRoeteln = new System.Windows.Forms.Label();
            this._ulUebersichtHbsag = new System.Windows.Forms.Label();
            this._ulUebersichtClamydien = new System.Windows.Forms.Label();
            this._tbUebersichtStreptokokken = new System.Windows.Forms.TextBox();
            this._ulUebersichtStreptokokken = new System.Windows.Forms.Label();
            this._ulUebersichtAkKontrolle = new System.Windows.Forms.Label();
            this._ulUebersichtAntikoerper = new System.Windows.Forms.Label();
            this._ulUebersichtRhesus = new System.Windows.Forms.Label();
            this._ulUebersichtBlutgruppe = new System.Windows.Forms.Label();
            this._ttpRiskNumbers = new System.Windows.Forms.ToolTip(this.components);
            this._gbUebersicht.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsMutterpass)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpUebersichtNaechsterTermin)).BeginInit();
            this.SuspendLayout();
            // 
            // _gbUebersicht
            // 
            this._gbUebersicht.Controls.Add(this._chUebersichtUebersichtStillberatungIn);
            this._gbUebersicht.Controls.Add(this._dtpUebersichtNaechsterTermin);
            this._gbUebersicht.Controls.Add(this._ulUebersichtNaechsterTermin);
            this._gbUebersicht.Controls.Add(this._tbUebersichtNaechsterTerminUhrzeit);
            this._gbUebersicht.Controls.Add(this._ulUebersichtNaechsterTerminUhrzeit);
            this._gbUebersicht.Controls.Add(this._ulUebersichtStillberatung);
            this._gbUebersicht.Controls.Add(this._tbUebersichtRisikonummern);
            this._gbUebersicht.Controls.Add(this._ulUebersichtRisikonummern);
            this._gbUebersicht.Controls.Add(this._tbUebersichtAbusus);
            this._gbUebersicht.Controls.Add(this._ulUebersichtAbusus);
            this._gbUebersicht.Controls.Add(this._tbUebersichtWichtigeDatenAusGraviditaeten);
            this._gbUebersicht.Controls.Add(this._ulUebersichtWichtigeDatenAusGraviditaeten);
            this._gbUebersicht.Controls.Add(this._tbUebersichtBesonderheiten);
            this._gbUebersicht.Controls.Add(this._ulUebersichtBesonderheiten);
            this._gbUebersicht.Controls.Add(this._tbUebersichtTripleTest);
            this._gbUebersicht.Controls.Add(this._ulUebersichtTripleTest);
            this._gbUebersicht.Controls.Add(this._tbUebersichtNtMessung);
            this._gbUebersicht.Controls.Add(this._ulUebersichtNtMessung);
            this._gbUebersicht.Controls.Add(this._tbUebersichtHivErgebnis);
            this._gbUebersicht.Controls.Add(this._ulUebersichtHiv);
            this._gbUebersicht.Controls.Add(this._tbUebersichtToxoplasmose);
            this._gbUebersicht.Controls.Add(this._ulUebersichtToxoplasmose);
            this._gbUebersicht.Controls.Add(this._tbUebersichtRhesus);
            this._gbUebersicht.Controls.Add(this._tbUebersichtBlutgruppe);
            this._gbUebersicht.Controls.Add(this._tbUebersichtRoetelnKontrolle);
            this._gbUebersicht.Controls.Add(this._tbUebersichtRoeteln);
            this._gbUebersicht.Controls.Add(this._tbUebersichtHbsag);
            this._gbUebersicht.Controls.Add(this._tbUebersichtClamydien);
            this._gbUebersicht.Controls.Add(this._tbUebersichtAntikoerper);
            this._gbUebersicht.Controls.Add(this._tbUebersichtAkKontrolle);
            this._gbUebersicht.Controls.Add(this._ulUebersichtRoetelnKontrolle);
            this._gbUebersicht.Controls.Add(this._ulUebersichtRoeteln);
            this._gbUebersicht.Controls.Add(this._ulUebersichtHbsag);
            this._gbUebersicht.Controls.Add(this._ulUebersichtClamydien);
            this._gbUebersicht.Controls.Add(this._tbUebersichtStreptokokken);
            this._gbUebersicht.Controls.Add(this._ulUebersichtStreptokokken);
            this._gbUebersicht.Controls.Add(this._ulUebersichtAkKontrolle);
            this._gbUebersicht.Controls.Add(this._ulUebersichtAntikoerper);
            this._gbUebersicht.Controls.Add(this._ulUebersichtRhesus);
            this._gbUebersicht.Controls.Add(this._ulUebersichtBlutgruppe);
            this._gbUebersicht.Location = new System.Drawing.Point(0, 0);
            this._gbUebersicht.Name = "_gbUebersicht";
            this._gbUebersicht.Size = new System.Drawing.Size(755, 413);
            this._gbUebersicht.TabIndex = 0;
            this._gbUebersicht.TabStop = false;
            this._gbUebersicht.Text = "Übersicht";
            // 
            // _chUebersichtUebersichtStillberatungIn
            // 
            this._chUebersichtUebersichtStillberatungIn.AutoSize = true;
            this._chUebersichtUebersichtStillberatungIn.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsMutterpass, "UebersichtAnamneseBeratung", true));
            this._chUebersichtUebersichtStillberatungIn.Enabled = false;
            this._chUebersichtUebersichtStillberatungIn.Location = new System.Drawing.Point(623, 307);
            this._chUebersichtUebersichtStillberatungIn.Name = "_chUebersichtUebersichtStillberatungIn";
            this._chUebersichtUebersichtStillberatungIn.Size = new System.Drawing.Size(15, 14);
            this._chUebersichtUebersichtStillberatungIn.TabIndex = 43;
            this._chUebersichtUebersichtStillberatungIn.UseVisualStyleBackColor = true;
            // 
            // _bsMutterpass
            // 
            this._bsMutterpass.DataSource = typeof(Beo.MutterKindPaket.MutterpassDocument);
            // 
            // _dtpUebersichtNaechsterTermin
            // 
            this._dtpUebersichtNaechsterTermin.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsMutterpass, "UebersichtNaechsterTermin", true));
            this._dtpUebersichtNaechsterTermin.ImageTransparentColor = System.Drawing.SystemColors.Control;
            this._dtpUebersichtNaechsterTermin.Location = new System.Drawing.Point(13, 382);
            this._dtpUebersichtNaechsterTermin.Name = "_dtpUebersichtNaechsterTermin";
            this._dtpUebersichtNaechsterTermin.Size = new System.Drawing.Size(89, 21);
            this._dtpUebersichtNaechsterTermin.TabIndex = 19;
            this._dtpUebersichtNaechsterTermin.Value = null;
            // 
            // _ulUebersichtNaechsterTermin
            // 
            this._ulUebersichtNaechsterTermin.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ulUebersichtNaechsterTermin.Location = new System.Drawing.Point(13, 364);
            this._ulUebersichtNaechsterTermin.Name = "_ulUebersichtNaechsterTermin";
            this._ulUebersichtNaechsterTermin.Size = new System.Drawing.Size(100, 13);
            this._ulUebersichtNaechsterTermin.TabIndex = 40;
            this._ulUebersichtNaechsterTermin.Text = "Nächster Termin";
            // 
            // _tbUebersichtNaechsterTerminUhrzeit
            // 
            this._tbUebersichtNaechsterTerminUhrzeit.BackColor = System.Drawing.SystemColors.Window;
            this._tbUebersichtNaechsterTerminUhrzeit.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsMutterpass, "UebersichtNaechsterTerminUhrzeit", true));
            this._tbUebersichtNaechsterTerminUhrzeit.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbUebersichtNaechsterTerminUhrzeit.Location = new System.Drawing.Point(118, 382);
            this._tbUebersichtNaechsterTerminUhrzeit.MaxLength = 5;
            this._tbUebersichtNaechsterTerminUhrzeit.Multiline = true;
            this._tbUebersichtNaechsterTerminUhrzeit.Name = "_tbUebersichtNaechsterTerminUhrzeit";
            this._tbUebersichtNaechsterTerminUhrzeit.Size = new System.Drawing.Size(55, 21);
            this._tbUebersichtNaechsterTerminUhrzeit.TabIndex = 20;
            // 
            // _ulUebersichtNaechsterTerminUhrzeit
            // 
            this._ulUebersichtNaechsterTerminUhrzeit.AutoSize = true;
            this._ulUebersichtNaechsterTerminUhrzeit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulUebersichtNaechsterTerminUhrzeit.Location = new System.Drawing.Point(115, 364);
            this._ulUebersichtNaechsterTerminUhrzeit.Name = "_ulUebersichtNaechsterTerminUhrzeit";
            this._ulUebersichtNaechsterTerminUhrzeit.Size = new System.Drawing.Size(40, 13);
            this._ulUebersichtNaechsterTerminUhrzeit.TabIndex = 41;
            this._ulUebersichtNaechsterTerminUhrzeit.Text = "Uhrzeit";
            // 
            // _ulUebersichtStillberatung
            // 
            this._ulUebersichtStillberatung.AutoSize = true;
            this._ulUebersichtStillberatung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulUebersichtStillberatung.Location = new System.Drawing.Point(620, 286);
            this._ulUebersichtStillberatung.Name = "_ulUebersichtStillberatung";
            this._ulUebersichtStillberatung.Size = new System.Drawing.Size(62, 13);
            this._ulUebersichtStillberatung.TabIndex = 38;
            this._ulUebersichtStillberatung.Text = "Beratungen";
            // 
            // _tbUebersichtRisikonummern
            // 
            this._tbUebersichtRisikonummern.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbUebersichtRisikonummern.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsMutterpass, "ConsolidatedRiskNumbers", true));
            this._tbUebersichtRisikonummern.Enabled = false;
            this._tbUebersichtRisikonummern.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbUebersichtRisikonummern.Location = new System.Drawing.Point(118, 302);
            this._tbUebersichtRisikonummern.MaxLength = 110;
            this._tbUebersichtRisikonummern.Multiline = true;
            this._tbUebersichtRisikonummern.Name = "_tbUebersichtRisikonummern";
            this._tbUebersichtRisikonummern.ReadOnly = true;
            this._tbUebersichtRisikonummern.Size = new System.Drawing.Size(486, 40);
            this._tbUebersichtRisikonummern.TabIndex = 16;
            // 
            // _ulUebersichtRisikonummern
            // 
            this._ulUebersichtRisikonummern.AutoSize = true;
            this._ulUebersichtRisikonummern.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulUebersichtRisikonummern.Location = new System.Drawing.Point(115, 286);
            this._ulUebersichtRisikonummern.Name = "_ulUebersichtRisikonummern";
            this._ulUebersichtRisikonummern.Size = new System.Drawing.Size(36, 13);
            this._ulUebersichtRisikonummern.TabIndex = 37;
            this._ulUebersichtRisikonummern.Text = "Risiko";
            // 
            // _tbUebersichtAbusus
            // 
            this._tbUebersichtAbusus.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbUebersichtAbusus.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsMutterpass, "UebersichtGravidogrammAbusus", true));
            this._tbUebersichtAbusus.Enabled = false;
            this._tbUebersichtAbusus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbUebersichtAbusus.Location = new System.Drawing.Point(13, 302);
            this._tbUebersichtAbusus.Multiline = true;
            this._tbUebersichtAbusus.Name = "_tbUebersichtAbusus";
            this._tbUebersichtAbusus.ReadOnly = true;
            this._tbUebersichtAbusus.Size = new System.Drawing.Size(80, 20);
            this._tbUebersichtAbusus.TabIndex = 15;
            // 
            // _ulUebersichtAbusus
            // 
            this._ulUebersichtAbusus.AutoSize = true;
            this._ulUebersichtAbusus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulUebersichtAbusus.Location = new System.Drawing.Point(10, 286);
            this._ulUebersichtAbusus.Name = "_ulUebersichtAbusus";
            this._ulUebersichtAbusus.Size = new System.Drawing.Size(42, 13);
            this._ulUebersichtAbusus.TabIndex = 36;
            this._ulUebersichtAbusus.Text = "Abusus";
            // 
            // _tbUebersichtWichtigeDatenAusGraviditaeten
            // 
            this._tbUebersichtWichtigeDatenAusGraviditaeten.BackColor = System.Drawing.SystemColors.Window;
            this._tbUebersichtWichtigeDatenAusGraviditaeten.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsMutterpass, "UebersichtWichtigeDatenAusGraviditaeten", true));
            this._tbUebersichtWichtigeDatenAusGraviditaeten.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbUebersichtWichtigeDatenAusGraviditaeten.Location = new System.Drawing.Point(13, 202);
            this._tbUebersichtWichtigeDatenAusGraviditaeten.MaxLength = 250;
            this._tbUebersichtWichtigeDatenAusGraviditaeten.Multiline = true;
            this._tbUebersichtWichtigeDatenAusGraviditaeten.Name = "_tbUebersichtWichtigeDatenAusGraviditaeten";
            this._tbUebersichtWichtigeDatenAusGraviditaeten.Size = new System.Drawing.Size(708, 81);
            this._tbUebersichtWichtigeDatenAusGraviditaeten.TabIndex = 14;
            // 
            // _ulUebersichtWichtigeDatenAusGraviditaeten
            // 
            this._ulUebersichtWichtigeDatenAusGraviditaeten.AutoSize = true;
            this._ulUebersichtWichtigeDatenAusGraviditaeten.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulUebersichtWichtigeDatenAusGraviditaeten.Location = new System.Drawing.Point(12, 186);
            this._ulUebersichtWichtigeDatenAusGraviditaeten.Name = "_ulUebersichtWichtigeDatenAusGraviditaeten";
            this._ulUebersichtWichtigeDatenAusGraviditaeten.Size = new System.Drawing.Size(161, 13);
            this._ulUebersichtWichtigeDatenAusGraviditaeten.TabIndex = 35;
            this._ulUebersichtWichtigeDatenAusGraviditaeten.Text = "Wichtige Daten aus Graviditäten";
            // 
            // _tbUebersichtBesonderheiten
            // 
            this._tbUebersichtBesonderheiten.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbUebersichtBesonderheiten.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsMutterpass, "UebersichtPraenataldiagnostikBesonderheiten", true));
            this._tbUebersichtBesonderheiten.Enabled = false;
            this._tbUebersichtBesonderheiten.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbUebersichtBesonderheiten.Location = new System.Drawing.Point(623, 124);
            this._tbUebersichtBesonderheiten.Multiline = true;
            this._tbUebersichtBesonderheiten.Name = "_tbUebersichtBesonderheiten";
            this._tbUebersichtBesonderheiten.ReadOnly = true;
            this._tbUebersichtBesonderheiten.Size = new System.Drawing.Size(98, 40);
            this._tbUebersichtBesonderheiten.TabIndex = 13;
            this._tbUebersichtBesonderheiten.WordWrap = false;
            // 
            // _ulUebersichtBesonderheiten
            // 
            this._ulUebersichtBesonderheiten.AutoSize = true;
            this._ulUebersichtBesonderheiten.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulUebersichtBesonderheiten.Location = new System.Drawing.Point(620, 108);
            this._ulUebersichtBesonderheiten.Name = "_ulUebersichtBesonderheiten";
            this._ulUebersichtBesonderheiten.Size = new System.Drawing.Size(101, 13);
            this._ulUebersichtBesonderheiten.TabIndex = 34;
            this._ulUebersichtBesonderheiten.Text = "PD/Besonderheiten";
            // 
            // _tbUebersichtTripleTest
            // 
            this._tbUebersichtTripleTest.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbUebersichtTripleTest.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsMutterpass, "UebersichtErsttrimesterScreening", true));
            this._tbUebersichtTripleTest.Enabled = false;
            this._tbUebersichtTripleTest.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbUebersichtTripleTest.Location = new System.Drawing.Point(524, 124);
            this._tbUebersichtTripleTest.Multiline = true;
            this._tbUebersichtTripleTest.Name = "_tbUebersichtTripleTest";
            this._tbUebersichtTripleTest.ReadOnly = true;
            this._tbUebersichtTripleTest.Size = new System.Drawing.Size(80, 40);
            this._tbUebersichtTripleTest.TabIndex = 12;
            // 
            // _ulUebersichtTripleTest
            // 
            this._ulUebersichtTripleTest.AutoSize = true;
            this._ulUebersichtTripleTest.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulUebersichtTripleTest.Location = new System.Drawing.Point(521, 108);
            this._ulUebersichtTripleTest.Name = "_ulUebersichtTripleTest";
            this._ulUebersichtTripleTest.Size = new System.Drawing.Size(72, 13);
            this._ulUebersichtTripleTest.TabIndex = 33;
            this._ulUebersichtTripleTest.Text = "ET-Screening";
            // 
            // _tbUebersichtNtMessung
            // 
            this._tbUebersichtNtMessung.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbUebersichtNtMessung.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsMutterpass, "UebersichtNackentransparenz", true));
            this._tbUebersichtNtMessung.Enabled = false;
            this._tbUebersichtNtMessung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbUebersichtNtMessung.Location = new System.Drawing.Point(417, 124);
            this._tbUebersichtNtMessung.Multiline = true;
            this._tbUebersichtNtMessung.Name = "_tbUebersichtNtMessung";
            this._tbUebersichtNtMessung.ReadOnly = true;
            this._tbUebersichtNtMessung.Size = new System.Drawing.Size(80, 40);
            this._tbUebersichtNtMessung.TabIndex = 11;
            // 
            // _ulUebersichtNtMessung
            // 
            this._ulUebersichtNtMessung.AutoSize = true;
            this._ulUebersichtNtMessung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulUebersichtNtMessung.Location = new System.Drawing.Point(414, 108);
            this._ulUebersichtNtMessung.Name = "_ulUebersichtNtMessung";
            this._ulUebersichtNtMessung.Size = new System.Drawing.Size(68, 13);
            this._ulUebersichtNtMessung.TabIndex = 32;
            this._ulUebersichtNtMessung.Text = "NT-Messung";
            // 
            // _tbUebersichtHivErgebnis
            // 
            this._tbUebersichtHivErgebnis.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbUebersichtHivErgebnis.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsMutterpass, "UebersichtHiv", true));
            this._tbUebersichtHivErgebnis.Enabled = false;
            this._tbUebersichtHivErgebnis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbUebersichtHivErgebnis.Location = new System.Drawing.Point(316, 124);
            this._tbUebersichtHivErgebnis.Multiline = true;
            this._tbUebersichtHivErgebnis.Name = "_tbUebersichtHivErgebnis";
            this._tbUebersichtHivErgebnis.ReadOnly = true;
            this._tbUebersichtHivErgebnis.Size = new System.Drawing.Size(80, 40);
            this._tbUebersichtHivErgebnis.TabIndex = 10;
            // 
            // _ulUebersichtHiv
            // 
            this._ulUebersichtHiv.AutoSize = true;
            this._ulUebersichtHiv.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulUebersichtHiv.Location = new System.Drawing.Point(313, 108);
            this._ulUebersichtHiv.Name = "_ulUebersichtHiv";
            this._ulUebersichtHiv.Size = new System.Drawing.Size(25, 13);
            this._ulUebersichtHiv.TabIndex = 31;
            this._ulUebersichtHiv.Text = "HIV";
            // 
            // _tbUebersichtToxoplasmose
            // 
            this._tbUebersichtToxoplasmose.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbUebersichtToxoplasmose.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsMutterpass, "UebersichtToxoplasmose", true));
            this._tbUebersichtToxoplasmose.Enabled = false;
            this._tbUebersichtToxoplasmose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbUebersichtToxoplasmose.Location = new System.Drawing.Point(219, 124);
            this._tbUebersichtToxoplasmose.Multiline = true;
            this._tbUebersichtToxoplasmose.Name = "_tbUebersichtToxoplasmose";
            this._tbUebersichtToxoplasmose.ReadOnly = true;
            this._tbUebersichtToxoplasmose.Size = new System.Drawing.Size(80, 40);
            this._tbUebersichtToxoplasmose.TabIndex = 9;
            // 
            // _ulUebersichtToxoplasmose
            // 
            this._ulUebersichtToxoplasmose.AutoSize = true;
            this._ulUebersichtToxoplasmose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulUebersichtToxoplasmose.Location = new System.Drawing.Point(216, 108);
            this._ulUebersichtToxoplasmose.Name = "_ulUebersichtToxoplasmose";
            this._ulUebersichtToxoplasmose.Size = new System.Drawing.Size(75, 13);
            this._ulUebersichtToxoplasmose.TabIndex = 30;
            this._ulUebersichtToxoplasmose.Text = "Toxoplasmose";
            // 
            // _tbUebersichtRhesus
            // 
            this._tbUebersichtRhesus.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbUebersichtRhesus.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsMutterpass, "UebersichtRhesusFaktor", true));
            this._tbUebersichtRhesus.Enabled = false;
            this._tbUebersichtRhesus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbUebersichtRhesus.Location = new System.Drawing.Point(115, 46);
            this._tbUebersichtRhesus.Multiline = true;
            this._tbUebersichtRhesus.Name = "_tbUebersichtRhesus";
            this._tbUebersichtRhesus.ReadOnly = true;
            this._tbUebersichtRhesus.Size = new System.Drawing.Size(80, 40);
            this._tbUebersichtRhesus.TabIndex = 1;
            // 
            // _tbUebersichtBlutgruppe
            // 
            this._tbUebersichtBlutgruppe.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbUebersichtBlutgruppe.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsMutterpass, "UebersichtBlutgruppe", true));
            this._tbUebersichtBlutgruppe.Enabled = false;
            this._tbUebersichtBlutgruppe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbUebersichtBlutgruppe.Location = new System.Drawing.Point(13, 46);
            this._tbUebersichtBlutgruppe.Multiline = true;
            this._tbUebersichtBlutgruppe.Name = "_tbUebersichtBlutgruppe";
            this._tbUebersichtBlutgruppe.ReadOnly = true;
            this._tbUebersichtBlutgruppe.Size = new System.Drawing.Size(80, 40);
            this._tbUebersichtBlutgruppe.TabIndex = 0;
            // 
            // _tbUebersichtRoetelnKontrolle
            // 
            this._tbUebersichtRoetelnKontrolle.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbUebersichtRoetelnKontrolle.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsMutterpass, "UebersichtRoetelnKontrolltest", true));
            this._tbUebersichtRoetelnKontrolle.Enabled = false;
            this._tbUebersichtRoetelnKontrolle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbUebersichtRoetelnKontrolle.Location = new System.Drawing.Point(115, 124);
            this._tbUebersichtRoetelnKontrolle.Multiline = true;
            this._tbUebersichtRoetelnKontrolle.Name = "_tbUebersichtRoetelnKontrolle";
            this._tbUebersichtRoetelnKontrolle.ReadOnly = true;
            this._tbUebersichtRoetelnKontrolle.Size = new System.Drawing.Size(80, 40);
            this._tbUebersichtRoetelnKontrolle.TabIndex = 8;
            // 
            // _tbUebersichtRoeteln
            // 
            this._tbUebersichtRoeteln.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbUebersichtRoeteln.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsMutterpass, "UebersichtRoeteln", true));
            this._tbUebersichtRoeteln.Enabled = false;
            this._tbUebersichtRoeteln.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbUebersichtRoeteln.Location = new System.Drawing.Point(13, 124);
            this._tbUebersichtRoeteln.Multiline = true;
            this._tbUebersichtRoeteln.Name = "_tbUebersichtRoeteln";
            this._tbUebersichtRoeteln.ReadOnly = true;
            this._tbUebersichtRoeteln.Size = new System.Drawing.Size(80, 40);
            this._tbUebersichtRoeteln.TabIndex = 7;
            // 
            // _tbUebersichtHbsag
            // 
            this._tbUebersichtHbsag.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbUebersichtHbsag.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsMutterpass, "UebersichtHepatitis", true));
            this._tbUebersichtHbsag.Enabled = false;
            this._tbUebersichtHbsag.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbUebersichtHbsag.Location = new System.Drawing.Point(623, 46);
            this._tbUebersichtHbsag.Multiline = true;
            this._tbUebersichtHbsag.Name = "_tbUebersichtHbsag";
            this._tbUebersichtHbsag.ReadOnly = true;
            this._tbUebersichtHbsag.Size = new System.Drawing.Size(98, 40);
            this._tbUebersichtHbsag.TabIndex = 6;
            // 
            // _tbUebersichtClamydien
            // 
            this._tbUebersichtClamydien.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbUebersichtClamydien.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsMutterpass, "UebersichtChlamydien", true));
            this._tbUebersichtClamydien.Enabled = false;
            this._tbUebersichtClamydien.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbUebersichtClamydien.Location = new System.Drawing.Point(524, 46);
            this._tbUebersichtClamydien.Multiline = true;
            this._tbUebersichtClamydien.Name = "_tbUebersichtClamydien";
            this._tbUebersichtClamydien.ReadOnly = true;
            this._tbUebersichtClamydien.Size = new System.Drawing.Size(80, 40);
            this._tbUebersichtClamydien.TabIndex = 5;
            // 
            // _tbUebersichtAntikoerper
            // 
            this._tbUebersichtAntikoerper.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbUebersichtAntikoerper.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsMutterpass, "UebersichtAntikoerper", true));
            this._tbUebersichtAntikoerper.Enabled = false;
            this._tbUebersichtAntikoerper.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbUebersichtAntikoerper.Location = new System.Drawing.Point(219, 46);
            this._tbUebersichtAntikoerper.Multiline = true;
            this._tbUebersichtAntikoerper.Name = "_tbUebersichtAntikoerper";
            this._tbUebersichtAntikoerper.ReadOnly = true;
            this._tbUebersichtAntikoerper.Size = new System.Drawing.Size(80, 40);
            this._tbUebersichtAntikoerper.TabIndex = 2;
            // 
            // _tbUebersichtAkKontrolle
            // 
            this._tbUebersichtAkKontrolle.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbUebersichtAkKontrolle.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsMutterpass, "UebersichtAntikoerperKontrolltest", true));
            this._tbUebersichtAkKontrolle.Enabled = false;
            this._tbUebersichtAkKontrolle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbUebersichtAkKontrolle.Location = new System.Drawing.Point(316, 46);
            this._tbUebersichtAkKontrolle.Multiline = true;
            this._tbUebersichtAkKontrolle.Name = "_tbUebersichtAkKontrolle";
            this._tbUebersichtAkKontrolle.ReadOnly = true;
            this._tbUebersichtAkKontrolle.Size = new System.Drawing.Size(80, 40);
            this._tbUebersichtAkKontrolle.TabIndex = 3;
            // 
            // _ulUebersichtRoetelnKontrolle
            // 
            this._ulUebersichtRoetelnKontrolle.AutoSize = true;
            this._ulUebersichtRoetelnKontrolle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulUebersichtRoetelnKontrolle.Location = new System.Drawing.Point(112, 108);
            this._ulUebersichtRoetelnKontrolle.Name = "_ulUebersichtRoetelnKontrolle";
            this._ulUebersichtRoetelnKontrolle.Size = new System.Drawing.Size(82, 13);
            this._ulUebersichtRoetelnKontrolle.TabIndex = 29;
            this._ulUebersichtRoetelnKontrolle.Text = "Röteln Kontrolle";
            // 
            // _ulUebersichtRoeteln
            // 
            this._ulUebersichtRoeteln.AutoSize = true;
            this._ulUebersichtRoeteln.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulUebersichtRoeteln.Location = new System.Drawing.Point(10, 108);
            this._ulUebersichtRoeteln.Name = "_ulUebersichtRoeteln";
            this._ulUebersichtRoeteln.Size = new System.Drawing.Size(38, 13);
            this._ulUebersichtRoeteln.TabIndex = 28;
            this._ulUebersichtRoeteln.Text = "Röteln";
            // 
            // _ulUebersichtHbsag
            // 
            this._ulUebersichtHbsag.AutoSize = true;
            this._ulUebersichtHbsag.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulUebersichtHbsag.Location = new System.Drawing.Point(620, 30);
            this._ulUebersichtHbsag.Name = "_ulUebersichtHbsag";
            this._ulUebersichtHbsag.Size = new System.Drawing.Size(40, 13);
            this._ulUebersichtHbsag.TabIndex = 27;
            this._ulUebersichtHbsag.Text = "HBsAg";
            // 
            // _ulUebersichtClamydien
            // 
            this._ulUebersichtClamydien.AutoSize = true;
            this._ulUebersichtClamydien.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulUebersichtClamydien.Location = new System.Drawing.Point(521, 30);
            this._ulUebersichtClamydien.Name = "_ulUebersichtClamydien";
            this._ulUebersichtClamydien.Size = new System.Drawing.Size(61, 13);
            this._ulUebersichtClamydien.TabIndex = 26;
            this._ulUebersichtClamydien.Text = "Chlamydien";
            // 
            // _tbUebersichtStreptokokken
            // 
            this._tbUebersichtStreptokokken.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbUebersichtStreptokokken.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsMutterpass, "UebersichtStreptokokken", true));
            this._tbUebersichtStreptokokken.Enabled = false;
            this._tbUebersichtStreptokokken.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbUebersichtStreptokokken.Location = new System.Drawing.Point(417, 46);
            this._tbUebersichtStreptokokken.Multiline = true;
            this._tbUebersichtStreptokokken.Name = "_tbUebersichtStreptokokken";
            this._tbUebersichtStreptokokken.ReadOnly = true;
            this._tbUebersichtStreptokokken.Size = new System.Drawing.Size(80, 40);
            this._tbUebersichtStreptokokken.TabIndex = 4;
            // 
            // _ulUebersichtStreptokokken
            // 
            this._ulUebersichtStreptokokken.AutoSize = true;
            this._ulUebersichtStreptokokken.Location = new System.Drawing.Point(414, 30);
            this._ulUebersichtStreptokokken.Name = "_ulUebersichtStreptokokken";
            this._ulUebersichtStreptokokken.Size = new System.Drawing.Size(77, 13);
            this._ulUebersichtStreptokokken.TabIndex = 25;
            this._ulUebersichtStreptokokken.Text = "Streptokokken";
            // 
            // _ulUebersichtAkKontrolle
            // 
            this._ulUebersichtAkKontrolle.AutoSize = true;
            this._ulUebersichtAkKontrolle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulUebersichtAkKontrolle.Location = new System.Drawing.Point(313, 30);
            this._ulUebersichtAkKontrolle.Name = "_ulUebersichtAkKontrolle";
            this._ulUebersichtAkKontrolle.Size = new System.Drawing.Size(65, 13);
            this._ulUebersichtAkKontrolle.TabIndex = 24;
            this._ulUebersichtAkKontrolle.Text = "AK-Kontrolle";
            // 
            // _ulUebersichtAntikoerper
            // 
            this._ulUebersichtAntikoerper.AutoSize = true;
            this._ulUebersichtAntikoerper.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulUebersichtAntikoerper.Location = new System.Drawing.Point(216, 30);
            this._ulUebersichtAntikoerper.Name = "_ulUebersichtAntikoerper";
            this._ulUebersichtAntikoerper.Size = new System.Drawing.Size(55, 13);
            this._ulUebersichtAntikoerper.TabIndex = 23;
            this._ulUebersichtAntikoerper.Text = "Antikörper";
            // 
            // _ulUebersichtRhesus
            // 
            this._ulUebersichtRhesus.AutoSize = true;
            this._ulUebersichtRhesus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulUebersichtRhesus.Location = new System.Drawing.Point(112, 30);
            this._ulUebersichtRhesus.Name = "_ulUebersichtRhesus";
            this._ulUebersichtRhesus.Size = new System.Drawing.Size(76, 13);
            this._ulUebersichtRhesus.TabIndex = 22;
            this._ulUebersichtRhesus.Text = "Rhesus-Faktor";
            // 
            // _ulUebersichtBlutgruppe
            // 
            this._ulUebersichtBlutgruppe.AutoSize = true;
            this._ulUebersichtBlutgruppe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulUebersichtBlutgruppe.Location = new System.Drawing.Point(10, 30);
            this._ulUebersichtBlutgruppe.Name = "_ulUebersichtBlutgruppe";
            this._ulUebersichtBlutgruppe.Size = new System.Drawing.Size(58, 13);
            this._ulUebersichtBlutgruppe.TabIndex = 21;
            this._ulUebersichtBlutgruppe.Text = "Blutgruppe";
            // 
            // _ttpRiskNumbers
            // 
            this._ttpRiskNumbers.AutomaticDelay = 1500;
            // 
            // UebersichtUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this._gbUebersicht);
            this.Name = "UebersichtUC";
            this.Size = new System.Drawing.Size(757, 419);
            this._gbUebersicht.ResumeLayout(false);
            this._gbUebersicht.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsMutterpass)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpUebersichtNaechsterTermin)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

    }
}
