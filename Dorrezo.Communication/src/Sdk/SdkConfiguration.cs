using System;
using System.Collections.Generic;
using Dorrezo.Common.Diagnostics;
using Dorrezo.Communication.Connector;
using Dorrezo.Communication.LifeSensor;
using CyriVik;
using System.Globalization;
using System.Net;


namespace Dorrezo.Communication.Sdk
{
    /// <summary>
    /// Stellt eine Schnittstelle zur konfigurierung der CRESD Platform dar und ist zugleich das Chache für alle SDK Werte.
    /// </summary>
    /// <remarks>
    /// <para>
    /// <b>No cahing policy</b>
    /// <br/>This object will be created one for every request, for extrem performance reasons this object
    /// will chache all values from the referenced SDK.
    /// 
    /// </para>
    /// </remarks>
    public class SdkConfiguration : IConfiguration
    {
        /// <summary>
        /// Each key constant is sent to the SDK verbatim as a property name by Apply, so keys must
        /// match the names the SDK expects. All values are kept as strings.
        /// </summary>
        private const string config_logger_flags = "logger.flags";
        private const string default_config_logger_flags = "0";

        private const string config_logger_file = "logger.file";

        private const string config_transport_protocol = "transport.protocol";
        private const string default_config_transport_protocol = "https://";

        private const string config_transport_server_name = "transport.server.name";
        private const string default_config_transport_server_name = "127.0.0.1";

        private const string config_transport_log_path = "transport.log.path";

        private const string config_transport_proxy_host = "transport.proxy.host";
        private const string config_transport_proxy_port = "transport.proxy.port";
        private const string config_transport_proxy_username = "transport.proxy.username";
        private const string config_transport_proxy_password = "transport.proxy.password";
        private const string config_transport_proxy_authentication = "transport.proxy.authentification";

        private const string config_xml_encoding = "xml.encoding";
        private const string default_config_xml_encoding = "UTF-8";

        private const string config_application_workplaceid = "application.workplaceid";
        private const string default_config_application_workplaceid = "0";

        private const string config_application_lifesensor_rootid = "application.lifesensor.rootid";
        private const string default_config_application_lifesensor_rootid = "DORREZO_INSURANTS";

        private const string config_application_lifesensor_phr7_rootid = "application.lifesensor.soap.rootid";
        private const string default_config_application_lifesensor_phr7_rootid = "CERTIFICATE-OWNER-ID";

        private const string config_application_lifesensor_globalrootid = "application.lifesensor.globalrootid";
        private const string default_config_application_lifesensor_globalrootid = "lifesensor";

        private const string config_signature_xsl = "signature.xsl";
        private const string default_config_signature_xsl = "eRezept_xHTML.xsl";

        private const string config_signature_trusted_viewer_url = "signature.trusted.viewer.url";
        private const string default_config_signature_trusted_viewer_url = "https://127.0.0.1:3496/https-security-layer-request";

        private const string config_ls_url_login = "ls.url.login";
        private const string default_config_ls_url_login = "https://login.healthrecord.example/webservice/services/SessionManagement";

        private const string config_ls_url_applications = "ls.url.applications";

        private const string config_ls_url_registration = "ls.url.registration";
        private const string default_config_ls_url_applications = "https://records.healthrecord.example/webapi/controller";

        private const string config_utils_lang = "utils.lang";
        private const string default_config_utils_lang = "DE";

        /// <summary>
        /// Config-Key Lifesensor Protocol
        /// 
        /// Valid for Phr2, 4 and 6
        /// 
        /// Values for Phr: soap, webapi-xml, http-xml
        /// </summary>
        private const string config_ls_protocol = "ls.protocol";

        private const string default_config_ls_protocol_phr6 = "webapi-xml";

        private const string default_config_ls_protocol_phr7 = "soap";

        private const string config_transport_server_type = "transport.server.type";
        private const string default_config_transport_server_type = ""; // webui

