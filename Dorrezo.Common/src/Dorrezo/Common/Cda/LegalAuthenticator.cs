using System;
using System.IO;
using System.Text;
using System.Xml;

namespace Dorrezo.Common.Cda
{
    /// <summary>
    /// Whether the legal authenticator has signed the document.
    /// </summary>
    public enum CdaSignatureType
    {
        notSigned,
        Digitalized
    }

    /// <summary>
    /// The legal authenticator of a CDA document: signing time, signature code and the assigned
    /// entity (the physician by LANR, with name).
    /// </summary>
    public class LegalAuthenticator : CdaPerson
    {
        private readonly string _idRoot;

        /// <summary>
        /// The authenticator's id (LANR) stands under this OID.
        /// </summary>
        public LegalAuthenticator(ObjectIdentifier idRoot)
        {
            _idRoot = idRoot.ToString();
            TimeFormat = "yyyyMMddHHmmzzz";
        }

        /// <summary>
        /// Format of the signing time; colons (of the offset) are removed when written.
        /// </summary>
        public string TimeFormat { get; set; }

        public DateTime SignatureDateTime { get; set; }

        public CdaSignatureType Signaturetype { get; set; }

        public string LANR
        {
            get
            {
                InstanceIdentifier id = IDs.Find(i => i.Root == _idRoot);
                return id == null ? null : id.Extension;
            }
            set
            {
                IDs.RemoveAll(i => i.Root == _idRoot);
                if (!string.IsNullOrEmpty(value))
                    IDs.Add(new InstanceIdentifier(value, _idRoot, "id"));
            }
        }

        /// <summary>
        /// HL7 signature code: S when signed, I (signature intended) when not yet signed.
        /// </summary>
        private string SignatureCode
        {
            get { return Signaturetype == CdaSignatureType.Digitalized ? "S" : "I"; }
        }

        public string GetXmlFragment()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                XmlTextWriter xw = new XmlTextWriter(ms, Encoding.UTF8);
                xw.WriteStartElement("legalAuthenticator");
                xw.WriteStartElement("time");
                xw.WriteAttributeString("value", SignatureDateTime.ToString(TimeFormat).Replace(":", ""));
                xw.WriteEndElement();
                xw.WriteStartElement("signatureCode");
                xw.WriteAttributeString("code", SignatureCode);
                xw.WriteEndElement();
                string entity = GetXmlFragment("assignedEntity", null, "assignedPerson", "representedOrganization");
                if (!string.IsNullOrEmpty(entity))
                    xw.WriteRaw(entity);
                xw.WriteEndElement();
                xw.Flush();
                ms.Seek(0, SeekOrigin.Begin);
                return new StreamReader(ms).ReadToEnd();
            }
        }

        public XmlNode GetXmlFragment(XmlDocument doc)
        {
            XmlElement node = doc.CreateElement("legalAuthenticator");
            XmlElement time = doc.CreateElement("time");
            time.SetAttribute("value", SignatureDateTime.ToString(TimeFormat).Replace(":", ""));
            node.AppendChild(time);
            XmlElement signature = doc.CreateElement("signatureCode");
            signature.SetAttribute("code", SignatureCode);
            node.AppendChild(signature);
            node.AppendChild(GetXmlFragment(doc, "assignedEntity", "assignedPerson", "representedOrganization"));
            return node;
        }
    }
}
