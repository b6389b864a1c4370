/*
 * Assembles a ClinicalDocument: it writes the root element with its namespace declarations,
 * inserts the header string and then the body string, and loads the result into an XmlDocument.
 * The Xml property rebuilds this document on every read, and ToString reads Xml, so each call
 * serializes the header and body anew.
 */
using System.IO;
using System.Text;
using System.Xml;
using Dorrezo.Common.Cda;

namespace Dorrezo.Common.Cda
{
    public class CdaDocument_eAB
    {
        private XmlDocument _XmlDocument;
        private CdaHeader _header;
        private CdaBody_eAB _body;

        /// <summary>
        /// Leaves Header and Body null; both must be assigned before Xml or ToString is used, or
        /// CreateXml fails on the null reference.
        /// </summary>
        public CdaDocument_eAB()
        {

        }
        public CdaDocument_eAB(ObjectIdentifier InstallationOid)
        {
            _header = new CdaHeader(InstallationOid);
            // The header gets the same templateId root that CdaBody_eAB holds for itself.
            _header.TemplateId = new InstanceIdentifier("", "1.2.276.0.76.10.1020", "templateId");
            _body = new CdaBody_eAB(InstallationOid);
        }
        public XmlDocument Xml
        {
            get
            {
                // Because the document is rebuilt on each read, changes to Header or Body show up,
                // but each read returns a new XmlDocument object.
                CreateXml();
                return _XmlDocument;
            }            
        }
        public CdaHeader Header 
        {
            get { return _header; }
            set { _header = value;  }
        }
        public CdaBody_eAB Body 
        {
            get { return _body; }
            set { _body = value; }
        }

        public override string ToString()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                XmlTextWriter xw = new XmlTextWriter(ms, Encoding.UTF8);
                xw.Namespaces = true;
                xw.Formatting = Formatting.Indented;
                xw.WriteStartDocument();
                // Reading Xml here runs CreateXml again, including the copy written to disk when
                // that folder exists.
                Xml.WriteContentTo(xw);

                xw.Flush();
                ms.Seek(0, SeekOrigin.Begin);
                StreamReader sr = new StreamReader(ms);
                return sr.ReadToEnd();
            }
        }
        private void CreateXml()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                XmlTextWriter xw = new XmlTextWriter(ms, Encoding.UTF8);
                xw.WriteStartDocument();
                xw.WriteStartElement("ClinicalDocument");
                // Namespace declarations are written as ordinary attributes, so once the text is
                // parsed, the unprefixed elements from the fragments fall into the urn:hl7-org:v3
                // default namespace.
                xw.WriteAttributeString("xmlns", "urn:hl7-org:v3");
                xw.WriteAttributeString("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
                xw.WriteAttributeString("xmlns:pharm", "urn:ihe:pharm:medication");
                xw.WriteAttributeString("xsi:schemaLocation", "../schemas/CDA_extended.xsd");

                string m = _header.GetXmlFragment();
                if (!string.IsNullOrEmpty(m))
                    xw.WriteRaw(m);

                string o = _body.GetXmlFragment();
                if (!string.IsNullOrEmpty(o))
                    xw.WriteRaw(o);

                xw.WriteEndElement();
                xw.WriteEndDocument();
                xw.Flush();
                ms.Seek(0, SeekOrigin.Begin);
                StreamReader sr = new StreamReader(ms);
                _XmlDocument = new XmlDocument();
                // LoadXml parses the assembled text, so a malformed header or body fragment
                // surfaces here as an XmlException.
                _XmlDocument.LoadXml(sr.ReadToEnd());

                XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
                xmlWriterSettings.Indent = true;
                xmlWriterSettings.NewLineOnAttributes = true;
                // A copy is written only when this folder exists. It is overwritten on every build
                // and uses UTF-8, matching the document's declaration.
                if (Directory.Exists(@"C:\OBVINOR\"))
                {
                    XmlTextWriter txw = new XmlTextWriter(@"C:\OBVINOR\OwnCDAeAB.xml", Encoding.UTF8);
                    txw.Formatting = Formatting.Indented;
                    txw.Indentation = 4;
                    txw.IndentChar = ' ';
                    _XmlDocument.WriteTo(txw);
                    txw.Flush();
                    txw.Close();
                }
            }
        }
    }
}
