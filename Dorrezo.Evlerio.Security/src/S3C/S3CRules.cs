/*
 * Holds four lists of rule entries named MTL, IML, RL and IMM. Each list has a Has check that is
 * false for null or empty. Each also has a SortedByPriority getter that groups entries by the
 * priority parsed through S3CTools.ParsePriority. The groups are then flattened in ascending
 * priority. Within one priority, entries keep their original list order. The constructor starts
 * all four lists empty.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Security;
using System.Diagnostics;
 

namespace Dorrezo.Evlerio.Security.S3C
{
    [Serializable, DebuggerDisplay("S3CRules-> ")]
    public class S3CRules
    {
        public List<geltungsbereich_kvArzneimittelvereinbarungenMe_too_liste> MTL { get; set; }

        /// <summary>
        /// The sorted getters read MTL only when this is true, so a null MTL gives an empty result
        /// rather than an exception.
        /// </summary>
        public bool HasMTL { get { return MTL != null && MTL.Count > 0; } }

        public List<geltungsbereich_kvArzneimittelvereinbarungenInfomassnahmen_liste> IML { get; set; }

        public bool HasIML { get { return IML != null && IML.Count > 0; } }

        public List<geltungsbereich_kvArzneimittelvereinbarungenRabatt_liste> RL { get; set; }

        public bool HasRL { get { return RL != null && RL.Count > 0; } }
        public List<geltungsbereich_kvArzneimittelvereinbarungenImm_liste> IMM { get; set; }

        public bool HasIMM { get { return IMM != null && IMM.Count > 0; } }

        /// <summary>
        /// Works as a stable sort by parsed priority. Buckets are created in the order their
        /// priority first appears, each bucket keeps its entries in list order, and only the bucket
        /// keys are sorted. For example, entries a, b, c with priorities 2, 1, 2 give buckets 2
        /// holding a and c, then 1 holding b. Sorting the keys yields b, a, c. A plain List.Sort on
        /// the entries would give no such guarantee for a and c.
        /// </summary>
        public List<geltungsbereich_kvArzneimittelvereinbarungenMe_too_liste> MTLSortedByPriority
        {
            get
            {
                List<geltungsbereich_kvArzneimittelvereinbarungenMe_too_liste> resultList = new List<geltungsbereich_kvArzneimittelvereinbarungenMe_too_liste>();
                if (HasMTL)
                {
                    // One pair per distinct priority, with each key appearing only once because an
                    // existing bucket is looked up before a new one is added.
                    List<KeyValuePair<int, List<geltungsbereich_kvArzneimittelvereinbarungenMe_too_liste>>> sortedMTLList = new List<KeyValuePair<int, List<geltungsbereich_kvArzneimittelvereinbarungenMe_too_liste>>>();

                    foreach (geltungsbereich_kvArzneimittelvereinbarungenMe_too_liste mtl in this.MTL)
                    {
                        int prio = S3CTools.ParsePriority(mtl.prioritaet);
                        KeyValuePair<int, List<geltungsbereich_kvArzneimittelvereinbarungenMe_too_liste>> kvp;
                        // Exists and Find each scan the bucket list, so the cost grows with the
                        // number of distinct priorities for every entry.
                        if (sortedMTLList.Exists(p => p.Key.Equals(prio)))
                            kvp = sortedMTLList.Find(p => p.Key.Equals(prio));
                        else
                        {
                            kvp = new KeyValuePair<int, List<geltungsbereich_kvArzneimittelvereinbarungenMe_too_liste>>(prio, new List<geltungsbereich_kvArzneimittelvereinbarungenMe_too_liste>());
                            sortedMTLList.Add(kvp);

                        }
                        // kvp is a copy of the KeyValuePair struct, but its Value points to the
                        // same List that sits in sortedMTLList. That is why the add lands in the
                        // stored bucket.
                        kvp.Value.Add(mtl);
                    }

                    // Keys are unique, so the unstable sort cannot swap buckets of equal priority.
                    sortedMTLList.Sort(delegate(KeyValuePair<int, List<geltungsbereich_kvArzneimittelvereinbarungenMe_too_liste>> list1,
                                                KeyValuePair<int, List<geltungsbereich_kvArzneimittelvereinbarungenMe_too_liste>> list2)
                                                { return list1.Key.CompareTo(list2.Key); });

                    foreach (KeyValuePair<int, List<geltungsbereich_kvArzneimittelvereinbarungenMe_too_liste>> kvp in sortedMTLList)
                    {
                        resultList.AddRange(kvp.Value);
                    }
                }

                // A new list is built on every read. Changing it does not touch MTL, and it is
                // empty when HasMTL is false.
                return resultList;
            }
        }

        /// <summary>
        /// Same bucketing as MTLSortedByPriority, applied to IML.
        /// </summary>
        public List<geltungsbereich_kvArzneimittelvereinbarungenInfomassnahmen_liste> IMLSortedByPriority
        {
            get
            {
                List<geltungsbereich_kvArzneimittelvereinbarungenInfomassnahmen_liste> resultList = new List<geltungsbereich_kvArzneimittelvereinbarungenInfomassnahmen_liste>();
                if (HasIML )
                {
                    List<KeyValuePair<int, List<geltungsbereich_kvArzneimittelvereinbarungenInfomassnahmen_liste>>> sortedIMLList = new List<KeyValuePair<int, List<geltungsbereich_kvArzneimittelvereinbarungenInfomassnahmen_liste>>>();

                    foreach (geltungsbereich_kvArzneimittelvereinbarungenInfomassnahmen_liste mtl in this.IML)
                    {
                        int prio = S3CTools.ParsePriority(mtl.prioritaet);
                        KeyValuePair<int, List<geltungsbereich_kvArzneimittelvereinbarungenInfomassnahmen_liste>> kvp;
                        // The same linear Exists and Find scans as in MTLSortedByPriority.
                        if (sortedIMLList.Exists(p => p.Key.Equals(prio)))
                            kvp = sortedIMLList.Find(p => p.Key.Equals(prio));
                        else
                        {
                            kvp = new KeyValuePair<int, List<geltungsbereich_kvArzneimittelvereinbarungenInfomassnahmen_liste>>(prio, new List<geltungsbereich_kvArzneimittelvereinbarungenInfomassnahmen_liste>());
                            sortedIMLList.Add(kvp);

                        }
                        // As with MTL, the add goes through the copied pair's Value, which is the
                        // same list stored in sortedIMLList.
                        kvp.Value.Add(mtl);
                    }

                    sortedIMLList.Sort(delegate(KeyValuePair<int, List<geltungsbereich_kvArzneimittelvereinbarungenInfomassnahmen_liste>> list1,
                                                KeyValuePair<int, List<geltungsbereich_kvArzneimittelvereinbarungenInfomassnahmen_liste>> list2)
                                                { return list1.Key.CompareTo(list2.Key); });

                    foreach (KeyValuePair<int, List<geltungsbereich_kvArzneimittelvereinbarungenInfomassnahmen_liste>> kvp in sortedIMLList)
                    {
                        resultList.AddRange(kvp.Value);
                    }
                }

                return resultList;
            }
        }

        
        /// <summary>
        /// Same bucketing as MTLSortedByPriority, applied to RL. Entries with equal parsed priority
        /// keep their order in RL.
        /// </summary>
        public List<geltungsbereich_kvArzneimittelvereinbarungenRabatt_liste> RLSortedByPriority
        {
            get
            {
                List<geltungsbereich_kvArzneimittelvereinbarungenRabatt_liste> resultList = new List<geltungsbereich_kvArzneimittelvereinbarungenRabatt_liste>();
                if (HasRL)
                {
                    List<KeyValuePair<int, List<geltungsbereich_kvArzneimittelvereinbarungenRabatt_liste>>> sortedRLList = new List<KeyValuePair<int, List<geltungsbereich_kvArzneimittelvereinbarungenRabatt_liste>>>();

                    foreach (geltungsbereich_kvArzneimittelvereinbarungenRabatt_liste rl in this.RL)
                    {
                        int prio = S3CTools.ParsePriority(rl.prioritaet);
                        KeyValuePair<int, List<geltungsbereich_kvArzneimittelvereinbarungenRabatt_liste>> kvp;
                        if (sortedRLList.Exists(p => p.Key.Equals(prio)))
                            kvp = sortedRLList.Find(p => p.Key.Equals(prio));
                        else
                        {
                            kvp = new KeyValuePair<int, List<geltungsbereich_kvArzneimittelvereinbarungenRabatt_liste>>(prio, new List<geltungsbereich_kvArzneimittelvereinbarungenRabatt_liste>());
                            sortedRLList.Add(kvp);

                        }
                        // The bucket list is reached through the struct copy's Value reference, so
                        // the stored bucket grows.
                        kvp.Value.Add(rl);
                    }

                    sortedRLList.Sort(delegate(KeyValuePair<int, List<geltungsbereich_kvArzneimittelvereinbarungenRabatt_liste>> list1,
                                                KeyValuePair<int, List<geltungsbereich_kvArzneimittelvereinbarungenRabatt_liste>> list2)
                                                { return list1.Key.CompareTo(list2.Key); });

                    foreach (KeyValuePair<int, List<geltungsbereich_kvArzneimittelvereinbarungenRabatt_liste>> kvp in sortedRLList)
                    {
                        resultList.AddRange(kvp.Value);
                    }
                }

                return resultList;
            }
        }
        /// <summary>
        /// Same bucketing as MTLSortedByPriority, applied to IMM. It returns a fresh list that is
        /// empty when HasIMM is false.
        /// </summary>
        public List<geltungsbereich_kvArzneimittelvereinbarungenImm_liste> IMMSortedByPriority
        {
            get
            {
                List<geltungsbereich_kvArzneimittelvereinbarungenImm_liste> resultList = new List<geltungsbereich_kvArzneimittelvereinbarungenImm_liste>();
                if (HasIMM)
                {
                    List<KeyValuePair<int, List<geltungsbereich_kvArzneimittelvereinbarungenImm_liste>>> sortedIMMList = new List<KeyValuePair<int, List<geltungsbereich_kvArzneimittelvereinbarungenImm_liste>>>();

                    foreach (geltungsbereich_kvArzneimittelvereinbarungenImm_liste imm in this.IMM)
                    {
                        int prio = S3CTools.ParsePriority(imm.prioritaet);
                        KeyValuePair<int, List<geltungsbereich_kvArzneimittelvereinbarungenImm_liste>> kvp;
                        if (sortedIMMList.Exists(p => p.Key.Equals(prio)))
                            kvp = sortedIMMList.Find(p => p.Key.Equals(prio));
                        else
                        {
                            kvp = new KeyValuePair<int, List<geltungsbereich_kvArzneimittelvereinbarungenImm_liste>>(prio, new List<geltungsbereich_kvArzneimittelvereinbarungenImm_liste>());
                            sortedIMMList.Add(kvp);

                        }
                        // The bucket list is reached through the struct copy's Value reference, so
                        // the stored bucket grows.
                        kvp.Value.Add(imm);
                    }

                    sortedIMMList.Sort(delegate(KeyValuePair<int, List<geltungsbereich_kvArzneimittelvereinbarungenImm_liste>> list1,
                                                KeyValuePair<int, List<geltungsbereich_kvArzneimittelvereinbarungenImm_liste>> list2)
                                                { return list1.Key.CompareTo(list2.Key); });

                    foreach (KeyValuePair<int, List<geltungsbereich_kvArzneimittelvereinbarungenImm_liste>> kvp in sortedIMMList)
                    {
                        resultList.AddRange(kvp.Value);
                    }
                }

                return resultList;
            }
        }

        /// <summary>
        /// All four lists start empty and non-null, so callers can Add at once, while the Has
        /// checks still report false until something is added.
        /// </summary>
        public S3CRules() : base()
        {
            this.MTL = new List<geltungsbereich_kvArzneimittelvereinbarungenMe_too_liste>();
            this.IMM = new List<geltungsbereich_kvArzneimittelvereinbarungenImm_liste>();
            this.IML = new List<geltungsbereich_kvArzneimittelvereinbarungenInfomassnahmen_liste>();
            this.RL = new List<geltungsbereich_kvArzneimittelvereinbarungenRabatt_liste>();
        }
   }
}
