namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI {
    partial class U3BewertungUC {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this._tbU3BodyGesicherteDiagnoseText2 = new System.Windows.Forms.TextBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._tbU3BodyGesicherteDiagnoseText1 = new System.Windows.Forms.TextBox();
            this._tbU3BodyGesicherteDiagnose1 = new System.Windows.Forms.TextBox();
            this._tbU3BodyKoerpergewichtG = new System.Windows.Forms.TextBox();
            this._ulU3BodyBemerkungen = new System.Windows.Forms.Label();
            this._ulU3BodyGesicherteDiagnose4 = new System.Windows.Forms.Label();
            this._ulU3BodyGesicherteDiagnose2 = new System.Windows.Forms.Label();
            this._ulU3BodyGesicherteDiagnose3 = new System.Windows.Forms.Label();
            this._ulU3BodyGesicherteDiagnose1 = new System.Windows.Forms.Label();
            this._ulU3BodyKoerpergewichtG = new System.Windows.Forms.Label();
            this._pnlU3Bewertung = new System.Windows.Forms.Panel();
            this._chU3BodyGesamteindruck = new System.Windows.Forms.CheckBox();
            this._tbU3BodyKopfumfangCm = new System.Windows.Forms.TextBox();
            this._ulU3BodyKopfumfangCm = new System.Windows.Forms.Label();
            this._tbU3BodyKoerperlaengeCm = new System.Windows.Forms.TextBox();
            this._ulU3BodyKoerperlaengeCm = new System.Windows.Forms.Label();
            this._tbU3BodyBemerkungen = new System.Windows.Forms.TextBox();
            this._gbU3Bewertung = new System.Windows.Forms.GroupBox();
            this._gbVerdachtsdiagnosen = new System.Windows.Forms.GroupBox();
            this._tbU3BodyAbzuklaerendeVerdachtsdiagnoseText4 = new System.Windows.Forms.TextBox();
            this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText4 = new System.Windows.Forms.Label();
            this._tbU3BodyAbzuklaerendeVerdachtsdiagnoseText3 = new System.Windows.Forms.TextBox();
            this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText3 = new System.Windows.Forms.Label();
            this._tbU3BodyAbzuklaerendeVerdachtsdiagnoseText2 = new System.Windows.Forms.TextBox();
            this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText2 = new System.Windows.Forms.Label();
            this._tbU3BodyAbzuklaerendeVerdachtsdiagnoseText1 = new System.Windows.Forms.TextBox();
            this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText1 = new System.Windows.Forms.Label();
            this._tbU3BodyVerdachtsdiagnose4 = new System.Windows.Forms.TextBox();
            this._tbU3BodyVerdachtsdiagnose3 = new System.Windows.Forms.TextBox();
            this._tbU3BodyVerdachtsdiagnose2 = new System.Windows.Forms.TextBox();
            this._tbU3BodyVerdachtsdiagnoseText4 = new System.Windows.Forms.TextBox();
            this._tbU3BodyVerdachtsdiagnoseText3 = new System.Windows.Forms.TextBox();
            this._tbU3BodyVerdachtsdiagnoseText2 = new System.Windows.Forms.TextBox();
            this._tbU3BodyVerdachtsdiagnoseText1 = new System.Windows.Forms.TextBox();
            this._tbU3BodyVerdachtsdiagnose1 = new System.Windows.Forms.TextBox();
            this._ulU3BodyVerdachtsdiagnose4 = new System.Windows.Forms.Label();
            this._ulU3BodyVerdachtsdiagnose3 = new System.Windows.Forms.Label();
            this._ulU3BodyVerdachtsdiagnose2 = new System.Windows.Forms.Label();
            this._ulU3BodyVerdachtsdiagnose1 = new System.Windows.Forms.Label();
            this._gbGesicherteDiagnosen = new System.Windows.Forms.GroupBox();
            this._tbU3BodyGesicherteDiagnose4 = new System.Windows.Forms.TextBox();
            this._tbU3BodyGesicherteDiagnose3 = new System.Windows.Forms.TextBox();
            this._tbU3BodyGesicherteDiagnose2 = new System.Windows.Forms.TextBox();
            this._tbU3BodyGesicherteDiagnoseText4 = new System.Windows.Forms.TextBox();
            this._tbU3BodyGesicherteDiagnoseText3 = new System.Windows.Forms.TextBox();
            this._dtpU3BodyGeburtsdatum = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._ulU3BodyGeburtsdatum = new System.Windows.Forms.Label();
            this._tbKUHPatientGender = new System.Windows.Forms.TextBox();
            this._ulU3KindGeschlecht = new System.Windows.Forms.Label();
            this._dtpU3BodyNaechsterImpftermin = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._ulU3BodyNaechsterImpftermin = new Infragistics.Win.Misc.UltraLabel();
            this._chU3BodyAufklaerungUeberImpfungenErfolgt = new System.Windows.Forms.CheckBox();
            this._lbU3BodyAufklaerungUeberImpfungenErfolgt = new System.Windows.Forms.Label();
            this._tipDiagnose = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this._pnlU3Bewertung.SuspendLayout();
            this._gbU3Bewertung.SuspendLayout();
            this._gbVerdachtsdiagnosen.SuspendLayout();
            this._gbGesicherteDiagnosen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpU3BodyGeburtsdatum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpU3BodyNaechsterImpftermin)).BeginInit();
            this.SuspendLayout();
            // 
            // _tbU3BodyGesicherteDiagnoseText2
            // 
            this._tbU3BodyGesicherteDiagnoseText2.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU3BodyGesicherteDiagnoseText2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U3BodyGesicherteDiagnoseText2", true));
            this._tbU3BodyGesicherteDiagnoseText2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbU3BodyGesicherteDiagnoseText2.Location = new System.Drawing.Point(170, 53);
            this._tbU3BodyGesicherteDiagnoseText2.MaxLength = 255;
            this._tbU3BodyGesicherteDiagnoseText2.Multiline = true;
            this._tbU3BodyGesicherteDiagnoseText2.Name = "_tbU3BodyGesicherteDiagnoseText2";
            this._tbU3BodyGesicherteDiagnoseText2.ReadOnly = true;
            this._tbU3BodyGesicherteDiagnoseText2.Size = new System.Drawing.Size(538, 20);
            this._tbU3BodyGesicherteDiagnoseText2.TabIndex = 99;
            this._tbU3BodyGesicherteDiagnoseText2.TabStop = false;
            this._tbU3BodyGesicherteDiagnoseText2.Tag = "Double;RangeOfValuesB";
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U3BO);
            // 
            // _tbU3BodyGesicherteDiagnoseText1
            // 
            this._tbU3BodyGesicherteDiagnoseText1.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU3BodyGesicherteDiagnoseText1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U3BodyGesicherteDiagnoseText1", true));
            this._tbU3BodyGesicherteDiagnoseText1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbU3BodyGesicherteDiagnoseText1.Location = new System.Drawing.Point(170, 23);
            this._tbU3BodyGesicherteDiagnoseText1.MaxLength = 255;
            this._tbU3BodyGesicherteDiagnoseText1.Multiline = true;
            this._tbU3BodyGesicherteDiagnoseText1.Name = "_tbU3BodyGesicherteDiagnoseText1";
            this._tbU3BodyGesicherteDiagnoseText1.ReadOnly = true;
            this._tbU3BodyGesicherteDiagnoseText1.Size = new System.Drawing.Size(538, 20);
            this._tbU3BodyGesicherteDiagnoseText1.TabIndex = 99;
            this._tbU3BodyGesicherteDiagnoseText1.TabStop = false;
            this._tbU3BodyGesicherteDiagnoseText1.Tag = "Double;RangeOfValuesB";
            // 
            // _tbU3BodyGesicherteDiagnose1
            // 
            this._tbU3BodyGesicherteDiagnose1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U3BodyGesicherteDiagnose1", true));
            this._tbU3BodyGesicherteDiagnose1.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU3BodyGesicherteDiagnose1.Location = new System.Drawing.Point(105, 23);
            this._tbU3BodyGesicherteDiagnose1.MaxLength = 6;
            this._tbU3BodyGesicherteDiagnose1.Name = "_tbU3BodyGesicherteDiagnose1";
            this._tbU3BodyGesicherteDiagnose1.Size = new System.Drawing.Size(60, 24);
            this._tbU3BodyGesicherteDiagnose1.TabIndex = 0;
            this._tbU3BodyGesicherteDiagnose1.Tag = "Double;RangeOfValuesB";
            this._tbU3BodyGesicherteDiagnose1.Leave += new System.EventHandler(this._tbU3BodyGesicherteDiagnose1_Leave);
            // 
            // _tbU3BodyKoerpergewichtG
            // 
            this._tbU3BodyKoerpergewichtG.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U3BodyKoerpergewichtG", true));
            this._tbU3BodyKoerpergewichtG.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU3BodyKoerpergewichtG.Location = new System.Drawing.Point(119, 49);
            this._tbU3BodyKoerpergewichtG.MaxLength = 5;
            this._tbU3BodyKoerpergewichtG.Name = "_tbU3BodyKoerpergewichtG";
            this._tbU3BodyKoerpergewichtG.Size = new System.Drawing.Size(60, 24);
            this._tbU3BodyKoerpergewichtG.TabIndex = 0;
            this._tbU3BodyKoerpergewichtG.Tag = "Double;RangeOfValuesB";
            // 
            // _ulU3BodyBemerkungen
            // 
            this._ulU3BodyBemerkungen.AutoSize = true;
            this._ulU3BodyBemerkungen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU3BodyBemerkungen.Location = new System.Drawing.Point(23, 649);
            this._ulU3BodyBemerkungen.Name = "_ulU3BodyBemerkungen";
            this._ulU3BodyBemerkungen.Size = new System.Drawing.Size(73, 13);
            this._ulU3BodyBemerkungen.TabIndex = 28;
            this._ulU3BodyBemerkungen.Text = "Bemerkungen";
            this._ulU3BodyBemerkungen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _ulU3BodyGesicherteDiagnose4
            // 
            this._ulU3BodyGesicherteDiagnose4.AutoSize = true;
            this._ulU3BodyGesicherteDiagnose4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU3BodyGesicherteDiagnose4.Location = new System.Drawing.Point(9, 117);
            this._ulU3BodyGesicherteDiagnose4.Name = "_ulU3BodyGesicherteDiagnose4";
            this._ulU3BodyGesicherteDiagnose4.Size = new System.Drawing.Size(25, 13);
            this._ulU3BodyGesicherteDiagnose4.TabIndex = 26;
            this._ulU3BodyGesicherteDiagnose4.Text = "ICD";
            this._ulU3BodyGesicherteDiagnose4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _ulU3BodyGesicherteDiagnose2
            // 
            this._ulU3BodyGesicherteDiagnose2.AutoSize = true;
            this._ulU3BodyGesicherteDiagnose2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU3BodyGesicherteDiagnose2.Location = new System.Drawing.Point(9, 57);
            this._ulU3BodyGesicherteDiagnose2.Name = "_ulU3BodyGesicherteDiagnose2";
            this._ulU3BodyGesicherteDiagnose2.Size = new System.Drawing.Size(25, 13);
            this._ulU3BodyGesicherteDiagnose2.TabIndex = 22;
            this._ulU3BodyGesicherteDiagnose2.Text = "ICD";
            this._ulU3BodyGesicherteDiagnose2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _ulU3BodyGesicherteDiagnose3
            // 
            this._ulU3BodyGesicherteDiagnose3.AutoSize = true;
            this._ulU3BodyGesicherteDiagnose3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU3BodyGesicherteDiagnose3.Location = new System.Drawing.Point(9, 87);
            this._ulU3BodyGesicherteDiagnose3.Name = "_ulU3BodyGesicherteDiagnose3";
            this._ulU3BodyGesicherteDiagnose3.Size = new System.Drawing.Size(25, 13);
            this._ulU3BodyGesicherteDiagnose3.TabIndex = 24;
            this._ulU3BodyGesicherteDiagnose3.Text = "ICD";
            this._ulU3BodyGesicherteDiagnose3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _ulU3BodyGesicherteDiagnose1
            // 
            this._ulU3BodyGesicherteDiagnose1.AutoSize = true;
            this._ulU3BodyGesicherteDiagnose1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU3BodyGesicherteDiagnose1.Location = new System.Drawing.Point(9, 27);
            this._ulU3BodyGesicherteDiagnose1.Name = "_ulU3BodyGesicherteDiagnose1";
            this._ulU3BodyGesicherteDiagnose1.Size = new System.Drawing.Size(25, 13);
            this._ulU3BodyGesicherteDiagnose1.TabIndex = 300;
            this._ulU3BodyGesicherteDiagnose1.Text = "ICD";
            this._ulU3BodyGesicherteDiagnose1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _ulU3BodyKoerpergewichtG
            // 
            this._ulU3BodyKoerpergewichtG.AutoSize = true;
            this._ulU3BodyKoerpergewichtG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU3BodyKoerpergewichtG.Location = new System.Drawing.Point(23, 54);
            this._ulU3BodyKoerpergewichtG.Name = "_ulU3BodyKoerpergewichtG";
            this._ulU3BodyKoerpergewichtG.Size = new System.Drawing.Size(90, 13);
            this._ulU3BodyKoerpergewichtG.TabIndex = 300;
            this._ulU3BodyKoerpergewichtG.Text = "Körpergewicht (g)";
            this._ulU3BodyKoerpergewichtG.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _pnlU3Bewertung
            // 
            this._pnlU3Bewertung.BackColor = System.Drawing.Color.SandyBrown;
            this._pnlU3Bewertung.Controls.Add(this._chU3BodyGesamteindruck);
            this._pnlU3Bewertung.Location = new System.Drawing.Point(14, 81);
            this._pnlU3Bewertung.Name = "_pnlU3Bewertung";
            this._pnlU3Bewertung.Size = new System.Drawing.Size(715, 25);
            this._pnlU3Bewertung.TabIndex = 3;
            // 
            // _chU3BodyGesamteindruck
            // 
            this._chU3BodyGesamteindruck.AutoSize = true;
            this._chU3BodyGesamteindruck.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyGesamteindruck", true));
            this._chU3BodyGesamteindruck.ForeColor = System.Drawing.Color.Black;
            this._chU3BodyGesamteindruck.Location = new System.Drawing.Point(12, 5);
            this._chU3BodyGesamteindruck.Name = "_chU3BodyGesamteindruck";
            this._chU3BodyGesamteindruck.Size = new System.Drawing.Size(241, 17);
            this._chU3BodyGesamteindruck.TabIndex = 3;
            this._chU3BodyGesamteindruck.Text = "Gesamteindruck: Kind altersgemäß entwickelt";
            this._chU3BodyGesamteindruck.UseVisualStyleBackColor = true;
            // 
            // _tbU3BodyKopfumfangCm
            // 
            this._tbU3BodyKopfumfangCm.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U3BodyKopfumfangCm", true));
            this._tbU3BodyKopfumfangCm.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU3BodyKopfumfangCm.Location = new System.Drawing.Point(704, 49);
            this._tbU3BodyKopfumfangCm.MaxLength = 2;
            this._tbU3BodyKopfumfangCm.Name = "_tbU3BodyKopfumfangCm";
            this._tbU3BodyKopfumfangCm.Size = new System.Drawing.Size(25, 24);
            this._tbU3BodyKopfumfangCm.TabIndex = 2;
            this._tbU3BodyKopfumfangCm.Tag = "Double";
            // 
            // _ulU3BodyKopfumfangCm
            // 
            this._ulU3BodyKopfumfangCm.AutoSize = true;
            this._ulU3BodyKopfumfangCm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU3BodyKopfumfangCm.Location = new System.Drawing.Point(611, 54);
            this._ulU3BodyKopfumfangCm.Name = "_ulU3BodyKopfumfangCm";
            this._ulU3BodyKopfumfangCm.Size = new System.Drawing.Size(87, 13);
            this._ulU3BodyKopfumfangCm.TabIndex = 300;
            this._ulU3BodyKopfumfangCm.Text = "Kopfumfang (cm)";
            // 
            // _tbU3BodyKoerperlaengeCm
            // 
            this._tbU3BodyKoerperlaengeCm.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U3BodyKoerperlaengeCm", true));
            this._tbU3BodyKoerperlaengeCm.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU3BodyKoerperlaengeCm.Location = new System.Drawing.Point(411, 49);
            this._tbU3BodyKoerperlaengeCm.MaxLength = 2;
            this._tbU3BodyKoerperlaengeCm.Name = "_tbU3BodyKoerperlaengeCm";
            this._tbU3BodyKoerperlaengeCm.Size = new System.Drawing.Size(25, 24);
            this._tbU3BodyKoerperlaengeCm.TabIndex = 1;
            this._tbU3BodyKoerperlaengeCm.Tag = "Double";
            // 
            // _ulU3BodyKoerperlaengeCm
            // 
            this._ulU3BodyKoerperlaengeCm.AutoSize = true;
            this._ulU3BodyKoerperlaengeCm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU3BodyKoerperlaengeCm.Location = new System.Drawing.Point(318, 54);
            this._ulU3BodyKoerperlaengeCm.Name = "_ulU3BodyKoerperlaengeCm";
            this._ulU3BodyKoerperlaengeCm.Size = new System.Drawing.Size(87, 13);
            this._ulU3BodyKoerperlaengeCm.TabIndex = 300;
            this._ulU3BodyKoerperlaengeCm.Text = "Körperlänge (cm)";
            // 
            // _tbU3BodyBemerkungen
            // 
            this._tbU3BodyBemerkungen.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U3BodyBemerkungen", true));
            this._tbU3BodyBemerkungen.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU3BodyBemerkungen.Location = new System.Drawing.Point(119, 644);
            this._tbU3BodyBemerkungen.MaxLength = 250;
            this._tbU3BodyBemerkungen.Multiline = true;
            this._tbU3BodyBemerkungen.Name = "_tbU3BodyBemerkungen";
            this._tbU3BodyBemerkungen.Size = new System.Drawing.Size(609, 74);
            this._tbU3BodyBemerkungen.TabIndex = 10;
            this._tbU3BodyBemerkungen.Tag = "";
            // 
            // _gbU3Bewertung
            // 
            this._gbU3Bewertung.Controls.Add(this._gbVerdachtsdiagnosen);
            this._gbU3Bewertung.Controls.Add(this._gbGesicherteDiagnosen);
            this._gbU3Bewertung.Controls.Add(this._dtpU3BodyGeburtsdatum);
            this._gbU3Bewertung.Controls.Add(this._ulU3BodyGeburtsdatum);
            this._gbU3Bewertung.Controls.Add(this._tbKUHPatientGender);
            this._gbU3Bewertung.Controls.Add(this._ulU3KindGeschlecht);
            this._gbU3Bewertung.Controls.Add(this._dtpU3BodyNaechsterImpftermin);
            this._gbU3Bewertung.Controls.Add(this._ulU3BodyNaechsterImpftermin);
            this._gbU3Bewertung.Controls.Add(this._chU3BodyAufklaerungUeberImpfungenErfolgt);
            this._gbU3Bewertung.Controls.Add(this._lbU3BodyAufklaerungUeberImpfungenErfolgt);
            this._gbU3Bewertung.Controls.Add(this._pnlU3Bewertung);
            this._gbU3Bewertung.Controls.Add(this._tbU3BodyKopfumfangCm);
            this._gbU3Bewertung.Controls.Add(this._ulU3BodyKopfumfangCm);
            this._gbU3Bewertung.Controls.Add(this._tbU3BodyKoerperlaengeCm);
            this._gbU3Bewertung.Controls.Add(this._ulU3BodyKoerperlaengeCm);
            this._gbU3Bewertung.Controls.Add(this._tbU3BodyBemerkungen);
            this._gbU3Bewertung.Controls.Add(this._tbU3BodyKoerpergewichtG);
            this._gbU3Bewertung.Controls.Add(this._ulU3BodyBemerkungen);
            this._gbU3Bewertung.Controls.Add(this._ulU3BodyKoerpergewichtG);
            this._gbU3Bewertung.Location = new System.Drawing.Point(0, 3);
            this._gbU3Bewertung.Name = "_gbU3Bewertung";
            this._gbU3Bewertung.Size = new System.Drawing.Size(755, 729);
            this._gbU3Bewertung.TabIndex = 0;
            this._gbU3Bewertung.TabStop = false;
            this._gbU3Bewertung.Text = "Bewertung";
            // 
            // _gbVerdachtsdiagnosen
            // 
            this._gbVerdachtsdiagnosen.Controls.Add(this._tbU3BodyAbzuklaerendeVerdachtsdiagnoseText4);
            this._gbVerdachtsdiagnosen.Controls.Add(this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText4);
            this._gbVerdachtsdiagnosen.Controls.Add(this._tbU3BodyAbzuklaerendeVerdachtsdiagnoseText3);
            this._gbVerdachtsdiagnosen.Controls.Add(this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText3);
            this._gbVerdachtsdiagnosen.Controls.Add(this._tbU3BodyAbzuklaerendeVerdachtsdiagnoseText2);
            this._gbVerdachtsdiagnosen.Controls.Add(this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText2);
            this._gbVerdachtsdiagnosen.Controls.Add(this._tbU3BodyAbzuklaerendeVerdachtsdiagnoseText1);
            this._gbVerdachtsdiagnosen.Controls.Add(this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText1);
            this._gbVerdachtsdiagnosen.Controls.Add(this._tbU3BodyVerdachtsdiagnose4);
            this._gbVerdachtsdiagnosen.Controls.Add(this._tbU3BodyVerdachtsdiagnose3);
            this._gbVerdachtsdiagnosen.Controls.Add(this._tbU3BodyVerdachtsdiagnose2);
            this._gbVerdachtsdiagnosen.Controls.Add(this._tbU3BodyVerdachtsdiagnoseText4);
            this._gbVerdachtsdiagnosen.Controls.Add(this._tbU3BodyVerdachtsdiagnoseText3);
            this._gbVerdachtsdiagnosen.Controls.Add(this._tbU3BodyVerdachtsdiagnoseText2);
            this._gbVerdachtsdiagnosen.Controls.Add(this._tbU3BodyVerdachtsdiagnoseText1);
            this._gbVerdachtsdiagnosen.Controls.Add(this._tbU3BodyVerdachtsdiagnose1);
            this._gbVerdachtsdiagnosen.Controls.Add(this._ulU3BodyVerdachtsdiagnose4);
            this._gbVerdachtsdiagnosen.Controls.Add(this._ulU3BodyVerdachtsdiagnose3);
            this._gbVerdachtsdiagnosen.Controls.Add(this._ulU3BodyVerdachtsdiagnose2);
            this._gbVerdachtsdiagnosen.Controls.Add(this._ulU3BodyVerdachtsdiagnose1);
            this._gbVerdachtsdiagnosen.Location = new System.Drawing.Point(14, 265);
            this._gbVerdachtsdiagnosen.Name = "_gbVerdachtsdiagnosen";
            this._gbVerdachtsdiagnosen.Size = new System.Drawing.Size(715, 281);
            this._gbVerdachtsdiagnosen.TabIndex = 5;
            this._gbVerdachtsdiagnosen.TabStop = false;
            this._gbVerdachtsdiagnosen.Text = "Verdachtsdiagnosen";
            // 
            // _tbU3BodyAbzuklaerendeVerdachtsdiagnoseText4
            // 
            this._tbU3BodyAbzuklaerendeVerdachtsdiagnoseText4.BackColor = System.Drawing.Color.White;
            this._tbU3BodyAbzuklaerendeVerdachtsdiagnoseText4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U3BodyAbzuklaerendeVerdachtsdiagnoseText4", true));
            this._tbU3BodyAbzuklaerendeVerdachtsdiagnoseText4.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU3BodyAbzuklaerendeVerdachtsdiagnoseText4.Location = new System.Drawing.Point(105, 239);
            this._tbU3BodyAbzuklaerendeVerdachtsdiagnoseText4.MaxLength = 65;
            this._tbU3BodyAbzuklaerendeVerdachtsdiagnoseText4.Multiline = true;
            this._tbU3BodyAbzuklaerendeVerdachtsdiagnoseText4.Name = "_tbU3BodyAbzuklaerendeVerdachtsdiagnoseText4";
            this._tbU3BodyAbzuklaerendeVerdachtsdiagnoseText4.Size = new System.Drawing.Size(603, 24);
            this._tbU3BodyAbzuklaerendeVerdachtsdiagnoseText4.TabIndex = 7;
            this._tbU3BodyAbzuklaerendeVerdachtsdiagnoseText4.Tag = "Double;RangeOfValuesB";
            // 
            // _ulU3BodyAbzuklaerendeVerdachtsdiagnoseText4
            // 
            this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText4.AutoSize = true;
            this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText4.Location = new System.Drawing.Point(9, 245);
            this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText4.Name = "_ulU3BodyAbzuklaerendeVerdachtsdiagnoseText4";
            this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText4.Size = new System.Drawing.Size(42, 13);
            this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText4.TabIndex = 300;
            this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText4.Text = "Klartext";
            this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _tbU3BodyAbzuklaerendeVerdachtsdiagnoseText3
            // 
            this._tbU3BodyAbzuklaerendeVerdachtsdiagnoseText3.BackColor = System.Drawing.Color.White;
            this._tbU3BodyAbzuklaerendeVerdachtsdiagnoseText3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U3BodyAbzuklaerendeVerdachtsdiagnoseText3", true));
            this._tbU3BodyAbzuklaerendeVerdachtsdiagnoseText3.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU3BodyAbzuklaerendeVerdachtsdiagnoseText3.Location = new System.Drawing.Point(105, 177);
            this._tbU3BodyAbzuklaerendeVerdachtsdiagnoseText3.MaxLength = 65;
            this._tbU3BodyAbzuklaerendeVerdachtsdiagnoseText3.Multiline = true;
            this._tbU3BodyAbzuklaerendeVerdachtsdiagnoseText3.Name = "_tbU3BodyAbzuklaerendeVerdachtsdiagnoseText3";
            this._tbU3BodyAbzuklaerendeVerdachtsdiagnoseText3.Size = new System.Drawing.Size(603, 24);
            this._tbU3BodyAbzuklaerendeVerdachtsdiagnoseText3.TabIndex = 5;
            this._tbU3BodyAbzuklaerendeVerdachtsdiagnoseText3.Tag = "Double;RangeOfValuesB";
            // 
            // _ulU3BodyAbzuklaerendeVerdachtsdiagnoseText3
            // 
            this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText3.AutoSize = true;
            this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText3.Location = new System.Drawing.Point(9, 183);
            this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText3.Name = "_ulU3BodyAbzuklaerendeVerdachtsdiagnoseText3";
            this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText3.Size = new System.Drawing.Size(42, 13);
            this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText3.TabIndex = 140;
            this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText3.Text = "Klartext";
            this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _tbU3BodyAbzuklaerendeVerdachtsdiagnoseText2
            // 
            this._tbU3BodyAbzuklaerendeVerdachtsdiagnoseText2.BackColor = System.Drawing.Color.White;
            this._tbU3BodyAbzuklaerendeVerdachtsdiagnoseText2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U3BodyAbzuklaerendeVerdachtsdiagnoseText2", true));
            this._tbU3BodyAbzuklaerendeVerdachtsdiagnoseText2.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU3BodyAbzuklaerendeVerdachtsdiagnoseText2.Location = new System.Drawing.Point(105, 115);
            this._tbU3BodyAbzuklaerendeVerdachtsdiagnoseText2.MaxLength = 65;
            this._tbU3BodyAbzuklaerendeVerdachtsdiagnoseText2.Multiline = true;
            this._tbU3BodyAbzuklaerendeVerdachtsdiagnoseText2.Name = "_tbU3BodyAbzuklaerendeVerdachtsdiagnoseText2";
            this._tbU3BodyAbzuklaerendeVerdachtsdiagnoseText2.Size = new System.Drawing.Size(603, 24);
            this._tbU3BodyAbzuklaerendeVerdachtsdiagnoseText2.TabIndex = 3;
            this._tbU3BodyAbzuklaerendeVerdachtsdiagnoseText2.Tag = "Double;RangeOfValuesB";
            // 
            // _ulU3BodyAbzuklaerendeVerdachtsdiagnoseText2
            // 
            this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText2.AutoSize = true;
            this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText2.Location = new System.Drawing.Point(9, 121);
            this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText2.Name = "_ulU3BodyAbzuklaerendeVerdachtsdiagnoseText2";
            this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText2.Size = new System.Drawing.Size(42, 13);
            this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText2.TabIndex = 138;
            this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText2.Text = "Klartext";
            this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _tbU3BodyAbzuklaerendeVerdachtsdiagnoseText1
            // 
            this._tbU3BodyAbzuklaerendeVerdachtsdiagnoseText1.BackColor = System.Drawing.Color.White;
            this._tbU3BodyAbzuklaerendeVerdachtsdiagnoseText1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U3BodyAbzuklaerendeVerdachtsdiagnoseText1", true));
            this._tbU3BodyAbzuklaerendeVerdachtsdiagnoseText1.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU3BodyAbzuklaerendeVerdachtsdiagnoseText1.Location = new System.Drawing.Point(105, 53);
            this._tbU3BodyAbzuklaerendeVerdachtsdiagnoseText1.MaxLength = 65;
            this._tbU3BodyAbzuklaerendeVerdachtsdiagnoseText1.Multiline = true;
            this._tbU3BodyAbzuklaerendeVerdachtsdiagnoseText1.Name = "_tbU3BodyAbzuklaerendeVerdachtsdiagnoseText1";
            this._tbU3BodyAbzuklaerendeVerdachtsdiagnoseText1.Size = new System.Drawing.Size(603, 24);
            this._tbU3BodyAbzuklaerendeVerdachtsdiagnoseText1.TabIndex = 1;
            this._tbU3BodyAbzuklaerendeVerdachtsdiagnoseText1.Tag = "Double;RangeOfValuesB";
            // 
            // _ulU3BodyAbzuklaerendeVerdachtsdiagnoseText1
            // 
            this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText1.AutoSize = true;
            this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText1.Location = new System.Drawing.Point(9, 59);
            this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText1.Name = "_ulU3BodyAbzuklaerendeVerdachtsdiagnoseText1";
            this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText1.Size = new System.Drawing.Size(42, 13);
            this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText1.TabIndex = 136;
            this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText1.Text = "Klartext";
            this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _tbU3BodyVerdachtsdiagnose4
            // 
            this._tbU3BodyVerdachtsdiagnose4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U3BodyVerdachtsdiagnose4", true));
            this._tbU3BodyVerdachtsdiagnose4.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU3BodyVerdachtsdiagnose4.Location = new System.Drawing.Point(105, 210);
            this._tbU3BodyVerdachtsdiagnose4.MaxLength = 6;
            this._tbU3BodyVerdachtsdiagnose4.Name = "_tbU3BodyVerdachtsdiagnose4";
            this._tbU3BodyVerdachtsdiagnose4.Size = new System.Drawing.Size(60, 24);
            this._tbU3BodyVerdachtsdiagnose4.TabIndex = 6;
            this._tbU3BodyVerdachtsdiagnose4.Tag = "Double;RangeOfValuesB";
            this._tbU3BodyVerdachtsdiagnose4.Leave += new System.EventHandler(this._tbU3BodyVerdachtsdiagnose4_Leave);
            // 
            // _tbU3BodyVerdachtsdiagnose3
            // 
            this._tbU3BodyVerdachtsdiagnose3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U3BodyVerdachtsdiagnose3", true));
            this._tbU3BodyVerdachtsdiagnose3.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU3BodyVerdachtsdiagnose3.Location = new System.Drawing.Point(105, 148);
            this._tbU3BodyVerdachtsdiagnose3.MaxLength = 6;
            this._tbU3BodyVerdachtsdiagnose3.Name = "_tbU3BodyVerdachtsdiagnose3";
            this._tbU3BodyVerdachtsdiagnose3.Size = new System.Drawing.Size(60, 24);
            this._tbU3BodyVerdachtsdiagnose3.TabIndex = 4;
            this._tbU3BodyVerdachtsdiagnose3.Tag = "Double;RangeOfValuesB";
            this._tbU3BodyVerdachtsdiagnose3.Leave += new System.EventHandler(this._tbU3BodyVerdachtsdiagnose3_Leave);
            // 
            // _tbU3BodyVerdachtsdiagnose2
            // 
            this._tbU3BodyVerdachtsdiagnose2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U3BodyVerdachtsdiagnose2", true));
            this._tbU3BodyVerdachtsdiagnose2.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU3BodyVerdachtsdiagnose2.Location = new System.Drawing.Point(105, 86);
            this._tbU3BodyVerdachtsdiagnose2.MaxLength = 6;
            this._tbU3BodyVerdachtsdiagnose2.Name = "_tbU3BodyVerdachtsdiagnose2";
            this._tbU3BodyVerdachtsdiagnose2.Size = new System.Drawing.Size(60, 24);
            this._tbU3BodyVerdachtsdiagnose2.TabIndex = 2;
            this._tbU3BodyVerdachtsdiagnose2.Tag = "Double;RangeOfValuesB";
            this._tbU3BodyVerdachtsdiagnose2.Leave += new System.EventHandler(this._tbU3BodyVerdachtsdiagnose2_Leave);
            // 
            // _tbU3BodyVerdachtsdiagnoseText4
            // 
            this._tbU3BodyVerdachtsdiagnoseText4.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU3BodyVerdachtsdiagnoseText4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U3BodyVerdachtsdiagnoseText4", true));
            this._tbU3BodyVerdachtsdiagnoseText4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbU3BodyVerdachtsdiagnoseText4.Location = new System.Drawing.Point(170, 210);
            this._tbU3BodyVerdachtsdiagnoseText4.MaxLength = 255;
            this._tbU3BodyVerdachtsdiagnoseText4.Multiline = true;
            this._tbU3BodyVerdachtsdiagnoseText4.Name = "_tbU3BodyVerdachtsdiagnoseText4";
            this._tbU3BodyVerdachtsdiagnoseText4.ReadOnly = true;
            this._tbU3BodyVerdachtsdiagnoseText4.Size = new System.Drawing.Size(538, 20);
            this._tbU3BodyVerdachtsdiagnoseText4.TabIndex = 300;
            this._tbU3BodyVerdachtsdiagnoseText4.TabStop = false;
            this._tbU3BodyVerdachtsdiagnoseText4.Tag = "Double;RangeOfValuesB";
            // 
            // _tbU3BodyVerdachtsdiagnoseText3
            // 
            this._tbU3BodyVerdachtsdiagnoseText3.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU3BodyVerdachtsdiagnoseText3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U3BodyVerdachtsdiagnoseText3", true));
            this._tbU3BodyVerdachtsdiagnoseText3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbU3BodyVerdachtsdiagnoseText3.Location = new System.Drawing.Point(170, 148);
            this._tbU3BodyVerdachtsdiagnoseText3.MaxLength = 255;
            this._tbU3BodyVerdachtsdiagnoseText3.Multiline = true;
            this._tbU3BodyVerdachtsdiagnoseText3.Name = "_tbU3BodyVerdachtsdiagnoseText3";
            this._tbU3BodyVerdachtsdiagnoseText3.ReadOnly = true;
            this._tbU3BodyVerdachtsdiagnoseText3.Size = new System.Drawing.Size(538, 20);
            this._tbU3BodyVerdachtsdiagnoseText3.TabIndex = 300;
            this._tbU3BodyVerdachtsdiagnoseText3.TabStop = false;
            this._tbU3BodyVerdachtsdiagnoseText3.Tag = "Double;RangeOfValuesB";
            // 
            // _tbU3BodyVerdachtsdiagnoseText2
            // 
            this._tbU3BodyVerdachtsdiagnoseText2.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU3BodyVerdachtsdiagnoseText2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U3BodyVerdachtsdiagnoseText2", true));
            this._tbU3BodyVerdachtsdiagnoseText2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbU3BodyVerdachtsdiagnoseText2.Location = new System.Drawing.Point(170, 86);
            this._tbU3BodyVerdachtsdiagnoseText2.MaxLength = 255;
            this._tbU3BodyVerdachtsdiagnoseText2.Multiline = true;
            this._tbU3BodyVerdachtsdiagnoseText2.Name = "_tbU3BodyVerdachtsdiagnoseText2";
            this._tbU3BodyVerdachtsdiagnoseText2.ReadOnly = true;
            this._tbU3BodyVerdachtsdiagnoseText2.Size = new System.Drawing.Size(538, 20);
            this._tbU3BodyVerdachtsdiagnoseText2.TabIndex = 300;
            this._tbU3BodyVerdachtsdiagnoseText2.TabStop = false;
            this._tbU3BodyVerdachtsdiagnoseText2.Tag = "Double;RangeOfValuesB";
            // 
            // _tbU3BodyVerdachtsdiagnoseText1
            // 
            this._tbU3BodyVerdachtsdiagnoseText1.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU3BodyVerdachtsdiagnoseText1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U3BodyVerdachtsdiagnoseText1", true));
            this._tbU3BodyVerdachtsdiagnoseText1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbU3BodyVerdachtsdiagnoseText1.Location = new System.Drawing.Point(170, 24);
            this._tbU3BodyVerdachtsdiagnoseText1.MaxLength = 255;
            this._tbU3BodyVerdachtsdiagnoseText1.Multiline = true;
            this._tbU3BodyVerdachtsdiagnoseText1.Name = "_tbU3BodyVerdachtsdiagnoseText1";
            this._tbU3BodyVerdachtsdiagnoseText1.ReadOnly = true;
            this._tbU3BodyVerdachtsdiagnoseText1.Size = new System.Drawing.Size(538, 20);
            this._tbU3BodyVerdachtsdiagnoseText1.TabIndex = 300;
            this._tbU3BodyVerdachtsdiagnoseText1.TabStop = false;
            this._tbU3BodyVerdachtsdiagnoseText1.Tag = "Double;RangeOfValuesB";
            // 
            // _tbU3BodyVerdachtsdiagnose1
            // 
            this._tbU3BodyVerdachtsdiagnose1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U3BodyVerdachtsdiagnose1", true));
            this._tbU3BodyVerdachtsdiagnose1.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU3BodyVerdachtsdiagnose1.Location = new System.Drawing.Point(105, 24);
            this._tbU3BodyVerdachtsdiagnose1.MaxLength = 6;
            this._tbU3BodyVerdachtsdiagnose1.Name = "_tbU3BodyVerdachtsdiagnose1";
            this._tbU3BodyVerdachtsdiagnose1.Size = new System.Drawing.Size(60, 24);
            this._tbU3BodyVerdachtsdiagnose1.TabIndex = 0;
            this._tbU3BodyVerdachtsdiagnose1.Tag = "Double;RangeOfValuesB";
            this._tbU3BodyVerdachtsdiagnose1.Leave += new System.EventHandler(this._tbU3BodyVerdachtsdiagnose1_Leave);
            // 
            // _ulU3BodyVerdachtsdiagnose4
            // 
            this._ulU3BodyVerdachtsdiagnose4.AutoSize = true;
            this._ulU3BodyVerdachtsdiagnose4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU3BodyVerdachtsdiagnose4.Location = new System.Drawing.Point(9, 214);
            this._ulU3BodyVerdachtsdiagnose4.Name = "_ulU3BodyVerdachtsdiagnose4";
            this._ulU3BodyVerdachtsdiagnose4.Size = new System.Drawing.Size(25, 13);
            this._ulU3BodyVerdachtsdiagnose4.TabIndex = 119;
            this._ulU3BodyVerdachtsdiagnose4.Text = "ICD";
            this._ulU3BodyVerdachtsdiagnose4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _ulU3BodyVerdachtsdiagnose3
            // 
            this._ulU3BodyVerdachtsdiagnose3.AutoSize = true;
            this._ulU3BodyVerdachtsdiagnose3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU3BodyVerdachtsdiagnose3.Location = new System.Drawing.Point(9, 152);
            this._ulU3BodyVerdachtsdiagnose3.Name = "_ulU3BodyVerdachtsdiagnose3";
            this._ulU3BodyVerdachtsdiagnose3.Size = new System.Drawing.Size(25, 13);
            this._ulU3BodyVerdachtsdiagnose3.TabIndex = 118;
            this._ulU3BodyVerdachtsdiagnose3.Text = "ICD";
            this._ulU3BodyVerdachtsdiagnose3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _ulU3BodyVerdachtsdiagnose2
            // 
            this._ulU3BodyVerdachtsdiagnose2.AutoSize = true;
            this._ulU3BodyVerdachtsdiagnose2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU3BodyVerdachtsdiagnose2.Location = new System.Drawing.Point(9, 90);
            this._ulU3BodyVerdachtsdiagnose2.Name = "_ulU3BodyVerdachtsdiagnose2";
            this._ulU3BodyVerdachtsdiagnose2.Size = new System.Drawing.Size(25, 13);
            this._ulU3BodyVerdachtsdiagnose2.TabIndex = 300;
            this._ulU3BodyVerdachtsdiagnose2.Text = "ICD";
            this._ulU3BodyVerdachtsdiagnose2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _ulU3BodyVerdachtsdiagnose1
            // 
            this._ulU3BodyVerdachtsdiagnose1.AutoSize = true;
            this._ulU3BodyVerdachtsdiagnose1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU3BodyVerdachtsdiagnose1.Location = new System.Drawing.Point(9, 28);
            this._ulU3BodyVerdachtsdiagnose1.Name = "_ulU3BodyVerdachtsdiagnose1";
            this._ulU3BodyVerdachtsdiagnose1.Size = new System.Drawing.Size(25, 13);
            this._ulU3BodyVerdachtsdiagnose1.TabIndex = 300;
            this._ulU3BodyVerdachtsdiagnose1.Text = "ICD";
            this._ulU3BodyVerdachtsdiagnose1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _gbGesicherteDiagnosen
            // 
            this._gbGesicherteDiagnosen.Controls.Add(this._tbU3BodyGesicherteDiagnose4);
            this._gbGesicherteDiagnosen.Controls.Add(this._tbU3BodyGesicherteDiagnose3);
            this._gbGesicherteDiagnosen.Controls.Add(this._tbU3BodyGesicherteDiagnose2);
            this._gbGesicherteDiagnosen.Controls.Add(this._tbU3BodyGesicherteDiagnoseText4);
            this._gbGesicherteDiagnosen.Controls.Add(this._tbU3BodyGesicherteDiagnoseText3);
            this._gbGesicherteDiagnosen.Controls.Add(this._tbU3BodyGesicherteDiagnoseText2);
            this._gbGesicherteDiagnosen.Controls.Add(this._tbU3BodyGesicherteDiagnoseText1);
            this._gbGesicherteDiagnosen.Controls.Add(this._tbU3BodyGesicherteDiagnose1);
            this._gbGesicherteDiagnosen.Controls.Add(this._ulU3BodyGesicherteDiagnose4);
            this._gbGesicherteDiagnosen.Controls.Add(this._ulU3BodyGesicherteDiagnose2);
            this._gbGesicherteDiagnosen.Controls.Add(this._ulU3BodyGesicherteDiagnose3);
            this._gbGesicherteDiagnosen.Controls.Add(this._ulU3BodyGesicherteDiagnose1);
            this._gbGesicherteDiagnosen.Location = new System.Drawing.Point(14, 112);
            this._gbGesicherteDiagnosen.Name = "_gbGesicherteDiagnosen";
            this._gbGesicherteDiagnosen.Size = new System.Drawing.Size(714, 148);
            this._gbGesicherteDiagnosen.TabIndex = 4;
            this._gbGesicherteDiagnosen.TabStop = false;
            this._gbGesicherteDiagnosen.Text = "Gesicherte Diagnosen";
            // 
            // _tbU3BodyGesicherteDiagnose4
            // 
            this._tbU3BodyGesicherteDiagnose4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U3BodyGesicherteDiagnose4", true));
            this._tbU3BodyGesicherteDiagnose4.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU3BodyGesicherteDiagnose4.Location = new System.Drawing.Point(105, 113);
            this._tbU3BodyGesicherteDiagnose4.MaxLength = 6;
            this._tbU3BodyGesicherteDiagnose4.Name = "_tbU3BodyGesicherteDiagnose4";
            this._tbU3BodyGesicherteDiagnose4.Size = new System.Drawing.Size(60, 24);
            this._tbU3BodyGesicherteDiagnose4.TabIndex = 3;
            this._tbU3BodyGesicherteDiagnose4.Tag = "Double;RangeOfValuesB";
            this._tbU3BodyGesicherteDiagnose4.Leave += new System.EventHandler(this._tbU3BodyGesicherteDiagnose4_Leave);
            // 
            // _tbU3BodyGesicherteDiagnose3
            // 
            this._tbU3BodyGesicherteDiagnose3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U3BodyGesicherteDiagnose3", true));
            this._tbU3BodyGesicherteDiagnose3.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU3BodyGesicherteDiagnose3.Location = new System.Drawing.Point(105, 83);
            this._tbU3BodyGesicherteDiagnose3.MaxLength = 6;
            this._tbU3BodyGesicherteDiagnose3.Name = "_tbU3BodyGesicherteDiagnose3";
            this._tbU3BodyGesicherteDiagnose3.Size = new System.Drawing.Size(60, 24);
            this._tbU3BodyGesicherteDiagnose3.TabIndex = 2;
            this._tbU3BodyGesicherteDiagnose3.Tag = "Double;RangeOfValuesB";
            this._tbU3BodyGesicherteDiagnose3.Leave += new System.EventHandler(this._tbU3BodyGesicherteDiagnose3_Leave);
            // 
            // _tbU3BodyGesicherteDiagnose2
            // 
            this._tbU3BodyGesicherteDiagnose2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U3BodyGesicherteDiagnose2", true));
            this._tbU3BodyGesicherteDiagnose2.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU3BodyGesicherteDiagnose2.Location = new System.Drawing.Point(105, 53);
            this._tbU3BodyGesicherteDiagnose2.MaxLength = 6;
            this._tbU3BodyGesicherteDiagnose2.Name = "_tbU3BodyGesicherteDiagnose2";
            this._tbU3BodyGesicherteDiagnose2.Size = new System.Drawing.Size(60, 24);
            this._tbU3BodyGesicherteDiagnose2.TabIndex = 1;
            this._tbU3BodyGesicherteDiagnose2.Tag = "Double;RangeOfValuesB";
            this._tbU3BodyGesicherteDiagnose2.Leave += new System.EventHandler(this._tbU3BodyGesicherteDiagnose2_Leave);
            // 
            // _tbU3BodyGesicherteDiagnoseText4
            // 
            this._tbU3BodyGesicherteDiagnoseText4.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU3BodyGesicherteDiagnoseText4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U3BodyGesicherteDiagnoseText4", true));
            this._tbU3BodyGesicherteDiagnoseText4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbU3BodyGesicherteDiagnoseText4.Location = new System.Drawing.Point(170, 113);
            this._tbU3BodyGesicherteDiagnoseText4.MaxLength = 255;
            this._tbU3BodyGesicherteDiagnoseText4.Multiline = true;
            this._tbU3BodyGesicherteDiagnoseText4.Name = "_tbU3BodyGesicherteDiagnoseText4";
            this._tbU3BodyGesicherteDiagnoseText4.ReadOnly = true;
            this._tbU3BodyGesicherteDiagnoseText4.Size = new System.Drawing.Size(538, 20);
            this._tbU3BodyGesicherteDiagnoseText4.TabIndex = 99;
            this._tbU3BodyGesicherteDiagnoseText4.TabStop = false;
            this._tbU3BodyGesicherteDiagnoseText4.Tag = "Double;RangeOfValuesB";
            // 
            // _tbU3BodyGesicherteDiagnoseText3
            // 
            this._tbU3BodyGesicherteDiagnoseText3.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU3BodyGesicherteDiagnoseText3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U3BodyGesicherteDiagnoseText3", true));
            this._tbU3BodyGesicherteDiagnoseText3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbU3BodyGesicherteDiagnoseText3.Location = new System.Drawing.Point(170, 83);
            this._tbU3BodyGesicherteDiagnoseText3.MaxLength = 255;
            this._tbU3BodyGesicherteDiagnoseText3.Multiline = true;
            this._tbU3BodyGesicherteDiagnoseText3.Name = "_tbU3BodyGesicherteDiagnoseText3";
            this._tbU3BodyGesicherteDiagnoseText3.ReadOnly = true;
            this._tbU3BodyGesicherteDiagnoseText3.Size = new System.Drawing.Size(538, 20);
            this._tbU3BodyGesicherteDiagnoseText3.TabIndex = 99;
            this._tbU3BodyGesicherteDiagnoseText3.TabStop = false;
            this._tbU3BodyGesicherteDiagnoseText3.Tag = "Double;RangeOfValuesB";
            // 
            // _dtpU3BodyGeburtsdatum
            // 
            appearance1.BackColor = System.Drawing.Color.WhiteSmoke;
            this._dtpU3BodyGeburtsdatum.Appearance = appearance1;
            this._dtpU3BodyGeburtsdatum.ImageTransparentColor = System.Drawing.Color.WhiteSmoke;
            this._dtpU3BodyGeburtsdatum.Location = new System.Drawing.Point(411, 19);
            this._dtpU3BodyGeburtsdatum.Name = "_dtpU3BodyGeburtsdatum";
            this._dtpU3BodyGeburtsdatum.ReadOnly = true;
            this._dtpU3BodyGeburtsdatum.Size = new System.Drawing.Size(89, 21);
            this._dtpU3BodyGeburtsdatum.TabIndex = 74;
            this._dtpU3BodyGeburtsdatum.TabStop = false;
            this._dtpU3BodyGeburtsdatum.Value = null;
            // 
            // _ulU3BodyGeburtsdatum
            // 
            this._ulU3BodyGeburtsdatum.AutoSize = true;
            this._ulU3BodyGeburtsdatum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU3BodyGeburtsdatum.Location = new System.Drawing.Point(318, 23);
            this._ulU3BodyGeburtsdatum.Name = "_ulU3BodyGeburtsdatum";
            this._ulU3BodyGeburtsdatum.Size = new System.Drawing.Size(73, 13);
            this._ulU3BodyGeburtsdatum.TabIndex = 77;
            this._ulU3BodyGeburtsdatum.Text = "Geburtsdatum";
            // 
            // _tbKUHPatientGender
            // 
            this._tbKUHPatientGender.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbKUHPatientGender.Location = new System.Drawing.Point(119, 20);
            this._tbKUHPatientGender.Name = "_tbKUHPatientGender";
            this._tbKUHPatientGender.ReadOnly = true;
            this._tbKUHPatientGender.Size = new System.Drawing.Size(20, 20);
            this._tbKUHPatientGender.TabIndex = 75;
            this._tbKUHPatientGender.TabStop = false;
            this._tbKUHPatientGender.Tag = "Integer";
            // 
            // _ulU3KindGeschlecht
            // 
            this._ulU3KindGeschlecht.AutoSize = true;
            this._ulU3KindGeschlecht.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU3KindGeschlecht.Location = new System.Drawing.Point(23, 23);
            this._ulU3KindGeschlecht.Name = "_ulU3KindGeschlecht";
            this._ulU3KindGeschlecht.Size = new System.Drawing.Size(61, 13);
            this._ulU3KindGeschlecht.TabIndex = 76;
            this._ulU3KindGeschlecht.Text = "Geschlecht";
            // 
            // _dtpU3BodyNaechsterImpftermin
            // 
            this._dtpU3BodyNaechsterImpftermin.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U3BodyNaechsterImpftermin", true));
            this._dtpU3BodyNaechsterImpftermin.Location = new System.Drawing.Point(119, 597);
            this._dtpU3BodyNaechsterImpftermin.Name = "_dtpU3BodyNaechsterImpftermin";
            this._dtpU3BodyNaechsterImpftermin.Size = new System.Drawing.Size(86, 21);
            this._dtpU3BodyNaechsterImpftermin.TabIndex = 9;
            this._dtpU3BodyNaechsterImpftermin.Value = null;
            // 
            // _ulU3BodyNaechsterImpftermin
            // 
            this._ulU3BodyNaechsterImpftermin.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ulU3BodyNaechsterImpftermin.Location = new System.Drawing.Point(23, 597);
            this._ulU3BodyNaechsterImpftermin.Name = "_ulU3BodyNaechsterImpftermin";
            this._ulU3BodyNaechsterImpftermin.Size = new System.Drawing.Size(73, 30);
            this._ulU3BodyNaechsterImpftermin.TabIndex = 19;
            this._ulU3BodyNaechsterImpftermin.Text = "Nächster Impftermin";
            // 
            // _chU3BodyAufklaerungUeberImpfungenErfolgt
            // 
            this._chU3BodyAufklaerungUeberImpfungenErfolgt.AutoSize = true;
            this._chU3BodyAufklaerungUeberImpfungenErfolgt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyAufklaerungUeberImpfungenErfolgt", true));
            this._chU3BodyAufklaerungUeberImpfungenErfolgt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._chU3BodyAufklaerungUeberImpfungenErfolgt.Location = new System.Drawing.Point(119, 559);
            this._chU3BodyAufklaerungUeberImpfungenErfolgt.Name = "_chU3BodyAufklaerungUeberImpfungenErfolgt";
            this._chU3BodyAufklaerungUeberImpfungenErfolgt.Size = new System.Drawing.Size(15, 14);
            this._chU3BodyAufklaerungUeberImpfungenErfolgt.TabIndex = 8;
            this._chU3BodyAufklaerungUeberImpfungenErfolgt.UseVisualStyleBackColor = true;
            // 
            // _lbU3BodyAufklaerungUeberImpfungenErfolgt
            // 
            this._lbU3BodyAufklaerungUeberImpfungenErfolgt.AutoSize = true;
            this._lbU3BodyAufklaerungUeberImpfungenErfolgt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lbU3BodyAufklaerungUeberImpfungenErfolgt.Location = new System.Drawing.Point(23, 559);
            this._lbU3BodyAufklaerungUeberImpfungenErfolgt.Name = "_lbU3BodyAufklaerungUeberImpfungenErfolgt";
            this._lbU3BodyAufklaerungUeberImpfungenErfolgt.Size = new System.Drawing.Size(85, 26);
            this._lbU3BodyAufklaerungUeberImpfungenErfolgt.TabIndex = 300;
            this._lbU3BodyAufklaerungUeberImpfungenErfolgt.Text = "Aufklärung über \r\nImpfungen";
            // 
            // _tipDiagnose
            // 
            this._tipDiagnose.AutomaticDelay = 150;
            this._tipDiagnose.AutoPopDelay = 10000;
            this._tipDiagnose.InitialDelay = 150;
            this._tipDiagnose.ReshowDelay = 10;
            // 
            // U3BewertungUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gbU3Bewertung);
            this.Name = "U3BewertungUC";
            this.Size = new System.Drawing.Size(755, 738);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this._pnlU3Bewertung.ResumeLayout(false);
            this._pnlU3Bewertung.PerformLayout();
            this._gbU3Bewertung.ResumeLayout(false);
            this._gbU3Bewertung.PerformLayout();
            this._gbVerdachtsdiagnosen.ResumeLayout(false);
            this._gbVerdachtsdiagnosen.PerformLayout();
            this._gbGesicherteDiagnosen.ResumeLayout(false);
            this._gbGesicherteDiagnosen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpU3BodyGeburtsdatum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpU3BodyNaechsterImpftermin)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        
        private System.Windows.Forms.TextBox _tbU3BodyGesicherteDiagnoseText2;
        private System.Windows.Forms.TextBox _tbU3BodyGesicherteDiagnoseText1;
        private System.Windows.Forms.TextBox _tbU3BodyGesicherteDiagnose1;
        private System.Windows.Forms.TextBox _tbU3BodyKoerpergewichtG;
        private System.Windows.Forms.Label _ulU3BodyBemerkungen;
        private System.Windows.Forms.Label _ulU3BodyGesicherteDiagnose4;
        private System.Windows.Forms.Label _ulU3BodyGesicherteDiagnose2;
        private System.Windows.Forms.Label _ulU3BodyGesicherteDiagnose3;
        private System.Windows.Forms.Label _ulU3BodyGesicherteDiagnose1;
        private System.Windows.Forms.Label _ulU3BodyKoerpergewichtG;
        private System.Windows.Forms.Panel _pnlU3Bewertung;
        private System.Windows.Forms.CheckBox _chU3BodyGesamteindruck;
        private System.Windows.Forms.TextBox _tbU3BodyKopfumfangCm;
        private System.Windows.Forms.Label _ulU3BodyKopfumfangCm;
        private System.Windows.Forms.TextBox _tbU3BodyKoerperlaengeCm;
        private System.Windows.Forms.Label _ulU3BodyKoerperlaengeCm;
        private System.Windows.Forms.TextBox _tbU3BodyBemerkungen;
        private System.Windows.Forms.GroupBox _gbU3Bewertung;
        private System.Windows.Forms.TextBox _tbU3BodyGesicherteDiagnose4;
        private System.Windows.Forms.TextBox _tbU3BodyGesicherteDiagnose3;
        private System.Windows.Forms.TextBox _tbU3BodyGesicherteDiagnose2;
        private System.Windows.Forms.TextBox _tbU3BodyGesicherteDiagnoseText4;
        private System.Windows.Forms.TextBox _tbU3BodyGesicherteDiagnoseText3;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpU3BodyNaechsterImpftermin;
        private Infragistics.Win.Misc.UltraLabel _ulU3BodyNaechsterImpftermin;
        private System.Windows.Forms.CheckBox _chU3BodyAufklaerungUeberImpfungenErfolgt;
        private System.Windows.Forms.Label _lbU3BodyAufklaerungUeberImpfungenErfolgt;
        private System.Windows.Forms.BindingSource bindingSource1;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpU3BodyGeburtsdatum;
        private System.Windows.Forms.Label _ulU3BodyGeburtsdatum;
        private System.Windows.Forms.TextBox _tbKUHPatientGender;
        private System.Windows.Forms.Label _ulU3KindGeschlecht;
        private System.Windows.Forms.TextBox _tbU3BodyVerdachtsdiagnose4;
        private System.Windows.Forms.TextBox _tbU3BodyVerdachtsdiagnose3;
        private System.Windows.Forms.TextBox _tbU3BodyVerdachtsdiagnose2;
        private System.Windows.Forms.TextBox _tbU3BodyVerdachtsdiagnoseText4;
        private System.Windows.Forms.TextBox _tbU3BodyVerdachtsdiagnoseText3;
        private System.Windows.Forms.TextBox _tbU3BodyVerdachtsdiagnoseText2;
        private System.Windows.Forms.TextBox _tbU3BodyVerdachtsdiagnoseText1;
        private System.Windows.Forms.TextBox _tbU3BodyVerdachtsdiagnose1;
        private System.Windows.Forms.Label _ulU3BodyVerdachtsdiagnose4;
        private System.Windows.Forms.Label _ulU3BodyVerdachtsdiagnose3;
        private System.Windows.Forms.Label _ulU3BodyVerdachtsdiagnose2;
        private System.Windows.Forms.Label _ulU3BodyVerdachtsdiagnose1;
        private System.Windows.Forms.Label _ulU3BodyAbzuklaerendeVerdachtsdiagnoseText1;
        private System.Windows.Forms.TextBox _tbU3BodyAbzuklaerendeVerdachtsdiagnoseText1;
        private System.Windows.Forms.TextBox _tbU3BodyAbzuklaerendeVerdachtsdiagnoseText2;
        private System.Windows.Forms.Label _ulU3BodyAbzuklaerendeVerdachtsdiagnoseText2;
        private System.Windows.Forms.TextBox _tbU3BodyAbzuklaerendeVerdachtsdiagnoseText4;
        private System.Windows.Forms.Label _ulU3BodyAbzuklaerendeVerdachtsdiagnoseText4;
        private System.Windows.Forms.TextBox _tbU3BodyAbzuklaerendeVerdachtsdiagnoseText3;
        private System.Windows.Forms.Label _ulU3BodyAbzuklaerendeVerdachtsdiagnoseText3;
        private System.Windows.Forms.ToolTip _tipDiagnose;
        private System.Windows.Forms.GroupBox _gbGesicherteDiagnosen;
        private System.Windows.Forms.GroupBox _gbVerdachtsdiagnosen;

    }
}
