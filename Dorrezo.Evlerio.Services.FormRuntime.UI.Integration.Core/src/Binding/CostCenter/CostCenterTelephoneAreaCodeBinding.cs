/*
 * Applies the trimmed part of the cost center's phone before its last separator to
 * "/CostCenter/TelephoneAreaCode". When no digit-separator-digit run is found, it applies an empty
 * string.
 */
using System.Text.RegularExpressions;
using Dorrezo.Evlerio.Security;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter
{
	public class CostCenterTelephoneAreaCodeBinding : BindingBase
	{
		public const string BindingKey = "/CostCenter/TelephoneAreaCode";

		public CostCenterTelephoneAreaCodeBinding()
			: base("/CostCenter/TelephoneAreaCode")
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
			string areaCode = string.Empty;
			string phone = costCenter.Phone;
			Regex regex = new Regex("[0-9][\\s:/\\-]{1}[0-9]", RegexOptions.IgnoreCase | RegexOptions.Compiled);
			// Separators must sit directly between digits. "030/12 34" matches and is cut at the
			// last space, index 6, giving "030/12". "030 / 12345" has no such run and gives an
			// empty result.
			if (phone != null && regex.Match(phone).Success)
			{
				int separatorIndex = phone.LastIndexOfAny(new char[5] { ' ', ':', '/', '\\', '-' });
				areaCode = phone.Substring(0, separatorIndex).Trim();
			}
			return areaCode;
		}
	}
}
