/*
 * Copies the account number of the cost center's partner bank account into
 * "/CostCenter/BankAccountNumber".
 */
using Dorrezo.Evlerio.Security;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter
{
	public class CostCenterBankAccountNumberBinding : BindingBase
	{
		public const string BindingKey = "/CostCenter/BankAccountNumber";

		public CostCenterBankAccountNumberBinding()
			: base("/CostCenter/BankAccountNumber")
		{
		}

		protected override void OnBind(IBindable instance, BindingContext context)
		{
			CostCenterBase costCenterBase = context.Get<CostCenterBase>();
			// A missing cost center, no partner account or an empty number means nothing is
			// applied, so the field keeps what it had instead of being cleared.
			if (costCenterBase != null && costCenterBase.GetBankAccount(AccountingMode.Partner) != null && !string.IsNullOrEmpty(costCenterBase.GetBankAccount(AccountingMode.Partner).AccountNumber))
			{
				instance.Apply(costCenterBase.GetBankAccount(AccountingMode.Partner).AccountNumber);
			}
		}
	}
}
