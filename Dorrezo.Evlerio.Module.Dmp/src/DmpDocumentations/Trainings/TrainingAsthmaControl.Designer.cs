namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Trainings
{
    partial class TrainingAsthmaControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this._gbxTrainingDiabetes = new System.Windows.Forms.GroupBox();
            this._pnlAsthmaTrainingPerceivedBeforeDMP = new System.Windows.Forms.Panel();
            this._rbTrainingToDMP_AsthmaNo = new DeselectableRadioButton();
            this._rbTrainingToDMP_AsthmaYes = new DeselectableRadioButton();
            this._lblAsthmaTrainingPerceivedBeforeDMP = new System.Windows.Forms.Label();
            this._ucAsthmaTrainingPerceived = new TrainingPerceivedUC();
            this._pnlAsthmaTrainingAdvised = new System.Windows.Forms.Panel();
            this._optTrainingAdvisedNo = new DeselectableRadioButton();
            this._optTrainingAdvisedYes = new DeselectableRadioButton();
            this._lblAsthmaTrainingPerceived = new System.Windows.Forms.Label();
            this._lblAsthmaTrainingAdvised = new System.Windows.Forms.Label();
            this._gbxTrainingDiabetes.SuspendLayout();
            this._pnlAsthmaTrainingPerceivedBeforeDMP.SuspendLayout();
            this._pnlAsthmaTrainingAdvised.SuspendLayout();
            this.SuspendLayout();
            // 
            // _gbxTrainingDiabetes
            // 
            this._gbxTrainingDiabetes.Controls.Add(this._pnlAsthmaTrainingPerceivedBeforeDMP);
            this._gbxTrainingDiabetes.Controls.Add(this._lblAsthmaTrainingPerceivedBeforeDMP);
            this._gbxTrainingDiabetes.Controls.Add(this._ucAsthmaTrainingPerceived);
            this._gbxTrainingDiabetes.Controls.Add(this._pnlAsthmaTrainingAdvised);
            this._gbxTrainingDiabetes.Controls.Add(this._lblAsthmaTrainingPerceived);
            this._gbxTrainingDiabetes.Controls.Add(this._lblAsthmaTrainingAdvised);
            this._gbxTrainingDiabetes.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gbxTrainingDiabetes.Location = new System.Drawing.Point(3, 3);
            this._gbxTrainingDiabetes.Name = "_gbxTrainingDiabetes";
            this._gbxTrainingDiabetes.Size = new System.Drawing.Size(700, 223);
            this._gbxTrainingDiabetes.TabIndex = 0;
            this._gbxTrainingDiabetes.TabStop = false;
            this._gbxTrainingDiabetes.Text = "Asthma bronchiale";
            // 
            // _pnlAsthmaTrainingPerceivedBeforeDMP
            // 
            this._pnlAsthmaTrainingPerceivedBeforeDMP.Controls.Add(this._rbTrainingToDMP_AsthmaNo);
            this._pnlAsthmaTrainingPerceivedBeforeDMP.Controls.Add(this._rbTrainingToDMP_AsthmaYes);
            this._pnlAsthmaTrainingPerceivedBeforeDMP.Location = new System.Drawing.Point(301, 183);
            this._pnlAsthmaTrainingPerceivedBeforeDMP.Name = "_pnlAsthmaTrainingPerceivedBeforeDMP";
            this._pnlAsthmaTrainingPerceivedBeforeDMP.Size = new System.Drawing.Size(100, 32);
            this._pnlAsthmaTrainingPerceivedBeforeDMP.TabIndex = 9;
            // 
            // _rbTrainingToDMP_AsthmaNo
            // 
            this._rbTrainingToDMP_AsthmaNo.AutoSize = true;
            this._rbTrainingToDMP_AsthmaNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._rbTrainingToDMP_AsthmaNo.Location = new System.Drawing.Point(45, 8);
            this._rbTrainingToDMP_AsthmaNo.Name = "_rbTrainingToDMP_AsthmaNo";
            this._rbTrainingToDMP_AsthmaNo.Size = new System.Drawing.Size(47, 17);
            this._rbTrainingToDMP_AsthmaNo.TabIndex = 1;
            this._rbTrainingToDMP_AsthmaNo.TabStop = true;
            this._rbTrainingToDMP_AsthmaNo.Text = "Nein";
            this._rbTrainingToDMP_AsthmaNo.UseVisualStyleBackColor = true;
            this._rbTrainingToDMP_AsthmaNo.CheckedChanged += new System.EventHandler(this._rbTrainingToDMP_Asthma_CheckedChanged);
            // 
            // _rbTrainingToDMP_AsthmaYes
            // 
            this._rbTrainingToDMP_AsthmaYes.AutoSize = true;
            this._rbTrainingToDMP_AsthmaYes.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._rbTrainingToDMP_AsthmaYes.Location = new System.Drawing.Point(3, 8);
            this._rbTrainingToDMP_AsthmaYes.Name = "_rbTrainingToDMP_AsthmaYes";
            this._rbTrainingToDMP_AsthmaYes.Size = new System.Drawing.Size(36, 17);
            this._rbTrainingToDMP_AsthmaYes.TabIndex = 0;
            this._rbTrainingToDMP_AsthmaYes.TabStop = true;
            this._rbTrainingToDMP_AsthmaYes.Text = "Ja";
            this._rbTrainingToDMP_AsthmaYes.UseVisualStyleBackColor = true;
            this._rbTrainingToDMP_AsthmaYes.CheckedChanged += new System.EventHandler(this._rbTrainingToDMP_Asthma_CheckedChanged);
            // 
            // _lblAsthmaTrainingPerceivedBeforeDMP
            // 
            this._lblAsthmaTrainingPerceivedBeforeDMP.Location = new System.Drawing.Point(6, 183);
            this._lblAsthmaTrainingPerceivedBeforeDMP.Name = "_lblAsthmaTrainingPerceivedBeforeDMP";
            this._lblAsthmaTrainingPerceivedBeforeDMP.Size = new System.Drawing.Size(286, 32);
            this._lblAsthmaTrainingPerceivedBeforeDMP.TabIndex = 5;
            this._lblAsthmaTrainingPerceivedBeforeDMP.Text = "Asthma-Schulung schon vor Einschreibung in DMP bereits wahrgenommen:\r\n";
            // 
            // _ucAsthmaTrainingPerceived
            // 
            this._ucAsthmaTrainingPerceived.Location = new System.Drawing.Point(298, 61);
            this._ucAsthmaTrainingPerceived.Name = "_ucAsthmaTrainingPerceived";
            this._ucAsthmaTrainingPerceived.Padding = new System.Windows.Forms.Padding(3);
            this._ucAsthmaTrainingPerceived.Size = new System.Drawing.Size(297, 116);
            this._ucAsthmaTrainingPerceived.TabIndex = 1;
            this._ucAsthmaTrainingPerceived.CheckedChanged += new System.EventHandler(this._ucTrainingPerceived_CheckedChanged);
            // 
            // _pnlAsthmaTrainingAdvised
            // 
            this._pnlAsthmaTrainingAdvised.Controls.Add(this._optTrainingAdvisedNo);
            this._pnlAsthmaTrainingAdvised.Controls.Add(this._optTrainingAdvisedYes);
            this._pnlAsthmaTrainingAdvised.Location = new System.Drawing.Point(298, 23);
            this._pnlAsthmaTrainingAdvised.Name = "_pnlAsthmaTrainingAdvised";
            this._pnlAsthmaTrainingAdvised.Size = new System.Drawing.Size(100, 32);
            this._pnlAsthmaTrainingAdvised.TabIndex = 0;
            // 
            // _optTrainingAdvisedNo
            // 
            this._optTrainingAdvisedNo.AutoSize = true;
            this._optTrainingAdvisedNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._optTrainingAdvisedNo.Location = new System.Drawing.Point(45, 8);
            this._optTrainingAdvisedNo.Name = "_optTrainingAdvisedNo";
            this._optTrainingAdvisedNo.Size = new System.Drawing.Size(47, 17);
            this._optTrainingAdvisedNo.TabIndex = 1;
            this._optTrainingAdvisedNo.TabStop = true;
            this._optTrainingAdvisedNo.Text = "Nein";
            this._optTrainingAdvisedNo.UseVisualStyleBackColor = true;
            this._optTrainingAdvisedNo.CheckedChanged += new System.EventHandler(this._optTrainingAdvised_CheckedChanged);
            // 
            // _optTrainingAdvisedYes
            // 
            this._optTrainingAdvisedYes.AutoSize = true;
            this._optTrainingAdvisedYes.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._optTrainingAdvisedYes.Location = new System.Drawing.Point(3, 8);
            this._optTrainingAdvisedYes.Name = "_optTrainingAdvisedYes";
            this._optTrainingAdvisedYes.Size = new System.Drawing.Size(36, 17);
            this._optTrainingAdvisedYes.TabIndex = 0;
            this._optTrainingAdvisedYes.TabStop = true;
            this._optTrainingAdvisedYes.Text = "Ja";
            this._optTrainingAdvisedYes.UseVisualStyleBackColor = true;
            this._optTrainingAdvisedYes.CheckedChanged += new System.EventHandler(this._optTrainingAdvised_CheckedChanged);
            // 
            // _lblAsthmaTrainingPerceived
            // 
            this._lblAsthmaTrainingPerceived.AutoSize = true;
            this._lblAsthmaTrainingPerceived.Location = new System.Drawing.Point(6, 70);
            this._lblAsthmaTrainingPerceived.Name = "_lblAsthmaTrainingPerceived";
            this._lblAsthmaTrainingPerceived.Size = new System.Drawing.Size(192, 13);
            this._lblAsthmaTrainingPerceived.TabIndex = 3;
            this._lblAsthmaTrainingPerceived.Text = "Empfohlene Schulung wahrgenommen:";
            // 
            // _lblAsthmaTrainingAdvised
            // 
            this._lblAsthmaTrainingAdvised.AutoSize = true;
            this._lblAsthmaTrainingAdvised.Location = new System.Drawing.Point(6, 33);
            this._lblAsthmaTrainingAdvised.Name = "_lblAsthmaTrainingAdvised";
            this._lblAsthmaTrainingAdvised.Size = new System.Drawing.Size(286, 13);
            this._lblAsthmaTrainingAdvised.TabIndex = 2;
            this._lblAsthmaTrainingAdvised.Text = "Asthma-Schulung empfohlen (bei aktueller Dokumentation):";
            // 
            // TrainingAsthmaControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gbxTrainingDiabetes);
            this.Name = "TrainingAsthmaControl";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(706, 229);
            this._gbxTrainingDiabetes.ResumeLayout(false);
            this._gbxTrainingDiabetes.PerformLayout();
            this._pnlAsthmaTrainingPerceivedBeforeDMP.ResumeLayout(false);
            this._pnlAsthmaTrainingPerceivedBeforeDMP.PerformLayout();
            this._pnlAsthmaTrainingAdvised.ResumeLayout(false);
            this._pnlAsthmaTrainingAdvised.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox _gbxTrainingDiabetes;
        private System.Windows.Forms.Label _lblAsthmaTrainingAdvised;
        private System.Windows.Forms.Label _lblAsthmaTrainingPerceived;
        private System.Windows.Forms.Panel _pnlAsthmaTrainingAdvised;
        private DeselectableRadioButton _optTrainingAdvisedNo;
        private DeselectableRadioButton _optTrainingAdvisedYes;
        private TrainingPerceivedUC _ucAsthmaTrainingPerceived;
        private System.Windows.Forms.Label _lblAsthmaTrainingPerceivedBeforeDMP;
        private System.Windows.Forms.Panel _pnlAsthmaTrainingPerceivedBeforeDMP;
        private DeselectableRadioButton _rbTrainingToDMP_AsthmaNo;
        private DeselectableRadioButton _rbTrainingToDMP_AsthmaYes;
    }
}
