/*
 * Exception type with the four usual constructors and no extra data. The protected
 * SerializationInfo constructor lets the [Serializable] exception be rebuilt when it is
 * deserialized.
 */
using System;
using System.Runtime.Serialization;

namespace Dorrezo.Evlerio.Services.Dmp.Contract.Exception
{
    [Serializable]
    public class DmpPrivateInsurantException : System.Exception
    {
        public DmpPrivateInsurantException() { }

        public DmpPrivateInsurantException(string message) : base(message) { }

        public DmpPrivateInsurantException(string message, System.Exception inner) : base(message, inner) { }

        protected DmpPrivateInsurantException(
          SerializationInfo info,
          StreamingContext context) : base(info, context) { }
    }
}
