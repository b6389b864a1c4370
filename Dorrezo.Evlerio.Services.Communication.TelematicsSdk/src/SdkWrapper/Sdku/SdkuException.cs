#region Imports
using System;
using System.Runtime.Serialization;
using Dorrezo.Communication;
using Dorrezo.Evlerio.Services.Communication.TelematicsSdk.SdkWrapper.Sdku;
#endregion

namespace Dorrezo.Evlerio.Services.Communication.TelematicsSdk.SdkWrapper.Sdku
{
    /// <summary>
    /// This exception is thrown if SDKU reports errors with the system string 'REG'
    /// </summary>
    [Serializable()]
    public class SdkuException : MiddlewareException
    {
        /// <summary>
        /// This holds the SDK error fields for handlers and is written into the serialized data
        /// under the name "sdk_error_detail".
        /// </summary>
        private SdkuErrorDetail sdk_error_detail;
        /// <summary>
        /// This exception is thrown if SDKU reports errors with the system string 'REG'
        /// </summary>
        public SdkuException()
            : base()
        { }

        /// <summary>
        /// This exception is thrown if SDKU reports errors with the system string 'REG'
        /// </summary>
        public SdkuException(string message)
            : base(message)
        { }

        /// <summary>
        /// This exception is thrown if SDKU reports errors with the system string 'REG'
        /// </summary>
        public SdkuException(string message, Exception innerException)
            : base(message, innerException)
        { }

        /// <summary>
        /// This exception is thrown if SDKU reports errors with the system string 'REG'
        /// </summary>
        public SdkuException(string message, Exception innerException, SdkuErrorDetail errDetail)
            : base(message, innerException)
        {
            // errDetail may be null when the factory had no SDK error object.
            sdk_error_detail = errDetail;
        }

        /// <summary>
        /// This exception is thrown if SDKU reports errors with the system string 'REG'
        /// </summary>
        protected SdkuException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            sdk_error_detail = (SdkuErrorDetail)info.GetValue("sdk_error_detail", typeof(SdkuErrorDetail));
        }
        public SdkuErrorDetail ErrorDetail
        {
            get { return sdk_error_detail; }
            set { sdk_error_detail = value; }
        }


        /// <summary>
        /// The error detail is added after the base data; the streaming constructor reads
        /// it back, so ErrorDetail is restored after deserialization.
        /// </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            if (info != null)
            {
                info.AddValue("sdk_error_detail", sdk_error_detail);
            }
        }
    }
}
