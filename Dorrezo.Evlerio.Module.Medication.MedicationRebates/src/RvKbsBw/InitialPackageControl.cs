/*
 * RvKbsBw variant of the initial package control that adds no behaviour; it only applies its own
 * resources to the inherited labels and to itself.
 */
using System.ComponentModel;

namespace Dorrezo.Evlerio.Module.Medication.MedicationRebates.RvKbsBw
{
    /// <summary>
    /// This control displays information about an initial package.
    /// </summary>
    [ToolboxItem(false)]
    public class InitialPackageControl : AbstractInitialPackageControl
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Construct a new instance of this services control.
        /// </summary>
        public InitialPackageControl()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only resources are applied here, plus an empty Tag on labelText.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InitialPackageControl));
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            // 
            // labelText
            // 
            resources.ApplyResources(this.labelText, "labelText");
            this.labelText.Tag = "";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            // 
            // InitialPackageControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "InitialPackageControl";
            this.ResumeLayout(false);
        }
    }
}
