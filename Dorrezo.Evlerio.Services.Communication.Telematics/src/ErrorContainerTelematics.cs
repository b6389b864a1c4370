using Dorrezo.Communication.Data;

namespace Dorrezo.Evlerio.Services.Communication.Telematics
{
    /// <summary>
    /// This class is holding status, errors and warnings concerning the execuation of 
    /// a method call on the communication server.
    /// </summary>
    public class ErrorContainerTelematics : ErrorContainer
    {
        /// <summary>
        /// Public mutable field; any caller can change it, and only its initial value of 1 is set
        /// here.
        /// </summary>
        public int x = 1;
    }
}
