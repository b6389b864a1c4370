using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Dorrezo.Common.FHIRSerializable.DiGa;
using Dorrezo.Common.FHIRSerializable.eErsatzbescheinigung;
using Dorrezo.Common.FHIRSerializable.General;

namespace Dorrezo.Common.FHIRSerializable
{
    /// <summary>
    /// Base of the serializable resources: id, meta and extensions, written before the resource's
    /// own elements.
    /// </summary>
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://hl7.org/fhir")]
    public class FHIRResourceContent
    {
        public FHIRGenericValue id { get; set; }

        public FHIRMeta meta { get; set; }

        [XmlElement("extension")]
        public FHIRExtension[] extension { get; set; }
    }

    /// <summary>
    /// The resource element of a bundle entry. It holds one resource, written as an element named
    /// by the resource type (e.g. &lt;resource&gt;&lt;Patient&gt;…&lt;/Patient&gt;&lt;/resource&gt;);
    /// on reading, the element name picks the class. Unknown resource types are skipped.
    /// </summary>
    public class FHIRResource : IXmlSerializable
    {
        private const string FhirNamespace = "http://hl7.org/fhir";

        /// <summary>
        /// The class each resource type is read into.
        /// </summary>
        private static readonly Dictionary<string, Type> ReadTypes = new Dictionary<string, Type>
        {
            { "Bundle", typeof(FHIRBundle) },
            { "Patient", typeof(Patient) },
            { "Practitioner", typeof(Practitioner) },
            { "PractitionerRole", typeof(PractitionerRole) },
            { "Composition", typeof(Composition) },
            { "Organization", typeof(Organization) },
            { "CatalogEntry", typeof(CatalogEntry) },
            { "ChargeItemDefinition", typeof(ChargeItemDefinition) },
            { "DeviceDefinition", typeof(DeviceDefinition) },
            { "Questionnaire", typeof(Questionnaire) },
            { "QuestionnaireResponse", typeof(QuestionnaireResponse) },
            { "Coverage", typeof(EEBCoverage) },
            { "DocumentReference", typeof(EPAMHDDocumentReference) },
            { "MessageHeader", typeof(EEBHeader) }
        };

        /// <summary>
        /// Resource type names of the classes not named like their resource type.
        /// </summary>
        private static readonly Dictionary<Type, string> WriteNames = new Dictionary<Type, string>
        {
            { typeof(FHIRBundle), "Bundle" },
            { typeof(FHIROrganization), "Organization" },
            { typeof(EEBCoverage), "Coverage" },
            { typeof(EPAMHDDocumentReference), "DocumentReference" },
            { typeof(EPADocumentSearchResultBundle), "Bundle" },
            { typeof(EEBHeader), "MessageHeader" }
        };

        private static readonly Dictionary<Type, XmlSerializer> Serializers = new Dictionary<Type, XmlSerializer>();

        public FHIRResourceContent ResourceContent { get; set; }

        public static string GetResourceName(Type contentType)
        {
            string name;
            return WriteNames.TryGetValue(contentType, out name) ? name : contentType.Name;
        }

        private static XmlSerializer GetSerializer(Type contentType)
        {
            lock (Serializers)
            {
                XmlSerializer serializer;
                if (!Serializers.TryGetValue(contentType, out serializer))
                {
                    XmlRootAttribute root = new XmlRootAttribute(GetResourceName(contentType)) { Namespace = FhirNamespace };
                    serializer = new XmlSerializer(contentType, root);
                    Serializers.Add(contentType, serializer);
                }
                return serializer;
            }
        }

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            if (reader.IsEmptyElement)
            {
                reader.Read();
                return;
            }
            reader.ReadStartElement();
            reader.MoveToContent();
            while (reader.NodeType == XmlNodeType.Element)
            {
                Type contentType;
                if (ResourceContent == null && reader.NamespaceURI == FhirNamespace && ReadTypes.TryGetValue(reader.LocalName, out contentType))
                {
                    ResourceContent = (FHIRResourceContent)GetSerializer(contentType).Deserialize(reader);
                }
                else
                {
                    reader.Skip();
                }
                reader.MoveToContent();
            }
            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            if (ResourceContent == null)
                return;
            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
            namespaces.Add(string.Empty, FhirNamespace);
            GetSerializer(ResourceContent.GetType()).Serialize(writer, ResourceContent, namespaces);
        }
    }

    /// <summary>
    /// An entry of a bundle: its full url and the resource.
    /// </summary>
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://hl7.org/fhir")]
    public class FHIREntry : FHIRElement
    {
        public FHIRGenericValue fullUrl { get; set; }

        public FHIRResource resource { get; set; }
    }

    /// <summary>
    /// A FHIR bundle, the root element of the documents and search results read and written here.
    /// </summary>
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://hl7.org/fhir")]
    [XmlRoot("Bundle", Namespace = "http://hl7.org/fhir", IsNullable = false)]
    public class FHIRBundle : FHIRResourceContent
    {
        public FHIRIdentifier identifier { get; set; }

        public FHIRGenericValue type { get; set; }

        public FHIRGenericValue timestamp { get; set; }

        public FHIRGenericValue total { get; set; }

        [XmlElement("link")]
        public FHIRLink[] link { get; set; }

        [XmlElement("entry")]
        public FHIREntry[] entry { get; set; }
    }

    /// <summary>
    /// An organization with several contact points and one address.
    /// </summary>
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://hl7.org/fhir")]
    public class FHIROrganization : FHIRResourceContent
    {
        [XmlElement("identifier")]
        public FHIRIdentifier[] identifier { get; set; }

        public FHIRGenericValue name { get; set; }

        [XmlElement("telecom")]
        public FHIRContactPoint[] telecom { get; set; }

        public FHIRAddress address { get; set; }
    }
}

namespace Dorrezo.Common.FHIRSerializable.General
{
    /// <summary>
    /// A patient: identifiers, name, birth date and addresses.
    /// </summary>
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://hl7.org/fhir")]
    public class Patient : FHIRResourceContent
    {
        [XmlElement("identifier")]
        public FHIRIdentifier[] identifier { get; set; }

        public FHIRHumanName name { get; set; }

        public FHIRGenericValue birthDate { get; set; }

        [XmlElement("address")]
        public FHIRAddress[] address { get; set; }
    }
}
