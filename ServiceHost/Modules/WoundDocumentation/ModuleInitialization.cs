using Dorrezo.Evlerio.ServiceHostCore;

namespace Dorrezo.Evlerio.ServerModule.WoundDocumentation
{
    /// <summary>
    /// The wound documentation server module: serves 083's proxy at "WoundDocService".
    /// </summary>
    public class ModuleInitialization : IServiceModule
    {
        public void InitializeModule()
        {
            // 103's data access makes the practice's wound documentation entry type (WD) where it is
            // missing; 074 reads that type from the record before its first save.
            ServiceCall.Run(db => new Dorrezo.Evlerio.Dal.WoundDocumentation.WoundDocumentationDataAccess(db));
        }

        public void RegisterServices(IServices services)
        {
            services.Add("WoundDocService", typeof(WoundDocService));
        }
    }
}
