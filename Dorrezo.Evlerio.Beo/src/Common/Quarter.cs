using System;

namespace Dorrezo.Evlerio.Beo.Common
{
    /// <summary>
    /// Klasse zur Behandlung von Quartalen
    /// </summary>
    [Serializable]
    public class Quarter
    {
        private QuarterIndex _Quarter;
        private int _Year;

        public Quarter()
        {
        }
        /// <summary>
        /// Konstruktor für das Quartal eines Datums
        /// </summary>
        public Quarter(DateTime date)
        {
            _Year = date.Year;
            _Quarter = GetQuarterIndex(date);
        }
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="quarterIndex">Einer der vier Quartale</param>
        /// <param name="year">Jahreszahl</param>
        public Quarter(QuarterIndex quarterIndex, int year)
        {
            // Rejects Undefined so an instance built this way always names one of the four
            // quarters.
            if (quarterIndex == QuarterIndex.Undefined)throw new ArgumentException("quarterIndex");
            // The year range 0 to 9999 matches the one DateTime accepts, so GetStartDate and
            // GetEndDate can build dates for it.
            if (year < 0 || year > 9999)throw new ArgumentException("year");
            _Year = year;
            _Quarter = quarterIndex;
        }
        /// <summary>
        /// Konstruktor zur Initialisierung mit einem serialisiertem Quartal
        /// </summary>
        /// <param name="s">Ein serialisiertes Quartal, wie es mit ToString(string) 
        /// zurückgegeben wird.</param>
        public Quarter(string s)
            : this(ParseQuarterIndex(s), ParseYear(s))
        {
        }
        /// <summary>
        /// Konstruktor zur Initialisierung mit einem serialisiertem Quartal
        /// </summary>
        public Quarter(int quarter)
            : this(ParseQuarterIndex(quarter), ParseYear(quarter))
        {
        }

        private static int ParseYear(string s)
        {
            if (string.IsNullOrEmpty(s)) throw new ArgumentException("s");
            // Anything but five characters is rejected, so years below 1000 need leading zeros.
            if (s.Length != 5) throw new ArgumentException("s");
            try
            {
                // The four characters after the quarter character are the year.
                return Int32.Parse(s.Substring(1));
            }
            catch
            {
                throw new ArgumentException(s);
            }
        }
        private static int ParseYear(int q)
        {
            QuarterIndex qi = ParseQuarterIndex(q);
            // Removes the quarter part and keeps the year. Example: 32007 − 3 × 10000 = 2007.
            return q - ((int)qi * 10000);
        }
        private static QuarterIndex ParseQuarterIndex(string s)
        {
            if (string.IsNullOrEmpty(s)) throw new ArgumentException(string.Format("Ungültige Quartalsangabe: {0}", s));
            if (s.Length != 5) throw new ArgumentException(string.Format("Ungültige Quartalsangabe: {0}", s));
            try
            {
                // Enum.Parse takes either a member name or a number here, and also returns numbers
                // that are not defined members.
                QuarterIndex qi = (QuarterIndex)Enum.Parse(typeof(QuarterIndex), s.Substring(0, 1));
                // This is why undefined values are checked separately and turned into an
                // ArgumentException.
                if (!Enum.IsDefined(typeof(QuarterIndex), qi)) throw new Exception();
                return qi;
            }
            catch
            {
                throw new ArgumentException(s);
            }
        }
        private static QuarterIndex ParseQuarterIndex(int q)
        {
            // Values below 10000 have no quarter digit in front of the year.
            if (q < 10000) throw new ArgumentException(string.Format("Ungültige Quartalsangabe: {0}", q.ToString()));
            QuarterIndex qi = (QuarterIndex)(q / 10000);
            if (!Enum.IsDefined(typeof(QuarterIndex), qi)) throw new ArgumentException(string.Format("Ungültige Quartalsangabe: {0}", q.ToString()));
            return qi;
        }

        /// <summary>
        /// Gibt zurück ob sich das Datum im angegebenen Quartals-Identifier befindet
        /// </summary>
        public static bool IsInQuarter(DateTime quarterIdentifier, DateTime dateToVerify)
        {
            // Only the quarter and year of quarterIdentifier count; its day and time of day are
            // ignored.
            DateTime startDate = GetStartDate(GetQuarterIndex(quarterIdentifier), quarterIdentifier.Year);
            DateTime endDate = GetEndDate(GetQuarterIndex(quarterIdentifier), quarterIdentifier.Year);

            // Both sides compare on the calendar day, so the end at 23:59:59 still covers the
            // whole last day.
            return (dateToVerify.Date >= startDate && dateToVerify.Date <= endDate);
        }

        /// <summary>
        /// Gibt zurück, in welchem Quartal ein Datum liegt
        /// </summary>
        /// <param name="date">Datum</param>
        public static QuarterIndex GetQuarterIndex(DateTime date)
        {
            // Maps months to quarters with integer division. Example: May gives (5 + 2) / 3 = 2,
            // the second quarter, and December gives 14 / 3 = 4.
            return (QuarterIndex)((date.Month + 2) / 3);
        }

