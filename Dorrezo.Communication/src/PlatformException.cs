using System;
using System.Runtime.Serialization;

namespace Dorrezo.Communication
{
	/// <summary>
	/// Base of the exceptions a platform raises: an unsupported call, or an error the platform
	/// could not map to something more specific.
	/// </summary>
	[Serializable]
	public class PlatformException : Exception
	{
		public PlatformException()
			: base()
		{ }
		public PlatformException(string message)
			: base(message)
		{ }
		public PlatformException(string message, Exception innerException)
			: base(message, innerException)
		{ }
		protected PlatformException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{ }
	}
}
