/*
 * Holds the header data of a CDA R2 document and serializes it in two forms. GetXmlFragment()
 * builds an XML string by writing each part's own string fragment raw into an XmlTextWriter, and
 * GetXmlFragment(XmlDocument) appends nodes created from the same parts to a document fragment.
 * Both walk the parts in a fixed order, and that order is the element order of the output. The
 * installation OID, patient, author, custodian, document type and confidentiality code are read
 * without a null check, so they must be set first. The software author, set id, authenticator and
 * DocumentationOf are skipped when null.
 */
using System;
using System.Text;
using System.Xml;
using Dorrezo.Common.Cda;
using System.IO;
using System.Collections.Generic;

namespace Dorrezo.Common.Cda
{
    /// <summary>
    /// The header of a CDA R2 Document.
    /// </summary>
    public class CdaHeader
    {
        /// <summary>
        /// Extension of the fixed typeId; it is paired with CdaTypeIdRoot when _typeId is built
        /// below.
        /// </summary>
        private const string CdaTypeIdExtension = "POCD_HD000040";
        /// <summary>
        /// Written as the versionNumber value. Because it is a non-empty constant, both serializers
        /// always emit a versionNumber element.
        /// </summary>
        private const string VersionNumber = "1";
        private const string CdaTypeIdRoot = "2.16.840.1.113883.1.3";

        /// <summary>
        /// Used as the id extension only when it is above zero; at zero or below,
        /// _uniqueDocumentIdentifier is used instead.
        /// </summary>
        private long _uniqueDocumentId;
        private string _uniqueDocumentIdentifier;
        /// <summary>
        /// Root of the document id in both serializers. Only the OID constructor sets it, so after
        /// the default constructor it stays null and both serializers throw when they call ToString
        /// on it.
        /// </summary>
        private ObjectIdentifier _installatationOid;
        private CodeElement _documentType;
        private string _documentTitle;
        private CodeElement _confidentialityCode;
        private CodeElement _documentCode;
        private PatientRole _patient;
        private Author _cdaAuthor;
        private Author _cdaAuthorSoftware;
        private CustodianOrganisation _custodian;
        /// <summary>
        /// Created by the constructor and again on demand by the Recipients getter, which has no
        /// setter, so the list reached through Recipients is never null.
        /// </summary>
        private List<InformationRecipient> _recipients;
        private LegalAuthenticator _authenticator;

        /// <summary>
        /// Authentication detail.
        /// </summary>
        public LegalAuthenticator Authenticator
        {
            get { return _authenticator; }
            set { _authenticator = value; }
        }

        /// <summary>
        /// The intended recipients of the document.
        /// </summary>
        public List<InformationRecipient> Recipients
        {
            get
            {
                if (_recipients == null)
                    _recipients = new List<InformationRecipient>();
                return _recipients;
            }
        }

        /// <summary>
        /// The custodian of the CDA Document.
        /// </summary>
        public CustodianOrganisation Custodian
        {
            get { return _custodian; }
            set { _custodian = value; }
        }

        /// <summary>
        /// The author of the CDA Document.
        /// </summary>
        public Author CdaAuthor
        {
            get { return _cdaAuthor; }
            set { _cdaAuthor = value; }
        }

        /// <summary>
        /// The CDA document producing software.
        /// </summary>
        public Author CdaAuthorSoftware
        {
            get { return _cdaAuthorSoftware; }
            set { _cdaAuthorSoftware = value; }
        }

        /// <summary>
        /// The subject of the medical Document.
        /// </summary>
        public PatientRole CdaPatient
        {
            get { return _patient; }
            set { _patient = value; }
        }

        /// <summary>
        /// Optional element, recommended. Describes the type of document, to be selected from a list of codes.
        /// </summary>
        public CodeElement DocumentationOf { get; set; }

        /// <summary>
        /// Fixed typeId. TypeId has no setter, so every header carries this value.
        /// </summary>
        private InstanceIdentifier _typeId = new InstanceIdentifier(CdaTypeIdExtension, CdaTypeIdRoot, "typeId");
        /// <summary>
        /// Default template id. Unlike TypeId, it can be replaced through the TemplateId setter.
        /// </summary>
        private InstanceIdentifier _templateId = new InstanceIdentifier("", "1.2.276.0.76.10.1025", "templateId");
        /// <summary>
        /// German (Germany) by default. Its name feeds both realmCode (characters 3 and 4, here
        /// "DE") and languageCode (the whole name, "de-DE").
        /// </summary>
        private System.Globalization.CultureInfo _languageinfo = new System.Globalization.CultureInfo("de-DE");

