/*
 * Serializes one contact entry (system, value, use, rank) into a standalone XML fragment string
 * that a caller can splice into its own writer with WriteRaw. Each child element is written only
 * when its property is set, in the fixed order system, value, use, rank.
 */
using System.IO;
using System.Text;
using System.Xml;

namespace Dorrezo.Common.FHIR.DiMus_Common
{
    public class FHIRContactPoint
    {
        public string Name { get; set; }
        public ContactPointSystem System { get; set; }
        public ContactPointUsage Usage { get; set; }
        public int Rank { get; set; }
        public string Value { get; set; }

        #region Public Methods

        public virtual string GetXmlFragment()
        {
            using (MemoryStream memStream = new MemoryStream())
            {
                XmlTextWriter xmlWriter = new XmlTextWriter(memStream, new UTF8Encoding(false));

                // The wrapper element takes Name when it has text, so resources can emit it as
                // telecom; a blank or whitespace Name gives ContactPoint.
                if (string.IsNullOrWhiteSpace(Name))
                {
                    xmlWriter.WriteStartElement("ContactPoint");
                }
                else
                {
                    xmlWriter.WriteStartElement(Name);
                }
                if (this.System != ContactPointSystem.Undefined)
                {
                    xmlWriter.WriteStartElement("system");
                    xmlWriter.WriteAttributeString("value", this.System.ToString());
                    xmlWriter.WriteEndElement();
                }
                if (!string.IsNullOrEmpty(Value))
                {
                    xmlWriter.WriteStartElement("value");
                    xmlWriter.WriteAttributeString("value", Value);
                    xmlWriter.WriteEndElement();
                }
                if (Usage != ContactPointUsage.Undefined)
                {
                    xmlWriter.WriteStartElement("use");
                    xmlWriter.WriteAttributeString("value", Usage.ToString());
                    xmlWriter.WriteEndElement();
                }
                // Zero and negative ranks are left out, so only a rank of 1 or more is written.
                if (Rank > 0)
                {
                    xmlWriter.WriteStartElement("rank");
                    xmlWriter.WriteAttributeString("value", Rank.ToString());
                    xmlWriter.WriteEndElement();
                }

                xmlWriter.WriteEndElement();
                xmlWriter.Flush();
                // Rewinds the stream after the flush, since the writer leaves the position at the
                // end and ReadToEnd would otherwise return an empty string.
                memStream.Seek(0, global::System.IO.SeekOrigin.Begin);
                StreamReader reader = new StreamReader(memStream);
                return reader.ReadToEnd();
            }
        }

        #endregion Public Methods
    }
}
