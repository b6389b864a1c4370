namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.TreatmentPlan
{
    partial class DmpTreatmentPlanKhkControl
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            groupBox1 = new System.Windows.Forms.GroupBox();
            _pnlQ22021 = new System.Windows.Forms.Panel();
            _pnlRegularSportsTrainingStatus = new System.Windows.Forms.Panel();
            _rbSportsNo = new DeselectableRadioButton();
            _rbSportsYes = new DeselectableRadioButton();
            _cbSportsNotPossible = new System.Windows.Forms.CheckBox();
            _lblRegularSportsTraining = new System.Windows.Forms.Label();
            _pnlPreQ22021 = new System.Windows.Forms.Panel();
            _pnlConfinement = new System.Windows.Forms.Panel();
            _optEinweisungNein = new DeselectableRadioButton();
            _optEinweisungYes = new DeselectableRadioButton();
            _lblKhkEinweisung = new System.Windows.Forms.Label();
            _pnlWeightMonitoring = new System.Windows.Forms.Panel();
            _chkWeightMonitoringNotNecessary = new System.Windows.Forms.CheckBox();
            _chkWeightMonitoringAdvisedNo = new System.Windows.Forms.CheckBox();
            _chkWeightMonitoringAdvisedYes = new System.Windows.Forms.CheckBox();
            _pnlKhkReferal = new System.Windows.Forms.Panel();
            _optKhkReferalInitiatedNo = new DeselectableRadioButton();
            _optKhkReferalInitiatedYes = new DeselectableRadioButton();
            _lblWeightMonitoring = new System.Windows.Forms.Label();
            _lblKhkReferal = new System.Windows.Forms.Label();
            groupBox1.SuspendLayout();
            _pnlQ22021.SuspendLayout();
            _pnlRegularSportsTrainingStatus.SuspendLayout();
            _pnlPreQ22021.SuspendLayout();
            _pnlConfinement.SuspendLayout();
            _pnlWeightMonitoring.SuspendLayout();
            _pnlKhkReferal.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(_pnlQ22021);
            groupBox1.Controls.Add(_pnlPreQ22021);
            groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBox1.Location = new System.Drawing.Point(3, 3);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(734, 112);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "KHK";
            // 
            // _pnlQ22021
            // 
            _pnlQ22021.Controls.Add(_pnlRegularSportsTrainingStatus);
            _pnlQ22021.Controls.Add(_lblRegularSportsTraining);
            _pnlQ22021.Location = new System.Drawing.Point(3, 15);
            _pnlQ22021.Name = "_pnlQ22021";
            _pnlQ22021.Size = new System.Drawing.Size(725, 30);
            _pnlQ22021.TabIndex = 5;
            // 
            // _pnlRegularSportsTrainingStatus
            // 
            _pnlRegularSportsTrainingStatus.Controls.Add(_rbSportsNo);
            _pnlRegularSportsTrainingStatus.Controls.Add(_rbSportsYes);
            _pnlRegularSportsTrainingStatus.Controls.Add(_cbSportsNotPossible);
            _pnlRegularSportsTrainingStatus.Location = new System.Drawing.Point(319, 5);
            _pnlRegularSportsTrainingStatus.Name = "_pnlRegularSportsTrainingStatus";
            _pnlRegularSportsTrainingStatus.Size = new System.Drawing.Size(343, 20);
            _pnlRegularSportsTrainingStatus.TabIndex = 4;
            // 
            // _rbSportsNo
            // 
            _rbSportsNo.AutoSize = true;
            _rbSportsNo.Location = new System.Drawing.Point(100, 0);
            _rbSportsNo.Name = "_rbSportsNo";
            _rbSportsNo.Size = new System.Drawing.Size(47, 17);
            _rbSportsNo.TabIndex = 4;
            _rbSportsNo.TabStop = true;
            _rbSportsNo.Text = "Nein";
            _rbSportsNo.UseVisualStyleBackColor = true;
            _rbSportsNo.CheckedChanged += _rbSports_CheckedChanged;
            // 
            // _rbSportsYes
            // 
            _rbSportsYes.AutoSize = true;
            _rbSportsYes.Location = new System.Drawing.Point(0, 0);
            _rbSportsYes.Name = "_rbSportsYes";
            _rbSportsYes.Size = new System.Drawing.Size(36, 17);
            _rbSportsYes.TabIndex = 3;
            _rbSportsYes.TabStop = true;
            _rbSportsYes.Text = "Ja";
            _rbSportsYes.UseVisualStyleBackColor = true;
            _rbSportsYes.CheckedChanged += _rbSports_CheckedChanged;
            // 
            // _cbSportsNotPossible
            // 
            _cbSportsNotPossible.AutoSize = true;
            _cbSportsNotPossible.Location = new System.Drawing.Point(228, 1);
            _cbSportsNotPossible.Name = "_cbSportsNotPossible";
            _cbSportsNotPossible.Size = new System.Drawing.Size(90, 17);
            _cbSportsNotPossible.TabIndex = 2;
            _cbSportsNotPossible.Text = "Nicht möglich";
            _cbSportsNotPossible.UseVisualStyleBackColor = true;
            _cbSportsNotPossible.CheckedChanged += _cbSportsNotPossible_CheckedChanged;
            // 
            // _lblRegularSportsTraining
            // 
            _lblRegularSportsTraining.AutoSize = true;
            _lblRegularSportsTraining.Location = new System.Drawing.Point(3, 7);
            _lblRegularSportsTraining.Name = "_lblRegularSportsTraining";
            _lblRegularSportsTraining.Size = new System.Drawing.Size(168, 13);
            _lblRegularSportsTraining.TabIndex = 3;
            _lblRegularSportsTraining.Text = "Regelmäßiges sportliches Training";
            // 
            // _pnlPreQ22021
            // 
            _pnlPreQ22021.Controls.Add(_pnlConfinement);
            _pnlPreQ22021.Controls.Add(_lblKhkEinweisung);
            _pnlPreQ22021.Controls.Add(_pnlWeightMonitoring);
            _pnlPreQ22021.Controls.Add(_pnlKhkReferal);
            _pnlPreQ22021.Controls.Add(_lblWeightMonitoring);
            _pnlPreQ22021.Controls.Add(_lblKhkReferal);
            _pnlPreQ22021.Location = new System.Drawing.Point(3, 19);
            _pnlPreQ22021.Name = "_pnlPreQ22021";
            _pnlPreQ22021.Size = new System.Drawing.Size(704, 84);
            _pnlPreQ22021.TabIndex = 4;
            // 
            // _pnlConfinement
            // 
            _pnlConfinement.Controls.Add(_optEinweisungNein);
            _pnlConfinement.Controls.Add(_optEinweisungYes);
            _pnlConfinement.Location = new System.Drawing.Point(319, 26);
            _pnlConfinement.Name = "_pnlConfinement";
            _pnlConfinement.Size = new System.Drawing.Size(179, 20);
            _pnlConfinement.TabIndex = 1;
            // 
            // _optEinweisungNein
            // 
            _optEinweisungNein.AutoSize = true;
            _optEinweisungNein.Location = new System.Drawing.Point(100, 1);
            _optEinweisungNein.Name = "_optEinweisungNein";
            _optEinweisungNein.Size = new System.Drawing.Size(47, 17);
            _optEinweisungNein.TabIndex = 1;
            _optEinweisungNein.TabStop = true;
            _optEinweisungNein.Text = "Nein";
            _optEinweisungNein.UseVisualStyleBackColor = true;
            _optEinweisungNein.CheckedChanged += _optEinweisung_CheckedChanged;
            // 
            // _optEinweisungYes
            // 
            _optEinweisungYes.AutoSize = true;
            _optEinweisungYes.Location = new System.Drawing.Point(0, 1);
            _optEinweisungYes.Name = "_optEinweisungYes";
            _optEinweisungYes.Size = new System.Drawing.Size(36, 17);
            _optEinweisungYes.TabIndex = 0;
            _optEinweisungYes.TabStop = true;
            _optEinweisungYes.Text = "Ja";
            _optEinweisungYes.UseVisualStyleBackColor = true;
            _optEinweisungYes.CheckedChanged += _optEinweisung_CheckedChanged;
            // 
            // _lblKhkEinweisung
            // 
            _lblKhkEinweisung.AutoSize = true;
            _lblKhkEinweisung.Location = new System.Drawing.Point(3, 29);
            _lblKhkEinweisung.Name = "_lblKhkEinweisung";
            _lblKhkEinweisung.Size = new System.Drawing.Size(190, 13);
            _lblKhkEinweisung.TabIndex = 3;
            _lblKhkEinweisung.Text = "KHK-bezogene Einweisung veranlasst:";
            // 
            // _pnlWeightMonitoring
            // 
            _pnlWeightMonitoring.Controls.Add(_chkWeightMonitoringNotNecessary);
            _pnlWeightMonitoring.Controls.Add(_chkWeightMonitoringAdvisedNo);
            _pnlWeightMonitoring.Controls.Add(_chkWeightMonitoringAdvisedYes);
            _pnlWeightMonitoring.Location = new System.Drawing.Point(319, 52);
            _pnlWeightMonitoring.Name = "_pnlWeightMonitoring";
            _pnlWeightMonitoring.Size = new System.Drawing.Size(343, 20);
            _pnlWeightMonitoring.TabIndex = 2;
            // 
            // _chkWeightMonitoringNotNecessary
            // 
            _chkWeightMonitoringNotNecessary.AutoSize = true;
            _chkWeightMonitoringNotNecessary.Location = new System.Drawing.Point(228, 1);
            _chkWeightMonitoringNotNecessary.Name = "_chkWeightMonitoringNotNecessary";
            _chkWeightMonitoringNotNecessary.Size = new System.Drawing.Size(106, 17);
            _chkWeightMonitoringNotNecessary.TabIndex = 2;
            _chkWeightMonitoringNotNecessary.Text = "Nicht erforderlich";
            _chkWeightMonitoringNotNecessary.UseVisualStyleBackColor = true;
            _chkWeightMonitoringNotNecessary.CheckedChanged += _chkWeightMonitoringNotNecessary_CheckedChanged;
            _chkWeightMonitoringNotNecessary.CheckStateChanged += _chkWeightMonitoring_CheckStateChanged;
            // 
            // _chkWeightMonitoringAdvisedNo
            // 
            _chkWeightMonitoringAdvisedNo.AutoSize = true;
            _chkWeightMonitoringAdvisedNo.Location = new System.Drawing.Point(100, 1);
            _chkWeightMonitoringAdvisedNo.Name = "_chkWeightMonitoringAdvisedNo";
            _chkWeightMonitoringAdvisedNo.Size = new System.Drawing.Size(48, 17);
            _chkWeightMonitoringAdvisedNo.TabIndex = 1;
            _chkWeightMonitoringAdvisedNo.Text = "Nein";
            _chkWeightMonitoringAdvisedNo.UseVisualStyleBackColor = true;
            _chkWeightMonitoringAdvisedNo.CheckedChanged += _chkWeightMonitoringAdvisedNo_CheckedChanged;
            _chkWeightMonitoringAdvisedNo.CheckStateChanged += _chkWeightMonitoring_CheckStateChanged;
            // 
            // _chkWeightMonitoringAdvisedYes
            // 
            _chkWeightMonitoringAdvisedYes.AutoSize = true;
            _chkWeightMonitoringAdvisedYes.Location = new System.Drawing.Point(0, 1);
            _chkWeightMonitoringAdvisedYes.Name = "_chkWeightMonitoringAdvisedYes";
            _chkWeightMonitoringAdvisedYes.Size = new System.Drawing.Size(37, 17);
            _chkWeightMonitoringAdvisedYes.TabIndex = 0;
            _chkWeightMonitoringAdvisedYes.Text = "Ja";
            _chkWeightMonitoringAdvisedYes.UseVisualStyleBackColor = true;
            _chkWeightMonitoringAdvisedYes.CheckedChanged += _chkWeightMonitoringAdvisedYes_CheckedChanged;
            _chkWeightMonitoringAdvisedYes.CheckStateChanged += _chkWeightMonitoring_CheckStateChanged;
            // 
            // _pnlKhkReferal
            // 
            _pnlKhkReferal.Controls.Add(_optKhkReferalInitiatedNo);
            _pnlKhkReferal.Controls.Add(_optKhkReferalInitiatedYes);
            _pnlKhkReferal.Location = new System.Drawing.Point(319, 0);
            _pnlKhkReferal.Name = "_pnlKhkReferal";
            _pnlKhkReferal.Size = new System.Drawing.Size(179, 20);
            _pnlKhkReferal.TabIndex = 0;
            // 
            // _optKhkReferalInitiatedNo
            // 
            _optKhkReferalInitiatedNo.AutoSize = true;
            _optKhkReferalInitiatedNo.Location = new System.Drawing.Point(100, 1);
            _optKhkReferalInitiatedNo.Name = "_optKhkReferalInitiatedNo";
            _optKhkReferalInitiatedNo.Size = new System.Drawing.Size(47, 17);
            _optKhkReferalInitiatedNo.TabIndex = 1;
            _optKhkReferalInitiatedNo.TabStop = true;
            _optKhkReferalInitiatedNo.Text = "Nein";
            _optKhkReferalInitiatedNo.UseVisualStyleBackColor = true;
            _optKhkReferalInitiatedNo.CheckedChanged += _optKhkReferalInitiated_CheckedChanged;
            // 
            // _optKhkReferalInitiatedYes
            // 
            _optKhkReferalInitiatedYes.AutoSize = true;
            _optKhkReferalInitiatedYes.Location = new System.Drawing.Point(0, 1);
            _optKhkReferalInitiatedYes.Name = "_optKhkReferalInitiatedYes";
            _optKhkReferalInitiatedYes.Size = new System.Drawing.Size(36, 17);
            _optKhkReferalInitiatedYes.TabIndex = 0;
            _optKhkReferalInitiatedYes.TabStop = true;
            _optKhkReferalInitiatedYes.Text = "Ja";
            _optKhkReferalInitiatedYes.UseVisualStyleBackColor = true;
            _optKhkReferalInitiatedYes.CheckedChanged += _optKhkReferalInitiated_CheckedChanged;
            // 
            // _lblWeightMonitoring
            // 
            _lblWeightMonitoring.AutoSize = true;
            _lblWeightMonitoring.Location = new System.Drawing.Point(3, 54);
            _lblWeightMonitoring.Name = "_lblWeightMonitoring";
            _lblWeightMonitoring.Size = new System.Drawing.Size(214, 13);
            _lblWeightMonitoring.TabIndex = 1;
            _lblWeightMonitoring.Text = "Regelmäßige Gewichtskontrolle empfohlen?";
            // 
            // _lblKhkReferal
            // 
            _lblKhkReferal.AutoSize = true;
            _lblKhkReferal.Location = new System.Drawing.Point(3, 3);
            _lblKhkReferal.Name = "_lblKhkReferal";
            _lblKhkReferal.Size = new System.Drawing.Size(244, 13);
            _lblKhkReferal.TabIndex = 0;
            _lblKhkReferal.Text = "KHK-bezogene Über- bzw. Einweisung veranlasst:";
            // 
            // DmpTreatmentPlanKhkControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(groupBox1);
            Name = "DmpTreatmentPlanKhkControl";
            Padding = new System.Windows.Forms.Padding(3);
            Size = new System.Drawing.Size(740, 118);
            groupBox1.ResumeLayout(false);
            _pnlQ22021.ResumeLayout(false);
            _pnlQ22021.PerformLayout();
            _pnlRegularSportsTrainingStatus.ResumeLayout(false);
            _pnlRegularSportsTrainingStatus.PerformLayout();
            _pnlPreQ22021.ResumeLayout(false);
            _pnlPreQ22021.PerformLayout();
            _pnlConfinement.ResumeLayout(false);
            _pnlConfinement.PerformLayout();
            _pnlWeightMonitoring.ResumeLayout(false);
            _pnlWeightMonitoring.PerformLayout();
            _pnlKhkReferal.ResumeLayout(false);
            _pnlKhkReferal.PerformLayout();
            ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel _pnlKhkReferal;
        private System.Windows.Forms.Label _lblWeightMonitoring;
        private System.Windows.Forms.Label _lblKhkReferal;
        private DeselectableRadioButton _optKhkReferalInitiatedNo;
        private DeselectableRadioButton _optKhkReferalInitiatedYes;
        private System.Windows.Forms.Panel _pnlWeightMonitoring;
        private System.Windows.Forms.CheckBox _chkWeightMonitoringNotNecessary;
        private System.Windows.Forms.CheckBox _chkWeightMonitoringAdvisedNo;
        private System.Windows.Forms.CheckBox _chkWeightMonitoringAdvisedYes;
        private System.Windows.Forms.Panel _pnlConfinement;
        private DeselectableRadioButton _optEinweisungNein;
        private DeselectableRadioButton _optEinweisungYes;
        private System.Windows.Forms.Label _lblKhkEinweisung;
        private System.Windows.Forms.Panel _pnlRegularSportsTrainingStatus;
        private DeselectableRadioButton _rbSportsNo;
        private DeselectableRadioButton _rbSportsYes;
        private System.Windows.Forms.CheckBox _cbSportsNotPossible;
        private System.Windows.Forms.Panel _pnlQ22021;
        private System.Windows.Forms.Label _lblRegularSportsTraining;
        private System.Windows.Forms.Panel _pnlPreQ22021;

    }
}
