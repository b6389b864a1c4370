using System.IO;
using System.Text;
using System.Xml;

namespace Dorrezo.Common.FHIR
{
    /// <summary>
    /// KBV profile conform extension for the cancellation event
    /// </summary>
    public class FHIREventCoding : FHIRCoding
    {
        /// <summary>
        /// Constructor for the coding, hard coded to an event type
        /// </summary>
        public FHIREventCoding()
        {
            // The constructor sets the code system, but it is a plain property, so a caller can
            // overwrite or clear it afterwards.
            this.System = "https://fhir.kbv.de/CodeSystem/74_CS_ETS_Events";
        }

        /// <summary>
        /// Produce the XMl fragment for this FHIR Object
        /// </summary>
        /// <returns></returns>
        public override string GetXmlFragment()
        {
            // Always writes an "event" element and ignores Name, Version, Display and Extensions
            // from the base coding; only system and code are written.
            using (MemoryStream ms = new MemoryStream())
            {
                XmlTextWriter xmlWriter = new XmlTextWriter(ms, new UTF8Encoding(false));

                xmlWriter.WriteStartElement("event");

                if (!string.IsNullOrEmpty(this.System))
                {
                    xmlWriter.WriteStartElement("system");
                    xmlWriter.WriteAttributeString("value", this.System);
                    xmlWriter.WriteEndElement();
                }

                if (!string.IsNullOrEmpty(this.Code))
                {
                    xmlWriter.WriteStartElement("code");
                    xmlWriter.WriteAttributeString("value", this.Code);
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

    /// <summary>
    /// KBV profile conform extension for the event
    /// </summary>
    public class FHIREvent : FHIRCoding
    {
        /// <summary>
        /// Constructor for the coding, hard coded to an event type
        /// </summary>
        public FHIREvent()
        {
            // The system set here is the same as in FHIREventCoding, and the output below is the
            // same too, so both types produce the same XML.
            this.System = "https://fhir.kbv.de/CodeSystem/74_CS_ETS_Events";
        }

        /// <summary>
        /// Produce the XMl fragment for this FHIR Object
        /// </summary>
        /// <returns></returns>
        public override string GetXmlFragment()
        {
            // Like FHIREventCoding, this always uses the "event" element and writes only system
            // and code.
            using (MemoryStream ms = new MemoryStream())
            {
                XmlTextWriter xmlWriter = new XmlTextWriter(ms, new UTF8Encoding(false));

                xmlWriter.WriteStartElement("event");

                if (!string.IsNullOrEmpty(this.System))
                {
                    xmlWriter.WriteStartElement("system");
                    xmlWriter.WriteAttributeString("value", this.System);
                    xmlWriter.WriteEndElement();
                }

                if (!string.IsNullOrEmpty(this.Code))
                {
                    xmlWriter.WriteStartElement("code");
                    xmlWriter.WriteAttributeString("value", this.Code);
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
