/*
 * Copies the BIC of the cost center's partner bank account into "/CostCenter/BankBIC".
 */
using Dorrezo.Evlerio.Security;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter
{
	public class CostCenterBankBICBinding : BindingBase
	{
		public const string BindingKey = "/CostCenter/BankBIC";

		public CostCenterBankBICBinding()
			: base("/CostCenter/BankBIC")
		{
		}

		protected override void OnBind(IBindable instance, BindingContext context)
		{
			CostCenterBase costCenterBase = context.Get<CostCenterBase>();
			// A missing cost center, no partner account or an empty BIC skips Apply, so the field
			// is not cleared.
			if (costCenterBase != null && costCenterBase.GetBankAccount(AccountingMode.Partner) != null && !string.IsNullOrEmpty(costCenterBase.GetBankAccount(AccountingMode.Partner).BIC))
			{
				instance.Apply(costCenterBase.GetBankAccount(AccountingMode.Partner).BIC);
			}
		}
	}
}
