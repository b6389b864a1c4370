using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    /// <summary>
    /// A coding assistance of a contract: triggers that a new diagnosis must meet, exclusions that
    /// old diagnoses may block it with, and the action (hint, diagnoses to choose from) it offers.
    /// </summary>
    [Serializable]
    public partial class CodingAssistance
    {
        public CodingAssistance()
        {
            Action = new CodingAssistanceAction();
            Conditions = new ConditionContainer();
            Triggers = new List<CodingAssistanceTriggerExclusion>();
            Exclusions = new List<CodingAssistanceTriggerExclusion>();
        }

        public Dorrezo.Evlerio.Security.Wrapper.CodingAssistanceAction Action { get; set; }
        public Dorrezo.Evlerio.Security.Wrapper.ConditionContainer Conditions { get; set; }
        public string Description { get; set; }
        public List<CodingAssistanceTriggerExclusion> Exclusions { get; set; }
        public string Id { get; set; }
        public List<CodingAssistanceTriggerExclusion> Triggers { get; set; }

        /// <summary>
        /// Whether the assistance applies to the insurance, KV region and date: the same condition
        /// checks as an attachment's (IK groups, main IKs, KV regions; no condition means any).
        /// </summary>
        public bool Exists(MainHealthInsurance mhi, long kvRegion, DateTime date)
        {
            return Conditions == null ||
                ((!Conditions.HasIKGroups(date) || mhi == null || Conditions.IKGroupConditions.Exists(p => mhi.MatchesIkGroup(kvRegion, p.IKGroup, date))) &&
                 (!Conditions.HasMainIks || mhi == null || Conditions.ExistsMainIK(mhi.MainInsurance.Ik, date)) &&
                 (!Conditions.HasKVRegions || Conditions.ExistsKVRegion(kvRegion, date)));
        }
    }

    /// <summary>
    /// How the groups of a trigger or exclusion, or the diagnoses of a group, combine: "UND" in the
    /// contract reads as AND, "ODER" as OR.
    /// </summary>
    public enum CodingLogicOperator
    {
        Undefined,
        AND,
        OR
    }

    /// <summary>
    /// A trigger (TriggerOrExclusion true) or an exclusion (false) of a coding assistance: groups of
    /// diagnoses and how they combine.
    /// </summary>
    [Serializable]
    public class CodingAssistanceTriggerExclusion
    {
        public CodingAssistanceTriggerExclusion()
        {
            Diagnoses = new List<CodingAssistanceDiagnoses>();
        }

        public bool TriggerOrExclusion { get; set; }
        public CodingLogicOperator Operator { get; set; }
        public List<CodingAssistanceDiagnoses> Diagnoses { get; set; }

        public bool HasDiagnoses
        {
            get { return Diagnoses != null && Diagnoses.Count > 0; }
        }
    }

    /// <summary>
    /// A group of diagnoses within a trigger or exclusion.
    /// </summary>
    [Serializable]
    public class CodingAssistanceDiagnoses
    {
        public CodingAssistanceDiagnoses()
        {
            Diagnoses = new List<CodingAssistanceDiagnosis>();
        }

        public CodingLogicOperator Operator { get; set; }
        public List<CodingAssistanceDiagnosis> Diagnoses { get; set; }
    }
}
