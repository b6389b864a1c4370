using Dorrezo.Evlerio.ServiceHostCore;

namespace Dorrezo.Evlerio.ServerModule.BackgroundProcess
{
    /// <summary>
    /// The background process server module: starts the host's job queue and serves 034's job
    /// management service under the name its proxy uses.
    /// </summary>
    public class ModuleInitialization : IServiceModule
    {
        public void InitializeModule()
        {
            JobQueue.Start();
        }

        public void RegisterServices(IServices services)
        {
            services.Add("JobManagementService", typeof(JobManagementService));
        }
    }
}
