using Dorrezo.Evlerio.ServiceHostCore;

namespace Dorrezo.Evlerio.ServerModule.DataExchange
{
    /// <summary>
    /// The server module of 037's data exchange: serves DataExchangeService under the name its
    /// client proxy (DataExchangeServiceProxy) calls.
    /// </summary>
    public class ModuleInitialization : IServiceModule
    {
        public void InitializeModule()
        {
        }

        public void RegisterServices(IServices services)
        {
            services.Add("DataExchange", typeof(DataExchangeService));
        }
    }
}
