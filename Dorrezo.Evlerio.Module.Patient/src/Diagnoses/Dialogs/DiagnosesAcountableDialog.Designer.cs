namespace Dorrezo.Evlerio.Module.Patient.Diagnoses.Dialogs
{
    public partial class DiagnosesAcountableDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiagnosesAcountableDialog));
            this.pbWait = new System.Windows.Forms.ProgressBar();
            this.BtnPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            // 
            // BtnPanel
            // 
            this.BtnPanel.Controls.Add(this.pbWait);
            resources.ApplyResources(this.BtnPanel, "BtnPanel");
            // 
            // pbWait
            // 
            resources.ApplyResources(this.pbWait, "pbWait");
            this.pbWait.Name = "pbWait";
            this.pbWait.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // DiagnosesAcountableDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DiagnosesAcountableDialog";
            this.BtnPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ProgressBar pbWait;
    }
}
