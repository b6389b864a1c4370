using System.Diagnostics.CodeAnalysis;

namespace Dorrezo.Evlerio.Module.Aid.View.Surgery
{
    internal partial class AidSearchCatalogInputControlSurgery
    {
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(ultraTreeCatalog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ultraToolbarsManager)).BeginInit();
            SuspendLayout();
            // 
            // ultraToolbarsManager
            // 
            ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
            // 
            // AidSearchCatalogInputControlSurgery
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            Name = "AidSearchCatalogInputControlSurgery";
            ((System.ComponentModel.ISupportInitialize)(ultraTreeCatalog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ultraToolbarsManager)).EndInit();
            ResumeLayout(false);

        }
    }
}
