/*
 * Supplies the DiGA variant of the medication search child window. Each of its three panel
 * properties creates its DiGA control on first access and keeps it in the base class's store
 * field. The package data request view is the same object as the search input control.
 */
using System.Windows.Forms;
using Dorrezo.Evlerio.Win;
using System.ComponentModel;
using Dorrezo.Evlerio.Module.Medication.Presenter;
using Dorrezo.Evlerio.Beo.Text;
using Dorrezo.Evlerio.Module.Medication.Model;
using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;
using Dorrezo.Common.Services;

namespace Dorrezo.Evlerio.Module.Medication.Search
{
    internal class DiGaSearchChildWindowCatalog : AbstractMedicamentSearchChildWindow
    {
        private System.ComponentModel.IContainer components;

        public DiGaSearchChildWindowCatalog()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Created once and reused, so later reads return the stored control and the request view
        /// below sees the same instance.
        /// </summary>
        public override SearchInputControl SearchInputControl
        {
            get
            {
                if (SearchInputControlStore == null)
                {
                    SearchInputControlStore = new DiGaSearchInputControlCatalog();
                }
                return SearchInputControlStore;
            }
        }

        /// <summary>
        /// Uses an as-cast, so it yields null whenever the stored input control is not a
        /// DiGaSearchInputControlCatalog.
        /// </summary>
        public override IPackageDataRequestView PackageDataRequestView
        {
            get
            {
                return SearchInputControl as DiGaSearchInputControlCatalog;
            }
        }


        public override SearchResultDetailsControl SearchResultDetailsControl
        {
            get
            {
                // Replaces the store not only when it is empty but also when it holds a control of
                // another type, so this getter only ever returns a DiGASearchResultDetailsControl.
                if (SearchResultDetailsControlStore == null || !(SearchResultDetailsControlStore is DiGASearchResultDetailsControl))
                {
                    SearchResultDetailsControlStore = new DiGASearchResultDetailsControl();
                }
                return SearchResultDetailsControlStore;
            }
        }
        public override SearchResultsControl SearchResultsControl
        {
            get
            {
                // Same replacement rule as the details control: any non-DiGA results control in
                // the store is dropped and a new one is created.
                if (SearchResultsControlStore == null || !(SearchResultsControlStore is DiGASearchResultsControl))
                {
                    SearchResultsControlStore = new DiGASearchResultsControl();
                }
                return SearchResultsControlStore;
            }
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on explicit disposal, not when called with
            // disposing false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MedicamentSearchChildWindowCatalog));
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // panelSearchResults
            // 
            resources.ApplyResources(this.panelSearchResults, "panelSearchResults");
            // 
            // panelSearchResultDetails
            // 
            resources.ApplyResources(this.panelSearchResultDetails, "panelSearchResultDetails");
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "MedicamentSearchChildWindowCatalog";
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
        #endregion
    }
}
