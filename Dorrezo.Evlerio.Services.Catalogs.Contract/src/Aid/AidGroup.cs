using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Services.Catalogs.Contract.Aid
{
    /// <summary>
    /// Contains all of the SubGroups assigned to this Group.
    /// </summary>
    public class AidGroup : ISelectedAidLookup
    {
        public AidGroup()
        { }
        
        private Guid _Id;

        public Guid Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        private string _Name;

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        private int _Number;

        public int Number
        {
            get { return _Number; }
            set { _Number = value; }
        }

        /// <summary>
        /// The getter returns a copy, so changes made to the returned array do not reach the group;
        /// add through AddSubGroup.
        /// </summary>
        private List<AidSubGroup> _SubGroups = new List<AidSubGroup>();

        /// <summary>
        /// Listing of Subgroups that belong to this Group.
        /// </summary>
        public AidSubGroup[] SubGroups
        {
            get { return _SubGroups.ToArray(); }
            // Passing null throws ArgumentNullException from the List constructor.
            set { _SubGroups = new List<AidSubGroup>(value); }
        }

        /// <summary>
        /// Adds the given subgroup to the collection.
        /// </summary>
        /// <param name="group"></param>
        public void AddSubGroup(AidSubGroup group)
        {
            _SubGroups.Add(group);
        }

        /// <summary>
        /// Gets the subgroup from the collection that matches the given Id.
        /// </summary>
        /// <param name="subGroupId"></param>
        /// <returns></returns>
        public AidSubGroup GetSubGroup(Guid subGroupId)
        {
            // Returns null when no subgroup has the id; with duplicate ids the first match wins.
            return _SubGroups.Find(delegate(AidSubGroup subGroup) { return subGroup.Id == subGroupId; });
        }

        /// <summary>
        /// Gets all the subgroups with the given <paramref name="locationId"/> from its internal Subgroup list.
        /// </summary>
        /// <param name="locationId">The Id of the location to filter subgroups by.</param>
        /// <returns>A list of subgroups matching the <paramref name="locationId"/> or an empty list if no subgroup items are found.</returns>
        public List<AidSubGroup> GetSubGoupsByLocationId(Guid locationId)
        {
            List<AidSubGroup> returnAidSubGroup = new List<AidSubGroup>();
            foreach (AidSubGroup subGroup in _SubGroups)
            {
                // Subgroups without a Location are skipped instead of throwing.
                if (subGroup.Location != null && subGroup.Location.Id == locationId)
                    returnAidSubGroup.Add(subGroup);
            }
            return returnAidSubGroup;
        }

        public override string ToString()
        {
            return string.Format("{0} ({1})", Name, Number);
        }

        /// <summary>
        /// Fixed per class, so callers can tell which kind of lookup an item is.
        /// </summary>
        public AidType Type { get { return AidType.Group; } }
    }
}
