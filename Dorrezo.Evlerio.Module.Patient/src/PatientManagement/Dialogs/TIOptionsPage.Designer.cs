namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs
{
    partial class TIOptionsPage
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gbeAU = new System.Windows.Forms.GroupBox();
            this.rbeAUNein = new System.Windows.Forms.RadioButton();
            this.rbeAUJa = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.gbeRP = new System.Windows.Forms.GroupBox();
            this.rbeRPNein = new System.Windows.Forms.RadioButton();
            this.rbeRPJa = new System.Windows.Forms.RadioButton();
            this.lbleRPSettings = new System.Windows.Forms.Label();
            this.gbReferenzUmgebung = new System.Windows.Forms.GroupBox();
            this.cbIsTitusOrKoPS = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbIsRU = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gbSignature = new System.Windows.Forms.GroupBox();
            this.cbHideSignaturePreview = new System.Windows.Forms.CheckBox();
            this.pnl_eAU_eRP = new System.Windows.Forms.Panel();
            this.gbOneClick = new System.Windows.Forms.GroupBox();
            this.cbOneClickViaKIM = new System.Windows.Forms.CheckBox();
            this.gbeAU.SuspendLayout();
            this.gbeRP.SuspendLayout();
            this.gbReferenzUmgebung.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbIsTitusOrKoPS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbIsRU)).BeginInit();
            this.gbSignature.SuspendLayout();
            this.pnl_eAU_eRP.SuspendLayout();
            this.gbOneClick.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbeAU
            // 
            this.gbeAU.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbeAU.Controls.Add(this.rbeAUNein);
            this.gbeAU.Controls.Add(this.rbeAUJa);
            this.gbeAU.Controls.Add(this.label2);
            this.gbeAU.Location = new System.Drawing.Point(223, 3);
            this.gbeAU.Name = "gbeAU";
            this.gbeAU.Size = new System.Drawing.Size(286, 119);
            this.gbeAU.TabIndex = 1;
            this.gbeAU.TabStop = false;
            this.gbeAU.Text = "eAU (elektronische Arbeitsunfähigkeitsbescheinigung)";
            // 
            // rbeAUNein
            // 
            this.rbeAUNein.AutoSize = true;
            this.rbeAUNein.Location = new System.Drawing.Point(71, 96);
            this.rbeAUNein.Name = "rbeAUNein";
            this.rbeAUNein.Size = new System.Drawing.Size(47, 17);
            this.rbeAUNein.TabIndex = 4;
            this.rbeAUNein.TabStop = true;
            this.rbeAUNein.Text = "N&ein";
            this.rbeAUNein.UseVisualStyleBackColor = true;
            this.rbeAUNein.CheckedChanged += new System.EventHandler(this.rbeAU_CheckedChanged);
            // 
            // rbeAUJa
            // 
            this.rbeAUJa.AutoSize = true;
            this.rbeAUJa.Location = new System.Drawing.Point(18, 96);
            this.rbeAUJa.Name = "rbeAUJa";
            this.rbeAUJa.Size = new System.Drawing.Size(36, 17);
            this.rbeAUJa.TabIndex = 3;
            this.rbeAUJa.TabStop = true;
            this.rbeAUJa.Text = "J&a";
            this.rbeAUJa.UseVisualStyleBackColor = true;
            this.rbeAUJa.CheckedChanged += new System.EventHandler(this.rbeAU_CheckedChanged);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Location = new System.Drawing.Point(15, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(265, 58);
            this.label2.TabIndex = 0;
            this.label2.Text = "eAU für diese Betriebsstätte aktivieren (setzt voraus, dass für mindestens einen Behandler in der Betriebsstätte ein KIM-Konto eingerichtet ist)";
            // 
            // gbeRP
            // 
            this.gbeRP.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gbeRP.Controls.Add(this.rbeRPNein);
            this.gbeRP.Controls.Add(this.rbeRPJa);
            this.gbeRP.Controls.Add(this.lbleRPSettings);
            this.gbeRP.Location = new System.Drawing.Point(4, 3);
            this.gbeRP.Name = "gbeRP";
            this.gbeRP.Size = new System.Drawing.Size(213, 119);
            this.gbeRP.TabIndex = 2;
            this.gbeRP.TabStop = false;
            this.gbeRP.Text = "eRP (elektronisches Rezept)";
            // 
            // rbeRPNein
            // 
            this.rbeRPNein.AutoSize = true;
            this.rbeRPNein.Location = new System.Drawing.Point(76, 89);
            this.rbeRPNein.Name = "rbeRPNein";
            this.rbeRPNein.Size = new System.Drawing.Size(47, 17);
            this.rbeRPNein.TabIndex = 4;
            this.rbeRPNein.TabStop = true;
            this.rbeRPNein.Text = "Ne&in";
            this.rbeRPNein.UseVisualStyleBackColor = true;
            this.rbeRPNein.CheckedChanged += new System.EventHandler(this.rbeRP_CheckedChanged);
            // 
            // rbeRPJa
            // 
            this.rbeRPJa.AutoSize = true;
            this.rbeRPJa.Location = new System.Drawing.Point(15, 89);
            this.rbeRPJa.Name = "rbeRPJa";
            this.rbeRPJa.Size = new System.Drawing.Size(36, 17);
            this.rbeRPJa.TabIndex = 3;
            this.rbeRPJa.TabStop = true;
            this.rbeRPJa.Text = "Ja";
            this.rbeRPJa.UseVisualStyleBackColor = true;
            this.rbeRPJa.CheckedChanged += new System.EventHandler(this.rbeRP_CheckedChanged);
            // 
            // lbleRPSettings
            // 
            this.lbleRPSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbleRPSettings.AutoSize = false;
            this.lbleRPSettings.Location = new System.Drawing.Point(12, 37);
            this.lbleRPSettings.Name = "lbleRPSettings";
            this.lbleRPSettings.Size = new System.Drawing.Size(195, 49);
            this.lbleRPSettings.TabIndex = 0;
            this.lbleRPSettings.Text = "eRP für diese Betriebsstätte aktivieren";
            // 
            // gbReferenzUmgebung
            // 
            this.gbReferenzUmgebung.Controls.Add(this.cbIsTitusOrKoPS);
            this.gbReferenzUmgebung.Controls.Add(this.cbIsRU);
            this.gbReferenzUmgebung.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbReferenzUmgebung.Location = new System.Drawing.Point(0, 132);
            this.gbReferenzUmgebung.Name = "gbReferenzUmgebung";
            this.gbReferenzUmgebung.Size = new System.Drawing.Size(522, 71);
            this.gbReferenzUmgebung.TabIndex = 3;
            this.gbReferenzUmgebung.TabStop = false;
            this.gbReferenzUmgebung.Text = "Referenz-/Testumgebung";
            // 
            // cbIsTitusOrKoPS
            // 
            this.cbIsTitusOrKoPS.Location = new System.Drawing.Point(18, 39);
            this.cbIsTitusOrKoPS.Name = "cbIsTitusOrKoPS";
            this.cbIsTitusOrKoPS.Size = new System.Drawing.Size(389, 20);
            this.cbIsTitusOrKoPS.TabIndex = 3;
            this.cbIsTitusOrKoPS.Text = "Der Konnektor ist nur eine Software-Emulation (TiTus, KoPS, o.ä.)";
            this.cbIsTitusOrKoPS.BeforeCheckStateChanged += new Infragistics.Win.CheckEditor.BeforeCheckStateChangedHandler(this.cbIsRUIsTitus_BeforeCheckStateChanged);
            this.cbIsTitusOrKoPS.CheckedChanged += new System.EventHandler(this.cbIsTitusOrKoPS_CheckedChanged);
            // 
            // cbIsRU
            // 
            this.cbIsRU.Location = new System.Drawing.Point(18, 19);
            this.cbIsRU.Name = "cbIsRU";
            this.cbIsRU.Size = new System.Drawing.Size(323, 20);
            this.cbIsRU.TabIndex = 2;
            this.cbIsRU.Text = "Der Konnektor befindet sich in der Referenzumgebung (RU)";
            this.cbIsRU.BeforeCheckStateChanged += new Infragistics.Win.CheckEditor.BeforeCheckStateChangedHandler(this.cbIsRUIsTitus_BeforeCheckStateChanged);
            this.cbIsRU.CheckedChanged += new System.EventHandler(this.cbIsRU_CheckedChanged);
            // 
            // gbSignature
            // 
            this.gbSignature.Controls.Add(this.cbHideSignaturePreview);
            this.gbSignature.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbSignature.Location = new System.Drawing.Point(0, 203);
            this.gbSignature.Name = "gbSignature";
            this.gbSignature.Size = new System.Drawing.Size(522, 58);
            this.gbSignature.TabIndex = 4;
            this.gbSignature.TabStop = false;
            this.gbSignature.Text = "Signatur";
            // 
            // cbHideSignaturePreview
            // 
            this.cbHideSignaturePreview.Location = new System.Drawing.Point(18, 22);
            this.cbHideSignaturePreview.Name = "cbHideSignaturePreview";
            this.cbHideSignaturePreview.Size = new System.Drawing.Size(405, 30);
            this.cbHideSignaturePreview.TabIndex = 0;
            this.cbHideSignaturePreview.Text = "Signaturvorschau beim Signieren NICHT anzeigen (sofern möglich => erfordert mindestens eine passende Zuordnung)";
            this.cbHideSignaturePreview.UseVisualStyleBackColor = true;
            // 
            // pnl_eAU_eRP
            // 
            this.pnl_eAU_eRP.Controls.Add(this.gbeRP);
            this.pnl_eAU_eRP.Controls.Add(this.gbeAU);
            this.pnl_eAU_eRP.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_eAU_eRP.Location = new System.Drawing.Point(0, 0);
            this.pnl_eAU_eRP.Name = "pnl_eAU_eRP";
            this.pnl_eAU_eRP.Size = new System.Drawing.Size(522, 132);
            this.pnl_eAU_eRP.TabIndex = 5;
            // 
            // gbOneClick
            // 
            this.gbOneClick.Controls.Add(this.cbOneClickViaKIM);
            this.gbOneClick.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbOneClick.Location = new System.Drawing.Point(0, 261);
            this.gbOneClick.Name = "gbOneClick";
            this.gbOneClick.Size = new System.Drawing.Size(522, 55);
            this.gbOneClick.TabIndex = 6;
            this.gbOneClick.TabStop = false;
            this.gbOneClick.Text = "1Click-Abrechungsversand";
            // 
            // cbOneClickViaKIM
            // 
            this.cbOneClickViaKIM.AutoSize = true;
            this.cbOneClickViaKIM.Location = new System.Drawing.Point(19, 22);
            this.cbOneClickViaKIM.Name = "cbOneClickViaKIM";
            this.cbOneClickViaKIM.Size = new System.Drawing.Size(227, 17);
            this.cbOneClickViaKIM.TabIndex = 0;
            this.cbOneClickViaKIM.Text = "1Click via KIM statt KVConnect versenden";
            this.cbOneClickViaKIM.UseVisualStyleBackColor = true;
            this.cbOneClickViaKIM.CheckedChanged += new System.EventHandler(this.cbOneClickViaKIM_CheckedChanged);
            // 
            // TIOptionsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbOneClick);
            this.Controls.Add(this.gbSignature);
            this.Controls.Add(this.gbReferenzUmgebung);
            this.Controls.Add(this.pnl_eAU_eRP);
            this.Name = "TIOptionsPage";
            this.Size = new System.Drawing.Size(522, 341);
            this.gbeAU.ResumeLayout(false);
            this.gbeAU.PerformLayout();
            this.gbeRP.ResumeLayout(false);
            this.gbeRP.PerformLayout();
            this.gbReferenzUmgebung.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbIsTitusOrKoPS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbIsRU)).EndInit();
            this.gbSignature.ResumeLayout(false);
            this.pnl_eAU_eRP.ResumeLayout(false);
            this.gbOneClick.ResumeLayout(false);
            this.gbOneClick.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gbeAU;
        private System.Windows.Forms.RadioButton rbeAUNein;
        private System.Windows.Forms.RadioButton rbeAUJa;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox gbeRP;
        private System.Windows.Forms.RadioButton rbeRPNein;
        private System.Windows.Forms.RadioButton rbeRPJa;
        private System.Windows.Forms.Label lbleRPSettings;
        private System.Windows.Forms.GroupBox gbReferenzUmgebung;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbIsRU;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbIsTitusOrKoPS;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.GroupBox gbSignature;
        private System.Windows.Forms.CheckBox cbHideSignaturePreview;
        private System.Windows.Forms.Panel pnl_eAU_eRP;
        private System.Windows.Forms.GroupBox gbOneClick;
        private System.Windows.Forms.CheckBox cbOneClickViaKIM;
    }
}
