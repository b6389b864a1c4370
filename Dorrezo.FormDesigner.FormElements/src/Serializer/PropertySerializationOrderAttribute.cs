using System;

namespace Dorrezo.FormDesigner.FormElements.Serializer
{
    /// <summary>
    /// Defines the order of serialization of the properties.
    /// This might be useful if some properties needs to be set before others
    /// (eg. Location must be set before BindingKey is set)
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple=false, Inherited=true)]
    public sealed class PropertySerializationOrderAttribute : Attribute
    {
        /// <summary>
        /// Lower numbers are written and read first when the comparer sorts ascending.
        /// </summary>
        private int _Number;

        /// <summary>
        /// Initializes a new instance of the <see cref="PropertySerializationOrderAttribute"/> class.
        /// </summary>
        /// <param name="number">The number.</param>
        public PropertySerializationOrderAttribute(int number)
        {
            _Number = number;
        }

        /// <summary>
        /// Gets the number.
        /// </summary>
        /// <value>The number.</value>
        public int Number
        {
            get { return _Number; }
        }
    }
}
