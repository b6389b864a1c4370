namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    partial class BesondereBefundeUC
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._gbAnamnese = new System.Windows.Forms.GroupBox();
            this._tbAnamneseAllergienArt = new System.Windows.Forms.TextBox();
            this._bsAnamnese = new System.Windows.Forms.BindingSource(this.components);
            this._pnBewertung = new System.Windows.Forms.Panel();
            this._chAnamneseSchwangerschaftsrisikoInsgesamt = new System.Windows.Forms.CheckBox();
            this.untersuchungsstatusUC1 = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.UntersuchungsstatusUC();
            this._tbAnamneseZustandNachUterusoperationText = new System.Windows.Forms.TextBox();
            this._tbAnamneseKomplikationenPostPartumText = new System.Windows.Forms.TextBox();
            this._tbAnamneseAndereBesonderheitenArt = new System.Windows.Forms.TextBox();
            this._tbAnamneseKomplikationEntbindungText = new System.Windows.Forms.TextBox();
            this._tbAnamneseFruehereEigeneErkrankungArt = new System.Windows.Forms.TextBox();
            this._tbAnamneseAndereFamiliaereBelastung = new System.Windows.Forms.TextBox();
            this._chAnamneseFamiliaereBelastung = new System.Windows.Forms.CheckBox();
            this._chAnamneseAndereBesonderheiten = new System.Windows.Forms.CheckBox();
            this._chAnamneseRascheSchwangerschaftsfolge = new System.Windows.Forms.CheckBox();
            this._chAnamneseZustandNachUterusoperation = new System.Windows.Forms.CheckBox();
            this._chAnamneseZustandNachSectio = new System.Windows.Forms.CheckBox();
            this._chAnamneseKomplikationenPostPartum = new System.Windows.Forms.CheckBox();
            this._chAnamneseKomplikationEntbindung = new System.Windows.Forms.CheckBox();
            this._chAnamneseTotesGeschaedigtesKind = new System.Windows.Forms.CheckBox();
            this._chAnamneseZustandUeber2AbortenAbbrueche = new System.Windows.Forms.CheckBox();
            this._chAnamneseMangelgeburt = new System.Windows.Forms.CheckBox();
            this._chAnamneseFruehgeburt = new System.Windows.Forms.CheckBox();
            this._chAnamneseSterilitaetsbehandlung = new System.Windows.Forms.CheckBox();
            this._chAnamneseVielgebaehrend = new System.Windows.Forms.CheckBox();
            this._chAnamneseSchwangerUeber35Jahre = new System.Windows.Forms.CheckBox();
            this._chAnamneseSchwangerUnter18Jahre = new System.Windows.Forms.CheckBox();
            this._chAnamneseSkelettanomalie = new System.Windows.Forms.CheckBox();
            this._chAnamneseKleinwuchs = new System.Windows.Forms.CheckBox();
            this._chAnamneseAdipositas = new System.Windows.Forms.CheckBox();
            this._chAnamneseDiabetesMellitus = new System.Windows.Forms.CheckBox();
            this._chAnamneseRhesusInkompatibilitaet = new System.Windows.Forms.CheckBox();
            this._chAnamneseBesondereSozialeBelastung = new System.Windows.Forms.CheckBox();
            this._chAnamneseBesonderePsychischeBelastung = new System.Windows.Forms.CheckBox();
            this._chAnamneseFruehereBluttransfusion = new System.Windows.Forms.CheckBox();
            this._chAnamneseAllergien = new System.Windows.Forms.CheckBox();
            this._chAnamneseBlutungThromboseNeigung = new System.Windows.Forms.CheckBox();
            this._chAnamneseFruehereEigeneErkrankung = new System.Windows.Forms.CheckBox();
            this._gbRisikonummern = new System.Windows.Forms.GroupBox();
            this._tbGravidogrammAndereBesonderheitenArtIn = new System.Windows.Forms.TextBox();
            this._tbGravidogrammBehandlungAllgemeinerkrankungenArtIn = new System.Windows.Forms.TextBox();
            this._chGravidogrammBehandlungAllgemeinerkrankungenIn = new System.Windows.Forms.CheckBox();
            this._chGravidogrammAndereBesonderheitenArtIn = new System.Windows.Forms.CheckBox();
            this._chGravidogrammEinstellungsanomalieIn = new System.Windows.Forms.CheckBox();
            this._chGravidogrammGestationsdiabetesIn = new System.Windows.Forms.CheckBox();
            this._chGravidogrammHypotonieIn = new System.Windows.Forms.CheckBox();
            this._chGravidogrammMittelgradigeOedeme = new System.Windows.Forms.CheckBox();
            this._chGravidogrammEiweissauscheidungIn = new System.Windows.Forms.CheckBox();
            this._chGravidogrammHypertonieIn = new System.Windows.Forms.CheckBox();
            this._chGravidogrammRisikoAusAnderenSerologischenBefundenIn = new System.Windows.Forms.CheckBox();
            this._chGravidogrammIndirekterCoombstestIn = new System.Windows.Forms.CheckBox();
            this._chGravidogrammHarnwegsinfektionIn = new System.Windows.Forms.CheckBox();
            this._chGravidogrammAnaemieIn = new System.Windows.Forms.CheckBox();
            this._chGravidogrammVorzeitigeWehentaetigkeitIn = new System.Windows.Forms.CheckBox();
            this._chGravidogrammIsthmozervikaleInsuffizienzIn = new System.Windows.Forms.CheckBox();
            this._chGravidogrammPlacentaInsuffizenzIn = new System.Windows.Forms.CheckBox();
            this._chGravidogrammTerminunklarheitIn = new System.Windows.Forms.CheckBox();
            this._chGravidogrammOligohydramnieIn = new System.Windows.Forms.CheckBox();
            this._chravidogrammHydramnionIn = new System.Windows.Forms.CheckBox();
            this._chGravidogrammMehrlingsSchwangerschaftIn = new System.Windows.Forms.CheckBox();
            this._chGravidogrammPlacentePraeviaIn = new System.Windows.Forms.CheckBox();
            this._chGravidogrammBlutungNach28SswIn = new System.Windows.Forms.CheckBox();
            this._chGravidogrammBlutungVor28SswIn = new System.Windows.Forms.CheckBox();
            this._chGravidogrammBesondereSozialeBelastungIn = new System.Windows.Forms.CheckBox();
            this._chGravidogrammBesonderePsychologischeBelastungIn = new System.Windows.Forms.CheckBox();
            this._chGravidogrammAbususIn = new System.Windows.Forms.CheckBox();
            this._chGravidogrammDauermedikationIn = new System.Windows.Forms.CheckBox();
            this._bsMutterpassDocument = new System.Windows.Forms.BindingSource(this.components);
            this._ulGravidogrammSonstiges = new System.Windows.Forms.Label();
            this._tbBesonderheitenAB = new System.Windows.Forms.TextBox();
            this._pnBesonderheiten = new System.Windows.Forms.Panel();
            this._pnAnamnes = new System.Windows.Forms.Panel();
            this._pnRisikonummern = new System.Windows.Forms.Panel();
            this._gbAnamnese.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsAnamnese)).BeginInit();
            this._pnBewertung.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsMutterpassDocument)).BeginInit();
            this._gbRisikonummern.SuspendLayout();
            this._pnBesonderheiten.SuspendLayout();
            this._pnAnamnes.SuspendLayout();
            this._pnRisikonummern.SuspendLayout();
            this.SuspendLayout();
            // 
            // _gbAnamnese
            // 
            this._gbAnamnese.Controls.Add(this._tbAnamneseAllergienArt);
            this._gbAnamnese.Controls.Add(this._pnBewertung);
            this._gbAnamnese.Controls.Add(this.untersuchungsstatusUC1);
            this._gbAnamnese.Controls.Add(this._tbAnamneseZustandNachUterusoperationText);
            this._gbAnamnese.Controls.Add(this._tbAnamneseKomplikationenPostPartumText);
            this._gbAnamnese.Controls.Add(this._tbAnamneseAndereBesonderheitenArt);
            this._gbAnamnese.Controls.Add(this._tbAnamneseKomplikationEntbindungText);
            this._gbAnamnese.Controls.Add(this._tbAnamneseFruehereEigeneErkrankungArt);
            this._gbAnamnese.Controls.Add(this._tbAnamneseAndereFamiliaereBelastung);
            this._gbAnamnese.Controls.Add(this._chAnamneseFamiliaereBelastung);
            this._gbAnamnese.Controls.Add(this._chAnamneseAndereBesonderheiten);
            this._gbAnamnese.Controls.Add(this._chAnamneseRascheSchwangerschaftsfolge);
            this._gbAnamnese.Controls.Add(this._chAnamneseZustandNachUterusoperation);
            this._gbAnamnese.Controls.Add(this._chAnamneseZustandNachSectio);
            this._gbAnamnese.Controls.Add(this._chAnamneseKomplikationenPostPartum);
            this._gbAnamnese.Controls.Add(this._chAnamneseKomplikationEntbindung);
            this._gbAnamnese.Controls.Add(this._chAnamneseTotesGeschaedigtesKind);
            this._gbAnamnese.Controls.Add(this._chAnamneseZustandUeber2AbortenAbbrueche);
            this._gbAnamnese.Controls.Add(this._chAnamneseMangelgeburt);
            this._gbAnamnese.Controls.Add(this._chAnamneseFruehgeburt);
            this._gbAnamnese.Controls.Add(this._chAnamneseSterilitaetsbehandlung);
            this._gbAnamnese.Controls.Add(this._chAnamneseVielgebaehrend);
            this._gbAnamnese.Controls.Add(this._chAnamneseSchwangerUeber35Jahre);
            this._gbAnamnese.Controls.Add(this._chAnamneseSchwangerUnter18Jahre);
            this._gbAnamnese.Controls.Add(this._chAnamneseSkelettanomalie);
            this._gbAnamnese.Controls.Add(this._chAnamneseKleinwuchs);
            this._gbAnamnese.Controls.Add(this._chAnamneseAdipositas);
            this._gbAnamnese.Controls.Add(this._chAnamneseDiabetesMellitus);
            this._gbAnamnese.Controls.Add(this._chAnamneseRhesusInkompatibilitaet);
            this._gbAnamnese.Controls.Add(this._chAnamneseBesondereSozialeBelastung);
            this._gbAnamnese.Controls.Add(this._chAnamneseBesonderePsychischeBelastung);
            this._gbAnamnese.Controls.Add(this._chAnamneseFruehereBluttransfusion);
            this._gbAnamnese.Controls.Add(this._chAnamneseAllergien);
            this._gbAnamnese.Controls.Add(this._chAnamneseBlutungThromboseNeigung);
            this._gbAnamnese.Controls.Add(this._chAnamneseFruehereEigeneErkrankung);
            this._gbAnamnese.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gbAnamnese.Location = new System.Drawing.Point(3, 3);
            this._gbAnamnese.Margin = new System.Windows.Forms.Padding(4);
            this._gbAnamnese.Name = "_gbAnamnese";
            this._gbAnamnese.Size = new System.Drawing.Size(751, 540);
            this._gbAnamnese.TabIndex = 0;
            this._gbAnamnese.TabStop = false;
            this._gbAnamnese.Text = "Anamnese und allgemeine Befunde/Erste Vorsorge - Untersuchung";
            // 
            // _tbAnamneseAllergienArt
            // 
            this._tbAnamneseAllergienArt.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbAnamneseAllergienArt.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsAnamnese, "AnamneseAllergienArt", true));
            this._tbAnamneseAllergienArt.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbAnamneseAllergienArt.Location = new System.Drawing.Point(26, 320);
            this._tbAnamneseAllergienArt.MaxLength = 250;
            this._tbAnamneseAllergienArt.Multiline = true;
            this._tbAnamneseAllergienArt.Name = "_tbAnamneseAllergienArt";
            this._tbAnamneseAllergienArt.ReadOnly = true;
            this._tbAnamneseAllergienArt.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._tbAnamneseAllergienArt.Size = new System.Drawing.Size(210, 65);
            this._tbAnamneseAllergienArt.TabIndex = 7;
            // 
            // _bsAnamnese
            // 
            this._bsAnamnese.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.AnamneseAllgemein);
            // 
            // _pnBewertung
            // 
            this._pnBewertung.BackColor = System.Drawing.Color.SandyBrown;
            this._pnBewertung.Controls.Add(this._chAnamneseSchwangerschaftsrisikoInsgesamt);
            this._pnBewertung.Location = new System.Drawing.Point(6, 483);
            this._pnBewertung.Name = "_pnBewertung";
            this._pnBewertung.Size = new System.Drawing.Size(734, 45);
            this._pnBewertung.TabIndex = 34;
            // 
            // _chAnamneseSchwangerschaftsrisikoInsgesamt
            // 
            this._chAnamneseSchwangerschaftsrisikoInsgesamt.AutoSize = true;
            this._chAnamneseSchwangerschaftsrisikoInsgesamt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsAnamnese, "AnamneseSchwangerschaftsrisikoInsgesamt", true));
            this._chAnamneseSchwangerschaftsrisikoInsgesamt.Enabled = false;
            this._chAnamneseSchwangerschaftsrisikoInsgesamt.ForeColor = System.Drawing.Color.Black;
            this._chAnamneseSchwangerschaftsrisikoInsgesamt.Location = new System.Drawing.Point(20, 14);
            this._chAnamneseSchwangerschaftsrisikoInsgesamt.Name = "_chAnamneseSchwangerschaftsrisikoInsgesamt";
            this._chAnamneseSchwangerschaftsrisikoInsgesamt.Size = new System.Drawing.Size(524, 17);
            this._chAnamneseSchwangerschaftsrisikoInsgesamt.TabIndex = 0;
            this._chAnamneseSchwangerschaftsrisikoInsgesamt.Text = "Nach ärztlicher Bewertung des Kataloges A liegt bei der Erstuntersuchung ein Schwa" +
    "ngerschaftsrisiko vor";
            this._chAnamneseSchwangerschaftsrisikoInsgesamt.UseVisualStyleBackColor = true;
            // 
            // untersuchungsstatusUC1
            // 
            this.untersuchungsstatusUC1.Location = new System.Drawing.Point(2, 20);
            this.untersuchungsstatusUC1.Name = "untersuchungsstatusUC1";
            this.untersuchungsstatusUC1.Size = new System.Drawing.Size(428, 50);
            this.untersuchungsstatusUC1.TabIndex = 0;
            // 
            // _tbAnamneseZustandNachUterusoperationText
            // 
            this._tbAnamneseZustandNachUterusoperationText.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbAnamneseZustandNachUterusoperationText.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsAnamnese, "AnamneseZustandNachUterusoperationText", true));
            this._tbAnamneseZustandNachUterusoperationText.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbAnamneseZustandNachUterusoperationText.Location = new System.Drawing.Point(517, 220);
            this._tbAnamneseZustandNachUterusoperationText.MaxLength = 250;
            this._tbAnamneseZustandNachUterusoperationText.Multiline = true;
            this._tbAnamneseZustandNachUterusoperationText.Name = "_tbAnamneseZustandNachUterusoperationText";
            this._tbAnamneseZustandNachUterusoperationText.ReadOnly = true;
            this._tbAnamneseZustandNachUterusoperationText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._tbAnamneseZustandNachUterusoperationText.Size = new System.Drawing.Size(210, 65);
            this._tbAnamneseZustandNachUterusoperationText.TabIndex = 30;
            // 
            // _tbAnamneseKomplikationenPostPartumText
            // 
            this._tbAnamneseKomplikationenPostPartumText.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbAnamneseKomplikationenPostPartumText.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsAnamnese, "AnamneseKomplikationenPostPartumText", true));
            this._tbAnamneseKomplikationenPostPartumText.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbAnamneseKomplikationenPostPartumText.Location = new System.Drawing.Point(517, 100);
            this._tbAnamneseKomplikationenPostPartumText.MaxLength = 250;
            this._tbAnamneseKomplikationenPostPartumText.Multiline = true;
            this._tbAnamneseKomplikationenPostPartumText.Name = "_tbAnamneseKomplikationenPostPartumText";
            this._tbAnamneseKomplikationenPostPartumText.ReadOnly = true;
            this._tbAnamneseKomplikationenPostPartumText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._tbAnamneseKomplikationenPostPartumText.Size = new System.Drawing.Size(210, 65);
            this._tbAnamneseKomplikationenPostPartumText.TabIndex = 27;
            // 
            // _tbAnamneseAndereBesonderheitenArt
            // 
            this._tbAnamneseAndereBesonderheitenArt.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbAnamneseAndereBesonderheitenArt.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsAnamnese, "AnamneseAndereBesonderheitenArt", true));
            this._tbAnamneseAndereBesonderheitenArt.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbAnamneseAndereBesonderheitenArt.Location = new System.Drawing.Point(517, 340);
            this._tbAnamneseAndereBesonderheitenArt.MaxLength = 250;
            this._tbAnamneseAndereBesonderheitenArt.Multiline = true;
            this._tbAnamneseAndereBesonderheitenArt.Name = "_tbAnamneseAndereBesonderheitenArt";
            this._tbAnamneseAndereBesonderheitenArt.ReadOnly = true;
            this._tbAnamneseAndereBesonderheitenArt.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._tbAnamneseAndereBesonderheitenArt.Size = new System.Drawing.Size(210, 105);
            this._tbAnamneseAndereBesonderheitenArt.TabIndex = 33;
            // 
            // _tbAnamneseKomplikationEntbindungText
            // 
            this._tbAnamneseKomplikationEntbindungText.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbAnamneseKomplikationEntbindungText.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsAnamnese, "AnamneseKomplikationEntbindungText", true));
            this._tbAnamneseKomplikationEntbindungText.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbAnamneseKomplikationEntbindungText.Location = new System.Drawing.Point(272, 380);
            this._tbAnamneseKomplikationEntbindungText.MaxLength = 250;
            this._tbAnamneseKomplikationEntbindungText.Multiline = true;
            this._tbAnamneseKomplikationEntbindungText.Name = "_tbAnamneseKomplikationEntbindungText";
            this._tbAnamneseKomplikationEntbindungText.ReadOnly = true;
            this._tbAnamneseKomplikationEntbindungText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._tbAnamneseKomplikationEntbindungText.Size = new System.Drawing.Size(210, 65);
            this._tbAnamneseKomplikationEntbindungText.TabIndex = 25;
            // 
            // _tbAnamneseFruehereEigeneErkrankungArt
            // 
            this._tbAnamneseFruehereEigeneErkrankungArt.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbAnamneseFruehereEigeneErkrankungArt.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsAnamnese, "AnamneseFruehereEigeneErkrankungArt", true));
            this._tbAnamneseFruehereEigeneErkrankungArt.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbAnamneseFruehereEigeneErkrankungArt.Location = new System.Drawing.Point(26, 200);
            this._tbAnamneseFruehereEigeneErkrankungArt.MaxLength = 250;
            this._tbAnamneseFruehereEigeneErkrankungArt.Multiline = true;
            this._tbAnamneseFruehereEigeneErkrankungArt.Name = "_tbAnamneseFruehereEigeneErkrankungArt";
            this._tbAnamneseFruehereEigeneErkrankungArt.ReadOnly = true;
            this._tbAnamneseFruehereEigeneErkrankungArt.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._tbAnamneseFruehereEigeneErkrankungArt.Size = new System.Drawing.Size(210, 65);
            this._tbAnamneseFruehereEigeneErkrankungArt.TabIndex = 4;
            // 
            // _tbAnamneseAndereFamiliaereBelastung
            // 
            this._tbAnamneseAndereFamiliaereBelastung.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbAnamneseAndereFamiliaereBelastung.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsAnamnese, "AnamneseAndereFamiliaereBelastung", true));
            this._tbAnamneseAndereFamiliaereBelastung.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbAnamneseAndereFamiliaereBelastung.Location = new System.Drawing.Point(26, 100);
            this._tbAnamneseAndereFamiliaereBelastung.MaxLength = 250;
            this._tbAnamneseAndereFamiliaereBelastung.Multiline = true;
            this._tbAnamneseAndereFamiliaereBelastung.Name = "_tbAnamneseAndereFamiliaereBelastung";
            this._tbAnamneseAndereFamiliaereBelastung.ReadOnly = true;
            this._tbAnamneseAndereFamiliaereBelastung.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._tbAnamneseAndereFamiliaereBelastung.Size = new System.Drawing.Size(210, 65);
            this._tbAnamneseAndereFamiliaereBelastung.TabIndex = 2;
            // 
            // _chAnamneseFamiliaereBelastung
            // 
            this._chAnamneseFamiliaereBelastung.AutoSize = true;
            this._chAnamneseFamiliaereBelastung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsAnamnese, "AnamneseFamiliaereBelastung", true));
            this._chAnamneseFamiliaereBelastung.Enabled = false;
            this._chAnamneseFamiliaereBelastung.Location = new System.Drawing.Point(10, 80);
            this._chAnamneseFamiliaereBelastung.Name = "_chAnamneseFamiliaereBelastung";
            this._chAnamneseFamiliaereBelastung.Size = new System.Drawing.Size(201, 17);
            this._chAnamneseFamiliaereBelastung.TabIndex = 1;
            this._chAnamneseFamiliaereBelastung.Text = "1. Familiäre Belastung (z.B. Diabetes)";
            this._chAnamneseFamiliaereBelastung.UseVisualStyleBackColor = true;
            // 
            // _chAnamneseAndereBesonderheiten
            // 
            this._chAnamneseAndereBesonderheiten.AutoSize = true;
            this._chAnamneseAndereBesonderheiten.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsAnamnese, "AnamneseAndereBesonderheiten", true));
            this._chAnamneseAndereBesonderheiten.Enabled = false;
            this._chAnamneseAndereBesonderheiten.Location = new System.Drawing.Point(502, 320);
            this._chAnamneseAndereBesonderheiten.Name = "_chAnamneseAndereBesonderheiten";
            this._chAnamneseAndereBesonderheiten.Size = new System.Drawing.Size(155, 17);
            this._chAnamneseAndereBesonderheiten.TabIndex = 32;
            this._chAnamneseAndereBesonderheiten.Text = "26. Andere Besonderheiten";
            this._chAnamneseAndereBesonderheiten.UseVisualStyleBackColor = true;
            // 
            // _chAnamneseRascheSchwangerschaftsfolge
            // 
            this._chAnamneseRascheSchwangerschaftsfolge.AutoSize = true;
            this._chAnamneseRascheSchwangerschaftsfolge.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsAnamnese, "AnamneseRascheSchwangerschaftsfolge", true));
            this._chAnamneseRascheSchwangerschaftsfolge.Enabled = false;
            this._chAnamneseRascheSchwangerschaftsfolge.Location = new System.Drawing.Point(502, 300);
            this._chAnamneseRascheSchwangerschaftsfolge.Name = "_chAnamneseRascheSchwangerschaftsfolge";
            this._chAnamneseRascheSchwangerschaftsfolge.Size = new System.Drawing.Size(239, 17);
            this._chAnamneseRascheSchwangerschaftsfolge.TabIndex = 31;
            this._chAnamneseRascheSchwangerschaftsfolge.Text = "25. Rasche Schwangerschaftsfolge (<1 Jahr)";
            this._chAnamneseRascheSchwangerschaftsfolge.UseVisualStyleBackColor = true;
            // 
            // _chAnamneseZustandNachUterusoperation
            // 
            this._chAnamneseZustandNachUterusoperation.AutoSize = true;
            this._chAnamneseZustandNachUterusoperation.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsAnamnese, "AnamneseZustandNachUterusoperation", true));
            this._chAnamneseZustandNachUterusoperation.Enabled = false;
            this._chAnamneseZustandNachUterusoperation.Location = new System.Drawing.Point(502, 200);
            this._chAnamneseZustandNachUterusoperation.Name = "_chAnamneseZustandNachUterusoperation";
            this._chAnamneseZustandNachUterusoperation.Size = new System.Drawing.Size(227, 17);
            this._chAnamneseZustandNachUterusoperation.TabIndex = 29;
            this._chAnamneseZustandNachUterusoperation.Text = "24. Zustand n. anderen Uterusoperationen";
            this._chAnamneseZustandNachUterusoperation.UseVisualStyleBackColor = true;
            // 
            // _chAnamneseZustandNachSectio
            // 
            this._chAnamneseZustandNachSectio.AutoSize = true;
            this._chAnamneseZustandNachSectio.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsAnamnese, "AnamneseZustandNachSectio", true));
            this._chAnamneseZustandNachSectio.Enabled = false;
            this._chAnamneseZustandNachSectio.Location = new System.Drawing.Point(502, 180);
            this._chAnamneseZustandNachSectio.Name = "_chAnamneseZustandNachSectio";
            this._chAnamneseZustandNachSectio.Size = new System.Drawing.Size(143, 17);
            this._chAnamneseZustandNachSectio.TabIndex = 28;
            this._chAnamneseZustandNachSectio.Text = "23. Zustand nach Sectio";
            this._chAnamneseZustandNachSectio.UseVisualStyleBackColor = true;
            // 
            // _chAnamneseKomplikationenPostPartum
            // 
            this._chAnamneseKomplikationenPostPartum.AutoSize = true;
            this._chAnamneseKomplikationenPostPartum.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsAnamnese, "AnamneseKomplikationenPostPartum", true));
            this._chAnamneseKomplikationenPostPartum.Enabled = false;
            this._chAnamneseKomplikationenPostPartum.Location = new System.Drawing.Point(502, 80);
            this._chAnamneseKomplikationenPostPartum.Name = "_chAnamneseKomplikationenPostPartum";
            this._chAnamneseKomplikationenPostPartum.Size = new System.Drawing.Size(174, 17);
            this._chAnamneseKomplikationenPostPartum.TabIndex = 26;
            this._chAnamneseKomplikationenPostPartum.Text = "22. Komplikationen post partum";
            this._chAnamneseKomplikationenPostPartum.UseVisualStyleBackColor = true;
            // 
            // _chAnamneseKomplikationEntbindung
            // 
            this._chAnamneseKomplikationEntbindung.AutoSize = true;
            this._chAnamneseKomplikationEntbindung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsAnamnese, "AnamneseKomplikationEntbindung", true));
            this._chAnamneseKomplikationEntbindung.Enabled = false;
            this._chAnamneseKomplikationEntbindung.Location = new System.Drawing.Point(256, 360);
            this._chAnamneseKomplikationEntbindung.Name = "_chAnamneseKomplikationEntbindung";
            this._chAnamneseKomplikationEntbindung.Size = new System.Drawing.Size(244, 17);
            this._chAnamneseKomplikationEntbindung.TabIndex = 24;
            this._chAnamneseKomplikationEntbindung.Text = "21. Komplikationen b. vorausgegang. Entbind.";
            this._chAnamneseKomplikationEntbindung.UseVisualStyleBackColor = true;
            // 
            // _chAnamneseTotesGeschaedigtesKind
            // 
            this._chAnamneseTotesGeschaedigtesKind.AutoSize = true;
            this._chAnamneseTotesGeschaedigtesKind.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsAnamnese, "AnamneseTotesGeschaedigtesKind", true));
            this._chAnamneseTotesGeschaedigtesKind.Enabled = false;
            this._chAnamneseTotesGeschaedigtesKind.Location = new System.Drawing.Point(256, 340);
            this._chAnamneseTotesGeschaedigtesKind.Name = "_chAnamneseTotesGeschaedigtesKind";
            this._chAnamneseTotesGeschaedigtesKind.Size = new System.Drawing.Size(245, 17);
            this._chAnamneseTotesGeschaedigtesKind.TabIndex = 23;
            this._chAnamneseTotesGeschaedigtesKind.Text = "20. Totes/geschädigtes Kind in der Anamnese";
            this._chAnamneseTotesGeschaedigtesKind.UseVisualStyleBackColor = true;
            // 
            // _chAnamneseZustandUeber2AbortenAbbrueche
            // 
            this._chAnamneseZustandUeber2AbortenAbbrueche.AutoSize = true;
            this._chAnamneseZustandUeber2AbortenAbbrueche.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsAnamnese, "AnamneseZustandUeber2AbortenAbbrueche", true));
            this._chAnamneseZustandUeber2AbortenAbbrueche.Enabled = false;
            this._chAnamneseZustandUeber2AbortenAbbrueche.Location = new System.Drawing.Point(256, 320);
            this._chAnamneseZustandUeber2AbortenAbbrueche.Name = "_chAnamneseZustandUeber2AbortenAbbrueche";
            this._chAnamneseZustandUeber2AbortenAbbrueche.Size = new System.Drawing.Size(231, 17);
            this._chAnamneseZustandUeber2AbortenAbbrueche.TabIndex = 22;
            this._chAnamneseZustandUeber2AbortenAbbrueche.Text = "19. Zustand n. 2 oder  mehr Fehlgeb./Abbr.";
            this._chAnamneseZustandUeber2AbortenAbbrueche.UseVisualStyleBackColor = true;
            // 
            // _chAnamneseMangelgeburt
            // 
            this._chAnamneseMangelgeburt.AutoSize = true;
            this._chAnamneseMangelgeburt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsAnamnese, "AnamneseMangelgeburt", true));
            this._chAnamneseMangelgeburt.Enabled = false;
            this._chAnamneseMangelgeburt.Location = new System.Drawing.Point(256, 300);
            this._chAnamneseMangelgeburt.Name = "_chAnamneseMangelgeburt";
            this._chAnamneseMangelgeburt.Size = new System.Drawing.Size(181, 17);
            this._chAnamneseMangelgeburt.TabIndex = 21;
            this._chAnamneseMangelgeburt.Text = "18. Zustand nach Mangelgeburt ";
            this._chAnamneseMangelgeburt.UseVisualStyleBackColor = true;
            // 
            // _chAnamneseFruehgeburt
            // 
            this._chAnamneseFruehgeburt.AutoSize = true;
            this._chAnamneseFruehgeburt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsAnamnese, "AnamneseFruehgeburt", true));
            this._chAnamneseFruehgeburt.Enabled = false;
            this._chAnamneseFruehgeburt.Location = new System.Drawing.Point(256, 280);
            this._chAnamneseFruehgeburt.Name = "_chAnamneseFruehgeburt";
            this._chAnamneseFruehgeburt.Size = new System.Drawing.Size(234, 17);
            this._chAnamneseFruehgeburt.TabIndex = 20;
            this._chAnamneseFruehgeburt.Text = "17. Zustand nach Frühgeburt (vor 37. SSW)";
            this._chAnamneseFruehgeburt.UseVisualStyleBackColor = true;
            // 
            // _chAnamneseSterilitaetsbehandlung
            // 
            this._chAnamneseSterilitaetsbehandlung.AutoSize = true;
            this._chAnamneseSterilitaetsbehandlung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsAnamnese, "AnamneseSterilitaetsbehandlung", true));
            this._chAnamneseSterilitaetsbehandlung.Enabled = false;
            this._chAnamneseSterilitaetsbehandlung.Location = new System.Drawing.Point(256, 260);
            this._chAnamneseSterilitaetsbehandlung.Name = "_chAnamneseSterilitaetsbehandlung";
            this._chAnamneseSterilitaetsbehandlung.Size = new System.Drawing.Size(211, 17);
            this._chAnamneseSterilitaetsbehandlung.TabIndex = 19;
            this._chAnamneseSterilitaetsbehandlung.Text = "16. Zustand nach Sterilitätsbehandlung";
            this._chAnamneseSterilitaetsbehandlung.UseVisualStyleBackColor = true;
            // 
            // _chAnamneseVielgebaehrend
            // 
            this._chAnamneseVielgebaehrend.AutoSize = true;
            this._chAnamneseVielgebaehrend.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsAnamnese, "AnamneseVielgebaehrend", true));
            this._chAnamneseVielgebaehrend.Enabled = false;
            this._chAnamneseVielgebaehrend.Location = new System.Drawing.Point(256, 240);
            this._chAnamneseVielgebaehrend.Name = "_chAnamneseVielgebaehrend";
            this._chAnamneseVielgebaehrend.Size = new System.Drawing.Size(202, 17);
            this._chAnamneseVielgebaehrend.TabIndex = 18;
            this._chAnamneseVielgebaehrend.Text = "15. Vielgebärende (mehr als 4 Kinder)";
            this._chAnamneseVielgebaehrend.UseVisualStyleBackColor = true;
            // 
            // _chAnamneseSchwangerUeber35Jahre
            // 
            this._chAnamneseSchwangerUeber35Jahre.AutoSize = true;
            this._chAnamneseSchwangerUeber35Jahre.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsAnamnese, "AnamneseSchwangerUeber35Jahre", true));
            this._chAnamneseSchwangerUeber35Jahre.Enabled = false;
            this._chAnamneseSchwangerUeber35Jahre.Location = new System.Drawing.Point(256, 220);
            this._chAnamneseSchwangerUeber35Jahre.Name = "_chAnamneseSchwangerUeber35Jahre";
            this._chAnamneseSchwangerUeber35Jahre.Size = new System.Drawing.Size(178, 17);
            this._chAnamneseSchwangerUeber35Jahre.TabIndex = 17;
            this._chAnamneseSchwangerUeber35Jahre.Text = "14. Schwangere über 35 Jahren";
            this._chAnamneseSchwangerUeber35Jahre.UseVisualStyleBackColor = true;
            // 
            // _chAnamneseSchwangerUnter18Jahre
            // 
            this._chAnamneseSchwangerUnter18Jahre.AutoSize = true;
            this._chAnamneseSchwangerUnter18Jahre.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsAnamnese, "AnamneseSchwangerUnter18Jahre", true));
            this._chAnamneseSchwangerUnter18Jahre.Enabled = false;
            this._chAnamneseSchwangerUnter18Jahre.Location = new System.Drawing.Point(256, 200);
            this._chAnamneseSchwangerUnter18Jahre.Name = "_chAnamneseSchwangerUnter18Jahre";
            this._chAnamneseSchwangerUnter18Jahre.Size = new System.Drawing.Size(181, 17);
            this._chAnamneseSchwangerUnter18Jahre.TabIndex = 16;
            this._chAnamneseSchwangerUnter18Jahre.Text = "13. Schwangere unter 18 Jahren";
            this._chAnamneseSchwangerUnter18Jahre.UseVisualStyleBackColor = true;
            // 
            // _chAnamneseSkelettanomalie
            // 
            this._chAnamneseSkelettanomalie.AutoSize = true;
            this._chAnamneseSkelettanomalie.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsAnamnese, "AnamneseSkelettanomalie", true));
            this._chAnamneseSkelettanomalie.Enabled = false;
            this._chAnamneseSkelettanomalie.Location = new System.Drawing.Point(256, 180);
            this._chAnamneseSkelettanomalie.Name = "_chAnamneseSkelettanomalie";
            this._chAnamneseSkelettanomalie.Size = new System.Drawing.Size(125, 17);
            this._chAnamneseSkelettanomalie.TabIndex = 15;
            this._chAnamneseSkelettanomalie.Text = "12. Skelettanomalien";
            this._chAnamneseSkelettanomalie.UseVisualStyleBackColor = true;
            // 
            // _chAnamneseKleinwuchs
            // 
            this._chAnamneseKleinwuchs.AutoSize = true;
            this._chAnamneseKleinwuchs.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsAnamnese, "AnamneseKleinwuchs", true));
            this._chAnamneseKleinwuchs.Enabled = false;
            this._chAnamneseKleinwuchs.Location = new System.Drawing.Point(256, 160);
            this._chAnamneseKleinwuchs.Name = "_chAnamneseKleinwuchs";
            this._chAnamneseKleinwuchs.Size = new System.Drawing.Size(98, 17);
            this._chAnamneseKleinwuchs.TabIndex = 14;
            this._chAnamneseKleinwuchs.Text = "11. Kleinwuchs";
            this._chAnamneseKleinwuchs.UseVisualStyleBackColor = true;
            // 
            // _chAnamneseAdipositas
            // 
            this._chAnamneseAdipositas.AutoSize = true;
            this._chAnamneseAdipositas.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsAnamnese, "AnamneseAdipositas", true));
            this._chAnamneseAdipositas.Enabled = false;
            this._chAnamneseAdipositas.Location = new System.Drawing.Point(256, 140);
            this._chAnamneseAdipositas.Name = "_chAnamneseAdipositas";
            this._chAnamneseAdipositas.Size = new System.Drawing.Size(92, 17);
            this._chAnamneseAdipositas.TabIndex = 13;
            this._chAnamneseAdipositas.Text = "10. Adipositas";
            this._chAnamneseAdipositas.UseVisualStyleBackColor = true;
            // 
            // _chAnamneseDiabetesMellitus
            // 
            this._chAnamneseDiabetesMellitus.AutoSize = true;
            this._chAnamneseDiabetesMellitus.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsAnamnese, "AnamneseDiabetesMellitus", true));
            this._chAnamneseDiabetesMellitus.Enabled = false;
            this._chAnamneseDiabetesMellitus.Location = new System.Drawing.Point(256, 120);
            this._chAnamneseDiabetesMellitus.Name = "_chAnamneseDiabetesMellitus";
            this._chAnamneseDiabetesMellitus.Size = new System.Drawing.Size(117, 17);
            this._chAnamneseDiabetesMellitus.TabIndex = 12;
            this._chAnamneseDiabetesMellitus.Text = "9. Diabetes mellitus";
            this._chAnamneseDiabetesMellitus.UseVisualStyleBackColor = true;
            // 
            // _chAnamneseRhesusInkompatibilitaet
            // 
            this._chAnamneseRhesusInkompatibilitaet.AutoSize = true;
            this._chAnamneseRhesusInkompatibilitaet.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsAnamnese, "AnamneseRhesusInkompatibilitaet", true));
            this._chAnamneseRhesusInkompatibilitaet.Enabled = false;
            this._chAnamneseRhesusInkompatibilitaet.Location = new System.Drawing.Point(256, 100);
            this._chAnamneseRhesusInkompatibilitaet.Name = "_chAnamneseRhesusInkompatibilitaet";
            this._chAnamneseRhesusInkompatibilitaet.Size = new System.Drawing.Size(237, 17);
            this._chAnamneseRhesusInkompatibilitaet.TabIndex = 11;
            this._chAnamneseRhesusInkompatibilitaet.Text = "8. Rhesus-Inkompatibilität (vorangeg. Schw.)";
            this._chAnamneseRhesusInkompatibilitaet.UseVisualStyleBackColor = true;
            // 
            // _chAnamneseBesondereSozialeBelastung
            // 
            this._chAnamneseBesondereSozialeBelastung.AutoSize = true;
            this._chAnamneseBesondereSozialeBelastung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsAnamnese, "AnamneseBesondereSozialeBelastung", true));
            this._chAnamneseBesondereSozialeBelastung.Enabled = false;
            this._chAnamneseBesondereSozialeBelastung.Location = new System.Drawing.Point(256, 80);
            this._chAnamneseBesondereSozialeBelastung.Name = "_chAnamneseBesondereSozialeBelastung";
            this._chAnamneseBesondereSozialeBelastung.Size = new System.Drawing.Size(237, 17);
            this._chAnamneseBesondereSozialeBelastung.TabIndex = 10;
            this._chAnamneseBesondereSozialeBelastung.Text = "7. Besondere soz. Belastung (Integrationspr.)";
            this._chAnamneseBesondereSozialeBelastung.UseVisualStyleBackColor = true;
            // 
            // _chAnamneseBesonderePsychischeBelastung
            // 
            this._chAnamneseBesonderePsychischeBelastung.AutoSize = true;
            this._chAnamneseBesonderePsychischeBelastung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsAnamnese, "AnamneseBesonderePsychischeBelastung", true));
            this._chAnamneseBesonderePsychischeBelastung.Enabled = false;
            this._chAnamneseBesonderePsychischeBelastung.Location = new System.Drawing.Point(10, 420);
            this._chAnamneseBesonderePsychischeBelastung.Name = "_chAnamneseBesonderePsychischeBelastung";
            this._chAnamneseBesonderePsychischeBelastung.Size = new System.Drawing.Size(245, 17);
            this._chAnamneseBesonderePsychischeBelastung.TabIndex = 9;
            this._chAnamneseBesonderePsychischeBelastung.Text = "6. Besondere psychische Belastung (z.B. fam.)";
            this._chAnamneseBesonderePsychischeBelastung.UseVisualStyleBackColor = true;
            // 
            // _chAnamneseFruehereBluttransfusion
            // 
            this._chAnamneseFruehereBluttransfusion.AutoSize = true;
            this._chAnamneseFruehereBluttransfusion.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsAnamnese, "AnamneseFruehereBluttransfusion", true));
            this._chAnamneseFruehereBluttransfusion.Enabled = false;
            this._chAnamneseFruehereBluttransfusion.Location = new System.Drawing.Point(10, 400);
            this._chAnamneseFruehereBluttransfusion.Name = "_chAnamneseFruehereBluttransfusion";
            this._chAnamneseFruehereBluttransfusion.Size = new System.Drawing.Size(158, 17);
            this._chAnamneseFruehereBluttransfusion.TabIndex = 8;
            this._chAnamneseFruehereBluttransfusion.Text = "5. Frühere Bluttransfusionen";
            this._chAnamneseFruehereBluttransfusion.UseVisualStyleBackColor = true;
            // 
            // _chAnamneseAllergien
            // 
            this._chAnamneseAllergien.AutoSize = true;
            this._chAnamneseAllergien.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsAnamnese, "AnamneseAllergien", true));
            this._chAnamneseAllergien.Enabled = false;
            this._chAnamneseAllergien.Location = new System.Drawing.Point(10, 300);
            this._chAnamneseAllergien.Name = "_chAnamneseAllergien";
            this._chAnamneseAllergien.Size = new System.Drawing.Size(193, 17);
            this._chAnamneseAllergien.TabIndex = 6;
            this._chAnamneseAllergien.Text = "4. Allergie, z.B gegen Medikamente";
            this._chAnamneseAllergien.UseVisualStyleBackColor = true;
            // 
            // _chAnamneseBlutungThromboseNeigung
            // 
            this._chAnamneseBlutungThromboseNeigung.AutoSize = true;
            this._chAnamneseBlutungThromboseNeigung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsAnamnese, "AnamneseBlutungThromboseNeigung", true));
            this._chAnamneseBlutungThromboseNeigung.Enabled = false;
            this._chAnamneseBlutungThromboseNeigung.Location = new System.Drawing.Point(10, 280);
            this._chAnamneseBlutungThromboseNeigung.Name = "_chAnamneseBlutungThromboseNeigung";
            this._chAnamneseBlutungThromboseNeigung.Size = new System.Drawing.Size(178, 17);
            this._chAnamneseBlutungThromboseNeigung.TabIndex = 5;
            this._chAnamneseBlutungThromboseNeigung.Text = "3. Blutungs-/Thromboseneigung";
            this._chAnamneseBlutungThromboseNeigung.UseVisualStyleBackColor = true;
            // 
            // _chAnamneseFruehereEigeneErkrankung
            // 
            this._chAnamneseFruehereEigeneErkrankung.AutoSize = true;
            this._chAnamneseFruehereEigeneErkrankung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsAnamnese, "AnamneseFruehereEigeneErkrankung", true));
            this._chAnamneseFruehereEigeneErkrankung.Enabled = false;
            this._chAnamneseFruehereEigeneErkrankung.Location = new System.Drawing.Point(10, 180);
            this._chAnamneseFruehereEigeneErkrankung.Name = "_chAnamneseFruehereEigeneErkrankung";
            this._chAnamneseFruehereEigeneErkrankung.Size = new System.Drawing.Size(236, 17);
            this._chAnamneseFruehereEigeneErkrankung.TabIndex = 3;
            this._chAnamneseFruehereEigeneErkrankung.Text = "2. Eigene schwere Erkrankungen (z.B. Herz)";
            this._chAnamneseFruehereEigeneErkrankung.UseVisualStyleBackColor = true;
            // 
            // _bsMutterpassDocument
            // 
            this._bsMutterpassDocument.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.MutterpassDocument);
            // 
            // _gbRisikonummern
            // 
            this._gbRisikonummern.Controls.Add(this._tbGravidogrammAndereBesonderheitenArtIn);
            this._gbRisikonummern.Controls.Add(this._tbGravidogrammBehandlungAllgemeinerkrankungenArtIn);
            this._gbRisikonummern.Controls.Add(this._chGravidogrammBehandlungAllgemeinerkrankungenIn);
            this._gbRisikonummern.Controls.Add(this._chGravidogrammAndereBesonderheitenArtIn);
            this._gbRisikonummern.Controls.Add(this._chGravidogrammEinstellungsanomalieIn);
            this._gbRisikonummern.Controls.Add(this._chGravidogrammGestationsdiabetesIn);
            this._gbRisikonummern.Controls.Add(this._chGravidogrammHypotonieIn);
            this._gbRisikonummern.Controls.Add(this._chGravidogrammMittelgradigeOedeme);
            this._gbRisikonummern.Controls.Add(this._chGravidogrammEiweissauscheidungIn);
            this._gbRisikonummern.Controls.Add(this._chGravidogrammHypertonieIn);
            this._gbRisikonummern.Controls.Add(this._chGravidogrammRisikoAusAnderenSerologischenBefundenIn);
            this._gbRisikonummern.Controls.Add(this._chGravidogrammIndirekterCoombstestIn);
            this._gbRisikonummern.Controls.Add(this._chGravidogrammHarnwegsinfektionIn);
            this._gbRisikonummern.Controls.Add(this._chGravidogrammAnaemieIn);
            this._gbRisikonummern.Controls.Add(this._chGravidogrammVorzeitigeWehentaetigkeitIn);
            this._gbRisikonummern.Controls.Add(this._chGravidogrammIsthmozervikaleInsuffizienzIn);
            this._gbRisikonummern.Controls.Add(this._chGravidogrammPlacentaInsuffizenzIn);
            this._gbRisikonummern.Controls.Add(this._chGravidogrammTerminunklarheitIn);
            this._gbRisikonummern.Controls.Add(this._chGravidogrammOligohydramnieIn);
            this._gbRisikonummern.Controls.Add(this._chravidogrammHydramnionIn);
            this._gbRisikonummern.Controls.Add(this._chGravidogrammMehrlingsSchwangerschaftIn);
            this._gbRisikonummern.Controls.Add(this._chGravidogrammPlacentePraeviaIn);
            this._gbRisikonummern.Controls.Add(this._chGravidogrammBlutungNach28SswIn);
            this._gbRisikonummern.Controls.Add(this._chGravidogrammBlutungVor28SswIn);
            this._gbRisikonummern.Controls.Add(this._chGravidogrammBesondereSozialeBelastungIn);
            this._gbRisikonummern.Controls.Add(this._chGravidogrammBesonderePsychologischeBelastungIn);
            this._gbRisikonummern.Controls.Add(this._chGravidogrammAbususIn);
            this._gbRisikonummern.Controls.Add(this._chGravidogrammDauermedikationIn);
            this._gbRisikonummern.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gbRisikonummern.Location = new System.Drawing.Point(3, 3);
            this._gbRisikonummern.Margin = new System.Windows.Forms.Padding(4);
            this._gbRisikonummern.Name = "_gbRisikonummern";
            this._gbRisikonummern.Size = new System.Drawing.Size(751, 302);
            this._gbRisikonummern.TabIndex = 1;
            this._gbRisikonummern.TabStop = false;
            this._gbRisikonummern.Text = "Besondere Befunde im Schwangerschaftsverlauf";
            // 
            // _tbGravidogrammAndereBesonderheitenArtIn
            // 
            this._tbGravidogrammAndereBesonderheitenArtIn.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbGravidogrammAndereBesonderheitenArtIn.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsMutterpassDocument, "GravidogrammAndereBesonderheitenArt", true));
            this._tbGravidogrammAndereBesonderheitenArtIn.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbGravidogrammAndereBesonderheitenArtIn.Location = new System.Drawing.Point(526, 203);
            this._tbGravidogrammAndereBesonderheitenArtIn.MaxLength = 250;
            this._tbGravidogrammAndereBesonderheitenArtIn.Multiline = true;
            this._tbGravidogrammAndereBesonderheitenArtIn.Name = "_tbGravidogrammAndereBesonderheitenArtIn";
            this._tbGravidogrammAndereBesonderheitenArtIn.ReadOnly = true;
            this._tbGravidogrammAndereBesonderheitenArtIn.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._tbGravidogrammAndereBesonderheitenArtIn.Size = new System.Drawing.Size(210, 83);
            this._tbGravidogrammAndereBesonderheitenArtIn.TabIndex = 27;
            // 
            // _tbGravidogrammBehandlungAllgemeinerkrankungenArtIn
            // 
            this._tbGravidogrammBehandlungAllgemeinerkrankungenArtIn.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbGravidogrammBehandlungAllgemeinerkrankungenArtIn.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsMutterpassDocument, "GravidogrammBehandlungAllgemeinerkrankungenArt", true));
            this._tbGravidogrammBehandlungAllgemeinerkrankungenArtIn.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbGravidogrammBehandlungAllgemeinerkrankungenArtIn.Location = new System.Drawing.Point(27, 42);
            this._tbGravidogrammBehandlungAllgemeinerkrankungenArtIn.MaxLength = 250;
            this._tbGravidogrammBehandlungAllgemeinerkrankungenArtIn.Multiline = true;
            this._tbGravidogrammBehandlungAllgemeinerkrankungenArtIn.Name = "_tbGravidogrammBehandlungAllgemeinerkrankungenArtIn";
            this._tbGravidogrammBehandlungAllgemeinerkrankungenArtIn.ReadOnly = true;
            this._tbGravidogrammBehandlungAllgemeinerkrankungenArtIn.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._tbGravidogrammBehandlungAllgemeinerkrankungenArtIn.Size = new System.Drawing.Size(210, 65);
            this._tbGravidogrammBehandlungAllgemeinerkrankungenArtIn.TabIndex = 1;
            // 
            // _chGravidogrammBehandlungAllgemeinerkrankungenIn
            // 
            this._chGravidogrammBehandlungAllgemeinerkrankungenIn.AutoSize = true;
            this._chGravidogrammBehandlungAllgemeinerkrankungenIn.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsMutterpassDocument, "GravidogrammBehandlungAllgemeinerkrankungen", true));
            this._chGravidogrammBehandlungAllgemeinerkrankungenIn.Enabled = false;
            this._chGravidogrammBehandlungAllgemeinerkrankungenIn.Location = new System.Drawing.Point(7, 24);
            this._chGravidogrammBehandlungAllgemeinerkrankungenIn.Name = "_chGravidogrammBehandlungAllgemeinerkrankungenIn";
            this._chGravidogrammBehandlungAllgemeinerkrankungenIn.Size = new System.Drawing.Size(222, 17);
            this._chGravidogrammBehandlungAllgemeinerkrankungenIn.TabIndex = 0;
            this._chGravidogrammBehandlungAllgemeinerkrankungenIn.Text = "27. Behandlungsbedürftige Allgemeinerkr.";
            this._chGravidogrammBehandlungAllgemeinerkrankungenIn.UseVisualStyleBackColor = true;
            // 
            // _chGravidogrammAndereBesonderheitenArtIn
            // 
            this._chGravidogrammAndereBesonderheitenArtIn.AutoSize = true;
            this._chGravidogrammAndereBesonderheitenArtIn.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsMutterpassDocument, "GravidogrammAndereBesonderheiten", true));
            this._chGravidogrammAndereBesonderheitenArtIn.Enabled = false;
            this._chGravidogrammAndereBesonderheitenArtIn.Location = new System.Drawing.Point(506, 185);
            this._chGravidogrammAndereBesonderheitenArtIn.Name = "_chGravidogrammAndereBesonderheitenArtIn";
            this._chGravidogrammAndereBesonderheitenArtIn.Size = new System.Drawing.Size(155, 17);
            this._chGravidogrammAndereBesonderheitenArtIn.TabIndex = 26;
            this._chGravidogrammAndereBesonderheitenArtIn.Text = "52. Andere Besonderheiten";
            this._chGravidogrammAndereBesonderheitenArtIn.UseVisualStyleBackColor = true;
            // 
            // _chGravidogrammEinstellungsanomalieIn
            // 
            this._chGravidogrammEinstellungsanomalieIn.AutoSize = true;
            this._chGravidogrammEinstellungsanomalieIn.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsMutterpassDocument, "GravidogrammEinstellungsanomalie", true));
            this._chGravidogrammEinstellungsanomalieIn.Enabled = false;
            this._chGravidogrammEinstellungsanomalieIn.Location = new System.Drawing.Point(506, 162);
            this._chGravidogrammEinstellungsanomalieIn.Name = "_chGravidogrammEinstellungsanomalieIn";
            this._chGravidogrammEinstellungsanomalieIn.Size = new System.Drawing.Size(142, 17);
            this._chGravidogrammEinstellungsanomalieIn.TabIndex = 25;
            this._chGravidogrammEinstellungsanomalieIn.Text = "51. Einstellungsanomalie";
            this._chGravidogrammEinstellungsanomalieIn.UseVisualStyleBackColor = true;
            // 
            // _chGravidogrammGestationsdiabetesIn
            // 
            this._chGravidogrammGestationsdiabetesIn.AutoSize = true;
            this._chGravidogrammGestationsdiabetesIn.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsMutterpassDocument, "GravidogrammGestationsdiabetes", true));
            this._chGravidogrammGestationsdiabetesIn.Enabled = false;
            this._chGravidogrammGestationsdiabetesIn.Location = new System.Drawing.Point(506, 139);
            this._chGravidogrammGestationsdiabetesIn.Name = "_chGravidogrammGestationsdiabetesIn";
            this._chGravidogrammGestationsdiabetesIn.Size = new System.Drawing.Size(134, 17);
            this._chGravidogrammGestationsdiabetesIn.TabIndex = 24;
            this._chGravidogrammGestationsdiabetesIn.Text = "50. Gestationsdiabetes";
            this._chGravidogrammGestationsdiabetesIn.UseVisualStyleBackColor = true;
            // 
            // _chGravidogrammHypotonieIn
            // 
            this._chGravidogrammHypotonieIn.AutoSize = true;
            this._chGravidogrammHypotonieIn.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsMutterpassDocument, "GravidogrammHypotonie", true));
            this._chGravidogrammHypotonieIn.Enabled = false;
            this._chGravidogrammHypotonieIn.Location = new System.Drawing.Point(506, 116);
            this._chGravidogrammHypotonieIn.Name = "_chGravidogrammHypotonieIn";
            this._chGravidogrammHypotonieIn.Size = new System.Drawing.Size(92, 17);
            this._chGravidogrammHypotonieIn.TabIndex = 23;
            this._chGravidogrammHypotonieIn.Text = "49. Hypotonie";
            this._chGravidogrammHypotonieIn.UseVisualStyleBackColor = true;
            // 
            // _chGravidogrammMittelgradigeOedeme
            // 
            this._chGravidogrammMittelgradigeOedeme.AutoSize = true;
            this._chGravidogrammMittelgradigeOedeme.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsMutterpassDocument, "GravidogrammMittelgradigeOedeme", true));
            this._chGravidogrammMittelgradigeOedeme.Enabled = false;
            this._chGravidogrammMittelgradigeOedeme.Location = new System.Drawing.Point(506, 93);
            this._chGravidogrammMittelgradigeOedeme.Name = "_chGravidogrammMittelgradigeOedeme";
            this._chGravidogrammMittelgradigeOedeme.Size = new System.Drawing.Size(190, 17);
            this._chGravidogrammMittelgradigeOedeme.TabIndex = 22;
            this._chGravidogrammMittelgradigeOedeme.Text = "48. Mittelgradige - schwere Ödeme";
            this._chGravidogrammMittelgradigeOedeme.UseVisualStyleBackColor = true;
            // 
            // _chGravidogrammEiweissauscheidungIn
            // 
            this._chGravidogrammEiweissauscheidungIn.AutoSize = true;
            this._chGravidogrammEiweissauscheidungIn.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsMutterpassDocument, "GravidogrammEiweissauscheidung", true));
            this._chGravidogrammEiweissauscheidungIn.Enabled = false;
            this._chGravidogrammEiweissauscheidungIn.Location = new System.Drawing.Point(506, 70);
            this._chGravidogrammEiweissauscheidungIn.Name = "_chGravidogrammEiweissauscheidungIn";
            this._chGravidogrammEiweissauscheidungIn.Size = new System.Drawing.Size(217, 17);
            this._chGravidogrammEiweissauscheidungIn.TabIndex = 21;
            this._chGravidogrammEiweissauscheidungIn.Text = "47. Eiweißausscheidung (1%/1000mg/l) ";
            this._chGravidogrammEiweissauscheidungIn.UseVisualStyleBackColor = true;
            // 
            // _chGravidogrammHypertonieIn
            // 
            this._chGravidogrammHypertonieIn.AutoSize = true;
            this._chGravidogrammHypertonieIn.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsMutterpassDocument, "GravidogrammHypertonie", true));
            this._chGravidogrammHypertonieIn.Enabled = false;
            this._chGravidogrammHypertonieIn.Location = new System.Drawing.Point(506, 47);
            this._chGravidogrammHypertonieIn.Name = "_chGravidogrammHypertonieIn";
            this._chGravidogrammHypertonieIn.Size = new System.Drawing.Size(211, 17);
            this._chGravidogrammHypertonieIn.TabIndex = 20;
            this._chGravidogrammHypertonieIn.Text = "46. Hypertonie (Blutdruck über 140/90)";
            this._chGravidogrammHypertonieIn.UseVisualStyleBackColor = true;
            // 
            // _chGravidogrammRisikoAusAnderenSerologischenBefundenIn
            // 
            this._chGravidogrammRisikoAusAnderenSerologischenBefundenIn.AutoSize = true;
            this._chGravidogrammRisikoAusAnderenSerologischenBefundenIn.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsMutterpassDocument, "GravidogrammRisikoAusAnderenSerologischenBefunden", true));
            this._chGravidogrammRisikoAusAnderenSerologischenBefundenIn.Enabled = false;
            this._chGravidogrammRisikoAusAnderenSerologischenBefundenIn.Location = new System.Drawing.Point(506, 24);
            this._chGravidogrammRisikoAusAnderenSerologischenBefundenIn.Name = "_chGravidogrammRisikoAusAnderenSerologischenBefundenIn";
            this._chGravidogrammRisikoAusAnderenSerologischenBefundenIn.Size = new System.Drawing.Size(212, 17);
            this._chGravidogrammRisikoAusAnderenSerologischenBefundenIn.TabIndex = 19;
            this._chGravidogrammRisikoAusAnderenSerologischenBefundenIn.Text = "45. Risiko aus anderen serol. Befunden";
            this._chGravidogrammRisikoAusAnderenSerologischenBefundenIn.UseVisualStyleBackColor = true;
            // 
            // _chGravidogrammIndirekterCoombstestIn
            // 
            this._chGravidogrammIndirekterCoombstestIn.AutoSize = true;
            this._chGravidogrammIndirekterCoombstestIn.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsMutterpassDocument, "GravidogrammIndirekterCoombstest", true));
            this._chGravidogrammIndirekterCoombstestIn.Enabled = false;
            this._chGravidogrammIndirekterCoombstestIn.Location = new System.Drawing.Point(260, 254);
            this._chGravidogrammIndirekterCoombstestIn.Name = "_chGravidogrammIndirekterCoombstestIn";
            this._chGravidogrammIndirekterCoombstestIn.Size = new System.Drawing.Size(179, 17);
            this._chGravidogrammIndirekterCoombstestIn.TabIndex = 18;
            this._chGravidogrammIndirekterCoombstestIn.Text = "44. Indirekter Coombstest positiv";
            this._chGravidogrammIndirekterCoombstestIn.UseVisualStyleBackColor = true;
            // 
            // _chGravidogrammHarnwegsinfektionIn
            // 
            this._chGravidogrammHarnwegsinfektionIn.AutoSize = true;
            this._chGravidogrammHarnwegsinfektionIn.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsMutterpassDocument, "GravidogrammHarnwegsinfektion", true));
            this._chGravidogrammHarnwegsinfektionIn.Enabled = false;
            this._chGravidogrammHarnwegsinfektionIn.Location = new System.Drawing.Point(260, 231);
            this._chGravidogrammHarnwegsinfektionIn.Name = "_chGravidogrammHarnwegsinfektionIn";
            this._chGravidogrammHarnwegsinfektionIn.Size = new System.Drawing.Size(132, 17);
            this._chGravidogrammHarnwegsinfektionIn.TabIndex = 17;
            this._chGravidogrammHarnwegsinfektionIn.Text = "43. Harnwegsinfektion";
            this._chGravidogrammHarnwegsinfektionIn.UseVisualStyleBackColor = true;
            // 
            // _chGravidogrammAnaemieIn
            // 
            this._chGravidogrammAnaemieIn.AutoSize = true;
            this._chGravidogrammAnaemieIn.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsMutterpassDocument, "GravidogrammAnaemie", true));
            this._chGravidogrammAnaemieIn.Enabled = false;
            this._chGravidogrammAnaemieIn.Location = new System.Drawing.Point(260, 208);
            this._chGravidogrammAnaemieIn.Name = "_chGravidogrammAnaemieIn";
            this._chGravidogrammAnaemieIn.Size = new System.Drawing.Size(79, 17);
            this._chGravidogrammAnaemieIn.TabIndex = 16;
            this._chGravidogrammAnaemieIn.Text = "42. Anämie";
            this._chGravidogrammAnaemieIn.UseVisualStyleBackColor = true;
            // 
            // _chGravidogrammVorzeitigeWehentaetigkeitIn
            // 
            this._chGravidogrammVorzeitigeWehentaetigkeitIn.AutoSize = true;
            this._chGravidogrammVorzeitigeWehentaetigkeitIn.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsMutterpassDocument, "GravidogrammVorzeitigeWehentaetigkeit", true));
            this._chGravidogrammVorzeitigeWehentaetigkeitIn.Enabled = false;
            this._chGravidogrammVorzeitigeWehentaetigkeitIn.Location = new System.Drawing.Point(260, 185);
            this._chGravidogrammVorzeitigeWehentaetigkeitIn.Name = "_chGravidogrammVorzeitigeWehentaetigkeitIn";
            this._chGravidogrammVorzeitigeWehentaetigkeitIn.Size = new System.Drawing.Size(165, 17);
            this._chGravidogrammVorzeitigeWehentaetigkeitIn.TabIndex = 15;
            this._chGravidogrammVorzeitigeWehentaetigkeitIn.Text = "41. Vorzeitige Wehentätigkeit";
            this._chGravidogrammVorzeitigeWehentaetigkeitIn.UseVisualStyleBackColor = true;
            // 
            // _chGravidogrammIsthmozervikaleInsuffizienzIn
            // 
            this._chGravidogrammIsthmozervikaleInsuffizienzIn.AutoSize = true;
            this._chGravidogrammIsthmozervikaleInsuffizienzIn.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsMutterpassDocument, "GravidogrammIsthmozervikaleInsuffizienz", true));
            this._chGravidogrammIsthmozervikaleInsuffizienzIn.Enabled = false;
            this._chGravidogrammIsthmozervikaleInsuffizienzIn.Location = new System.Drawing.Point(260, 162);
            this._chGravidogrammIsthmozervikaleInsuffizienzIn.Name = "_chGravidogrammIsthmozervikaleInsuffizienzIn";
            this._chGravidogrammIsthmozervikaleInsuffizienzIn.Size = new System.Drawing.Size(172, 17);
            this._chGravidogrammIsthmozervikaleInsuffizienzIn.TabIndex = 14;
            this._chGravidogrammIsthmozervikaleInsuffizienzIn.Text = "40. Isthmozervikale Insuffizienz";
            this._chGravidogrammIsthmozervikaleInsuffizienzIn.UseVisualStyleBackColor = true;
            // 
            // _chGravidogrammPlacentaInsuffizenzIn
            // 
            this._chGravidogrammPlacentaInsuffizenzIn.AutoSize = true;
            this._chGravidogrammPlacentaInsuffizenzIn.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsMutterpassDocument, "GravidogrammPlacentaInsuffizenz", true));
            this._chGravidogrammPlacentaInsuffizenzIn.Enabled = false;
            this._chGravidogrammPlacentaInsuffizenzIn.Location = new System.Drawing.Point(260, 139);
            this._chGravidogrammPlacentaInsuffizenzIn.Name = "_chGravidogrammPlacentaInsuffizenzIn";
            this._chGravidogrammPlacentaInsuffizenzIn.Size = new System.Drawing.Size(141, 17);
            this._chGravidogrammPlacentaInsuffizenzIn.TabIndex = 13;
            this._chGravidogrammPlacentaInsuffizenzIn.Text = "39. Placenta-Insuffizienz";
            this._chGravidogrammPlacentaInsuffizenzIn.UseVisualStyleBackColor = true;
            // 
            // _chGravidogrammTerminunklarheitIn
            // 
            this._chGravidogrammTerminunklarheitIn.AutoSize = true;
            this._chGravidogrammTerminunklarheitIn.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsMutterpassDocument, "GravidogrammTerminunklarheit", true));
            this._chGravidogrammTerminunklarheitIn.Enabled = false;
            this._chGravidogrammTerminunklarheitIn.Location = new System.Drawing.Point(260, 116);
            this._chGravidogrammTerminunklarheitIn.Name = "_chGravidogrammTerminunklarheitIn";
            this._chGravidogrammTerminunklarheitIn.Size = new System.Drawing.Size(122, 17);
            this._chGravidogrammTerminunklarheitIn.TabIndex = 12;
            this._chGravidogrammTerminunklarheitIn.Text = "38. Terminunklarheit";
            this._chGravidogrammTerminunklarheitIn.UseVisualStyleBackColor = true;
            // 
            // _chGravidogrammOligohydramnieIn
            // 
            this._chGravidogrammOligohydramnieIn.AutoSize = true;
            this._chGravidogrammOligohydramnieIn.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsMutterpassDocument, "GravidogrammOligohydramnie", true));
            this._chGravidogrammOligohydramnieIn.Enabled = false;
            this._chGravidogrammOligohydramnieIn.Location = new System.Drawing.Point(260, 93);
            this._chGravidogrammOligohydramnieIn.Name = "_chGravidogrammOligohydramnieIn";
            this._chGravidogrammOligohydramnieIn.Size = new System.Drawing.Size(116, 17);
            this._chGravidogrammOligohydramnieIn.TabIndex = 11;
            this._chGravidogrammOligohydramnieIn.Text = "37. Oligohydramnie";
            this._chGravidogrammOligohydramnieIn.UseVisualStyleBackColor = true;
            // 
            // _chravidogrammHydramnionIn
            // 
            this._chravidogrammHydramnionIn.AutoSize = true;
            this._chravidogrammHydramnionIn.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsMutterpassDocument, "GravidogrammHydramnion", true));
            this._chravidogrammHydramnionIn.Enabled = false;
            this._chravidogrammHydramnionIn.Location = new System.Drawing.Point(260, 70);
            this._chravidogrammHydramnionIn.Name = "_chravidogrammHydramnionIn";
            this._chravidogrammHydramnionIn.Size = new System.Drawing.Size(100, 17);
            this._chravidogrammHydramnionIn.TabIndex = 10;
            this._chravidogrammHydramnionIn.Text = "36. Hydramnion";
            this._chravidogrammHydramnionIn.UseVisualStyleBackColor = true;
            // 
            // _chGravidogrammMehrlingsSchwangerschaftIn
            // 
            this._chGravidogrammMehrlingsSchwangerschaftIn.AutoSize = true;
            this._chGravidogrammMehrlingsSchwangerschaftIn.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsMutterpassDocument, "GravidogrammMehrlingsSchwangerschaft", true));
            this._chGravidogrammMehrlingsSchwangerschaftIn.Enabled = false;
            this._chGravidogrammMehrlingsSchwangerschaftIn.Location = new System.Drawing.Point(260, 47);
            this._chGravidogrammMehrlingsSchwangerschaftIn.Name = "_chGravidogrammMehrlingsSchwangerschaftIn";
            this._chGravidogrammMehrlingsSchwangerschaftIn.Size = new System.Drawing.Size(170, 17);
            this._chGravidogrammMehrlingsSchwangerschaftIn.TabIndex = 9;
            this._chGravidogrammMehrlingsSchwangerschaftIn.Text = "35. Mehrlingsschwangerschaft";
            this._chGravidogrammMehrlingsSchwangerschaftIn.UseVisualStyleBackColor = true;
            // 
            // _chGravidogrammPlacentePraeviaIn
            // 
            this._chGravidogrammPlacentePraeviaIn.AutoSize = true;
            this._chGravidogrammPlacentePraeviaIn.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsMutterpassDocument, "GravidogrammPlacentePraevia", true));
            this._chGravidogrammPlacentePraeviaIn.Enabled = false;
            this._chGravidogrammPlacentePraeviaIn.Location = new System.Drawing.Point(260, 24);
            this._chGravidogrammPlacentePraeviaIn.Name = "_chGravidogrammPlacentePraeviaIn";
            this._chGravidogrammPlacentePraeviaIn.Size = new System.Drawing.Size(125, 17);
            this._chGravidogrammPlacentePraeviaIn.TabIndex = 8;
            this._chGravidogrammPlacentePraeviaIn.Text = "34. Placenta Praevia";
            this._chGravidogrammPlacentePraeviaIn.UseVisualStyleBackColor = true;
            // 
            // _chGravidogrammBlutungNach28SswIn
            // 
            this._chGravidogrammBlutungNach28SswIn.AutoSize = true;
            this._chGravidogrammBlutungNach28SswIn.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsMutterpassDocument, "GravidogrammBlutungNach28Ssw", true));
            this._chGravidogrammBlutungNach28SswIn.Enabled = false;
            this._chGravidogrammBlutungNach28SswIn.Location = new System.Drawing.Point(7, 231);
            this._chGravidogrammBlutungNach28SswIn.Name = "_chGravidogrammBlutungNach28SswIn";
            this._chGravidogrammBlutungNach28SswIn.Size = new System.Drawing.Size(183, 17);
            this._chGravidogrammBlutungNach28SswIn.TabIndex = 7;
            this._chGravidogrammBlutungNach28SswIn.Text = "33. Blutungen nach der 28. SSW";
            this._chGravidogrammBlutungNach28SswIn.UseVisualStyleBackColor = true;
            // 
            // _chGravidogrammBlutungVor28SswIn
            // 
            this._chGravidogrammBlutungVor28SswIn.AutoSize = true;
            this._chGravidogrammBlutungVor28SswIn.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsMutterpassDocument, "GravidogrammBlutungVor28Ssw", true));
            this._chGravidogrammBlutungVor28SswIn.Enabled = false;
            this._chGravidogrammBlutungVor28SswIn.Location = new System.Drawing.Point(7, 208);
            this._chGravidogrammBlutungVor28SswIn.Name = "_chGravidogrammBlutungVor28SswIn";
            this._chGravidogrammBlutungVor28SswIn.Size = new System.Drawing.Size(174, 17);
            this._chGravidogrammBlutungVor28SswIn.TabIndex = 6;
            this._chGravidogrammBlutungVor28SswIn.Text = "32. Blutungen vor der 28. SSW";
            this._chGravidogrammBlutungVor28SswIn.UseVisualStyleBackColor = true;
            // 
            // _chGravidogrammBesondereSozialeBelastungIn
            // 
            this._chGravidogrammBesondereSozialeBelastungIn.AutoSize = true;
            this._chGravidogrammBesondereSozialeBelastungIn.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsMutterpassDocument, "GravidogrammBesondereSozialeBelastung", true));
            this._chGravidogrammBesondereSozialeBelastungIn.Enabled = false;
            this._chGravidogrammBesondereSozialeBelastungIn.Location = new System.Drawing.Point(7, 185);
            this._chGravidogrammBesondereSozialeBelastungIn.Name = "_chGravidogrammBesondereSozialeBelastungIn";
            this._chGravidogrammBesondereSozialeBelastungIn.Size = new System.Drawing.Size(180, 17);
            this._chGravidogrammBesondereSozialeBelastungIn.TabIndex = 5;
            this._chGravidogrammBesondereSozialeBelastungIn.Text = "31. Besondere soziale Belastung";
            this._chGravidogrammBesondereSozialeBelastungIn.UseVisualStyleBackColor = true;
            // 
            // _chGravidogrammBesonderePsychologischeBelastungIn
            // 
            this._chGravidogrammBesonderePsychologischeBelastungIn.AutoSize = true;
            this._chGravidogrammBesonderePsychologischeBelastungIn.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsMutterpassDocument, "GravidogrammBesonderePsychologischeBelastung", true));
            this._chGravidogrammBesonderePsychologischeBelastungIn.Enabled = false;
            this._chGravidogrammBesonderePsychologischeBelastungIn.Location = new System.Drawing.Point(7, 162);
            this._chGravidogrammBesonderePsychologischeBelastungIn.Name = "_chGravidogrammBesonderePsychologischeBelastungIn";
            this._chGravidogrammBesonderePsychologischeBelastungIn.Size = new System.Drawing.Size(201, 17);
            this._chGravidogrammBesonderePsychologischeBelastungIn.TabIndex = 4;
            this._chGravidogrammBesonderePsychologischeBelastungIn.Text = "30. Besondere psychische Belastung";
            this._chGravidogrammBesonderePsychologischeBelastungIn.UseVisualStyleBackColor = true;
            // 
            // _chGravidogrammAbususIn
            // 
            this._chGravidogrammAbususIn.AutoSize = true;
            this._chGravidogrammAbususIn.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsMutterpassDocument, "GravidogrammAbusus", true));
            this._chGravidogrammAbususIn.Enabled = false;
            this._chGravidogrammAbususIn.Location = new System.Drawing.Point(7, 139);
            this._chGravidogrammAbususIn.Name = "_chGravidogrammAbususIn";
            this._chGravidogrammAbususIn.Size = new System.Drawing.Size(79, 17);
            this._chGravidogrammAbususIn.TabIndex = 3;
            this._chGravidogrammAbususIn.Text = "29. Abusus";
            this._chGravidogrammAbususIn.UseVisualStyleBackColor = true;
            // 
            // _chGravidogrammDauermedikationIn
            // 
            this._chGravidogrammDauermedikationIn.AutoSize = true;
            this._chGravidogrammDauermedikationIn.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", _bsMutterpassDocument, "GravidogrammDauermedikation", true));
            this._chGravidogrammDauermedikationIn.Enabled = false;
            this._chGravidogrammDauermedikationIn.Location = new System.Drawing.Point(7, 116);
            this._chGravidogrammDauermedikationIn.Name = "_chGravidogrammDauermedikationIn";
            this._chGravidogrammDauermedikationIn.Size = new System.Drawing.Size(124, 17);
            this._chGravidogrammDauermedikationIn.TabIndex = 2;
            this._chGravidogrammDauermedikationIn.Text = "28. Dauermedikation";
            this._chGravidogrammDauermedikationIn.UseVisualStyleBackColor = true;
            // 
            // _ulGravidogrammSonstiges
            // 
            this._ulGravidogrammSonstiges.AutoSize = true;
            this._ulGravidogrammSonstiges.Location = new System.Drawing.Point(0, 8);
            this._ulGravidogrammSonstiges.Margin = new System.Windows.Forms.Padding(4);
            this._ulGravidogrammSonstiges.Name = "_ulGravidogrammSonstiges";
            this._ulGravidogrammSonstiges.Size = new System.Drawing.Size(211, 13);
            this._ulGravidogrammSonstiges.TabIndex = 60;
            this._ulGravidogrammSonstiges.Text = "Besonderheiten zu den Katalogen A und B:";
            // 
            // _tbBesonderheitenAB
            // 
            this._tbBesonderheitenAB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._tbBesonderheitenAB.DataBindings.Add(new System.Windows.Forms.Binding("Text", _bsMutterpassDocument, "BesonderheitenABKommentar", true));
            this._tbBesonderheitenAB.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbBesonderheitenAB.Location = new System.Drawing.Point(3, 24);
            this._tbBesonderheitenAB.Margin = new System.Windows.Forms.Padding(4);
            this._tbBesonderheitenAB.MaxLength = 500;
            this._tbBesonderheitenAB.Multiline = true;
            this._tbBesonderheitenAB.Name = "_tbBesonderheitenAB";
            this._tbBesonderheitenAB.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._tbBesonderheitenAB.Size = new System.Drawing.Size(740, 77);
            this._tbBesonderheitenAB.TabIndex = 2;
            this._tbBesonderheitenAB.TextChanged += new System.EventHandler(this._tbBesonderheitenAB_TextChanged);
            // 
            // _pnBesonderheiten
            // 
            this._pnBesonderheiten.Controls.Add(this._ulGravidogrammSonstiges);
            this._pnBesonderheiten.Controls.Add(this._tbBesonderheitenAB);
            this._pnBesonderheiten.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._pnBesonderheiten.Location = new System.Drawing.Point(0, 851);
            this._pnBesonderheiten.Name = "_pnBesonderheiten";
            this._pnBesonderheiten.Size = new System.Drawing.Size(757, 105);
            this._pnBesonderheiten.TabIndex = 2;
            // 
            // _pnAnamnes
            // 
            this._pnAnamnes.Controls.Add(this._gbAnamnese);
            this._pnAnamnes.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnAnamnes.Location = new System.Drawing.Point(0, 0);
            this._pnAnamnes.Name = "_pnAnamnes";
            this._pnAnamnes.Padding = new System.Windows.Forms.Padding(3);
            this._pnAnamnes.Size = new System.Drawing.Size(757, 546);
            this._pnAnamnes.TabIndex = 0;
            // 
            // _pnRisikonummern
            // 
            this._pnRisikonummern.Controls.Add(this._gbRisikonummern);
            this._pnRisikonummern.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnRisikonummern.Location = new System.Drawing.Point(0, 546);
            this._pnRisikonummern.Name = "_pnRisikonummern";
            this._pnRisikonummern.Padding = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this._pnRisikonummern.Size = new System.Drawing.Size(757, 305);
            this._pnRisikonummern.TabIndex = 1;
            // 
            // BesondereBefundeUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._pnRisikonummern);
            this.Controls.Add(this._pnAnamnes);
            this.Controls.Add(this._pnBesonderheiten);
            this.Name = "BesondereBefundeUC";
            this.Size = new System.Drawing.Size(757, 956);
            this._gbAnamnese.ResumeLayout(false);
            this._gbAnamnese.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsAnamnese)).EndInit();
            this._pnBewertung.ResumeLayout(false);
            this._pnBewertung.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsMutterpassDocument)).EndInit();
            this._gbRisikonummern.ResumeLayout(false);
            this._gbRisikonummern.PerformLayout();
            this._pnBesonderheiten.ResumeLayout(false);
            this._pnBesonderheiten.PerformLayout();
            this._pnAnamnes.ResumeLayout(false);
            this._pnRisikonummern.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox _gbAnamnese;
        private System.Windows.Forms.TextBox _tbAnamneseAllergienArt;
        private System.Windows.Forms.Panel _pnBewertung;
        private System.Windows.Forms.CheckBox _chAnamneseSchwangerschaftsrisikoInsgesamt;
        private Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.UntersuchungsstatusUC untersuchungsstatusUC1;
        private System.Windows.Forms.TextBox _tbAnamneseZustandNachUterusoperationText;
        private System.Windows.Forms.TextBox _tbAnamneseKomplikationenPostPartumText;
        private System.Windows.Forms.TextBox _tbAnamneseAndereBesonderheitenArt;
        private System.Windows.Forms.TextBox _tbAnamneseKomplikationEntbindungText;
        private System.Windows.Forms.TextBox _tbAnamneseFruehereEigeneErkrankungArt;
        private System.Windows.Forms.TextBox _tbAnamneseAndereFamiliaereBelastung;
        private System.Windows.Forms.CheckBox _chAnamneseFamiliaereBelastung;
        private System.Windows.Forms.CheckBox _chAnamneseAndereBesonderheiten;
        private System.Windows.Forms.CheckBox _chAnamneseRascheSchwangerschaftsfolge;
        private System.Windows.Forms.CheckBox _chAnamneseZustandNachUterusoperation;
        private System.Windows.Forms.CheckBox _chAnamneseZustandNachSectio;
        private System.Windows.Forms.CheckBox _chAnamneseKomplikationenPostPartum;
        private System.Windows.Forms.CheckBox _chAnamneseKomplikationEntbindung;
        private System.Windows.Forms.CheckBox _chAnamneseTotesGeschaedigtesKind;
        private System.Windows.Forms.CheckBox _chAnamneseZustandUeber2AbortenAbbrueche;
        private System.Windows.Forms.CheckBox _chAnamneseMangelgeburt;
        private System.Windows.Forms.CheckBox _chAnamneseFruehgeburt;
        private System.Windows.Forms.CheckBox _chAnamneseSterilitaetsbehandlung;
        private System.Windows.Forms.CheckBox _chAnamneseVielgebaehrend;
        private System.Windows.Forms.CheckBox _chAnamneseSchwangerUeber35Jahre;
        private System.Windows.Forms.CheckBox _chAnamneseSchwangerUnter18Jahre;
        private System.Windows.Forms.CheckBox _chAnamneseSkelettanomalie;
        private System.Windows.Forms.CheckBox _chAnamneseKleinwuchs;
        private System.Windows.Forms.CheckBox _chAnamneseAdipositas;
        private System.Windows.Forms.CheckBox _chAnamneseDiabetesMellitus;
        private System.Windows.Forms.CheckBox _chAnamneseRhesusInkompatibilitaet;
        private System.Windows.Forms.CheckBox _chAnamneseBesondereSozialeBelastung;
        private System.Windows.Forms.CheckBox _chAnamneseBesonderePsychischeBelastung;
        private System.Windows.Forms.CheckBox _chAnamneseFruehereBluttransfusion;
        private System.Windows.Forms.CheckBox _chAnamneseAllergien;
        private System.Windows.Forms.CheckBox _chAnamneseBlutungThromboseNeigung;
        private System.Windows.Forms.CheckBox _chAnamneseFruehereEigeneErkrankung;
        private System.Windows.Forms.GroupBox _gbRisikonummern;
        private System.Windows.Forms.Label _ulGravidogrammSonstiges;
        private System.Windows.Forms.TextBox _tbGravidogrammAndereBesonderheitenArtIn;
        private System.Windows.Forms.TextBox _tbGravidogrammBehandlungAllgemeinerkrankungenArtIn;
        private System.Windows.Forms.CheckBox _chGravidogrammBehandlungAllgemeinerkrankungenIn;
        private System.Windows.Forms.CheckBox _chGravidogrammAndereBesonderheitenArtIn;
        private System.Windows.Forms.CheckBox _chGravidogrammEinstellungsanomalieIn;
        private System.Windows.Forms.CheckBox _chGravidogrammGestationsdiabetesIn;
        private System.Windows.Forms.TextBox _tbBesonderheitenAB;
        private System.Windows.Forms.CheckBox _chGravidogrammHypotonieIn;
        private System.Windows.Forms.CheckBox _chGravidogrammMittelgradigeOedeme;
        private System.Windows.Forms.CheckBox _chGravidogrammEiweissauscheidungIn;
        private System.Windows.Forms.CheckBox _chGravidogrammHypertonieIn;
        private System.Windows.Forms.CheckBox _chGravidogrammRisikoAusAnderenSerologischenBefundenIn;
        private System.Windows.Forms.CheckBox _chGravidogrammIndirekterCoombstestIn;
        private System.Windows.Forms.CheckBox _chGravidogrammHarnwegsinfektionIn;
        private System.Windows.Forms.CheckBox _chGravidogrammAnaemieIn;
        private System.Windows.Forms.CheckBox _chGravidogrammVorzeitigeWehentaetigkeitIn;
        private System.Windows.Forms.CheckBox _chGravidogrammIsthmozervikaleInsuffizienzIn;
        private System.Windows.Forms.CheckBox _chGravidogrammPlacentaInsuffizenzIn;
        private System.Windows.Forms.CheckBox _chGravidogrammTerminunklarheitIn;
        private System.Windows.Forms.CheckBox _chGravidogrammOligohydramnieIn;
        private System.Windows.Forms.CheckBox _chravidogrammHydramnionIn;
        private System.Windows.Forms.CheckBox _chGravidogrammMehrlingsSchwangerschaftIn;
        private System.Windows.Forms.CheckBox _chGravidogrammPlacentePraeviaIn;
        private System.Windows.Forms.CheckBox _chGravidogrammBlutungNach28SswIn;
        private System.Windows.Forms.CheckBox _chGravidogrammBlutungVor28SswIn;
        private System.Windows.Forms.CheckBox _chGravidogrammBesondereSozialeBelastungIn;
        private System.Windows.Forms.CheckBox _chGravidogrammBesonderePsychologischeBelastungIn;
        private System.Windows.Forms.CheckBox _chGravidogrammAbususIn;
        private System.Windows.Forms.CheckBox _chGravidogrammDauermedikationIn;
        private System.Windows.Forms.BindingSource _bsMutterpassDocument;
        private System.Windows.Forms.Panel _pnBesonderheiten;
        private System.Windows.Forms.Panel _pnAnamnes;
        private System.Windows.Forms.Panel _pnRisikonummern;
        private System.Windows.Forms.BindingSource _bsAnamnese;
    }
}
