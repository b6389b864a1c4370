using System;
using System.IO;
using System.Text;
using System.Xml;

namespace Dorrezo.Common.Cda
{
    /// <summary>
    /// The record target of a CDA header: recordTarget/patientRole with the patient's ids,
    /// addresses and telecoms, and the patient (name, gender, birth time) inside.
    /// </summary>
    public abstract class CdaRecordTargetType : CdaPerson
    {
        /// <summary>
        /// Root of the recordTarget's templateId; no templateId is written when empty.
        /// </summary>
        public string RootId { get; set; }

        public string GetXmlFragment()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                XmlTextWriter xw = new XmlTextWriter(ms, Encoding.UTF8);
                xw.WriteStartElement("recordTarget");
                xw.WriteAttributeString("typeCode", "RCT");
                xw.WriteAttributeString("contextControlCode", "OP");
                if (!string.IsNullOrEmpty(RootId))
                {
                    xw.WriteStartElement("templateId");
                    xw.WriteAttributeString("root", RootId);
                    xw.WriteEndElement();
                }
                string role = GetXmlFragment("patientRole", "PAT", "patient", "providerOrganization");
                if (!string.IsNullOrEmpty(role))
                    xw.WriteRaw(role);
                xw.WriteEndElement();
                xw.Flush();
                ms.Seek(0, SeekOrigin.Begin);
                return new StreamReader(ms).ReadToEnd();
            }
        }

        public XmlNode GetXmlFragment(XmlDocument doc)
        {
            XmlDocumentFragment df = doc.CreateDocumentFragment();
            XmlElement recordTarget = doc.CreateElement("recordTarget");
            recordTarget.SetAttribute("typeCode", "RCT");
            recordTarget.SetAttribute("contextControlCode", "OP");
            if (!string.IsNullOrEmpty(RootId))
            {
                XmlElement tid = doc.CreateElement("templateId");
                tid.SetAttribute("root", RootId);
                recordTarget.AppendChild(tid);
            }
            recordTarget.AppendChild(GetXmlFragment(doc, "patientRole", "patient", "providerOrganization"));
            df.AppendChild(recordTarget);
            return df;
        }

        /// <summary>
        /// Reads a patientRole element: ids (through ParseId), addresses, telecoms and the patient.
        /// Values are added to the current ones.
        /// </summary>
        public new void ParseXMLElement(XmlElement ele)
        {
            if (!ele.Name.Equals("patientRole"))
                return;
            foreach (XmlNode node in ele.ChildNodes)
            {
                XmlElement child = node as XmlElement;
                if (child == null)
                    continue;
                switch (child.Name)
                {
                    case "id":
                        ParseId(XmlUtil.GetAttribute(child, "root"), XmlUtil.GetAttribute(child, "extension"));
                        break;
                    case "addr":
                        CdaAddress address = new CdaAddress();
                        address.ParseXMLElement(child);
                        Addresses.Add(address);
                        break;
                    case "telecom":
                        Telecoms.Add(new CdaTelecom() { TelecomType = CdaTelecomType.telephone, TelecomValue = XmlUtil.GetAttribute(child, "value") });
                        break;
                    case "patient":
                        base.ParseXMLElement(child);
                        break;
                }
            }
        }

        /// <summary>
        /// Takes over one id of the patientRole.
        /// </summary>
        protected abstract void ParseId(string root, string extension);
    }

    /// <summary>
    /// The patient of a CDA header. Its ids: the patient number under the OID given to the
    /// constructor, the contract participation id under that OID's arc 1, and the eGK insurance
    /// number under 1.2.276.0.76.4.8.
    /// </summary>
    public class PatientRole : CdaRecordTargetType
    {
        private const string EGKRoot = "1.2.276.0.76.4.8";
        private readonly string _patientRoot;
        private readonly string _contractRoot;

        public PatientRole(ObjectIdentifier patientOid)
        {
            _patientRoot = patientOid.ToString();
            _contractRoot = patientOid.Append("1").ToString();
        }

        public long PatientNumber
        {
            get
            {
                long number;
                return long.TryParse(GetId(_patientRoot), out number) ? number : 0;
            }
            set { SetId(_patientRoot, value > 0 ? value.ToString() : null); }
        }

        /// <summary>
        /// Id of the patient's participation in a care contract.
        /// </summary>
        public string PatientContractId
        {
            get { return GetId(_contractRoot); }
            set { SetId(_contractRoot, value); }
        }

        /// <summary>
        /// Insurance number of the electronic health card.
        /// </summary>
        public string eGKId
        {
            get { return GetId(EGKRoot); }
            set { SetId(EGKRoot, value); }
        }

        protected override void ParseId(string root, string extension)
        {
            if (root == _patientRoot || root == _contractRoot || root == EGKRoot)
                SetId(root, extension);
        }

        private string GetId(string root)
        {
            InstanceIdentifier id = IDs.Find(i => i.Root == root);
            return id == null ? null : id.Extension;
        }

        /// <summary>
        /// Sets the extension of the id with this root; an empty value removes the id.
        /// </summary>
        private void SetId(string root, string extension)
        {
            IDs.RemoveAll(i => i.Root == root);
            if (!string.IsNullOrEmpty(extension))
                IDs.Add(new InstanceIdentifier(extension, root, "id"));
        }
    }
}
