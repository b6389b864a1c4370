using System;

namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.DigMus
{
    internal class ERezeptHelper
    {
        /// <summary>Erzeugt eine Test-eRezeptid mit vorgeschriebener Checksumme</summary>
        /// <param name="rezeptArt">enum Wert für die Rezeptart, steht für das Präfix der Id</param>
        /// <returns>eRezeptId</returns>
        internal string GenerateDummyPrescriptionId(RezeptArtForPrescriptionId rezeptArt)
        {
            Random rand = new Random();
            string RezeptArt = ((int)rezeptArt).ToString();
            // Next has an exclusive upper bound, so each group ranges from 000 to 998 and never
            // reaches 999.
            string testId1 = rand.Next(0, 999).ToString("000");
            string testId2 = rand.Next(0, 999).ToString("000");
            string testId3 = rand.Next(0, 999).ToString("000");
            string testId4 = rand.Next(0, 999).ToString("000");
            string eRPId = RezeptArt + "." + testId1 + "." + testId2 + "." + testId3 + "." + testId4;
            string checSum = CalculateChecksumForeRPID(eRPId);
            // Null here means the ID could not be parsed, for example when the prefix makes the
            // number too large for a long.
            if (!string.IsNullOrEmpty(checSum))
            {
                return eRPId + "." + checSum;
            }
            return null;
        }


        /// <summary>Berechnet die Checksumme für die eREzept-Id</summary>
        /// <param name="eRPId">Die Id ohne Checksumme</param>
        /// <returns>Checksumme (string zweistellig, mit '0' davor) oder null im Fehlerfall</returns>
        internal string CalculateChecksumForeRPID(string eRPId)
        {
            // The last two digits are replaced by "00" before the remainder is taken, so the check
            // digits do not affect their own calculation.
            long eRPIdConverted = getIDAsLong(eRPId, true);
            if (eRPIdConverted >= 0)
            {
                long remainder = eRPIdConverted % 97;
                // Chooses the checksum so that the full number is congruent to 1 mod 97, which is
                // the test in IseRPIdValid. Example: remainder 5 gives "93". The result always
                // falls between 02 and 98.
                return (98 - (int)remainder).ToString("00");
            }
            return null;
        }

        /// <summary>Prüft, ob eine gegebene ERezeptId korrekte Prüfsumme hat</summary>
        /// <param name="eRPId">eRezeptId</param>
        /// <returns>true/false</returns>
        internal bool IseRPIdValid(string eRPId)
        {
            long eRPIdConverted = getIDAsLong(eRPId, false);
            if (eRPIdConverted >= 0)
            {
                // The check digits stay part of the number here, so a correctly generated ID
                // leaves a remainder of exactly 1.
                return (eRPIdConverted % 97 == 1);
            }

            return false;
        }

        /// <summary>Baut aus der übergebenen Vollen ID eine Zahl für die Berechnung/Prüfung der Prüfsumme für eRezeptIDs</summary>
        /// <param name="fullId">Menschenlesbare eRezeptID</param>
        /// <returns>Long-Wert für die ID als Zahl</returns>
        private long getIDAsLong(string fullId, bool withEmptyChecksum)
        {
            string intermediateId = null;
            if (string.IsNullOrEmpty(fullId))
            {
                return -1;
            }
            if (withEmptyChecksum)
            {
                string[] parts = fullId.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
                // Only the first five groups are used; any groups after them, such as an existing
                // checksum, are dropped and replaced by "00".
                if (parts.Length >= 5)
                {
                    intermediateId = parts[0] + parts[1] + parts[2] + parts[3] + parts[4] + "00";
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                // All dots are removed, so the group layout is not checked during validation; only
                // the digit sequence counts.
                intermediateId = fullId.Replace(".", "");
            }

            // Non-digit input, or a value beyond the range of a long, returns -1, and both callers
            // treat that as a failure.
            if (Int64.TryParse(intermediateId, out var fullIdAsLong))
            {
                return fullIdAsLong;
            }

            return -1;
        }
    }
}
