/*
 * Converts the field entries of the first package in parsed GDT data into a list of permanent
 * diagnoses. Entries are read in order. Each 3649 starts a new diagnosis with its date, and the
 * following fields fill the most recent one. A field that fills a diagnosis before any 3649, or a
 * null value passed to the code lookups, raises NullReferenceException, which turns the whole
 * result into an empty list. A date that is not in ddMMyyyy form throws ApplicationException,
 * which is not caught here.
 */
namespace Dorrezo.Evlerio.Module.General.Gdt
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using Dorrezo.Evlerio.Beo.Diagnoses;
    using Dorrezo.Evlerio.Beo.Gdt;
    using Dorrezo.Evlerio.DataExchange;

    internal class GdtPermanentDiagnosisConverter
    {
        public List<GdtPermanentDiagnosis> ParseGdt(StructuredDataCollection gdtData)
        {
            if (gdtData == null)
            {
                throw new ArgumentNullException("gdtData");
            }

            var returnValue = new List<GdtPermanentDiagnosis>();
            GdtPermanentDiagnosis permanentDiagnosis = null;
            try
            {
                // Only the first element of gdtData is read, and any further elements are ignored.
                foreach (StructuredDataCollection entry in gdtData[0])
                {
                    switch (entry.OriginalFieldKey)
                    {
                        // For example, the sequence 3649, 3673, 3649, 3673 gives two diagnoses,
                        // and each takes the code that follows its own date.
                        case "3649":
                            permanentDiagnosis = new GdtPermanentDiagnosis();
                            permanentDiagnosis.Date = GetDateFromString(entry.Value);
                            returnValue.Add(permanentDiagnosis);
                            break;
                        case "3650":
                            // Both 3650 and 3676 set Description, so whichever comes later
                            // replaces the earlier one.
                            permanentDiagnosis.Description = GetListOfStringsFromString(entry.Value);
                            break;
                        case "3673":
                            permanentDiagnosis.IcdCode = entry.Value;
                            break;
                        case "3674":
                            permanentDiagnosis.GdtDiagnosticSureness = GetDiagnosticSureness(entry.Value);
                            break;
                        case "3675":
                            permanentDiagnosis.GdtSideLocalization = GetSideLocalization(entry.Value);
                            break;
                        case "3676":
                            permanentDiagnosis.Description = GetListOfStringsFromString(entry.Value);
                            break;
                        case "3677":
                            permanentDiagnosis.Excemption = GetListOfStringsFromString(entry.Value);
                            break;
                        default:
                            break;
                    }
                }
            }
            catch(NullReferenceException)
            {
                // All diagnoses parsed so far are discarded, not just the failing one.
                return new List<GdtPermanentDiagnosis>();
            }

            return returnValue;
        }

        private DateTime GetDateFromString(string dateString)
        {
            DateTime result;
            // The date must be exactly two digits for day, two for month and four for year, with
            // no separators.
            if (DateTime.TryParseExact(dateString, "ddMMyyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
            {
                return result;
            }

            // This propagates out of ParseGdt, because only NullReferenceException is caught
            // there.
            throw new ApplicationException("Das Diagnosedatum konnte nicht gelesen werden");
        }

        private List<string> GetListOfStringsFromString(string sourceString)
        {
            var returnValue = new List<string>();
            // The value is always wrapped in a one-element list, and null becomes a single empty
            // string.
            if (sourceString == null)
                returnValue.Add(string.Empty);
            else
                returnValue.Add(sourceString);
            return returnValue;
        }

        private SideLocalization GetSideLocalization(string sideLocalizationString)
        {
            // Matching ignores case. Unknown codes map to None, and a null value throws.
            switch (sideLocalizationString.ToUpper())
            {
                case "R":
                    return SideLocalization.Right;
                case "L":
                    return SideLocalization.Left;
                case "B":
                    return SideLocalization.BothSides;
                default:
                    return SideLocalization.None;
            }
        }

        /// <summary>
        /// A null value throws NullReferenceException in ToUpper, which ParseGdt turns into an
        /// empty result.
        /// </summary>
        private DiagnosticSureness GetDiagnosticSureness(string surenessString)
        {
            // Matching ignores case. Unknown codes map to None.
            switch (surenessString.ToUpper())
            {
                case "V":
                    return DiagnosticSureness.SuspicionOf;
                case "Z":
                    return DiagnosticSureness.ConditionAfter;
                case "A":
                    return DiagnosticSureness.ExclusionOf;
                case "G":
                    return DiagnosticSureness.Assured;
                default:
                    return DiagnosticSureness.None;
            }
        }
    }
}