        /// <summary>
        /// Default constructor for the CDA Header.
        /// </summary>
        public CdaHeader()
        {
            _recipients = new List<InformationRecipient>();
        }
        /// <summary>
        /// Constructor for the CDA Header with an explicit object identifier (OID).
        /// </summary>
        public CdaHeader(ObjectIdentifier InstallatationOid):this()
        {
            _installatationOid = InstallatationOid;
        }

        /// <summary>
        /// The natural language of the CDA Document.
        /// </summary>
        public System.Globalization.CultureInfo LanguageInfo
        {
            get { return _languageinfo; }
            set { _languageinfo = value; }
        }
        /// <summary>
        /// The confidentiality controls applied to the CDA Document.
        /// </summary>
        public CodeElement ConfidentialityCode
        {
            get { return _confidentialityCode; }
            set { _confidentialityCode = value; }
        }

        public CodeElement DocumentCode
        {
            get { return _documentCode; }
            set { _documentCode = value; }
        }

        /// <summary>
        /// The title of the CDA Document.
        /// </summary>
        public string DocumentTitle
        {
            get { return _documentTitle; }
            set { _documentTitle = value; }
        }

        /// <summary>
        /// Identifier for the set of documents of a given version
        /// </summary>
        public InstanceIdentifier SetId { get; set; }

        /// <summary>
        /// The kind of CDA Document being produced.
        /// </summary>
        public CodeElement DocumentType
        {
            get { return _documentType; }
            set { _documentType = value; }
        }

        /// <summary>
        /// The CDA Document identifier.
        /// </summary>
        public long UniqueDocumentId
        {
            get { return _uniqueDocumentId; }
            set { _uniqueDocumentId = value; }
        }

        /// <summary>
        /// An object identifier for the document.
        /// </summary>
        public string UniqueDocumentIdentifier
        {
            get { return _uniqueDocumentIdentifier; }
            set { _uniqueDocumentIdentifier = value; }
        }

        /// <summary>
        /// The CDA Document type identifier.
        /// </summary>
        public InstanceIdentifier TypeId
        {
            get { return _typeId; }
        }

        /// <summary>
        /// The CDA Release 2 urn containing the type of document being produced.
        /// </summary>
        public InstanceIdentifier TemplateId
        {
            get { return _templateId; }
            set { _templateId = value; }
        }
        
        /// <summary>
        /// Serialize the CDA Header data into an string containing XML
        /// </summary>
        /// <returns>An XML string containing the serialized data.</returns>
        public string GetXmlFragment()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                XmlTextWriter xtw = new XmlTextWriter(ms, System.Text.Encoding.UTF8);

                // realmCode takes the two characters after the hyphen of the culture name, so
                // "de-DE" gives "DE". A culture name shorter than five characters, such as a
                // neutral "de", makes Substring throw.
                CodeElement ce = new CodeElement(this._languageinfo.ToString().Substring(3, 2), null);
                string ceStr = ce.GetXmlFragment("realmCode");
                if (!String.IsNullOrEmpty(ceStr))
                    xtw.WriteRaw(ceStr);

                // Each part returns its own XML text, which WriteRaw inserts unescaped and
                // unchanged. Null or empty results are skipped, so that part simply leaves no
                // element.
                string typidStr = this.TypeId.GetXmlFragment();
                if (!String.IsNullOrEmpty(typidStr))
                    xtw.WriteRaw(typidStr);

                string templidStr = this.TemplateId.GetXmlFragment();
                if (!String.IsNullOrEmpty(templidStr))
                    xtw.WriteRaw(templidStr);

                InstanceIdentifier localId;
                // A positive numeric id wins. With UniqueDocumentId 42 the extension is "42"; with
                // 0 it falls back to UniqueDocumentIdentifier. Both use the installation OID as
                // root.
                if (_uniqueDocumentId > 0)
                    localId = new InstanceIdentifier(
                        _uniqueDocumentId.ToString(),
                        _installatationOid.ToString(),
                        "id");
                else
                    localId = new InstanceIdentifier(
                        _uniqueDocumentIdentifier,
                        _installatationOid.ToString(),
                        "id");

                string localIdStr = localId.GetXmlFragment();
                if (!String.IsNullOrEmpty(localIdStr))
                    xtw.WriteRaw(localIdStr);

                string typeCodeStr = this._documentType.GetXmlFragment();
                if (!String.IsNullOrEmpty(typeCodeStr))
                    xtw.WriteRaw(typeCodeStr);

