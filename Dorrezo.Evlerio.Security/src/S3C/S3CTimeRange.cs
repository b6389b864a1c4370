/*
 * Holds From and Until bounds, which IsDateInTimeRange in S3CResult treats as inclusive, plus a
 * MessageCount. Clone copies all three values into a new instance.
 */
using System;
using Dorrezo.Evlerio.Security;
using System.Diagnostics;
 

namespace Dorrezo.Evlerio.Security.S3C
{
    [Serializable, DebuggerDisplay("S3CTimeRange -> From: {From}, Until: {Until}, MessageCount: {MessageCount}")]
    public class S3CTimeRange
    {
        public DateTime From { get; set; }

        public DateTime Until { get; set; }

        public int MessageCount { get; set; }

        public S3CTimeRange()
        {
        }

        /// <summary>
        /// All three members are value types, so the clone shares no state with its source.
        /// </summary>
        public S3CTimeRange Clone()
        {
            S3CTimeRange clone = new S3CTimeRange();
            clone.From = From;
            clone.MessageCount = MessageCount;
            clone.Until = Until;

            return clone;
        }
    }
}
