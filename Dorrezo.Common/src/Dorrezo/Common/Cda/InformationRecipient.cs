using System.IO;
using System.Text;
using System.Xml;

namespace Dorrezo.Common.Cda
{
    /// <summary>
    /// An intended recipient of a CDA document: informationRecipient/intendedRecipient with ids,
    /// addresses and telecoms, the person and an optional receivedOrganization.
    /// </summary>
    public class InformationRecipient : CdaPerson
    {
        /// <summary>
        /// True when the recipient gets the document as a copy (CC) rather than as addressee.
        /// </summary>
        public bool IsCC { get; set; }

        public string GetXmlFragment()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                XmlTextWriter xw = new XmlTextWriter(ms, Encoding.UTF8);
                xw.WriteStartElement("informationRecipient");
                xw.WriteAttributeString("typeCode", "PRCP");
                string recipient = GetXmlFragment("intendedRecipient", null, "informationRecipient", "receivedOrganization");
                if (!string.IsNullOrEmpty(recipient))
                    xw.WriteRaw(recipient);
                xw.WriteEndElement();
                xw.Flush();
                ms.Seek(0, SeekOrigin.Begin);
                return new StreamReader(ms).ReadToEnd();
            }
        }

        public XmlNode GetXmlFragment(XmlDocument doc)
        {
            XmlElement node = doc.CreateElement("informationRecipient");
            node.SetAttribute("typeCode", "PRCP");
            node.AppendChild(GetXmlFragment(doc, "intendedRecipient", "informationRecipient", "receivedOrganization"));
            return node;
        }
    }
}
