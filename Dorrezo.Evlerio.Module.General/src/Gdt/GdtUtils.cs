using System;
using System.Reflection;
using System.Globalization;

using Dorrezo.Common;

namespace Dorrezo.Evlerio.Module.General.Gdt
{
    /// <summary>
    /// Provides a set of shared utility functionalities.
    /// </summary>
    public class GdtUtils
    {
        #region Public

        /// <summary>
        /// Parses a DateTime from the described date formats
        /// (e.g. date string 07062002 will give a DateTime with
        /// day == 07, month == 06, year == 2002.
        /// </summary>
        /// <param name="dateString">The date time string which should be parsed (ddmmyyyy).</param>
        /// <returns>The parsed DateTime.</returns>
        public static DateTime ParseDate(string dateString)
        {
            try
            {
                // The year is everything from position 4 on, and the length is not checked. Fewer
                // than 4 characters or non-digits fail.
                return new
                    DateTime(Convert.ToInt32(dateString.Substring(4), CultureInfo.InvariantCulture),
                    Convert.ToInt32(dateString.Substring(2, 2), CultureInfo.InvariantCulture),
                    Convert.ToInt32(dateString.Substring(0, 2), CultureInfo.InvariantCulture));
            }
            catch (Exception e)
            {
                // Every failure is rethrown as GdtStringToDateTimeFailedEx, with the input text in
                // the message and the original exception kept as inner exception.
                string msg = string.Format(ExceptionUtils.GetMessageString(GdtException.GdtStringToDateTimeFailedEx), dateString);
                ExceptionUtils.ThrowException(GdtException.GdtStringToDateTimeFailedEx, msg, e);
            }
            
            // Cannot be reached, because the exception handling map the
            // exception to an P4M exception, which throws an real ExceptionUtils.
            // But we satisfy the compiler.
            return new DateTime();
        }

        /// <summary>
        /// Adds time (in hhmmss for example 110542) to a existing
        /// DateTime object.
        /// </summary>
        /// <param name="date">The existing <see cref="DateTime"/> to add the time to.</param>
        /// <param name="timeString">The time in hhmmss to add to the <see cref="DateTime"/>.</param>
        /// <returns><see cref="DateTime"/> with both information.</returns>
        public static DateTime AddParsedTime(DateTime date, string timeString)
        {
            try
            {
                // Keeps the date part of date and replaces its time. Seconds are everything from
                // position 4 on, e.g. "110542" gives 11:05:42.
                return new
                    DateTime(date.Year, date.Month, date.Day,
                    Convert.ToInt32(timeString.Substring(0, 2), CultureInfo.InvariantCulture),
                    Convert.ToInt32(timeString.Substring(2, 2), CultureInfo.InvariantCulture),
                    Convert.ToInt32(timeString.Substring(4), CultureInfo.InvariantCulture));
            }
            catch (Exception e)
            {
                string msg = string.Format(ExceptionUtils.GetMessageString(GdtException.GdtStringToDateTimeFailedEx), timeString);
                ExceptionUtils.ThrowException(GdtException.GdtStringToDateTimeFailedEx, msg, e);
            }

            // Cannot be reached, because the exception handling map the
            // exception to an P4M exception, which throws an real ExceptionUtils.
            // But we satisfy the compiler.
            return new DateTime();
        }

        /// <summary>
        /// Gets the quoted value for the given key from the CmdLTran.ini file.
        /// </summary>
        /// <param name="key">The INI-File Key</param>
        /// <returns>Value for the key</returns>
        public static string GetIniContent(string key)
        {
            string tempPathFromIni = string.Empty;
            string temp = string.Empty;
            // Reads CmdLTran.ini from the application start folder. A missing file throws, and
            // nothing here catches it.
            using (System.IO.StreamReader lectorArchivo = new System.IO.StreamReader(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath,"CmdLTran.ini")))
            {
                while (lectorArchivo.Peek() >= 0)
                {
                    // Lines are joined without a separator, so entries are separated only by '/'.
                    temp += lectorArchivo.ReadLine();
                }
            }

            // A value containing '/' is cut into separate entries.
            string[] filecontent = temp.Split('/');
            for (int i = 0; i < filecontent.Length; i++)
            {
                filecontent[i] = filecontent[i].Trim();
                // This is a substring match, and a later matching entry overwrites an earlier one.
                // An entry with the key but fewer than two quotes throws.
                if (filecontent[i].Contains(key))
                {
                    // Takes the text between the first and the last quote, e.g. Dir = "abc" gives
                    // abc.
                    tempPathFromIni = filecontent[i].Substring( filecontent[i].IndexOf('"') + 1, 
                                                                ((filecontent[i].LastIndexOf('"') - 1) - filecontent[i].IndexOf('"')));
                }
            }

            // Empty when no entry contains the key.
            return tempPathFromIni;
        }

        #endregion // Public
    }
}
