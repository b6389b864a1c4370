namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Brustkrebs
{
    partial class DmpBrkAnamneseControl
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
            this._gpAnamnese = new System.Windows.Forms.GroupBox();
            this.flpBrkAnamnese = new System.Windows.Forms.FlowLayoutPanel();
            this._pnlBetroffeneBrust = new System.Windows.Forms.Panel();
            this._chkBetroffeneBrust_Beidseits = new System.Windows.Forms.CheckBox();
            this._chkBetroffeneBrust_Links = new System.Windows.Forms.CheckBox();
            this._chkBetroffeneBrust_Rechts = new System.Windows.Forms.CheckBox();
            this._lblAna_BetroffeneBrust = new System.Windows.Forms.Label();
            this._pnlAktBehandStatusOpVorgehen = new System.Windows.Forms.Panel();
            this._lblAna_AktBehandStatusOpVorgehen = new System.Windows.Forms.Label();
            this._pnlArtOperativeTherapie = new System.Windows.Forms.Panel();
            this._chkAOT_OPGeplant = new System.Windows.Forms.CheckBox();
            this._chkAOT_KeineOP = new System.Windows.Forms.CheckBox();
            this._chkAOT_AnderesVorgehen = new System.Windows.Forms.CheckBox();
            this._chkAOT_AxilLymphonodektomie = new System.Windows.Forms.CheckBox();
            this._lblAna_ArtOperativeTherapie = new System.Windows.Forms.Label();
            this._chkAOT_SentLymphkBiopsie = new System.Windows.Forms.CheckBox();
            this._chkAOT_Mastektomie = new System.Windows.Forms.CheckBox();
            this._chkAOT_BET = new System.Windows.Forms.CheckBox();
            this._bsGeneral = new System.Windows.Forms.BindingSource(this.components);
            this._optAktBehandStatusOpVorgehen_Postoperativ = new DeselectableRadioButton();
            this._optAktBehandStatusOpVorgehen_OpNichtGeplant = new DeselectableRadioButton();
            this._optAktBehandStatusOpVorgehen_OpGeplant = new DeselectableRadioButton();
            this._gpAnamnese.SuspendLayout();
            this.flpBrkAnamnese.SuspendLayout();
            this._pnlBetroffeneBrust.SuspendLayout();
            this._pnlAktBehandStatusOpVorgehen.SuspendLayout();
            this._pnlArtOperativeTherapie.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsGeneral)).BeginInit();
            this.SuspendLayout();
            // 
            // _gpAnamnese
            // 
            this._gpAnamnese.AutoSize = true;
            this._gpAnamnese.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._gpAnamnese.Controls.Add(this.flpBrkAnamnese);
            this._gpAnamnese.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gpAnamnese.Location = new System.Drawing.Point(3, 3);
            this._gpAnamnese.Name = "_gpAnamnese";
            this._gpAnamnese.Size = new System.Drawing.Size(679, 181);
            this._gpAnamnese.TabIndex = 0;
            this._gpAnamnese.TabStop = false;
            this._gpAnamnese.Text = "Anamnese und Behandlungsstatus des Primärtumors/kontralateralen Brustkrebses";
            // 
            // flpBrkAnamnese
            // 
            this.flpBrkAnamnese.Controls.Add(this._pnlBetroffeneBrust);
            this.flpBrkAnamnese.Controls.Add(this._pnlAktBehandStatusOpVorgehen);
            this.flpBrkAnamnese.Controls.Add(this._pnlArtOperativeTherapie);
            this.flpBrkAnamnese.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpBrkAnamnese.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpBrkAnamnese.Location = new System.Drawing.Point(3, 16);
            this.flpBrkAnamnese.Margin = new System.Windows.Forms.Padding(2);
            this.flpBrkAnamnese.Name = "flpBrkAnamnese";
            this.flpBrkAnamnese.Size = new System.Drawing.Size(673, 162);
            this.flpBrkAnamnese.TabIndex = 6;
            // 
            // _pnlBetroffeneBrust
            // 
            this._pnlBetroffeneBrust.Controls.Add(this._chkBetroffeneBrust_Beidseits);
            this._pnlBetroffeneBrust.Controls.Add(this._chkBetroffeneBrust_Links);
            this._pnlBetroffeneBrust.Controls.Add(this._chkBetroffeneBrust_Rechts);
            this._pnlBetroffeneBrust.Controls.Add(this._lblAna_BetroffeneBrust);
            this._pnlBetroffeneBrust.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnlBetroffeneBrust.Location = new System.Drawing.Point(3, 6);
            this._pnlBetroffeneBrust.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this._pnlBetroffeneBrust.Name = "_pnlBetroffeneBrust";
            this._pnlBetroffeneBrust.Size = new System.Drawing.Size(614, 20);
            this._pnlBetroffeneBrust.TabIndex = 1;
            // 
            // _chkBetroffeneBrust_Beidseits
            // 
            this._chkBetroffeneBrust_Beidseits.AutoSize = true;
            this._chkBetroffeneBrust_Beidseits.Location = new System.Drawing.Point(395, 2);
            this._chkBetroffeneBrust_Beidseits.Name = "_chkBetroffeneBrust_Beidseits";
            this._chkBetroffeneBrust_Beidseits.Size = new System.Drawing.Size(68, 17);
            this._chkBetroffeneBrust_Beidseits.TabIndex = 5;
            this._chkBetroffeneBrust_Beidseits.Text = "Beidseits";
            this._chkBetroffeneBrust_Beidseits.UseVisualStyleBackColor = true;
            // 
            // _chkBetroffeneBrust_Links
            // 
            this._chkBetroffeneBrust_Links.AutoSize = true;
            this._chkBetroffeneBrust_Links.Location = new System.Drawing.Point(286, 2);
            this._chkBetroffeneBrust_Links.Name = "_chkBetroffeneBrust_Links";
            this._chkBetroffeneBrust_Links.Size = new System.Drawing.Size(51, 17);
            this._chkBetroffeneBrust_Links.TabIndex = 4;
            this._chkBetroffeneBrust_Links.Text = "Links";
            this._chkBetroffeneBrust_Links.UseVisualStyleBackColor = true;
            // 
            // _chkBetroffeneBrust_Rechts
            // 
            this._chkBetroffeneBrust_Rechts.AutoSize = true;
            this._chkBetroffeneBrust_Rechts.Location = new System.Drawing.Point(193, 2);
            this._chkBetroffeneBrust_Rechts.Name = "_chkBetroffeneBrust_Rechts";
            this._chkBetroffeneBrust_Rechts.Size = new System.Drawing.Size(60, 17);
            this._chkBetroffeneBrust_Rechts.TabIndex = 3;
            this._chkBetroffeneBrust_Rechts.Text = "Rechts";
            this._chkBetroffeneBrust_Rechts.UseVisualStyleBackColor = true;
            // 
            // _lblAna_BetroffeneBrust
            // 
            this._lblAna_BetroffeneBrust.AutoSize = true;
            this._lblAna_BetroffeneBrust.Location = new System.Drawing.Point(3, 3);
            this._lblAna_BetroffeneBrust.Name = "_lblAna_BetroffeneBrust";
            this._lblAna_BetroffeneBrust.Size = new System.Drawing.Size(86, 13);
            this._lblAna_BetroffeneBrust.TabIndex = 0;
            this._lblAna_BetroffeneBrust.Text = "Betroffene Brust:";
            // 
            // _pnlAktBehandStatusOpVorgehen
            // 
            this._pnlAktBehandStatusOpVorgehen.Controls.Add(this._optAktBehandStatusOpVorgehen_Postoperativ);
            this._pnlAktBehandStatusOpVorgehen.Controls.Add(this._optAktBehandStatusOpVorgehen_OpNichtGeplant);
            this._pnlAktBehandStatusOpVorgehen.Controls.Add(this._optAktBehandStatusOpVorgehen_OpGeplant);
            this._pnlAktBehandStatusOpVorgehen.Controls.Add(this._lblAna_AktBehandStatusOpVorgehen);
            this._pnlAktBehandStatusOpVorgehen.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnlAktBehandStatusOpVorgehen.Location = new System.Drawing.Point(3, 35);
            this._pnlAktBehandStatusOpVorgehen.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this._pnlAktBehandStatusOpVorgehen.Name = "_pnlAktBehandStatusOpVorgehen";
            this._pnlAktBehandStatusOpVorgehen.Size = new System.Drawing.Size(614, 36);
            this._pnlAktBehandStatusOpVorgehen.TabIndex = 3;
            // 
            // _lblAna_AktBehandStatusOpVorgehen
            // 
            this._lblAna_AktBehandStatusOpVorgehen.AutoSize = true;
            this._lblAna_AktBehandStatusOpVorgehen.Location = new System.Drawing.Point(3, 5);
            this._lblAna_AktBehandStatusOpVorgehen.Name = "_lblAna_AktBehandStatusOpVorgehen";
            this._lblAna_AktBehandStatusOpVorgehen.Size = new System.Drawing.Size(185, 26);
            this._lblAna_AktBehandStatusOpVorgehen.TabIndex = 2;
            this._lblAna_AktBehandStatusOpVorgehen.Text = "Aktueller Behandlungsstatus \r\nbezogen auf das operative Vorgehen:";
            // 
            // _pnlArtOperativeTherapie
            // 
            this._pnlArtOperativeTherapie.Controls.Add(this._chkAOT_OPGeplant);
            this._pnlArtOperativeTherapie.Controls.Add(this._chkAOT_KeineOP);
            this._pnlArtOperativeTherapie.Controls.Add(this._chkAOT_AnderesVorgehen);
            this._pnlArtOperativeTherapie.Controls.Add(this._chkAOT_AxilLymphonodektomie);
            this._pnlArtOperativeTherapie.Controls.Add(this._lblAna_ArtOperativeTherapie);
            this._pnlArtOperativeTherapie.Controls.Add(this._chkAOT_SentLymphkBiopsie);
            this._pnlArtOperativeTherapie.Controls.Add(this._chkAOT_Mastektomie);
            this._pnlArtOperativeTherapie.Controls.Add(this._chkAOT_BET);
            this._pnlArtOperativeTherapie.Location = new System.Drawing.Point(3, 80);
            this._pnlArtOperativeTherapie.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this._pnlArtOperativeTherapie.Name = "_pnlArtOperativeTherapie";
            this._pnlArtOperativeTherapie.Size = new System.Drawing.Size(614, 73);
            this._pnlArtOperativeTherapie.TabIndex = 5;
            // 
            // _chkAOT_OPGeplant
            // 
            this._chkAOT_OPGeplant.AutoSize = true;
            this._chkAOT_OPGeplant.Location = new System.Drawing.Point(530, 49);
            this._chkAOT_OPGeplant.Name = "_chkAOT_OPGeplant";
            this._chkAOT_OPGeplant.Size = new System.Drawing.Size(79, 17);
            this._chkAOT_OPGeplant.TabIndex = 6;
            this._chkAOT_OPGeplant.Text = "OP geplant";
            this._chkAOT_OPGeplant.UseVisualStyleBackColor = true;
            this._chkAOT_OPGeplant.Visible = false;
            // 
            // _chkAOT_KeineOP
            // 
            this._chkAOT_KeineOP.AutoSize = true;
            this._chkAOT_KeineOP.Location = new System.Drawing.Point(394, 49);
            this._chkAOT_KeineOP.Name = "_chkAOT_KeineOP";
            this._chkAOT_KeineOP.Size = new System.Drawing.Size(71, 17);
            this._chkAOT_KeineOP.TabIndex = 5;
            this._chkAOT_KeineOP.Text = "Keine OP";
            this._chkAOT_KeineOP.UseVisualStyleBackColor = true;
            // 
            // _chkAOT_AnderesVorgehen
            // 
            this._chkAOT_AnderesVorgehen.AutoSize = true;
            this._chkAOT_AnderesVorgehen.Location = new System.Drawing.Point(193, 49);
            this._chkAOT_AnderesVorgehen.Name = "_chkAOT_AnderesVorgehen";
            this._chkAOT_AnderesVorgehen.Size = new System.Drawing.Size(114, 17);
            this._chkAOT_AnderesVorgehen.TabIndex = 4;
            this._chkAOT_AnderesVorgehen.Text = "Anderes Vorgehen";
            this._chkAOT_AnderesVorgehen.UseVisualStyleBackColor = true;
            // 
            // _chkAOT_AxilLymphonodektomie
            // 
            this._chkAOT_AxilLymphonodektomie.AutoSize = true;
            this._chkAOT_AxilLymphonodektomie.Location = new System.Drawing.Point(395, 28);
            this._chkAOT_AxilLymphonodektomie.Name = "_chkAOT_AxilLymphonodektomie";
            this._chkAOT_AxilLymphonodektomie.Size = new System.Drawing.Size(154, 17);
            this._chkAOT_AxilLymphonodektomie.TabIndex = 3;
            this._chkAOT_AxilLymphonodektomie.Text = "Axilläre Lymphonodektomie";
            this._chkAOT_AxilLymphonodektomie.UseVisualStyleBackColor = true;
            // 
            // _lblAna_ArtOperativeTherapie
            // 
            this._lblAna_ArtOperativeTherapie.AutoSize = true;
            this._lblAna_ArtOperativeTherapie.Location = new System.Drawing.Point(3, 7);
            this._lblAna_ArtOperativeTherapie.Name = "_lblAna_ArtOperativeTherapie";
            this._lblAna_ArtOperativeTherapie.Size = new System.Drawing.Size(183, 13);
            this._lblAna_ArtOperativeTherapie.TabIndex = 4;
            this._lblAna_ArtOperativeTherapie.Text = "Art der erfolgten operativen Therapie:";
            // 
            // _chkAOT_SentLymphkBiopsie
            // 
            this._chkAOT_SentLymphkBiopsie.AutoSize = true;
            this._chkAOT_SentLymphkBiopsie.Location = new System.Drawing.Point(193, 28);
            this._chkAOT_SentLymphkBiopsie.Name = "_chkAOT_SentLymphkBiopsie";
            this._chkAOT_SentLymphkBiopsie.Size = new System.Drawing.Size(165, 17);
            this._chkAOT_SentLymphkBiopsie.TabIndex = 2;
            this._chkAOT_SentLymphkBiopsie.Text = "Sentinel-LymphknotenBiopsie";
            this._chkAOT_SentLymphkBiopsie.UseVisualStyleBackColor = true;
            // 
            // _chkAOT_Mastektomie
            // 
            this._chkAOT_Mastektomie.AutoSize = true;
            this._chkAOT_Mastektomie.Location = new System.Drawing.Point(395, 6);
            this._chkAOT_Mastektomie.Name = "_chkAOT_Mastektomie";
            this._chkAOT_Mastektomie.Size = new System.Drawing.Size(86, 17);
            this._chkAOT_Mastektomie.TabIndex = 1;
            this._chkAOT_Mastektomie.Text = "Mastektomie";
            this._chkAOT_Mastektomie.UseVisualStyleBackColor = true;
            // 
            // _chkAOT_BET
            // 
            this._chkAOT_BET.AutoSize = true;
            this._chkAOT_BET.Location = new System.Drawing.Point(193, 6);
            this._chkAOT_BET.Name = "_chkAOT_BET";
            this._chkAOT_BET.Size = new System.Drawing.Size(47, 17);
            this._chkAOT_BET.TabIndex = 0;
            this._chkAOT_BET.Text = "BET";
            this._chkAOT_BET.UseVisualStyleBackColor = true;
            // 
            // _bsGeneral
            // 
            this._bsGeneral.DataSource = typeof(Dorrezo.Evlerio.Services.Dmp.Contract.DmpDocumentationGeneral);
            // 
            // _optAktBehandStatusOpVorgehen_Postoperativ
            // 
            this._optAktBehandStatusOpVorgehen_Postoperativ.AutoSize = true;
            this._optAktBehandStatusOpVorgehen_Postoperativ.Location = new System.Drawing.Point(396, 5);
            this._optAktBehandStatusOpVorgehen_Postoperativ.Name = "_optAktBehandStatusOpVorgehen_Postoperativ";
            this._optAktBehandStatusOpVorgehen_Postoperativ.Size = new System.Drawing.Size(84, 17);
            this._optAktBehandStatusOpVorgehen_Postoperativ.TabIndex = 2;
            this._optAktBehandStatusOpVorgehen_Postoperativ.TabStop = true;
            this._optAktBehandStatusOpVorgehen_Postoperativ.Text = "Postoperativ";
            this._optAktBehandStatusOpVorgehen_Postoperativ.UseVisualStyleBackColor = true;
            // 
            // _optAktBehandStatusOpVorgehen_OpNichtGeplant
            // 
            this._optAktBehandStatusOpVorgehen_OpNichtGeplant.AutoSize = true;
            this._optAktBehandStatusOpVorgehen_OpNichtGeplant.Location = new System.Drawing.Point(286, 5);
            this._optAktBehandStatusOpVorgehen_OpNichtGeplant.Name = "_optAktBehandStatusOpVorgehen_OpNichtGeplant";
            this._optAktBehandStatusOpVorgehen_OpNichtGeplant.Size = new System.Drawing.Size(104, 17);
            this._optAktBehandStatusOpVorgehen_OpNichtGeplant.TabIndex = 1;
            this._optAktBehandStatusOpVorgehen_OpNichtGeplant.TabStop = true;
            this._optAktBehandStatusOpVorgehen_OpNichtGeplant.Text = "OP nicht geplant";
            this._optAktBehandStatusOpVorgehen_OpNichtGeplant.UseVisualStyleBackColor = true;
            // 
            // _optAktBehandStatusOpVorgehen_OpGeplant
            // 
            this._optAktBehandStatusOpVorgehen_OpGeplant.AutoSize = true;
            this._optAktBehandStatusOpVorgehen_OpGeplant.Location = new System.Drawing.Point(193, 5);
            this._optAktBehandStatusOpVorgehen_OpGeplant.Name = "_optAktBehandStatusOpVorgehen_OpGeplant";
            this._optAktBehandStatusOpVorgehen_OpGeplant.Size = new System.Drawing.Size(78, 17);
            this._optAktBehandStatusOpVorgehen_OpGeplant.TabIndex = 0;
            this._optAktBehandStatusOpVorgehen_OpGeplant.TabStop = true;
            this._optAktBehandStatusOpVorgehen_OpGeplant.Text = "OP geplant";
            this._optAktBehandStatusOpVorgehen_OpGeplant.UseVisualStyleBackColor = true;
            // 
            // DmpBrkAnamneseControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gpAnamnese);
            this.Name = "DmpBrkAnamneseControl";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(685, 187);
            this._gpAnamnese.ResumeLayout(false);
            this.flpBrkAnamnese.ResumeLayout(false);
            this._pnlBetroffeneBrust.ResumeLayout(false);
            this._pnlBetroffeneBrust.PerformLayout();
            this._pnlAktBehandStatusOpVorgehen.ResumeLayout(false);
            this._pnlAktBehandStatusOpVorgehen.PerformLayout();
            this._pnlArtOperativeTherapie.ResumeLayout(false);
            this._pnlArtOperativeTherapie.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsGeneral)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox _gpAnamnese;
        private System.Windows.Forms.Label _lblAna_BetroffeneBrust;
        private System.Windows.Forms.BindingSource _bsGeneral;
        private System.Windows.Forms.Label _lblAna_AktBehandStatusOpVorgehen;
        private System.Windows.Forms.Panel _pnlAktBehandStatusOpVorgehen;
        private DeselectableRadioButton _optAktBehandStatusOpVorgehen_Postoperativ;
        private DeselectableRadioButton _optAktBehandStatusOpVorgehen_OpNichtGeplant;
        private DeselectableRadioButton _optAktBehandStatusOpVorgehen_OpGeplant;
        private System.Windows.Forms.Panel _pnlBetroffeneBrust;
        private System.Windows.Forms.Panel _pnlArtOperativeTherapie;
        private System.Windows.Forms.Label _lblAna_ArtOperativeTherapie;
        private System.Windows.Forms.CheckBox _chkAOT_KeineOP;
        private System.Windows.Forms.CheckBox _chkAOT_AnderesVorgehen;
        private System.Windows.Forms.CheckBox _chkAOT_AxilLymphonodektomie;
        private System.Windows.Forms.CheckBox _chkAOT_SentLymphkBiopsie;
        private System.Windows.Forms.CheckBox _chkAOT_Mastektomie;
        private System.Windows.Forms.CheckBox _chkAOT_BET;
        private System.Windows.Forms.CheckBox _chkBetroffeneBrust_Beidseits;
        private System.Windows.Forms.CheckBox _chkBetroffeneBrust_Links;
        private System.Windows.Forms.CheckBox _chkBetroffeneBrust_Rechts;
        private System.Windows.Forms.CheckBox _chkAOT_OPGeplant;
        private System.Windows.Forms.FlowLayoutPanel flpBrkAnamnese;
    }
}
