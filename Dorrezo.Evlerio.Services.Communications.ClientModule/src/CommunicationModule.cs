/*
 * Registers communication services with ServiceManager when the module initializes: one proxy,
 * named for its service, is wrapped in a single agent that backs both registered factories.
 */
using Dorrezo.Common;
using Dorrezo.Common.Services;
using System;
using Dorrezo.Evlerio.Services.Communications.WebServices;

namespace Dorrezo.Evlerio.Services.Communications.ClientModule
{
    public class CommunicationModule : IModule
    {
        #region Implementation of IModule

        public void InitializeModule()
        {
            var instance = new CommunicationRepositoryProxy();
            // The logical service address is urn:CommunicationRepository; ProxyConfiguration
            // addresses it at the configured server (System/Server/Address and PortNo).
            instance.ServiceName = "CommunicationRepository";

            var repository = new CommunicationRepositoryAgent(instance);
            ServiceManager.AddServiceFactory(new StaticChannelFactory(typeof(ICommunicationRepository), repository));
            // The container is built on the same agent registered above, so both service
            // interfaces share one proxy instance.
            ServiceManager.AddServiceFactory(new StaticChannelFactory(typeof(ICommunicatorContainer), new CommunicatorContainer(repository)));
        }

        #endregion
    }
}
