using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Services.Catalogs.Contract.Aid
{
    /// <summary>
    /// Contains all the ProductTypes for a SubGroup.
    /// </summary>
    public class AidSubGroup : ISelectedAidLookup
    {
        public AidSubGroup()
        {}

        public Guid Id { get; set; }

        public string Name { get; set; }

        public Guid GroupId { get; set; }

        public int Number { get; set; }

        /// <summary>
        /// The getter returns a copy, so changes made to the returned array do not reach the
        /// subgroup; add through AddType.
        /// </summary>
        private List<AidProductType> _Types = new List<AidProductType>();

        /// <summary>
        /// Collection of all the products in this subgroup.
        /// </summary>
        public AidProductType[] Types
        {
            get { return _Types.ToArray();  }
            // Passing null throws ArgumentNullException.
            set { _Types = new List<AidProductType>(value); }
        }

        /// <summary>
        /// Adds a new aidtype to the subgroup collection.
        /// </summary>
        /// <param name="aidType">The product type to add to the collection.</param>
        public void AddType(AidProductType aidType)
        {
            _Types.Add(aidType);
        }

        /// <summary>
        /// Can be null; GetSubGoupsByLocationId on AidGroup skips such subgroups.
        /// </summary>
        public AidLocation Location { get; set; }

        public override string ToString()
        {
            return string.Format("{0} ({1})", Name, Number);
        }

        public AidType Type { get { return AidType.SubGroup; } }
    }
}
