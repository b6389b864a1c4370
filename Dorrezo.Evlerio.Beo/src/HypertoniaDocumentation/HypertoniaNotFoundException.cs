using System;

namespace Dorrezo.Evlerio.Beo.HypertoniaDocumentation
{
    /// <summary>
    /// This class determine an exception for the case that the HypertoniaDocumentation 
    /// could not be found in database.
    /// </summary>
    [Serializable]
    public class HypertoniaNotFoundException : System.Exception
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public HypertoniaNotFoundException() : base() { }

        /// <summary>
        /// Constructor.
        /// </summary>
        public HypertoniaNotFoundException(System.String message) : base(message) { }

        /// <summary>
        /// Constructor.
        /// </summary>
        public HypertoniaNotFoundException(System.String message, Exception inner) : base(message, inner) { }

        /// <summary>
        /// Constructor.
        /// </summary>
        protected HypertoniaNotFoundException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
}
