using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Dorrezo.Communication.Sdk
{
	/// <summary>
	/// An error of the SDK itself or of its registration component; it may carry the SDK's error
	/// detail.
	/// </summary>
	[Serializable]
	public class DorrezoSdkException : MiddlewareException
	{
		private SdkErrorDetail sdk_error_detail;

		public DorrezoSdkException()
			: base()
		{ }
		public DorrezoSdkException(string message)
			: base(message)
		{ }
		public DorrezoSdkException(string message, Exception innerException)
			: base(message, innerException)
		{ }
		public DorrezoSdkException(string message, Exception innerException, SdkErrorDetail errDetail)
			: base(message, innerException)
		{
			sdk_error_detail = errDetail;
		}
		protected DorrezoSdkException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			sdk_error_detail = (SdkErrorDetail)info.GetValue("sdk_error_detail", typeof(SdkErrorDetail));
		}

		public SdkErrorDetail ErrorDetail
		{
			get { return sdk_error_detail; }
			set { sdk_error_detail = value; }
		}

		[SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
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
