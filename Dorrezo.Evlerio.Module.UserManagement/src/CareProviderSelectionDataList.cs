/*
 * Groups care-provider assignments by patient. The outer list holds one CostCenterCareProviderData
 * per patient id, and each of those holds that patient's PatientCareProvider records, keyed in
 * practice by cost center id. Lookups are linear scans, first by patient id and then by cost
 * center id. Adding for a known patient and cost center overwrites the care provider id and number
 * of the existing record. Otherwise a new record is created and stamped with the current user's ID
 * from World.Instance.
 */
#region Using directives

using System;
using System.Collections.Generic;

using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Security;
#endregion

namespace Dorrezo.Evlerio.Module.UserManagement
{
    /// <summary>
    /// Holds the list with the selected CareProvider for a CareProvider with respect to the cost center
    /// </summary>
    public class CareProviderSelectionDataList
    {
        #region private members
        /// <summary>
        /// Patient entries in the order they were first added. Contains, Remove and both indexers
        /// search this list sequentially.
        /// </summary>
        private List<CostCenterCareProviderData> _CostCenterCareProviderDataList;
        #endregion

        #region public methods

        /// <summary>
        /// Starts with an empty list, so every member can scan it without a null check.
        /// </summary>
        public CareProviderSelectionDataList()
        {
            this._CostCenterCareProviderDataList = new List<CostCenterCareProviderData>();
        }

        /// <summary>
        /// Buckets the given records by PatientId, keeping patients in first-seen order. Example:
        /// (P1, CC1), (P2, CC1), (P1, CC2) gives two entries, P1 with two records and P2 with one.
        /// The record objects themselves are added, so later updates through Add change the
        /// caller's objects too. Records are not deduplicated by cost center here, and a null list
        /// throws.
        /// </summary>
        public CareProviderSelectionDataList(List<PatientCareProvider> patientCareProvider)
            : this()
        {
            foreach (PatientCareProvider pcp in patientCareProvider)
            {
                if (this.Contains(pcp.PatientId))
                {
                    // Scans every entry without stopping. Entries built in this constructor are
                    // unique per patient, so exactly one receives the record.
                    for (int i = this._CostCenterCareProviderDataList.Count - 1; i >= 0; --i)
                    {
                        if (this._CostCenterCareProviderDataList[i].PatientId == pcp.PatientId)
                        {
                            this._CostCenterCareProviderDataList[i].PatientCareProvider.Add(pcp);
                        }
                    }
                }
                else
                {
                    // The first record seen for a patient starts a new entry.
                    CostCenterCareProviderData ccpd = new CostCenterCareProviderData();
                    ccpd.PatientId = pcp.PatientId;
                    ccpd.PatientCareProvider.Add(pcp);
                    this._CostCenterCareProviderDataList.Add(ccpd);
                }
            }


        }

