/*
 * Holds a date whose year, month or day may be unknown, as a full DateTime plus three flags.
 * SetDate and Parse store placeholders for unknown parts (year 1970, month 1, day 1). They reject
 * a known day under an unknown month, and a known month under an unknown year. ToString and
 * ToDateString then print only the known parts. The DateTime constructor marks every part known,
 * while the parameterless one leaves every part unknown.
 */
using System;
using System.Text.RegularExpressions;

namespace Dorrezo.Common
{
    /// <summary>
    /// A date whose day, month or year may be unknown.
    /// An unknown part is given as 0, e.g. 00102004 means October 2004
    /// and 00002004 means the year 2004.
    /// </summary>
    public class PartialDate
    {
        public PartialDate()
        {
        }

        public PartialDate(DateTime dt)
        {
            // The time of day is kept in the field but dropped by the getter.
            _DateTime = dt;
            DefinedDay = true;
            DefinedMonth = true;
            DefinedYear = true;
        }

        private bool _DefinedDay;
        private bool _DefinedMonth;

        private bool _DefinedYear;

        private DateTime _DateTime;

        /// <summary>
        /// The time part of the DateTime value is ignored,
        /// as we are only working with pure Date data
        /// </summary>
        public DateTime DateTime
        {
            get
            {
                return _DateTime.Date;
            }
            set
            {
                _DateTime = value;
            }
        }

        public bool IsDefined
        {
            get
            {
                // False only when all three parts are unknown, as in a new parameterless instance.
                return DefinedDay || DefinedMonth || DefinedYear;
            }
        }

        public bool DefinedDay
        {
            get
            {
                return _DefinedDay;
            }
            set
            {
                _DefinedDay = value;
            }
        }

        public bool DefinedMonth
        {
            get
            {
                return _DefinedMonth;
            }
            set
            {
                _DefinedMonth = value;
            }
        }

        public bool DefinedYear
        {
            get
            {
                return _DefinedYear;
            }
            set
            {
                _DefinedYear = value;
            }
        }

        public bool HasUnknownParts
        {
            get
            {
                return !DefinedDay || !DefinedMonth || !DefinedYear;
            }
        }

        /// <summary>
        /// A value of 0 is considered "Unknown". Any other value is
        /// considered a regular value and results in a "Defined" part.
        /// </summary>
        /// <param name="year"></param>
        /// <param name="month"></param>
        /// <param name="day"></param>
        public void SetDate(int year, int month, int day)
        {
            // Zero means unknown: SetDate(2004, 10, 0) stores 01.10.2004 with the day unknown,
            // which ToDateString prints as 00102004.
            bool definedYear, definedMonth, definedDay;
            if (year == 0)
            {
                definedYear = false;
                year = 1970;
            }
            else
            {
                definedYear = true;
            }

            if (month == 0)
            {
                definedMonth = false;
                month = 1;
            }
            else
            {
                definedMonth = true;
            }

            if (day == 0)
            {
                definedDay = false;
                day = 1;
            }
            else
            {
                definedDay = true;
            }

            //wenn Monat nicht bekannt ist, der Tag aber schon?
            if (!definedMonth && definedDay)
            {
                // For example, SetDate(2004, 0, 15) throws here.
                throw new ArgumentException(SR.PartialDate_InconsistentPartialDate, "month");
            }

            //wenn Jahr nicht bekannt ist, der Monat aber schon?
            if (!definedYear && definedMonth)
            {
                throw new ArgumentException(SR.PartialDate_InconsistentPartialDate, "year");
            }

            // Invalid known parts such as month 13 or day 31 in February throw here, before any
            // flag is assigned, so a failed call leaves the instance unchanged.
            DateTime dt = new DateTime(year, month, day);
            DefinedYear = definedYear;
            DefinedMonth = definedMonth;
            DefinedDay = definedDay;
            DateTime = dt;
        }

        public override string ToString()
        {
            if (DefinedDay)
            {
                return DateTime.ToString("dd.MM.yyyy");
            }
            else if (DefinedMonth)
            {
                // The dot is replaced afterwards, so a month-only date prints as 10/2004.
                return DateTime.ToString("MM.yyyy").Replace(".", "/");
            }
            else if (DefinedYear)
            {
                return DateTime.ToString("yyyy");
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Ignores the flags and formats the stored date, including its placeholder parts.
        /// </summary>
        public string ToString(string str, IFormatProvider format)
        {
            return DateTime.ToString(str, format);
        }

        public string ToDateString()
        {
            if (DefinedDay)
            {
                return DateTime.ToString("ddMMyyyy");
            }
            else if (DefinedMonth)
            {
                return "00" + DateTime.ToString("MMyyyy");
            }
            else if (DefinedYear)
            {
                return "0000" + DateTime.ToString("yyyy");
            }
            else
            {
                // Parse reads this string back as a date with all parts unknown rather than
                // returning null.
                return "00000000";
            }
        }

        /// <summary>
        /// Spaces count as zeros, so "  102004" reads as October 2004. Any failure returns null:
        /// null input, no match, inconsistent parts or out-of-range values.
        /// </summary>
        public static PartialDate Parse(string date)
        {
            Match m = null;
            PartialDate ret = null;
            try
            {
                //Leerzeichen im Datum werden durch 0 ersetzt.
                date = date.Replace(' ', '0');

                // The pattern is not anchored, so the first eight consecutive digits anywhere in
                // the text are used; the dotted d.m.yyyy form is tried only if there are none.
                m = Regex.Match(date, @"(\d\d)(\d\d)(\d\d\d\d)");
                //nicht 01092012 sondern 01.09.2012
                if (!m.Success)
                {
                    m = Regex.Match(date, @"(\d{1,2})\.(\d{1,2})\.(\d{4,4})");
                }
                if (m.Success)
                {
                    if (m.Groups.Count == 4)
                    {
                        int day = 0;
                        int month = 0;
                        int year = 0;

                        day = int.Parse(m.Groups[1].Captures[0].Value);
                        month = int.Parse(m.Groups[2].Captures[0].Value);
                        year = int.Parse(m.Groups[3].Captures[0].Value);
                        ret = new PartialDate();
                        ret.SetDate(year, month, day);
                        return ret;
                    }
                }
            }
            catch
            {
            }
            return null;
        }
    }
}
