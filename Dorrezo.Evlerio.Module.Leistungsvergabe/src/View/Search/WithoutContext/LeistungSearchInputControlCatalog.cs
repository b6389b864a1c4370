/*
 * Fills the side bar of a catalogue search input with two search masks, a simple search and the
 * catalogue tree browser, each registered by key, caption and control type.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.Search.WithoutContext
{
    [ToolboxItem(false)]
    public class LeistungSearchInputControlCatalog : SearchInputControl
    {
        private IContainer components = null;

        public LeistungSearchInputControlCatalog()
        {
            InitializeComponent();

            //Seitenleiste mit den einzelnen Suchmasken
            this.AddSearchInput("simpleSearch", SR.Search, typeof(LeistungSearchSimpleInputControl));
            // Registers LeistungSearchCatalogInputControlCatalog, whose InitCustomContent builds
            // the chapter tree.
            this.AddSearchInput("catalogSearch", SR.Catalogue, typeof(LeistungSearchCatalogInputControlCatalog));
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LeistungSearchInputControlCatalog));
            ((ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "LeistungSearchInputControlCatalog";
            ((ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
