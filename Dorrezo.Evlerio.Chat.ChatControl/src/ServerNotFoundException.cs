/*
 * Public, serializable exception whose constructors only forward their arguments to Exception.
 */
using System;

namespace Dorrezo.Evlerio.Chat.ChatControl
{
    [Serializable()]
    public class ServerNotFoundException : Exception    
    {
       public ServerNotFoundException(string message) : base(message)
        {
        }

       public ServerNotFoundException() : base()
        {
        }

        public ServerNotFoundException(string message, Exception inner) : base(message, inner)
        {
        }

        /// <summary>
        /// Protected constructor for deserialization, reached by the serialization machinery or by
        /// subclasses.
        /// </summary>
        protected ServerNotFoundException(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
    }
}
