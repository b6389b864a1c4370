using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Services.Catalogs.Contract.Aid
{
    /// <summary>
    /// All of the locations for the results
    /// </summary>
    public class AidLocation : ISelectedAidLookup
    {
        public AidLocation()
        { }

        public AidLocation(Guid locationId)
        {
            Id = locationId;
        }

        /// <summary>
        /// Arbitrary 3-Digit number.
        /// </summary>
        public int Number { get; set; }

        private List<Guid> _SubGroupIds = new List<Guid>();

        /// <summary>
        /// Collection of guids for the SubGroups assigned to this location.
        /// </summary>
        public Guid[] SubGroups
        {
            // Returns a copy; add ids through AddSubGroupId.
            get { return _SubGroupIds.ToArray(); }
            set { _SubGroupIds = new List<Guid>(value); }
        }

        /// <summary>
        /// Adds the groupId to the internal subgroup list.
        /// </summary>
        /// <param name="subGroupId">The Id of the subgroup to add.</param>
        public void AddSubGroupId(Guid subGroupId)
        {
            // Duplicate ids are not checked and are kept.
            _SubGroupIds.Add(subGroupId);
        }

        public override string ToString()
        {
            return string.Format("{0} ({1})", Name, Number);
        }

        public Guid Id { get; set; }

        public string Name { get; set; }

        public AidType Type { get { return AidType.Location; } }
    }
}
