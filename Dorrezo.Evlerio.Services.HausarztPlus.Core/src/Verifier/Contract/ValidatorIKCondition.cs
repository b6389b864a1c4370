using System;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract
{
    /// <summary>
    /// The class represents a main institut condition
    /// </summary>
    public class ValidatorIKCondition
    {
        /// <summary>
        /// IK
        /// </summary>
        public string IK { get; set; }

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
        public ValidatorIKCondition()
        {
        }

        /// <summary>
        /// Tests if this instance exists
        /// </summary>
        public bool Exists(string ik)
        {
            // IK must not be null; Equals is ordinal and case-sensitive.
            return IK.Equals(ik);
        }

        /// <summary>
        /// Tests if this instance with date range exists
        /// </summary>
        public bool Exists(string ik, DateTime dt)
        {
            return IsInRange(dt) && IK.Equals(ik);
        }

        /// <summary>
        /// Checks if value within date range
        /// </summary>
        public bool IsInRange(DateTime value)
        {
            // Only the date part of the value is compared. A ValidUntil of MinValue means no end,
            // since the value is then compared with itself.
            if (ValidFrom <= value.Date)
            {
                return (ValidUntil.Equals(DateTime.MinValue) ? value : ValidUntil) >= value.Date;
            }

            return false;
        }
    }
}
