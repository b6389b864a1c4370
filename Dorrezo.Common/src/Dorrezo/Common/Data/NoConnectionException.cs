/*
 * Signals a missing database connection as a DbException, so DbException handlers catch it too.
 * Every constructor just passes its arguments to the base, and the protected one serves
 * deserialization.
 */
using System;
using System.Data.Common;
using System.Runtime.Serialization;

namespace Dorrezo.Common.Data {

    [Serializable]
    public class NoConnectionException : DbException {
        public NoConnectionException() { }
        public NoConnectionException(string message) : base(message) { }
        public NoConnectionException(string message, int errorcode) : base(message, errorcode) { }
        public NoConnectionException(string message, Exception inner) : base(message, inner) { }
        protected NoConnectionException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
