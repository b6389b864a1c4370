using Dorrezo.Common.Services;
using Dorrezo.Evlerio.ServiceHostCore;

namespace Dorrezo.Evlerio.Services.Communications.WebServices
{
    /// <summary>
    /// The server module of the communication repository. On the server the repository is the
    /// database one (CommunicationRepository), which CommunicationRepositoryEdge takes from the
    /// ServiceManager; the clients reach it through CommunicationRepositoryProxy as
    /// "CommunicationRepository" (101's CommunicationModule).
    /// </summary>
    public class ModuleInitialization : IServiceModule
    {
        public void InitializeModule()
        {
            ServiceManager.AddServiceFactory(new StaticChannelFactory(typeof(ICommunicationRepository), new CommunicationRepository()));
        }

        public void RegisterServices(IServices services)
        {
            services.Add("CommunicationRepository", typeof(CommunicationRepositoryEdge));
        }
    }
}
