/*
 * Builds a minimal CDA ClinicalDocument as an XmlDocument and turns it into indented text. The
 * tree is built once, on the first read of Xml, Component or PatientRole, from whatever
 * DocumentId, PatientIIs, Author and Title hold at that moment. Changes to those properties after
 * that first read do not reach the tree. CreateXml keeps references to the patientRole and
 * component elements so callers can append their own children under them, and ToString writes out
 * that same cached tree every time.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Globalization;
using System.Text;
using System.Xml;

namespace Dorrezo.Common.Cda
{
    public class CdaDocument
    {
        #region Members
            
        /// <summary>
        /// Extension written into the typeId element, together with the fixed root passed alongside
        /// it in CreateXml.
        /// </summary>
        private const string CdaTypeIdExtension = "POCD_HD000040";

        /// <summary>
        /// Null until the first lazy build. Once it is set, the getters never call CreateXml again,
        /// so the tree is a snapshot of the properties at that moment.
        /// </summary>
        private XmlDocument _XmlDocument;
        /// <summary>
        /// Points at the empty component element that CreateXml appends last; callers add the
        /// document body beneath it through Component.
        /// </summary>
        private XmlNode _XmlComponent;
        /// <summary>
        /// Points at the patientRole element under recordTarget, which holds one id child per
        /// PatientIIs entry present at build time.
        /// </summary>
        private XmlNode _XmlPatientRole;
        private InstanceIdentifier _DocumentId;
        private XmlNamespaceManager _XmlNamespaceManager;
        private string _Title;
        /// <summary>
        /// Starts as an empty collection, so a document built without patients still gets an empty
        /// patientRole; assigning null instead makes the foreach in CreateXml throw a
        /// NullReferenceException.
        /// </summary>
        private Collection<InstanceIdentifier> _PatientIIs = new Collection<InstanceIdentifier>();
        private InstanceIdentifier _Author = null;

        #endregion Members

        #region Public

        public CdaDocument()
        {
        }

        /// <summary>
        /// Lazy build: the first access creates the tree, and every later access returns the same
        /// instance.
        /// </summary>
        public XmlDocument Xml
        {
            get
            {
                if (_XmlDocument == null)
                {
                    CreateXml();
                }
                return _XmlDocument;
            }
        }

        public InstanceIdentifier DocumentId
        {
            get
            {
                return _DocumentId;
            }
            set
            {
                _DocumentId = value;
            }
        }

        /// <summary>
        /// Read only at build time, so identifiers added after Xml, Component or PatientRole was
        /// first read never appear in the output.
        /// </summary>
        public Collection<InstanceIdentifier> PatientIIs
        {
            get
            {
                return _PatientIIs;
            }
            set
            {
                _PatientIIs = value;
            }
        }

        /// <summary>
        /// Will be added as the assignedAuthor's id to the document
        /// </summary>
        public InstanceIdentifier Author
        {
            get
            {
                return this._Author;
            }
            set
            {
                _Author = value;
            }
        }

        public string Title
        {
            get
            {
                return _Title;
            }
            set
            {
                _Title = value;
            }
        }

        /// <summary>
        /// Reading this forces the build, so set DocumentId, PatientIIs, Author and Title before
        /// touching it.
        /// </summary>
        public XmlNode Component
        {
            get
            {
                if (_XmlDocument == null)
                {
                    CreateXml();
                }
                return _XmlComponent;
            }
        }

        public XmlNode PatientRole
        {
            get
            {
                if (_XmlDocument == null)
                {
                    CreateXml();
                }
                return _XmlPatientRole;
            }
        }

        public CdaHeader Header
        {
            get
            {
                return null;
            }
        }

        #endregion Public

        #region Public methods

        /// <summary>
        /// Writes the cached tree through an indented UTF-8 writer into memory, then rewinds and
        /// decodes the bytes back into a string. The XML declaration comes from WriteStartDocument,
        /// because the built tree has no declaration node of its own.
        /// </summary>
        public override string ToString()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                XmlTextWriter writer = new XmlTextWriter(ms, System.Text.Encoding.UTF8);
                writer.Namespaces = true;
                writer.Formatting = Formatting.Indented;
                writer.WriteStartDocument();
                Xml.WriteContentTo(writer);
                writer.Flush();
                // The writer leaves the stream positioned at its end, so without this rewind
                // ReadToEnd would return an empty string.
                ms.Seek(0, SeekOrigin.Begin);
                StreamReader sr = new StreamReader(ms);
                return sr.ReadToEnd();
            }
        }

        #endregion Public methods

        #region Private methods

        /// <summary>
        /// Appends the header elements in a fixed order: typeId, optional id, code, optional title,
        /// effectiveTime, confidentialityCode, recordTarget, author, custodian and finally
        /// component. The order of the AppendChild calls is the order of the elements in the
        /// output.
        /// </summary>
        private void CreateXml()
        {
            _XmlDocument = new XmlDocument();
            _XmlNamespaceManager = new XmlNamespaceManager(_XmlDocument.NameTable);
            _XmlNamespaceManager.AddNamespace(string.Empty, "urn:hl7-org:v3");
            _XmlNamespaceManager.AddNamespace("voc", "urn:hl7-org:v3/voc");
            _XmlNamespaceManager.AddNamespace("xsi", "http://www.w3.org/2001/XMLSchema-instance");

            XmlNode xmlClinicalDocument = _XmlDocument.CreateElement("ClinicalDocument");
            _XmlDocument.AppendChild(xmlClinicalDocument);
            // The namespace declarations are set as ordinary attributes on the root element
            // through XmlUtil.
            XmlUtil.SetXmlAttribute(_XmlDocument, xmlClinicalDocument, "xmlns", "urn:hl7-org:v3");
            XmlUtil.SetXmlAttribute(_XmlDocument, xmlClinicalDocument, "xmlns:voc", "urn:hl7-org:v3/voc");
            XmlUtil.SetXmlAttribute(_XmlDocument, xmlClinicalDocument, "xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
            XmlUtil.SetXmlAttribute(_XmlDocument, xmlClinicalDocument, "xsi:schemaLocation", "urn:hl7-org:v3 CDA.xsd");
            XmlNode xmlTypeId = _XmlDocument.CreateElement("typeId");
            InstanceIdentifier typeId = new InstanceIdentifier(CdaTypeIdExtension, "2.16.840.1.113883.1.3");
            typeId.AppendXml(_XmlDocument, xmlTypeId);
            xmlClinicalDocument.AppendChild(xmlTypeId);

            // A null DocumentId leaves out the id element entirely rather than writing an empty
            // one.
            if (_DocumentId != null)
            {
                XmlNode xmlId = _XmlDocument.CreateElement("id");
                _DocumentId.AppendXml(_XmlDocument, xmlId);
                xmlClinicalDocument.AppendChild(xmlId);
            }

            // The document code is fixed, so every document built here carries the same LOINC code
            // and display name.
            CodeElement code = new CodeElement("11488-4", "2.16.840.1.113883.6.1", "LOINC", "Consultation Note");
            code.AppendXml(_XmlDocument, xmlClinicalDocument);

            
            // Title is read through the property; null or empty leaves out the title element.
            if (!string.IsNullOrEmpty(Title))
            {
                XmlNode xmlTitle = _XmlDocument.CreateElement("title");
                xmlTitle.InnerText = Title;
                xmlClinicalDocument.AppendChild(xmlTitle);
            }

            // Stamped from the local clock at build time as fourteen digits, year through seconds,
            // with no time zone offset. Because the tree is cached, the stamp reflects the first
            // access, not the time of serialisation.
            XmlNode xmlEffectiveTime = _XmlDocument.CreateElement("effectiveTime");
            // Written in HL7 TS format as a value attribute.
            XmlUtil.SetXmlAttribute(_XmlDocument, xmlEffectiveTime, "value", DateTime.Now.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture));
            xmlClinicalDocument.AppendChild(xmlEffectiveTime);

            // Reuses the code variable for a second CodeElement, written under the element name
            // confidentialityCode rather than through the overload used above.
            code = new CodeElement("N", "2.16.840.1.113883.5.25");
            code.AppendXml("confidentialityCode", _XmlDocument, xmlClinicalDocument);

            XmlNode xmlRecordTarget = _XmlDocument.CreateElement("recordTarget");
            xmlClinicalDocument.AppendChild(xmlRecordTarget);

            _XmlPatientRole = _XmlDocument.CreateElement("patientRole");
            xmlRecordTarget.AppendChild(_XmlPatientRole);

            // Each identifier becomes its own id element, in collection order; duplicates are
            // written twice.
            foreach (InstanceIdentifier ii in PatientIIs)
            {
                XmlNode xmlId = _XmlDocument.CreateElement("id");
                ii.AppendXml(_XmlDocument, xmlId);
                _XmlPatientRole.AppendChild(xmlId);
            }

            // The author and assignedAuthor elements are always written; only the id inside them
            // depends on Author being non-null.
            XmlNode xmlAuthor = _XmlDocument.CreateElement("author");
            xmlClinicalDocument.AppendChild(xmlAuthor);
            XmlNode xmlAssignedAuthor = _XmlDocument.CreateElement("assignedAuthor");
            xmlAuthor.AppendChild(xmlAssignedAuthor);
            if(this.Author != null)
            {
                XmlNode xmlId = _XmlDocument.CreateElement("id");
                this.Author.AppendXml(_XmlDocument, xmlId);
                xmlAssignedAuthor.AppendChild(xmlId);
            }

            // The custodian and assignedCustodian elements are written without any content.
            XmlNode xmlCustodian = _XmlDocument.CreateElement("custodian");
            xmlClinicalDocument.AppendChild(xmlCustodian);
            XmlNode xmlAssignedCustodian = _XmlDocument.CreateElement("assignedCustodian");
            xmlCustodian.AppendChild(xmlAssignedCustodian);

            // component is appended last, so anything callers add through Component follows the
            // whole header.
            _XmlComponent = _XmlDocument.CreateElement("component");
            xmlClinicalDocument.AppendChild(_XmlComponent);
        }

        #endregion Private methods
    }
}
