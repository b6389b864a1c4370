using Dorrezo.Evlerio.ServiceHostCore;

namespace Dorrezo.Evlerio.ServerModule.Communication
{
    /// <summary>
    /// The communication server module: serves the communication back end, the connector service
    /// (083's CommunicationBackendServiceProxy, ConnectorServiceProxy) and the telematics service
    /// and the record container storage (077's TelematicsServiceProxy,
    /// RecordContainerStorageServiceProxy) under the names their proxies use.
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
            services.Add("TelematicsService", typeof(TelematicsService));
            services.Add("RecordContainerStorageService", typeof(RecordContainerStorageService));
        }
    }
}
