/*
 * Exception type with the four usual constructors, each passing its arguments straight to
 * Exception; with no access modifier, it is internal to its assembly.
 */
using System;

namespace Dorrezo.Evlerio.Chat.ChatControl
{
    class InvalidServerAddressException : Exception    
    {
        public InvalidServerAddressException()
        {
        }

        public InvalidServerAddressException(string message) : base(message)
        {
        }

        public InvalidServerAddressException(string message, Exception inner) : base(message, inner)
        {
        }

        /// <summary>
        /// Rebuilds the exception from serialized data.
        /// </summary>
        public InvalidServerAddressException(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
    }
}
