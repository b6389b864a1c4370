using System;
using System.Text;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Helpers
{
    /// <summary>
    /// The texts a form prints for a placement code (Vermittlungscode) of the appointment
    /// service and the web address where the appointment is booked.
    /// </summary>
    public static class VermittlungscodeUtil
    {
        /// <summary>
        /// The code in groups of four, e.g. "ABCD-EFGH-IJKL"; empty for no code.
        /// </summary>
        public static string GetVCodeString(string code)
        {
            if (string.IsNullOrEmpty(code))
            {
                return string.Empty;
            }
            string plain = code.Replace("-", string.Empty).Replace(" ", string.Empty);
            StringBuilder grouped = new StringBuilder();
            for (int i = 0; i < plain.Length; i += 4)
            {
                if (grouped.Length > 0)
                {
                    grouped.Append('-');
                }
                grouped.Append(plain.Substring(i, Math.Min(4, plain.Length - i)));
            }
            return grouped.ToString();
        }

        /// <summary>
        /// Where the appointment is booked; without an address the patient is told to call the
        /// appointment service (116117).
        /// </summary>
        public static string GetVCodeUrlString(string url)
        {
            return string.IsNullOrEmpty(url)
                ? "Terminvereinbarung über die Terminservicestelle (116117)"
                : "Terminvereinbarung unter: " + url;
        }

        /// <summary>
        /// Code and booking address in one text, as the order field of a referral takes it.
        /// </summary>
        public static string GetWholeVCodeString(this string code, string url)
        {
            if (string.IsNullOrEmpty(code))
            {
                return string.Empty;
            }
            return "Vermittlungscode: " + GetVCodeString(code) + Environment.NewLine + GetVCodeUrlString(url);
        }
    }
}