                // WriteElementString escapes the title text, unlike the raw fragments around it.
                xtw.WriteElementString("title", _documentTitle);
                xtw.WriteStartElement("effectiveTime");
                // Local time to the second with no time zone, so 2:05:09 pm gives the digits
                // 140509 after the date.
                xtw.WriteAttributeString("value", DateTime.Now.ToString("yyyyMMddHHmmss").Replace(":", ""));
                xtw.WriteEndElement();

                // The code element decides its own content; only the element name
                // confidentialityCode is supplied here.
                string confStr = _confidentialityCode.GetXmlFragment("confidentialityCode");
                if (!String.IsNullOrEmpty(confStr))
                    xtw.WriteRaw(confStr);

                // languageCode carries the full culture name, e.g. "de-DE".
                CodeElement ce1 = new CodeElement(this._languageinfo.ToString(), null);
                string ceStr1 = ce1.GetXmlFragment("languageCode");
                if (!String.IsNullOrEmpty(ceStr1))
                    xtw.WriteRaw(ceStr1);

                // setId is optional and is written only when SetId has been assigned.
                if (SetId != null)
                {
                    string setIDStr = this.SetId.GetXmlFragment("setId");
                    if (!String.IsNullOrEmpty(setIDStr))
                        xtw.WriteRaw(setIDStr);
                }

                if (!String.IsNullOrEmpty(VersionNumber))
                {
                    xtw.WriteStartElement("versionNumber");
                    xtw.WriteAttributeString("value", VersionNumber);
                    xtw.WriteEndElement();
                }

                string patStr = this.CdaPatient.GetXmlFragment();
                if (!String.IsNullOrEmpty(patStr))
                    xtw.WriteRaw(patStr);

                string authorStr = this.CdaAuthor.GetXmlFragment();
                if (!String.IsNullOrEmpty(authorStr))
                    xtw.WriteRaw(authorStr);

                // The software author is optional and, when present, follows the main author.
                if (_cdaAuthorSoftware != null)
                {
                    string authorswStr = this.CdaAuthorSoftware.GetXmlFragment();
                    if (!String.IsNullOrEmpty(authorswStr))
                        xtw.WriteRaw(authorswStr);
                }

                string custodStr = this._custodian.GetXmlFragment();
                if (!String.IsNullOrEmpty(custodStr))
                    xtw.WriteRaw(custodStr);

                // Writes one element per recipient in list order; an empty list writes nothing.
                foreach (InformationRecipient ir in this.Recipients)
                {
                    string infStr = ir.GetXmlFragment();
                    if (!String.IsNullOrEmpty(infStr))
                        xtw.WriteRaw(infStr);
                }

