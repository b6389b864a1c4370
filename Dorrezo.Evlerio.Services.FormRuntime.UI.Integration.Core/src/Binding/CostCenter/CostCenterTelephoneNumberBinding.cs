/*
 * Fills a form field with the last number block of the cost center's Phone text, and applies it
 * only when the context holds a cost center.
 */
using Dorrezo.Evlerio.Security;
using Dorrezo.Fxr.Foundation;
using System.Text.RegularExpressions;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter
{
    /// <summary>
    /// Extracts the costcenters's PhoneNumber from the Costcenter's Phone Property
    /// </summary>
    public class CostCenterTelephoneNumberBinding : BindingBase
    {
        public const string BindingKey = "/CostCenter/TelephoneNumber";

        public CostCenterTelephoneNumberBinding()
            : base(CostCenterTelephoneNumberBinding.BindingKey)
        {
        }

        protected override void OnBind(IBindable instance, BindingContext context)
        {
            var ownCostCenter = context.Get<CostCenterBase>();
            if (ownCostCenter != null)
            {
                instance.Apply(GetBindingResult(ownCostCenter));
            }
        }

        /// <summary>
        /// Attempts to extract the costcenter's phone number from the costcenter's Phone Property
        /// </summary>
        private static string GetBindingResult(CostCenterBase costCenter)
        {
            string phone = costCenter.Phone;
            var result = string.Empty;

            // match digitBlank*,-,:,/digit
            var regexToMatchNextPhoneNumber = new Regex(@"[0-9][\s:/\-]{1}[0-9]", RegexOptions.IgnoreCase | RegexOptions.Compiled);

            // The pattern needs a digit, then one whitespace, colon, slash or hyphen, then a
            // digit; without such a pair the result stays empty. On a match, everything after the
            // last space, colon, slash, backslash or hyphen is kept. "030-123456" matches on
            // "0-1", the last separator is the hyphen at index 3, and the result is "123456".
            if (phone != null && regexToMatchNextPhoneNumber.Match(phone).Success)
            {
                var startIndex = phone.LastIndexOfAny(new[] { ' ', ':', '/', '\\', '-' });
                result = phone.Substring(startIndex + 1).Trim();
            }

            return result;
        }
    }
}
