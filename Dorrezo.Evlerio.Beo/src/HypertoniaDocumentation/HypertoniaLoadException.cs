using System;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Beo.HypertoniaDocumentation
{
    /// <summary>
    /// This class determine an exception for the case that the HypertoniaDocumentation 
    /// cannot be loaded because of an unknown reason.
    /// </summary>
    [Serializable]
    public class HypertoniaLoadException : Exception
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public HypertoniaLoadException() : base() { }

        /// <summary>
        /// Constructor.
        /// </summary>
        public HypertoniaLoadException(string message) : base(message) { }

        /// <summary>
        /// Constructor.
        /// </summary>
        public HypertoniaLoadException(string message, Exception inner) : base(message, inner) { }

        /// <summary>
        /// Constructor.
        /// </summary>
        protected HypertoniaLoadException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info,context) { }
    }
}
