/*
 * Rewrites a semicolon-separated IK list as a comma-separated one and appends it on an "IK:" line.
 * Empty entries are dropped, so "1;;2;" becomes "1, 2". An empty list still produces the "IK: "
 * line.
 */
using static System.Environment;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation
{
    public class IkSpecificLeistungNotificationBuilder : NotificationBuilderBase
    {
        protected override string ReplacePlaceholderForRequiredIkNr(string errorString, string ikNr)
        {
            if (ikNr.Length > 0)
            {
                string[] stringsplit = ikNr.Split(new string[] { ";" }, System.StringSplitOptions.RemoveEmptyEntries);
                ikNr = string.Join(", ", stringsplit);
            }
            return errorString + NewLine + "IK: " + ikNr;
        }
    }
}
