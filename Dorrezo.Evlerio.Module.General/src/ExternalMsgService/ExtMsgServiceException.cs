/*
 * Defines the exception raised by the external message service; each constructor only passes its
 * arguments to Exception, and the Serializable attribute with the protected constructor lets
 * instances be serialized.
 */
using System;
using System.Runtime.Serialization;

namespace Dorrezo.Evlerio.Module.General.ExternalMsgService
{
	[Serializable]
	public class ExtMsgServiceException : Exception, ISerializable
	{
		public ExtMsgServiceException() : base()
		{

		}

		public ExtMsgServiceException(string message) : base(message)
		{
		
		}

		public ExtMsgServiceException(string message, Exception inner) : base(message, inner)
		{

		}

		//This constructor is needed for serialization.
		protected ExtMsgServiceException(SerializationInfo info, StreamingContext context) : base(info, context)
		{

		}

	}
}
