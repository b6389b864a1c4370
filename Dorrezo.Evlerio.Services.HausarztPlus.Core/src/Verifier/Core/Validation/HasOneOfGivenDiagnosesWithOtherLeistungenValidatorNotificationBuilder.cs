/*
 * Appends a "Zusätzliche Leistung" line for the found Leistung, with its description when that is
 * not empty. The line is skipped if the message already contains the Leistungsziffer anywhere,
 * even as part of a longer number. The "Zugehörige Diagnose(n)" line listing the diagnoses joined
 * by "; " is always appended, with no length limit, and needs at least one entry.
 */
using static System.Environment;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation
{

    public class HasOneOfGivenDiagnosesWithOtherLeistungenValidatorNotificationBuilder : NotificationBuilderBase
    {
        protected override string ReplacePlaceholderForFoundLeistungsZifferAndRequiredDiagnoses(string errorMessage, VerifierLeistung foundLeistung, string[] requiredDiagnoses)
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();

            for (int i = 0; i < requiredDiagnoses.Length - 1; i++)
            {
                stringBuilder.Append(requiredDiagnoses[i] + "; ");
            }
            stringBuilder.Append(requiredDiagnoses[requiredDiagnoses.Length - 1]);

            return errorMessage  +
                (!errorMessage.Contains(foundLeistung.Leistungsziffer)
                    ? NewLine + "Zusätzliche Leistung: " + foundLeistung.Leistungsziffer
                       + (foundLeistung.Beschreibung.Length > 0
                             ? " - " + foundLeistung.Beschreibung
                             : string.Empty)
                    : string.Empty)
                    + NewLine + "Zugehörige Diagnose(n): " + stringBuilder.ToString();
        }
    }
}
