/*
 * Serializable exception with the standard message and inner-exception constructors. It adds no
 * members, so callers tell it apart only by its type.
 */
using System;
using System.Runtime.Serialization;

namespace Dorrezo.Evlerio.Beo.WoundDocumentation
{
	[Serializable]
	public class WoundDocDataAccessInitException : Exception
	{
		public WoundDocDataAccessInitException()
		{
		}

		public WoundDocDataAccessInitException(String message)
			: base(message)
		{
		}
		public WoundDocDataAccessInitException(String message, Exception inner)
			: base(message, inner)
		{
		}

		/// <summary>
		/// Lets the exception be rebuilt from serialized data.
		/// </summary>
		protected WoundDocDataAccessInitException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
