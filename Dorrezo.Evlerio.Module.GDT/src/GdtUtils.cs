/*
 * Turns GDT date and time text into DateTime values: ParseDate reads a TTMMJJJJ date, and
 * AddParsedTime puts an HHMMSS time of day onto such a date. Any conversion failure is rethrown as
 * a GdtProcessingException tagged GdtStringToDateTimeFailedEx, with the resource text formatted
 * around the offending input.
 */
using System;
using System.Globalization;


namespace Dorrezo.Evlerio.Module.GDT
{
    /// <summary>
    /// Hilfsklassen für GDT-Import
    /// </summary>
    public class GdtUtils
    {
        #region Datum/Uhrzeit-Parsing
        /// <summary>
        /// Datum aus Textstring mit dem Format TTMMJJJJ lesen
        /// </summary>
        /// <param name="dateString"></param>
        /// <returns></returns>
        public static DateTime ParseDate(String dateString)
        {
            try
            {
                // Day and month are the first two digit pairs, and the year is everything from
                // position 4 on, so "24121999" gives 24 December 1999. A null, short or
                // non-numeric string, or an impossible date, lands in the catch.
                DateTime date = new DateTime(
                    Convert.ToInt32(dateString.Substring(4), CultureInfo.InvariantCulture),
                    Convert.ToInt32(dateString.Substring(2, 2), CultureInfo.InvariantCulture),
                    Convert.ToInt32(dateString.Substring(0, 2), CultureInfo.InvariantCulture));
                return date;
            }
            catch (Exception e)
            {
                string message = String.Format(ExceptionUtils.GetMessageString(GdtException.GdtStringToDateTimeFailedEx), dateString);
                ExceptionUtils.ThrowException(GdtException.GdtStringToDateTimeFailedEx, message, e);
            }
            // This is not reached, because ThrowException always throws; C# still requires a
            // return on this path.
            return new DateTime();
        }
        #endregion
        /// <summary>
        /// Zeit auf Datum anwenden
        /// </summary>
        /// <param name="date"></param>
        /// <param name="timeString"></param>
        /// <returns></returns>
        public static DateTime AddParsedTime(DateTime date, String timeString)
        {
            // A missing or empty time leaves the date unchanged, including any time of day it
            // already carries.
            if (String.IsNullOrEmpty(timeString))
                return date;
            // Zeitgenauigkeit zwischen Stunde, Minute und Sekunde ist freigestellt
            String ts = timeString.PadRight(6, '0');

            try
            {
                // Padding lets shorter times count as whole hours or minutes: "14" becomes
                // "140000" (14:00:00) and "1430" becomes 14:30:00. The time of day already in date
                // is replaced, not added to.
                return new DateTime(date.Year, date.Month, date.Day,
                  Convert.ToInt32(ts.Substring(0, 2), CultureInfo.InvariantCulture),
                  Convert.ToInt32(ts.Substring(2, 2), CultureInfo.InvariantCulture),
                  Convert.ToInt32(ts.Substring(4), CultureInfo.InvariantCulture)
                  );
            }
            catch (Exception e)
            {
                string message = String.Format(ExceptionUtils.GetMessageString(GdtException.GdtStringToDateTimeFailedEx), timeString);
                ExceptionUtils.ThrowException(GdtException.GdtStringToDateTimeFailedEx, message, e);
            }
            return date;
        }

    }
}
