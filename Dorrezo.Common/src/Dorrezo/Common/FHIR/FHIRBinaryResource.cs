/*
 * Serializes a content type and a byte array into a FHIR Binary resource as an XML string, wrapped
 * in a resource element. FHIRParameter embeds the result raw inside its parameter element.
 */
using Dorrezo.Common.Util;
using System;
using System.IO;
using System.Text;
using System.Xml;

namespace Dorrezo.Common.FHIR
{
    /// <summary>
    /// utility class to describe a binary data object in FHIR
    /// </summary>
    public class FHIRBinaryResource
    {
        /// <summary>
        /// meme type of binary, default is:
        /// application/octet-stream
        /// </summary>
        public string ContentType
        {
            get;
            set;
        }

        /// <summary>
        /// Base64 encoded binary content
        /// </summary>
        public byte[] BinaryContent
        {
            get;
            set;
        }

        public string GetXmlFragment()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                // The encoder writes no preamble, so the returned text starts directly with the
                // element and carries no byte order mark. No XML declaration appears because
                // WriteStartDocument is never called.
                XmlTextWriter xmlWriter = new XmlTextWriter(ms, new UTF8Encoding(false));

                xmlWriter.WriteStartElement("resource");

                xmlWriter.WriteStartElement("Binary");
                xmlWriter.WriteStartElement("contentType");
                // A null or empty ContentType falls back to the generic octet-stream type, so
                // contentType is always present with a value.
                if (!string.IsNullOrEmpty(ContentType))
                {
                    xmlWriter.WriteAttributeString("value", ContentType);
                }
                else
                {
                    xmlWriter.WriteAttributeString("value", "application/octet-stream");
                }
                xmlWriter.WriteEndElement();

                xmlWriter.WriteStartElement("data");
                if (!BinaryContent.IsNullOrEmpty())
                {
                    // The raw bytes are Base64-encoded here, e.g. {1, 2, 3} becomes "AQID". With
                    // no content, the data element is still written, just without a value
                    // attribute.
                    xmlWriter.WriteAttributeString("value", Convert.ToBase64String(BinaryContent));
                }
                xmlWriter.WriteEndElement();
                xmlWriter.WriteEndElement();

                xmlWriter.WriteEndElement();

                xmlWriter.Flush();
                ms.Seek(0, SeekOrigin.Begin);
                StreamReader sr = new StreamReader(ms);
                return sr.ReadToEnd();
            }
        }
    }
}
