using System.ComponentModel;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.TreatmentPlan
{
    partial class DmpCommonDataTreatmentPlanControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._dtpNextDocumentationPlanned = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._optTwoQuarter = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._optQuarter = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DeselectableRadioButton();
            this._chkWorkout = new System.Windows.Forms.CheckBox();
            this._chkNutritionalAdvice = new System.Windows.Forms.CheckBox();
            this._chkNonSmoking = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this._lblInterval = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this._bsGeneral = new System.Windows.Forms.BindingSource(this.components);
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpNextDocumentationPlanned)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bsGeneral)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this._dtpNextDocumentationPlanned);
            this.groupBox1.Controls.Add(this._optTwoQuarter);
            this.groupBox1.Controls.Add(this._optQuarter);
            this.groupBox1.Controls.Add(this._chkWorkout);
            this.groupBox1.Controls.Add(this._chkNutritionalAdvice);
            this.groupBox1.Controls.Add(this._chkNonSmoking);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this._lblInterval);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(679, 111);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Indikationsübergreifende Daten";
            // 
            // _dtpNextDocumentationPlanned
            // 
            this._dtpNextDocumentationPlanned.Location = new System.Drawing.Point(322, 80);
            this._dtpNextDocumentationPlanned.Name = "_dtpNextDocumentationPlanned";
            this._dtpNextDocumentationPlanned.Size = new System.Drawing.Size(91, 21);
            this._dtpNextDocumentationPlanned.TabIndex = 5;
            // 
            // _optTwoQuarter
            // 
            this._optTwoQuarter.AutoSize = true;
            this._optTwoQuarter.Location = new System.Drawing.Point(422, 55);
            this._optTwoQuarter.Name = "_optTwoQuarter";
            this._optTwoQuarter.Size = new System.Drawing.Size(123, 17);
            this._optTwoQuarter.TabIndex = 4;
            this._optTwoQuarter.TabStop = true;
            this._optTwoQuarter.Text = "Jedes zweite Quartal";
            this._optTwoQuarter.UseVisualStyleBackColor = true;
            this._optTwoQuarter.CheckedChanged += new System.EventHandler(this._opt_CheckedChanged);
            // 
            // _optQuarter
            // 
            this._optQuarter.AutoSize = true;
            this._optQuarter.Location = new System.Drawing.Point(322, 55);
            this._optQuarter.Name = "_optQuarter";
            this._optQuarter.Size = new System.Drawing.Size(91, 17);
            this._optQuarter.TabIndex = 3;
            this._optQuarter.TabStop = true;
            this._optQuarter.Text = "Quartalsweise";
            this._optQuarter.UseVisualStyleBackColor = true;
            this._optQuarter.CheckedChanged += new System.EventHandler(this._opt_CheckedChanged);
            // 
            // _chkWorkout
            // 
            this._chkWorkout.AutoSize = true;
            this._chkWorkout.Location = new System.Drawing.Point(550, 19);
            this._chkWorkout.Name = "_chkWorkout";
            this._chkWorkout.Size = new System.Drawing.Size(125, 17);
            this._chkWorkout.TabIndex = 2;
            this._chkWorkout.Text = "Körperliches Training";
            this._chkWorkout.UseVisualStyleBackColor = true;
            // 
            // _chkNutritionalAdvice
            // 
            this._chkNutritionalAdvice.AutoSize = true;
            this._chkNutritionalAdvice.Location = new System.Drawing.Point(422, 19);
            this._chkNutritionalAdvice.Name = "_chkNutritionalAdvice";
            this._chkNutritionalAdvice.Size = new System.Drawing.Size(122, 17);
            this._chkNutritionalAdvice.TabIndex = 1;
            this._chkNutritionalAdvice.Text = "Ernährungsberatung";
            this._chkNutritionalAdvice.UseVisualStyleBackColor = true;
            // 
            // _chkNonSmoking
            // 
            this._chkNonSmoking.AutoSize = true;
            this._chkNonSmoking.Location = new System.Drawing.Point(322, 19);
            this._chkNonSmoking.Name = "_chkNonSmoking";
            this._chkNonSmoking.Size = new System.Drawing.Size(94, 17);
            this._chkNonSmoking.TabIndex = 0;
            this._chkNonSmoking.Text = "Tabakverzicht";
            this._chkNonSmoking.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 82);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(310, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Nächste Dokumentationserstellung geplant am (optionales Feld):";
            // 
            // _lblInterval
            // 
            this._lblInterval.AutoSize = true;
            this._lblInterval.Location = new System.Drawing.Point(6, 57);
            this._lblInterval.Name = "_lblInterval";
            this._lblInterval.Size = new System.Drawing.Size(123, 13);
            this._lblInterval.TabIndex = 1;
            this._lblInterval.Text = "Dokumentationsintervall:";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(258, 28);
            this.label1.TabIndex = 0;
            this.label1.Text = "Vom Patienten gewünschte Informationsangebote:";
            // 
            // _bsGeneral
            // 
            this._bsGeneral.DataSource = typeof(Dorrezo.Evlerio.Services.Dmp.Contract.DmpDocumentationGeneral);
            // 
            // DmpCommonDataTreatmentPlanControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "DmpCommonDataTreatmentPlanControl";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(685, 117);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpNextDocumentationPlanned)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bsGeneral)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private GroupBox groupBox1;
        private Label label1;
        private CheckBox _chkNonSmoking;
        private Label label3;
        private Label _lblInterval;
        private BindingSource _bsGeneral;
        private CheckBox _chkNutritionalAdvice;
        private CheckBox _chkWorkout;
        private DeselectableRadioButton _optQuarter;
        private DeselectableRadioButton _optTwoQuarter;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpNextDocumentationPlanned;
    }
}
