using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Dorrezo.Common.Util
{
    /// <summary>
    /// Provides useful helper-methods for DateTimes and Dates
    /// </summary>
    public class DateUtils
    {
        /// <summary>
        /// Reverses a date in string format.
        /// </summary>
        /// <param name="DateString">Date yyyymmdd</param>
        /// <param name="DatumIsNewFormat">Describes whether the format of the given date is new (year/month/day) or old (day/month/year).</param>
        /// <returns>Date yyyymmdd or ddmmyyyy, depending on Param New-Format</returns>
        public static string ReverseDate(string DateString, bool DatumIsNewFormat)
        {
            // Null input throws. Strings that are not 8 characters long, or that fail the pattern,
            // are returned unchanged, apart from the year-zero special cases.
            if (DatumIsNewFormat)
            {
                if (DateString.Length == 8)
                {
                    if (primitiveYearRegexNewFormat.IsMatch(DateString))
                    {
                        // Zahlenformat-Datum ermöglichen... zumindest ein bischen "Intelligenz"
                        string Tag = DateString.Substring(6);
                        string Monat = DateString.Substring(4, 2);
                        string Jahr = DateString.Substring(0, 4);
                        // Example: "20240315" becomes "15032024".
                        return Tag + Monat + Jahr;
                    }
                    else if (DateString.CompareTo("00000000") == 0)
                    {
                        return DateString;
                    }
                    else if (DateString.CompareTo("00000101") == 0)
                    {
                        return "01010000";
                    }
                    else
                    {
                        return DateString;
                    }
                }
                else
                {
                    return DateString;
                }
            }
            else
            {
                if (DateString.Length == 8)
                {
                    if (primitiveYearRegexOldFormat.IsMatch(DateString))
                    {
                        string Tag = DateString.Substring(0, 2);
                        string Monat = DateString.Substring(2, 2);
                        string Jahr = DateString.Substring(4);
                        // Example: "15032024" becomes "20240315".
                        return Jahr + Monat + Tag;
                    }
                    else if (DateString.CompareTo("00000000") == 0)
                    {
                        return DateString;
                    }
                    else if (DateString.CompareTo("01010000") == 0)
                    {
                        return "00000101";
                    }
                    else
                    {
                        return DateString;
                    }
                }
                else
                {
                    return DateString;
                }
            }
        }

        /// <summary>
        /// Primitive Prüfung auf Datum-Format yyyymmdd
        /// </summary>
        private static Regex primitiveYearRegexNewFormat = new Regex(@"^[1|2][8|9|0]\d\d((0\d)|(1[0-2]))((0\d)|(1\d)|(2\d)|(3[0-1]))$", RegexOptions.Compiled);

        /// <summary>
        /// Primitive Prüfung auf Datum-Format ddmmyyyy
        /// </summary>
        private static Regex primitiveYearRegexOldFormat = new Regex(@"^((0\d)|(1\d)|(2\d)|(3[0-1]))((0\d)|(1[0-2]))[1|2][8|9|0]\d\d$", RegexOptions.Compiled);

        /// <summary>
        /// Returns the first day of the quarter of the date passed in
        /// </summary>
        /// <param name="DateInQuarter">The date</param>
        /// <returns>The first day of the quarter</returns>
        public static DateTime GetQuarterStartDate(DateTime DateInQuarter)
        {
            // Maps a month to its quarter number: months 1 to 3 give 1, and month 12 gives
            // (12+2)/3 = 4. The default case cannot occur.
            switch ((DateInQuarter.Month + 2) / 3)
            {
                case 1:
                    return new DateTime(DateInQuarter.Year, 1, 1);
                case 2:
                    return new DateTime(DateInQuarter.Year, 4, 1);
                case 3:
                    return new DateTime(DateInQuarter.Year, 7, 1);
                case 4:
                    return new DateTime(DateInQuarter.Year, 10, 1);
                default:
                    return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Returns the last day of the quarter of the date passed in
        /// </summary>
        /// <param name="DateInQuarter">The date</param>
        /// <returns>The last day of the quarter</returns>
        public static DateTime GetQuarterEndDate(DateTime DateInQuarter)
        {
            switch ((DateInQuarter.Month + 2) / 3)
            {
                case 1:
                    return new DateTime(DateInQuarter.Year, 3, 31);
                case 2:
                    return new DateTime(DateInQuarter.Year, 6, 30);
                case 3:
                    return new DateTime(DateInQuarter.Year, 9, 30);
                case 4:
                    return new DateTime(DateInQuarter.Year, 12, 31);
                default:
                    return DateTime.MinValue;
            }
        }

        /// <summary>
        /// calculates the nth working day after (positive workingDays) or the nth working day before (negative workingDays) a date 
        /// </summary>
        /// <param name="date">the date to calculate from</param>
        /// <param name="workingDays">the nth working day between the given dates, if negative it will calculate the working day before, if positive after the given date.</param>
        /// <param name="listOfHolidays">the list of holidays to be ignored in working days</param>
        /// <returns>the nth working day</returns>
        public static DateTime AddWorkDays(DateTime date, int workingDays, List<DateTime> listOfHolidays = null)
        {
            // Zero working days returns the date unchanged, even if it falls on a weekend.
            // Otherwise the starting date itself is never counted.
            int direction = workingDays < 0 ? -1 : 1;
            DateTime result = date;
            while (workingDays != 0)
            {
                result = result.AddDays(direction);
                if (result.DayOfWeek != DayOfWeek.Saturday &&
                    result.DayOfWeek != DayOfWeek.Sunday)
                {
                    // The comparison is exact, so holiday entries that carry a time of day never
                    // match. Each Contains call scans the whole list.
                    if (listOfHolidays != null && listOfHolidays.Contains(result))
                    {
                        continue;
                    }
                    workingDays -= direction;
                }
            }
            return result;
        }
    }
}
