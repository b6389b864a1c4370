using System;
using System.Runtime.Serialization;

namespace Dorrezo.Evlerio.Dal.PatientManagement.Exceptions
{
    /// <summary>
    /// Thrown when a component (the waiting room manager) is used before it was initialised, or its initialisation failed.
    /// </summary>
    [Serializable]
    public class ComponentInitializationException : PMBaseException
    {
        public ComponentInitializationException()
        {
        }

        public ComponentInitializationException(string message)
            : base(message)
        {
        }

        public ComponentInitializationException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected ComponentInitializationException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {
        }
    }
}
