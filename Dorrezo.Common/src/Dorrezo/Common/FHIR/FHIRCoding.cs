using Dorrezo.Common.Util;
using System.IO;
using System.Text;
using System.Xml;

namespace Dorrezo.Common.FHIR
{
    /// <summary>
    /// util class for codings (terms, code systems)
    /// </summary>
    public class FHIRCoding : FHIRElement
    {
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
        /// Code value of the term in the given CodeSystem
        /// </summary>
        public string Code
        {
            get;
            set;
        }

        /// <summary>
        /// Name of xml node to be used, if not
        /// set the default "coding" will be used
        /// </summary>
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// Version of the code system
        /// </summary>
        public string Version
        {
            get;
            set;
        }

        /// <summary>
        /// Visible representation
        /// </summary>
        public string Display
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

                // Name lets the same class emit "valueCoding" inside an extension or another
                // element name inside a parameter; empty falls back to "coding".
                string nodename = string.IsNullOrEmpty(Name) ? "coding" : Name;

                xmlWriter.WriteStartElement(nodename);

                // Extensions are written before every other child, so they always come first in
                // the element, whatever else is set.
                if (!this.Extensions.IsNullOrEmpty())
                {
                    foreach (FHIRExtension exten in this.Extensions)
                    {
                        string one = exten.GetXmlFragment();
                        if (!string.IsNullOrEmpty(one))
                        {
                            // Extension fragments go in raw and unescaped, as the extension builds
                            // its own well-formed XML.
                            xmlWriter.WriteRaw(one);
                        }
                    }
                }

                // The children below are each written only when they have a value, always in the
                // order system, version, code, display; an object with nothing set gives an empty
                // element.
                if (!string.IsNullOrEmpty(System))
                {
                    xmlWriter.WriteStartElement("system");
                    xmlWriter.WriteAttributeString("value", System);
                    xmlWriter.WriteEndElement();
                }

                if (!string.IsNullOrEmpty(Version))
                {
                    xmlWriter.WriteStartElement("version");
                    xmlWriter.WriteAttributeString("value", Version);
                    xmlWriter.WriteEndElement();
                }

                if (!string.IsNullOrEmpty(Code))
                {
                    xmlWriter.WriteStartElement("code");
                    xmlWriter.WriteAttributeString("value", Code);
                    xmlWriter.WriteEndElement();
                }

                if (!string.IsNullOrEmpty(Display))
                {
                    xmlWriter.WriteStartElement("display");
                    xmlWriter.WriteAttributeString("value", Display);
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
