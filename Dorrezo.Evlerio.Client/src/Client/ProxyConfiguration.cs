using System;
using System.Configuration;
using System.Text;
using System.Security;
using System.Globalization;
using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Addressing;
using Microsoft.Web.Services3.Design;
using Dorrezo.Evlerio.Services.PropertyService.Common;

namespace Dorrezo.Evlerio.Client
{
    /// <summary>
    /// Performs configuration of a proxy for a web service.
    /// </summary>
    public class ProxyConfiguration
    {
        private static string _ServerScheme;

        private string _ConfigHost;
        private int _ConfigPort;

        /// <summary>
        /// Initializes this class.
        /// </summary>
        static ProxyConfiguration()
        {
            // The scheme is read once per process, so a later change to WseServerScheme takes
            // effect only after restart.
            _ServerScheme = GetScheme();
        }

        /// <summary>
        /// Configures the specified proxy.
        /// </summary>
        /// <param name="proxy">Proxy to configure.</param>
        public virtual void Configure(WebServicesClientProtocol proxy)
        {
            // Address and port are read again on every call, so a changed server applies to the
            // next configured proxy; the login is read for every message (LoginAssertion).
            LoadConfiguration();

            ConfigureDestination(proxy);
            ConfigureAuthentication(proxy);
        }

        /// <summary>
        /// Gets the default URL based on the config file.
        /// </summary>
        private static string GetScheme()
        {
            string scheme = System.Configuration.ConfigurationManager.AppSettings["WseServerScheme"];
            if (string.IsNullOrEmpty(scheme))
            {
                // Used when the setting is missing or empty.
                scheme = "soap.tcp";
            }
            return scheme;
        }

        /// <summary>
        /// Loads the configuration.
        /// </summary>
        private void LoadConfiguration()
        {
            IPropertyContainer propertyServerAddress =
                AppRuntime.PropertyService.GetPropertyContainer(
                0,
                UncPathHelper.BuildFisUncPath(UncPathHelper.ExtractPath("System/Server/Address")),
                false);

            // Falls back to the local machine at port 7810 when the properties are not set.
            _ConfigHost = propertyServerAddress.GetString(UncPathHelper.ExtractKey("System/Server/Address"), "127.0.0.1");
            _ConfigPort = propertyServerAddress.GetInt32(UncPathHelper.ExtractKey("System/Server/PortNo"),
                Convert.ToInt32("7810", System.Globalization.CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Configures the proxy's network destination.
        /// </summary>
        /// <param name="proxy">Proxy to configure.</param>
        private void ConfigureDestination(WebServicesClientProtocol proxy)
        {
            string serviceName = string.Empty;
            if (proxy is WebServiceAccessBase &&
                !string.IsNullOrEmpty(((WebServiceAccessBase)proxy).ServiceName))
            {
                serviceName = ((WebServiceAccessBase)proxy).ServiceName;
            }
            else
            {
                // Throws UriFormatException when proxy.Url is null, empty or not absolute.
                Uri uri = new Uri(proxy.Url);
                string[] pathParts = uri.Segments;
                serviceName = pathParts[pathParts.Length - 1].Trim(new char[] { '/' });
            }
            
            proxy.Destination = CreateClientEndpointReference(serviceName, _ConfigHost, _ConfigPort);
        }

        /// <summary>
        /// The username token of the current login, from the properties AppRuntime stores it in.
        /// </summary>
        private static UsernameTokenProvider CreateLoginTokenProvider()
        {
            IPropertyContainer propertyUserName =
                AppRuntime.PropertyService.GetPropertyContainer(
                0,
                UncPathHelper.BuildSysUncPath(UncPathHelper.ExtractPath("System/Temp/LoginUserName")),
                false);

            // Both values come from the same container; missing entries yield empty strings, which
            // are still sent as a username token.
            string userName = propertyUserName.GetString(UncPathHelper.ExtractKey("System/Temp/LoginUserName"), string.Empty);
            string password = propertyUserName.GetString(UncPathHelper.ExtractKey("System/Temp/LoginPassword"), string.Empty);

            // Set the username and password for our username token.
            return new UsernameTokenProvider(userName, password);
        }

        /// <summary>
        /// Configures the proxy's authentication.
        /// </summary>
        /// <param name="proxy">Proxy to configure.</param>
        private void ConfigureAuthentication(WebServicesClientProtocol proxy)
        {
            // Set the policy used for authentication.
            Policy authenticationPolicy = new Policy();
            UsernameOverTransportAssertion securityAssertion = new LoginAssertion();

            // Add the security to the collection of assertions for the policy.
            authenticationPolicy.Assertions.Add(securityAssertion);

            // Add custom client version assertion.
            ClientVersionAssertion versionAssertion = new ClientVersionAssertion(AppRuntime.ClientVersion);
            // The version assertion is added after the security assertion, so assertion order
            // follows these Add calls.
            authenticationPolicy.Assertions.Add(versionAssertion);

            // Associate the assertions with the proxy.
            proxy.SetPolicy(authenticationPolicy);
        }

        /// <summary>
        /// Sends the current login with every message, so a proxy configured before the login
        /// changed (the own password change, AppRuntime.SetContextData) sends the new one.
        /// </summary>
        private sealed class LoginAssertion : UsernameOverTransportAssertion
        {
            public override SoapFilter CreateClientOutputFilter()
            {
                UsernameTokenProvider = CreateLoginTokenProvider();
                return base.CreateClientOutputFilter();
            }
        }

        /// <summary>
        /// 端末のURLをオブジェクトにして返します
        /// </summary>
        /// <param name="serviceName">サービス名</param>
        /// <param name="host">テキスト値。</param>
        /// <param name="port">テキスト値。</param>
        /// <returns>オブジェクトに変換された端末のURL</returns>
        public static EndpointReference CreateClientEndpointReference(string serviceName, string host, int port)
        {
            string serviceUri = string.Format(CultureInfo.InvariantCulture, "urn:{0}", serviceName);
            Uri uriInstance = new UriBuilder(_ServerScheme, host, port).Uri;

            return new EndpointReference(new Uri(serviceUri, UriKind.Absolute), uriInstance);
        }
    }
}
