namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    partial class U6BewertungUC
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this._tbU6BodyKopfumfangCm = new System.Windows.Forms.TextBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._ulU6BodyKopfumfangCm = new System.Windows.Forms.Label();
            this._tbU6BodyKoerperlaengeCm = new System.Windows.Forms.TextBox();
            this._ulU6BodyKoerperlaengeCm = new System.Windows.Forms.Label();
            this._tbU6BodyBemerkungen = new System.Windows.Forms.TextBox();
            this._tbU6BodyGesicherteDiagnose4 = new System.Windows.Forms.TextBox();
            this._tbU6BodyGesicherteDiagnose3 = new System.Windows.Forms.TextBox();
            this._tbU6BodyGesicherteDiagnose2 = new System.Windows.Forms.TextBox();
            this._tbU6BodyVerdachtsdiagnose4 = new System.Windows.Forms.TextBox();
            this._pnlU6Bewertung = new System.Windows.Forms.Panel();
            this._chU6BodyGesamteindruck = new System.Windows.Forms.CheckBox();
            this._chU6BodyImpfungenErfolgt = new System.Windows.Forms.CheckBox();
            this._lbU6BodyImpfungenErfolgt = new System.Windows.Forms.Label();
            this._dtpU6BodyNaechsterImpftermin = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._ulU6BodyNaechsterImpftermin = new Infragistics.Win.Misc.UltraLabel();
            this._chU6BodyAufklaerungUeberImpfungenErfolgt = new System.Windows.Forms.CheckBox();
            this._lbU6BodyAufklaerungUeberImpfungenErfolgt = new System.Windows.Forms.Label();
            this._tbU6BodyVerdachtsdiagnose3 = new System.Windows.Forms.TextBox();
            this._tbU6BodyVerdachtsdiagnose2 = new System.Windows.Forms.TextBox();
            this._tbU6BodyVerdachtsdiagnose1 = new System.Windows.Forms.TextBox();
            this._ulU6BodyGesicherteDiagnose4 = new System.Windows.Forms.Label();
            this._ulU6BodyVerdachtsdiagnose2 = new System.Windows.Forms.Label();
            this._ulU6BodyGesicherteDiagnose2 = new System.Windows.Forms.Label();
            this._ulU6BodyVerdachtsdiagnose1 = new System.Windows.Forms.Label();
            this._ulU6BodyGesicherteDiagnose3 = new System.Windows.Forms.Label();
            this._ulU6BodyGesicherteDiagnose1 = new System.Windows.Forms.Label();
            this._ulU6BodyKoerpergewichtG = new System.Windows.Forms.Label();
            this._ulU6BodyVerdachtsdiagnose4 = new System.Windows.Forms.Label();
            this._tbU6BodyGesicherteDiagnose1 = new System.Windows.Forms.TextBox();
            this._gbU6Bewertung = new System.Windows.Forms.GroupBox();
            this._gbVerdachtsdiagnosen = new System.Windows.Forms.GroupBox();
            this._tbU6BodyAbzuklaerendeVerdachtsdiagnoseText4 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this._tbU6BodyAbzuklaerendeVerdachtsdiagnoseText3 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this._tbU6BodyAbzuklaerendeVerdachtsdiagnoseText2 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this._tbU6BodyAbzuklaerendeVerdachtsdiagnoseText1 = new System.Windows.Forms.TextBox();
            this._tbU6BodyVerdachtsdiagnoseText4 = new System.Windows.Forms.TextBox();
            this._tbU6BodyVerdachtsdiagnoseText3 = new System.Windows.Forms.TextBox();
            this._tbU6BodyVerdachtsdiagnoseText2 = new System.Windows.Forms.TextBox();
            this._tbU6BodyVerdachtsdiagnoseText1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this._ulU6BodyVerdachtsdiagnose3 = new System.Windows.Forms.Label();
            this._gbGesicherteDiagnosen = new System.Windows.Forms.GroupBox();
            this._tbU6BodyGesicherteDiagnoseText4 = new System.Windows.Forms.TextBox();
            this._tbU6BodyGesicherteDiagnoseText3 = new System.Windows.Forms.TextBox();
            this._tbU6BodyGesicherteDiagnoseText2 = new System.Windows.Forms.TextBox();
            this._tbU6BodyGesicherteDiagnoseText1 = new System.Windows.Forms.TextBox();
            this._dtpU6BodyGeburtsdatum = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._ulU6BodyGeburtsdatum = new System.Windows.Forms.Label();
            this._ulU6KindGeschlecht = new System.Windows.Forms.Label();
            this._tbKUHPatientGender = new System.Windows.Forms.TextBox();
            this._tbU6BodyKoerpergewichtG = new System.Windows.Forms.TextBox();
            this._ulU6BodyBemerkungen = new System.Windows.Forms.Label();
            this._tipDiagnose = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this._pnlU6Bewertung.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpU6BodyNaechsterImpftermin)).BeginInit();
            this._gbU6Bewertung.SuspendLayout();
            this._gbVerdachtsdiagnosen.SuspendLayout();
            this._gbGesicherteDiagnosen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpU6BodyGeburtsdatum)).BeginInit();
            this.SuspendLayout();
            // 
            // _tbU6BodyKopfumfangCm
            // 
            this._tbU6BodyKopfumfangCm.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U6BodyKopfumfangCm", true));
            this._tbU6BodyKopfumfangCm.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU6BodyKopfumfangCm.Location = new System.Drawing.Point(703, 49);
            this._tbU6BodyKopfumfangCm.MaxLength = 2;
            this._tbU6BodyKopfumfangCm.Name = "_tbU6BodyKopfumfangCm";
            this._tbU6BodyKopfumfangCm.Size = new System.Drawing.Size(25, 24);
            this._tbU6BodyKopfumfangCm.TabIndex = 2;
            this._tbU6BodyKopfumfangCm.Tag = "Double";
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U6BO);
            // 
            // _ulU6BodyKopfumfangCm
            // 
            this._ulU6BodyKopfumfangCm.AutoSize = true;
            this._ulU6BodyKopfumfangCm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU6BodyKopfumfangCm.Location = new System.Drawing.Point(610, 54);
            this._ulU6BodyKopfumfangCm.Name = "_ulU6BodyKopfumfangCm";
            this._ulU6BodyKopfumfangCm.Size = new System.Drawing.Size(87, 13);
            this._ulU6BodyKopfumfangCm.TabIndex = 300;
            this._ulU6BodyKopfumfangCm.Text = "Kopfumfang (cm)";
            // 
            // _tbU6BodyKoerperlaengeCm
            // 
            this._tbU6BodyKoerperlaengeCm.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U6BodyKoerperlaengeCm", true));
            this._tbU6BodyKoerperlaengeCm.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU6BodyKoerperlaengeCm.Location = new System.Drawing.Point(411, 49);
            this._tbU6BodyKoerperlaengeCm.MaxLength = 2;
            this._tbU6BodyKoerperlaengeCm.Name = "_tbU6BodyKoerperlaengeCm";
            this._tbU6BodyKoerperlaengeCm.Size = new System.Drawing.Size(25, 24);
            this._tbU6BodyKoerperlaengeCm.TabIndex = 1;
            this._tbU6BodyKoerperlaengeCm.Tag = "Double";
            // 
            // _ulU6BodyKoerperlaengeCm
            // 
            this._ulU6BodyKoerperlaengeCm.AutoSize = true;
            this._ulU6BodyKoerperlaengeCm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU6BodyKoerperlaengeCm.Location = new System.Drawing.Point(318, 54);
            this._ulU6BodyKoerperlaengeCm.Name = "_ulU6BodyKoerperlaengeCm";
            this._ulU6BodyKoerperlaengeCm.Size = new System.Drawing.Size(87, 13);
            this._ulU6BodyKoerperlaengeCm.TabIndex = 300;
            this._ulU6BodyKoerperlaengeCm.Text = "Körperlänge (cm)";
            // 
            // _tbU6BodyBemerkungen
            // 
            this._tbU6BodyBemerkungen.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U6BodyBemerkungen", true));
            this._tbU6BodyBemerkungen.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU6BodyBemerkungen.Location = new System.Drawing.Point(119, 689);
            this._tbU6BodyBemerkungen.MaxLength = 250;
            this._tbU6BodyBemerkungen.Multiline = true;
            this._tbU6BodyBemerkungen.Name = "_tbU6BodyBemerkungen";
            this._tbU6BodyBemerkungen.Size = new System.Drawing.Size(609, 74);
            this._tbU6BodyBemerkungen.TabIndex = 9;
            this._tbU6BodyBemerkungen.Tag = "Double;RangeOfValuesB";
            // 
            // _tbU6BodyGesicherteDiagnose4
            // 
            this._tbU6BodyGesicherteDiagnose4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U6BodyGesicherteDiagnose4", true));
            this._tbU6BodyGesicherteDiagnose4.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU6BodyGesicherteDiagnose4.Location = new System.Drawing.Point(105, 113);
            this._tbU6BodyGesicherteDiagnose4.MaxLength = 6;
            this._tbU6BodyGesicherteDiagnose4.Name = "_tbU6BodyGesicherteDiagnose4";
            this._tbU6BodyGesicherteDiagnose4.Size = new System.Drawing.Size(60, 24);
            this._tbU6BodyGesicherteDiagnose4.TabIndex = 3;
            this._tbU6BodyGesicherteDiagnose4.Tag = "Double;RangeOfValuesB";
            this._tbU6BodyGesicherteDiagnose4.Leave += new System.EventHandler(this._tbU6BodyGesicherteDiagnose4_Leave);
            // 
            // _tbU6BodyGesicherteDiagnose3
            // 
            this._tbU6BodyGesicherteDiagnose3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U6BodyGesicherteDiagnose3", true));
            this._tbU6BodyGesicherteDiagnose3.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU6BodyGesicherteDiagnose3.Location = new System.Drawing.Point(105, 83);
            this._tbU6BodyGesicherteDiagnose3.MaxLength = 6;
            this._tbU6BodyGesicherteDiagnose3.Name = "_tbU6BodyGesicherteDiagnose3";
            this._tbU6BodyGesicherteDiagnose3.Size = new System.Drawing.Size(60, 24);
            this._tbU6BodyGesicherteDiagnose3.TabIndex = 2;
            this._tbU6BodyGesicherteDiagnose3.Tag = "Double;RangeOfValuesB";
            this._tbU6BodyGesicherteDiagnose3.Leave += new System.EventHandler(this._tbU6BodyGesicherteDiagnose3_Leave);
            // 
            // _tbU6BodyGesicherteDiagnose2
            // 
            this._tbU6BodyGesicherteDiagnose2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U6BodyGesicherteDiagnose2", true));
            this._tbU6BodyGesicherteDiagnose2.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU6BodyGesicherteDiagnose2.Location = new System.Drawing.Point(105, 53);
            this._tbU6BodyGesicherteDiagnose2.MaxLength = 6;
            this._tbU6BodyGesicherteDiagnose2.Name = "_tbU6BodyGesicherteDiagnose2";
            this._tbU6BodyGesicherteDiagnose2.Size = new System.Drawing.Size(60, 24);
            this._tbU6BodyGesicherteDiagnose2.TabIndex = 1;
            this._tbU6BodyGesicherteDiagnose2.Tag = "Double;RangeOfValuesB";
            this._tbU6BodyGesicherteDiagnose2.Leave += new System.EventHandler(this._tbU6BodyGesicherteDiagnose2_Leave);
            // 
            // _tbU6BodyVerdachtsdiagnose4
            // 
            this._tbU6BodyVerdachtsdiagnose4.BackColor = System.Drawing.SystemColors.Window;
            this._tbU6BodyVerdachtsdiagnose4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U6BodyVerdachtsdiagnose4", true));
            this._tbU6BodyVerdachtsdiagnose4.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU6BodyVerdachtsdiagnose4.Location = new System.Drawing.Point(105, 216);
            this._tbU6BodyVerdachtsdiagnose4.MaxLength = 255;
            this._tbU6BodyVerdachtsdiagnose4.Multiline = true;
            this._tbU6BodyVerdachtsdiagnose4.Name = "_tbU6BodyVerdachtsdiagnose4";
            this._tbU6BodyVerdachtsdiagnose4.Size = new System.Drawing.Size(60, 24);
            this._tbU6BodyVerdachtsdiagnose4.TabIndex = 6;
            this._tbU6BodyVerdachtsdiagnose4.Tag = "Double;RangeOfValuesB";
            this._tbU6BodyVerdachtsdiagnose4.Leave += new System.EventHandler(this._tbU6BodyVerdachtsdiagnose4_Leave);
            // 
            // _pnlU6Bewertung
            // 
            this._pnlU6Bewertung.BackColor = System.Drawing.Color.SandyBrown;
            this._pnlU6Bewertung.Controls.Add(this._chU6BodyGesamteindruck);
            this._pnlU6Bewertung.Location = new System.Drawing.Point(14, 81);
            this._pnlU6Bewertung.Name = "_pnlU6Bewertung";
            this._pnlU6Bewertung.Size = new System.Drawing.Size(715, 25);
            this._pnlU6Bewertung.TabIndex = 3;
            // 
            // _chU6BodyGesamteindruck
            // 
            this._chU6BodyGesamteindruck.AutoSize = true;
            this._chU6BodyGesamteindruck.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U6BodyGesamteindruck", true));
            this._chU6BodyGesamteindruck.ForeColor = System.Drawing.Color.Black;
            this._chU6BodyGesamteindruck.Location = new System.Drawing.Point(12, 5);
            this._chU6BodyGesamteindruck.Name = "_chU6BodyGesamteindruck";
            this._chU6BodyGesamteindruck.Size = new System.Drawing.Size(241, 17);
            this._chU6BodyGesamteindruck.TabIndex = 3;
            this._chU6BodyGesamteindruck.Text = "Gesamteindruck: Kind altersgemäß entwickelt";
            this._chU6BodyGesamteindruck.UseVisualStyleBackColor = true;
            // 
            // _chU6BodyImpfungenErfolgt
            // 
            this._chU6BodyImpfungenErfolgt.AutoSize = true;
            this._chU6BodyImpfungenErfolgt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U6BodyImpfungenErfolgt", true));
            this._chU6BodyImpfungenErfolgt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._chU6BodyImpfungenErfolgt.Location = new System.Drawing.Point(119, 597);
            this._chU6BodyImpfungenErfolgt.Name = "_chU6BodyImpfungenErfolgt";
            this._chU6BodyImpfungenErfolgt.Size = new System.Drawing.Size(15, 14);
            this._chU6BodyImpfungenErfolgt.TabIndex = 7;
            this._chU6BodyImpfungenErfolgt.UseVisualStyleBackColor = true;
            // 
            // _lbU6BodyImpfungenErfolgt
            // 
            this._lbU6BodyImpfungenErfolgt.AutoSize = true;
            this._lbU6BodyImpfungenErfolgt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lbU6BodyImpfungenErfolgt.Location = new System.Drawing.Point(23, 597);
            this._lbU6BodyImpfungenErfolgt.Name = "_lbU6BodyImpfungenErfolgt";
            this._lbU6BodyImpfungenErfolgt.Size = new System.Drawing.Size(67, 39);
            this._lbU6BodyImpfungenErfolgt.TabIndex = 20;
            this._lbU6BodyImpfungenErfolgt.Text = "Impfungen \r\naltersentspr. \r\nerfolgt";
            // 
            // _dtpU6BodyNaechsterImpftermin
            // 
            this._dtpU6BodyNaechsterImpftermin.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U6BodyNaechsterImpftermin", true));
            this._dtpU6BodyNaechsterImpftermin.Location = new System.Drawing.Point(119, 649);
            this._dtpU6BodyNaechsterImpftermin.Name = "_dtpU6BodyNaechsterImpftermin";
            this._dtpU6BodyNaechsterImpftermin.Size = new System.Drawing.Size(86, 21);
            this._dtpU6BodyNaechsterImpftermin.TabIndex = 8;
            this._dtpU6BodyNaechsterImpftermin.Value = null;
            // 
            // _ulU6BodyNaechsterImpftermin
            // 
            this._ulU6BodyNaechsterImpftermin.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ulU6BodyNaechsterImpftermin.Location = new System.Drawing.Point(23, 649);
            this._ulU6BodyNaechsterImpftermin.Name = "_ulU6BodyNaechsterImpftermin";
            this._ulU6BodyNaechsterImpftermin.Size = new System.Drawing.Size(86, 28);
            this._ulU6BodyNaechsterImpftermin.TabIndex = 21;
            this._ulU6BodyNaechsterImpftermin.Text = "Nächster Impftermin";
            // 
            // _chU6BodyAufklaerungUeberImpfungenErfolgt
            // 
            this._chU6BodyAufklaerungUeberImpfungenErfolgt.AutoSize = true;
            this._chU6BodyAufklaerungUeberImpfungenErfolgt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U6BodyAufklaerungUeberImpfungenErfolgt", true));
            this._chU6BodyAufklaerungUeberImpfungenErfolgt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._chU6BodyAufklaerungUeberImpfungenErfolgt.Location = new System.Drawing.Point(119, 559);
            this._chU6BodyAufklaerungUeberImpfungenErfolgt.Name = "_chU6BodyAufklaerungUeberImpfungenErfolgt";
            this._chU6BodyAufklaerungUeberImpfungenErfolgt.Size = new System.Drawing.Size(15, 14);
            this._chU6BodyAufklaerungUeberImpfungenErfolgt.TabIndex = 6;
            this._chU6BodyAufklaerungUeberImpfungenErfolgt.UseVisualStyleBackColor = true;
            // 
            // _lbU6BodyAufklaerungUeberImpfungenErfolgt
            // 
            this._lbU6BodyAufklaerungUeberImpfungenErfolgt.AutoSize = true;
            this._lbU6BodyAufklaerungUeberImpfungenErfolgt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lbU6BodyAufklaerungUeberImpfungenErfolgt.Location = new System.Drawing.Point(23, 559);
            this._lbU6BodyAufklaerungUeberImpfungenErfolgt.Name = "_lbU6BodyAufklaerungUeberImpfungenErfolgt";
            this._lbU6BodyAufklaerungUeberImpfungenErfolgt.Size = new System.Drawing.Size(82, 26);
            this._lbU6BodyAufklaerungUeberImpfungenErfolgt.TabIndex = 300;
            this._lbU6BodyAufklaerungUeberImpfungenErfolgt.Text = "Aufklärung über\r\nImpfungen";
            // 
            // _tbU6BodyVerdachtsdiagnose3
            // 
            this._tbU6BodyVerdachtsdiagnose3.BackColor = System.Drawing.SystemColors.Window;
            this._tbU6BodyVerdachtsdiagnose3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U6BodyVerdachtsdiagnose3", true));
            this._tbU6BodyVerdachtsdiagnose3.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU6BodyVerdachtsdiagnose3.Location = new System.Drawing.Point(105, 152);
            this._tbU6BodyVerdachtsdiagnose3.MaxLength = 255;
            this._tbU6BodyVerdachtsdiagnose3.Multiline = true;
            this._tbU6BodyVerdachtsdiagnose3.Name = "_tbU6BodyVerdachtsdiagnose3";
            this._tbU6BodyVerdachtsdiagnose3.Size = new System.Drawing.Size(60, 24);
            this._tbU6BodyVerdachtsdiagnose3.TabIndex = 4;
            this._tbU6BodyVerdachtsdiagnose3.Tag = "Double;RangeOfValuesB";
            this._tbU6BodyVerdachtsdiagnose3.Leave += new System.EventHandler(this._tbU6BodyVerdachtsdiagnose3_Leave);
            // 
            // _tbU6BodyVerdachtsdiagnose2
            // 
            this._tbU6BodyVerdachtsdiagnose2.BackColor = System.Drawing.SystemColors.Window;
            this._tbU6BodyVerdachtsdiagnose2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U6BodyVerdachtsdiagnose2", true));
            this._tbU6BodyVerdachtsdiagnose2.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU6BodyVerdachtsdiagnose2.Location = new System.Drawing.Point(105, 88);
            this._tbU6BodyVerdachtsdiagnose2.MaxLength = 255;
            this._tbU6BodyVerdachtsdiagnose2.Multiline = true;
            this._tbU6BodyVerdachtsdiagnose2.Name = "_tbU6BodyVerdachtsdiagnose2";
            this._tbU6BodyVerdachtsdiagnose2.Size = new System.Drawing.Size(60, 24);
            this._tbU6BodyVerdachtsdiagnose2.TabIndex = 2;
            this._tbU6BodyVerdachtsdiagnose2.Tag = "Double;RangeOfValuesB";
            this._tbU6BodyVerdachtsdiagnose2.Leave += new System.EventHandler(this._tbU6BodyVerdachtsdiagnose2_Leave);
            // 
            // _tbU6BodyVerdachtsdiagnose1
            // 
            this._tbU6BodyVerdachtsdiagnose1.BackColor = System.Drawing.SystemColors.Window;
            this._tbU6BodyVerdachtsdiagnose1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U6BodyVerdachtsdiagnose1", true));
            this._tbU6BodyVerdachtsdiagnose1.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU6BodyVerdachtsdiagnose1.Location = new System.Drawing.Point(105, 24);
            this._tbU6BodyVerdachtsdiagnose1.MaxLength = 255;
            this._tbU6BodyVerdachtsdiagnose1.Multiline = true;
            this._tbU6BodyVerdachtsdiagnose1.Name = "_tbU6BodyVerdachtsdiagnose1";
            this._tbU6BodyVerdachtsdiagnose1.Size = new System.Drawing.Size(60, 24);
            this._tbU6BodyVerdachtsdiagnose1.TabIndex = 0;
            this._tbU6BodyVerdachtsdiagnose1.Tag = "Double;RangeOfValuesB";
            this._tbU6BodyVerdachtsdiagnose1.Leave += new System.EventHandler(this._tbU6BodyVerdachtsdiagnose1_Leave);
            // 
            // _ulU6BodyGesicherteDiagnose4
            // 
            this._ulU6BodyGesicherteDiagnose4.AutoSize = true;
            this._ulU6BodyGesicherteDiagnose4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU6BodyGesicherteDiagnose4.Location = new System.Drawing.Point(9, 117);
            this._ulU6BodyGesicherteDiagnose4.Name = "_ulU6BodyGesicherteDiagnose4";
            this._ulU6BodyGesicherteDiagnose4.Size = new System.Drawing.Size(25, 13);
            this._ulU6BodyGesicherteDiagnose4.TabIndex = 28;
            this._ulU6BodyGesicherteDiagnose4.Text = "ICD";
            this._ulU6BodyGesicherteDiagnose4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _ulU6BodyVerdachtsdiagnose2
            // 
            this._ulU6BodyVerdachtsdiagnose2.AutoSize = true;
            this._ulU6BodyVerdachtsdiagnose2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU6BodyVerdachtsdiagnose2.Location = new System.Drawing.Point(9, 92);
            this._ulU6BodyVerdachtsdiagnose2.Name = "_ulU6BodyVerdachtsdiagnose2";
            this._ulU6BodyVerdachtsdiagnose2.Size = new System.Drawing.Size(25, 13);
            this._ulU6BodyVerdachtsdiagnose2.TabIndex = 25;
            this._ulU6BodyVerdachtsdiagnose2.Text = "ICD";
            this._ulU6BodyVerdachtsdiagnose2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _ulU6BodyGesicherteDiagnose2
            // 
            this._ulU6BodyGesicherteDiagnose2.AutoSize = true;
            this._ulU6BodyGesicherteDiagnose2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU6BodyGesicherteDiagnose2.Location = new System.Drawing.Point(9, 57);
            this._ulU6BodyGesicherteDiagnose2.Name = "_ulU6BodyGesicherteDiagnose2";
            this._ulU6BodyGesicherteDiagnose2.Size = new System.Drawing.Size(25, 13);
            this._ulU6BodyGesicherteDiagnose2.TabIndex = 24;
            this._ulU6BodyGesicherteDiagnose2.Text = "ICD";
            this._ulU6BodyGesicherteDiagnose2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _ulU6BodyVerdachtsdiagnose1
            // 
            this._ulU6BodyVerdachtsdiagnose1.AutoSize = true;
            this._ulU6BodyVerdachtsdiagnose1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU6BodyVerdachtsdiagnose1.Location = new System.Drawing.Point(9, 28);
            this._ulU6BodyVerdachtsdiagnose1.Name = "_ulU6BodyVerdachtsdiagnose1";
            this._ulU6BodyVerdachtsdiagnose1.Size = new System.Drawing.Size(25, 13);
            this._ulU6BodyVerdachtsdiagnose1.TabIndex = 23;
            this._ulU6BodyVerdachtsdiagnose1.Text = "ICD";
            this._ulU6BodyVerdachtsdiagnose1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _ulU6BodyGesicherteDiagnose3
            // 
            this._ulU6BodyGesicherteDiagnose3.AutoSize = true;
            this._ulU6BodyGesicherteDiagnose3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU6BodyGesicherteDiagnose3.Location = new System.Drawing.Point(9, 87);
            this._ulU6BodyGesicherteDiagnose3.Name = "_ulU6BodyGesicherteDiagnose3";
            this._ulU6BodyGesicherteDiagnose3.Size = new System.Drawing.Size(25, 13);
            this._ulU6BodyGesicherteDiagnose3.TabIndex = 26;
            this._ulU6BodyGesicherteDiagnose3.Text = "ICD";
            this._ulU6BodyGesicherteDiagnose3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _ulU6BodyGesicherteDiagnose1
            // 
            this._ulU6BodyGesicherteDiagnose1.AutoSize = true;
            this._ulU6BodyGesicherteDiagnose1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU6BodyGesicherteDiagnose1.Location = new System.Drawing.Point(9, 27);
            this._ulU6BodyGesicherteDiagnose1.Name = "_ulU6BodyGesicherteDiagnose1";
            this._ulU6BodyGesicherteDiagnose1.Size = new System.Drawing.Size(25, 13);
            this._ulU6BodyGesicherteDiagnose1.TabIndex = 22;
            this._ulU6BodyGesicherteDiagnose1.Text = "ICD";
            this._ulU6BodyGesicherteDiagnose1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _ulU6BodyKoerpergewichtG
            // 
            this._ulU6BodyKoerpergewichtG.AutoSize = true;
            this._ulU6BodyKoerpergewichtG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU6BodyKoerpergewichtG.Location = new System.Drawing.Point(23, 54);
            this._ulU6BodyKoerpergewichtG.Name = "_ulU6BodyKoerpergewichtG";
            this._ulU6BodyKoerpergewichtG.Size = new System.Drawing.Size(90, 13);
            this._ulU6BodyKoerpergewichtG.TabIndex = 300;
            this._ulU6BodyKoerpergewichtG.Text = "Körpergewicht (g)";
            this._ulU6BodyKoerpergewichtG.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _ulU6BodyVerdachtsdiagnose4
            // 
            this._ulU6BodyVerdachtsdiagnose4.AutoSize = true;
            this._ulU6BodyVerdachtsdiagnose4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU6BodyVerdachtsdiagnose4.Location = new System.Drawing.Point(9, 220);
            this._ulU6BodyVerdachtsdiagnose4.Name = "_ulU6BodyVerdachtsdiagnose4";
            this._ulU6BodyVerdachtsdiagnose4.Size = new System.Drawing.Size(25, 13);
            this._ulU6BodyVerdachtsdiagnose4.TabIndex = 29;
            this._ulU6BodyVerdachtsdiagnose4.Text = "ICD";
            this._ulU6BodyVerdachtsdiagnose4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _tbU6BodyGesicherteDiagnose1
            // 
            this._tbU6BodyGesicherteDiagnose1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U6BodyGesicherteDiagnose1", true));
            this._tbU6BodyGesicherteDiagnose1.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU6BodyGesicherteDiagnose1.Location = new System.Drawing.Point(105, 23);
            this._tbU6BodyGesicherteDiagnose1.MaxLength = 6;
            this._tbU6BodyGesicherteDiagnose1.Name = "_tbU6BodyGesicherteDiagnose1";
            this._tbU6BodyGesicherteDiagnose1.Size = new System.Drawing.Size(60, 24);
            this._tbU6BodyGesicherteDiagnose1.TabIndex = 0;
            this._tbU6BodyGesicherteDiagnose1.Tag = "Double;RangeOfValuesB";
            this._tbU6BodyGesicherteDiagnose1.Leave += new System.EventHandler(this._tbU6BodyGesicherteDiagnose1_Leave);
            // 
            // _gbU6Bewertung
            // 
            this._gbU6Bewertung.Controls.Add(this._gbVerdachtsdiagnosen);
            this._gbU6Bewertung.Controls.Add(this._gbGesicherteDiagnosen);
            this._gbU6Bewertung.Controls.Add(this._dtpU6BodyGeburtsdatum);
            this._gbU6Bewertung.Controls.Add(this._ulU6BodyGeburtsdatum);
            this._gbU6Bewertung.Controls.Add(this._ulU6KindGeschlecht);
            this._gbU6Bewertung.Controls.Add(this._tbKUHPatientGender);
            this._gbU6Bewertung.Controls.Add(this._chU6BodyImpfungenErfolgt);
            this._gbU6Bewertung.Controls.Add(this._lbU6BodyImpfungenErfolgt);
            this._gbU6Bewertung.Controls.Add(this._dtpU6BodyNaechsterImpftermin);
            this._gbU6Bewertung.Controls.Add(this._ulU6BodyNaechsterImpftermin);
            this._gbU6Bewertung.Controls.Add(this._chU6BodyAufklaerungUeberImpfungenErfolgt);
            this._gbU6Bewertung.Controls.Add(this._lbU6BodyAufklaerungUeberImpfungenErfolgt);
            this._gbU6Bewertung.Controls.Add(this._pnlU6Bewertung);
            this._gbU6Bewertung.Controls.Add(this._tbU6BodyKopfumfangCm);
            this._gbU6Bewertung.Controls.Add(this._ulU6BodyKopfumfangCm);
            this._gbU6Bewertung.Controls.Add(this._tbU6BodyKoerperlaengeCm);
            this._gbU6Bewertung.Controls.Add(this._ulU6BodyKoerperlaengeCm);
            this._gbU6Bewertung.Controls.Add(this._tbU6BodyBemerkungen);
            this._gbU6Bewertung.Controls.Add(this._tbU6BodyKoerpergewichtG);
            this._gbU6Bewertung.Controls.Add(this._ulU6BodyBemerkungen);
            this._gbU6Bewertung.Controls.Add(this._ulU6BodyKoerpergewichtG);
            this._gbU6Bewertung.Location = new System.Drawing.Point(0, 4);
            this._gbU6Bewertung.Name = "_gbU6Bewertung";
            this._gbU6Bewertung.Size = new System.Drawing.Size(755, 768);
            this._gbU6Bewertung.TabIndex = 0;
            this._gbU6Bewertung.TabStop = false;
            this._gbU6Bewertung.Text = "Bewertung";
            // 
            // _gbVerdachtsdiagnosen
            // 
            this._gbVerdachtsdiagnosen.Controls.Add(this._tbU6BodyAbzuklaerendeVerdachtsdiagnoseText4);
            this._gbVerdachtsdiagnosen.Controls.Add(this.label4);
            this._gbVerdachtsdiagnosen.Controls.Add(this._tbU6BodyAbzuklaerendeVerdachtsdiagnoseText3);
            this._gbVerdachtsdiagnosen.Controls.Add(this.label3);
            this._gbVerdachtsdiagnosen.Controls.Add(this._tbU6BodyAbzuklaerendeVerdachtsdiagnoseText2);
            this._gbVerdachtsdiagnosen.Controls.Add(this.label2);
            this._gbVerdachtsdiagnosen.Controls.Add(this._tbU6BodyAbzuklaerendeVerdachtsdiagnoseText1);
            this._gbVerdachtsdiagnosen.Controls.Add(this._tbU6BodyVerdachtsdiagnoseText4);
            this._gbVerdachtsdiagnosen.Controls.Add(this._tbU6BodyVerdachtsdiagnoseText3);
            this._gbVerdachtsdiagnosen.Controls.Add(this._tbU6BodyVerdachtsdiagnoseText2);
            this._gbVerdachtsdiagnosen.Controls.Add(this._tbU6BodyVerdachtsdiagnoseText1);
            this._gbVerdachtsdiagnosen.Controls.Add(this.label1);
            this._gbVerdachtsdiagnosen.Controls.Add(this._tbU6BodyVerdachtsdiagnose4);
            this._gbVerdachtsdiagnosen.Controls.Add(this._tbU6BodyVerdachtsdiagnose3);
            this._gbVerdachtsdiagnosen.Controls.Add(this._tbU6BodyVerdachtsdiagnose2);
            this._gbVerdachtsdiagnosen.Controls.Add(this._tbU6BodyVerdachtsdiagnose1);
            this._gbVerdachtsdiagnosen.Controls.Add(this._ulU6BodyVerdachtsdiagnose4);
            this._gbVerdachtsdiagnosen.Controls.Add(this._ulU6BodyVerdachtsdiagnose3);
            this._gbVerdachtsdiagnosen.Controls.Add(this._ulU6BodyVerdachtsdiagnose2);
            this._gbVerdachtsdiagnosen.Controls.Add(this._ulU6BodyVerdachtsdiagnose1);
            this._gbVerdachtsdiagnosen.Location = new System.Drawing.Point(14, 265);
            this._gbVerdachtsdiagnosen.Name = "_gbVerdachtsdiagnosen";
            this._gbVerdachtsdiagnosen.Size = new System.Drawing.Size(715, 281);
            this._gbVerdachtsdiagnosen.TabIndex = 5;
            this._gbVerdachtsdiagnosen.TabStop = false;
            this._gbVerdachtsdiagnosen.Text = "Verdachtsdiagnosen";
            // 
            // _tbU6BodyAbzuklaerendeVerdachtsdiagnoseText4
            // 
            this._tbU6BodyAbzuklaerendeVerdachtsdiagnoseText4.BackColor = System.Drawing.SystemColors.Window;
            this._tbU6BodyAbzuklaerendeVerdachtsdiagnoseText4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U6BodyAbzuklaerendeVerdachtsdiagnoseText4", true));
            this._tbU6BodyAbzuklaerendeVerdachtsdiagnoseText4.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbU6BodyAbzuklaerendeVerdachtsdiagnoseText4.ForeColor = System.Drawing.SystemColors.WindowText;
            this._tbU6BodyAbzuklaerendeVerdachtsdiagnoseText4.Location = new System.Drawing.Point(105, 246);
            this._tbU6BodyAbzuklaerendeVerdachtsdiagnoseText4.MaxLength = 65;
            this._tbU6BodyAbzuklaerendeVerdachtsdiagnoseText4.Multiline = true;
            this._tbU6BodyAbzuklaerendeVerdachtsdiagnoseText4.Name = "_tbU6BodyAbzuklaerendeVerdachtsdiagnoseText4";
            this._tbU6BodyAbzuklaerendeVerdachtsdiagnoseText4.Size = new System.Drawing.Size(603, 24);
            this._tbU6BodyAbzuklaerendeVerdachtsdiagnoseText4.TabIndex = 7;
            this._tbU6BodyAbzuklaerendeVerdachtsdiagnoseText4.Tag = "Double;RangeOfValuesB";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(9, 252);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(42, 13);
            this.label4.TabIndex = 122;
            this.label4.Text = "Klartext";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _tbU6BodyAbzuklaerendeVerdachtsdiagnoseText3
            // 
            this._tbU6BodyAbzuklaerendeVerdachtsdiagnoseText3.BackColor = System.Drawing.SystemColors.Window;
            this._tbU6BodyAbzuklaerendeVerdachtsdiagnoseText3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U6BodyAbzuklaerendeVerdachtsdiagnoseText3", true));
            this._tbU6BodyAbzuklaerendeVerdachtsdiagnoseText3.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbU6BodyAbzuklaerendeVerdachtsdiagnoseText3.ForeColor = System.Drawing.SystemColors.WindowText;
            this._tbU6BodyAbzuklaerendeVerdachtsdiagnoseText3.Location = new System.Drawing.Point(105, 182);
            this._tbU6BodyAbzuklaerendeVerdachtsdiagnoseText3.MaxLength = 65;
            this._tbU6BodyAbzuklaerendeVerdachtsdiagnoseText3.Multiline = true;
            this._tbU6BodyAbzuklaerendeVerdachtsdiagnoseText3.Name = "_tbU6BodyAbzuklaerendeVerdachtsdiagnoseText3";
            this._tbU6BodyAbzuklaerendeVerdachtsdiagnoseText3.Size = new System.Drawing.Size(603, 24);
            this._tbU6BodyAbzuklaerendeVerdachtsdiagnoseText3.TabIndex = 5;
            this._tbU6BodyAbzuklaerendeVerdachtsdiagnoseText3.Tag = "Double;RangeOfValuesB";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(9, 188);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 13);
            this.label3.TabIndex = 120;
            this.label3.Text = "Klartext";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _tbU6BodyAbzuklaerendeVerdachtsdiagnoseText2
            // 
            this._tbU6BodyAbzuklaerendeVerdachtsdiagnoseText2.BackColor = System.Drawing.SystemColors.Window;
            this._tbU6BodyAbzuklaerendeVerdachtsdiagnoseText2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U6BodyAbzuklaerendeVerdachtsdiagnoseText2", true));
            this._tbU6BodyAbzuklaerendeVerdachtsdiagnoseText2.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbU6BodyAbzuklaerendeVerdachtsdiagnoseText2.ForeColor = System.Drawing.SystemColors.WindowText;
            this._tbU6BodyAbzuklaerendeVerdachtsdiagnoseText2.Location = new System.Drawing.Point(105, 118);
            this._tbU6BodyAbzuklaerendeVerdachtsdiagnoseText2.MaxLength = 65;
            this._tbU6BodyAbzuklaerendeVerdachtsdiagnoseText2.Multiline = true;
            this._tbU6BodyAbzuklaerendeVerdachtsdiagnoseText2.Name = "_tbU6BodyAbzuklaerendeVerdachtsdiagnoseText2";
            this._tbU6BodyAbzuklaerendeVerdachtsdiagnoseText2.Size = new System.Drawing.Size(603, 24);
            this._tbU6BodyAbzuklaerendeVerdachtsdiagnoseText2.TabIndex = 3;
            this._tbU6BodyAbzuklaerendeVerdachtsdiagnoseText2.Tag = "Double;RangeOfValuesB";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(9, 124);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 13);
            this.label2.TabIndex = 118;
            this.label2.Text = "Klartext";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _tbU6BodyAbzuklaerendeVerdachtsdiagnoseText1
            // 
            this._tbU6BodyAbzuklaerendeVerdachtsdiagnoseText1.BackColor = System.Drawing.SystemColors.Window;
            this._tbU6BodyAbzuklaerendeVerdachtsdiagnoseText1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U6BodyAbzuklaerendeVerdachtsdiagnoseText1", true));
            this._tbU6BodyAbzuklaerendeVerdachtsdiagnoseText1.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbU6BodyAbzuklaerendeVerdachtsdiagnoseText1.ForeColor = System.Drawing.SystemColors.WindowText;
            this._tbU6BodyAbzuklaerendeVerdachtsdiagnoseText1.Location = new System.Drawing.Point(105, 54);
            this._tbU6BodyAbzuklaerendeVerdachtsdiagnoseText1.MaxLength = 65;
            this._tbU6BodyAbzuklaerendeVerdachtsdiagnoseText1.Multiline = true;
            this._tbU6BodyAbzuklaerendeVerdachtsdiagnoseText1.Name = "_tbU6BodyAbzuklaerendeVerdachtsdiagnoseText1";
            this._tbU6BodyAbzuklaerendeVerdachtsdiagnoseText1.Size = new System.Drawing.Size(603, 24);
            this._tbU6BodyAbzuklaerendeVerdachtsdiagnoseText1.TabIndex = 1;
            this._tbU6BodyAbzuklaerendeVerdachtsdiagnoseText1.Tag = "Double;RangeOfValuesB";
            // 
            // _tbU6BodyVerdachtsdiagnoseText4
            // 
            this._tbU6BodyVerdachtsdiagnoseText4.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU6BodyVerdachtsdiagnoseText4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U6BodyVerdachtsdiagnoseText4", true));
            this._tbU6BodyVerdachtsdiagnoseText4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbU6BodyVerdachtsdiagnoseText4.ForeColor = System.Drawing.SystemColors.WindowText;
            this._tbU6BodyVerdachtsdiagnoseText4.Location = new System.Drawing.Point(170, 216);
            this._tbU6BodyVerdachtsdiagnoseText4.MaxLength = 255;
            this._tbU6BodyVerdachtsdiagnoseText4.Multiline = true;
            this._tbU6BodyVerdachtsdiagnoseText4.Name = "_tbU6BodyVerdachtsdiagnoseText4";
            this._tbU6BodyVerdachtsdiagnoseText4.ReadOnly = true;
            this._tbU6BodyVerdachtsdiagnoseText4.Size = new System.Drawing.Size(538, 20);
            this._tbU6BodyVerdachtsdiagnoseText4.TabIndex = 108;
            this._tbU6BodyVerdachtsdiagnoseText4.TabStop = false;
            this._tbU6BodyVerdachtsdiagnoseText4.Tag = "Double;RangeOfValuesB";
            // 
            // _tbU6BodyVerdachtsdiagnoseText3
            // 
            this._tbU6BodyVerdachtsdiagnoseText3.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU6BodyVerdachtsdiagnoseText3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U6BodyVerdachtsdiagnoseText3", true));
            this._tbU6BodyVerdachtsdiagnoseText3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbU6BodyVerdachtsdiagnoseText3.ForeColor = System.Drawing.SystemColors.WindowText;
            this._tbU6BodyVerdachtsdiagnoseText3.Location = new System.Drawing.Point(170, 152);
            this._tbU6BodyVerdachtsdiagnoseText3.MaxLength = 255;
            this._tbU6BodyVerdachtsdiagnoseText3.Multiline = true;
            this._tbU6BodyVerdachtsdiagnoseText3.Name = "_tbU6BodyVerdachtsdiagnoseText3";
            this._tbU6BodyVerdachtsdiagnoseText3.ReadOnly = true;
            this._tbU6BodyVerdachtsdiagnoseText3.Size = new System.Drawing.Size(538, 20);
            this._tbU6BodyVerdachtsdiagnoseText3.TabIndex = 107;
            this._tbU6BodyVerdachtsdiagnoseText3.TabStop = false;
            this._tbU6BodyVerdachtsdiagnoseText3.Tag = "Double;RangeOfValuesB";
            // 
            // _tbU6BodyVerdachtsdiagnoseText2
            // 
            this._tbU6BodyVerdachtsdiagnoseText2.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU6BodyVerdachtsdiagnoseText2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U6BodyVerdachtsdiagnoseText2", true));
            this._tbU6BodyVerdachtsdiagnoseText2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbU6BodyVerdachtsdiagnoseText2.ForeColor = System.Drawing.SystemColors.WindowText;
            this._tbU6BodyVerdachtsdiagnoseText2.Location = new System.Drawing.Point(170, 88);
            this._tbU6BodyVerdachtsdiagnoseText2.MaxLength = 255;
            this._tbU6BodyVerdachtsdiagnoseText2.Multiline = true;
            this._tbU6BodyVerdachtsdiagnoseText2.Name = "_tbU6BodyVerdachtsdiagnoseText2";
            this._tbU6BodyVerdachtsdiagnoseText2.ReadOnly = true;
            this._tbU6BodyVerdachtsdiagnoseText2.Size = new System.Drawing.Size(538, 20);
            this._tbU6BodyVerdachtsdiagnoseText2.TabIndex = 106;
            this._tbU6BodyVerdachtsdiagnoseText2.TabStop = false;
            this._tbU6BodyVerdachtsdiagnoseText2.Tag = "Double;RangeOfValuesB";
            // 
            // _tbU6BodyVerdachtsdiagnoseText1
            // 
            this._tbU6BodyVerdachtsdiagnoseText1.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU6BodyVerdachtsdiagnoseText1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U6BodyVerdachtsdiagnoseText1", true));
            this._tbU6BodyVerdachtsdiagnoseText1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbU6BodyVerdachtsdiagnoseText1.ForeColor = System.Drawing.SystemColors.WindowText;
            this._tbU6BodyVerdachtsdiagnoseText1.Location = new System.Drawing.Point(170, 24);
            this._tbU6BodyVerdachtsdiagnoseText1.MaxLength = 255;
            this._tbU6BodyVerdachtsdiagnoseText1.Multiline = true;
            this._tbU6BodyVerdachtsdiagnoseText1.Name = "_tbU6BodyVerdachtsdiagnoseText1";
            this._tbU6BodyVerdachtsdiagnoseText1.ReadOnly = true;
            this._tbU6BodyVerdachtsdiagnoseText1.Size = new System.Drawing.Size(538, 20);
            this._tbU6BodyVerdachtsdiagnoseText1.TabIndex = 105;
            this._tbU6BodyVerdachtsdiagnoseText1.TabStop = false;
            this._tbU6BodyVerdachtsdiagnoseText1.Tag = "Double;RangeOfValuesB";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(9, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 100;
            this.label1.Text = "Klartext";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _ulU6BodyVerdachtsdiagnose3
            // 
            this._ulU6BodyVerdachtsdiagnose3.AutoSize = true;
            this._ulU6BodyVerdachtsdiagnose3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU6BodyVerdachtsdiagnose3.Location = new System.Drawing.Point(9, 156);
            this._ulU6BodyVerdachtsdiagnose3.Name = "_ulU6BodyVerdachtsdiagnose3";
            this._ulU6BodyVerdachtsdiagnose3.Size = new System.Drawing.Size(25, 13);
            this._ulU6BodyVerdachtsdiagnose3.TabIndex = 27;
            this._ulU6BodyVerdachtsdiagnose3.Text = "ICD";
            this._ulU6BodyVerdachtsdiagnose3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _gbGesicherteDiagnosen
            // 
            this._gbGesicherteDiagnosen.Controls.Add(this._tbU6BodyGesicherteDiagnoseText4);
            this._gbGesicherteDiagnosen.Controls.Add(this._tbU6BodyGesicherteDiagnoseText3);
            this._gbGesicherteDiagnosen.Controls.Add(this._tbU6BodyGesicherteDiagnoseText2);
            this._gbGesicherteDiagnosen.Controls.Add(this._tbU6BodyGesicherteDiagnoseText1);
            this._gbGesicherteDiagnosen.Controls.Add(this._tbU6BodyGesicherteDiagnose4);
            this._gbGesicherteDiagnosen.Controls.Add(this._tbU6BodyGesicherteDiagnose3);
            this._gbGesicherteDiagnosen.Controls.Add(this._tbU6BodyGesicherteDiagnose2);
            this._gbGesicherteDiagnosen.Controls.Add(this._tbU6BodyGesicherteDiagnose1);
            this._gbGesicherteDiagnosen.Controls.Add(this._ulU6BodyGesicherteDiagnose4);
            this._gbGesicherteDiagnosen.Controls.Add(this._ulU6BodyGesicherteDiagnose2);
            this._gbGesicherteDiagnosen.Controls.Add(this._ulU6BodyGesicherteDiagnose3);
            this._gbGesicherteDiagnosen.Controls.Add(this._ulU6BodyGesicherteDiagnose1);
            this._gbGesicherteDiagnosen.Location = new System.Drawing.Point(14, 112);
            this._gbGesicherteDiagnosen.Name = "_gbGesicherteDiagnosen";
            this._gbGesicherteDiagnosen.Size = new System.Drawing.Size(715, 148);
            this._gbGesicherteDiagnosen.TabIndex = 4;
            this._gbGesicherteDiagnosen.TabStop = false;
            this._gbGesicherteDiagnosen.Text = "Gesicherte Diagnosen";
            // 
            // _tbU6BodyGesicherteDiagnoseText4
            // 
            this._tbU6BodyGesicherteDiagnoseText4.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU6BodyGesicherteDiagnoseText4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U6BodyGesicherteDiagnoseText4", true));
            this._tbU6BodyGesicherteDiagnoseText4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbU6BodyGesicherteDiagnoseText4.ForeColor = System.Drawing.SystemColors.WindowText;
            this._tbU6BodyGesicherteDiagnoseText4.Location = new System.Drawing.Point(170, 113);
            this._tbU6BodyGesicherteDiagnoseText4.MaxLength = 6;
            this._tbU6BodyGesicherteDiagnoseText4.Name = "_tbU6BodyGesicherteDiagnoseText4";
            this._tbU6BodyGesicherteDiagnoseText4.ReadOnly = true;
            this._tbU6BodyGesicherteDiagnoseText4.Size = new System.Drawing.Size(538, 20);
            this._tbU6BodyGesicherteDiagnoseText4.TabIndex = 104;
            this._tbU6BodyGesicherteDiagnoseText4.TabStop = false;
            this._tbU6BodyGesicherteDiagnoseText4.Tag = "Double;RangeOfValuesB";
            // 
            // _tbU6BodyGesicherteDiagnoseText3
            // 
            this._tbU6BodyGesicherteDiagnoseText3.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU6BodyGesicherteDiagnoseText3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U6BodyGesicherteDiagnoseText3", true));
            this._tbU6BodyGesicherteDiagnoseText3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbU6BodyGesicherteDiagnoseText3.ForeColor = System.Drawing.SystemColors.WindowText;
            this._tbU6BodyGesicherteDiagnoseText3.Location = new System.Drawing.Point(170, 83);
            this._tbU6BodyGesicherteDiagnoseText3.MaxLength = 6;
            this._tbU6BodyGesicherteDiagnoseText3.Name = "_tbU6BodyGesicherteDiagnoseText3";
            this._tbU6BodyGesicherteDiagnoseText3.ReadOnly = true;
            this._tbU6BodyGesicherteDiagnoseText3.Size = new System.Drawing.Size(538, 20);
            this._tbU6BodyGesicherteDiagnoseText3.TabIndex = 103;
            this._tbU6BodyGesicherteDiagnoseText3.TabStop = false;
            this._tbU6BodyGesicherteDiagnoseText3.Tag = "Double;RangeOfValuesB";
            // 
            // _tbU6BodyGesicherteDiagnoseText2
            // 
            this._tbU6BodyGesicherteDiagnoseText2.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU6BodyGesicherteDiagnoseText2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U6BodyGesicherteDiagnoseText2", true));
            this._tbU6BodyGesicherteDiagnoseText2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbU6BodyGesicherteDiagnoseText2.ForeColor = System.Drawing.SystemColors.WindowText;
            this._tbU6BodyGesicherteDiagnoseText2.Location = new System.Drawing.Point(170, 53);
            this._tbU6BodyGesicherteDiagnoseText2.MaxLength = 6;
            this._tbU6BodyGesicherteDiagnoseText2.Name = "_tbU6BodyGesicherteDiagnoseText2";
            this._tbU6BodyGesicherteDiagnoseText2.ReadOnly = true;
            this._tbU6BodyGesicherteDiagnoseText2.Size = new System.Drawing.Size(538, 20);
            this._tbU6BodyGesicherteDiagnoseText2.TabIndex = 102;
            this._tbU6BodyGesicherteDiagnoseText2.TabStop = false;
            this._tbU6BodyGesicherteDiagnoseText2.Tag = "Double;RangeOfValuesB";
            // 
            // _tbU6BodyGesicherteDiagnoseText1
            // 
            this._tbU6BodyGesicherteDiagnoseText1.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU6BodyGesicherteDiagnoseText1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U6BodyGesicherteDiagnoseText1", true));
            this._tbU6BodyGesicherteDiagnoseText1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbU6BodyGesicherteDiagnoseText1.ForeColor = System.Drawing.SystemColors.WindowText;
            this._tbU6BodyGesicherteDiagnoseText1.Location = new System.Drawing.Point(170, 23);
            this._tbU6BodyGesicherteDiagnoseText1.MaxLength = 6;
            this._tbU6BodyGesicherteDiagnoseText1.Name = "_tbU6BodyGesicherteDiagnoseText1";
            this._tbU6BodyGesicherteDiagnoseText1.ReadOnly = true;
            this._tbU6BodyGesicherteDiagnoseText1.Size = new System.Drawing.Size(538, 20);
            this._tbU6BodyGesicherteDiagnoseText1.TabIndex = 101;
            this._tbU6BodyGesicherteDiagnoseText1.TabStop = false;
            this._tbU6BodyGesicherteDiagnoseText1.Tag = "Double;RangeOfValuesB";
            // 
            // _dtpU6BodyGeburtsdatum
            // 
            appearance1.BackColor = System.Drawing.Color.WhiteSmoke;
            this._dtpU6BodyGeburtsdatum.Appearance = appearance1;
            this._dtpU6BodyGeburtsdatum.ImageTransparentColor = System.Drawing.Color.WhiteSmoke;
            this._dtpU6BodyGeburtsdatum.Location = new System.Drawing.Point(411, 19);
            this._dtpU6BodyGeburtsdatum.Name = "_dtpU6BodyGeburtsdatum";
            this._dtpU6BodyGeburtsdatum.ReadOnly = true;
            this._dtpU6BodyGeburtsdatum.Size = new System.Drawing.Size(89, 21);
            this._dtpU6BodyGeburtsdatum.TabIndex = 86;
            this._dtpU6BodyGeburtsdatum.TabStop = false;
            this._dtpU6BodyGeburtsdatum.Value = null;
            // 
            // _ulU6BodyGeburtsdatum
            // 
            this._ulU6BodyGeburtsdatum.AutoSize = true;
            this._ulU6BodyGeburtsdatum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU6BodyGeburtsdatum.Location = new System.Drawing.Point(318, 23);
            this._ulU6BodyGeburtsdatum.Name = "_ulU6BodyGeburtsdatum";
            this._ulU6BodyGeburtsdatum.Size = new System.Drawing.Size(73, 13);
            this._ulU6BodyGeburtsdatum.TabIndex = 89;
            this._ulU6BodyGeburtsdatum.Text = "Geburtsdatum";
            // 
            // _ulU6KindGeschlecht
            // 
            this._ulU6KindGeschlecht.AutoSize = true;
            this._ulU6KindGeschlecht.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU6KindGeschlecht.Location = new System.Drawing.Point(23, 23);
            this._ulU6KindGeschlecht.Name = "_ulU6KindGeschlecht";
            this._ulU6KindGeschlecht.Size = new System.Drawing.Size(61, 13);
            this._ulU6KindGeschlecht.TabIndex = 88;
            this._ulU6KindGeschlecht.Text = "Geschlecht";
            // 
            // _tbKUHPatientGender
            // 
            this._tbKUHPatientGender.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbKUHPatientGender.Location = new System.Drawing.Point(119, 20);
            this._tbKUHPatientGender.Name = "_tbKUHPatientGender";
            this._tbKUHPatientGender.ReadOnly = true;
            this._tbKUHPatientGender.Size = new System.Drawing.Size(20, 20);
            this._tbKUHPatientGender.TabIndex = 87;
            this._tbKUHPatientGender.TabStop = false;
            this._tbKUHPatientGender.Tag = "Integer";
            // 
            // _tbU6BodyKoerpergewichtG
            // 
            this._tbU6BodyKoerpergewichtG.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U6BodyKoerpergewichtG", true));
            this._tbU6BodyKoerpergewichtG.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU6BodyKoerpergewichtG.Location = new System.Drawing.Point(119, 49);
            this._tbU6BodyKoerpergewichtG.MaxLength = 5;
            this._tbU6BodyKoerpergewichtG.Name = "_tbU6BodyKoerpergewichtG";
            this._tbU6BodyKoerpergewichtG.Size = new System.Drawing.Size(60, 24);
            this._tbU6BodyKoerpergewichtG.TabIndex = 0;
            this._tbU6BodyKoerpergewichtG.Tag = "Double;RangeOfValuesB";
            // 
            // _ulU6BodyBemerkungen
            // 
            this._ulU6BodyBemerkungen.AutoSize = true;
            this._ulU6BodyBemerkungen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU6BodyBemerkungen.Location = new System.Drawing.Point(23, 694);
            this._ulU6BodyBemerkungen.Name = "_ulU6BodyBemerkungen";
            this._ulU6BodyBemerkungen.Size = new System.Drawing.Size(73, 13);
            this._ulU6BodyBemerkungen.TabIndex = 30;
            this._ulU6BodyBemerkungen.Text = "Bemerkungen";
            this._ulU6BodyBemerkungen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _tipDiagnose
            // 
            this._tipDiagnose.AutomaticDelay = 150;
            this._tipDiagnose.AutoPopDelay = 10000;
            this._tipDiagnose.InitialDelay = 150;
            this._tipDiagnose.ReshowDelay = 10;
            // 
            // U6BewertungUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gbU6Bewertung);
            this.Name = "U6BewertungUC";
            this.Size = new System.Drawing.Size(755, 775);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this._pnlU6Bewertung.ResumeLayout(false);
            this._pnlU6Bewertung.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpU6BodyNaechsterImpftermin)).EndInit();
            this._gbU6Bewertung.ResumeLayout(false);
            this._gbU6Bewertung.PerformLayout();
            this._gbVerdachtsdiagnosen.ResumeLayout(false);
            this._gbVerdachtsdiagnosen.PerformLayout();
            this._gbGesicherteDiagnosen.ResumeLayout(false);
            this._gbGesicherteDiagnosen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpU6BodyGeburtsdatum)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox _tbU6BodyKopfumfangCm;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.Label _ulU6BodyKopfumfangCm;
        private System.Windows.Forms.TextBox _tbU6BodyKoerperlaengeCm;
        private System.Windows.Forms.Label _ulU6BodyKoerperlaengeCm;
        private System.Windows.Forms.TextBox _tbU6BodyBemerkungen;
        private System.Windows.Forms.TextBox _tbU6BodyGesicherteDiagnose4;
        private System.Windows.Forms.TextBox _tbU6BodyGesicherteDiagnose3;
        private System.Windows.Forms.TextBox _tbU6BodyGesicherteDiagnose2;
        private System.Windows.Forms.TextBox _tbU6BodyVerdachtsdiagnose4;
        private System.Windows.Forms.Panel _pnlU6Bewertung;
        private System.Windows.Forms.CheckBox _chU6BodyGesamteindruck;
        private System.Windows.Forms.CheckBox _chU6BodyImpfungenErfolgt;
        private System.Windows.Forms.Label _lbU6BodyImpfungenErfolgt;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpU6BodyNaechsterImpftermin;
        private Infragistics.Win.Misc.UltraLabel _ulU6BodyNaechsterImpftermin;
        private System.Windows.Forms.CheckBox _chU6BodyAufklaerungUeberImpfungenErfolgt;
        private System.Windows.Forms.Label _lbU6BodyAufklaerungUeberImpfungenErfolgt;
        private System.Windows.Forms.TextBox _tbU6BodyVerdachtsdiagnose3;
        private System.Windows.Forms.TextBox _tbU6BodyVerdachtsdiagnose2;
        private System.Windows.Forms.TextBox _tbU6BodyVerdachtsdiagnose1;
        private System.Windows.Forms.Label _ulU6BodyGesicherteDiagnose4;
        private System.Windows.Forms.Label _ulU6BodyVerdachtsdiagnose2;
        private System.Windows.Forms.Label _ulU6BodyGesicherteDiagnose2;
        private System.Windows.Forms.Label _ulU6BodyVerdachtsdiagnose1;
        private System.Windows.Forms.Label _ulU6BodyGesicherteDiagnose3;
        private System.Windows.Forms.Label _ulU6BodyGesicherteDiagnose1;
        private System.Windows.Forms.Label _ulU6BodyKoerpergewichtG;
        private System.Windows.Forms.Label _ulU6BodyVerdachtsdiagnose4;
        private System.Windows.Forms.TextBox _tbU6BodyGesicherteDiagnose1;
        private System.Windows.Forms.GroupBox _gbU6Bewertung;
        private System.Windows.Forms.TextBox _tbU6BodyKoerpergewichtG;
        private System.Windows.Forms.Label _ulU6BodyVerdachtsdiagnose3;
        private System.Windows.Forms.Label _ulU6BodyBemerkungen;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpU6BodyGeburtsdatum;
        private System.Windows.Forms.Label _ulU6BodyGeburtsdatum;
        private System.Windows.Forms.Label _ulU6KindGeschlecht;
        private System.Windows.Forms.TextBox _tbKUHPatientGender;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox _tbU6BodyGesicherteDiagnoseText4;
        private System.Windows.Forms.TextBox _tbU6BodyGesicherteDiagnoseText3;
        private System.Windows.Forms.TextBox _tbU6BodyGesicherteDiagnoseText2;
        private System.Windows.Forms.TextBox _tbU6BodyGesicherteDiagnoseText1;
        private System.Windows.Forms.TextBox _tbU6BodyVerdachtsdiagnoseText4;
        private System.Windows.Forms.TextBox _tbU6BodyVerdachtsdiagnoseText3;
        private System.Windows.Forms.TextBox _tbU6BodyVerdachtsdiagnoseText2;
        private System.Windows.Forms.TextBox _tbU6BodyVerdachtsdiagnoseText1;
        private System.Windows.Forms.TextBox _tbU6BodyAbzuklaerendeVerdachtsdiagnoseText1;
        private System.Windows.Forms.TextBox _tbU6BodyAbzuklaerendeVerdachtsdiagnoseText2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox _tbU6BodyAbzuklaerendeVerdachtsdiagnoseText4;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox _tbU6BodyAbzuklaerendeVerdachtsdiagnoseText3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ToolTip _tipDiagnose;
        private System.Windows.Forms.GroupBox _gbGesicherteDiagnosen;
        private System.Windows.Forms.GroupBox _gbVerdachtsdiagnosen;
    }
}
