namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    partial class U8BewertungUC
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this._tbU8BodyKopfumfangCm = new System.Windows.Forms.TextBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._ulU8BodyKopfumfangCm = new System.Windows.Forms.Label();
            this._tbU8BodyKoerperlaengeCm = new System.Windows.Forms.TextBox();
            this._ulU8BodyKoerperlaengeCm = new System.Windows.Forms.Label();
            this._tbU8BodyBemerkungen = new System.Windows.Forms.TextBox();
            this._tbU8BodyGesicherteDiagnose4 = new System.Windows.Forms.TextBox();
            this._tbU8BodyGesicherteDiagnose3 = new System.Windows.Forms.TextBox();
            this._tbU8BodyGesicherteDiagnose2 = new System.Windows.Forms.TextBox();
            this._tbU8BodyVerdachtsdiagnose4 = new System.Windows.Forms.TextBox();
            this._pnlU8Bewertung = new System.Windows.Forms.Panel();
            this._chU8BodyGesamteindruck = new System.Windows.Forms.CheckBox();
            this._chU8BodyImpfungenErfolgt = new System.Windows.Forms.CheckBox();
            this._lbU8BodyImpfungenErfolgt = new System.Windows.Forms.Label();
            this._dtpU8BodyNaechsterImpftermin = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._ulU8BodyNaechsterImpftermin = new Infragistics.Win.Misc.UltraLabel();
            this._chU8BodyAufklaerungUeberImpfungenErfolgt = new System.Windows.Forms.CheckBox();
            this._lbU8BodyAufklaerungUeberImpfungenErfolgt = new System.Windows.Forms.Label();
            this._tbU8BodyVerdachtsdiagnose3 = new System.Windows.Forms.TextBox();
            this._tbU8BodyVerdachtsdiagnose2 = new System.Windows.Forms.TextBox();
            this._tbU8BodyVerdachtsdiagnose1 = new System.Windows.Forms.TextBox();
            this._ulU8BodyGesicherteDiagnose4 = new System.Windows.Forms.Label();
            this._ulU8BodyVerdachtsdiagnose2 = new System.Windows.Forms.Label();
            this._ulU8BodyGesicherteDiagnose2 = new System.Windows.Forms.Label();
            this._ulU8BodyVerdachtsdiagnose1 = new System.Windows.Forms.Label();
            this._ulU8BodyGesicherteDiagnose3 = new System.Windows.Forms.Label();
            this._ulU8BodyGesicherteDiagnose1 = new System.Windows.Forms.Label();
            this._ulU8BodyKoerpergewichtG = new System.Windows.Forms.Label();
            this._ulU8BodyVerdachtsdiagnose4 = new System.Windows.Forms.Label();
            this._tbU8BodyGesicherteDiagnose1 = new System.Windows.Forms.TextBox();
            this._gbU8Bewertung = new System.Windows.Forms.GroupBox();
            this._gpGesicherteDiagnosen = new System.Windows.Forms.GroupBox();
            this._tbU8BodyGesicherteDiagnoseText4 = new System.Windows.Forms.TextBox();
            this._tbU8BodyGesicherteDiagnoseText3 = new System.Windows.Forms.TextBox();
            this._tbU8BodyGesicherteDiagnoseText2 = new System.Windows.Forms.TextBox();
            this._tbU8BodyGesicherteDiagnoseText1 = new System.Windows.Forms.TextBox();
            this._gbVerdachtsdiagnosen = new System.Windows.Forms.GroupBox();
            this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText4 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText3 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText2 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText1 = new System.Windows.Forms.TextBox();
            this._tbU8BodyVerdachtsdiagnoseText4 = new System.Windows.Forms.TextBox();
            this._tbU8BodyVerdachtsdiagnoseText3 = new System.Windows.Forms.TextBox();
            this._tbU8BodyVerdachtsdiagnoseText2 = new System.Windows.Forms.TextBox();
            this._tbU8BodyVerdachtsdiagnoseText1 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this._ulU8BodyVerdachtsdiagnose3 = new System.Windows.Forms.Label();
            this._dtpU8BodyGeburtsdatum = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._ulU8BodyGeburtsdatum = new System.Windows.Forms.Label();
            this._ulU8KindGeschlecht = new System.Windows.Forms.Label();
            this._tbKUHPatientGender = new System.Windows.Forms.TextBox();
            this._tbU8BodyKoerpergewichtG = new System.Windows.Forms.TextBox();
            this._ulU8BodyBemerkungen = new System.Windows.Forms.Label();
            this._tipDiagnose = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this._pnlU8Bewertung.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpU8BodyNaechsterImpftermin)).BeginInit();
            this._gbU8Bewertung.SuspendLayout();
            this._gpGesicherteDiagnosen.SuspendLayout();
            this._gbVerdachtsdiagnosen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpU8BodyGeburtsdatum)).BeginInit();
            this.SuspendLayout();
            // 
            // _tbU8BodyKopfumfangCm
            // 
            this._tbU8BodyKopfumfangCm.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U8BodyKopfumfangCm", true));
            this._tbU8BodyKopfumfangCm.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU8BodyKopfumfangCm.Location = new System.Drawing.Point(704, 49);
            this._tbU8BodyKopfumfangCm.MaxLength = 2;
            this._tbU8BodyKopfumfangCm.Name = "_tbU8BodyKopfumfangCm";
            this._tbU8BodyKopfumfangCm.Size = new System.Drawing.Size(25, 24);
            this._tbU8BodyKopfumfangCm.TabIndex = 2;
            this._tbU8BodyKopfumfangCm.Tag = "Double";
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U8BO);
            // 
            // _ulU8BodyKopfumfangCm
            // 
            this._ulU8BodyKopfumfangCm.AutoSize = true;
            this._ulU8BodyKopfumfangCm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU8BodyKopfumfangCm.Location = new System.Drawing.Point(611, 54);
            this._ulU8BodyKopfumfangCm.Name = "_ulU8BodyKopfumfangCm";
            this._ulU8BodyKopfumfangCm.Size = new System.Drawing.Size(87, 13);
            this._ulU8BodyKopfumfangCm.TabIndex = 300;
            this._ulU8BodyKopfumfangCm.Text = "Kopfumfang (cm)";
            // 
            // _tbU8BodyKoerperlaengeCm
            // 
            this._tbU8BodyKoerperlaengeCm.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U8BodyKoerperlaengeCm", true));
            this._tbU8BodyKoerperlaengeCm.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU8BodyKoerperlaengeCm.Location = new System.Drawing.Point(408, 49);
            this._tbU8BodyKoerperlaengeCm.MaxLength = 3;
            this._tbU8BodyKoerperlaengeCm.Name = "_tbU8BodyKoerperlaengeCm";
            this._tbU8BodyKoerperlaengeCm.Size = new System.Drawing.Size(38, 24);
            this._tbU8BodyKoerperlaengeCm.TabIndex = 1;
            this._tbU8BodyKoerperlaengeCm.Tag = "Double";
            // 
            // _ulU8BodyKoerperlaengeCm
            // 
            this._ulU8BodyKoerperlaengeCm.AutoSize = true;
            this._ulU8BodyKoerperlaengeCm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU8BodyKoerperlaengeCm.Location = new System.Drawing.Point(315, 54);
            this._ulU8BodyKoerperlaengeCm.Name = "_ulU8BodyKoerperlaengeCm";
            this._ulU8BodyKoerperlaengeCm.Size = new System.Drawing.Size(87, 13);
            this._ulU8BodyKoerperlaengeCm.TabIndex = 300;
            this._ulU8BodyKoerperlaengeCm.Text = "Körperlänge (cm)";
            // 
            // _tbU8BodyBemerkungen
            // 
            this._tbU8BodyBemerkungen.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U8BodyBemerkungen", true));
            this._tbU8BodyBemerkungen.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU8BodyBemerkungen.Location = new System.Drawing.Point(119, 689);
            this._tbU8BodyBemerkungen.MaxLength = 250;
            this._tbU8BodyBemerkungen.Multiline = true;
            this._tbU8BodyBemerkungen.Name = "_tbU8BodyBemerkungen";
            this._tbU8BodyBemerkungen.Size = new System.Drawing.Size(610, 74);
            this._tbU8BodyBemerkungen.TabIndex = 9;
            this._tbU8BodyBemerkungen.Tag = "Double;RangeOfValuesB";
            // 
            // _tbU8BodyGesicherteDiagnose4
            // 
            this._tbU8BodyGesicherteDiagnose4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U8BodyGesicherteDiagnose4", true));
            this._tbU8BodyGesicherteDiagnose4.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU8BodyGesicherteDiagnose4.Location = new System.Drawing.Point(105, 113);
            this._tbU8BodyGesicherteDiagnose4.MaxLength = 6;
            this._tbU8BodyGesicherteDiagnose4.Name = "_tbU8BodyGesicherteDiagnose4";
            this._tbU8BodyGesicherteDiagnose4.Size = new System.Drawing.Size(60, 24);
            this._tbU8BodyGesicherteDiagnose4.TabIndex = 3;
            this._tbU8BodyGesicherteDiagnose4.Tag = "Double;RangeOfValuesB";
            this._tbU8BodyGesicherteDiagnose4.Leave += new System.EventHandler(this._tbU8BodyGesicherteDiagnose4_Leave);
            // 
            // _tbU8BodyGesicherteDiagnose3
            // 
            this._tbU8BodyGesicherteDiagnose3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U8BodyGesicherteDiagnose3", true));
            this._tbU8BodyGesicherteDiagnose3.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU8BodyGesicherteDiagnose3.Location = new System.Drawing.Point(105, 83);
            this._tbU8BodyGesicherteDiagnose3.MaxLength = 6;
            this._tbU8BodyGesicherteDiagnose3.Name = "_tbU8BodyGesicherteDiagnose3";
            this._tbU8BodyGesicherteDiagnose3.Size = new System.Drawing.Size(60, 24);
            this._tbU8BodyGesicherteDiagnose3.TabIndex = 2;
            this._tbU8BodyGesicherteDiagnose3.Tag = "Double;RangeOfValuesB";
            this._tbU8BodyGesicherteDiagnose3.Leave += new System.EventHandler(this._tbU8BodyGesicherteDiagnose3_Leave);
            // 
            // _tbU8BodyGesicherteDiagnose2
            // 
            this._tbU8BodyGesicherteDiagnose2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U8BodyGesicherteDiagnose2", true));
            this._tbU8BodyGesicherteDiagnose2.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU8BodyGesicherteDiagnose2.Location = new System.Drawing.Point(105, 53);
            this._tbU8BodyGesicherteDiagnose2.MaxLength = 6;
            this._tbU8BodyGesicherteDiagnose2.Name = "_tbU8BodyGesicherteDiagnose2";
            this._tbU8BodyGesicherteDiagnose2.Size = new System.Drawing.Size(60, 24);
            this._tbU8BodyGesicherteDiagnose2.TabIndex = 1;
            this._tbU8BodyGesicherteDiagnose2.Tag = "Double;RangeOfValuesB";
            this._tbU8BodyGesicherteDiagnose2.Leave += new System.EventHandler(this._tbU8BodyGesicherteDiagnose2_Leave);
            // 
            // _tbU8BodyVerdachtsdiagnose4
            // 
            this._tbU8BodyVerdachtsdiagnose4.BackColor = System.Drawing.SystemColors.Window;
            this._tbU8BodyVerdachtsdiagnose4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U8BodyVerdachtsdiagnose4", true));
            this._tbU8BodyVerdachtsdiagnose4.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbU8BodyVerdachtsdiagnose4.Location = new System.Drawing.Point(105, 216);
            this._tbU8BodyVerdachtsdiagnose4.MaxLength = 255;
            this._tbU8BodyVerdachtsdiagnose4.Multiline = true;
            this._tbU8BodyVerdachtsdiagnose4.Name = "_tbU8BodyVerdachtsdiagnose4";
            this._tbU8BodyVerdachtsdiagnose4.Size = new System.Drawing.Size(60, 24);
            this._tbU8BodyVerdachtsdiagnose4.TabIndex = 6;
            this._tbU8BodyVerdachtsdiagnose4.Tag = "Double;RangeOfValuesB";
            this._tbU8BodyVerdachtsdiagnose4.Leave += new System.EventHandler(this._tbU8BodyVerdachtsdiagnose4_Leave);
            // 
            // _pnlU8Bewertung
            // 
            this._pnlU8Bewertung.BackColor = System.Drawing.Color.SandyBrown;
            this._pnlU8Bewertung.Controls.Add(this._chU8BodyGesamteindruck);
            this._pnlU8Bewertung.Location = new System.Drawing.Point(14, 81);
            this._pnlU8Bewertung.Name = "_pnlU8Bewertung";
            this._pnlU8Bewertung.Size = new System.Drawing.Size(715, 25);
            this._pnlU8Bewertung.TabIndex = 3;
            // 
            // _chU8BodyGesamteindruck
            // 
            this._chU8BodyGesamteindruck.AutoSize = true;
            this._chU8BodyGesamteindruck.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodyGesamteindruck", true));
            this._chU8BodyGesamteindruck.ForeColor = System.Drawing.Color.Black;
            this._chU8BodyGesamteindruck.Location = new System.Drawing.Point(12, 5);
            this._chU8BodyGesamteindruck.Name = "_chU8BodyGesamteindruck";
            this._chU8BodyGesamteindruck.Size = new System.Drawing.Size(241, 17);
            this._chU8BodyGesamteindruck.TabIndex = 3;
            this._chU8BodyGesamteindruck.Text = "Gesamteindruck: Kind altersgemäß entwickelt";
            this._chU8BodyGesamteindruck.UseVisualStyleBackColor = true;
            // 
            // _chU8BodyImpfungenErfolgt
            // 
            this._chU8BodyImpfungenErfolgt.AutoSize = true;
            this._chU8BodyImpfungenErfolgt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodyImpfungenErfolgt", true));
            this._chU8BodyImpfungenErfolgt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._chU8BodyImpfungenErfolgt.Location = new System.Drawing.Point(119, 597);
            this._chU8BodyImpfungenErfolgt.Name = "_chU8BodyImpfungenErfolgt";
            this._chU8BodyImpfungenErfolgt.Size = new System.Drawing.Size(15, 14);
            this._chU8BodyImpfungenErfolgt.TabIndex = 7;
            this._chU8BodyImpfungenErfolgt.UseVisualStyleBackColor = true;
            // 
            // _lbU8BodyImpfungenErfolgt
            // 
            this._lbU8BodyImpfungenErfolgt.AutoSize = true;
            this._lbU8BodyImpfungenErfolgt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lbU8BodyImpfungenErfolgt.Location = new System.Drawing.Point(23, 597);
            this._lbU8BodyImpfungenErfolgt.Name = "_lbU8BodyImpfungenErfolgt";
            this._lbU8BodyImpfungenErfolgt.Size = new System.Drawing.Size(64, 39);
            this._lbU8BodyImpfungenErfolgt.TabIndex = 300;
            this._lbU8BodyImpfungenErfolgt.Text = "Impfungen \r\naltersentspr.\r\nerfolgt";
            // 
            // _dtpU8BodyNaechsterImpftermin
            // 
            this._dtpU8BodyNaechsterImpftermin.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U8BodyNaechsterImpftermin", true));
            this._dtpU8BodyNaechsterImpftermin.Location = new System.Drawing.Point(119, 649);
            this._dtpU8BodyNaechsterImpftermin.Name = "_dtpU8BodyNaechsterImpftermin";
            this._dtpU8BodyNaechsterImpftermin.Size = new System.Drawing.Size(86, 21);
            this._dtpU8BodyNaechsterImpftermin.TabIndex = 8;
            this._dtpU8BodyNaechsterImpftermin.Value = null;
            // 
            // _ulU8BodyNaechsterImpftermin
            // 
            this._ulU8BodyNaechsterImpftermin.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ulU8BodyNaechsterImpftermin.Location = new System.Drawing.Point(23, 649);
            this._ulU8BodyNaechsterImpftermin.Name = "_ulU8BodyNaechsterImpftermin";
            this._ulU8BodyNaechsterImpftermin.Size = new System.Drawing.Size(83, 25);
            this._ulU8BodyNaechsterImpftermin.TabIndex = 300;
            this._ulU8BodyNaechsterImpftermin.Text = "Nächster Impftermin";
            // 
            // _chU8BodyAufklaerungUeberImpfungenErfolgt
            // 
            this._chU8BodyAufklaerungUeberImpfungenErfolgt.AutoSize = true;
            this._chU8BodyAufklaerungUeberImpfungenErfolgt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodyAufklaerungUeberImpfungenErfolgt", true));
            this._chU8BodyAufklaerungUeberImpfungenErfolgt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._chU8BodyAufklaerungUeberImpfungenErfolgt.Location = new System.Drawing.Point(119, 559);
            this._chU8BodyAufklaerungUeberImpfungenErfolgt.Name = "_chU8BodyAufklaerungUeberImpfungenErfolgt";
            this._chU8BodyAufklaerungUeberImpfungenErfolgt.Size = new System.Drawing.Size(15, 14);
            this._chU8BodyAufklaerungUeberImpfungenErfolgt.TabIndex = 6;
            this._chU8BodyAufklaerungUeberImpfungenErfolgt.UseVisualStyleBackColor = true;
            // 
            // _lbU8BodyAufklaerungUeberImpfungenErfolgt
            // 
            this._lbU8BodyAufklaerungUeberImpfungenErfolgt.AutoSize = true;
            this._lbU8BodyAufklaerungUeberImpfungenErfolgt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lbU8BodyAufklaerungUeberImpfungenErfolgt.Location = new System.Drawing.Point(23, 559);
            this._lbU8BodyAufklaerungUeberImpfungenErfolgt.Name = "_lbU8BodyAufklaerungUeberImpfungenErfolgt";
            this._lbU8BodyAufklaerungUeberImpfungenErfolgt.Size = new System.Drawing.Size(85, 26);
            this._lbU8BodyAufklaerungUeberImpfungenErfolgt.TabIndex = 300;
            this._lbU8BodyAufklaerungUeberImpfungenErfolgt.Text = "Aufklärung über \r\nImpfungen";
            // 
            // _tbU8BodyVerdachtsdiagnose3
            // 
            this._tbU8BodyVerdachtsdiagnose3.BackColor = System.Drawing.SystemColors.Window;
            this._tbU8BodyVerdachtsdiagnose3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U8BodyVerdachtsdiagnose3", true));
            this._tbU8BodyVerdachtsdiagnose3.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbU8BodyVerdachtsdiagnose3.Location = new System.Drawing.Point(105, 152);
            this._tbU8BodyVerdachtsdiagnose3.MaxLength = 255;
            this._tbU8BodyVerdachtsdiagnose3.Multiline = true;
            this._tbU8BodyVerdachtsdiagnose3.Name = "_tbU8BodyVerdachtsdiagnose3";
            this._tbU8BodyVerdachtsdiagnose3.Size = new System.Drawing.Size(60, 24);
            this._tbU8BodyVerdachtsdiagnose3.TabIndex = 4;
            this._tbU8BodyVerdachtsdiagnose3.Tag = "Double;RangeOfValuesB";
            this._tbU8BodyVerdachtsdiagnose3.Leave += new System.EventHandler(this._tbU8BodyVerdachtsdiagnose3_Leave);
            // 
            // _tbU8BodyVerdachtsdiagnose2
            // 
            this._tbU8BodyVerdachtsdiagnose2.BackColor = System.Drawing.SystemColors.Window;
            this._tbU8BodyVerdachtsdiagnose2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U8BodyVerdachtsdiagnose2", true));
            this._tbU8BodyVerdachtsdiagnose2.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbU8BodyVerdachtsdiagnose2.Location = new System.Drawing.Point(105, 88);
            this._tbU8BodyVerdachtsdiagnose2.MaxLength = 255;
            this._tbU8BodyVerdachtsdiagnose2.Multiline = true;
            this._tbU8BodyVerdachtsdiagnose2.Name = "_tbU8BodyVerdachtsdiagnose2";
            this._tbU8BodyVerdachtsdiagnose2.Size = new System.Drawing.Size(60, 24);
            this._tbU8BodyVerdachtsdiagnose2.TabIndex = 2;
            this._tbU8BodyVerdachtsdiagnose2.Tag = "Double;RangeOfValuesB";
            this._tbU8BodyVerdachtsdiagnose2.Leave += new System.EventHandler(this._tbU8BodyVerdachtsdiagnose2_Leave);
            // 
            // _tbU8BodyVerdachtsdiagnose1
            // 
            this._tbU8BodyVerdachtsdiagnose1.BackColor = System.Drawing.SystemColors.Window;
            this._tbU8BodyVerdachtsdiagnose1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U8BodyVerdachtsdiagnose1", true));
            this._tbU8BodyVerdachtsdiagnose1.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbU8BodyVerdachtsdiagnose1.Location = new System.Drawing.Point(105, 24);
            this._tbU8BodyVerdachtsdiagnose1.MaxLength = 255;
            this._tbU8BodyVerdachtsdiagnose1.Multiline = true;
            this._tbU8BodyVerdachtsdiagnose1.Name = "_tbU8BodyVerdachtsdiagnose1";
            this._tbU8BodyVerdachtsdiagnose1.Size = new System.Drawing.Size(60, 24);
            this._tbU8BodyVerdachtsdiagnose1.TabIndex = 0;
            this._tbU8BodyVerdachtsdiagnose1.Tag = "Double;RangeOfValuesB";
            this._tbU8BodyVerdachtsdiagnose1.Leave += new System.EventHandler(this._tbU8BodyVerdachtsdiagnose1_Leave);
            // 
            // _ulU8BodyGesicherteDiagnose4
            // 
            this._ulU8BodyGesicherteDiagnose4.AutoSize = true;
            this._ulU8BodyGesicherteDiagnose4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU8BodyGesicherteDiagnose4.Location = new System.Drawing.Point(9, 117);
            this._ulU8BodyGesicherteDiagnose4.Name = "_ulU8BodyGesicherteDiagnose4";
            this._ulU8BodyGesicherteDiagnose4.Size = new System.Drawing.Size(25, 13);
            this._ulU8BodyGesicherteDiagnose4.TabIndex = 28;
            this._ulU8BodyGesicherteDiagnose4.Text = "ICD";
            this._ulU8BodyGesicherteDiagnose4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _ulU8BodyVerdachtsdiagnose2
            // 
            this._ulU8BodyVerdachtsdiagnose2.AutoSize = true;
            this._ulU8BodyVerdachtsdiagnose2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU8BodyVerdachtsdiagnose2.Location = new System.Drawing.Point(9, 92);
            this._ulU8BodyVerdachtsdiagnose2.Name = "_ulU8BodyVerdachtsdiagnose2";
            this._ulU8BodyVerdachtsdiagnose2.Size = new System.Drawing.Size(25, 13);
            this._ulU8BodyVerdachtsdiagnose2.TabIndex = 25;
            this._ulU8BodyVerdachtsdiagnose2.Text = "ICD";
            this._ulU8BodyVerdachtsdiagnose2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _ulU8BodyGesicherteDiagnose2
            // 
            this._ulU8BodyGesicherteDiagnose2.AutoSize = true;
            this._ulU8BodyGesicherteDiagnose2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU8BodyGesicherteDiagnose2.Location = new System.Drawing.Point(9, 57);
            this._ulU8BodyGesicherteDiagnose2.Name = "_ulU8BodyGesicherteDiagnose2";
            this._ulU8BodyGesicherteDiagnose2.Size = new System.Drawing.Size(25, 13);
            this._ulU8BodyGesicherteDiagnose2.TabIndex = 24;
            this._ulU8BodyGesicherteDiagnose2.Text = "ICD";
            this._ulU8BodyGesicherteDiagnose2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _ulU8BodyVerdachtsdiagnose1
            // 
            this._ulU8BodyVerdachtsdiagnose1.AutoSize = true;
            this._ulU8BodyVerdachtsdiagnose1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU8BodyVerdachtsdiagnose1.Location = new System.Drawing.Point(9, 28);
            this._ulU8BodyVerdachtsdiagnose1.Name = "_ulU8BodyVerdachtsdiagnose1";
            this._ulU8BodyVerdachtsdiagnose1.Size = new System.Drawing.Size(25, 13);
            this._ulU8BodyVerdachtsdiagnose1.TabIndex = 23;
            this._ulU8BodyVerdachtsdiagnose1.Text = "ICD";
            this._ulU8BodyVerdachtsdiagnose1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _ulU8BodyGesicherteDiagnose3
            // 
            this._ulU8BodyGesicherteDiagnose3.AutoSize = true;
            this._ulU8BodyGesicherteDiagnose3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU8BodyGesicherteDiagnose3.Location = new System.Drawing.Point(9, 87);
            this._ulU8BodyGesicherteDiagnose3.Name = "_ulU8BodyGesicherteDiagnose3";
            this._ulU8BodyGesicherteDiagnose3.Size = new System.Drawing.Size(25, 13);
            this._ulU8BodyGesicherteDiagnose3.TabIndex = 26;
            this._ulU8BodyGesicherteDiagnose3.Text = "ICD";
            this._ulU8BodyGesicherteDiagnose3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _ulU8BodyGesicherteDiagnose1
            // 
            this._ulU8BodyGesicherteDiagnose1.AutoSize = true;
            this._ulU8BodyGesicherteDiagnose1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU8BodyGesicherteDiagnose1.Location = new System.Drawing.Point(9, 27);
            this._ulU8BodyGesicherteDiagnose1.Name = "_ulU8BodyGesicherteDiagnose1";
            this._ulU8BodyGesicherteDiagnose1.Size = new System.Drawing.Size(25, 13);
            this._ulU8BodyGesicherteDiagnose1.TabIndex = 22;
            this._ulU8BodyGesicherteDiagnose1.Text = "ICD";
            this._ulU8BodyGesicherteDiagnose1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _ulU8BodyKoerpergewichtG
            // 
            this._ulU8BodyKoerpergewichtG.AutoSize = true;
            this._ulU8BodyKoerpergewichtG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU8BodyKoerpergewichtG.Location = new System.Drawing.Point(23, 54);
            this._ulU8BodyKoerpergewichtG.Name = "_ulU8BodyKoerpergewichtG";
            this._ulU8BodyKoerpergewichtG.Size = new System.Drawing.Size(90, 13);
            this._ulU8BodyKoerpergewichtG.TabIndex = 300;
            this._ulU8BodyKoerpergewichtG.Text = "Körpergewicht (g)";
            this._ulU8BodyKoerpergewichtG.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _ulU8BodyVerdachtsdiagnose4
            // 
            this._ulU8BodyVerdachtsdiagnose4.AutoSize = true;
            this._ulU8BodyVerdachtsdiagnose4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU8BodyVerdachtsdiagnose4.Location = new System.Drawing.Point(9, 220);
            this._ulU8BodyVerdachtsdiagnose4.Name = "_ulU8BodyVerdachtsdiagnose4";
            this._ulU8BodyVerdachtsdiagnose4.Size = new System.Drawing.Size(25, 13);
            this._ulU8BodyVerdachtsdiagnose4.TabIndex = 29;
            this._ulU8BodyVerdachtsdiagnose4.Text = "ICD";
            this._ulU8BodyVerdachtsdiagnose4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _tbU8BodyGesicherteDiagnose1
            // 
            this._tbU8BodyGesicherteDiagnose1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U8BodyGesicherteDiagnose1", true));
            this._tbU8BodyGesicherteDiagnose1.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU8BodyGesicherteDiagnose1.Location = new System.Drawing.Point(105, 23);
            this._tbU8BodyGesicherteDiagnose1.MaxLength = 6;
            this._tbU8BodyGesicherteDiagnose1.Name = "_tbU8BodyGesicherteDiagnose1";
            this._tbU8BodyGesicherteDiagnose1.Size = new System.Drawing.Size(60, 24);
            this._tbU8BodyGesicherteDiagnose1.TabIndex = 0;
            this._tbU8BodyGesicherteDiagnose1.Tag = "Double;RangeOfValuesB";
            this._tbU8BodyGesicherteDiagnose1.Leave += new System.EventHandler(this._tbU8BodyGesicherteDiagnose1_Leave);
            // 
            // _gbU8Bewertung
            // 
            this._gbU8Bewertung.Controls.Add(this._gpGesicherteDiagnosen);
            this._gbU8Bewertung.Controls.Add(this._gbVerdachtsdiagnosen);
            this._gbU8Bewertung.Controls.Add(this._dtpU8BodyGeburtsdatum);
            this._gbU8Bewertung.Controls.Add(this._ulU8BodyGeburtsdatum);
            this._gbU8Bewertung.Controls.Add(this._ulU8KindGeschlecht);
            this._gbU8Bewertung.Controls.Add(this._tbKUHPatientGender);
            this._gbU8Bewertung.Controls.Add(this._chU8BodyImpfungenErfolgt);
            this._gbU8Bewertung.Controls.Add(this._lbU8BodyImpfungenErfolgt);
            this._gbU8Bewertung.Controls.Add(this._dtpU8BodyNaechsterImpftermin);
            this._gbU8Bewertung.Controls.Add(this._ulU8BodyNaechsterImpftermin);
            this._gbU8Bewertung.Controls.Add(this._chU8BodyAufklaerungUeberImpfungenErfolgt);
            this._gbU8Bewertung.Controls.Add(this._lbU8BodyAufklaerungUeberImpfungenErfolgt);
            this._gbU8Bewertung.Controls.Add(this._pnlU8Bewertung);
            this._gbU8Bewertung.Controls.Add(this._tbU8BodyKopfumfangCm);
            this._gbU8Bewertung.Controls.Add(this._ulU8BodyKopfumfangCm);
            this._gbU8Bewertung.Controls.Add(this._tbU8BodyKoerperlaengeCm);
            this._gbU8Bewertung.Controls.Add(this._ulU8BodyKoerperlaengeCm);
            this._gbU8Bewertung.Controls.Add(this._tbU8BodyBemerkungen);
            this._gbU8Bewertung.Controls.Add(this._tbU8BodyKoerpergewichtG);
            this._gbU8Bewertung.Controls.Add(this._ulU8BodyBemerkungen);
            this._gbU8Bewertung.Controls.Add(this._ulU8BodyKoerpergewichtG);
            this._gbU8Bewertung.Location = new System.Drawing.Point(0, 4);
            this._gbU8Bewertung.Name = "_gbU8Bewertung";
            this._gbU8Bewertung.Size = new System.Drawing.Size(755, 768);
            this._gbU8Bewertung.TabIndex = 0;
            this._gbU8Bewertung.TabStop = false;
            this._gbU8Bewertung.Text = "Bewertung";
            // 
            // _gpGesicherteDiagnosen
            // 
            this._gpGesicherteDiagnosen.Controls.Add(this._tbU8BodyGesicherteDiagnoseText4);
            this._gpGesicherteDiagnosen.Controls.Add(this._tbU8BodyGesicherteDiagnoseText3);
            this._gpGesicherteDiagnosen.Controls.Add(this._tbU8BodyGesicherteDiagnoseText2);
            this._gpGesicherteDiagnosen.Controls.Add(this._tbU8BodyGesicherteDiagnoseText1);
            this._gpGesicherteDiagnosen.Controls.Add(this._tbU8BodyGesicherteDiagnose4);
            this._gpGesicherteDiagnosen.Controls.Add(this._tbU8BodyGesicherteDiagnose3);
            this._gpGesicherteDiagnosen.Controls.Add(this._tbU8BodyGesicherteDiagnose2);
            this._gpGesicherteDiagnosen.Controls.Add(this._tbU8BodyGesicherteDiagnose1);
            this._gpGesicherteDiagnosen.Controls.Add(this._ulU8BodyGesicherteDiagnose4);
            this._gpGesicherteDiagnosen.Controls.Add(this._ulU8BodyGesicherteDiagnose2);
            this._gpGesicherteDiagnosen.Controls.Add(this._ulU8BodyGesicherteDiagnose3);
            this._gpGesicherteDiagnosen.Controls.Add(this._ulU8BodyGesicherteDiagnose1);
            this._gpGesicherteDiagnosen.Location = new System.Drawing.Point(14, 112);
            this._gpGesicherteDiagnosen.Name = "_gpGesicherteDiagnosen";
            this._gpGesicherteDiagnosen.Size = new System.Drawing.Size(715, 148);
            this._gpGesicherteDiagnosen.TabIndex = 4;
            this._gpGesicherteDiagnosen.TabStop = false;
            this._gpGesicherteDiagnosen.Text = "Gesicherte Diagnosen";
            // 
            // _tbU8BodyGesicherteDiagnoseText4
            // 
            this._tbU8BodyGesicherteDiagnoseText4.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU8BodyGesicherteDiagnoseText4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U8BodyGesicherteDiagnoseText4", true));
            this._tbU8BodyGesicherteDiagnoseText4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbU8BodyGesicherteDiagnoseText4.Location = new System.Drawing.Point(171, 113);
            this._tbU8BodyGesicherteDiagnoseText4.MaxLength = 6;
            this._tbU8BodyGesicherteDiagnoseText4.Name = "_tbU8BodyGesicherteDiagnoseText4";
            this._tbU8BodyGesicherteDiagnoseText4.ReadOnly = true;
            this._tbU8BodyGesicherteDiagnoseText4.Size = new System.Drawing.Size(538, 20);
            this._tbU8BodyGesicherteDiagnoseText4.TabIndex = 103;
            this._tbU8BodyGesicherteDiagnoseText4.TabStop = false;
            this._tbU8BodyGesicherteDiagnoseText4.Tag = "Double;RangeOfValuesB";
            // 
            // _tbU8BodyGesicherteDiagnoseText3
            // 
            this._tbU8BodyGesicherteDiagnoseText3.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU8BodyGesicherteDiagnoseText3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U8BodyGesicherteDiagnoseText3", true));
            this._tbU8BodyGesicherteDiagnoseText3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbU8BodyGesicherteDiagnoseText3.Location = new System.Drawing.Point(171, 83);
            this._tbU8BodyGesicherteDiagnoseText3.MaxLength = 6;
            this._tbU8BodyGesicherteDiagnoseText3.Name = "_tbU8BodyGesicherteDiagnoseText3";
            this._tbU8BodyGesicherteDiagnoseText3.ReadOnly = true;
            this._tbU8BodyGesicherteDiagnoseText3.Size = new System.Drawing.Size(538, 20);
            this._tbU8BodyGesicherteDiagnoseText3.TabIndex = 102;
            this._tbU8BodyGesicherteDiagnoseText3.TabStop = false;
            this._tbU8BodyGesicherteDiagnoseText3.Tag = "Double;RangeOfValuesB";
            // 
            // _tbU8BodyGesicherteDiagnoseText2
            // 
            this._tbU8BodyGesicherteDiagnoseText2.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU8BodyGesicherteDiagnoseText2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U8BodyGesicherteDiagnoseText2", true));
            this._tbU8BodyGesicherteDiagnoseText2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbU8BodyGesicherteDiagnoseText2.Location = new System.Drawing.Point(171, 53);
            this._tbU8BodyGesicherteDiagnoseText2.MaxLength = 6;
            this._tbU8BodyGesicherteDiagnoseText2.Name = "_tbU8BodyGesicherteDiagnoseText2";
            this._tbU8BodyGesicherteDiagnoseText2.ReadOnly = true;
            this._tbU8BodyGesicherteDiagnoseText2.Size = new System.Drawing.Size(538, 20);
            this._tbU8BodyGesicherteDiagnoseText2.TabIndex = 101;
            this._tbU8BodyGesicherteDiagnoseText2.TabStop = false;
            this._tbU8BodyGesicherteDiagnoseText2.Tag = "Double;RangeOfValuesB";
            // 
            // _tbU8BodyGesicherteDiagnoseText1
            // 
            this._tbU8BodyGesicherteDiagnoseText1.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU8BodyGesicherteDiagnoseText1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U8BodyGesicherteDiagnoseText1", true));
            this._tbU8BodyGesicherteDiagnoseText1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbU8BodyGesicherteDiagnoseText1.Location = new System.Drawing.Point(171, 23);
            this._tbU8BodyGesicherteDiagnoseText1.MaxLength = 6;
            this._tbU8BodyGesicherteDiagnoseText1.Name = "_tbU8BodyGesicherteDiagnoseText1";
            this._tbU8BodyGesicherteDiagnoseText1.ReadOnly = true;
            this._tbU8BodyGesicherteDiagnoseText1.Size = new System.Drawing.Size(538, 20);
            this._tbU8BodyGesicherteDiagnoseText1.TabIndex = 100;
            this._tbU8BodyGesicherteDiagnoseText1.TabStop = false;
            this._tbU8BodyGesicherteDiagnoseText1.Tag = "Double;RangeOfValuesB";
            // 
            // _gbVerdachtsdiagnosen
            // 
            this._gbVerdachtsdiagnosen.Controls.Add(this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText4);
            this._gbVerdachtsdiagnosen.Controls.Add(this.label12);
            this._gbVerdachtsdiagnosen.Controls.Add(this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText3);
            this._gbVerdachtsdiagnosen.Controls.Add(this.label11);
            this._gbVerdachtsdiagnosen.Controls.Add(this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText2);
            this._gbVerdachtsdiagnosen.Controls.Add(this.label10);
            this._gbVerdachtsdiagnosen.Controls.Add(this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText1);
            this._gbVerdachtsdiagnosen.Controls.Add(this._tbU8BodyVerdachtsdiagnoseText4);
            this._gbVerdachtsdiagnosen.Controls.Add(this._tbU8BodyVerdachtsdiagnoseText3);
            this._gbVerdachtsdiagnosen.Controls.Add(this._tbU8BodyVerdachtsdiagnoseText2);
            this._gbVerdachtsdiagnosen.Controls.Add(this._tbU8BodyVerdachtsdiagnoseText1);
            this._gbVerdachtsdiagnosen.Controls.Add(this.label5);
            this._gbVerdachtsdiagnosen.Controls.Add(this._tbU8BodyVerdachtsdiagnose4);
            this._gbVerdachtsdiagnosen.Controls.Add(this._tbU8BodyVerdachtsdiagnose3);
            this._gbVerdachtsdiagnosen.Controls.Add(this._tbU8BodyVerdachtsdiagnose2);
            this._gbVerdachtsdiagnosen.Controls.Add(this._tbU8BodyVerdachtsdiagnose1);
            this._gbVerdachtsdiagnosen.Controls.Add(this._ulU8BodyVerdachtsdiagnose4);
            this._gbVerdachtsdiagnosen.Controls.Add(this._ulU8BodyVerdachtsdiagnose3);
            this._gbVerdachtsdiagnosen.Controls.Add(this._ulU8BodyVerdachtsdiagnose2);
            this._gbVerdachtsdiagnosen.Controls.Add(this._ulU8BodyVerdachtsdiagnose1);
            this._gbVerdachtsdiagnosen.Location = new System.Drawing.Point(14, 265);
            this._gbVerdachtsdiagnosen.Name = "_gbVerdachtsdiagnosen";
            this._gbVerdachtsdiagnosen.Size = new System.Drawing.Size(715, 281);
            this._gbVerdachtsdiagnosen.TabIndex = 5;
            this._gbVerdachtsdiagnosen.TabStop = false;
            this._gbVerdachtsdiagnosen.Text = "Verdachtsdiagnosen";
            // 
            // _tbU8BodyAbzuklaerendeVerdachtsdiagnoseText4
            // 
            this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText4.BackColor = System.Drawing.SystemColors.Window;
            this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U8BodyAbzuklaerendeVerdachtsdiagnoseText4", true));
            this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText4.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText4.Location = new System.Drawing.Point(105, 246);
            this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText4.MaxLength = 65;
            this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText4.Multiline = true;
            this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText4.Name = "_tbU8BodyAbzuklaerendeVerdachtsdiagnoseText4";
            this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText4.Size = new System.Drawing.Size(603, 24);
            this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText4.TabIndex = 7;
            this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText4.Tag = "Double;RangeOfValuesB";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(9, 259);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(42, 13);
            this.label12.TabIndex = 122;
            this.label12.Text = "Klartext";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _tbU8BodyAbzuklaerendeVerdachtsdiagnoseText3
            // 
            this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText3.BackColor = System.Drawing.SystemColors.Window;
            this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U8BodyAbzuklaerendeVerdachtsdiagnoseText3", true));
            this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText3.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText3.Location = new System.Drawing.Point(105, 182);
            this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText3.MaxLength = 65;
            this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText3.Multiline = true;
            this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText3.Name = "_tbU8BodyAbzuklaerendeVerdachtsdiagnoseText3";
            this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText3.Size = new System.Drawing.Size(603, 24);
            this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText3.TabIndex = 5;
            this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText3.Tag = "Double;RangeOfValuesB";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(9, 188);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(42, 13);
            this.label11.TabIndex = 120;
            this.label11.Text = "Klartext";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _tbU8BodyAbzuklaerendeVerdachtsdiagnoseText2
            // 
            this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText2.BackColor = System.Drawing.SystemColors.Window;
            this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U8BodyAbzuklaerendeVerdachtsdiagnoseText2", true));
            this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText2.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText2.Location = new System.Drawing.Point(105, 118);
            this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText2.MaxLength = 65;
            this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText2.Multiline = true;
            this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText2.Name = "_tbU8BodyAbzuklaerendeVerdachtsdiagnoseText2";
            this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText2.Size = new System.Drawing.Size(603, 24);
            this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText2.TabIndex = 3;
            this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText2.Tag = "Double;RangeOfValuesB";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(9, 124);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(42, 13);
            this.label10.TabIndex = 118;
            this.label10.Text = "Klartext";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _tbU8BodyAbzuklaerendeVerdachtsdiagnoseText1
            // 
            this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText1.BackColor = System.Drawing.SystemColors.Window;
            this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U8BodyAbzuklaerendeVerdachtsdiagnoseText1", true));
            this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText1.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText1.Location = new System.Drawing.Point(105, 54);
            this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText1.MaxLength = 65;
            this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText1.Multiline = true;
            this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText1.Name = "_tbU8BodyAbzuklaerendeVerdachtsdiagnoseText1";
            this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText1.Size = new System.Drawing.Size(603, 24);
            this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText1.TabIndex = 1;
            this._tbU8BodyAbzuklaerendeVerdachtsdiagnoseText1.Tag = "Double;RangeOfValuesB";
            // 
            // _tbU8BodyVerdachtsdiagnoseText4
            // 
            this._tbU8BodyVerdachtsdiagnoseText4.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU8BodyVerdachtsdiagnoseText4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U8BodyVerdachtsdiagnoseText4", true));
            this._tbU8BodyVerdachtsdiagnoseText4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbU8BodyVerdachtsdiagnoseText4.Location = new System.Drawing.Point(170, 216);
            this._tbU8BodyVerdachtsdiagnoseText4.MaxLength = 255;
            this._tbU8BodyVerdachtsdiagnoseText4.Multiline = true;
            this._tbU8BodyVerdachtsdiagnoseText4.Name = "_tbU8BodyVerdachtsdiagnoseText4";
            this._tbU8BodyVerdachtsdiagnoseText4.ReadOnly = true;
            this._tbU8BodyVerdachtsdiagnoseText4.Size = new System.Drawing.Size(538, 20);
            this._tbU8BodyVerdachtsdiagnoseText4.TabIndex = 116;
            this._tbU8BodyVerdachtsdiagnoseText4.TabStop = false;
            this._tbU8BodyVerdachtsdiagnoseText4.Tag = "Double;RangeOfValuesB";
            // 
            // _tbU8BodyVerdachtsdiagnoseText3
            // 
            this._tbU8BodyVerdachtsdiagnoseText3.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU8BodyVerdachtsdiagnoseText3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U8BodyVerdachtsdiagnoseText3", true));
            this._tbU8BodyVerdachtsdiagnoseText3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbU8BodyVerdachtsdiagnoseText3.Location = new System.Drawing.Point(171, 152);
            this._tbU8BodyVerdachtsdiagnoseText3.MaxLength = 255;
            this._tbU8BodyVerdachtsdiagnoseText3.Multiline = true;
            this._tbU8BodyVerdachtsdiagnoseText3.Name = "_tbU8BodyVerdachtsdiagnoseText3";
            this._tbU8BodyVerdachtsdiagnoseText3.ReadOnly = true;
            this._tbU8BodyVerdachtsdiagnoseText3.Size = new System.Drawing.Size(538, 20);
            this._tbU8BodyVerdachtsdiagnoseText3.TabIndex = 115;
            this._tbU8BodyVerdachtsdiagnoseText3.TabStop = false;
            this._tbU8BodyVerdachtsdiagnoseText3.Tag = "Double;RangeOfValuesB";
            // 
            // _tbU8BodyVerdachtsdiagnoseText2
            // 
            this._tbU8BodyVerdachtsdiagnoseText2.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU8BodyVerdachtsdiagnoseText2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U8BodyVerdachtsdiagnoseText2", true));
            this._tbU8BodyVerdachtsdiagnoseText2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbU8BodyVerdachtsdiagnoseText2.Location = new System.Drawing.Point(171, 88);
            this._tbU8BodyVerdachtsdiagnoseText2.MaxLength = 255;
            this._tbU8BodyVerdachtsdiagnoseText2.Multiline = true;
            this._tbU8BodyVerdachtsdiagnoseText2.Name = "_tbU8BodyVerdachtsdiagnoseText2";
            this._tbU8BodyVerdachtsdiagnoseText2.ReadOnly = true;
            this._tbU8BodyVerdachtsdiagnoseText2.Size = new System.Drawing.Size(538, 20);
            this._tbU8BodyVerdachtsdiagnoseText2.TabIndex = 114;
            this._tbU8BodyVerdachtsdiagnoseText2.TabStop = false;
            this._tbU8BodyVerdachtsdiagnoseText2.Tag = "Double;RangeOfValuesB";
            // 
            // _tbU8BodyVerdachtsdiagnoseText1
            // 
            this._tbU8BodyVerdachtsdiagnoseText1.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU8BodyVerdachtsdiagnoseText1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U8BodyVerdachtsdiagnoseText1", true));
            this._tbU8BodyVerdachtsdiagnoseText1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbU8BodyVerdachtsdiagnoseText1.Location = new System.Drawing.Point(170, 24);
            this._tbU8BodyVerdachtsdiagnoseText1.MaxLength = 255;
            this._tbU8BodyVerdachtsdiagnoseText1.Multiline = true;
            this._tbU8BodyVerdachtsdiagnoseText1.Name = "_tbU8BodyVerdachtsdiagnoseText1";
            this._tbU8BodyVerdachtsdiagnoseText1.ReadOnly = true;
            this._tbU8BodyVerdachtsdiagnoseText1.Size = new System.Drawing.Size(538, 20);
            this._tbU8BodyVerdachtsdiagnoseText1.TabIndex = 113;
            this._tbU8BodyVerdachtsdiagnoseText1.TabStop = false;
            this._tbU8BodyVerdachtsdiagnoseText1.Tag = "Double;RangeOfValuesB";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(9, 60);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(42, 13);
            this.label5.TabIndex = 108;
            this.label5.Text = "Klartext";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _ulU8BodyVerdachtsdiagnose3
            // 
            this._ulU8BodyVerdachtsdiagnose3.AutoSize = true;
            this._ulU8BodyVerdachtsdiagnose3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU8BodyVerdachtsdiagnose3.Location = new System.Drawing.Point(9, 156);
            this._ulU8BodyVerdachtsdiagnose3.Name = "_ulU8BodyVerdachtsdiagnose3";
            this._ulU8BodyVerdachtsdiagnose3.Size = new System.Drawing.Size(25, 13);
            this._ulU8BodyVerdachtsdiagnose3.TabIndex = 27;
            this._ulU8BodyVerdachtsdiagnose3.Text = "ICD";
            this._ulU8BodyVerdachtsdiagnose3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _dtpU8BodyGeburtsdatum
            // 
            appearance1.BackColor = System.Drawing.Color.WhiteSmoke;
            this._dtpU8BodyGeburtsdatum.Appearance = appearance1;
            this._dtpU8BodyGeburtsdatum.ImageTransparentColor = System.Drawing.Color.WhiteSmoke;
            this._dtpU8BodyGeburtsdatum.Location = new System.Drawing.Point(408, 20);
            this._dtpU8BodyGeburtsdatum.Name = "_dtpU8BodyGeburtsdatum";
            this._dtpU8BodyGeburtsdatum.ReadOnly = true;
            this._dtpU8BodyGeburtsdatum.Size = new System.Drawing.Size(89, 21);
            this._dtpU8BodyGeburtsdatum.TabIndex = 90;
            this._dtpU8BodyGeburtsdatum.TabStop = false;
            this._dtpU8BodyGeburtsdatum.Value = null;
            // 
            // _ulU8BodyGeburtsdatum
            // 
            this._ulU8BodyGeburtsdatum.AutoSize = true;
            this._ulU8BodyGeburtsdatum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU8BodyGeburtsdatum.Location = new System.Drawing.Point(315, 23);
            this._ulU8BodyGeburtsdatum.Name = "_ulU8BodyGeburtsdatum";
            this._ulU8BodyGeburtsdatum.Size = new System.Drawing.Size(73, 13);
            this._ulU8BodyGeburtsdatum.TabIndex = 93;
            this._ulU8BodyGeburtsdatum.Text = "Geburtsdatum";
            // 
            // _ulU8KindGeschlecht
            // 
            this._ulU8KindGeschlecht.AutoSize = true;
            this._ulU8KindGeschlecht.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU8KindGeschlecht.Location = new System.Drawing.Point(23, 23);
            this._ulU8KindGeschlecht.Name = "_ulU8KindGeschlecht";
            this._ulU8KindGeschlecht.Size = new System.Drawing.Size(61, 13);
            this._ulU8KindGeschlecht.TabIndex = 92;
            this._ulU8KindGeschlecht.Text = "Geschlecht";
            // 
            // _tbKUHPatientGender
            // 
            this._tbKUHPatientGender.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbKUHPatientGender.Location = new System.Drawing.Point(119, 20);
            this._tbKUHPatientGender.Name = "_tbKUHPatientGender";
            this._tbKUHPatientGender.ReadOnly = true;
            this._tbKUHPatientGender.Size = new System.Drawing.Size(20, 20);
            this._tbKUHPatientGender.TabIndex = 91;
            this._tbKUHPatientGender.TabStop = false;
            this._tbKUHPatientGender.Tag = "Integer";
            // 
            // _tbU8BodyKoerpergewichtG
            // 
            this._tbU8BodyKoerpergewichtG.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U8BodyKoerpergewichtG", true));
            this._tbU8BodyKoerpergewichtG.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU8BodyKoerpergewichtG.Location = new System.Drawing.Point(119, 49);
            this._tbU8BodyKoerpergewichtG.MaxLength = 5;
            this._tbU8BodyKoerpergewichtG.Name = "_tbU8BodyKoerpergewichtG";
            this._tbU8BodyKoerpergewichtG.Size = new System.Drawing.Size(60, 24);
            this._tbU8BodyKoerpergewichtG.TabIndex = 0;
            this._tbU8BodyKoerpergewichtG.Tag = "Double;RangeOfValuesB";
            // 
            // _ulU8BodyBemerkungen
            // 
            this._ulU8BodyBemerkungen.AutoSize = true;
            this._ulU8BodyBemerkungen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU8BodyBemerkungen.Location = new System.Drawing.Point(23, 694);
            this._ulU8BodyBemerkungen.Name = "_ulU8BodyBemerkungen";
            this._ulU8BodyBemerkungen.Size = new System.Drawing.Size(73, 13);
            this._ulU8BodyBemerkungen.TabIndex = 300;
            this._ulU8BodyBemerkungen.Text = "Bemerkungen";
            this._ulU8BodyBemerkungen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _tipDiagnose
            // 
            this._tipDiagnose.AutomaticDelay = 150;
            this._tipDiagnose.AutoPopDelay = 10000;
            this._tipDiagnose.InitialDelay = 150;
            this._tipDiagnose.ReshowDelay = 10;
            // 
            // U8BewertungUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gbU8Bewertung);
            this.Name = "U8BewertungUC";
            this.Size = new System.Drawing.Size(755, 775);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this._pnlU8Bewertung.ResumeLayout(false);
            this._pnlU8Bewertung.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpU8BodyNaechsterImpftermin)).EndInit();
            this._gbU8Bewertung.ResumeLayout(false);
            this._gbU8Bewertung.PerformLayout();
            this._gpGesicherteDiagnosen.ResumeLayout(false);
            this._gpGesicherteDiagnosen.PerformLayout();
            this._gbVerdachtsdiagnosen.ResumeLayout(false);
            this._gbVerdachtsdiagnosen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpU8BodyGeburtsdatum)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox _tbU8BodyKopfumfangCm;
        private System.Windows.Forms.Label _ulU8BodyKopfumfangCm;
        private System.Windows.Forms.TextBox _tbU8BodyKoerperlaengeCm;
        private System.Windows.Forms.Label _ulU8BodyKoerperlaengeCm;
        private System.Windows.Forms.TextBox _tbU8BodyBemerkungen;
        private System.Windows.Forms.TextBox _tbU8BodyGesicherteDiagnose4;
        private System.Windows.Forms.TextBox _tbU8BodyGesicherteDiagnose3;
        private System.Windows.Forms.TextBox _tbU8BodyGesicherteDiagnose2;
        private System.Windows.Forms.TextBox _tbU8BodyVerdachtsdiagnose4;
        private System.Windows.Forms.Panel _pnlU8Bewertung;
        private System.Windows.Forms.CheckBox _chU8BodyGesamteindruck;
        private System.Windows.Forms.CheckBox _chU8BodyImpfungenErfolgt;
        private System.Windows.Forms.Label _lbU8BodyImpfungenErfolgt;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpU8BodyNaechsterImpftermin;
        private Infragistics.Win.Misc.UltraLabel _ulU8BodyNaechsterImpftermin;
        private System.Windows.Forms.CheckBox _chU8BodyAufklaerungUeberImpfungenErfolgt;
        private System.Windows.Forms.Label _lbU8BodyAufklaerungUeberImpfungenErfolgt;
        private System.Windows.Forms.TextBox _tbU8BodyVerdachtsdiagnose3;
        private System.Windows.Forms.TextBox _tbU8BodyVerdachtsdiagnose2;
        private System.Windows.Forms.TextBox _tbU8BodyVerdachtsdiagnose1;
        private System.Windows.Forms.Label _ulU8BodyGesicherteDiagnose4;
        private System.Windows.Forms.Label _ulU8BodyVerdachtsdiagnose2;
        private System.Windows.Forms.Label _ulU8BodyGesicherteDiagnose2;
        private System.Windows.Forms.Label _ulU8BodyVerdachtsdiagnose1;
        private System.Windows.Forms.Label _ulU8BodyGesicherteDiagnose3;
        private System.Windows.Forms.Label _ulU8BodyGesicherteDiagnose1;
        private System.Windows.Forms.Label _ulU8BodyKoerpergewichtG;
        private System.Windows.Forms.Label _ulU8BodyVerdachtsdiagnose4;
        private System.Windows.Forms.TextBox _tbU8BodyGesicherteDiagnose1;
        private System.Windows.Forms.GroupBox _gbU8Bewertung;
        private System.Windows.Forms.TextBox _tbU8BodyKoerpergewichtG;
        private System.Windows.Forms.Label _ulU8BodyVerdachtsdiagnose3;
        private System.Windows.Forms.Label _ulU8BodyBemerkungen;
        internal System.Windows.Forms.BindingSource bindingSource1;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpU8BodyGeburtsdatum;
        private System.Windows.Forms.Label _ulU8BodyGeburtsdatum;
        private System.Windows.Forms.Label _ulU8KindGeschlecht;
        private System.Windows.Forms.TextBox _tbKUHPatientGender;
        private System.Windows.Forms.TextBox _tbU8BodyGesicherteDiagnoseText2;
        private System.Windows.Forms.TextBox _tbU8BodyGesicherteDiagnoseText1;
        private System.Windows.Forms.TextBox _tbU8BodyGesicherteDiagnoseText4;
        private System.Windows.Forms.TextBox _tbU8BodyGesicherteDiagnoseText3;
        private System.Windows.Forms.TextBox _tbU8BodyVerdachtsdiagnoseText4;
        private System.Windows.Forms.TextBox _tbU8BodyVerdachtsdiagnoseText3;
        private System.Windows.Forms.TextBox _tbU8BodyVerdachtsdiagnoseText2;
        private System.Windows.Forms.TextBox _tbU8BodyVerdachtsdiagnoseText1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox _tbU8BodyAbzuklaerendeVerdachtsdiagnoseText4;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox _tbU8BodyAbzuklaerendeVerdachtsdiagnoseText3;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox _tbU8BodyAbzuklaerendeVerdachtsdiagnoseText2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox _tbU8BodyAbzuklaerendeVerdachtsdiagnoseText1;
        private System.Windows.Forms.ToolTip _tipDiagnose;
        private System.Windows.Forms.GroupBox _gpGesicherteDiagnosen;
        private System.Windows.Forms.GroupBox _gbVerdachtsdiagnosen;
    }
}
