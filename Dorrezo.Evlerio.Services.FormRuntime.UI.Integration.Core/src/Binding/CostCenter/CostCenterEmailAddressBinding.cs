/*
 * Writes the cost center's Email to "/CostCenter/EmailAddress" when a cost center is bound and the
 * address is non-empty. Otherwise Apply is skipped and the field keeps its content.
 */
using Dorrezo.Evlerio.Security;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter
{
	public class CostCenterEmailAddressBinding : BindingBase
	{
		public const string BindingKey = "/CostCenter/EmailAddress";

		public CostCenterEmailAddressBinding()
			: base("/CostCenter/EmailAddress")
		{
		}

		protected override void OnBind(IBindable instance, BindingContext context)
		{
			CostCenterBase costCenterBase = context.Get<CostCenterBase>();
			if (costCenterBase != null && !string.IsNullOrEmpty(costCenterBase.Email))
			{
				instance.Apply(costCenterBase.Email);
			}
		}
	}
}
