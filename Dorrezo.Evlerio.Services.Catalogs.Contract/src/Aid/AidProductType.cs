using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Services.Catalogs.Contract.Aid
{
    /// <summary>
    /// Product Type contains Products, no sub elements.
    /// </summary>
    public class AidProductType : ISelectedAidLookup
    {
        public AidProductType()
        {}
        
        public int Number { get; set; }

        /// <summary>
        /// Id of the owning AidSubGroup.
        /// </summary>
        public Guid SubGroupId { get; set; }

        /// <summary>
        /// The getter returns a copy; add through AddProduct.
        /// </summary>
        private List<AidProduct> _Products = new List<AidProduct>();

        /// <summary>
        /// A collection of products for thie type
        /// </summary>
        public AidProduct[] Products
        {
            get { return _Products.ToArray(); }
            // Passing null throws ArgumentNullException.
            set { _Products = new List<AidProduct>(value); }
        }

        /// <summary>
        /// Adds a product to the collection.
        /// </summary>
        /// <param name="product"></param>
        public void AddProduct(AidProduct product)
        {
            _Products.Add(product);
        }

        public override string ToString()
        {
            return string.Format("{0} ({1})", Name, Number);
        }

        public AidType Type { get { return AidType.ProductType; } }

        public Guid Id { get; set; }

        public string Name { get; set; }
    }
}
