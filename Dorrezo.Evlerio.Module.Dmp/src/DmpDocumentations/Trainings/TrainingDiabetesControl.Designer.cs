namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Trainings
{
    partial class TrainingDiabetesControl
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing && _Document != null && _Document.DocumentationKhk != null)
            {
                _Document.DocumentationKhk.PropertyChanged -= DocumentationKhk_PropertyChanged;
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._gbxTrainingDiabetes = new System.Windows.Forms.GroupBox();
            this.lblTrainingPriorToDmp = new System.Windows.Forms.Label();
            this._pnlDiabeticTrainingPriorToDmp = new System.Windows.Forms.Panel();
            this._chkNonePriorToDMP = new System.Windows.Forms.CheckBox();
            this._chkHypertensionTrainingPriorToDMP = new System.Windows.Forms.CheckBox();
            this._chkDiabeticTrainingPriorToDMP = new System.Windows.Forms.CheckBox();
            this._pnlDiabeticTrainingAdvisedDm2 = new System.Windows.Forms.Panel();
            this._chkNone = new System.Windows.Forms.CheckBox();
            this._chkHypertensionTraining = new System.Windows.Forms.CheckBox();
            this._chkDiabeticTraining = new System.Windows.Forms.CheckBox();
            this._ucHypertensionTrainingPerceivedDm2 = new TrainingPerceivedUC();
            this._ucDiabeticTrainingPerceivedDm2 = new TrainingPerceivedUC();
            this._lblTrainingStatus = new System.Windows.Forms.Label();
            this._lblTrainingAdvised = new System.Windows.Forms.Label();
            this._bsTrainingAdvised = new System.Windows.Forms.BindingSource(this.components);
            this._gbxTrainingDiabetes.SuspendLayout();
            this._pnlDiabeticTrainingPriorToDmp.SuspendLayout();
            this._pnlDiabeticTrainingAdvisedDm2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsTrainingAdvised)).BeginInit();
            this.SuspendLayout();
            // 
            // _gbxTrainingDiabetes
            // 
            this._gbxTrainingDiabetes.Controls.Add(this.lblTrainingPriorToDmp);
            this._gbxTrainingDiabetes.Controls.Add(this._pnlDiabeticTrainingPriorToDmp);
            this._gbxTrainingDiabetes.Controls.Add(this._pnlDiabeticTrainingAdvisedDm2);
            this._gbxTrainingDiabetes.Controls.Add(this._ucHypertensionTrainingPerceivedDm2);
            this._gbxTrainingDiabetes.Controls.Add(this._ucDiabeticTrainingPerceivedDm2);
            this._gbxTrainingDiabetes.Controls.Add(this._lblTrainingStatus);
            this._gbxTrainingDiabetes.Controls.Add(this._lblTrainingAdvised);
            this._gbxTrainingDiabetes.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gbxTrainingDiabetes.Location = new System.Drawing.Point(3, 3);
            this._gbxTrainingDiabetes.Name = "_gbxTrainingDiabetes";
            this._gbxTrainingDiabetes.Size = new System.Drawing.Size(700, 194);
            this._gbxTrainingDiabetes.TabIndex = 0;
            this._gbxTrainingDiabetes.TabStop = false;
            this._gbxTrainingDiabetes.Text = "Diabetes mellitus Typ 2";
            // 
            // lblTrainingPriorToDmp
            // 
            this.lblTrainingPriorToDmp.Location = new System.Drawing.Point(6, 48);
            this.lblTrainingPriorToDmp.Name = "lblTrainingPriorToDmp";
            this.lblTrainingPriorToDmp.Size = new System.Drawing.Size(269, 28);
            this.lblTrainingPriorToDmp.TabIndex = 6;
            this.lblTrainingPriorToDmp.Text = "Schulung schon vor Einschreibung ins DMP bereits wahrgenommen:";
            // 
            // _pnlDiabeticTrainingPriorToDmp
            // 
            this._pnlDiabeticTrainingPriorToDmp.Controls.Add(this._chkNonePriorToDMP);
            this._pnlDiabeticTrainingPriorToDmp.Controls.Add(this._chkHypertensionTrainingPriorToDMP);
            this._pnlDiabeticTrainingPriorToDmp.Controls.Add(this._chkDiabeticTrainingPriorToDMP);
            this._pnlDiabeticTrainingPriorToDmp.Location = new System.Drawing.Point(298, 52);
            this._pnlDiabeticTrainingPriorToDmp.Name = "_pnlDiabeticTrainingPriorToDmp";
            this._pnlDiabeticTrainingPriorToDmp.Size = new System.Drawing.Size(394, 26);
            this._pnlDiabeticTrainingPriorToDmp.TabIndex = 5;
            // 
            // _chkNonePriorToDMP
            // 
            this._chkNonePriorToDMP.AutoSize = true;
            this._chkNonePriorToDMP.Location = new System.Drawing.Point(340, 3);
            this._chkNonePriorToDMP.Name = "_chkNonePriorToDMP";
            this._chkNonePriorToDMP.Size = new System.Drawing.Size(52, 17);
            this._chkNonePriorToDMP.TabIndex = 2;
            this._chkNonePriorToDMP.Text = "keine";
            this._chkNonePriorToDMP.UseVisualStyleBackColor = true;
            this._chkNonePriorToDMP.CheckedChanged += new System.EventHandler(this._chkTrainingPriorToDMP_CheckedChanged);
            // 
            // _chkHypertensionTrainingPriorToDMP
            // 
            this._chkHypertensionTrainingPriorToDMP.AutoSize = true;
            this._chkHypertensionTrainingPriorToDMP.Location = new System.Drawing.Point(180, 3);
            this._chkHypertensionTrainingPriorToDMP.Name = "_chkHypertensionTrainingPriorToDMP";
            this._chkHypertensionTrainingPriorToDMP.Size = new System.Drawing.Size(125, 17);
            this._chkHypertensionTrainingPriorToDMP.TabIndex = 1;
            this._chkHypertensionTrainingPriorToDMP.Text = "Hypertonie-Schulung";
            this._chkHypertensionTrainingPriorToDMP.UseVisualStyleBackColor = true;
            this._chkHypertensionTrainingPriorToDMP.CheckedChanged += new System.EventHandler(this._chkTrainingPriorToDMP_CheckedChanged);
            // 
            // _chkDiabeticTrainingPriorToDMP
            // 
            this._chkDiabeticTrainingPriorToDMP.AutoSize = true;
            this._chkDiabeticTrainingPriorToDMP.Location = new System.Drawing.Point(3, 3);
            this._chkDiabeticTrainingPriorToDMP.Name = "_chkDiabeticTrainingPriorToDMP";
            this._chkDiabeticTrainingPriorToDMP.Size = new System.Drawing.Size(116, 17);
            this._chkDiabeticTrainingPriorToDMP.TabIndex = 0;
            this._chkDiabeticTrainingPriorToDMP.Text = "Diabetes-Schulung";
            this._chkDiabeticTrainingPriorToDMP.UseVisualStyleBackColor = true;
            this._chkDiabeticTrainingPriorToDMP.CheckedChanged += new System.EventHandler(this._chkTrainingPriorToDMP_CheckedChanged);
            // 
            // _pnlDiabeticTrainingAdvisedDm2
            // 
            this._pnlDiabeticTrainingAdvisedDm2.Controls.Add(this._chkNone);
            this._pnlDiabeticTrainingAdvisedDm2.Controls.Add(this._chkHypertensionTraining);
            this._pnlDiabeticTrainingAdvisedDm2.Controls.Add(this._chkDiabeticTraining);
            this._pnlDiabeticTrainingAdvisedDm2.Location = new System.Drawing.Point(298, 20);
            this._pnlDiabeticTrainingAdvisedDm2.Name = "_pnlDiabeticTrainingAdvisedDm2";
            this._pnlDiabeticTrainingAdvisedDm2.Size = new System.Drawing.Size(394, 26);
            this._pnlDiabeticTrainingAdvisedDm2.TabIndex = 0;
            // 
            // _chkNone
            // 
            this._chkNone.AutoSize = true;
            this._chkNone.Location = new System.Drawing.Point(340, 3);
            this._chkNone.Name = "_chkNone";
            this._chkNone.Size = new System.Drawing.Size(52, 17);
            this._chkNone.TabIndex = 2;
            this._chkNone.Text = "keine";
            this._chkNone.UseVisualStyleBackColor = true;
            this._chkNone.CheckedChanged += new System.EventHandler(this._chkNone_CheckedChanged);
            this._chkNone.CheckStateChanged += new System.EventHandler(this._chkTrainingAdvised_CheckStateChanged);
            // 
            // _chkHypertensionTraining
            // 
            this._chkHypertensionTraining.AutoSize = true;
            this._chkHypertensionTraining.Location = new System.Drawing.Point(180, 3);
            this._chkHypertensionTraining.Name = "_chkHypertensionTraining";
            this._chkHypertensionTraining.Size = new System.Drawing.Size(125, 17);
            this._chkHypertensionTraining.TabIndex = 1;
            this._chkHypertensionTraining.Text = "Hypertonie-Schulung";
            this._chkHypertensionTraining.UseVisualStyleBackColor = true;
            this._chkHypertensionTraining.CheckStateChanged += new System.EventHandler(this._chkTrainingAdvised_CheckStateChanged);
            // 
            // _chkDiabeticTraining
            // 
            this._chkDiabeticTraining.AutoSize = true;
            this._chkDiabeticTraining.Location = new System.Drawing.Point(3, 3);
            this._chkDiabeticTraining.Name = "_chkDiabeticTraining";
            this._chkDiabeticTraining.Size = new System.Drawing.Size(116, 17);
            this._chkDiabeticTraining.TabIndex = 0;
            this._chkDiabeticTraining.Text = "Diabetes-Schulung";
            this._chkDiabeticTraining.UseVisualStyleBackColor = true;
            this._chkDiabeticTraining.CheckStateChanged += new System.EventHandler(this._chkTrainingAdvised_CheckStateChanged);
            // 
            // _ucHypertensionTrainingPerceivedDm2
            // 
            this._ucHypertensionTrainingPerceivedDm2.Location = new System.Drawing.Point(478, 72);
            this._ucHypertensionTrainingPerceivedDm2.Name = "_ucHypertensionTrainingPerceivedDm2";
            this._ucHypertensionTrainingPerceivedDm2.Padding = new System.Windows.Forms.Padding(3);
            this._ucHypertensionTrainingPerceivedDm2.Size = new System.Drawing.Size(156, 113);
            this._ucHypertensionTrainingPerceivedDm2.TabIndex = 2;
            this._ucHypertensionTrainingPerceivedDm2.CheckedChanged += new System.EventHandler(this._ucHypertensionTrainingPerceived_CheckedChanged);
            // 
            // _ucDiabeticTrainingPerceivedDm2
            // 
            this._ucDiabeticTrainingPerceivedDm2.Location = new System.Drawing.Point(298, 72);
            this._ucDiabeticTrainingPerceivedDm2.Name = "_ucDiabeticTrainingPerceivedDm2";
            this._ucDiabeticTrainingPerceivedDm2.Padding = new System.Windows.Forms.Padding(3);
            this._ucDiabeticTrainingPerceivedDm2.Size = new System.Drawing.Size(154, 113);
            this._ucDiabeticTrainingPerceivedDm2.TabIndex = 1;
            this._ucDiabeticTrainingPerceivedDm2.CheckedChanged += new System.EventHandler(this._ucDiabeticTrainingPerceived_CheckedChanged);
            // 
            // _lblTrainingStatus
            // 
            this._lblTrainingStatus.AutoSize = true;
            this._lblTrainingStatus.Location = new System.Drawing.Point(6, 80);
            this._lblTrainingStatus.Name = "_lblTrainingStatus";
            this._lblTrainingStatus.Size = new System.Drawing.Size(210, 13);
            this._lblTrainingStatus.TabIndex = 4;
            this._lblTrainingStatus.Text = "Empfohlene Schulung(en) wahrgenommen:";
            // 
            // _lblTrainingAdvised
            // 
            this._lblTrainingAdvised.AutoSize = true;
            this._lblTrainingAdvised.Location = new System.Drawing.Point(6, 24);
            this._lblTrainingAdvised.Name = "_lblTrainingAdvised";
            this._lblTrainingAdvised.Size = new System.Drawing.Size(248, 13);
            this._lblTrainingAdvised.TabIndex = 0;
            this._lblTrainingAdvised.Text = "Schulung empfohlen (bei aktueller Dokumentation):";
            // 
            // _bsTrainingAdvised
            // 
            this._bsTrainingAdvised.DataSource = typeof(Dorrezo.Evlerio.Services.Dmp.Contract.DmpTrainingAdvised);
            // 
            // TrainingDiabetesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gbxTrainingDiabetes);
            this.Name = "TrainingDiabetesControl";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(706, 200);
            this._gbxTrainingDiabetes.ResumeLayout(false);
            this._gbxTrainingDiabetes.PerformLayout();
            this._pnlDiabeticTrainingPriorToDmp.ResumeLayout(false);
            this._pnlDiabeticTrainingPriorToDmp.PerformLayout();
            this._pnlDiabeticTrainingAdvisedDm2.ResumeLayout(false);
            this._pnlDiabeticTrainingAdvisedDm2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsTrainingAdvised)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.GroupBox _gbxTrainingDiabetes;
        private System.Windows.Forms.Label _lblTrainingAdvised;
        private System.Windows.Forms.Label _lblTrainingStatus;
        private System.Windows.Forms.BindingSource _bsTrainingAdvised;
        private TrainingPerceivedUC _ucHypertensionTrainingPerceivedDm2;
        private TrainingPerceivedUC _ucDiabeticTrainingPerceivedDm2;
        private System.Windows.Forms.Panel _pnlDiabeticTrainingAdvisedDm2;
        private System.Windows.Forms.CheckBox _chkNone;
        private System.Windows.Forms.CheckBox _chkHypertensionTraining;
        private System.Windows.Forms.CheckBox _chkDiabeticTraining;
        private System.Windows.Forms.Label lblTrainingPriorToDmp;
        private System.Windows.Forms.Panel _pnlDiabeticTrainingPriorToDmp;
        private System.Windows.Forms.CheckBox _chkNonePriorToDMP;
        private System.Windows.Forms.CheckBox _chkHypertensionTrainingPriorToDMP;
        private System.Windows.Forms.CheckBox _chkDiabeticTrainingPriorToDMP;
    }
}
