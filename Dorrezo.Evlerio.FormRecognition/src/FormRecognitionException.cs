/*
 * Exception type for form recognition errors with the usual four constructors; the protected one,
 * together with the Serializable attribute, lets instances be rebuilt from serialized data.
 */
using System;

namespace Dorrezo.Evlerio.FormRecognition
{
	[Serializable()]
	public class FormRecognitionException : Exception
	{
		public FormRecognitionException () : base ()
		{
		}

		public FormRecognitionException (string message) : base (message)
		{
		}

		public FormRecognitionException (string message, Exception innerException) : base (message, innerException)
		{
		}

		protected FormRecognitionException (System.Runtime.Serialization.SerializationInfo info,
			System.Runtime.Serialization.StreamingContext context)
			: base (info, context)
		{
		}
	}
}
