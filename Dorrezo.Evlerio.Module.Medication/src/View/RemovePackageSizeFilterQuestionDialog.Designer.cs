using System;
using System.Windows.Forms;


namespace Dorrezo.Evlerio.Module.Medication.View
{
    partial class RemovePackageSizeFilterQuestionDialog
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dorrezo.Evlerio.Module.Medication.View.RemovePackageSizeFilterQuestionDialog));
            this.SuspendLayout();
            // 
            // labelDecision
            // 
            resources.ApplyResources(this.labelDecision, "labelDecision");
            // 
            // checkBoxSaveDecision
            // 
            resources.ApplyResources(this.checkBoxSaveDecision, "checkBoxSaveDecision");
            // 
            // RemovePackageSizeFilterQuestionDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "RemovePackageSizeFilterQuestionDialog";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region IDisposable members

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #endregion
    }
}
