#region Imports

using System;
using System.Runtime.Serialization;
using Dorrezo.Communication;
using Dorrezo.Evlerio.Services.Communication.TelematicsSdk.SdkWrapper.Sdku;

#endregion

namespace Dorrezo.Evlerio.Services.Communication.TelematicsSdk.SdkWrapper.Sdku
{
    /// <summary>
    /// This exception is thrown if SDKU reports errors with the system string 'CON'
    /// </summary>
    [Serializable()]
    public class SdkuConnectorException : BackendException
    {
        /// <summary>
        /// Holds the SDK error fields; the factory sets it for the "CON" and "GCON" systems.
        /// </summary>
        private SdkuErrorDetail sdk_error_detail;
        #region Constructors
        /// <summary>
        /// This exception is thrown if SDKU reports errors with the system string 'CON'
        /// </summary>
        public SdkuConnectorException()
            : base()
        {
        }

        /// <summary>
        /// This exception is thrown if SDKU reports errors with the system string 'CON'
        /// </summary>
        public SdkuConnectorException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// This exception is thrown if SDKU reports errors with the system string 'CON'
        /// </summary>
        public SdkuConnectorException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// This exception is thrown if SDKU reports errors with the system string 'CON'
        /// </summary>
        public SdkuConnectorException(string message, Exception innerException, SdkuErrorDetail errDetail)
            : base(message, innerException)
        {
            // errDetail may be null when created outside the factory.
            sdk_error_detail = errDetail;
        }

        /// <summary>
        /// This exception is thrown if SDKU reports errors with the system string 'CON'
        /// </summary>
        protected SdkuConnectorException(SerializationInfo info, StreamingContext context)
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
        /// The error detail is serialized under the name "sdk_error_detail"; the streaming
        /// constructor restores it.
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
        #endregion
    }
}
