namespace Dorrezo.Evlerio.Module.Patient.Diagnoses.Dialogs
{
    partial class DiagnosisDialog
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiagnosisDialog));
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            // 
            // BtnPanel
            // 
            resources.ApplyResources(this.BtnPanel, "BtnPanel");
            // 
            // DiagnosisDialog
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "DiagnosisDialog";
            this.ResumeLayout(false);
        }
    }
}
