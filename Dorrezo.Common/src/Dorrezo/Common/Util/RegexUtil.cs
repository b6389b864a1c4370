/*
 * Static regular-expression helpers. They split an address line into street and house number,
 * return the first or all matches of a pattern, and build preset patterns chosen by a CommonRegex
 * value.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Dorrezo.Common.Util
{
	/// <summary>
	/// Useful RegEx methods
	/// </summary>
	public sealed class RegexUtil
	{
		private RegexUtil()
		{
		}

		/// <summary>
		/// The lazy first group stops at the first space followed by a digit, so "Street 5 Block 2"
		/// splits into "Street" and "5 Block 2".
		/// </summary>
		private static string hnrSplit = "^(.+?)( \\d.*)$";

		/// <summary>
		/// Teilt einen Adress String in Straße und Hausnummer auf.
		/// CompleteString die zu zerteilende Adresszeile 
        /// out string street - der Straßenanteil
        /// out string housenumber - Hausnummer
		/// </summary>
		public static void SplitStreetAndHousenumber(string CompleteString, out string street, out string houseNumber)
		{
			Regex regEx = new Regex(hnrSplit);
			if (!string.IsNullOrEmpty(CompleteString))
			{
				if (regEx.IsMatch(CompleteString))
				{
					Match match = regEx.Match(CompleteString);

                    houseNumber = match.Groups[2].Value.Trim();
					street = match.Groups[1].Value.Trim();
				}
				else
				{
					// Without a space-digit boundary, as in "Main St" or "Street12", the whole
					// trimmed line is the street and the house number is empty.
					street = CompleteString.Trim();
                    houseNumber = string.Empty;
				}
			}
			else
			{
				street = string.Empty;
                houseNumber = string.Empty;
			}
		}

		public static string FirstFinding(string str, string regEx)
		{
		    if (str == null) throw new ArgumentNullException("str");
		    if (regEx == null) throw new ArgumentNullException("regEx");

		    // A new compiled Regex is built on every call; no match returns an empty string rather
		    // than null.
		    Regex r = new Regex(regEx, RegexOptions.Compiled);
		    Match m = r.Match(str);
		    return (m.Success) ? m.Value : "";
		}

		public static List<string> AllFindings(string str, string regEx)
		{
		    if (str == null) throw new ArgumentNullException("str");
		    if (regEx == null) throw new ArgumentNullException("regEx");

		    List<string> result = new List<string>();
		    Regex r = new Regex(regEx, RegexOptions.Compiled);
		    MatchCollection matches = r.Matches(str);
		    // Match values come in the order found; the list is empty when nothing matches.
		    foreach (Match match in matches) result.Add(match.Value);
		    return result;
		}

        public static Regex GetCommonRegex(CommonRegex typeOfRegex, bool WholeStringSearch = true)
		{
			string stringRegex = null;

			switch (typeOfRegex)
			{
				case CommonRegex.PZN:
					stringRegex = @"\d{8}";
					break;
                case CommonRegex.ICDCode:
					// A capital letter, two digits and an optional dot with one or two digits,
					// such as "A12" or "A12.34".
					stringRegex = @"[A-Z]\d{2}(\.\d\d?)?";
					break;
                case CommonRegex.eGK:
                    stringRegex = @"[A-Z]\d{9}";
			        break;
				default:
					return null;
			}

			// Anchoring with ^ and $ requires the whole input to match; without it, "xA12y"
			// matches the ICD pattern. Unknown values have already returned null before this
			// point.
			if (WholeStringSearch)
			{
				stringRegex = @"^" + stringRegex + @"$";
			}

			return new Regex(stringRegex, RegexOptions.Compiled);
		}

        public static Regex GetCommonRegexCaseInsensitive(CommonRegex typeOfRegex, bool WholeStringSearch = true)
        {
            string stringRegex = null;

            switch (typeOfRegex)
            {
                case CommonRegex.PZN:
                    stringRegex = @"\d{8}";
                    break;
                case CommonRegex.ICDCode:
                    // Differs from GetCommonRegex only in also accepting lower-case letters; the
                    // digit-only pattern is unchanged.
                    stringRegex = @"[A-Za-z]\d{2}(\.\d\d?)?";
                    break;
                case CommonRegex.eGK:
                    stringRegex = @"[A-Za-z]\d{9}";
                    break;
                default:
                    return null;
            }

            if (WholeStringSearch)
            {
                stringRegex = @"^" + stringRegex + @"$";
            }

            return new Regex(stringRegex, RegexOptions.Compiled);
        }
	}
}    
