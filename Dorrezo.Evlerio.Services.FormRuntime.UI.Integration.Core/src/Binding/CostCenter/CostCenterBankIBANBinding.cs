/*
 * Copies the IBAN of the cost center's partner bank account into "/CostCenter/BankIBAN".
 */
using Dorrezo.Evlerio.Security;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter
{
	public class CostCenterBankIBANBinding : BindingBase
	{
		public const string BindingKey = "/CostCenter/BankIBAN";

		public CostCenterBankIBANBinding()
			: base("/CostCenter/BankIBAN")
		{
		}

		protected override void OnBind(IBindable instance, BindingContext context)
		{
			CostCenterBase costCenterBase = context.Get<CostCenterBase>();
			// A missing cost center, no partner account or an empty IBAN skips Apply, so the field
			// is not cleared.
			if (costCenterBase != null && costCenterBase.GetBankAccount(AccountingMode.Partner) != null && !string.IsNullOrEmpty(costCenterBase.GetBankAccount(AccountingMode.Partner).IBAN))
			{
				instance.Apply(costCenterBase.GetBankAccount(AccountingMode.Partner).IBAN);
			}
		}
	}
}
