namespace Dorrezo.Evlerio.Beo.TelematikInfrastruktur
{
    using System;

    using System.Xml.Serialization;

    /// <summary>
    /// Klasse, die Endpunkt-Informationen enthält.
    /// </summary>
    public class ConnectorEndpointInfo
    {
        /// <summary>
        /// Standard-Konstruktor
        /// </summary>
        public ConnectorEndpointInfo()
            : this(ConnectorServiceUriType.Unknown, null, null)
        {
        }

        /// <summary>
        /// Konstruktor, aus dem EndpointUriType, EndpointUri und ServiceVersion übergeben werden.
        /// </summary>
        /// <param name="uriType">Typ des Uri</param>
        /// <param name="endPoint">Endpunkt</param>
        /// <param name="serviceVersion">Version des Services</param>
        public ConnectorEndpointInfo(ConnectorServiceUriType uriType, string endPoint, string serviceVersion)
        {
            // With Unknown, every property keeps its default (null URI and version), so
            // deserialization can start from an empty object and fill it afterwards.
            if (uriType != ConnectorServiceUriType.Unknown)
            {
                this.EndpointUriType = uriType;
                // The Uri constructor throws on a null or non-absolute string, so a known type
                // always needs a parseable address.
                this.EndpointUri = new Uri(endPoint);
                this.ServiceVersion = serviceVersion;
            }
        }

        /// <summary>
        /// Gets or sets the type of the endpoint URI.
        /// </summary>
        public ConnectorServiceUriType EndpointUriType { get; set; }

        /// <summary>
        /// Gets or sets the endpoint URI.
        /// </summary>
        [XmlIgnore]
        public Uri EndpointUri { get; set; }

        /// <summary>
        /// get the endpoint as string.
        /// For Serialization-only! Use EndPointUri instead!
        /// </summary>
        [XmlAttribute("EndpointUri")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public string EndpointUriString
        {
            get
            {
                return (EndpointUri == null) ? null : EndpointUri.ToString();
            }

            set
            {
                // Only the string form is written to XML. Setting it rebuilds the Uri, and a null
                // value clears it instead of throwing.
                EndpointUri = (value == null) ? null : new Uri(value);
            }
        }

        /// <summary>
        /// Gets or sets the service version.
        /// </summary>
        public string ServiceVersion { get; set; }
    }
}
