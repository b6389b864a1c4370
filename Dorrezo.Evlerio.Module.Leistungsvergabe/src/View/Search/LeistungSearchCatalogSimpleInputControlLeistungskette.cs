/*
 * A search input control with no logic of its own. InitializeComponent only applies its resources,
 * names it and forces toolbar settings serialization, and LeistungSearchInputControlLeistungskette
 * hosts it as its surgery tab.
 */
using System.ComponentModel;

using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.Search
{
    [ToolboxItem(false)]
    public class LeistungSearchCatalogSimpleInputControlLeistungskette : SearchSimpleInputControl
    {
        private System.ComponentModel.IContainer components;

        #region Constructor and Initialization

        public LeistungSearchCatalogSimpleInputControlLeistungskette()
        {
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on Dispose(true), and the base is always
            // called.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LeistungSearchCatalogSimpleInputControlLeistungskette));
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "LeistungSearchCatalogSimpleInputControlLeistungskette";
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
