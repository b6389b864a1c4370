namespace Dorrezo.Evlerio.Module.Patient.Diagnoses.Dialogs
{
    partial class PermanentDiagnosesBlockActivationDialog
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
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Size = new System.Drawing.Size(684, 338);
            // 
            // BtnPanel
            // 
            this.BtnPanel.Size = new System.Drawing.Size(539, 36);
            // 
            // PermanentDiagnosesBlockActivationDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(708, 386);
            this.Name = "PermanentDiagnosesBlockActivationDialog";
            this.Text = "Übernahme regelhaft behandlungsrelevanter Dauerdiagnosen";
            this.ResumeLayout(false);

        }
    }
}
