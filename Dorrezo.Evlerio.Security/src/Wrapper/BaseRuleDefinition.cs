using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    /// <summary>
    /// Base of the contract rules read from a fee annex: each rule is valid for a period, carries
    /// the error it reports and the conditions (KV region, main IK, IK group) that limit it.
    /// </summary>
    [Serializable]
    public abstract partial class BaseRule
    {
        protected BaseRule()
        {
            // ParseError fills Error.Id and Error.Message in place, and IsInRange reads Conditions,
            // so both start non-null.
            Error = new Error();
            Conditions = new ConditionContainer();
        }

        /// <summary>
        /// The name the rule carries in its source data.
        /// </summary>
        public abstract string OriginalName { get; }

        public ConditionContainer Conditions { get; set; }

        public Error Error { get; set; }

        public DateTime ValidFrom { get; set; }

        public DateTime ValidUntil { get; set; }

        /// <summary>
        /// Returns a shallow copy of the current <see cref="BaseRule"/>.
        /// </summary>
        public virtual BaseRule Clone()
        {
            return (BaseRule)this.MemberwiseClone();
        }

        /// <summary>
        /// True when the rule is valid on the date (a ValidUntil of MinValue is open-ended) and its
        /// conditions accept the region and the insurer, checked as for a cypher property.
        /// </summary>
        public bool IsInRange(long kvRegion, MainHealthInsurance mhi, DateTime dt)
        {
            if (this.ValidFrom > dt.Date || (this.ValidUntil.Equals(DateTime.MinValue) ? dt : this.ValidUntil) < dt.Date)
                return false;

            bool ret = ((kvRegion != 0 && Conditions.HasKVRegions) ? Conditions.ExistsKVRegion(kvRegion, dt) : true);

            if (ret)
                ret = ((mhi != null && mhi.MainInsurance != null && Conditions.HasMainIks) ? Conditions.ExistsMainIK(mhi.MainInsurance.Ik, dt) : true);

            if (ret && mhi != null && mhi.HasIkGroup(dt) && Conditions.HasIKGroupsGenerally())
            {
                List<IKConditionGroup> ikCons = Conditions.IKGroupConditions.FindAll(p => p.IsInRange(dt));
                ret = ikCons.Count > 0 && ikCons.Exists(p => mhi.MatchesIkGroup(kvRegion, p.IKGroup, dt));
            }

            return ret;
        }
    }
}