        /// <summary>
        /// Gibt zurueck, in welchem Quartal sich der Monat befindet
        /// </summary>
        /// <param name="month">Monat</param>
        public static QuarterIndex GetQuarterIndex(int month)
        {
            // Unlike the DateTime overload, the month here comes from the caller and so is
            // range-checked.
            if (month < 1 || month > 12) throw new ArgumentException("month");
            return (QuarterIndex)((month + 2) / 3);
        }
        /// <summary>
        /// Quartal in eine Zahl konvertieren
        /// </summary>
        /// <param name="quartal">Quartal, u.a. L2007</param>
        public static int ToInt32(Quarter quartal)
        {
            // Puts the quarter in front of the year. Example: third quarter of 2007 gives 3 ×
            // 10000 + 2007 = 32007. Integers in this form do not sort by time, so use Compare for
            // ordering.
            return ((int)quartal.QuarterIndex * 10000) + quartal.Year;
        }

        private static int InternalToInt32(Quarter quartal)
        {
            // Puts the year in front of the quarter, so plain integer order is time order.
            // Example: Q3 2007 gives 20073, which is less than Q1 2008 at 20081.
            return (quartal.Year * 10) + (int)quartal._Quarter;
        }

        /// <summary>
        /// A null quarter sorts before any non-null one, and two nulls are equal.
        /// </summary>
        public static int Compare(Quarter x, Quarter y)
        {
            if (x == null)
            {
                if (y == null) return 0;
                else return -1;
            }
            else
            {
                if (y == null) return 1;
                else
                {
                    return InternalToInt32(x).CompareTo(InternalToInt32(y));
                }
            }
        }

        /// <summary>
        ///  Gibt ein Datum zurueck welches den Startzeitpunkt eines Quartals des aktuellen Jahres repraesentiert.
        /// </summary>
        public static DateTime GetStartDate(QuarterIndex quarter, int year)
        {
            switch (quarter)
            {
                case QuarterIndex.First:
                    return new DateTime(year, 1, 1);
                case QuarterIndex.Second:
                    return new DateTime(year, 4, 1);
                case QuarterIndex.Third:
                    return new DateTime(year, 7, 1);
                case QuarterIndex.Fourth:
                    return new DateTime(year, 10, 1);
                // Any quarter value outside First to Fourth gives DateTime.MinValue instead of
                // throwing.
                default:
                    return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Gibt ein Datum zurueck welches den Startzeitpunkt eines Quartals des aktuellen Jahres repraesentiert.
        /// </summary>
        public DateTime GetStartDate()
        {
            return GetStartDate(_Quarter, _Year);
        }

        /// <summary>
        ///  Gibt ein Datum zurueck welches den Endzeitpunkt eines Quartals des aktuellen Jahres repraesentiert.
        /// </summary>
        public static DateTime GetEndDate(QuarterIndex quarter, int year)
        {
            switch (quarter)
            {
                case QuarterIndex.First:
                    // The end is the last second of the quarter. A time later than 23:59:59 on
                    // that day compares as after the end unless it is reduced to its date first.
                    return new DateTime(year, 3, 31, 23, 59, 59);
                case QuarterIndex.Second:
                    return new DateTime(year, 6, 30, 23, 59, 59);
                case QuarterIndex.Third:
                    return new DateTime(year, 9, 30, 23, 59, 59);
                case QuarterIndex.Fourth:
                    return new DateTime(year, 12, 31, 23, 59, 59);
                // Any quarter value outside First to Fourth gives DateTime.MinValue instead of
                // throwing.
                default:
                    return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Gibt ein Datum zurueck welches den Endzeitpunkt eines Quartals des aktuellen Jahres repraesentiert.
        /// </summary>
        public DateTime GetEndDate()
        {
            return GetEndDate(_Quarter, _Year);
        }

        public int CompareTo(Quarter other)
        {
            return Compare(this, other);
        }

        public QuarterIndex QuarterIndex
        {
            get
            {
                return _Quarter;
            }
            // Settable so that a quarter sent through a web service (XML serialization) arrives.
            set
            {
                _Quarter = value;
            }
        }

        public int Year
        {
            get
            {
                return _Year;
            }
            set
            {
                _Year = value;
            }
        }

        /// <summary>The quarter that lies the given number of quarters before this one.</summary>
        public static bool operator >=(Quarter left, Quarter right)
        {
            return left.CompareTo(right) >= 0;
        }

        public static bool operator <=(Quarter left, Quarter right)
        {
            return left.CompareTo(right) <= 0;
        }

        public static bool operator <(Quarter left, Quarter right)
        {
            return left.CompareTo(right) < 0;
        }

        public static bool operator >(Quarter left, Quarter right)
        {
            return left.CompareTo(right) > 0;
        }

        public static Quarter operator -(Quarter quarter, int quarters)
        {
            int index = quarter.Year * 4 + (int)quarter.QuarterIndex - 1 - quarters;
            return new Quarter((QuarterIndex)(index % 4 + 1), index / 4);
        }

        public static Quarter operator +(Quarter quarter, int quarters)
        {
            return quarter - (-quarters);
        }

        /// <summary>
        /// The serialized form the string constructor reads: the quarter digit, then the four-digit year.
        /// </summary>
        public override string ToString()
        {
            return ToString("QYYYY", null);
        }

        /// <summary>
        /// "Q" stands for the quarter digit and "YYYY" for the four-digit year, e.g. "Q/YYYY" gives "3/2007".
        /// </summary>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            return format.Replace("YYYY", Year.ToString("0000", formatProvider)).Replace("Q", ((int)QuarterIndex).ToString(formatProvider));
        }


    } // class Quarter
}
