/*
 * Summary control with no content of its own: it only creates its component container and sets
 * font-based auto-scaling.
 */
namespace Dorrezo.Evlerio.Module.Medication.MedicationStatistics
{
    using System.ComponentModel;
    using System.Security.Permissions;
    using System.Windows.Forms;
    using Dorrezo.Evlerio.Services.Medication.MedicationStatistics.Contract;

    [ToolboxItem( false )]
    public class EmptySummaryControl : AbstractSummaryControl
    {
        private System.ComponentModel.IContainer components;

        public EmptySummaryControl()
        {
            InitializeComponent();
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
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
