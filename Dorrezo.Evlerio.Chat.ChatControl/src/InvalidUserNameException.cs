/*
 * Exception type with the four usual constructors forwarding to Exception; with no access
 * modifier, it is internal to its assembly.
 */
using System;

namespace Dorrezo.Evlerio.Chat.ChatControl
{
    class InvalidUserNameException : Exception    
    {
        public InvalidUserNameException()
        {
        }

        public InvalidUserNameException(string message) : base(message)
        {
        }

        public InvalidUserNameException(string message, Exception inner) : base(message, inner)
        {
        }

        /// <summary>
        /// Rebuilds the exception from serialized data.
        /// </summary>
        public InvalidUserNameException(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
    }
}
