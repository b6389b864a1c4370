/*
 * Substitution grid for this contract built on the shared base control. Its overrides show the
 * package amount, copayment and priscuslist columns, leave rows unstyled and give no sources hint.
 * The rest of the layout comes from resources in InitializeComponent.
 */
using Infragistics.Win.UltraWinGrid;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Medication.MedicationRebates.BkkVagBw
{
    [ToolboxItem(false)]
    internal class AtcSubstitutionControl : AbstractAtcSubstitutionControl
    {
        #region Fields

        /// <summary>
        /// Designer container; Dispose releases it only when it is set.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Constructor

        /// <summary>
        /// InitializeComponent runs after the base constructor, so the resources apply on top of
        /// the base grid.
        /// </summary>
        public AtcSubstitutionControl() : base()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        /// <summary>
        /// An empty string, not null, means no hint is displayed.
        /// </summary>
        protected override string GetSubstitutionSourcesHintText()
        {
            return string.Empty;
        }

        /// <summary>
        /// Clears Hidden on the three columns by key so they appear in the band.
        /// </summary>
        protected override void PostApplyPackagesStyle(UltraGridBand band)
        {
            band.Columns["packageamount"].Hidden = false;
            band.Columns["copayment"].Hidden = false;
            band.Columns["priscuslist"].Hidden = false;
        }

        /// <summary>
        /// No per-row styling is added.
        /// </summary>
        protected override void PostApplyPackagesStyle(UltraGridRow row)
        {
        }
               
        #endregion

        /// <summary>
        /// The base Dispose always runs.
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
        /// Layout values are read from the resource file under the "$this" key while layout is
        /// suspended.
        /// </summary>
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

        #endregion

    }

}
