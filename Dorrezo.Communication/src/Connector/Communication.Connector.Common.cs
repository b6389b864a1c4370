/*
 * Defines the exception for connector failures, which can carry an SdkErrorDetail beside the
 * message and inner exception. The detail survives runtime serialization because GetObjectData
 * writes it and the deserializing constructor reads it back under the same key.
 */
namespace Dorrezo.Communication.Connector
{
  using Dorrezo.Communication.Sdk;
  using System;
  using System.Runtime.Serialization;
  using System.Security.Permissions;

  [Serializable]
  public class ConnectorException : BackendException
  {
    /// <summary>
    /// Null unless it is set through the three-argument constructor or through ErrorDetail.
    /// </summary>
    private SdkErrorDetail sdk_error_detail;

    public ConnectorException(string message) : base(message)
    {
    }

    public ConnectorException(string message, Exception innerException) : base(message, innerException)
    {
    }

    public ConnectorException(string message, Exception innerException, SdkErrorDetail errDetail) : base(message, innerException)
    {
      this.sdk_error_detail = errDetail;
    }

    public ConnectorException()
    {
    }

    public SdkErrorDetail ErrorDetail
    {
      get => 
        this.sdk_error_detail;
      set => 
        this.sdk_error_detail = value;
    }

    [SecurityPermission(SecurityAction.Demand, SerializationFormatter=true)]
    public override void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      base.GetObjectData(info, context);
      if (info != null)
      {
        // This key must match the one the deserializing constructor reads, or GetValue there
        // throws a SerializationException.
        info.AddValue("sdk_error_detail", this.sdk_error_detail);
      }
    }

    /// <summary>
    /// The deserializing constructor reads "sdk_error_detail" back, as GetObjectData wrote it.
    /// </summary>
    protected ConnectorException(SerializationInfo info, StreamingContext context) : base(info, context)
    {
      this.sdk_error_detail = (SdkErrorDetail) info.GetValue("sdk_error_detail", typeof (SdkErrorDetail));
    }
  }
}
