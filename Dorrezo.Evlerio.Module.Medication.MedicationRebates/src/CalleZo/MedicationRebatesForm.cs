namespace Dorrezo.Evlerio.Module.Medication.MedicationRebates.CalleZo
{
	using System.ComponentModel;
	using System.Windows.Forms;
	using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;
	using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
	using Dorrezo.Evlerio.Services.Medication.MedicationRebates.Contract;
	using Dorrezo.Evlerio.Client.UI;
	using Dorrezo.Evlerio.Services.Medication;
	using Dorrezo.Evlerio.Client;
	using SR = Dorrezo.Evlerio.Module.Medication.MedicationRebates.SR;

	/// <summary>
	/// Implementation of the Medication Rebates Base Form for VALRODEX BW
	/// </summary>
	[ToolboxItem(false)]
    public partial class MedicationRebatesForm : AbstractMedicationRebatesForm
	{

		/// <summary>
		/// Initializes a new instance of the <see cref="MedicationRebatesForm"/> class.
		/// </summary>
		public MedicationRebatesForm()
		{
			// Parameterless form for the designer; no initial package is passed to the base.
			this.InitializeComponent();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="MedicationRebatesForm"/> class.
		/// </summary>
		/// <param name="initialPackage"></param>
		public MedicationRebatesForm(PackageData initialPackage)
			: base(initialPackage)
		{
			// The base receives the initial package before the designer builds the panels.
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
			// This presenter needs no contract or cost center; its hints depend only on drug
			// category and results.
			return new RebatesViewPresenter(rebatesView, catalogsService);
		}

		/// <summary>
		/// Initializes the custom controls displayed in the user controls panels.
		/// </summary>
		protected override void InitCustomControls()
		{
			// A logo resource is passed as the third argument where other contracts pass a
			// contract name.
			InitCustomControls(new AtcSubstitutionControl(), new InitialPackageControl(), SR.LogoAOKBAWUEHZV);
		}
	}
}
