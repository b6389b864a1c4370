using System;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    /// <summary>
    /// KVRegion
    /// </summary>
    [Serializable()]
    [DebuggerDisplay("KVRegion -> Region: {Region}, ValidFrom: {ValidFrom}, ValidUntil: {ValidUntil}")]
    public class KVRegion : ConditionBase
    {
        /// <summary>
        /// Gets/sets the region of the condition.
        /// </summary>
        public long Region 
        {
            // Region is stored as text in Short; reading it throws if Short is not a number.
            get { return long.Parse(this.Short); }
            set { this.Short = value.ToString(); }
        }

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="KVRegion"/> class.
        /// </summary>
        public KVRegion() { }

        #endregion


        /// <summary>
        /// Determines whether the specified region exists.
        /// </summary>
        /// <param name="region">The OKV</param>
        /// <returns>true if the region exists, otherwise false</returns>
        public bool Exists(long region)
        {
            // Ignores the validity range; the date overload also checks it.
            return Region.Equals(region);
        }

        /// <summary>
        /// Determines whether the specified region exists.
        /// </summary>
        /// <param name="region">The OKV</param>
        /// <param name="dt">Date to evaluate</param>
        /// <returns>true if the region exists, otherwise false</returns>
        public bool Exists(long region, DateTime dt)
        {
            return IsInRange(dt) && Region.Equals(region);
        }


        /// <summary>
        /// Returns the current <see cref="ConditionBase"/>.
        /// </summary>
        public override ConditionBase Clone()
        {
            // The cast fails if base.Clone returns something other than a KVRegion.
            return (KVRegion)base.Clone();
        }
    }
}
