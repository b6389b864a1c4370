using System;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.ServiceHostCore
{
    /// <summary>
    /// A server module named in the host's "dorrezo.modules" configuration section. The host
    /// creates it, calls InitializeModule (IModule) and then RegisterServices, and serves each
    /// service registered there at urn:Name.
    /// </summary>
    public interface IServiceModule : IModule
    {
        void RegisterServices(IServices services);
    }

    /// <summary>
    /// The services of the host: a name (the endpoint urn:Name the clients call) and the
    /// [WebService] class that answers there. Each name is unique.
    /// </summary>
    public interface IServices
    {
        void Add(string name, Type type);
    }
}
