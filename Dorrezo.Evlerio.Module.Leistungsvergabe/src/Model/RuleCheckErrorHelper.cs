/*
 * Reads rule-check details from the positional AdditionalInfos list of an ErrorMessage (slot 0
 * Leistung id, 1 check category, 2 FK5001, 3 Schein id, 4 date); a missing or unparsable slot
 * yields 0, RuleChecks.Undefined, an empty string or DateTime.MinValue.
 */
using System;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Common.DataContainer;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.Model
{
    internal class RuleCheckErrorHelper
    {
        public static long GetLeistungId(ErrorMessage error)
        {
            // The Count check guards index 0, so an empty list returns 0 instead of throwing.
            if (error.AdditionalInfos.Count > 0)
            {
                long leistungId = 0;
                // A non-numeric entry such as "abc" fails TryParse and also gives 0, so callers
                // cannot tell it from a missing id.
                if (Int64.TryParse(error.AdditionalInfos[0], out leistungId))
                {
                    return leistungId;
                }
            }
            return 0;
        }

        /// <summary>
        /// Gets the rule check category for the specified error.
        /// </summary>
        /// <param name="error">The error.</param>
        public static RuleChecks GetRuleCheckCategory(ErrorMessage error)
        {
            RuleChecks checkCategory = RuleChecks.Undefined;
            if (error.AdditionalInfos.Count > 1)
            {
                try
                {
                    // Enum.Parse also accepts numeric strings and comma lists; any value it
                    // rejects becomes RuleChecks.Undefined.
                    checkCategory = (RuleChecks)Enum.Parse(typeof(RuleChecks), error.AdditionalInfos[1]);
                }
                catch (Exception)
                {
                    checkCategory = RuleChecks.Undefined;
                }
            }
            return checkCategory;
        }

        public static string GetFk5001(ErrorMessage error)
        {
            // Index 2 exists only with at least three entries; with two, the FK5001 comes back
            // empty.
            if (error.AdditionalInfos.Count > 2)
            {
                return error.AdditionalInfos[2];
            }
            return string.Empty;
        }

        public static long GetScheinId(ErrorMessage error)
        {
            if (error.AdditionalInfos.Count > 3)
            {
                long scheinId = 0;
                if (Int64.TryParse(error.AdditionalInfos[3], out scheinId))
                {
                    return scheinId;
                }
            }
            return 0;
        }


        internal static DateTime GetDate(ErrorMessage error)
        {
            if (error.AdditionalInfos.Count > 4)
            {
                DateTime date = DateTime.MinValue;
                // DateTime.TryParse reads the text with the current culture, so a date stored in
                // another format falls back to MinValue.
                if (DateTime.TryParse(error.AdditionalInfos[4], out date))
                {
                    return date;
                }
            }
            return DateTime.MinValue;
        }
    }
}
