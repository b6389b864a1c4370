/*
 * Presenter for the generic contract case that sets a fixed title and, after the base load, may
 * show the local text reports attached to substitutions. A Yes answer to a question turns the load
 * result into false. The contract and cost center passed by the form decide, for HzV contracts,
 * whether this check runs at all.
 */
namespace Dorrezo.Evlerio.Module.Medication.MedicationRebates.AllOthers
{
	using System;
	using System.Windows.Forms;
	using Dorrezo.Evlerio.Client;
	using Dorrezo.Evlerio.Client.UI;
	using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
	using Dorrezo.Evlerio.Services.Medication.MedicationRebates.Contract;
	using Dorrezo.Evlerio.Beo.ContractManagement;
	using Dorrezo.Evlerio.Security;
	using Dorrezo.Evlerio.Services.Medication;

	/// <summary>
	/// Impolementation of the Rebates View Presenter for all other contracts
	/// </summary>
	public class RebatesViewPresenter : AbstractRebatesViewPresenter
	{
		private CostCenterBase _CostCenter;
		private GeneralContractInformation _Contract;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="RebatesViewPresenter"/> class.
		/// </summary>
		/// <param name="rebatesView">Instance of the View object.</param>
		/// <param name="catalogService">Instance of a Service for Catalogue.</param>
		public RebatesViewPresenter(
			IRebatesView rebatesView,
			ICatalogsService catalogService,
			GeneralContractInformation icc,
			CostCenterBase costCenter)
			: base(rebatesView, catalogService)
		{
			_CostCenter = costCenter;
			_Contract = icc;
		}

		protected override string GetRebatesViewTitle()
		{
			return "rationale Pharmakotherapie";
		}

		protected override bool PostLoad()
		{
			bool result = base.PostLoad();

			// The check runs only if all of these hold: substitutions exist, the contract is not
			// an HzV contract lacking VSST541, the initial package category is exactly Orange, Rot
			// or Keine, and the first result has data. Non-HzV contracts always pass the contract
			// test.
			if (_Substitutions != null && 
				!(_Contract.IsHzVContract && !_Contract.HzVContract.hasSoftwareFunction(_CostCenter, "VSST541")) &&
				(_InitialPackage.DrugCategory == "Orange" ||
					_InitialPackage.DrugCategory == "Rot" ||
					_InitialPackage.DrugCategory == "Keine") &&
				_Substitutions.Count > 0 &&
				_Substitutions[0].HasData)
			{
				//Check for TextReports
				foreach (SubstitutionResult substitutionResult in _Substitutions)
				{
					// Later results are tested one by one, since the gate only looked at the
					// first.
					if (substitutionResult.HasData)
					{
						foreach (Substitution sub in substitutionResult.Data)
						{
							if (sub.TextReport != null && sub.TextReport.Logic == TextReport.LogicEnum.Local)
							{
								switch (sub.TextReport.Type)
								{
									case TextReport.TypeEnum.Information:
										MessageDialog.ShowInformation(AppRuntime.MainWindow, sub.TextReport.Content);
										break;
									case TextReport.TypeEnum.YesNo:
										DialogResult res = MessageDialog.YesNo(AppRuntime.MainWindow, sub.TextReport.Content);
										// Yes ends the scan at once and returns false whatever the
										// base result was, so later reports stay unshown. No
										// continues with the next substitution.
										if (res == DialogResult.Yes)
										{
											return false;
										}
										break;
								}

							}
						}
					}
				}
			}

			return result;
		}

	}
}
