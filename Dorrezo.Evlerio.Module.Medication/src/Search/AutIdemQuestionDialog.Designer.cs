using System.ComponentModel;

namespace Dorrezo.Evlerio.Module.Medication.Search
{
    partial class AutIdemQuestionDialog
    {
        private IContainer components = null;


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dorrezo.Evlerio.Module.Medication.Search.AutIdemQuestionDialog));
            this.SuspendLayout();
            // 
            // checkBoxSaveDecision
            // 
            resources.ApplyResources(this.checkBoxSaveDecision, "checkBoxSaveDecision");
            // 
            // AutIdemQuestionDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "AutIdemQuestionDialog";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
