namespace Dorrezo.Evlerio.Module.Medication.MedicationRebates.AllOthers
{
	using System.ComponentModel;
	using System.Windows.Forms;
	using Dorrezo.Evlerio.Services.Medication.MedicamentPrescription.Contract;
	using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
	using Dorrezo.Evlerio.Services.Medication.MedicationRebates.Contract;
	using Dorrezo.Evlerio.Client.UI;
	using Dorrezo.Evlerio.Services.Medication;
	using Dorrezo.Evlerio.Security;
	using Dorrezo.Evlerio.Beo.ContractManagement;

	/// <summary>
	/// Implementation of the Medication Rebates Base Form for all other contracts
	/// </summary>
	[ToolboxItem(false)]
	public partial class MedicationRebatesForm : AbstractMedicationRebatesForm
	{

		/// <summary>
		/// Initializes a new instance of the <see cref="MedicationRebatesForm"/> class.
		/// </summary>
		public MedicationRebatesForm()
		{
			// Parameterless form for the designer; _Contract and _CostCenter are not set through
			// this path.
			this.InitializeComponent();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="MedicationRebatesForm"/> class.
		/// </summary>
		/// <param name="initialPackage"></param>
		/// <param name="costCenter"></param>
		/// <param name="identifyingName"></param>
		public MedicationRebatesForm(PackageData initialPackage, CostCenterBase costCenter, string identifyingName)
			: base(initialPackage, costCenter, identifyingName)
		{
			// The base constructor takes the cost center and identifying name, and the base's
			// _Contract and _CostCenter feed the presenter and controls.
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
			// Contract and cost center are passed along so the presenter can gate hints on
			// software functions.
			return new RebatesViewPresenter(rebatesView, catalogsService, _Contract, _CostCenter);
		}

		/// <summary>
		/// Initializes the custom controls displayed in the user controls panels.
		/// </summary>
		protected override void InitCustomControls()
		{
			// With no contract, the name falls back to an empty string, but both controls still
			// get the null contract and would fail when styling the grid.
			InitCustomControls(new AtcSubstitutionControl(_Contract, _CostCenter), new InitialPackageControl(_Contract, _CostCenter), _Contract != null ? _Contract.ContractName : string.Empty);
		}
	}
}
