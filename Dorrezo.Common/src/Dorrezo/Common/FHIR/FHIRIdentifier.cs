/*
 * Writes a FHIR Identifier as XML, with optional system and value children inside an element whose
 * name comes from Name. FHIRExtension sets Name to valueIdentifier when it is empty, so one class
 * serves both the plain form and the extension form.
 */
using System.IO;
using System.Text;
using System.Xml;

namespace Dorrezo.Common.FHIR
{
    /// <summary>
    /// utility class for FHIR indentifiers
    /// </summary>
    public class FHIRIdentifier
    {
        /// <summary>
        /// Name for the identifier
        /// </summary>
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// CodeSystem for this coding
        /// e.g. http://snomed.info/sct
        /// </summary>
        public string System
        {
            get;
            set;
        }

        /// <summary>
        /// Value for the identifier
        /// </summary>
        public string Value
        {
            get;
            set;
        }

        /// <summary>
        /// Produce the XMl fragment for this FHIR Object
        /// </summary>
        /// <returns></returns>
        public virtual string GetXmlFragment()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                XmlTextWriter xmlWriter = new XmlTextWriter(ms, new UTF8Encoding(false));

                // This check uses IsNullOrWhiteSpace rather than IsNullOrEmpty, so a Name made
                // only of spaces also falls back to identifier.
                if (string.IsNullOrWhiteSpace(this.Name))
                {
                    xmlWriter.WriteStartElement("identifier");
                }
                else
                {
                    xmlWriter.WriteStartElement(this.Name);
                }

                // An empty System or Value simply omits that child. With both empty, the result is
                // an empty self-closing identifier element.
                if (!string.IsNullOrEmpty(System))
                {
                    xmlWriter.WriteStartElement("system");
                    xmlWriter.WriteAttributeString("value", System);
                    xmlWriter.WriteEndElement();
                }

                // Value is written after system, so the child order is always system, then value.
                if (!string.IsNullOrEmpty(Value))
                {
                    xmlWriter.WriteStartElement("value");
                    xmlWriter.WriteAttributeString("value", Value);
                    xmlWriter.WriteEndElement();
                }

                xmlWriter.WriteEndElement();

                xmlWriter.Flush();
                ms.Seek(0, SeekOrigin.Begin);
                StreamReader sr = new StreamReader(ms);
                return sr.ReadToEnd();
            }
        }
    }
}
