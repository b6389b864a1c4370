namespace Dorrezo.Evlerio.Beo.TelematikInfrastruktur
{
    using System;
    using System.Security.Cryptography.X509Certificates;
    using System.ServiceModel;

    /// <summary>
    /// Basisklasse, die die Einstellungen zur Kommunikation mit dem Konnektor enthält.
    /// </summary>
    [Serializable]
    public class ConnectorConfiguration
    {
        /// <summary>
        /// Endpunkt zum Event-Service
        /// </summary>
        private string _eventSvcEndpoint;

        /// <summary>
        /// KVK-Service-Endpunkt
        /// </summary>
        private string _kvkSvcEndpoint;

        /// <summary>
        /// VSD-Service-Endpunkt
        /// </summary>
        private string _vsdSvcEndpoint;

        /// <summary>
        /// Card-Service-Endpunkt
        /// </summary>
        private string _cardSvcEndpoint;

        /// <summary>
        /// Signatur-Service-Endpunkt
        /// </summary>
        private string _signatureSvcEndpoint;

        /// <summary>
        /// Produktversion
        /// </summary>
        private string _connectorProductVersion;

        /// <summary>
        /// Produktname
        /// </summary>
        private string _connectorProductName;

        /// <summary>
        /// Signaturservice-Endpunkt
        /// </summary>
        private string _newSignatureSvcEndpoint;

        /// <summary>
        /// "Auth-Signaturservice"-Endpunkt
        /// </summary>
        private string _authSignatureSvcEndpoint;

        /// <summary>
        /// Zertifikatservice-Endpunkt
        /// </summary>
        private string _certificateSvcEndpoint;

        /// <summary>
        /// PHRManagement-Service-Endpunkt
        /// </summary>
        private string _phrManagementSvcEndpoint;

        /// <summary>
        /// PHR-Service-Endpunkt
        /// </summary>
        private string _phrSvcEndpoint;

        /// <summary>
        /// NFD-Service-Endpunkt
        /// </summary>
        private string _nfdSvcEndpoint;

        /// <summary>
        /// DPE-Service-Endpunkt
        /// </summary>
        private string _dpeSvcEndpoint;

        /// <summary>
        /// Gets or sets the configuration ID.
        /// </summary>
        public long ConfigurationID { get; set; }

        /// <summary>
        /// Gets or sets the name of the configuration.
        /// </summary>
        public string ConfigurationName { get; set; }

        /// <summary>
        /// gibt die IP-Adresse des Konnektors zurück oder legt die IP-Adresse des Konnektors fest
        /// </summary>
        public string ConnectorHostAddress { get; set; }

        /// <summary>
        /// gibt den Port zurück, unter dem der Konnektor erreichbar ist oder
        /// legt den zu verwendenden Port des Konnektors fest. 
        /// Um die Konnektoreinstellungen ignorieren zu können, muss hier 0 eingestellt werden
        /// </summary>
        public int ConnectorPort { get; set; }

        /// <summary>
        /// Gibt an, ob für die Kommunikation zwischen dem DORREZO-Basisadapter und dem Konnektor eine
        ///   gesicherte (HTTPS) Verbindung verwendet wird oder nicht (HTTP)
        /// </summary>
        public bool UseSecureConnection { get; set; }

        /// <summary>
        /// Gibt den Typ der HTTPS-Client-Authentifizierung an, die für die Kommunikation mit dem Konnektor verwendet werden soll.
        /// Wird nur verwendet, wenn für das Attribut UseSecureConnection der Wert true eingestellt ist.
        /// Bei HttpClientCredentialType.Basic sind Username und Passwort zu belegen, bei
        /// HttpClientCredentialType.Certificate ein Zertifikat aus dem Zertifikatspeicher
        /// (CertificateStoreLocation, CertificateStoreName, CertificateThumbPrint) oder aus dem Direktimport.
        /// </summary>
        public HttpClientCredentialType? ClientAuthentificationType { get; set; }

        /// <summary>
        /// gibt den Benutzernamen zurück, der verwendet werden soll, wenn eine gesicherte HTTPS-Verbindung
        /// zum Konnektor aufgebaut wird. Ein gültiger Benutzername ist erforderlich, wenn UseSecureConnection
        /// den Wert true hat und als ClientAuthentificationType die HttpClientCredentialType.Basic-Methode
        /// genutzt wird.
        /// </summary>
        public string Username { get; set; }

        /// <summary>
        /// gibt das Passwort zurück, das verwendet werden soll, wenn eine gesicherte HTTPS-Verbindung
        /// zum Konnektor aufgebaut wird. Ein gültiges Kennwort ist erforderlich, wenn UseSecureConnection
        /// den Wert true hat und als ClientAuthentificationType die HttpClientCredentialType.Basic-Methode
        /// genutzt wird.
        /// </summary>
        public string Passwort { get; set; }

        /// <summary>
        /// Legt die Benutzerzertifikat-CertificateStoreLocation fest, an welcher das Zertifikat liegt, über welches
        /// die Teilnehmer-Client-Authentifizierung mit dem Konnektor durchzuführen ist. Gültig ist StoreLocation.CurrentUser und
        /// StoreLocation.LocalMachine.
        /// Dieses Feld ist dann, aber nur dann gültig, wenn als ClientAuthentificationType die HttpClientCredentialType.Certificate-Methode
        /// genutzt wird! Es ist dann, und nur dann, zwingend zu belegen.
        /// </summary>
        public StoreLocation? CertificateStoreLocation { get; set; }

        /// <summary>
        /// Legt den Benutzerzertifikat-CertificateStoreName fest, in welchem Container sich das Benutzerzertifikat befindet, welches
        /// für die Teilnehmer-Client-Authentifizierung Anwendung findet.
        /// Dieses Feld ist dann, aber nur dann gültig, wenn als ClientAuthentificationType die HttpClientCredentialType.Certificate-Methode
        /// genutzt wird! Es ist dann, und nur dann, zwingend zu belegen.
        /// </summary>
        public StoreName? CertificateStoreName { get; set; }

        /// <summary>
        /// Legt den Thumbprint des Benutzerzertifikates fest, welches für die Teilnehmer-Client-Authentifizierung
        /// Anwendung findet. Das Zertifikat muss an durch CertificateStoreLocation und CertificateStoreName gekennzeichneter Stelle
        /// im Benutzer-Zertifikatespeicher vorhanden sein.
        /// Dieses Feld ist dann, aber nur dann gültig, wenn als ClientAuthentificationType die HttpClientCredentialType.Certificate-Methode
        /// genutzt wird! Es ist dann, und nur dann, zwingend zu belegen.
        /// </summary>
        public string CertificateThumbPrint { get; set; }

        /// <summary>
        /// Legt den Thumbprint des Servercertifikates fest, der nach erfolgreichem SSL-Handshake anderweitig validiert
        /// werden muss.
        /// </summary>
        public string ServerCertificateThumbPrint { get; set; }

        /// <summary>
        /// Gets or sets the authentication certificate from direct import.
        /// </summary>
        public byte[] AuthCertificateFromDirectImport { get; set; }

        /// <summary>
        /// Legt fest, ob die Validierung des Serverzertifikates gelockert wird.
        /// Ist der Wert bei gesicherter Verbindung true, muss ServerCertificateThumbPrint belegt sein.
        /// </summary>
        public bool? RelaxServerCertificateValidation { get; set; }

        /// <summary>
        /// Gets or sets the VSD service endpoint.
        /// </summary>
        public string VsdSvcEndpoint
        {
            get
            {
                if (String.IsNullOrWhiteSpace(this._vsdSvcEndpoint) == true && String.IsNullOrWhiteSpace(this.ConnectorHostAddress) == false && this.ConnectorPort > 0)
                {
                    return this.GetEndpointBaseAddress() + "/ws/vsdservice";
                }

                return this._vsdSvcEndpoint;
            }

            set
            {
                this._vsdSvcEndpoint = value;
            }
        }

        /// <summary>
        /// Gets or sets the KVK service endpoint.
        /// </summary>
        public string KvkSvcEndpoint
        {
            get
            {
                // The same fallback rule as VsdSvcEndpoint applies, with the path
                // "/ws/kvkservice".
                if (String.IsNullOrWhiteSpace(this._kvkSvcEndpoint) == true && String.IsNullOrWhiteSpace(this.ConnectorHostAddress) == false && this.ConnectorPort > 0)
                {
                    return this.GetEndpointBaseAddress() + "/ws/kvkservice";
                }

                return this._kvkSvcEndpoint;
            }

            set
            {
                this._kvkSvcEndpoint = value;
            }
        }

        /// <summary>
        /// Gets or sets the PHR management service endpoint.
        /// </summary>
        public string PhrManagementSvcEndpoint
        {
            get
            {
                if (String.IsNullOrWhiteSpace(this._phrManagementSvcEndpoint) == true && String.IsNullOrWhiteSpace(this.ConnectorHostAddress) == false && this.ConnectorPort > 0)
                {
                    return this.GetEndpointBaseAddress() + "/ws/phrmanagementservice";
                }

                return this._phrManagementSvcEndpoint;
            }

            set
            {
                this._phrManagementSvcEndpoint = value;
            }
        }

        /// <summary>
        /// Gets or sets the PHR service endpoint.
        /// </summary>
        public string PhrSvcEndpoint
        {
            get
            {
                if (String.IsNullOrWhiteSpace(this._phrSvcEndpoint) == true && String.IsNullOrWhiteSpace(this.ConnectorHostAddress) == false && this.ConnectorPort > 0)
                {
                    return this.GetEndpointBaseAddress() + "/ws/phrservice";
                }

                return this._phrSvcEndpoint;
            }

            set
            {
                this._phrSvcEndpoint = value;
            }
        }

        /// <summary>
        /// Gets or sets the event service endpoint.
        /// </summary>
        public string EventSvcEndpoint
        {
            get
            {
                if (String.IsNullOrWhiteSpace(this._eventSvcEndpoint) == true && String.IsNullOrWhiteSpace(this.ConnectorHostAddress) == false && this.ConnectorPort > 0)
                {
                    return this.GetEndpointBaseAddress() + "/ws/eventservice";
                }

                return this._eventSvcEndpoint;
            }

            set
            {
                this._eventSvcEndpoint = value;
            }
        }

        /// <summary>
        /// Gets or sets the card service endpoint.
        /// </summary>
        public string CardSvcEndpoint
        {
            get
            {
                if (String.IsNullOrWhiteSpace(this._cardSvcEndpoint) == true && String.IsNullOrWhiteSpace(this.ConnectorHostAddress) == false && this.ConnectorPort > 0)
                {
                    return this.GetEndpointBaseAddress() + "/ws/cardservice";
                }

                return this._cardSvcEndpoint;
            }

            set
            {
                this._cardSvcEndpoint = value;
            }
        }

        /// <summary>
        /// Gets or sets the signature service endpoint.
        /// </summary>
        public string SignatureSvcEndpoint
        {
            get
            {
                // The path here is lower case, "/ws/signatureservice". NewSignatureSvcEndpoint
                // derives "/ws/SignatureService". The two properties are kept separately and must
                // not be merged blindly.
                if (String.IsNullOrWhiteSpace(this._signatureSvcEndpoint) == true && String.IsNullOrWhiteSpace(this.ConnectorHostAddress) == false && this.ConnectorPort > 0)
                {
                    return this.GetEndpointBaseAddress() + "/ws/signatureservice";
                }

                return this._signatureSvcEndpoint;
            }

            set
            {
                this._signatureSvcEndpoint = value;
            }
        }

        /// <summary>
        /// Gets or sets the new signature service endpoint.
        /// </summary>
        public string NewSignatureSvcEndpoint
        {
            get
            {
                if (String.IsNullOrWhiteSpace(this._newSignatureSvcEndpoint) == true && String.IsNullOrWhiteSpace(this.ConnectorHostAddress) == false && this.ConnectorPort > 0)
                {
                    // This path is capitalised, unlike the one used by SignatureSvcEndpoint.
                    // GetEndpointAddress maps SignatureService to this field.
                    return this.GetEndpointBaseAddress() + "/ws/SignatureService";
                }

                return this._newSignatureSvcEndpoint;
            }

            set
            {
                this._newSignatureSvcEndpoint = value;
            }
        }

        /// <summary>
        /// Gets or sets the auth signature service endpoint.
        /// </summary>
        public string AuthSignatureSvcEndpoint
        {
            get
            {
                if (String.IsNullOrWhiteSpace(this._authSignatureSvcEndpoint) == true && String.IsNullOrWhiteSpace(this.ConnectorHostAddress) == false && this.ConnectorPort > 0)
                {
                    return this.GetEndpointBaseAddress() + "/ws/AuthSignatureService";
                }

                return this._authSignatureSvcEndpoint;
            }

            set
            {
                this._authSignatureSvcEndpoint = value;
            }
        }

        /// <summary>
        /// Gets or sets the certificate service endpoint.
        /// </summary>
        public string CertificateSvcEndpoint
        {
            get
            {
                if (String.IsNullOrWhiteSpace(this._certificateSvcEndpoint) == true && String.IsNullOrWhiteSpace(this.ConnectorHostAddress) == false && this.ConnectorPort > 0)
                {
                    return this.GetEndpointBaseAddress() + "/ws/CertificateService";
                }

                return this._certificateSvcEndpoint;
            }

            set
            {
                this._certificateSvcEndpoint = value;
            }
        }

        /// <summary>
        /// Gets or sets the DPE service endpoint.
        /// </summary>
        public string DPESvcEndpoint
        {
            get
            {
                if (String.IsNullOrWhiteSpace(this._dpeSvcEndpoint) == true && String.IsNullOrWhiteSpace(this.ConnectorHostAddress) == false && this.ConnectorPort > 0)
                {
                    return this.GetEndpointBaseAddress() + "/ws/DPEService";
                }

                return this._dpeSvcEndpoint;
            }

            set
            {
                this._dpeSvcEndpoint = value;
            }
        }

        /// <summary>
        /// Gets or sets the NFD service endpoint.
        /// </summary>
        public string NFDSvcEndpoint
        {
            get
            {
                if (String.IsNullOrWhiteSpace(this._nfdSvcEndpoint) == true && String.IsNullOrWhiteSpace(this.ConnectorHostAddress) == false && this.ConnectorPort > 0)
                {
                    return this.GetEndpointBaseAddress() + "/ws/NFDService";
                }

                return this._nfdSvcEndpoint;
            }

            set
            {
                this._nfdSvcEndpoint = value;
            }
        }

        /// <summary>
        /// Gets or sets the connector product version.
        /// </summary>
        public string ConnectorProductVersion
        {
            get
            {
                return this._connectorProductVersion;
            }

            set
            {
                this._connectorProductVersion = value;
            }
        }

        /// <summary>
        /// Gets or sets the name of the connector product.
        /// </summary>
        public string ConnectorProductName
        {
            get
            {
                return this._connectorProductName;
            }

            set
            {
                this._connectorProductName = value;
            }
        }

        /// <summary>
        /// Gets or sets the certificate expiry date.
        /// </summary>
        public DateTime? CertificateExpiryDate { get; set; }

        /// <summary>
        /// berechnet die aktuell im Setup hinterlegte Basisadresse des
        /// Endpunkts und liefert diese zurück
        /// </summary>
        /// <returns>Basisadresse (string), im Beispielformat http://192.168.2.3:9080</returns>
        public string GetEndpointBaseAddress()
        {
            // Without a host the result is an empty string, not null. The endpoint getters never
            // reach this case, because they already require a host.
            if (!String.IsNullOrWhiteSpace(this.ConnectorHostAddress))
            {
                // The scheme follows UseSecureConnection alone. Credential settings do not affect
                // it.
                string httpPrefixString = this.UseSecureConnection ? "https://" : "http://";
                string portAppendixString = this.ConnectorPort > 0 ? ":" + this.ConnectorPort : String.Empty;
                return httpPrefixString + this.ConnectorHostAddress + portAppendixString;
            }

            return String.Empty;
        }

        /// <summary>
        /// prüft ob ein ausreichendes Minimum an Konnektoreinstellungen verwendet
        /// wird um eine Konnektoranfrage abzusetzen
        /// </summary>
        /// <returns>true: ausreichende Anzahl an Einstellungen</returns>
        public bool AssertMinimalSettings()
        {
            // Host and a positive port are mandatory in every mode. The credential rules below
            // apply only to HTTPS.
            if (String.IsNullOrWhiteSpace(this.ConnectorHostAddress))
            {
                return false;
            }

            if (!(this.ConnectorPort > 0))
            {
                return false;
            }

            // In plain HTTP mode the authentication type, credentials and certificate settings are
            // not looked at at all.
            if (this.UseSecureConnection)
            {
                if (this.ClientAuthentificationType == null)
                {
                    return false;
                }

                // Basic authentication needs both a user name and a password that are not blank.
                if (this.ClientAuthentificationType == System.ServiceModel.HttpClientCredentialType.Basic && (String.IsNullOrWhiteSpace(this.Username) || String.IsNullOrWhiteSpace(this.Passwort)))
                {
                    return false;
                }

                // Certificate authentication passes if either the full store triple (location,
                // name, thumbprint) is set or a directly imported certificate is present. Either
                // source is enough.
                if (this.ClientAuthentificationType == System.ServiceModel.HttpClientCredentialType.Certificate && ((this.CertificateStoreLocation.HasValue == false || this.CertificateStoreName.HasValue == false || String.IsNullOrWhiteSpace(this.CertificateThumbPrint)) && this.AuthCertificateFromDirectImport == null))
                {
                    return false;
                }

                // Relaxed server validation is accepted only when a server thumbprint to pin
                // against is given. A null or false flag skips this rule.
                if (this.RelaxServerCertificateValidation.HasValue && this.RelaxServerCertificateValidation.Value && String.IsNullOrEmpty(this.ServerCertificateThumbPrint))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Holt das HTTPS-Client-Authentifizierungszertifikat für die TI, entweder aus dem
        /// Direktimport oder aus dem Zertifikatspeicher.
        /// </summary>
        /// <param name="allowInvalidCertChainbcOfRUOrSimulation">wird derzeit nicht ausgewertet</param>
        /// <returns>zertifikat</returns>
        public X509Certificate2 GetHTPPSAuthCertificate(bool allowInvalidCertChainbcOfRUOrSimulation)
        {
            // A directly imported certificate takes precedence over the store settings whenever it
            // is non-null.
            if (this.AuthCertificateFromDirectImport == null)
            {
                // An incomplete store triple returns null instead of opening a store.
                if (this.CertificateStoreLocation.HasValue == false || this.CertificateStoreName.HasValue == false || String.IsNullOrWhiteSpace(this.CertificateThumbPrint))
                {
                    return null;
                }

                X509Store store = new X509Store(this.CertificateStoreName.Value, this.CertificateStoreLocation.Value);
                store.Open(OpenFlags.ReadOnly);
                // Passing false finds expired or untrusted certificates too, so chain validity is
                // not checked at this point.
                bool validOnly = false;
                X509Certificate2Collection certificateCol = store.Certificates.Find(X509FindType.FindByThumbprint, this.CertificateThumbPrint, validOnly);
                // When several certificates share the thumbprint, the first one in the collection
                // is returned.
                if (certificateCol != null && certificateCol.Count > 0)
                {
                    store.Close();
                    return certificateCol[0];
                }

                store.Close();
            }
            else
            {
                try
                {
                    // The bytes are loaded with an empty password and as exportable. Data that
                    // cannot be parsed this way, or needs a different password, ends in the catch
                    // block.
                    return new X509Certificate2(this.AuthCertificateFromDirectImport, string.Empty, X509KeyStorageFlags.Exportable);
                }
                catch (Exception excep)
                {
                    // A loading failure is only traced, and the caller receives null just as when
                    // no certificate is configured.
                    System.Diagnostics.Trace.TraceError("Fehler beim Erstellen des HTTPS-Auth-Zertifikates (TI): " + excep.Message);
                    return null;
                }
            }

            return null;
        }

        /// <summary>
        /// Holt die hinterlegte Service-Adresse für einen Servicetyp
        /// </summary>
        /// <param name="serviceType">Servicetyp für den die Adresse geliefert werden soll</param>
        /// <returns>Adresse für den angforderten Service</returns>
        public string GetEndpointAddress(ConnectorServiceTypes serviceType)
        {
            // This method returns only explicitly stored addresses. Unlike the properties, it
            // never derives one from host and port, so an unset service gives null.
            switch (serviceType)
            {
                case ConnectorServiceTypes.EventService:
                    return this._eventSvcEndpoint;
                case ConnectorServiceTypes.KVKService:
                    return this._kvkSvcEndpoint;
                case ConnectorServiceTypes.VSDService:
                    return this._vsdSvcEndpoint;
                case ConnectorServiceTypes.CardService:
                    return this._cardSvcEndpoint;
                // SignatureService maps to the "new" signature field. The older signature endpoint
                // is not reachable through this method.
                case ConnectorServiceTypes.SignatureService:
                    return this._newSignatureSvcEndpoint;
                case ConnectorServiceTypes.AuthSignatureService:
                    return this._authSignatureSvcEndpoint;
                case ConnectorServiceTypes.CertificateService:
                    return this._certificateSvcEndpoint;
                case ConnectorServiceTypes.PHRManagementService:
                    return this._phrManagementSvcEndpoint;
                case ConnectorServiceTypes.PHRService:
                    return this._phrSvcEndpoint;
                case ConnectorServiceTypes.NFDService:
                    return this._nfdSvcEndpoint;
                case ConnectorServiceTypes.DPEService:
                    return this._dpeSvcEndpoint;
                default:
                    return null;
            }
        }
    }
}
