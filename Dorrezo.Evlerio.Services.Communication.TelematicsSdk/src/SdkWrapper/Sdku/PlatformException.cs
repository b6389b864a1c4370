#region Imports
using System;
using System.Runtime.Serialization;

#endregion

namespace Dorrezo.Evlerio.Services.Communication.TelematicsSdk.SdkWrapper.Sdku
{
    /// <summary>
    /// This exception is thrown if neithter SDKU nor the Telematic proxy could not retrieve the information needed to to fulfill the current request
    /// </summary>
    [Serializable()]
    public class PlatformException : Exception
    {
        #region Constructors
        /// <summary>
        /// This exception is thrown if neithter SDKU nor the Telematic proxy could not retrieve the information needed to to fulfill the current request
        /// </summary>
        public PlatformException()
            : base()
        {
        }

        /// <summary>
        /// This exception is thrown if neithter SDKU nor the Telematic proxy could not retrieve the information needed to to fulfill the current request
        /// </summary>
        public PlatformException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// This exception is thrown if neithter SDKU nor the Telematic proxy could not retrieve the information needed to to fulfill the current request
        /// </summary>
        public PlatformException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// This exception is thrown if neithter SDKU nor the Telematic proxy could not retrieve the information needed to to fulfill the current request
        /// </summary>
        protected PlatformException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        #endregion
    }
}
