using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Dorrezo.FormDesigner.Common;

namespace Dorrezo.FormDesigner.FormElements.Serializer
{
    /// <summary>
    /// Helps comparing PropertyDescriptors serialization order
    /// </summary>
    public class PropertySerializationOrderComparer : IComparer, IComparer<PropertyDescriptor>
    {
        private SortOrder _SortOrder;

        /// <summary>
        /// Initializes a new instance of the <see cref="PropertySerializationOrderComparer"/> class.
        /// </summary>
        public PropertySerializationOrderComparer()
            : this(SortOrder.Ascending)
        { }
        /// <summary>
        /// Initializes a new instance of the <see cref="PropertySerializationOrderComparer"/> class.
        /// </summary>
        /// <param name="order">The order.</param>
        public PropertySerializationOrderComparer(SortOrder order)
        {
            _SortOrder = order;
        }

        #region IComparer Members

        /// <summary>
        /// Compares the specified x.
        /// </summary>
        /// <param name="x">The x.</param>
        /// <param name="y">The y.</param>
        /// <returns>Returns less than zero if x &lt; y respectively greater than 0 if x &gt; y</returns>
        public int Compare(object x, object y)
        {
            Guard.ArgumentNotNull(x, "x");
            Guard.ArgumentNotNull(y, "y");

            PropertyDescriptor px = x as PropertyDescriptor;
            PropertyDescriptor py = y as PropertyDescriptor;

            if (px == null || py == null)
                throw new ArgumentException();

            return this.Compare(px, py);
        }
        /// <summary>
        /// Compares the specified x.
        /// </summary>
        /// <param name="x">The x.</param>
        /// <param name="y">The y.</param>
        /// <returns>Returns less than zero if x &lt; y respectively greater than 0 if x &gt; y</returns>
        public int Compare(PropertyDescriptor x, PropertyDescriptor y)
        {
            Guard.ArgumentNotNull(x, "x");
            Guard.ArgumentNotNull(y, "y");

            if (Object.ReferenceEquals(x, y))
                return 0;

            PropertySerializationOrderAttribute ox = x.Attributes[typeof(PropertySerializationOrderAttribute)] as PropertySerializationOrderAttribute;
            PropertySerializationOrderAttribute oy = y.Attributes[typeof(PropertySerializationOrderAttribute)] as PropertySerializationOrderAttribute;
            // Properties without the attribute count as equal to each other and sort after all
            // ordered ones, in both sort orders.
            if (ox == null && oy == null)
                return 0;
            else if (ox == null)
                return 1;
            else if (oy == null)
                return -1;
            
            // Plain subtraction can overflow for numbers far apart, such as int.MinValue and 1,
            // and flip the sign; example: 3 and 7 give -4, so 3 comes first when ascending.
            return (_SortOrder == SortOrder.Ascending)
                ? ox.Number - oy.Number
                : oy.Number - ox.Number;
        }
        #endregion
    }
}
