using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using System.Resources;

using CyriVik;

using Dorrezo.Common;
using Dorrezo.Communication;
using Dorrezo.Evlerio.Services.Communication.TelematicsSdk.SdkWrapper.Sdku;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsSdk.SdkWrapper.SdkTest
{
    /// <summary>
    /// Implements configuration for the SDK wrapper.
    /// This essentially gives Type-Safe access to the Dictionary values inside the SdkuConfugration
    /// </summary>
    public partial class SdkTestConfiguration : Dorrezo.Communication.IConfiguration
    {

        /// <summary>
        /// Flags used in afclient.log
        /// </summary>

        #region sdkconfigensuredefaults

        private const string _Config_logger_flags = "logger.flags";

        private const string default_config_logger_flags = "0";


        #endregion


        /// <summary>
        /// Logfile location
        /// </summary>

        #region sdkconfigensurelogfile
        private const string config_logger_file = "logger.file";

        /// <summary>
        /// Default SDK connector type.
        /// </summary>
        /// <remarks>
        /// This constant is taken from integration agent configuration, tag "ServerProtocol"
        /// </remarks>
        #endregion

        #region sdkconfigensureprotocol

        private const string config_transport_protocol = "transport.protocol";

        private const string default_config_transport_protocol = "https://";

        #endregion

        /// <summary>
        /// Default SDK connector hostname
        /// </summary>
        /// <remarks>
        /// This constant is taken from integration agent configuration, tag "ServerHost"
        /// </remarks>

        #region sdkconfigensureconnector hostname

        private const string config_transport_server_name = "transport.server.name";

        private const string default_config_transport_server_name = "127.0.0.1";

        /// <summary>
        /// Directory of the afclient.log
        /// </summary>

        #endregion

        #region sdkconfigensurelog path

        private const string config_transport_log_path = "transport.log.path";

        #endregion

        /// <summary>
        /// Connector proxy host parameter
        /// </summary>

        #region sdkconfigensureproxyhost

        private const string config_transport_proxy_host = "transport.proxy.host";

        #endregion

        /// <summary>
        /// Connector proxy port parameter
        /// </summary>

        #region sdkconfigensureproxyport

        private const string config_transport_proxy_port = "transport.proxy.port";

        #endregion

        /// <summary>
        /// Proxy username. If not needed leave blank.
        /// </summary>

        #region sdkconfigensureproxyusername

        private const string config_transport_proxy_username = "transport.proxy.username";

        #endregion

        /// <summary>
        /// Proxy password. If not needed leave blank.
        /// </summary>

        #region sdkconfigurationproxypassword

        private const string config_transport_proxy_password = "transport.proxy.password";

        /// <summary>
        /// Configuration parameter name for proxy authentication type
        /// </summary>

        #endregion

        #region sdkconfigensureproxyauthtype

        private const string config_transport_proxy_authentication = "transport.proxy.authentification";
        #endregion

        /// <summary>
        /// Default XML-Encoding
        /// </summary>

        #region sdkconfigensureencoding

        private const string config_xml_encoding = "xml.encoding";

        private const string default_config_xml_encoding = "UTF-8";

        #endregion

        private static IFormatProvider _ConfigurationFileCulture = CultureInfo.InvariantCulture;

        /// <summary>
        /// Default workplace ID for accessing LifeSensor
        /// </summary>

        #region sdkconfigensureworkplaceid

        private const string config_application_workplaceid = "application.workplaceid";

        private const string default_config_application_workplaceid = "0";

        #endregion

        /// <summary>
        /// Default root id for accessing LifeSensor
        /// </summary>
        /// <remarks>
        /// This ID points to the root node on LifeSensor, see documentation
        /// </remarks>

        #region sdkconfigensurelsrooid

        private const string config_application_lifesensor_rootid = "application.lifesensor.rootid";

        private const string default_config_application_lifesensor_rootid = "DORREZO_INSURANTS";

        #endregion

        #region sdkconfigensurephr7rootid
        private const string config_application_lifesensor_phr7_rootid = "application.lifesensor.soap.rootid";

        private const String default_config_application_lifesensor_phr7_rootid = "CERTIFICATE-OWNER-ID";
        #endregion

        #region sdkconfigensureglobalrootid

        private const string config_application_lifesensor_globalrootid = "application.lifesensor.globalrootid";

        private const string default_config_application_lifesensor_globalrootid = "lifesensor";

        #endregion

        /// <summary>
        /// The stylesheet that is used in the rendering process of the secure document display
        /// The stylesheet must be referenced to the config file like <add key="signature.xsl" value="mystylesheet.xsl" />
        /// </summary>
        #region sdkconfigsignaturexslt
        private static string config_signature_xsl = "signature.xsl";

        private static string default_config_signature_xsl = "eRezept_xHTML.xsl";

        #endregion

        /// <summary>
        /// URL of the secure document viewer. Default: https://127.0.0.1:3496/https-security-layer-request
        /// The URL must be referenced to the config file like <add key="signature.trusted.viewer.url" value="http://127.0.0.1:3496/https-securitiy-layer-request" />
        /// </summary>
        #region sdkconfigsignaturetrustedviewerurl

        private static string config_signature_trusted_viewer_url = "signature.trusted.viewer.url";

        private static string default_config_signature_trusted_viewer_url = "https://127.0.0.1:3496/https-security-layer-request";

        #endregion

        /// <summary>
        /// This parameter specifies where the SDK's local LifeSensor 
        /// login/securitymgmt service is reachable.
        /// </summary>
        /// 

        #region sdkconfigenslslsecmgrurl

        private static string config_ls_url_login = "ls.url.login";

        private static string default_config_ls_url_login = "https://webapi.phr-record.example/webservice/services/SessionManagement";

        /// <summary>
        ///  This parameter specifies where the SDK's local LifeSensor application 
        ///  service is reachable.
        /// </summary>

        #endregion

        #region sdkconfigenslslappurl

        private static string config_ls_url_applications = "ls.url.applications";

        private static string default_config_ls_url_applications = "https://record.phr-record.example/webapi/controller";

        #endregion

        /// <summary>
        /// Interface language for the SDK
        /// </summary>

        #region sdkconfigensurelang

        private static string config_utils_lang = "utils.lang";

        private static string default_config_utils_lang = "DE";

        #endregion

        /// <summary>
        /// Protocol flag to use.
        /// </summary>
        /// <note>
        /// - webapi-xml is parsed through XML telematics
        /// - soap is being parsed through HTML soap telematics.
        /// </note>
        #region sdkconfigensurels protocol

        private static string config_ls_protocol = "ls.protocol";

        private static string default_config_ls_protocol_phr6 = "webapi-xml";

        private static string default_config_ls_protocol_phr7 = "soap";

        #endregion
        #region SdkConfigEnsureConfiguration

        /// <summary>
        /// Default Connector type
        /// </summary>

        private static string config_transport_server_type = "transport.server.type";

        private static string default_config_transport_server_type = "";

        /// <summary>
        /// Default Reader type
        /// </summary>

        private static string config_mktplus_readertype = "mktplus.readertype";

        private static string default_config_mktplus_readertype = "";

        /// <summary>
        /// Default interface type
        /// </summary>

        private static string config_mktplus_interface_type = "mktplus.interface.type";

        private static string default_config_mktplus_interface_type = "";

        /// <summary>
        /// Default card terminal ID
        /// </summary>

        private static string config_mktplus_interface_ct = "mktplus.interface.ct";

        private static string default_config_mktplus_interface_ct = "";

        /// <summary>
        /// Default COM Port ID
        /// </summary>

        private static string config_mktplus_interface_port = "mktplus.interface.port";

        private static string default_config_mktplus_interface_port = "";

        /// <summary>
        /// Default Bit rate speed
        /// </summary>

        private static string config_mktplus_interface_speed = "mktplus.interface.speed";

        private static string default_config_mktplus_interface_speed = "";

        #endregion
        /// <summary>
        /// The actual configuration values gets stored in the config property
        /// This lets SdkTestConfiguration return default configuration settings
        /// if the configuration for different SDK objects does not contain 
        /// all the necessary keys.
        /// </summary>

        #region SdkConfigMembers

        private Dictionary<string, string> config = new Dictionary<string, string>();

        #endregion

        #region SdkTestConfigurationPublicInterface

        /// <summary>
        /// Default constructor
        /// </summary>
        public SdkTestConfiguration() { }

        /// <summary>
        /// Creates a configuration class with default values
        /// </summary>
        /// <param name="defaultvalues">defaultvalues flag must be true to use default constructor</param>
        public SdkTestConfiguration(bool defaultvalues)
        {
            // Defaults are filled only for true. With false or the parameterless constructor the
            // dictionary stays empty, and every getter except LifeSensorProtocol and
            // LifeSensorVersion throws KeyNotFoundException until its key is set.
            if (defaultvalues == true)
                SetDefaultConfig();
        }

        /// <summary>
        /// Specifies the LifeSensor protocol which is going to be used.
        /// Option are "soap" or "webapi-xml"
        /// </summary>
        public string LifeSensorProtocol
        {
            get
            {
                // Unlike the other getters, this one falls back to "soap" when the key is absent,
                // so an empty configuration reports PHR-7.
                if (config.ContainsKey(config_ls_protocol))
                {
                    return config[config_ls_protocol];
                }
                else
                {
                    return default_config_ls_protocol_phr7;
                }
            }
            set
            {
                config[config_ls_protocol] = value;
            }
        }

        /// <summary>
        /// Specifies the PHR Version which is going to be used
        /// PHR-6 or PHR-7 is supported
        /// </summary>
        public int LifeSensorVersion
        {
            get
            {
                // Only the exact string "soap" gives version 7. Any other stored protocol, such as
                // "webapi-xml", "SOAP" or an unknown value, gives 6, because Equals here is
                // ordinal and case-sensitive.
                if (LifeSensorProtocol.Equals(default_config_ls_protocol_phr7))
                {
                    return 7;
                }
                else
                {
                    return 6;
                }
            }
            set
            {
                // Every value other than 7 selects "webapi-xml", so 5 and 8 both behave as PHR-6.
                if (value == 7)
                {
                    LifeSensorProtocol = default_config_ls_protocol_phr7;
                }
                else
                {
                    LifeSensorProtocol = default_config_ls_protocol_phr6;
                }
            }
        }

        /// <summary>
        /// Specifies the LifeSensor log file to use with the Dorrezo.LifesensorSDK
        /// By default, integration agent will use {CSIDLPersonalApplicationData}\tempo.webclient.setup\logs\afclient.log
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
        /// Protocol to be used to address the connector service.
        /// </summary>
        public string ConnectorProtocol
        {
            get { return config[config_transport_protocol]; }
            set { config[config_transport_protocol] = value; }
        }

        /// <summary>
        /// Hostname on which the LifeSensorSDK is supposed to find the connector service.
        /// </summary>
        public string ConnectorHostname
        {
            get { return config[config_transport_server_name]; }
            set { config[config_transport_server_name] = value; }
        }

        /// <summary>
        /// Path to store the integration agents download log
        /// </summary>
        public string TransportLogPath
        {
            get { return config[config_transport_log_path]; }
            set { config[config_transport_log_path] = value; }
        }

        /// <summary>
        /// Language on the LifeSensorSDK's Java-"applet". 
        /// Currently usupported languages are DE, EN 
        /// </summary>
        public string Language
        {
            get { return config[config_utils_lang]; }
            set { config[config_utils_lang] = value; }
        }

        /// <summary>
        /// Workplace id which LifeSensorSDK is supposed to use to log in on LifeSensor's server
        /// </summary>
        public string WorkplaceId
        {
            get { return config[config_application_workplaceid]; }
            set { config[config_application_workplaceid] = value; }
        }

        /// <summary>
        /// Each user, Provider, institution etc have a unique root id. 
        /// This can be used to check if user configuration was seccesfull by using a Platform.FindAccessibleUsers test method
        /// PHR-6:  
        /// PHR-7: Used to assign root node or archives.
        /// </summary>
        public string RootId
        {
            get
            {
                // The key used depends on the current protocol. Set LifeSensorVersion or
                // LifeSensorProtocol before RootId, because switching version afterwards exposes
                // the value stored under the other key.
                if (LifeSensorVersion <= 6)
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
                if (LifeSensorVersion <= 6)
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
        /// This parameter must be ensured as per documentation to ensure correct communication with the LifeSensorSDK
        /// </summary>
        public string GlobalRootId
        {
            get { return config[config_application_lifesensor_globalrootid]; }
            set { config[config_application_lifesensor_globalrootid] = value; }
        }

        /// <summary>
        /// Stylesheet used to render the secure document display.
        /// </summary>
        public string SignatureStylesheet
        {
            get { return config[config_signature_xsl];}
            set { config[config_signature_xsl] = value; }
        }

        public Uri TrustedViewerUrl
        {
            // Throws KeyNotFoundException when the key is unset and UriFormatException when the
            // stored text is not an absolute URI. The same applies to the other Uri properties.
            get { return new Uri(config[config_signature_trusted_viewer_url]); }
            set { config[config_signature_trusted_viewer_url] = value.ToString(); }
        }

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

        public string TransportServerType
        {
            get { return config[config_transport_server_type]; }
            set { config[config_transport_server_type] = value; }
        }

        public string MktplusReadertype
        {
            get { return config[config_mktplus_readertype]; }
            set { config[config_mktplus_readertype] = value; }
        }

        public string MktplusInterfaceType
        {
            get { return config[config_mktplus_interface_type]; }
            set { config[config_mktplus_interface_type] = value; }
        }

        public string MktplusInterfaceCt
        {
            get { return config[config_mktplus_interface_ct]; }
            set { config[config_mktplus_interface_ct] = value; }
        }

        public string MktplusInterfacePort
        {
            get { return config[config_mktplus_interface_port]; }
            set { config[config_mktplus_interface_port] = value; }
        }

        public string MktplusInterfaceSpeed
        {
            get { return config[config_mktplus_interface_speed]; }
            set { config[config_mktplus_interface_speed] = value; }
        }
        #endregion

        #region SdkTestConfigurationPublicServiceMethods

        /// <summary>
        /// Fills the configuration with the DEFAULT SDK configuration that was used in SDK 2.0
        /// Use mainly as a low-level guideline on passing configuration parameters for the LifeSensorSDK
        /// </summary>
        private void SetDefaultConfig()
        {
            // logger.file, transport.log.path and the proxy keys are not filled here, so LogFile
            // and TransportLogPath still throw until they are assigned.
            config[config_application_lifesensor_globalrootid] = default_config_application_lifesensor_globalrootid;

            config[config_application_lifesensor_rootid] = default_config_application_lifesensor_rootid;

            config[config_application_workplaceid] = "0";	// Must always be 0

            config[config_application_lifesensor_phr7_rootid] = default_config_application_lifesensor_phr7_rootid;

            config[config_ls_url_applications] = default_config_ls_url_applications;

            config[config_ls_url_login] = default_config_ls_url_login;

            // With this protocol the defaults select PHR-7, so RootId reads and writes
            // "application.lifesensor.soap.rootid" rather than the PHR-6 root id.
            config[config_ls_protocol] = default_config_ls_protocol_phr7;

            config[config_signature_trusted_viewer_url] = default_config_signature_trusted_viewer_url;

            config[config_signature_xsl] = default_config_signature_xsl;

            config[config_transport_protocol] = default_config_transport_protocol;

            config[config_transport_server_type] = "";

            config[config_mktplus_readertype] = "";
            config[config_mktplus_interface_type] = "";
            config[config_mktplus_interface_ct] = "";
            config[config_mktplus_interface_port] = "";
            config[config_mktplus_interface_speed] = "";

            config[config_transport_server_name] = default_config_transport_server_name;

            config[config_utils_lang] = default_config_utils_lang;

            config[config_xml_encoding] = default_config_xml_encoding;
        }

        /// <summary>
        /// Applies the current configuration to the configuration of the given platfrom.
        /// </summary>
        /// <param name="p"></param>
        internal void Apply(Platform p)
        {
            // Every stored key is copied, including empty strings. The single Apply call comes
            // only after all properties have been set on the platform.
            foreach (string key in config.Keys)
            {
                p.Configuration.setProperty(key, config[key]);
            }
            p.Configuration.Apply();
        }

        #endregion


        #region ICloneable Members


        /// <summary>
        /// Returns a new instance holding its own copy of the configuration values.
        /// </summary>
        /// <returns>The copied object.</returns>
        public object Clone()
        {
            SdkTestConfiguration copy = new SdkTestConfiguration();
            copy.config = new Dictionary<string, string>(config);
            return copy;
        }

        #endregion

        #region Object Members

        /// <summary>
        /// Calculates the hash code for all key/value pairs of the configuration.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            if (config != null)
            {
                int i = 1;
                foreach (string it in config.Keys)
                {
                    i &= it.GetHashCode();
                    if (config[it] != null)
                    {
                        i &= config[it].GetHashCode();
                    }
                }
                return i;
            }
            return 0;
        }

        /// <summary>
        /// Compares the current object equals the <paramref name="obj">provided object</paramref>.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns>True if the objects are equal, otherwise False.</returns>
        public override bool Equals(object obj)
        {
            if (this == obj)
            {
                return true;
            }

            SdkTestConfiguration config_obj = obj as SdkTestConfiguration;

            if (config_obj == null)
            {
                return false;
            }

            // Equal counts plus a lookup of every key make this an exact key-set match. Values are
            // compared with string ==, which is ordinal, and two nulls count as equal.
            if (config.Keys.Count != config_obj.config.Keys.Count)
            {
                return false;
            }

            foreach (string key in config.Keys)
            {
                string other_value;
                if (!config_obj.config.TryGetValue(key, out other_value) || config[key] != other_value)
                {
                    return false;
                }
            }

            return true;
        }

        #endregion
    }
}
