namespace Dorrezo.Evlerio.Module.Medication.MedicationStatistics
{
    partial class SummaryView
    {
        #region Designer Members

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxContent
            // 
            this.groupBoxContent.Size = new System.Drawing.Size(881, 405);
            this.groupBoxContent.Text = "Übersicht";
            // 
            // panelContent
            // 
            this.panelContent.Size = new System.Drawing.Size(875, 386);
            // 
            // SummaryView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SummaryView";
            this.groupBoxContent.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
