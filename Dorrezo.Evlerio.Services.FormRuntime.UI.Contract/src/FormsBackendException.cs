/*
 * Signals a backend error in form handling and can carry a numeric error code. The code is 0
 * unless the message-and-code constructor is used, and it survives serialization because
 * GetObjectData writes it under the "ErrorCode" name that the deserializing constructor reads
 * back.
 */
namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Contract
{
    using System;
    using System.Runtime.Serialization;
    using System.Security.Permissions;

    using Dorrezo.Common;

    [Serializable]
    public class FormsBackendException : Exception
    {
        private long _ErrorCode;
        private const string _ErrorCodeIdentifier = "ErrorCode";

        public FormsBackendException(string message, long errorCode)
            : this(message)
        {
            this._ErrorCode = errorCode;
        }

        public FormsBackendException()
        {
        }

        public FormsBackendException(string message)
            : base(message)
        {
        }

        public FormsBackendException(string message, Exception inner)
            : base(message, inner)
        {
        }

        protected FormsBackendException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            Guard.ArgumentNotNull(info, "info");
            // GetInt64 throws when the entry is missing, so serialized data without this name
            // cannot be read back into this type.
            this._ErrorCode = info.GetInt64(_ErrorCodeIdentifier);
        }

        public long ErrorCode
        {
            get { return this._ErrorCode; }
        }


        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            Guard.ArgumentNotNull(info, "info");
            
            // Base data is written first so the inherited message and inner exception travel along
            // with the code.
            base.GetObjectData(info, context);
            info.AddValue(_ErrorCodeIdentifier, this._ErrorCode);
        }
    }
}
