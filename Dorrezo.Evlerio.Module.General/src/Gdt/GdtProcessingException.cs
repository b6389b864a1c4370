using System;
using System.Runtime.Serialization;

namespace Dorrezo.Evlerio.Module.General.Gdt
{
    /// <summary>
    /// An exception which is thrown on errors in the processing of GDT packages.
    /// </summary>
    [Serializable]
    public class GdtProcessingException : Exception
    {
        /// <summary>
        /// Creates an exception of type GdtProcessingException.
        /// </summary>
        public GdtProcessingException()
            : base()
        {
        }

        /// <summary>
        /// Creates an exception of type GdtProcessingException.
        /// </summary>
        /// <param name="message">The exception text.</param>
        public GdtProcessingException(string message)
            : base(message)
        {
        }

        #region Protected Methods

        /// <summary>
        /// Creates an exception of type GdtProcessingException by deserializing its parameters.
        /// </summary>
        /// <param name="info">Contains serialized object data about the exception being thrown.</param>
        /// <param name="context">Contains contextual information about the source or destination.</param>
        protected GdtProcessingException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Creates an exception of type GdtProcessingException.
        /// </summary>
        /// <param name="message">The exception text.</param>
        /// <param name="innerException">The inner nested exception.</param>
        public GdtProcessingException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        #endregion
    }
}
