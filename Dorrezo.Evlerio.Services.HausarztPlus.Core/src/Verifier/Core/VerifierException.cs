/*
 * Exception type for the verifier, carrying a message and an optional inner exception and adding
 * no data of its own.
 */
using System;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core
{
    [Serializable]
    public class VerifierException : ApplicationException
    {
        public VerifierException() { }
        public VerifierException(string message) : base (message) { }
        public VerifierException(string message, Exception inner) : base(message, inner) { }
        /// <summary>
        /// Lets the serialization runtime rebuild the exception.
        /// </summary>
        protected VerifierException(System.Runtime.Serialization.SerializationInfo info,
                                    System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
}
