namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    partial class EpikriseSchwangerschaftUC
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox _tbAlterDerMutter;
        private System.Windows.Forms.Label _ulAlterDerMutter;
        private System.Windows.Forms.Label _ulAlleinstehend;
        private System.Windows.Forms.CheckBox _chAlleinstehend;
        private System.Windows.Forms.TextBox _tbSchwangerschaftErstuntersuchungInWoche;
        private System.Windows.Forms.Label _ulErstuntersuchungInSsw;
        private System.Windows.Forms.TextBox _tbSchwangerschaftAnzahlGeburten;
        private System.Windows.Forms.Label _ulAnzahlGeburten;
        private System.Windows.Forms.TextBox _tbSchwangerschaftAnzahlSchwangerschaften;
        private System.Windows.Forms.Label _ulAnzahlSchwangerschaften;
        private System.Windows.Forms.Label _ulVorEntbindungInKlinikVorgestellt;
        private System.Windows.Forms.CheckBox _cbSchwangerschaftInKlinikVorgestellt;
        private System.Windows.Forms.TextBox _tbSchwangerschaftStatAufenthaltAntePartum;
        private System.Windows.Forms.Label _ulStatAufenthaltAntePartumWochen;
        private System.Windows.Forms.TextBox _tbSchwangerschaftAnzahlVorsorgeuntersuchungen;
        private System.Windows.Forms.Label _ulAnzahlVorsorgeuntersuchungen;
        private System.Windows.Forms.TextBox _tbRisikonummern;
        private System.Windows.Forms.Label _ulRisikonummerNFach;
        private System.Windows.Forms.Label _ulDeutsch;
        private System.Windows.Forms.CheckBox _cbIsGerman;
        private System.Windows.Forms.TextBox _tbNationalitaet;
        private System.Windows.Forms.Label _ulAndereNationalitaet;
        private UntersuchungsstatusUC untersuchungsstatusUC1;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpSchwangerschaftDate;
        private System.Windows.Forms.TextBox _tbSchwangerschaftArzt;
        private Infragistics.Win.Misc.UltraLabel _ulAkSuchtestDatum;
        private System.Windows.Forms.Label _ulSchwangerschaftArzt;        
        private System.Windows.Forms.BindingSource _bsEpikriseSchwangerschaft;        
        private System.Windows.Forms.BindingSource _bsGravidogramm;
        private System.Windows.Forms.TextBox _tbSchwangerschaftVornameArzt;
        private System.Windows.Forms.TextBox _tbSchwangerschaftTitelArzt;
        private System.Windows.Forms.TextBox _tbSchwangerschaftErstuntersuchungInTag;
        private System.Windows.Forms.Label _ulSeparator;
        private System.Windows.Forms.CheckBox _chUnterschriftDesArztes;
        private System.Windows.Forms.GroupBox _gbSchwangerschaft;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelscht werden sollen; andernfalls False.</param>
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
        /// Erforderliche Methode fr die Designeruntersttzung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor gendert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._tbNationalitaet = new System.Windows.Forms.TextBox();
            this._bsEpikriseSchwangerschaft = new System.Windows.Forms.BindingSource(this.components);
            this._ulAndereNationalitaet = new System.Windows.Forms.Label();
            this.untersuchungsstatusUC1 = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.UntersuchungsstatusUC();
            this._ulDeutsch = new System.Windows.Forms.Label();
            this._cbIsGerman = new System.Windows.Forms.CheckBox();
            this._ulVorEntbindungInKlinikVorgestellt = new System.Windows.Forms.Label();
            this._cbSchwangerschaftInKlinikVorgestellt = new System.Windows.Forms.CheckBox();
            this._ulAlleinstehend = new System.Windows.Forms.Label();
            this._chAlleinstehend = new System.Windows.Forms.CheckBox();
            this._tbSchwangerschaftStatAufenthaltAntePartum = new System.Windows.Forms.TextBox();
            this._ulStatAufenthaltAntePartumWochen = new System.Windows.Forms.Label();
            this._tbSchwangerschaftErstuntersuchungInWoche = new System.Windows.Forms.TextBox();
            this._ulErstuntersuchungInSsw = new System.Windows.Forms.Label();
            this._tbSchwangerschaftAnzahlGeburten = new System.Windows.Forms.TextBox();
            this._ulAnzahlGeburten = new System.Windows.Forms.Label();
            this._tbRisikonummern = new System.Windows.Forms.TextBox();
            this._bsGravidogramm = new System.Windows.Forms.BindingSource(this.components);
            this._tbSchwangerschaftAnzahlVorsorgeuntersuchungen = new System.Windows.Forms.TextBox();
            this._tbSchwangerschaftAnzahlSchwangerschaften = new System.Windows.Forms.TextBox();
            this._ulRisikonummerNFach = new System.Windows.Forms.Label();
            this._ulAnzahlVorsorgeuntersuchungen = new System.Windows.Forms.Label();
            this._ulAnzahlSchwangerschaften = new System.Windows.Forms.Label();
            this._tbAlterDerMutter = new System.Windows.Forms.TextBox();
            this._ulAlterDerMutter = new System.Windows.Forms.Label();
            this._dtpSchwangerschaftDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._tbSchwangerschaftArzt = new System.Windows.Forms.TextBox();
            this._ulAkSuchtestDatum = new Infragistics.Win.Misc.UltraLabel();
            this._ulSchwangerschaftArzt = new System.Windows.Forms.Label();     
            this._tbSchwangerschaftVornameArzt = new System.Windows.Forms.TextBox();
            this._tbSchwangerschaftTitelArzt = new System.Windows.Forms.TextBox();
            this._tbSchwangerschaftErstuntersuchungInTag = new System.Windows.Forms.TextBox();
            this._ulSeparator = new System.Windows.Forms.Label();
            this._chUnterschriftDesArztes = new System.Windows.Forms.CheckBox();
            this._gbSchwangerschaft = new System.Windows.Forms.GroupBox();

            ((System.ComponentModel.ISupportInitialize)(this._bsEpikriseSchwangerschaft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bsGravidogramm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpSchwangerschaftDate)).BeginInit();
            this._gbSchwangerschaft.SuspendLayout();
            this.SuspendLayout();
            // 
            // _tbNationalitaet
            // 
            this._tbNationalitaet.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbNationalitaet.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsEpikriseSchwangerschaft, "SchwangerschaftAndereNationalitaet", true));
            this._tbNationalitaet.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbNationalitaet.Location = new System.Drawing.Point(150, 159);
            this._tbNationalitaet.Name = "_tbNationalitaet";
            this._tbNationalitaet.ReadOnly = true;
            this._tbNationalitaet.Size = new System.Drawing.Size(46, 20);
            this._tbNationalitaet.TabIndex = 5;
            // 
            // _bsEpikriseSchwangerschaft
            // 
            this._bsEpikriseSchwangerschaft.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.EpikriseSchwangerschaft);
            // 
            // _ulAndereNationalitaet
            // 
            this._ulAndereNationalitaet.AutoSize = true;
            this._ulAndereNationalitaet.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulAndereNationalitaet.Location = new System.Drawing.Point(9, 162);
            this._ulAndereNationalitaet.Name = "_ulAndereNationalitaet";
            this._ulAndereNationalitaet.Size = new System.Drawing.Size(96, 13);
            this._ulAndereNationalitaet.TabIndex = 22;
            this._ulAndereNationalitaet.Text = "andere Nationalität";
            // 
            // untersuchungsstatusUC1
            // 
            this.untersuchungsstatusUC1.Location = new System.Drawing.Point(1, 10);
            this.untersuchungsstatusUC1.Name = "untersuchungsstatusUC1";
            this.untersuchungsstatusUC1.Size = new System.Drawing.Size(562, 57);
            this.untersuchungsstatusUC1.TabIndex = 0;
            // 
            // _ulDeutsch
            // 
            this._ulDeutsch.AutoSize = true;
            this._ulDeutsch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulDeutsch.Location = new System.Drawing.Point(9, 135);
            this._ulDeutsch.Name = "_ulDeutsch";
            this._ulDeutsch.Size = new System.Drawing.Size(45, 13);
            this._ulDeutsch.TabIndex = 21;
            this._ulDeutsch.Text = "deutsch";
            // 
            // _cbIsGerman
            // 
            this._cbIsGerman.AutoSize = true;
            this._cbIsGerman.BackColor = System.Drawing.Color.WhiteSmoke;
            this._cbIsGerman.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsEpikriseSchwangerschaft, "IsGerman", true));
            this._cbIsGerman.Enabled = false;
            this._cbIsGerman.Location = new System.Drawing.Point(150, 135);
            this._cbIsGerman.Name = "_cbIsGerman";
            this._cbIsGerman.Size = new System.Drawing.Size(15, 14);
            this._cbIsGerman.TabIndex = 4;
            this._cbIsGerman.UseVisualStyleBackColor = false;
            // 
            // _ulVorEntbindungInKlinikVorgestellt
            // 
            this._ulVorEntbindungInKlinikVorgestellt.AutoSize = true;
            this._ulVorEntbindungInKlinikVorgestellt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulVorEntbindungInKlinikVorgestellt.Location = new System.Drawing.Point(500, 135);
            this._ulVorEntbindungInKlinikVorgestellt.Name = "_ulVorEntbindungInKlinikVorgestellt";
            this._ulVorEntbindungInKlinikVorgestellt.Size = new System.Drawing.Size(131, 13);
            this._ulVorEntbindungInKlinikVorgestellt.TabIndex = 29;
            this._ulVorEntbindungInKlinikVorgestellt.Text = "Vor Entb. in Klinik vorgest.";
            // 
            // _cbSchwangerschaftInKlinikVorgestellt
            // 
            this._cbSchwangerschaftInKlinikVorgestellt.AutoSize = true;
            this._cbSchwangerschaftInKlinikVorgestellt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsEpikriseSchwangerschaft, "SchwangerschaftInKlinikVorgestellt", true));
            this._cbSchwangerschaftInKlinikVorgestellt.Location = new System.Drawing.Point(642, 135);
            this._cbSchwangerschaftInKlinikVorgestellt.Name = "_cbSchwangerschaftInKlinikVorgestellt";
            this._cbSchwangerschaftInKlinikVorgestellt.Size = new System.Drawing.Size(15, 14);
            this._cbSchwangerschaftInKlinikVorgestellt.TabIndex = 12;
            this._cbSchwangerschaftInKlinikVorgestellt.UseVisualStyleBackColor = true;
            // 
            // _ulAlleinstehend
            // 
            this._ulAlleinstehend.AutoSize = true;
            this._ulAlleinstehend.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulAlleinstehend.Location = new System.Drawing.Point(9, 110);
            this._ulAlleinstehend.Name = "_ulAlleinstehend";
            this._ulAlleinstehend.Size = new System.Drawing.Size(70, 13);
            this._ulAlleinstehend.TabIndex = 20;
            this._ulAlleinstehend.Text = "Alleinstehend";
            // 
            // _chAlleinstehend
            // 
            this._chAlleinstehend.AutoSize = true;
            this._chAlleinstehend.BackColor = System.Drawing.Color.WhiteSmoke;
            this._chAlleinstehend.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsEpikriseSchwangerschaft, "SchwangerschaftAlleinstehend", true));
            this._chAlleinstehend.Location = new System.Drawing.Point(150, 110);
            this._chAlleinstehend.Name = "_chAlleinstehend";
            this._chAlleinstehend.Size = new System.Drawing.Size(15, 14);
            this._chAlleinstehend.TabIndex = 3;
            this._chAlleinstehend.UseVisualStyleBackColor = false;
            // 
            // _tbSchwangerschaftStatAufenthaltAntePartum
            // 
            this._tbSchwangerschaftStatAufenthaltAntePartum.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsEpikriseSchwangerschaft, "SchwangerschaftStatAufenthaltAntePartum", true));
            this._tbSchwangerschaftStatAufenthaltAntePartum.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbSchwangerschaftStatAufenthaltAntePartum.Location = new System.Drawing.Point(642, 107);
            this._tbSchwangerschaftStatAufenthaltAntePartum.MaxLength = 2;
            this._tbSchwangerschaftStatAufenthaltAntePartum.Name = "_tbSchwangerschaftStatAufenthaltAntePartum";
            this._tbSchwangerschaftStatAufenthaltAntePartum.Size = new System.Drawing.Size(32, 24);
            this._tbSchwangerschaftStatAufenthaltAntePartum.TabIndex = 11;
            // 
            // _ulStatAufenthaltAntePartumWochen
            // 
            this._ulStatAufenthaltAntePartumWochen.AutoSize = true;
            this._ulStatAufenthaltAntePartumWochen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulStatAufenthaltAntePartumWochen.Location = new System.Drawing.Point(500, 110);
            this._ulStatAufenthaltAntePartumWochen.Name = "_ulStatAufenthaltAntePartumWochen";
            this._ulStatAufenthaltAntePartumWochen.Size = new System.Drawing.Size(101, 13);
            this._ulStatAufenthaltAntePartumWochen.TabIndex = 28;
            this._ulStatAufenthaltAntePartumWochen.Text = "Stat. Auf. a.p. (Wo.)";
            // 
            // _tbSchwangerschaftErstuntersuchungInWoche
            // 
            this._tbSchwangerschaftErstuntersuchungInWoche.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsEpikriseSchwangerschaft, "SchwangerschaftErstuntersuchungInWoche", true));
            this._tbSchwangerschaftErstuntersuchungInWoche.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbSchwangerschaftErstuntersuchungInWoche.Location = new System.Drawing.Point(642, 81);
            this._tbSchwangerschaftErstuntersuchungInWoche.MaxLength = 2;
            this._tbSchwangerschaftErstuntersuchungInWoche.Name = "_tbSchwangerschaftErstuntersuchungInWoche";
            this._tbSchwangerschaftErstuntersuchungInWoche.Size = new System.Drawing.Size(32, 24);
            this._tbSchwangerschaftErstuntersuchungInWoche.TabIndex = 9;
            // 
            // _ulErstuntersuchungInSsw
            // 
            this._ulErstuntersuchungInSsw.AutoSize = true;
            this._ulErstuntersuchungInSsw.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulErstuntersuchungInSsw.Location = new System.Drawing.Point(500, 85);
            this._ulErstuntersuchungInSsw.Name = "_ulErstuntersuchungInSsw";
            this._ulErstuntersuchungInSsw.Size = new System.Drawing.Size(140, 13);
            this._ulErstuntersuchungInSsw.TabIndex = 26;
            this._ulErstuntersuchungInSsw.Text = "Erstunters. Schwang. (W/T)";
            // 
            // _tbSchwangerschaftAnzahlGeburten
            // 
            this._tbSchwangerschaftAnzahlGeburten.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsEpikriseSchwangerschaft, "SchwangerschaftAnzahlGeburten", true));
            this._tbSchwangerschaftAnzahlGeburten.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbSchwangerschaftAnzahlGeburten.Location = new System.Drawing.Point(396, 107);
            this._tbSchwangerschaftAnzahlGeburten.MaxLength = 2;
            this._tbSchwangerschaftAnzahlGeburten.Name = "_tbSchwangerschaftAnzahlGeburten";
            this._tbSchwangerschaftAnzahlGeburten.Size = new System.Drawing.Size(32, 24);
            this._tbSchwangerschaftAnzahlGeburten.TabIndex = 7;
            // 
            // _ulAnzahlGeburten
            // 
            this._ulAnzahlGeburten.AutoSize = true;
            this._ulAnzahlGeburten.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulAnzahlGeburten.Location = new System.Drawing.Point(256, 110);
            this._ulAnzahlGeburten.Name = "_ulAnzahlGeburten";
            this._ulAnzahlGeburten.Size = new System.Drawing.Size(104, 13);
            this._ulAnzahlGeburten.TabIndex = 24;
            this._ulAnzahlGeburten.Text = "Geburten (mit dieser)";
            // 
            // _tbRisikonummern
            // 
            this._tbRisikonummern.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbRisikonummern.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsEpikriseSchwangerschaft, "SchwangerschaftRisikonummern", true));
            this._tbRisikonummern.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbRisikonummern.Location = new System.Drawing.Point(150, 188);
            this._tbRisikonummern.MaxLength = 50;
            this._tbRisikonummern.Name = "_tbRisikonummern";
            this._tbRisikonummern.ReadOnly = true;
            this._tbRisikonummern.Size = new System.Drawing.Size(332, 20);
            this._tbRisikonummern.TabIndex = 13;
            // 
            // _bsGravidogramm
            // 
            this._bsGravidogramm.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.Gravidogramm);
            // 
            // _tbSchwangerschaftAnzahlVorsorgeuntersuchungen
            // 
            this._tbSchwangerschaftAnzahlVorsorgeuntersuchungen.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbSchwangerschaftAnzahlVorsorgeuntersuchungen.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsEpikriseSchwangerschaft, "SchwangerschaftAnzahlVorsorgeuntersuchungen", true));
            this._tbSchwangerschaftAnzahlVorsorgeuntersuchungen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbSchwangerschaftAnzahlVorsorgeuntersuchungen.Location = new System.Drawing.Point(396, 132);
            this._tbSchwangerschaftAnzahlVorsorgeuntersuchungen.MaxLength = 2;
            this._tbSchwangerschaftAnzahlVorsorgeuntersuchungen.Name = "_tbSchwangerschaftAnzahlVorsorgeuntersuchungen";
            this._tbSchwangerschaftAnzahlVorsorgeuntersuchungen.ReadOnly = true;
            this._tbSchwangerschaftAnzahlVorsorgeuntersuchungen.Size = new System.Drawing.Size(32, 20);
            this._tbSchwangerschaftAnzahlVorsorgeuntersuchungen.TabIndex = 8;
            // 
            // _tbSchwangerschaftAnzahlSchwangerschaften
            // 
            this._tbSchwangerschaftAnzahlSchwangerschaften.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsEpikriseSchwangerschaft, "SchwangerschaftAnzahlSchwangerschaften", true));
            this._tbSchwangerschaftAnzahlSchwangerschaften.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbSchwangerschaftAnzahlSchwangerschaften.Location = new System.Drawing.Point(396, 82);
            this._tbSchwangerschaftAnzahlSchwangerschaften.MaxLength = 2;
            this._tbSchwangerschaftAnzahlSchwangerschaften.Name = "_tbSchwangerschaftAnzahlSchwangerschaften";
            this._tbSchwangerschaftAnzahlSchwangerschaften.Size = new System.Drawing.Size(32, 24);
            this._tbSchwangerschaftAnzahlSchwangerschaften.TabIndex = 6;
            // 
            // _ulRisikonummerNFach
            // 
            this._ulRisikonummerNFach.AutoSize = true;
            this._ulRisikonummerNFach.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulRisikonummerNFach.Location = new System.Drawing.Point(10, 191);
            this._ulRisikonummerNFach.Name = "_ulRisikonummerNFach";
            this._ulRisikonummerNFach.Size = new System.Drawing.Size(84, 13);
            this._ulRisikonummerNFach.TabIndex = 30;
            this._ulRisikonummerNFach.Text = "Risikonummer/n";
            // 
            // _ulAnzahlVorsorgeuntersuchungen
            // 
            this._ulAnzahlVorsorgeuntersuchungen.AutoSize = true;
            this._ulAnzahlVorsorgeuntersuchungen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulAnzahlVorsorgeuntersuchungen.Location = new System.Drawing.Point(256, 135);
            this._ulAnzahlVorsorgeuntersuchungen.Name = "_ulAnzahlVorsorgeuntersuchungen";
            this._ulAnzahlVorsorgeuntersuchungen.Size = new System.Drawing.Size(123, 13);
            this._ulAnzahlVorsorgeuntersuchungen.TabIndex = 25;
            this._ulAnzahlVorsorgeuntersuchungen.Text = "Anz. Vorsorgeuntersuch.";
            // 
            // _ulAnzahlSchwangerschaften
            // 
            this._ulAnzahlSchwangerschaften.AutoSize = true;
            this._ulAnzahlSchwangerschaften.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulAnzahlSchwangerschaften.Location = new System.Drawing.Point(256, 85);
            this._ulAnzahlSchwangerschaften.Name = "_ulAnzahlSchwangerschaften";
            this._ulAnzahlSchwangerschaften.Size = new System.Drawing.Size(74, 13);
            this._ulAnzahlSchwangerschaften.TabIndex = 23;
            this._ulAnzahlSchwangerschaften.Text = "SS (mit dieser)";
            // 
            // _tbAlterDerMutter
            // 
            this._tbAlterDerMutter.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbAlterDerMutter.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsEpikriseSchwangerschaft, "SchwangerschaftAlterDerMutter", true));
            this._tbAlterDerMutter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbAlterDerMutter.Location = new System.Drawing.Point(150, 79);
            this._tbAlterDerMutter.MaxLength = 2;
            this._tbAlterDerMutter.Name = "_tbAlterDerMutter";
            this._tbAlterDerMutter.ReadOnly = true;
            this._tbAlterDerMutter.Size = new System.Drawing.Size(32, 20);
            this._tbAlterDerMutter.TabIndex = 2;
            // 
            // _ulAlterDerMutter
            // 
            this._ulAlterDerMutter.AutoSize = true;
            this._ulAlterDerMutter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulAlterDerMutter.Location = new System.Drawing.Point(9, 85);
            this._ulAlterDerMutter.Name = "_ulAlterDerMutter";
            this._ulAlterDerMutter.Size = new System.Drawing.Size(79, 13);
            this._ulAlterDerMutter.TabIndex = 19;
            this._ulAlterDerMutter.Text = "Alter der Mutter";
            // 
            // _dtpSchwangerschaftDate
            // 
            this._dtpSchwangerschaftDate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsEpikriseSchwangerschaft, "Date", true));
            this._dtpSchwangerschaftDate.Location = new System.Drawing.Point(150, 53);
            this._dtpSchwangerschaftDate.Name = "_dtpSchwangerschaftDate";
            this._dtpSchwangerschaftDate.Size = new System.Drawing.Size(85, 21);
            this._dtpSchwangerschaftDate.TabIndex = 1;
            this._dtpSchwangerschaftDate.Value = null;
            // 
            // _tbSchwangerschaftArzt
            // 
            this._tbSchwangerschaftArzt.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbSchwangerschaftArzt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsEpikriseSchwangerschaft, "AuthorLastName", true));
            this._tbSchwangerschaftArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbSchwangerschaftArzt.Location = new System.Drawing.Point(505, 243);
            this._tbSchwangerschaftArzt.MaxLength = 35;
            this._tbSchwangerschaftArzt.Name = "_tbSchwangerschaftArzt";
            this._tbSchwangerschaftArzt.ReadOnly = true;
            this._tbSchwangerschaftArzt.Size = new System.Drawing.Size(221, 20);
            this._tbSchwangerschaftArzt.TabIndex = 17;
            this._tbSchwangerschaftArzt.Tag = "Integer";
            // 
            // _ulAkSuchtestDatum
            // 
            this._ulAkSuchtestDatum.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ulAkSuchtestDatum.Location = new System.Drawing.Point(9, 57);
            this._ulAkSuchtestDatum.Name = "_ulAkSuchtestDatum";
            this._ulAkSuchtestDatum.Size = new System.Drawing.Size(137, 13);
            this._ulAkSuchtestDatum.TabIndex = 18;
            this._ulAkSuchtestDatum.Text = "Datum der Untersuchung";
            // 
            // _ulSchwangerschaftArzt
            // 
            this._ulSchwangerschaftArzt.AutoSize = true;
            this._ulSchwangerschaftArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulSchwangerschaftArzt.Location = new System.Drawing.Point(10, 246);
            this._ulSchwangerschaftArzt.Name = "_ulSchwangerschaftArzt";
            this._ulSchwangerschaftArzt.Size = new System.Drawing.Size(136, 13);
            this._ulSchwangerschaftArzt.TabIndex = 31;
            this._ulSchwangerschaftArzt.Text = "Arzt (Titel, Vorname, Name)";
            // 
            // _tbSchwangerschaftVornameArzt
            // 
            this._tbSchwangerschaftVornameArzt.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbSchwangerschaftVornameArzt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsEpikriseSchwangerschaft, "AuthorFirstName", true));
            this._tbSchwangerschaftVornameArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbSchwangerschaftVornameArzt.Location = new System.Drawing.Point(259, 243);
            this._tbSchwangerschaftVornameArzt.MaxLength = 35;
            this._tbSchwangerschaftVornameArzt.Name = "_tbSchwangerschaftVornameArzt";
            this._tbSchwangerschaftVornameArzt.ReadOnly = true;
            this._tbSchwangerschaftVornameArzt.Size = new System.Drawing.Size(224, 20);
            this._tbSchwangerschaftVornameArzt.TabIndex = 16;
            this._tbSchwangerschaftVornameArzt.Tag = "Integer";
            // 
            // _tbSchwangerschaftTitelArzt
            // 
            this._tbSchwangerschaftTitelArzt.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbSchwangerschaftTitelArzt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsEpikriseSchwangerschaft, "AuthorTitle", true));
            this._tbSchwangerschaftTitelArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbSchwangerschaftTitelArzt.Location = new System.Drawing.Point(150, 243);
            this._tbSchwangerschaftTitelArzt.MaxLength = 15;
            this._tbSchwangerschaftTitelArzt.Name = "_tbSchwangerschaftTitelArzt";
            this._tbSchwangerschaftTitelArzt.ReadOnly = true;
            this._tbSchwangerschaftTitelArzt.Size = new System.Drawing.Size(85, 20);
            this._tbSchwangerschaftTitelArzt.TabIndex = 15;
            this._tbSchwangerschaftTitelArzt.Tag = "Integer";
            // 
            // _tbSchwangerschaftErstuntersuchungInTag
            // 
            this._tbSchwangerschaftErstuntersuchungInTag.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsEpikriseSchwangerschaft, "SchwangerschaftErstuntersuchungInTag", true));
            this._tbSchwangerschaftErstuntersuchungInTag.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbSchwangerschaftErstuntersuchungInTag.Location = new System.Drawing.Point(694, 81);
            this._tbSchwangerschaftErstuntersuchungInTag.MaxLength = 1;
            this._tbSchwangerschaftErstuntersuchungInTag.Name = "_tbSchwangerschaftErstuntersuchungInTag";
            this._tbSchwangerschaftErstuntersuchungInTag.Size = new System.Drawing.Size(19, 24);
            this._tbSchwangerschaftErstuntersuchungInTag.TabIndex = 10;
            // 
            // _ulSeparator
            // 
            this._ulSeparator.Location = new System.Drawing.Point(678, 84);
            this._ulSeparator.Name = "_ulSeparator";
            this._ulSeparator.Size = new System.Drawing.Size(10, 13);
            this._ulSeparator.TabIndex = 27;
            this._ulSeparator.Text = "/";
            // 
            // _chUnterschriftDesArztes
            // 
            this._chUnterschriftDesArztes.AutoSize = true;
            this._chUnterschriftDesArztes.Location = new System.Drawing.Point(12, 219);
            this._chUnterschriftDesArztes.Name = "_chUnterschriftDesArztes";
            this._chUnterschriftDesArztes.Size = new System.Drawing.Size(132, 17);
            this._chUnterschriftDesArztes.TabIndex = 14;
            this._chUnterschriftDesArztes.Text = "Unterschrift des Arztes";
            this._chUnterschriftDesArztes.UseVisualStyleBackColor = true;
            this._chUnterschriftDesArztes.CheckedChanged += new System.EventHandler(this._chUnterschriftDesArztes_CheckedChanged);
            // 
            // _gbSchwangerschaft
            // 
            this._gbSchwangerschaft.BackColor = System.Drawing.Color.Transparent;
            this._gbSchwangerschaft.Controls.Add(this._chUnterschriftDesArztes);
            this._gbSchwangerschaft.Controls.Add(_ulSeparator);
            this._gbSchwangerschaft.Controls.Add(_tbSchwangerschaftErstuntersuchungInTag);
            this._gbSchwangerschaft.Controls.Add(_dtpSchwangerschaftDate);
            this._gbSchwangerschaft.Controls.Add(_tbSchwangerschaftTitelArzt);
            this._gbSchwangerschaft.Controls.Add(_tbSchwangerschaftVornameArzt);
            this._gbSchwangerschaft.Controls.Add(_tbSchwangerschaftArzt);
            this._gbSchwangerschaft.Controls.Add(_ulAkSuchtestDatum);
            this._gbSchwangerschaft.Controls.Add(_ulSchwangerschaftArzt);
            this._gbSchwangerschaft.Controls.Add(this._tbNationalitaet);
            this._gbSchwangerschaft.Controls.Add(this._ulAndereNationalitaet);
            this._gbSchwangerschaft.Controls.Add(this.untersuchungsstatusUC1);
            this._gbSchwangerschaft.Controls.Add(_ulAlterDerMutter);
            this._gbSchwangerschaft.Controls.Add(_ulDeutsch);
            this._gbSchwangerschaft.Controls.Add(_tbAlterDerMutter);
            this._gbSchwangerschaft.Controls.Add(_cbIsGerman);
            this._gbSchwangerschaft.Controls.Add(_ulAnzahlSchwangerschaften);
            this._gbSchwangerschaft.Controls.Add(_ulVorEntbindungInKlinikVorgestellt);
            this._gbSchwangerschaft.Controls.Add(_ulAnzahlVorsorgeuntersuchungen);
            this._gbSchwangerschaft.Controls.Add(_cbSchwangerschaftInKlinikVorgestellt);
            this._gbSchwangerschaft.Controls.Add(_ulRisikonummerNFach);
            this._gbSchwangerschaft.Controls.Add(_ulAlleinstehend);
            this._gbSchwangerschaft.Controls.Add(_tbSchwangerschaftAnzahlSchwangerschaften);
            this._gbSchwangerschaft.Controls.Add(_chAlleinstehend);
            this._gbSchwangerschaft.Controls.Add(_tbSchwangerschaftAnzahlVorsorgeuntersuchungen);
            this._gbSchwangerschaft.Controls.Add(_tbSchwangerschaftStatAufenthaltAntePartum);
            this._gbSchwangerschaft.Controls.Add(this._tbRisikonummern);
            this._gbSchwangerschaft.Controls.Add(_ulStatAufenthaltAntePartumWochen);
            this._gbSchwangerschaft.Controls.Add(_ulAnzahlGeburten);
            this._gbSchwangerschaft.Controls.Add(_tbSchwangerschaftErstuntersuchungInWoche);
            this._gbSchwangerschaft.Controls.Add(_tbSchwangerschaftAnzahlGeburten);
            this._gbSchwangerschaft.Controls.Add(_ulErstuntersuchungInSsw);
            this._gbSchwangerschaft.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gbSchwangerschaft.Location = new System.Drawing.Point(0, 0);
            this._gbSchwangerschaft.Name = "_gbSchwangerschaft";
            this._gbSchwangerschaft.Size = new System.Drawing.Size(755, 282);
            this._gbSchwangerschaft.TabIndex = 0;
            this._gbSchwangerschaft.TabStop = false;
            this._gbSchwangerschaft.Text = "Schwangerschaft";
            // 
            // EpikriseSchwangerschaftUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gbSchwangerschaft);
            this.Name = "EpikriseSchwangerschaftUC";
            this.Size = new System.Drawing.Size(755, 282);
            ((System.ComponentModel.ISupportInitialize)(this._bsEpikriseSchwangerschaft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bsGravidogramm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpSchwangerschaftDate)).EndInit();
            this._gbSchwangerschaft.ResumeLayout(false);
            this._gbSchwangerschaft.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
