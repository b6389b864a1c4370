/*
 * ATC parts control that keeps the inherited grid with a white background and ignores any data
 * passed to Load, so the grid shown is always empty.
 */
namespace Dorrezo.Evlerio.Module.Medication.MedicationStatistics
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Security.Permissions;
    using System.Windows.Forms;
    using Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract;

    [ToolboxItem( false )]
    public class EmptyAtcPartsControl : AbstractAtcPartsControl, IAtcPartsControl
    {
        private IContainer components;

        public EmptyAtcPartsControl()
        {
            InitializeComponent();
        }

        void IAtcPartsControl.Load(AtcPartCollection items)
        {
            // Intentionally left empty.
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && ( components != null ))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGrid
            // 
            appearance1.BackColor = Color.White;
            this.ultraGrid.DisplayLayout.Appearance = appearance1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "EmptyAtcPartsControl";
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
