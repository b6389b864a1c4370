using System;

namespace Dorrezo.Evlerio.Beo.HypertoniaDocumentation
{
    /// <summary>
    /// This class determine an exception for the case that the was no full save of 
    /// the HypertoniaDocumentation to the database.
    /// </summary>
    [Serializable]
    public class HypertoniaSaveException : System.Exception
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public HypertoniaSaveException() : base() { }

        /// <summary>
        /// Constructor.
        /// </summary>
        public HypertoniaSaveException(System.String message) : base(message) { }

        /// <summary>
        /// Constructor.
        /// </summary>
        public HypertoniaSaveException(System.String message, Exception inner) : base(message, inner) { }

        /// <summary>
        /// Constructor.
        /// </summary>
        protected HypertoniaSaveException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
}
