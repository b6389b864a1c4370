using System;
using System.Runtime.Serialization;

namespace Dorrezo.Evlerio.Dal.PatientManagement.Exceptions
{
    /// <summary>
    /// Base of the patient-management data layer's exceptions: a database or initialisation failure, with the cause as inner exception.
    /// </summary>
    [Serializable]
    public class PMBaseException : Exception
    {
        public PMBaseException()
        {
        }

        public PMBaseException(string message)
            : base(message)
        {
        }

        public PMBaseException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected PMBaseException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {
        }
    }
}
