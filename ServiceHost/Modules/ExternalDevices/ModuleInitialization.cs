using Dorrezo.Evlerio.ServiceHostCore;

namespace Dorrezo.Evlerio.ServerModule.ExternalDevices
{
    /// <summary>
    /// The external devices' server module: serves ExternalDeviceService under the name 083's
    /// ExternalDeviceServiceProxy uses.
    /// </summary>
    public class ModuleInitialization : IServiceModule
    {
        public void InitializeModule()
        {
        }

        public void RegisterServices(IServices services)
        {
            services.Add("ExternalDeviceService", typeof(ExternalDeviceService));
        }
    }
}
