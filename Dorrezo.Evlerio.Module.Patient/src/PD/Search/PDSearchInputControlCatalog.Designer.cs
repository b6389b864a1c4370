using System.ComponentModel;
using Infragistics.Win.UltraWinToolbars;

namespace Dorrezo.Evlerio.Module.Patient.PD.Search
{
    /// <summary>
    /// Input control for PD search module.
    /// </summary>
    [ToolboxItem(false)]
    public class PDSearchInputControlCatalog : Dorrezo.Evlerio.Win.SearchInputControl
    {
        /// <summary>
        /// The container for design time.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Constructor.
        /// </summary>
        public PDSearchInputControlCatalog()
        {
            InitializeComponent();
            AddSearchInput("surgerySearch", SR.PDSearchInputControlCatalog_Title, typeof(PDSearchSimpleInputControl));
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PDSearchInputControlCatalog));
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
            // 
            // PDSearchInputControlCatalog
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "PDSearchInputControlCatalog";
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
