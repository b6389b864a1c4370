/*
 * Adjusts which columns of the packages grid are visible, based on whether the contract is an HzV
 * contract and which software functions it grants the cost center. The two fields set by the
 * constructor feed the band override, which recomputes the visibility of five columns, while the
 * row override leaves rows unchanged.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using Dorrezo.Evlerio.Services.Medication.MedicationRebates.Contract;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Module.Medication.MedicationRebates.AllOthers
{
	/// <summary>
	/// Implementation of the ATC & Substitution Options Control for all other contracts
	/// </summary>
	[ToolboxItem(false)]
	public partial class AtcSubstitutionControl : AbstractAtcSubstitutionControl
	{
		private CostCenterBase _CostCenter;
		private GeneralContractInformation _Contract;

		/// <summary>
		/// Initializes a new instance of the <see cref="AtcSubstitutionControl" /> class.
		/// </summary>
		public AtcSubstitutionControl() : base() 
		{
			InitializeComponent();
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="AtcSubstitutionControl" /> class.
		/// </summary>
		public AtcSubstitutionControl(GeneralContractInformation icc, CostCenterBase costCenter)
			: base()
		{
			InitializeComponent();

			// Both fields stay null with the parameterless constructor, yet the band override
			// reads _Contract directly, so styling expects a contract from this constructor.
			this._Contract = icc;
			this._CostCenter = costCenter;
		}

		#region Protected Methods
		protected override string GetSubstitutionSourcesHintText()
		{
			return string.Empty;
		}

		protected override void PostApplyPackagesStyle(Infragistics.Win.UltraWinGrid.UltraGridBand band)
		{
			band.Columns["packageamount"].Hidden = false;
			band.Columns["agentamount"].Hidden = false;
			// Non-HzV contracts always show this column; HzV contracts show it only when VSST854
			// is granted.
			band.Columns["priscuslist"].Hidden = (_Contract.IsHzVContract && !_Contract.HzVContract.hasSoftwareFunction(_CostCenter, "VSST854"));
			// Copayment is shown only for HzV contracts that have VSST858 or lack VSST855. For
			// example, an HzV contract lacking VSST855 shows copayment but hides fixedprice, and
			// every non-HzV contract hides copayment.
			band.Columns["copayment"].Hidden = !((_Contract.IsHzVContract && _Contract.HzVContract.hasSoftwareFunction(_CostCenter, "VSST858")) || (_Contract.IsHzVContract && !_Contract.HzVContract.hasSoftwareFunction(_CostCenter, "VSST855")));
			band.Columns["fixedprice"].Hidden = (_Contract.IsHzVContract && !_Contract.HzVContract.hasSoftwareFunction(_CostCenter, "VSST855"));
		}

		protected override void PostApplyPackagesStyle(Infragistics.Win.UltraWinGrid.UltraGridRow row)
		{
		}
		#endregion
	}
}
