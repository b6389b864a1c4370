/*
 * Builds an XML Request envelope from the context attributes, command attributes and optional
 * inner XML set on this object, then posts it to the connector endpoint named in the platform
 * connection's configuration. Execute first assembles the request text, then logs in with a
 * CyriVik.DirectAccessManagerClass using the fixed SDK access code, sends the request as a POST
 * and tries to parse the reply. Callers fill ApplicationId, CommandId, Version, InnerXml and the
 * two attribute dictionaries before calling Execute, and read XmlResponse afterwards.
 */
using System.Collections.Generic;
using System.Text;
using System.Xml;
using Dorrezo.Communication.Sdk;
using Dorrezo.Common.Diagnostics;

namespace Dorrezo.Communication.Connector
{
    public class DirectConnectorAccess
    {
        static ILog log = LogManager.GetLogger("Dorrezo.Communication.Connector.DirectConnectorAccess");

        const string DorrezoSdkAccessCode = "YOUR-SDK-ACCESS-CODE";
        
        /// <summary>
        /// Its Configuration provides the protocol and host name that Execute joins into the
        /// request target.
        /// </summary>
        internal DorrezoPlatformConnection _PlatformConnection;
        
        private string _ApplicationId;
        
        private string _CommandId;
        
        /// <summary>
        /// Appended directly after the host name to form the target URL.
        /// </summary>
        private const string _ConnectorUrlPath = "/commandman";
        
        /// <summary>
        /// Written only by Execute, which clears it first, so it never holds the reply from an
        /// earlier call.
        /// </summary>
        private XmlDocument _XmlResponse;
        
        private string _InnerXml;
        
        /// <summary>
        /// Each entry becomes one Attribute element inside Context, with the key as its name
        /// attribute and the value as its text.
        /// </summary>
        private Dictionary<string, string> _ContextAttribute = new Dictionary<string, string>();
        
        private Dictionary<string, string> _CommandAttribute = new Dictionary<string, string>();
        
        /// <summary>
        /// Goes only into the Command element's version attribute; the Request root element always
        /// carries version 1.0.
        /// </summary>
        private string _Version = "1.0";
        
        internal DirectConnectorAccess(DorrezoPlatformConnection conn)
        {
            _PlatformConnection = conn;
        }
        
        public string InnerXml
        {
            get { return _InnerXml; }
            set { _InnerXml = value; }
        }
        
        public string CommandId
        {
            get { return _CommandId; }
            set { _CommandId = value; }
        }
        
        public string ApplicationId
        {
            get { return _ApplicationId; }
            set { _ApplicationId = value; }
        }
        
        public string Version
        {
            get { return _Version; }
            set { _Version = value; }
        }
        
        public Dictionary<string, string> ContextAttribute
        {
            get { return _ContextAttribute; }
        }
        
        /// <summary>
        /// Further attributes of the Command element, written after commandId.
        /// </summary>
        public Dictionary<string, string> CommandAttribute
        {
            get { return _CommandAttribute; }
        }
        
        public XmlDocument XmlResponse
        {
            get { return _XmlResponse; }
        }
        
        /// <summary>
        /// Keys, values and property values are concatenated into the markup as they are, and a
        /// null property simply adds nothing between the quotes.
        /// </summary>
        public void Execute()
        {
            string NewLine = System.Environment.NewLine;
            
            System.Text.StringBuilder RequestContext = new System.Text.StringBuilder();
            
            // The version attribute here is fixed and independent of the Version property.
            RequestContext.Append("<Request xmlns=\"http://www.ehealth-vendor.example/ehealth/#\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" version=\"1.0\">" + NewLine);
            RequestContext.Append(" <Context>" + NewLine);
            
            // Context
            foreach (string key in ContextAttribute.Keys)
            {
                RequestContext.Append("  <Attribute name=\"" + key + "\">" + ContextAttribute[key] + "</Attribute>" + NewLine);
            }
            RequestContext.Append(" </Context>" + NewLine);
            
            // Command
            RequestContext.Append(" <Command applicationId=\"" + _ApplicationId + "\" version=\"" + _Version + "\" commandId=\"" + _CommandId + "\"");
            foreach (string key in CommandAttribute.Keys)
            {
                RequestContext.Append(" " + key + "=\"" + CommandAttribute[key] + "\"");
            }
            RequestContext.Append(">" + NewLine);
            // InnerXml is appended verbatim, so it must already be a well-formed fragment of child
            // elements for the Command element.
            if (!string.IsNullOrEmpty(_InnerXml))
            {
                RequestContext.Append(InnerXml);
            }
            RequestContext.Append(" </Command>" + NewLine);
            RequestContext.Append("</Request>" + NewLine);
            
            // The three parts are joined with no separator in between, so ConnectorProtocol has to
            // carry its own delimiter before the host name.
            string target = _PlatformConnection.Configuration.ConnectorProtocol + _PlatformConnection.Configuration.ConnectorHostname + _ConnectorUrlPath;
            log.Info("Accessing " + target);

            CyriVik.DirectAccessManagerClass directAccessManager = new CyriVik.DirectAccessManagerClass();
            CyriVik.Platform locator = new CyriVik.PlatformClass();
            
            // The login has to come before SendGenericRequest, which is passed the same access
            // code.
            directAccessManager.Login(CyriVik.dorrezoLoginType.dorrezoLoginTypeSDK, locator, DorrezoSdkAccessCode, string.Empty, string.Empty);
            
            // The response is logged and read into XmlResponse; an empty or non-XML reply leaves it null.
            string retVal = directAccessManager.SendGenericRequest(DorrezoSdkAccessCode, CyriVik.dorrezoMethod.dorrezoMethod_POST, target, string.Empty, RequestContext.ToString());
            
            log.Debug("RetVal\r\n" + retVal);

            // Cleared before parsing, so an empty reply or one that throws an XmlException leaves
            // XmlResponse null instead of stale.
            _XmlResponse = null;
            if (!string.IsNullOrEmpty(retVal))
            {
                try
                {
                    XmlDocument response = new XmlDocument();
                    response.LoadXml(retVal);
                    _XmlResponse = response;
                }
                catch (XmlException ex)
                {
                    log.Warn("Connector reply is no XML: " + ex.Message);
                }
            }
        }
    }
}
