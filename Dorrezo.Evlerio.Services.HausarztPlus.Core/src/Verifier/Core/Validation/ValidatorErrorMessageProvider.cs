/*
 * Builds error texts for Leistung checks and adds each as a ValidatorNotification error to the
 * given collection. Each is tagged with the Leistung's P4mLeistungID and with code, type, identity
 * and assignability from the error properties. Every BuildErrorMessage overload starts from the
 * configured message and appends a "Leistung:" line with the Ziffer and, if not empty, the
 * description, unless the message already contains the Ziffer. The overloads differ in the extra
 * lines they add after that. A helper joins string arrays with commas for message texts.
 */
using System;
using System.Globalization;
using System.Text;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Common;
using Dorrezo.Common.Validation;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation
{
    /// <summary>
    /// This class creates an error message to signal that the validated Leistung is wrong.
    /// </summary>
    internal static class ValidatorErrorMessageProvider
    {
        /* Adds an error for the validated Leistung, naming the wrong Leistung if one is given.
         */
        internal static void BuildErrorMessage(NotificationCollection notifications, VerifierLeistung leistung, string wrongLeistung, VerifierErrorProperties props)
        {
            Guard.ArgumentNotNull(notifications, "notifications");
            Guard.ArgumentNotNull(leistung, "leistung");
            // wrongLeistung may be empty but not null; an empty value adds no "Unkorrekte
            // Leistung" line.
            Guard.ArgumentNotNull(wrongLeistung, "wrongLeistung");
            Guard.ArgumentNotNull(props, "props");

            var errorMessage = props.Message;
            // Example: message "Nicht erlaubt" for Ziffer "X1" with empty description and
            // wrongLeistung "Y2" becomes "Nicht erlaubt", then a line "Leistung: X1", then a line
            // "Unkorrekte Leistung: Y2".
            errorMessage += (!errorMessage.Contains(leistung.Leistungsziffer) ? System.Environment.NewLine + "Leistung: " + leistung.Leistungsziffer + ((leistung.Beschreibung.Length > 0) ? " - " + leistung.Beschreibung : string.Empty) : string.Empty)
                         + ((wrongLeistung.Length > 0) ? System.Environment.NewLine + "Unkorrekte Leistung: " + wrongLeistung : string.Empty);

            notifications.AddError(new ValidatorNotification(props.Code, errorMessage, props.Type, props.Identity, props.CanBeAssigned, leistung.P4mLeistungID));
        }


        /// <summary>
        /// Same as the overload above but with no wrong-Leistung line; props must not be null
        /// because its Message is read right away.
        /// </summary>
        internal static void BuildErrorMessage(NotificationCollection localNotificationCollection, VerifierLeistung leistung, VerifierErrorProperties props)
        {
            Guard.ArgumentNotNull(localNotificationCollection, "localNotificationCollection");
            Guard.ArgumentNotNull(leistung, "leistung");

            var errorMessage = props.Message;
            errorMessage += !errorMessage.Contains(leistung.Leistungsziffer)
                        ? System.Environment.NewLine + "Leistung: " + leistung.Leistungsziffer + ((leistung.Beschreibung.Length > 0) ? " - " + leistung.Beschreibung : string.Empty)
                        : string.Empty;

            localNotificationCollection.AddError(new ValidatorNotification(props.Code, errorMessage, props.Type, props.Identity, props.CanBeAssigned, leistung.P4mLeistungID));
        }


        internal static void BuildErrorMessage(NotificationCollection localNotificationCollection, VerifierLeistung leistung, long kvRegion,
                                            System.Collections.Generic.List<long> kvRegions, System.Collections.Generic.List<string> validFroms, System.Collections.Generic.List<string> validUntils, VerifierErrorProperties props)
        {
            Guard.ArgumentNotNull(localNotificationCollection, "localNotificationCollection");
            Guard.ArgumentNotNull(leistung, "leistung");

            var errorMessage = props.Message;
            string kvRegionsList = string.Empty;
            // kvRegions sets the loop length, so validFroms and validUntils must each have at
            // least as many entries, matched to the regions by index.
            for (int i = 0; i < kvRegions.Count; i++)
            {
                kvRegionsList += System.Environment.NewLine;

                // if validFrom or validUntil is set, show brackets
                DateTime validFrom = DateTime.MinValue;
                // MinValue and MaxValue stand for an open start and end, so a region with neither
                // date is listed by number alone, without brackets.
                DateTime validUntil = DateTime.MaxValue;
                if (!string.IsNullOrEmpty(validFroms[i]))
                {
                    // Expects yyyyMMdd and rebuilds it as dd.MM.yyyy for an exact invariant-culture
                    // parse; for example "20240131" becomes "31.01.2024". If the parse fails, out
                    // sets the value to MinValue, so a bad date counts as an open start.
                    DateTime.TryParseExact(validFroms[i].Substring(6, 2) + "." + validFroms[i].Substring(4, 2) + "." + validFroms[i].Substring(0, 4), "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out validFrom);
                }
                // Non-empty dates must be at least eight characters in yyyyMMdd form, otherwise
                // Substring throws.
                if (!string.IsNullOrEmpty(validUntils[i]))
                {
                    DateTime.TryParseExact(validUntils[i].Substring(6, 2) + "." + validUntils[i].Substring(4, 2) + "." + validUntils[i].Substring(0, 4), "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out validUntil);
                }
                
                kvRegionsList += kvRegions[i];
                // Example: region 17 with start "20240101" and no end gives "17 (01.01.2024 - )";
                // with only an end "20241231" it gives "17 ( - 31.12.2024)".
                if ((validFrom > DateTime.MinValue) || (validUntil < DateTime.MaxValue)) 
                    kvRegionsList += " (";
                if (validFrom > DateTime.MinValue)
                    kvRegionsList += validFrom.ToString(@"dd.MM.yyyy");
                if ((validFrom > DateTime.MinValue) || (validUntil < DateTime.MaxValue))
                    kvRegionsList += " - ";
                if (validUntil < DateTime.MaxValue)
                    kvRegionsList += validUntil.ToString(@"dd.MM.yyyy");
                if ((validFrom > DateTime.MinValue) || (validUntil < DateTime.MaxValue))
                    kvRegionsList += ")";
            }
            // The current region and the list of valid regions are always appended, even when the
            // message already contains the Ziffer.
            errorMessage += (!errorMessage.Contains(leistung.Leistungsziffer) ? System.Environment.NewLine + "Leistung: " + leistung.Leistungsziffer + ((leistung.Beschreibung.Length > 0) ? " - " + leistung.Beschreibung : string.Empty) : string.Empty)
                            + System.Environment.NewLine + "Aktuelle KV-Region: " + kvRegion + System.Environment.NewLine + "Gültige KV-Regionen: " + kvRegionsList;

            localNotificationCollection.AddError(new ValidatorNotification(props.Code, errorMessage, props.Type, props.Identity, props.CanBeAssigned, leistung.P4mLeistungID));
        }


        internal static void BuildErrorMessage(NotificationCollection notificationCollection, VerifierLeistung leistung, string referenceLeistung, string daysBefore, string daysAfter, VerifierErrorProperties props)
        {
            Guard.ArgumentNotNull(notificationCollection, "NotificationCollection");
            Guard.ArgumentNotNull(leistung, "leistung");
            Guard.ArgumentNotNull(daysBefore, "daysBefore");
            Guard.ArgumentNotNull(daysAfter, "daysAfter");
            Guard.ArgumentNotNull(props, "errorProperties");

            var errorMessage = props.Message;
            // referenceLeistung must not be null because its Length is read; an empty value adds
            // no "Gefundene Leistung" line.
            errorMessage += (!errorMessage.Contains(leistung.Leistungsziffer) ? System.Environment.NewLine + "Leistung: " + leistung.Leistungsziffer + ((leistung.Beschreibung.Length > 0) ? " - " + leistung.Beschreibung : string.Empty) : string.Empty)
                         + ((referenceLeistung.Length > 0) ? System.Environment.NewLine + "Gefundene Leistung: " + referenceLeistung : string.Empty);

            notificationCollection.AddError(new ValidatorNotification(props.Code, errorMessage, props.Type, props.Identity, props.CanBeAssigned, leistung.P4mLeistungID));
        }


        internal static string BuildConcatenatedStringForErrorMessage(string[] extracted)
        {
            var concatenation = new StringBuilder();
            foreach (var oneItem in extracted)
                concatenation.Append(oneItem + ", ");
            
            // Example: {"A","B"} is built as "A, B, " and cut at its last comma to "A, B". An
            // empty array leaves no comma, so LastIndexOf returns -1 and Remove throws; at least
            // one item is required.
            return concatenation.ToString().Remove(concatenation.ToString().LastIndexOf(','));
        }

    }
}
