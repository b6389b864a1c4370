/*
 * Defines a serializable exception for incomplete content. Its constructors can carry a message,
 * wrap an inner exception, or rebuild the exception from serialized data.
 */
using System;
using System.Runtime.Serialization;

namespace Dorrezo.Evlerio.Services.Communication.Telematics.Mapping
{
    [Serializable]
    public class IncompleteContentException : Exception
    {
        public IncompleteContentException()
        {
        }

        public IncompleteContentException(string message): base(message)
        {

        }

        public IncompleteContentException(string message, Exception inner) : base(message, inner)
        {
        }

        /// <summary>
        /// Used during deserialization to restore the exception state from the stored
        /// SerializationInfo.
        /// </summary>
        protected IncompleteContentException(
          SerializationInfo info,
          StreamingContext context) : base(info, context)
        {
        }
    }
}
