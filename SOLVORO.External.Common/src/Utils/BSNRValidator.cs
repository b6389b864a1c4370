/*
 * Checks a nine-digit BSNR. It requires all digits, a KV region that matches a fixed pattern, and
 * for numbers starting "74" an ending of "63". GetKVRegionFromBSNR decides which two digits count
 * as the region.
 */
namespace SOLVORO.External.Common.Utils
{
    using System;
    using System.Text.RegularExpressions;
    public class BSNRValidator
    {
        public static bool ValidateBsnr(string BSNR)
        {
            if (string.IsNullOrEmpty(BSNR))
                return false;
            if (BSNR.Length != 9)
                return false;
            for (int i = 0; i < 9; ++i)
            {
                if (!Char.IsDigit(BSNR[i]))
                    return false;
            }
            // The region comes from GetKVRegionFromBSNR, so for a BSNR starting "35" or "74" the
            // third and fourth digits are tested instead of the first two.
            if (!ValidateBSNRKVRegion(GetKVRegionFromBSNR(BSNR)))
            {
                return false;
            }
            if (BSNR.Substring(0, 2) == "74" &&
                !BSNR.Substring(7, 2).Equals("63"))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Prefixes "35" and "74" use the next two characters, e.g. "351712345" gives "17". Other
        /// inputs give their first two characters, e.g. "171234567" gives "17". A bare "35" or "74"
        /// of up to three characters gives the prefix itself. Null, empty or one-character input is
        /// returned unchanged.
        /// </summary>
        public static string GetKVRegionFromBSNR(string bsnr)
        {
            string kvregion = null;
            if (!string.IsNullOrEmpty(bsnr) && bsnr.Length >= 2)
            {
                string firstTwoChars = bsnr.Substring(0, 2);
                if (firstTwoChars == "35" || firstTwoChars == "74")
                {
                    if (bsnr.Length > 3)
                    {
                        kvregion = bsnr.Substring(2, 2);
                    }
                    else
                    {
                        kvregion = firstTwoChars;
                    }
                }
                else
                {
                    kvregion = firstTwoChars;
                }
            }
            else
            {
                // Fall: BSNR leer, 1-stellig oder 2-stellig - Zurückgeben des bsnr Parameters
                kvregion = bsnr;
            }
            return kvregion;
        }
        internal static bool ValidateBSNRKVRegion(string twoCharsForKVRegion)
        {
            Regex kvRegionRegEx = new Regex("^0[1-36-9]|1[0-9]|2[014578]|3[17-9]|4[0-9]|5[0-9]|6[0-9]|7[0-389]|8[0135-8]|9[3-689]$");
            // check KVRegion by simple RegEx evaluation
            return kvRegionRegEx.IsMatch(twoCharsForKVRegion);
        }
    }
}
