using System;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Beo.Analyses
{
    /// <summary>
    /// Base of a request over a date range. The data access fills an open side of the range from
    /// the other and caps it at NumberOfMonth months.
    /// </summary>
    [Serializable]
    public partial class RequestClass
    {
        public DateTime? From { get; set; }

        public DateTime? Until { get; set; }

        /// <summary>
        /// The longest range in months this kind of request may span.
        /// </summary>
        [XmlIgnore]
        public int NumberOfMonth
        {
            get { return getNumberOfMonth(); }
        }

        protected virtual int getNumberOfMonth()
        {
            return NumberOfMonthStatic;
        }

        /// <summary>
        /// The longest range in months of the requests that keep the default (the statistic views
        /// cap their period with it before they ask).
        /// </summary>
        public static int NumberOfMonthStatic
        {
            get { return 12; }
        }
    }
}
