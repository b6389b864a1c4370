using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.Globalization;
using Dorrezo.Communication;
using Dorrezo.Common.Diagnostics;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsSdk.SdkWrapper.Sdku
{
    /// <summary>
    /// This class represents the configuration information for the SDK.
    /// </summary>
    public class SdkuConfiguration : IConfiguration
    {
        #region private constant members
        private static readonly ILog log = LogManager.GetLogger("Dorrezo.Communication.Sdk.SdkConfiguration");

        /// <summary>
        /// Configuration constant defining the <c>Logger.ConfigLogFlags</c> setting.
        /// </summary>
        private const string config_logger_flags = @"logger.flags";

        /// <summary>
        /// Configuration constant defining the <c>Logger.ConfigLogFlags</c> default setting.
        /// </summary>
        private const string default_config_logger_flags = @"0";

        /// <summary>
        /// Configuration constant defining the <c>Logger.ConfigLogFileName</c> setting.
        /// </summary>
        private const string config_logger_file = @"logger.file";

        /// <summary>
        /// Configuration constant defining the <c>Connector.ConfigTransportProto</c> setting.
        /// </summary>
        private const string config_transport_protocol = @"transport.protocol";

        /// <summary>
        /// Configuration constant defining the <c>Connector.ConfigTransportProto</c> default setting.
        /// </summary>
        private const string default_config_transport_protocol = @"https://";

        /// <summary>
        /// Configuration constant defining the <c>Connector.ConfigServerName</c> setting.
        /// </summary>
        private const string config_transport_server_name = @"transport.server.name";

        /// <summary>
        /// Configuration constant defining the connector type setting.
        /// </summary>
        private const string config_transport_server_type = @"transport.server.type";

        /// <summary>
        /// Configuration constant defining the <c>Connector.ConfigServerName</c> default setting.
        /// </summary>
        private const string default_config_transport_server_name = @"127.0.0.1";

        /// <summary>
        /// Configuration constant defining the HTTP-logging file name.
        /// </summary>
        private const string config_transport_log_path = @"transport.log.path";

        /// <summary>
        /// Configuration constant defining the proxy hostname setting.
        /// </summary>
        private const string config_transport_proxy_host = @"transport.proxy.host";

        /// <summary>
        /// Configuration constant defining the proxy port setting.
        /// </summary>
        private const string config_transport_proxy_port = @"transport.proxy.port";

        /// <summary>
        /// Configuration constant defining the proxy username setting.
        /// </summary>
        private const string config_transport_proxy_username = @"transport.proxy.username";

        /// <summary>
        /// Configuration constant defining the proxy password setting.
        /// </summary>
        private const string config_transport_proxy_password = @"transport.proxy.password";

        /// <summary>
        /// Configuration constant defining the proxy authentication setting.
        /// </summary>
        private const string config_transport_proxy_authentication = @"transport.proxy.authentification";

        /// <summary>
        /// Configuration constant defining the <c>XML.Encoding</c> setting.
        /// </summary>
        private const string config_xml_encoding = @"xml.encoding";

        /// <summary>
        /// Configuration constant defining the <c>XML.Encoding</c> default setting.
        /// </summary>
        private const string default_config_xml_encoding = @"UTF-8";

        /// <summary>
        /// Configuration constant defining the <c>Application.WorkplaceID</c> setting.
        /// </summary>
        private const string config_application_workplaceid = @"application.workplaceid";

        /// <summary>
        /// Configuration constant defining the <c>Application.WorkplaceID</c> default setting.
        /// </summary>
        private const string default_config_application_workplaceid = @"0";

        /// <summary>
        /// Configuration constant defining the <c>Connector.LifeSensorRootID</c> setting.
        /// </summary>
        private const string config_application_lifesensor_rootid = @"application.lifesensor.rootid";

        /// <summary>
        /// Configuration constant defining the <c>Connector.LifeSensorRootID</c> default setting.
        /// </summary>
        private const string default_config_application_lifesensor_rootid = @"DORREZO_INSURANTS";

        /// <summary>
        /// Neue Konstante wg PHR7!!!
        /// Configuration constant defining the <c>Connector.LifeSensorRootID</c> setting.
        /// </summary>
        private const string config_application_lifesensor_phr7_rootid = @"application.lifesensor.soap.rootid";

        /// <summary>
        /// Neue Konstante wg PHR7!!!
        /// Configuration constant defining the <c>Connector.LifeSensorRootID</c> default setting.
        /// </summary>
        private const string default_config_application_lifesensor_phr7_rootid = @"CERTIFICATE-OWNER-ID";

        /// <summary>
        /// Configuration constant defining the <c>Connector.LifeSensorGlobalRootID</c> setting.
        /// </summary>
        private const string config_application_lifesensor_globalrootid = @"application.lifesensor.globalrootid";

        /// <summary>
        /// Configuration constant defining the <c>Connector.LifeSensorGlobalRootID</c> default setting.
        /// </summary>
        private const string default_config_application_lifesensor_globalrootid = @"lifesensor";

        /// <summary>
        /// Configuration constant defining the <c>Signature.xsl</c> setting.
        /// </summary>
        private const string config_signature_xsl = @"signature.xsl";

        /// <summary>
        /// Configuration constant defining the <c>Signature.xsl</c> default setting.
        /// </summary>
        private const string default_config_signature_xsl = @"eRezept_xHTML.xsl";

        /// <summary>
        /// Configuration constant defining the <c>Signature.Trusted.Viewer.URL</c> setting.
        /// </summary>
        private const string config_signature_trusted_viewer_url = @"signature.trusted.viewer.url";

        /// <summary>
        /// Configuration constant defining the <c>Signature.Trusted.Viewer.URL</c> default setting.
        /// </summary>
        private const string default_config_signature_trusted_viewer_url = @"https://127.0.0.1:3496/https-security-layer-request";

        /// <summary>
        /// Configuration constant defining the <c>Connector.LoginURL</c> setting.
        /// </summary>
        private const string config_ls_url_login = @"ls.url.login";

        /// <summary>
        /// Configuration constant defining the <c>Connector.LoginURL</c> default setting.
        /// </summary>
        private const string default_config_ls_url_login = @"https://login.healthrecord.example/webservice/services/SessionManagement";

        /// <summary>
        /// Configuration constant defining the <c>Connector.LifeSensorAppURL</c> setting.
        /// </summary>
        private const string config_ls_url_applications = @"ls.url.applications";

        /// <summary>
        /// Configuration constant defining the <c>Connector.LifeSensorAppURL</c> default setting.
        /// </summary>
        private const string default_config_ls_url_applications = @"https://record.healthrecord.example/webapi/controller";

        /// <summary>
        /// Configuration constant defining the registration URL setting.
        /// </summary>
        private const string config_ls_url_registration = @"ls.url.registration";

        /// <summary>
        /// Configuration constant defining the <c>Utils.ConfigLanguage</c> setting.
        /// </summary>
        private const string config_utils_lang = @"utils.lang";

        /// <summary>
        ///  Configuration constant defining the <c>Utils.ConfigLanguage</c> default setting.
        /// </summary>
        private const string default_config_utils_lang = @"DE";

        /// <summary>
        /// Configuration constant defining the protocol used by the LifeSensor.
        /// </summary>
        private const string config_ls_protocol = @"ls.protocol";

        /// <summary>
        /// Default value for the used protocol.
        /// </summary>
        private const string default_config_ls_protocol_phr6 = @"webapi-xml";

        /// <summary>
        /// Default value for the used protocol.
        /// </summary>
        private const string default_config_ls_protocol_phr7 = @"soap";

        /// <summary>
        /// Configuration constant defining the connector type
        /// </summary>
        private const string default_config_transport_server_type = @"";

        /// <summary>
        /// Configuration constant defining the reader type
        /// </summary>
        private const string config_mktplus_readertype = @"mktplus.readertype";

        /// <summary>
        /// Configuration constant defining the reader type
        /// </summary>
        private const string default_config_mktplus_readertype = @"";

        /// <summary>
        /// Configuration constant defining the interface type
        /// </summary>
        private const string config_mktplus_interface_type = @"mktplus.interface.type";

        /// <summary>
        /// Configuration constant defining the interface type
        /// </summary>
        private const string default_config_mktplus_interface_type = @"";

        /// <summary>
        /// Configuration constant defining the ct parameter
        /// </summary>
        private const string config_mktplus_interface_ct = @"mktplus.interface.ct";

        /// <summary>
        /// Configuration constant defining the ct parameter
        /// </summary>
        private const string default_config_mktplus_interface_ct = @"";

        /// <summary>
        /// Configuration constant defining the term port
        /// </summary>
        private const string config_mktplus_interface_port = @"mktplus.interface.port";

        /// <summary>
        /// Configuration constant defining the term port
        /// </summary>
        private const string default_config_mktplus_interface_port = @"";

        /// <summary>
        /// Configuration constant defining the term speed
        /// </summary>
        private const string config_mktplus_interface_speed = @"mktplus.interface.speed";

        /// <summary>
        /// Configuration constant defining the term speed
        /// </summary>
        private const string default_config_mktplus_interface_speed = @"";

        /// <summary>
        /// Numbers written to and read from the dictionary use the invariant culture, so the stored
        /// strings round-trip regardless of the machine's regional settings.
        /// </summary>
        private static readonly IFormatProvider _ConfigurationFileCulture = CultureInfo.InvariantCulture;
        #endregion

        #region public members

        /// <summary>
        /// Child nodes of <c>SdkConfiguration</c>.
        /// </summary>
        public Dictionary<string, string> config = new Dictionary<string, string>();

        #endregion

        #region constructors
        /// <summary>
        /// Constructor of SdkConfiguration.
        /// </summary>
        public SdkuConfiguration()
        {
        }

        /// <summary>
        /// If "defaultvalues" is true, the config file is filled with default values
        /// </summary>
        /// <param name="defaultvalues"></param>
        public SdkuConfiguration(bool defaultvalues)
        {
            // With false, or through the parameterless constructor, the dictionary stays empty.
            // Every getter that indexes config directly then throws KeyNotFoundException; only
            // LifeSensorProtocol and ProxyHost tolerate missing keys.
            if (defaultvalues)
            {
                SetDefaultConfig();
            }
        }
        #endregion

        #region public properties
        /// <summary>
        /// Eine bewusst öffenliche Property wird benötigt, hier gibts keine Managed-/Unmanaged-Switching.
        /// </summary>
        public string LifeSensorProtocol
        {
            // Unlike the other properties, this getter tolerates a missing key and falls back to
            // the version 7 protocol.
            get {
                if (config.ContainsKey(config_ls_protocol)) {
                    return config[config_ls_protocol];
                }
                return default_config_ls_protocol_phr7;
            }
            set { config[config_ls_protocol] = value; }
        }

        /// <summary>
        /// Starts at 0 and is not kept in the config dictionary. Until it is set, RootId uses the
        /// version 6 key, and Equals and GetHashCode ignore it.
        /// </summary>
        private int _LifeSensorVersion;
        /// <summary>
        /// Which LifeSensor version to connect to
        /// </summary>
        public int LifeSensorVersion
        {
            get { return this._LifeSensorVersion; }
            // Setting the version always overwrites the stored protocol. Version 7 or above stores
            // "soap", and anything lower (including 0 or negatives) stores "webapi-xml". Assigning
            // LifeSensorProtocol before LifeSensorVersion therefore loses the explicit protocol,
            // so set the version first.
            set {
                this._LifeSensorVersion = value;

                if (value >= 7)
                {
                    this.LifeSensorProtocol = default_config_ls_protocol_phr7;
                }
                else
                {
                    this.LifeSensorProtocol = default_config_ls_protocol_phr6;
                }
            }
        }

        /// <summary>
        /// Defines the data of the log of the network traffic. 
        /// </summary>
        public Dorrezo.Communication.Sdk.SdkLogConfig LogConfig
        {
            get
            {
                // The logger flags key is never written by SetDefaultConfig, so reading LogConfig
                // before assigning it throws KeyNotFoundException. A stored value that is not an
                // integer throws FormatException. The parsed number is cast straight to
                // SdkLogConfig without checking that it names a defined flag.
                return (Dorrezo.Communication.Sdk.SdkLogConfig)Int32.Parse(config[config_logger_flags], _ConfigurationFileCulture);
            }
            set
            {
                // Stored as the decimal integer value of the flags, for example "0" for no flags,
                // which the getter parses back with the same culture.
                config[config_logger_flags] = ((int)value).ToString(_ConfigurationFileCulture);
            }
        }

        /// <summary>
        /// A full qualified path for a file to use for logging the network traffic.  
        /// </summary>
        public string LogFile
        {
            get { return config[config_logger_file]; }
            set { config[config_logger_file] = value; }
        }

        /// <summary>
        /// The URI of the Connector; normally https://localhost. Leave this entry empty if your connector is
        /// set to read-only-mode.
        /// </summary>
        public string ConnectorProtocol
        {
            get { return config[config_transport_protocol]; }
            set { config[config_transport_protocol] = value; }
        }

        /// <summary>
        /// The server name or IP-address of the connector 
        /// </summary>
        public string ConnectorHostname
        {
            get { return config[config_transport_server_name]; }
            set { config[config_transport_server_name] = value; }
        }

        /// <summary>
        /// The type of the connect (heilberufeausweis, lifesensor)
        /// </summary>
        public string ConnectorType
        {
            get { return config[config_transport_server_type]; }
            set { config[config_transport_server_type] = value; }
        }

        /// <summary>
        /// Defines the network transport log file. 
        /// </summary>
        public string TransportLogPath
        {
            get { return config[config_transport_log_path]; }
            set { config[config_transport_log_path] = value; }
        }

        /// <summary>
        /// Urver the hood a proxy-address were created by the proxy-host and -port-information
        /// </summary>
        public WebProxy ProxyHost
        {
            get
            {
                WebProxy proxy = null;

                // A proxy is built only when both host and port are present; otherwise null is
                // returned, meaning no proxy. A host without a port, or a port without a host, is
                // silently ignored.
                if (config.ContainsKey(config_transport_proxy_host) && config.ContainsKey(config_transport_proxy_port))
                {
                    // UriBuilder defaults the scheme, so only host and port from the config reach
                    // the proxy address. Example: host "proxy" and port "8080" give an address on
                    // port 8080 of that host.
                    UriBuilder ub = new UriBuilder();

                    ub.Host = config[config_transport_proxy_host];
                    // Parsed with the invariant culture. A non-numeric or out-of-range port throws
                    // here on every read of ProxyHost.
                    ub.Port = Int32.Parse(config[config_transport_proxy_port], _ConfigurationFileCulture);

                    proxy = new WebProxy();
                    proxy.Address = ub.Uri;

                    // Proxy-Authentifizierung gefordert? Untersuche this.ProxyConnector auf username/password...
                    if (config.ContainsKey(config_transport_proxy_username) && config.ContainsKey(config_transport_proxy_password))
                    {
                        proxy.Credentials = new NetworkCredential(config[config_transport_proxy_username.ToString()],
                            config[config_transport_proxy_password.ToString()]);
                    }
                }

                return proxy;
            }
            set
            {
                WebProxy proxy = value;

                // Assigning null leaves any stored proxy entries untouched, so it does not turn
                // the proxy off. Likewise, a proxy without NetworkCredential credentials keeps
                // previously stored username and password keys, and the getter will attach them
                // again.
                if (proxy != null)
                {
                    // Address must be non-null here, or this throws NullReferenceException. The
                    // port is stored as an invariant-culture string so the getter can parse it
                    // back.
                    config[config_transport_proxy_host] = proxy.Address.Host;
                    config[config_transport_proxy_port] = proxy.Address.Port.ToString(_ConfigurationFileCulture);

                    if (proxy.Credentials != null && proxy.Credentials is NetworkCredential)
                    {
                        NetworkCredential nc = (NetworkCredential)proxy.Credentials;

                        config[config_transport_proxy_authentication] = "1";
                        config[config_transport_proxy_username] = nc.UserName;
                        config[config_transport_proxy_password] = nc.Password;
                    }
                }
            }
        }

        /// <summary>
        /// Language of client library results (e.g. error messages) 
        /// </summary>
        public string Language
        {
            get { return config[config_utils_lang]; }
            set { config[config_utils_lang] = value; }
        }

        #region lifesensor specific properties
        /// <summary>
        /// Default workplace id, e.g. "Arbeitsplatz_des_Arztes"
        /// </summary>
        public string WorkplaceId
        {
            get { return config[config_application_workplaceid]; }
            set { config[config_application_workplaceid] = value; }
        }

        /// <summary>
        /// The Id of the data owner
        /// </summary>
        public string RootId
        {
            get
            {
                // The key depends on the current version. 6 or lower uses the older root id key,
                // and 7 or above uses the soap root id key. Change LifeSensorVersion before
                // reading or writing RootId. A value written under one version stays under its key
                // and is not visible after switching.
                if (this.LifeSensorVersion <= 6)
                {
                    return config[config_application_lifesensor_rootid];
                }
                else
                {
                    return config[config_application_lifesensor_phr7_rootid];
                }
            }
            set
            {
                if (this.LifeSensorVersion <= 6)
                {
                    config[config_application_lifesensor_rootid] = value;
                }
                else
                {
                    config[config_application_lifesensor_phr7_rootid] = value;
                }
            }
        }

        /// <summary>
        /// The global root id (auniform for the manufacturer). 
        /// </summary>
        public string GlobalRootId
        {
            get { return config[config_application_lifesensor_globalrootid]; }
            set { config[config_application_lifesensor_globalrootid] = value; }
        }
        #endregion
        #region methods for digital signature

        /// <summary>
        /// The full name of the stylesheet used for digital signature
        /// </summary>
        public string SignatureStylesheet
        {
            get { return config[config_signature_xsl]; }
            set { config[config_signature_xsl] = value; }
        }

        /// <summary>
        /// The trusted viewer url to be used for signing documents (
        /// only for ECO Signo Adapter integration)
        /// </summary>
        public Uri TrustedViewerUrl
        {
            // Throws if the key is missing or the stored string is not an absolute URI. The same
            // applies to the other Uri getters below.
            get { return new Uri(config[config_signature_trusted_viewer_url]); }
            set { config[config_signature_trusted_viewer_url] = value.ToString(); }
        }
        #endregion

        #region methods for lifesensor
        /// <summary>
        /// The URL of the login web service interface of LifeSensor.
        /// If my personal<c>Connector.ConnectorType</c> is set to 'connector.LifeSensor',
        /// this entry must be set. In DMP, the Telematics-Client does a login using this URL
        /// </summary>
        public Uri LifeSensorLoginUrl
        {
            get { return new Uri(config[config_ls_url_login]); }
            set { config[config_ls_url_login] = value.ToString(); }
        }

        /// <summary>
        /// The base URL of the middleware's web API.
        /// This URL is used to do all changes of the user's health record.
        /// </summary>
        public Uri LifeSensorAppUrl
        {
            get { return new Uri(config[config_ls_url_applications]); }
            set { config[config_ls_url_applications] = value.ToString(); }
        }

        /// <summary>
        /// The base URL of the middleware's web API.
        /// This URL is only used for subscribing an e-mail address.
        /// </summary>
        public Uri LifeSensorRegistrationUrl
        {
            // There is no default for this key, so it must be assigned before it is read.
            get { return new Uri(config[config_ls_url_registration]); }
            set { config[config_ls_url_registration] = value.ToString(); }
        }
        #endregion

        #region lifesensor specific properties
        /// <summary>
        /// Type of lifesensor or HBA-Connector
        /// </summary>
        public string TransportServerType
        {
            get { return config[config_transport_server_type]; }
            set { config[config_transport_server_type] = value; }
        }
        #endregion

        #region mktplus specific properties
        /// <summary>
        /// Reader type of mktplus connector
        /// </summary>
        public string MktplusReadertype
        {
            get { return config[config_mktplus_readertype]; }
            set { config[config_mktplus_readertype] = value; }
        }

        /// <summary>
        /// type of mktplus interface
        /// </summary>
        public string MktplusInterfaceType
        {
            get { return config[config_mktplus_interface_type]; }
            set { config[config_mktplus_interface_type] = value; }
        }

        /// <summary>
        /// ct-parameter of mktplus connector
        /// </summary>
        public string MktplusInterfaceCt
        {
            get { return config[config_mktplus_interface_ct]; }
            set { config[config_mktplus_interface_ct] = value; }
        }

        /// <summary>
        /// port of mktplus connector
        /// </summary>
        public string MktplusInterfacePort
        {
            get { return config[config_mktplus_interface_port]; }
            set { config[config_mktplus_interface_port] = value; }
        }

        /// <summary>
        /// speed of mktplus connector
        /// </summary>
        public string MktplusInterfaceSpeed
        {
            get { return config[config_mktplus_interface_speed]; }
            set { config[config_mktplus_interface_speed] = value; }
        }
        #endregion
        #endregion

        /// <summary>
        /// Fills only the keys the application needs. Logger flags, logger file, transport log
        /// path, server type, registration URL and all proxy keys stay absent. Their plain indexer
        /// getters throw until a value is assigned, and ProxyHost returns null.
        /// </summary>
        private void SetDefaultConfig()
        {
            //can not be null, normally provided by app.config
            config[config_application_lifesensor_globalrootid] = default_config_application_lifesensor_globalrootid;
            // Both root id keys are filled so RootId works for either LifeSensorVersion without
            // further setup.
            config[config_application_lifesensor_rootid] = default_config_application_lifesensor_rootid;
            config[config_application_workplaceid] = default_config_application_workplaceid;
            config[config_application_lifesensor_phr7_rootid] = default_config_application_lifesensor_phr7_rootid;
            config[config_ls_url_applications] = default_config_ls_url_applications;
            config[config_ls_url_login] = default_config_ls_url_login;
            // Matches the fallback of the LifeSensorProtocol getter, so an empty or defaulted
            // config reports the same protocol.
            config[config_ls_protocol] = default_config_ls_protocol_phr7;
            config[config_signature_trusted_viewer_url] = default_config_signature_trusted_viewer_url;
            config[config_signature_xsl] = default_config_signature_xsl;
            config[config_transport_protocol] = default_config_transport_protocol;

            //not needed in this application
            config[config_mktplus_readertype] = "";
            // Empty strings rather than absent keys, so the Mktplus getters return "" instead of
            // throwing.
            config[config_mktplus_interface_type] = "";
            config[config_mktplus_interface_ct] = "";
            config[config_mktplus_interface_port] = "";
            config[config_mktplus_interface_speed] = "";

            //not mandatory
            config[config_transport_server_name] = default_config_transport_server_name;
            config[config_utils_lang] = default_config_utils_lang;
            config[config_xml_encoding] = default_config_xml_encoding;
        }

        #region ICloneable Members

        // Objected not intended to be cloned. On the other hand, deprecation of this class (and in the same time of the Sdk itself)
        // is scheduled soon, so that clone support will not be included.
        public object Clone()
        {
            // Returns the same instance, not a copy. Changes made through the "clone" are visible
            // in the original and in every other holder.
            return this;
        }

        #endregion

        #region overridden methods
        // Support for comparisons
        public override int GetHashCode()
        {
            // Bitwise AND is order-independent, so the dictionary's enumeration order does not
            // affect the result. Configs that are equal under Equals get equal hashes, because
            // their keys and values match.
            if (config != null)
            {
                int hash = 1;
                foreach (string element in config.Keys)
                {
                    // Each AND can only clear bits, so starting at 1 keeps the result at 0 or 1.
                    // Example: if any key's hash is even, the result is 0.
                    hash &= element.GetHashCode();
                    // Null values add nothing to the hash, consistent with Equals treating two
                    // null values as equal.
                    if (config[element] != null)
                    {
                        hash &= config[element].GetHashCode();
                    }
                }

                return hash;
            }
            else
            {
                return 0;
            }
        }

        public override bool Equals(object obj)
        {
            // Reference check first; the same instance is always equal to itself, even while its
            // dictionary changes.
            if (this == obj) return true;
            SdkuConfiguration objAsConfiguration = obj as SdkuConfiguration;
            if (objAsConfiguration == null) return false;
            // With equal counts, finding every key of this config in the other proves that both
            // have the same key set.
            if (config.Keys.Count != objAsConfiguration.config.Keys.Count) return false;

            foreach (string element in config.Keys)
            {
                string otherValue;
                if (!objAsConfiguration.config.TryGetValue(element, out otherValue)) return false;
                // String != compares contents ordinally and case-sensitively, so "DE" and "de"
                // make configs unequal.
                if (config[element] != otherValue) return false;
            }

            return true;
        }
        #endregion
    }
}
