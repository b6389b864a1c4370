/*
 * Exception type for the central print code. It offers the three usual constructors plus the
 * serialization constructor, which together with [Serializable] lets instances be serialized and
 * rebuilt.
 */
using System;
using System.Runtime.Serialization;

namespace Dorrezo.Evlerio.Module.General.Print.CentralPrint
{
	/// <summary>
	/// Summary description for CentralPrintExceptionException.
	/// </summary>
	[Serializable]
	internal class CentralPrintException : Exception
	{
		public CentralPrintException() : base() {}

		public CentralPrintException(string message) : base(message) {}

		public CentralPrintException(string message, Exception innerException) : base (message, innerException) {}

		public CentralPrintException(SerializationInfo serializationInfo, StreamingContext streamingContext)
			:base(serializationInfo, streamingContext) {}
	}
}
