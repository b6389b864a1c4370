using System;
using System.Runtime.Serialization;

namespace Dorrezo.Evlerio.Client
{
    /// <summary>
    /// An error while reading a health card (KVK or eGK) or talking to the card terminal.
    /// </summary>
    [Serializable]
    public class KvkException : ClientException
    {
        public KvkException(string message)
            : base(message)
        {
        }

        public KvkException(string message, Exception inner)
            : base(message, inner)
        {
        }

        protected KvkException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>Why the card could not be taken (none named: NoSpecificReason).</summary>
        public KvkExceptionReason ReasonForException { get; set; }

        /// <summary>The temporary file the card's data were written to, where one was.</summary>
        public string TempDataFilePath { get; set; }
    }
}
