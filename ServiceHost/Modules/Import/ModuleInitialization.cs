using Dorrezo.Evlerio.ServiceHostCore;

namespace Dorrezo.Evlerio.ServerModule.Import
{
    /// <summary>
    /// The server module of the import contract (091): serves Import and BDTImportLogService under
    /// the names their client proxies (ImportServiceProxy, BDTImportLogServiceProxy) call.
    /// </summary>
    public class ModuleInitialization : IServiceModule
    {
        public void InitializeModule()
        {
        }

        public void RegisterServices(IServices services)
        {
            services.Add("Import", typeof(ImportService));
            services.Add("BDTImportLogService", typeof(BDTImportLogService));
        }
    }
}
