using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dorrezo.Evlerio.Services.Communications
{
    /// <summary>
    /// Named values of a communication that its communicators read and write. A name that was
    /// never set reads as null.
    /// </summary>
    public interface IPropertyDictionary : IDictionary<string, object>
    {
        /// <summary>
        /// Gets or sets the value stored under <paramref name="name"/>; null when none is stored.
        /// </summary>
        new object this[string name] { get; set; }
    }

    /// <summary>
    /// The property bag of a <see cref="Communication"/>; it is written with the communication's
    /// content by the BinaryFormatter.
    /// </summary>
    [Serializable]
    public class PropertyDictionary : Dictionary<string, object>, IPropertyDictionary
    {
        public PropertyDictionary()
        {
        }

        protected PropertyDictionary(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public new object this[string name]
        {
            get
            {
                object value;
                return TryGetValue(name, out value) ? value : null;
            }
            set { base[name] = value; }
        }
    }
}
