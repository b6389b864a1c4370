/*
 * Writes the cost center's City to "/CostCenter/Domicile" only when a cost center exists and its
 * city is non-empty. In every other case Apply is not called and the field stays as it was.
 */
using Dorrezo.Evlerio.Security;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter
{
	public class CostCenterDomicileBinding : BindingBase
	{
		public const string BindingKey = "/CostCenter/Domicile";

		public CostCenterDomicileBinding()
			: base("/CostCenter/Domicile")
		{
		}

		protected override void OnBind(IBindable instance, BindingContext context)
		{
			CostCenterBase costCenterBase = context.Get<CostCenterBase>();
			if (costCenterBase != null && !string.IsNullOrEmpty(costCenterBase.City))
			{
				instance.Apply(costCenterBase.City);
			}
		}
	}
}
