using System;

namespace Dorrezo.Evlerio.Client.Services.ExternalMsgService
{
    /// <summary>
    /// Message object that is sent to the application where the external message shall
    /// be communicated to be handled.
    /// </summary>
    public interface IExternalMessage
    {
        /// <summary>
        /// The unique Id of the message.
        /// </summary>
        Guid Id { get; }
        /// <summary>
        /// The messaging key. Needed for routing.
        /// </summary>
        string Message { get; }
    }
}
