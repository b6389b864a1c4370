/*
 * Assembles a ClinicalDocument from a header and a structured body, each of which renders itself
 * as XML text, then parses the result into an XmlDocument. Every read of Xml, and therefore every
 * ToString call, rebuilds the document from the current Header and Body. XmlDocument instances
 * handed out earlier are not updated. Both parts must be set before Xml is read, either through
 * the OID constructor or through the properties.
 */
using System.Text;
using System.Xml;
using System.IO;
using Dorrezo.Common.Cda;

namespace Dorrezo.Common.Cda
{
    public class CdaDocument_VHitG
    {
        
        #region Members

        private XmlDocument _XmlDocument;
        private CdaHeader _header;
        private CdaStructuredBody _structuredBody;

        #endregion Members

        #region Public

        /// <summary>
        /// Leaves the header and body null; reading Xml before both are set raises a
        /// NullReferenceException in CreateXml.
        /// </summary>
        public CdaDocument_VHitG()
        {
           
        }

        /// <summary>
        /// Passes the same installation identifier to both the header and the body.
        /// </summary>
        public CdaDocument_VHitG(ObjectIdentifier InstallationOid)
        {
            _header = new CdaHeader(InstallationOid);
            _structuredBody = new CdaStructuredBody(InstallationOid);
        }

        #region Public properties

        /// <summary>
        /// Returns a freshly built document on every access, not a cached one.
        /// </summary>
        public XmlDocument Xml
        {
            get
            {
                CreateXml();
                return _XmlDocument;
            }
        }

        public CdaHeader Header
        {
            get
            {
                return _header;
            }
            set
            {
                _header = value;
            }
        }

        public CdaStructuredBody Body
        {
            get
            {
                return _structuredBody;
            }
            set
            {
                _structuredBody = value;
            }
        }

        #endregion Public properties

        #region Public methods


        public override string ToString()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                XmlTextWriter writer = new XmlTextWriter(ms, System.Text.Encoding.UTF8);
                writer.Namespaces = true;
                writer.Formatting = Formatting.Indented;
                writer.WriteStartDocument();
                Xml.WriteContentTo(writer);
                writer.Flush();
                ms.Seek(0, SeekOrigin.Begin);
                StreamReader sr = new StreamReader(ms);
                return sr.ReadToEnd();
            }
            
        }

        #endregion Public methods

        #endregion Public

        #region Private methods

        /// <summary>
        /// Writes the root element and its namespace attributes, copies the header and body text in
        /// unchanged with WriteRaw, and reparses the bytes with LoadXml. The reparse turns the raw
        /// fragments into real nodes under the root and places their unprefixed elements in the
        /// root's default namespace. Fragment text that is not well formed surfaces there as an
        /// XmlException.
        /// </summary>
        private void CreateXml()
        {
            using (MemoryStream ms = new MemoryStream())
            {

                XmlTextWriter writer = new XmlTextWriter(ms, System.Text.Encoding.UTF8);
                writer.WriteStartDocument();

                writer.WriteStartElement("ClinicalDocument");
                writer.WriteAttributeString("xmlns", "urn:hl7-org:v3");
                writer.WriteAttributeString("xmlns:voc", "urn:hl7-org:v3/voc");
                writer.WriteAttributeString("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
                writer.WriteAttributeString("xsi:schemaLocation", "urn:hl7-org:v3 CDA.xsd");

                //Header
                string headerstr = _header.GetXmlFragment();
                // An empty fragment is skipped, so nothing is written for that part.
                if (!string.IsNullOrEmpty(headerstr))
                    writer.WriteRaw(headerstr);

                //Body
                string bodystr = _structuredBody.GetXmlFragment();
                if(!string.IsNullOrEmpty(bodystr))
                    writer.WriteRaw(bodystr);

                writer.WriteEndElement();
                writer.WriteEndDocument();

                writer.Flush();
                // Rewind before reading; otherwise ReadToEnd starts at the end of the stream and
                // returns nothing.
                ms.Seek(0, SeekOrigin.Begin);
                StreamReader sr = new StreamReader(ms);
                _XmlDocument = new XmlDocument();
                _XmlDocument.LoadXml(sr.ReadToEnd());

            }
        }
                 
        #endregion Private methods
         
    }
}
