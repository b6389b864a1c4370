/*
 * Exception type for client-side errors whose constructors only pass their arguments on to
 * Exception.
 */
using System;
using System.Runtime.Serialization;

namespace Dorrezo.Fxr.Common.Util
{
    [Serializable]
    public class ClientException : Exception
    {
        public ClientException()
        { }

        public ClientException(string message) : base(message) { }
        public ClientException(string message, Exception inner) : base(message, inner) { }
        /// <summary>
        /// Used by serialization to rebuild the exception from stored data.
        /// </summary>
        protected ClientException(
          SerializationInfo info,
          StreamingContext context)
            : base(info, context) { }
    }
}
