/*
 * Serializes FHIR resource metadata into a meta element: version id, last-update time, source, and
 * one element per profile, security label and tag. Each part is written only when set, in a fixed
 * order, and the whole is returned as a string for embedding elsewhere.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace Dorrezo.Common.FHIR
{
    /// <summary>
    /// Plain holder of metadata values. GetXmlFragment only reads them and changes nothing, so it
    /// can be called repeatedly.
    /// </summary>
    public class FHIRMeta
    {
        public FHIRMeta()
        {

        }

        /// <summary>
        /// Logical id of this artifact
        /// </summary>
        public string Id
        {
            get;
            set;
        }

        /// <summary>
        /// When the resource last changed - e.g. when the version changed
        /// </summary>
        public DateTime? LastUpdated
        {
            get;
            set;
        }

        /// <summary>
        /// Identifies where the resource comes from
        /// </summary>
        public Uri Source
        {
            get;
            set;
        }

        /// <summary>
        /// Profiles this resource claims to conform to. The URL is a reference to StructureDefinition.url
        /// </summary>
        public List<string> Profiles
        {
            get;
            set;
        }

        /// <summary>
        /// Security Labels applied to this resource
        /// </summary>
        public List<string> SecurityLabels
        {
            get;
            set;
        }

        /// <summary>
        /// Tags applied to this resource
        /// </summary>
        public List<string> Tags
        {
            get;
            set;
        }

        /// <summary>
        /// Builds the meta XML in memory. With nothing set, the result is an empty meta element.
        /// </summary>
        public string GetXmlFragment()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                XmlTextWriter xmlWriter = new XmlTextWriter(ms, new UTF8Encoding(false));
                xmlWriter.WriteStartElement("meta");

                if (!string.IsNullOrEmpty(this.Id))
                {
                    // Id is emitted under the element name versionId, not id.
                    xmlWriter.WriteStartElement("versionId");
                    xmlWriter.WriteAttributeString("value", this.Id);
                    xmlWriter.WriteEndElement();
                }

                if (this.LastUpdated.HasValue)
                {
                    xmlWriter.WriteStartElement("lastUpdated");
                    // The K specifier appends the offset for local times, Z for UTC times, and
                    // nothing for times of unspecified kind, so the DateTime kind decides whether
                    // a zone appears. The quoted T keeps the date/time separator literal.
                    xmlWriter.WriteAttributeString("value", this.LastUpdated.Value.ToString("yyyy-MM-dd'T'HH:mm:ssK"));
                    xmlWriter.WriteEndElement();
                }

                if (this.Source != null)
                {
                    xmlWriter.WriteStartElement("source");
                    xmlWriter.WriteAttributeString("value", this.Source.ToString());
                    xmlWriter.WriteEndElement();
                }

                // Null and empty lists are both skipped. Otherwise each string becomes its own
                // profile element in list order, with no de-duplication, so two equal entries
                // produce two elements.
                if (this.Profiles != null && this.Profiles.Count > 0)
                {
                    foreach (string s in Profiles)
                    {
                        xmlWriter.WriteStartElement("profile");
                        xmlWriter.WriteAttributeString("value", s);
                        xmlWriter.WriteEndElement();
                    }
                }

                if (this.SecurityLabels != null && this.SecurityLabels.Count > 0)
                {
                    foreach (string s in SecurityLabels)
                    {
                        // Security labels and tags are written as plain value attributes, the same
                        // shape as profiles.
                        xmlWriter.WriteStartElement("security");
                        xmlWriter.WriteAttributeString("value", s);
                        xmlWriter.WriteEndElement();
                    }
                }

                if (this.Tags != null && this.Tags.Count > 0)
                {
                    foreach (string s in Tags)
                    {
                        xmlWriter.WriteStartElement("tag");
                        xmlWriter.WriteAttributeString("value", s);
                        xmlWriter.WriteEndElement();
                    }
                }
                xmlWriter.WriteEndElement();

                // The writer is flushed before the stream is rewound. It is not closed; the stream
                // is disposed by the using block after ReadToEnd.
                xmlWriter.Flush();
                ms.Seek(0, SeekOrigin.Begin);
                StreamReader sr = new StreamReader(ms);
                return sr.ReadToEnd();
            }
        }
    }
}
