using System;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract
{
    /// <summary>
    /// The class represents a Kassenv KV region condition
    /// </summary>
    public class ValidatorKVRegion
    {
        /// <summary>
        /// Region
        /// </summary>
        public long Region { get; set; }

        /// <summary>
        /// Start Date
        /// </summary>
        public DateTime ValidFrom { get; set; }

        /// <summary>
        /// End Date
        /// </summary>
        public DateTime ValidUntil { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public ValidatorKVRegion() { }

        /// <summary>
        /// Tests if an instance of ValidatorKVRegion exists
        /// </summary>
        public bool Exists(long region)
        {
            // Compares the region only, regardless of the dates.
            return Region.Equals(region);
        }

        /// <summary>
        /// Tests if am instance of ValidatorKVRegion with date range exists
        /// </summary>
        public bool Exists(long region, DateTime dt)
        {
            if (IsInRange(dt))
            {
                return Region.Equals(region);
            }

            return false;
        }

        /// <summary>
        /// Checks if value within date range
        /// </summary>
        public bool IsInRange(DateTime value)
        {
            // ValidFrom is compared with the date part of the value; a ValidUntil of MinValue
            // means the entry has no end.
            if (ValidFrom <= value.Date)
            {
                return (ValidUntil.Equals(DateTime.MinValue) ? value : ValidUntil) >= value.Date;
            }

            return false;
        }
    }
}
