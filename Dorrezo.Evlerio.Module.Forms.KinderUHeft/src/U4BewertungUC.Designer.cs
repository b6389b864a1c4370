namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	partial class U4BewertungUC
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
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
			this._dtpU4BodyNaechsterImpftermin = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this._ulU4BodyNaechsterImpftermin = new Infragistics.Win.Misc.UltraLabel();
			this._ulU4BodyKoerperlaengeCm = new System.Windows.Forms.Label();
			this._tbU4BodyBemerkungen = new System.Windows.Forms.TextBox();
			this._tbU4BodyKopfumfangCm = new System.Windows.Forms.TextBox();
			this._ulU4BodyKopfumfangCm = new System.Windows.Forms.Label();
			this._chU4BodyGesamteindruck = new System.Windows.Forms.CheckBox();
			this._tbU4BodyKoerperlaengeCm = new System.Windows.Forms.TextBox();
			this._chU4BodyAufklaerungUeberImpfungenErfolgt = new System.Windows.Forms.CheckBox();
			this._lbU4BodyAufklaerungUeberImpfungenErfolgt = new System.Windows.Forms.Label();
			this._tbU4BodyVerdachtsdiagnoseText4 = new System.Windows.Forms.TextBox();
			this._tbU4BodyVerdachtsdiagnoseText3 = new System.Windows.Forms.TextBox();
			this._pnlU4Bewertung = new System.Windows.Forms.Panel();
			this._tbU4BodyVerdachtsdiagnoseText2 = new System.Windows.Forms.TextBox();
			this._tbU4BodyVerdachtsdiagnoseText1 = new System.Windows.Forms.TextBox();
			this._ulU4BodyVerdachtsdiagnose4 = new System.Windows.Forms.Label();
			this._tbU4BodyKoerpergewichtG = new System.Windows.Forms.TextBox();
			this._ulU4BodyVerdachtsdiagnose3 = new System.Windows.Forms.Label();
			this._ulU4BodyBemerkungen = new System.Windows.Forms.Label();
			this._gbU4Bewertung = new System.Windows.Forms.GroupBox();
			this._gbVerdachtsdiagnosen = new System.Windows.Forms.GroupBox();
			this._ulU4BodyAbzuklaerendeVerdachtsdiagnoseText4 = new System.Windows.Forms.Label();
			this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText4 = new System.Windows.Forms.TextBox();
			this._ulU4BodyAbzuklaerendeVerdachtsdiagnoseText3 = new System.Windows.Forms.Label();
			this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText3 = new System.Windows.Forms.TextBox();
			this._ulU4BodyAbzuklaerendeVerdachtsdiagnoseText2 = new System.Windows.Forms.Label();
			this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText2 = new System.Windows.Forms.TextBox();
			this._ulU4BodyAbzuklaerendeVerdachtsdiagnoseText1 = new System.Windows.Forms.Label();
			this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText1 = new System.Windows.Forms.TextBox();
			this._tbU4BodyVerdachtsdiagnose4 = new System.Windows.Forms.TextBox();
			this._tbU4BodyVerdachtsdiagnose3 = new System.Windows.Forms.TextBox();
			this._tbU4BodyVerdachtsdiagnose2 = new System.Windows.Forms.TextBox();
			this._tbU4BodyVerdachtsdiagnose1 = new System.Windows.Forms.TextBox();
			this._ulU4BodyVerdachtsdiagnose2 = new System.Windows.Forms.Label();
			this._ulU4BodyVerdachtsdiagnose1 = new System.Windows.Forms.Label();
			this._gbGesicherteDiagnosen = new System.Windows.Forms.GroupBox();
			this._tbU4BodyGesicherteDiagnoseText4 = new System.Windows.Forms.TextBox();
			this._tbU4BodyGesicherteDiagnoseText3 = new System.Windows.Forms.TextBox();
			this._tbU4BodyGesicherteDiagnoseText2 = new System.Windows.Forms.TextBox();
			this._tbU4BodyGesicherteDiagnoseText1 = new System.Windows.Forms.TextBox();
			this._ulU4BodyGesicherteDiagnose1 = new System.Windows.Forms.Label();
			this._ulU4BodyGesicherteDiagnose3 = new System.Windows.Forms.Label();
			this._ulU4BodyGesicherteDiagnose2 = new System.Windows.Forms.Label();
			this._ulU4BodyGesicherteDiagnose4 = new System.Windows.Forms.Label();
			this._tbU4BodyGesicherteDiagnose1 = new System.Windows.Forms.TextBox();
			this._tbU4BodyGesicherteDiagnose2 = new System.Windows.Forms.TextBox();
			this._tbU4BodyGesicherteDiagnose3 = new System.Windows.Forms.TextBox();
			this._tbU4BodyGesicherteDiagnose4 = new System.Windows.Forms.TextBox();
			this._dtpU4BodyGeburtsdatum = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this._ulU1BodyGeburtsdatum = new System.Windows.Forms.Label();
			this._tbKUHPatientGender = new System.Windows.Forms.TextBox();
			this._ulU1KindGeschlecht = new System.Windows.Forms.Label();
			this._chU4BodyImpfungenErfolgt = new System.Windows.Forms.CheckBox();
			this._lbU4BodyImpfungenErfolgt = new System.Windows.Forms.Label();
			this._ulU4BodyKoerpergewichtG = new System.Windows.Forms.Label();
			this._tipDiagnose = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this._dtpU4BodyNaechsterImpftermin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this._pnlU4Bewertung.SuspendLayout();
			this._gbU4Bewertung.SuspendLayout();
			this._gbVerdachtsdiagnosen.SuspendLayout();
			this._gbGesicherteDiagnosen.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._dtpU4BodyGeburtsdatum)).BeginInit();
			this.SuspendLayout();
			// 
			// _dtpU4BodyNaechsterImpftermin
			// 
			this._dtpU4BodyNaechsterImpftermin.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U4BodyNaechsterImpftermin", true));
			this._dtpU4BodyNaechsterImpftermin.Location = new System.Drawing.Point(119, 649);
			this._dtpU4BodyNaechsterImpftermin.Name = "_dtpU4BodyNaechsterImpftermin";
			this._dtpU4BodyNaechsterImpftermin.Size = new System.Drawing.Size(86, 21);
			this._dtpU4BodyNaechsterImpftermin.TabIndex = 8;
			this._dtpU4BodyNaechsterImpftermin.Value = null;
			// 
			// bindingSource1
			// 
			this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U4BO);
			// 
			// _ulU4BodyNaechsterImpftermin
			// 
			this._ulU4BodyNaechsterImpftermin.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._ulU4BodyNaechsterImpftermin.Location = new System.Drawing.Point(23, 649);
			this._ulU4BodyNaechsterImpftermin.Name = "_ulU4BodyNaechsterImpftermin";
			this._ulU4BodyNaechsterImpftermin.Size = new System.Drawing.Size(73, 27);
			this._ulU4BodyNaechsterImpftermin.TabIndex = 200;
			this._ulU4BodyNaechsterImpftermin.Text = "Nächster Impftermin";
			// 
			// _ulU4BodyKoerperlaengeCm
			// 
			this._ulU4BodyKoerperlaengeCm.AutoSize = true;
			this._ulU4BodyKoerperlaengeCm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._ulU4BodyKoerperlaengeCm.Location = new System.Drawing.Point(258, 54);
			this._ulU4BodyKoerperlaengeCm.Name = "_ulU4BodyKoerperlaengeCm";
			this._ulU4BodyKoerperlaengeCm.Size = new System.Drawing.Size(87, 13);
			this._ulU4BodyKoerperlaengeCm.TabIndex = 200;
			this._ulU4BodyKoerperlaengeCm.Text = "Körperlänge (cm)";
			// 
			// _tbU4BodyBemerkungen
			// 
			this._tbU4BodyBemerkungen.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U4BodyBemerkungen", true));
			this._tbU4BodyBemerkungen.Font = new System.Drawing.Font("Courier New", 11.25F);
			this._tbU4BodyBemerkungen.Location = new System.Drawing.Point(119, 689);
			this._tbU4BodyBemerkungen.MaxLength = 250;
			this._tbU4BodyBemerkungen.Multiline = true;
			this._tbU4BodyBemerkungen.Name = "_tbU4BodyBemerkungen";
			this._tbU4BodyBemerkungen.Size = new System.Drawing.Size(610, 74);
			this._tbU4BodyBemerkungen.TabIndex = 9;
			this._tbU4BodyBemerkungen.Tag = "";
			// 
			// _tbU4BodyKopfumfangCm
			// 
			this._tbU4BodyKopfumfangCm.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U4BodyKopfumfangCm", true));
			this._tbU4BodyKopfumfangCm.Font = new System.Drawing.Font("Courier New", 11.25F);
			this._tbU4BodyKopfumfangCm.Location = new System.Drawing.Point(704, 49);
			this._tbU4BodyKopfumfangCm.MaxLength = 2;
			this._tbU4BodyKopfumfangCm.Name = "_tbU4BodyKopfumfangCm";
			this._tbU4BodyKopfumfangCm.Size = new System.Drawing.Size(25, 24);
			this._tbU4BodyKopfumfangCm.TabIndex = 2;
			this._tbU4BodyKopfumfangCm.Tag = "Double";
			// 
			// _ulU4BodyKopfumfangCm
			// 
			this._ulU4BodyKopfumfangCm.AutoSize = true;
			this._ulU4BodyKopfumfangCm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._ulU4BodyKopfumfangCm.Location = new System.Drawing.Point(611, 54);
			this._ulU4BodyKopfumfangCm.Name = "_ulU4BodyKopfumfangCm";
			this._ulU4BodyKopfumfangCm.Size = new System.Drawing.Size(87, 13);
			this._ulU4BodyKopfumfangCm.TabIndex = 200;
			this._ulU4BodyKopfumfangCm.Text = "Kopfumfang (cm)";
			// 
			// _chU4BodyGesamteindruck
			// 
			this._chU4BodyGesamteindruck.AutoSize = true;
			this._chU4BodyGesamteindruck.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyGesamteindruck", true));
			this._chU4BodyGesamteindruck.ForeColor = System.Drawing.Color.Black;
			this._chU4BodyGesamteindruck.Location = new System.Drawing.Point(12, 5);
			this._chU4BodyGesamteindruck.Name = "_chU4BodyGesamteindruck";
			this._chU4BodyGesamteindruck.Size = new System.Drawing.Size(241, 17);
			this._chU4BodyGesamteindruck.TabIndex = 3;
			this._chU4BodyGesamteindruck.Text = "Gesamteindruck: Kind altersgemäß entwickelt";
			this._chU4BodyGesamteindruck.UseVisualStyleBackColor = true;
			// 
			// _tbU4BodyKoerperlaengeCm
			// 
			this._tbU4BodyKoerperlaengeCm.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U4BodyKoerperlaengeCm", true));
			this._tbU4BodyKoerperlaengeCm.Font = new System.Drawing.Font("Courier New", 11.25F);
			this._tbU4BodyKoerperlaengeCm.Location = new System.Drawing.Point(394, 49);
			this._tbU4BodyKoerperlaengeCm.MaxLength = 2;
			this._tbU4BodyKoerperlaengeCm.Name = "_tbU4BodyKoerperlaengeCm";
			this._tbU4BodyKoerperlaengeCm.Size = new System.Drawing.Size(25, 24);
			this._tbU4BodyKoerperlaengeCm.TabIndex = 1;
			this._tbU4BodyKoerperlaengeCm.Tag = "Double";
			// 
			// _chU4BodyAufklaerungUeberImpfungenErfolgt
			// 
			this._chU4BodyAufklaerungUeberImpfungenErfolgt.AutoSize = true;
			this._chU4BodyAufklaerungUeberImpfungenErfolgt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyAufklaerungUeberImpfungenErfolgt", true));
			this._chU4BodyAufklaerungUeberImpfungenErfolgt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._chU4BodyAufklaerungUeberImpfungenErfolgt.Location = new System.Drawing.Point(119, 559);
			this._chU4BodyAufklaerungUeberImpfungenErfolgt.Name = "_chU4BodyAufklaerungUeberImpfungenErfolgt";
			this._chU4BodyAufklaerungUeberImpfungenErfolgt.Size = new System.Drawing.Size(15, 14);
			this._chU4BodyAufklaerungUeberImpfungenErfolgt.TabIndex = 6;
			this._chU4BodyAufklaerungUeberImpfungenErfolgt.UseVisualStyleBackColor = true;
			// 
			// _lbU4BodyAufklaerungUeberImpfungenErfolgt
			// 
			this._lbU4BodyAufklaerungUeberImpfungenErfolgt.AutoSize = true;
			this._lbU4BodyAufklaerungUeberImpfungenErfolgt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._lbU4BodyAufklaerungUeberImpfungenErfolgt.Location = new System.Drawing.Point(23, 559);
			this._lbU4BodyAufklaerungUeberImpfungenErfolgt.Name = "_lbU4BodyAufklaerungUeberImpfungenErfolgt";
			this._lbU4BodyAufklaerungUeberImpfungenErfolgt.Size = new System.Drawing.Size(81, 26);
			this._lbU4BodyAufklaerungUeberImpfungenErfolgt.TabIndex = 200;
			this._lbU4BodyAufklaerungUeberImpfungenErfolgt.Text = "Aufklärung \r\nüber Impfungen";
			// 
			// _tbU4BodyVerdachtsdiagnoseText4
			// 
			this._tbU4BodyVerdachtsdiagnoseText4.BackColor = System.Drawing.Color.WhiteSmoke;
			this._tbU4BodyVerdachtsdiagnoseText4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U4BodyVerdachtsdiagnoseText4", true));
			this._tbU4BodyVerdachtsdiagnoseText4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this._tbU4BodyVerdachtsdiagnoseText4.Location = new System.Drawing.Point(170, 210);
			this._tbU4BodyVerdachtsdiagnoseText4.Multiline = true;
			this._tbU4BodyVerdachtsdiagnoseText4.Name = "_tbU4BodyVerdachtsdiagnoseText4";
			this._tbU4BodyVerdachtsdiagnoseText4.ReadOnly = true;
			this._tbU4BodyVerdachtsdiagnoseText4.Size = new System.Drawing.Size(538, 20);
			this._tbU4BodyVerdachtsdiagnoseText4.TabIndex = 300;
			this._tbU4BodyVerdachtsdiagnoseText4.TabStop = false;
			this._tbU4BodyVerdachtsdiagnoseText4.Tag = "Double;RangeOfValuesB";
			// 
			// _tbU4BodyVerdachtsdiagnoseText3
			// 
			this._tbU4BodyVerdachtsdiagnoseText3.BackColor = System.Drawing.Color.WhiteSmoke;
			this._tbU4BodyVerdachtsdiagnoseText3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U4BodyVerdachtsdiagnoseText3", true));
			this._tbU4BodyVerdachtsdiagnoseText3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this._tbU4BodyVerdachtsdiagnoseText3.Location = new System.Drawing.Point(170, 148);
			this._tbU4BodyVerdachtsdiagnoseText3.MaxLength = 255;
			this._tbU4BodyVerdachtsdiagnoseText3.Multiline = true;
			this._tbU4BodyVerdachtsdiagnoseText3.Name = "_tbU4BodyVerdachtsdiagnoseText3";
			this._tbU4BodyVerdachtsdiagnoseText3.ReadOnly = true;
			this._tbU4BodyVerdachtsdiagnoseText3.Size = new System.Drawing.Size(538, 20);
			this._tbU4BodyVerdachtsdiagnoseText3.TabIndex = 300;
			this._tbU4BodyVerdachtsdiagnoseText3.TabStop = false;
			this._tbU4BodyVerdachtsdiagnoseText3.Tag = "Double;RangeOfValuesB";
			// 
			// _pnlU4Bewertung
			// 
			this._pnlU4Bewertung.BackColor = System.Drawing.Color.SandyBrown;
			this._pnlU4Bewertung.Controls.Add(this._chU4BodyGesamteindruck);
			this._pnlU4Bewertung.Location = new System.Drawing.Point(14, 81);
			this._pnlU4Bewertung.Name = "_pnlU4Bewertung";
			this._pnlU4Bewertung.Size = new System.Drawing.Size(715, 25);
			this._pnlU4Bewertung.TabIndex = 3;
			// 
			// _tbU4BodyVerdachtsdiagnoseText2
			// 
			this._tbU4BodyVerdachtsdiagnoseText2.BackColor = System.Drawing.Color.WhiteSmoke;
			this._tbU4BodyVerdachtsdiagnoseText2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U4BodyVerdachtsdiagnoseText2", true));
			this._tbU4BodyVerdachtsdiagnoseText2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this._tbU4BodyVerdachtsdiagnoseText2.Location = new System.Drawing.Point(170, 86);
			this._tbU4BodyVerdachtsdiagnoseText2.Multiline = true;
			this._tbU4BodyVerdachtsdiagnoseText2.Name = "_tbU4BodyVerdachtsdiagnoseText2";
			this._tbU4BodyVerdachtsdiagnoseText2.ReadOnly = true;
			this._tbU4BodyVerdachtsdiagnoseText2.Size = new System.Drawing.Size(538, 20);
			this._tbU4BodyVerdachtsdiagnoseText2.TabIndex = 300;
			this._tbU4BodyVerdachtsdiagnoseText2.TabStop = false;
			this._tbU4BodyVerdachtsdiagnoseText2.Tag = "Double;RangeOfValuesB";
			// 
			// _tbU4BodyVerdachtsdiagnoseText1
			// 
			this._tbU4BodyVerdachtsdiagnoseText1.BackColor = System.Drawing.Color.WhiteSmoke;
			this._tbU4BodyVerdachtsdiagnoseText1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U4BodyVerdachtsdiagnoseText1", true));
			this._tbU4BodyVerdachtsdiagnoseText1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this._tbU4BodyVerdachtsdiagnoseText1.Location = new System.Drawing.Point(170, 24);
			this._tbU4BodyVerdachtsdiagnoseText1.MaxLength = 255;
			this._tbU4BodyVerdachtsdiagnoseText1.Multiline = true;
			this._tbU4BodyVerdachtsdiagnoseText1.Name = "_tbU4BodyVerdachtsdiagnoseText1";
			this._tbU4BodyVerdachtsdiagnoseText1.ReadOnly = true;
			this._tbU4BodyVerdachtsdiagnoseText1.Size = new System.Drawing.Size(538, 20);
			this._tbU4BodyVerdachtsdiagnoseText1.TabIndex = 300;
			this._tbU4BodyVerdachtsdiagnoseText1.TabStop = false;
			this._tbU4BodyVerdachtsdiagnoseText1.Tag = "Double;RangeOfValuesB";
			// 
			// _ulU4BodyVerdachtsdiagnose4
			// 
			this._ulU4BodyVerdachtsdiagnose4.AutoSize = true;
			this._ulU4BodyVerdachtsdiagnose4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._ulU4BodyVerdachtsdiagnose4.Location = new System.Drawing.Point(9, 214);
			this._ulU4BodyVerdachtsdiagnose4.Name = "_ulU4BodyVerdachtsdiagnose4";
			this._ulU4BodyVerdachtsdiagnose4.Size = new System.Drawing.Size(25, 13);
			this._ulU4BodyVerdachtsdiagnose4.TabIndex = 29;
			this._ulU4BodyVerdachtsdiagnose4.Text = "ICD";
			this._ulU4BodyVerdachtsdiagnose4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _tbU4BodyKoerpergewichtG
			// 
			this._tbU4BodyKoerpergewichtG.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U4BodyKoerpergewichtG", true));
			this._tbU4BodyKoerpergewichtG.Font = new System.Drawing.Font("Courier New", 11.25F);
			this._tbU4BodyKoerpergewichtG.Location = new System.Drawing.Point(119, 49);
			this._tbU4BodyKoerpergewichtG.MaxLength = 5;
			this._tbU4BodyKoerpergewichtG.Name = "_tbU4BodyKoerpergewichtG";
			this._tbU4BodyKoerpergewichtG.Size = new System.Drawing.Size(60, 24);
			this._tbU4BodyKoerpergewichtG.TabIndex = 0;
			this._tbU4BodyKoerpergewichtG.Tag = "Double;RangeOfValuesB";
			// 
			// _ulU4BodyVerdachtsdiagnose3
			// 
			this._ulU4BodyVerdachtsdiagnose3.AutoSize = true;
			this._ulU4BodyVerdachtsdiagnose3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._ulU4BodyVerdachtsdiagnose3.Location = new System.Drawing.Point(9, 152);
			this._ulU4BodyVerdachtsdiagnose3.Name = "_ulU4BodyVerdachtsdiagnose3";
			this._ulU4BodyVerdachtsdiagnose3.Size = new System.Drawing.Size(25, 13);
			this._ulU4BodyVerdachtsdiagnose3.TabIndex = 27;
			this._ulU4BodyVerdachtsdiagnose3.Text = "ICD";
			this._ulU4BodyVerdachtsdiagnose3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _ulU4BodyBemerkungen
			// 
			this._ulU4BodyBemerkungen.AutoSize = true;
			this._ulU4BodyBemerkungen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._ulU4BodyBemerkungen.Location = new System.Drawing.Point(23, 694);
			this._ulU4BodyBemerkungen.Name = "_ulU4BodyBemerkungen";
			this._ulU4BodyBemerkungen.Size = new System.Drawing.Size(73, 13);
			this._ulU4BodyBemerkungen.TabIndex = 200;
			this._ulU4BodyBemerkungen.Text = "Bemerkungen";
			this._ulU4BodyBemerkungen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _gbU4Bewertung
			// 
			this._gbU4Bewertung.Controls.Add(this._gbVerdachtsdiagnosen);
			this._gbU4Bewertung.Controls.Add(this._gbGesicherteDiagnosen);
			this._gbU4Bewertung.Controls.Add(this._dtpU4BodyGeburtsdatum);
			this._gbU4Bewertung.Controls.Add(this._ulU1BodyGeburtsdatum);
			this._gbU4Bewertung.Controls.Add(this._tbKUHPatientGender);
			this._gbU4Bewertung.Controls.Add(this._ulU1KindGeschlecht);
			this._gbU4Bewertung.Controls.Add(this._chU4BodyImpfungenErfolgt);
			this._gbU4Bewertung.Controls.Add(this._lbU4BodyImpfungenErfolgt);
			this._gbU4Bewertung.Controls.Add(this._dtpU4BodyNaechsterImpftermin);
			this._gbU4Bewertung.Controls.Add(this._ulU4BodyNaechsterImpftermin);
			this._gbU4Bewertung.Controls.Add(this._chU4BodyAufklaerungUeberImpfungenErfolgt);
			this._gbU4Bewertung.Controls.Add(this._lbU4BodyAufklaerungUeberImpfungenErfolgt);
			this._gbU4Bewertung.Controls.Add(this._pnlU4Bewertung);
			this._gbU4Bewertung.Controls.Add(this._tbU4BodyKopfumfangCm);
			this._gbU4Bewertung.Controls.Add(this._ulU4BodyKopfumfangCm);
			this._gbU4Bewertung.Controls.Add(this._tbU4BodyKoerperlaengeCm);
			this._gbU4Bewertung.Controls.Add(this._ulU4BodyKoerperlaengeCm);
			this._gbU4Bewertung.Controls.Add(this._tbU4BodyBemerkungen);
			this._gbU4Bewertung.Controls.Add(this._tbU4BodyKoerpergewichtG);
			this._gbU4Bewertung.Controls.Add(this._ulU4BodyBemerkungen);
			this._gbU4Bewertung.Controls.Add(this._ulU4BodyKoerpergewichtG);
			this._gbU4Bewertung.Location = new System.Drawing.Point(0, 3);
			this._gbU4Bewertung.Name = "_gbU4Bewertung";
			this._gbU4Bewertung.Size = new System.Drawing.Size(755, 769);
			this._gbU4Bewertung.TabIndex = 0;
			this._gbU4Bewertung.TabStop = false;
			this._gbU4Bewertung.Text = "Bewertung";
			// 
			// _gbVerdachtsdiagnosen
			// 
			this._gbVerdachtsdiagnosen.Controls.Add(this._ulU4BodyAbzuklaerendeVerdachtsdiagnoseText4);
			this._gbVerdachtsdiagnosen.Controls.Add(this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText4);
			this._gbVerdachtsdiagnosen.Controls.Add(this._ulU4BodyAbzuklaerendeVerdachtsdiagnoseText3);
			this._gbVerdachtsdiagnosen.Controls.Add(this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText3);
			this._gbVerdachtsdiagnosen.Controls.Add(this._ulU4BodyAbzuklaerendeVerdachtsdiagnoseText2);
			this._gbVerdachtsdiagnosen.Controls.Add(this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText2);
			this._gbVerdachtsdiagnosen.Controls.Add(this._ulU4BodyAbzuklaerendeVerdachtsdiagnoseText1);
			this._gbVerdachtsdiagnosen.Controls.Add(this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText1);
			this._gbVerdachtsdiagnosen.Controls.Add(this._tbU4BodyVerdachtsdiagnose4);
			this._gbVerdachtsdiagnosen.Controls.Add(this._tbU4BodyVerdachtsdiagnose3);
			this._gbVerdachtsdiagnosen.Controls.Add(this._tbU4BodyVerdachtsdiagnose2);
			this._gbVerdachtsdiagnosen.Controls.Add(this._tbU4BodyVerdachtsdiagnose1);
			this._gbVerdachtsdiagnosen.Controls.Add(this._tbU4BodyVerdachtsdiagnoseText4);
			this._gbVerdachtsdiagnosen.Controls.Add(this._tbU4BodyVerdachtsdiagnoseText3);
			this._gbVerdachtsdiagnosen.Controls.Add(this._tbU4BodyVerdachtsdiagnoseText2);
			this._gbVerdachtsdiagnosen.Controls.Add(this._tbU4BodyVerdachtsdiagnoseText1);
			this._gbVerdachtsdiagnosen.Controls.Add(this._ulU4BodyVerdachtsdiagnose4);
			this._gbVerdachtsdiagnosen.Controls.Add(this._ulU4BodyVerdachtsdiagnose3);
			this._gbVerdachtsdiagnosen.Controls.Add(this._ulU4BodyVerdachtsdiagnose2);
			this._gbVerdachtsdiagnosen.Controls.Add(this._ulU4BodyVerdachtsdiagnose1);
			this._gbVerdachtsdiagnosen.Location = new System.Drawing.Point(14, 265);
			this._gbVerdachtsdiagnosen.Name = "_gbVerdachtsdiagnosen";
			this._gbVerdachtsdiagnosen.Size = new System.Drawing.Size(715, 281);
			this._gbVerdachtsdiagnosen.TabIndex = 5;
			this._gbVerdachtsdiagnosen.TabStop = false;
			this._gbVerdachtsdiagnosen.Text = "Verdachtsdiagnosen";
			// 
			// _ulU4BodyAbzuklaerendeVerdachtsdiagnoseText4
			// 
			this._ulU4BodyAbzuklaerendeVerdachtsdiagnoseText4.AutoSize = true;
			this._ulU4BodyAbzuklaerendeVerdachtsdiagnoseText4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._ulU4BodyAbzuklaerendeVerdachtsdiagnoseText4.Location = new System.Drawing.Point(9, 245);
			this._ulU4BodyAbzuklaerendeVerdachtsdiagnoseText4.Name = "_ulU4BodyAbzuklaerendeVerdachtsdiagnoseText4";
			this._ulU4BodyAbzuklaerendeVerdachtsdiagnoseText4.Size = new System.Drawing.Size(42, 13);
			this._ulU4BodyAbzuklaerendeVerdachtsdiagnoseText4.TabIndex = 208;
			this._ulU4BodyAbzuklaerendeVerdachtsdiagnoseText4.Text = "Klartext";
			this._ulU4BodyAbzuklaerendeVerdachtsdiagnoseText4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _tbU4BodyAbzuklaerendeVerdachtsdiagnoseText4
			// 
			this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText4.BackColor = System.Drawing.SystemColors.Window;
			this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U4BodyAbzuklaerendeVerdachtsdiagnoseText4", true));
			this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText4.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText4.Location = new System.Drawing.Point(105, 239);
			this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText4.MaxLength = 65;
			this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText4.Multiline = true;
			this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText4.Name = "_tbU4BodyAbzuklaerendeVerdachtsdiagnoseText4";
			this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText4.Size = new System.Drawing.Size(603, 24);
			this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText4.TabIndex = 7;
			this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText4.Tag = "Double;RangeOfValuesB";
			// 
			// _ulU4BodyAbzuklaerendeVerdachtsdiagnoseText3
			// 
			this._ulU4BodyAbzuklaerendeVerdachtsdiagnoseText3.AutoSize = true;
			this._ulU4BodyAbzuklaerendeVerdachtsdiagnoseText3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._ulU4BodyAbzuklaerendeVerdachtsdiagnoseText3.Location = new System.Drawing.Point(9, 183);
			this._ulU4BodyAbzuklaerendeVerdachtsdiagnoseText3.Name = "_ulU4BodyAbzuklaerendeVerdachtsdiagnoseText3";
			this._ulU4BodyAbzuklaerendeVerdachtsdiagnoseText3.Size = new System.Drawing.Size(42, 13);
			this._ulU4BodyAbzuklaerendeVerdachtsdiagnoseText3.TabIndex = 206;
			this._ulU4BodyAbzuklaerendeVerdachtsdiagnoseText3.Text = "Klartext";
			this._ulU4BodyAbzuklaerendeVerdachtsdiagnoseText3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _tbU4BodyAbzuklaerendeVerdachtsdiagnoseText3
			// 
			this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText3.BackColor = System.Drawing.SystemColors.Window;
			this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U4BodyAbzuklaerendeVerdachtsdiagnoseText3", true));
			this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText3.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText3.Location = new System.Drawing.Point(105, 177);
			this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText3.MaxLength = 65;
			this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText3.Multiline = true;
			this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText3.Name = "_tbU4BodyAbzuklaerendeVerdachtsdiagnoseText3";
			this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText3.Size = new System.Drawing.Size(603, 24);
			this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText3.TabIndex = 5;
			this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText3.Tag = "Double;RangeOfValuesB";
			// 
			// _ulU4BodyAbzuklaerendeVerdachtsdiagnoseText2
			// 
			this._ulU4BodyAbzuklaerendeVerdachtsdiagnoseText2.AutoSize = true;
			this._ulU4BodyAbzuklaerendeVerdachtsdiagnoseText2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._ulU4BodyAbzuklaerendeVerdachtsdiagnoseText2.Location = new System.Drawing.Point(9, 121);
			this._ulU4BodyAbzuklaerendeVerdachtsdiagnoseText2.Name = "_ulU4BodyAbzuklaerendeVerdachtsdiagnoseText2";
			this._ulU4BodyAbzuklaerendeVerdachtsdiagnoseText2.Size = new System.Drawing.Size(42, 13);
			this._ulU4BodyAbzuklaerendeVerdachtsdiagnoseText2.TabIndex = 204;
			this._ulU4BodyAbzuklaerendeVerdachtsdiagnoseText2.Text = "Klartext";
			this._ulU4BodyAbzuklaerendeVerdachtsdiagnoseText2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _tbU4BodyAbzuklaerendeVerdachtsdiagnoseText2
			// 
			this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText2.BackColor = System.Drawing.SystemColors.Window;
			this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U4BodyAbzuklaerendeVerdachtsdiagnoseText2", true));
			this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText2.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText2.Location = new System.Drawing.Point(105, 115);
			this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText2.MaxLength = 65;
			this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText2.Multiline = true;
			this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText2.Name = "_tbU4BodyAbzuklaerendeVerdachtsdiagnoseText2";
			this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText2.Size = new System.Drawing.Size(603, 24);
			this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText2.TabIndex = 3;
			this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText2.Tag = "Double;RangeOfValuesB";
			// 
			// _ulU4BodyAbzuklaerendeVerdachtsdiagnoseText1
			// 
			this._ulU4BodyAbzuklaerendeVerdachtsdiagnoseText1.AutoSize = true;
			this._ulU4BodyAbzuklaerendeVerdachtsdiagnoseText1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._ulU4BodyAbzuklaerendeVerdachtsdiagnoseText1.Location = new System.Drawing.Point(9, 59);
			this._ulU4BodyAbzuklaerendeVerdachtsdiagnoseText1.Name = "_ulU4BodyAbzuklaerendeVerdachtsdiagnoseText1";
			this._ulU4BodyAbzuklaerendeVerdachtsdiagnoseText1.Size = new System.Drawing.Size(42, 13);
			this._ulU4BodyAbzuklaerendeVerdachtsdiagnoseText1.TabIndex = 202;
			this._ulU4BodyAbzuklaerendeVerdachtsdiagnoseText1.Text = "Klartext";
			this._ulU4BodyAbzuklaerendeVerdachtsdiagnoseText1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _tbU4BodyAbzuklaerendeVerdachtsdiagnoseText1
			// 
			this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText1.BackColor = System.Drawing.SystemColors.Window;
			this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U4BodyAbzuklaerendeVerdachtsdiagnoseText1", true));
			this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText1.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText1.Location = new System.Drawing.Point(105, 53);
			this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText1.MaxLength = 65;
			this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText1.Multiline = true;
			this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText1.Name = "_tbU4BodyAbzuklaerendeVerdachtsdiagnoseText1";
			this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText1.Size = new System.Drawing.Size(603, 24);
			this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText1.TabIndex = 1;
			this._tbU4BodyAbzuklaerendeVerdachtsdiagnoseText1.Tag = "Double;RangeOfValuesB";
			// 
			// _tbU4BodyVerdachtsdiagnose4
			// 
			this._tbU4BodyVerdachtsdiagnose4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U4BodyVerdachtsdiagnose4", true));
			this._tbU4BodyVerdachtsdiagnose4.Font = new System.Drawing.Font("Courier New", 11.25F);
			this._tbU4BodyVerdachtsdiagnose4.Location = new System.Drawing.Point(105, 210);
			this._tbU4BodyVerdachtsdiagnose4.MaxLength = 6;
			this._tbU4BodyVerdachtsdiagnose4.Name = "_tbU4BodyVerdachtsdiagnose4";
			this._tbU4BodyVerdachtsdiagnose4.Size = new System.Drawing.Size(60, 24);
			this._tbU4BodyVerdachtsdiagnose4.TabIndex = 6;
			this._tbU4BodyVerdachtsdiagnose4.Tag = "Double;RangeOfValuesB";
			this._tbU4BodyVerdachtsdiagnose4.Leave += new System.EventHandler(this._tbU4BodyVerdachtsdiagnose4_Leave);
			// 
			// _tbU4BodyVerdachtsdiagnose3
			// 
			this._tbU4BodyVerdachtsdiagnose3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U4BodyVerdachtsdiagnose3", true));
			this._tbU4BodyVerdachtsdiagnose3.Font = new System.Drawing.Font("Courier New", 11.25F);
			this._tbU4BodyVerdachtsdiagnose3.Location = new System.Drawing.Point(105, 148);
			this._tbU4BodyVerdachtsdiagnose3.MaxLength = 6;
			this._tbU4BodyVerdachtsdiagnose3.Name = "_tbU4BodyVerdachtsdiagnose3";
			this._tbU4BodyVerdachtsdiagnose3.Size = new System.Drawing.Size(60, 24);
			this._tbU4BodyVerdachtsdiagnose3.TabIndex = 4;
			this._tbU4BodyVerdachtsdiagnose3.Tag = "Double;RangeOfValuesB";
			this._tbU4BodyVerdachtsdiagnose3.Leave += new System.EventHandler(this._tbU4BodyVerdachtsdiagnose3_Leave);
			// 
			// _tbU4BodyVerdachtsdiagnose2
			// 
			this._tbU4BodyVerdachtsdiagnose2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U4BodyVerdachtsdiagnose2", true));
			this._tbU4BodyVerdachtsdiagnose2.Font = new System.Drawing.Font("Courier New", 11.25F);
			this._tbU4BodyVerdachtsdiagnose2.Location = new System.Drawing.Point(105, 86);
			this._tbU4BodyVerdachtsdiagnose2.MaxLength = 6;
			this._tbU4BodyVerdachtsdiagnose2.Name = "_tbU4BodyVerdachtsdiagnose2";
			this._tbU4BodyVerdachtsdiagnose2.Size = new System.Drawing.Size(60, 24);
			this._tbU4BodyVerdachtsdiagnose2.TabIndex = 2;
			this._tbU4BodyVerdachtsdiagnose2.Tag = "Double;RangeOfValuesB";
			this._tbU4BodyVerdachtsdiagnose2.Leave += new System.EventHandler(this._tbU4BodyVerdachtsdiagnose2_Leave);
			// 
			// _tbU4BodyVerdachtsdiagnose1
			// 
			this._tbU4BodyVerdachtsdiagnose1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U4BodyVerdachtsdiagnose1", true));
			this._tbU4BodyVerdachtsdiagnose1.Font = new System.Drawing.Font("Courier New", 11.25F);
			this._tbU4BodyVerdachtsdiagnose1.Location = new System.Drawing.Point(105, 24);
			this._tbU4BodyVerdachtsdiagnose1.MaxLength = 6;
			this._tbU4BodyVerdachtsdiagnose1.Name = "_tbU4BodyVerdachtsdiagnose1";
			this._tbU4BodyVerdachtsdiagnose1.Size = new System.Drawing.Size(60, 24);
			this._tbU4BodyVerdachtsdiagnose1.TabIndex = 0;
			this._tbU4BodyVerdachtsdiagnose1.Tag = "Double;RangeOfValuesB";
			this._tbU4BodyVerdachtsdiagnose1.Leave += new System.EventHandler(this._tbU4BodyVerdachtsdiagnose1_Leave);
			// 
			// _ulU4BodyVerdachtsdiagnose2
			// 
			this._ulU4BodyVerdachtsdiagnose2.AutoSize = true;
			this._ulU4BodyVerdachtsdiagnose2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._ulU4BodyVerdachtsdiagnose2.Location = new System.Drawing.Point(9, 90);
			this._ulU4BodyVerdachtsdiagnose2.Name = "_ulU4BodyVerdachtsdiagnose2";
			this._ulU4BodyVerdachtsdiagnose2.Size = new System.Drawing.Size(25, 13);
			this._ulU4BodyVerdachtsdiagnose2.TabIndex = 25;
			this._ulU4BodyVerdachtsdiagnose2.Text = "ICD";
			this._ulU4BodyVerdachtsdiagnose2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _ulU4BodyVerdachtsdiagnose1
			// 
			this._ulU4BodyVerdachtsdiagnose1.AutoSize = true;
			this._ulU4BodyVerdachtsdiagnose1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._ulU4BodyVerdachtsdiagnose1.Location = new System.Drawing.Point(9, 28);
			this._ulU4BodyVerdachtsdiagnose1.Name = "_ulU4BodyVerdachtsdiagnose1";
			this._ulU4BodyVerdachtsdiagnose1.Size = new System.Drawing.Size(25, 13);
			this._ulU4BodyVerdachtsdiagnose1.TabIndex = 23;
			this._ulU4BodyVerdachtsdiagnose1.Text = "ICD";
			this._ulU4BodyVerdachtsdiagnose1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _gbGesicherteDiagnosen
			// 
			this._gbGesicherteDiagnosen.Controls.Add(this._tbU4BodyGesicherteDiagnoseText4);
			this._gbGesicherteDiagnosen.Controls.Add(this._tbU4BodyGesicherteDiagnoseText3);
			this._gbGesicherteDiagnosen.Controls.Add(this._tbU4BodyGesicherteDiagnoseText2);
			this._gbGesicherteDiagnosen.Controls.Add(this._tbU4BodyGesicherteDiagnoseText1);
			this._gbGesicherteDiagnosen.Controls.Add(this._ulU4BodyGesicherteDiagnose1);
			this._gbGesicherteDiagnosen.Controls.Add(this._ulU4BodyGesicherteDiagnose3);
			this._gbGesicherteDiagnosen.Controls.Add(this._ulU4BodyGesicherteDiagnose2);
			this._gbGesicherteDiagnosen.Controls.Add(this._ulU4BodyGesicherteDiagnose4);
			this._gbGesicherteDiagnosen.Controls.Add(this._tbU4BodyGesicherteDiagnose1);
			this._gbGesicherteDiagnosen.Controls.Add(this._tbU4BodyGesicherteDiagnose2);
			this._gbGesicherteDiagnosen.Controls.Add(this._tbU4BodyGesicherteDiagnose3);
			this._gbGesicherteDiagnosen.Controls.Add(this._tbU4BodyGesicherteDiagnose4);
			this._gbGesicherteDiagnosen.Location = new System.Drawing.Point(14, 111);
			this._gbGesicherteDiagnosen.Name = "_gbGesicherteDiagnosen";
			this._gbGesicherteDiagnosen.Size = new System.Drawing.Size(715, 148);
			this._gbGesicherteDiagnosen.TabIndex = 4;
			this._gbGesicherteDiagnosen.TabStop = false;
			this._gbGesicherteDiagnosen.Text = "Gesicherte Diagnosen";
			// 
			// _tbU4BodyGesicherteDiagnoseText4
			// 
			this._tbU4BodyGesicherteDiagnoseText4.BackColor = System.Drawing.Color.WhiteSmoke;
			this._tbU4BodyGesicherteDiagnoseText4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U4BodyGesicherteDiagnoseText4", true));
			this._tbU4BodyGesicherteDiagnoseText4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this._tbU4BodyGesicherteDiagnoseText4.Location = new System.Drawing.Point(170, 113);
			this._tbU4BodyGesicherteDiagnoseText4.Multiline = true;
			this._tbU4BodyGesicherteDiagnoseText4.Name = "_tbU4BodyGesicherteDiagnoseText4";
			this._tbU4BodyGesicherteDiagnoseText4.ReadOnly = true;
			this._tbU4BodyGesicherteDiagnoseText4.Size = new System.Drawing.Size(538, 20);
			this._tbU4BodyGesicherteDiagnoseText4.TabIndex = 313;
			this._tbU4BodyGesicherteDiagnoseText4.TabStop = false;
			this._tbU4BodyGesicherteDiagnoseText4.Tag = "Double;RangeOfValuesB";
			// 
			// _tbU4BodyGesicherteDiagnoseText3
			// 
			this._tbU4BodyGesicherteDiagnoseText3.BackColor = System.Drawing.Color.WhiteSmoke;
			this._tbU4BodyGesicherteDiagnoseText3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U4BodyGesicherteDiagnoseText3", true));
			this._tbU4BodyGesicherteDiagnoseText3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this._tbU4BodyGesicherteDiagnoseText3.Location = new System.Drawing.Point(170, 83);
			this._tbU4BodyGesicherteDiagnoseText3.MaxLength = 255;
			this._tbU4BodyGesicherteDiagnoseText3.Multiline = true;
			this._tbU4BodyGesicherteDiagnoseText3.Name = "_tbU4BodyGesicherteDiagnoseText3";
			this._tbU4BodyGesicherteDiagnoseText3.ReadOnly = true;
			this._tbU4BodyGesicherteDiagnoseText3.Size = new System.Drawing.Size(538, 20);
			this._tbU4BodyGesicherteDiagnoseText3.TabIndex = 312;
			this._tbU4BodyGesicherteDiagnoseText3.TabStop = false;
			this._tbU4BodyGesicherteDiagnoseText3.Tag = "Double;RangeOfValuesB";
			// 
			// _tbU4BodyGesicherteDiagnoseText2
			// 
			this._tbU4BodyGesicherteDiagnoseText2.BackColor = System.Drawing.Color.WhiteSmoke;
			this._tbU4BodyGesicherteDiagnoseText2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U4BodyGesicherteDiagnoseText2", true));
			this._tbU4BodyGesicherteDiagnoseText2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this._tbU4BodyGesicherteDiagnoseText2.Location = new System.Drawing.Point(170, 53);
			this._tbU4BodyGesicherteDiagnoseText2.Multiline = true;
			this._tbU4BodyGesicherteDiagnoseText2.Name = "_tbU4BodyGesicherteDiagnoseText2";
			this._tbU4BodyGesicherteDiagnoseText2.ReadOnly = true;
			this._tbU4BodyGesicherteDiagnoseText2.Size = new System.Drawing.Size(538, 20);
			this._tbU4BodyGesicherteDiagnoseText2.TabIndex = 311;
			this._tbU4BodyGesicherteDiagnoseText2.TabStop = false;
			this._tbU4BodyGesicherteDiagnoseText2.Tag = "Double;RangeOfValuesB";
			// 
			// _tbU4BodyGesicherteDiagnoseText1
			// 
			this._tbU4BodyGesicherteDiagnoseText1.BackColor = System.Drawing.Color.WhiteSmoke;
			this._tbU4BodyGesicherteDiagnoseText1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U4BodyGesicherteDiagnoseText1", true));
			this._tbU4BodyGesicherteDiagnoseText1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this._tbU4BodyGesicherteDiagnoseText1.Location = new System.Drawing.Point(170, 23);
			this._tbU4BodyGesicherteDiagnoseText1.MaxLength = 255;
			this._tbU4BodyGesicherteDiagnoseText1.Multiline = true;
			this._tbU4BodyGesicherteDiagnoseText1.Name = "_tbU4BodyGesicherteDiagnoseText1";
			this._tbU4BodyGesicherteDiagnoseText1.ReadOnly = true;
			this._tbU4BodyGesicherteDiagnoseText1.Size = new System.Drawing.Size(538, 20);
			this._tbU4BodyGesicherteDiagnoseText1.TabIndex = 316;
			this._tbU4BodyGesicherteDiagnoseText1.TabStop = false;
			this._tbU4BodyGesicherteDiagnoseText1.Tag = "Double;RangeOfValuesB";
			// 
			// _ulU4BodyGesicherteDiagnose1
			// 
			this._ulU4BodyGesicherteDiagnose1.AutoSize = true;
			this._ulU4BodyGesicherteDiagnose1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._ulU4BodyGesicherteDiagnose1.Location = new System.Drawing.Point(9, 27);
			this._ulU4BodyGesicherteDiagnose1.Name = "_ulU4BodyGesicherteDiagnose1";
			this._ulU4BodyGesicherteDiagnose1.Size = new System.Drawing.Size(25, 13);
			this._ulU4BodyGesicherteDiagnose1.TabIndex = 315;
			this._ulU4BodyGesicherteDiagnose1.Text = "ICD";
			this._ulU4BodyGesicherteDiagnose1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _ulU4BodyGesicherteDiagnose3
			// 
			this._ulU4BodyGesicherteDiagnose3.AutoSize = true;
			this._ulU4BodyGesicherteDiagnose3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._ulU4BodyGesicherteDiagnose3.Location = new System.Drawing.Point(9, 87);
			this._ulU4BodyGesicherteDiagnose3.Name = "_ulU4BodyGesicherteDiagnose3";
			this._ulU4BodyGesicherteDiagnose3.Size = new System.Drawing.Size(25, 13);
			this._ulU4BodyGesicherteDiagnose3.TabIndex = 314;
			this._ulU4BodyGesicherteDiagnose3.Text = "ICD";
			this._ulU4BodyGesicherteDiagnose3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _ulU4BodyGesicherteDiagnose2
			// 
			this._ulU4BodyGesicherteDiagnose2.AutoSize = true;
			this._ulU4BodyGesicherteDiagnose2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._ulU4BodyGesicherteDiagnose2.Location = new System.Drawing.Point(9, 57);
			this._ulU4BodyGesicherteDiagnose2.Name = "_ulU4BodyGesicherteDiagnose2";
			this._ulU4BodyGesicherteDiagnose2.Size = new System.Drawing.Size(25, 13);
			this._ulU4BodyGesicherteDiagnose2.TabIndex = 307;
			this._ulU4BodyGesicherteDiagnose2.Text = "ICD";
			this._ulU4BodyGesicherteDiagnose2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _ulU4BodyGesicherteDiagnose4
			// 
			this._ulU4BodyGesicherteDiagnose4.AutoSize = true;
			this._ulU4BodyGesicherteDiagnose4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._ulU4BodyGesicherteDiagnose4.Location = new System.Drawing.Point(9, 117);
			this._ulU4BodyGesicherteDiagnose4.Name = "_ulU4BodyGesicherteDiagnose4";
			this._ulU4BodyGesicherteDiagnose4.Size = new System.Drawing.Size(25, 13);
			this._ulU4BodyGesicherteDiagnose4.TabIndex = 306;
			this._ulU4BodyGesicherteDiagnose4.Text = "ICD";
			this._ulU4BodyGesicherteDiagnose4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _tbU4BodyGesicherteDiagnose1
			// 
			this._tbU4BodyGesicherteDiagnose1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U4BodyGesicherteDiagnose1", true));
			this._tbU4BodyGesicherteDiagnose1.Font = new System.Drawing.Font("Courier New", 11.25F);
			this._tbU4BodyGesicherteDiagnose1.Location = new System.Drawing.Point(105, 23);
			this._tbU4BodyGesicherteDiagnose1.MaxLength = 6;
			this._tbU4BodyGesicherteDiagnose1.Name = "_tbU4BodyGesicherteDiagnose1";
			this._tbU4BodyGesicherteDiagnose1.Size = new System.Drawing.Size(60, 24);
			this._tbU4BodyGesicherteDiagnose1.TabIndex = 0;
			this._tbU4BodyGesicherteDiagnose1.Tag = "Double;RangeOfValuesB";
			this._tbU4BodyGesicherteDiagnose1.Leave += new System.EventHandler(this._tbU4BodyGesicherteDiagnose1_Leave);
			// 
			// _tbU4BodyGesicherteDiagnose2
			// 
			this._tbU4BodyGesicherteDiagnose2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U4BodyGesicherteDiagnose2", true));
			this._tbU4BodyGesicherteDiagnose2.Font = new System.Drawing.Font("Courier New", 11.25F);
			this._tbU4BodyGesicherteDiagnose2.Location = new System.Drawing.Point(105, 53);
			this._tbU4BodyGesicherteDiagnose2.MaxLength = 6;
			this._tbU4BodyGesicherteDiagnose2.Name = "_tbU4BodyGesicherteDiagnose2";
			this._tbU4BodyGesicherteDiagnose2.Size = new System.Drawing.Size(60, 24);
			this._tbU4BodyGesicherteDiagnose2.TabIndex = 1;
			this._tbU4BodyGesicherteDiagnose2.Tag = "Double;RangeOfValuesB";
			this._tbU4BodyGesicherteDiagnose2.Leave += new System.EventHandler(this._tbU4BodyGesicherteDiagnose2_Leave);
			// 
			// _tbU4BodyGesicherteDiagnose3
			// 
			this._tbU4BodyGesicherteDiagnose3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U4BodyGesicherteDiagnose3", true));
			this._tbU4BodyGesicherteDiagnose3.Font = new System.Drawing.Font("Courier New", 11.25F);
			this._tbU4BodyGesicherteDiagnose3.Location = new System.Drawing.Point(105, 83);
			this._tbU4BodyGesicherteDiagnose3.MaxLength = 6;
			this._tbU4BodyGesicherteDiagnose3.Name = "_tbU4BodyGesicherteDiagnose3";
			this._tbU4BodyGesicherteDiagnose3.Size = new System.Drawing.Size(60, 24);
			this._tbU4BodyGesicherteDiagnose3.TabIndex = 2;
			this._tbU4BodyGesicherteDiagnose3.Tag = "Double;RangeOfValuesB";
			this._tbU4BodyGesicherteDiagnose3.Leave += new System.EventHandler(this._tbU4BodyGesicherteDiagnose3_Leave);
			// 
			// _tbU4BodyGesicherteDiagnose4
			// 
			this._tbU4BodyGesicherteDiagnose4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U4BodyGesicherteDiagnose4", true));
			this._tbU4BodyGesicherteDiagnose4.Font = new System.Drawing.Font("Courier New", 11.25F);
			this._tbU4BodyGesicherteDiagnose4.Location = new System.Drawing.Point(105, 113);
			this._tbU4BodyGesicherteDiagnose4.MaxLength = 6;
			this._tbU4BodyGesicherteDiagnose4.Name = "_tbU4BodyGesicherteDiagnose4";
			this._tbU4BodyGesicherteDiagnose4.Size = new System.Drawing.Size(60, 24);
			this._tbU4BodyGesicherteDiagnose4.TabIndex = 3;
			this._tbU4BodyGesicherteDiagnose4.Tag = "Double;RangeOfValuesB";
			this._tbU4BodyGesicherteDiagnose4.Leave += new System.EventHandler(this._tbU4BodyGesicherteDiagnose4_Leave);
			// 
			// _dtpU4BodyGeburtsdatum
			// 
			appearance1.BackColor = System.Drawing.Color.WhiteSmoke;
			this._dtpU4BodyGeburtsdatum.Appearance = appearance1;
			this._dtpU4BodyGeburtsdatum.ImageTransparentColor = System.Drawing.Color.WhiteSmoke;
			this._dtpU4BodyGeburtsdatum.Location = new System.Drawing.Point(394, 19);
			this._dtpU4BodyGeburtsdatum.Name = "_dtpU4BodyGeburtsdatum";
			this._dtpU4BodyGeburtsdatum.ReadOnly = true;
			this._dtpU4BodyGeburtsdatum.Size = new System.Drawing.Size(89, 21);
			this._dtpU4BodyGeburtsdatum.TabIndex = 78;
			this._dtpU4BodyGeburtsdatum.TabStop = false;
			this._dtpU4BodyGeburtsdatum.Value = null;
			// 
			// _ulU1BodyGeburtsdatum
			// 
			this._ulU1BodyGeburtsdatum.AutoSize = true;
			this._ulU1BodyGeburtsdatum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._ulU1BodyGeburtsdatum.Location = new System.Drawing.Point(258, 22);
			this._ulU1BodyGeburtsdatum.Name = "_ulU1BodyGeburtsdatum";
			this._ulU1BodyGeburtsdatum.Size = new System.Drawing.Size(73, 13);
			this._ulU1BodyGeburtsdatum.TabIndex = 200;
			this._ulU1BodyGeburtsdatum.Text = "Geburtsdatum";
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
			// _ulU1KindGeschlecht
			// 
			this._ulU1KindGeschlecht.AutoSize = true;
			this._ulU1KindGeschlecht.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._ulU1KindGeschlecht.Location = new System.Drawing.Point(23, 23);
			this._ulU1KindGeschlecht.Name = "_ulU1KindGeschlecht";
			this._ulU1KindGeschlecht.Size = new System.Drawing.Size(61, 13);
			this._ulU1KindGeschlecht.TabIndex = 200;
			this._ulU1KindGeschlecht.Text = "Geschlecht";
			// 
			// _chU4BodyImpfungenErfolgt
			// 
			this._chU4BodyImpfungenErfolgt.AutoSize = true;
			this._chU4BodyImpfungenErfolgt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyImpfungenErfolgt", true));
			this._chU4BodyImpfungenErfolgt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._chU4BodyImpfungenErfolgt.Location = new System.Drawing.Point(119, 597);
			this._chU4BodyImpfungenErfolgt.Name = "_chU4BodyImpfungenErfolgt";
			this._chU4BodyImpfungenErfolgt.Size = new System.Drawing.Size(15, 14);
			this._chU4BodyImpfungenErfolgt.TabIndex = 7;
			this._chU4BodyImpfungenErfolgt.UseVisualStyleBackColor = true;
			// 
			// _lbU4BodyImpfungenErfolgt
			// 
			this._lbU4BodyImpfungenErfolgt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._lbU4BodyImpfungenErfolgt.Location = new System.Drawing.Point(23, 597);
			this._lbU4BodyImpfungenErfolgt.Name = "_lbU4BodyImpfungenErfolgt";
			this._lbU4BodyImpfungenErfolgt.Size = new System.Drawing.Size(88, 48);
			this._lbU4BodyImpfungenErfolgt.TabIndex = 200;
			this._lbU4BodyImpfungenErfolgt.Text = "Impfungen \r\naltersentspr. \r\nerfolgt";
			// 
			// _ulU4BodyKoerpergewichtG
			// 
			this._ulU4BodyKoerpergewichtG.AutoSize = true;
			this._ulU4BodyKoerpergewichtG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._ulU4BodyKoerpergewichtG.Location = new System.Drawing.Point(23, 54);
			this._ulU4BodyKoerpergewichtG.Name = "_ulU4BodyKoerpergewichtG";
			this._ulU4BodyKoerpergewichtG.Size = new System.Drawing.Size(90, 13);
			this._ulU4BodyKoerpergewichtG.TabIndex = 200;
			this._ulU4BodyKoerpergewichtG.Text = "Körpergewicht (g)";
			this._ulU4BodyKoerpergewichtG.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _tipDiagnose
			// 
			this._tipDiagnose.AutomaticDelay = 150;
			this._tipDiagnose.AutoPopDelay = 10000;
			this._tipDiagnose.InitialDelay = 150;
			this._tipDiagnose.ReshowDelay = 10;
			// 
			// U4BewertungUC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._gbU4Bewertung);
			this.Name = "U4BewertungUC";
			this.Size = new System.Drawing.Size(755, 775);
			((System.ComponentModel.ISupportInitialize)(this._dtpU4BodyNaechsterImpftermin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this._pnlU4Bewertung.ResumeLayout(false);
			this._pnlU4Bewertung.PerformLayout();
			this._gbU4Bewertung.ResumeLayout(false);
			this._gbU4Bewertung.PerformLayout();
			this._gbVerdachtsdiagnosen.ResumeLayout(false);
			this._gbVerdachtsdiagnosen.PerformLayout();
			this._gbGesicherteDiagnosen.ResumeLayout(false);
			this._gbGesicherteDiagnosen.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._dtpU4BodyGeburtsdatum)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpU4BodyNaechsterImpftermin;
		private Infragistics.Win.Misc.UltraLabel _ulU4BodyNaechsterImpftermin;
		private System.Windows.Forms.Label _ulU4BodyKoerperlaengeCm;
		private System.Windows.Forms.TextBox _tbU4BodyBemerkungen;
		private System.Windows.Forms.TextBox _tbU4BodyKopfumfangCm;
		private System.Windows.Forms.Label _ulU4BodyKopfumfangCm;
		private System.Windows.Forms.CheckBox _chU4BodyGesamteindruck;
		private System.Windows.Forms.TextBox _tbU4BodyKoerperlaengeCm;
		private System.Windows.Forms.CheckBox _chU4BodyAufklaerungUeberImpfungenErfolgt;
		private System.Windows.Forms.Label _lbU4BodyAufklaerungUeberImpfungenErfolgt;
		private System.Windows.Forms.TextBox _tbU4BodyVerdachtsdiagnoseText4;
		private System.Windows.Forms.TextBox _tbU4BodyVerdachtsdiagnoseText3;
		private System.Windows.Forms.Panel _pnlU4Bewertung;
		private System.Windows.Forms.TextBox _tbU4BodyVerdachtsdiagnoseText2;
		private System.Windows.Forms.TextBox _tbU4BodyVerdachtsdiagnoseText1;
		private System.Windows.Forms.Label _ulU4BodyVerdachtsdiagnose4;
		private System.Windows.Forms.TextBox _tbU4BodyKoerpergewichtG;
		private System.Windows.Forms.Label _ulU4BodyVerdachtsdiagnose3;
		private System.Windows.Forms.Label _ulU4BodyBemerkungen;
		private System.Windows.Forms.GroupBox _gbU4Bewertung;
		private System.Windows.Forms.Label _ulU4BodyVerdachtsdiagnose2;
		private System.Windows.Forms.Label _ulU4BodyVerdachtsdiagnose1;
		private System.Windows.Forms.Label _ulU4BodyKoerpergewichtG;
		private System.Windows.Forms.CheckBox _chU4BodyImpfungenErfolgt;
		private System.Windows.Forms.Label _lbU4BodyImpfungenErfolgt;
		internal System.Windows.Forms.BindingSource bindingSource1;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpU4BodyGeburtsdatum;
		private System.Windows.Forms.Label _ulU1BodyGeburtsdatum;
		private System.Windows.Forms.TextBox _tbKUHPatientGender;
		private System.Windows.Forms.Label _ulU1KindGeschlecht;
		private System.Windows.Forms.TextBox _tbU4BodyVerdachtsdiagnose4;
		private System.Windows.Forms.TextBox _tbU4BodyVerdachtsdiagnose3;
		private System.Windows.Forms.TextBox _tbU4BodyVerdachtsdiagnose2;
		private System.Windows.Forms.TextBox _tbU4BodyVerdachtsdiagnose1;
		private System.Windows.Forms.Label _ulU4BodyAbzuklaerendeVerdachtsdiagnoseText1;
		private System.Windows.Forms.TextBox _tbU4BodyAbzuklaerendeVerdachtsdiagnoseText1;
		private System.Windows.Forms.Label _ulU4BodyAbzuklaerendeVerdachtsdiagnoseText4;
		private System.Windows.Forms.TextBox _tbU4BodyAbzuklaerendeVerdachtsdiagnoseText4;
		private System.Windows.Forms.Label _ulU4BodyAbzuklaerendeVerdachtsdiagnoseText3;
		private System.Windows.Forms.TextBox _tbU4BodyAbzuklaerendeVerdachtsdiagnoseText3;
		private System.Windows.Forms.Label _ulU4BodyAbzuklaerendeVerdachtsdiagnoseText2;
		private System.Windows.Forms.TextBox _tbU4BodyAbzuklaerendeVerdachtsdiagnoseText2;
		private System.Windows.Forms.TextBox _tbU4BodyGesicherteDiagnoseText4;
		private System.Windows.Forms.TextBox _tbU4BodyGesicherteDiagnoseText3;
		private System.Windows.Forms.TextBox _tbU4BodyGesicherteDiagnoseText2;
		private System.Windows.Forms.TextBox _tbU4BodyGesicherteDiagnoseText1;
		private System.Windows.Forms.Label _ulU4BodyGesicherteDiagnose1;
		private System.Windows.Forms.Label _ulU4BodyGesicherteDiagnose3;
		private System.Windows.Forms.Label _ulU4BodyGesicherteDiagnose2;
		private System.Windows.Forms.Label _ulU4BodyGesicherteDiagnose4;
		private System.Windows.Forms.TextBox _tbU4BodyGesicherteDiagnose1;
		private System.Windows.Forms.TextBox _tbU4BodyGesicherteDiagnose2;
		private System.Windows.Forms.TextBox _tbU4BodyGesicherteDiagnose3;
		private System.Windows.Forms.TextBox _tbU4BodyGesicherteDiagnose4;
		private System.Windows.Forms.ToolTip _tipDiagnose;
		private System.Windows.Forms.GroupBox _gbVerdachtsdiagnosen;
		private System.Windows.Forms.GroupBox _gbGesicherteDiagnosen;
	}
}
