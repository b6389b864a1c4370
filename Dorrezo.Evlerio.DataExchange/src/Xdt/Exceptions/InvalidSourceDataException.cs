using System;
using System.Runtime.Serialization;

namespace Dorrezo.Evlerio.DataExchange.Xdt.Exceptions
{
	/// <summary>
	/// Exception for incorrect data passed to the XDT connector.
	/// </summary>
	public class InvalidSourceDataException : Exception
	{
		/// <summary>
		/// Default constructor. Use the InvalidSourceDataException class for errors when the data passed to the XDT
		/// connector in the @DataStructureText field is structured incorrectly.
		/// </summary>
		public InvalidSourceDataException() : base(ExceptionMessages.InvalidSourceData)
		{
		}
		
		/// <summary>
		/// Use the InvalidSourceDataException class for errors when the data passed to the XDT
		/// connector in the @DataStructureText field is structured incorrectly.
		/// </summary>
		/// <param name="message">Message to append to the base Exception.Message property value.</param>
		public InvalidSourceDataException(string message) : base(ExceptionMessages.InvalidSourceData + Environment.NewLine + message)
		{
		}
		
		/// <summary>
		/// Constructor. Used by the framework to recreate instance as part of deserialization. 
		/// </summary>
		/// <param name="serializationinfo">Serialization data for this instance.</param>
		/// <param name="context">Context for serialization.</param>
		public InvalidSourceDataException(SerializationInfo serializationinfo, StreamingContext context) : base(serializationinfo, context)
		{
		}
		
		/// <summary>
		/// Use the InvalidSourceDataException class for errors when the data passed to the XDT connector in the
		/// @DataStructureText field is structured incorrectly.
		/// </summary>
		/// <param name="message">Message to append to the base Exception.Message property value.</param>
		/// <param name="inner">Exception that indirectly caused this exception.</param> 
		public InvalidSourceDataException(string message, Exception inner) : base(ExceptionMessages.InvalidSourceData + Environment.NewLine + message, inner)
		{
		}
	}
}
