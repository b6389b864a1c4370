/*
 * Defines rule kinds that each report a fixed element name through OriginalName and carry their
 * own settings on top of the shared BaseRule members, plus a dated diagnosis type. RuleKVRegion is
 * the only one with logic. It gathers region entries without duplicates, answers whether a region
 * applies at a given date, and flattens its entries into parallel semicolon-separated strings
 * whose positions line up entry by entry.
 */
using Dorrezo.Evlerio.Client;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    #region RuleKVRegion

    [Serializable()]
    [DebuggerDisplay("RuleKVRegion -> KVRegions: {KVRegions.Count}, ErrorId: {Error.Id}")]
    public class RuleKVRegion : BaseRule
    {
        #region constructor

        /// <summary>
        /// Konstruktor dieser Klasse
        /// </summary>
        public RuleKVRegion()
        {
            // The list is created here so AddKVRegion, Exists and the Get methods can be called on
            // a fresh instance without a null check.
            this.KVRegions = new List<KVRegion>();
        }
        #endregion constructor

        #region public

        /// <summary>
        /// Marked XmlIgnore so the fixed name is not written when the rule is serialized; the same
        /// holds for the other rules' OriginalName.
        /// </summary>
        [XmlIgnore]
        public override string OriginalName { get { return "kvregionbedingung"; } }

        public List<KVRegion> KVRegions { get; set; }
        #endregion public

        #region XMLHelper methods
        public void AddKVRegion(KVRegion kvregion)
        {
            // An entry counts as a duplicate only when region, start and end all match, so the
            // same region may be held several times with different date ranges.
            if (!this.KVRegions.Exists(p => p.Region.Equals(kvregion.Region) && p.ValidFrom.Equals(kvregion.ValidFrom) && p.ValidUntil.Equals(kvregion.ValidUntil)))
            {
                this.KVRegions.Add(kvregion);
            }
        }

        public bool Exists(long kvRegion, DateTime dt)
        {
            // The region is matched without looking at the entries' own ValidFrom or ValidUntil;
            // the date only goes into the rule's IsInRange check, which runs first and skips the
            // list search when it fails.
            return this.IsInRange(0, null, dt) && this.KVRegions.Exists(p => p.Region.Equals(kvRegion));
        }

        public string GetKVRegions()
        {
            string result = string.Empty;

            foreach (KVRegion kvregion in this.KVRegions)
            {
                // A separator goes before every entry but the first, so regions 1 and 2 give "1;2"
                // and an empty list gives an empty string.
                if (result.Length > 0)
                {
                    result += ";";
                }

                result += kvregion.Region;
            }

            return result;
        }

        public string GetValidFroms()
        {
            string result = string.Empty;

            foreach (KVRegion kvregion in this.KVRegions)
            {
                // An unset date, DateTime.MinValue, still adds an empty slot and its semicolon, so
                // positions stay aligned with GetKVRegions: an unset first entry and a set second
                // one give ";" followed by the second date as yyyyMMdd.
                result += ((kvregion.ValidFrom.Equals(DateTime.MinValue)) ? string.Empty : kvregion.ValidFrom.ToString("yyyyMMdd")) + ";";
            }

            // Drops the trailing semicolon left by the loop; with no entries the string is empty
            // and returned as is.
            return result.Length > 0 ? result.Substring(0, (result.Length - 1)) : result;
        }

        public string GetValidUntils()
        {
            string result = string.Empty;

            foreach (KVRegion kvregion in this.KVRegions)
            {
                // Same slot rule as GetValidFroms, so the ValidUntil values line up with the
                // regions.
                result += ((kvregion.ValidUntil.Equals(DateTime.MinValue)) ? string.Empty : kvregion.ValidUntil.ToString("yyyyMMdd")) + ";";
            }

            return result.Length > 0 ? result.Substring(0, (result.Length - 1)) : result;
        }
        #endregion XMLHelper methods
    }
    #endregion RuleKVRegion

    #region RuleQuantity

    [Serializable()]
    [DebuggerDisplay("RuleQuantity -> ValidFrom: {ValidFrom}, ErrorId: {Error.Id}, TimeRange: {TimeRange}, TimeRangeQuantity: {TimeRangeQuantity}, Quantity: {Quantity}, InSumWithOtherCyphers: {InSumWithOtherCyphers}")]
    public class RuleQuantity : BaseRule
    {
        [XmlIgnore]
        public override string OriginalName { get { return "anzahl"; } }

        public string TimeRange { get; set; }

        public int TimeRangeQuantity { get; set; }

        public int Quantity { get; set; }

        public string InSumWithOtherCyphers { get; set; }
    }
    #endregion RuleQuantity

    #region RuleRequiredInformation

    [Serializable()]
    [DebuggerDisplay("RuleRequiredInformation -> ValidFrom: {ValidFrom}, ErrorId: {Error.Id}, Type: {Type}, Value: {Value}")]
    public class RuleRequiredInformation : BaseRule
    {
        #region public
        [XmlIgnore]
        public override string OriginalName { get { return "erforderliche_angabe"; } }

        public string Type { get; set; }

        public string Value { get; set; }

        public string Hint { get; set; }

        public string RegExPattern { get; set; }
        #endregion public
    }
    #endregion RuleRequiredInformation

    #region RuleSubstitution

    /// <summary>
    /// RuleSubstitution - Prüfung für die Substitution
    /// </summary>
    [Serializable()]
    [DebuggerDisplay("RuleSubstitution -> Cypher: {Cypher}, ValidFrom: {ValidFrom}, ValidUntil: {ValidUntil}, ErrorId: {Error.Id}")]
    public class RuleSubstitution : BaseRule
    {
        #region public
        [XmlIgnore]
        public override string OriginalName { get { return "substitutionsregel"; } }

        public string Cypher { get; set; }
        #endregion public
    }
    #endregion RuleSubstitution

    #region RuleValidFrom

    [Serializable()]
    [DebuggerDisplay("RuleValidFrom -> ValidFrom: {ValidFrom}, ValidUntil: {ValidUntil}, ErrorId: {Error.Id}")]
    public class RuleValidFrom : BaseRule
    {
        #region public
        [XmlIgnore]
        public override string OriginalName { get { return "gueltigkeitsregeln"; } }
        #endregion public
    }
    #endregion RuleValidFrom

    #region UrgentDiagnosis

    /// <summary>
    /// The XmlRoot gives this type its own root element name and namespace when it is serialized on
    /// its own.
    /// </summary>
    [Serializable()]
    [XmlRoot(ElementName = "UrgentDiagnosis", Namespace = "Dorrezo.Evlerio.Security.Wrapper")]
    [DebuggerDisplay("UrgentDiagnosis-> Code: {Code}, From: {From}, Until: {Until}")]
    public class UrgentDiagnosis : Diagnosis
    {
        #region public
        public DateTime From { get; set; }

        public DateTime Until { get; set; }

        #endregion public
    }

    #endregion UrgentDiagnosis
}
