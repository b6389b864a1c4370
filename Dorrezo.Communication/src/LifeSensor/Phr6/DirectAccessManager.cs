using System;
using System.Collections.Generic;
using System.Security;
using System.Text;
using System.Xml;
using Dorrezo.Communication.Connector;
using Dorrezo.Communication.Sdk;
using Document = Dorrezo.Communication.Data.Document;

namespace Dorrezo.Communication.LifeSensor.Phr6
{
    /// <summary>
    /// Sends one health record command (e.g. "document_create") to the connector through
    /// DirectConnectorAccess and keeps the XML reply. The command's own XML goes into InnerXml, its
    /// attributes into CommandAttributes; documents in BinaryRequest travel base64 encoded in the
    /// mime parts "upload-document0001", "upload-document0002" … that the command XML names.
    /// </summary>
    internal class DirectAccessManager
    {
        private readonly DorrezoPlatformConnection _PlatformConnection;
        private readonly HealthRecord _HealthRecord;
        private readonly Dictionary<string, string> _CommandAttributes = new Dictionary<string, string>();
        private readonly List<Document> _BinaryRequest = new List<Document>();
        private bool _SendUserMapping = true;
        private XmlDocument _XmlResponse;

        /// <summary>
        /// A command on a health record; its user mapping goes with the request unless
        /// SendUserMapping is turned off.
        /// </summary>
        public DirectAccessManager(HealthRecord healthRecord)
        {
            if (healthRecord == null)
                throw new ArgumentNullException("healthRecord");
            _HealthRecord = healthRecord;
            _PlatformConnection = healthRecord._PlatformConnection;
        }

        /// <summary>
        /// A command of the health record service, on no particular record.
        /// </summary>
        public DirectAccessManager(HealthRecordService service)
        {
            if (service == null)
                throw new ArgumentNullException("service");
            _PlatformConnection = service._PlatformConnection;
        }

        public string Command { get; set; }

        public string InnerXml { get; set; }

        public bool SendUserMapping
        {
            get { return _SendUserMapping; }
            set { _SendUserMapping = value; }
        }

        public Dictionary<string, string> CommandAttributes
        {
            get { return _CommandAttributes; }
        }

        public List<Document> BinaryRequest
        {
            get { return _BinaryRequest; }
        }

        /// <summary>
        /// The connector's reply to the last Execute; null when there was none or it was no XML.
        /// </summary>
        public XmlDocument XmlResponse
        {
            get { return _XmlResponse; }
        }

        public void Execute()
        {
            DirectConnectorAccess access = new DirectConnectorAccess(_PlatformConnection);
            access.CommandId = Command;
            foreach (KeyValuePair<string, string> attribute in _CommandAttributes)
            {
                access.CommandAttribute[attribute.Key] = SecurityElement.Escape(attribute.Value);
            }

            UserMapping mapping = _HealthRecord != null ? _HealthRecord.Identifier as UserMapping : null;
            if (_SendUserMapping && mapping != null)
            {
                access.ContextAttribute["usermapping-root"] = SecurityElement.Escape(mapping.Root);
                access.ContextAttribute["usermapping-identifier"] = SecurityElement.Escape(mapping.Id);
            }

            StringBuilder inner = new StringBuilder(InnerXml ?? string.Empty);
            for (int i = 0; i < _BinaryRequest.Count; i++)
            {
                byte[] data = _BinaryRequest[i].BinaryData ?? new byte[0];
                inner.Append("<mimepart name=\"upload-document" + (i + 1).ToString("0000") + "\" encoding=\"base64\">");
                inner.Append(Convert.ToBase64String(data));
                inner.Append("</mimepart>\r\n");
            }
            access.InnerXml = inner.ToString();

            access.Execute();
            _XmlResponse = access.XmlResponse;
        }
    }
}
