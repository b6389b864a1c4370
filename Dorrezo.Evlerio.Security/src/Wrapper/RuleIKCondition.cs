/*
 * Represents an IK-condition rule whose IncludeList holds conditions with validity dates. ExistsIk
 * first applies the inherited IsInRange check for region, main health insurance and date. It then
 * passes when the ik is empty or matches an IK condition valid on that date.
 */
using System;
using System.Xml.Serialization;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    [Serializable()]
    [DebuggerDisplay("RuleIKCondition-> ValidFrom: {ValidFrom}, ValidUntil: {ValidUntil}, IncludeList: {IncludeList.Count}")]
    public class RuleIKCondition : BaseRule
    {
        [XmlIgnore]
        public override string OriginalName
        {
            get { return "ikbedingung"; }
        }

        public RuleIKConditionList IncludeList { get; set; }


        public RuleIKCondition()
        {
            this.IncludeList = new RuleIKConditionList();
        }


        public bool ExistsIk(long kvRegion, MainHealthInsurance mhi, string ik, DateTime dt)
        {
            return this.IsInRange(kvRegion, mhi, dt) && this.IsIkIn(ik, dt);
        }


        #region private methods

        /// <summary>
        /// Only IKCondition entries are consulted; other ConditionBase kinds in the list, such as
        /// group conditions, are passed over. The loop returns true at the first condition whose
        /// Exists(ik, dt) holds.
        /// </summary>
        private bool IsIkIn(string ik, DateTime dt)
        {
            if (string.IsNullOrEmpty(ik))
                return true;
            else
            {
                foreach (ConditionBase cb in this.IncludeList.Conditions)
                    if (cb is IKCondition)
                        if (((IKCondition)cb).Exists(ik, dt))
                            return true;
                return false;
            }
        }
        #endregion // private methods
    }
}
