/*
 * Collects IK and IK-group conditions, each with a validity range, in one ConditionBase list.
 * Callers add either by value, which builds a new IKCondition or IKConditionGroup, or by passing a
 * ready instance. Each add is skipped when the list is null or when the lookup against existing
 * entries' Short and both dates finds a match.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    [Serializable()]
    [DebuggerDisplay("RuleIKConditionList -> Conditions: {Conditions.Count}")]
    public class RuleIKConditionList
    {
        public List<ConditionBase> Conditions { get; set; }

        /// <summary>
        /// Not written to XML, and it needs Conditions to be non-null.
        /// </summary>
        [XmlIgnore]
        public int Count { get { return this.Conditions.Count; } }

        public RuleIKConditionList()
        {
            this.Conditions = new List<ConditionBase>();
        }

        /// <summary>
        /// A string IK with identical from and until dates is not added twice; a different date on
        /// either side creates a second entry.
        /// </summary>
        public void AddCondition(string s, DateTime validFrom, DateTime validUntil)
        {
            if (this.Conditions != null && this.Conditions.Find(p => (p.Short.Equals(s) && p.ValidFrom.Equals(validFrom) && p.ValidUntil.Equals(validUntil))) == null)
            {
                IKCondition c = new IKCondition();
                c.IK = s;
                c.ValidFrom = validFrom;
                c.ValidUntil = validUntil;
                this.Conditions.Add(c);
            }
        }

        /// <summary>
        /// Builds a group condition from a numeric group id and the given range.
        /// </summary>
        public void AddConditionGroup(long s, DateTime validFrom, DateTime validUntil)
        {
            if (this.Conditions != null && this.Conditions.Find(p => (p.Short.Equals(s) && p.ValidFrom.Equals(validFrom) && p.ValidUntil.Equals(validUntil))) == null)
            {
                IKConditionGroup c = new IKConditionGroup();
                c.IKGroup = s;
                c.ValidFrom = validFrom;
                c.ValidUntil = validUntil;
                this.Conditions.Add(c);
            }
        }

        /// <summary>
        /// Stores the caller's instance itself after comparing its IK and dates with the existing
        /// entries.
        /// </summary>
        public void AddCondition(IKCondition c)
        {
            if (this.Conditions != null && this.Conditions.Find(p => (p.Short.Equals(c.IK) && p.ValidFrom.Equals(c.ValidFrom) && p.ValidUntil.Equals(c.ValidUntil))) == null)
            {
                this.Conditions.Add(c);
            }
        }

        /// <summary>
        /// Stores the caller's group instance after the lookup on its group id and dates.
        /// </summary>
        public void AddCondition(IKConditionGroup c)
        {
            if (this.Conditions != null && this.Conditions.Find(p => (p.Short.Equals(c.IKGroup) && p.ValidFrom.Equals(c.ValidFrom) && p.ValidUntil.Equals(c.ValidUntil))) == null)
            {
                this.Conditions.Add(c);
            }
        }

    }
}
