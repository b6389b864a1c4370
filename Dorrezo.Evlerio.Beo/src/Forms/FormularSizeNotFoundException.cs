using System;
using System.Runtime.Serialization;

namespace Dorrezo.Evlerio.Beo.Forms
{
    /// <summary>
    /// The exception that is thrown, when the size of a <see cref="FormularSize"/> is not defined.
    /// Use the attribute <see cref="FormularSizeAttribute"/> on the enumeration members for this.
    /// </summary>
    public class FormularSizeNotFoundException : Exception
    {
        public FormularSizeNotFoundException(string message)
            : base(message)
        {
        }

        public FormularSizeNotFoundException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        public FormularSizeNotFoundException()
            : base()
        {
        }

        /// <summary>
        /// Serialization constructor, so the exception can be rebuilt after crossing a
        /// serialization boundary; it is thrown when a FormularSize member carries no
        /// FormularSizeAttribute.
        /// </summary>
        public FormularSizeNotFoundException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {
        }
    }
}
