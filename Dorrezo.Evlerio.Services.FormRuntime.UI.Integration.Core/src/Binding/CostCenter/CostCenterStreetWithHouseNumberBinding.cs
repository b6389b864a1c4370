/*
 * Joins the cost center's street and house number with a space and applies the result to
 * "/CostCenter/StreetHouseNumber" whenever a cost center is bound.
 */
using System.Text;
using Dorrezo.Evlerio.Security;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter
{
	public class CostCenterStreetWithHouseNumberBinding : BindingBase
	{
		public const string BindingKey = "/CostCenter/StreetHouseNumber";

		public CostCenterStreetWithHouseNumberBinding()
			: base("/CostCenter/StreetHouseNumber")
		{
		}

		protected override void OnBind(IBindable instance, BindingContext context)
		{
			CostCenterBase costCenterBase = context.Get<CostCenterBase>();
			if (costCenterBase != null)
			{
				instance.Apply(GetBindingResult(costCenterBase));
			}
		}

		private static string GetBindingResult(CostCenterBase costCenter)
		{
			StringBuilder stringBuilder = new StringBuilder();
			// The space is added only after a street. "Main St" and "5" give "Main St 5", a lone
			// street keeps a trailing space, and neither gives an empty string that is still
			// applied.
			if (!string.IsNullOrEmpty(costCenter.Street))
			{
				stringBuilder.Append(costCenter.Street);
				stringBuilder.Append(" ");
			}
			if (!string.IsNullOrEmpty(costCenter.HouseNumber))
			{
				stringBuilder.Append(costCenter.HouseNumber);
			}
			return stringBuilder.ToString();
		}
	}
}
