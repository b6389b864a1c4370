/*
 * Exception for LifeSensor failures that extends BackendException and can carry an extra
 * SdkErrorDetail. The detail is set through the four-argument constructor or the ErrorDetail
 * property. It survives runtime serialization because GetObjectData writes it under
 * "sdk_error_detail" and the protected serialization constructor reads it back under the same
 * name.
 */
using Dorrezo.Communication.Sdk;
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Dorrezo.Communication.LifeSensor
{
    [Serializable()]
    public class LifeSensorException : BackendException
    {
        SdkErrorDetail sdk_error_detail;
        
        
        public LifeSensorException() { }

        public LifeSensorException(string message) : base(message){}

        public LifeSensorException(string message, Exception innerException): base(message, innerException)  {}

        public LifeSensorException(string message, Exception innerException, SdkErrorDetail err_detail): base(message, innerException) 
        { 
            sdk_error_detail = err_detail; 
        }

        protected LifeSensorException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            // This key must match the one written in GetObjectData, or deserialization fails to
            // find the value.
            sdk_error_detail = (SdkErrorDetail)info.GetValue("sdk_error_detail", typeof(SdkErrorDetail));
        }

        public SdkErrorDetail ErrorDetail
        {
            get { return sdk_error_detail; }
            set { sdk_error_detail = value; }
        }
        
        [SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The base call stores the inherited exception state first; without it that state
            // would be lost when the object is rebuilt.
            base.GetObjectData(info, context);
            if (info != null)
            {
                info.AddValue("sdk_error_detail", sdk_error_detail);
            }
        }

    }
}
