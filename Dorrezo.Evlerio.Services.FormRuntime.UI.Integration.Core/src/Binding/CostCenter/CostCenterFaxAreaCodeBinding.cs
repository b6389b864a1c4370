/*
 * Cuts the cost center's fax at its last separator and applies the part before it to
 * "/CostCenter/FaxAreaCode". Whenever a cost center is bound a value is applied, possibly an empty
 * one.
 */
using System.Text.RegularExpressions;
using Dorrezo.Evlerio.Security;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter
{
	public class CostCenterFaxAreaCodeBinding : BindingBase
	{
		public const string BindingKey = "/CostCenter/FaxAreaCode";

		public CostCenterFaxAreaCodeBinding()
			: base("/CostCenter/FaxAreaCode")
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
			string fax = costCenter.Fax ?? string.Empty;
			string areaCode = string.Empty;
			// The pattern needs a digit, one space, colon, slash or hyphen, and another digit.
			// Example: "030 123 45" matches, and the last space at index 7 gives "030 123",
			// untrimmed.
			Regex regex = new Regex("[0-9][\\s:/\\-]{1}[0-9]", RegexOptions.IgnoreCase | RegexOptions.Compiled);
			if (regex.Match(fax).Success)
			{
				int separatorIndex = fax.LastIndexOfAny(new char[5] { ' ', ':', '/', '\\', '-' });
				areaCode = fax.Substring(0, separatorIndex);
			}
			return areaCode;
		}
	}
}
