namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule.BloodPressure
{
    internal partial class BloodPressureDetailControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this._LabelBloodPressure = new System.Windows.Forms.Label();
            this._LabelPulse = new System.Windows.Forms.Label();
            this._Systolic = new System.Windows.Forms.TextBox();
            this._Note = new System.Windows.Forms.TextBox();
            this._NoteLabel = new System.Windows.Forms.Label();
            this._SourceLabel = new System.Windows.Forms.Label();
            this._MeasuredBy = new System.Windows.Forms.TextBox();
            this._Diastolic = new System.Windows.Forms.TextBox();
            this._Pulse = new System.Windows.Forms.TextBox();
            this._SourceImage = new Pictogram();
            this._LabelMeasureTime = new System.Windows.Forms.Label();
            this._MeasureTime = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this._LabelBloodPressureUnit = new System.Windows.Forms.Label();
            this._LabelPulseUnit = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._SourceImage)).BeginInit();
            this.SuspendLayout();
            // 
            // _LabelBloodPressure
            // 
            this._LabelBloodPressure.AutoSize = true;
            this._LabelBloodPressure.Location = new System.Drawing.Point(7, 29);
            this._LabelBloodPressure.Name = "_LabelBloodPressure";
            this._LabelBloodPressure.Size = new System.Drawing.Size(55, 13);
            this._LabelBloodPressure.TabIndex = 2;
            this._LabelBloodPressure.Text = "Blutdruck:";
            // 
            // _LabelPulse
            // 
            this._LabelPulse.AutoSize = true;
            this._LabelPulse.Location = new System.Drawing.Point(7, 58);
            this._LabelPulse.Name = "_LabelPulse";
            this._LabelPulse.Size = new System.Drawing.Size(30, 13);
            this._LabelPulse.TabIndex = 7;
            this._LabelPulse.Text = "Puls:";
            // 
            // _Systolic
            // 
            this._Systolic.Location = new System.Drawing.Point(98, 26);
            this._Systolic.Name = "_Systolic";
            this._Systolic.ReadOnly = true;
            this._Systolic.Size = new System.Drawing.Size(58, 20);
            this._Systolic.TabIndex = 3;
            // 
            // _Note
            // 
            this._Note.Location = new System.Drawing.Point(98, 80);
            this._Note.Multiline = true;
            this._Note.Name = "_Note";
            this._Note.ReadOnly = true;
            this._Note.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._Note.Size = new System.Drawing.Size(205, 118);
            this._Note.TabIndex = 11;
            // 
            // _NoteLabel
            // 
            this._NoteLabel.AutoSize = true;
            this._NoteLabel.Location = new System.Drawing.Point(7, 83);
            this._NoteLabel.Name = "_NoteLabel";
            this._NoteLabel.Size = new System.Drawing.Size(76, 13);
            this._NoteLabel.TabIndex = 10;
            this._NoteLabel.Text = "Anmerkungen:";
            // 
            // _SourceLabel
            // 
            this._SourceLabel.AutoSize = true;
            this._SourceLabel.Location = new System.Drawing.Point(7, 204);
            this._SourceLabel.Name = "_SourceLabel";
            this._SourceLabel.Size = new System.Drawing.Size(81, 13);
            this._SourceLabel.TabIndex = 12;
            this._SourceLabel.Text = "Gemessen von:";
            // 
            // _MeasuredBy
            // 
            this._MeasuredBy.Location = new System.Drawing.Point(98, 204);
            this._MeasuredBy.Multiline = true;
            this._MeasuredBy.Name = "_MeasuredBy";
            this._MeasuredBy.ReadOnly = true;
            this._MeasuredBy.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._MeasuredBy.Size = new System.Drawing.Size(205, 105);
            this._MeasuredBy.TabIndex = 13;
            // 
            // _Diastolic
            // 
            this._Diastolic.Location = new System.Drawing.Point(176, 26);
            this._Diastolic.Name = "_Diastolic";
            this._Diastolic.ReadOnly = true;
            this._Diastolic.Size = new System.Drawing.Size(58, 20);
            this._Diastolic.TabIndex = 5;
            // 
            // _Pulse
            // 
            this._Pulse.Location = new System.Drawing.Point(98, 54);
            this._Pulse.Name = "_Pulse";
            this._Pulse.ReadOnly = true;
            this._Pulse.Size = new System.Drawing.Size(136, 20);
            this._Pulse.TabIndex = 8;
            // 
            // _SourceImage
            // 
            this._SourceImage.Location = new System.Drawing.Point(13, 223);
            this._SourceImage.Name = "_SourceImage";
            this._SourceImage.Size = new System.Drawing.Size(16, 22);
            this._SourceImage.TabIndex = 64;
            this._SourceImage.TabStop = false;
            this._SourceImage.ToolTip = "";
            // 
            // _LabelMeasureTime
            // 
            this._LabelMeasureTime.AutoSize = true;
            this._LabelMeasureTime.Location = new System.Drawing.Point(7, 2);
            this._LabelMeasureTime.Name = "_LabelMeasureTime";
            this._LabelMeasureTime.Size = new System.Drawing.Size(78, 13);
            this._LabelMeasureTime.TabIndex = 0;
            this._LabelMeasureTime.Text = "Messzeitpunkt:";
            // 
            // _MeasureTime
            // 
            this._MeasureTime.Location = new System.Drawing.Point(98, 0);
            this._MeasureTime.Name = "_MeasureTime";
            this._MeasureTime.ReadOnly = true;
            this._MeasureTime.Size = new System.Drawing.Size(136, 20);
            this._MeasureTime.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(159, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(12, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "/";
            // 
            // _LabelBloodPressureUnit
            // 
            this._LabelBloodPressureUnit.AutoSize = true;
            this._LabelBloodPressureUnit.Location = new System.Drawing.Point(238, 29);
            this._LabelBloodPressureUnit.Name = "_LabelBloodPressureUnit";
            this._LabelBloodPressureUnit.Size = new System.Drawing.Size(37, 13);
            this._LabelBloodPressureUnit.TabIndex = 6;
            this._LabelBloodPressureUnit.Text = "mmHg";
            // 
            // _LabelPulseUnit
            // 
            this._LabelPulseUnit.AutoSize = true;
            this._LabelPulseUnit.Location = new System.Drawing.Point(240, 58);
            this._LabelPulseUnit.Name = "_LabelPulseUnit";
            this._LabelPulseUnit.Size = new System.Drawing.Size(28, 13);
            this._LabelPulseUnit.TabIndex = 9;
            this._LabelPulseUnit.Text = "/min";
            // 
            // BloodPressureDetailControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._LabelPulseUnit);
            this.Controls.Add(this._LabelBloodPressureUnit);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._MeasureTime);
            this.Controls.Add(this._LabelMeasureTime);
            this.Controls.Add(this._SourceImage);
            this.Controls.Add(this._Pulse);
            this.Controls.Add(this._Diastolic);
            this.Controls.Add(this._Note);
            this.Controls.Add(this._NoteLabel);
            this.Controls.Add(this._SourceLabel);
            this.Controls.Add(this._MeasuredBy);
            this.Controls.Add(this._Systolic);
            this.Controls.Add(this._LabelPulse);
            this.Controls.Add(this._LabelBloodPressure);
            this.Name = "BloodPressureDetailControl";
            this.Size = new System.Drawing.Size(345, 317);
            ((System.ComponentModel.ISupportInitialize)(this._SourceImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label _LabelBloodPressure;
        private System.Windows.Forms.Label _LabelPulse;
        private System.Windows.Forms.TextBox _Systolic;
        private System.Windows.Forms.TextBox _Note;
        private System.Windows.Forms.Label _NoteLabel;
        private System.Windows.Forms.Label _SourceLabel;
        private System.Windows.Forms.TextBox _MeasuredBy;
        private System.Windows.Forms.TextBox _Diastolic;
        private System.Windows.Forms.TextBox _Pulse;
        private Pictogram _SourceImage;
        private System.Windows.Forms.Label _LabelMeasureTime;
        private System.Windows.Forms.TextBox _MeasureTime;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label _LabelBloodPressureUnit;
        private System.Windows.Forms.Label _LabelPulseUnit;
    }
}
