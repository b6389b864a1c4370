/*
 * Produces the structuredBody wrapper of a CDA document: an outer component holding
 * structuredBody, which in turn holds one component with an empty section. The parameterless
 * GetXmlFragment returns that tree as a string written through an XmlTextWriter. The overload
 * taking an XmlDocument builds the same four nested elements as nodes of that document, inside a
 * document fragment.
 */
using System;
using System.IO;
using System.Xml;

namespace Dorrezo.Common.Cda
{
    public class CdaStructuredBody
    {
        private ObjectIdentifier _installationOid;

        /// <summary>
        /// Keeps the given identifier in _installationOid; a null argument is stored as is.
        /// </summary>
        public CdaStructuredBody(ObjectIdentifier InstallationOid)
        {
            _installationOid = InstallationOid;
        }

        public string GetXmlFragment()
        {
            // prepare output buffer 
            using (MemoryStream mStream = new MemoryStream())
            {
                XmlTextWriter writer = new XmlTextWriter(mStream, System.Text.UTF8Encoding.UTF8);

                writer.WriteStartElement("component");

                writer.WriteStartElement("structuredBody");

                writer.WriteStartElement("component");
                // The section is opened and closed with no content, so the writer emits it as an
                // empty element.
                writer.WriteStartElement("section");            
                writer.WriteEndElement();   // section
                writer.WriteEndElement();   // component

                writer.WriteEndElement();   // structuredBody

                writer.WriteEndElement();   // component

                // end of XML fragment
                writer.Flush();

                // put the output buffer into a String and return it            
                mStream.Seek(0, SeekOrigin.Begin);

                // The preceding Flush and the rewind to offset 0 are what let the reader return
                // the whole fragment.
                StreamReader oReader = new StreamReader(mStream);
                return oReader.ReadToEnd();
            }
        }

        /// <summary>
        /// Creates XmlNode for component elements in LDT file.
        /// </summary>
        /// <param name="doc">XmlDocument instance is required to construct XML nodes.</param>
        public System.Xml.XmlNode GetXmlFragment(System.Xml.XmlDocument doc)
        {
            System.Xml.XmlDocumentFragment docFragment;
            docFragment = doc.CreateDocumentFragment();
            // Nodes are linked inside-out: section into the inner component, then into
            // structuredBody, then into this outer component. The result has the same nesting as
            // the string overload.
            System.Xml.XmlNode node = doc.CreateElement("component");

            System.Xml.XmlElement nodeStructBody = doc.CreateElement("structuredBody");
            
            System.Xml.XmlElement nodeBodyComponent = doc.CreateElement("component");

            System.Xml.XmlElement nodeBodySection = doc.CreateElement("section");
            nodeBodyComponent.AppendChild(nodeBodySection);

            nodeStructBody.AppendChild(nodeBodyComponent);
            node.AppendChild(nodeStructBody);
            docFragment.AppendChild(node);
            return (docFragment);
        }
    }
}
