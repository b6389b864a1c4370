namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    partial class U5BewertungUC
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

        private System.Windows.Forms.CheckBox _chU5BodyImpfungenErfolgt;

        private System.Windows.Forms.BindingSource bindingSource1;

        private System.Windows.Forms.GroupBox _gbU5Bewertung;

        private System.Windows.Forms.Label _lbU5BodyImpfungenErfolgt;

        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpU5BodyNaechsterImpftermin;
        private Infragistics.Win.Misc.UltraLabel _ulU5BodyNaechsterImpftermin;

        private System.Windows.Forms.CheckBox _chU5BodyAufklaerungUeberImpfungenErfolgt;

        private System.Windows.Forms.Label _lbU5BodyAufklaerungUeberImpfungenErfolgt;
        private System.Windows.Forms.Panel _pnlU5Bewertung;

        private System.Windows.Forms.CheckBox _chU5BodyGesamteindruck;

        private System.Windows.Forms.TextBox _tbU5BodyKopfumfangCm;
        private System.Windows.Forms.Label _ulU5BodyKopfumfangCm;

        private System.Windows.Forms.TextBox _tbU5BodyKoerperlaengeCm;
        private System.Windows.Forms.Label _ulU5BodyKoerperlaengeCm;

        private System.Windows.Forms.TextBox _tbU5BodyBemerkungen;
        private System.Windows.Forms.TextBox _tbU5BodyGesicherteDiagnose4;
        private System.Windows.Forms.TextBox _tbU5BodyGesicherteDiagnose3;
        private System.Windows.Forms.TextBox _tbU5BodyGesicherteDiagnose2;
        private System.Windows.Forms.TextBox _tbU5BodyGesicherteDiagnoseText4;
        private System.Windows.Forms.TextBox _tbU5BodyGesicherteDiagnoseText3;
        private System.Windows.Forms.TextBox _tbU5BodyGesicherteDiagnoseText2;
        private System.Windows.Forms.TextBox _tbU5BodyGesicherteDiagnoseText1;
        private System.Windows.Forms.TextBox _tbU5BodyGesicherteDiagnose1;
        private System.Windows.Forms.TextBox _tbU5BodyKoerpergewichtG;

        private System.Windows.Forms.Label _ulU5BodyBemerkungen;
        private System.Windows.Forms.Label _ulU5BodyGesicherteDiagnose4;
        private System.Windows.Forms.Label _ulU5BodyGesicherteDiagnose2;
        private System.Windows.Forms.Label _ulU5BodyGesicherteDiagnose3;
        private System.Windows.Forms.Label _ulU5BodyGesicherteDiagnose1;
        private System.Windows.Forms.Label _ulU5BodyKoerpergewichtG;

        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpU5BodyGeburtsdatum;
        private System.Windows.Forms.Label _ulU5BodyGeburtsdatum;
        private System.Windows.Forms.Label _ulU5KindGeschlecht;
        private System.Windows.Forms.TextBox _tbKUHPatientGender;
        private System.Windows.Forms.TextBox _tbU5BodyVerdachtsdiagnoseText4;
        private System.Windows.Forms.TextBox _tbU5BodyVerdachtsdiagnoseText3;
        private System.Windows.Forms.TextBox _tbU5BodyVerdachtsdiagnoseText2;
        private System.Windows.Forms.TextBox _tbU5BodyVerdachtsdiagnoseText1;
        private System.Windows.Forms.TextBox _tbU5BodyVerdachtsdiagnose4;
        private System.Windows.Forms.TextBox _tbU5BodyVerdachtsdiagnose3;
        private System.Windows.Forms.TextBox _tbU5BodyVerdachtsdiagnose2;
        private System.Windows.Forms.TextBox _tbU5BodyVerdachtsdiagnose1;
        private System.Windows.Forms.Label _ulU5BodyVerdachtsdiagnose4;
        private System.Windows.Forms.Label _ulU5BodyVerdachtsdiagnose2;
        private System.Windows.Forms.Label _ulU5BodyVerdachtsdiagnose3;
        private System.Windows.Forms.Label _ulU5BodyVerdachtsdiagnose1;
        private System.Windows.Forms.Label _ulU5BodyAbzuklaerendeVerdachtsdiagnoseText1;
        private System.Windows.Forms.TextBox _tbU5BodyAbzuklaerendeVerdachtsdiagnoseText1;
        private System.Windows.Forms.Label _ulU5BodyAbzuklaerendeVerdachtsdiagnoseText4;
        private System.Windows.Forms.Label _ulU5BodyAbzuklaerendeVerdachtsdiagnoseText3;
        private System.Windows.Forms.Label _ulU5BodyAbzuklaerendeVerdachtsdiagnoseText2;
        private System.Windows.Forms.TextBox _tbU5BodyAbzuklaerendeVerdachtsdiagnoseText4;
        private System.Windows.Forms.TextBox _tbU5BodyAbzuklaerendeVerdachtsdiagnoseText3;
        private System.Windows.Forms.TextBox _tbU5BodyAbzuklaerendeVerdachtsdiagnoseText2;
        private System.Windows.Forms.ToolTip _tipDiagnose;
        private System.Windows.Forms.GroupBox _gbGesicherteDiagnosen;
        private System.Windows.Forms.GroupBox _gbVerdachtsdiagnosen;

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this._chU5BodyImpfungenErfolgt = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._gbU5Bewertung = new System.Windows.Forms.GroupBox();
            this._gbVerdachtsdiagnosen = new System.Windows.Forms.GroupBox();
            this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText4 = new System.Windows.Forms.TextBox();
            this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText3 = new System.Windows.Forms.TextBox();
            this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText2 = new System.Windows.Forms.TextBox();
            this._ulU5BodyAbzuklaerendeVerdachtsdiagnoseText4 = new System.Windows.Forms.Label();
            this._ulU5BodyAbzuklaerendeVerdachtsdiagnoseText3 = new System.Windows.Forms.Label();
            this._ulU5BodyAbzuklaerendeVerdachtsdiagnoseText2 = new System.Windows.Forms.Label();
            this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText1 = new System.Windows.Forms.TextBox();
            this._ulU5BodyAbzuklaerendeVerdachtsdiagnoseText1 = new System.Windows.Forms.Label();
            this._ulU5BodyVerdachtsdiagnose4 = new System.Windows.Forms.Label();
            this._ulU5BodyVerdachtsdiagnose2 = new System.Windows.Forms.Label();
            this._ulU5BodyVerdachtsdiagnose3 = new System.Windows.Forms.Label();
            this._ulU5BodyVerdachtsdiagnose1 = new System.Windows.Forms.Label();
            this._tbU5BodyVerdachtsdiagnoseText4 = new System.Windows.Forms.TextBox();
            this._tbU5BodyVerdachtsdiagnoseText3 = new System.Windows.Forms.TextBox();
            this._tbU5BodyVerdachtsdiagnoseText2 = new System.Windows.Forms.TextBox();
            this._tbU5BodyVerdachtsdiagnoseText1 = new System.Windows.Forms.TextBox();
            this._tbU5BodyVerdachtsdiagnose4 = new System.Windows.Forms.TextBox();
            this._tbU5BodyVerdachtsdiagnose3 = new System.Windows.Forms.TextBox();
            this._tbU5BodyVerdachtsdiagnose2 = new System.Windows.Forms.TextBox();
            this._tbU5BodyVerdachtsdiagnose1 = new System.Windows.Forms.TextBox();
            this._gbGesicherteDiagnosen = new System.Windows.Forms.GroupBox();
            this._tbU5BodyGesicherteDiagnose4 = new System.Windows.Forms.TextBox();
            this._tbU5BodyGesicherteDiagnose3 = new System.Windows.Forms.TextBox();
            this._tbU5BodyGesicherteDiagnose2 = new System.Windows.Forms.TextBox();
            this._tbU5BodyGesicherteDiagnoseText4 = new System.Windows.Forms.TextBox();
            this._tbU5BodyGesicherteDiagnoseText3 = new System.Windows.Forms.TextBox();
            this._tbU5BodyGesicherteDiagnoseText2 = new System.Windows.Forms.TextBox();
            this._tbU5BodyGesicherteDiagnoseText1 = new System.Windows.Forms.TextBox();
            this._tbU5BodyGesicherteDiagnose1 = new System.Windows.Forms.TextBox();
            this._ulU5BodyGesicherteDiagnose4 = new System.Windows.Forms.Label();
            this._ulU5BodyGesicherteDiagnose2 = new System.Windows.Forms.Label();
            this._ulU5BodyGesicherteDiagnose3 = new System.Windows.Forms.Label();
            this._ulU5BodyGesicherteDiagnose1 = new System.Windows.Forms.Label();
            this._dtpU5BodyGeburtsdatum = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._ulU5BodyGeburtsdatum = new System.Windows.Forms.Label();
            this._ulU5KindGeschlecht = new System.Windows.Forms.Label();
            this._tbKUHPatientGender = new System.Windows.Forms.TextBox();
            this._lbU5BodyImpfungenErfolgt = new System.Windows.Forms.Label();
            this._dtpU5BodyNaechsterImpftermin = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._ulU5BodyNaechsterImpftermin = new Infragistics.Win.Misc.UltraLabel();
            this._chU5BodyAufklaerungUeberImpfungenErfolgt = new System.Windows.Forms.CheckBox();
            this._lbU5BodyAufklaerungUeberImpfungenErfolgt = new System.Windows.Forms.Label();
            this._pnlU5Bewertung = new System.Windows.Forms.Panel();
            this._chU5BodyGesamteindruck = new System.Windows.Forms.CheckBox();
            this._tbU5BodyKopfumfangCm = new System.Windows.Forms.TextBox();
            this._ulU5BodyKopfumfangCm = new System.Windows.Forms.Label();
            this._tbU5BodyKoerperlaengeCm = new System.Windows.Forms.TextBox();
            this._ulU5BodyKoerperlaengeCm = new System.Windows.Forms.Label();
            this._tbU5BodyBemerkungen = new System.Windows.Forms.TextBox();
            this._tbU5BodyKoerpergewichtG = new System.Windows.Forms.TextBox();
            this._ulU5BodyBemerkungen = new System.Windows.Forms.Label();
            this._ulU5BodyKoerpergewichtG = new System.Windows.Forms.Label();
            this._tipDiagnose = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this._gbU5Bewertung.SuspendLayout();
            this._gbVerdachtsdiagnosen.SuspendLayout();
            this._gbGesicherteDiagnosen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpU5BodyGeburtsdatum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpU5BodyNaechsterImpftermin)).BeginInit();
            this._pnlU5Bewertung.SuspendLayout();
            this.SuspendLayout();
            // 
            // _chU5BodyImpfungenErfolgt
            // 
            this._chU5BodyImpfungenErfolgt.AutoSize = true;
            this._chU5BodyImpfungenErfolgt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyImpfungenErfolgt", true));
            this._chU5BodyImpfungenErfolgt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._chU5BodyImpfungenErfolgt.Location = new System.Drawing.Point(119, 597);
            this._chU5BodyImpfungenErfolgt.Name = "_chU5BodyImpfungenErfolgt";
            this._chU5BodyImpfungenErfolgt.Size = new System.Drawing.Size(15, 14);
            this._chU5BodyImpfungenErfolgt.TabIndex = 6;
            this._chU5BodyImpfungenErfolgt.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U5BO);
            // 
            // _gbU5Bewertung
            // 
            this._gbU5Bewertung.Controls.Add(this._gbVerdachtsdiagnosen);
            this._gbU5Bewertung.Controls.Add(this._gbGesicherteDiagnosen);
            this._gbU5Bewertung.Controls.Add(this._dtpU5BodyGeburtsdatum);
            this._gbU5Bewertung.Controls.Add(this._ulU5BodyGeburtsdatum);
            this._gbU5Bewertung.Controls.Add(this._ulU5KindGeschlecht);
            this._gbU5Bewertung.Controls.Add(this._tbKUHPatientGender);
            this._gbU5Bewertung.Controls.Add(this._chU5BodyImpfungenErfolgt);
            this._gbU5Bewertung.Controls.Add(this._lbU5BodyImpfungenErfolgt);
            this._gbU5Bewertung.Controls.Add(this._dtpU5BodyNaechsterImpftermin);
            this._gbU5Bewertung.Controls.Add(this._ulU5BodyNaechsterImpftermin);
            this._gbU5Bewertung.Controls.Add(this._chU5BodyAufklaerungUeberImpfungenErfolgt);
            this._gbU5Bewertung.Controls.Add(this._lbU5BodyAufklaerungUeberImpfungenErfolgt);
            this._gbU5Bewertung.Controls.Add(this._pnlU5Bewertung);
            this._gbU5Bewertung.Controls.Add(this._tbU5BodyKopfumfangCm);
            this._gbU5Bewertung.Controls.Add(this._ulU5BodyKopfumfangCm);
            this._gbU5Bewertung.Controls.Add(this._tbU5BodyKoerperlaengeCm);
            this._gbU5Bewertung.Controls.Add(this._ulU5BodyKoerperlaengeCm);
            this._gbU5Bewertung.Controls.Add(this._tbU5BodyBemerkungen);
            this._gbU5Bewertung.Controls.Add(this._tbU5BodyKoerpergewichtG);
            this._gbU5Bewertung.Controls.Add(this._ulU5BodyBemerkungen);
            this._gbU5Bewertung.Controls.Add(this._ulU5BodyKoerpergewichtG);
            this._gbU5Bewertung.Location = new System.Drawing.Point(0, 3);
            this._gbU5Bewertung.Name = "_gbU5Bewertung";
            this._gbU5Bewertung.Size = new System.Drawing.Size(755, 769);
            this._gbU5Bewertung.TabIndex = 0;
            this._gbU5Bewertung.TabStop = false;
            this._gbU5Bewertung.Text = "Bewertung";
            // 
            // _gbVerdachtsdiagnosen
            // 
            this._gbVerdachtsdiagnosen.Controls.Add(this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText4);
            this._gbVerdachtsdiagnosen.Controls.Add(this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText3);
            this._gbVerdachtsdiagnosen.Controls.Add(this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText2);
            this._gbVerdachtsdiagnosen.Controls.Add(this._ulU5BodyAbzuklaerendeVerdachtsdiagnoseText4);
            this._gbVerdachtsdiagnosen.Controls.Add(this._ulU5BodyAbzuklaerendeVerdachtsdiagnoseText3);
            this._gbVerdachtsdiagnosen.Controls.Add(this._ulU5BodyAbzuklaerendeVerdachtsdiagnoseText2);
            this._gbVerdachtsdiagnosen.Controls.Add(this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText1);
            this._gbVerdachtsdiagnosen.Controls.Add(this._ulU5BodyAbzuklaerendeVerdachtsdiagnoseText1);
            this._gbVerdachtsdiagnosen.Controls.Add(this._ulU5BodyVerdachtsdiagnose4);
            this._gbVerdachtsdiagnosen.Controls.Add(this._ulU5BodyVerdachtsdiagnose2);
            this._gbVerdachtsdiagnosen.Controls.Add(this._ulU5BodyVerdachtsdiagnose3);
            this._gbVerdachtsdiagnosen.Controls.Add(this._ulU5BodyVerdachtsdiagnose1);
            this._gbVerdachtsdiagnosen.Controls.Add(this._tbU5BodyVerdachtsdiagnoseText4);
            this._gbVerdachtsdiagnosen.Controls.Add(this._tbU5BodyVerdachtsdiagnoseText3);
            this._gbVerdachtsdiagnosen.Controls.Add(this._tbU5BodyVerdachtsdiagnoseText2);
            this._gbVerdachtsdiagnosen.Controls.Add(this._tbU5BodyVerdachtsdiagnoseText1);
            this._gbVerdachtsdiagnosen.Controls.Add(this._tbU5BodyVerdachtsdiagnose4);
            this._gbVerdachtsdiagnosen.Controls.Add(this._tbU5BodyVerdachtsdiagnose3);
            this._gbVerdachtsdiagnosen.Controls.Add(this._tbU5BodyVerdachtsdiagnose2);
            this._gbVerdachtsdiagnosen.Controls.Add(this._tbU5BodyVerdachtsdiagnose1);
            this._gbVerdachtsdiagnosen.Location = new System.Drawing.Point(14, 265);
            this._gbVerdachtsdiagnosen.Name = "_gbVerdachtsdiagnosen";
            this._gbVerdachtsdiagnosen.Size = new System.Drawing.Size(715, 281);
            this._gbVerdachtsdiagnosen.TabIndex = 5;
            this._gbVerdachtsdiagnosen.TabStop = false;
            this._gbVerdachtsdiagnosen.Text = "Verdachtsdiagnosen";
            // 
            // _tbU5BodyAbzuklaerendeVerdachtsdiagnoseText4
            // 
            this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText4.BackColor = System.Drawing.SystemColors.Window;
            this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U5BodyAbzuklaerendeVerdachtsdiagnoseText4", true));
            this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText4.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText4.Location = new System.Drawing.Point(105, 239);
            this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText4.MaxLength = 65;
            this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText4.Multiline = true;
            this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText4.Name = "_tbU5BodyAbzuklaerendeVerdachtsdiagnoseText4";
            this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText4.Size = new System.Drawing.Size(603, 24);
            this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText4.TabIndex = 7;
            this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText4.Tag = "Double;RangeOfValuesB";
            // 
            // _tbU5BodyAbzuklaerendeVerdachtsdiagnoseText3
            // 
            this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText3.BackColor = System.Drawing.SystemColors.Window;
            this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U5BodyAbzuklaerendeVerdachtsdiagnoseText3", true));
            this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText3.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText3.Location = new System.Drawing.Point(105, 177);
            this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText3.MaxLength = 65;
            this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText3.Multiline = true;
            this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText3.Name = "_tbU5BodyAbzuklaerendeVerdachtsdiagnoseText3";
            this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText3.Size = new System.Drawing.Size(603, 24);
            this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText3.TabIndex = 5;
            this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText3.Tag = "Double;RangeOfValuesB";
            // 
            // _tbU5BodyAbzuklaerendeVerdachtsdiagnoseText2
            // 
            this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText2.BackColor = System.Drawing.SystemColors.Window;
            this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U5BodyAbzuklaerendeVerdachtsdiagnoseText2", true));
            this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText2.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText2.Location = new System.Drawing.Point(105, 115);
            this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText2.MaxLength = 65;
            this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText2.Multiline = true;
            this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText2.Name = "_tbU5BodyAbzuklaerendeVerdachtsdiagnoseText2";
            this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText2.Size = new System.Drawing.Size(603, 24);
            this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText2.TabIndex = 3;
            this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText2.Tag = "Double;RangeOfValuesB";
            // 
            // _ulU5BodyAbzuklaerendeVerdachtsdiagnoseText4
            // 
            this._ulU5BodyAbzuklaerendeVerdachtsdiagnoseText4.AutoSize = true;
            this._ulU5BodyAbzuklaerendeVerdachtsdiagnoseText4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU5BodyAbzuklaerendeVerdachtsdiagnoseText4.Location = new System.Drawing.Point(9, 245);
            this._ulU5BodyAbzuklaerendeVerdachtsdiagnoseText4.Name = "_ulU5BodyAbzuklaerendeVerdachtsdiagnoseText4";
            this._ulU5BodyAbzuklaerendeVerdachtsdiagnoseText4.Size = new System.Drawing.Size(42, 13);
            this._ulU5BodyAbzuklaerendeVerdachtsdiagnoseText4.TabIndex = 120;
            this._ulU5BodyAbzuklaerendeVerdachtsdiagnoseText4.Text = "Klartext";
            this._ulU5BodyAbzuklaerendeVerdachtsdiagnoseText4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _ulU5BodyAbzuklaerendeVerdachtsdiagnoseText3
            // 
            this._ulU5BodyAbzuklaerendeVerdachtsdiagnoseText3.AutoSize = true;
            this._ulU5BodyAbzuklaerendeVerdachtsdiagnoseText3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU5BodyAbzuklaerendeVerdachtsdiagnoseText3.Location = new System.Drawing.Point(9, 183);
            this._ulU5BodyAbzuklaerendeVerdachtsdiagnoseText3.Name = "_ulU5BodyAbzuklaerendeVerdachtsdiagnoseText3";
            this._ulU5BodyAbzuklaerendeVerdachtsdiagnoseText3.Size = new System.Drawing.Size(42, 13);
            this._ulU5BodyAbzuklaerendeVerdachtsdiagnoseText3.TabIndex = 119;
            this._ulU5BodyAbzuklaerendeVerdachtsdiagnoseText3.Text = "Klartext";
            this._ulU5BodyAbzuklaerendeVerdachtsdiagnoseText3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _ulU5BodyAbzuklaerendeVerdachtsdiagnoseText2
            // 
            this._ulU5BodyAbzuklaerendeVerdachtsdiagnoseText2.AutoSize = true;
            this._ulU5BodyAbzuklaerendeVerdachtsdiagnoseText2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU5BodyAbzuklaerendeVerdachtsdiagnoseText2.Location = new System.Drawing.Point(9, 121);
            this._ulU5BodyAbzuklaerendeVerdachtsdiagnoseText2.Name = "_ulU5BodyAbzuklaerendeVerdachtsdiagnoseText2";
            this._ulU5BodyAbzuklaerendeVerdachtsdiagnoseText2.Size = new System.Drawing.Size(42, 13);
            this._ulU5BodyAbzuklaerendeVerdachtsdiagnoseText2.TabIndex = 118;
            this._ulU5BodyAbzuklaerendeVerdachtsdiagnoseText2.Text = "Klartext";
            this._ulU5BodyAbzuklaerendeVerdachtsdiagnoseText2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _tbU5BodyAbzuklaerendeVerdachtsdiagnoseText1
            // 
            this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText1.BackColor = System.Drawing.SystemColors.Window;
            this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U5BodyAbzuklaerendeVerdachtsdiagnoseText1", true));
            this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText1.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText1.Location = new System.Drawing.Point(105, 53);
            this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText1.MaxLength = 65;
            this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText1.Multiline = true;
            this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText1.Name = "_tbU5BodyAbzuklaerendeVerdachtsdiagnoseText1";
            this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText1.Size = new System.Drawing.Size(603, 24);
            this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText1.TabIndex = 1;
            this._tbU5BodyAbzuklaerendeVerdachtsdiagnoseText1.Tag = "Double;RangeOfValuesB";
            // 
            // _ulU5BodyAbzuklaerendeVerdachtsdiagnoseText1
            // 
            this._ulU5BodyAbzuklaerendeVerdachtsdiagnoseText1.AutoSize = true;
            this._ulU5BodyAbzuklaerendeVerdachtsdiagnoseText1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU5BodyAbzuklaerendeVerdachtsdiagnoseText1.Location = new System.Drawing.Point(9, 59);
            this._ulU5BodyAbzuklaerendeVerdachtsdiagnoseText1.Name = "_ulU5BodyAbzuklaerendeVerdachtsdiagnoseText1";
            this._ulU5BodyAbzuklaerendeVerdachtsdiagnoseText1.Size = new System.Drawing.Size(42, 13);
            this._ulU5BodyAbzuklaerendeVerdachtsdiagnoseText1.TabIndex = 116;
            this._ulU5BodyAbzuklaerendeVerdachtsdiagnoseText1.Text = "Klartext";
            this._ulU5BodyAbzuklaerendeVerdachtsdiagnoseText1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _ulU5BodyVerdachtsdiagnose4
            // 
            this._ulU5BodyVerdachtsdiagnose4.AutoSize = true;
            this._ulU5BodyVerdachtsdiagnose4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU5BodyVerdachtsdiagnose4.Location = new System.Drawing.Point(9, 214);
            this._ulU5BodyVerdachtsdiagnose4.Name = "_ulU5BodyVerdachtsdiagnose4";
            this._ulU5BodyVerdachtsdiagnose4.Size = new System.Drawing.Size(25, 13);
            this._ulU5BodyVerdachtsdiagnose4.TabIndex = 115;
            this._ulU5BodyVerdachtsdiagnose4.Text = "ICD";
            this._ulU5BodyVerdachtsdiagnose4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _ulU5BodyVerdachtsdiagnose2
            // 
            this._ulU5BodyVerdachtsdiagnose2.AutoSize = true;
            this._ulU5BodyVerdachtsdiagnose2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU5BodyVerdachtsdiagnose2.Location = new System.Drawing.Point(9, 90);
            this._ulU5BodyVerdachtsdiagnose2.Name = "_ulU5BodyVerdachtsdiagnose2";
            this._ulU5BodyVerdachtsdiagnose2.Size = new System.Drawing.Size(25, 13);
            this._ulU5BodyVerdachtsdiagnose2.TabIndex = 113;
            this._ulU5BodyVerdachtsdiagnose2.Text = "ICD";
            this._ulU5BodyVerdachtsdiagnose2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _ulU5BodyVerdachtsdiagnose3
            // 
            this._ulU5BodyVerdachtsdiagnose3.AutoSize = true;
            this._ulU5BodyVerdachtsdiagnose3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU5BodyVerdachtsdiagnose3.Location = new System.Drawing.Point(9, 152);
            this._ulU5BodyVerdachtsdiagnose3.Name = "_ulU5BodyVerdachtsdiagnose3";
            this._ulU5BodyVerdachtsdiagnose3.Size = new System.Drawing.Size(25, 13);
            this._ulU5BodyVerdachtsdiagnose3.TabIndex = 114;
            this._ulU5BodyVerdachtsdiagnose3.Text = "ICD";
            this._ulU5BodyVerdachtsdiagnose3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _ulU5BodyVerdachtsdiagnose1
            // 
            this._ulU5BodyVerdachtsdiagnose1.AutoSize = true;
            this._ulU5BodyVerdachtsdiagnose1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU5BodyVerdachtsdiagnose1.Location = new System.Drawing.Point(9, 28);
            this._ulU5BodyVerdachtsdiagnose1.Name = "_ulU5BodyVerdachtsdiagnose1";
            this._ulU5BodyVerdachtsdiagnose1.Size = new System.Drawing.Size(25, 13);
            this._ulU5BodyVerdachtsdiagnose1.TabIndex = 112;
            this._ulU5BodyVerdachtsdiagnose1.Text = "ICD";
            this._ulU5BodyVerdachtsdiagnose1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _tbU5BodyVerdachtsdiagnoseText4
            // 
            this._tbU5BodyVerdachtsdiagnoseText4.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU5BodyVerdachtsdiagnoseText4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U5BodyVerdachtsdiagnoseText4", true));
            this._tbU5BodyVerdachtsdiagnoseText4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbU5BodyVerdachtsdiagnoseText4.Location = new System.Drawing.Point(170, 210);
            this._tbU5BodyVerdachtsdiagnoseText4.MaxLength = 255;
            this._tbU5BodyVerdachtsdiagnoseText4.Multiline = true;
            this._tbU5BodyVerdachtsdiagnoseText4.Name = "_tbU5BodyVerdachtsdiagnoseText4";
            this._tbU5BodyVerdachtsdiagnoseText4.ReadOnly = true;
            this._tbU5BodyVerdachtsdiagnoseText4.Size = new System.Drawing.Size(538, 20);
            this._tbU5BodyVerdachtsdiagnoseText4.TabIndex = 110;
            this._tbU5BodyVerdachtsdiagnoseText4.TabStop = false;
            this._tbU5BodyVerdachtsdiagnoseText4.Tag = "Double;RangeOfValuesB";
            // 
            // _tbU5BodyVerdachtsdiagnoseText3
            // 
            this._tbU5BodyVerdachtsdiagnoseText3.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU5BodyVerdachtsdiagnoseText3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U5BodyVerdachtsdiagnoseText3", true));
            this._tbU5BodyVerdachtsdiagnoseText3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbU5BodyVerdachtsdiagnoseText3.Location = new System.Drawing.Point(170, 148);
            this._tbU5BodyVerdachtsdiagnoseText3.MaxLength = 255;
            this._tbU5BodyVerdachtsdiagnoseText3.Multiline = true;
            this._tbU5BodyVerdachtsdiagnoseText3.Name = "_tbU5BodyVerdachtsdiagnoseText3";
            this._tbU5BodyVerdachtsdiagnoseText3.ReadOnly = true;
            this._tbU5BodyVerdachtsdiagnoseText3.Size = new System.Drawing.Size(538, 20);
            this._tbU5BodyVerdachtsdiagnoseText3.TabIndex = 300;
            this._tbU5BodyVerdachtsdiagnoseText3.TabStop = false;
            this._tbU5BodyVerdachtsdiagnoseText3.Tag = "Double;RangeOfValuesB";
            // 
            // _tbU5BodyVerdachtsdiagnoseText2
            // 
            this._tbU5BodyVerdachtsdiagnoseText2.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU5BodyVerdachtsdiagnoseText2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U5BodyVerdachtsdiagnoseText2", true));
            this._tbU5BodyVerdachtsdiagnoseText2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbU5BodyVerdachtsdiagnoseText2.Location = new System.Drawing.Point(170, 86);
            this._tbU5BodyVerdachtsdiagnoseText2.MaxLength = 255;
            this._tbU5BodyVerdachtsdiagnoseText2.Multiline = true;
            this._tbU5BodyVerdachtsdiagnoseText2.Name = "_tbU5BodyVerdachtsdiagnoseText2";
            this._tbU5BodyVerdachtsdiagnoseText2.ReadOnly = true;
            this._tbU5BodyVerdachtsdiagnoseText2.Size = new System.Drawing.Size(538, 20);
            this._tbU5BodyVerdachtsdiagnoseText2.TabIndex = 300;
            this._tbU5BodyVerdachtsdiagnoseText2.TabStop = false;
            this._tbU5BodyVerdachtsdiagnoseText2.Tag = "Double;RangeOfValuesB";
            // 
            // _tbU5BodyVerdachtsdiagnoseText1
            // 
            this._tbU5BodyVerdachtsdiagnoseText1.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU5BodyVerdachtsdiagnoseText1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U5BodyVerdachtsdiagnoseText1", true));
            this._tbU5BodyVerdachtsdiagnoseText1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbU5BodyVerdachtsdiagnoseText1.Location = new System.Drawing.Point(170, 24);
            this._tbU5BodyVerdachtsdiagnoseText1.MaxLength = 255;
            this._tbU5BodyVerdachtsdiagnoseText1.Multiline = true;
            this._tbU5BodyVerdachtsdiagnoseText1.Name = "_tbU5BodyVerdachtsdiagnoseText1";
            this._tbU5BodyVerdachtsdiagnoseText1.ReadOnly = true;
            this._tbU5BodyVerdachtsdiagnoseText1.Size = new System.Drawing.Size(538, 20);
            this._tbU5BodyVerdachtsdiagnoseText1.TabIndex = 109;
            this._tbU5BodyVerdachtsdiagnoseText1.TabStop = false;
            this._tbU5BodyVerdachtsdiagnoseText1.Tag = "Double;RangeOfValuesB";
            // 
            // _tbU5BodyVerdachtsdiagnose4
            // 
            this._tbU5BodyVerdachtsdiagnose4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U5BodyVerdachtsdiagnose4", true));
            this._tbU5BodyVerdachtsdiagnose4.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU5BodyVerdachtsdiagnose4.Location = new System.Drawing.Point(105, 210);
            this._tbU5BodyVerdachtsdiagnose4.MaxLength = 6;
            this._tbU5BodyVerdachtsdiagnose4.Name = "_tbU5BodyVerdachtsdiagnose4";
            this._tbU5BodyVerdachtsdiagnose4.Size = new System.Drawing.Size(60, 24);
            this._tbU5BodyVerdachtsdiagnose4.TabIndex = 6;
            this._tbU5BodyVerdachtsdiagnose4.Tag = "Double;RangeOfValuesB";
            this._tbU5BodyVerdachtsdiagnose4.Leave += new System.EventHandler(this._tbU5BodyVerdachtsdiagnose4_Leave);
            // 
            // _tbU5BodyVerdachtsdiagnose3
            // 
            this._tbU5BodyVerdachtsdiagnose3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U5BodyVerdachtsdiagnose3", true));
            this._tbU5BodyVerdachtsdiagnose3.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU5BodyVerdachtsdiagnose3.Location = new System.Drawing.Point(105, 148);
            this._tbU5BodyVerdachtsdiagnose3.MaxLength = 6;
            this._tbU5BodyVerdachtsdiagnose3.Name = "_tbU5BodyVerdachtsdiagnose3";
            this._tbU5BodyVerdachtsdiagnose3.Size = new System.Drawing.Size(60, 24);
            this._tbU5BodyVerdachtsdiagnose3.TabIndex = 4;
            this._tbU5BodyVerdachtsdiagnose3.Tag = "Double;RangeOfValuesB";
            this._tbU5BodyVerdachtsdiagnose3.Leave += new System.EventHandler(this._tbU5BodyVerdachtsdiagnose3_Leave);
            // 
            // _tbU5BodyVerdachtsdiagnose2
            // 
            this._tbU5BodyVerdachtsdiagnose2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U5BodyVerdachtsdiagnose2", true));
            this._tbU5BodyVerdachtsdiagnose2.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU5BodyVerdachtsdiagnose2.Location = new System.Drawing.Point(105, 86);
            this._tbU5BodyVerdachtsdiagnose2.MaxLength = 6;
            this._tbU5BodyVerdachtsdiagnose2.Name = "_tbU5BodyVerdachtsdiagnose2";
            this._tbU5BodyVerdachtsdiagnose2.Size = new System.Drawing.Size(60, 24);
            this._tbU5BodyVerdachtsdiagnose2.TabIndex = 2;
            this._tbU5BodyVerdachtsdiagnose2.Tag = "Double;RangeOfValuesB";
            this._tbU5BodyVerdachtsdiagnose2.Leave += new System.EventHandler(this._tbU5BodyVerdachtsdiagnose2_Leave);
            // 
            // _tbU5BodyVerdachtsdiagnose1
            // 
            this._tbU5BodyVerdachtsdiagnose1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U5BodyVerdachtsdiagnose1", true));
            this._tbU5BodyVerdachtsdiagnose1.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU5BodyVerdachtsdiagnose1.Location = new System.Drawing.Point(105, 24);
            this._tbU5BodyVerdachtsdiagnose1.MaxLength = 6;
            this._tbU5BodyVerdachtsdiagnose1.Name = "_tbU5BodyVerdachtsdiagnose1";
            this._tbU5BodyVerdachtsdiagnose1.Size = new System.Drawing.Size(60, 24);
            this._tbU5BodyVerdachtsdiagnose1.TabIndex = 0;
            this._tbU5BodyVerdachtsdiagnose1.Tag = "Double;RangeOfValuesB";
            this._tbU5BodyVerdachtsdiagnose1.Leave += new System.EventHandler(this._tbU5BodyVerdachtsdiagnose1_Leave);
            // 
            // _gbGesicherteDiagnosen
            // 
            this._gbGesicherteDiagnosen.Controls.Add(this._tbU5BodyGesicherteDiagnose4);
            this._gbGesicherteDiagnosen.Controls.Add(this._tbU5BodyGesicherteDiagnose3);
            this._gbGesicherteDiagnosen.Controls.Add(this._tbU5BodyGesicherteDiagnose2);
            this._gbGesicherteDiagnosen.Controls.Add(this._tbU5BodyGesicherteDiagnoseText4);
            this._gbGesicherteDiagnosen.Controls.Add(this._tbU5BodyGesicherteDiagnoseText3);
            this._gbGesicherteDiagnosen.Controls.Add(this._tbU5BodyGesicherteDiagnoseText2);
            this._gbGesicherteDiagnosen.Controls.Add(this._tbU5BodyGesicherteDiagnoseText1);
            this._gbGesicherteDiagnosen.Controls.Add(this._tbU5BodyGesicherteDiagnose1);
            this._gbGesicherteDiagnosen.Controls.Add(this._ulU5BodyGesicherteDiagnose4);
            this._gbGesicherteDiagnosen.Controls.Add(this._ulU5BodyGesicherteDiagnose2);
            this._gbGesicherteDiagnosen.Controls.Add(this._ulU5BodyGesicherteDiagnose3);
            this._gbGesicherteDiagnosen.Controls.Add(this._ulU5BodyGesicherteDiagnose1);
            this._gbGesicherteDiagnosen.Location = new System.Drawing.Point(14, 111);
            this._gbGesicherteDiagnosen.Name = "_gbGesicherteDiagnosen";
            this._gbGesicherteDiagnosen.Size = new System.Drawing.Size(715, 148);
            this._gbGesicherteDiagnosen.TabIndex = 4;
            this._gbGesicherteDiagnosen.TabStop = false;
            this._gbGesicherteDiagnosen.Text = "Gesicherte Diagnosen";
            // 
            // _tbU5BodyGesicherteDiagnose4
            // 
            this._tbU5BodyGesicherteDiagnose4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U5BodyGesicherteDiagnose4", true));
            this._tbU5BodyGesicherteDiagnose4.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU5BodyGesicherteDiagnose4.Location = new System.Drawing.Point(105, 113);
            this._tbU5BodyGesicherteDiagnose4.MaxLength = 6;
            this._tbU5BodyGesicherteDiagnose4.Name = "_tbU5BodyGesicherteDiagnose4";
            this._tbU5BodyGesicherteDiagnose4.Size = new System.Drawing.Size(60, 24);
            this._tbU5BodyGesicherteDiagnose4.TabIndex = 3;
            this._tbU5BodyGesicherteDiagnose4.Tag = "Double;RangeOfValuesB";
            this._tbU5BodyGesicherteDiagnose4.Leave += new System.EventHandler(this._tbU5BodyGesicherteDiagnose4_Leave);
            // 
            // _tbU5BodyGesicherteDiagnose3
            // 
            this._tbU5BodyGesicherteDiagnose3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U5BodyGesicherteDiagnose3", true));
            this._tbU5BodyGesicherteDiagnose3.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU5BodyGesicherteDiagnose3.Location = new System.Drawing.Point(105, 83);
            this._tbU5BodyGesicherteDiagnose3.MaxLength = 6;
            this._tbU5BodyGesicherteDiagnose3.Name = "_tbU5BodyGesicherteDiagnose3";
            this._tbU5BodyGesicherteDiagnose3.Size = new System.Drawing.Size(60, 24);
            this._tbU5BodyGesicherteDiagnose3.TabIndex = 2;
            this._tbU5BodyGesicherteDiagnose3.Tag = "Double;RangeOfValuesB";
            this._tbU5BodyGesicherteDiagnose3.Leave += new System.EventHandler(this._tbU5BodyGesicherteDiagnose3_Leave);
            // 
            // _tbU5BodyGesicherteDiagnose2
            // 
            this._tbU5BodyGesicherteDiagnose2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U5BodyGesicherteDiagnose2", true));
            this._tbU5BodyGesicherteDiagnose2.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU5BodyGesicherteDiagnose2.Location = new System.Drawing.Point(105, 53);
            this._tbU5BodyGesicherteDiagnose2.MaxLength = 6;
            this._tbU5BodyGesicherteDiagnose2.Name = "_tbU5BodyGesicherteDiagnose2";
            this._tbU5BodyGesicherteDiagnose2.Size = new System.Drawing.Size(60, 24);
            this._tbU5BodyGesicherteDiagnose2.TabIndex = 1;
            this._tbU5BodyGesicherteDiagnose2.Tag = "Double;RangeOfValuesB";
            this._tbU5BodyGesicherteDiagnose2.Leave += new System.EventHandler(this._tbU5BodyGesicherteDiagnose2_Leave);
            // 
            // _tbU5BodyGesicherteDiagnoseText4
            // 
            this._tbU5BodyGesicherteDiagnoseText4.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU5BodyGesicherteDiagnoseText4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U5BodyGesicherteDiagnoseText4", true));
            this._tbU5BodyGesicherteDiagnoseText4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbU5BodyGesicherteDiagnoseText4.Location = new System.Drawing.Point(170, 113);
            this._tbU5BodyGesicherteDiagnoseText4.MaxLength = 255;
            this._tbU5BodyGesicherteDiagnoseText4.Multiline = true;
            this._tbU5BodyGesicherteDiagnoseText4.Name = "_tbU5BodyGesicherteDiagnoseText4";
            this._tbU5BodyGesicherteDiagnoseText4.ReadOnly = true;
            this._tbU5BodyGesicherteDiagnoseText4.Size = new System.Drawing.Size(538, 20);
            this._tbU5BodyGesicherteDiagnoseText4.TabIndex = 99;
            this._tbU5BodyGesicherteDiagnoseText4.TabStop = false;
            this._tbU5BodyGesicherteDiagnoseText4.Tag = "Double;RangeOfValuesB";
            // 
            // _tbU5BodyGesicherteDiagnoseText3
            // 
            this._tbU5BodyGesicherteDiagnoseText3.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU5BodyGesicherteDiagnoseText3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U5BodyGesicherteDiagnoseText3", true));
            this._tbU5BodyGesicherteDiagnoseText3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbU5BodyGesicherteDiagnoseText3.Location = new System.Drawing.Point(170, 83);
            this._tbU5BodyGesicherteDiagnoseText3.MaxLength = 255;
            this._tbU5BodyGesicherteDiagnoseText3.Multiline = true;
            this._tbU5BodyGesicherteDiagnoseText3.Name = "_tbU5BodyGesicherteDiagnoseText3";
            this._tbU5BodyGesicherteDiagnoseText3.ReadOnly = true;
            this._tbU5BodyGesicherteDiagnoseText3.Size = new System.Drawing.Size(538, 20);
            this._tbU5BodyGesicherteDiagnoseText3.TabIndex = 99;
            this._tbU5BodyGesicherteDiagnoseText3.TabStop = false;
            this._tbU5BodyGesicherteDiagnoseText3.Tag = "Double;RangeOfValuesB";
            // 
            // _tbU5BodyGesicherteDiagnoseText2
            // 
            this._tbU5BodyGesicherteDiagnoseText2.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU5BodyGesicherteDiagnoseText2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U5BodyGesicherteDiagnoseText2", true));
            this._tbU5BodyGesicherteDiagnoseText2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbU5BodyGesicherteDiagnoseText2.Location = new System.Drawing.Point(170, 53);
            this._tbU5BodyGesicherteDiagnoseText2.MaxLength = 255;
            this._tbU5BodyGesicherteDiagnoseText2.Multiline = true;
            this._tbU5BodyGesicherteDiagnoseText2.Name = "_tbU5BodyGesicherteDiagnoseText2";
            this._tbU5BodyGesicherteDiagnoseText2.ReadOnly = true;
            this._tbU5BodyGesicherteDiagnoseText2.Size = new System.Drawing.Size(538, 20);
            this._tbU5BodyGesicherteDiagnoseText2.TabIndex = 99;
            this._tbU5BodyGesicherteDiagnoseText2.TabStop = false;
            this._tbU5BodyGesicherteDiagnoseText2.Tag = "Double;RangeOfValuesB";
            // 
            // _tbU5BodyGesicherteDiagnoseText1
            // 
            this._tbU5BodyGesicherteDiagnoseText1.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbU5BodyGesicherteDiagnoseText1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U5BodyGesicherteDiagnoseText1", true));
            this._tbU5BodyGesicherteDiagnoseText1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbU5BodyGesicherteDiagnoseText1.Location = new System.Drawing.Point(170, 23);
            this._tbU5BodyGesicherteDiagnoseText1.MaxLength = 255;
            this._tbU5BodyGesicherteDiagnoseText1.Multiline = true;
            this._tbU5BodyGesicherteDiagnoseText1.Name = "_tbU5BodyGesicherteDiagnoseText1";
            this._tbU5BodyGesicherteDiagnoseText1.ReadOnly = true;
            this._tbU5BodyGesicherteDiagnoseText1.Size = new System.Drawing.Size(538, 20);
            this._tbU5BodyGesicherteDiagnoseText1.TabIndex = 99;
            this._tbU5BodyGesicherteDiagnoseText1.TabStop = false;
            this._tbU5BodyGesicherteDiagnoseText1.Tag = "Double;RangeOfValuesB";
            // 
            // _tbU5BodyGesicherteDiagnose1
            // 
            this._tbU5BodyGesicherteDiagnose1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U5BodyGesicherteDiagnose1", true));
            this._tbU5BodyGesicherteDiagnose1.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU5BodyGesicherteDiagnose1.Location = new System.Drawing.Point(105, 23);
            this._tbU5BodyGesicherteDiagnose1.MaxLength = 6;
            this._tbU5BodyGesicherteDiagnose1.Name = "_tbU5BodyGesicherteDiagnose1";
            this._tbU5BodyGesicherteDiagnose1.Size = new System.Drawing.Size(60, 24);
            this._tbU5BodyGesicherteDiagnose1.TabIndex = 0;
            this._tbU5BodyGesicherteDiagnose1.Tag = "Double;RangeOfValuesB";
            this._tbU5BodyGesicherteDiagnose1.Leave += new System.EventHandler(this._tbU5BodyGesicherteDiagnose1_Leave);
            // 
            // _ulU5BodyGesicherteDiagnose4
            // 
            this._ulU5BodyGesicherteDiagnose4.AutoSize = true;
            this._ulU5BodyGesicherteDiagnose4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU5BodyGesicherteDiagnose4.Location = new System.Drawing.Point(9, 117);
            this._ulU5BodyGesicherteDiagnose4.Name = "_ulU5BodyGesicherteDiagnose4";
            this._ulU5BodyGesicherteDiagnose4.Size = new System.Drawing.Size(25, 13);
            this._ulU5BodyGesicherteDiagnose4.TabIndex = 28;
            this._ulU5BodyGesicherteDiagnose4.Text = "ICD";
            this._ulU5BodyGesicherteDiagnose4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _ulU5BodyGesicherteDiagnose2
            // 
            this._ulU5BodyGesicherteDiagnose2.AutoSize = true;
            this._ulU5BodyGesicherteDiagnose2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU5BodyGesicherteDiagnose2.Location = new System.Drawing.Point(9, 57);
            this._ulU5BodyGesicherteDiagnose2.Name = "_ulU5BodyGesicherteDiagnose2";
            this._ulU5BodyGesicherteDiagnose2.Size = new System.Drawing.Size(25, 13);
            this._ulU5BodyGesicherteDiagnose2.TabIndex = 24;
            this._ulU5BodyGesicherteDiagnose2.Text = "ICD";
            this._ulU5BodyGesicherteDiagnose2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _ulU5BodyGesicherteDiagnose3
            // 
            this._ulU5BodyGesicherteDiagnose3.AutoSize = true;
            this._ulU5BodyGesicherteDiagnose3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU5BodyGesicherteDiagnose3.Location = new System.Drawing.Point(9, 87);
            this._ulU5BodyGesicherteDiagnose3.Name = "_ulU5BodyGesicherteDiagnose3";
            this._ulU5BodyGesicherteDiagnose3.Size = new System.Drawing.Size(25, 13);
            this._ulU5BodyGesicherteDiagnose3.TabIndex = 26;
            this._ulU5BodyGesicherteDiagnose3.Text = "ICD";
            this._ulU5BodyGesicherteDiagnose3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _ulU5BodyGesicherteDiagnose1
            // 
            this._ulU5BodyGesicherteDiagnose1.AutoSize = true;
            this._ulU5BodyGesicherteDiagnose1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU5BodyGesicherteDiagnose1.Location = new System.Drawing.Point(9, 27);
            this._ulU5BodyGesicherteDiagnose1.Name = "_ulU5BodyGesicherteDiagnose1";
            this._ulU5BodyGesicherteDiagnose1.Size = new System.Drawing.Size(25, 13);
            this._ulU5BodyGesicherteDiagnose1.TabIndex = 22;
            this._ulU5BodyGesicherteDiagnose1.Text = "ICD";
            this._ulU5BodyGesicherteDiagnose1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _dtpU5BodyGeburtsdatum
            // 
            appearance1.BackColor = System.Drawing.Color.WhiteSmoke;
            this._dtpU5BodyGeburtsdatum.Appearance = appearance1;
            this._dtpU5BodyGeburtsdatum.ImageTransparentColor = System.Drawing.Color.WhiteSmoke;
            this._dtpU5BodyGeburtsdatum.Location = new System.Drawing.Point(379, 21);
            this._dtpU5BodyGeburtsdatum.Name = "_dtpU5BodyGeburtsdatum";
            this._dtpU5BodyGeburtsdatum.ReadOnly = true;
            this._dtpU5BodyGeburtsdatum.Size = new System.Drawing.Size(89, 21);
            this._dtpU5BodyGeburtsdatum.TabIndex = 82;
            this._dtpU5BodyGeburtsdatum.TabStop = false;
            this._dtpU5BodyGeburtsdatum.Value = null;
            // 
            // _ulU5BodyGeburtsdatum
            // 
            this._ulU5BodyGeburtsdatum.AutoSize = true;
            this._ulU5BodyGeburtsdatum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU5BodyGeburtsdatum.Location = new System.Drawing.Point(242, 25);
            this._ulU5BodyGeburtsdatum.Name = "_ulU5BodyGeburtsdatum";
            this._ulU5BodyGeburtsdatum.Size = new System.Drawing.Size(73, 13);
            this._ulU5BodyGeburtsdatum.TabIndex = 300;
            this._ulU5BodyGeburtsdatum.Text = "Geburtsdatum";
            // 
            // _ulU5KindGeschlecht
            // 
            this._ulU5KindGeschlecht.AutoSize = true;
            this._ulU5KindGeschlecht.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU5KindGeschlecht.Location = new System.Drawing.Point(23, 23);
            this._ulU5KindGeschlecht.Name = "_ulU5KindGeschlecht";
            this._ulU5KindGeschlecht.Size = new System.Drawing.Size(61, 13);
            this._ulU5KindGeschlecht.TabIndex = 300;
            this._ulU5KindGeschlecht.Text = "Geschlecht";
            // 
            // _tbKUHPatientGender
            // 
            this._tbKUHPatientGender.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbKUHPatientGender.Location = new System.Drawing.Point(119, 20);
            this._tbKUHPatientGender.Name = "_tbKUHPatientGender";
            this._tbKUHPatientGender.ReadOnly = true;
            this._tbKUHPatientGender.Size = new System.Drawing.Size(20, 20);
            this._tbKUHPatientGender.TabIndex = 83;
            this._tbKUHPatientGender.TabStop = false;
            this._tbKUHPatientGender.Tag = "Integer";
            // 
            // _lbU5BodyImpfungenErfolgt
            // 
            this._lbU5BodyImpfungenErfolgt.AutoSize = true;
            this._lbU5BodyImpfungenErfolgt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lbU5BodyImpfungenErfolgt.Location = new System.Drawing.Point(23, 597);
            this._lbU5BodyImpfungenErfolgt.Name = "_lbU5BodyImpfungenErfolgt";
            this._lbU5BodyImpfungenErfolgt.Size = new System.Drawing.Size(67, 39);
            this._lbU5BodyImpfungenErfolgt.TabIndex = 300;
            this._lbU5BodyImpfungenErfolgt.Text = "Impfungen \r\naltersentspr. \r\nerfolgt";
            // 
            // _dtpU5BodyNaechsterImpftermin
            // 
            this._dtpU5BodyNaechsterImpftermin.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U5BodyNaechsterImpftermin", true));
            this._dtpU5BodyNaechsterImpftermin.Location = new System.Drawing.Point(119, 649);
            this._dtpU5BodyNaechsterImpftermin.Name = "_dtpU5BodyNaechsterImpftermin";
            this._dtpU5BodyNaechsterImpftermin.Size = new System.Drawing.Size(86, 21);
            this._dtpU5BodyNaechsterImpftermin.TabIndex = 7;
            this._dtpU5BodyNaechsterImpftermin.Value = null;
            // 
            // _ulU5BodyNaechsterImpftermin
            // 
            this._ulU5BodyNaechsterImpftermin.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ulU5BodyNaechsterImpftermin.Location = new System.Drawing.Point(23, 649);
            this._ulU5BodyNaechsterImpftermin.Name = "_ulU5BodyNaechsterImpftermin";
            this._ulU5BodyNaechsterImpftermin.Size = new System.Drawing.Size(90, 28);
            this._ulU5BodyNaechsterImpftermin.TabIndex = 300;
            this._ulU5BodyNaechsterImpftermin.Text = "Nächster Impftermin";
            // 
            // _chU5BodyAufklaerungUeberImpfungenErfolgt
            // 
            this._chU5BodyAufklaerungUeberImpfungenErfolgt.AutoSize = true;
            this._chU5BodyAufklaerungUeberImpfungenErfolgt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyAufklaerungUeberImpfungenErfolgt", true));
            this._chU5BodyAufklaerungUeberImpfungenErfolgt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._chU5BodyAufklaerungUeberImpfungenErfolgt.Location = new System.Drawing.Point(119, 559);
            this._chU5BodyAufklaerungUeberImpfungenErfolgt.Name = "_chU5BodyAufklaerungUeberImpfungenErfolgt";
            this._chU5BodyAufklaerungUeberImpfungenErfolgt.Size = new System.Drawing.Size(15, 14);
            this._chU5BodyAufklaerungUeberImpfungenErfolgt.TabIndex = 5;
            this._chU5BodyAufklaerungUeberImpfungenErfolgt.UseVisualStyleBackColor = true;
            // 
            // _lbU5BodyAufklaerungUeberImpfungenErfolgt
            // 
            this._lbU5BodyAufklaerungUeberImpfungenErfolgt.AutoSize = true;
            this._lbU5BodyAufklaerungUeberImpfungenErfolgt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lbU5BodyAufklaerungUeberImpfungenErfolgt.Location = new System.Drawing.Point(23, 559);
            this._lbU5BodyAufklaerungUeberImpfungenErfolgt.Name = "_lbU5BodyAufklaerungUeberImpfungenErfolgt";
            this._lbU5BodyAufklaerungUeberImpfungenErfolgt.Size = new System.Drawing.Size(85, 26);
            this._lbU5BodyAufklaerungUeberImpfungenErfolgt.TabIndex = 300;
            this._lbU5BodyAufklaerungUeberImpfungenErfolgt.Text = "Aufklärung über \r\nImpfungen";
            // 
            // _pnlU5Bewertung
            // 
            this._pnlU5Bewertung.BackColor = System.Drawing.Color.SandyBrown;
            this._pnlU5Bewertung.Controls.Add(this._chU5BodyGesamteindruck);
            this._pnlU5Bewertung.Location = new System.Drawing.Point(14, 81);
            this._pnlU5Bewertung.Name = "_pnlU5Bewertung";
            this._pnlU5Bewertung.Size = new System.Drawing.Size(715, 25);
            this._pnlU5Bewertung.TabIndex = 3;
            // 
            // _chU5BodyGesamteindruck
            // 
            this._chU5BodyGesamteindruck.AutoSize = true;
            this._chU5BodyGesamteindruck.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyGesamteindruck", true));
            this._chU5BodyGesamteindruck.ForeColor = System.Drawing.Color.Black;
            this._chU5BodyGesamteindruck.Location = new System.Drawing.Point(12, 5);
            this._chU5BodyGesamteindruck.Name = "_chU5BodyGesamteindruck";
            this._chU5BodyGesamteindruck.Size = new System.Drawing.Size(241, 17);
            this._chU5BodyGesamteindruck.TabIndex = 3;
            this._chU5BodyGesamteindruck.Text = "Gesamteindruck: Kind altersgemäß entwickelt";
            this._chU5BodyGesamteindruck.UseVisualStyleBackColor = true;
            // 
            // _tbU5BodyKopfumfangCm
            // 
            this._tbU5BodyKopfumfangCm.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U5BodyKopfumfangCm", true));
            this._tbU5BodyKopfumfangCm.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU5BodyKopfumfangCm.Location = new System.Drawing.Point(704, 50);
            this._tbU5BodyKopfumfangCm.MaxLength = 2;
            this._tbU5BodyKopfumfangCm.Name = "_tbU5BodyKopfumfangCm";
            this._tbU5BodyKopfumfangCm.Size = new System.Drawing.Size(25, 24);
            this._tbU5BodyKopfumfangCm.TabIndex = 2;
            this._tbU5BodyKopfumfangCm.Tag = "Double";
            // 
            // _ulU5BodyKopfumfangCm
            // 
            this._ulU5BodyKopfumfangCm.AutoSize = true;
            this._ulU5BodyKopfumfangCm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU5BodyKopfumfangCm.Location = new System.Drawing.Point(502, 55);
            this._ulU5BodyKopfumfangCm.Name = "_ulU5BodyKopfumfangCm";
            this._ulU5BodyKopfumfangCm.Size = new System.Drawing.Size(87, 13);
            this._ulU5BodyKopfumfangCm.TabIndex = 300;
            this._ulU5BodyKopfumfangCm.Text = "Kopfumfang (cm)";
            // 
            // _tbU5BodyKoerperlaengeCm
            // 
            this._tbU5BodyKoerperlaengeCm.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U5BodyKoerperlaengeCm", true));
            this._tbU5BodyKoerperlaengeCm.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU5BodyKoerperlaengeCm.Location = new System.Drawing.Point(379, 50);
            this._tbU5BodyKoerperlaengeCm.MaxLength = 2;
            this._tbU5BodyKoerperlaengeCm.Name = "_tbU5BodyKoerperlaengeCm";
            this._tbU5BodyKoerperlaengeCm.Size = new System.Drawing.Size(25, 24);
            this._tbU5BodyKoerperlaengeCm.TabIndex = 1;
            this._tbU5BodyKoerperlaengeCm.Tag = "Double";
            // 
            // _ulU5BodyKoerperlaengeCm
            // 
            this._ulU5BodyKoerperlaengeCm.AutoSize = true;
            this._ulU5BodyKoerperlaengeCm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU5BodyKoerperlaengeCm.Location = new System.Drawing.Point(242, 55);
            this._ulU5BodyKoerperlaengeCm.Name = "_ulU5BodyKoerperlaengeCm";
            this._ulU5BodyKoerperlaengeCm.Size = new System.Drawing.Size(87, 13);
            this._ulU5BodyKoerperlaengeCm.TabIndex = 300;
            this._ulU5BodyKoerperlaengeCm.Text = "Körperlänge (cm)";
            // 
            // _tbU5BodyBemerkungen
            // 
            this._tbU5BodyBemerkungen.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U5BodyBemerkungen", true));
            this._tbU5BodyBemerkungen.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU5BodyBemerkungen.Location = new System.Drawing.Point(119, 689);
            this._tbU5BodyBemerkungen.MaxLength = 250;
            this._tbU5BodyBemerkungen.Multiline = true;
            this._tbU5BodyBemerkungen.Name = "_tbU5BodyBemerkungen";
            this._tbU5BodyBemerkungen.Size = new System.Drawing.Size(610, 74);
            this._tbU5BodyBemerkungen.TabIndex = 8;
            this._tbU5BodyBemerkungen.Tag = "Double;RangeOfValuesB";
            // 
            // _tbU5BodyKoerpergewichtG
            // 
            this._tbU5BodyKoerpergewichtG.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U5BodyKoerpergewichtG", true));
            this._tbU5BodyKoerpergewichtG.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU5BodyKoerpergewichtG.Location = new System.Drawing.Point(119, 49);
            this._tbU5BodyKoerpergewichtG.MaxLength = 5;
            this._tbU5BodyKoerpergewichtG.Name = "_tbU5BodyKoerpergewichtG";
            this._tbU5BodyKoerpergewichtG.Size = new System.Drawing.Size(60, 24);
            this._tbU5BodyKoerpergewichtG.TabIndex = 0;
            this._tbU5BodyKoerpergewichtG.Tag = "Double;RangeOfValuesB";
            // 
            // _ulU5BodyBemerkungen
            // 
            this._ulU5BodyBemerkungen.AutoSize = true;
            this._ulU5BodyBemerkungen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU5BodyBemerkungen.Location = new System.Drawing.Point(23, 694);
            this._ulU5BodyBemerkungen.Name = "_ulU5BodyBemerkungen";
            this._ulU5BodyBemerkungen.Size = new System.Drawing.Size(73, 13);
            this._ulU5BodyBemerkungen.TabIndex = 30;
            this._ulU5BodyBemerkungen.Text = "Bemerkungen";
            this._ulU5BodyBemerkungen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _ulU5BodyKoerpergewichtG
            // 
            this._ulU5BodyKoerpergewichtG.AutoSize = true;
            this._ulU5BodyKoerpergewichtG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU5BodyKoerpergewichtG.Location = new System.Drawing.Point(23, 54);
            this._ulU5BodyKoerpergewichtG.Name = "_ulU5BodyKoerpergewichtG";
            this._ulU5BodyKoerpergewichtG.Size = new System.Drawing.Size(90, 13);
            this._ulU5BodyKoerpergewichtG.TabIndex = 300;
            this._ulU5BodyKoerpergewichtG.Text = "Körpergewicht (g)";
            this._ulU5BodyKoerpergewichtG.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _tipDiagnose
            // 
            this._tipDiagnose.AutomaticDelay = 150;
            this._tipDiagnose.AutoPopDelay = 10000;
            this._tipDiagnose.InitialDelay = 150;
            this._tipDiagnose.ReshowDelay = 10;
            // 
            // U5BewertungUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gbU5Bewertung);
            this.Name = "U5BewertungUC";
            this.Size = new System.Drawing.Size(755, 775);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this._gbU5Bewertung.ResumeLayout(false);
            this._gbU5Bewertung.PerformLayout();
            this._gbVerdachtsdiagnosen.ResumeLayout(false);
            this._gbVerdachtsdiagnosen.PerformLayout();
            this._gbGesicherteDiagnosen.ResumeLayout(false);
            this._gbGesicherteDiagnosen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpU5BodyGeburtsdatum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpU5BodyNaechsterImpftermin)).EndInit();
            this._pnlU5Bewertung.ResumeLayout(false);
            this._pnlU5Bewertung.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
