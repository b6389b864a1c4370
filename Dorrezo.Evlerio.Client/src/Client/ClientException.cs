using System;
using System.Runtime.Serialization;

namespace Dorrezo.Evlerio.Client
{
    /// <summary>
    /// ClientException
    /// </summary>
    [Serializable]
    public class ClientException : Exception
    {
        #region Contructor

        /// <summary>
        /// Default contructor
        /// </summary>
        public ClientException()
            : base()
        {
        }

        /// <summary>
        /// Contructor
        /// </summary>
        /// <param name="message">Exception message</param>
        public ClientException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Contructor
        /// </summary>
        /// <param name="message">Exception message</param>
        /// <param name="inner">Inner exception</param>
        public ClientException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Contructor
        /// </summary>
        /// <param name="info">Serialization information</param>
        /// <param name="context">Streaming context</param>
        protected ClientException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        #endregion
    }
}
