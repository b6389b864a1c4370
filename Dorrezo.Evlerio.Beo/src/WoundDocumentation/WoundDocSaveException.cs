/*
 * Serializable exception carrying a message and an optional inner exception. It adds no members
 * beyond its type.
 */
using System;
using System.Runtime.Serialization;

namespace Dorrezo.Evlerio.Beo.WoundDocumentation
{
	[Serializable]
	public class WoundDocSaveException : Exception
	{
		public WoundDocSaveException()
		{
		}

		public WoundDocSaveException(String message)
			: base(message)
		{
		}
		public WoundDocSaveException(String message, Exception inner)
			: base(message, inner)
		{
		}

		/// <summary>
		/// Restores the exception from serialized data.
		/// </summary>
		protected WoundDocSaveException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
