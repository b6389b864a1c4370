using System.IO;
using System.Text;
using System.Xml;

namespace Dorrezo.Common.FHIR.V30
{
    /// <summary>
    /// The List resource of a cancellation bundle: it names the cancelled document.
    /// </summary>
    public class eAUStornoList : FHIRList
    {
        public eAUStornoList()
        {
            status = ListStatus.current;
            mode = ListMode.working;
        }

        /// <summary>
        /// GUID of the cancelled document; written as "urn:uuid:" reference of the list's entry
        /// </summary>
        public string Storno_ref_GUID { get; set; }

        public override string GetXmlFragment()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                XmlTextWriter writer = new XmlTextWriter(ms, new UTF8Encoding(false));

                WriteRessourceHeader(ref writer);

                writer.WriteStartElement("status");
                writer.WriteAttributeString("value", status.ToString().Replace('_', '-'));
                writer.WriteEndElement();

                writer.WriteStartElement("mode");
                writer.WriteAttributeString("value", mode.ToString());
                writer.WriteEndElement();

                if (!string.IsNullOrEmpty(Storno_ref_GUID))
                {
                    writer.WriteStartElement("entry");
                    writer.WriteStartElement("item");
                    writer.WriteStartElement("reference");
                    writer.WriteAttributeString("value", "urn:uuid:" + Storno_ref_GUID);
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                }

                writer.WriteEndElement(); //Resource
                writer.WriteEndElement(); //Entry

                writer.Flush();
                ms.Seek(0, SeekOrigin.Begin);
                return new StreamReader(ms).ReadToEnd();
            }
        }
    }
}
