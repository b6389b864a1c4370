/*
 * Defines a service-code rule with a time range, before/after offsets and separate include and
 * exclude lists of RuleCypherError entries. Entries enter through AddExcludeCypher and
 * AddIncludeCypher: the object overloads ignore null and skip any entry whose Cypher already
 * exists in that list, and the string overloads wrap the code in a new entry and pass it to the
 * object overloads. Clone builds a new instance field by field.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    /// <summary>
    /// RuleCypher
    /// </summary>
    [Serializable()]
    [DebuggerDisplay("RuleCypher -> ValidFrom: {ValidFrom}, ValidUntil: {ValidUntil}, TimeRange: {TimeRange}, ExcludeList: {ExcludeList.Count}, IncludeList: {IncludeList.Count}")]
    public class RuleCypher : BaseRule
    {
        /// <summary>
        /// A fixed identifier for this rule kind, excluded from XML output.
        /// </summary>
        [XmlIgnore]
        public override string OriginalName
        {
            get { return "leistungeinschluss"; }
        }

        public string TimeRange { get; set; }

        public int TimeRangeValue { get; set; }

        public int Before { get; set; }

        public int After { get; set; }
        
        public List<RuleCypherError> ExcludeList { get; set; }

        public List<RuleCypherError> IncludeList { get; set; }


        public RuleCypher()
        {
            this.ExcludeList = new List<RuleCypherError>();
            this.IncludeList = new List<RuleCypherError>();
        }


        /// <summary>
        /// Duplicates are detected by exact, case-sensitive Cypher equality, and the entry added
        /// first is the one kept.
        /// </summary>
        public void AddExcludeCypher(RuleCypherError ce)
        {
            if (ce != null)
            {
                if (this.ExcludeList.Find(p => p.Cypher.Equals(ce.Cypher)) == null)
                {
                    this.ExcludeList.Add(ce);
                }
            }
        }

        /// <summary>
        /// Returns the new object whether or not it was stored; if the cypher was already listed,
        /// the list keeps the earlier entry and the returned one is not in it.
        /// </summary>
        public RuleCypherError AddExcludeCypher(string cypher)
        {
            RuleCypherError re = new RuleCypherError();
            re.Cypher = cypher;
            this.AddExcludeCypher(re);
            return re;
        }

        public void AddIncludeCypher(RuleCypherError ce)
        {
            if (ce != null)
            {
                if (this.IncludeList.Find(p => p.Cypher.Equals(ce.Cypher)) == null)
                {
                    this.IncludeList.Add(ce);
                }
            }
        }

        /// <summary>
        /// Same behaviour as the exclude variant: the new entry is returned even when an entry with
        /// the same cypher was already present.
        /// </summary>
        public RuleCypherError AddIncludeCypher(string cypher)
        {
            RuleCypherError re = new RuleCypherError();
            re.Cypher = cypher;
            this.AddIncludeCypher(re);
            return re;
        }

        /// <summary>
        /// Copies the time-range settings, the before/after values and the validity dates, and
        /// takes Error.Clone() so the copy does not share that Error object.
        /// </summary>
        public override BaseRule Clone()
        {
            RuleCypher rc = new RuleCypher();
            rc.After = this.After;
            rc.Before = this.Before;
            rc.Error = this.Error.Clone();
            rc.TimeRange = this.TimeRange;
            rc.TimeRangeValue = this.TimeRangeValue;
            rc.ValidFrom = this.ValidFrom;
            rc.ValidUntil = this.ValidUntil;

            return rc;
        }
    }
}
