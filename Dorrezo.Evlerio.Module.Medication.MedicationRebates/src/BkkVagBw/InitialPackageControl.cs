/*
 * Package panel for this contract. It adds no behaviour, only the inherited labels' text and
 * layout from the resource file.
 */
using System.Windows.Forms;
using System.ComponentModel;

using Dorrezo.Evlerio.Client;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;

namespace Dorrezo.Evlerio.Module.Medication.MedicationRebates.BkkVagBw
{
    [ToolboxItem(false)]
    public class InitialPackageControl : AbstractInitialPackageControl
    {
        /// <summary>
        /// Designer container released in Dispose when it is set.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The labels must exist from the base constructor before their resources are applied.
        /// </summary>
        public InitialPackageControl()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Base disposal runs whether or not there is a container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer

        /// <summary>
        /// Resource keys match the inherited label field names.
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

        #endregion

    }
}
