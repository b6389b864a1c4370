using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace Dorrezo.Common.FHIR
{
    /// <summary>
    /// Embodiment of FHIR Entry
    /// Ref: http://www.hl7.org/fhir/2015Sep/bundle-definitions.html#Bundle.entry
    /// </summary>
    public class FHIREntry : FHIRElement
    {
        /// <summary>
        /// Optional list of links to further information
        /// </summary>
        public List<FHIRLink> Links
        {
            get;
            set;
        }

        /// <summary>
        /// Absolute path/URL. A must if resource is referenced elsewhere in bundle
        /// </summary>
        public Uri FullUrl
        {
            get;
            set;
        }

        /// <summary>
        /// FHIR resource
        /// </summary>
        public FHIRResource Resource
        {
            get;
            set;
        }

        /// <summary>
        /// Generates the fragment for FHIR (XML)
        /// </summary>
        /// <returns></returns>
        public string GetXmlFragment()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                XmlTextWriter xmlWriter = new XmlTextWriter(ms, new UTF8Encoding(false));
                xmlWriter.WriteStartElement("entry");

                // Without a FullUrl the entry is still written, but with no fullUrl child.
                if (FullUrl != null)
                {
                    // FullUrl is a must if resource is referenced anywhere else in the Bundle
                    xmlWriter.WriteStartElement("fullUrl");
                    xmlWriter.WriteAttributeString("value", this.FullUrl.ToString());
                    xmlWriter.WriteEndElement();
                }

                if (Resource != null)
                {
                    // Subclasses of FHIRResource differ here: FHIRBundle gives an empty string,
                    // which is skipped, while FHIRList and FHIRMedication throw.
                    string content = Resource.GetXmlFragment();
                    if (!string.IsNullOrEmpty(content))
                        xmlWriter.WriteRaw(content);
                }

                // With neither a FullUrl nor a Resource this still returns an empty "entry"
                // element rather than null.
                xmlWriter.WriteEndElement();

                xmlWriter.Flush();
                ms.Seek(0, SeekOrigin.Begin);
                StreamReader sr = new StreamReader(ms);
                return sr.ReadToEnd();
            }
        }
    }
}
