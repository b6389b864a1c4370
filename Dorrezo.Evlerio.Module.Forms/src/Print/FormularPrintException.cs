using System;
using System.Runtime.Serialization;

namespace Dorrezo.Evlerio.Module.Forms.Print
{
    /// <summary>
    /// Exception in printing process.
    /// </summary>
    public class FormularPrintException : System.Exception
    {
        /// <summary>
        /// Exception in printing process.
        /// </summary>
        public FormularPrintException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Exception in printing process.
        /// </summary>
        public FormularPrintException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Exception in printing process.
        /// </summary>
        public FormularPrintException()
            : base()
        {
        }

        /// <summary>
        /// Exception in printing process.
        /// </summary>
        public FormularPrintException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {
        }
    }
}
