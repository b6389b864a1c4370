using System;
using System.Runtime.Serialization;

namespace Dorrezo.Evlerio.Dal.PatientManagement.Exceptions
{
    /// <summary>
    /// Thrown when a data access object is used while its database access is not initialised.
    /// </summary>
    [Serializable]
    public class DatabaseException : PMBaseException
    {
        public DatabaseException()
        {
        }

        public DatabaseException(string message)
            : base(message)
        {
        }

        public DatabaseException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected DatabaseException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {
        }
    }
}
