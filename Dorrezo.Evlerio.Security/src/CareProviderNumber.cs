/*
 * Holds a care provider's LANR entries and their ASV team numbers in two lists, where deleting
 * only sets a flag on an entry. Add rejects active duplicates and a different seven-character
 * prefix, then either revives a flagged entry or appends a new one carrying the current
 * CareProviderID. Update first reorders and prunes the entries, then sends both lists to World.Dal
 * and replaces them with what it returns. The read-only views scan every entry, flagged ones
 * included.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security
{
    [Serializable()]
    public class CareProviderNumber
    {

        #region Internal Properties
        internal List<CareProviderNumberData> Data
        {
            get { return _Data; }
            private set { _Data = value; }
        }

        internal List<CareProviderASVNumberData> ASVData
        {
            get { return _ASVData; }
            private set { _ASVData = value; }
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Builds a new list on each read, one LANR per entry in list order, flagged deleted
        /// entries included.
        /// </summary>
        public List<string> Items
        {
            get { return this.GetLANRs(); }
        }

        public Dictionary<string, List<string>> ItemsWithASV
        {
            get { return this.GetLANRsWithASVNumbers(); }
        }
        #endregion

        #region Private members

        private Dictionary<string, List<string>> GetLANRsWithASVNumbers()
        {
            return this.GetLANRsWithASVNumbers(null);
        }

        /// <summary>
        /// Maps each LANR to the team numbers of its ASV rows whose validity range contains the
        /// check date, which defaults to DateTime.Now; both bounds are inclusive and a missing
        /// bound is open. Example: with ValidUntil at midnight today and a check at 10:00 today,
        /// the row is left out, since Now carries the time of day. A second entry with the same
        /// LANR makes Dictionary.Add throw ArgumentException.
        /// </summary>
        private Dictionary<string, List<string>> GetLANRsWithASVNumbers(DateTime? validityDate)
        {
            Dictionary<string, List<string>> LanrAndASVList = new Dictionary<string,List<string>>();
            DateTime checkValidity = validityDate.HasValue ? validityDate.Value : DateTime.Now;
            
            foreach (CareProviderNumberData item in _Data)
            {
                List<string> asvTeamNumbers = new List<string>();
                if (_ASVData != null)
                {
                    // ASV rows are tied to an entry by CareProviderNumberID, not by LANR, and
                    // flagged deleted rows are not filtered here.
                    List<CareProviderASVNumberData> asvNumbers = _ASVData.FindAll(ad => ad.CareProviderNumberID == item.CareProviderNumberID);
                    foreach (CareProviderASVNumberData asv in asvNumbers)
                    {
                        //do not add an item, if validity is given and the current date is not in that range
                        if ((asv.ValidFrom.HasValue && asv.ValidFrom.Value > checkValidity)
                            || (asv.ValidUntil.HasValue && asv.ValidUntil.Value < checkValidity))
                        {
                                continue;
                        }
                        asvTeamNumbers.Add(asv.ASVTeamNumber);
                    }
                }

                // An entry with no valid ASV rows still appears, with an empty list.
                LanrAndASVList.Add(item.LANR, asvTeamNumbers);
            }

            return LanrAndASVList;
        }

        private List<string> GetLANRs()
        {
            List<string> vals = new List<string>();
            foreach (CareProviderNumberData item in _Data)
            {
                vals.Add(item.LANR);
            }
            return vals;
        }

        #endregion


        #region Internal members
        /// <summary>
        /// Exact LANR match, flagged entries included; with no match it returns
        /// CareProviderNumberData.Default, whose LANR is null, so callers test for that rather than
        /// for null.
        /// </summary>
        internal CareProviderNumberData Find(string lanr)
        {
            List<string> vals = new List<string>();
            for (int i = 0; i < _Data.Count; ++i)
            {
                if (_Data[i].LANR == lanr)
                {
                    return _Data[i];
                }
            }

            return CareProviderNumberData.Default;
        }
        #endregion

        #region Private Fields
        private List<CareProviderNumberData> _Data = new List<CareProviderNumberData>();
        private List<CareProviderASVNumberData> _ASVData = new List<CareProviderASVNumberData>();
        /// <summary>
        /// Copied into entries created by Add and pushed into every entry by the CareProviderID
        /// setter.
        /// </summary>
        private Int64 _CareProviderID = 0;
        #endregion

        #region Public Properties
        /// <summary>
        /// True only for exactly one entry that holds one of the two pseudo LANRs; an empty list or
        /// two or more entries give false.
        /// </summary>
        public bool HasPseudoNumber
        {
            get
            {
                if (_Data.Count > 1) { return false; }
                else
                {
                    return ((_Data.Count == 1) && (_Data[0].IsPseudoNumber));
                }
            }
        }

        public Int64 CareProviderID
        {
            get { return _CareProviderID; }
            internal set
            {
                _CareProviderID = value;
                CareProviderNumberData cpnd;
                for (int i = 0; i < _Data.Count; ++i)
                {
                    // The entries are structs, so _Data[i] yields a copy that has to be written
                    // back at the same index for the change to reach the list.
                    cpnd = _Data[i];
                    //must change element this way
                    cpnd.CareProviderID = _CareProviderID;
                    _Data[i] = cpnd;
                }
            }
        }

        #endregion

        #region Private methods
        internal bool Contains(string lanr)
        {
            foreach (CareProviderNumberData item in _Data)
            {
                if ((!item.Deleted) && (item.LANR == lanr)) { return true; }
            }
            return false;
        }

        internal bool ContainsDeleted(string lanr)
        {
            foreach (CareProviderNumberData item in _Data)
            {
                if ((item.Deleted) && (item.LANR == lanr)) { return true; }
            }
            return false;
        }

        /// <summary>
        /// True when every unflagged entry shares its first seven characters with lanr, so an empty
        /// list accepts anything. Both strings need at least seven characters, or Substring throws.
        /// Example: with "123456701" held, "123456702" passes and "765432101" fails.
        /// </summary>
        internal bool LanrCanBeAdded(string lanr)
        {
            foreach (CareProviderNumberData item in _Data)
            {
                if ((!item.Deleted) && ((item.LANR.Substring(0, 7) != lanr.Substring(0, 7)))) { return false; }
            }
            return true;
        }


        /// <summary>
        /// Check order matters: an active duplicate is rejected first, then a prefix mismatch, and
        /// only then is a flagged entry with the same LANR revived in place rather than added a
        /// second time.
        /// </summary>
        public void Add(string lanr)
        {
            if (this.Contains(lanr)) { throw new Exception("LANR is already exist in the Container"); }
            if (!this.LanrCanBeAdded(lanr))
            {
                throw new Exception("LANR is unvalid: first 7 chars must be identical with the previous items!");
            }

            if (this.ContainsDeleted(lanr))
            {
                int index = this.IndexOfLanr(lanr);

                CareProviderNumberData cpnd = _Data[index];
                cpnd.Deleted = false;
                _Data[index] = cpnd;
            }
            else
            {
                CareProviderNumberData item = new CareProviderNumberData();
                item.LANR = lanr;
                item.CareProviderID = _CareProviderID;
                _Data.Add(item);
            }
        }

        /// <summary>
        /// Appends as given, without the duplicate, prefix or CareProviderID handling of Add.
        /// </summary>
        internal void AddRange(CareProviderNumberData[] items)
        {
            _Data.AddRange(items);
        }

        /// <summary>
        /// Writes the passed item, with Deleted set, over the first entry with the same LANR, so
        /// the item's other fields replace the stored ones; the caller's own copy stays unflagged.
        /// With no match, an empty list is left alone and a non-empty one throws.
        /// </summary>
        public void Remove(CareProviderNumberData item)
        {
            if (_Data.Contains(item) || this.IndexOfLanr(item.LANR) >= 0)
            {
                item.Deleted = true;
                int index = this.IndexOfLanr(item.LANR);
                _Data[index] = item;
            }
            else
            {
                if (_Data.Count > 0) { throw new Exception("PhysicianNumber is allready exist in the Container"); }
            }
        }

        private int IndexOfLanr(string lanr)
        {
            foreach (CareProviderNumberData item in _Data)
            {
                if (item.LANR == lanr) { return _Data.IndexOf(item); }
            }

            return -1;
        }

        #endregion

        public CareProviderNumber()
        {
        }

        /// <summary>
        /// Entries and ASV rows are each replaced by what the data layer returns; an empty ASV
        /// result leaves the ASV list empty.
        /// </summary>
        public void Update()
        {
            this.SortLanrData();

            CareProviderNumberData[] updatedData = World.Dal.UpdateCareProviderNumbers(_Data.ToArray());

            _Data.Clear();
            _Data.AddRange(updatedData);

            CareProviderASVNumberData[] updateASVData = World.Dal.SaveCareProviderASVNumbers(_ASVData.ToArray());
            _ASVData.Clear();
            if (updateASVData.Length > 0) _ASVData.AddRange(updateASVData);
        }


        /// <summary>
        /// Drops entries that are flagged deleted and still have CareProviderNumberID 0, and puts
        /// the remaining flagged entries ahead of active ones, keeping order within each group.
        /// Example: [A id 0 deleted, B id 5 deleted, C active] becomes [B, C].
        /// </summary>
        private void SortLanrData()
        {
            List<CareProviderNumberData> deletets = new List<CareProviderNumberData>();
            List<CareProviderNumberData> active = new List<CareProviderNumberData>();



            foreach (CareProviderNumberData cpnd in _Data)
            {
                if ((cpnd.CareProviderNumberID == 0) && (cpnd.Deleted == true)) {}
                else if (cpnd.Deleted == true)
                {
                    deletets.Add(cpnd);
                }
                else
                {
                    active.Add(cpnd);
                }
            }

            _Data.Clear();

            _Data.AddRange(deletets);
            _Data.AddRange(active);
        }

        /// <summary>
        /// True when any LANR of at least two characters ends in a code from _FamilyDoctorDigits;
        /// for example "123456701" ends in "01". Flagged entries count and shorter LANRs are
        /// skipped.
        /// </summary>
        public bool IsFamilyDoctor
        {
            get
            {
                bool value = false;
                foreach (CareProviderNumberData cpnd in _Data) if ((!String.IsNullOrEmpty(cpnd.LANR)) && (cpnd.LANR.Length >= 2)) 
                {
                    string dottorcode = cpnd.LANR.Substring(cpnd.LANR.Length - 2);
                    if (!(string.IsNullOrEmpty(dottorcode))) value = _FamilyDoctorDigits.Contains(dottorcode);
                    if (value) break;
                }
                return value;
            }
        }

        /// <summary>
        /// True when any LANR of at least two characters ends in a code outside
        /// _FamilyDoctorDigits, so one entry of each kind makes a provider both a family doctor and
        /// a specialist; an empty list gives false for both.
        /// </summary>
        public bool IsSpecialist
        {
            get
            {
                bool value = false;
                foreach (CareProviderNumberData cpnd in _Data) if ((!String.IsNullOrEmpty(cpnd.LANR)) && (cpnd.LANR.Length >= 2))
                {
                    string dottorcode = cpnd.LANR.Substring(cpnd.LANR.Length - 2);
                    if (!(string.IsNullOrEmpty(dottorcode))) value = !_FamilyDoctorDigits.Contains(dottorcode);
                    if (value) break;
                }
                return value;
            }
        }

        #region List of ASV Teams numbers
        public List<CareProviderASVNumberData> ASVNumbersForLANR(string lanr)
        {
            // With no matching LANR an empty list is returned; a default struct's id 0 would
            // otherwise match ASV rows with CareProviderNumberID 0.
            int index = _Data.FindIndex(cpn => cpn.LANR == lanr);
            if (index < 0) return new List<CareProviderASVNumberData>();
            CareProviderNumberData cpnData = _Data[index];
            // Unlike ItemsWithASV, flagged deleted rows are left out here and validity dates are
            // not checked.
            List<CareProviderASVNumberData> asvData = _ASVData.FindAll(asv => asv.CareProviderNumberID == cpnData.CareProviderNumberID && !asv.Deleted);
            return asvData;
        }
        #endregion

        static readonly List<string> _FamilyDoctorDigits = new List<string>() { "01", "02", "03", "34", "35", "36", "37", "38", "39" };

    }
}
