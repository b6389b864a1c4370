using System.ComponentModel;
using Infragistics.Win.UltraWinToolbars;

namespace Dorrezo.Evlerio.Module.Patient.PD.Search
{
    /// <summary>
    /// Simple input control for PD search.
    /// </summary>
    [ToolboxItem(false)]
    public class PDSearchSimpleInputControl : Dorrezo.Evlerio.Win.SearchSimpleInputControl
    {
        /// <summary>
        /// The container for design time.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Constructor.
        /// </summary>
        public PDSearchSimpleInputControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up all resources.
        /// </summary>
        /// <param name="disposing">True dispose all controls and components.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PDSearchSimpleInputControl));
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
            // 
            // PDSearchSimpleInputControl
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "PDSimpleInputControl";
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
