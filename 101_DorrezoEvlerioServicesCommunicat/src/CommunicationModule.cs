using Dorrezo.Common;
using Dorrezo.Common.Services;
using Microsoft.Web.Services3.Addressing;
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
            // The first URI is the logical service address (urn:CommunicationRepository) and the
            // second is where messages actually travel, so the proxy can reach a fixed local TCP
            // port under that name.
            instance.Destination = new EndpointReference(
                new Uri("urn:CommunicationRepository"), 
                new Uri("soap.tcp://localhost:7810/"));

            var repository = new CommunicationRepositoryAgent(instance);
            ServiceManager.AddServiceFactory(new StaticChannelFactory(typeof(ICommunicationRepository), repository));
            // The container is built on the same repository agent registered above, so both
            // registered services share one proxy.
            ServiceManager.AddServiceFactory(new StaticChannelFactory(typeof(ICommunicatorContainer), new CommunicatorContainer(repository)));
        }

        #endregion
    }
}
