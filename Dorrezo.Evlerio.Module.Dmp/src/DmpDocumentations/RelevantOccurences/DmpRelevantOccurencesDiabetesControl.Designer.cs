namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.RelevantOccurences
{
    partial class DmpRelevantOccurencesDiabetesControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DmpRelevantOccurencesDiabetesControl));
            this._gbxRelevantOccurencesDiabetes = new System.Windows.Forms.GroupBox();
            this._chkStroke = new System.Windows.Forms.CheckBox();
            this._lblInfo = new System.Windows.Forms.Label();
            this._txtClinicalTreatmentsHbA1cSinceLastDocumentation = new System.Windows.Forms.TextBox();
            this._lblClinicalTreatmentsHbA1cSinceLastDocumentation = new System.Windows.Forms.Label();
            this._txtClinicalTreatmentsSinceLastDocumentation = new System.Windows.Forms.TextBox();
            this._lblClinicalTreatmentsSinceLastDocumentation = new System.Windows.Forms.Label();
            this._chkHeartAttack = new System.Windows.Forms.CheckBox();
            this._chkAmputation = new System.Windows.Forms.CheckBox();
            this._chkBlindness = new System.Windows.Forms.CheckBox();
            this._chkNephriticSubstituteTherapy = new System.Windows.Forms.CheckBox();
            this._chkNoMentionedOccurrences = new System.Windows.Forms.CheckBox();
            this._txtHypoglycemiaSinceLastDocumentation = new System.Windows.Forms.TextBox();
            this._lblHypoglycemiaSinceLastDocumentation = new System.Windows.Forms.Label();
            this._lblAnnotation = new System.Windows.Forms.Label();
            this._lblRelevantOccurences1 = new System.Windows.Forms.Label();
            this._bsDiabetes = new System.Windows.Forms.BindingSource(this.components);
            this._gbxRelevantOccurencesDiabetes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsDiabetes)).BeginInit();
            this.SuspendLayout();
            // 
            // _gbxRelevantOccurencesDiabetes
            // 
            resources.ApplyResources(this._gbxRelevantOccurencesDiabetes, "_gbxRelevantOccurencesDiabetes");
            this._gbxRelevantOccurencesDiabetes.Controls.Add(this._chkStroke);
            this._gbxRelevantOccurencesDiabetes.Controls.Add(this._lblInfo);
            this._gbxRelevantOccurencesDiabetes.Controls.Add(this._txtClinicalTreatmentsHbA1cSinceLastDocumentation);
            this._gbxRelevantOccurencesDiabetes.Controls.Add(this._lblClinicalTreatmentsHbA1cSinceLastDocumentation);
            this._gbxRelevantOccurencesDiabetes.Controls.Add(this._txtClinicalTreatmentsSinceLastDocumentation);
            this._gbxRelevantOccurencesDiabetes.Controls.Add(this._lblClinicalTreatmentsSinceLastDocumentation);
            this._gbxRelevantOccurencesDiabetes.Controls.Add(this._chkHeartAttack);
            this._gbxRelevantOccurencesDiabetes.Controls.Add(this._chkAmputation);
            this._gbxRelevantOccurencesDiabetes.Controls.Add(this._chkBlindness);
            this._gbxRelevantOccurencesDiabetes.Controls.Add(this._chkNephriticSubstituteTherapy);
            this._gbxRelevantOccurencesDiabetes.Controls.Add(this._chkNoMentionedOccurrences);
            this._gbxRelevantOccurencesDiabetes.Controls.Add(this._txtHypoglycemiaSinceLastDocumentation);
            this._gbxRelevantOccurencesDiabetes.Controls.Add(this._lblHypoglycemiaSinceLastDocumentation);
            this._gbxRelevantOccurencesDiabetes.Controls.Add(this._lblAnnotation);
            this._gbxRelevantOccurencesDiabetes.Controls.Add(this._lblRelevantOccurences1);
            this._gbxRelevantOccurencesDiabetes.Name = "_gbxRelevantOccurencesDiabetes";
            this._gbxRelevantOccurencesDiabetes.TabStop = false;
            // 
            // _chkStroke
            // 
            resources.ApplyResources(this._chkStroke, "_chkStroke");
            this._chkStroke.Name = "_chkStroke";
            this._chkStroke.UseVisualStyleBackColor = true;
            this._chkStroke.CheckedChanged += new System.EventHandler(this._chkOccurrences_CheckedChanged);
            // 
            // _lblInfo
            // 
            resources.ApplyResources(this._lblInfo, "_lblInfo");
            this._lblInfo.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this._lblInfo.Name = "_lblInfo";
            // 
            // _txtClinicalTreatmentsHbA1cSinceLastDocumentation
            // 
            resources.ApplyResources(this._txtClinicalTreatmentsHbA1cSinceLastDocumentation, "_txtClinicalTreatmentsHbA1cSinceLastDocumentation");
            this._txtClinicalTreatmentsHbA1cSinceLastDocumentation.Name = "_txtClinicalTreatmentsHbA1cSinceLastDocumentation";
            this._txtClinicalTreatmentsHbA1cSinceLastDocumentation.Validated += new System.EventHandler(this._txtClinicalTreatmentsHbA1cSinceLastDocumentation_Validated);
            // 
            // _lblClinicalTreatmentsHbA1cSinceLastDocumentation
            // 
            resources.ApplyResources(this._lblClinicalTreatmentsHbA1cSinceLastDocumentation, "_lblClinicalTreatmentsHbA1cSinceLastDocumentation");
            this._lblClinicalTreatmentsHbA1cSinceLastDocumentation.Name = "_lblClinicalTreatmentsHbA1cSinceLastDocumentation";
            // 
            // _txtClinicalTreatmentsSinceLastDocumentation
            // 
            resources.ApplyResources(this._txtClinicalTreatmentsSinceLastDocumentation, "_txtClinicalTreatmentsSinceLastDocumentation");
            this._txtClinicalTreatmentsSinceLastDocumentation.Name = "_txtClinicalTreatmentsSinceLastDocumentation";
            this._txtClinicalTreatmentsSinceLastDocumentation.TextChanged += new System.EventHandler(this._txt_TextChanged);
            this._txtClinicalTreatmentsSinceLastDocumentation.Validated += new System.EventHandler(this._txtClinicalTreatmentsSinceLastDocumentation_Validated);
            // 
            // _lblClinicalTreatmentsSinceLastDocumentation
            // 
            resources.ApplyResources(this._lblClinicalTreatmentsSinceLastDocumentation, "_lblClinicalTreatmentsSinceLastDocumentation");
            this._lblClinicalTreatmentsSinceLastDocumentation.Name = "_lblClinicalTreatmentsSinceLastDocumentation";
            // 
            // _chkHeartAttack
            // 
            resources.ApplyResources(this._chkHeartAttack, "_chkHeartAttack");
            this._chkHeartAttack.Name = "_chkHeartAttack";
            this._chkHeartAttack.UseVisualStyleBackColor = true;
            this._chkHeartAttack.CheckedChanged += new System.EventHandler(this._chkOccurrences_CheckedChanged);
            // 
            // _chkAmputation
            // 
            resources.ApplyResources(this._chkAmputation, "_chkAmputation");
            this._chkAmputation.Name = "_chkAmputation";
            this._chkAmputation.UseVisualStyleBackColor = true;
            this._chkAmputation.CheckedChanged += new System.EventHandler(this._chkOccurrences_CheckedChanged);
            // 
            // _chkBlindness
            // 
            resources.ApplyResources(this._chkBlindness, "_chkBlindness");
            this._chkBlindness.Name = "_chkBlindness";
            this._chkBlindness.UseVisualStyleBackColor = true;
            this._chkBlindness.CheckedChanged += new System.EventHandler(this._chkOccurrences_CheckedChanged);
            // 
            // _chkNephriticSubstituteTherapy
            // 
            resources.ApplyResources(this._chkNephriticSubstituteTherapy, "_chkNephriticSubstituteTherapy");
            this._chkNephriticSubstituteTherapy.Name = "_chkNephriticSubstituteTherapy";
            this._chkNephriticSubstituteTherapy.UseVisualStyleBackColor = true;
            this._chkNephriticSubstituteTherapy.CheckedChanged += new System.EventHandler(this._chkOccurrences_CheckedChanged);
            // 
            // _chkNoMentionedOccurrences
            // 
            resources.ApplyResources(this._chkNoMentionedOccurrences, "_chkNoMentionedOccurrences");
            this._chkNoMentionedOccurrences.Name = "_chkNoMentionedOccurrences";
            this._chkNoMentionedOccurrences.UseVisualStyleBackColor = true;
            this._chkNoMentionedOccurrences.CheckedChanged += new System.EventHandler(this._chkOccurrences_CheckedChanged);
            // 
            // _txtHypoglycemiaSinceLastDocumentation
            // 
            resources.ApplyResources(this._txtHypoglycemiaSinceLastDocumentation, "_txtHypoglycemiaSinceLastDocumentation");
            this._txtHypoglycemiaSinceLastDocumentation.Name = "_txtHypoglycemiaSinceLastDocumentation";
            this._txtHypoglycemiaSinceLastDocumentation.TextChanged += new System.EventHandler(this._txt_TextChanged);
            this._txtHypoglycemiaSinceLastDocumentation.Validated += new System.EventHandler(this._txtHypoglycemiaSinceLastDocumentation_Validated);
            // 
            // _lblHypoglycemiaSinceLastDocumentation
            // 
            resources.ApplyResources(this._lblHypoglycemiaSinceLastDocumentation, "_lblHypoglycemiaSinceLastDocumentation");
            this._lblHypoglycemiaSinceLastDocumentation.Name = "_lblHypoglycemiaSinceLastDocumentation";
            // 
            // _lblAnnotation
            // 
            resources.ApplyResources(this._lblAnnotation, "_lblAnnotation");
            this._lblAnnotation.Name = "_lblAnnotation";
            // 
            // _lblRelevantOccurences1
            // 
            resources.ApplyResources(this._lblRelevantOccurences1, "_lblRelevantOccurences1");
            this._lblRelevantOccurences1.Name = "_lblRelevantOccurences1";
            // 
            // _bsDiabetes
            // 
            this._bsDiabetes.DataSource = typeof(Dorrezo.Evlerio.Services.Dmp.Contract.DmpDocumentationDiabetes);
            // 
            // DmpRelevantOccurencesDiabetesControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gbxRelevantOccurencesDiabetes);
            this.Name = "DmpRelevantOccurencesDiabetesControl";
            this._gbxRelevantOccurencesDiabetes.ResumeLayout(false);
            this._gbxRelevantOccurencesDiabetes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsDiabetes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox _gbxRelevantOccurencesDiabetes;
        private System.Windows.Forms.Label _lblRelevantOccurences1;
        private System.Windows.Forms.Label _lblAnnotation;
        private System.Windows.Forms.Label _lblHypoglycemiaSinceLastDocumentation;
        private System.Windows.Forms.TextBox _txtHypoglycemiaSinceLastDocumentation;
        private System.Windows.Forms.CheckBox _chkHeartAttack;
        private System.Windows.Forms.CheckBox _chkAmputation;
        private System.Windows.Forms.CheckBox _chkBlindness;
        private System.Windows.Forms.CheckBox _chkNephriticSubstituteTherapy;
        private System.Windows.Forms.CheckBox _chkNoMentionedOccurrences;
        private System.Windows.Forms.TextBox _txtClinicalTreatmentsSinceLastDocumentation;
        private System.Windows.Forms.Label _lblClinicalTreatmentsSinceLastDocumentation;
        private System.Windows.Forms.TextBox _txtClinicalTreatmentsHbA1cSinceLastDocumentation;
        private System.Windows.Forms.Label _lblClinicalTreatmentsHbA1cSinceLastDocumentation;
        private System.Windows.Forms.Label _lblInfo;
        private System.Windows.Forms.BindingSource _bsDiabetes;
        private System.Windows.Forms.CheckBox _chkStroke;
    }
}
