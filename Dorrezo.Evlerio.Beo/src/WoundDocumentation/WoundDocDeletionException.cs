/*
 * Serializable exception with the standard message and inner-exception constructors. It adds no
 * members, so only its type distinguishes it.
 */
using System;
using System.Runtime.Serialization;

namespace Dorrezo.Evlerio.Beo.WoundDocumentation
{
	[Serializable]
	public class WoundDocDeletionException : Exception
	{
		public WoundDocDeletionException()
		{
		}

		public WoundDocDeletionException(String message)
			: base(message)
		{
		}
		public WoundDocDeletionException(String message, Exception inner)
			: base(message, inner)
		{
		}

		/// <summary>
		/// Restores the exception from serialized data.
		/// </summary>
		protected WoundDocDeletionException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
