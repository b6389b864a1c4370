using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Xml;
using Dorrezo.Evlerio.Tests.Security;
using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Addressing;

namespace Dorrezo.Evlerio.Tests.ServiceHost
{
    /// <summary>
    /// The back-end host as its own process, started under Mono from its built exe with its shipped
    /// configuration, as the README's command starts it (the port is its System/Server/PortNo), with
    /// the test user in the database, and beside it the HPM check module's, the mail server's and the
    /// KV-Connect server's stand-ins at the addresses of the host's configuration, the last one's
    /// certificate authority trusted in Mono's user stores (cert-sync, as the README's setup does);
    /// all stopped, the authority's trust and the test user removed, afterwards.
    /// </summary>
    public sealed class HostFixture : IDisposable
    {
        private const string Exe = "Dorrezo.HausarztPlus.Servicehost.exe";
        private readonly Process _Process;
        private readonly Process _HpmCheckModule;
        private readonly Process _MailServer;
        private readonly Process _KVConnectServer;
        private readonly List<string> _TrustAdded = new List<string>();
        private readonly StringBuilder _Output = new StringBuilder();

        public HostFixture()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            XmlDocument config = new XmlDocument();
            config.Load(Path.Combine(folder, Exe + ".config"));
            Port = int.Parse(((XmlElement)config.SelectSingleNode("/configuration/appSettings/add[@key='System/Server/PortNo']")).GetAttribute("value"), CultureInfo.InvariantCulture);

            SecurityServiceTests.AddTestUser();
            _HpmCheckModule = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(folder, "HpmCheckModule.exe") + "\" \"" + Path.Combine(folder, Exe + ".config") + "\"")
            {
                WorkingDirectory = folder,
                UseShellExecute = false,
                RedirectStandardInput = true,
            });
            _MailServer = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(folder, "MailServer.exe") + "\" \"" + Path.Combine(folder, Exe + ".config") + "\"")
            {
                WorkingDirectory = folder,
                UseShellExecute = false,
                RedirectStandardInput = true,
            });
            _KVConnectServer = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(folder, "KVConnectServer.exe") + "\" \"" + Path.Combine(folder, Exe + ".config") + "\"")
            {
                WorkingDirectory = folder,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            });
            _KVConnectServer.StandardOutput.ReadLine();
            Trust(Path.Combine(folder, "KVConnectServer-CA.pem"));
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(folder, Exe) + "\"")
            {
                WorkingDirectory = folder,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            ManualResetEvent serving = new ManualResetEvent(false);
            _Process = new Process { StartInfo = start };
            _Process.OutputDataReceived += (sender, e) =>
            {
                if (e.Data != null && e.Data.StartsWith("Serving ", StringComparison.Ordinal))
                {
                    ServiceNames = e.Data.Substring(e.Data.IndexOf(": ", StringComparison.Ordinal) + 2).Split(new[] { ", " }, StringSplitOptions.None);
                    serving.Set();
                }
                lock (_Output)
                    _Output.AppendLine(e.Data);
            };
            _Process.ErrorDataReceived += (sender, e) =>
            {
                lock (_Output)
                    _Output.AppendLine(e.Data);
            };
            _Process.Start();
            _Process.BeginOutputReadLine();
            _Process.BeginErrorReadLine();
            while (!serving.WaitOne(200))
            {
                if (_Process.HasExited || DateTime.Now - _Process.StartTime > TimeSpan.FromMinutes(2))
                {
                    Dispose();
                    lock (_Output)
                        throw new InvalidOperationException("The host did not start serving:" + Environment.NewLine + _Output);
                }
            }
        }

        public int Port { get; private set; }

        /// <summary>The services the host serves, as it reports them at its start.</summary>
        public IList<string> ServiceNames { get; private set; }

        /// <summary>Points a client proxy at a service of the host, as the client's ProxyConfiguration does.</summary>
        public T Address<T>(T proxy, string serviceName) where T : WebServicesClientProtocol
        {
            proxy.Destination = new EndpointReference(new Uri("urn:" + serviceName), new Uri("soap.tcp://127.0.0.1:" + Port + "/"));
            return proxy;
        }

        /// <summary>Stops the host and the stand-in as a user does (Enter), else ends them.</summary>
        public void Dispose()
        {
            Stop(_Process);
            Stop(_HpmCheckModule);
            Stop(_MailServer);
            Stop(_KVConnectServer);
            foreach (string file in _TrustAdded)
                File.Delete(file);
            SecurityServiceTests.RemoveTestUser();
        }

        /// <summary>
        /// Mono's user trust stores take the authority (cert-sync: the legacy store that X509Chain
        /// reads and the BTLS store that the TLS handshake reads) unless it is there; what was added
        /// is noted for Dispose.
        /// </summary>
        private void Trust(string authority)
        {
            string stores = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ".mono");
            using (X509Store root = new X509Store(StoreName.Root, StoreLocation.CurrentUser))
            {
                root.Open(OpenFlags.ReadOnly);
                if (root.Certificates.Contains(new X509Certificate2(authority)))
                    return;
            }
            Func<string[]> files = () => new[] { "certs", "new-certs" }.Select(f => Path.Combine(stores, f, "Trust")).Where(Directory.Exists).SelectMany(Directory.GetFiles).ToArray();
            string[] before = files();
            using (Process sync = Process.Start(new ProcessStartInfo("cert-sync", "--quiet --user \"" + authority + "\"") { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                sync.StandardOutput.ReadToEnd();
                sync.WaitForExit();
            }
            _TrustAdded.AddRange(files().Except(before));
        }

        private static void Stop(Process process)
        {
            if (!process.HasExited)
            {
                process.StandardInput.WriteLine();
                if (!process.WaitForExit(20000))
                    process.Kill();
            }
            process.WaitForExit();
            process.Dispose();
        }
    }
}
