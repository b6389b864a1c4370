using System;
using System.Runtime.Serialization;

namespace Dorrezo.Communication
{
	/// <summary>
	/// An error reported by the back end a platform talks to (connector, record service, web
	/// service); the message carries the back end's own text.
	/// </summary>
	[Serializable]
	public class BackendException : PlatformException
	{
		public BackendException()
			: base()
		{ }
		public BackendException(string message)
			: base(message)
		{ }
		public BackendException(string message, Exception innerException)
			: base(message, innerException)
		{ }
		protected BackendException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{ }
	}
}