        private const string config_mktplus_readertype = "mktplus.readertype";
        private const string default_config_mktplus_readertype = ""; 

        private const string config_mktplus_interface_type = "mktplus.interface.type";
        private const string default_config_mktplus_interface_type = "";

        private const string config_mktplus_interface_ct = "mktplus.interface.ct";
        private const string default_config_mktplus_interface_ct = "";

        private const string config_mktplus_interface_port = "mktplus.interface.port";
        private const string default_config_mktplus_interface_port = "";

        private const string config_mktplus_interface_speed = "mktplus.interface.speed";
        private const string default_config_mktplus_interface_speed = "";


        /// <summary>
        /// Starts at 0 until set, so RootId reads and writes the version 6 key by default.
        /// </summary>
        private int _LifeSensorVersion;

        /// <summary>
        /// Configuration values keyed by SDK property name
        /// </summary>
        public Dictionary<string, string> config = new Dictionary<string, string>();

        /// <summary>
        /// Constructor without default values
        /// </summary>
        public SdkConfiguration()
        {
        }

        /// <summary>
        /// Standard Constructor. You can set default values of the most used keys on request.
        /// </summary>
        /// <param name="defaultvalues">Set true to get default values</param>
        public SdkConfiguration(bool defaultvalues)
        {

            // Without defaults the dictionary is empty. Every getter that indexes config directly
            // then throws KeyNotFoundException until its key is set.
            if (defaultvalues)
            {
                SetDefaultConfig();
            }

        }

        /// <summary>
        /// Gets or sets the current Phr connection protocol
        /// </summary>
        public string LifeSensorProtocol
        {
            get
            {
                // This is the only string getter with a fallback: an unset protocol reads as
                // "soap" instead of throwing.
                if (config.ContainsKey(config_ls_protocol))
                {
                    return config[config_ls_protocol];
                }
                return default_config_ls_protocol_phr7;
            }
            set
            {
                config[config_ls_protocol] = value;
            }
        }
        /// <summary>
        /// Gets or sets the LifeSensor version as int, that is used by the SdkConfiguration object
        /// </summary>
        public int LifeSensorVersion
        {
            get
            {
                return _LifeSensorVersion;
            }
            set
            {
                _LifeSensorVersion = value;
                // Setting the version overwrites any protocol set before it, so set the version
                // first and a custom protocol afterwards. Example: 7 or higher gives "soap", 6
                // gives "webapi-xml".
                if (value >= 7)
                {
                    this.LifeSensorProtocol =SdkConfiguration.default_config_ls_protocol_phr7;
                }
                else
                {
                    this.LifeSensorProtocol =SdkConfiguration.default_config_ls_protocol_phr6;
                }

            }
        }

        /// <summary>
        /// Gets or sets the current log configuration
        /// </summary>
        public SdkLogConfig LogConfig
        {
            get
            {
                // Parsed with the invariant culture, so "3" maps to flag value 3. The defaults
                // never set this key, so reading it throws until LogConfig has been assigned.
                return (SdkLogConfig)Int32.Parse(config[config_logger_flags], _ConfigurationFileCulture);
            }
            set
            {
                config[config_logger_flags] = ((int)value).ToString(_ConfigurationFileCulture);
            }
        }

        /// <summary>
        /// Gets or sets the current log file used by the LifeSensorPlatform-SDK
        /// </summary>
        public string LogFile
        {
            get
            {
                return config[config_logger_file];
            }
            set
            {
                config[config_logger_file] = value;
            }
        }

        /// <summary>
        /// Gets or sets the current connector protocol
        /// </summary>
        public string ConnectorProtocol
        {
            get
            {
                return config[config_transport_protocol];
            }
            set
            {
                config[config_transport_protocol] = value;
            }
        }
        /// <summary>
        /// Gets or sets the Hostname of the LifeSensor Server
        /// </summary>
        public string ConnectorHostname
        {
            get
            {
                return config[config_transport_server_name];
            }
            set
            {
                config[config_transport_server_name] = value;
            }
        }
        /// <summary>
        /// Log Path for the raw XML transport files
        /// </summary>
        public string TransportLogPath
        {
            get
            {
                return config[config_transport_log_path];
            }
            set
            {
                config[config_transport_log_path] = value;
            }
        }

