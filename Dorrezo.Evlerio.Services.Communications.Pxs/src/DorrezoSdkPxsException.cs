using System;

namespace Dorrezo.Evlerio.Services.Communications.Pxs
{
	/// <summary>
	/// Wraps potential exceptions from Pxs SDK
	/// </summary>
    public sealed class DorrezoSdkPxsException : ApplicationException
    {
		/// <summary>
		/// Creates a instance based on message.
		/// </summary>
		/// <param name="message">SOAP message</param>
        public DorrezoSdkPxsException(string message)
            : base(message)
        {
        }

		/// <summary>
		/// Creates a instance based on message.
		/// </summary>
		/// <param name="message">SOAP message</param>
		/// <param name="innerException">The InnerException property of Exception.</param>
        public DorrezoSdkPxsException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
