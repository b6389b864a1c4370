namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
  partial class U2BewertungUC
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
      Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
      this._pnlU2Bewertung = new System.Windows.Forms.Panel();
      this._chU2BodyGesamteindruck = new System.Windows.Forms.CheckBox();
      this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
      this._tbU2BodyKopfumfangCm = new System.Windows.Forms.TextBox();
      this._ulU2BodyKopfumfangCm = new System.Windows.Forms.Label();
      this._tbU2BodyKoerperlaengeCm = new System.Windows.Forms.TextBox();
      this._ulU2BodyKoerperlaengeCm = new System.Windows.Forms.Label();
      this._tbU2BodyBemerkungen = new System.Windows.Forms.TextBox();
      this._tbU2BodyGesicherteDiagnose4 = new System.Windows.Forms.TextBox();
      this._tbU2BodyGesicherteDiagnose3 = new System.Windows.Forms.TextBox();
      this._tbU2BodyGesicherteDiagnose2 = new System.Windows.Forms.TextBox();
      this._tbU2BodyGesicherteDiagnoseText4 = new System.Windows.Forms.TextBox();
      this._tbU2BodyGesicherteDiagnoseText3 = new System.Windows.Forms.TextBox();
      this._tbU2BodyGesicherteDiagnoseText2 = new System.Windows.Forms.TextBox();
      this._tbU2BodyGesicherteDiagnoseText1 = new System.Windows.Forms.TextBox();
      this._tbU2BodyGesicherteDiagnose1 = new System.Windows.Forms.TextBox();
      this._ulU2BodyVerdachtsdiagnose4 = new System.Windows.Forms.Label();
      this._tbU2BodyKoerpergewichtG = new System.Windows.Forms.TextBox();
      this._ulU2BodyVerdachtsdiagnose3 = new System.Windows.Forms.Label();
      this._ulU2BodyBemerkungen = new System.Windows.Forms.Label();
      this._ulU2BodyGesicherteDiagnose4 = new System.Windows.Forms.Label();
      this._ulU2BodyVerdachtsdiagnose2 = new System.Windows.Forms.Label();
      this._ulU2BodyGesicherteDiagnose2 = new System.Windows.Forms.Label();
      this._ulU2BodyVerdachtsdiagnose1 = new System.Windows.Forms.Label();
      this._ulU2BodyGesicherteDiagnose3 = new System.Windows.Forms.Label();
      this._ulU2BodyGesicherteDiagnose1 = new System.Windows.Forms.Label();
      this._ulU2BodyKoerpergewichtG = new System.Windows.Forms.Label();
      this._gbU2Bewertung = new System.Windows.Forms.GroupBox();
      this._dbVerdachtsdiagnosen = new System.Windows.Forms.GroupBox();
      this._tbU2BodyAbzuklaerendeVerdachtsdiagnoseText1 = new System.Windows.Forms.TextBox();
      this._tbU2BodyAbzuklaerendeVerdachtsdiagnoseText4 = new System.Windows.Forms.TextBox();
      this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText4 = new System.Windows.Forms.Label();
      this._tbU2BodyAbzuklaerendeVerdachtsdiagnoseText3 = new System.Windows.Forms.TextBox();
      this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText3 = new System.Windows.Forms.Label();
      this._tbU2BodyAbzuklaerendeVerdachtsdiagnoseText2 = new System.Windows.Forms.TextBox();
      this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText2 = new System.Windows.Forms.Label();
      this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText1 = new System.Windows.Forms.Label();
      this._tbU2BodyVerdachtsdiagnose1 = new System.Windows.Forms.TextBox();
      this._tbU2BodyVerdachtsdiagnose4 = new System.Windows.Forms.TextBox();
      this._tbU2BodyVerdachtsdiagnoseText1 = new System.Windows.Forms.TextBox();
      this._tbU2BodyVerdachtsdiagnose3 = new System.Windows.Forms.TextBox();
      this._tbU2BodyVerdachtsdiagnoseText2 = new System.Windows.Forms.TextBox();
      this._tbU2BodyVerdachtsdiagnose2 = new System.Windows.Forms.TextBox();
      this._tbU2BodyVerdachtsdiagnoseText3 = new System.Windows.Forms.TextBox();
      this._tbU2BodyVerdachtsdiagnoseText4 = new System.Windows.Forms.TextBox();
      this._gbGesicherteDiagnose = new System.Windows.Forms.GroupBox();
      this._dtpU2BodyGeburtsdatum = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
      this._ulU2BodyGeburtsdatum = new System.Windows.Forms.Label();
      this._ulU2KindGeschlecht = new System.Windows.Forms.Label();
      this._tbKUHPatientGender = new System.Windows.Forms.TextBox();
      this._tipDiagnose = new System.Windows.Forms.ToolTip(this.components);
      this._pnlU2Bewertung.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
      this._gbU2Bewertung.SuspendLayout();
      this._dbVerdachtsdiagnosen.SuspendLayout();
      this._gbGesicherteDiagnose.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._dtpU2BodyGeburtsdatum)).BeginInit();
      this.SuspendLayout();
      // 
      // _pnlU2Bewertung
      // 
      this._pnlU2Bewertung.BackColor = System.Drawing.Color.SandyBrown;
      this._pnlU2Bewertung.Controls.Add(this._chU2BodyGesamteindruck);
      this._pnlU2Bewertung.Location = new System.Drawing.Point(14, 81);
      this._pnlU2Bewertung.Name = "_pnlU2Bewertung";
      this._pnlU2Bewertung.Size = new System.Drawing.Size(715, 25);
      this._pnlU2Bewertung.TabIndex = 3;
      // 
      // _chU2BodyGesamteindruck
      // 
      this._chU2BodyGesamteindruck.AutoSize = true;
      this._chU2BodyGesamteindruck.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyGesamteindruck", true));
      this._chU2BodyGesamteindruck.ForeColor = System.Drawing.Color.Black;
      this._chU2BodyGesamteindruck.Location = new System.Drawing.Point(12, 5);
      this._chU2BodyGesamteindruck.Name = "_chU2BodyGesamteindruck";
      this._chU2BodyGesamteindruck.Size = new System.Drawing.Size(241, 17);
      this._chU2BodyGesamteindruck.TabIndex = 3;
      this._chU2BodyGesamteindruck.Text = "Gesamteindruck: Kind altersgemäß entwickelt";
      this._chU2BodyGesamteindruck.UseVisualStyleBackColor = true;
      // 
      // bindingSource1
      // 
      this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U2BO);
      // 
      // _tbU2BodyKopfumfangCm
      // 
      this._tbU2BodyKopfumfangCm.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U2BodyKopfumfangCm", true));
      this._tbU2BodyKopfumfangCm.Font = new System.Drawing.Font("Courier New", 11.25F);
      this._tbU2BodyKopfumfangCm.Location = new System.Drawing.Point(704, 49);
      this._tbU2BodyKopfumfangCm.MaxLength = 2;
      this._tbU2BodyKopfumfangCm.Name = "_tbU2BodyKopfumfangCm";
      this._tbU2BodyKopfumfangCm.Size = new System.Drawing.Size(25, 24);
      this._tbU2BodyKopfumfangCm.TabIndex = 2;
      this._tbU2BodyKopfumfangCm.Tag = "Double";
      // 
      // _ulU2BodyKopfumfangCm
      // 
      this._ulU2BodyKopfumfangCm.AutoSize = true;
      this._ulU2BodyKopfumfangCm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._ulU2BodyKopfumfangCm.Location = new System.Drawing.Point(611, 54);
      this._ulU2BodyKopfumfangCm.Name = "_ulU2BodyKopfumfangCm";
      this._ulU2BodyKopfumfangCm.Size = new System.Drawing.Size(87, 13);
      this._ulU2BodyKopfumfangCm.TabIndex = 15;
      this._ulU2BodyKopfumfangCm.Text = "Kopfumfang (cm)";
      // 
      // _tbU2BodyKoerperlaengeCm
      // 
      this._tbU2BodyKoerperlaengeCm.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U2BodyKoerperlaengeCm", true));
      this._tbU2BodyKoerperlaengeCm.Font = new System.Drawing.Font("Courier New", 11.25F);
      this._tbU2BodyKoerperlaengeCm.Location = new System.Drawing.Point(408, 49);
      this._tbU2BodyKoerperlaengeCm.MaxLength = 2;
      this._tbU2BodyKoerperlaengeCm.Name = "_tbU2BodyKoerperlaengeCm";
      this._tbU2BodyKoerperlaengeCm.Size = new System.Drawing.Size(25, 24);
      this._tbU2BodyKoerperlaengeCm.TabIndex = 1;
      this._tbU2BodyKoerperlaengeCm.Tag = "Double";
      // 
      // _ulU2BodyKoerperlaengeCm
      // 
      this._ulU2BodyKoerperlaengeCm.AutoSize = true;
      this._ulU2BodyKoerperlaengeCm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._ulU2BodyKoerperlaengeCm.Location = new System.Drawing.Point(315, 54);
      this._ulU2BodyKoerperlaengeCm.Name = "_ulU2BodyKoerperlaengeCm";
      this._ulU2BodyKoerperlaengeCm.Size = new System.Drawing.Size(87, 13);
      this._ulU2BodyKoerperlaengeCm.TabIndex = 14;
      this._ulU2BodyKoerperlaengeCm.Text = "Körperlänge (cm)";
      // 
      // _tbU2BodyBemerkungen
      // 
      this._tbU2BodyBemerkungen.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U2BodyBemerkungen", true));
      this._tbU2BodyBemerkungen.Font = new System.Drawing.Font("Courier New", 11.25F);
      this._tbU2BodyBemerkungen.Location = new System.Drawing.Point(119, 544);
      this._tbU2BodyBemerkungen.MaxLength = 250;
      this._tbU2BodyBemerkungen.Multiline = true;
      this._tbU2BodyBemerkungen.Name = "_tbU2BodyBemerkungen";
      this._tbU2BodyBemerkungen.Size = new System.Drawing.Size(610, 74);
      this._tbU2BodyBemerkungen.TabIndex = 8;
      this._tbU2BodyBemerkungen.Tag = "Double;RangeOfValuesB";
      // 
      // _tbU2BodyGesicherteDiagnose4
      // 
      this._tbU2BodyGesicherteDiagnose4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U2BodyGesicherteDiagnose4", true));
      this._tbU2BodyGesicherteDiagnose4.Font = new System.Drawing.Font("Courier New", 11.25F);
      this._tbU2BodyGesicherteDiagnose4.Location = new System.Drawing.Point(105, 108);
      this._tbU2BodyGesicherteDiagnose4.MaxLength = 6;
      this._tbU2BodyGesicherteDiagnose4.Name = "_tbU2BodyGesicherteDiagnose4";
      this._tbU2BodyGesicherteDiagnose4.Size = new System.Drawing.Size(60, 24);
      this._tbU2BodyGesicherteDiagnose4.TabIndex = 3;
      this._tbU2BodyGesicherteDiagnose4.Tag = "Double;RangeOfValuesB";
      this._tbU2BodyGesicherteDiagnose4.Leave += new System.EventHandler(this._tbU2BodyGesicherteDiagnose4_Leave);
      // 
      // _tbU2BodyGesicherteDiagnose3
      // 
      this._tbU2BodyGesicherteDiagnose3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U2BodyGesicherteDiagnose3", true));
      this._tbU2BodyGesicherteDiagnose3.Font = new System.Drawing.Font("Courier New", 11.25F);
      this._tbU2BodyGesicherteDiagnose3.Location = new System.Drawing.Point(105, 78);
      this._tbU2BodyGesicherteDiagnose3.MaxLength = 6;
      this._tbU2BodyGesicherteDiagnose3.Name = "_tbU2BodyGesicherteDiagnose3";
      this._tbU2BodyGesicherteDiagnose3.Size = new System.Drawing.Size(60, 24);
      this._tbU2BodyGesicherteDiagnose3.TabIndex = 2;
      this._tbU2BodyGesicherteDiagnose3.Tag = "Double;RangeOfValuesB";
      this._tbU2BodyGesicherteDiagnose3.Leave += new System.EventHandler(this._tbU2BodyGesicherteDiagnose3_Leave);
      // 
      // _tbU2BodyGesicherteDiagnose2
      // 
      this._tbU2BodyGesicherteDiagnose2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U2BodyGesicherteDiagnose2", true));
      this._tbU2BodyGesicherteDiagnose2.Font = new System.Drawing.Font("Courier New", 11.25F);
      this._tbU2BodyGesicherteDiagnose2.Location = new System.Drawing.Point(105, 48);
      this._tbU2BodyGesicherteDiagnose2.MaxLength = 6;
      this._tbU2BodyGesicherteDiagnose2.Name = "_tbU2BodyGesicherteDiagnose2";
      this._tbU2BodyGesicherteDiagnose2.Size = new System.Drawing.Size(60, 24);
      this._tbU2BodyGesicherteDiagnose2.TabIndex = 1;
      this._tbU2BodyGesicherteDiagnose2.Tag = "Double;RangeOfValuesB";
      this._tbU2BodyGesicherteDiagnose2.Leave += new System.EventHandler(this._tbU2BodyGesicherteDiagnose2_Leave);
      // 
      // _tbU2BodyGesicherteDiagnoseText4
      // 
      this._tbU2BodyGesicherteDiagnoseText4.BackColor = System.Drawing.Color.WhiteSmoke;
      this._tbU2BodyGesicherteDiagnoseText4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U2BodyGesicherteDiagnoseText4", true));
      this._tbU2BodyGesicherteDiagnoseText4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this._tbU2BodyGesicherteDiagnoseText4.Location = new System.Drawing.Point(171, 108);
      this._tbU2BodyGesicherteDiagnoseText4.MaxLength = 255;
      this._tbU2BodyGesicherteDiagnoseText4.Name = "_tbU2BodyGesicherteDiagnoseText4";
      this._tbU2BodyGesicherteDiagnoseText4.ReadOnly = true;
      this._tbU2BodyGesicherteDiagnoseText4.Size = new System.Drawing.Size(538, 20);
      this._tbU2BodyGesicherteDiagnoseText4.TabIndex = 99;
      this._tbU2BodyGesicherteDiagnoseText4.TabStop = false;
      this._tbU2BodyGesicherteDiagnoseText4.Tag = "Double;RangeOfValuesB";
      // 
      // _tbU2BodyGesicherteDiagnoseText3
      // 
      this._tbU2BodyGesicherteDiagnoseText3.BackColor = System.Drawing.Color.WhiteSmoke;
      this._tbU2BodyGesicherteDiagnoseText3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U2BodyGesicherteDiagnoseText3", true));
      this._tbU2BodyGesicherteDiagnoseText3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this._tbU2BodyGesicherteDiagnoseText3.Location = new System.Drawing.Point(171, 78);
      this._tbU2BodyGesicherteDiagnoseText3.MaxLength = 255;
      this._tbU2BodyGesicherteDiagnoseText3.Name = "_tbU2BodyGesicherteDiagnoseText3";
      this._tbU2BodyGesicherteDiagnoseText3.ReadOnly = true;
      this._tbU2BodyGesicherteDiagnoseText3.Size = new System.Drawing.Size(538, 20);
      this._tbU2BodyGesicherteDiagnoseText3.TabIndex = 99;
      this._tbU2BodyGesicherteDiagnoseText3.TabStop = false;
      this._tbU2BodyGesicherteDiagnoseText3.Tag = "Double;RangeOfValuesB";
      // 
      // _tbU2BodyGesicherteDiagnoseText2
      // 
      this._tbU2BodyGesicherteDiagnoseText2.BackColor = System.Drawing.Color.WhiteSmoke;
      this._tbU2BodyGesicherteDiagnoseText2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U2BodyGesicherteDiagnoseText2", true));
      this._tbU2BodyGesicherteDiagnoseText2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this._tbU2BodyGesicherteDiagnoseText2.Location = new System.Drawing.Point(171, 48);
      this._tbU2BodyGesicherteDiagnoseText2.MaxLength = 255;
      this._tbU2BodyGesicherteDiagnoseText2.Name = "_tbU2BodyGesicherteDiagnoseText2";
      this._tbU2BodyGesicherteDiagnoseText2.ReadOnly = true;
      this._tbU2BodyGesicherteDiagnoseText2.Size = new System.Drawing.Size(538, 20);
      this._tbU2BodyGesicherteDiagnoseText2.TabIndex = 99;
      this._tbU2BodyGesicherteDiagnoseText2.TabStop = false;
      this._tbU2BodyGesicherteDiagnoseText2.Tag = "Double;RangeOfValuesB";
      // 
      // _tbU2BodyGesicherteDiagnoseText1
      // 
      this._tbU2BodyGesicherteDiagnoseText1.BackColor = System.Drawing.Color.WhiteSmoke;
      this._tbU2BodyGesicherteDiagnoseText1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U2BodyGesicherteDiagnoseText1", true));
      this._tbU2BodyGesicherteDiagnoseText1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this._tbU2BodyGesicherteDiagnoseText1.Location = new System.Drawing.Point(171, 18);
      this._tbU2BodyGesicherteDiagnoseText1.MaxLength = 255;
      this._tbU2BodyGesicherteDiagnoseText1.Name = "_tbU2BodyGesicherteDiagnoseText1";
      this._tbU2BodyGesicherteDiagnoseText1.ReadOnly = true;
      this._tbU2BodyGesicherteDiagnoseText1.Size = new System.Drawing.Size(538, 20);
      this._tbU2BodyGesicherteDiagnoseText1.TabIndex = 99;
      this._tbU2BodyGesicherteDiagnoseText1.TabStop = false;
      this._tbU2BodyGesicherteDiagnoseText1.Tag = "Double;RangeOfValuesB";
      // 
      // _tbU2BodyGesicherteDiagnose1
      // 
      this._tbU2BodyGesicherteDiagnose1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U2BodyGesicherteDiagnose1", true));
      this._tbU2BodyGesicherteDiagnose1.Font = new System.Drawing.Font("Courier New", 11.25F);
      this._tbU2BodyGesicherteDiagnose1.Location = new System.Drawing.Point(105, 18);
      this._tbU2BodyGesicherteDiagnose1.MaxLength = 6;
      this._tbU2BodyGesicherteDiagnose1.Name = "_tbU2BodyGesicherteDiagnose1";
      this._tbU2BodyGesicherteDiagnose1.Size = new System.Drawing.Size(60, 24);
      this._tbU2BodyGesicherteDiagnose1.TabIndex = 0;
      this._tbU2BodyGesicherteDiagnose1.Tag = "Double;RangeOfValuesB";
      this._tbU2BodyGesicherteDiagnose1.Leave += new System.EventHandler(this._tbU2BodyGesicherteDiagnose1_Leave);
      // 
      // _ulU2BodyVerdachtsdiagnose4
      // 
      this._ulU2BodyVerdachtsdiagnose4.AutoSize = true;
      this._ulU2BodyVerdachtsdiagnose4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._ulU2BodyVerdachtsdiagnose4.Location = new System.Drawing.Point(12, 216);
      this._ulU2BodyVerdachtsdiagnose4.Name = "_ulU2BodyVerdachtsdiagnose4";
      this._ulU2BodyVerdachtsdiagnose4.Size = new System.Drawing.Size(25, 13);
      this._ulU2BodyVerdachtsdiagnose4.TabIndex = 23;
      this._ulU2BodyVerdachtsdiagnose4.Text = "ICD";
      this._ulU2BodyVerdachtsdiagnose4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // _tbU2BodyKoerpergewichtG
      // 
      this._tbU2BodyKoerpergewichtG.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U2BodyKoerpergewichtG", true));
      this._tbU2BodyKoerpergewichtG.Font = new System.Drawing.Font("Courier New", 11.25F);
      this._tbU2BodyKoerpergewichtG.Location = new System.Drawing.Point(119, 49);
      this._tbU2BodyKoerpergewichtG.MaxLength = 5;
      this._tbU2BodyKoerpergewichtG.Name = "_tbU2BodyKoerpergewichtG";
      this._tbU2BodyKoerpergewichtG.Size = new System.Drawing.Size(60, 24);
      this._tbU2BodyKoerpergewichtG.TabIndex = 0;
      this._tbU2BodyKoerpergewichtG.Tag = "Double;RangeOfValuesB";
      // 
      // _ulU2BodyVerdachtsdiagnose3
      // 
      this._ulU2BodyVerdachtsdiagnose3.AutoSize = true;
      this._ulU2BodyVerdachtsdiagnose3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._ulU2BodyVerdachtsdiagnose3.Location = new System.Drawing.Point(12, 152);
      this._ulU2BodyVerdachtsdiagnose3.Name = "_ulU2BodyVerdachtsdiagnose3";
      this._ulU2BodyVerdachtsdiagnose3.Size = new System.Drawing.Size(25, 13);
      this._ulU2BodyVerdachtsdiagnose3.TabIndex = 21;
      this._ulU2BodyVerdachtsdiagnose3.Text = "ICD";
      this._ulU2BodyVerdachtsdiagnose3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // _ulU2BodyBemerkungen
      // 
      this._ulU2BodyBemerkungen.AutoSize = true;
      this._ulU2BodyBemerkungen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._ulU2BodyBemerkungen.Location = new System.Drawing.Point(23, 549);
      this._ulU2BodyBemerkungen.Name = "_ulU2BodyBemerkungen";
      this._ulU2BodyBemerkungen.Size = new System.Drawing.Size(73, 13);
      this._ulU2BodyBemerkungen.TabIndex = 24;
      this._ulU2BodyBemerkungen.Text = "Bemerkungen";
      this._ulU2BodyBemerkungen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // _ulU2BodyGesicherteDiagnose4
      // 
      this._ulU2BodyGesicherteDiagnose4.AutoSize = true;
      this._ulU2BodyGesicherteDiagnose4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._ulU2BodyGesicherteDiagnose4.Location = new System.Drawing.Point(9, 112);
      this._ulU2BodyGesicherteDiagnose4.Name = "_ulU2BodyGesicherteDiagnose4";
      this._ulU2BodyGesicherteDiagnose4.Size = new System.Drawing.Size(25, 13);
      this._ulU2BodyGesicherteDiagnose4.TabIndex = 22;
      this._ulU2BodyGesicherteDiagnose4.Text = "ICD";
      this._ulU2BodyGesicherteDiagnose4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // _ulU2BodyVerdachtsdiagnose2
      // 
      this._ulU2BodyVerdachtsdiagnose2.AutoSize = true;
      this._ulU2BodyVerdachtsdiagnose2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._ulU2BodyVerdachtsdiagnose2.Location = new System.Drawing.Point(12, 89);
      this._ulU2BodyVerdachtsdiagnose2.Name = "_ulU2BodyVerdachtsdiagnose2";
      this._ulU2BodyVerdachtsdiagnose2.Size = new System.Drawing.Size(25, 13);
      this._ulU2BodyVerdachtsdiagnose2.TabIndex = 19;
      this._ulU2BodyVerdachtsdiagnose2.Text = "ICD";
      this._ulU2BodyVerdachtsdiagnose2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // _ulU2BodyGesicherteDiagnose2
      // 
      this._ulU2BodyGesicherteDiagnose2.AutoSize = true;
      this._ulU2BodyGesicherteDiagnose2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._ulU2BodyGesicherteDiagnose2.Location = new System.Drawing.Point(9, 52);
      this._ulU2BodyGesicherteDiagnose2.Name = "_ulU2BodyGesicherteDiagnose2";
      this._ulU2BodyGesicherteDiagnose2.Size = new System.Drawing.Size(25, 13);
      this._ulU2BodyGesicherteDiagnose2.TabIndex = 18;
      this._ulU2BodyGesicherteDiagnose2.Text = "ICD";
      this._ulU2BodyGesicherteDiagnose2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // _ulU2BodyVerdachtsdiagnose1
      // 
      this._ulU2BodyVerdachtsdiagnose1.AutoSize = true;
      this._ulU2BodyVerdachtsdiagnose1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._ulU2BodyVerdachtsdiagnose1.Location = new System.Drawing.Point(12, 24);
      this._ulU2BodyVerdachtsdiagnose1.Name = "_ulU2BodyVerdachtsdiagnose1";
      this._ulU2BodyVerdachtsdiagnose1.Size = new System.Drawing.Size(25, 13);
      this._ulU2BodyVerdachtsdiagnose1.TabIndex = 17;
      this._ulU2BodyVerdachtsdiagnose1.Text = "ICD";
      this._ulU2BodyVerdachtsdiagnose1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // _ulU2BodyGesicherteDiagnose3
      // 
      this._ulU2BodyGesicherteDiagnose3.AutoSize = true;
      this._ulU2BodyGesicherteDiagnose3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._ulU2BodyGesicherteDiagnose3.Location = new System.Drawing.Point(9, 82);
      this._ulU2BodyGesicherteDiagnose3.Name = "_ulU2BodyGesicherteDiagnose3";
      this._ulU2BodyGesicherteDiagnose3.Size = new System.Drawing.Size(25, 13);
      this._ulU2BodyGesicherteDiagnose3.TabIndex = 20;
      this._ulU2BodyGesicherteDiagnose3.Text = "ICD";
      this._ulU2BodyGesicherteDiagnose3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // _ulU2BodyGesicherteDiagnose1
      // 
      this._ulU2BodyGesicherteDiagnose1.AutoSize = true;
      this._ulU2BodyGesicherteDiagnose1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._ulU2BodyGesicherteDiagnose1.Location = new System.Drawing.Point(9, 22);
      this._ulU2BodyGesicherteDiagnose1.Name = "_ulU2BodyGesicherteDiagnose1";
      this._ulU2BodyGesicherteDiagnose1.Size = new System.Drawing.Size(25, 13);
      this._ulU2BodyGesicherteDiagnose1.TabIndex = 16;
      this._ulU2BodyGesicherteDiagnose1.Text = "ICD";
      this._ulU2BodyGesicherteDiagnose1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // _ulU2BodyKoerpergewichtG
      // 
      this._ulU2BodyKoerpergewichtG.AutoSize = true;
      this._ulU2BodyKoerpergewichtG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._ulU2BodyKoerpergewichtG.Location = new System.Drawing.Point(23, 54);
      this._ulU2BodyKoerpergewichtG.Name = "_ulU2BodyKoerpergewichtG";
      this._ulU2BodyKoerpergewichtG.Size = new System.Drawing.Size(90, 13);
      this._ulU2BodyKoerpergewichtG.TabIndex = 300;
      this._ulU2BodyKoerpergewichtG.Text = "Körpergewicht (g)";
      this._ulU2BodyKoerpergewichtG.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // _gbU2Bewertung
      // 
      this._gbU2Bewertung.Controls.Add(this._dbVerdachtsdiagnosen);
      this._gbU2Bewertung.Controls.Add(this._gbGesicherteDiagnose);
      this._gbU2Bewertung.Controls.Add(this._dtpU2BodyGeburtsdatum);
      this._gbU2Bewertung.Controls.Add(this._pnlU2Bewertung);
      this._gbU2Bewertung.Controls.Add(this._tbU2BodyKopfumfangCm);
      this._gbU2Bewertung.Controls.Add(this._ulU2BodyGeburtsdatum);
      this._gbU2Bewertung.Controls.Add(this._ulU2BodyKopfumfangCm);
      this._gbU2Bewertung.Controls.Add(this._ulU2KindGeschlecht);
      this._gbU2Bewertung.Controls.Add(this._tbKUHPatientGender);
      this._gbU2Bewertung.Controls.Add(this._tbU2BodyKoerperlaengeCm);
      this._gbU2Bewertung.Controls.Add(this._ulU2BodyKoerperlaengeCm);
      this._gbU2Bewertung.Controls.Add(this._tbU2BodyBemerkungen);
      this._gbU2Bewertung.Controls.Add(this._tbU2BodyKoerpergewichtG);
      this._gbU2Bewertung.Controls.Add(this._ulU2BodyBemerkungen);
      this._gbU2Bewertung.Controls.Add(this._ulU2BodyKoerpergewichtG);
      this._gbU2Bewertung.Location = new System.Drawing.Point(0, 3);
      this._gbU2Bewertung.Name = "_gbU2Bewertung";
      this._gbU2Bewertung.Size = new System.Drawing.Size(755, 626);
      this._gbU2Bewertung.TabIndex = 0;
      this._gbU2Bewertung.TabStop = false;
      this._gbU2Bewertung.Text = "Bewertung";
      // 
      // _dbVerdachtsdiagnosen
      // 
      this._dbVerdachtsdiagnosen.Controls.Add(this._tbU2BodyAbzuklaerendeVerdachtsdiagnoseText1);
      this._dbVerdachtsdiagnosen.Controls.Add(this._ulU2BodyVerdachtsdiagnose1);
      this._dbVerdachtsdiagnosen.Controls.Add(this._tbU2BodyAbzuklaerendeVerdachtsdiagnoseText4);
      this._dbVerdachtsdiagnosen.Controls.Add(this._ulU2BodyVerdachtsdiagnose2);
      this._dbVerdachtsdiagnosen.Controls.Add(this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText4);
      this._dbVerdachtsdiagnosen.Controls.Add(this._ulU2BodyVerdachtsdiagnose3);
      this._dbVerdachtsdiagnosen.Controls.Add(this._tbU2BodyAbzuklaerendeVerdachtsdiagnoseText3);
      this._dbVerdachtsdiagnosen.Controls.Add(this._ulU2BodyVerdachtsdiagnose4);
      this._dbVerdachtsdiagnosen.Controls.Add(this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText3);
      this._dbVerdachtsdiagnosen.Controls.Add(this._tbU2BodyAbzuklaerendeVerdachtsdiagnoseText2);
      this._dbVerdachtsdiagnosen.Controls.Add(this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText2);
      this._dbVerdachtsdiagnosen.Controls.Add(this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText1);
      this._dbVerdachtsdiagnosen.Controls.Add(this._tbU2BodyVerdachtsdiagnose1);
      this._dbVerdachtsdiagnosen.Controls.Add(this._tbU2BodyVerdachtsdiagnose4);
      this._dbVerdachtsdiagnosen.Controls.Add(this._tbU2BodyVerdachtsdiagnoseText1);
      this._dbVerdachtsdiagnosen.Controls.Add(this._tbU2BodyVerdachtsdiagnose3);
      this._dbVerdachtsdiagnosen.Controls.Add(this._tbU2BodyVerdachtsdiagnoseText2);
      this._dbVerdachtsdiagnosen.Controls.Add(this._tbU2BodyVerdachtsdiagnose2);
      this._dbVerdachtsdiagnosen.Controls.Add(this._tbU2BodyVerdachtsdiagnoseText3);
      this._dbVerdachtsdiagnosen.Controls.Add(this._tbU2BodyVerdachtsdiagnoseText4);
      this._dbVerdachtsdiagnosen.Location = new System.Drawing.Point(14, 259);
      this._dbVerdachtsdiagnosen.Name = "_dbVerdachtsdiagnosen";
      this._dbVerdachtsdiagnosen.Size = new System.Drawing.Size(715, 274);
      this._dbVerdachtsdiagnosen.TabIndex = 5;
      this._dbVerdachtsdiagnosen.TabStop = false;
      this._dbVerdachtsdiagnosen.Text = "Verdachtsdiagnosen";
      // 
      // _tbU2BodyAbzuklaerendeVerdachtsdiagnoseText1
      // 
      this._tbU2BodyAbzuklaerendeVerdachtsdiagnoseText1.BackColor = System.Drawing.Color.White;
      this._tbU2BodyAbzuklaerendeVerdachtsdiagnoseText1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U2BodyAbzuklaerendeVerdachtsdiagnoseText1", true));
      this._tbU2BodyAbzuklaerendeVerdachtsdiagnoseText1.Font = new System.Drawing.Font("Courier New", 11.25F);
      this._tbU2BodyAbzuklaerendeVerdachtsdiagnoseText1.Location = new System.Drawing.Point(105, 49);
      this._tbU2BodyAbzuklaerendeVerdachtsdiagnoseText1.MaxLength = 65;
      this._tbU2BodyAbzuklaerendeVerdachtsdiagnoseText1.Multiline = true;
      this._tbU2BodyAbzuklaerendeVerdachtsdiagnoseText1.Name = "_tbU2BodyAbzuklaerendeVerdachtsdiagnoseText1";
      this._tbU2BodyAbzuklaerendeVerdachtsdiagnoseText1.Size = new System.Drawing.Size(604, 24);
      this._tbU2BodyAbzuklaerendeVerdachtsdiagnoseText1.TabIndex = 1;
      this._tbU2BodyAbzuklaerendeVerdachtsdiagnoseText1.Tag = "Double;RangeOfValuesB";
      // 
      // _tbU2BodyAbzuklaerendeVerdachtsdiagnoseText4
      // 
      this._tbU2BodyAbzuklaerendeVerdachtsdiagnoseText4.BackColor = System.Drawing.Color.White;
      this._tbU2BodyAbzuklaerendeVerdachtsdiagnoseText4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U2BodyAbzuklaerendeVerdachtsdiagnoseText4", true));
      this._tbU2BodyAbzuklaerendeVerdachtsdiagnoseText4.Font = new System.Drawing.Font("Courier New", 11.25F);
      this._tbU2BodyAbzuklaerendeVerdachtsdiagnoseText4.Location = new System.Drawing.Point(105, 240);
      this._tbU2BodyAbzuklaerendeVerdachtsdiagnoseText4.MaxLength = 65;
      this._tbU2BodyAbzuklaerendeVerdachtsdiagnoseText4.Multiline = true;
      this._tbU2BodyAbzuklaerendeVerdachtsdiagnoseText4.Name = "_tbU2BodyAbzuklaerendeVerdachtsdiagnoseText4";
      this._tbU2BodyAbzuklaerendeVerdachtsdiagnoseText4.Size = new System.Drawing.Size(604, 24);
      this._tbU2BodyAbzuklaerendeVerdachtsdiagnoseText4.TabIndex = 7;
      this._tbU2BodyAbzuklaerendeVerdachtsdiagnoseText4.Tag = "Double;RangeOfValuesB";
      // 
      // _ulU3BodyAbzuklaerendeVerdachtsdiagnoseText4
      // 
      this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText4.AutoSize = true;
      this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText4.Location = new System.Drawing.Point(12, 246);
      this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText4.Name = "_ulU3BodyAbzuklaerendeVerdachtsdiagnoseText4";
      this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText4.Size = new System.Drawing.Size(42, 13);
      this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText4.TabIndex = 144;
      this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText4.Text = "Klartext";
      this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // _tbU2BodyAbzuklaerendeVerdachtsdiagnoseText3
      // 
      this._tbU2BodyAbzuklaerendeVerdachtsdiagnoseText3.BackColor = System.Drawing.Color.White;
      this._tbU2BodyAbzuklaerendeVerdachtsdiagnoseText3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U2BodyAbzuklaerendeVerdachtsdiagnoseText3", true));
      this._tbU2BodyAbzuklaerendeVerdachtsdiagnoseText3.Font = new System.Drawing.Font("Courier New", 11.25F);
      this._tbU2BodyAbzuklaerendeVerdachtsdiagnoseText3.Location = new System.Drawing.Point(105, 176);
      this._tbU2BodyAbzuklaerendeVerdachtsdiagnoseText3.MaxLength = 65;
      this._tbU2BodyAbzuklaerendeVerdachtsdiagnoseText3.Multiline = true;
      this._tbU2BodyAbzuklaerendeVerdachtsdiagnoseText3.Name = "_tbU2BodyAbzuklaerendeVerdachtsdiagnoseText3";
      this._tbU2BodyAbzuklaerendeVerdachtsdiagnoseText3.Size = new System.Drawing.Size(604, 24);
      this._tbU2BodyAbzuklaerendeVerdachtsdiagnoseText3.TabIndex = 5;
      this._tbU2BodyAbzuklaerendeVerdachtsdiagnoseText3.Tag = "Double;RangeOfValuesB";
      // 
      // _ulU3BodyAbzuklaerendeVerdachtsdiagnoseText3
      // 
      this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText3.AutoSize = true;
      this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText3.Location = new System.Drawing.Point(12, 182);
      this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText3.Name = "_ulU3BodyAbzuklaerendeVerdachtsdiagnoseText3";
      this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText3.Size = new System.Drawing.Size(42, 13);
      this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText3.TabIndex = 142;
      this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText3.Text = "Klartext";
      this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // _tbU2BodyAbzuklaerendeVerdachtsdiagnoseText2
      // 
      this._tbU2BodyAbzuklaerendeVerdachtsdiagnoseText2.BackColor = System.Drawing.Color.White;
      this._tbU2BodyAbzuklaerendeVerdachtsdiagnoseText2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U2BodyAbzuklaerendeVerdachtsdiagnoseText2", true));
      this._tbU2BodyAbzuklaerendeVerdachtsdiagnoseText2.Font = new System.Drawing.Font("Courier New", 11.25F);
      this._tbU2BodyAbzuklaerendeVerdachtsdiagnoseText2.Location = new System.Drawing.Point(105, 113);
      this._tbU2BodyAbzuklaerendeVerdachtsdiagnoseText2.MaxLength = 65;
      this._tbU2BodyAbzuklaerendeVerdachtsdiagnoseText2.Multiline = true;
      this._tbU2BodyAbzuklaerendeVerdachtsdiagnoseText2.Name = "_tbU2BodyAbzuklaerendeVerdachtsdiagnoseText2";
      this._tbU2BodyAbzuklaerendeVerdachtsdiagnoseText2.Size = new System.Drawing.Size(604, 24);
      this._tbU2BodyAbzuklaerendeVerdachtsdiagnoseText2.TabIndex = 3;
      this._tbU2BodyAbzuklaerendeVerdachtsdiagnoseText2.Tag = "Double;RangeOfValuesB";
      // 
      // _ulU3BodyAbzuklaerendeVerdachtsdiagnoseText2
      // 
      this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText2.AutoSize = true;
      this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText2.Location = new System.Drawing.Point(12, 119);
      this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText2.Name = "_ulU3BodyAbzuklaerendeVerdachtsdiagnoseText2";
      this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText2.Size = new System.Drawing.Size(42, 13);
      this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText2.TabIndex = 140;
      this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText2.Text = "Klartext";
      this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // _ulU3BodyAbzuklaerendeVerdachtsdiagnoseText1
      // 
      this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText1.AutoSize = true;
      this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText1.Location = new System.Drawing.Point(12, 55);
      this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText1.Name = "_ulU3BodyAbzuklaerendeVerdachtsdiagnoseText1";
      this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText1.Size = new System.Drawing.Size(42, 13);
      this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText1.TabIndex = 138;
      this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText1.Text = "Klartext";
      this._ulU3BodyAbzuklaerendeVerdachtsdiagnoseText1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // _tbU2BodyVerdachtsdiagnose1
      // 
      this._tbU2BodyVerdachtsdiagnose1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U2BodyVerdachtsdiagnose1", true));
      this._tbU2BodyVerdachtsdiagnose1.Font = new System.Drawing.Font("Courier New", 11.25F);
      this._tbU2BodyVerdachtsdiagnose1.Location = new System.Drawing.Point(105, 21);
      this._tbU2BodyVerdachtsdiagnose1.MaxLength = 6;
      this._tbU2BodyVerdachtsdiagnose1.Name = "_tbU2BodyVerdachtsdiagnose1";
      this._tbU2BodyVerdachtsdiagnose1.Size = new System.Drawing.Size(60, 24);
      this._tbU2BodyVerdachtsdiagnose1.TabIndex = 0;
      this._tbU2BodyVerdachtsdiagnose1.Tag = "Double;RangeOfValuesB";
      this._tbU2BodyVerdachtsdiagnose1.Leave += new System.EventHandler(this._tbU2BodyVerdachtsdiagnose1_Leave);
      // 
      // _tbU2BodyVerdachtsdiagnose4
      // 
      this._tbU2BodyVerdachtsdiagnose4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U2BodyVerdachtsdiagnose4", true));
      this._tbU2BodyVerdachtsdiagnose4.Font = new System.Drawing.Font("Courier New", 11.25F);
      this._tbU2BodyVerdachtsdiagnose4.Location = new System.Drawing.Point(105, 212);
      this._tbU2BodyVerdachtsdiagnose4.MaxLength = 6;
      this._tbU2BodyVerdachtsdiagnose4.Name = "_tbU2BodyVerdachtsdiagnose4";
      this._tbU2BodyVerdachtsdiagnose4.Size = new System.Drawing.Size(60, 24);
      this._tbU2BodyVerdachtsdiagnose4.TabIndex = 6;
      this._tbU2BodyVerdachtsdiagnose4.Tag = "Double;RangeOfValuesB";
      this._tbU2BodyVerdachtsdiagnose4.Leave += new System.EventHandler(this._tbU2BodyVerdachtsdiagnose4_Leave);
      // 
      // _tbU2BodyVerdachtsdiagnoseText1
      // 
      this._tbU2BodyVerdachtsdiagnoseText1.BackColor = System.Drawing.Color.WhiteSmoke;
      this._tbU2BodyVerdachtsdiagnoseText1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U2BodyVerdachtsdiagnoseText1", true));
      this._tbU2BodyVerdachtsdiagnoseText1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this._tbU2BodyVerdachtsdiagnoseText1.Location = new System.Drawing.Point(171, 21);
      this._tbU2BodyVerdachtsdiagnoseText1.MaxLength = 255;
      this._tbU2BodyVerdachtsdiagnoseText1.Name = "_tbU2BodyVerdachtsdiagnoseText1";
      this._tbU2BodyVerdachtsdiagnoseText1.ReadOnly = true;
      this._tbU2BodyVerdachtsdiagnoseText1.Size = new System.Drawing.Size(538, 20);
      this._tbU2BodyVerdachtsdiagnoseText1.TabIndex = 114;
      this._tbU2BodyVerdachtsdiagnoseText1.TabStop = false;
      this._tbU2BodyVerdachtsdiagnoseText1.Tag = "Double;RangeOfValuesB";
      // 
      // _tbU2BodyVerdachtsdiagnose3
      // 
      this._tbU2BodyVerdachtsdiagnose3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U2BodyVerdachtsdiagnose3", true));
      this._tbU2BodyVerdachtsdiagnose3.Font = new System.Drawing.Font("Courier New", 11.25F);
      this._tbU2BodyVerdachtsdiagnose3.Location = new System.Drawing.Point(105, 148);
      this._tbU2BodyVerdachtsdiagnose3.MaxLength = 6;
      this._tbU2BodyVerdachtsdiagnose3.Name = "_tbU2BodyVerdachtsdiagnose3";
      this._tbU2BodyVerdachtsdiagnose3.Size = new System.Drawing.Size(60, 24);
      this._tbU2BodyVerdachtsdiagnose3.TabIndex = 4;
      this._tbU2BodyVerdachtsdiagnose3.Tag = "Double;RangeOfValuesB";
      this._tbU2BodyVerdachtsdiagnose3.Leave += new System.EventHandler(this._tbU2BodyVerdachtsdiagnose3_Leave);
      // 
      // _tbU2BodyVerdachtsdiagnoseText2
      // 
      this._tbU2BodyVerdachtsdiagnoseText2.BackColor = System.Drawing.Color.WhiteSmoke;
      this._tbU2BodyVerdachtsdiagnoseText2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U2BodyVerdachtsdiagnoseText2", true));
      this._tbU2BodyVerdachtsdiagnoseText2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this._tbU2BodyVerdachtsdiagnoseText2.Location = new System.Drawing.Point(171, 85);
      this._tbU2BodyVerdachtsdiagnoseText2.MaxLength = 255;
      this._tbU2BodyVerdachtsdiagnoseText2.Name = "_tbU2BodyVerdachtsdiagnoseText2";
      this._tbU2BodyVerdachtsdiagnoseText2.ReadOnly = true;
      this._tbU2BodyVerdachtsdiagnoseText2.Size = new System.Drawing.Size(538, 20);
      this._tbU2BodyVerdachtsdiagnoseText2.TabIndex = 115;
      this._tbU2BodyVerdachtsdiagnoseText2.TabStop = false;
      this._tbU2BodyVerdachtsdiagnoseText2.Tag = "Double;RangeOfValuesB";
      // 
      // _tbU2BodyVerdachtsdiagnose2
      // 
      this._tbU2BodyVerdachtsdiagnose2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U2BodyVerdachtsdiagnose2", true));
      this._tbU2BodyVerdachtsdiagnose2.Font = new System.Drawing.Font("Courier New", 11.25F);
      this._tbU2BodyVerdachtsdiagnose2.Location = new System.Drawing.Point(105, 85);
      this._tbU2BodyVerdachtsdiagnose2.MaxLength = 6;
      this._tbU2BodyVerdachtsdiagnose2.Name = "_tbU2BodyVerdachtsdiagnose2";
      this._tbU2BodyVerdachtsdiagnose2.Size = new System.Drawing.Size(60, 24);
      this._tbU2BodyVerdachtsdiagnose2.TabIndex = 2;
      this._tbU2BodyVerdachtsdiagnose2.Tag = "Double;RangeOfValuesB";
      this._tbU2BodyVerdachtsdiagnose2.Leave += new System.EventHandler(this._tbU2BodyVerdachtsdiagnose2_Leave);
      // 
      // _tbU2BodyVerdachtsdiagnoseText3
      // 
      this._tbU2BodyVerdachtsdiagnoseText3.BackColor = System.Drawing.Color.WhiteSmoke;
      this._tbU2BodyVerdachtsdiagnoseText3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U2BodyVerdachtsdiagnoseText3", true));
      this._tbU2BodyVerdachtsdiagnoseText3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this._tbU2BodyVerdachtsdiagnoseText3.Location = new System.Drawing.Point(171, 148);
      this._tbU2BodyVerdachtsdiagnoseText3.MaxLength = 255;
      this._tbU2BodyVerdachtsdiagnoseText3.Name = "_tbU2BodyVerdachtsdiagnoseText3";
      this._tbU2BodyVerdachtsdiagnoseText3.ReadOnly = true;
      this._tbU2BodyVerdachtsdiagnoseText3.Size = new System.Drawing.Size(538, 20);
      this._tbU2BodyVerdachtsdiagnoseText3.TabIndex = 112;
      this._tbU2BodyVerdachtsdiagnoseText3.TabStop = false;
      this._tbU2BodyVerdachtsdiagnoseText3.Tag = "Double;RangeOfValuesB";
      // 
      // _tbU2BodyVerdachtsdiagnoseText4
      // 
      this._tbU2BodyVerdachtsdiagnoseText4.BackColor = System.Drawing.Color.WhiteSmoke;
      this._tbU2BodyVerdachtsdiagnoseText4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U2BodyVerdachtsdiagnoseText4", true));
      this._tbU2BodyVerdachtsdiagnoseText4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this._tbU2BodyVerdachtsdiagnoseText4.Location = new System.Drawing.Point(171, 212);
      this._tbU2BodyVerdachtsdiagnoseText4.MaxLength = 255;
      this._tbU2BodyVerdachtsdiagnoseText4.Name = "_tbU2BodyVerdachtsdiagnoseText4";
      this._tbU2BodyVerdachtsdiagnoseText4.ReadOnly = true;
      this._tbU2BodyVerdachtsdiagnoseText4.Size = new System.Drawing.Size(538, 20);
      this._tbU2BodyVerdachtsdiagnoseText4.TabIndex = 113;
      this._tbU2BodyVerdachtsdiagnoseText4.TabStop = false;
      this._tbU2BodyVerdachtsdiagnoseText4.Tag = "Double;RangeOfValuesB";
      // 
      // _gbGesicherteDiagnose
      // 
      this._gbGesicherteDiagnose.Controls.Add(this._tbU2BodyGesicherteDiagnoseText1);
      this._gbGesicherteDiagnose.Controls.Add(this._ulU2BodyGesicherteDiagnose1);
      this._gbGesicherteDiagnose.Controls.Add(this._ulU2BodyGesicherteDiagnose3);
      this._gbGesicherteDiagnose.Controls.Add(this._ulU2BodyGesicherteDiagnose2);
      this._gbGesicherteDiagnose.Controls.Add(this._ulU2BodyGesicherteDiagnose4);
      this._gbGesicherteDiagnose.Controls.Add(this._tbU2BodyGesicherteDiagnose1);
      this._gbGesicherteDiagnose.Controls.Add(this._tbU2BodyGesicherteDiagnoseText2);
      this._gbGesicherteDiagnose.Controls.Add(this._tbU2BodyGesicherteDiagnoseText3);
      this._gbGesicherteDiagnose.Controls.Add(this._tbU2BodyGesicherteDiagnoseText4);
      this._gbGesicherteDiagnose.Controls.Add(this._tbU2BodyGesicherteDiagnose2);
      this._gbGesicherteDiagnose.Controls.Add(this._tbU2BodyGesicherteDiagnose3);
      this._gbGesicherteDiagnose.Controls.Add(this._tbU2BodyGesicherteDiagnose4);
      this._gbGesicherteDiagnose.Location = new System.Drawing.Point(14, 112);
      this._gbGesicherteDiagnose.Name = "_gbGesicherteDiagnose";
      this._gbGesicherteDiagnose.Size = new System.Drawing.Size(715, 141);
      this._gbGesicherteDiagnose.TabIndex = 4;
      this._gbGesicherteDiagnose.TabStop = false;
      this._gbGesicherteDiagnose.Text = "Gesicherte Diagnosen";
      // 
      // _dtpU2BodyGeburtsdatum
      // 
      appearance2.BackColor = System.Drawing.Color.WhiteSmoke;
      this._dtpU2BodyGeburtsdatum.Appearance = appearance2;
      this._dtpU2BodyGeburtsdatum.ImageTransparentColor = System.Drawing.Color.WhiteSmoke;
      this._dtpU2BodyGeburtsdatum.Location = new System.Drawing.Point(408, 20);
      this._dtpU2BodyGeburtsdatum.Name = "_dtpU2BodyGeburtsdatum";
      this._dtpU2BodyGeburtsdatum.ReadOnly = true;
      this._dtpU2BodyGeburtsdatum.Size = new System.Drawing.Size(89, 21);
      this._dtpU2BodyGeburtsdatum.TabIndex = 78;
      this._dtpU2BodyGeburtsdatum.TabStop = false;
      this._dtpU2BodyGeburtsdatum.Value = null;
      // 
      // _ulU2BodyGeburtsdatum
      // 
      this._ulU2BodyGeburtsdatum.AutoSize = true;
      this._ulU2BodyGeburtsdatum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._ulU2BodyGeburtsdatum.Location = new System.Drawing.Point(315, 24);
      this._ulU2BodyGeburtsdatum.Name = "_ulU2BodyGeburtsdatum";
      this._ulU2BodyGeburtsdatum.Size = new System.Drawing.Size(73, 13);
      this._ulU2BodyGeburtsdatum.TabIndex = 81;
      this._ulU2BodyGeburtsdatum.Text = "Geburtsdatum";
      // 
      // _ulU2KindGeschlecht
      // 
      this._ulU2KindGeschlecht.AutoSize = true;
      this._ulU2KindGeschlecht.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._ulU2KindGeschlecht.Location = new System.Drawing.Point(23, 23);
      this._ulU2KindGeschlecht.Name = "_ulU2KindGeschlecht";
      this._ulU2KindGeschlecht.Size = new System.Drawing.Size(61, 13);
      this._ulU2KindGeschlecht.TabIndex = 80;
      this._ulU2KindGeschlecht.Text = "Geschlecht";
      // 
      // _tbKUHPatientGender
      // 
      this._tbKUHPatientGender.BackColor = System.Drawing.Color.WhiteSmoke;
      this._tbKUHPatientGender.Location = new System.Drawing.Point(119, 20);
      this._tbKUHPatientGender.Name = "_tbKUHPatientGender";
      this._tbKUHPatientGender.ReadOnly = true;
      this._tbKUHPatientGender.Size = new System.Drawing.Size(20, 20);
      this._tbKUHPatientGender.TabIndex = 79;
      this._tbKUHPatientGender.TabStop = false;
      this._tbKUHPatientGender.Tag = "Integer";
      // 
      // _tipDiagnose
      // 
      this._tipDiagnose.AutomaticDelay = 150;
      this._tipDiagnose.AutoPopDelay = 10000;
      this._tipDiagnose.InitialDelay = 150;
      this._tipDiagnose.ReshowDelay = 10;
      // 
      // U2BewertungUC
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this._gbU2Bewertung);
      this.Name = "U2BewertungUC";
      this.Size = new System.Drawing.Size(755, 635);
      this._pnlU2Bewertung.ResumeLayout(false);
      this._pnlU2Bewertung.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
      this._gbU2Bewertung.ResumeLayout(false);
      this._gbU2Bewertung.PerformLayout();
      this._dbVerdachtsdiagnosen.ResumeLayout(false);
      this._dbVerdachtsdiagnosen.PerformLayout();
      this._gbGesicherteDiagnose.ResumeLayout(false);
      this._gbGesicherteDiagnose.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this._dtpU2BodyGeburtsdatum)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.Panel _pnlU2Bewertung;
    private System.Windows.Forms.CheckBox _chU2BodyGesamteindruck;
    private System.Windows.Forms.TextBox _tbU2BodyKopfumfangCm;
    private System.Windows.Forms.Label _ulU2BodyKopfumfangCm;
    private System.Windows.Forms.Label _ulU2BodyKoerperlaengeCm;
    private System.Windows.Forms.TextBox _tbU2BodyBemerkungen;
    private System.Windows.Forms.TextBox _tbU2BodyGesicherteDiagnose4;
    private System.Windows.Forms.TextBox _tbU2BodyGesicherteDiagnose3;
    private System.Windows.Forms.TextBox _tbU2BodyGesicherteDiagnose2;
    private System.Windows.Forms.TextBox _tbU2BodyGesicherteDiagnoseText4;
    private System.Windows.Forms.TextBox _tbU2BodyGesicherteDiagnoseText3;
    private System.Windows.Forms.TextBox _tbU2BodyGesicherteDiagnoseText2;
    private System.Windows.Forms.TextBox _tbU2BodyGesicherteDiagnoseText1;
    private System.Windows.Forms.TextBox _tbU2BodyGesicherteDiagnose1;
    private System.Windows.Forms.Label _ulU2BodyVerdachtsdiagnose4;
    private System.Windows.Forms.TextBox _tbU2BodyKoerpergewichtG;
    private System.Windows.Forms.Label _ulU2BodyVerdachtsdiagnose3;
    private System.Windows.Forms.Label _ulU2BodyBemerkungen;
    private System.Windows.Forms.Label _ulU2BodyGesicherteDiagnose4;
    private System.Windows.Forms.Label _ulU2BodyVerdachtsdiagnose2;
    private System.Windows.Forms.Label _ulU2BodyGesicherteDiagnose2;
    private System.Windows.Forms.Label _ulU2BodyVerdachtsdiagnose1;
    private System.Windows.Forms.Label _ulU2BodyGesicherteDiagnose3;
    private System.Windows.Forms.Label _ulU2BodyGesicherteDiagnose1;
    private System.Windows.Forms.Label _ulU2BodyKoerpergewichtG;
    private System.Windows.Forms.GroupBox _gbU2Bewertung;
    private System.Windows.Forms.BindingSource bindingSource1;
    internal System.Windows.Forms.TextBox _tbU2BodyKoerperlaengeCm;
    private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpU2BodyGeburtsdatum;
    private System.Windows.Forms.Label _ulU2BodyGeburtsdatum;
    private System.Windows.Forms.Label _ulU2KindGeschlecht;
    private System.Windows.Forms.TextBox _tbKUHPatientGender;
    private System.Windows.Forms.TextBox _tbU2BodyVerdachtsdiagnose4;
    private System.Windows.Forms.TextBox _tbU2BodyVerdachtsdiagnose3;
    private System.Windows.Forms.TextBox _tbU2BodyVerdachtsdiagnose2;
    private System.Windows.Forms.TextBox _tbU2BodyVerdachtsdiagnoseText4;
    private System.Windows.Forms.TextBox _tbU2BodyVerdachtsdiagnoseText3;
    private System.Windows.Forms.TextBox _tbU2BodyVerdachtsdiagnoseText2;
    private System.Windows.Forms.TextBox _tbU2BodyVerdachtsdiagnoseText1;
    private System.Windows.Forms.TextBox _tbU2BodyVerdachtsdiagnose1;
    private System.Windows.Forms.TextBox _tbU2BodyAbzuklaerendeVerdachtsdiagnoseText1;
    private System.Windows.Forms.Label _ulU3BodyAbzuklaerendeVerdachtsdiagnoseText1;
    private System.Windows.Forms.TextBox _tbU2BodyAbzuklaerendeVerdachtsdiagnoseText2;
    private System.Windows.Forms.Label _ulU3BodyAbzuklaerendeVerdachtsdiagnoseText2;
    private System.Windows.Forms.TextBox _tbU2BodyAbzuklaerendeVerdachtsdiagnoseText3;
    private System.Windows.Forms.Label _ulU3BodyAbzuklaerendeVerdachtsdiagnoseText3;
    private System.Windows.Forms.TextBox _tbU2BodyAbzuklaerendeVerdachtsdiagnoseText4;
    private System.Windows.Forms.Label _ulU3BodyAbzuklaerendeVerdachtsdiagnoseText4;
    private System.Windows.Forms.ToolTip _tipDiagnose;
    private System.Windows.Forms.GroupBox _gbGesicherteDiagnose;
    private System.Windows.Forms.GroupBox _dbVerdachtsdiagnosen;
  }
}
