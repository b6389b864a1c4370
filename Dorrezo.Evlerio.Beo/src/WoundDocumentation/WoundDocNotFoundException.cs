/*
 * Serializable exception with the standard message and inner-exception constructors. It adds no
 * members, so only its type distinguishes it.
 */
using System;
using System.Runtime.Serialization;

namespace Dorrezo.Evlerio.Beo.WoundDocumentation
{
	[Serializable]
	public class WoundDocNotFoundException : Exception
	{
		public WoundDocNotFoundException()
		{
		}

		public WoundDocNotFoundException(String message)
			: base(message)
		{
		}
		public WoundDocNotFoundException(String message, Exception inner)
			: base(message, inner)
		{
		}

		/// <summary>
		/// Restores the exception from serialized data.
		/// </summary>
		protected WoundDocNotFoundException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
