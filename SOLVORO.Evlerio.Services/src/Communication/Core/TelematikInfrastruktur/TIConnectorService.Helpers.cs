using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.Xml;
using Dorrezo.Common.Data;
using Dorrezo.Common.DataContainer;
using Dorrezo.Common.TLS;
using Dorrezo.Evlerio.Beo.TelematikInfrastruktur;
using Dorrezo.Evlerio.Dal.PatientManagement;
using SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Event;

namespace SOLVORO.Evlerio.Services.Communication.Core.TelematikInfrastruktur
{
    /// <summary>
    /// Checks, tracing and connector plumbing the web methods of the service share.
    /// </summary>
    public partial class TIConnectorService
    {
        /// <summary>The server certificate the last TLS check rejected, if any.</summary>
        private X509Certificate2 invalidServerCertificate;

        /// <summary>True when configuration and context hold the settings a connector call needs.</summary>
        private bool AssertMinimumInitialisation()
        {
            return AssertMinimalSettings();
        }

        private bool AssertMinimalSettings()
        {
            return _connectorConfig != null && _connectorConfig.AssertMinimalSettings()
                && _connectorContext != null && _connectorContext.AssertMinimalSettings();
        }

        /// <summary>Writes the message to the trace, with the time in front if asked for.</summary>
        private static void WriteToTrace(string message, bool withTimestamp)
        {
            Trace.WriteLine(withTimestamp ? string.Format("{0}: {1}", DateTime.Now, message) : message);
        }

        /// <summary>
        /// A connector that cannot be reached: the failure is traced and the port clients are
        /// dropped, so the next call builds them again from the configuration.
        /// </summary>
        private void HandleEndpointException(EndpointNotFoundException ex)
        {
            WriteToTrace(string.Format("Konnektor-Endpunkt nicht erreichbar: {0}{1}", ex.Message,
                ex.InnerException == null ? string.Empty : " - " + ex.InnerException.Message), true);
            ResetClients();
        }

        /// <summary>The stored proofs of the insurance check for the insurance number in the quarter of the date.</summary>
        private eGKVSDMData[] GetPruefungsnachweiseForInsuranceNumber(string insuranceNumber, DateTime dateInQuarter)
        {
            using (DbContext context = new DbContext())
            {
                return new DataAccessKvk(context).GetPruefungsnachweiseByVNrAndDate(insuranceNumber, dateInQuarter).ToArray();
            }
        }

        /// <summary>The first electronic health card in the connected terminals, or null.</summary>
        private CardInfoType FindEGKInConnectedTerminals()
        {
            return GetCardInfosForTerminal(null, CardTypeType.EGK).FirstOrDefault();
        }

        /// <summary>The SMC-B of the assignment (by its ICCSN), or the first SMC-B the connector reaches.</summary>
        public CardInfoType GetSMCB(TIAssignment assignment)
        {
            List<CardInfoType> smcbs = GetCardInfosForTerminal(null, CardTypeType.SMCB);
            return smcbs.FirstOrDefault(card => assignment != null && string.Equals(card.Iccsn, assignment.CardICCSN_SMCB, StringComparison.OrdinalIgnoreCase))
                ?? smcbs.FirstOrDefault();
        }

        /// <summary>
        /// TLS check of the connector: a certificate the framework accepts passes; otherwise it
        /// passes only when the configuration relaxes the check and the certificate has the
        /// configured thumbprint. A rejected certificate is kept for the caller.
        /// </summary>
        private bool ValidateRemoteCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            if (sslPolicyErrors == SslPolicyErrors.None)
            {
                return true;
            }
            X509Certificate2 serverCertificate = certificate == null ? null : new X509Certificate2(certificate);
            if (serverCertificate != null && _connectorConfig != null
                && _connectorConfig.RelaxServerCertificateValidation == true
                && string.Equals(serverCertificate.Thumbprint, (_connectorConfig.ServerCertificateThumbPrint ?? string.Empty).Replace(" ", string.Empty), StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            invalidServerCertificate = serverCertificate;
            return false;
        }

        /// <summary>
        /// Reads the connector's service directory (connector.sds): product name and version, and
        /// for each service the plain and the TLS endpoint of its last listed version.
        /// </summary>
        private static ConnectorCatalogInfo ParseConnectorServiceCatalogue(XmlReader reader)
        {
            XmlDocument document = new XmlDocument();
            document.Load(reader);
            ConnectorCatalogInfo catalog = new ConnectorCatalogInfo();
            catalog.MetadataInformation = new ConnectorMetadata();
            catalog.EndpointsInformation = new List<ConnectorEndpointInfo>();

            foreach (XmlElement element in document.GetElementsByTagName("*").OfType<XmlElement>())
            {
                if (element.LocalName == "ProductVersion" && catalog.MetadataInformation.ConnectorProductVersion == null)
                {
                    XmlElement local = element.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.LocalName == "Local");
                    catalog.MetadataInformation.ConnectorProductVersion = local != null
                        ? string.Join(".", local.ChildNodes.OfType<XmlElement>().Select(e => e.InnerText.Trim()))
                        : element.InnerText.Trim();
                }
                else if (element.LocalName == "ProductName" && catalog.MetadataInformation.ConnectorProductName == null)
                {
                    catalog.MetadataInformation.ConnectorProductName = element.InnerText.Trim();
                }
                else if (element.LocalName == "Service")
                {
                    string prefix = ServiceUriPrefix(element.GetAttribute("Name"));
                    XmlElement version = element.GetElementsByTagName("*").OfType<XmlElement>().LastOrDefault(e => e.LocalName == "Version");
                    if (prefix == null || version == null)
                    {
                        continue;
                    }
                    foreach (XmlElement endpoint in version.ChildNodes.OfType<XmlElement>())
                    {
                        string location = endpoint.GetAttribute("Location");
                        ConnectorServiceUriType uriType;
                        string suffix = endpoint.LocalName == "EndpointTLS" ? "Secure" : endpoint.LocalName == "Endpoint" ? "Insecure" : null;
                        if (suffix != null && !string.IsNullOrEmpty(location) && Enum.TryParse(prefix + suffix, out uriType))
                        {
                            catalog.EndpointsInformation.Add(new ConnectorEndpointInfo(uriType, location, version.GetAttribute("Version")));
                        }
                    }
                }
            }
            return catalog;
        }

        /// <summary>The name stem of the endpoint types for a service of the directory.</summary>
        private static string ServiceUriPrefix(string serviceName)
        {
            switch (serviceName)
            {
                case "EventService": return "EventSvc";
                case "CardService": return "CardSvc";
                case "KVKService": return "KvkSvc";
                case "VSDService": return "VsdSvc";
                case "SignatureService": return "NewSignatureSvc";
                case "DPEService": return "DPESvc";
                case "NFDService": return "NFDSvc";
                case "PHRManagementService": return "PHRManagementSvc";
                case "PHRService": return "PHRSvc";
                default: return null;
            }
        }
    }
}
