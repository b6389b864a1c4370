namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Brustkrebs
{
    partial class DmpBrkBefuTheraFernmControl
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
        /// Der Inhalt der Methode darf nicht geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._gpBefuTheraFernm = new System.Windows.Forms.GroupBox();
            this._pnlDenosumabTheraKnochMet = new System.Windows.Forms.Panel();
            this._chkDTK_Kontraindikation = new System.Windows.Forms.CheckBox();
            this._lblBTF_DenosumabTheraKnochMet = new System.Windows.Forms.Label();
            this._chkDTK_Nein = new System.Windows.Forms.CheckBox();
            this._chkDTK_Ja = new System.Windows.Forms.CheckBox();
            this._pnlBisphoTheraKnochMet = new System.Windows.Forms.Panel();
            this._chkBTK_Kontraindikation = new System.Windows.Forms.CheckBox();
            this._lblBTF_BisphoTheraKnochMet = new System.Windows.Forms.Label();
            this._chkBTK_Nein = new System.Windows.Forms.CheckBox();
            this._chkBTK_Ja = new System.Windows.Forms.CheckBox();
            this._pnlAndAbgTherapie = new System.Windows.Forms.Panel();
            this._chkAAT_Keine = new System.Windows.Forms.CheckBox();
            this._chkAAT_Andere = new System.Windows.Forms.CheckBox();
            this._chkAAT_EndoTherapie = new System.Windows.Forms.CheckBox();
            this._chkAAT_Chemotherapie = new System.Windows.Forms.CheckBox();
            this._lblBTF_AndAbgTherapie = new System.Windows.Forms.Label();
            this._chkAAT_Strahlentherapie = new System.Windows.Forms.CheckBox();
            this._chkAAT_Operativ = new System.Windows.Forms.CheckBox();
            this._pnlLokalisation = new System.Windows.Forms.Panel();
            this._chkLOK_Andere = new System.Windows.Forms.CheckBox();
            this._chkLOK_Knochen = new System.Windows.Forms.CheckBox();
            this._chkLOK_Lunge_ZNS = new System.Windows.Forms.CheckBox();
            this._lblBTF_Lokalisation = new System.Windows.Forms.Label();
            this._chkLOK_Leber_Viszeral = new System.Windows.Forms.CheckBox();
            this._bsGeneral = new System.Windows.Forms.BindingSource(this.components);
            this.flowBefuTheraFernm = new System.Windows.Forms.FlowLayoutPanel();
            this._gpBefuTheraFernm.SuspendLayout();
            this._pnlDenosumabTheraKnochMet.SuspendLayout();
            this._pnlBisphoTheraKnochMet.SuspendLayout();
            this._pnlAndAbgTherapie.SuspendLayout();
            this._pnlLokalisation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsGeneral)).BeginInit();
            this.flowBefuTheraFernm.SuspendLayout();
            this.SuspendLayout();
            // 
            // _gpBefuTheraFernm
            // 
            this._gpBefuTheraFernm.Controls.Add(this.flowBefuTheraFernm);
            this._gpBefuTheraFernm.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gpBefuTheraFernm.Location = new System.Drawing.Point(6, 6);
            this._gpBefuTheraFernm.Margin = new System.Windows.Forms.Padding(6);
            this._gpBefuTheraFernm.Name = "_gpBefuTheraFernm";
            this._gpBefuTheraFernm.Padding = new System.Windows.Forms.Padding(6);
            this._gpBefuTheraFernm.Size = new System.Drawing.Size(1284, 364);
            this._gpBefuTheraFernm.TabIndex = 0;
            this._gpBefuTheraFernm.TabStop = false;
            this._gpBefuTheraFernm.Text = "Befunde und Therapie von Fernmetastasen";
            // 
            // _pnlDenosumabTheraKnochMet
            // 
            this._pnlDenosumabTheraKnochMet.Controls.Add(this._chkDTK_Kontraindikation);
            this._pnlDenosumabTheraKnochMet.Controls.Add(this._lblBTF_DenosumabTheraKnochMet);
            this._pnlDenosumabTheraKnochMet.Controls.Add(this._chkDTK_Nein);
            this._pnlDenosumabTheraKnochMet.Controls.Add(this._chkDTK_Ja);
            this._pnlDenosumabTheraKnochMet.Location = new System.Drawing.Point(6, 253);
            this._pnlDenosumabTheraKnochMet.Margin = new System.Windows.Forms.Padding(6);
            this._pnlDenosumabTheraKnochMet.Name = "_pnlDenosumabTheraKnochMet";
            this._pnlDenosumabTheraKnochMet.Size = new System.Drawing.Size(1261, 63);
            this._pnlDenosumabTheraKnochMet.TabIndex = 6;
            // 
            // _chkDTK_Kontraindikation
            // 
            this._chkDTK_Kontraindikation.AutoSize = true;
            this._chkDTK_Kontraindikation.Location = new System.Drawing.Point(862, 17);
            this._chkDTK_Kontraindikation.Margin = new System.Windows.Forms.Padding(6);
            this._chkDTK_Kontraindikation.Name = "_chkDTK_Kontraindikation";
            this._chkDTK_Kontraindikation.Size = new System.Drawing.Size(199, 29);
            this._chkDTK_Kontraindikation.TabIndex = 2;
            this._chkDTK_Kontraindikation.Text = "Kontraindikation";
            this._chkDTK_Kontraindikation.UseVisualStyleBackColor = true;
            // 
            // _lblBTF_DenosumabTheraKnochMet
            // 
            this._lblBTF_DenosumabTheraKnochMet.Location = new System.Drawing.Point(6, 8);
            this._lblBTF_DenosumabTheraKnochMet.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this._lblBTF_DenosumabTheraKnochMet.Name = "_lblBTF_DenosumabTheraKnochMet";
            this._lblBTF_DenosumabTheraKnochMet.Size = new System.Drawing.Size(339, 50);
            this._lblBTF_DenosumabTheraKnochMet.TabIndex = 4;
            this._lblBTF_DenosumabTheraKnochMet.Text = "Therapie bei Knochenmetastasen (Denosumab):";
            // 
            // _chkDTK_Nein
            // 
            this._chkDTK_Nein.AutoSize = true;
            this._chkDTK_Nein.Location = new System.Drawing.Point(602, 15);
            this._chkDTK_Nein.Margin = new System.Windows.Forms.Padding(6);
            this._chkDTK_Nein.Name = "_chkDTK_Nein";
            this._chkDTK_Nein.Size = new System.Drawing.Size(88, 29);
            this._chkDTK_Nein.TabIndex = 1;
            this._chkDTK_Nein.Text = "Nein";
            this._chkDTK_Nein.UseVisualStyleBackColor = true;
            // 
            // _chkDTK_Ja
            // 
            this._chkDTK_Ja.AutoSize = true;
            this._chkDTK_Ja.Location = new System.Drawing.Point(346, 17);
            this._chkDTK_Ja.Margin = new System.Windows.Forms.Padding(6);
            this._chkDTK_Ja.Name = "_chkDTK_Ja";
            this._chkDTK_Ja.Size = new System.Drawing.Size(67, 29);
            this._chkDTK_Ja.TabIndex = 0;
            this._chkDTK_Ja.Text = "Ja";
            this._chkDTK_Ja.UseVisualStyleBackColor = true;
            // 
            // _pnlBisphoTheraKnochMet
            // 
            this._pnlBisphoTheraKnochMet.Controls.Add(this._chkBTK_Kontraindikation);
            this._pnlBisphoTheraKnochMet.Controls.Add(this._lblBTF_BisphoTheraKnochMet);
            this._pnlBisphoTheraKnochMet.Controls.Add(this._chkBTK_Nein);
            this._pnlBisphoTheraKnochMet.Controls.Add(this._chkBTK_Ja);
            this._pnlBisphoTheraKnochMet.Location = new System.Drawing.Point(6, 178);
            this._pnlBisphoTheraKnochMet.Margin = new System.Windows.Forms.Padding(6);
            this._pnlBisphoTheraKnochMet.Name = "_pnlBisphoTheraKnochMet";
            this._pnlBisphoTheraKnochMet.Size = new System.Drawing.Size(1261, 63);
            this._pnlBisphoTheraKnochMet.TabIndex = 5;
            // 
            // _chkBTK_Kontraindikation
            // 
            this._chkBTK_Kontraindikation.AutoSize = true;
            this._chkBTK_Kontraindikation.Location = new System.Drawing.Point(862, 17);
            this._chkBTK_Kontraindikation.Margin = new System.Windows.Forms.Padding(6);
            this._chkBTK_Kontraindikation.Name = "_chkBTK_Kontraindikation";
            this._chkBTK_Kontraindikation.Size = new System.Drawing.Size(199, 29);
            this._chkBTK_Kontraindikation.TabIndex = 2;
            this._chkBTK_Kontraindikation.Text = "Kontraindikation";
            this._chkBTK_Kontraindikation.UseVisualStyleBackColor = true;
            // 
            // _lblBTF_BisphoTheraKnochMet
            // 
            this._lblBTF_BisphoTheraKnochMet.Location = new System.Drawing.Point(6, 8);
            this._lblBTF_BisphoTheraKnochMet.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this._lblBTF_BisphoTheraKnochMet.Name = "_lblBTF_BisphoTheraKnochMet";
            this._lblBTF_BisphoTheraKnochMet.Size = new System.Drawing.Size(339, 50);
            this._lblBTF_BisphoTheraKnochMet.TabIndex = 4;
            this._lblBTF_BisphoTheraKnochMet.Text = "Bisphosphonat-Therapie bei \r\nKnochenmetastasen:";
            // 
            // _chkBTK_Nein
            // 
            this._chkBTK_Nein.AutoSize = true;
            this._chkBTK_Nein.Location = new System.Drawing.Point(602, 15);
            this._chkBTK_Nein.Margin = new System.Windows.Forms.Padding(6);
            this._chkBTK_Nein.Name = "_chkBTK_Nein";
            this._chkBTK_Nein.Size = new System.Drawing.Size(88, 29);
            this._chkBTK_Nein.TabIndex = 1;
            this._chkBTK_Nein.Text = "Nein";
            this._chkBTK_Nein.UseVisualStyleBackColor = true;
            // 
            // _chkBTK_Ja
            // 
            this._chkBTK_Ja.AutoSize = true;
            this._chkBTK_Ja.Location = new System.Drawing.Point(346, 17);
            this._chkBTK_Ja.Margin = new System.Windows.Forms.Padding(6);
            this._chkBTK_Ja.Name = "_chkBTK_Ja";
            this._chkBTK_Ja.Size = new System.Drawing.Size(67, 29);
            this._chkBTK_Ja.TabIndex = 0;
            this._chkBTK_Ja.Text = "Ja";
            this._chkBTK_Ja.UseVisualStyleBackColor = true;
            // 
            // _pnlAndAbgTherapie
            // 
            this._pnlAndAbgTherapie.Controls.Add(this._chkAAT_Keine);
            this._pnlAndAbgTherapie.Controls.Add(this._chkAAT_Andere);
            this._pnlAndAbgTherapie.Controls.Add(this._chkAAT_EndoTherapie);
            this._pnlAndAbgTherapie.Controls.Add(this._chkAAT_Chemotherapie);
            this._pnlAndAbgTherapie.Controls.Add(this._lblBTF_AndAbgTherapie);
            this._pnlAndAbgTherapie.Controls.Add(this._chkAAT_Strahlentherapie);
            this._pnlAndAbgTherapie.Controls.Add(this._chkAAT_Operativ);
            this._pnlAndAbgTherapie.Location = new System.Drawing.Point(6, 68);
            this._pnlAndAbgTherapie.Margin = new System.Windows.Forms.Padding(6);
            this._pnlAndAbgTherapie.Name = "_pnlAndAbgTherapie";
            this._pnlAndAbgTherapie.Size = new System.Drawing.Size(1261, 98);
            this._pnlAndAbgTherapie.TabIndex = 3;
            // 
            // _chkAAT_Keine
            // 
            this._chkAAT_Keine.AutoSize = true;
            this._chkAAT_Keine.Location = new System.Drawing.Point(862, 52);
            this._chkAAT_Keine.Margin = new System.Windows.Forms.Padding(6);
            this._chkAAT_Keine.Name = "_chkAAT_Keine";
            this._chkAAT_Keine.Size = new System.Drawing.Size(99, 29);
            this._chkAAT_Keine.TabIndex = 5;
            this._chkAAT_Keine.Text = "Keine";
            this._chkAAT_Keine.UseVisualStyleBackColor = true;
            // 
            // _chkAAT_Andere
            // 
            this._chkAAT_Andere.AutoSize = true;
            this._chkAAT_Andere.Location = new System.Drawing.Point(602, 52);
            this._chkAAT_Andere.Margin = new System.Windows.Forms.Padding(6);
            this._chkAAT_Andere.Name = "_chkAAT_Andere";
            this._chkAAT_Andere.Size = new System.Drawing.Size(113, 29);
            this._chkAAT_Andere.TabIndex = 4;
            this._chkAAT_Andere.Text = "Andere";
            this._chkAAT_Andere.UseVisualStyleBackColor = true;
            // 
            // _chkAAT_EndoTherapie
            // 
            this._chkAAT_EndoTherapie.AutoSize = true;
            this._chkAAT_EndoTherapie.Location = new System.Drawing.Point(346, 52);
            this._chkAAT_EndoTherapie.Margin = new System.Windows.Forms.Padding(6);
            this._chkAAT_EndoTherapie.Name = "_chkAAT_EndoTherapie";
            this._chkAAT_EndoTherapie.Size = new System.Drawing.Size(232, 29);
            this._chkAAT_EndoTherapie.TabIndex = 3;
            this._chkAAT_EndoTherapie.Text = "Endokrine Therapie";
            this._chkAAT_EndoTherapie.UseVisualStyleBackColor = true;
            // 
            // _chkAAT_Chemotherapie
            // 
            this._chkAAT_Chemotherapie.AutoSize = true;
            this._chkAAT_Chemotherapie.Location = new System.Drawing.Point(862, 8);
            this._chkAAT_Chemotherapie.Margin = new System.Windows.Forms.Padding(6);
            this._chkAAT_Chemotherapie.Name = "_chkAAT_Chemotherapie";
            this._chkAAT_Chemotherapie.Size = new System.Drawing.Size(190, 29);
            this._chkAAT_Chemotherapie.TabIndex = 2;
            this._chkAAT_Chemotherapie.Text = "Chemotherapie";
            this._chkAAT_Chemotherapie.UseVisualStyleBackColor = true;
            // 
            // _lblBTF_AndAbgTherapie
            // 
            this._lblBTF_AndAbgTherapie.AutoSize = true;
            this._lblBTF_AndAbgTherapie.Location = new System.Drawing.Point(6, 8);
            this._lblBTF_AndAbgTherapie.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this._lblBTF_AndAbgTherapie.Name = "_lblBTF_AndAbgTherapie";
            this._lblBTF_AndAbgTherapie.Size = new System.Drawing.Size(266, 50);
            this._lblBTF_AndAbgTherapie.TabIndex = 2;
            this._lblBTF_AndAbgTherapie.Text = "Andauernde oder \r\nabgeschlossene Therapie:";
            // 
            // _chkAAT_Strahlentherapie
            // 
            this._chkAAT_Strahlentherapie.AutoSize = true;
            this._chkAAT_Strahlentherapie.Location = new System.Drawing.Point(602, 8);
            this._chkAAT_Strahlentherapie.Margin = new System.Windows.Forms.Padding(6);
            this._chkAAT_Strahlentherapie.Name = "_chkAAT_Strahlentherapie";
            this._chkAAT_Strahlentherapie.Size = new System.Drawing.Size(202, 29);
            this._chkAAT_Strahlentherapie.TabIndex = 1;
            this._chkAAT_Strahlentherapie.Text = "Strahlentherapie";
            this._chkAAT_Strahlentherapie.UseVisualStyleBackColor = true;
            // 
            // _chkAAT_Operativ
            // 
            this._chkAAT_Operativ.AutoSize = true;
            this._chkAAT_Operativ.Location = new System.Drawing.Point(346, 8);
            this._chkAAT_Operativ.Margin = new System.Windows.Forms.Padding(6);
            this._chkAAT_Operativ.Name = "_chkAAT_Operativ";
            this._chkAAT_Operativ.Size = new System.Drawing.Size(125, 29);
            this._chkAAT_Operativ.TabIndex = 0;
            this._chkAAT_Operativ.Text = "Operativ";
            this._chkAAT_Operativ.UseVisualStyleBackColor = true;
            // 
            // _pnlLokalisation
            // 
            this._pnlLokalisation.Controls.Add(this._chkLOK_Andere);
            this._pnlLokalisation.Controls.Add(this._chkLOK_Knochen);
            this._pnlLokalisation.Controls.Add(this._chkLOK_Lunge_ZNS);
            this._pnlLokalisation.Controls.Add(this._lblBTF_Lokalisation);
            this._pnlLokalisation.Controls.Add(this._chkLOK_Leber_Viszeral);
            this._pnlLokalisation.Location = new System.Drawing.Point(6, 6);
            this._pnlLokalisation.Margin = new System.Windows.Forms.Padding(6);
            this._pnlLokalisation.Name = "_pnlLokalisation";
            this._pnlLokalisation.Size = new System.Drawing.Size(1261, 50);
            this._pnlLokalisation.TabIndex = 1;
            // 
            // _chkLOK_Andere
            // 
            this._chkLOK_Andere.AutoSize = true;
            this._chkLOK_Andere.Location = new System.Drawing.Point(1122, 6);
            this._chkLOK_Andere.Margin = new System.Windows.Forms.Padding(6);
            this._chkLOK_Andere.Name = "_chkLOK_Andere";
            this._chkLOK_Andere.Size = new System.Drawing.Size(113, 29);
            this._chkLOK_Andere.TabIndex = 3;
            this._chkLOK_Andere.Text = "Andere";
            this._chkLOK_Andere.UseVisualStyleBackColor = true;
            // 
            // _chkLOK_Knochen
            // 
            this._chkLOK_Knochen.AutoSize = true;
            this._chkLOK_Knochen.Location = new System.Drawing.Point(862, 6);
            this._chkLOK_Knochen.Margin = new System.Windows.Forms.Padding(6);
            this._chkLOK_Knochen.Name = "_chkLOK_Knochen";
            this._chkLOK_Knochen.Size = new System.Drawing.Size(129, 29);
            this._chkLOK_Knochen.TabIndex = 2;
            this._chkLOK_Knochen.Text = "Knochen";
            this._chkLOK_Knochen.UseVisualStyleBackColor = true;
            // 
            // _chkLOK_Lunge_ZNS
            // 
            this._chkLOK_Lunge_ZNS.AutoSize = true;
            this._chkLOK_Lunge_ZNS.Location = new System.Drawing.Point(602, 6);
            this._chkLOK_Lunge_ZNS.Margin = new System.Windows.Forms.Padding(6);
            this._chkLOK_Lunge_ZNS.Name = "_chkLOK_Lunge_ZNS";
            this._chkLOK_Lunge_ZNS.Size = new System.Drawing.Size(104, 29);
            this._chkLOK_Lunge_ZNS.TabIndex = 1;
            this._chkLOK_Lunge_ZNS.Text = "Lunge";
            this._chkLOK_Lunge_ZNS.UseVisualStyleBackColor = true;
            // 
            // _lblBTF_Lokalisation
            // 
            this._lblBTF_Lokalisation.AutoSize = true;
            this._lblBTF_Lokalisation.Location = new System.Drawing.Point(6, 8);
            this._lblBTF_Lokalisation.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this._lblBTF_Lokalisation.Name = "_lblBTF_Lokalisation";
            this._lblBTF_Lokalisation.Size = new System.Drawing.Size(133, 25);
            this._lblBTF_Lokalisation.TabIndex = 0;
            this._lblBTF_Lokalisation.Text = "Lokalisation:";
            // 
            // _chkLOK_Leber_Viszeral
            // 
            this._chkLOK_Leber_Viszeral.AutoSize = true;
            this._chkLOK_Leber_Viszeral.Location = new System.Drawing.Point(346, 6);
            this._chkLOK_Leber_Viszeral.Margin = new System.Windows.Forms.Padding(6);
            this._chkLOK_Leber_Viszeral.Name = "_chkLOK_Leber_Viszeral";
            this._chkLOK_Leber_Viszeral.Size = new System.Drawing.Size(99, 29);
            this._chkLOK_Leber_Viszeral.TabIndex = 0;
            this._chkLOK_Leber_Viszeral.Text = "Leber";
            this._chkLOK_Leber_Viszeral.UseVisualStyleBackColor = true;
            // 
            // _bsGeneral
            // 
            this._bsGeneral.DataSource = typeof(Dorrezo.Evlerio.Services.Dmp.Contract.DmpDocumentationGeneral);
            // 
            // flowBefuTheraFernm
            // 
            this.flowBefuTheraFernm.Controls.Add(this._pnlLokalisation);
            this.flowBefuTheraFernm.Controls.Add(this._pnlAndAbgTherapie);
            this.flowBefuTheraFernm.Controls.Add(this._pnlBisphoTheraKnochMet);
            this.flowBefuTheraFernm.Controls.Add(this._pnlDenosumabTheraKnochMet);
            this.flowBefuTheraFernm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowBefuTheraFernm.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowBefuTheraFernm.Location = new System.Drawing.Point(6, 30);
            this.flowBefuTheraFernm.Name = "flowBefuTheraFernm";
            this.flowBefuTheraFernm.Size = new System.Drawing.Size(1272, 328);
            this.flowBefuTheraFernm.TabIndex = 7;
            // 
            // DmpBrkBefuTheraFernmControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gpBefuTheraFernm);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "DmpBrkBefuTheraFernmControl";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.Size = new System.Drawing.Size(1296, 376);
            this._gpBefuTheraFernm.ResumeLayout(false);
            this._pnlDenosumabTheraKnochMet.ResumeLayout(false);
            this._pnlDenosumabTheraKnochMet.PerformLayout();
            this._pnlBisphoTheraKnochMet.ResumeLayout(false);
            this._pnlBisphoTheraKnochMet.PerformLayout();
            this._pnlAndAbgTherapie.ResumeLayout(false);
            this._pnlAndAbgTherapie.PerformLayout();
            this._pnlLokalisation.ResumeLayout(false);
            this._pnlLokalisation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsGeneral)).EndInit();
            this.flowBefuTheraFernm.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox _gpBefuTheraFernm;
        private System.Windows.Forms.BindingSource _bsGeneral;
        private System.Windows.Forms.Label _lblBTF_AndAbgTherapie;
        private System.Windows.Forms.Panel _pnlAndAbgTherapie;
        private System.Windows.Forms.CheckBox _chkAAT_Operativ;
        private System.Windows.Forms.CheckBox _chkAAT_Andere;
        private System.Windows.Forms.CheckBox _chkAAT_EndoTherapie;
        private System.Windows.Forms.CheckBox _chkAAT_Chemotherapie;
        private System.Windows.Forms.CheckBox _chkAAT_Strahlentherapie;
        private System.Windows.Forms.CheckBox _chkAAT_Keine;
        private System.Windows.Forms.Panel _pnlBisphoTheraKnochMet;
        private System.Windows.Forms.CheckBox _chkBTK_Kontraindikation;
        private System.Windows.Forms.CheckBox _chkBTK_Nein;
        private System.Windows.Forms.CheckBox _chkBTK_Ja;
        private System.Windows.Forms.Label _lblBTF_BisphoTheraKnochMet;
        private System.Windows.Forms.Panel _pnlLokalisation;
        private System.Windows.Forms.CheckBox _chkLOK_Andere;
        private System.Windows.Forms.CheckBox _chkLOK_Knochen;
        private System.Windows.Forms.CheckBox _chkLOK_Lunge_ZNS;
        private System.Windows.Forms.Label _lblBTF_Lokalisation;
        private System.Windows.Forms.CheckBox _chkLOK_Leber_Viszeral;
        private System.Windows.Forms.Panel _pnlDenosumabTheraKnochMet;
        private System.Windows.Forms.CheckBox _chkDTK_Kontraindikation;
        private System.Windows.Forms.Label _lblBTF_DenosumabTheraKnochMet;
        private System.Windows.Forms.CheckBox _chkDTK_Nein;
        private System.Windows.Forms.CheckBox _chkDTK_Ja;
        private System.Windows.Forms.FlowLayoutPanel flowBefuTheraFernm;
    }
}
