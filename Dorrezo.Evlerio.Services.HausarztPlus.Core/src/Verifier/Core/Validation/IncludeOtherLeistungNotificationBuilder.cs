/*
 * Supplies two message overrides. The required-diagnoses hook is used to list required Leistungen
 * joined by "; " on a "Zusätzliche Leistung(en)" line, and at least one entry is needed. The
 * found-Leistung hook appends a "Zusätzliche Leistung" line unless the Leistung is null or its
 * number already appears in the message. A null or empty description is left off rather than
 * printed as a bare dash.
 */
using System;
using static System.Environment;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation
{
    public class IncludeOtherLeistungNotificationBuilder : NotificationBuilderBase
    {
        protected override string ReplacePlaceholderForRequiredDiagnoses(string errorString, string[] requiredLeistungen)
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            for (int i = 0; i < requiredLeistungen.Length - 1; i++)
            {
                stringBuilder.Append(requiredLeistungen[i] + "; ");
            }
            stringBuilder.Append(requiredLeistungen[requiredLeistungen.Length - 1]);

            return errorString + NewLine + "Zusätzliche Leistung(en): " + stringBuilder.ToString();
        }

        protected override string ReplacePlaceholderForFoundLeistungsZiffer(string errorString, VerifierLeistung foundLeistung)
        {
            return errorString +
                   ((foundLeistung != null && !errorString.Contains(foundLeistung.Leistungsziffer))
                       ? NewLine + "Zusätzliche Leistung: " + foundLeistung.Leistungsziffer
                          + ((foundLeistung.Beschreibung != null && foundLeistung.Beschreibung.Length > 0)
                                ? " - " + foundLeistung.Beschreibung
                                : string.Empty)
                       : string.Empty);
        }
    }
}
