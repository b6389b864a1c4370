using Dorrezo.Evlerio.ServiceHostCore;
using Microsoft.Web.Services3.Security.Tokens;

namespace Dorrezo.Evlerio.Security.Server
{
    /// <summary>
    /// The server module of the security service: the user check behind the "ServerPolicy" of
    /// every service, and "Security", from which the clients load their World.
    /// </summary>
    public class ModuleInitialization : IServiceModule
    {
        public void InitializeModule()
        {
            UsernameTokenManager.Current = new UserTokenManager();
            // The host's World, in which the modules loaded after this one define their rights.
            if (World.Instance == null)
                World.Initialize(ServerAccessControlStorage.Create());
        }

        public void RegisterServices(IServices services)
        {
            services.Add("Security", typeof(SecurityService));
        }
    }
}
