namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.RelevantOccurences
{
    partial class DmpRelevantOccurencesAsthmaControl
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DmpRelevantOccurencesAsthmaControl));
            this._grpRelevantOccurencesAsthma = new System.Windows.Forms.GroupBox();
            this._txtAsthmaClinicalTreatments = new System.Windows.Forms.TextBox();
            this._lblClinicalEmergencyTreatmentCount = new System.Windows.Forms.Label();
            this._bsAsthma = new System.Windows.Forms.BindingSource(this.components);
            this._grpRelevantOccurencesAsthma.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsAsthma)).BeginInit();
            this.SuspendLayout();
            // 
            // _grpRelevantOccurencesAsthma
            // 
            resources.ApplyResources(this._grpRelevantOccurencesAsthma, "_grpRelevantOccurencesAsthma");
            this._grpRelevantOccurencesAsthma.Controls.Add(this._txtAsthmaClinicalTreatments);
            this._grpRelevantOccurencesAsthma.Controls.Add(this._lblClinicalEmergencyTreatmentCount);
            this._grpRelevantOccurencesAsthma.Name = "_grpRelevantOccurencesAsthma";
            this._grpRelevantOccurencesAsthma.TabStop = false;
            // 
            // _txtAsthmaClinicalTreatments
            // 
            resources.ApplyResources(this._txtAsthmaClinicalTreatments, "_txtAsthmaClinicalTreatments");
            this._txtAsthmaClinicalTreatments.Name = "_txtAsthmaClinicalTreatments";
            this._txtAsthmaClinicalTreatments.TextChanged += new System.EventHandler(this._txtAsthmaClinicalTreatments_TextChanged);
            this._txtAsthmaClinicalTreatments.Validated += new System.EventHandler(this._txtAsthmaClinicalTreatments_Validated);
            // 
            // _lblClinicalEmergencyTreatmentCount
            // 
            resources.ApplyResources(this._lblClinicalEmergencyTreatmentCount, "_lblClinicalEmergencyTreatmentCount");
            this._lblClinicalEmergencyTreatmentCount.Name = "_lblClinicalEmergencyTreatmentCount";
            // 
            // _bsAsthma
            // 
            this._bsAsthma.DataSource = typeof(Dorrezo.Evlerio.Services.Dmp.Contract.DmpDocumentationAsthma);
            // 
            // DmpRelevantOccurencesAsthmaControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._grpRelevantOccurencesAsthma);
            this.Name = "DmpRelevantOccurencesAsthmaControl";
            this._grpRelevantOccurencesAsthma.ResumeLayout(false);
            this._grpRelevantOccurencesAsthma.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsAsthma)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox _grpRelevantOccurencesAsthma;
        private System.Windows.Forms.Label _lblClinicalEmergencyTreatmentCount;
        private System.Windows.Forms.BindingSource _bsAsthma;
        private System.Windows.Forms.TextBox _txtAsthmaClinicalTreatments;
    }
}
