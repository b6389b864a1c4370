using System;
using System.Runtime.Serialization;

namespace Dorrezo.Evlerio.Module.Medication
{
    /// <summary>
    /// Represents errors that occur in the Rebates module.
    /// </summary>
    [Serializable()]
    public class RebatesException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RebatesException"/> class.
        /// </summary>
        /// <param name="message">Message displayed to the user.</param>
        /// <param name="inner">Inner exception that contains details for developers.</param>
        public RebatesException(string message, Exception inner)
            : base(message, inner)
        { 
        }

        /// <summary>
        /// Needed by binary serialization to rebuild the exception when it crosses an application
        /// domain or is deserialized; without it a serialized instance cannot be reconstructed.
        /// </summary>
        protected RebatesException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { 
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RebatesException"/> class.
        /// </summary>
        /// <param name="message">Message displayed to the user.</param>
        public RebatesException(string message) : base(message)
        { 
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RebatesException"/> class.
        /// </summary>
        public RebatesException() { }
    }
}
