using System.Xml.Serialization;

// The XDS.b "Provide and Register Document Set" request that ePAContainer builds, as plain
// XML-serializable classes with the members it sets.
namespace SOLVORO.Evlerio.Services.Communication.Contract.ePA.SMTP
{
    [XmlType(AnonymousType = true, Namespace = "urn:ihe:iti:xds-b:2007")]
    [XmlRoot(Namespace = "urn:ihe:iti:xds-b:2007", IsNullable = false)]
    public class ProvideAndRegisterDocumentSetRequest
    {
        [XmlElement(Namespace = "urn:oasis:names:tc:ebxml-regrep:xsd:lcm:3.0")]
        public SubmitObjectsRequest SubmitObjectsRequest { get; set; }

        [XmlElement("Document")]
        public ProvideAndRegisterDocumentSetRequestDocument[] Document { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "urn:ihe:iti:xds-b:2007")]
    public class ProvideAndRegisterDocumentSetRequestDocument
    {
        [XmlAttribute]
        public string id { get; set; }

        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "urn:oasis:names:tc:ebxml-regrep:xsd:lcm:3.0")]
    public class SubmitObjectsRequest
    {
        [XmlElement(Namespace = "urn:oasis:names:tc:ebxml-regrep:xsd:rim:3.0")]
        public RegistryObjectList RegistryObjectList { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "urn:oasis:names:tc:ebxml-regrep:xsd:rim:3.0")]
    public class RegistryObjectList
    {
        public RegistryObjectListExtrinsicObject ExtrinsicObject { get; set; }

        public RegistryObjectListRegistryPackage RegistryPackage { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "urn:oasis:names:tc:ebxml-regrep:xsd:rim:3.0")]
    public class RegistryObjectListExtrinsicObject
    {
        [XmlElement("Slot")]
        public RegistryObjectListExtrinsicObjectSlot[] Slot { get; set; }

        [XmlElement("Classification")]
        public RegistryObjectListExtrinsicObjectClassification[] Classification { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "urn:oasis:names:tc:ebxml-regrep:xsd:rim:3.0")]
    public class RegistryObjectListExtrinsicObjectSlot
    {
        [XmlAttribute]
        public string name { get; set; }

        [XmlArrayItem("Value", IsNullable = false)]
        public string[] ValueList { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "urn:oasis:names:tc:ebxml-regrep:xsd:rim:3.0")]
    public class RegistryObjectListExtrinsicObjectClassification
    {
        [XmlElement("Slot")]
        public RegistryObjectListExtrinsicObjectClassificationSlot[] Slot { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "urn:oasis:names:tc:ebxml-regrep:xsd:rim:3.0")]
    public class RegistryObjectListExtrinsicObjectClassificationSlot
    {
        [XmlAttribute]
        public string name { get; set; }

        [XmlArrayItem("Value", IsNullable = false)]
        public string[] ValueList { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "urn:oasis:names:tc:ebxml-regrep:xsd:rim:3.0")]
    public class RegistryObjectListRegistryPackage
    {
        [XmlElement("Slot")]
        public RegistryObjectListRegistryPackageSlot[] Slot { get; set; }

        [XmlElement("Classification")]
        public RegistryObjectListRegistryPackageClassification[] Classification { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "urn:oasis:names:tc:ebxml-regrep:xsd:rim:3.0")]
    public class RegistryObjectListRegistryPackageSlot
    {
        [XmlAttribute]
        public string name { get; set; }

        [XmlArrayItem("Value", IsNullable = false)]
        public string[] ValueList { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "urn:oasis:names:tc:ebxml-regrep:xsd:rim:3.0")]
    public class RegistryObjectListRegistryPackageClassification
    {
        [XmlElement("Slot")]
        public RegistryObjectListRegistryPackageClassificationSlot[] Slot { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "urn:oasis:names:tc:ebxml-regrep:xsd:rim:3.0")]
    public class RegistryObjectListRegistryPackageClassificationSlot
    {
        [XmlAttribute]
        public string name { get; set; }

        [XmlArrayItem("Value", IsNullable = false)]
        public string[] ValueList { get; set; }
    }
}
