/*
 * Static string conversions: UTF-8 text to and from Base64, reformatting an eight-digit date
 * string with dots, and turning date strings in several numbered layouts into DateTime. The main
 * parser first tries a general parse and only then splits the string by the layout code, filling
 * zero or missing parts with defaults. DateTime.MinValue is its failure result. The overloads
 * taking a DateFormat, or no format, forward to the integer version.
 */
using System;
using System.Globalization;
using System.Security.Principal;
using System.Text;
using System.Text.RegularExpressions;


namespace Dorrezo.Common.Util
{
	 public sealed class ConvertUtil
	 {
         /// <summary>
         /// The private constructor stops instances from being created; all members are static.
         /// </summary>
         private ConvertUtil() { }

          /// <summary>
         /// Wandelt einen Base64-String in einen normalen String um.
         /// </summary>
         /// <param name="base64String">Der zu wandelnde String.</param>
         /// <returns>Der umgewandelte String.</returns>
         public static string ConvertBase64StringToString(String base64String)
         {
             // Null or empty input gives "" instead of throwing. Text that is not valid Base64
             // makes Convert.FromBase64String throw FormatException.
             if (string.IsNullOrEmpty(base64String))
             {
                 return "";
             }
             else
             {
                 return System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(base64String));
             }
         }

