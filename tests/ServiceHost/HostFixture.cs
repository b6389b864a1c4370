using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Dorrezo.Common.Modules.Configuration;
using Dorrezo.Evlerio.ServiceHostCore;
using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Addressing;
using System.Xml;

namespace Dorrezo.Evlerio.Tests.ServiceHost
{
    /// <summary>
    /// The back-end host started in this process as its Main starts it: the server modules of the
    /// host's shipped configuration, served on 127.0.0.1 at a free port.
    /// </summary>
    public sealed class HostFixture : IDisposable
    {
        public HostFixture()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            // The module list of the shipped configuration, read as XML: Mono's configuration system
            // does not bear opening another configuration file while other tests read their own.
            XmlDocument config = new XmlDocument();
            config.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dorrezo.HausarztPlus.Servicehost.exe.config"));
            List<ModuleElement> modules = new List<ModuleElement>();
            foreach (XmlElement add in config.SelectNodes("/configuration/dorrezo.modules/add"))
            {
                modules.Add(new ModuleElement { Name = add.GetAttribute("name"), Type = add.GetAttribute("type") });
            }

            Host = new Dorrezo.Evlerio.ServiceHostCore.ServiceHost("soap.tcp", "127.0.0.1", Port);
            Host.LoadModules(modules);
        }

        public int Port { get; private set; }

        public Dorrezo.Evlerio.ServiceHostCore.ServiceHost Host { get; private set; }

        /// <summary>Points a client proxy at a service of the host, as the client's ProxyConfiguration does.</summary>
        public T Address<T>(T proxy, string serviceName) where T : WebServicesClientProtocol
        {
            proxy.Destination = new EndpointReference(new Uri("urn:" + serviceName), new Uri("soap.tcp://127.0.0.1:" + Port + "/"));
            return proxy;
        }

        public void Dispose()
        {
            Host.Dispose();
        }
    }
}
