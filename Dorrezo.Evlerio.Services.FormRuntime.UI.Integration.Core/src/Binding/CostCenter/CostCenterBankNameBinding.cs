/*
 * Copies the bank name of the cost center's partner bank account into "/CostCenter/Bank".
 */
using Dorrezo.Evlerio.Security;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter
{
	public class CostCenterBankNameBinding : BindingBase
	{
		public const string BindingKey = "/CostCenter/Bank";

		public CostCenterBankNameBinding()
			: base("/CostCenter/Bank")
		{
		}

		protected override void OnBind(IBindable instance, BindingContext context)
		{
			CostCenterBase costCenterBase = context.Get<CostCenterBase>();
			// A missing cost center, no partner account or an empty bank name skips Apply, so the
			// field is not cleared.
			if (costCenterBase != null && costCenterBase.GetBankAccount(AccountingMode.Partner) != null && !string.IsNullOrEmpty(costCenterBase.GetBankAccount(AccountingMode.Partner).BankName))
			{
				instance.Apply(costCenterBase.GetBankAccount(AccountingMode.Partner).BankName);
			}
		}
	}
}
