/*
 * Represents a diagnosis-condition rule with include and exclude DiagnosisList instances and a
 * time range. ExistsIn and ExistsEx each require the inherited IsInRange check for region, main
 * health insurance and date to pass first. They then test the code against only the Diagnosis
 * entries of the matching list.
 */
using System;
using System.Xml.Serialization;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    [Serializable()]
    [DebuggerDisplay("RuleDiagnosis -> ValidFrom: {ValidFrom}, ValidUntil: {ValidUntil}, TimeRange: {TimeRange}, ExcludeList: {ExcludeList.Count}, IncludeList: {IncludeList.Count}")]
    public class RuleDiagnosis : BaseRule
    {
        [XmlIgnore]
        public override string OriginalName
        {
            get { return "diagnosebedingung"; }
        }

        public string TimeRange { get; set; }

        public int TimeRangeValue { get; set; }

        public DiagnosisList ExcludeList { get; set; }

        public DiagnosisList IncludeList { get; set; }


        public RuleDiagnosis() 
        {
            this.ExcludeList = new DiagnosisList();
            this.IncludeList = new DiagnosisList();
        }


        /// <summary>
        /// Both conditions must hold. An empty code passes the list test, so the result then
        /// depends on the inherited range check alone.
        /// </summary>
        public bool ExistsIn(long kvRegion, MainHealthInsurance mhi, string code, DateTime dt) 
        {
            return this.IsInRange(kvRegion, mhi, dt) && this.IsIn(code);
        }

        public bool ExistsEx(long kvRegion, MainHealthInsurance mhi, string code, DateTime dt)
        {
            return this.IsInRange(kvRegion, mhi, dt) && this.IsEx(code);
        }


        #region private methods

        /// <summary>
        /// A null or empty code counts as included. Otherwise the code must match a Code in
        /// IncludeList exactly, with case sensitivity.
        /// </summary>
        private bool IsIn(string code) 
        {
            if (string.IsNullOrEmpty(code))
                return true;
            else
            {
                return this.IncludeList.Diagnosis.Exists(p => p.Code.Equals(code));
            }
        }
        
        /// <summary>
        /// Mirrors IsIn for ExcludeList: an empty code also returns true here.
        /// </summary>
        private bool IsEx(string code) 
        {
            if (string.IsNullOrEmpty(code))
                return true;
            else
            {
                return this.ExcludeList.Diagnosis.Exists(p => p.Code.Equals(code));
            }
        }
        #endregion
    }
}