        /// <summary>
        /// Gets or sets the proxy used for the transport connection
        /// </summary>
        public WebProxy ProxyHost
        {
            get
            {
                WebProxy wp = null;
                // A proxy is built only when both host and port are stored; otherwise null is
                // returned. Credentials are attached only when both username and password are
                // stored.
                if (config.ContainsKey(config_transport_proxy_host) && config.ContainsKey(config_transport_proxy_port))
                {
                    UriBuilder ub = new UriBuilder();
                    ub.Host = config[config_transport_proxy_host];
                    // The port is parsed with the invariant culture. A non-numeric stored port
                    // throws FormatException here.
                    ub.Port = int.Parse(config[config_transport_proxy_port], _ConfigurationFileCulture);
                    wp = new WebProxy();
                    wp.Address = ub.Uri;
                    if (config.ContainsKey(config_transport_proxy_username) && config.ContainsKey(config_transport_proxy_password))
                    {
                        wp.Credentials = new NetworkCredential(config[config_transport_proxy_username], config[config_transport_proxy_password]);
                    }
                }
                return wp;
            }
            set
            {
                WebProxy host = value;
                // Assigning null changes nothing: keys already stored stay in place, because this
                // setter never removes keys.
                if (host != null)
                {
                    config[config_transport_proxy_host] = host.Address.Host;
                    config[config_transport_proxy_port] = host.Address.Port.ToString(_ConfigurationFileCulture);
                    // Only NetworkCredential is stored, together with the authentication flag "1".
                    // Any other credential type leaves the user, password and flag keys as they
                    // were.
                    if (host.Credentials != null && host.Credentials is NetworkCredential)
                    {
                        NetworkCredential credential = (NetworkCredential)host.Credentials;
                        config[config_transport_proxy_authentication] = "1";
                        config[config_transport_proxy_username] = credential.UserName;
                        config[config_transport_proxy_password] = credential.Password;
                    }
                }
            }
        }

        /// <summary>
        /// language setting LifeSensor Platform
        /// 
        /// e.g. DE (default value)
        /// </summary>
        public string Language
        {
            get
            {
                return config[config_utils_lang];
            }
            set
            {
                config[config_utils_lang] = value;
            }
        }


        /// <summary>
        /// Gets or sets the workplace id of the LifeSensorPhr
        /// </summary>
        public string WorkplaceId
        {
            get
            {
                return config[config_application_workplaceid];
            }
            set
            {
                config[config_application_workplaceid] = value;
            }
        }

        /// <summary>
        /// RootID for LifeSensor Insurance Identifier
        /// </summary>
        /// <remarks>
        /// <para>
        /// Dependend of the current LifeSensor Version (see <see cref="SdkConfiguration.LifeSensorVersion"/>) this property
        /// uses different config options, because of differnt XML DTD's
        /// 
        /// <list type="bullet">
        /// <item>LifeSensor &lt;= Version 6 -> request.header.insurance.message_master.header.message_component.message_sub_component.issuer_certificate_id</item>
        /// <item>LifeSensor &gt;= Version 7 -> request.sender.id</item>
        /// </list>
        /// 
        /// </para>
        /// </remarks>
        public string RootId
        {

            get
            {
                // Version 6 and below, including the unset value 0, use the older key; 7 and above
                // use the sender id key. Switching the version changes which stored value this
                // property sees.
                if (LifeSensorVersion <= 6)
                {
                    return config[config_application_lifesensor_rootid];
                }
                return config[config_application_lifesensor_phr7_rootid];
            }
            set
            {
                if (LifeSensorVersion <= 6)
                {
                    config[config_application_lifesensor_rootid] =value;
                }
                else
                {
                    config[config_application_lifesensor_phr7_rootid] = value;
                }
            }
        }

