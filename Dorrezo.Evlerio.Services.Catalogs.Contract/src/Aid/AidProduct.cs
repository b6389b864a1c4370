using System;

namespace Dorrezo.Evlerio.Services.Catalogs.Contract.Aid
{
    /// <summary>
    /// Info about the products contained within a producttype
    /// </summary>
    public class AidProduct : ISelectedAidLookup
    {
        /// <summary>
        /// Public parameterless constructor for XML serialization.
        /// </summary>
        public AidProduct()
        {}
        
        /// <summary>
        /// Id of the owning AidProductType.
        /// </summary>
        public Guid TypeId { get; set; }

        /// <summary>
        /// 4-Digit arbitrary number.
        /// </summary>
        public int Number { get; set; }

        /// <summary>
        /// 6-Digit arbitrary number.
        /// </summary>
        public int ConsecutiveNumber { get; set; }

        /// <summary>
        /// Text for the Manufacturer.
        /// </summary>
        public string Manufacturer { get; set; }

        public override string ToString()
        {
            return string.Format("{0} ({1})", Name, Number);
        }

        public AidType Type { get { return AidType.Product; } }

        public Guid Id { get; set; }

        public string Name { get; set; }
    }
}
