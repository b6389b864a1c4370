using Dorrezo.Evlerio.ServiceHostCore;

namespace Dorrezo.Evlerio.ServerModule.Import
{
    /// <summary>
    /// The server module of the import contract (091): serves BDTImportLogService under the name
    /// its client proxy (BDTImportLogServiceProxy) calls.
    /// </summary>
    public class ModuleInitialization : IServiceModule
    {
        public void InitializeModule()
        {
        }

        public void RegisterServices(IServices services)
        {
            services.Add("BDTImportLogService", typeof(BDTImportLogService));
        }
    }
}
