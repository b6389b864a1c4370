namespace Dorrezo.Evlerio.Module.Medication.MedicationStatistics.CALLEZO
{
    using System.ComponentModel;
    using System.Drawing;

    using Infragistics.Win;
    using Infragistics.Win.AppStyling;
    using Infragistics.Win.UltraWinGrid;

    public partial class AtcPartsControl
    {
        #region Designer Members

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance ultraGridAppearance = new Infragistics.Win.Appearance();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGrid
            // 
            ultraGridAppearance.BackColor = System.Drawing.Color.White;
            this.ultraGrid.DisplayLayout.Appearance = ultraGridAppearance;
            this.ultraGrid.Size = new System.Drawing.Size(153, 154);
            // 
            // AtcPartsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "AtcPartsControl";
            this.Size = new System.Drawing.Size(153, 154);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).EndInit();
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components;
        #endregion
    }
}
