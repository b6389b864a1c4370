/*
 * Supplies the formula variant of the medication search child window. The search input control is
 * created once, kept in the base store, and also serves as the package data request view.
 * GetPackages turns a list of formula texts into package rows typed as FormulaText.
 */
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Text;
using Dorrezo.Evlerio.Module.Medication.Model;
using Dorrezo.Evlerio.Module.Medication.Presenter;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;
using Dorrezo.Evlerio.Win;
using System.Collections.Generic;
namespace Dorrezo.Evlerio.Module.Medication.Search
{
    internal class MedicamentSearchChildWindowFormula : AbstractMedicamentSearchChildWindow
    {
        private System.ComponentModel.IContainer components;

        #region constructor & destructor

        public MedicamentSearchChildWindowFormula()
        {
            InitializeComponent();
        }


        #endregion
        /// <summary>
        /// Created on first access; a store that is already filled is returned unchanged, whatever
        /// its type.
        /// </summary>
        public override SearchInputControl SearchInputControl
        {
            get
            {
                if (SearchInputControlStore == null)
                {
                    SearchInputControlStore = new MedicamentSearchInputControlFormula();
                }
                return SearchInputControlStore;
            }
        }

        public override IPackageDataRequestView PackageDataRequestView
        {
            get
            {
                // Uses an as-cast, so it yields null when the stored input control is not a
                // MedicamentSearchInputControlFormula.
                return SearchInputControl as MedicamentSearchInputControlFormula;
            }
        }

        #region create PackageData-list over FormulaTexts

        /// <summary>
        /// Maps each text to one package: Data to Name, TextDataId to MedicamentID, Short to PCN
        /// and Description to CompanyName. For example, three texts give three packages.
        /// </summary>
        public PackageDataResult GetPackages(List<TextData> list)
        {

            PackageDataResult result = new PackageDataResult();

            if (list != null && list.Count > 0)
            {
                foreach (var item in list)
                {
                    PackageData pData = new PackageData();
                    pData.Name = item.Data;
                    pData.MedicamentID = item.TextDataId;
                    pData.PCN = item.Short;
                    pData.CompanyName = item.Description;
                    pData.SetPrescriptionPackageType(PrescriptionPackageType.FormulaText);
                    result.Add(pData);

                }
                // Success is set only when at least one text was given; a null or empty list
                // returns an empty result with Successful left at its initial value.
                result.Successful = true;
            }
            return result;
        }

        #endregion
        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when disposing explicitly.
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
