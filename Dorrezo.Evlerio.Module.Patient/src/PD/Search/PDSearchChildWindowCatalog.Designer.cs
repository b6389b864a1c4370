using System.ComponentModel;
using Infragistics.Win.UltraWinToolbars;

namespace Dorrezo.Evlerio.Module.Patient.PD.Search
{
    /// <summary>
    /// Child window for PD search module.
    /// </summary>
    [ToolboxItem(false)]
    public class PDSearchChildWindowCatalog : Dorrezo.Evlerio.Win.SearchChildWindow
    {
        /// <summary>
        /// The container for design time.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Constructor.
        /// </summary>
        public PDSearchChildWindowCatalog()
        {
            InitializeComponent();

            SearchInputControlType = typeof(PDSearchInputControlCatalog);
            SearchResultsControlType = typeof(PDSearchResultsControlCatalog);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PDSearchChildWindowCatalog));
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
            // 
            // PDSearchChildWindowCatalog
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "PDSearchChildWindowCatalog";
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
