/*
 * Builds a ClinicalDocument from a CdaHeader and a CdaBody_eAU, each of which renders itself as
 * XML text, and parses the result into an XmlDocument. The constructor that takes an installation
 * identifier also replaces the header's template identifier. Every read of Xml rebuilds the
 * document from the current header and body. When a fixed directory exists on the machine, each
 * build also writes an indented copy to a file there, so ToString has that side effect too.
 */
using System.Text;
using System.Xml;
using System.IO;
using Dorrezo.Common.Cda;


namespace Dorrezo.Common.Cda
{
    public class CdaDocument_eAU
    {
        
        #region Members

        private XmlDocument _XmlDocument;

        private CdaHeader _header;
        private CdaBody_eAU _body;       

        #endregion Members

        #region Public

        /// <summary>
        /// Leaves the header and body null; set both before reading Xml, or CreateXml throws a
        /// NullReferenceException.
        /// </summary>
        public CdaDocument_eAU()
        {
           
        }

        public CdaDocument_eAU(ObjectIdentifier InstallationOid)
        {
            _header = new CdaHeader(InstallationOid);
            // Overrides the template identifier that the header constructor set, using an empty
            // first argument and the element name templateId.
            _header.TemplateId = new InstanceIdentifier("", "1.2.276.0.76.10.1025", "templateId");
            _body = new CdaBody_eAU(InstallationOid);
        }

        #region Public properties

        /// <summary>
        /// No caching: each access rebuilds the document and may rewrite the file copy.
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

        public CdaBody_eAU Body
        {
            get
            {
                return _body;
            }
            set
            {
                _body = value;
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
        /// Writes the root element and the raw header and body fragments, then runs LoadXml, so the
        /// fragments become nodes and any malformed text raises an XmlException.
        /// </summary>
        private void CreateXml()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                XmlTextWriter writer = new XmlTextWriter(ms, System.Text.Encoding.UTF8);

                writer.WriteStartDocument();

                //Clinical document 
                writer.WriteStartElement("ClinicalDocument");
                writer.WriteAttributeString("xmlns", "urn:hl7-org:v3");
                writer.WriteAttributeString("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
                // Declaring pharm on the root lets body fragments that use that prefix parse under
                // LoadXml; an undeclared prefix would make the load fail.
                writer.WriteAttributeString("xmlns:pharm", "urn:ihe:pharm:medication");
                writer.WriteAttributeString("xsi:schemaLocation", "../schemas/CDA_extended.xsd");
                
               
                //Header
                string headerstr = _header.GetXmlFragment();
                if (!string.IsNullOrEmpty(headerstr))
                    writer.WriteRaw(headerstr);

                //Body
                string bodystr = _body.GetXmlFragment();
                if (!string.IsNullOrEmpty(bodystr))
                    writer.WriteRaw(bodystr);

                writer.WriteEndElement();
                writer.WriteEndDocument();

                writer.Flush();
                // Rewinds so ReadToEnd sees the bytes just written.
                ms.Seek(0, SeekOrigin.Begin);
                StreamReader sr = new StreamReader(ms);
                _XmlDocument = new XmlDocument();
                _XmlDocument.LoadXml(sr.ReadToEnd());
                System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
                settings.Indent = true;
                settings.NewLineOnAttributes = true;
       
                // A copy is written only when this directory exists, in UTF-8, matching the
                // document's declaration.
                if (System.IO.Directory.Exists("C:\\OBVINOR\\"))
                {
                    // Opening the writer on a file name creates or overwrites the file on each
                    // build. The explicit Close releases the handle before the next access writes
                    // the file again.
                    System.Xml.XmlTextWriter textWriter = new System.Xml.XmlTextWriter("C:\\OBVINOR\\OwnCDAeAU.xml", System.Text.Encoding.UTF8);
                    textWriter.Formatting = Formatting.Indented;
                    textWriter.Indentation = 4;
                    textWriter.IndentChar = ' ';
                    _XmlDocument.WriteTo(textWriter);
                    textWriter.Flush();
                    textWriter.Close();
                }
                
            }
        }

               
        #endregion Private methods

    }
}
