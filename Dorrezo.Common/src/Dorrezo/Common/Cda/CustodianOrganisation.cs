using System.IO;
using System.Text;
using System.Xml;

namespace Dorrezo.Common.Cda
{
    /// <summary>
    /// The custodian of a CDA header: custodian/assignedCustodian around the organisation, written
    /// as representedCustodianOrganization.
    /// </summary>
    public abstract class CdaCustodianType : CdaOrganisation
    {
        public override string GetXmlFragment()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                XmlTextWriter xw = new XmlTextWriter(ms, Encoding.UTF8);
                xw.WriteStartElement("custodian");
                xw.WriteAttributeString("typeCode", "CST");
                xw.WriteStartElement("assignedCustodian");
                xw.WriteAttributeString("classCode", "ASSIGNED");
                string org = GetXmlFragment("representedCustodianOrganization");
                if (!string.IsNullOrEmpty(org))
                    xw.WriteRaw(org);
                xw.WriteEndElement();
                xw.WriteEndElement();
                xw.Flush();
                ms.Seek(0, SeekOrigin.Begin);
                return new StreamReader(ms).ReadToEnd();
            }
        }

        public XmlNode GetXmlFragment(XmlDocument doc)
        {
            XmlElement custodian = doc.CreateElement("custodian");
            custodian.SetAttribute("typeCode", "CST");
            XmlElement assigned = doc.CreateElement("assignedCustodian");
            assigned.SetAttribute("classCode", "ASSIGNED");
            assigned.AppendChild(CreateXmlFragment(doc, "representedCustodianOrganization"));
            custodian.AppendChild(assigned);
            return custodian;
        }
    }

    /// <summary>
    /// The practice keeping the document; its id is the BSNR.
    /// </summary>
    public class CustodianOrganisation : CdaCustodianType
    {
        /// <summary>
        /// The BSNR is the organisation id (root 1.2.276.0.76.4.17).
        /// </summary>
        public string BSNR
        {
            get { return Organisationid; }
            set { Organisationid = value; }
        }
    }
}
