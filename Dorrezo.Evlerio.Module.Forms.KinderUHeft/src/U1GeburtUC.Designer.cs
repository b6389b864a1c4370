namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    partial class U1GeburtUC
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox _gbU1BodyGeburt;
        private System.Windows.Forms.Label _ulU1BodyExternEntbunden;
        private System.Windows.Forms.GroupBox rbKindslage;
        private System.Windows.Forms.RadioButton _rbU1BodyKindslage_Querlage;
        private System.Windows.Forms.RadioButton _rbU1BodyKindslage_Beckenendlage;
        private System.Windows.Forms.RadioButton _rbU1BodyKindslage_Schaedellage;
        private System.Windows.Forms.GroupBox rbGeburtsmodus;
        private System.Windows.Forms.RadioButton _rbU1BodyGeburtsmodus_vaginaleOP;
        private System.Windows.Forms.RadioButton _rbU1BodyGeburtsmodus_Sektio;
        private System.Windows.Forms.RadioButton _rbU1BodyGeburtsmodus_spontan;
        private System.Windows.Forms.CheckBox _chU1BodyBesonderheiten;
        private System.Windows.Forms.Label _ulU1BodyBesonderheiten;
        private System.Windows.Forms.TextBox _tbU1BodyPhWertNabelarterie;
        private System.Windows.Forms.Label _ulU1BodyPhWertNabelarterie;
        private System.Windows.Forms.CheckBox _chU1BodyExternEntbunden;
        private System.Windows.Forms.TextBox _tbU1BodyApgarzahl10;
        private System.Windows.Forms.TextBox _tbU1BodyApgarzahl5;
        private System.Windows.Forms.Label _ulU1BodyApgarzahl5_10;
        private System.Windows.Forms.TextBox _tbU1BodyKoerperlaengeCm;
        private System.Windows.Forms.Label _ulU1BodyKoerperlaengeCm;
        private System.Windows.Forms.TextBox _tbU1BodyKoerpergewichtG;
        private System.Windows.Forms.Label _ulU1BodyKoerpergewichtG;
        private System.Windows.Forms.Label _ulU1BodyKindslage;
        private System.Windows.Forms.Label _ulU1BodyGeburtsmodus;
        private System.Windows.Forms.Label _ulU1BodyVollendeteSsw;
        private System.Windows.Forms.TextBox _tbU1BodyVollendeteSsw;
        private System.Windows.Forms.Label _ulU1BodyMehrling;
        private System.Windows.Forms.CheckBox _chU1BodyMehrling;
        private System.Windows.Forms.Label lblSlash;
        private System.Windows.Forms.CheckBox _chU1BodyVitaminKProphylaxe;
        private System.Windows.Forms.Label _ulU1BodyVitaminKProphylaxe;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.Label _ulU1BodyBemerkungen;
        private System.Windows.Forms.TextBox _tbU1BodyBemerkungen;
        private System.Windows.Forms.Label _ulU1KindGeschlecht;
        private System.Windows.Forms.TextBox _tbKUHPatientGender;
        private System.Windows.Forms.BindingSource bindingSource2;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpU1BodyGeburtsdatum;
        private System.Windows.Forms.Label _ulU1BodyGeburtsdatum;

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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this._gbU1BodyGeburt = new System.Windows.Forms.GroupBox();
            this._dtpU1BodyGeburtsdatum = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._ulU1BodyGeburtsdatum = new System.Windows.Forms.Label();
            this._tbKUHPatientGender = new System.Windows.Forms.TextBox();
            this._ulU1KindGeschlecht = new System.Windows.Forms.Label();
            this.rbKindslage = new System.Windows.Forms.GroupBox();
            this._rbU1BodyKindslage_Querlage = new System.Windows.Forms.RadioButton();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._rbU1BodyKindslage_Beckenendlage = new System.Windows.Forms.RadioButton();
            this._rbU1BodyKindslage_Schaedellage = new System.Windows.Forms.RadioButton();
            this._chU1BodyVitaminKProphylaxe = new System.Windows.Forms.CheckBox();
            this._chU1BodyBesonderheiten = new System.Windows.Forms.CheckBox();
            this._ulU1BodyVitaminKProphylaxe = new System.Windows.Forms.Label();
            this._ulU1BodyMehrling = new System.Windows.Forms.Label();
            this._ulU1BodyBemerkungen = new System.Windows.Forms.Label();
            this._ulU1BodyBesonderheiten = new System.Windows.Forms.Label();
            this._ulU1BodyExternEntbunden = new System.Windows.Forms.Label();
            this._tbU1BodyPhWertNabelarterie = new System.Windows.Forms.TextBox();
            this.rbGeburtsmodus = new System.Windows.Forms.GroupBox();
            this._rbU1BodyGeburtsmodus_vaginaleOP = new System.Windows.Forms.RadioButton();
            this._rbU1BodyGeburtsmodus_Sektio = new System.Windows.Forms.RadioButton();
            this._rbU1BodyGeburtsmodus_spontan = new System.Windows.Forms.RadioButton();
            this._ulU1BodyPhWertNabelarterie = new System.Windows.Forms.Label();
            this._tbU1BodyVollendeteSsw = new System.Windows.Forms.TextBox();
            this._tbU1BodyApgarzahl10 = new System.Windows.Forms.TextBox();
            this._chU1BodyMehrling = new System.Windows.Forms.CheckBox();
            this._tbU1BodyApgarzahl5 = new System.Windows.Forms.TextBox();
            this._ulU1BodyVollendeteSsw = new System.Windows.Forms.Label();
            this.lblSlash = new System.Windows.Forms.Label();
            this._ulU1BodyApgarzahl5_10 = new System.Windows.Forms.Label();
            this._chU1BodyExternEntbunden = new System.Windows.Forms.CheckBox();
            this._ulU1BodyGeburtsmodus = new System.Windows.Forms.Label();
            this._tbU1BodyKoerperlaengeCm = new System.Windows.Forms.TextBox();
            this._ulU1BodyKoerperlaengeCm = new System.Windows.Forms.Label();
            this._ulU1BodyKindslage = new System.Windows.Forms.Label();
            this._tbU1BodyBemerkungen = new System.Windows.Forms.TextBox();
            this._tbU1BodyKoerpergewichtG = new System.Windows.Forms.TextBox();
            this._ulU1BodyKoerpergewichtG = new System.Windows.Forms.Label();
            this.bindingSource2 = new System.Windows.Forms.BindingSource(this.components);
            this._gbU1BodyGeburt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpU1BodyGeburtsdatum)).BeginInit();
            this.rbKindslage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.rbGeburtsmodus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).BeginInit();
            this.SuspendLayout();
            // 
            // _gbU1BodyGeburt
            // 
            this._gbU1BodyGeburt.Controls.Add(this._dtpU1BodyGeburtsdatum);
            this._gbU1BodyGeburt.Controls.Add(this._ulU1BodyGeburtsdatum);
            this._gbU1BodyGeburt.Controls.Add(this._tbKUHPatientGender);
            this._gbU1BodyGeburt.Controls.Add(this._ulU1KindGeschlecht);
            this._gbU1BodyGeburt.Controls.Add(this.rbKindslage);
            this._gbU1BodyGeburt.Controls.Add(this._chU1BodyVitaminKProphylaxe);
            this._gbU1BodyGeburt.Controls.Add(this._chU1BodyBesonderheiten);
            this._gbU1BodyGeburt.Controls.Add(this._ulU1BodyVitaminKProphylaxe);
            this._gbU1BodyGeburt.Controls.Add(this._ulU1BodyMehrling);
            this._gbU1BodyGeburt.Controls.Add(this._ulU1BodyBemerkungen);
            this._gbU1BodyGeburt.Controls.Add(this._ulU1BodyBesonderheiten);
            this._gbU1BodyGeburt.Controls.Add(this._ulU1BodyExternEntbunden);
            this._gbU1BodyGeburt.Controls.Add(this._tbU1BodyPhWertNabelarterie);
            this._gbU1BodyGeburt.Controls.Add(this.rbGeburtsmodus);
            this._gbU1BodyGeburt.Controls.Add(this._ulU1BodyPhWertNabelarterie);
            this._gbU1BodyGeburt.Controls.Add(this._tbU1BodyVollendeteSsw);
            this._gbU1BodyGeburt.Controls.Add(this._tbU1BodyApgarzahl10);
            this._gbU1BodyGeburt.Controls.Add(this._chU1BodyMehrling);
            this._gbU1BodyGeburt.Controls.Add(this._tbU1BodyApgarzahl5);
            this._gbU1BodyGeburt.Controls.Add(this._ulU1BodyVollendeteSsw);
            this._gbU1BodyGeburt.Controls.Add(this.lblSlash);
            this._gbU1BodyGeburt.Controls.Add(this._ulU1BodyApgarzahl5_10);
            this._gbU1BodyGeburt.Controls.Add(this._chU1BodyExternEntbunden);
            this._gbU1BodyGeburt.Controls.Add(this._ulU1BodyGeburtsmodus);
            this._gbU1BodyGeburt.Controls.Add(this._tbU1BodyKoerperlaengeCm);
            this._gbU1BodyGeburt.Controls.Add(this._ulU1BodyKoerperlaengeCm);
            this._gbU1BodyGeburt.Controls.Add(this._ulU1BodyKindslage);
            this._gbU1BodyGeburt.Controls.Add(this._tbU1BodyBemerkungen);
            this._gbU1BodyGeburt.Controls.Add(this._tbU1BodyKoerpergewichtG);
            this._gbU1BodyGeburt.Controls.Add(this._ulU1BodyKoerpergewichtG);
            this._gbU1BodyGeburt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._gbU1BodyGeburt.Location = new System.Drawing.Point(0, 3);
            this._gbU1BodyGeburt.Name = "_gbU1BodyGeburt";
            this._gbU1BodyGeburt.Size = new System.Drawing.Size(755, 383);
            this._gbU1BodyGeburt.TabIndex = 0;
            this._gbU1BodyGeburt.TabStop = false;
            this._gbU1BodyGeburt.Text = "Geburt";
            // 
            // _dtpU1BodyGeburtsdatum
            // 
            appearance1.BackColor = System.Drawing.Color.WhiteSmoke;
            this._dtpU1BodyGeburtsdatum.Appearance = appearance1;
            this._dtpU1BodyGeburtsdatum.ImageTransparentColor = System.Drawing.Color.WhiteSmoke;
            this._dtpU1BodyGeburtsdatum.Location = new System.Drawing.Point(150, 19);
            this._dtpU1BodyGeburtsdatum.Name = "_dtpU1BodyGeburtsdatum";
            this._dtpU1BodyGeburtsdatum.ReadOnly = true;
            this._dtpU1BodyGeburtsdatum.Size = new System.Drawing.Size(89, 21);
            this._dtpU1BodyGeburtsdatum.TabIndex = 0;
            this._dtpU1BodyGeburtsdatum.Value = null;
            // 
            // _ulU1BodyGeburtsdatum
            // 
            this._ulU1BodyGeburtsdatum.AutoSize = true;
            this._ulU1BodyGeburtsdatum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU1BodyGeburtsdatum.Location = new System.Drawing.Point(8, 22);
            this._ulU1BodyGeburtsdatum.Name = "_ulU1BodyGeburtsdatum";
            this._ulU1BodyGeburtsdatum.Size = new System.Drawing.Size(73, 13);
            this._ulU1BodyGeburtsdatum.TabIndex = 73;
            this._ulU1BodyGeburtsdatum.Text = "Geburtsdatum";
            // 
            // _tbKUHPatientGender
            // 
            this._tbKUHPatientGender.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbKUHPatientGender.Location = new System.Drawing.Point(150, 46);
            this._tbKUHPatientGender.Name = "_tbKUHPatientGender";
            this._tbKUHPatientGender.ReadOnly = true;
            this._tbKUHPatientGender.Size = new System.Drawing.Size(20, 20);
            this._tbKUHPatientGender.TabIndex = 3;
            this._tbKUHPatientGender.Tag = "Integer";
            // 
            // _ulU1KindGeschlecht
            // 
            this._ulU1KindGeschlecht.AutoSize = true;
            this._ulU1KindGeschlecht.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU1KindGeschlecht.Location = new System.Drawing.Point(8, 50);
            this._ulU1KindGeschlecht.Name = "_ulU1KindGeschlecht";
            this._ulU1KindGeschlecht.Size = new System.Drawing.Size(61, 13);
            this._ulU1KindGeschlecht.TabIndex = 70;
            this._ulU1KindGeschlecht.Text = "Geschlecht";
            // 
            // rbKindslage
            // 
            this.rbKindslage.Controls.Add(this._rbU1BodyKindslage_Querlage);
            this.rbKindslage.Controls.Add(this._rbU1BodyKindslage_Beckenendlage);
            this.rbKindslage.Controls.Add(this._rbU1BodyKindslage_Schaedellage);
            this.rbKindslage.Location = new System.Drawing.Point(150, 95);
            this.rbKindslage.Name = "rbKindslage";
            this.rbKindslage.Size = new System.Drawing.Size(337, 30);
            this.rbKindslage.TabIndex = 6;
            this.rbKindslage.TabStop = false;
            // 
            // _rbU1BodyKindslage_Querlage
            // 
            this._rbU1BodyKindslage_Querlage.AutoSize = true;
            this._rbU1BodyKindslage_Querlage.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "U1BodyKindslageQuer", true));
            this._rbU1BodyKindslage_Querlage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._rbU1BodyKindslage_Querlage.Location = new System.Drawing.Point(246, 10);
            this._rbU1BodyKindslage_Querlage.Name = "_rbU1BodyKindslage_Querlage";
            this._rbU1BodyKindslage_Querlage.Size = new System.Drawing.Size(68, 17);
            this._rbU1BodyKindslage_Querlage.TabIndex = 2;
            this._rbU1BodyKindslage_Querlage.TabStop = true;
            this._rbU1BodyKindslage_Querlage.Text = "Querlage";
            this._rbU1BodyKindslage_Querlage.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U1BO);
            // 
            // _rbU1BodyKindslage_Beckenendlage
            // 
            this._rbU1BodyKindslage_Beckenendlage.AutoSize = true;
            this._rbU1BodyKindslage_Beckenendlage.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "U1BodyKindslageBecken", true));
            this._rbU1BodyKindslage_Beckenendlage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._rbU1BodyKindslage_Beckenendlage.Location = new System.Drawing.Point(107, 7);
            this._rbU1BodyKindslage_Beckenendlage.Name = "_rbU1BodyKindslage_Beckenendlage";
            this._rbU1BodyKindslage_Beckenendlage.Size = new System.Drawing.Size(100, 17);
            this._rbU1BodyKindslage_Beckenendlage.TabIndex = 1;
            this._rbU1BodyKindslage_Beckenendlage.TabStop = true;
            this._rbU1BodyKindslage_Beckenendlage.Text = "Beckenendlage";
            this._rbU1BodyKindslage_Beckenendlage.UseVisualStyleBackColor = true;
            // 
            // _rbU1BodyKindslage_Schaedellage
            // 
            this._rbU1BodyKindslage_Schaedellage.AutoSize = true;
            this._rbU1BodyKindslage_Schaedellage.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "U1BodyKindslageSchaedel", true));
            this._rbU1BodyKindslage_Schaedellage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._rbU1BodyKindslage_Schaedellage.Location = new System.Drawing.Point(7, 9);
            this._rbU1BodyKindslage_Schaedellage.Name = "_rbU1BodyKindslage_Schaedellage";
            this._rbU1BodyKindslage_Schaedellage.Size = new System.Drawing.Size(84, 17);
            this._rbU1BodyKindslage_Schaedellage.TabIndex = 0;
            this._rbU1BodyKindslage_Schaedellage.TabStop = true;
            this._rbU1BodyKindslage_Schaedellage.Text = "Schädellage";
            this._rbU1BodyKindslage_Schaedellage.UseVisualStyleBackColor = true;
            // 
            // _chU1BodyVitaminKProphylaxe
            // 
            this._chU1BodyVitaminKProphylaxe.AutoSize = true;
            this._chU1BodyVitaminKProphylaxe.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "U1BodyVitaminKProphylaxe", true));
            this._chU1BodyVitaminKProphylaxe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._chU1BodyVitaminKProphylaxe.Location = new System.Drawing.Point(150, 264);
            this._chU1BodyVitaminKProphylaxe.Name = "_chU1BodyVitaminKProphylaxe";
            this._chU1BodyVitaminKProphylaxe.Size = new System.Drawing.Size(15, 14);
            this._chU1BodyVitaminKProphylaxe.TabIndex = 13;
            this._chU1BodyVitaminKProphylaxe.UseVisualStyleBackColor = true;
            // 
            // _chU1BodyBesonderheiten
            // 
            this._chU1BodyBesonderheiten.AutoSize = true;
            this._chU1BodyBesonderheiten.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "U1BodyBesonderheiten", true));
            this._chU1BodyBesonderheiten.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._chU1BodyBesonderheiten.Location = new System.Drawing.Point(150, 242);
            this._chU1BodyBesonderheiten.Name = "_chU1BodyBesonderheiten";
            this._chU1BodyBesonderheiten.Size = new System.Drawing.Size(15, 14);
            this._chU1BodyBesonderheiten.TabIndex = 12;
            this._chU1BodyBesonderheiten.UseVisualStyleBackColor = true;
            // 
            // _ulU1BodyVitaminKProphylaxe
            // 
            this._ulU1BodyVitaminKProphylaxe.AutoSize = true;
            this._ulU1BodyVitaminKProphylaxe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU1BodyVitaminKProphylaxe.Location = new System.Drawing.Point(9, 265);
            this._ulU1BodyVitaminKProphylaxe.Name = "_ulU1BodyVitaminKProphylaxe";
            this._ulU1BodyVitaminKProphylaxe.Size = new System.Drawing.Size(106, 13);
            this._ulU1BodyVitaminKProphylaxe.TabIndex = 25;
            this._ulU1BodyVitaminKProphylaxe.Text = "Vitamin-K-Prophylaxe";
            // 
            // _ulU1BodyMehrling
            // 
            this._ulU1BodyMehrling.AutoSize = true;
            this._ulU1BodyMehrling.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU1BodyMehrling.Location = new System.Drawing.Point(257, 50);
            this._ulU1BodyMehrling.Name = "_ulU1BodyMehrling";
            this._ulU1BodyMehrling.Size = new System.Drawing.Size(47, 13);
            this._ulU1BodyMehrling.TabIndex = 20;
            this._ulU1BodyMehrling.Text = "Mehrling";
            // 
            // _ulU1BodyBemerkungen
            // 
            this._ulU1BodyBemerkungen.AutoSize = true;
            this._ulU1BodyBemerkungen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU1BodyBemerkungen.Location = new System.Drawing.Point(9, 287);
            this._ulU1BodyBemerkungen.Name = "_ulU1BodyBemerkungen";
            this._ulU1BodyBemerkungen.Size = new System.Drawing.Size(73, 13);
            this._ulU1BodyBemerkungen.TabIndex = 19;
            this._ulU1BodyBemerkungen.Text = "Bemerkungen";
            // 
            // _ulU1BodyBesonderheiten
            // 
            this._ulU1BodyBesonderheiten.AutoSize = true;
            this._ulU1BodyBesonderheiten.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU1BodyBesonderheiten.Location = new System.Drawing.Point(9, 243);
            this._ulU1BodyBesonderheiten.Name = "_ulU1BodyBesonderheiten";
            this._ulU1BodyBesonderheiten.Size = new System.Drawing.Size(126, 13);
            this._ulU1BodyBesonderheiten.TabIndex = 18;
            this._ulU1BodyBesonderheiten.Text = "Fehlbildung / Besonderh.";
            // 
            // _ulU1BodyExternEntbunden
            // 
            this._ulU1BodyExternEntbunden.AutoSize = true;
            this._ulU1BodyExternEntbunden.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU1BodyExternEntbunden.Location = new System.Drawing.Point(491, 24);
            this._ulU1BodyExternEntbunden.Name = "_ulU1BodyExternEntbunden";
            this._ulU1BodyExternEntbunden.Size = new System.Drawing.Size(91, 13);
            this._ulU1BodyExternEntbunden.TabIndex = 22;
            this._ulU1BodyExternEntbunden.Text = "Extern entbunden";
            // 
            // _tbU1BodyPhWertNabelarterie
            // 
            this._tbU1BodyPhWertNabelarterie.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U1BodyPhWertNabelarterie", true));
            this._tbU1BodyPhWertNabelarterie.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU1BodyPhWertNabelarterie.Location = new System.Drawing.Point(150, 214);
            this._tbU1BodyPhWertNabelarterie.MaxLength = 3;
            this._tbU1BodyPhWertNabelarterie.Name = "_tbU1BodyPhWertNabelarterie";
            this._tbU1BodyPhWertNabelarterie.Size = new System.Drawing.Size(36, 24);
            this._tbU1BodyPhWertNabelarterie.TabIndex = 11;
            this._tbU1BodyPhWertNabelarterie.Tag = "Integer";
            // 
            // rbGeburtsmodus
            // 
            this.rbGeburtsmodus.Controls.Add(this._rbU1BodyGeburtsmodus_vaginaleOP);
            this.rbGeburtsmodus.Controls.Add(this._rbU1BodyGeburtsmodus_Sektio);
            this.rbGeburtsmodus.Controls.Add(this._rbU1BodyGeburtsmodus_spontan);
            this.rbGeburtsmodus.Location = new System.Drawing.Point(150, 65);
            this.rbGeburtsmodus.Name = "rbGeburtsmodus";
            this.rbGeburtsmodus.Size = new System.Drawing.Size(337, 30);
            this.rbGeburtsmodus.TabIndex = 5;
            this.rbGeburtsmodus.TabStop = false;
            // 
            // _rbU1BodyGeburtsmodus_vaginaleOP
            // 
            this._rbU1BodyGeburtsmodus_vaginaleOP.AutoSize = true;
            this._rbU1BodyGeburtsmodus_vaginaleOP.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "U1BodyGeburtsmodusVaginaleOP", true));
            this._rbU1BodyGeburtsmodus_vaginaleOP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._rbU1BodyGeburtsmodus_vaginaleOP.Location = new System.Drawing.Point(246, 9);
            this._rbU1BodyGeburtsmodus_vaginaleOP.Name = "_rbU1BodyGeburtsmodus_vaginaleOP";
            this._rbU1BodyGeburtsmodus_vaginaleOP.Size = new System.Drawing.Size(83, 17);
            this._rbU1BodyGeburtsmodus_vaginaleOP.TabIndex = 2;
            this._rbU1BodyGeburtsmodus_vaginaleOP.TabStop = true;
            this._rbU1BodyGeburtsmodus_vaginaleOP.Text = "vaginale OP";
            this._rbU1BodyGeburtsmodus_vaginaleOP.UseVisualStyleBackColor = true;
            // 
            // _rbU1BodyGeburtsmodus_Sektio
            // 
            this._rbU1BodyGeburtsmodus_Sektio.AutoSize = true;
            this._rbU1BodyGeburtsmodus_Sektio.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "U1BodyGeburtsmodusSektio", true));
            this._rbU1BodyGeburtsmodus_Sektio.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._rbU1BodyGeburtsmodus_Sektio.Location = new System.Drawing.Point(106, 9);
            this._rbU1BodyGeburtsmodus_Sektio.Name = "_rbU1BodyGeburtsmodus_Sektio";
            this._rbU1BodyGeburtsmodus_Sektio.Size = new System.Drawing.Size(55, 17);
            this._rbU1BodyGeburtsmodus_Sektio.TabIndex = 1;
            this._rbU1BodyGeburtsmodus_Sektio.TabStop = true;
            this._rbU1BodyGeburtsmodus_Sektio.Text = "Sektio";
            this._rbU1BodyGeburtsmodus_Sektio.UseVisualStyleBackColor = true;
            // 
            // _rbU1BodyGeburtsmodus_spontan
            // 
            this._rbU1BodyGeburtsmodus_spontan.AutoSize = true;
            this._rbU1BodyGeburtsmodus_spontan.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "U1BodyGeburtsmodusSpontan", true));
            this._rbU1BodyGeburtsmodus_spontan.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._rbU1BodyGeburtsmodus_spontan.Location = new System.Drawing.Point(6, 9);
            this._rbU1BodyGeburtsmodus_spontan.Name = "_rbU1BodyGeburtsmodus_spontan";
            this._rbU1BodyGeburtsmodus_spontan.Size = new System.Drawing.Size(63, 17);
            this._rbU1BodyGeburtsmodus_spontan.TabIndex = 0;
            this._rbU1BodyGeburtsmodus_spontan.TabStop = true;
            this._rbU1BodyGeburtsmodus_spontan.Text = "spontan";
            this._rbU1BodyGeburtsmodus_spontan.UseVisualStyleBackColor = true;
            // 
            // _ulU1BodyPhWertNabelarterie
            // 
            this._ulU1BodyPhWertNabelarterie.AutoSize = true;
            this._ulU1BodyPhWertNabelarterie.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU1BodyPhWertNabelarterie.Location = new System.Drawing.Point(9, 217);
            this._ulU1BodyPhWertNabelarterie.Name = "_ulU1BodyPhWertNabelarterie";
            this._ulU1BodyPhWertNabelarterie.Size = new System.Drawing.Size(113, 13);
            this._ulU1BodyPhWertNabelarterie.TabIndex = 24;
            this._ulU1BodyPhWertNabelarterie.Text = "pH-Wert (Nabelarterie)";
            // 
            // _tbU1BodyVollendeteSsw
            // 
            this._tbU1BodyVollendeteSsw.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U1BodyVollendeteSsw", true));
            this._tbU1BodyVollendeteSsw.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU1BodyVollendeteSsw.Location = new System.Drawing.Point(396, 19);
            this._tbU1BodyVollendeteSsw.MaxLength = 2;
            this._tbU1BodyVollendeteSsw.Name = "_tbU1BodyVollendeteSsw";
            this._tbU1BodyVollendeteSsw.Size = new System.Drawing.Size(24, 24);
            this._tbU1BodyVollendeteSsw.TabIndex = 1;
            this._tbU1BodyVollendeteSsw.Tag = "Integer";
            // 
            // _tbU1BodyApgarzahl10
            // 
            this._tbU1BodyApgarzahl10.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U1BodyApgarzahl10", true));
            this._tbU1BodyApgarzahl10.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU1BodyApgarzahl10.Location = new System.Drawing.Point(192, 186);
            this._tbU1BodyApgarzahl10.MaxLength = 2;
            this._tbU1BodyApgarzahl10.Name = "_tbU1BodyApgarzahl10";
            this._tbU1BodyApgarzahl10.Size = new System.Drawing.Size(24, 24);
            this._tbU1BodyApgarzahl10.TabIndex = 10;
            this._tbU1BodyApgarzahl10.Tag = "Integer";
            // 
            // _chU1BodyMehrling
            // 
            this._chU1BodyMehrling.AutoSize = true;
            this._chU1BodyMehrling.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "U1BodyMehrling", true));
            this._chU1BodyMehrling.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._chU1BodyMehrling.Location = new System.Drawing.Point(396, 49);
            this._chU1BodyMehrling.Name = "_chU1BodyMehrling";
            this._chU1BodyMehrling.Size = new System.Drawing.Size(15, 14);
            this._chU1BodyMehrling.TabIndex = 4;
            this._chU1BodyMehrling.UseVisualStyleBackColor = true;
            // 
            // _tbU1BodyApgarzahl5
            // 
            this._tbU1BodyApgarzahl5.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U1BodyApgarzahl5", true));
            this._tbU1BodyApgarzahl5.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU1BodyApgarzahl5.Location = new System.Drawing.Point(150, 186);
            this._tbU1BodyApgarzahl5.MaxLength = 2;
            this._tbU1BodyApgarzahl5.Name = "_tbU1BodyApgarzahl5";
            this._tbU1BodyApgarzahl5.Size = new System.Drawing.Size(24, 24);
            this._tbU1BodyApgarzahl5.TabIndex = 9;
            this._tbU1BodyApgarzahl5.Tag = "Integer";
            // 
            // _ulU1BodyVollendeteSsw
            // 
            this._ulU1BodyVollendeteSsw.AutoSize = true;
            this._ulU1BodyVollendeteSsw.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU1BodyVollendeteSsw.Location = new System.Drawing.Point(257, 24);
            this._ulU1BodyVollendeteSsw.Name = "_ulU1BodyVollendeteSsw";
            this._ulU1BodyVollendeteSsw.Size = new System.Drawing.Size(85, 13);
            this._ulU1BodyVollendeteSsw.TabIndex = 13;
            this._ulU1BodyVollendeteSsw.Text = "Vollendete SSW";
            // 
            // lblSlash
            // 
            this.lblSlash.AutoSize = true;
            this.lblSlash.Enabled = false;
            this.lblSlash.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSlash.Location = new System.Drawing.Point(177, 191);
            this.lblSlash.Name = "lblSlash";
            this.lblSlash.Size = new System.Drawing.Size(12, 13);
            this.lblSlash.TabIndex = 21;
            this.lblSlash.Text = "/";
            // 
            // _ulU1BodyApgarzahl5_10
            // 
            this._ulU1BodyApgarzahl5_10.AutoSize = true;
            this._ulU1BodyApgarzahl5_10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU1BodyApgarzahl5_10.Location = new System.Drawing.Point(9, 190);
            this._ulU1BodyApgarzahl5_10.Name = "_ulU1BodyApgarzahl5_10";
            this._ulU1BodyApgarzahl5_10.Size = new System.Drawing.Size(89, 13);
            this._ulU1BodyApgarzahl5_10.TabIndex = 17;
            this._ulU1BodyApgarzahl5_10.Text = "Apgar-Zahl 5\'/10\'";
            // 
            // _chU1BodyExternEntbunden
            // 
            this._chU1BodyExternEntbunden.AutoSize = true;
            this._chU1BodyExternEntbunden.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "U1BodyExternEntbunden", true));
            this._chU1BodyExternEntbunden.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._chU1BodyExternEntbunden.Location = new System.Drawing.Point(631, 23);
            this._chU1BodyExternEntbunden.Name = "_chU1BodyExternEntbunden";
            this._chU1BodyExternEntbunden.Size = new System.Drawing.Size(15, 14);
            this._chU1BodyExternEntbunden.TabIndex = 2;
            this._chU1BodyExternEntbunden.UseVisualStyleBackColor = true;
            // 
            // _ulU1BodyGeburtsmodus
            // 
            this._ulU1BodyGeburtsmodus.AutoSize = true;
            this._ulU1BodyGeburtsmodus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU1BodyGeburtsmodus.Location = new System.Drawing.Point(8, 78);
            this._ulU1BodyGeburtsmodus.Name = "_ulU1BodyGeburtsmodus";
            this._ulU1BodyGeburtsmodus.Size = new System.Drawing.Size(75, 13);
            this._ulU1BodyGeburtsmodus.TabIndex = 14;
            this._ulU1BodyGeburtsmodus.Text = "Geburtsmodus";
            // 
            // _tbU1BodyKoerperlaengeCm
            // 
            this._tbU1BodyKoerperlaengeCm.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U1BodyKoerperlaengeCm", true));
            this._tbU1BodyKoerperlaengeCm.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU1BodyKoerperlaengeCm.Location = new System.Drawing.Point(150, 158);
            this._tbU1BodyKoerperlaengeCm.MaxLength = 2;
            this._tbU1BodyKoerperlaengeCm.Name = "_tbU1BodyKoerperlaengeCm";
            this._tbU1BodyKoerperlaengeCm.Size = new System.Drawing.Size(24, 24);
            this._tbU1BodyKoerperlaengeCm.TabIndex = 8;
            this._tbU1BodyKoerperlaengeCm.Tag = "Double;RangeOfValuesB";
            // 
            // _ulU1BodyKoerperlaengeCm
            // 
            this._ulU1BodyKoerperlaengeCm.AutoSize = true;
            this._ulU1BodyKoerperlaengeCm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU1BodyKoerperlaengeCm.Location = new System.Drawing.Point(9, 164);
            this._ulU1BodyKoerperlaengeCm.Name = "_ulU1BodyKoerperlaengeCm";
            this._ulU1BodyKoerperlaengeCm.Size = new System.Drawing.Size(84, 13);
            this._ulU1BodyKoerperlaengeCm.TabIndex = 23;
            this._ulU1BodyKoerperlaengeCm.Text = "Körperlänge(cm)";
            // 
            // _ulU1BodyKindslage
            // 
            this._ulU1BodyKindslage.AutoSize = true;
            this._ulU1BodyKindslage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU1BodyKindslage.Location = new System.Drawing.Point(8, 104);
            this._ulU1BodyKindslage.Name = "_ulU1BodyKindslage";
            this._ulU1BodyKindslage.Size = new System.Drawing.Size(53, 13);
            this._ulU1BodyKindslage.TabIndex = 15;
            this._ulU1BodyKindslage.Text = "Kindslage";
            // 
            // _tbU1BodyBemerkungen
            // 
            this._tbU1BodyBemerkungen.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U1BodyBemerkungen", true));
            this._tbU1BodyBemerkungen.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU1BodyBemerkungen.Location = new System.Drawing.Point(150, 282);
            this._tbU1BodyBemerkungen.MaxLength = 250;
            this._tbU1BodyBemerkungen.Multiline = true;
            this._tbU1BodyBemerkungen.Name = "_tbU1BodyBemerkungen";
            this._tbU1BodyBemerkungen.Size = new System.Drawing.Size(574, 76);
            this._tbU1BodyBemerkungen.TabIndex = 14;
            this._tbU1BodyBemerkungen.Tag = "";
            // 
            // _tbU1BodyKoerpergewichtG
            // 
            this._tbU1BodyKoerpergewichtG.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U1BodyKoerpergewichtG", true));
            this._tbU1BodyKoerpergewichtG.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU1BodyKoerpergewichtG.Location = new System.Drawing.Point(150, 130);
            this._tbU1BodyKoerpergewichtG.MaxLength = 4;
            this._tbU1BodyKoerpergewichtG.Name = "_tbU1BodyKoerpergewichtG";
            this._tbU1BodyKoerpergewichtG.Size = new System.Drawing.Size(49, 24);
            this._tbU1BodyKoerpergewichtG.TabIndex = 7;
            this._tbU1BodyKoerpergewichtG.Tag = "Double;RangeOfValuesB";
            // 
            // _ulU1BodyKoerpergewichtG
            // 
            this._ulU1BodyKoerpergewichtG.AutoSize = true;
            this._ulU1BodyKoerpergewichtG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulU1BodyKoerpergewichtG.Location = new System.Drawing.Point(8, 136);
            this._ulU1BodyKoerpergewichtG.Name = "_ulU1BodyKoerpergewichtG";
            this._ulU1BodyKoerpergewichtG.Size = new System.Drawing.Size(90, 13);
            this._ulU1BodyKoerpergewichtG.TabIndex = 16;
            this._ulU1BodyKoerpergewichtG.Text = "Körpergewicht (g)";
            // 
            // bindingSource2
            // 
            this.bindingSource2.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.KinderuntersuchungsheftBO);
            // 
            // U1GeburtUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gbU1BodyGeburt);
            this.Name = "U1GeburtUC";
            this.Size = new System.Drawing.Size(755, 388);
            this._gbU1BodyGeburt.ResumeLayout(false);
            this._gbU1BodyGeburt.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpU1BodyGeburtsdatum)).EndInit();
            this.rbKindslage.ResumeLayout(false);
            this.rbKindslage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.rbGeburtsmodus.ResumeLayout(false);
            this.rbGeburtsmodus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
