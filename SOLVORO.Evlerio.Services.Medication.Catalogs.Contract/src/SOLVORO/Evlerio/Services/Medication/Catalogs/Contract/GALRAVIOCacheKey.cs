/*
 * Cache key that pairs an Ik string with a date moved to the first day of its calendar quarter, so
 * every date in the same quarter gives an equal key under the nested comparer.
 */
using System;
using System.Collections.Generic;

namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract
{
    [System.Diagnostics.DebuggerDisplay("GALRAVIOCacheKey-> Ik: {Ik}, FirstOfQuarter: {FirstOfQuarter}")]
    public class GALRAVIOCacheKey
    {
        public string Ik { get; set; }

        private DateTime _FirstOfQuarter;
        public DateTime FirstOfQuarter
        {
            get { return _FirstOfQuarter; }
            // Setter normalizes the date, and the constructor assigns through it, so the stored
            // value always carries no time of day.
            set { _FirstOfQuarter = GetQuarterStartingDate(value); }

        }

        public GALRAVIOCacheKey(string ik, DateTime firstOfQuarter)
        {
            Ik = ik;
            FirstOfQuarter = firstOfQuarter;
        }

        private int GetQuarter(DateTime date)
        {
            // Ceiling of month / 3.0 gives the quarter, e.g. May is 5 / 3.0 = 1.67, which rounds
            // up to 2.
            return (int)Math.Ceiling(date.Month / 3.0);
        }

        private DateTime GetQuarterStartingDate(DateTime date)
        {
            // Quarter 2 gives month 3 * 2 - 2 = 4, so any day in May becomes 1 April of the same
            // year.
            return new DateTime(date.Year, (3 * GetQuarter(date)) - 2, 1);
        }

        public class EqualityComparer : IEqualityComparer<GALRAVIOCacheKey>
        {
            public bool Equals(GALRAVIOCacheKey x, GALRAVIOCacheKey y)
            {
                return x.Ik.Equals(y.Ik) && x.FirstOfQuarter.Equals(y.FirstOfQuarter);
            }

            public Int32 GetHashCode(GALRAVIOCacheKey key)
            {
                // XOR of both hashes keeps equal keys on equal hashes, since Equals compares
                // exactly these two parts.
                return key.Ik.GetHashCode() ^ key.FirstOfQuarter.GetHashCode();
            }
        }

    }
}
