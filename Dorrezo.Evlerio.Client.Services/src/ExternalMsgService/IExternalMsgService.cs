using System;
using Dorrezo.Common.Services;

namespace Dorrezo.Evlerio.Client.Services.ExternalMsgService
{
    /// <summary>
    /// Public interface of the ExternalMessageService.
    /// </summary>
    public interface IExternalMsgService : IService, ICommonService
    {
        /// <summary>
        /// Start's the service.
        /// </summary>
        void Start();
        /// <summary>
        /// Stop's the service.
        /// </summary>
        void Stop();
        /// <summary>
        /// Find out if the service is running.
        /// </summary>
        /// <returns>True if the service is running.</returns>
        bool IsRunning();
        /// <summary>
        /// Register's a new subscriber for a known message key.
        /// </summary>
        /// <param name="msgKey">The message key.</param>
        /// <param name="msgHandler">The event where the registered method shall be linked to. This method will be called when the message reaches this application and a remote event is triggered.</param>
        /// <returns>The identifier of the subscriber to be able to unregister later.</returns>
        string RegisterMsgSubscriber(string msgKey, EventHandler<ExternalMsgEventArgs> msgHandler);
        /// <summary>
        /// Unregister a formerly registered subscriber for a known message key. 
        /// </summary>
        /// <param name="identifier">The return value of the registering.</param>
        void UnregisterMsgSubscriber(string identifier);
    }
}
