/*
 * Holds one validator's main-IK, IK-group and KV-region conditions and answers whether a key is
 * covered. Add skips an entry when one with the same key already covers its ValidFrom. Queries
 * without a date match on key alone; with a date, the entry's range must also contain that day,
 * and a ValidUntil of DateTime.MinValue means no end.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract
{
    /// <summary>
    /// Die Klasse stellt die Voraussetzungen für einen Prüfalgorithmus zur Verfügung.
    /// </summary>
    public class ValidatorConditions
    {
        public List<ValidatorIKCondition> ValidatorIKConditions { get; set; }
        public List<ValidatorIKConditionGroup> IKGroupConditions { get; set; }
        public List<ValidatorKVRegion> KVRegions { get; set; }

        /// <summary>
        /// All three lists start empty, so the Has properties report false and every Exists query
        /// returns false until Add is called.
        /// </summary>
        public ValidatorConditions()
        {
            ValidatorIKConditions = new List<ValidatorIKCondition>();
            IKGroupConditions = new List<ValidatorIKConditionGroup>();
            KVRegions = new List<ValidatorKVRegion>();
        }

        public void Add(ValidatorIKCondition v)
        {
            // Example: an entry for IK X valid from 2020-01-01 with no end blocks a later Add of X
            // from 2021-01-01, but not one from 2019-06-01, because that start lies before the
            // existing range.
            if (!ValidatorIKConditions.Exists(p => p.Exists(v.IK, v.ValidFrom)))
            {
                ValidatorIKConditions.Add(v);
            }
        }

        public void Add(ValidatorIKConditionGroup v)
        {
            if (!IKGroupConditions.Exists(p => p.Exists(v.IKGroup, v.ValidFrom)))
            {
                IKGroupConditions.Add(v);
            }
        }

        public void Add(ValidatorKVRegion v)
        {
            if (!KVRegions.Exists(p => p.Exists(v.Region, v.ValidFrom)))
            {
                KVRegions.Add(v);
            }
        }

        public bool ExistsMainIK(string v)
        {
            return ValidatorIKConditions.Exists(p => p.Exists(v));
        }

        public bool ExistsMainIK(string v, DateTime dt)
        {
           return ValidatorIKConditions.Exists(p => p.Exists(v, dt));
        }

        public bool ExistsKVRegion(long v)
        {
            return KVRegions.Exists(p => p.Exists(v));
        }

        public bool ExistsKVRegion(long v, DateTime dt)
        {
            return KVRegions.Exists(p => p.Exists(v, dt));
        }

        public bool ExistsIKGroup(long v)
        {
            return IKGroupConditions.Exists(p => p.Exists(v));
        }

        public bool ExistsIKGroup(List<ValidatorIKGroupReference> list)
        {
            // Uses today's date, so the result can change from one day to the next.
            return ExistsIKGroup(list, DateTime.Today);
        }


        public bool ExistsIKGroup(List<ValidatorIKGroupReference> list, DateTime dt)
        {
            bool retval = false;

            // Returns true on the first reference whose group id matches a condition valid on dt,
            // and an empty list yields false. Each reference needs a non-null IKGroup.
            foreach (var ikgr in list)
            {
                retval = IKGroupConditions.Exists(p => p.Exists(ikgr.IKGroup.Id, dt));

                if (retval)
                    break;
            }

            return retval;
        }

        public bool ExistsIKGroup(long v, DateTime dt)
        {
            return IKGroupConditions.Exists(p => p.Exists(v, dt));
        }

        public bool HasKVRegions
        {
            get
            {
                return KVRegions.Count > 0;
            }
        }

        public bool HasMainIks
        {
            get
            {
                return ValidatorIKConditions.Count > 0;
            }
        }

        public bool HasIKGroups
        {
            get
            {
                return IKGroupConditions.Count > 0;
            }
        }
    }
}
