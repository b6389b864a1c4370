namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    partial class U10J1UC
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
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
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._gbU10J1 = new System.Windows.Forms.GroupBox();
            this._gbGeschlecht = new System.Windows.Forms.GroupBox();
            this._ulU6KindGeschlecht = new System.Windows.Forms.Label();
            this._tbKUHPatientGender = new System.Windows.Forms.TextBox();
            this._gbKoerperlicheUntersuchung = new System.Windows.Forms.GroupBox();
            this._tbU10J1SonstigeBefunde = new System.Windows.Forms.TextBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._ulU10J1SonstigeBefunde = new System.Windows.Forms.Label();
            this._cbU10J1TannerstadienBgW = new System.Windows.Forms.ComboBox();
            this._ulU10J1Koerpergroesse = new System.Windows.Forms.Label();
            this._cbU10J1FehlhaltungMatthiass = new System.Windows.Forms.ComboBox();
            this._tbU10J1Gesamtcholesterin = new System.Windows.Forms.TextBox();
            this._tbU10J1Ueberweisung = new System.Windows.Forms.TextBox();
            this._UlU10J1Struma = new System.Windows.Forms.Label();
            this._ulU10J1Ueberweisung = new System.Windows.Forms.Label();
            this._chU10J1Struma = new System.Windows.Forms.CheckBox();
            this._tbU10J1WeitereBeratung = new System.Windows.Forms.TextBox();
            this._ulU10J1Gesamtcholesterin = new System.Windows.Forms.Label();
            this._ulU10J1WeitereBeratung = new System.Windows.Forms.Label();
            this._ulU10J1RrWerteNormal = new System.Windows.Forms.Label();
            this._tbU10J1WeitereDiagnostik = new System.Windows.Forms.TextBox();
            this._ulU10J1ZahlArztkontakte = new System.Windows.Forms.Label();
            this._ulU10J1WeitereDiagnostik = new System.Windows.Forms.Label();
            this._chU10J1BewegungseinschraenkungDerHuefte = new System.Windows.Forms.CheckBox();
            this._chU10J1ImpfungVeranlasst = new System.Windows.Forms.CheckBox();
            this._tbU10J1ZahlArztkontakte = new System.Windows.Forms.TextBox();
            this._cbU10J1TannerstadienBgM = new System.Windows.Forms.ComboBox();
            this._ulU10J1ImpfungVeranlasst = new System.Windows.Forms.Label();
            this._ulU10J1BewegungseinschraenkungDerHuefte = new System.Windows.Forms.Label();
            this._ulU10J1FehlhaltungMatthiass = new System.Windows.Forms.Label();
            this._ulU10J1Koerpergewicht = new System.Windows.Forms.Label();
            this._cbU10J1RrWerteNormal = new System.Windows.Forms.ComboBox();
            this._ulU10J1TannerstadienPh = new System.Windows.Forms.Label();
            this._chU10J1Skoliose = new System.Windows.Forms.CheckBox();
            this._ulU10J1TannerstadienBg = new System.Windows.Forms.Label();
            this._tbU10J1Koerpergewicht = new System.Windows.Forms.TextBox();
            this._ulU10J1Skoliose = new System.Windows.Forms.Label();
            this._tbU10J1Koerpergroesse = new System.Windows.Forms.TextBox();
            this._cbU10J1TannerstadienPh = new System.Windows.Forms.ComboBox();
            this.Anamnese = new System.Windows.Forms.GroupBox();
            this._ulU10J1Rauchen = new System.Windows.Forms.Label();
            this._ulU10J1Menarchef = new System.Windows.Forms.Label();
            this._chU10J1ChronischeErkrankung = new System.Windows.Forms.CheckBox();
            this._ulU10J1ChronischeErkrankung = new System.Windows.Forms.Label();
            this._chU10J1KoerperlicheBehinderung = new System.Windows.Forms.CheckBox();
            this._ulU10J1KoerperlicheBehinderung = new System.Windows.Forms.Label();
            this._cbU10J1DrogenMenge = new System.Windows.Forms.ComboBox();
            this._tbU10J1SeelischeStoerung = new System.Windows.Forms.CheckBox();
            this._ulU10J1SeelischeStoerung = new System.Windows.Forms.Label();
            this._chU10J1ImpfschutzUnvollstaendig = new System.Windows.Forms.CheckBox();
            this._cbU10J1AlkoholMenge = new System.Windows.Forms.ComboBox();
            this._ulU10J1ImpfschutzUnvollstaendig = new System.Windows.Forms.Label();
            this._chU10J1JodprophylaxeWirdDurchgefuehrt = new System.Windows.Forms.CheckBox();
            this._ulU10J1JodprophylaxeWirdDurchgefuehrt = new System.Windows.Forms.Label();
            this._ulU10J1Sexualkontakte = new System.Windows.Forms.Label();
            this._chU10J1BesondereFamiliensituation = new System.Windows.Forms.CheckBox();
            this._chU10J1Sexualkontakte = new System.Windows.Forms.CheckBox();
            this._ulU10J1BesondereFamiliensituation = new System.Windows.Forms.Label();
            this._chU10J1HinweisHypercholesterinanaemie = new System.Windows.Forms.CheckBox();
            this._chU10J1Menarchef = new System.Windows.Forms.CheckBox();
            this._ulU10J1HinweisHypercholesterinanaemie = new System.Windows.Forms.Label();
            this._ulU10J1Thelarchef = new System.Windows.Forms.Label();
            this._chU10J1Schulleistungsprobleme = new System.Windows.Forms.CheckBox();
            this._chU10J1Thelarchef = new System.Windows.Forms.CheckBox();
            this._ulU10J1Schulleistungsprobleme = new System.Windows.Forms.Label();
            this._chU10J1BesuchWeiterfuehrendeSchule = new System.Windows.Forms.CheckBox();
            this._ulU10J1BesuchWeiterfuehrendeSchule = new System.Windows.Forms.Label();
            this._ulU10J1Stimmbruchm = new System.Windows.Forms.Label();
            this._chU10J1RegelmaessigeMedikamenteneinnahme = new System.Windows.Forms.CheckBox();
            this._chU10J1Stimmbruchm = new System.Windows.Forms.CheckBox();
            this._ulU10J1RegelmaessigeMedikamenteneinnahme = new System.Windows.Forms.Label();
            this._UlU10J1AffektiveStoerung = new System.Windows.Forms.Label();
            this._ulU10J1AlkoholMenge = new System.Windows.Forms.Label();
            this._chU10J1AffektiveStoerung = new System.Windows.Forms.CheckBox();
            this._chU10J1Rauchen = new System.Windows.Forms.CheckBox();
            this._ulEssstoerung = new System.Windows.Forms.Label();
            this._ulU10J1DrogenMenge = new System.Windows.Forms.Label();
            this._chEssstoerung = new System.Windows.Forms.CheckBox();
            this._chU10J1Alkoholkonsum = new System.Windows.Forms.CheckBox();
            this._ulU10J1DissozialesVerhalten = new System.Windows.Forms.Label();
            this._ulU10J1Alkoholkonsum = new System.Windows.Forms.Label();
            this._chU10J1DissozialesVerhalten = new System.Windows.Forms.CheckBox();
            this._chU10J1Drogenkonsum = new System.Windows.Forms.CheckBox();
            this._ulU10J1VisuoMotorischeAuffaelligkeiten = new System.Windows.Forms.Label();
            this._ulU10J1Drogenkonsum = new System.Windows.Forms.Label();
            this._chU10J1VisuoMotorischeAuffaelligkeiten = new System.Windows.Forms.CheckBox();
            this.untersuchungsstatusUC1 = new Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI.UntersuchungsstatusUC();
            this._gbU10J1.SuspendLayout();
            this._gbGeschlecht.SuspendLayout();
            this._gbKoerperlicheUntersuchung.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.Anamnese.SuspendLayout();
            this.SuspendLayout();
            // 
            // _gbU10J1
            // 
            this._gbU10J1.Controls.Add(this._gbGeschlecht);
            this._gbU10J1.Controls.Add(this._gbKoerperlicheUntersuchung);
            this._gbU10J1.Controls.Add(this.Anamnese);
            this._gbU10J1.Controls.Add(this.untersuchungsstatusUC1);
            this._gbU10J1.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gbU10J1.Location = new System.Drawing.Point(0, 0);
            this._gbU10J1.Name = "_gbU10J1";
            this._gbU10J1.Size = new System.Drawing.Size(755, 554);
            this._gbU10J1.TabIndex = 0;
            this._gbU10J1.TabStop = false;
            this._gbU10J1.Text = "U10/J1";
            // 
            // _gbGeschlecht
            // 
            this._gbGeschlecht.Controls.Add(this._ulU6KindGeschlecht);
            this._gbGeschlecht.Controls.Add(this._tbKUHPatientGender);
            this._gbGeschlecht.Location = new System.Drawing.Point(8, 60);
            this._gbGeschlecht.Name = "_gbGeschlecht";
            this._gbGeschlecht.Size = new System.Drawing.Size(736, 38);
            this._gbGeschlecht.TabIndex = 0;
            this._gbGeschlecht.TabStop = false;
            this._gbGeschlecht.Text = "Geschlecht";
            // 
            // _ulU6KindGeschlecht
            // 
            this._ulU6KindGeschlecht.AutoSize = true;
            this._ulU6KindGeschlecht.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU6KindGeschlecht.Location = new System.Drawing.Point(6, 16);
            this._ulU6KindGeschlecht.Name = "_ulU6KindGeschlecht";
            this._ulU6KindGeschlecht.Size = new System.Drawing.Size(61, 13);
            this._ulU6KindGeschlecht.TabIndex = 90;
            this._ulU6KindGeschlecht.Text = "Geschlecht";
            // 
            // _tbKUHPatientGender
            // 
            this._tbKUHPatientGender.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbKUHPatientGender.Location = new System.Drawing.Point(142, 13);
            this._tbKUHPatientGender.Name = "_tbKUHPatientGender";
            this._tbKUHPatientGender.ReadOnly = true;
            this._tbKUHPatientGender.Size = new System.Drawing.Size(20, 20);
            this._tbKUHPatientGender.TabIndex = 89;
            this._tbKUHPatientGender.TabStop = false;
            this._tbKUHPatientGender.Tag = "Integer";
            // 
            // _gbKoerperlicheUntersuchung
            // 
            this._gbKoerperlicheUntersuchung.Controls.Add(this._tbU10J1SonstigeBefunde);
            this._gbKoerperlicheUntersuchung.Controls.Add(this._ulU10J1SonstigeBefunde);
            this._gbKoerperlicheUntersuchung.Controls.Add(this._cbU10J1TannerstadienBgW);
            this._gbKoerperlicheUntersuchung.Controls.Add(this._ulU10J1Koerpergroesse);
            this._gbKoerperlicheUntersuchung.Controls.Add(this._cbU10J1FehlhaltungMatthiass);
            this._gbKoerperlicheUntersuchung.Controls.Add(this._tbU10J1Gesamtcholesterin);
            this._gbKoerperlicheUntersuchung.Controls.Add(this._tbU10J1Ueberweisung);
            this._gbKoerperlicheUntersuchung.Controls.Add(this._UlU10J1Struma);
            this._gbKoerperlicheUntersuchung.Controls.Add(this._ulU10J1Ueberweisung);
            this._gbKoerperlicheUntersuchung.Controls.Add(this._chU10J1Struma);
            this._gbKoerperlicheUntersuchung.Controls.Add(this._tbU10J1WeitereBeratung);
            this._gbKoerperlicheUntersuchung.Controls.Add(this._ulU10J1Gesamtcholesterin);
            this._gbKoerperlicheUntersuchung.Controls.Add(this._ulU10J1WeitereBeratung);
            this._gbKoerperlicheUntersuchung.Controls.Add(this._ulU10J1RrWerteNormal);
            this._gbKoerperlicheUntersuchung.Controls.Add(this._tbU10J1WeitereDiagnostik);
            this._gbKoerperlicheUntersuchung.Controls.Add(this._ulU10J1ZahlArztkontakte);
            this._gbKoerperlicheUntersuchung.Controls.Add(this._ulU10J1WeitereDiagnostik);
            this._gbKoerperlicheUntersuchung.Controls.Add(this._chU10J1BewegungseinschraenkungDerHuefte);
            this._gbKoerperlicheUntersuchung.Controls.Add(this._chU10J1ImpfungVeranlasst);
            this._gbKoerperlicheUntersuchung.Controls.Add(this._tbU10J1ZahlArztkontakte);
            this._gbKoerperlicheUntersuchung.Controls.Add(this._cbU10J1TannerstadienBgM);
            this._gbKoerperlicheUntersuchung.Controls.Add(this._ulU10J1ImpfungVeranlasst);
            this._gbKoerperlicheUntersuchung.Controls.Add(this._ulU10J1BewegungseinschraenkungDerHuefte);
            this._gbKoerperlicheUntersuchung.Controls.Add(this._ulU10J1FehlhaltungMatthiass);
            this._gbKoerperlicheUntersuchung.Controls.Add(this._ulU10J1Koerpergewicht);
            this._gbKoerperlicheUntersuchung.Controls.Add(this._cbU10J1RrWerteNormal);
            this._gbKoerperlicheUntersuchung.Controls.Add(this._ulU10J1TannerstadienPh);
            this._gbKoerperlicheUntersuchung.Controls.Add(this._chU10J1Skoliose);
            this._gbKoerperlicheUntersuchung.Controls.Add(this._ulU10J1TannerstadienBg);
            this._gbKoerperlicheUntersuchung.Controls.Add(this._tbU10J1Koerpergewicht);
            this._gbKoerperlicheUntersuchung.Controls.Add(this._ulU10J1Skoliose);
            this._gbKoerperlicheUntersuchung.Controls.Add(this._tbU10J1Koerpergroesse);
            this._gbKoerperlicheUntersuchung.Controls.Add(this._cbU10J1TannerstadienPh);
            this._gbKoerperlicheUntersuchung.Location = new System.Drawing.Point(8, 322);
            this._gbKoerperlicheUntersuchung.Name = "_gbKoerperlicheUntersuchung";
            this._gbKoerperlicheUntersuchung.Size = new System.Drawing.Size(734, 229);
            this._gbKoerperlicheUntersuchung.TabIndex = 2;
            this._gbKoerperlicheUntersuchung.TabStop = false;
            this._gbKoerperlicheUntersuchung.Text = "Körperliche Untersuchung";
            // 
            // _tbU10J1SonstigeBefunde
            // 
            this._tbU10J1SonstigeBefunde.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U10J1SonstigeBefunde", true));
            this._tbU10J1SonstigeBefunde.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU10J1SonstigeBefunde.Location = new System.Drawing.Point(142, 194);
            this._tbU10J1SonstigeBefunde.MaxLength = 50;
            this._tbU10J1SonstigeBefunde.Name = "_tbU10J1SonstigeBefunde";
            this._tbU10J1SonstigeBefunde.Size = new System.Drawing.Size(459, 24);
            this._tbU10J1SonstigeBefunde.TabIndex = 7;
            this._tbU10J1SonstigeBefunde.Tag = "Double;RangeOfValuesB";
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U10J1BO);
            // 
            // _ulU10J1SonstigeBefunde
            // 
            this._ulU10J1SonstigeBefunde.AutoSize = true;
            this._ulU10J1SonstigeBefunde.Location = new System.Drawing.Point(2, 200);
            this._ulU10J1SonstigeBefunde.Name = "_ulU10J1SonstigeBefunde";
            this._ulU10J1SonstigeBefunde.Size = new System.Drawing.Size(91, 13);
            this._ulU10J1SonstigeBefunde.TabIndex = 35;
            this._ulU10J1SonstigeBefunde.Text = "Sonstige Befunde";
            // 
            // _cbU10J1TannerstadienBgW
            // 
            this._cbU10J1TannerstadienBgW.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U10J1TannerstadienBgW", true));
            this._cbU10J1TannerstadienBgW.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbU10J1TannerstadienBgW.FormattingEnabled = true;
            this._cbU10J1TannerstadienBgW.Items.AddRange(new object[] {
            "",
            "präpubertär, keine Palpare Drüse",
            "Brustknospe, Warzenhof im Bereich vorgewölbt",
            "Drüse grösser als Warzenhof",
            "Knospenbrust, Drüse hebt sich von Brust ab",
            "reife Brust, Zurückweichen in Brustkontur"});
            this._cbU10J1TannerstadienBgW.Location = new System.Drawing.Point(142, 144);
            this._cbU10J1TannerstadienBgW.Name = "_cbU10J1TannerstadienBgW";
            this._cbU10J1TannerstadienBgW.Size = new System.Drawing.Size(251, 21);
            this._cbU10J1TannerstadienBgW.TabIndex = 5;
            // 
            // _ulU10J1Koerpergroesse
            // 
            this._ulU10J1Koerpergroesse.AutoSize = true;
            this._ulU10J1Koerpergroesse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU10J1Koerpergroesse.Location = new System.Drawing.Point(2, 21);
            this._ulU10J1Koerpergroesse.Name = "_ulU10J1Koerpergroesse";
            this._ulU10J1Koerpergroesse.Size = new System.Drawing.Size(87, 13);
            this._ulU10J1Koerpergroesse.TabIndex = 17;
            this._ulU10J1Koerpergroesse.Text = "Körperlänge (cm)";
            // 
            // _cbU10J1FehlhaltungMatthiass
            // 
            this._cbU10J1FehlhaltungMatthiass.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U10J1FehlhaltungMatthiass", true));
            this._cbU10J1FehlhaltungMatthiass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbU10J1FehlhaltungMatthiass.FormattingEnabled = true;
            this._cbU10J1FehlhaltungMatthiass.Items.AddRange(new object[] {
            "",
            "Grad I",
            "Grad II",
            "keine"});
            this._cbU10J1FehlhaltungMatthiass.Location = new System.Drawing.Point(406, 43);
            this._cbU10J1FehlhaltungMatthiass.Name = "_cbU10J1FehlhaltungMatthiass";
            this._cbU10J1FehlhaltungMatthiass.Size = new System.Drawing.Size(59, 21);
            this._cbU10J1FehlhaltungMatthiass.TabIndex = 9;
            // 
            // _tbU10J1Gesamtcholesterin
            // 
            this._tbU10J1Gesamtcholesterin.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U10J1Gesamtcholesterin", true));
            this._tbU10J1Gesamtcholesterin.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU10J1Gesamtcholesterin.Location = new System.Drawing.Point(142, 118);
            this._tbU10J1Gesamtcholesterin.MaxLength = 5;
            this._tbU10J1Gesamtcholesterin.Name = "_tbU10J1Gesamtcholesterin";
            this._tbU10J1Gesamtcholesterin.Size = new System.Drawing.Size(52, 24);
            this._tbU10J1Gesamtcholesterin.TabIndex = 4;
            // 
            // _tbU10J1Ueberweisung
            // 
            this._tbU10J1Ueberweisung.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U10J1Ueberweisung", true));
            this._tbU10J1Ueberweisung.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU10J1Ueberweisung.Location = new System.Drawing.Point(642, 69);
            this._tbU10J1Ueberweisung.MaxLength = 8;
            this._tbU10J1Ueberweisung.Name = "_tbU10J1Ueberweisung";
            this._tbU10J1Ueberweisung.Size = new System.Drawing.Size(86, 24);
            this._tbU10J1Ueberweisung.TabIndex = 14;
            this._tbU10J1Ueberweisung.Tag = "Double;RangeOfValuesB";
            // 
            // _UlU10J1Struma
            // 
            this._UlU10J1Struma.AutoSize = true;
            this._UlU10J1Struma.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._UlU10J1Struma.Location = new System.Drawing.Point(263, 21);
            this._UlU10J1Struma.Name = "_UlU10J1Struma";
            this._UlU10J1Struma.Size = new System.Drawing.Size(40, 13);
            this._UlU10J1Struma.TabIndex = 25;
            this._UlU10J1Struma.Text = "Struma";
            // 
            // _ulU10J1Ueberweisung
            // 
            this._ulU10J1Ueberweisung.AutoSize = true;
            this._ulU10J1Ueberweisung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU10J1Ueberweisung.Location = new System.Drawing.Point(535, 72);
            this._ulU10J1Ueberweisung.Name = "_ulU10J1Ueberweisung";
            this._ulU10J1Ueberweisung.Size = new System.Drawing.Size(69, 13);
            this._ulU10J1Ueberweisung.TabIndex = 31;
            this._ulU10J1Ueberweisung.Text = "Überweisung";
            this._ulU10J1Ueberweisung.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _chU10J1Struma
            // 
            this._chU10J1Struma.AutoSize = true;
            this._chU10J1Struma.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U10J1Struma", true));
            this._chU10J1Struma.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._chU10J1Struma.Location = new System.Drawing.Point(407, 20);
            this._chU10J1Struma.Name = "_chU10J1Struma";
            this._chU10J1Struma.Size = new System.Drawing.Size(15, 14);
            this._chU10J1Struma.TabIndex = 8;
            this._chU10J1Struma.UseVisualStyleBackColor = true;
            // 
            // _tbU10J1WeitereBeratung
            // 
            this._tbU10J1WeitereBeratung.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U10J1WeitereBeratung", true));
            this._tbU10J1WeitereBeratung.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU10J1WeitereBeratung.Location = new System.Drawing.Point(642, 43);
            this._tbU10J1WeitereBeratung.MaxLength = 8;
            this._tbU10J1WeitereBeratung.Name = "_tbU10J1WeitereBeratung";
            this._tbU10J1WeitereBeratung.Size = new System.Drawing.Size(86, 24);
            this._tbU10J1WeitereBeratung.TabIndex = 13;
            this._tbU10J1WeitereBeratung.Tag = "Double;RangeOfValuesB";
            // 
            // _ulU10J1Gesamtcholesterin
            // 
            this._ulU10J1Gesamtcholesterin.AutoSize = true;
            this._ulU10J1Gesamtcholesterin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU10J1Gesamtcholesterin.Location = new System.Drawing.Point(3, 123);
            this._ulU10J1Gesamtcholesterin.Name = "_ulU10J1Gesamtcholesterin";
            this._ulU10J1Gesamtcholesterin.Size = new System.Drawing.Size(130, 13);
            this._ulU10J1Gesamtcholesterin.TabIndex = 21;
            this._ulU10J1Gesamtcholesterin.Text = "Gesamtcholesterin (mg/dl)";
            // 
            // _ulU10J1WeitereBeratung
            // 
            this._ulU10J1WeitereBeratung.AutoSize = true;
            this._ulU10J1WeitereBeratung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU10J1WeitereBeratung.Location = new System.Drawing.Point(535, 46);
            this._ulU10J1WeitereBeratung.Name = "_ulU10J1WeitereBeratung";
            this._ulU10J1WeitereBeratung.Size = new System.Drawing.Size(90, 13);
            this._ulU10J1WeitereBeratung.TabIndex = 30;
            this._ulU10J1WeitereBeratung.Text = "Weitere Beratung";
            this._ulU10J1WeitereBeratung.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _ulU10J1RrWerteNormal
            // 
            this._ulU10J1RrWerteNormal.AutoSize = true;
            this._ulU10J1RrWerteNormal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU10J1RrWerteNormal.Location = new System.Drawing.Point(2, 97);
            this._ulU10J1RrWerteNormal.Name = "_ulU10J1RrWerteNormal";
            this._ulU10J1RrWerteNormal.Size = new System.Drawing.Size(89, 13);
            this._ulU10J1RrWerteNormal.TabIndex = 20;
            this._ulU10J1RrWerteNormal.Text = "RR-Werte normal";
            // 
            // _tbU10J1WeitereDiagnostik
            // 
            this._tbU10J1WeitereDiagnostik.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U10J1WeitereDiagnostik", true));
            this._tbU10J1WeitereDiagnostik.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU10J1WeitereDiagnostik.Location = new System.Drawing.Point(642, 17);
            this._tbU10J1WeitereDiagnostik.MaxLength = 8;
            this._tbU10J1WeitereDiagnostik.Name = "_tbU10J1WeitereDiagnostik";
            this._tbU10J1WeitereDiagnostik.Size = new System.Drawing.Size(86, 24);
            this._tbU10J1WeitereDiagnostik.TabIndex = 12;
            this._tbU10J1WeitereDiagnostik.Tag = "Double;RangeOfValuesB";
            // 
            // _ulU10J1ZahlArztkontakte
            // 
            this._ulU10J1ZahlArztkontakte.AutoSize = true;
            this._ulU10J1ZahlArztkontakte.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU10J1ZahlArztkontakte.Location = new System.Drawing.Point(3, 71);
            this._ulU10J1ZahlArztkontakte.Name = "_ulU10J1ZahlArztkontakte";
            this._ulU10J1ZahlArztkontakte.Size = new System.Drawing.Size(137, 13);
            this._ulU10J1ZahlArztkontakte.TabIndex = 19;
            this._ulU10J1ZahlArztkontakte.Text = "Arztkontakte (letzte 12 Mo.)";
            // 
            // _ulU10J1WeitereDiagnostik
            // 
            this._ulU10J1WeitereDiagnostik.AutoSize = true;
            this._ulU10J1WeitereDiagnostik.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU10J1WeitereDiagnostik.Location = new System.Drawing.Point(535, 20);
            this._ulU10J1WeitereDiagnostik.Name = "_ulU10J1WeitereDiagnostik";
            this._ulU10J1WeitereDiagnostik.Size = new System.Drawing.Size(97, 13);
            this._ulU10J1WeitereDiagnostik.TabIndex = 29;
            this._ulU10J1WeitereDiagnostik.Text = "Weitere Diagnostik";
            this._ulU10J1WeitereDiagnostik.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _chU10J1BewegungseinschraenkungDerHuefte
            // 
            this._chU10J1BewegungseinschraenkungDerHuefte.AutoSize = true;
            this._chU10J1BewegungseinschraenkungDerHuefte.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U10J1BewegungseinschraenkungDerHuefte", true));
            this._chU10J1BewegungseinschraenkungDerHuefte.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._chU10J1BewegungseinschraenkungDerHuefte.Location = new System.Drawing.Point(406, 96);
            this._chU10J1BewegungseinschraenkungDerHuefte.Name = "_chU10J1BewegungseinschraenkungDerHuefte";
            this._chU10J1BewegungseinschraenkungDerHuefte.Size = new System.Drawing.Size(15, 14);
            this._chU10J1BewegungseinschraenkungDerHuefte.TabIndex = 11;
            this._chU10J1BewegungseinschraenkungDerHuefte.UseVisualStyleBackColor = true;
            // 
            // _chU10J1ImpfungVeranlasst
            // 
            this._chU10J1ImpfungVeranlasst.AutoSize = true;
            this._chU10J1ImpfungVeranlasst.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U10J1ImpfungVeranlasst", true));
            this._chU10J1ImpfungVeranlasst.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._chU10J1ImpfungVeranlasst.Location = new System.Drawing.Point(642, 95);
            this._chU10J1ImpfungVeranlasst.Name = "_chU10J1ImpfungVeranlasst";
            this._chU10J1ImpfungVeranlasst.Size = new System.Drawing.Size(15, 14);
            this._chU10J1ImpfungVeranlasst.TabIndex = 15;
            this._chU10J1ImpfungVeranlasst.UseVisualStyleBackColor = true;
            // 
            // _tbU10J1ZahlArztkontakte
            // 
            this._tbU10J1ZahlArztkontakte.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U10J1ZahlArztkontakte", true));
            this._tbU10J1ZahlArztkontakte.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU10J1ZahlArztkontakte.Location = new System.Drawing.Point(142, 67);
            this._tbU10J1ZahlArztkontakte.MaxLength = 5;
            this._tbU10J1ZahlArztkontakte.Name = "_tbU10J1ZahlArztkontakte";
            this._tbU10J1ZahlArztkontakte.Size = new System.Drawing.Size(52, 24);
            this._tbU10J1ZahlArztkontakte.TabIndex = 2;
            // 
            // _cbU10J1TannerstadienBgM
            // 
            this._cbU10J1TannerstadienBgM.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U10J1TannerstadienBgM", true));
            this._cbU10J1TannerstadienBgM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbU10J1TannerstadienBgM.FormattingEnabled = true;
            this._cbU10J1TannerstadienBgM.Items.AddRange(new object[] {
            "",
            "prädoleszent",
            "Verlängerung des Penis",
            "Weiteres Wachstum in Länge und Umfang",
            "Entwicklung Gians penis, Skrotalhaut dunkler",
            "erwachsenes Genital"});
            this._cbU10J1TannerstadienBgM.Location = new System.Drawing.Point(142, 144);
            this._cbU10J1TannerstadienBgM.Name = "_cbU10J1TannerstadienBgM";
            this._cbU10J1TannerstadienBgM.Size = new System.Drawing.Size(251, 21);
            this._cbU10J1TannerstadienBgM.TabIndex = 5;
            // 
            // _ulU10J1ImpfungVeranlasst
            // 
            this._ulU10J1ImpfungVeranlasst.AutoSize = true;
            this._ulU10J1ImpfungVeranlasst.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU10J1ImpfungVeranlasst.Location = new System.Drawing.Point(535, 96);
            this._ulU10J1ImpfungVeranlasst.Name = "_ulU10J1ImpfungVeranlasst";
            this._ulU10J1ImpfungVeranlasst.Size = new System.Drawing.Size(92, 13);
            this._ulU10J1ImpfungVeranlasst.TabIndex = 32;
            this._ulU10J1ImpfungVeranlasst.Text = "Impfung veranlaßt";
            // 
            // _ulU10J1BewegungseinschraenkungDerHuefte
            // 
            this._ulU10J1BewegungseinschraenkungDerHuefte.AutoSize = true;
            this._ulU10J1BewegungseinschraenkungDerHuefte.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU10J1BewegungseinschraenkungDerHuefte.Location = new System.Drawing.Point(263, 97);
            this._ulU10J1BewegungseinschraenkungDerHuefte.Name = "_ulU10J1BewegungseinschraenkungDerHuefte";
            this._ulU10J1BewegungseinschraenkungDerHuefte.Size = new System.Drawing.Size(129, 13);
            this._ulU10J1BewegungseinschraenkungDerHuefte.TabIndex = 28;
            this._ulU10J1BewegungseinschraenkungDerHuefte.Text = "Bewegungseinschr. Hüfte";
            // 
            // _ulU10J1FehlhaltungMatthiass
            // 
            this._ulU10J1FehlhaltungMatthiass.AutoSize = true;
            this._ulU10J1FehlhaltungMatthiass.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU10J1FehlhaltungMatthiass.Location = new System.Drawing.Point(263, 46);
            this._ulU10J1FehlhaltungMatthiass.Name = "_ulU10J1FehlhaltungMatthiass";
            this._ulU10J1FehlhaltungMatthiass.Size = new System.Drawing.Size(126, 13);
            this._ulU10J1FehlhaltungMatthiass.TabIndex = 26;
            this._ulU10J1FehlhaltungMatthiass.Text = "Fehlhaltung (Matthiaß-H.)";
            // 
            // _ulU10J1Koerpergewicht
            // 
            this._ulU10J1Koerpergewicht.AutoSize = true;
            this._ulU10J1Koerpergewicht.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU10J1Koerpergewicht.Location = new System.Drawing.Point(2, 46);
            this._ulU10J1Koerpergewicht.Name = "_ulU10J1Koerpergewicht";
            this._ulU10J1Koerpergewicht.Size = new System.Drawing.Size(96, 13);
            this._ulU10J1Koerpergewicht.TabIndex = 18;
            this._ulU10J1Koerpergewicht.Text = "Körpergewicht (kg)";
            // 
            // _cbU10J1RrWerteNormal
            // 
            this._cbU10J1RrWerteNormal.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U10J1RrWerteNormal", true));
            this._cbU10J1RrWerteNormal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbU10J1RrWerteNormal.FormattingEnabled = true;
            this._cbU10J1RrWerteNormal.Items.AddRange(new object[] {
            "",
            "normal",
            "kontrollbeduerftig"});
            this._cbU10J1RrWerteNormal.Location = new System.Drawing.Point(142, 94);
            this._cbU10J1RrWerteNormal.Name = "_cbU10J1RrWerteNormal";
            this._cbU10J1RrWerteNormal.Size = new System.Drawing.Size(111, 21);
            this._cbU10J1RrWerteNormal.TabIndex = 3;
            // 
            // _ulU10J1TannerstadienPh
            // 
            this._ulU10J1TannerstadienPh.AutoSize = true;
            this._ulU10J1TannerstadienPh.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU10J1TannerstadienPh.Location = new System.Drawing.Point(2, 173);
            this._ulU10J1TannerstadienPh.Name = "_ulU10J1TannerstadienPh";
            this._ulU10J1TannerstadienPh.Size = new System.Drawing.Size(119, 13);
            this._ulU10J1TannerstadienPh.TabIndex = 23;
            this._ulU10J1TannerstadienPh.Text = "Tannerstadien PH-Wert";
            // 
            // _chU10J1Skoliose
            // 
            this._chU10J1Skoliose.AutoSize = true;
            this._chU10J1Skoliose.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U10J1Skoliose", true));
            this._chU10J1Skoliose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._chU10J1Skoliose.Location = new System.Drawing.Point(406, 73);
            this._chU10J1Skoliose.Name = "_chU10J1Skoliose";
            this._chU10J1Skoliose.Size = new System.Drawing.Size(15, 14);
            this._chU10J1Skoliose.TabIndex = 10;
            this._chU10J1Skoliose.UseVisualStyleBackColor = true;
            // 
            // _ulU10J1TannerstadienBg
            // 
            this._ulU10J1TannerstadienBg.AutoSize = true;
            this._ulU10J1TannerstadienBg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU10J1TannerstadienBg.Location = new System.Drawing.Point(2, 147);
            this._ulU10J1TannerstadienBg.Name = "_ulU10J1TannerstadienBg";
            this._ulU10J1TannerstadienBg.Size = new System.Drawing.Size(116, 13);
            this._ulU10J1TannerstadienBg.TabIndex = 22;
            this._ulU10J1TannerstadienBg.Text = "Tannerstadien BG-Feld";
            // 
            // _tbU10J1Koerpergewicht
            // 
            this._tbU10J1Koerpergewicht.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U10J1Koerpergewicht", true));
            this._tbU10J1Koerpergewicht.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU10J1Koerpergewicht.Location = new System.Drawing.Point(142, 42);
            this._tbU10J1Koerpergewicht.MaxLength = 3;
            this._tbU10J1Koerpergewicht.Name = "_tbU10J1Koerpergewicht";
            this._tbU10J1Koerpergewicht.Size = new System.Drawing.Size(35, 24);
            this._tbU10J1Koerpergewicht.TabIndex = 1;
            // 
            // _ulU10J1Skoliose
            // 
            this._ulU10J1Skoliose.AutoSize = true;
            this._ulU10J1Skoliose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU10J1Skoliose.Location = new System.Drawing.Point(263, 71);
            this._ulU10J1Skoliose.Name = "_ulU10J1Skoliose";
            this._ulU10J1Skoliose.Size = new System.Drawing.Size(47, 13);
            this._ulU10J1Skoliose.TabIndex = 27;
            this._ulU10J1Skoliose.Text = "Skoliose";
            // 
            // _tbU10J1Koerpergroesse
            // 
            this._tbU10J1Koerpergroesse.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U10J1Koerperlaenge", true));
            this._tbU10J1Koerpergroesse.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU10J1Koerpergroesse.Location = new System.Drawing.Point(142, 17);
            this._tbU10J1Koerpergroesse.MaxLength = 3;
            this._tbU10J1Koerpergroesse.Name = "_tbU10J1Koerpergroesse";
            this._tbU10J1Koerpergroesse.Size = new System.Drawing.Size(35, 24);
            this._tbU10J1Koerpergroesse.TabIndex = 0;
            // 
            // _cbU10J1TannerstadienPh
            // 
            this._cbU10J1TannerstadienPh.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U10J1TannerstadienPh", true));
            this._cbU10J1TannerstadienPh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbU10J1TannerstadienPh.FormattingEnabled = true;
            this._cbU10J1TannerstadienPh.Items.AddRange(new object[] {
            "",
            "prädoleszent, keine Behaarung",
            "wenige Haare um Labia majora u. an Penisbasis",
            "kräftige, lokal umschriebene Behaarung",
            "kräftige Behaarung, wie beim Erwachsenen",
            "erwachsenes Genital"});
            this._cbU10J1TannerstadienPh.Location = new System.Drawing.Point(142, 169);
            this._cbU10J1TannerstadienPh.Name = "_cbU10J1TannerstadienPh";
            this._cbU10J1TannerstadienPh.Size = new System.Drawing.Size(251, 21);
            this._cbU10J1TannerstadienPh.TabIndex = 6;
            // 
            // Anamnese
            // 
            this.Anamnese.Controls.Add(this._ulU10J1Rauchen);
            this.Anamnese.Controls.Add(this._ulU10J1Menarchef);
            this.Anamnese.Controls.Add(this._chU10J1ChronischeErkrankung);
            this.Anamnese.Controls.Add(this._ulU10J1ChronischeErkrankung);
            this.Anamnese.Controls.Add(this._chU10J1KoerperlicheBehinderung);
            this.Anamnese.Controls.Add(this._ulU10J1KoerperlicheBehinderung);
            this.Anamnese.Controls.Add(this._cbU10J1DrogenMenge);
            this.Anamnese.Controls.Add(this._tbU10J1SeelischeStoerung);
            this.Anamnese.Controls.Add(this._ulU10J1SeelischeStoerung);
            this.Anamnese.Controls.Add(this._chU10J1ImpfschutzUnvollstaendig);
            this.Anamnese.Controls.Add(this._cbU10J1AlkoholMenge);
            this.Anamnese.Controls.Add(this._ulU10J1ImpfschutzUnvollstaendig);
            this.Anamnese.Controls.Add(this._chU10J1JodprophylaxeWirdDurchgefuehrt);
            this.Anamnese.Controls.Add(this._ulU10J1JodprophylaxeWirdDurchgefuehrt);
            this.Anamnese.Controls.Add(this._ulU10J1Sexualkontakte);
            this.Anamnese.Controls.Add(this._chU10J1BesondereFamiliensituation);
            this.Anamnese.Controls.Add(this._chU10J1Sexualkontakte);
            this.Anamnese.Controls.Add(this._ulU10J1BesondereFamiliensituation);
            this.Anamnese.Controls.Add(this._chU10J1HinweisHypercholesterinanaemie);
            this.Anamnese.Controls.Add(this._chU10J1Menarchef);
            this.Anamnese.Controls.Add(this._ulU10J1HinweisHypercholesterinanaemie);
            this.Anamnese.Controls.Add(this._ulU10J1Thelarchef);
            this.Anamnese.Controls.Add(this._chU10J1Schulleistungsprobleme);
            this.Anamnese.Controls.Add(this._chU10J1Thelarchef);
            this.Anamnese.Controls.Add(this._ulU10J1Schulleistungsprobleme);
            this.Anamnese.Controls.Add(this._chU10J1BesuchWeiterfuehrendeSchule);
            this.Anamnese.Controls.Add(this._ulU10J1BesuchWeiterfuehrendeSchule);
            this.Anamnese.Controls.Add(this._ulU10J1Stimmbruchm);
            this.Anamnese.Controls.Add(this._chU10J1RegelmaessigeMedikamenteneinnahme);
            this.Anamnese.Controls.Add(this._chU10J1Stimmbruchm);
            this.Anamnese.Controls.Add(this._ulU10J1RegelmaessigeMedikamenteneinnahme);
            this.Anamnese.Controls.Add(this._UlU10J1AffektiveStoerung);
            this.Anamnese.Controls.Add(this._ulU10J1AlkoholMenge);
            this.Anamnese.Controls.Add(this._chU10J1AffektiveStoerung);
            this.Anamnese.Controls.Add(this._chU10J1Rauchen);
            this.Anamnese.Controls.Add(this._ulEssstoerung);
            this.Anamnese.Controls.Add(this._ulU10J1DrogenMenge);
            this.Anamnese.Controls.Add(this._chEssstoerung);
            this.Anamnese.Controls.Add(this._chU10J1Alkoholkonsum);
            this.Anamnese.Controls.Add(this._ulU10J1DissozialesVerhalten);
            this.Anamnese.Controls.Add(this._ulU10J1Alkoholkonsum);
            this.Anamnese.Controls.Add(this._chU10J1DissozialesVerhalten);
            this.Anamnese.Controls.Add(this._chU10J1Drogenkonsum);
            this.Anamnese.Controls.Add(this._ulU10J1VisuoMotorischeAuffaelligkeiten);
            this.Anamnese.Controls.Add(this._ulU10J1Drogenkonsum);
            this.Anamnese.Controls.Add(this._chU10J1VisuoMotorischeAuffaelligkeiten);
            this.Anamnese.Location = new System.Drawing.Point(8, 104);
            this.Anamnese.Name = "Anamnese";
            this.Anamnese.Size = new System.Drawing.Size(736, 212);
            this.Anamnese.TabIndex = 1;
            this.Anamnese.TabStop = false;
            this.Anamnese.Text = "Anamnese";
            // 
            // _ulU10J1Rauchen
            // 
            this._ulU10J1Rauchen.AutoSize = true;
            this._ulU10J1Rauchen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU10J1Rauchen.Location = new System.Drawing.Point(263, 68);
            this._ulU10J1Rauchen.Name = "_ulU10J1Rauchen";
            this._ulU10J1Rauchen.Size = new System.Drawing.Size(51, 13);
            this._ulU10J1Rauchen.TabIndex = 34;
            this._ulU10J1Rauchen.Text = "Rauchen";
            // 
            // _ulU10J1Menarchef
            // 
            this._ulU10J1Menarchef.AutoSize = true;
            this._ulU10J1Menarchef.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU10J1Menarchef.Location = new System.Drawing.Point(535, 116);
            this._ulU10J1Menarchef.Name = "_ulU10J1Menarchef";
            this._ulU10J1Menarchef.Size = new System.Drawing.Size(67, 13);
            this._ulU10J1Menarchef.TabIndex = 45;
            this._ulU10J1Menarchef.Text = "Menarche (f)";
            // 
            // _chU10J1ChronischeErkrankung
            // 
            this._chU10J1ChronischeErkrankung.AutoSize = true;
            this._chU10J1ChronischeErkrankung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U10J1ChronischeErkrankung", true));
            this._chU10J1ChronischeErkrankung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._chU10J1ChronischeErkrankung.Location = new System.Drawing.Point(142, 23);
            this._chU10J1ChronischeErkrankung.Name = "_chU10J1ChronischeErkrankung";
            this._chU10J1ChronischeErkrankung.Size = new System.Drawing.Size(15, 14);
            this._chU10J1ChronischeErkrankung.TabIndex = 0;
            this._chU10J1ChronischeErkrankung.UseVisualStyleBackColor = true;
            // 
            // _ulU10J1ChronischeErkrankung
            // 
            this._ulU10J1ChronischeErkrankung.AutoSize = true;
            this._ulU10J1ChronischeErkrankung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU10J1ChronischeErkrankung.Location = new System.Drawing.Point(2, 20);
            this._ulU10J1ChronischeErkrankung.Name = "_ulU10J1ChronischeErkrankung";
            this._ulU10J1ChronischeErkrankung.Size = new System.Drawing.Size(118, 13);
            this._ulU10J1ChronischeErkrankung.TabIndex = 24;
            this._ulU10J1ChronischeErkrankung.Text = "Chronische Erkrankung";
            // 
            // _chU10J1KoerperlicheBehinderung
            // 
            this._chU10J1KoerperlicheBehinderung.AutoSize = true;
            this._chU10J1KoerperlicheBehinderung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U10J1KoerperlicheBehinderung", true));
            this._chU10J1KoerperlicheBehinderung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._chU10J1KoerperlicheBehinderung.Location = new System.Drawing.Point(142, 47);
            this._chU10J1KoerperlicheBehinderung.Name = "_chU10J1KoerperlicheBehinderung";
            this._chU10J1KoerperlicheBehinderung.Size = new System.Drawing.Size(15, 14);
            this._chU10J1KoerperlicheBehinderung.TabIndex = 1;
            this._chU10J1KoerperlicheBehinderung.UseVisualStyleBackColor = true;
            // 
            // _ulU10J1KoerperlicheBehinderung
            // 
            this._ulU10J1KoerperlicheBehinderung.AutoSize = true;
            this._ulU10J1KoerperlicheBehinderung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU10J1KoerperlicheBehinderung.Location = new System.Drawing.Point(2, 44);
            this._ulU10J1KoerperlicheBehinderung.Name = "_ulU10J1KoerperlicheBehinderung";
            this._ulU10J1KoerperlicheBehinderung.Size = new System.Drawing.Size(123, 13);
            this._ulU10J1KoerperlicheBehinderung.TabIndex = 25;
            this._ulU10J1KoerperlicheBehinderung.Text = "Körperliche Behinderung";
            // 
            // _cbU10J1DrogenMenge
            // 
            this._cbU10J1DrogenMenge.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U10J1DrogenMenge", true));
            this._cbU10J1DrogenMenge.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbU10J1DrogenMenge.FormattingEnabled = true;
            this._cbU10J1DrogenMenge.Items.AddRange(new object[] {
            "",
            "selten",
            "mehrmals/Woche",
            "täglich"});
            this._cbU10J1DrogenMenge.Location = new System.Drawing.Point(406, 157);
            this._cbU10J1DrogenMenge.Name = "_cbU10J1DrogenMenge";
            this._cbU10J1DrogenMenge.Size = new System.Drawing.Size(111, 21);
            this._cbU10J1DrogenMenge.TabIndex = 14;
            // 
            // _tbU10J1SeelischeStoerung
            // 
            this._tbU10J1SeelischeStoerung.AutoSize = true;
            this._tbU10J1SeelischeStoerung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U10J1SeelischeStoerung", true));
            this._tbU10J1SeelischeStoerung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbU10J1SeelischeStoerung.Location = new System.Drawing.Point(142, 71);
            this._tbU10J1SeelischeStoerung.Name = "_tbU10J1SeelischeStoerung";
            this._tbU10J1SeelischeStoerung.Size = new System.Drawing.Size(15, 14);
            this._tbU10J1SeelischeStoerung.TabIndex = 2;
            this._tbU10J1SeelischeStoerung.UseVisualStyleBackColor = true;
            // 
            // _ulU10J1SeelischeStoerung
            // 
            this._ulU10J1SeelischeStoerung.AutoSize = true;
            this._ulU10J1SeelischeStoerung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU10J1SeelischeStoerung.Location = new System.Drawing.Point(2, 68);
            this._ulU10J1SeelischeStoerung.Name = "_ulU10J1SeelischeStoerung";
            this._ulU10J1SeelischeStoerung.Size = new System.Drawing.Size(93, 13);
            this._ulU10J1SeelischeStoerung.TabIndex = 26;
            this._ulU10J1SeelischeStoerung.Text = "Seelische Störung";
            // 
            // _chU10J1ImpfschutzUnvollstaendig
            // 
            this._chU10J1ImpfschutzUnvollstaendig.AutoSize = true;
            this._chU10J1ImpfschutzUnvollstaendig.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U10J1ImpfschutzUnvollstaendig", true));
            this._chU10J1ImpfschutzUnvollstaendig.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._chU10J1ImpfschutzUnvollstaendig.Location = new System.Drawing.Point(142, 95);
            this._chU10J1ImpfschutzUnvollstaendig.Name = "_chU10J1ImpfschutzUnvollstaendig";
            this._chU10J1ImpfschutzUnvollstaendig.Size = new System.Drawing.Size(15, 14);
            this._chU10J1ImpfschutzUnvollstaendig.TabIndex = 3;
            this._chU10J1ImpfschutzUnvollstaendig.UseVisualStyleBackColor = true;
            // 
            // _cbU10J1AlkoholMenge
            // 
            this._cbU10J1AlkoholMenge.BackColor = System.Drawing.SystemColors.Window;
            this._cbU10J1AlkoholMenge.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U10J1AlkoholMenge", true));
            this._cbU10J1AlkoholMenge.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbU10J1AlkoholMenge.FormattingEnabled = true;
            this._cbU10J1AlkoholMenge.Items.AddRange(new object[] {
            "",
            "selten",
            "mehrmals/Woche",
            "täglich"});
            this._cbU10J1AlkoholMenge.Location = new System.Drawing.Point(406, 108);
            this._cbU10J1AlkoholMenge.Name = "_cbU10J1AlkoholMenge";
            this._cbU10J1AlkoholMenge.Size = new System.Drawing.Size(111, 21);
            this._cbU10J1AlkoholMenge.TabIndex = 12;
            // 
            // _ulU10J1ImpfschutzUnvollstaendig
            // 
            this._ulU10J1ImpfschutzUnvollstaendig.AutoSize = true;
            this._ulU10J1ImpfschutzUnvollstaendig.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU10J1ImpfschutzUnvollstaendig.Location = new System.Drawing.Point(2, 91);
            this._ulU10J1ImpfschutzUnvollstaendig.Name = "_ulU10J1ImpfschutzUnvollstaendig";
            this._ulU10J1ImpfschutzUnvollstaendig.Size = new System.Drawing.Size(110, 13);
            this._ulU10J1ImpfschutzUnvollstaendig.TabIndex = 27;
            this._ulU10J1ImpfschutzUnvollstaendig.Text = "Impfung unvollständig";
            // 
            // _chU10J1JodprophylaxeWirdDurchgefuehrt
            // 
            this._chU10J1JodprophylaxeWirdDurchgefuehrt.AutoSize = true;
            this._chU10J1JodprophylaxeWirdDurchgefuehrt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U10J1JodprophylaxeWirdDurchgefuehrt", true));
            this._chU10J1JodprophylaxeWirdDurchgefuehrt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._chU10J1JodprophylaxeWirdDurchgefuehrt.Location = new System.Drawing.Point(142, 119);
            this._chU10J1JodprophylaxeWirdDurchgefuehrt.Name = "_chU10J1JodprophylaxeWirdDurchgefuehrt";
            this._chU10J1JodprophylaxeWirdDurchgefuehrt.Size = new System.Drawing.Size(15, 14);
            this._chU10J1JodprophylaxeWirdDurchgefuehrt.TabIndex = 4;
            this._chU10J1JodprophylaxeWirdDurchgefuehrt.UseVisualStyleBackColor = true;
            // 
            // _ulU10J1JodprophylaxeWirdDurchgefuehrt
            // 
            this._ulU10J1JodprophylaxeWirdDurchgefuehrt.AutoSize = true;
            this._ulU10J1JodprophylaxeWirdDurchgefuehrt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU10J1JodprophylaxeWirdDurchgefuehrt.Location = new System.Drawing.Point(2, 116);
            this._ulU10J1JodprophylaxeWirdDurchgefuehrt.Name = "_ulU10J1JodprophylaxeWirdDurchgefuehrt";
            this._ulU10J1JodprophylaxeWirdDurchgefuehrt.Size = new System.Drawing.Size(136, 13);
            this._ulU10J1JodprophylaxeWirdDurchgefuehrt.TabIndex = 28;
            this._ulU10J1JodprophylaxeWirdDurchgefuehrt.Text = "Jodprophylaxe wird durchg.";
            // 
            // _ulU10J1Sexualkontakte
            // 
            this._ulU10J1Sexualkontakte.AutoSize = true;
            this._ulU10J1Sexualkontakte.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU10J1Sexualkontakte.Location = new System.Drawing.Point(534, 164);
            this._ulU10J1Sexualkontakte.Name = "_ulU10J1Sexualkontakte";
            this._ulU10J1Sexualkontakte.Size = new System.Drawing.Size(81, 13);
            this._ulU10J1Sexualkontakte.TabIndex = 47;
            this._ulU10J1Sexualkontakte.Text = "Sexualkontakte";
            // 
            // _chU10J1BesondereFamiliensituation
            // 
            this._chU10J1BesondereFamiliensituation.AutoSize = true;
            this._chU10J1BesondereFamiliensituation.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U10J1BesondereFamiliensituation", true));
            this._chU10J1BesondereFamiliensituation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._chU10J1BesondereFamiliensituation.Location = new System.Drawing.Point(142, 143);
            this._chU10J1BesondereFamiliensituation.Name = "_chU10J1BesondereFamiliensituation";
            this._chU10J1BesondereFamiliensituation.Size = new System.Drawing.Size(15, 14);
            this._chU10J1BesondereFamiliensituation.TabIndex = 5;
            this._chU10J1BesondereFamiliensituation.UseVisualStyleBackColor = true;
            // 
            // _chU10J1Sexualkontakte
            // 
            this._chU10J1Sexualkontakte.AutoSize = true;
            this._chU10J1Sexualkontakte.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U10J1Sexualkontakte", true));
            this._chU10J1Sexualkontakte.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._chU10J1Sexualkontakte.Location = new System.Drawing.Point(642, 161);
            this._chU10J1Sexualkontakte.Name = "_chU10J1Sexualkontakte";
            this._chU10J1Sexualkontakte.Size = new System.Drawing.Size(15, 14);
            this._chU10J1Sexualkontakte.TabIndex = 22;
            this._chU10J1Sexualkontakte.UseVisualStyleBackColor = true;
            // 
            // _ulU10J1BesondereFamiliensituation
            // 
            this._ulU10J1BesondereFamiliensituation.AutoSize = true;
            this._ulU10J1BesondereFamiliensituation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU10J1BesondereFamiliensituation.Location = new System.Drawing.Point(2, 140);
            this._ulU10J1BesondereFamiliensituation.Name = "_ulU10J1BesondereFamiliensituation";
            this._ulU10J1BesondereFamiliensituation.Size = new System.Drawing.Size(138, 13);
            this._ulU10J1BesondereFamiliensituation.TabIndex = 29;
            this._ulU10J1BesondereFamiliensituation.Text = "Besondere Familiensituation";
            // 
            // _chU10J1HinweisHypercholesterinanaemie
            // 
            this._chU10J1HinweisHypercholesterinanaemie.AutoSize = true;
            this._chU10J1HinweisHypercholesterinanaemie.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U10J1HinweisHypercholesterinanaemie", true));
            this._chU10J1HinweisHypercholesterinanaemie.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._chU10J1HinweisHypercholesterinanaemie.Location = new System.Drawing.Point(142, 167);
            this._chU10J1HinweisHypercholesterinanaemie.Name = "_chU10J1HinweisHypercholesterinanaemie";
            this._chU10J1HinweisHypercholesterinanaemie.Size = new System.Drawing.Size(15, 14);
            this._chU10J1HinweisHypercholesterinanaemie.TabIndex = 6;
            this._chU10J1HinweisHypercholesterinanaemie.UseVisualStyleBackColor = true;
            // 
            // _chU10J1Menarchef
            // 
            this._chU10J1Menarchef.AutoSize = true;
            this._chU10J1Menarchef.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U10J1Menarchef", true));
            this._chU10J1Menarchef.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._chU10J1Menarchef.Location = new System.Drawing.Point(642, 115);
            this._chU10J1Menarchef.Name = "_chU10J1Menarchef";
            this._chU10J1Menarchef.Size = new System.Drawing.Size(15, 14);
            this._chU10J1Menarchef.TabIndex = 20;
            this._chU10J1Menarchef.UseVisualStyleBackColor = true;
            // 
            // _ulU10J1HinweisHypercholesterinanaemie
            // 
            this._ulU10J1HinweisHypercholesterinanaemie.AutoSize = true;
            this._ulU10J1HinweisHypercholesterinanaemie.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU10J1HinweisHypercholesterinanaemie.Location = new System.Drawing.Point(2, 164);
            this._ulU10J1HinweisHypercholesterinanaemie.Name = "_ulU10J1HinweisHypercholesterinanaemie";
            this._ulU10J1HinweisHypercholesterinanaemie.Size = new System.Drawing.Size(138, 13);
            this._ulU10J1HinweisHypercholesterinanaemie.TabIndex = 30;
            this._ulU10J1HinweisHypercholesterinanaemie.Text = "Hinweis  Hypercholesterina.";
            // 
            // _ulU10J1Thelarchef
            // 
            this._ulU10J1Thelarchef.AutoSize = true;
            this._ulU10J1Thelarchef.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU10J1Thelarchef.Location = new System.Drawing.Point(534, 93);
            this._ulU10J1Thelarchef.Name = "_ulU10J1Thelarchef";
            this._ulU10J1Thelarchef.Size = new System.Drawing.Size(67, 13);
            this._ulU10J1Thelarchef.TabIndex = 44;
            this._ulU10J1Thelarchef.Text = "Thelarche (f)";
            // 
            // _chU10J1Schulleistungsprobleme
            // 
            this._chU10J1Schulleistungsprobleme.AutoSize = true;
            this._chU10J1Schulleistungsprobleme.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U10J1Schulleistungsprobleme", true));
            this._chU10J1Schulleistungsprobleme.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._chU10J1Schulleistungsprobleme.Location = new System.Drawing.Point(142, 191);
            this._chU10J1Schulleistungsprobleme.Name = "_chU10J1Schulleistungsprobleme";
            this._chU10J1Schulleistungsprobleme.Size = new System.Drawing.Size(15, 14);
            this._chU10J1Schulleistungsprobleme.TabIndex = 7;
            this._chU10J1Schulleistungsprobleme.UseVisualStyleBackColor = true;
            // 
            // _chU10J1Thelarchef
            // 
            this._chU10J1Thelarchef.AutoSize = true;
            this._chU10J1Thelarchef.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U10J1Thelarchef", true));
            this._chU10J1Thelarchef.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._chU10J1Thelarchef.Location = new System.Drawing.Point(642, 92);
            this._chU10J1Thelarchef.Name = "_chU10J1Thelarchef";
            this._chU10J1Thelarchef.Size = new System.Drawing.Size(15, 14);
            this._chU10J1Thelarchef.TabIndex = 19;
            this._chU10J1Thelarchef.UseVisualStyleBackColor = true;
            // 
            // _ulU10J1Schulleistungsprobleme
            // 
            this._ulU10J1Schulleistungsprobleme.AutoSize = true;
            this._ulU10J1Schulleistungsprobleme.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU10J1Schulleistungsprobleme.Location = new System.Drawing.Point(2, 190);
            this._ulU10J1Schulleistungsprobleme.Name = "_ulU10J1Schulleistungsprobleme";
            this._ulU10J1Schulleistungsprobleme.Size = new System.Drawing.Size(118, 13);
            this._ulU10J1Schulleistungsprobleme.TabIndex = 31;
            this._ulU10J1Schulleistungsprobleme.Text = "Schulleistungsprobleme";
            // 
            // _chU10J1BesuchWeiterfuehrendeSchule
            // 
            this._chU10J1BesuchWeiterfuehrendeSchule.AutoSize = true;
            this._chU10J1BesuchWeiterfuehrendeSchule.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U10J1BesuchWeiterfuehrendeSchule", true));
            this._chU10J1BesuchWeiterfuehrendeSchule.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._chU10J1BesuchWeiterfuehrendeSchule.Location = new System.Drawing.Point(406, 24);
            this._chU10J1BesuchWeiterfuehrendeSchule.Name = "_chU10J1BesuchWeiterfuehrendeSchule";
            this._chU10J1BesuchWeiterfuehrendeSchule.Size = new System.Drawing.Size(15, 14);
            this._chU10J1BesuchWeiterfuehrendeSchule.TabIndex = 8;
            this._chU10J1BesuchWeiterfuehrendeSchule.UseVisualStyleBackColor = true;
            // 
            // _ulU10J1BesuchWeiterfuehrendeSchule
            // 
            this._ulU10J1BesuchWeiterfuehrendeSchule.AutoSize = true;
            this._ulU10J1BesuchWeiterfuehrendeSchule.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU10J1BesuchWeiterfuehrendeSchule.Location = new System.Drawing.Point(263, 20);
            this._ulU10J1BesuchWeiterfuehrendeSchule.Name = "_ulU10J1BesuchWeiterfuehrendeSchule";
            this._ulU10J1BesuchWeiterfuehrendeSchule.Size = new System.Drawing.Size(131, 13);
            this._ulU10J1BesuchWeiterfuehrendeSchule.TabIndex = 32;
            this._ulU10J1BesuchWeiterfuehrendeSchule.Text = "Besuch weiterführ. Schule";
            // 
            // _ulU10J1Stimmbruchm
            // 
            this._ulU10J1Stimmbruchm.AutoSize = true;
            this._ulU10J1Stimmbruchm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU10J1Stimmbruchm.Location = new System.Drawing.Point(534, 139);
            this._ulU10J1Stimmbruchm.Name = "_ulU10J1Stimmbruchm";
            this._ulU10J1Stimmbruchm.Size = new System.Drawing.Size(79, 13);
            this._ulU10J1Stimmbruchm.TabIndex = 46;
            this._ulU10J1Stimmbruchm.Text = "Stimmbruch (m)";
            // 
            // _chU10J1RegelmaessigeMedikamenteneinnahme
            // 
            this._chU10J1RegelmaessigeMedikamenteneinnahme.AutoSize = true;
            this._chU10J1RegelmaessigeMedikamenteneinnahme.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U10J1RegelmaessigeMedikamenteneinnahme", true));
            this._chU10J1RegelmaessigeMedikamenteneinnahme.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._chU10J1RegelmaessigeMedikamenteneinnahme.Location = new System.Drawing.Point(406, 45);
            this._chU10J1RegelmaessigeMedikamenteneinnahme.Name = "_chU10J1RegelmaessigeMedikamenteneinnahme";
            this._chU10J1RegelmaessigeMedikamenteneinnahme.Size = new System.Drawing.Size(15, 14);
            this._chU10J1RegelmaessigeMedikamenteneinnahme.TabIndex = 9;
            this._chU10J1RegelmaessigeMedikamenteneinnahme.UseVisualStyleBackColor = true;
            // 
            // _chU10J1Stimmbruchm
            // 
            this._chU10J1Stimmbruchm.AutoSize = true;
            this._chU10J1Stimmbruchm.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U10J1Stimmbruchm", true));
            this._chU10J1Stimmbruchm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._chU10J1Stimmbruchm.Location = new System.Drawing.Point(642, 138);
            this._chU10J1Stimmbruchm.Name = "_chU10J1Stimmbruchm";
            this._chU10J1Stimmbruchm.Size = new System.Drawing.Size(15, 14);
            this._chU10J1Stimmbruchm.TabIndex = 21;
            this._chU10J1Stimmbruchm.UseVisualStyleBackColor = true;
            // 
            // _ulU10J1RegelmaessigeMedikamenteneinnahme
            // 
            this._ulU10J1RegelmaessigeMedikamenteneinnahme.AutoSize = true;
            this._ulU10J1RegelmaessigeMedikamenteneinnahme.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU10J1RegelmaessigeMedikamenteneinnahme.Location = new System.Drawing.Point(263, 44);
            this._ulU10J1RegelmaessigeMedikamenteneinnahme.Name = "_ulU10J1RegelmaessigeMedikamenteneinnahme";
            this._ulU10J1RegelmaessigeMedikamenteneinnahme.Size = new System.Drawing.Size(136, 13);
            this._ulU10J1RegelmaessigeMedikamenteneinnahme.TabIndex = 33;
            this._ulU10J1RegelmaessigeMedikamenteneinnahme.Text = "Regelm. Medikamentenein.";
            // 
            // _UlU10J1AffektiveStoerung
            // 
            this._UlU10J1AffektiveStoerung.AutoSize = true;
            this._UlU10J1AffektiveStoerung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._UlU10J1AffektiveStoerung.Location = new System.Drawing.Point(535, 70);
            this._UlU10J1AffektiveStoerung.Name = "_UlU10J1AffektiveStoerung";
            this._UlU10J1AffektiveStoerung.Size = new System.Drawing.Size(89, 13);
            this._UlU10J1AffektiveStoerung.TabIndex = 43;
            this._UlU10J1AffektiveStoerung.Text = "Affektive Störung";
            // 
            // _ulU10J1AlkoholMenge
            // 
            this._ulU10J1AlkoholMenge.AutoSize = true;
            this._ulU10J1AlkoholMenge.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU10J1AlkoholMenge.Location = new System.Drawing.Point(263, 115);
            this._ulU10J1AlkoholMenge.Name = "_ulU10J1AlkoholMenge";
            this._ulU10J1AlkoholMenge.Size = new System.Drawing.Size(115, 13);
            this._ulU10J1AlkoholMenge.TabIndex = 36;
            this._ulU10J1AlkoholMenge.Text = "Alkoholkonsum Menge";
            // 
            // _chU10J1AffektiveStoerung
            // 
            this._chU10J1AffektiveStoerung.AutoSize = true;
            this._chU10J1AffektiveStoerung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U10J1AffektiveStoerung", true));
            this._chU10J1AffektiveStoerung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._chU10J1AffektiveStoerung.Location = new System.Drawing.Point(642, 69);
            this._chU10J1AffektiveStoerung.Name = "_chU10J1AffektiveStoerung";
            this._chU10J1AffektiveStoerung.Size = new System.Drawing.Size(15, 14);
            this._chU10J1AffektiveStoerung.TabIndex = 18;
            this._chU10J1AffektiveStoerung.UseVisualStyleBackColor = true;
            // 
            // _chU10J1Rauchen
            // 
            this._chU10J1Rauchen.AutoSize = true;
            this._chU10J1Rauchen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U10J1Rauchen", true));
            this._chU10J1Rauchen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._chU10J1Rauchen.Location = new System.Drawing.Point(406, 66);
            this._chU10J1Rauchen.Name = "_chU10J1Rauchen";
            this._chU10J1Rauchen.Size = new System.Drawing.Size(15, 14);
            this._chU10J1Rauchen.TabIndex = 10;
            this._chU10J1Rauchen.UseVisualStyleBackColor = true;
            // 
            // _ulEssstoerung
            // 
            this._ulEssstoerung.AutoSize = true;
            this._ulEssstoerung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulEssstoerung.Location = new System.Drawing.Point(534, 46);
            this._ulEssstoerung.Name = "_ulEssstoerung";
            this._ulEssstoerung.Size = new System.Drawing.Size(55, 13);
            this._ulEssstoerung.TabIndex = 42;
            this._ulEssstoerung.Text = "Eßstörung";
            // 
            // _ulU10J1DrogenMenge
            // 
            this._ulU10J1DrogenMenge.AutoSize = true;
            this._ulU10J1DrogenMenge.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU10J1DrogenMenge.Location = new System.Drawing.Point(263, 161);
            this._ulU10J1DrogenMenge.Name = "_ulU10J1DrogenMenge";
            this._ulU10J1DrogenMenge.Size = new System.Drawing.Size(115, 13);
            this._ulU10J1DrogenMenge.TabIndex = 38;
            this._ulU10J1DrogenMenge.Text = "Drogenkonsum Menge";
            // 
            // _chEssstoerung
            // 
            this._chEssstoerung.AutoSize = true;
            this._chEssstoerung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U10J1Essstoerung", true));
            this._chEssstoerung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._chEssstoerung.Location = new System.Drawing.Point(642, 46);
            this._chEssstoerung.Name = "_chEssstoerung";
            this._chEssstoerung.Size = new System.Drawing.Size(15, 14);
            this._chEssstoerung.TabIndex = 17;
            this._chEssstoerung.UseVisualStyleBackColor = true;
            // 
            // _chU10J1Alkoholkonsum
            // 
            this._chU10J1Alkoholkonsum.AutoSize = true;
            this._chU10J1Alkoholkonsum.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U10J1Alkoholkonsum", true));
            this._chU10J1Alkoholkonsum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._chU10J1Alkoholkonsum.Location = new System.Drawing.Point(406, 87);
            this._chU10J1Alkoholkonsum.Name = "_chU10J1Alkoholkonsum";
            this._chU10J1Alkoholkonsum.Size = new System.Drawing.Size(15, 14);
            this._chU10J1Alkoholkonsum.TabIndex = 11;
            this._chU10J1Alkoholkonsum.UseVisualStyleBackColor = true;
            this._chU10J1Alkoholkonsum.CheckedChanged += new System.EventHandler(this._chU10J1Alkoholkonsum_CheckedChanged);
            // 
            // _ulU10J1DissozialesVerhalten
            // 
            this._ulU10J1DissozialesVerhalten.AutoSize = true;
            this._ulU10J1DissozialesVerhalten.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU10J1DissozialesVerhalten.Location = new System.Drawing.Point(534, 21);
            this._ulU10J1DissozialesVerhalten.Name = "_ulU10J1DissozialesVerhalten";
            this._ulU10J1DissozialesVerhalten.Size = new System.Drawing.Size(107, 13);
            this._ulU10J1DissozialesVerhalten.TabIndex = 41;
            this._ulU10J1DissozialesVerhalten.Text = "Dissoziales Verhalten";
            // 
            // _ulU10J1Alkoholkonsum
            // 
            this._ulU10J1Alkoholkonsum.AutoSize = true;
            this._ulU10J1Alkoholkonsum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU10J1Alkoholkonsum.Location = new System.Drawing.Point(263, 91);
            this._ulU10J1Alkoholkonsum.Name = "_ulU10J1Alkoholkonsum";
            this._ulU10J1Alkoholkonsum.Size = new System.Drawing.Size(79, 13);
            this._ulU10J1Alkoholkonsum.TabIndex = 35;
            this._ulU10J1Alkoholkonsum.Text = "Alkoholkonsum";
            // 
            // _chU10J1DissozialesVerhalten
            // 
            this._chU10J1DissozialesVerhalten.AutoSize = true;
            this._chU10J1DissozialesVerhalten.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U10J1DissozialesVerhalten", true));
            this._chU10J1DissozialesVerhalten.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._chU10J1DissozialesVerhalten.Location = new System.Drawing.Point(642, 23);
            this._chU10J1DissozialesVerhalten.Name = "_chU10J1DissozialesVerhalten";
            this._chU10J1DissozialesVerhalten.Size = new System.Drawing.Size(15, 14);
            this._chU10J1DissozialesVerhalten.TabIndex = 16;
            this._chU10J1DissozialesVerhalten.UseVisualStyleBackColor = true;
            // 
            // _chU10J1Drogenkonsum
            // 
            this._chU10J1Drogenkonsum.AutoSize = true;
            this._chU10J1Drogenkonsum.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U10J1Drogenkonsum", true));
            this._chU10J1Drogenkonsum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._chU10J1Drogenkonsum.Location = new System.Drawing.Point(406, 136);
            this._chU10J1Drogenkonsum.Name = "_chU10J1Drogenkonsum";
            this._chU10J1Drogenkonsum.Size = new System.Drawing.Size(15, 14);
            this._chU10J1Drogenkonsum.TabIndex = 13;
            this._chU10J1Drogenkonsum.UseVisualStyleBackColor = true;
            this._chU10J1Drogenkonsum.CheckedChanged += new System.EventHandler(this._chU10J1Drogenkonsum_CheckedChanged);
            // 
            // _ulU10J1VisuoMotorischeAuffaelligkeiten
            // 
            this._ulU10J1VisuoMotorischeAuffaelligkeiten.AutoSize = true;
            this._ulU10J1VisuoMotorischeAuffaelligkeiten.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU10J1VisuoMotorischeAuffaelligkeiten.Location = new System.Drawing.Point(263, 186);
            this._ulU10J1VisuoMotorischeAuffaelligkeiten.Name = "_ulU10J1VisuoMotorischeAuffaelligkeiten";
            this._ulU10J1VisuoMotorischeAuffaelligkeiten.Size = new System.Drawing.Size(136, 13);
            this._ulU10J1VisuoMotorischeAuffaelligkeiten.TabIndex = 39;
            this._ulU10J1VisuoMotorischeAuffaelligkeiten.Text = "(Visuo)-motorische Auffällig.";
            // 
            // _ulU10J1Drogenkonsum
            // 
            this._ulU10J1Drogenkonsum.AutoSize = true;
            this._ulU10J1Drogenkonsum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU10J1Drogenkonsum.Location = new System.Drawing.Point(263, 138);
            this._ulU10J1Drogenkonsum.Name = "_ulU10J1Drogenkonsum";
            this._ulU10J1Drogenkonsum.Size = new System.Drawing.Size(79, 13);
            this._ulU10J1Drogenkonsum.TabIndex = 37;
            this._ulU10J1Drogenkonsum.Text = "Drogenkonsum";
            // 
            // _chU10J1VisuoMotorischeAuffaelligkeiten
            // 
            this._chU10J1VisuoMotorischeAuffaelligkeiten.AutoSize = true;
            this._chU10J1VisuoMotorischeAuffaelligkeiten.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U10J1VisuoMotorischeAuffaelligkeiten", true));
            this._chU10J1VisuoMotorischeAuffaelligkeiten.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._chU10J1VisuoMotorischeAuffaelligkeiten.Location = new System.Drawing.Point(406, 185);
            this._chU10J1VisuoMotorischeAuffaelligkeiten.Name = "_chU10J1VisuoMotorischeAuffaelligkeiten";
            this._chU10J1VisuoMotorischeAuffaelligkeiten.Size = new System.Drawing.Size(15, 14);
            this._chU10J1VisuoMotorischeAuffaelligkeiten.TabIndex = 15;
            this._chU10J1VisuoMotorischeAuffaelligkeiten.UseVisualStyleBackColor = true;
            // 
            // untersuchungsstatusUC1
            // 
            this.untersuchungsstatusUC1.Location = new System.Drawing.Point(3, 13);
            this.untersuchungsstatusUC1.Name = "untersuchungsstatusUC1";
            this.untersuchungsstatusUC1.Size = new System.Drawing.Size(379, 44);
            this.untersuchungsstatusUC1.TabIndex = 0;
            // 
            // U10J1UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gbU10J1);
            this.Name = "U10J1UC";
            this.Size = new System.Drawing.Size(755, 554);
            this._gbU10J1.ResumeLayout(false);
            this._gbGeschlecht.ResumeLayout(false);
            this._gbGeschlecht.PerformLayout();
            this._gbKoerperlicheUntersuchung.ResumeLayout(false);
            this._gbKoerperlicheUntersuchung.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.Anamnese.ResumeLayout(false);
            this.Anamnese.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.GroupBox _gbU10J1;
        private System.Windows.Forms.ComboBox _cbU10J1AlkoholMenge;
        private System.Windows.Forms.Label _ulU10J1ChronischeErkrankung;
        private System.Windows.Forms.CheckBox _chU10J1ChronischeErkrankung;
        private UntersuchungsstatusUC untersuchungsstatusUC1;
        private System.Windows.Forms.Label _ulU10J1JodprophylaxeWirdDurchgefuehrt;
        private System.Windows.Forms.CheckBox _chU10J1JodprophylaxeWirdDurchgefuehrt;
        private System.Windows.Forms.Label _ulU10J1ImpfschutzUnvollstaendig;
        private System.Windows.Forms.CheckBox _chU10J1ImpfschutzUnvollstaendig;
        private System.Windows.Forms.Label _ulU10J1SeelischeStoerung;
        private System.Windows.Forms.CheckBox _tbU10J1SeelischeStoerung;
        private System.Windows.Forms.Label _ulU10J1KoerperlicheBehinderung;
        private System.Windows.Forms.CheckBox _chU10J1KoerperlicheBehinderung;
        private System.Windows.Forms.Label _ulU10J1Drogenkonsum;
        private System.Windows.Forms.CheckBox _chU10J1Drogenkonsum;
        private System.Windows.Forms.Label _ulU10J1Alkoholkonsum;
        private System.Windows.Forms.CheckBox _chU10J1Alkoholkonsum;
        private System.Windows.Forms.Label _ulU10J1Rauchen;
        private System.Windows.Forms.CheckBox _chU10J1Rauchen;
        private System.Windows.Forms.Label _ulU10J1RegelmaessigeMedikamenteneinnahme;
        private System.Windows.Forms.CheckBox _chU10J1RegelmaessigeMedikamenteneinnahme;
        private System.Windows.Forms.Label _ulU10J1BesuchWeiterfuehrendeSchule;
        private System.Windows.Forms.CheckBox _chU10J1BesuchWeiterfuehrendeSchule;
        private System.Windows.Forms.Label _ulU10J1Schulleistungsprobleme;
        private System.Windows.Forms.CheckBox _chU10J1Schulleistungsprobleme;
        private System.Windows.Forms.Label _ulU10J1HinweisHypercholesterinanaemie;
        private System.Windows.Forms.CheckBox _chU10J1HinweisHypercholesterinanaemie;
        private System.Windows.Forms.Label _ulU10J1BesondereFamiliensituation;
        private System.Windows.Forms.CheckBox _chU10J1BesondereFamiliensituation;
        private System.Windows.Forms.Label _ulU10J1AlkoholMenge;
        private System.Windows.Forms.ComboBox _cbU10J1DrogenMenge;
        private System.Windows.Forms.Label _ulU10J1DrogenMenge;
        private System.Windows.Forms.Label _ulU10J1Koerpergroesse;
        private System.Windows.Forms.Label _ulU10J1Sexualkontakte;
        private System.Windows.Forms.CheckBox _chU10J1Sexualkontakte;
        private System.Windows.Forms.Label _ulU10J1Menarchef;
        private System.Windows.Forms.CheckBox _chU10J1Menarchef;
        private System.Windows.Forms.Label _ulU10J1Thelarchef;
        private System.Windows.Forms.CheckBox _chU10J1Thelarchef;
        private System.Windows.Forms.Label _UlU10J1AffektiveStoerung;
        private System.Windows.Forms.CheckBox _chU10J1AffektiveStoerung;
        private System.Windows.Forms.Label _ulEssstoerung;
        private System.Windows.Forms.CheckBox _chEssstoerung;
        private System.Windows.Forms.Label _ulU10J1DissozialesVerhalten;
        private System.Windows.Forms.CheckBox _chU10J1DissozialesVerhalten;
        private System.Windows.Forms.Label _ulU10J1VisuoMotorischeAuffaelligkeiten;
        private System.Windows.Forms.CheckBox _chU10J1VisuoMotorischeAuffaelligkeiten;
        private System.Windows.Forms.Label _ulU10J1Koerpergewicht;
        private System.Windows.Forms.Label _ulU10J1Gesamtcholesterin;
        private System.Windows.Forms.Label _ulU10J1RrWerteNormal;
        private System.Windows.Forms.Label _ulU10J1ZahlArztkontakte;
        private System.Windows.Forms.TextBox _tbU10J1Koerpergewicht;
        private System.Windows.Forms.TextBox _tbU10J1Koerpergroesse;
        private System.Windows.Forms.TextBox _tbU10J1Gesamtcholesterin;
        private System.Windows.Forms.Label _ulU10J1ImpfungVeranlasst;
        private System.Windows.Forms.CheckBox _chU10J1ImpfungVeranlasst;
        private System.Windows.Forms.Label _ulU10J1BewegungseinschraenkungDerHuefte;
        private System.Windows.Forms.CheckBox _chU10J1BewegungseinschraenkungDerHuefte;
        private System.Windows.Forms.Label _ulU10J1Skoliose;
        private System.Windows.Forms.CheckBox _chU10J1Skoliose;
        private System.Windows.Forms.Label _ulU10J1FehlhaltungMatthiass;
        private System.Windows.Forms.Label _UlU10J1Struma;
        private System.Windows.Forms.CheckBox _chU10J1Struma;
        private System.Windows.Forms.TextBox _tbU10J1ZahlArztkontakte;
        private System.Windows.Forms.ComboBox _cbU10J1RrWerteNormal;
        private System.Windows.Forms.ComboBox _cbU10J1FehlhaltungMatthiass;
        private System.Windows.Forms.ComboBox _cbU10J1TannerstadienPh;
        private System.Windows.Forms.ComboBox _cbU10J1TannerstadienBgM;
        private System.Windows.Forms.Label _ulU10J1TannerstadienPh;
        private System.Windows.Forms.Label _ulU10J1TannerstadienBg;
        private System.Windows.Forms.Label _ulU10J1Stimmbruchm;
        private System.Windows.Forms.CheckBox _chU10J1Stimmbruchm;
        private System.Windows.Forms.TextBox _tbU10J1Ueberweisung;
        private System.Windows.Forms.Label _ulU10J1Ueberweisung;
        private System.Windows.Forms.TextBox _tbU10J1WeitereBeratung;
        private System.Windows.Forms.Label _ulU10J1WeitereBeratung;
        private System.Windows.Forms.TextBox _tbU10J1WeitereDiagnostik;
        private System.Windows.Forms.Label _ulU10J1WeitereDiagnostik;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.GroupBox Anamnese;
        private System.Windows.Forms.GroupBox _gbKoerperlicheUntersuchung;
        private System.Windows.Forms.ComboBox _cbU10J1TannerstadienBgW;
        private System.Windows.Forms.TextBox _tbU10J1SonstigeBefunde;
        private System.Windows.Forms.Label _ulU10J1SonstigeBefunde;
        private System.Windows.Forms.GroupBox _gbGeschlecht;
        private System.Windows.Forms.Label _ulU6KindGeschlecht;
        private System.Windows.Forms.TextBox _tbKUHPatientGender;
    }
}
