/*
 * RvKbsBw variant of the substitution control: it shows no hint text for the substitution sources,
 * makes the package amount and agent amount columns visible in the packages band, and adds nothing
 * per row.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace Dorrezo.Evlerio.Module.Medication.MedicationRebates.RvKbsBw
{
    /// <summary>
    /// Base control for kind of drugs and their substitution sources.
    /// </summary>
    [ToolboxItem(false)]
    public class AtcSubstitutionControl : AbstractAtcSubstitutionControl
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Construct a new instance of this control.
        /// </summary>
        public AtcSubstitutionControl()
        {
            InitializeComponent();
        }
        
        /// <inheritdoc />
        protected override string GetSubstitutionSourcesHintText()
        {
            // An empty string, so no hint is offered for this contract.
            return string.Empty;
        }

        /// <inheritdoc />
        protected override void PostApplyPackagesStyle(UltraGridBand band)
        {
            band.Columns["packageamount"].Hidden = false;
            band.Columns["agentamount"].Hidden = false;
        }

        /// <summary>
        /// Left empty without calling the base, so no row-level styling is added here.
        /// </summary>
        protected override void PostApplyPackagesStyle(UltraGridRow row)
        {
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AtcSubstitutionControl));
            this.SuspendLayout();
            // 
            // AtcSubstitutionControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "AtcSubstitutionControl";
            this.ResumeLayout(false);
        }
    }
}
