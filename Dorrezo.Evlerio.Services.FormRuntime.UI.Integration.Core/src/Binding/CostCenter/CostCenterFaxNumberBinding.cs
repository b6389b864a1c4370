/*
 * Applies the part of the cost center's fax after its last separator to "/CostCenter/FaxNumber".
 * When a cost center is bound but the fax is null or lacks a digit-separator-digit run, an empty
 * string is applied.
 */
using System.Text.RegularExpressions;
using Dorrezo.Evlerio.Security;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter
{
	public class CostCenterFaxNumberBinding : BindingBase
	{
		public const string BindingKey = "/CostCenter/FaxNumber";

		public CostCenterFaxNumberBinding()
			: base("/CostCenter/FaxNumber")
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

		/// <summary>
		/// Returns the part after the last separator, trimmed. Example: "030 12345" and
		/// "030/12345" both give "12345".
		/// </summary>
		private static string GetBindingResult(CostCenterBase costCenter)
		{
			string faxNumber = string.Empty;
			string fax = costCenter.Fax;
			Regex regex = new Regex("[0-9][\\s:/\\-]{1}[0-9]", RegexOptions.IgnoreCase | RegexOptions.Compiled);
			// Only the last separator counts: "030 123-45" yields "45", because the hyphen at
			// index 7 is the last one found.
			if (fax != null && regex.Match(fax).Success)
			{
				int separatorIndex = fax.LastIndexOfAny(new char[5] { ' ', ':', '/', '\\', '-' });
				faxNumber = fax.Substring(separatorIndex + 1).Trim();
			}
			return faxNumber;
		}
	}
}
