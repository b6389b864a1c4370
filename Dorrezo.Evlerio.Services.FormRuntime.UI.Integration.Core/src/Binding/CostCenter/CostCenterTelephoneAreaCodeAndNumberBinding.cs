/*
 * Writes the cost center's Phone string unsplit to "/CostCenter/TelephoneAreaCodeAndNumber", only
 * when a cost center is bound and the phone is non-empty. Otherwise the field stays unchanged.
 */
using Dorrezo.Evlerio.Security;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter
{
	public class CostCenterTelephoneAreaCodeAndNumberBinding : BindingBase
	{
		public const string BindingKey = "/CostCenter/TelephoneAreaCodeAndNumber";

		public CostCenterTelephoneAreaCodeAndNumberBinding()
			: base("/CostCenter/TelephoneAreaCodeAndNumber")
		{
		}

		protected override void OnBind(IBindable instance, BindingContext context)
		{
			CostCenterBase costCenterBase = context.Get<CostCenterBase>();
			if (costCenterBase != null && !string.IsNullOrEmpty(costCenterBase.Phone))
			{
				instance.Apply(costCenterBase.Phone);
			}
		}
	}
}
