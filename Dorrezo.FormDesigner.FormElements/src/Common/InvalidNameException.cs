using System;
using System.Runtime.Serialization;

namespace Dorrezo.FormDesigner.Common
{
    /// <summary>
    /// Thrown by an INameValidationService for a form element name that is not allowed.
    /// </summary>
    [Serializable]
    public class InvalidNameException : Exception
    {
        public InvalidNameException(string message)
            : base(message)
        {
        }

        protected InvalidNameException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
