using System.Drawing;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.TreatmentPlan
{
    partial class DmpTreatmentPlanCopdControl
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pnlPhysicalTrainingAdvised = new System.Windows.Forms.Panel();
            this._rbPhysicalTrainingAdvisedNo = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._rbPhysicalTrainingAdvisedYes = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this.lblPhysicalTrainingAdvised = new System.Windows.Forms.Label();
            this.pnlQuitSmokingProgrammeVisited = new System.Windows.Forms.Panel();
            this._rbQuitSmokingProgrammeVisitedNotPossible = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._rbQuitSmokingProgrammeVisitedNo = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._rbQuitSmokingProgrammeVisitedYes = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this.lblQuitSmokingProgrammeVisited = new System.Windows.Forms.Label();
            this.pnlQuitSmokingProgrammeAdvised = new System.Windows.Forms.Panel();
            this._rbQuitSmokingProgrammeAdvisedNo = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._rbQuitSmokingProgrammeAdvisedYes = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this.lblQuitSmokingProgrammeAdvised = new System.Windows.Forms.Label();
            this.pnlQuitSmokingAdvised = new System.Windows.Forms.Panel();
            this._rbQuitSmokingAdvisedNo = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._rbQuitSmokingAdvisedYes = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this.lblQuitSmokingAdvised = new System.Windows.Forms.Label();
            this._pnlCopdReferal = new System.Windows.Forms.Panel();
            this._optCopdReferalNo = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._optCopdReferalYes = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._lblCopdReferal = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.pnlPhysicalTrainingAdvised.SuspendLayout();
            this.pnlQuitSmokingProgrammeVisited.SuspendLayout();
            this.pnlQuitSmokingProgrammeAdvised.SuspendLayout();
            this.pnlQuitSmokingAdvised.SuspendLayout();
            this._pnlCopdReferal.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pnlPhysicalTrainingAdvised);
            this.groupBox1.Controls.Add(this.lblPhysicalTrainingAdvised);
            this.groupBox1.Controls.Add(this.pnlQuitSmokingProgrammeVisited);
            this.groupBox1.Controls.Add(this.lblQuitSmokingProgrammeVisited);
            this.groupBox1.Controls.Add(this.pnlQuitSmokingProgrammeAdvised);
            this.groupBox1.Controls.Add(this.lblQuitSmokingProgrammeAdvised);
            this.groupBox1.Controls.Add(this.pnlQuitSmokingAdvised);
            this.groupBox1.Controls.Add(this.lblQuitSmokingAdvised);
            this.groupBox1.Controls.Add(this._pnlCopdReferal);
            this.groupBox1.Controls.Add(this._lblCopdReferal);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(734, 143);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "COPD";

            // 
            // pnlPhysicalTrainingAdvised
            // 
            this.pnlPhysicalTrainingAdvised.Controls.Add(this._rbPhysicalTrainingAdvisedNo);
            this.pnlPhysicalTrainingAdvised.Controls.Add(this._rbPhysicalTrainingAdvisedYes);
            this.pnlPhysicalTrainingAdvised.Location = new System.Drawing.Point(404, 116);
            this.pnlPhysicalTrainingAdvised.Name = "pnlPhysicalTrainingAdvised";
            this.pnlPhysicalTrainingAdvised.Size = new System.Drawing.Size(179, 20);
            this.pnlPhysicalTrainingAdvised.TabIndex = 10;

            // 
            // _rbPhysicalTrainingAdvisedNo
            // 
            this._rbPhysicalTrainingAdvisedNo.AutoSize = true;
            this._rbPhysicalTrainingAdvisedNo.Location = new System.Drawing.Point(100, 1);
            this._rbPhysicalTrainingAdvisedNo.Name = "_rbPhysicalTrainingAdvisedNo";
            this._rbPhysicalTrainingAdvisedNo.Size = new System.Drawing.Size(47, 17);
            this._rbPhysicalTrainingAdvisedNo.TabIndex = 1;
            this._rbPhysicalTrainingAdvisedNo.TabStop = true;
            this._rbPhysicalTrainingAdvisedNo.Text = "Nein";
            this._rbPhysicalTrainingAdvisedNo.UseVisualStyleBackColor = true;
            this._rbPhysicalTrainingAdvisedNo.CheckedChanged += new System.EventHandler(this._rbPhysicalTrainingAdvised_CheckedChanged);

            // 
            // _rbPhysicalTrainingAdvisedYes
            // 
            this._rbPhysicalTrainingAdvisedYes.AutoSize = true;
            this._rbPhysicalTrainingAdvisedYes.Location = new System.Drawing.Point(0, 1);
            this._rbPhysicalTrainingAdvisedYes.Name = "_rbPhysicalTrainingAdvisedYes";
            this._rbPhysicalTrainingAdvisedYes.Size = new System.Drawing.Size(36, 17);
            this._rbPhysicalTrainingAdvisedYes.TabIndex = 0;
            this._rbPhysicalTrainingAdvisedYes.TabStop = true;
            this._rbPhysicalTrainingAdvisedYes.Text = "Ja";
            this._rbPhysicalTrainingAdvisedYes.UseVisualStyleBackColor = true;
            this._rbPhysicalTrainingAdvisedYes.CheckedChanged += new System.EventHandler(this._rbPhysicalTrainingAdvised_CheckedChanged);

            // 
            // lblPhysicalTrainingAdvised
            // 
            this.lblPhysicalTrainingAdvised.AutoSize = true;
            this.lblPhysicalTrainingAdvised.Location = new System.Drawing.Point(6, 119);
            this.lblPhysicalTrainingAdvised.Name = "lblPhysicalTrainingAdvised";
            this.lblPhysicalTrainingAdvised.Size = new System.Drawing.Size(266, 13);
            this.lblPhysicalTrainingAdvised.TabIndex = 9;
            this.lblPhysicalTrainingAdvised.Text = "Empfehlung zum körperlichen Training ausgesprochen:";

            // 
            // pnlQuitSmokingProgrammeVisited
            // 
            this.pnlQuitSmokingProgrammeVisited.Controls.Add(this._rbQuitSmokingProgrammeVisitedNotPossible);
            this.pnlQuitSmokingProgrammeVisited.Controls.Add(this._rbQuitSmokingProgrammeVisitedNo);
            this.pnlQuitSmokingProgrammeVisited.Controls.Add(this._rbQuitSmokingProgrammeVisitedYes);
            this.pnlQuitSmokingProgrammeVisited.Location = new System.Drawing.Point(404, 92);
            this.pnlQuitSmokingProgrammeVisited.Name = "pnlQuitSmokingProgrammeVisited";
            this.pnlQuitSmokingProgrammeVisited.Size = new System.Drawing.Size(324, 20);
            this.pnlQuitSmokingProgrammeVisited.TabIndex = 8;

            // 
            // _rbQuitSmokingProgrammeVisitedNotPossible
            // 
            this._rbQuitSmokingProgrammeVisitedNotPossible.AutoSize = true;
            this._rbQuitSmokingProgrammeVisitedNotPossible.Location = new System.Drawing.Point(174, 2);
            this._rbQuitSmokingProgrammeVisitedNotPossible.Name = "_rbQuitSmokingProgrammeVisitedNotPossible";
            this._rbQuitSmokingProgrammeVisitedNotPossible.Size = new System.Drawing.Size(144, 17);
            this._rbQuitSmokingProgrammeVisitedNotPossible.TabIndex = 2;
            this._rbQuitSmokingProgrammeVisitedNotPossible.TabStop = true;
            this._rbQuitSmokingProgrammeVisitedNotPossible.Text = "War aktuell nicht möglich";
            this._rbQuitSmokingProgrammeVisitedNotPossible.UseVisualStyleBackColor = true;
            this._rbQuitSmokingProgrammeVisitedNotPossible.CheckedChanged += new System.EventHandler(this._rbQuitSmokingProgrammeVisited_CheckedChanged);

            // 
            // _rbQuitSmokingProgrammeVisitedNo
            // 
            this._rbQuitSmokingProgrammeVisitedNo.AutoSize = true;
            this._rbQuitSmokingProgrammeVisitedNo.Location = new System.Drawing.Point(100, 1);
            this._rbQuitSmokingProgrammeVisitedNo.Name = "_rbQuitSmokingProgrammeVisitedNo";
            this._rbQuitSmokingProgrammeVisitedNo.Size = new System.Drawing.Size(47, 17);
            this._rbQuitSmokingProgrammeVisitedNo.TabIndex = 1;
            this._rbQuitSmokingProgrammeVisitedNo.TabStop = true;
            this._rbQuitSmokingProgrammeVisitedNo.Text = "Nein";
            this._rbQuitSmokingProgrammeVisitedNo.UseVisualStyleBackColor = true;
            this._rbQuitSmokingProgrammeVisitedNo.CheckedChanged += new System.EventHandler(this._rbQuitSmokingProgrammeVisited_CheckedChanged);

            // 
            // _rbQuitSmokingProgrammeVisitedYes
            // 
            this._rbQuitSmokingProgrammeVisitedYes.AutoSize = true;
            this._rbQuitSmokingProgrammeVisitedYes.Location = new System.Drawing.Point(0, 1);
            this._rbQuitSmokingProgrammeVisitedYes.Name = "_rbQuitSmokingProgrammeVisitedYes";
            this._rbQuitSmokingProgrammeVisitedYes.Size = new System.Drawing.Size(36, 17);
            this._rbQuitSmokingProgrammeVisitedYes.TabIndex = 0;
            this._rbQuitSmokingProgrammeVisitedYes.TabStop = true;
            this._rbQuitSmokingProgrammeVisitedYes.Text = "Ja";
            this._rbQuitSmokingProgrammeVisitedYes.UseVisualStyleBackColor = true;
            this._rbQuitSmokingProgrammeVisitedYes.CheckedChanged += new System.EventHandler(this._rbQuitSmokingProgrammeVisited_CheckedChanged);

            // 
            // lblQuitSmokingProgrammeVisited
            // 
            this.lblQuitSmokingProgrammeVisited.AutoSize = true;
            this.lblQuitSmokingProgrammeVisited.Location = new System.Drawing.Point(6, 95);
            this.lblQuitSmokingProgrammeVisited.Name = "lblQuitSmokingProgrammeVisited";
            this.lblQuitSmokingProgrammeVisited.Size = new System.Drawing.Size(396, 13);
            this.lblQuitSmokingProgrammeVisited.TabIndex = 7;
            this.lblQuitSmokingProgrammeVisited.Text = "An einem Tabakentwöhnungsprogramm seit der letzten Empfehlung teilgenommen:";

            // 
            // pnlQuitSmokingProgrammeAdvised
            // 
            this.pnlQuitSmokingProgrammeAdvised.Controls.Add(this._rbQuitSmokingProgrammeAdvisedNo);
            this.pnlQuitSmokingProgrammeAdvised.Controls.Add(this._rbQuitSmokingProgrammeAdvisedYes);
            this.pnlQuitSmokingProgrammeAdvised.Location = new System.Drawing.Point(404, 68);
            this.pnlQuitSmokingProgrammeAdvised.Name = "pnlQuitSmokingProgrammeAdvised";
            this.pnlQuitSmokingProgrammeAdvised.Size = new System.Drawing.Size(179, 20);
            this.pnlQuitSmokingProgrammeAdvised.TabIndex = 6;

            // 
            // _rbQuitSmokingProgrammeAdvisedNo
            // 
            this._rbQuitSmokingProgrammeAdvisedNo.AutoSize = true;
            this._rbQuitSmokingProgrammeAdvisedNo.Location = new System.Drawing.Point(100, 1);
            this._rbQuitSmokingProgrammeAdvisedNo.Name = "_rbQuitSmokingProgrammeAdvisedNo";
            this._rbQuitSmokingProgrammeAdvisedNo.Size = new System.Drawing.Size(47, 17);
            this._rbQuitSmokingProgrammeAdvisedNo.TabIndex = 1;
            this._rbQuitSmokingProgrammeAdvisedNo.TabStop = true;
            this._rbQuitSmokingProgrammeAdvisedNo.Text = "Nein";
            this._rbQuitSmokingProgrammeAdvisedNo.UseVisualStyleBackColor = true;
            this._rbQuitSmokingProgrammeAdvisedNo.CheckedChanged += new System.EventHandler(this._rbQuitSmokingProgrammeAdvised_CheckedChanged);

            // 
            // _rbQuitSmokingProgrammeAdvisedYes
            // 
            this._rbQuitSmokingProgrammeAdvisedYes.AutoSize = true;
            this._rbQuitSmokingProgrammeAdvisedYes.Location = new System.Drawing.Point(0, 1);
            this._rbQuitSmokingProgrammeAdvisedYes.Name = "_rbQuitSmokingProgrammeAdvisedYes";
            this._rbQuitSmokingProgrammeAdvisedYes.Size = new System.Drawing.Size(36, 17);
            this._rbQuitSmokingProgrammeAdvisedYes.TabIndex = 0;
            this._rbQuitSmokingProgrammeAdvisedYes.TabStop = true;
            this._rbQuitSmokingProgrammeAdvisedYes.Text = "Ja";
            this._rbQuitSmokingProgrammeAdvisedYes.UseVisualStyleBackColor = true;
            this._rbQuitSmokingProgrammeAdvisedYes.CheckedChanged += new System.EventHandler(this._rbQuitSmokingProgrammeAdvised_CheckedChanged);

            // 
            // lblQuitSmokingProgrammeAdvised
            // 
            this.lblQuitSmokingProgrammeAdvised.AutoSize = true;
            this.lblQuitSmokingProgrammeAdvised.Location = new System.Drawing.Point(6, 71);
            this.lblQuitSmokingProgrammeAdvised.Name = "lblQuitSmokingProgrammeAdvised";
            this.lblQuitSmokingProgrammeAdvised.Size = new System.Drawing.Size(370, 13);
            this.lblQuitSmokingProgrammeAdvised.TabIndex = 5;
            this.lblQuitSmokingProgrammeAdvised.Text = "Empfehlung zur Teilnahme an Tabakentwöhnungsprogramm ausgesprochen:";

            // 
            // pnlQuitSmokingAdvised
            // 
            this.pnlQuitSmokingAdvised.Controls.Add(this._rbQuitSmokingAdvisedNo);
            this.pnlQuitSmokingAdvised.Controls.Add(this._rbQuitSmokingAdvisedYes);
            this.pnlQuitSmokingAdvised.Location = new System.Drawing.Point(404, 44);
            this.pnlQuitSmokingAdvised.Name = "pnlQuitSmokingAdvised";
            this.pnlQuitSmokingAdvised.Size = new System.Drawing.Size(179, 20);
            this.pnlQuitSmokingAdvised.TabIndex = 4;

            // 
            // _rbQuitSmokingAdvisedNo
            // 
            this._rbQuitSmokingAdvisedNo.AutoSize = true;
            this._rbQuitSmokingAdvisedNo.Location = new System.Drawing.Point(100, 1);
            this._rbQuitSmokingAdvisedNo.Name = "_rbQuitSmokingAdvisedNo";
            this._rbQuitSmokingAdvisedNo.Size = new System.Drawing.Size(47, 17);
            this._rbQuitSmokingAdvisedNo.TabIndex = 1;
            this._rbQuitSmokingAdvisedNo.TabStop = true;
            this._rbQuitSmokingAdvisedNo.Text = "Nein";
            this._rbQuitSmokingAdvisedNo.UseVisualStyleBackColor = true;
            this._rbQuitSmokingAdvisedNo.CheckedChanged += new System.EventHandler(this._rbQuitSmokingAdvised_CheckedChanged);

            // 
            // _rbQuitSmokingAdvisedYes
            // 
            this._rbQuitSmokingAdvisedYes.AutoSize = true;
            this._rbQuitSmokingAdvisedYes.Location = new System.Drawing.Point(0, 1);
            this._rbQuitSmokingAdvisedYes.Name = "_rbQuitSmokingAdvisedYes";
            this._rbQuitSmokingAdvisedYes.Size = new System.Drawing.Size(36, 17);
            this._rbQuitSmokingAdvisedYes.TabIndex = 0;
            this._rbQuitSmokingAdvisedYes.TabStop = true;
            this._rbQuitSmokingAdvisedYes.Text = "Ja";
            this._rbQuitSmokingAdvisedYes.UseVisualStyleBackColor = true;
            this._rbQuitSmokingAdvisedYes.CheckedChanged += new System.EventHandler(this._rbQuitSmokingAdvised_CheckedChanged);

            // 
            // lblQuitSmokingAdvised
            // 
            this.lblQuitSmokingAdvised.AutoSize = true;
            this.lblQuitSmokingAdvised.Location = new System.Drawing.Point(6, 47);
            this.lblQuitSmokingAdvised.Name = "lblQuitSmokingAdvised";
            this.lblQuitSmokingAdvised.Size = new System.Drawing.Size(235, 13);
            this.lblQuitSmokingAdvised.TabIndex = 3;
            this.lblQuitSmokingAdvised.Text = "Empfehlung zum Tabakverzicht ausgesprochen:";

            // 
            // _pnlCopdReferal
            // 
            this._pnlCopdReferal.Controls.Add(this._optCopdReferalNo);
            this._pnlCopdReferal.Controls.Add(this._optCopdReferalYes);
            this._pnlCopdReferal.Location = new System.Drawing.Point(404, 20);
            this._pnlCopdReferal.Name = "_pnlCopdReferal";
            this._pnlCopdReferal.Size = new System.Drawing.Size(179, 20);
            this._pnlCopdReferal.TabIndex = 2;
            // 
            // _optCopdReferalNo
            // 
            this._optCopdReferalNo.AutoSize = true;
            this._optCopdReferalNo.Location = new System.Drawing.Point(100, 1);
            this._optCopdReferalNo.Name = "_optCopdReferalNo";
            this._optCopdReferalNo.Size = new System.Drawing.Size(47, 17);
            this._optCopdReferalNo.TabIndex = 1;
            this._optCopdReferalNo.TabStop = true;
            this._optCopdReferalNo.Text = "Nein";
            this._optCopdReferalNo.UseVisualStyleBackColor = true;
            this._optCopdReferalNo.CheckedChanged += new System.EventHandler(this._optCopdReferal_CheckedChanged);
            // 
            // _optCopdReferalYes
            // 
            this._optCopdReferalYes.AutoSize = true;
            this._optCopdReferalYes.Location = new System.Drawing.Point(0, 1);
            this._optCopdReferalYes.Name = "_optCopdReferalYes";
            this._optCopdReferalYes.Size = new System.Drawing.Size(36, 17);
            this._optCopdReferalYes.TabIndex = 0;
            this._optCopdReferalYes.TabStop = true;
            this._optCopdReferalYes.Text = "Ja";
            this._optCopdReferalYes.UseVisualStyleBackColor = true;
            this._optCopdReferalYes.CheckedChanged += new System.EventHandler(this._optCopdReferal_CheckedChanged);
            // 
            // _lblCopdReferal
            // 
            this._lblCopdReferal.AutoSize = true;
            this._lblCopdReferal.Location = new System.Drawing.Point(6, 23);
            this._lblCopdReferal.Name = "_lblCopdReferal";
            this._lblCopdReferal.Size = new System.Drawing.Size(252, 13);
            this._lblCopdReferal.TabIndex = 0;
            this._lblCopdReferal.Text = "COPD-bezogene Über- bzw. Einweisung veranlasst:";
            // 
            // DmpTreatmentPlanCopdControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "DmpTreatmentPlanCopdControl";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(740, 149);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnlPhysicalTrainingAdvised.ResumeLayout(false);
            this.pnlPhysicalTrainingAdvised.PerformLayout();
            this.pnlQuitSmokingProgrammeVisited.ResumeLayout(false);
            this.pnlQuitSmokingProgrammeVisited.PerformLayout();
            this.pnlQuitSmokingProgrammeAdvised.ResumeLayout(false);
            this.pnlQuitSmokingProgrammeAdvised.PerformLayout();
            this.pnlQuitSmokingAdvised.ResumeLayout(false);
            this.pnlQuitSmokingAdvised.PerformLayout();
            this._pnlCopdReferal.ResumeLayout(false);
            this._pnlCopdReferal.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel _pnlCopdReferal;
        private DeselectableRadioButton _optCopdReferalNo;
        private DeselectableRadioButton _optCopdReferalYes;
        private System.Windows.Forms.Label _lblCopdReferal;
        private System.Windows.Forms.Panel pnlPhysicalTrainingAdvised;
        private DeselectableRadioButton _rbPhysicalTrainingAdvisedNo;
        private DeselectableRadioButton _rbPhysicalTrainingAdvisedYes;
        private System.Windows.Forms.Label lblPhysicalTrainingAdvised;
        private System.Windows.Forms.Panel pnlQuitSmokingProgrammeVisited;
        private DeselectableRadioButton _rbQuitSmokingProgrammeVisitedNo;
        private DeselectableRadioButton _rbQuitSmokingProgrammeVisitedYes;
        private System.Windows.Forms.Label lblQuitSmokingProgrammeVisited;
        private System.Windows.Forms.Panel pnlQuitSmokingProgrammeAdvised;
        private DeselectableRadioButton _rbQuitSmokingProgrammeAdvisedNo;
        private DeselectableRadioButton _rbQuitSmokingProgrammeAdvisedYes;
        private System.Windows.Forms.Label lblQuitSmokingProgrammeAdvised;
        private System.Windows.Forms.Panel pnlQuitSmokingAdvised;
        private DeselectableRadioButton _rbQuitSmokingAdvisedNo;
        private DeselectableRadioButton _rbQuitSmokingAdvisedYes;
        private System.Windows.Forms.Label lblQuitSmokingAdvised;
        private DeselectableRadioButton _rbQuitSmokingProgrammeVisitedNotPossible;
    }
}
