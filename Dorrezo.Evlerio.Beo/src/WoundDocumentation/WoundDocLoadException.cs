/*
 * Serializable exception carrying a message and an optional inner exception. It adds no members
 * beyond its type.
 */
using System;
using System.Runtime.Serialization;

namespace Dorrezo.Evlerio.Beo.WoundDocumentation
{
	[Serializable]
	public class WoundDocLoadException : Exception
	{
		public WoundDocLoadException()
		{
		}

		public WoundDocLoadException(String message)
			: base(message)
		{
		}
		public WoundDocLoadException(String message, Exception inner)
			: base(message, inner)
		{
		}

		/// <summary>
		/// Restores the exception from serialized data.
		/// </summary>
		protected WoundDocLoadException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
