namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.RelevantOccurences
{
    partial class DmpRelevantOccurencesCopdControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DmpRelevantOccurencesCopdControl));
            this._gbxRelevantOccurencesCopd = new System.Windows.Forms.GroupBox();
            this._txtCopdClinicalTreatments = new System.Windows.Forms.TextBox();
            this._lblClinicalTreatmentsSinceLastDocumentation = new System.Windows.Forms.Label();
            this._txtExacerbationsSinceLastDocumentation = new System.Windows.Forms.TextBox();
            this._lblExacerbationsSinceLastDocumentation = new System.Windows.Forms.Label();
            this._bsCopd = new System.Windows.Forms.BindingSource(this.components);
            this._gbxRelevantOccurencesCopd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsCopd)).BeginInit();
            this.SuspendLayout();
            // 
            // _gbxRelevantOccurencesCopd
            // 
            resources.ApplyResources(this._gbxRelevantOccurencesCopd, "_gbxRelevantOccurencesCopd");
            this._gbxRelevantOccurencesCopd.Controls.Add(this._txtCopdClinicalTreatments);
            this._gbxRelevantOccurencesCopd.Controls.Add(this._lblClinicalTreatmentsSinceLastDocumentation);
            this._gbxRelevantOccurencesCopd.Controls.Add(this._txtExacerbationsSinceLastDocumentation);
            this._gbxRelevantOccurencesCopd.Controls.Add(this._lblExacerbationsSinceLastDocumentation);
            this._gbxRelevantOccurencesCopd.Name = "_gbxRelevantOccurencesCopd";
            this._gbxRelevantOccurencesCopd.TabStop = false;
            // 
            // _txtCopdClinicalTreatments
            // 
            resources.ApplyResources(this._txtCopdClinicalTreatments, "_txtCopdClinicalTreatments");
            this._txtCopdClinicalTreatments.Name = "_txtCopdClinicalTreatments";
            this._txtCopdClinicalTreatments.TextChanged += new System.EventHandler(this._txt_TextChanged);
            this._txtCopdClinicalTreatments.Validated += new System.EventHandler(this._txtCopdClinicalTreatments_Validated);
            // 
            // _lblClinicalTreatmentsSinceLastDocumentation
            // 
            resources.ApplyResources(this._lblClinicalTreatmentsSinceLastDocumentation, "_lblClinicalTreatmentsSinceLastDocumentation");
            this._lblClinicalTreatmentsSinceLastDocumentation.Name = "_lblClinicalTreatmentsSinceLastDocumentation";
            // 
            // _txtExacerbationsSinceLastDocumentation
            // 
            resources.ApplyResources(this._txtExacerbationsSinceLastDocumentation, "_txtExacerbationsSinceLastDocumentation");
            this._txtExacerbationsSinceLastDocumentation.Name = "_txtExacerbationsSinceLastDocumentation";
            this._txtExacerbationsSinceLastDocumentation.TextChanged += new System.EventHandler(this._txt_TextChanged);
            this._txtExacerbationsSinceLastDocumentation.Validated += new System.EventHandler(this._txtExacerbationsSinceLastDocumentation_Validated);
            // 
            // _lblExacerbationsSinceLastDocumentation
            // 
            resources.ApplyResources(this._lblExacerbationsSinceLastDocumentation, "_lblExacerbationsSinceLastDocumentation");
            this._lblExacerbationsSinceLastDocumentation.Name = "_lblExacerbationsSinceLastDocumentation";
            // 
            // _bsCopd
            // 
            this._bsCopd.DataSource = typeof(Dorrezo.Evlerio.Services.Dmp.Contract.DmpDocumentationCopd);
            // 
            // DmpRelevantOccurencesCopdControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gbxRelevantOccurencesCopd);
            this.Name = "DmpRelevantOccurencesCopdControl";
            this._gbxRelevantOccurencesCopd.ResumeLayout(false);
            this._gbxRelevantOccurencesCopd.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsCopd)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox _gbxRelevantOccurencesCopd;
        private System.Windows.Forms.Label _lblExacerbationsSinceLastDocumentation;
        private System.Windows.Forms.TextBox _txtExacerbationsSinceLastDocumentation;
        private System.Windows.Forms.TextBox _txtCopdClinicalTreatments;
        private System.Windows.Forms.Label _lblClinicalTreatmentsSinceLastDocumentation;
        private System.Windows.Forms.BindingSource _bsCopd;
    }
}
