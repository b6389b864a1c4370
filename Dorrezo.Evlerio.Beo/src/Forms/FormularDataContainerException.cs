using System;
using System.Runtime.Serialization;

namespace Dorrezo.Evlerio.Beo.Forms
{
	/// <summary>
	/// Delivers detailed information about exceptionadle situations,
	/// releated to container.
	/// </summary>
	public class FormularDataContainerException : Exception
	{
		#region Constructors

		/// <summary>
		/// Creates an exception class with message. 
		/// </summary>
		/// <param name="message"></param>
		public FormularDataContainerException( string message )
			: base( message )
		{	
		}

		/// <summary>
		/// Creates exception with inner exception and message.
		/// </summary>
		/// <param name="message"></param>
		/// <param name="innerException"></param>
		public FormularDataContainerException( string message, Exception innerException )
			: base( message, innerException )
		{
		}

		/// <summary>
		/// Creates an exception without message
		/// </summary>
		public FormularDataContainerException()
			: base()
		{
		}

		/// <summary>
		/// This constructor is used when the exception is restored from serialized data. It needs
		/// the type to be marked Serializable to actually be used.
		/// </summary>
		public FormularDataContainerException( SerializationInfo serializationInfo, StreamingContext streamingContext )
            : base( serializationInfo, streamingContext )
		{
		}
		#endregion
	}
}
