namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Trainings
{
    partial class TrainingPerceivedUC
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
            this._pnlTrainingStatusDiabeticTraining = new System.Windows.Forms.Panel();
            this._optTrainingNotAdvised = new DeselectableRadioButton();
            this._optTrainingCurrentlyNotPossible = new DeselectableRadioButton();
            this._optTrainingNo = new DeselectableRadioButton();
            this._optTrainingYes = new DeselectableRadioButton();
            this._pnlTrainingStatusDiabeticTraining.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlTrainingStatusDiabeticTraining
            // 
            this._pnlTrainingStatusDiabeticTraining.Controls.Add(this._optTrainingNotAdvised);
            this._pnlTrainingStatusDiabeticTraining.Controls.Add(this._optTrainingCurrentlyNotPossible);
            this._pnlTrainingStatusDiabeticTraining.Controls.Add(this._optTrainingNo);
            this._pnlTrainingStatusDiabeticTraining.Controls.Add(this._optTrainingYes);
            this._pnlTrainingStatusDiabeticTraining.Location = new System.Drawing.Point(0, 0);
            this._pnlTrainingStatusDiabeticTraining.Name = "_pnlTrainingStatusDiabeticTraining";
            this._pnlTrainingStatusDiabeticTraining.Size = new System.Drawing.Size(170, 125);
            this._pnlTrainingStatusDiabeticTraining.TabIndex = 1;
            // 
            // _optTrainingNotAdvised
            // 
            this._optTrainingNotAdvised.Location = new System.Drawing.Point(3, 79);
            this._optTrainingNotAdvised.Name = "_optTrainingNotAdvised";
            this._optTrainingNotAdvised.Size = new System.Drawing.Size(158, 33);
            this._optTrainingNotAdvised.TabIndex = 3;
            this._optTrainingNotAdvised.TabStop = true;
            this._optTrainingNotAdvised.Text = "Bei letzter Dokumentation keine Schulung empfohlen";
            this._optTrainingNotAdvised.UseVisualStyleBackColor = true;
            this._optTrainingNotAdvised.CheckedChanged += new System.EventHandler(this._optTraining_CheckedChanged);
            // 
            // _optTrainingCurrentlyNotPossible
            // 
            this._optTrainingCurrentlyNotPossible.AutoSize = true;
            this._optTrainingCurrentlyNotPossible.Location = new System.Drawing.Point(3, 56);
            this._optTrainingCurrentlyNotPossible.Name = "_optTrainingCurrentlyNotPossible";
            this._optTrainingCurrentlyNotPossible.Size = new System.Drawing.Size(144, 17);
            this._optTrainingCurrentlyNotPossible.TabIndex = 2;
            this._optTrainingCurrentlyNotPossible.TabStop = true;
            this._optTrainingCurrentlyNotPossible.Text = "War aktuell nicht möglich";
            this._optTrainingCurrentlyNotPossible.UseVisualStyleBackColor = true;
            this._optTrainingCurrentlyNotPossible.CheckedChanged += new System.EventHandler(this._optTraining_CheckedChanged);
            // 
            // _optTrainingNo
            // 
            this._optTrainingNo.AutoSize = true;
            this._optTrainingNo.Location = new System.Drawing.Point(3, 33);
            this._optTrainingNo.Name = "_optTrainingNo";
            this._optTrainingNo.Size = new System.Drawing.Size(47, 17);
            this._optTrainingNo.TabIndex = 1;
            this._optTrainingNo.TabStop = true;
            this._optTrainingNo.Text = "Nein";
            this._optTrainingNo.UseVisualStyleBackColor = true;
            this._optTrainingNo.CheckedChanged += new System.EventHandler(this._optTraining_CheckedChanged);
            // 
            // _optTrainingYes
            // 
            this._optTrainingYes.AutoSize = true;
            this._optTrainingYes.Location = new System.Drawing.Point(3, 7);
            this._optTrainingYes.Name = "_optTrainingYes";
            this._optTrainingYes.Size = new System.Drawing.Size(36, 17);
            this._optTrainingYes.TabIndex = 0;
            this._optTrainingYes.TabStop = true;
            this._optTrainingYes.Text = "Ja";
            this._optTrainingYes.UseVisualStyleBackColor = true;
            this._optTrainingYes.CheckedChanged += new System.EventHandler(this._optTraining_CheckedChanged);
            // 
            // TrainingPerceivedUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._pnlTrainingStatusDiabeticTraining);
            this.Name = "TrainingAdvisedUC";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(170, 125);
            this._pnlTrainingStatusDiabeticTraining.ResumeLayout(false);
            this._pnlTrainingStatusDiabeticTraining.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel _pnlTrainingStatusDiabeticTraining;
        private DeselectableRadioButton _optTrainingNotAdvised;
        private DeselectableRadioButton _optTrainingCurrentlyNotPossible;
        private DeselectableRadioButton _optTrainingNo;
        private DeselectableRadioButton _optTrainingYes;
    }
}
