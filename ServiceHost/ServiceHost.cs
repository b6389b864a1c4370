using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using Dorrezo.Common;
using Dorrezo.Common.Modules.Configuration;
using Dorrezo.Common.Services;
using Microsoft.Web.Services3.Addressing;
using Microsoft.Web.Services3.Design;
using Microsoft.Web.Services3.Messaging;

namespace Dorrezo.Evlerio.ServiceHostCore
{
    /// <summary>
    /// Serves the web services of the server modules: each service a module registers under a
    /// name answers at urn:Name on the host's address (scheme://address:port/), the address the
    /// clients' ProxyConfiguration builds. Services marked [Policy("ServerPolicy")] take a
    /// WS-Security user name token.
    /// </summary>
    public sealed class ServiceHost : IServices, IDisposable
    {
        public const string ServerPolicyName = "ServerPolicy";

        private readonly Uri _Via;
        private readonly List<string> _ServiceNames = new List<string>();

        public ServiceHost(string scheme, string address, int port)
        {
            _Via = new UriBuilder(scheme, address, port).Uri;

            Policy serverPolicy = new Policy();
            serverPolicy.Assertions.Add(new UsernameOverTransportAssertion());
            Policy.Register(ServerPolicyName, serverPolicy);
        }

        /// <summary>
        /// A host on the address of the configuration: app settings WseServerScheme (default
        /// soap.tcp), System/Server/Address (default 127.0.0.1), System/Server/PortNo (default 7810).
        /// </summary>
        public static ServiceHost FromConfiguration()
        {
            string scheme = ConfigurationManager.AppSettings["WseServerScheme"];
            string address = ConfigurationManager.AppSettings["System/Server/Address"];
            string port = ConfigurationManager.AppSettings["System/Server/PortNo"];
            return new ServiceHost(
                string.IsNullOrEmpty(scheme) ? "soap.tcp" : scheme,
                string.IsNullOrEmpty(address) ? "127.0.0.1" : address,
                string.IsNullOrEmpty(port) ? 7810 : int.Parse(port, CultureInfo.InvariantCulture));
        }

        /// <summary>The transport address the services answer at.</summary>
        public Uri Via
        {
            get { return _Via; }
        }

        /// <summary>The names of the services served, in the order they were added.</summary>
        public IList<string> ServiceNames
        {
            get { return _ServiceNames.AsReadOnly(); }
        }

        /// <summary>
        /// Creates each module of the list in its order and, for a server module, serves the
        /// services it registers; then initializes it (a module's start may call its own services
        /// through the ServiceManager, as 005's does).
        /// </summary>
        public void LoadModules(IEnumerable<ModuleElement> modules)
        {
            foreach (ModuleElement element in modules)
            {
                IModule module = element.CreateModuleInstance();
                IServiceModule serviceModule = module as IServiceModule;
                if (serviceModule != null)
                {
                    serviceModule.RegisterServices(this);
                }
                module.InitializeModule();
            }
        }

        /// <summary>Serves the [WebService] class <paramref name="type"/> at urn:<paramref name="name"/>.</summary>
        public void Add(string name, Type type)
        {
            if (string.IsNullOrEmpty(name))
                throw new ArgumentNullException("name");
            if (type == null)
                throw new ArgumentNullException("type");
            if (_ServiceNames.Contains(name))
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "A service named {0} is already registered.", name), "name");

            SoapReceivers.Add(new EndpointReference(new Uri("urn:" + name), _Via), type);
            _ServiceNames.Add(name);
            RegisterInProcess(type);
        }

        /// <summary>
        /// Registers one instance of the service with Common's ServiceManager under each interface
        /// of the project it implements, so that the server modules call each other in-process. An
        /// interface a module registered itself keeps its service.
        /// </summary>
        private static void RegisterInProcess(Type type)
        {
            object instance = null;
            foreach (Type contract in type.GetInterfaces())
            {
                if (contract.Assembly != type.Assembly || ServiceManager.GetService(contract) != null)
                    continue;
                if (instance == null)
                    instance = Activator.CreateInstance(type);
                ServiceManager.AddServiceFactory(new StaticChannelFactory(contract, instance));
            }
        }

        /// <summary>Stops serving.</summary>
        public void Dispose()
        {
            SoapReceivers.Clear();
        }
    }
}
