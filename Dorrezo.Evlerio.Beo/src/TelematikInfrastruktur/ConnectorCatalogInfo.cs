namespace Dorrezo.Evlerio.Beo.TelematikInfrastruktur
{
    using System.Collections.Generic;
    using Dorrezo.Common.Util;

    /// <summary>
    /// Klasse, die im Rahmen der Abfrage beim Katalogdienst gefüllt wird.
    /// </summary>
    public class ConnectorCatalogInfo
    {
        /// <summary>
        /// Liste von Versionsinformationen, die vom Konnektor bei der Anfrage identifiziert wurden (ohne
        /// Berücksichtigung von Sonderfällen).
        /// </summary>
        private List<ConnectorEndpointInfo> connectorEndpointInfos;

        /// <summary>
        /// Gets or sets the metadata information.
        /// </summary>
        public ConnectorMetadata MetadataInformation { get; set; }

        /// <summary>
        /// Gets or sets the endpoints information.
        /// </summary>
        public List<ConnectorEndpointInfo> EndpointsInformation
        {
            get
            {
                return this.connectorEndpointInfos;
            }

            set
            {
                this.connectorEndpointInfos = value;
            }
        }

        /// <summary>
        /// Flag, das anzeigt, ob Fehler aufgetreten (true) sind.
        /// </summary>
        public bool HasErrors { get; set; }

        /// <summary>
        /// Gets or sets the error details.
        /// </summary>
        public string ErrorDetails { get; set; }

        /// <summary>
        /// Enthält ggf. vorhandenes ungültiges Serverzertifikat
        /// </summary>
        public byte[] InvalidServerCertificateIfPresent { get; set; }

        /// <summary>
        /// Endpunkt mit gesuchtem Typ holen
        /// </summary>
        /// <param name="uriType">Typ des gesuchten EndpointUriType</param>
        /// <returns>Adresse</returns>
        public string GetEndpointUriByType(ConnectorServiceUriType uriType)
        {
            // A null or empty endpoint list yields null rather than an exception, so callers must
            // treat null as "this service type was not reported".
            if (this.connectorEndpointInfos.IsNullOrEmpty())
            {
                return null;
            }

            // Find returns the first match in list order, so if the list holds the same type
            // twice, the later entry is never used.
            var connectorEPInfo = this.connectorEndpointInfos.Find(e => e.EndpointUriType == uriType);
            if (connectorEPInfo != null)
            {
                // EndpointUri is assumed non-null here. An entry built with the parameterless
                // constructor keeps it null unless EndpointUriString is set.
                return connectorEPInfo.EndpointUri.ToString();
            }

            return null;
        }
    }
}