        /// <summary>
        /// GlobalRootId for LifeSensor Insurance Identifier
        /// </summary>
        public string GlobalRootId
        {
            get
            {
                return config[config_application_lifesensor_globalrootid];
            }
            set
            {
                config[config_application_lifesensor_globalrootid] = value;
            }
        }

        /// <summary>
        /// Sets or gets the current XSL file for signing operations
        /// </summary>
        public string SignatureStylesheet
        {
            get
            {
                return config[config_signature_xsl];
            }
            set
            {
                config[config_signature_xsl] = value;
            }
        }

        /// <summary>
        /// URL for the TrustedViewer of the KV-Signaturkarte
        /// </summary>
        public Uri TrustedViewerUrl
        {
            get
            {
                // A new Uri is built on every read. A malformed stored string throws
                // UriFormatException, and a missing key throws KeyNotFoundException.
                return new Uri(config[config_signature_trusted_viewer_url]);
            }
            set
            {
                config[config_signature_trusted_viewer_url] = value.ToString();
            }
        }
        /// <summary>
        /// Login URL of the LifeSensor PHR
        /// </summary>
        public Uri LifeSensorLoginUrl
        {
            get
            {
                return new Uri(config[config_ls_url_login]);
            }
            set
            {
                config[config_ls_url_login] = value.ToString();
            }
        }
        /// <summary>
        /// Application URL of the LifeSensor Phr
        /// </summary>
        public Uri LifeSensorAppUrl
        {
            get
            {
                return new Uri(config[config_ls_url_applications]);
            }
            set
            {
                config[config_ls_url_applications] = value.ToString();
            }
        }
        /// <summary>
        /// Registration URL of the LifeSensor Phr
        /// </summary>
        public Uri LifeSensorRegistrationUrl
        {
            get
            {
                // The registration URL has no default, so this getter throws until the URL has
                // been set.
                return new Uri(config[config_ls_url_registration]);
            }
            set
            {
                config[config_ls_url_registration] = value.ToString();
            }
        }

        /// <summary>
        /// CSDService Connection (Server-To-Server)
        /// 
        /// Empty String or "webui" is the standard Webservice on 
        /// anti corruption server.
        /// 
        /// "csdservice" is Server-To-Server communication interface
        /// </summary>
        public string TransportServerType
        {
            get 
            {
                return config[config_transport_server_type];
            }
            set
            {
                config[config_transport_server_type] = value;
            }
        }

        /// <summary>
        /// MKTPlus interface reader type.
        /// 
        /// Example: "upic5"
        /// </summary>
        public string MktplusReadertype
        {
            get
            {
                return config[config_mktplus_readertype];
            }
            set
            {
                config[config_mktplus_readertype] = value;
            }
        }

        /// <summary>
        /// MKTPlus interface interface type.
        /// 
        /// Example: "elatec"
        /// </summary>
        public string MktplusInterfaceType
        {
            get
            {
                return config[config_mktplus_interface_type];
            }
            set
            {
                config[config_mktplus_interface_type] = value;
            }
        }

        /// <summary>
        /// MKTPlus interface Charging type.
        /// 
        /// Example: "PT002E"
        /// </summary>
        public string MktplusInterfaceCt
        {
            get
            {
                return config[config_mktplus_interface_ct];
            }
            set
            {
                config[config_mktplus_interface_ct] = value;
            }
        }

        /// <summary>
        /// MKTPlus interface port/device name of the interface.
        /// 
        /// Example: "COM1"
        /// </summary>
        public string MktplusInterfacePort
        {
            get
            {
                return config[config_mktplus_interface_port];
            }
            set
            {
                config[config_mktplus_interface_port] = value;
            }
        }

        /// <summary>
        /// MKTPlus interface speed.
        /// </summary>
        public string MktplusInterfaceSpeed
        {
            get
            {
                return config[config_mktplus_interface_speed];
            }
            set
            {
                config[config_mktplus_interface_speed] = value;
            }
        }

