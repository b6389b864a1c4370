using System;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract
{
    /// <summary>
    /// The class represents an Institute ID Group condition
    /// </summary>
    public class ValidatorIKConditionGroup
    {
        /// <summary>
        /// Institute ID
        /// </summary>
        public long IKGroup { get; set; }

        /// <summary>
        /// Start Date
        /// </summary>
        public DateTime ValidFrom { get; set; }

        /// <summary>
        /// End Date
        /// </summary>
        public DateTime ValidUntil { get; set; }

        /// <summary>
        /// Empty Constructor
        /// </summary>
        public ValidatorIKConditionGroup() { }

        /// <summary>
        /// Tests if this instance exists
        /// </summary>
        public bool Exists(long ikGroup)
        {
            // Compares the group id only, regardless of the dates.
            return IKGroup.Equals(ikGroup);
        }

        /// <summary>
        /// Tests if instance with date range exists
        /// </summary>
        public bool Exists(long ikGroup, DateTime dt)
        {
            if (IsInRange(dt))
            {
                return IKGroup.Equals(ikGroup);    
            }
            return false;
        }

        /// <summary>
        /// Checks if value within date range
        /// </summary>
        public bool IsInRange(DateTime value)
        {
            // ValidFrom is compared with the date part of the value; a ValidUntil of MinValue
            // means the condition has no end.
            if (ValidFrom <= value.Date)
            {
                return (ValidUntil.Equals(DateTime.MinValue) ? value : ValidUntil) >= value.Date;
            }

            return false;
        }
    }
}
