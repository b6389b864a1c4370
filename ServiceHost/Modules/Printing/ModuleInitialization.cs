using Dorrezo.Evlerio.ServiceHostCore;

namespace Dorrezo.Evlerio.ServerModule.Printing
{
    /// <summary>
    /// The printing server module: serves 016's proxies at "PrinterProfileService" (the printer
    /// and form profiles of each workstation) and "CentralPrintService" (the central print list).
    /// </summary>
    public class ModuleInitialization : IServiceModule
    {
        public void InitializeModule()
        {
        }

        public void RegisterServices(IServices services)
        {
            services.Add("PrinterProfileService", typeof(PrinterProfileService));
            services.Add("CentralPrintService", typeof(CentralPrintService));
        }
    }
}