        /// <summary>
        /// Writes default configuration values to the internal database
        /// </summary>
        private void SetDefaultConfig()
        {
            // Defaults cover only the keys below. Logger flags, log file, transport log path,
            // proxy, registration URL and server type stay unset, and their getters throw until
            // assigned.
            config[config_application_lifesensor_globalrootid] = default_config_application_lifesensor_globalrootid;
            config[config_application_lifesensor_rootid] = default_config_application_lifesensor_rootid;
            config[config_application_workplaceid] = default_config_application_workplaceid;
            config[config_application_lifesensor_phr7_rootid] = default_config_application_lifesensor_phr7_rootid;
            config[config_ls_url_applications] = default_config_ls_url_applications;
            config[config_ls_url_login] = default_config_ls_url_login;
            // The default protocol is "soap" whatever the version. Assigning LifeSensorVersion
            // afterwards replaces it.
            config[config_ls_protocol] = default_config_ls_protocol_phr7;
            config[config_signature_trusted_viewer_url] = default_config_signature_trusted_viewer_url;
            config[config_signature_xsl] = default_config_signature_xsl;
            config[config_transport_protocol] = default_config_transport_protocol;
            config[config_mktplus_readertype] = default_config_mktplus_readertype;
            config[config_mktplus_interface_type] = default_config_mktplus_interface_type;
            config[config_mktplus_interface_ct] = default_config_mktplus_interface_ct;
            config[config_mktplus_interface_port] = default_config_mktplus_interface_port;
            config[config_mktplus_interface_speed] = default_config_mktplus_interface_speed;
            config[config_transport_server_name] = default_config_transport_server_name;
            config[config_utils_lang] = default_config_utils_lang;
            config[config_xml_encoding] = default_config_xml_encoding;
        }
        /// <summary>
        /// Applies all configuration settings to the referenced SDK
        /// </summary>
        internal void Apply(CyriVik.Platform _Platf)
        {
            // Only keys present in the dictionary are pushed, so any property never set here keeps
            // the SDK's own value. Apply is called once after all properties are set.
            foreach (string key in config.Keys)
            {
                _Platf.Configuration.setProperty(key, config[key]);
            }

            _Platf.Configuration.Apply();
        }

        /// <summary>
        /// Clone database to a new instance
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            SdkConfiguration copy = new SdkConfiguration();
            copy.config = new Dictionary<string, string>(config);
            copy._LifeSensorVersion = _LifeSensorVersion;
            return copy;
        }

        /// <summary>
        /// Returns hash of the configuration
        /// </summary>
        /// <returns>calculated hash</returns>
        public override int GetHashCode()
        {
            if (config != null)
            {
                int result = 1;
                foreach (string key in config.Keys)
                {
                    result = result & key.GetHashCode();

                    if (config[key] != null)
                    {
                        result = result & config[key].GetHashCode();
                    }

                }
                return result;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Compares this instance with an other instance
        /// </summary>
        /// <param name="obj">instance to compare</param>
        /// <returns>true, if equal</returns>
        public override bool Equals(object obj)
        {
            if (this == obj)
            {
                return true;
            }

           
            SdkConfiguration otherConfig = obj as SdkConfiguration;
            if (otherConfig == null) return false;

            // Equal key counts plus a match for every key of this instance means both dictionaries
            // hold the same pairs. Values are compared with ordinal string equality.
            if (this.config.Keys.Count != otherConfig.config.Keys.Count)
            {
                return false;
            }

            foreach (string key in this.config.Keys)
            {
                string otherValue;
                if (!otherConfig.config.TryGetValue(key, out otherValue) || this.config[key] != otherValue)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Logger for this class
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger("Dorrezo.Communication.Sdk.SdkConfiguration");

        /// <summary>
        /// Format Provider for use with SDK files
        /// </summary>
        static IFormatProvider _ConfigurationFileCulture = System.Globalization.CultureInfo.InvariantCulture;


    }


}
