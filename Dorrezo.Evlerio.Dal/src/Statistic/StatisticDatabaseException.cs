using System;
using System.Runtime.Serialization;

namespace Dorrezo.Evlerio.Dal.Statistic
{
    /// <summary>
    /// Exception class from StatisticDatabase.cs
    /// </summary>
    internal class StatisticDatabaseException : Exception
    {
        
        /// <summary>
        /// Initializes a new instance of the Exception class.
        /// </summary>
        public StatisticDatabaseException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the Exception class with a specified error message.
        /// </summary>
        /// <param name="message"> 
        /// The message that describes the error. 
        /// </param>
        public StatisticDatabaseException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the Exception class specifying an inner exception.
        /// </summary>
        /// <param name="message"> 
        /// The message that describes the error. 
        /// </param>
        /// <param name="innerException"> 
        /// The exception that is the cause of the current exception. If the innerException parameter is not a null reference, 
        /// the current exception is raised in a catch block that handles the inner exception.
        /// </param>
        public StatisticDatabaseException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Constructor for deserialization of the object.
        /// </summary>
        /// <param name="serializationInfo">
        /// Stores all the data needed to serializing or deserializing an object.
        /// </param>
        /// <param name="streamingContext">
        /// StreamingContext structures are used for specifying the source and destination 
        /// of a given serialized stream and the lifetime of the serialized data.
        /// </param>
        public StatisticDatabaseException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {
        }
    }
}
