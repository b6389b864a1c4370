/*
 * Holds an interval made of a time unit, a count and a message count, and checks whether a date
 * still lies within that interval counted from a last date.
 */
using System;
using System.Diagnostics;
using Dorrezo.Evlerio.Beo.Common;

namespace Dorrezo.Evlerio.Security.S3C {

    [DebuggerDisplay(@"S3CInterval -> TimeUnit: {TimeUnit}, Count: {Count}, MessageCount: {MessageCount}")]
    [Serializable()]
    public class S3CInterval {

        public S3CTimeUnit TimeUnit { get; set; }
        public Int32 Count { get; set; }
        public Int32 MessageCount { get; set; }

        public S3CInterval() {
        }

        public Boolean IsInTimeRange(DateTime lastDate, DateTime date) {

            // lastDate is moved forward by Count units, and date passes if it is not later,
            // inclusive. None and Count 0 compare against lastDate itself. Endless and unknown
            // units always pass, because date plus one day is never before date.
            switch (TimeUnit) {
                case S3CTimeUnit.Day: lastDate = lastDate.AddDays(Count); break;
                case S3CTimeUnit.Endless:
                default: lastDate = lastDate = date.AddDays(1); break;
                case S3CTimeUnit.Month: lastDate = lastDate.AddMonths(Count); break;
                case S3CTimeUnit.None: break;
                case S3CTimeUnit.Quarter: lastDate = lastDate.AddMonths(Count * 3); break;
                case S3CTimeUnit.Week: lastDate = lastDate.AddDays(Count * 7); break;
                case S3CTimeUnit.Year: lastDate = lastDate.AddYears(Count); break;
            }
            return lastDate >= date;
        }

    }   // class S3CInterval

}   // namespace Dorrezo.Evlerio.Security.S3C