         /// <summary>
         /// Wandelt einen normalen String in einen Base64-String um.
         /// </summary>
         /// <param name="str">Der zu wandelnde String.</param>
         /// <returns>Der umgewandelte String.</returns>
         public static string ConvertStringToBase64String(String str)
         {
             // Null or empty input gives "", matching the decoding method.
             if (string.IsNullOrEmpty(str))
             {
                 return "";
             }
             else
             {
                 return Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(str));
             }
         }

         /// <summary>
         /// Formatiert einen Datumsstring (ddmmyyyy) als Datum dd.mm.yyyy
         /// </summary>
         /// <param name="dateString">Der formatiert werden soll</param>
         /// <returns>Den formatierten Datumsstring</returns>
         public static string FormatDateWithDots(string dateString)
         {
             if (dateString == null) throw new ArgumentNullException("dateString");
             CultureInfo ci = CultureInfo.InvariantCulture;
             DateTime date;
             // The result of TryParseExact is ignored. A failed parse leaves date at MinValue,
             // which the next line detects, so a wrong length or non-digit input returns an empty
             // string.
             DateTime.TryParseExact(dateString, "ddMMyyyy", ci, DateTimeStyles.AssumeLocal, out date);
             if (date != DateTime.MinValue)
             {
                 // In the format string the dots are literal, so eight digits in day-month-year
                 // order come out as dd.MM.yyyy.
                 return date.ToString("dd.MM.yyyy");
             }
             return string.Empty;
         }




        /// <summary>
        /// The named date formats of ConvertString2Date (their numbers are its dateFormat codes).
        /// </summary>
        public enum DateFormat
        {
            /// <summary>yyyy-MM-dd (493 XML format).</summary>
            YYYYMMDD = 2,
            /// <summary>dd.MM.yyyy.</summary>
            DDMMYYYY = 4
        }

        /// <summary>ConvertString2Date with a named format.</summary>
        public static DateTime ConvertString2Date(string datum, DateFormat dateFormat)
        {
            // The enum's numbers are the integer layout codes, so YYYYMMDD selects case 2 and
            // DDMMYYYY selects case 4.
            return ConvertString2Date(datum, (int)dateFormat);
        }

        /// <summary>ConvertString2Date for the yyyy-MM-dd format.</summary>
        public static DateTime ConvertString2Date(string datum)
        {
            return ConvertString2Date(datum, DateFormat.YYYYMMDD);
        }

        /// <summary>
        /// The dateFormat codes mean: 1 is three two-digit runs (day, month, two-digit year), 2 is
        /// yyyy-MM-dd, 3 is dd.MM.yy, 4 is dd.MM.yyyy, 5 is year-month, and 6 is month-two-digit
        /// year. Any other code leaves every part at MinValue, so the result is MinValue.
        /// </summary>
        public static DateTime ConvertString2Date(string datum, int dateFormat)
        {
            // A string longer than five characters is first tried with DateTime.TryParse in the
            // current culture. If that succeeds, the layout code is never consulted.
            if (datum != null && datum.Length > 5)
            {
                try
                {
                    DateTime result;
                    if (DateTime.TryParse(datum, out result))
                    {
                        return result;
                    }
                }
                catch (Exception)
                {
                }
            }
            DateTime retDatum = DateTime.MinValue;

            // Null and empty strings give MinValue. A non-empty string of five characters or fewer
            // skips the general parse and goes straight to the layout code.
            if (String.IsNullOrEmpty(datum)) return retDatum;

            // The parts start at MinValue's values (1, 1, 1), which stay in place when an unknown
            // code matches no case.
            int year = retDatum.Year;
            int month = retDatum.Month;
            int day = retDatum.Day;

            int thisYear = DateTime.Now.Year;

            string[] splittedDate = null;

            switch (dateFormat)
            {
                case 1: //Q/Datum aus WebSessionData
                    // The first three non-overlapping two-digit runs are taken. With fewer than
                    // three, indexing throws ArgumentOutOfRangeException, which is not caught.
                    MatchCollection matched = Regex.Matches(datum, @"\d{2}");

                    day = Convert.ToInt32(matched[0].Value);
                    month = Convert.ToInt32(matched[1].Value);
                    year = Convert.ToInt32(matched[2].Value);

                    // Two-digit years pivot on the current year: if this year's last two digits
                    // were 30, then 31 becomes 1931 and 30 becomes 2030.
                    if (year > thisYear % 100)
                        year = 1900 + year;
                    else
                        year = 2000 + year;
                        
                    break;

                case 2: //493 XML Format
                    // Non-numeric parts make Convert.ToInt32 throw FormatException, which
                    // propagates out of this method.
                    splittedDate = Regex.Split(datum, @"\-");
                    
                    if (splittedDate.Length != 3) return DateTime.MinValue;

                    year = Convert.ToInt32(splittedDate[0]);
                    month = Convert.ToInt32(splittedDate[1]);
                    day = Convert.ToInt32(splittedDate[2]);
                    
                    break;
                case 3: //Verwendung olgem. europ. Schreibweise TT.MM.YY
                    // This case has the same day-month-year order as case 4, but with a two-digit
                    // year and the same century pivot as case 1.
                    splittedDate = Regex.Split(datum, @"\.");
                    
                    if (splittedDate.Length != 3) return DateTime.MinValue;

                    day = Convert.ToInt32(splittedDate[0]);
                    month = Convert.ToInt32(splittedDate[1]);
                    year = Convert.ToInt32(splittedDate[2]);

                    if (year > thisYear % 100)
                        year = 1900 + year;
                    else
                        year = 2000 + year;
                    break;

                case 4: //Verwendung olgem. europ. Schreibweise TT.MM.YYYY
                    splittedDate = Regex.Split(datum, @"\.");

                    if (splittedDate.Length != 3) return DateTime.MinValue;

                    day = Convert.ToInt32(splittedDate[0]);
                    month = Convert.ToInt32(splittedDate[1]);
                    year = Convert.ToInt32(splittedDate[2]);

                    break;

                case 5://Verwendung verkürzter Schreibweise nur MM-YYYY
                    // The first part is read as the year and the second as the month, and the day
                    // is fixed at 1.
                    splittedDate = Regex.Split(datum, @"\-");

                    if (splittedDate.Length != 2) return DateTime.MinValue;
                    
                    year = Convert.ToInt32(splittedDate[0]);
                    month = Convert.ToInt32(splittedDate[1]);
                    day = 1;
                    break;
                case 6://Verwendung verkürzter Schreibweise (letzte Dat. in AEx MM-YY)
                    // The first part is the month and the second a two-digit year, which is
                    // pivoted; the day is fixed at 1.
                    splittedDate = Regex.Split(datum, @"\-");

                    if (splittedDate.Length != 2) return DateTime.MinValue;

                    month = Convert.ToInt32(splittedDate[0]);
                    year = Convert.ToInt32(splittedDate[1]);
                    day = 1;

                    if (year > thisYear % 100)
                        year = 1900 + year;
                    else
                        year = 2000 + year;
                    break;
            }

            // Zero parts are replaced with defaults, so all-zero input becomes day 1, month 1,
            // year 1900 rather than failing.
            if (month == 0)
            {
                month = 1;
            }

            if (day == 0)
            {
                day = 1;
            }

            if (year == 0)
            {
                year = 1900;
            }

            // Out-of-range values, such as month 13 or day 31 in a 30-day month, make the
            // constructor throw; that is caught and MinValue is returned.
            try
            {
                return new DateTime(year, month, day);
            }
            catch (Exception)
            {
                return DateTime.MinValue;
            }
        }

	 }
}
