using Dorrezo.Evlerio.ServiceHostCore;

namespace Dorrezo.Evlerio.ServerModule.Appointments
{
    /// <summary>
    /// The appointment calendar server module: serves 083's proxy at "AppointmentService".
    /// </summary>
    public class ModuleInitialization : IServiceModule
    {
        public void InitializeModule()
        {
        }

        public void RegisterServices(IServices services)
        {
            services.Add("AppointmentService", typeof(AppointmentService));
        }
    }
}
