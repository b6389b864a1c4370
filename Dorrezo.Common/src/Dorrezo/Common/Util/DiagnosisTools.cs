using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Dorrezo.Common.Util
{
	/// <summary>
	/// Provides tools for diagnosis like regular expression "tester" for ICD-Values
	/// </summary>
	public class DiagnosisTools
	{
        /// <summary>
        /// Searches for ICD codes in a string and returns an array of the found codes.
        /// </summary>
        /// <param name="searchString">The string to search for ICD codes</param>
        /// <returns>Returns an array of strings containing the found ICD codes.</returns>
        public static string[] ExtractICDCodes(string searchString)
        {
            // Matches a letter followed by two digits, optionally with a dot and then "-" or up to
            // two digits. Case is ignored, and a match can sit inside longer words. The pattern is
            // compiled again on every call.
            Regex expression = new Regex(@"[A-Z]\d{2}(\.?(\-|\d?\d?))", RegexOptions.IgnoreCase | RegexOptions.Compiled);
            List<string> icdCodes = new List<string>();

            if (!String.IsNullOrEmpty(searchString))
            {
                MatchCollection matches = expression.Matches(searchString);
                if (matches.Count > 0)
                {
                    foreach (Match match in matches)
                    {
                        icdCodes.Add(match.Value);
                    }
                }
            }

            // Null or empty input gives an empty array, never null.
            return icdCodes.ToArray();
        }
    }
}
