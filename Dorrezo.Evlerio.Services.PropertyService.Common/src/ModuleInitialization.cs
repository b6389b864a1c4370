using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.ServiceHostCore;

namespace Dorrezo.Evlerio.Services.PropertyService.Core
{
    /// <summary>
    /// The server module of the property service. On the server the database store
    /// (PropertyDbStore, behind ServiceRuntime.PropertyService) takes the PropertyDbService itself
    /// from the ServiceManager; the clients reach it through PropertyDbServiceProxy as
    /// "PropertyDbService".
    /// </summary>
    public class ModuleInitialization : IServiceModule
    {
        public void InitializeModule()
        {
            ServiceManager.AddServiceFactory(new StaticChannelFactory(typeof(IPropertyDbService), new PropertyDbService()));
        }

        public void RegisterServices(IServices services)
        {
            services.Add("PropertyDbService", typeof(PropertyDbService));
        }
    }
}
