using System;
using System.Runtime.Serialization;

namespace Dorrezo.Evlerio.Beo.Forms
{
	/// <summary>
	/// Delivers detailed information about attribute 
	/// associated with creation process of a new object.
	/// </summary>
	public class AttributeNotFoundException : Exception
	{
		#region Constructors

		/// <summary>
		/// Creates an exception class with message. 
		/// </summary>
		/// <param name="message"></param>
		public AttributeNotFoundException( string message )
			: base( message )
		{	
		}

		/// <summary>
		/// Creates exception with inner exception and message.
		/// </summary>
		/// <param name="message"></param>
		/// <param name="innerException"></param>
		public AttributeNotFoundException( string message, Exception innerException )
			: base( message, innerException )
		{
		}

		/// <summary>
		/// This constructor takes no message and uses the base exception's default text.
		/// </summary>
		public AttributeNotFoundException()
			: base()
		{
		}

		/// <summary>
		/// This constructor is used when the exception is restored from serialized data. It does
		/// not work for that unless the type also carries the Serializable attribute.
		/// </summary>
		public AttributeNotFoundException( SerializationInfo serializationInfo, StreamingContext streamingContext )
            : base( serializationInfo, streamingContext )
		{
		}

		#endregion
		
	}
}