        #region properties
        /// <summary>
        /// Replacing the list swaps the storage that every member uses. Assigning null makes every
        /// later lookup throw.
        /// </summary>
        public List<CostCenterCareProviderData> CostCenterCareProviderDataList
        {
            get { return this._CostCenterCareProviderDataList; }
            set { this._CostCenterCareProviderDataList = value; }
        }
        #endregion
        /// <summary>
        /// Upserts one assignment. careProviderNumer.Key becomes CareProviderId and only Value[0]
        /// is used as CareProviderNumber, so a null or empty array throws. Example: Add(7, 3, {42,
        /// ["N1"]}) rewrites patient 7's record for cost center 3 to 42/"N1" if it exists. If
        /// patient 7 has no such record, a new one is appended; if there is no entry for patient 7,
        /// a new entry is created.
        /// </summary>
        public void Add(long patientId, long costCenterId, KeyValuePair<long, string[]> careProviderNumer)
        {
            if (this.Contains(patientId))
            {
                // There is no break after a match, so every entry with this patient id is updated,
                // not only the first.
                for (int i = this._CostCenterCareProviderDataList.Count - 1; i >= 0; --i)
                {
                    if (this._CostCenterCareProviderDataList[i].PatientId == patientId)
                    {
                        if (this._CostCenterCareProviderDataList[i].Contains(costCenterId))
                        {
                            // Searches from the end and stops at the first hit, so if a patient
                            // holds several records for one cost center, only the last one is
                            // changed.
                            for (int j = this._CostCenterCareProviderDataList[i].PatientCareProvider.Count - 1; j >= 0; --j)
                            {
                                if (this._CostCenterCareProviderDataList[i].PatientCareProvider[j].CostCenterId == costCenterId)
                                {
                                    this._CostCenterCareProviderDataList[i].PatientCareProvider[j].CareProviderId = careProviderNumer.Key;
                                    this._CostCenterCareProviderDataList[i].PatientCareProvider[j].CareProviderNumber = careProviderNumer.Value[0];
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // New records take UserId from the logged-in user, so a current user
                            // must be set when this runs.
                            PatientCareProvider pcp = new PatientCareProvider();
                            pcp.UserId = World.Instance.CurrentUser.ID;
                            pcp.PatientId = patientId;
                            pcp.CostCenterId = costCenterId;
                            pcp.CareProviderId = careProviderNumer.Key;
                            pcp.CareProviderNumber = careProviderNumer.Value[0];
                            this._CostCenterCareProviderDataList[i].PatientCareProvider.Add(pcp);
                        }
                    }

                }
            }
            else
            {
                CostCenterCareProviderData ccpd = new CostCenterCareProviderData();
                ccpd.PatientId = patientId;
                PatientCareProvider pcp = new PatientCareProvider();
                pcp.UserId = World.Instance.CurrentUser.ID;
                pcp.PatientId = patientId;
                pcp.CostCenterId = costCenterId;
                pcp.CareProviderId = careProviderNumer.Key;
                pcp.CareProviderNumber = careProviderNumer.Value[0];
                ccpd.PatientCareProvider.Add(pcp);
                this._CostCenterCareProviderDataList.Add(ccpd);
            }

        }
        /// <summary>
        /// Removes the last entry with this patient id. Unknown ids are ignored without error.
        /// </summary>
        public void Remove(long patientId)
        {
            if (this.Contains(patientId))
            {
                for (int i = this._CostCenterCareProviderDataList.Count - 1; i >= 0; --i)
                {
                    if (this._CostCenterCareProviderDataList[i].PatientId == patientId)
                    {
                        this._CostCenterCareProviderDataList.RemoveAt(i);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Linear scan that returns false on an empty list.
        /// </summary>
        public bool Contains(long patientId)
        {
            bool retVal = false;
            foreach (CostCenterCareProviderData ccpd in this._CostCenterCareProviderDataList)
            {
                if (ccpd.PatientId == patientId)
                {
                    retVal = true;
                    break;
                }
            }
            return retVal;
        }
        /// <summary>
        /// The getter returns null for an unknown patient rather than throwing; otherwise it
        /// returns the first entry with that id.
        /// </summary>
        public CostCenterCareProviderData this[long patientId]
        {
            get
            {
                if (!this.Contains(patientId))
                {
                    return null;
                }
                foreach (CostCenterCareProviderData ccpd in this._CostCenterCareProviderDataList)
                {
                    if (ccpd.PatientId == patientId)
                    {
                        return ccpd;
                    }
                }
                return null;
            }
            // Replaces the last entry with this patient id, or appends value when the id is
            // unknown. value's own PatientId is not compared with the key.
            set
            {
                if (this.Contains(patientId))
                {
                    for (int i = this._CostCenterCareProviderDataList.Count - 1; i >= 0; --i)
                    {
                        if (this._CostCenterCareProviderDataList[i].PatientId == patientId)
                        {
                            this._CostCenterCareProviderDataList[i] = value;
                            break;
                        }
                    }
                }
                else
                {
                    this._CostCenterCareProviderDataList.Add(value);
                }

            }
        }



        /// <summary>
        /// Holds the list of all PatientCareProvider for ONE patient
        /// </summary>
        public class CostCenterCareProviderData
        {
            #region private members
            /// <summary>
            /// The patient every record in this entry belongs to. Records created through Add or
            /// the indexer copy it into their PatientId.
            /// </summary>
            private long _PatientId;
            private List<PatientCareProvider> _PatientCareProvider;
            #endregion


            /// <summary>
            /// The record list starts empty, so Contains and the indexer work on a new entry before
            /// any record is added.
            /// </summary>
            public CostCenterCareProviderData()
            {
                this._PatientCareProvider = new List<PatientCareProvider>();
            }
            public long PatientId
            {
                get { return this._PatientId; }
                set { this._PatientId = value; }
            }

            public List<PatientCareProvider> PatientCareProvider
            {
                get { return this._PatientCareProvider; }
                set { this._PatientCareProvider = value; }
            }


            /// <summary>
            /// Maps a cost center to (CareProviderId, [CareProviderNumber]). The one-element array
            /// matches the shape the setter and Add read from.
            /// </summary>
            public KeyValuePair<long, string[]> this[long costCenterId]
            {
                get
                {
                    if (this.Contains(costCenterId))
                    {
                        foreach (PatientCareProvider pcp in this.PatientCareProvider)
                        {
                            if (pcp.CostCenterId == costCenterId)
                            {
                                return new KeyValuePair<long, string[]>(pcp.CareProviderId, new string[] { pcp.CareProviderNumber });
                            }
                        }
                    }
                    // (-1, null) marks a cost center with no record. Passing this pair back to the
                    // setter or Add throws, because Value[0] is read.
                    return new KeyValuePair<long, string[]>(-1, null);
                }
                // Same upsert as Add: the last record for the cost center is overwritten, or else
                // a new record stamped with the current user is appended.
                set
                {
                    if (this.Contains(costCenterId))
                    {
                        for (int i = this.PatientCareProvider.Count - 1; i >= 0; --i)
                        {
                            if (this.PatientCareProvider[i].CostCenterId == costCenterId)
                            {
                                this.PatientCareProvider[i].CareProviderId = value.Key;
                                this.PatientCareProvider[i].CareProviderNumber = value.Value[0];
                                break;
                            }
                        }
                    }
                    else
                    {
                        PatientCareProvider pcp = new PatientCareProvider();
                        pcp.UserId = World.Instance.CurrentUser.ID;
                        pcp.PatientId = this.PatientId;
                        pcp.CostCenterId = costCenterId;
                        pcp.CareProviderId = value.Key;
                        pcp.CareProviderNumber = value.Value[0];
                        this.PatientCareProvider.Add(pcp);
                    }
                }
            }
            /// <summary>
            /// Returns true at the first record with this cost center, and false for an empty list.
            /// </summary>
            public bool Contains(long costCenterId)
            {
                bool retVal = false;
                foreach (PatientCareProvider pcp in this.PatientCareProvider)
                {
                    if (pcp.CostCenterId == costCenterId)
                    {
                        retVal = true;
                        break;
                    }
                }
                return retVal;
            }
            /// <summary>
            /// Has the same effect as the indexer setter above.
            /// </summary>
            public void Add(long costCenterId, KeyValuePair<long, string[]> careProviderNumber)
            {
                if (this.Contains(costCenterId))
                {
                    for (int i = this.PatientCareProvider.Count - 1; i >= 0; --i)
                    {
                        if (this.PatientCareProvider[i].CostCenterId == costCenterId)
                        {
                            this.PatientCareProvider[i].CareProviderId = careProviderNumber.Key;
                            this.PatientCareProvider[i].CareProviderNumber = careProviderNumber.Value[0];
                            break;
                        }
                    }
                }
                else
                {
                    PatientCareProvider pcp = new PatientCareProvider();
                    pcp.UserId = World.Instance.CurrentUser.ID;
                    pcp.PatientId = this.PatientId;
                    pcp.CostCenterId = costCenterId;
                    pcp.CareProviderId = careProviderNumber.Key;
                    pcp.CareProviderNumber = careProviderNumber.Value[0];
                    this.PatientCareProvider.Add(pcp);
                }
            }
        }
        #endregion
    }
}
