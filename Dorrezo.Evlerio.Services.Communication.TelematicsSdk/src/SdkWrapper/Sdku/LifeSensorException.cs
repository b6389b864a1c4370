/*
 * A backend exception that can also carry an SdkuErrorDetail. The detail survives serialization
 * because GetObjectData writes it and the serialization constructor reads it back, both under the
 * key "sdk_error_detail".
 */
using System;
using System.Runtime.Serialization;
using Dorrezo.Communication;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsSdk.SdkWrapper.Sdku
{
    [Serializable]
    public class LifeSensorException:BackendException
    {
        SdkuErrorDetail sdk_error_detail;

        public LifeSensorException() : base() { }
        public LifeSensorException(string message) : base(message) { }
        public LifeSensorException(string message, Exception innerException) : base(message, innerException) { }
        /// <summary>
        /// Only this overload and the ErrorDetail setter fill the detail; with the other
        /// constructors it stays null.
        /// </summary>
        public LifeSensorException(string message, Exception innerException, SdkuErrorDetail err_detail) : base(message, innerException) { sdk_error_detail = err_detail; }

        protected LifeSensorException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // The key must match the one GetObjectData writes; if it is absent, GetValue throws
            // SerializationException and deserialization fails.
            sdk_error_detail = (SdkuErrorDetail)info.GetValue("sdk_error_detail", typeof(SdkuErrorDetail));
        }

        public SdkuErrorDetail ErrorDetail
        {
            get { return sdk_error_detail; }
            set { sdk_error_detail = value; }
        }

        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            if (info != null)
            {
                // A null detail is still written under the key, so reading it back gives null, not
                // an error.
                info.AddValue("sdk_error_detail", sdk_error_detail);
            }
        }
    }
}
