using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Services.Catalogs.Contract.Aid
{
    /// <summary>
    /// Response returned from calling the server GetAidsByFilter method.
    /// </summary>
    public class GetAidsByFilterResponse
    {
        public GetAidsByFilterResponse()
        {}

        /// <summary>
        /// Parameter ctor.
        /// </summary>
        /// <param name="groups"></param>
        public GetAidsByFilterResponse(List<AidGroup> groups)
        {
            // Keeps the caller's list itself, so later changes the caller makes to it show up
            // here; null makes the later lookups throw.
            _AidGroups = groups;
        }
 
        private List<AidGroup> _AidGroups = new List<AidGroup>();

        /// <summary>
        /// Collection of aid groups, sub-groups, and products.
        /// </summary>
        public AidGroup[] AidGroups { get { return _AidGroups.ToArray(); } set { _AidGroups = new List<AidGroup>(value); } }

        /// <summary>
        /// Gets the specified aid group as defined by the id.
        /// </summary>
        /// <param name="groupId"></param>
        /// <returns></returns>
        public AidGroup GetAidGroup(Guid groupId)
        {
            // Returns null when no group matches.
            return _AidGroups.Find(delegate(AidGroup group) { return group.Id == groupId; });
        }

        /// <summary>
        /// Looks for the specified subgroup id in this collection's groups sub-groups.
        /// </summary>
        /// <param name="subGroupId"></param>
        /// <returns></returns>
        public AidSubGroup GetAidSubGroup(Guid subGroupId)
        {
            AidSubGroup subGroup = null;

            // Searches groups in order and stops at the first group that has the subgroup.
            foreach (AidGroup group in _AidGroups)
            {
                subGroup = group.GetSubGroup(subGroupId);
                if (subGroup != null) break;
            }

            // Returns null when no group contains the subgroup.
            return subGroup;
        }

        /// <summary>
        /// Finds the AidType instance that matches the given TypeId.
        /// </summary>
        /// <param name="typeId"></param>
        /// <returns></returns>
        public AidProductType GetAidType(Guid typeId)
        {
            AidProductType type = null;

            foreach (AidGroup group in _AidGroups)
            {
                // Each SubGroups and Types read builds a new array, so this walk copies at every
                // level.
                foreach (AidSubGroup subGroup in group.SubGroups)
                {
                    foreach (AidProductType aidType in subGroup.Types)
                    {
                        if (aidType.Id == typeId)
                        {
                            type = aidType;
                            // Leaves only the innermost loop. The outer loops keep going, so if an
                            // id appears more than once, the last match is returned.
                            break;
                        }
                    }
                }
            }

            // Returns null when no product type matches.
            return type;
        }

        /// <summary>
        /// Searches all the groups and their sub-groups for matching location.
        /// </summary>
        /// <param name="locationId"></param>
        /// <returns></returns>
        public List<AidSubGroup> GetSubgroupsByLocation(Guid locationId)
        {
            // Result keeps the group order, then the subgroup order within each group; empty when
            // nothing matches.
            List<AidSubGroup> subGroup = new List<AidSubGroup>();
            foreach (AidGroup group in _AidGroups)
                subGroup.AddRange(group.GetSubGoupsByLocationId(locationId));
            return subGroup;
        }
    }
}
