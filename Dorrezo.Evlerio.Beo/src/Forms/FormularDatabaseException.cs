using System;
using System.Runtime.Serialization;

namespace Dorrezo.Evlerio.Beo.Forms
{
    /// <summary>
	/// Delivers detailed information about a datacontainer item associated with database process.
	/// Used at the SQL database for formular.
	/// </summary>
	public class FormularDatabaseException : Exception
	{
		#region Constructors

		/// <summary>
		/// Creates an exception class with message. 
		/// </summary>
		/// <param name="message"></param>
		public FormularDatabaseException( string message )
			: base( message )
		{	
		}

		/// <summary>
		/// Creates exception with inner exception and message.
		/// </summary>
		/// <param name="message"></param>
		/// <param name="innerException"></param>
		public FormularDatabaseException( string message, Exception innerException )
			: base( message, innerException )
		{
		}

		/// <summary>
		/// This constructor takes no message and uses the base exception's default text.
		/// </summary>
		public FormularDatabaseException()
			: base()
		{
		}

		/// <summary>
		/// This constructor is used when the exception is restored from serialized data. It only
		/// works for that if the type also carries the Serializable attribute.
		/// </summary>
		public FormularDatabaseException( SerializationInfo serializationInfo, StreamingContext streamingContext )
            : base( serializationInfo, streamingContext )
		{
		}
     	#endregion
	}
}
