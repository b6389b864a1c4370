using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using Dorrezo.Evlerio.Services.Medication.MedicationRebates.Contract;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;

namespace Dorrezo.Evlerio.Module.Medication.MedicationRebates.RvKbsBw
{
    /// <summary>
    /// A specialized medication rebates form for rv kbs bw project.
    /// </summary>
    [ToolboxItem(false)]
    public class MedicationRebatesForm : AbstractMedicationRebatesForm
    {
        private System.ComponentModel.IContainer components = null;

        public MedicationRebatesForm()
        {
            InitializeComponent();
        }

        /// <inheritdoc />
        public MedicationRebatesForm(PackageData initialPackage)
            : base(initialPackage)
        {
            InitializeComponent();
        }

        /// <inheritdoc />
        protected override AbstractRebatesViewPresenter CreatePresenter(IRebatesView rebatesView, ICatalogsService catalogsService)
        {
            return new RebatesViewPresenter(rebatesView, catalogsService);
        }

        /// <inheritdoc />
        protected override void InitCustomControls()
        {
            InitCustomControls(new AtcSubstitutionControl(), new InitialPackageControl(), "Deutsche Rentenversicherung Knappschaft Bahn-See Baden-Württemberg hausarztzentrierte Versorgung");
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MedicationRebatesForm));
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHausarztPlus)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxRebatesLogo
            // 
            appearance1.ImageHAlign = Infragistics.Win.HAlign.Right;
            appearance1.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.pictureBoxRebatesLogo.Appearance = appearance1;
            resources.ApplyResources(this.pictureBoxRebatesLogo, "pictureBoxRebatesLogo");
            // 
            // substitutionControlPanel
            // 
            resources.ApplyResources(this.substitutionControlPanel, "substitutionControlPanel");
            // 
            // initialPackageControlPanel
            // 
            resources.ApplyResources(this.initialPackageControlPanel, "initialPackageControlPanel");
            // 
            // pictureBoxHausarztPlus
            // 
            resources.ApplyResources(this.pictureBoxHausarztPlus, "pictureBoxHausarztPlus");
            // 
            // MedicationRebatesForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "MedicationRebatesForm";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHausarztPlus)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