                if (this._authenticator != null)
                {
                    string authStr = this._authenticator.GetXmlFragment();
                    if (!String.IsNullOrEmpty(authStr))
                        xtw.WriteRaw(authStr);
                }
                // The code is wrapped in documentationOf (typeCode DOC) and serviceEvent
                // (classCode ACT, moodCode EVN).
                if (this.DocumentationOf != null)
                {
                    xtw.WriteStartElement("documentationOf");
                    xtw.WriteAttributeString("typeCode", "DOC");
                    xtw.WriteStartElement("serviceEvent");
                    xtw.WriteAttributeString("classCode", "ACT");
                    xtw.WriteAttributeString("moodCode", "EVN");
                    string ele = DocumentationOf.GetXmlFragment();
                    if (!string.IsNullOrEmpty(ele))
                        xtw.WriteRaw(ele);
                    xtw.WriteEndElement();
                    xtw.WriteEndElement();
                }
                // Flush pushes the writer's buffered output into the stream before it is rewound
                // and read back; without it the string could be cut short.
                xtw.Flush();
                ms.Seek(0, SeekOrigin.Begin);
                // WriteStartDocument is never called, so the string has no XML declaration and
                // holds several sibling top-level elements rather than one root.
                StreamReader sr = new StreamReader(ms);
                return sr.ReadToEnd();
            }
        }
        /// <summary>
        /// Serialize the CDA Header data into an XmlNode
        /// </summary>
        /// <param name="doc">An empty XmlDocument.</param>
        /// <returns>An XMLNode containing the serialized data.</returns>
        public XmlNode GetXmlFragment(XmlDocument doc)
        {
            // Nodes are created by doc, so the returned fragment belongs to that document only.
            // Appending the fragment elsewhere in doc moves its children there.
            XmlDocumentFragment xdoc = doc.CreateDocumentFragment();

            // Document Type ID
            // -----------------------------
            CodeElement ce = new CodeElement(this._languageinfo.ToString().Substring(3, 2), null);
            // Uses the same realmCode rule as the string form: characters 3 and 4 of the culture
            // name.
            XmlNode n = ce.CreateXmlFragment(doc, "realmCode");
            xdoc.AppendChild(n);

            XmlNode typeNode = this.TypeId.CreateXmlFragment(doc);
            xdoc.AppendChild(typeNode);
            // Document identifier
            // -----------------------------
            XmlNode templateIdNode = TemplateId.CreateXmlFragment(doc);
            xdoc.AppendChild(templateIdNode);

            InstanceIdentifier localId;
            // Same id choice as the string form: a positive UniqueDocumentId, otherwise
            // UniqueDocumentIdentifier, under the installation OID.
            if (_uniqueDocumentId > 0)
                localId = new InstanceIdentifier(
                    _uniqueDocumentId.ToString(),
                    _installatationOid.ToString(),"id");
            else
                localId = new InstanceIdentifier(
                    _uniqueDocumentIdentifier,
                    _installatationOid.ToString(), "id");

            XmlNode localIdNode = localId.CreateXmlFragment(doc);

            xdoc.AppendChild(localIdNode);

            // Document type (kind of document)
            // -----------------------------
            XmlNode documentTypeNode = this._documentType.CreateXmlFragment(doc);

            xdoc.AppendChild(documentTypeNode);

            XmlNode tempNode = doc.CreateElement(null, "title", null);
            tempNode.InnerText = _documentTitle;
            xdoc.AppendChild(tempNode);

            XmlElement nodeTime = doc.CreateElement("effectiveTime");
            // Here the time stops at minutes and ends with the UTC offset with its colon removed.
            // For example, 2:05 pm at +01:00 gives 1405+0100 after the date digits.
            nodeTime.SetAttribute("value", DateTime.Now.ToString("yyyyMMddHHmmzzz").Replace(":", ""));

            xdoc.AppendChild(nodeTime);

            XmlNode confidentialityCodeNode = _confidentialityCode.CreateXmlFragment(doc, "confidentialityCode");
            xdoc.AppendChild(confidentialityCodeNode);

            if (SetId != null)
            {
                XmlNode setIdNode = this.SetId.CreateXmlFragment(doc, "setId");
                xdoc.AppendChild(setIdNode);
            }

            if (!String.IsNullOrEmpty(VersionNumber))
            {
                XmlElement versionNumberNode = doc.CreateElement(null, "versionNumber", null);
                versionNumberNode.SetAttribute("value", VersionNumber);
                xdoc.AppendChild(versionNumberNode);
            }

            // Each part builds its node from doc. A null patient, author or custodian throws at
            // this point.
            XmlNode patientNode = CdaPatient.GetXmlFragment(doc);
            xdoc.AppendChild(patientNode);

            XmlNode authorNode = CdaAuthor.GetXmlFragment(doc);
            xdoc.AppendChild(authorNode);

            if (_cdaAuthorSoftware != null)
            {
                XmlNode authorNodesw = CdaAuthorSoftware.GetXmlFragment(doc);
                xdoc.AppendChild(authorNodesw);
            }

            XmlNode custodianNode = _custodian.GetXmlFragment(doc);
            xdoc.AppendChild(custodianNode);


            // Appends one node per recipient in list order.
            foreach (InformationRecipient ir in this.Recipients)
            {
                XmlNode informationRecipientNode = ir.GetXmlFragment(doc);
                xdoc.AppendChild(informationRecipientNode);
            }

            if (_authenticator != null)
            {
                XmlNode legalAuthenticatorNode = _authenticator.GetXmlFragment(doc);
                xdoc.AppendChild(legalAuthenticatorNode);
            }
            if (this.DocumentationOf != null)
            {
                // documentationOf is first placed in a separate fragment. Appending that fragment
                // to xdoc moves documentationOf into xdoc and leaves xdoc1 empty.
                XmlDocumentFragment xdoc1 = doc.CreateDocumentFragment();
                XmlElement serEvent = doc.CreateElement("documentationOf");
                serEvent.SetAttribute("typeCode", "DOC");
                XmlElement serEvent1 = doc.CreateElement("serviceEvent");
                serEvent1.SetAttribute("classCode", "ACT");
                serEvent1.SetAttribute("moodCode", "EVN");
                serEvent.AppendChild(serEvent1);
                XmlNode n0 = DocumentationOf.CreateXmlFragment(doc);
                serEvent1.AppendChild(n0);
                xdoc1.AppendChild(serEvent);
                xdoc.AppendChild(xdoc1); 

            }
            // The fragment has no single root; its children become siblings wherever the caller
            // inserts it.
            return xdoc;
        }
    }
}
