/*
 * Appends an "Ausschlußleistung" line naming the found Leistungsziffer and its description, if
 * there is one. The line is added only when the message does not already contain that number
 * followed by a space. Because the appended text itself ends with that space, repeated calls with
 * the same Leistung add the line only once.
 */
using static System.Environment;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation
{
    public class ExcludeOtherLeistungNotificationBuilder : NotificationBuilderBase
    {
        protected override string ReplacePlaceholderForFoundLeistungsZiffer(
            string errorString, VerifierLeistung foundLeistung)
        {
            return errorString +
                   (!errorString.Contains(foundLeistung.Leistungsziffer + " ")
                       ? NewLine + "Ausschlußleistung: " + foundLeistung.Leistungsziffer + " "
                          + (foundLeistung.Beschreibung.Length > 0
                                ? "- " + foundLeistung.Beschreibung
                                : string.Empty)
                       : string.Empty);
        }
    }

}
