/*
 * Writes the whole Fax string of the cost center, area code and number unsplit, to
 * "/CostCenter/FaxAreaCodeAndNumber". A missing cost center or an empty fax skips Apply and leaves
 * the field unchanged.
 */
using Dorrezo.Evlerio.Security;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter
{
	public class CostCenterFaxAreaCodeAndNumberBinding : BindingBase
	{
		public const string BindingKey = "/CostCenter/FaxAreaCodeAndNumber";

		public CostCenterFaxAreaCodeAndNumberBinding()
			: base("/CostCenter/FaxAreaCodeAndNumber")
		{
		}

		protected override void OnBind(IBindable instance, BindingContext context)
		{
			CostCenterBase costCenterBase = context.Get<CostCenterBase>();
			if (costCenterBase != null && !string.IsNullOrEmpty(costCenterBase.Fax))
			{
				instance.Apply(costCenterBase.Fax);
			}
		}
	}
}
