namespace Dorrezo.Evlerio.Module.Medication.MedicationRebates.AllOthers
{
	using System.Windows.Forms;
	using Dorrezo.Evlerio.Beo.ContractManagement;
	using Dorrezo.Evlerio.Client;
	using Dorrezo.Evlerio.Security;
	using Dorrezo.Evlerio.Services.Medication;

	/// <summary>
	/// Implementation of the Initial Package Search Control for all other contracts
	/// </summary>
	public partial class InitialPackageControl : AbstractInitialPackageControl
	{
		private CostCenterBase _CostCenter;
		private GeneralContractInformation _Contract;

		/// <summary>
		/// Initializes a new instance of the <see cref="InitialPackageControl"/> class.
		/// </summary>
		public InitialPackageControl()
		{
			// The parameterless constructor leaves contract and cost center null.
			InitializeComponent();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="InitialPackageControl"/> class.
		/// </summary>
		/// <param name="icc"></param>
		/// <param name="costCenter"></param>
		public InitialPackageControl(GeneralContractInformation icc, CostCenterBase costCenter)
			: base()
		{
			// The contract and cost center are stored only after the designer labels are built,
			// and nothing in this class reads them yet.
			InitializeComponent();

			_Contract = icc;
			_CostCenter = costCenter;
		}
	}
}
