using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Dorrezo.Evlerio.Beo.TelematikInfrastruktur;

namespace SOLVORO.Evlerio.Services.Communication.Core.TelematikInfrastruktur
{
    /// <summary>
    /// Builds the SOAP client of one connector port type from the connector configuration: the
    /// service's endpoint address, plain HTTP or HTTPS with the configured client authentication
    /// (basic or certificate).
    /// </summary>
    public static class TIServiceEndpointFactory
    {
        /// <summary>
        /// The client, or null when the configuration gives no address for the service. In the
        /// reference environment and with test connectors (TITUS, KoPS) the client certificate may
        /// come from an invalid chain.
        /// </summary>
        public static TClient CreateEndpoint<TClient, TChannel>(ConnectorConfiguration config, bool useRU, bool useTitusOrKops)
            where TClient : ClientBase<TChannel>
            where TChannel : class
        {
            string address = config == null ? null : AddressFor(config, typeof(TChannel).Name);
            if (string.IsNullOrWhiteSpace(address))
            {
                return null;
            }

            bool secure = address.StartsWith("https", StringComparison.OrdinalIgnoreCase);
            BasicHttpBinding binding = new BasicHttpBinding(secure ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None);
            binding.MaxReceivedMessageSize = int.MaxValue;
            binding.SendTimeout = TimeSpan.FromMinutes(2);
            if (secure && config.ClientAuthentificationType.HasValue)
            {
                binding.Security.Transport.ClientCredentialType = config.ClientAuthentificationType.Value;
            }

            TClient client = (TClient)Activator.CreateInstance(typeof(TClient), (Binding)binding, new EndpointAddress(address));
            if (secure && config.ClientAuthentificationType == HttpClientCredentialType.Basic)
            {
                client.ClientCredentials.UserName.UserName = config.Username;
                client.ClientCredentials.UserName.Password = config.Passwort;
            }
            else if (secure && config.ClientAuthentificationType == HttpClientCredentialType.Certificate)
            {
                client.ClientCredentials.ClientCertificate.Certificate = config.GetHTPPSAuthCertificate(useRU || useTitusOrKops);
            }
            return client;
        }

        private static string AddressFor(ConnectorConfiguration config, string portTypeName)
        {
            switch (portTypeName)
            {
                case "EventServicePortType": return config.EventSvcEndpoint;
                case "CardServicePortType": return config.CardSvcEndpoint;
                case "VSDServicePortType": return config.VsdSvcEndpoint;
                case "KVKServicePortType": return config.KvkSvcEndpoint;
                case "CertificateServicePortType": return config.CertificateSvcEndpoint;
                case "SignatureServicePortType": return config.NewSignatureSvcEndpoint;
                case "AuthSignatureServicePortType": return config.AuthSignatureSvcEndpoint;
                case "PHRManagementServicePortType": return config.PhrManagementSvcEndpoint;
                case "NFDServicePortType": return config.NFDSvcEndpoint;
                case "DPEServicePortType": return config.DPESvcEndpoint;
                default: return null;
            }
        }
    }
}
