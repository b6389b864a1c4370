using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Dorrezo.Common.FHIRSerializable
{
    /// <summary>
    /// Base of the XML-serializable FHIR elements (FHIR XML format, namespace http://hl7.org/fhir).
    /// </summary>
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://hl7.org/fhir")]
    public class FHIRElement
    {
    }

    /// <summary>
    /// A FHIR primitive: an element whose value stands in its "value" attribute, e.g.
    /// &lt;status value="active"/&gt;.
    /// </summary>
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://hl7.org/fhir")]
    public class FHIRGenericValue : FHIRElement
    {
        public FHIRGenericValue()
        {
        }

        public FHIRGenericValue(string value)
        {
            this.value = value;
        }

        [XmlAttribute()]
        public string value { get; set; }

        public string GetValue()
        {
            return value;
        }
    }

    /// <summary>
    /// A FHIR date primitive, written as yyyy-MM-dd.
    /// </summary>
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://hl7.org/fhir")]
    public class FHIRDate : FHIRGenericValue
    {
        public FHIRDate()
        {
        }

        public FHIRDate(DateTime date) : base(date.ToString("yyyy-MM-dd"))
        {
        }
    }

    /// <summary>
    /// A FHIR instant primitive (a point in time with offset).
    /// </summary>
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://hl7.org/fhir")]
    public class FHIRInstant : FHIRGenericValue
    {
    }

    /// <summary>
    /// A FHIR extension: its url attribute and its value (or nested extensions), each value
    /// element named by the matching entry of ElementTypes.
    /// </summary>
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://hl7.org/fhir")]
    public class FHIRExtension : FHIRElement
    {
        [XmlAttribute()]
        public string url { get; set; }

        [XmlChoiceIdentifier("ElementTypes")]
        [XmlElement(typeof(FHIRGenericValue), ElementName = "valueString")]
        [XmlElement(typeof(FHIRGenericValue), ElementName = "valueBoolean")]
        [XmlElement(typeof(FHIRGenericValue), ElementName = "valueCode")]
        [XmlElement(typeof(FHIRGenericValue), ElementName = "valueDecimal")]
        [XmlElement(typeof(FHIRGenericValue), ElementName = "valueInteger")]
        [XmlElement(typeof(FHIRGenericValue), ElementName = "valueUri")]
        [XmlElement(typeof(FHIRGenericValue), ElementName = "valueUrl")]
        [XmlElement(typeof(FHIRGenericValue), ElementName = "valueUuid")]
        [XmlElement(typeof(FHIRGenericValue), ElementName = "valueDate")]
        [XmlElement(typeof(FHIRGenericValue), ElementName = "valueTime")]
        [XmlElement(typeof(FHIRGenericValue), ElementName = "valueDateTime")]
        [XmlElement(typeof(FHIRCoding), ElementName = "valueCoding")]
        [XmlElement(typeof(FHIRDuration), ElementName = "valueDuration")]
        [XmlElement(typeof(FHIRPeriod), ElementName = "valuePeriod")]
        [XmlElement(typeof(FHIRIdentifier), ElementName = "valueIdentifier")]
        [XmlElement(typeof(FHIRMeta), ElementName = "valueMeta")]
        [XmlElement(typeof(FHIRCodeableConcept), ElementName = "valueCodeableConcept")]
        [XmlElement(typeof(FHIRReference), ElementName = "valueReference")]
        [XmlElement(typeof(FHIRAttachment), ElementName = "valueAttachment")]
        [XmlElement(typeof(FHIRExtension), ElementName = "extension")]
        public FHIRElement[] value { get; set; }

        [XmlIgnore()]
        public FHIRElementTypes[] ElementTypes;
    }

    /// <summary>
    /// An element that may carry extensions.
    /// </summary>
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://hl7.org/fhir")]
    public class FHIRExtensibleElement : FHIRElement
    {
        [XmlElement("extension")]
        public FHIRExtension[] extension { get; set; }
    }

    /// <summary>
    /// A backbone element: extensions and modifier extensions, its structure left open.
    /// </summary>
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://hl7.org/fhir")]
    public class FHIRBackboneElement : FHIRExtensibleElement
    {
        [XmlElement("modifierExtension")]
        public FHIRExtension[] modifierExtension { get; set; }
    }

    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://hl7.org/fhir")]
    public class FHIRMeta : FHIRElement
    {
        public FHIRGenericValue versionId { get; set; }

        public FHIRGenericValue lastUpdated { get; set; }

        public FHIRGenericValue profile { get; set; }
    }

    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://hl7.org/fhir")]
    public class FHIRCoding : FHIRElement
    {
        public FHIRGenericValue system { get; set; }

        public FHIRGenericValue version { get; set; }

        public FHIRGenericValue code { get; set; }

        public FHIRGenericValue display { get; set; }
    }

    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://hl7.org/fhir")]
    public class FHIRCodeableConcept : FHIRElement
    {
        [XmlElement("coding")]
        public FHIRCoding[] coding { get; set; }

        public FHIRGenericValue text { get; set; }
    }

    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://hl7.org/fhir")]
    public class FHIRIdentifier : FHIRElement
    {
        public FHIRGenericValue use { get; set; }

        public FHIRCodeableConcept type { get; set; }

        public FHIRGenericValue system { get; set; }

        public FHIRGenericValue value { get; set; }
    }

    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://hl7.org/fhir")]
    public class FHIRReference : FHIRElement
    {
        public FHIRGenericValue reference { get; set; }

        public FHIRGenericValue type { get; set; }

        public FHIRIdentifier identifier { get; set; }

        public FHIRGenericValue display { get; set; }
    }

    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://hl7.org/fhir")]
    public class FHIRPeriod : FHIRElement
    {
        public FHIRGenericValue start { get; set; }

        public FHIRGenericValue end { get; set; }
    }

    /// <summary>
    /// A FHIR Duration (a quantity of time): value, unit, system and code.
    /// </summary>
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://hl7.org/fhir")]
    public class FHIRDuration : FHIRElement
    {
        public FHIRGenericValue value { get; set; }

        public FHIRGenericValue unit { get; set; }

        public FHIRGenericValue system { get; set; }

        public FHIRGenericValue code { get; set; }
    }

    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://hl7.org/fhir")]
    public class FHIRMoney : FHIRElement
    {
        public FHIRGenericValue value { get; set; }

        public FHIRGenericValue currency { get; set; }
    }

    /// <summary>
    /// Attachment data: content type, language, data or url, size, hash, title and creation time.
    /// </summary>
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://hl7.org/fhir")]
    public class FHIRAttachment : FHIRElement
    {
        public FHIRGenericValue contentType { get; set; }

        public FHIRGenericValue language { get; set; }

        public FHIRGenericValue data { get; set; }

        public FHIRGenericValue url { get; set; }

        public FHIRGenericValue size { get; set; }

        public FHIRGenericValue hash { get; set; }

        public FHIRGenericValue title { get; set; }

        public FHIRGenericValue creation { get; set; }
    }

    /// <summary>
    /// A generated narrative: its status and the XHTML div.
    /// </summary>
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://hl7.org/fhir")]
    public class FHIRNarrative : FHIRElement
    {
        public FHIRGenericValue status { get; set; }

        [XmlAnyElement()]
        public System.Xml.XmlElement div { get; set; }
    }

    /// <summary>
    /// A device name: the name and its type (e.g. user-friendly-name, model-name).
    /// </summary>
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://hl7.org/fhir")]
    public class FHIRGenericDoubleValue : FHIRElement
    {
        public FHIRGenericValue name { get; set; }

        public FHIRGenericValue type { get; set; }
    }

    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://hl7.org/fhir")]
    public class FHIRHumanName : FHIRElement
    {
        public FHIRGenericValue use { get; set; }

        public FHIRGenericValue text { get; set; }

        public FHIRGenericValue family { get; set; }

        [XmlElement("given")]
        public FHIRGenericValue[] given { get; set; }

        [XmlElement("prefix")]
        public FHIRGenericValue[] prefix { get; set; }
    }

    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://hl7.org/fhir")]
    public class FHIRContactPoint : FHIRElement
    {
        public FHIRGenericValue system { get; set; }

        public FHIRGenericValue value { get; set; }

        public FHIRGenericValue use { get; set; }
    }

    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://hl7.org/fhir")]
    public class FHIRAddress : FHIRElement
    {
        public FHIRGenericValue use { get; set; }

        public FHIRGenericValue type { get; set; }

        public FHIRGenericValue text { get; set; }

        [XmlElement("line")]
        public FHIRGenericValue[] line { get; set; }

        public FHIRGenericValue city { get; set; }

        public FHIRGenericValue postalCode { get; set; }

        public FHIRGenericValue country { get; set; }
    }

    /// <summary>
    /// A usage context: the code of the context and its value.
    /// </summary>
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://hl7.org/fhir")]
    public class FHIRUsageContext : FHIRElement
    {
        public FHIRCoding code { get; set; }

        [XmlElement("valueCodeableConcept", typeof(FHIRCodeableConcept))]
        [XmlElement("valueQuantity", typeof(FHIRDuration))]
        [XmlElement("valueReference", typeof(FHIRReference))]
        public FHIRElement value { get; set; }
    }

    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://hl7.org/fhir")]
    public class FHIRLink : FHIRElement
    {
        public FHIRGenericValue relation { get; set; }

        public FHIRGenericValue url { get; set; }
    }
}
