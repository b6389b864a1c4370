/*
 * Checks a nine-digit BSNR string. It must be all digits, and its region part must match a regular
 * expression of allowed two-digit values. The region part is the first two characters, or the
 * third and fourth after a "35" or "74" prefix. ValidateBsnr gets the region from
 * GetKVRegionFromBSNR, tests it with ValidateBSNRKVRegion, then applies one more rule for the "74"
 * prefix. For example, "741200063" gives region "12", which matches, and it ends in "63", so it is
 * valid.
 */
using System;
using System.Text.RegularExpressions;

namespace Dorrezo.Common.Util
{
    public class BSNRValidator
    {
        public static bool ValidateBsnr(string BSNR, bool isFK4218 = false) 
        {
            // Keine oder leere Zeichenkette 
            // Rückgabe : false 
            if (string.IsNullOrEmpty(BSNR)) { return false; }

            // Prüfung auf Länge 9 
            // Rückgabe : false 
            if (BSNR.Length != 9) { return false; }

            // Prüfung bei numerischen Zeichen 
            // Rückgabe : false 
            for (int i = 0; i < 9; i++)
            {
                if (!char.IsDigit(BSNR[i]))
                {
                    return false;
                }
            }

            //Einzelgebrauchswert "777777700" in BSNR-Stammdaten (Versichertentabelle)
            if (BSNR == "777777700" & isFK4218) { return true; }

            // Prüfung der KV-Region
            string twoCharsFromBsnrAsKVRegion = GetKVRegionFromBSNR(BSNR);
            // A "77" prefix yields a null region, which the region check rejects, so such numbers
            // fail unless the special case above already returned true.
            bool isRegionValid = ValidateBSNRKVRegion(twoCharsFromBsnrAsKVRegion);

            // Prüfung der Kombination aus KV-Region und KV-Bezirk
            var kvRegion = BSNR.Substring(0, 2);
            if (kvRegion == "74" &&
                isRegionValid)
            {
                // A passing region can still be overturned: with prefix "74" the number must also
                // end in "63", so "741200064" returns false.
                isRegionValid = BSNR.Substring(7, 2) == "63";
            }

            return isRegionValid;
        }

        public static string GetKVRegionFromBSNR(string bsnr)
        {
            string KVRegion;

            // Null, empty or one-character input is returned unchanged rather than rejected.
            if (!String.IsNullOrEmpty(bsnr) && bsnr.Length >= 2)
            {
                // Tranfomieren der BSNR zum KV-Region
                string firstTwoChar = bsnr.Substring(0, 2);
                switch (firstTwoChar)
                {
                    case "35":
                    case "74":
                        // For a nine-digit BSNR this always holds, so the region is the third and
                        // fourth digits; a shorter input keeps the prefix.
                        if (bsnr.Length > 3)
                        {
                            KVRegion = bsnr.Substring(2, 2);
                        }
                        else
                        {
                            KVRegion = firstTwoChar;
                        }
                        break;
                    case "77":
                        return null;
                    default:
                        KVRegion = firstTwoChar;
                        break;
                }
            }
            else
            {
                KVRegion = bsnr;
            }

            return KVRegion;
        }

        internal static bool ValidateBSNRKVRegion(string twoCharsForKVRegion)
        {
            // nur die zwei ersten Zahlen des BSNR sind gültige kossenärztliche Bundesregionen.
            if (String.IsNullOrEmpty(twoCharsForKVRegion))
            {
                return false;
            }

            Regex kVRegion_RegEx = new Regex("^0[1-36-9]|1[0-9]|2[014578]|3[17-9]|4[0-9]|5[0-9]|6[0-9]|7[0-389]|8[0135-8]|9[3-689]$");

            return kVRegion_RegEx.IsMatch(twoCharsForKVRegion);
        }
    }
}
