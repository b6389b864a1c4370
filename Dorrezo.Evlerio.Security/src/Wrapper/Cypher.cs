using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    /// <summary>
    /// Represents a Cypher and provides properties and methods to check their validity, type, participation context etc.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("Cypher -> Short: {Short}, ValidFrom: {ValidFrom}, Properties: {Properties.Count}, Type: {Type}, " +
                     "PraxisFee: {IsPraxisFee}, IsBlankoZiffer: {IsBlankoZiffer}")]
    public class Cypher : BaseInformation
    {
        /// <summary>
        /// Gets or sets the cypher id.
        /// </summary>
        /// <value>The cypher id.</value>
        public long CypherId { get; set; }
        /// <summary>
        /// Gets or sets the short of the cypher.
        /// </summary>
        /// <value>The short.</value>
        public string Short { get; set; }
        /// <summary>
        /// Gets or sets the list cypher properties.
        /// </summary>
        /// <value>The list cypher properties.</value>
        public CypherPropertyContainer Properties { get; set; }
        /// <summary>
        /// Gets or sets the list validation conditions.
        /// </summary>
        /// <value>The list validation conditions.</value>
        public ConditionContainer Conditions { get; set; }
        /// <summary>
        /// Gets or sets the list of rules.
        /// </summary>
        /// <value>The rule list.</value>
        public RuleContainer RuleList { get; set; }
        /// <summary>
        /// Gets or sets the status if the cypher is a praxis fee.
        /// </summary>
        /// <value><c>true</c> if this instance is a prazis fee; otherwise, <c>false</c>.</value>
        public Boolean IsPraxisFee { get; set; }
        /// <summary>
        /// Gets or sets the status if the cypher is a blanko ziffer.
        /// </summary>
        /// <value><c>true</c> if this instance is a blanko ziffer; otherwise, <c>false</c>.</value>
        public Boolean IsBlankoZiffer { get; set; }
        /// <summary>
        /// Gets or sets the valid from date of the cypher. (not active before)
        /// </summary>
        /// <value>The valid from.</value>
        public DateTime ValidFrom { get; set; }
        /// <summary>
        /// Gets or sets the valid until date of the cypher. (not active after)
        /// </summary>
        /// <value>The valid until.</value>
        public DateTime ValidUntil { get; set; }
        /// <summary>
        /// Gets or sets the type of the cypher.
        /// </summary>
        /// <value>The type.</value>
        public CypherType Type { get; set; }

        /// <summary>
        /// Default Constructor.
        /// </summary>
        public Cypher()
        {
            // All three containers are created up front, so methods such as Exists, HasRule and
            // GetRules can use them without null checks on a new instance.
            Properties = new CypherPropertyContainer();
            Conditions = new ConditionContainer();
            RuleList = new RuleContainer();
        }

        /// <summary>
        /// Will return the include list of diagnoses.
        /// </summary>
        /// <param name="kvRegion">The kv region.</param>
        /// <param name="mhi">The main health insurance.</param>
        /// <param name="dt">The date.</param>
        /// <returns></returns>
        public List<Diagnosis> GetDiagnosesIncludeList(Int64 kvRegion, MainHealthInsurance mhi, DateTime dt)
        {
            List<Diagnosis> result = new List<Diagnosis>();

            // The rule lookup is run twice, once for the test and once for the loop; both calls
            // see the same rules as long as RuleList is not changed in between.
            if (GetRules(typeof(RuleDiagnosis), kvRegion, mhi, dt) != null)
            {
                foreach (RuleDiagnosis r in GetRules(typeof(RuleDiagnosis), kvRegion, mhi, dt))
                    result.AddRange(r.IncludeList.Diagnosis);
            }

            return result;
        }
        /// <summary>
        /// Returns whether a cypher has required information with a given type.
        /// </summary>
        /// <param name="kvRegion">The KV-region.</param>
        /// <param name="mhi">The main health insurance.</param>
        /// <param name="cait">The type of the required information.</param>
        /// <param name="date">The date.</param>
        /// <returns></returns>
        public Boolean HasCypherRequiredInformation(Int64 kvRegion, MainHealthInsurance mhi, CypherAdditionalInfoType cait, DateTime date)
        {
            Boolean result = false;
            List<BaseRule> lRules = GetRules(typeof(RuleRequiredInformation), kvRegion, mhi, date);
            if (lRules != null && lRules.Count > 0)
            {
                foreach (BaseRule r in lRules)
                {
                    // Rules are already filtered by exact type, so the cast only guards against a
                    // null or unexpected entry.
                    RuleRequiredInformation ri = r as RuleRequiredInformation;
                    if (ri != null)
                    {
                        switch (cait)
                        {
                            case CypherAdditionalInfoType.NursingHomeAddress:
                                if (ri.Type.Equals(SR.RuleList_RuleRequiredInformation_NursingHomeAddress))
                                {
                                    result = true;
                                }
                                break;
                            // Either a BSNR or an LANR requirement counts as a required BsnrLanr
                            // entry.
                            case CypherAdditionalInfoType.BsnrLanr:
                                if (ri.Type.Equals(SR.RuleList_RuleRequiredInformation_BsnrLanr_BSNR))
                                {
                                    result = true;
                                }
                                else if (ri.Type.Equals(SR.RuleList_RuleRequiredInformation_BsnrLanr_LANR))
                                {
                                    result = true;
                                }
                                break;
                            case CypherAdditionalInfoType.AdditionalInformation:
                                if (ri.Type.Equals(SR.RuleList_RuleRequiredInformation_AdditionalInformation))
                                {
                                    result = true;
                                }
                                break;
                            case CypherAdditionalInfoType.UnplannedUrgentVisit:
                                if (ri.Type.Equals(SR.RuleList_RuleRequiredInformation_UnplannedUrgentVisit))
                                {
                                    result = true;
                                }
                                break;
                        }
                    }
                    // Stops at the first matching rule; a single match is enough for true.
                    if (result)
                    {
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Copies the reference data to another cypher object.
        /// </summary>
        /// <param name="cv">The cypher object.</param>
        /// <returns></returns>
        public override BaseInformation CopyReferenceDataTo(BaseInformation cv)
        {
            // The base copy runs first and its return value is used from then on, so the cast to
            // Cypher below relies on it returning a Cypher.
            cv = base.CopyReferenceDataTo(cv);
            ((Cypher)cv).Properties = Properties.Clone();
            ((Cypher)cv).CypherId = CypherId;
            ((Cypher)cv).IsBlankoZiffer = IsBlankoZiffer;
            ((Cypher)cv).IsPraxisFee = IsPraxisFee;
            ((Cypher)cv).Short = Short;
            ((Cypher)cv).Type = Type;
            ((Cypher)cv).ValidFrom = ValidFrom;
            ((Cypher)cv).ValidUntil = ValidUntil;
            ((Cypher)cv).Conditions = Conditions;

            // Rules are cloned and appended to the target's existing list, so copying into a
            // cypher that already holds rules keeps those rules. ValidFrom and ValidUntil are
            // copied above, and the Conditions container is shared with the target.
            foreach (BaseRule r in RuleList.Rules)
                ((Cypher)cv).RuleList.AddRule(r.Clone());

            return cv;
        }

        /// <summary>
        /// Clones the Cypher object.
        /// </summary>
        /// <returns>A new instance of the cypher item.</returns>
        public Cypher Clone()
        {
            Cypher result = new Cypher();
            CopyReferenceDataTo(result);
            return result;
        }

        /// <summary>
        /// Returns if a cypher exists regarding the KV region, MHI and date.
        /// </summary>
        /// <param name="c">The cypher object.</param>
        /// <param name="kvRegion">The KV region.</param>
        /// <param name="mhi">The main health insurance.</param>
        /// <returns>If the cypher exists.</returns>
        public Boolean Exists(Cypher c, Int64 kvRegion, MainHealthInsurance mhi)
        {
            // Uses the participation context and validity start of the passed cypher c, with
            // region 0 and no insurance, so only type, context, short and the date ValidFrom
            // decide; the kvRegion and mhi arguments affect only the context lookup.
            return Exists(c.GetParticipationContext(kvRegion, mhi, c.ValidFrom), c.Type, 0, null, c.Short, c.ValidFrom);
        }

        /// <summary>
        /// Returns if a cypher exists regarding cypher participation context, cypher type and cypher.
        /// </summary>
        /// <param name="cpc">The cypher participation context.</param>
        /// <param name="ct">The cypher type.</param>
        /// <param name="c">The cypher.</param>
        /// <returns>If the cypher exists.</returns>
        public Boolean Exists(CypherParticipationContext cpc, CypherType ct, Int64 kvRegion, MainHealthInsurance mhi, String c)
        {
            // Checks against the current date and time; results can differ between calls on either
            // side of midnight.
            return Exists(cpc, ct, kvRegion, mhi, c, DateTime.Now);
        }
        /// <summary>
        /// Returns if a cypher exists regarding cypher participation context, cypher type and cypher.
        /// </summary>
        /// <param name="cpc">The cypher participation context.</param>
        /// <param name="ct">The cypher type.</param>
        /// <param name="dt">The date.</param>
        /// <returns>If the cypher exists.</returns>
        public Boolean Exists(CypherParticipationContext cpc, CypherType ct, Int64 kvRegion, MainHealthInsurance mhi, DateTime dt)
        {
            // The type test is a bitmask subset check: the cypher's own Type flags must all be set
            // in ct, so passing a combination of several CypherType values matches a cypher of any
            // one of them. Undefined skips the check entirely.
            return (ct.Equals(CypherType.Undefined) || (ct & Type) == Type)
                && (cpc.Equals(CypherParticipationContext.Undefined) || GetParticipationContext(kvRegion, mhi, dt).Equals(cpc))
                && ValidFrom <= dt.Date && (ValidUntil.Equals(DateTime.MinValue) || ValidUntil >= dt.Date)
                && (kvRegion == 0 || !Conditions.HasKVRegions || Conditions.ExistsKVRegion(kvRegion, dt))
                && (mhi == null || !mhi.HasIkGroup(dt) || !Conditions.HasIKGroups(dt) || Conditions.IKGroupConditions.Exists(p => mhi.MatchesIkGroup(kvRegion, p.IKGroup, dt) && p.IsInRange(dt)))
                && (mhi == null || mhi.MainInsurance == null || !Conditions.HasMainIks || Conditions.ExistsMainIK(mhi.MainInsurance.Ik, dt));
        }

        /// <summary>
        /// Returns if a cypher exists regarding cypher participation context, cypher type and cypher.
        /// </summary>
        /// <param name="cpc">The cypher participation context.</param>
        /// <param name="ct">The cypher type.</param>
        /// <param name="c">The cypher.</param>
        /// <param name="dt">The date.</param>
        /// <returns>If the cypher exists.</returns>
        public Boolean Exists(CypherParticipationContext cpc, CypherType ct, Int64 kvRegion, MainHealthInsurance mhi, String c, DateTime dt)
        {
            // Short must be set on this instance, since Equals is called on it; the comparison is
            // ordinal and case-sensitive.
            return Short.Equals(c)
                && Exists(cpc, ct, kvRegion, mhi, dt);
        }

        /// <summary>
        /// Returns the cypher participation context regarding KV region, MHI and date.
        /// </summary>
        /// <param name="kvRegion">The KV region.</param>
        /// <param name="mhi">The main health insurance.</param>
        /// <param name="date">The date.</param>
        /// <returns>The cypher participation context.</returns>
        public CypherParticipationContext GetParticipationContext(Int64 kvRegion, MainHealthInsurance mhi, DateTime date)
        {
            CypherParticipationContext result = CypherParticipationContext.Undefined;
            Boolean WasFound = false;
            List<BaseRule> lBaseRule = GetRules(typeof(RuleDoctorFunction), kvRegion, mhi, date);
            // GetRules returns the list from FindAll, which is never null, so an empty list simply
            // yields Undefined.
            if (lBaseRule.Count > 0)
            {
                foreach (BaseRule br in lBaseRule)
                {
                    RuleDoctorFunction rdf = br as RuleDoctorFunction;
                    if (rdf != null && rdf.Include)
                    {
                        // Only these two doctor function names map to a context; any other name is
                        // ignored. The first included rule with a matching name wins, so rule
                        // order decides when both appear.
                        switch (rdf.DoctorFunction.Name)
                        {
                            case "Betreuarzt":
                                result = CypherParticipationContext.NormalParticipation;
                                WasFound = true;
                                break;
                            case "Vertreterarzt":
                                result = CypherParticipationContext.ProxyParticipation;
                                WasFound = true;
                                break;
                        }
                    }
                    if (WasFound)
                    {
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Gets the property regarding KV region, MHI and date.
        /// </summary>
        /// <param name="kvRegion">The KV region.</param>
        /// <param name="mhi">The main health insurance.</param>
        /// <param name="value">The date.</param>
        /// <returns>The cypher property.</returns>
        public CypherProperty GetProperty(Int64 kvRegion, MainHealthInsurance mhi, DateTime value)
        {
            return Properties.FindBy(kvRegion, mhi, value);
        }

        /// <summary>
        /// Returns if the cypher has a given rule.
        /// </summary>
        /// <param name="rule">The rule.</param>
        /// <returns>If the rule exists.</returns>
        public Boolean HasRule(Type rule)
        {
            // Matches the exact runtime type, so rules of derived types are not counted.
            return RuleList.Rules.Exists(p => p.GetType().Equals(rule));
        }

        /// <summary>
        /// Returns if the cypher is a special diagnosis regarding KV region, MHI, code and date.
        /// </summary>
        /// <param name="kvRegion">The KV region.</param>
        /// <param name="mhi">The main health insurance.</param>
        /// <param name="code">The code.</param>
        /// <param name="dt">The date.</param>
        /// <returns>If the code is a special diagnosis.</returns>
        [Obsolete]
        public Boolean IsDiagnosisIn(Int64 kvRegion, MainHealthInsurance mhi, String code, DateTime dt)
        {
            // An empty or null code is treated as allowed.
            if (string.IsNullOrEmpty(code))
                return true;

            // Casts every rule found to RuleDiagnosis; GetRules filters by that exact type, so the
            // cast holds.
            return GetRules(typeof(RuleDiagnosis), dt).Exists(p => ((RuleDiagnosis)p).ExistsIn(kvRegion, mhi,code, dt));
        }

        /// <summary>
        /// Returns if the cypher is valid within a given date.
        /// </summary>
        /// <param name="value">The date.</param>
        /// <returns>If the date is within the validity range.</returns>
        public Boolean IsInRange(DateTime value)
        {
            // With Undefined context and type, region 0 and no insurance, only the
            // ValidFrom/ValidUntil window decides.
            return Exists(CypherParticipationContext.Undefined, CypherType.Undefined, 0, null, value.Date);
        }

        /// <summary>
        /// Returns a list of rules.
        /// </summary>
        /// <param name="rule">The rule type.</param>
        /// <returns>The list of rules.</returns>
        private List<BaseRule> GetRules(Type rule)
        {
            return RuleList.Rules.FindAll(p => p.GetType().Equals(rule));
        }

        /// <summary>
        /// Returns a list of rules regarding the date.
        /// </summary>
        /// <param name="rule">The rule type.</param>
        /// <param name="date">The date.</param>
        /// <returns>The list of rules.</returns>
        [Obsolete]
        private List<BaseRule> GetRules(Type rule, DateTime date)
        {
            // Checks the date window only; region and insurance are passed as 0 and null.
            return RuleList.Rules.FindAll(p => p.GetType().Equals(rule) && p.IsInRange(0, null, date));
        }

        
        /// <summary>
        /// Returns a list of rules regarding KV region, MHI and date.
        /// </summary>
        /// <param name="rule">The rule type.</param>
        /// <param name="date">The date.</param>
        /// <returns>The list of rules.</returns>
        private List<BaseRule> GetRules(Type rule, Int64 kvRegion, MainHealthInsurance mhi, DateTime date)
        {
            return RuleList.Rules.FindAll(p => p.GetType().Equals(rule) && p.IsInRange(kvRegion, mhi, date));
        }
    }
}
