/*
 * Substitution grid for this contract based on the shared control. Its overrides show the package
 * amount, copayment and fixed price columns, add no row styling and give no sources hint. The
 * resource layout is applied in InitializeComponent.
 */
using Infragistics.Win.UltraWinGrid;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Medication.MedicationRebates.IkkClBwHzv
{
    [ToolboxItem(false)]
    internal class AtcSubstitutionControl : AbstractAtcSubstitutionControl
    {
        #region Fields

        /// <summary>
        /// Designer container released in Dispose when it is set.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Constructor

        /// <summary>
        /// The base grid is built first, then the resources are applied.
        /// </summary>
        public AtcSubstitutionControl() : base()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        /// <summary>
        /// An empty string means no hint appears.
        /// </summary>
        protected override string GetSubstitutionSourcesHintText()
        {
            return string.Empty;
        }

        /// <summary>
        /// This contract shows fixedprice in place of the priscuslist or agentamount columns used
        /// by the other contracts.
        /// </summary>
        protected override void PostApplyPackagesStyle(UltraGridBand band)
        {
            band.Columns["packageamount"].Hidden = false;
            band.Columns["copayment"].Hidden = false;
            band.Columns["fixedprice"].Hidden = false;
        }

        /// <summary>
        /// No per-row changes are made.
        /// </summary>
        protected override void PostApplyPackagesStyle(UltraGridRow row)
        {
        }
               
        #endregion

        /// <summary>
        /// The base Dispose runs on all paths.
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
        /// Layout values come from the "$this" resource key while layout is suspended.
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
