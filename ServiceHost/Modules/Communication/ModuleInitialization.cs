using Dorrezo.Evlerio.ServiceHostCore;

namespace Dorrezo.Evlerio.ServerModule.Communication
{
    /// <summary>
    /// The communication server module: serves the communication back end and the connector
    /// service under the names 083's CommunicationBackendServiceProxy and ConnectorServiceProxy use.
    /// </summary>
    public class ModuleInitialization : IServiceModule
    {
        public void InitializeModule()
        {
        }

        public void RegisterServices(IServices services)
        {
            services.Add("CommunicationBackendService", typeof(CommunicationBackendService));
            services.Add("ConnectorService", typeof(ConnectorService));
        }
    }
}
