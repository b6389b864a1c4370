namespace Dorrezo.Evlerio.Module.Medication.MedicationRebates.BkkIxdalinFaBw
{
	using System.ComponentModel;
	using System.Windows.Forms;
	using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;
	using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
	using Dorrezo.Evlerio.Services.Medication.MedicationRebates.Contract;
	using Dorrezo.Evlerio.Client.UI;
	using Dorrezo.Evlerio.Services.Medication;

	/// <summary>
	/// Implementation of the Medication Rebates Base Form for BKK Ixdalin BW - Facharztvertrag
	/// </summary>
	[ToolboxItem(false)]
    public partial class MedicationRebatesForm : AbstractMedicationRebatesForm
	{

		/// <summary>
		/// Initializes a new instance of the <see cref="MedicationRebatesForm"/> class.
		/// </summary>
		public MedicationRebatesForm()
		{
			// Parameterless form for the designer; it passes no initial package to the base.
			this.InitializeComponent();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="MedicationRebatesForm"/> class.
		/// </summary>
		/// <param name="initialPackage"></param>
		public MedicationRebatesForm(PackageData initialPackage)
			: base(initialPackage)
		{
			// The base receives the initial package before the labels and panels from the designer
			// exist.
			this.InitializeComponent();
		}

		/// <summary>
		/// Creates the presenter instance used for this rebates view.
		/// </summary>
		/// <param name="rebatesView">Instance of the rebates view interface</param>
		/// <param name="catalogsService">Instance of the catalogs service</param>
		/// <returns>Instance of the created presenter</returns>
		protected override AbstractRebatesViewPresenter CreatePresenter(IRebatesView rebatesView, ICatalogsService catalogsService)
		{
			// This presenter takes no contract or cost center, so its title and hint checks never
			// depend on software functions.
			return new RebatesViewPresenter(rebatesView, catalogsService);
		}

		/// <summary>
		/// Initializes the custom controls displayed in the user controls panels.
		/// </summary>
		protected override void InitCustomControls()
		{
			// This contract's fixed name is passed as the third argument, unlike the
			// contract-driven text used for other contracts.
			InitCustomControls(new AtcSubstitutionControl(), new InitialPackageControl(), "Ixdalin BKK Baden-Württemberg Facharztvertrag");
		}
	}
}
