using System;
using System.Globalization;

namespace Dorrezo.Evlerio.Services.Dmp.Contract
{
    /// <summary>
    /// Turns a patient birth date string laid out as ddMMyyyy into a DateTime, or null when it
    /// cannot be read.
    /// </summary>
    public class DmpBirthDateHelper
    {
        public static DateTime? ParsePatientBirthDate(string birthDate)
        {
            // A 4 to 7 character input keeps only day and month, so parsing against ddMMyyyy fails
            // and returns null.
            if (birthDate == null || birthDate == "00000000" || birthDate.Length < 4) return null;

            string date = string.Empty;

            //DMP, even if not known will send "00" for the day and month. WV changes it to "01".
            if (birthDate.Length > 1 && birthDate.Substring(0, 2) == "00")
                date += "01";
            else
            {
                date += birthDate.Substring(0, 2);
            }

            // A "00" month becomes "01", so "00001980" would be caught earlier but "00051980"
            // gives 1 May 1980.
            if (birthDate.Length > 3 && birthDate.Substring(2, 2) == "00")
                date += "01";
            else
            {
                date += birthDate.Substring(2, 2);
            }

            if (birthDate.Length == 8)
                date += birthDate.Substring(4, 4);

            DateTime dateTime;
            // The null provider means the current culture is used; any leftover invalid day or
            // month yields null.
            if (DateTime.TryParseExact(date, "ddMMyyyy", null, System.Globalization.DateTimeStyles.AssumeLocal, out dateTime))
            {
                return dateTime;
            }
            return null;
        }

        /// <summary>
        /// The age in full years at the given date, so a birthday not yet reached in that year is
        /// not counted.
        /// </summary>
        public static int AgeInFullYears(DateTime birthDate, DateTime atDate)
        {
            int age = atDate.Year - birthDate.Year;
            return atDate.Date < birthDate.Date.AddYears(age) ? age - 1 : age;
        }
    }
}
