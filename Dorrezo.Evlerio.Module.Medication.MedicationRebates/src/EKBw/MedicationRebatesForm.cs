/*
 * Hooks this contract into the shared rebates dialog. It returns this namespace's presenter from
 * CreatePresenter and passes a new grid, package panel and title to the base form through
 * InitCustomControls. InitializeComponent applies resources to the inherited logo, panels and
 * picture box.
 */
using System.Windows.Forms;
using System.ComponentModel;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;

using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.UI;

using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using Dorrezo.Evlerio.Services.Medication.MedicationRebates.Contract;


namespace Dorrezo.Evlerio.Module.Medication.MedicationRebates.EKBw
{
    [ToolboxItem(false)]
    public class MedicationRebatesForm : AbstractMedicationRebatesForm
    {
        /// <summary>
        /// Designer container released in Dispose when it is set.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Constructors

        /// <summary>
        /// Resource layout only; the base form gets no initial package.
        /// </summary>
        public MedicationRebatesForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The package is handed to the base form first, then resources are applied.
        /// </summary>
        public MedicationRebatesForm(PackageData initialPackage)
        : base(initialPackage)
        {
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// Creates a new presenter for the given view and catalog service each time.
        /// </summary>
        protected override AbstractRebatesViewPresenter CreatePresenter(IRebatesView rebatesView, ICatalogsService catalogsService)
        {
            return new RebatesViewPresenter(rebatesView, catalogsService);
        }

        /// <summary>
        /// The title text here matches the literal title returned by this namespace's presenter.
        /// </summary>
        protected override void InitCustomControls()
        {
            InitCustomControls(
                new AtcSubstitutionControl(),
                new InitialPackageControl(),
                "Ersatzkassen Baden-Württemberg Hausarztvertrag"
            );
        }

        /// <summary>
        /// Base disposal runs on every path.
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
        /// BeginInit and EndInit bracket the picture box setup. The logo alignment is set before
        /// its resources are applied.
        /// </summary>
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

        #endregion

    }

}
