using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    /// <summary>
    /// MainHealthInsurance
    /// </summary>
    [Serializable()]
    [DebuggerDisplay("MainHealthInsurance-> Ik: {MainInsurance.Ik}, Description: {MainInsurance.Description}, IkGroups: {IkGroups.Count>0}, ValidFrom: {MainInsurance.ValidFrom}, ValidUntil: {MainInsurance.ValidUntil}")]
    public class MainHealthInsurance
    {
        public bool HasIkGroup(DateTime date)
        {
            // An unset ValidUntil, equal to DateTime.MinValue, means open-ended validity.
            return (this.IkGroups != null && this.IkGroups.Count > 0 && this.IkGroups.Exists(p => p.ValidFrom <= date && (p.ValidUntil.Equals(DateTime.MinValue) || p.ValidUntil >= date)));
        }

        public HealthInsurance MainInsurance { get; set; }

        public List<HealthInsurance> HealthInsurances { get; set; }

        public List<IKGroupReference> IkGroups { get; set; }
        

        public ConditionContainer Conditions { get; set; }

        public MainHealthInsurance()
        {
            this.MainInsurance = new HealthInsurance();
            this.HealthInsurances = new List<HealthInsurance>();
            this.IkGroups = new List<IKGroupReference>();
            this.Conditions = new ConditionContainer();
        }

        public void Add(HealthInsurance v)
        {
            // Duplicates are keyed on ik and ValidFrom together, so one ik may appear once for
            // each start date.
            if (!this.HealthInsurances.Exists(p => (p.Ik.Equals(v.Ik) && p.ValidFrom == v.ValidFrom)))
                this.HealthInsurances.Add(v);
        }

        public void Add(IKGroupReference g)
        {
            // Duplicates are keyed on group id and ValidFrom together.
            if (!this.IkGroups.Exists(p => (p.IKGroup.Id.Equals(g.IKGroup.Id) && p.ValidFrom.Equals(g.ValidFrom))))
                this.IkGroups.Add(g);
        }

        /// <summary>
        /// Determines whether the specified ik exists as main insurance.
        /// </summary>
        /// <param name="kvRegion">The KVRegion</param>
        /// <param name="ik">The ik</param>
        /// <returns>bool</returns>
        public bool ExistsMain(long kvRegion, string ik)
        {
            // A kvRegion of 0, or a contract with no region conditions, passes the region check.
            return ((this.MainInsurance.Ik.Equals(ik) || this.Exists(ik)) && (kvRegion == 0 || !this.Conditions.HasKVRegions || this.Conditions.ExistsKVRegion(kvRegion)));
        }

        /// <summary>
        /// Determines whether the specified ik exists as main insurance.
        /// </summary>
        /// <param name="kvRegion">The KVRegion</param>
        /// <param name="ik">The ik</param>
        /// <param name="dt">Date of validity</param>
        /// <returns>bool</returns>
        public bool ExistsMain(long kvRegion, string ik, DateTime dt)
        {
            // The main insurance counts only within its validity range. Participations are checked
            // with the date, but the region check here ignores the date.
            return ((this.MainInsurance.Ik.Equals(ik) && this.MainInsurance.ValidFrom <= dt && (this.MainInsurance.ValidUntil.Equals(DateTime.MinValue) || this.MainInsurance.ValidUntil >= dt)) || this.Exists(ik, dt)) && (kvRegion == 0 || !this.Conditions.HasKVRegions || this.Conditions.ExistsKVRegion(kvRegion));
        }

        /// <summary>
        /// Determines whether the specified ik has enrollment as TK or as BKK.
        /// </summary>
        /// <param name="ik">The ik</param>
        /// <returns>bool</returns>
        public bool Exists(string ik)
        {
            return (this.FindBy(ik) != null);
        }

        /// <summary>
        /// Determines whether the specified ik has a valid enrollment as TK or as BKK.
        /// </summary>
        /// <param name="ik">The ik</param>
        /// <param name="dt">The date to evaluate</param>
        /// <returns>bool</returns>
        public bool Exists(string ik, DateTime dt)
        {
            return (this.FindBy(ik, dt) != null);
        }

        /// <summary>
        /// Finds a health insurance instance with a given ik.
        /// </summary>
        /// <param name="ik">The ik</param>
        /// <returns>HealthInsurance</returns>
        public HealthInsurance FindBy(string ik)
        {
            HealthInsurance hi = null;
            // When several entries match, the one with the latest ValidFrom is returned.
            List<HealthInsurance> list = this.HealthInsurances.FindAll(delegate(HealthInsurance p) { return (p.Exists(ik)); });
            if (list != null && list.Count > 0)
                list.Sort(delegate(HealthInsurance p1, HealthInsurance p2) { return DateTime.Compare(p1.ValidFrom, p2.ValidFrom); });
            if (list != null && list.Count > 0)
                hi = list[list.Count - 1];
            return hi;
        }

        /// <summary>
        /// Finds a health insurance instance with a given ik and date.
        /// </summary>
        /// <param name="ik">The ik</param>
        /// <param name="dt">The date to evaluate</param>
        /// <returns>HealthInsurance</returns>
        public HealthInsurance FindBy(string ik, DateTime dt)
        {
            HealthInsurance hi = null;
            // Participations count only while the main insurance itself is valid on the date.
            if (this.MainInsurance.ValidFrom <= dt && (this.MainInsurance.ValidUntil.Equals(DateTime.MinValue) || this.MainInsurance.ValidUntil >= dt))
            {
                List<HealthInsurance> list = this.HealthInsurances.FindAll(delegate(HealthInsurance p) { return (p.Exists(ik, dt)); });
                if (list != null && list.Count > 0)
                    list.Sort(delegate(HealthInsurance p1, HealthInsurance p2) { return DateTime.Compare(p1.ValidFrom, p2.ValidFrom); });
                if (list != null && list.Count > 0)
                    hi = list[list.Count - 1];
            }
            return hi;
        }




        /// <summary>
        /// Determines whether the specified ik is either main health insurance or insurance enrollment.
        /// </summary>
        /// <param name="kvRegion">The KVRegion</param>
        /// <param name="ik">Participating health insurance</param>
        /// <param name="dt">Date of validity</param>
        /// <returns>true if the ik exists, either as main ik or as participation</returns>
        public bool IsIkOf(long kvRegion, string ik, DateTime dt)
        {
            // The region check is repeated with the date, which is stricter than the undated check
            // inside ExistsMain.
            return (this.ExistsMain(kvRegion, ik, dt) || this.Exists(ik, dt)) && (kvRegion == 0 || !this.Conditions.HasKVRegions || this.Conditions.ExistsKVRegion(kvRegion, dt));
        }

        /// <summary>
        /// Determines whether the specified ikgroup exists.
        /// </summary>
        /// <param name="kvRegion">The OKV</param>
        /// <param name="ikGroup">The ikgroup</param>
        /// <param name="date">Date of validity</param>
        /// <returns>bool</returns>
        public bool MatchesIkGroup(long kvRegion, long ikGroup, DateTime date)
        {
            bool re = false;

            if (kvRegion == 0 || !this.Conditions.HasKVRegions || this.Conditions.ExistsKVRegion(kvRegion))
            {
                // A negative group, or a DateTime.MinValue date, skips the group check and matches
                // once the region passes.
                if (ikGroup > -1 && date > DateTime.MinValue)
                {
                    // When no group is valid on the date, the result is false, not a pass.
                    if (this.HasIkGroup(date))
                        re = this.IkGroups.Exists(p => (p.IKGroup.Id.Equals(ikGroup) && p.ValidFrom <= date && ((p.ValidUntil > DateTime.MinValue) ? p.ValidUntil >= date : true)));
                }
                else
                    re = true;
            }
            return re;
        }

    }
}
