/*
 * Describes one typed piece of contract meta information, with an online flag, routing text and a
 * ConditionContainer that narrows where it applies. The ValidFrom and ValidUntil properties report
 * the day-based dates when set and otherwise the reference dates. The Exists overloads funnel into
 * the five-argument version, which matches on type and reference validity and then applies each
 * region, IK group and main IK condition.
 */
using System;
using System.Xml.Serialization;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    /// <summary>
    /// MetaInformation
    /// </summary>
    [Serializable()]
    [DebuggerDisplay("MetaInformation -> InformationType: {InformationType}, ValidFrom: {ValidFrom}, ValidUntil: {ValidUntil}, IsOnline: {IsOnline}")]
    public class MetaInformation : BaseInformation
    {
        public long ContractId = 0L;

        public MetaInformationType InformationType{ get; set; }

        public bool IsOnline{ get; set; }

        public string HpmResultat{ get; set; }

        public string Routing { get; set; }

        public ConditionContainer Conditions { get; set; }

        /// <summary>
        /// Gets the reference validity of the beginning of the dayvalid time range as a <see cref="DateTime"/> value.
        /// </summary>
        [XmlIgnore]
        public DateTime ValidFrom
        {
            // DayDateValidFrom wins only when it is later than DateTime.MinValue; an unset day
            // date falls back to ReferenceValidFrom.
            get { return (this.DayDateValidFrom > DateTime.MinValue ? this.DayDateValidFrom : this.ReferenceValidFrom); }
        }

        /// <summary>
        /// Gets the reference validity of the end of the dayvalid time range as a <see cref="DateTime"/> value.
        /// </summary>
        [XmlIgnore]
        public DateTime ValidUntil
        {
            get { return (this.DayDateValidUntil > DateTime.MinValue ? this.DayDateValidUntil : this.ReferenceValidUntil); }
        }

        public MetaInformation()
        { 
            this.Conditions = new ConditionContainer(); 
        }

        public bool Exists(MetaInformationType mit)
        {
            return this.Exists(mit, DateTime.Today);
        }

        /// <summary>
        /// Passing zero region, zero group and a null ik turns off all three condition checks, so
        /// only the type and the reference date range decide.
        /// </summary>
        public bool Exists(MetaInformationType mit, DateTime dt)
        {
            return this.Exists(mit, dt, 0, 0, null);

        }

        /// <summary>
        /// Checks the reference dates, not the ValidFrom/ValidUntil properties; a
        /// ReferenceValidUntil of MinValue means open-ended. Each condition passes when its
        /// argument is unset (0 or empty), when the container has no conditions of that kind, or
        /// when the container matches. Example: kvRegion 0 skips the region test even if KV regions
        /// are configured.
        /// </summary>
        public bool Exists(MetaInformationType mit, DateTime dt, long kvRegion, long ikGroup, string ik)
        {
            return ((this.InformationType.Equals(mit)) 
             && (this.ReferenceValidFrom <= dt) && (this.ReferenceValidUntil.Equals(DateTime.MinValue) || (this.ReferenceValidUntil >= dt))
             && (kvRegion == 0 || !this.Conditions.HasKVRegions || this.Conditions.ExistsKVRegion(kvRegion, dt))
             && (ikGroup == 0 || !this.Conditions.HasIKGroups(dt) || this.Conditions.ExistsIKGroup(ikGroup, dt))
             && (string.IsNullOrEmpty(ik) || !this.Conditions.HasMainIks || this.Conditions.ExistsMainIK(ik, dt))
            );
        }
    }
}
